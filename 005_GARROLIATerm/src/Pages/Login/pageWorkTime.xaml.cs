using EVLELOR;
using System.Windows;
using System.Windows.Controls;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Work time: the logged-in user marks the start or the end of work (a StartWork / EndWork log entry), then goes
    /// on to the page the login would have shown without it (NextFrame, set where the login chose this page).
    /// </summary>
    public partial class pageWorkTime : Page
    {
        public static GARROLIAFrame NextFrame = GARROLIAFrame.SelectKeyBox;

        private int LogoutCnt;

        public pageWorkTime() { InitializeComponent(); }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tbUserName.Text = App.LoggedUser.FULLNAME;
            btnStartWork.Content = App.GlbStr.StartWork;
            btnEndWork.Content = App.GlbStr.EndWork;
            LogoutCnt = GS.OperLogoutTime;
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
        }

        private void OnTimerOneSecEvent()
        {
            if (LogoutCnt > 0 && --LogoutCnt == 0) { App.Logout(); }
        }

        private void btnStartWork_Click(object sender, RoutedEventArgs e) { LogWork(Resid.StartWork); }

        private void btnEndWork_Click(object sender, RoutedEventArgs e) { LogWork(Resid.EndWork); }

        private void LogWork(Resid LogType)
        {
            DAL.P_TBL_LOG_ADD(LogType.ToString(), App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID);
            frmMain.ChangeFrameSrc(NextFrame);
        }
    }
}
