/*
 * Menu page for one user and account pair that opens the resource, key group and right group
 * pages. When no account is being edited, it returns straight to the account list.
 */
using EVLELOR;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Menu.User
{
    public partial class pageUserAC_Settings : Page
    {
        public pageUserAC_Settings()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (App.EditAC == null)
            {
                // Without an account there is nothing to show here, so the page goes back to
                // choosing one.
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
            }
            else
            {
                tbUserName.Text = App.EditUser.FULLNAME;
                tbACName.Text = App.EditAC.CODENAME;
            }
            // Right group editing is offered only to users who hold R_Owners_RIGHTS, and this
            // check runs even when the page is leaving.
            btnSetRights.IsEnabled = App.LoggedUser.UserRights.R_Owners_RIGHTS;
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnSetKeys_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Resource);
        }

        private void btnSetKeyGroups_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Group);
        }

        private void btnSetRights_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_RightGroup);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
        }
    }
}
