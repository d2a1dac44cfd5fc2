using System.Windows.Controls;

namespace GARROLIA_Term.Controls
{
    /// <summary>The sign a list page shows (by its Visibility) while it reads its list again.</summary>
    public partial class RefreshDisplay : UserControl
    {
        public RefreshDisplay()
        {
            InitializeComponent();
        }
    }
}
