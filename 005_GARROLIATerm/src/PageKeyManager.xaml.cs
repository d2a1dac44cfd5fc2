/*
 * Lets the logged-in user pick key boxes and queue open commands for them, either once with Enter
 * or repeatedly in an auto mode driven by a 1.5 s timer. Database device-status events are
 * debounced by a 300 ms timer and then applied to the bound resource list, which changes each
 * resource's InStock, Status and sometimes Selected values. Auto mode reads those Status values to
 * decide what is still pending, picks more boxes and opens them again. On unload the timers stop
 * and, unless Enter was used, close commands are queued for every channel the database reports as
 * open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EVLELOR;
using GalveLor;
using System.Diagnostics;
using System.Windows.Threading;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageKeyManager.xaml
    /// </summary>
    public partial class pageKeyManager : Page
    {
        /// <summary>
        /// Cap on how many resources AutoSelectRes may hold selected; GetMaxOpenResCnt recomputes
        /// it each time auto mode starts.
        /// </summary>
        int MaxOpenResCnt = GS.Max_Open_KeyCnt;
        /// <summary>
        /// When true, Page_Unloaded closes every open channel; only btnBoxEnter_Click clears it, so
        /// boxes opened with Enter stay open after the page leaves.
        /// </summary>
        bool CloseAllBox = true;
        List<string> OpenResStatusList = new List<string>();
        /// <summary>
        /// Picks which command panel ShowCommands shows; Keys is 1 and Boxes is therefore 2.
        /// </summary>
        enum CommandType { Keys = 1, Boxes };
        /// <summary>
        /// AutoOpen_Timer drives auto mode, DBLoad_Timer debounces status events and Logout_Timer
        /// logs out after Enter; all three are created in Page_Loaded.
        /// </summary>
        DispatcherTimer AutoOpen_Timer;
        DispatcherTimer DBLoad_Timer;
        DispatcherTimer Logout_Timer;

        #region INIT

        public pageKeyManager()
        {
            this.InitializeComponent();
        }
        #endregion

        #region NAV_BAR_CLICKS

        /// <summary>
        /// Forces channel closing on unload, then ends the session.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            CloseAllBox = true;
            Logout();            
        }

        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            CloseAllBox = true;
            frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
        }

        void Logout()
        {
            App.Logout();
        }
        private void EnableButtons()
        {
            // The menu button is shown only to users who hold the terminal login right.
            btnMenu.Visibility = frmMain.BoolToVisibility(App.LoggedUser.UserRights.R_Terminal_Login);
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// The change table is truncated before the timers and event handler exist, so a later
        /// "changes" load only sees rows written after this page opened. Page_Unloaded uses the
        /// timers, so it relies on this handler having run first.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            EnableButtons();
            ClearAllDevStsChanges();
            ShowCommands(CommandType.Boxes);

            // With booking required for pickup, every key box is marked booked here so the list
            // shows none as blocked by booking.
            if (GS.Booking_Enabled && GS.Key_Pickup_Only_With_Booking)
            {
                foreach (GARROLIA_Resource KP in App.LoggedUser.LoggedAC.KeyBoxList)
                {
                    KP.Booked = true;
                }
            }

            this.pnlKeySelector.DataContext = App.LoggedUser.LoggedAC.KeyBoxList;
            AutoOpen_Timer = new DispatcherTimer();
            AutoOpen_Timer.Interval = TimeSpan.FromMilliseconds(1500);
            AutoOpen_Timer.IsEnabled = false;
            AutoOpen_Timer.Tick += AutoOpen_Timer_Tick;

            DBLoad_Timer = new DispatcherTimer();
            DBLoad_Timer.Interval = TimeSpan.FromMilliseconds(300);
            DBLoad_Timer.IsEnabled = false;
            DBLoad_Timer.Tick += DBLoad_Timer_Tick;

            Logout_Timer = new DispatcherTimer();
            // The delay comes from GS.KM_Enter_Logout in seconds; the timer starts only after
            // Enter opens boxes.
            Logout_Timer.Interval = TimeSpan.FromSeconds(GS.KM_Enter_Logout);
            Logout_Timer.IsEnabled = false;
            Logout_Timer.Tick += Logout_Timer_Tick;


            // The same handler is removed in Page_Unloaded; a new delegate for the same target and
            // method compares equal, so that removal matches this one.
            frmMain.OnALLDEVSTAT_Changed += new delDB_EventHandler(OnDBEvent);

        }
        /// <summary>
        /// Disabled first so it fires once only.
        /// </summary>
        void Logout_Timer_Tick(object sender, EventArgs e)
        {
            Logout_Timer.IsEnabled = false;
            Logout();
        }
        /// <summary>
        /// Timers stop before channels close, so no tick can queue a new open after the close
        /// commands.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            AutoOpen_Timer.IsEnabled = false;
            Logout_Timer.IsEnabled = false;
            DBLoad_Timer.IsEnabled = false;
            if (CloseAllBox)
                CloseAllOpenChannels();

            // Unsubscribing keeps events arriving after unload from starting a timer on this page.
            frmMain.OnALLDEVSTAT_Changed -= new delDB_EventHandler(OnDBEvent);

        }

        /// <summary>
        /// One-shot: it turns itself off, so each burst of events causes a single load of changed
        /// rows.
        /// </summary>
        void DBLoad_Timer_Tick(object sender, EventArgs e)
        {
            DBLoad_Timer.IsEnabled = false;
            LoadAllDevSts("changes");
        }

        public void OnDBEvent()
        {
            //Ekranda hareketlilik oldugu icin ekran bosta kalma zamanlayicisini sifirlar
            frmMain.TickCnt = 0;

            //Stop if it is already running
            if (this.DBLoad_Timer.IsEnabled)
            {
                // Stop followed by re-enabling restarts the 300 ms interval, so events 100 ms
                // apart keep pushing the load back until 300 ms pass with no event.
                DBLoad_Timer.Stop();
                DBLoad_Timer.IsEnabled = false;
                DBLoad_Timer.IsEnabled = true;
            }
            else
                DBLoad_Timer.IsEnabled = true;
        }
        /// <summary>
        /// Pending means Status 0 or key still in its box. With none left, auto mode turns itself
        /// off and resets statuses; otherwise it tops up the selection and opens the selected boxes
        /// again on every tick.
        /// </summary>
        private void AutoOpen_Timer_Tick(object sender, EventArgs e)
        {
            if (GetNonCompleteResCnt() == 0)
            {
                AutoOpen_Timer.IsEnabled = false;
                this.btnBoxAuto.Content = App.GlbStr.Auto;
                App.LoggedUser.LoggedAC.SetResourcesStatus(0);
            }
            else
            {
                this.AutoSelectRes();
                OpenSelectedResources();
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The check is undone when LoggedAC reports more selected items than
            // GS.Max_Open_KeyCnt or the resource cannot be picked up.
            CheckBox cb = sender as CheckBox;
            GARROLIA_Resource r = (GARROLIA_Resource)cb.DataContext;

            if (App.LoggedUser.LoggedAC.GetSelectedResourceCnt() > GS.Max_Open_KeyCnt || !r.CanPickUp)
            { cb.IsChecked = false; }
           
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void ScrollViewer_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Selection is capped at GS.Max_Open_KeyCnt.
            App.LoggedUser.LoggedAC.SelectAllKeyBox(true, GS.Max_Open_KeyCnt);

        }

        private void btnUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            App.LoggedUser.LoggedAC.UnSelectAllKeyBox();
        }

        private void btnKeyCancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnKeyenter_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the hidden panel keeps its layout space.
        /// </summary>
        private void ShowCommands(CommandType pt)
        {
            switch (pt)
            {
                case CommandType.Keys:
                    this.pnlBoxcommands.Visibility = Visibility.Hidden;
                    this.pnlKeycommands.Visibility = Visibility.Visible;
                    break;
                case CommandType.Boxes:
                    this.pnlBoxcommands.Visibility = Visibility.Visible;
                    this.pnlKeycommands.Visibility = Visibility.Hidden;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing with an empty selection. Otherwise Auto is hidden, boxes stay open when the
        /// page unloads, and the logout countdown begins.
        /// </summary>
        private void btnBoxEnter_Click(object sender, RoutedEventArgs e)
        {
            if (App.LoggedUser.LoggedAC.GetSelectedResourceCnt() > 0)
            {
                CloseAllBox = false;
                btnBoxAuto.Visibility = Visibility.Hidden;
                this.OpenSelectedResources();
                Logout_Timer.IsEnabled = true;
            }
         }

        private void btnBoxUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            App.LoggedUser.LoggedAC.UnSelectAllKeyBox();
        }

        private void btnBoxSelectAll_Click(object sender, RoutedEventArgs e)
        {
            App.LoggedUser.LoggedAC.SelectAllKeyBox(true, GS.Max_Open_KeyCnt);

        }

        /// <summary>
        /// Stopping resets every status to 0. Starting also resets them, then
        /// SetStatusAlreadyDoneBoxes marks skipped rows as done, and the cap is fixed from the
        /// current selection before the timer starts.
        /// </summary>
        private void btnBoxAuto_Click(object sender, RoutedEventArgs e)
        {
            if (AutoOpen_Timer.IsEnabled)
            {
                App.LoggedUser.LoggedAC.SetResourcesStatus(0);
                AutoOpen_Timer.IsEnabled = false;
                this.btnBoxAuto.Content = App.GlbStr.Auto;
            }
            else
            {
                App.LoggedUser.LoggedAC.SetResourcesStatus(0);
                this.SetStatusAlreadyDoneBoxes();
                this.btnBoxAuto.Content = App.GlbStr.Stop;
                GetMaxOpenResCnt();
                AutoOpen_Timer.IsEnabled = true;
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Example with GS.Max_Open_KeyCnt = 4: two selected gives a cap of 2; zero or six selected
        /// keeps the cap at 4.
        /// </summary>
        private void GetMaxOpenResCnt()
        {
            MaxOpenResCnt = GS.Max_Open_KeyCnt;
            int selCnt = App.LoggedUser.LoggedAC.GetSelectedResourceCnt();
            if (selCnt > 0 && selCnt <= GS.Max_Open_KeyCnt)
            {
                MaxOpenResCnt = selCnt;
            }
        }

        /// <summary>
        /// Budget is the cap minus the current selection. Rows are walked in display order: an
        /// unselected row with Status 0 and the key present gets selected and uses one slot. A row
        /// with Status above 0 whose key is still in its box also uses one. Example: cap 3 with 1
        /// selected gives 2 slots. Once the budget reaches 0 or below, later rows are left alone.
        /// </summary>
        private void AutoSelectRes()
        {
            int selCnt = App.LoggedUser.LoggedAC.GetSelectedResourceCnt();
            int avCnt = MaxOpenResCnt - selCnt;
            TraceLog.Log.Debug("AutoSelectRes : Available: " + avCnt.ToString());

            foreach (GARROLIA_Resource r in this.lbKeySelector.Items)
            {
                if (avCnt > 0)
                {
                    //When operator selects All or single key; all keys which has been picked up by the other operators should not be selected.
                    //Only available keys could be selected by operator.

                    if (r.Status == 0 && r.InStock == GARROLIA_InStock.Yes)
                    {
                        if(!r.Selected)
                        {
                            r.Selected = true;
                            avCnt--;
                        }
                           
                    }
                    if (r.Status > 0 && r.InStock == GARROLIA_InStock.KeyInBox)
                    {
                        avCnt--;
                    }
                }
            }

        }

        /// <summary>
        /// Errors are shown to the user in an OK dialog rather than rethrown, so the page still
        /// loads.
        /// </summary>
        private void ClearAllDevStsChanges()
        {
            try
            {
                DAL.ExecuteCommand("TRUNCATE TABLE ALLDEVSTS_CNG");
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        //this method is used  if there is a response error
        private void SetStatusAlreadyDoneBoxes()
        {
            // Scans from the end until it finds the last selected row. Every unselected row before
            // it gets Status 1. Example: rows A,B,C,D with only C selected marks A and B, and D is
            // left as it was.
            bool found = false;

            for (int n = this.lbKeySelector.Items.Count - 1; n >= 0; n--)
            {
                GARROLIA_Resource r = (this.lbKeySelector.Items[n] as GARROLIA_Resource);

                if (found)
                {
                    if (!r.Selected)
                        r.Status = 1;
                }
                else
                    if (r.Selected)
                    found = true;

            }
        }

        /// <summary>
        /// LoadType
        /// all
        /// changes
        /// </summary>
        /// <param name="LoadType"></param>
        private void LoadAllDevSts(string LoadType)
        {
            // Rows with an RFID are matched to resources by L_CODE; others by the GID, VBA and CHN
            // address. In auto mode each matched report increments Status; otherwise Status is
            // reset to 0. Any exception, including a null _3_4 read through .Value, ends the loop
            // and shows an error dialog.
            try
            {
                foreach (P_TRM_ALLDEVSTS_GETALLResult ADS in DAL.P_TRM_ALLDEVSTS_GETALL(LoadType))
                {
                    if (ADS.RFID != "" && ADS.RFID != "0")
                    {
                        List<GARROLIA_Resource> recs = App.LoggedUser.LoggedAC.KeyBoxList.FindAll((GARROLIA_Resource r) => r.L_CODE == ADS.RFID);
                        TraceLog.Log.Debug("RFID: " + ADS.RFID + 
                            ", GID: " + ADS.GID.ToString() + 
                            ", VBA: " +  ADS.VBA.ToString() + 
                            ", CHN: " + ADS.CHN.ToString() + 
                            ", Opto: " +  ADS._3_4 + 
                            ", Key: " + ADS.RES_NAME);
                        foreach (GARROLIA_Resource c in recs)
                        {
                            // The opto value is cast directly onto GARROLIA_InStock.
                            c.InStock = (GARROLIA_InStock)ADS._3_4.Value;
                            if (AutoOpen_Timer.IsEnabled)
                                c.Status++;
                            else
                                c.Status = 0;
                        }
                    }
                    else
                    {
                        List<GARROLIA_Resource> recs = App.LoggedUser.LoggedAC.KeyBoxList.FindAll((GARROLIA_Resource r) => r.A_GID == ADS.GID && r.A_VBA == ADS.VBA && r.A_CHN == ADS.CHN);
                        TraceLog.Log.Debug("NO RFID"  +
                            ", GID: " + ADS.GID.ToString() +
                            ", VBA: " + ADS.VBA.ToString() +
                            ", CHN: " + ADS.CHN.ToString() +
                            ", Opto: " + ADS._3_4 + 
                            ", Key: " + ADS.RES_NAME);

                        foreach (GARROLIA_Resource c in recs)
                        {
                            c.InStock = (GARROLIA_InStock)ADS._3_4.Value;
                            // Only address-matched resources lose their selection here;
                            // RFID-matched ones keep it.
                            c.Selected = false;
                            if (AutoOpen_Timer.IsEnabled)
                                c.Status++;
                            else
                                c.Status = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// This is the pending set that AutoOpen_Timer_Tick waits to reach zero.
        /// </summary>
        private int GetNonCompleteResCnt()
        {
            return App.LoggedUser.LoggedAC.KeyBoxList.Count((GARROLIA_Resource r) => r.Status == 0 || r.InStock == GARROLIA_InStock.KeyInBox );
        }

        /// <summary>
        /// Each selected resource, up to GS.Max_Open_KeyCnt of them, is opened one of two ways. A
        /// resource with an RFID code gets a user command carrying "KEYRF:" and the code, valid
        /// from now for GS.Relay_Open_Time seconds. One without it gets two channel commands at its
        /// VBA/CHN address. An empty or null selection returns at once.
        /// </summary>
        public void OpenSelectedResources()
        {

            List<GARROLIA_Resource> selRes = App.LoggedUser.LoggedAC.GetSelectedResourceList();
            if (selRes == null || selRes.Count <= 0)
                return;

            int opCnt = 0;
            int openedChn = 0;
            int openedVba = 0;

            // Replaced on every call, so it only describes the latest open.
            this.OpenResStatusList = new List<string>();

            foreach (GARROLIA_Resource r in selRes)
            {
                openedChn = 0;
                openedVba = 0;
                if (r.Selected)
                {
                    // opCnt also grows when a channel open is skipped for a zero address, so such
                    // a row still uses one of the slots.
                    if (opCnt < GS.Max_Open_KeyCnt)
                    {
                        #region USE_RFID
                        //Rfid var ise rfid ile aç
                        if (r.L_CODE.Trim() != "" && r.L_CODE.Trim() != "0")
                        {
                            TraceLog.Log.Debug("P_TBL_USER_COMMAND_ADD RFID OPEN");
                            DAL.P_TBL_USER_COMMAND_ADD(
                            2,
                            0,
                            0,
                            0,
                            0,
                            0,
                            "KEYRF:" + r.L_CODE,
                            DateTime.Now.ToUniversalTime(),
                            App.LoggedUser.GID,
                            App.LoggedUser.OID,
                            App.LoggedUser.LoggedAC.GID,
                            App.LoggedUser.LoggedAC.CID,
                            r.GID,
                            r.RID,
                            DateTime.Now.ToUniversalTime(),
                            DateTime.Now.ToUniversalTime().AddSeconds(GS.Relay_Open_Time),
                            DateTime.Now.ToUniversalTime(),
                            App.LoggedUser.GID,
                            App.LoggedUser.OID);
                            // Used only in the status text for key-type resources.
                            string KP_str = frmMain.GetKP_Str(r.A_VBA, r.A_CHN);
                            if (r.TYPE == GARROLIA_Resource_Type.Key)
                            {
                                //KeyC23 (key6) is opened at keyplace (1421).
                                this.OpenResStatusList.Add(App.GlbStr.Key + ": " + r.NAME + " " + App.GlbStr.In_ + " " + App.GlbStr.Keyplace + " " + KP_str + ".");
                            }
                            else
                            {
                                
                            //Keylere ait stat değistirme turunde kilit acilir. AutoRefresh ile bu statu okuyup bankasiz ise bankaiz yapar.
                            this.OpenResStatusList.Add(r.NAME);
                            }

                        }
                        #endregion

                        #region USE_VBA_CHANNEL
                        else
                        {
                            openedVba = r.A_VBA;
                            openedChn = r.A_CHN;

                            //Eğer RFID bulunamaz ise opto ile aç
                            if (openedVba != 0 && openedChn != 0)
                            {
                                TraceLog.Log.Debug("P_TRM_CMD_ADD CHN OPEN");
                                // Subcommand 1 drives the lock relay and 2 the LED, matching the
                                // close commands in CloseAllOpenChannels, here with the configured
                                // open values.
                                DAL.P_TRM_CMD_ADD(1, r.A_VBA, r.A_CHN, 4, 1, GS.DEF_RELE, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                                DAL.P_TRM_CMD_ADD(1, r.A_VBA, r.A_CHN, 4, 2, GS.DEF_ZLED, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                                this.OpenResStatusList.Add(r.NAME);
                            }
                            else
                            {
                                TraceLog.Log.Error("Open without RFID. VBA=" + openedVba.ToString() + " | CHN:" + openedChn.ToString());
                            }
                        }
                        #endregion
                        
                        opCnt++;
                    }



                }

            }
        }

        /// <summary>
        /// Queues lock and LED commands with value 1 for every channel the database reports as
        /// open. Failures are only logged because this runs while the page unloads.
        /// </summary>
        private void CloseAllOpenChannels()
        {
            try
            {
                List<P_TRM_GET_OPEN_CHANNELSResult> channels = DAL.P_TRM_GET_OPEN_CHANNELS();
                // No open channels means nothing is queued.
                if (channels == null || channels.Count <= 0) return;

                foreach (P_TRM_GET_OPEN_CHANNELSResult ch in channels)
                {
                    //Kilidi kapat
                    DAL.P_TRM_CMD_ADD(1, ch.VBA, ch.CHN, 4, 1, 1, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    //Led i kapat
                    DAL.P_TRM_CMD_ADD(1, ch.VBA, ch.CHN, 4, 2, 1, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("CloseAllOpenChannels: " + ex.Message);
            }
        }
        #endregion
    }
}
