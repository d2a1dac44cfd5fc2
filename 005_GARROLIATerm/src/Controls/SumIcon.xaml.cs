using System.Windows.Controls;

namespace GARROLIA_Term.Controls
{
    /// <summary>A round status icon of the login page (power failure, errors, warnings, service mode); shown or hidden by its Visibility.</summary>
    public partial class SumIcon : UserControl
    {
        public SumIcon()
        {
            InitializeComponent();
        }
    }
}
