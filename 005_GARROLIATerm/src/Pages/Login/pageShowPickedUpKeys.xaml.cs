/*
 * Shows the keys the logged-in user has picked up and refreshes the view whenever frmMain raises
 * OnOWNER_RES_STATE_Changed. When the user holds no keys, it moves on by itself. GoToNextPage
 * chooses the next frame from settings: SelectKeyBox by default, OpenSelKeyBoxStatus for random
 * pickup, or SelectResGroup for automatic group display, with the work time page inserted in front
 * when it is enabled. The open-box button narrows the account's KeyBoxList to boxes holding an
 * in-stock key before moving on, and the logout countdown works as on the other login pages.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageShowPickedUpKeys.xaml
    /// </summary>
    public partial class pageShowPickedUpKeys : Page
    {
        private int LogoutCnt;
        /// <summary>
        /// Filled once per load by CheckBoxesWKeys and read by btnOpenBox_Click.
        /// </summary>
        List<EVLELOR.GARROLIA_Resource> BoxWKeys = new List<EVLELOR.GARROLIA_Resource>();
        
        public pageShowPickedUpKeys() { InitializeComponent(); }

        private void btnLogout_Click(object sender, RoutedEventArgs e)
        {
            App.Logout();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnOWNER_RES_STATE_Changed += new delDB_EventHandler(RefreshPickedUpKeys);

            EnableButtons();
            CheckBoxesWKeys();
            // When the user already holds no keys, this call navigates away while the page is
            // still loading.
            RefreshPickedUpKeys();

            ResetLogoutCounter();
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
        }
                
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnOWNER_RES_STATE_Changed -= new delDB_EventHandler(RefreshPickedUpKeys);
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
        }

        private void OnTimerOneSecEvent()
        {
            if (LogoutCnt > 0)
            {
                LogoutCnt--;
                if (LogoutCnt == 0) { App.Logout(); }
            }
        }
        private void RefreshPickedUpKeys()
        {
            // Every refresh restarts the countdown, including the ones triggered by the
            // state-changed event.
            ResetLogoutCounter();
            // With no logged-in user, the counter reset is the only effect.
            if (App.LoggedUser != null)
            {
                App.LoggedUser.LoadPickedUpKeys();
				pnlKeyStatus.DataContext = App.LoggedUser.PickedUpKeysList;

                if (App.LoggedUser.PickedUpKeyCnt == 0)
                {
                    GoToNextPage();
                }
            }
        }
        private void GoToNextPage()
        {
            // Standard Case
            GARROLIAFrame nextFrame = GARROLIAFrame.SelectKeyBox;
            App.LoggedUser.LoggedAC.LoadStatusKeysBoxes();
            // Close All Box Case
            if (GS.RandomKeyPickup &&
                App.LoggedUser.LoggedAC.KeyBoxList.Count > 1 &&
                App.LoggedUser.LoggedAC.GetSelectedResourceCnt() > 0
                )
            {
                // The conditions need random pickup, more than one box and at least one selected
                // resource; for example, three boxes with one selected lead here.
                nextFrame = GARROLIAFrame.OpenSelKeyBoxStatus;
            }

            if (GS.Login_Keygroups_Auto_Show && 
                App.LoggedUser.LoggedAC.ResourceGroups.Count > 0
                )
            {
                // This check comes later and overrides the previous choice, so automatic group
                // display with at least one group wins over OpenSelKeyBoxStatus.
                nextFrame = GARROLIAFrame.SelectResGroup;
            }

            if (GS.Worktime_Enabled)
            {
                // The chosen frame is stored on pageWorkTime so that the work time page can come
                // first and forward to it.
                pageWorkTime.NextFrame = nextFrame;
                nextFrame = GARROLIAFrame.WorkTime;
            }

            frmMain.ChangeFrameSrc(nextFrame);
                   
        }
        private void Page_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ResetLogoutCounter();
        }        
        private void ResetLogoutCounter() { LogoutCnt = GS.OperLogoutTime; }
        private void CheckBoxesWKeys()
        {
            // FindAll returns a new list of boxes whose INSIDE_KEY is positive and whose InStock
            // is Yes.
            BoxWKeys= App.LoggedUser.LoggedAC.KeyBoxList.FindAll(
                r => r.INSIDE_KEY > 0 && r.InStock == GARROLIA_InStock.Yes);
        }

        private void btnOpenBox_Click(object sender, RoutedEventArgs e)
        {
            // With no such box, only an info dialog is shown and the page stays put.
            if (BoxWKeys.Count > 0)
            { 
                // The account's box list is replaced by the filtered list before GoToNextPage uses
                // it.
                App.LoggedUser.LoggedAC.KeyBoxList = BoxWKeys;
                GoToNextPage();
            }
            else
                frmMain.GetConfirmation(App.GlbStr.NoEmptyBoxAvail, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime);
        }

        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }
        private void EnableButtons()
        {
            // The menu button is shown only for users whose rights include R_Terminal_Login.
            btnMenu.Visibility = frmMain.BoolToVisibility(App.LoggedUser.UserRights.R_Terminal_Login);           
        }        
    }
}
