/*
 * Runs the screen shown after an operator selects several keys or resources to take at login. The
 * selection is queued, capped per login, and opened in batches of at most GS.Max_Open_KeyCnt, with
 * status lines bound to pnlKeyStatus. Each resource-state event moves resources whose owner state
 * reads 0 into the picked-up and open-door lists, then refills the batch from the queue. A
 * one-second timer runs two logout countdowns and, from its third tick, lets device-status events
 * check the open channels. Once no channel is open, the user is logged out, unless the door
 * warning is on and a box door is still open. Handlers are attached on load and detached on
 * unload.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EVLELOR;
using EVLELOR.DataContexts;

namespace GARROLIA_Term.Pages.Login
{
    public partial class pageOpenSelKeyBoxStatus : Page
    {
        /// <summary>
        /// Idle countdown in seconds, restarted on every resource-state change; reaching 0 runs
        /// CheckKeysBoxes rather than logging out directly.
        /// </summary>
        private int LogoutCnt;
        /// <summary>
        /// Hard limit in seconds, also restarted on resource-state change; reaching 0 calls
        /// App.Logout whatever the doors or channels show.
        /// </summary>
        private int LogoutCntMax;
        /// <summary>
        /// Counts timer ticks since load; only the value 3 has an effect, and later ticks keep
        /// incrementing it harmlessly.
        /// </summary>
        private int CheckRelayStatus;
        /// <summary>
        /// Rebuilt on every OpenSelectedResources call and used as the key status panel's data
        /// context.
        /// </summary>
        private List<string> OpenResStatusList = new List<string>();
        /// <summary>
        /// Stays false until the third timer tick, so device-status events arriving right after the
        /// open commands do not trigger a logout check.
        /// </summary>
        private bool EnableALLDEVSTATEventCheck;
        /// <summary>
        /// Set by the logout button when no box door is open; from then on every tick calls
        /// CheckKeysBoxes.
        /// </summary>
        private bool UserWantToLogout;

        /// <summary>
        /// Resources currently commanded open; refilled from SelectedResList up to
        /// GS.Max_Open_KeyCnt.
        /// </summary>
        private List<GARROLIA_Resource> OpenResList = new List<GARROLIA_Resource>();
        /// <summary>
        /// Only grows; its count is displayed as the picked-up total.
        /// </summary>
        private List<GARROLIA_Resource> PickedUpResList = new List<GARROLIA_Resource>();
        /// <summary>
        /// Taken resources whose box doors are still watched; CheckBoxDoorsOpen drops each one once
        /// its door reads closed.
        /// </summary>
        private List<GARROLIA_Resource> OpenDoorResList = new List<GARROLIA_Resource>();
        /// <summary>
        /// FIFO of selected resources not yet opened; entries leave it only by moving into
        /// OpenResList.
        /// </summary>
        private Queue<GARROLIA_Resource> SelectedResList = new Queue<GARROLIA_Resource>();

        public pageOpenSelKeyBoxStatus()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblInfo.Content = App.LoggedUser.FULLNAME;
            EnableButtons();
            ClearAllDevStsChanges();

            frmMain.OnALLDEVSTAT_Changed += new delDB_EventHandler(OnALLDEVSTATChanged);
            LogoutCnt = GS.OperLogoutTime;
            LogoutCntMax = GS.OperLogoutTime_Max;
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
            frmMain.OnOWNER_RES_STATE_Changed += new delDB_EventHandler(ResourceStateChanged);

            // Only the first GS.Removable_KeyCnt_Per_Login resources are queued and the rest are
            // skipped: with a limit of 3 and 5 selected, the first 3 in list order are queued.
            int insertedKeyCnt = 0;
            foreach (GARROLIA_Resource res in App.LoggedUser.LoggedAC.GetSelectedResourceList())
            {
                if (insertedKeyCnt < GS.Removable_KeyCnt_Per_Login)
                {
                    SelectedResList.Enqueue(res);
                    insertedKeyCnt++;
                }
            }
            // Issues the open commands for the first batch and fills in the counters.
            OpenSelectedResources();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a freshly created delegate works because delegates for the same method and
            // instance compare equal; without these lines, the handlers would keep firing after
            // the page is gone.
            frmMain.OnOWNER_RES_STATE_Changed -= new delDB_EventHandler(ResourceStateChanged);
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
            frmMain.OnALLDEVSTAT_Changed -= new delDB_EventHandler(OnALLDEVSTATChanged);
        }

        public void OnALLDEVSTATChanged()
        {
            // Events are ignored until the timer has ticked three times.
            if (EnableALLDEVSTATEventCheck) CheckKeysBoxes();
        }

        private void ResourceStateChanged()
        {
            // Any resource-state change counts as operator activity and restarts both countdowns.
            LogoutCnt = GS.OperLogoutTime;
            LogoutCntMax = GS.OperLogoutTime_Max;
            if (OpenResList.Count > 0)
            {
                // Iterates backwards so that RemoveAt does not shift the next unchecked element
                // into the current index.
                for (int i = OpenResList.Count - 1; i >= 0; i--)
                {
                    // An owner state of 0 is treated as the resource having been taken, so it
                    // moves from the open batch into the picked-up and open-door lists.
                    if (OpenResList[i].Check_Owner_Res_State() == 0)
                    {
                        PickedUpResList.Add(OpenResList[i]);
                        OpenDoorResList.Add(OpenResList[i]);
                        OpenResList.RemoveAt(i);
                    }
                }
            }
            // Refills the freed slots and re-sends open commands for every resource in the batch.
            // For example, with a maximum of 2, open [A,B] and queued [C,D], taking A leaves [B],
            // and the refill makes it [B,C].
            OpenSelectedResources();
        }

        private void EnableButtons()
        {
            // The menu button is shown only to users with the terminal login right.
            btnMenu.Visibility = frmMain.BoolToVisibility(App.LoggedUser.UserRights.R_Terminal_Login);
        }

        private void OnTimerOneSecEvent()
        {
            CheckRelayStatus = CheckRelayStatus + 1;
            if (LogoutCnt > 0)
            {
                LogoutCnt = LogoutCnt - 1;
                // Reaching zero only runs the channel check; the counter is not restarted here, so
                // this branch fires once per reset.
                if (LogoutCnt == 0)
                {
                    CheckKeysBoxes();
                }
            }
            if (LogoutCntMax > 0)
            {
                LogoutCntMax = LogoutCntMax - 1;
                if (LogoutCntMax == 0) App.Logout();
            }
            // On the third tick, the first channel check runs and device-status events start
            // triggering checks.
            if (CheckRelayStatus == 3)
            {
                CheckKeysBoxes();
                EnableALLDEVSTATEventCheck = true;
            }
            if (UserWantToLogout)
            {
                CheckKeysBoxes();
            }
        }

        /// <summary>
        /// Logs out only when the database reports no open channels. If the door warning is on and
        /// a door is open, it shows the logout button and the close-door prompt instead.
        /// </summary>
        private void CheckKeysBoxes()
        {
            App.Debug("P_TRM_GET_OPEN_KEYCNT", 6);
            var OpenKeyCount = DAL.P_TRM_GET_OPEN_CHANNELS_CNT();
            // While any channel is open nothing happens; the next tick or event tries again.
            if (OpenKeyCount != 0) return;

            if (GS.Open_BoxDoor_Warning)
            {
                if (CheckBoxDoorsOpen())
                {
                    btnLogout.Visibility = Visibility.Visible;
                    lblInfo.Content = App.GlbStr.PlsCloseBoxDoor;
                }
                else App.Logout();
            }
            else App.Logout();
        }

        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        public void OpenSelectedResources()
        {
            if (SelectedResList != null && SelectedResList.Count > 0)
            {
                // Tops the batch up to GS.Max_Open_KeyCnt in queue order; with the queue empty the
                // batch just shrinks as keys are taken.
                while (OpenResList.Count < GS.Max_Open_KeyCnt && SelectedResList.Count > 0)
                {
                    OpenResList.Add(SelectedResList.Dequeue());
                }
            }
            // A new list is created so that the DataContext assignment below receives a different
            // object; assigning the same reference again would not refresh the binding.
            OpenResStatusList = new List<string>();
            foreach (GARROLIA_Resource res in OpenResList)
            {
                OpenRes(res);
            }
            pnlKeyStatus.DataContext = OpenResStatusList;
            // Remaining counts both open and still-queued resources: 2 open and 3 queued show 5.
            int keysLeftCnt = OpenResList.Count + SelectedResList.Count;
            lblPickedUpCnt.Text = App.GlbStr.Pickedup + ": " + PickedUpResList.Count.ToString();
            lblKeysLeftCnt.Text = App.GlbStr.Remaining + ": " + keysLeftCnt.ToString();
        }

        /// <summary>
        /// Queues the open command for the given resource and adds its status lines to the list shown to the operator.
        /// </summary>
        /// <param name="ActRes"></param>
        private void OpenRes(GARROLIA_Resource ActRes)
        {
            // Without a logged user no command is queued and no status line is added.
            if (App.LoggedUser == null) return;
            int VBA = 0;
            int CHN = 0;

            int GIDRes = ActRes.GID;
            int RIDRes = ActRes.RID;

            // A non-empty L_CODE other than "0" selects the RFID path, a user command "KEYRF:"
            // plus the code, resent until Relay_Open_Time seconds from now. Otherwise the relay
            // channel is driven directly.
            if (ActRes.L_CODE.Trim() != "" && ActRes.L_CODE.Trim() != "0")
            {
                App.Debug("P_TBL_USER_COMMAND_ADD RFID OPEN", 6);
                DAL.P_TBL_USER_COMMAND_ADD(
                        2,                                                                  //, 
                        ActRes.A_VBA,                                                       //VBA, 
                        ActRes.A_CHN,                                                       //CHN, 
                        0,                                                                  //SER, 
                        0,                                                                  //CID, 
                        0,                                                                  //LOP, 
                        "KEYRF:" + ActRes.L_CODE,                                           //CURR_CMD, 
                        DateTime.Now.ToUniversalTime(),                                     //CMD_STARTDATETIME, 
                        App.LoggedUser.GID,                                             //GID_USER, 
                        App.LoggedUser.OID,                                             //OID_USER, 
                        App.LoggedUser.LoggedAC.GID,                                    //GID_AC, 
                        App.LoggedUser.LoggedAC.CID,                                    //CID_AC, 
                        ActRes.GID,                                                     //GID_RES, 
                        ActRes.RID,                                                     //RID_RES, 
                        DateTime.Now.ToUniversalTime(),                                     //LOG_DATETIME, 
                        DateTime.Now.ToUniversalTime().AddSeconds(GS.Relay_Open_Time),      //RESEND_UNTIL, 
                        DateTime.Now.ToUniversalTime(),                                     //SENDTIME, 
                        App.LoggedUser.GID,                                             //APP_GID,
                        App.LoggedUser.OID);                                            //APP_OID);

                string DestinationKP = frmMain.GetKP_Str(ActRes.A_VBA, ActRes.A_CHN);
                if (ActRes.TYPE == GARROLIA_Resource_Type.Key)
                {
                    // Vehicle keys get two lines, the key location and the odometer with the park
                    // place, shown as "-" when the park place name is empty.
                    if (ActRes.AssignedToVehicle)
                    {
                        // Need to get the vehicle object
                        GARROLIA_Vehicle veh = GARROLIA_Vehicle.GetByKey(GIDRes, RIDRes);
                        OpenResStatusList.Add(App.GlbStr.Key + ": " + ActRes.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Keyplace + " " + DestinationKP + ".");

                        if (veh.PPLACE_NAME == "")
                        {
                            OpenResStatusList.Add("ODO: " + veh.ODO.ToString() + " " + App.GlbStr.ParkPlace + ": -");
                        }
                        else
                        {
                            OpenResStatusList.Add("ODO: " + veh.ODO.ToString() + " " + App.GlbStr.ParkPlace + ": " + veh.PPLACE_NAME);
                        }
                    }
                    else
                    {
                        OpenResStatusList.Add(App.GlbStr.Key + ": " + ActRes.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Keyplace + " " + DestinationKP + ". " + App.GlbStr.Block + ": " + ActRes.A_VBA.ToString());
                    }
                }
                else
                {
                    OpenResStatusList.Add(ActRes.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Block + ": " + ActRes.A_VBA.ToString());
                }
            }
            else
            {
                // Both VBA and CHN must be nonzero; otherwise only an error is logged, so the
                // resource gets no status line while still counting as open.
                VBA = ActRes.A_VBA;
                CHN = ActRes.A_CHN;

                if (VBA != 0 && CHN != 0)
                {
                    App.Debug("P_TRM_CMD_ADD CHN OPEN", 6);
                    // Queues two channel commands, sub-index 1 with GS.DEF_RELE and sub-index 2
                    // with GS.DEF_ZLED.
                    DAL.P_TRM_CMD_ADD(1, ActRes.A_VBA, ActRes.A_CHN, 4, 1, GS.DEF_RELE, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    DAL.P_TRM_CMD_ADD(1, ActRes.A_VBA, ActRes.A_CHN, 4, 2, GS.DEF_ZLED, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    OpenResStatusList.Add(ActRes.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Block + ": " + ActRes.A_VBA.ToString());
                }
                else
                {
                    App.Error("Open without RFID. VBA=" + VBA.ToString() + " | CHN:" + CHN.ToString());
                }
            }
        }

        /// <summary>
        /// With a door open, the operator must confirm, and then channels are closed and the logout
        /// is immediate. With no door open, channels are closed and the timer logs out once the
        /// open-channel count reaches 0.
        /// </summary>
        private void btnLogout_Click(object sender, RoutedEventArgs e)
        {
            if (CheckBoxDoorsOpen())
            {
                if (frmMain.GetConfirmation(App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tInfo, 3) == MyDialogResult.tYes)
                {
                    CloseAllOpenChannels();
                    App.Logout();
                }
            }
            else
            {
                CloseAllOpenChannels();
                UserWantToLogout = true;
            }
        }

        /// <summary>
        /// Counts open doors over the open batch and the open-door list, and prunes closed doors
        /// from the latter. When nothing remains to open but a door is open, it also shows the
        /// logout button and the close-door prompt.
        /// </summary>
        private bool CheckBoxDoorsOpen()
        {
            int openBoxes = 0;
            foreach (GARROLIA_Resource res in OpenResList)
            {
                if (IsDoorOpen(res)) openBoxes++;
            }
            if (OpenDoorResList.Count > 0)
            {
                // Backwards iteration keeps RemoveAt from skipping entries.
                for (int i = OpenDoorResList.Count - 1; i >= 0; i--)
                {
                    if (IsDoorOpen(OpenDoorResList[i])) openBoxes++;
                    else OpenDoorResList.RemoveAt(i);
                }
            }
            App.Debug("OpenResList cnt : " + OpenResList.Count.ToString(), 7);
            if (OpenResList.Count == 0 && openBoxes > 0)
            {
                btnLogout.Visibility = Visibility.Visible;
                lblInfo.Content = App.GlbStr.PlsCloseBoxDoor;
            }
            App.Debug("Open box cnt: " + openBoxes.ToString(), 7);
            // Any nonzero count converts to true.
            return Convert.ToBoolean(openBoxes);
        }

        private bool IsDoorOpen(GARROLIA_Resource res)
        {
            // The box type is refreshed before each door query.
            res.CheckBoxType();
            return res.CheckBoxDoorOpen();
        }

        private void ClearAllDevStsChanges()
        {
            try
            {
                // Empties ALLDEVSTS_CNG when the page loads; a failure is only logged and loading
                // continues.
                DAL.ExecuteCommand("TRUNCATE TABLE ALLDEVSTS_CNG");
            }
            catch (Exception e)
            {
                App.Error(e.Message);
            }
        }

        /// <summary>
        /// For every channel the database lists as open, queues the same two commands as the open
        /// path, but with value 1 for both sub-indexes; errors are only logged.
        /// </summary>
        private void CloseAllOpenChannels()
        {
            try
            {
                List<P_TRM_GET_OPEN_CHANNELSResult> OpenChannels = DAL.P_TRM_GET_OPEN_CHANNELS();
                if (OpenChannels != null && OpenChannels.Count > 0)
                {
                    foreach (P_TRM_GET_OPEN_CHANNELSResult OpenChannel in OpenChannels)
                    {
                        DAL.P_TRM_CMD_ADD(1, OpenChannel.VBA, OpenChannel.CHN, 4, 1, 1, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                        DAL.P_TRM_CMD_ADD(1, OpenChannel.VBA, OpenChannel.CHN, 4, 2, 1, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    }
                }
            }
            catch (Exception e)
            {
                App.Error(e.Message);
            }
        }
    }
}
