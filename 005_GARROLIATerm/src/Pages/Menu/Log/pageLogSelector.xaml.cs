/*
 * Offers a choice between the general log and the admin operation log, and each button switches
 * the main frame to the matching page. Back returns to the main menu, and the load and unload
 * handlers do nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.Log
{
    /// <summary>
    /// Interaction logic for pageLogSelector.xaml
    /// </summary>
    public partial class pageLogSelector : Page
    {
        public pageLogSelector()
        {
            InitializeComponent();
        }

        private void btnLog_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Log);
        }
        private void btnAdminOperLog_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.AdminOperLog);
        }
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
