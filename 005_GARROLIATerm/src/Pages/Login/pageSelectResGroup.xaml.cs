/*
 * Lists the logged-in account's resource groups in a list box, with a pseudo group for
 * App.GlbStr.All placed first. Clicking a group stores its GID and RGID on the account and moves
 * on to key box selection. While the page is loaded, it listens to the main window's one-second
 * timer and counts down from GS.OperLogoutTime, logging out when the count reaches zero.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EVLELOR;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageSelectResGroup.xaml
    /// </summary>
    public partial class pageSelectResGroup : Page
    {
        /// <summary>
        /// Seconds left before automatic logout; set in Page_Loaded and decremented by
        /// OnTimerOneSecEvent.
        /// </summary>
        private int LogoutCnt;
        List<EVLELOR.GARROLIA_ResourceGroup>
        KeyGroups = new List<EVLELOR.GARROLIA_ResourceGroup>();
        public pageSelectResGroup()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ShowKeyGroups();
            ResetLogoutCounter();
            // Removed again in Page_Unloaded; a fresh delegate with the same target and method
            // compares equal, so the removal matches this subscription.
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
        }

        void ShowKeyGroups()
        {
            // Add pseudo group.
            GARROLIA_ResourceGroup g = new GARROLIA_ResourceGroup();
            // GID and RGID of zero mark the pseudo group, and BtnGroup_Clicked passes these zeros
            // to SetSelectedResourceGroup like any real group's ids.
            g.GID = 0; g.RGID = 0;
            g.GROUP_NAME = App.GlbStr.All;

            // A new list is built on each call, so repeated loads do not pile up pseudo entries.
            KeyGroups = new List<EVLELOR.GARROLIA_ResourceGroup>();
            KeyGroups.Add(g);

            foreach (EVLELOR.GARROLIA_ResourceGroup g2 in App.LoggedUser.LoggedAC.ResourceGroups)
            { KeyGroups.Add(g2); }

            lbGroups.DataContext = KeyGroups;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void BtnGroup_Clicked(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;

            // Buttons whose DataContext is not a resource group are ignored, so no selection or
            // navigation happens for them.
            if (btn.DataContext is EVLELOR.GARROLIA_ResourceGroup)
            {
                EVLELOR.GARROLIA_ResourceGroup g = (GARROLIA_ResourceGroup)btn.DataContext;
                App.LoggedUser.LoggedAC.SetSelectedResourceGroup(g.GID, g.RGID);
                frmMain.ChangeFrameSrc(GARROLIAFrame.SelectKeyBox);
            }
        }
        private void ResetLogoutCounter() { LogoutCnt = GS.OperLogoutTime; }
        private void OnTimerOneSecEvent()
        {
            // Once the count reaches zero it stays there, so Logout runs once per countdown; for
            // example, an OperLogoutTime of 60 logs out on the 60th tick, and a value of zero or
            // less never logs out.
            if (LogoutCnt > 0)
            {
                LogoutCnt--;
                if (LogoutCnt == 0) { App.Logout(); }
            }
        }
    }
}
