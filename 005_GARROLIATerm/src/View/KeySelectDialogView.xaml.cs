using System.Windows;

namespace GARROLIA_Term.View
{
    /// <summary>The dialog choosing the keys a description is for: a check list of the keys and OK.</summary>
    public partial class KeySelectDialogView : Window
    {
        public KeySelectDialogView()
        {
            InitializeComponent();
        }
    }
}
