using System.Windows;

namespace GARROLIA_Term.View
{
    /// <summary>The dialog of a key description: the text (typed on the terminal's keyboard on a touch) and OK.</summary>
    public partial class TextInputDialogView : Window
    {
        public TextInputDialogView()
        {
            InitializeComponent();
        }
    }
}
