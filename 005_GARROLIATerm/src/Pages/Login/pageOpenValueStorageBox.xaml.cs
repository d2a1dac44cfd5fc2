/*
 * Guides a user through opening one value storage box. On load it takes the first selected
 * value-storage resource of the logged account, logging out if there is none. It then reads the
 * box's door and weight state, sends the open command and waits for the door. Device-status events
 * re-read the state and advance the phase from waiting for the door to open to waiting for it to
 * close, and then to waiting for the scale. The one-second timer counts down the scale wait, saves
 * the user's right to the box, and logs out on the following tick. While the door stays open, an
 * error sound can repeat.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EVLELOR;
using EVLELOR.DataContexts;

namespace GARROLIA_Term.Pages.Login
{
    public partial class pageOpenValueStorageBox : Page
    {
        /// <summary>
        /// Decremented on every tick but checked only before the door has opened, so it may go
        /// negative.
        /// </summary>
        private int LogoutCnt;
        /// <summary>
        /// Seconds the door may stay open before the first alarm; afterwards it is re-armed at 2,
        /// so the sound repeats every 2 seconds.
        /// </summary>
        private int DoorOpenAlarm = 30;
        /// <summary>
        /// Ticks spent waiting for the scale: starting at 4, it reaches 0 on the fourth tick after
        /// the door closes, Finish runs, and logout follows on the fifth.
        /// </summary>
        private int WaitForScaleCnt = 4;
        private List<string> ResStatusList = new List<string>();
        private enum Phase { Start, WaitingForDoorOpen, WaitingForDoorClose, WaitingForScale, Finished };
        private GARROLIA_Resource ActBox;
        private Phase ActPhase;

        /// <summary>
        /// Plays frmMain.ErrorStream when the door-open alarm fires.
        /// </summary>
        private System.Media.SoundPlayer ErrorPlayer = new System.Media.SoundPlayer(frmMain.ErrorStream);

        public pageOpenValueStorageBox()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnALLDEVSTAT_Changed += new delDB_EventHandler(OnDBEvent);
            LogoutCnt = GS.OperLogoutTime;
            frmMain._OnTimerOneSecEvent += new delTimer_Event(OnTimerOneSecEvent);
            GetValStorBox();
            if (ActBox == null)
            {
                Debug("No selected value storage box!");
                App.Logout();
                return;
            }
            // The box type must be known before the state rows are read, because it selects which
            // status bit holds the door state.
            ActBox.CheckBoxType();

            LoadActBoxCurrentState();
            OpenBox();
            // Before this assignment ActPhase holds its default, Start, which the timer handles
            // the same as WaitingForDoorOpen.
            ActPhase = Phase.WaitingForDoorOpen;
            ShowStatus();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= new delTimer_Event(OnTimerOneSecEvent);
            frmMain.OnALLDEVSTAT_Changed -= new delDB_EventHandler(OnDBEvent);
        }

        public void OnDBEvent()
        {
            LoadAllDevSts("changes");
        }

        /// <summary>
        /// Reads the box's status rows. The door comes from bit 9 for the scale box type and from
        /// bit 4 otherwise, with STATE 0 meaning open. Bit 20 carries the weight as text, which
        /// becomes 0 when it is not an integer. A later row for the same bit overwrites an earlier
        /// one.
        /// </summary>
        private void LoadAllDevSts(string LoadType)
        {
            foreach (P_TBL_ALLDEVSTS_GETResult res in DAL.P_TBL_ALLDEVSTS_GET(ActBox.GID, ActBox.L_VBA, ActBox.L_CHN, 3, null))
            {
                if (ActBox.BoxType == GARROLIA_Box_Type.GARROLIA_Box_VALSTOR_SCL)
                {
                    if (res.BIT == 9)
                    {
                        if (res.STATE == 0)
                            ActBox.IsDoorOpen = true;
                        else
                            ActBox.IsDoorOpen = false;
                    }
                }
                else
                {
                    if (res.BIT == 4)
                    {
                        if (res.STATE == 0)
                            ActBox.IsDoorOpen = true;
                        else
                            ActBox.IsDoorOpen = false;
                    }
                }
                if (res.BIT == 20)
                {
                    try
                    {
                        ActBox.Act_Weight = Convert.ToInt32(res.DATA);
                    }
                    catch
                    {
                        ActBox.Act_Weight = 0;
                    }
                }
            }
            // Re-evaluates the phase with the freshly read state.
            ProcessChanges();
        }

        private void ProcessChanges()
        {
            // Only the two door phases advance here, and in order, so a closed door counts only
            // after it has been seen open.
            switch (ActPhase)
            {
                case Phase.WaitingForDoorOpen:
                    if (ActBox.IsDoorOpen == true)
                        ActPhase = Phase.WaitingForDoorClose;
                    break;
                case Phase.WaitingForDoorClose:
                    if (ActBox.IsDoorOpen == false)
                        ActPhase = Phase.WaitingForScale;
                    break;
            }
            ShowStatus();
        }

        private void GetValStorBox()
        {
            foreach (GARROLIA_Resource res in App.LoggedUser.LoggedAC.KeyBoxList)
            {
                // The first selected value-storage resource wins; later ones are ignored.
                if (res.Selected && res.IsValueStorage)
                {
                    ActBox = res;
                    return;
                }
            }
        }

        private void Finish()
        {
            SaveRightForBox();
            ActPhase = Phase.Finished;
        }

        /// <summary>
        /// Saves the box right using the logged user's ids by default. Leasing state is "T" when
        /// the box was empty and "A" when it was occupied. Any exception is shown to the user in an
        /// error dialog.
        /// </summary>
        private void SaveRightForBox()
        {
            try
            {
                int GID = App.LoggedUser.GID;
                int OID = App.LoggedUser.OID;
                int GID_AC = App.LoggedUser.LoggedAC.GID;
                int CID_AC = App.LoggedUser.LoggedAC.CID;
                // If a value storage specific user logs in: assign the box to that user.
                if (App.LoggedUser.OID == 1)
                {
                    int GID_RES = ActBox.GID;
                    int RID_RES = ActBox.RID;
                    int? OwnerVal = null;
                    // The last owner row whose GID_OID is not 1 supplies all four ids; a null id
                    // field makes .Value throw, which ends in the error dialog.
                    foreach (P_TRM_OWNERS_GETALL_FOR_RESOURCESResult res in DAL.P_TRM_OWNERS_GETALL_FOR_RESOURCES(GID_RES, RID_RES, OwnerVal, "A", null))
                    {
                        OwnerVal = res.GID_OID;
                        if (OwnerVal != 1)
                        {
                            OwnerVal = res.GID_OID;
                            GID = OwnerVal.Value;
                            OwnerVal = res.OID;
                            OID = OwnerVal.Value;
                            OwnerVal = res.GID_CID;
                            GID_AC = OwnerVal.Value;
                            OwnerVal = res.CID;
                            CID_AC = OwnerVal.Value;
                        }
                    }
                }

                string LeasingSt;
                if (ActBox.IsOccupied == false)
                    LeasingSt = "T";
                else
                    LeasingSt = "A";

                DAL.P_TRM_RESOURCE_SAVE_FOR_AC(GID, OID, GID_AC, CID_AC, ActBox.GID, ActBox.RID, App.LoggedUser.GID, App.LoggedUser.OID, LeasingSt);
            }
            catch (Exception e)
            {
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Parses the status rows the same way as LoadAllDevSts but without advancing the phase,
        /// then sets the prompt: an occupied box asks to be emptied, an empty one to be filled.
        /// </summary>
        private void LoadActBoxCurrentState()
        {
            foreach (P_TBL_ALLDEVSTS_GETResult res in DAL.P_TBL_ALLDEVSTS_GET(ActBox.GID, ActBox.L_VBA, ActBox.L_CHN, 3, null))
            {
                if (ActBox.BoxType == GARROLIA_Box_Type.GARROLIA_Box_VALSTOR_SCL)
                {
                    if (res.BIT == 9)
                    {
                        if (res.STATE == 0)
                            ActBox.IsDoorOpen = true;
                        else
                            ActBox.IsDoorOpen = false;
                    }
                }
                else
                {
                    if (res.BIT == 4)
                    {
                        if (res.STATE == 0)
                            ActBox.IsDoorOpen = true;
                        else
                            ActBox.IsDoorOpen = false;
                    }
                }
                if (res.BIT == 20)
                {
                    try
                    {
                        ActBox.Act_Weight = Convert.ToInt32(res.DATA);
                    }
                    catch
                    {
                        ActBox.Act_Weight = 0;
                    }
                }
            }

            if (ActBox.IsOccupied)
            {
                tbMessage.Content = App.GlbStr.EmptyValStorBox;
            }
            else
            {
                tbMessage.Content = App.GlbStr.FillValStorBox;
            }
            tbBox.Text = ActBox.NAME;
        }

        private void ShowStatus()
        {
            if (ActBox.IsOccupied)
                tbStatus.Text = App.GlbStr.Occupied;
            else
                tbStatus.Text = App.GlbStr.Empty;
            if (ActBox.IsDoorOpen)
                tbDoor.Text = App.GlbStr.VS_Open;
            else
                tbDoor.Text = App.GlbStr.VS_Closed;
        }

        private void OpenBox()
        {
            // The RFID command is sent with VBA and CHN as 0; only the code identifies the box.
            if (ActBox.L_CODE.Trim() != "" && ActBox.L_CODE.Trim() != "0")
            {
                Debug("P_TBL_USER_COMMAND_ADD RFID OPEN");
                DAL.P_TBL_USER_COMMAND_ADD(
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "KEYRF:" + ActBox.L_CODE,
                    DateTime.Now.ToUniversalTime(),
                    App.LoggedUser.GID,
                    App.LoggedUser.OID,
                    App.LoggedUser.LoggedAC.GID,
                    App.LoggedUser.LoggedAC.CID,
                    ActBox.GID,
                    ActBox.RID,
                    DateTime.Now.ToUniversalTime(),
                    DateTime.Now.ToUniversalTime().AddSeconds(GS.Relay_Open_Time),
                    DateTime.Now.ToUniversalTime(),
                    App.LoggedUser.GID,
                    App.LoggedUser.OID);
            }
            else
            {
                // The relay path uses L_VBA and L_CHN and returns after queuing both channel
                // commands.
                if (ActBox.L_VBA != 0 && ActBox.L_CHN != 0)
                {
                    Debug("P_TRM_CMD_ADD CHN OPEN");
                    DAL.P_TRM_CMD_ADD(1, ActBox.L_VBA, ActBox.L_CHN, 4, 1, GS.DEF_RELE, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    DAL.P_TRM_CMD_ADD(1, ActBox.L_VBA, ActBox.L_CHN, 4, 2, GS.DEF_ZLED, "", null, null, App.LoggedUser.GID, App.LoggedUser.OID);
                    return;
                }
                GalveLor.TraceLog.Log.Error("Open without RFID. VBA=" + ActBox.A_VBA.ToString() + " | CHN:" + ActBox.A_CHN.ToString());
                return;
            }
        }

        private void OnTimerOneSecEvent()
        {
            LogoutCnt--;
            switch (ActPhase)
            {
                case Phase.Start:
                case Phase.WaitingForDoorOpen:
                    // Timeout logs out only while the door reads closed; an open door keeps the
                    // page alive until events move the phase on.
                    if (LogoutCnt <= 0 && ActBox.IsDoorOpen == false)
                    {
                        Debug("Time is out. Door is closed.");
                        App.Logout();
                    }
                    break;
                case Phase.WaitingForDoorClose:
                    DoorOpenAlarm--;
                    if (DoorOpenAlarm <= 0)
                    {
                        if (GS.PlaySoundOnError)
                        {
                            ErrorPlayer.Play();
                        }
                        // Re-arming at 2 rather than 30 makes the alarm repeat quickly until the
                        // door closes.
                        DoorOpenAlarm = 2;
                    }
                    break;
                case Phase.WaitingForScale:
                    WaitForScaleCnt--;
                    if (WaitForScaleCnt <= 0) Finish();
                    break;
                case Phase.Finished:
                    // The first tick after Finish logs the user out.
                    App.Logout();
                    break;
            }
        }

        private void Debug(string Msg)
        {
            GalveLor.TraceLog.Log.Debug(Msg);
        }
    }
}
