/*
 * Shows the account details of the user whose login was refused, then calls App.Logout after ten
 * ticks of frmMain's one-second event or at once on Back. The subscription made on load is removed
 * on unload.
 */
using EVLELOR;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Login
{
    public partial class pageInvalid_Access : Page
    {
        private int LogoutCnt;

        public pageInvalid_Access()
        {
            this.InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ShowInfo();
            // Counted down in ticks of frmMain's one-second event, so roughly ten seconds.
            LogoutCnt = 10;
            frmMain._OnTimerOneSecEvent += new delTimer_Event(this.OnTimerOneSecEvent);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(this.OnTimerOneSecEvent);
        }

        private void ShowInfo()
        {
            // An empty user is the fallback, so the fields can be filled even without a logged-in
            // user.
            GARROLIA_User User = new GARROLIA_User();

            if (!(App.LoggedUser is null))
            {
                User = App.LoggedUser;
            }

            // When the first user is valid and a second user exists, the refused account is the
            // second one and its details are shown.
            if ((User.CanLogin) && !(App.SecondUser is null))
            {
                User = App.SecondUser;
            }

            tbUserName.Text = User.FULLNAME;

            if (User.DATE_START.HasValue)
                tbStartDate.Text = CU.GetShortDateTimeStr(User.DATE_START);
            else
                tbStartDate.Text = "-";

            if (User.DATE_EXPIRED.HasValue)
                tbEndDate.Text = CU.GetShortDateTimeStr(User.DATE_EXPIRED);
            else
                tbEndDate.Text = "-";

            // A maximum of zero or less shows dashes for both the limit and the current count.
            if (User.ENT_MAX_CNT > 0)
            {
                tbMaxLoginCnt.Text = User.ENT_MAX_CNT.ToString();
                tbActLoginCnt.Text = User.ENT_AKT_CNT.ToString();
            }
            else
            {
                tbMaxLoginCnt.Text = "-";
                tbActLoginCnt.Text = "-";
            }

            // The suspended-status panel appears only for a suspended account.
            pnlStatus.Visibility = frmMain.BoolToVisibility(User.Suspended);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            App.Logout();
        }

        private void OnTimerOneSecEvent()
        {
            LogoutCnt -= 1;
            if (LogoutCnt <= 0)
            {
                App.Logout();
            }
        }
    }
}
