/*
 * Runs a WPF page for setting up a key cabinet. It keeps a list of channel status rows, keyed by
 * GID, VBA and CHN, loaded from the database and shown in a list box, and it turns button presses
 * into command rows queued through DAL.P_TRM_CMD_ADD. Page_Loaded loads the full status and
 * subscribes to frmMain.OnALLDEVSTAT_Changed, so later database changes arrive as incremental
 * loads through OnDBEvent. Page_Unloaded unsubscribes and pauses the auto-addressing timer so it
 * can resume on the next load. The item selected in lbCabinetChannels is the shared context for
 * most actions: it drives button enabling, the scale resource held in ActRes, and the VBA and CHN
 * of each queued command. Panels and grids are switched by ShowPanel and ShowGrid, and the
 * statistics panel reloads error counts in a sort order the user picks by clicking headers.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace GARROLIA_Term
{
    public partial class pageCabinetSetup : Page
    {
        #region Globals

        /// <summary>
        /// Line break used to put the keyplace number and the "are you sure" question on separate
        /// lines of a confirmation dialog.
        /// </summary>
        private string LBR = Environment.NewLine;
        /// <summary>
        /// Low calibration weight in grams. It starts at 0 because it has no initializer and keeps
        /// its value across panel switches for the life of this page instance.
        /// </summary>
        private int CalibrationLowValue;

        //async call
        private Action EmptyDelegate = delegate () { return; };

        //Animator
        private DoubleAnimation ShowAnim = new DoubleAnimation(800, new Duration(TimeSpan.FromMilliseconds(500)));
        private DoubleAnimation HideAnim = new DoubleAnimation(0, new Duration(TimeSpan.FromMilliseconds(500)));

        /// <summary>
        /// Cleared after the first confirmed SETUP or CLEAR command, so later keyplace commands on
        /// this page instance are sent without the yes/no question.
        /// </summary>
        private bool FirstKeyPlaceCommand = true;
        /// <summary>
        /// Column name passed to P_STAT_KP_ERROR for sorting. It is empty for the Keyplace header
        /// and for any header text not matched in Label_PreviewMouseLeftButtonDown.
        /// </summary>
        private string StatOrderCol = "";
        /// <summary>
        /// Header text clicked last. A repeat click on the same header flips StatOrderDir between
        /// asc and desc instead of keeping it.
        /// </summary>
        private string LastOrderCol = "";
        private string StatOrderDir = "asc";

        /// <summary>
        /// High calibration weight in grams. It is 500 until the user enters another value in the
        /// 0..9999 weight dialog.
        /// </summary>
        private int CalibrationHighValue = 500;
        /// <summary>
        /// Same one-time confirmation latch as FirstKeyPlaceCommand, but for scale calibration
        /// commands.
        /// </summary>
        private bool FirstCalibrateCommand = true;

        /// <summary>
        /// Set true by ChangeValue on the first channel that reports a weight. From then on the
        /// scale button is shown, and this page never hides it again.
        /// </summary>
        private bool HasScaleBox = false;
        
        /// <summary>
        /// Drives auto addressing. Every 500 ms a tick selects the next channel with ERR_CODE 1 and
        /// queues a SETUP command for it.
        /// </summary>
        private DispatcherTimer Address_Timer;
        /// <summary>
        /// Remembers whether the timer was running when the page unloaded, so Page_Loaded can
        /// restart it on the same instance.
        /// </summary>
        private bool Address_Timer_Paused = false;
        /// <summary>
        /// Holds the VBA-CHN text of the channel last addressed by the timer. A tick sends a
        /// command only when the next candidate differs, so a channel that still reports ERR_CODE 1
        /// is not sent a second command on the next tick.
        /// </summary>
        private string LastAddressStr = "";
        /// <summary>
        /// Status rows shown by pnlCabinetStatusShow. ChangeValue replaces this with a newly sorted
        /// list whenever a row is added, then rebinds the panel to it.
        /// </summary>
        private List<GARROLIA_Channel> ChannelList = new List<GARROLIA_Channel>();
        /// <summary>
        /// Resource loaded by LoadScaleSettings for the selected channel. It is null when nothing
        /// is selected or P_TBL_RESOURCE_GET_BY_VBA_CHN finds no match. The weight editors change
        /// it and SaveScaleSettings persists it.
        /// </summary>
        private GARROLIA_Resource ActRes = null;

        #endregion Globals

        #region Constructor & Closer

        public pageCabinetSetup()
        {
            InitializeComponent();

            // The timer is created disabled. Only btnAutoSetAddress_Click, or a resume in
            // Page_Loaded, starts it.
            Address_Timer = new DispatcherTimer();
            Address_Timer.Interval = TimeSpan.FromMilliseconds(500);
            Address_Timer.IsEnabled = false;
            Address_Timer.Tick += Address_Timer_Tick;

            ChannelList = new List<GARROLIA_Channel>();
            // Binding is set on an empty list so the panel has a data context before the first
            // load in Page_Loaded.
            pnlCabinetStatusShow.DataContext = ChannelList;
        }

        /// <summary>
        /// Unsubscribing stops database change events from updating this page's controls after it
        /// leaves the frame. Removal matches the handler on this same instance and method.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unload changed event
            frmMain.OnALLDEVSTAT_Changed -= OnDBEvent;
            // Records whether auto addressing was running before stopping it. Page_Loaded uses
            // this flag to decide whether to restart it.
            Address_Timer_Paused = Address_Timer.IsEnabled;
            Address_Timer.IsEnabled = false;
        }

        #endregion Constructor & Closer

        #region Events

        /// <summary>
        /// Runs the fixkey check, a full status load and the form parameters before subscribing to
        /// change events, so incremental loads only begin once the list holds the full status.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Check fixkeys
            DAL.P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS();

            // Load all status
            LoadAllDevSts("FULL");

            // Load Form params
            frmMain.LoadOpenParams();

            // Subscribe change events
            frmMain.OnALLDEVSTAT_Changed += OnDBEvent;

            // Resume auto addressing
            if (Address_Timer_Paused)
            {
                // The paused flag is cleared before restarting, so the next unload records the
                // timer state afresh.
                Address_Timer_Paused = false;
                Address_Timer.IsEnabled = true;
            }

            // Filter service menu
            btnHardware.Visibility = frmMain.BoolToVisibility(GS.ServiceMode);

            // Rights
            btnHardware.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Addres;
            // Each section button follows its own user right. The status right also gates the
            // filter, reset, open and info buttons below.
            btnCalibration.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Calib;
            btnKeys.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Keys;
            btnScale.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Scale;
            btnStatistic.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Stat;
            btnStatus.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnFilterAll.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnFilterError.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnFilterKeys.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnResetStatus.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnOpenSelectedKeyPlace.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
            btnInfoSelectedKeyPlace.IsEnabled = App.LoggedUser.UserRights.R_ST_CBNT_Status;
        }

        /// <summary>
        /// Called through frmMain.OnALLDEVSTAT_Changed. It loads only changed status rows, then
        /// re-evaluates the buttons for the selected keyplace, because its RFID, resource or scale
        /// flag may have changed in that load.
        /// </summary>
        public void OnDBEvent()
        {
            LoadAllDevSts("changes");
            CheckSelectedKeyplaceData();
        }

        #endregion Events

        #region Commands

        /// <summary>
        /// Queues one command row through DAL.P_TRM_CMD_ADD, adding the logged-in user's GID and
        /// OID. It returns the DAL result, or -1 after showing the exception message. Callers treat
        /// -1 as the signal to stop before audit logging, so a -1 returned by the DAL itself also
        /// stops them.
        /// </summary>
        private int ExecDB_CMD_ADD(int cmd_typ, int vba, int chn, int dct, int bit, int value_i, string value_s, DateTime? cmddate, DateTime? date)
        {
            int ret = -1;

            try
            {
                ret = DAL.P_TRM_CMD_ADD(cmd_typ, vba, chn, dct, bit, value_i, value_s, cmddate, date, App.LoggedUser.GID, App.LoggedUser.OID);
            }
            catch (Exception ex)
            {
                ret = -1;
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

            return ret;
        }

        /// <summary>
        /// Queues a SETUP:&lt;n&gt; text command to the selected channel's board, where n is the
        /// number typed in tbThisKey. For example, 3 on a channel of VBA 12 sends value_s SETUP:3
        /// with VBA 12 and CHN 0, so the keyplace travels only inside the text.
        /// </summary>
        private void btnSetThisKey_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                object Selected = lbCabinetChannels.SelectedItem;
                if (Selected == null) return;
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                // Empty or non-numeric text makes Convert.ToInt32 throw FormatException, which the
                // catch below shows as an error dialog.
                int? newKP = Convert.ToInt32(tbThisKey.Text);

                if (FirstKeyPlaceCommand == true)
                {
                    MyDialogResult mdr = frmMain.GetConfirmation(App.GlbStr.SetThisKeyPlace + newKP.ToString() + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning);
                    // Answering no leaves the latch set, so the question is asked again on the
                    // next attempt.
                    if (mdr == MyDialogResult.tNo) return;
                    FirstKeyPlaceCommand = false;
                }

                // Command darabok összeadása
                string dataStr = "SETUP:" + newKP.ToString();
                // If the command could not be queued, the method returns before the audit log
                // entry is written.
                if (ExecDB_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null) == -1) return;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Set keyplace: " + newKP.ToString(), App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Follows the same flow as btnSetThisKey_Click but sends CLEAR:&lt;n&gt;. Both share
        /// FirstKeyPlaceCommand, so confirming either one removes the question for both.
        /// </summary>
        private void btnClearThis_Click(object sender, RoutedEventArgs e)
        {
            try                                                                   
            {                                                                     
                object Selected = lbCabinetChannels.SelectedItem;                 
                if (Selected == null) return;                                     
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                int? newKP = Convert.ToInt32(tbThisKey.Text);

                if (FirstKeyPlaceCommand == true)
                {
                    MyDialogResult mdr = frmMain.GetConfirmation(App.GlbStr.Delthiskeyplace + newKP.ToString() + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning);
                    if (mdr == MyDialogResult.tNo)
                    {
                        return;
                    }
                    FirstKeyPlaceCommand = false;
                }

                // Command darabok összeadása
                string dataStr = "CLEAR:" + newKP.ToString();
                if (ExecDB_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null) == -1) return;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Delete keyplace: " + newKP.ToString(), App.LoggedUser);
                }
            }                                                                     
            catch (Exception ex)                                                  
            {                                                                     
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }                                                                     
        }

        /// <summary>
        /// LastAddressStr is cleared before the timer starts, so the first tick addresses its
        /// candidate even if that channel was the last one addressed in an earlier run.
        /// </summary>
        private void btnAutoSetAddress_Click(object sender, RoutedEventArgs e)
        {            
            MyDialogResult mDlg = frmMain.GetConfirmation(App.GlbStr.Startautoaddress, DialogType.tYesNo, MessageType.tInfo);

            if (mDlg == MyDialogResult.tYes)
            {
                LastAddressStr = "";
                Address_Timer.IsEnabled = true;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Start auto addressing.", App.LoggedUser);
                }
            }
        }

        /// <summary>
        /// Selects and scrolls to the first channel with ERR_CODE 1 and returns its key as VBA-CHN,
        /// for example 5-7. When none is left it shows an info dialog and returns an empty string,
        /// which the timer tick treats as the stop signal.
        /// </summary>
        private string SetNextKP_WO_Address()
        {
            // ChannelList is re-sorted by VBA then CHN on every insert, so this finds the lowest
            // address that still reports ERR_CODE 1.
            GARROLIA_Channel nextCh = ChannelList.FirstOrDefault(c => c.ERR_CODE == 1);
            if (nextCh != null)
            {
                // Setting SelectedItem raises lbCabinetChannels_SelectionChanged, which refreshes
                // the keyplace buttons and tbThisKey before the tick builds its command.
                lbCabinetChannels.SelectedItem = nextCh;
                lbCabinetChannels.ScrollIntoView(nextCh);

                return (nextCh.VBA.ToString() + "-" + nextCh.CHN.ToString());
            }

            // Nincs már kp.
            frmMain.GetConfirmation(App.GlbStr.Nomorekpwoaddres, DialogType.tOk, MessageType.tInfo);
            return "";
        }

        /// <summary>
        /// The command is built from the selected channel, which SetNextKP_WO_Address has just set
        /// to the candidate. Unlike the manual buttons, the SETUP number here is the channel's own
        /// CHN, so VBA 5, CHN 7 gets SETUP:7 sent to board 5.
        /// </summary>
        private void Address_Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                string nextAddrStr = SetNextKP_WO_Address();

                if (nextAddrStr != LastAddressStr && nextAddrStr != "")
                {
                    object Selected = lbCabinetChannels.SelectedItem;
                    if (Selected != null)
                    {
                        GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                        string dataStr = "SETUP:" + actChannel.CHN.ToString();
                        ExecDB_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null);
                        LastAddressStr = nextAddrStr;
                    }
                    else
                    {
                        // With no selection, the timer stops instead of sending a command.
                        Address_Timer.IsEnabled = false;
                    }
                }

                // An empty string means no channel with ERR_CODE 1 is left, so auto addressing
                // ends here.
                if (nextAddrStr == "")
                {
                    Address_Timer.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        /// <summary>
        /// Queues GETSTSALL with every address field set to zero. The confirmation dialog appears
        /// only if the row was queued.
        /// </summary>
        private void btnGetAllStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ExecDB_CMD_ADD(2, 0, 0, 0, 0, 0, "GETSTSALL", null, null) == -1) return;
                frmMain.GetConfirmation(App.GlbStr.Commandsent, DialogType.tOk, MessageType.tInfo);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Panel buttons reopen a panel only when it is not already visible, so a repeat click
        /// leaves its current state alone.
        /// </summary>
        private void btnKeys_Click(object sender, RoutedEventArgs e)
        {
            if (pnlKeys.Visibility != Visibility.Visible) ShowPanel(CabinetPanel.Keys);
        }
        
        /// <summary>
        /// Skipping an already visible Status panel also skips the full status reload that
        /// ShowPanel would run.
        /// </summary>
        private void btnStatus_Click(object sender, RoutedEventArgs e)
        {
            if (pnlStatus.Visibility != Visibility.Visible) ShowPanel(CabinetPanel.Status);
        }

        private void btnHardware_Click(object sender, RoutedEventArgs e)
        {
            if (pnlHardware.Visibility != Visibility.Visible) ShowPanel(CabinetPanel.Hardware);
        }
        
        /// <summary>
        /// Collapses all panels, then shows the requested one together with the shared pnlContent
        /// host. Statistic is the exception: it is shown without pnlContent. Status reloads the
        /// full list and Statistic reruns its query every time it is shown.
        /// </summary>
        private void ShowPanel(CabinetPanel panel)
        {
            // Active Panels
            pnlStatus.Visibility = Visibility.Collapsed;
            pnlKeys.Visibility = Visibility.Collapsed;
            pnlHardware.Visibility = Visibility.Collapsed;
            pnlStatistic.Visibility = Visibility.Collapsed;
            pnlContent.Visibility = Visibility.Collapsed;
            pnlScale.Visibility = Visibility.Collapsed;
            pnlCalibration.Visibility = Visibility.Collapsed;

            // Set Active Panels
            switch (panel)
            {
                case CabinetPanel.Status:
                    pnlContent.Visibility = Visibility.Visible;
                    pnlStatus.Visibility = Visibility.Visible;
                    LoadAllDevSts("FULL");
                    break;
                case CabinetPanel.Keys:
                    pnlContent.Visibility = Visibility.Visible;
                    pnlKeys.Visibility = Visibility.Visible;
                    break;
                case CabinetPanel.Hardware:
                    pnlContent.Visibility = Visibility.Visible;
                    pnlHardware.Visibility = Visibility.Visible;
                    break;
                case CabinetPanel.Scale:
                    pnlContent.Visibility = Visibility.Visible;
                    pnlScale.Visibility = Visibility.Visible;
                    break;
                case CabinetPanel.Calibration:
                    pnlContent.Visibility = Visibility.Visible;
                    pnlCalibration.Visibility = Visibility.Visible;
                    break;
                case CabinetPanel.Statistic:
                    pnlStatistic.Visibility = Visibility.Visible;
                    LoadStatistic();
                    break;
            }
        }

        /// <summary>
        /// Empties the local list before queuing GETSTS0PURGE. The clear happens even if queuing
        /// fails, and rows come back through ChangeValue when later loads report them.
        /// </summary>
        private void btnResetStatus_Click(object sender, RoutedEventArgs e)
        {
            ChannelList.Clear();

            // Delete szerveren
            if (ExecDB_CMD_ADD(2, 0, 0, 0, 0, 0, "GETSTS0PURGE", null, null) == -1) return;

            // Loggolás
            if (GS.AdminOperLog)
            {
                GARROLIA_AOL.AddCommand("Refresh hardware status.", App.LoggedUser);
            }
        }

        /// <summary>
        /// Queues two type 1 commands to the selected channel's own VBA and CHN, with GS.DEF_RELE
        /// for bit 1 and GS.DEF_ZLED for bit 2 of DCT 4. If the first cannot be queued, the second
        /// is not sent.
        /// </summary>
        private void btnOpenSelectedKeyPlace_Click(object sender, RoutedEventArgs e)
        {
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;

            try
            {
                if (ExecDB_CMD_ADD(1, actChannel.VBA, actChannel.CHN, 4, 1, GS.DEF_RELE, "", null, null) == -1) return;
                if (ExecDB_CMD_ADD(1, actChannel.VBA, actChannel.CHN, 4, 2, GS.DEF_ZLED, "", null, null) == -1) return;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Open keyplace: " + frmMain.GetKP_Str(actChannel.VBA, actChannel.CHN), App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnFilterAll_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnFilterError_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnFilterKeys_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows the text built by the channel's GetChannelInfos in an info dialog. Any exception
        /// from building it is shown as an error instead.
        /// </summary>
        private void btnInfoSelectedKeyPlace_Click(object sender, RoutedEventArgs e)
        {
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
            try
            {
                frmMain.GetConfirmation(actChannel.GetChannelInfos(), DialogType.tOk, MessageType.tInfo);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Sends TARA:&lt;CHN&gt; to the channel's board. As with the other text commands, the
        /// keyplace travels in the text and the CHN argument stays 0.
        /// </summary>
        private void btnTare_Click(object sender, RoutedEventArgs e)
        {
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
            try
            {
                // Command darabok összeadása
                string dataStr = "TARA:" + actChannel.CHN.ToString();
                if (ExecDB_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null) == -1) return;

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Tara: " + frmMain.GetKP_Str(actChannel.VBA, actChannel.CHN), App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Opens the integer input dialog with tbThisKey's text as both the current and default
        /// value, and "1" and "4" as its limit arguments. It then writes back inData.Value, which
        /// GetData fills through the ref parameter.
        /// </summary>
        private void tbClearThisKey_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            InputData inData = new InputData(App.GlbStr.Enterkeynum, tbThisKey.Text, tbThisKey.Text, "1", "4", InputDataType.tInteger, "", false);
            frmMain.GetData(ref inData);

            tbThisKey.Text = inData.Value;
        }
        
        /// <summary>
        /// Buttons are refreshed first, then tbThisKey is set to the selected channel's CHN, so
        /// SETUP and CLEAR default to that keyplace number.
        /// </summary>
        private void lbCabinetChannels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckSelectedKeyplaceData();
            
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected != null)
            {
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                tbThisKey.Text = actChannel.CHN.ToString();
            }
        }

        /// <summary>
        /// RFID "0" disables both key buttons. Otherwise exactly one is enabled: create when
        /// RESOURCE_NAME is Unknown, rename when it is not. For example, RFID 1234 with name
        /// Unknown enables create and disables rename. The method also sets the scale controls from
        /// HasScale, which reloads ActRes, and enables fixkey from the board's software version.
        /// </summary>
        private void CheckSelectedKeyplaceData()
        {
            try
            {
                object Selected = lbCabinetChannels.SelectedItem;
                if (Selected != null)
                {
                    GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                    if (actChannel.RFID == "0")
                    {
                        btnCreateActKey.IsEnabled = false;
                        btnSetActKeyName.IsEnabled = false;
                    }
                    else
                    {
                        btnCreateActKey.IsEnabled = (actChannel.RESOURCE_NAME == "Unknown");
                        btnSetActKeyName.IsEnabled = !btnCreateActKey.IsEnabled;
                    }

                    SetScaleButtonsEnabled(actChannel.HasScale);
                    btnSetFixKeyPlace.IsEnabled = IsFixKeyEnabled(actChannel.GID, actChannel.VBA, actChannel.CHN);
                }
                else
                {
                    btnCreateActKey.IsEnabled = false;
                    btnSetActKeyName.IsEnabled = false;
                    btnTare.IsEnabled = false;
                    btnSetFixKeyPlace.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Enables or disables all weight and calibration controls together, then reloads ActRes.
        /// As a result, every selection change with a selected channel also reloads its scale
        /// resource.
        /// </summary>
        private void SetScaleButtonsEnabled(bool State)
        {
            btnTare.IsEnabled = State;
            btnWeightSaveAsValid.IsEnabled = State;
            tbWeightLimitDiff.IsEnabled = State;
            tbWeightValid.IsEnabled = State;
            btnCalibrationHighValue.IsEnabled = State;
            btnCalibrationLowValue.IsEnabled = State;
            tbCalibrationHighValue.IsEnabled = State;
            tbCalibrationLowValue.IsEnabled = State;

            LoadScaleSettings();
        }
        
        private void btnCreateActKey_Click(object sender, RoutedEventArgs e)
        {
            CreateKey();
        }
        
        private void btnSetActKeyName_Click(object sender, RoutedEventArgs e)
        {
            RenameKey();
        }

        /// <summary>
        /// Asks for a key name that defaults to &lt;CHN&gt;.Key, for example 7.Key for channel 7.
        /// An empty answer cancels silently, and a name already found by P_TBL_RESOURCE_GET_BYNAME
        /// with arguments 2 and "A" is refused with a warning. Otherwise it saves a new Key
        /// resource, built with GS.SYSGID and -1, whose L_CODE is the channel's RFID.
        /// </summary>
        private void CreateKey()
        {
            try
            {
                object Selected = lbCabinetChannels.SelectedItem;
                if (Selected == null) return;
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                
                InputData inData = new InputData(App.GlbStr.Enterkeyname, "", actChannel.CHN.ToString() + ".Key", "1", "", InputDataType.tString, "", false);
                frmMain.GetData(ref inData);

                if (inData.Value.Trim() == "") return; //Üres, nem létrehozni

                if (DAL.P_TBL_RESOURCE_GET_BYNAME(inData.Value.Trim(), 2, "A") != null)
                {
                    frmMain.GetConfirmation(App.GlbStr.Keynameisexists, DialogType.tOk, MessageType.tWarning);
                    return;
                }

                GARROLIA_Resource actRes = new GARROLIA_Resource(GS.SYSGID, -1) { TYPE = GARROLIA_Resource_Type.Key, NAME = inData.Value, L_CODE = actChannel.RFID };
                actRes.Save(App.LoggedUser);

                // The full reload lets the channel row pick up the new resource through
                // SetResourceByRFID.
                LoadAllDevSts("FULL");
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Strips a leading [F] before showing the name, so "[F] Main" is offered as "Main". An
        /// empty answer is an error, an unchanged one does nothing, and a name that already exists
        /// is refused. Otherwise the resource is rebuilt from its GID and RID and saved under the
        /// new name.
        /// </summary>
        private void RenameKey()
        {
            try
            {
                object Selected = lbCabinetChannels.SelectedItem;
                if (Selected == null) return;
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
                // A channel without a resource object has nothing to rename.
                if (actChannel.RESOURCE == null) return;

                int GID = actChannel.RESOURCE.GID;
                int RID = actChannel.RESOURCE.RID;
                string name = actChannel.RESOURCE.NAME;
                if (name.StartsWith("[F]")) name = name.Substring(3).Trim();

                InputData inData = new InputData(App.GlbStr.Enterkeyname, name, name, "1", "", InputDataType.tString, "", false);
                frmMain.GetData(ref inData);

                if (inData.Value.Trim() == "")
                {
                    frmMain.GetConfirmation(App.GlbStr.Keynamenotvalid, DialogType.tOk, MessageType.tError);
                    return;
                }

                // The comparison is against the stripped name, so re-entering the name without its
                // [F] prefix counts as unchanged and saves nothing.
                if (inData.Value.Trim() == name) return; //Ugyanaz, semmi nem történt

                if (DAL.P_TBL_RESOURCE_GET_BYNAME(inData.Value.Trim(), 2, "A") != null)
                {
                    frmMain.GetConfirmation(App.GlbStr.Keynameisexists, DialogType.tOk, MessageType.tWarning);
                    return;
                }

                GARROLIA_Resource actRes = new GARROLIA_Resource(GID, RID);
                actRes.NAME = inData.Value;
                actRes.Save(App.LoggedUser);

                LoadAllDevSts("FULL");
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the setup frame. Page_Unloaded then unsubscribes events and pauses auto
            // addressing.
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }
        
        /// <summary>
        /// Queues FIXKEY:&lt;CHN&gt; to the channel's board. The audit text says Delete when the
        /// channel's RFID is null, empty or "0", and Set otherwise, while the queued command is the
        /// same in both cases.
        /// </summary>
        private void btnSetFixKeyPlace_Click(object sender, RoutedEventArgs e)
        {
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;

            try
            {
                // Command darabok összeadása
                string dataStr = "FIXKEY:" + actChannel.CHN.ToString();
                if (ExecDB_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null) == -1) return;

                if (GS.AdminOperLog)
                {
                    string logMsg = "Set fixkey. Keyplace:" + frmMain.GetKP_Str(actChannel.VBA, actChannel.CHN);
                    if (string.IsNullOrEmpty(actChannel.RFID) || actChannel.RFID == "0")
                    {
                        logMsg = "Delete fixkey. Keyplace:" + frmMain.GetKP_Str(actChannel.VBA, actChannel.CHN);
                    }
                    GARROLIA_AOL.AddCommand(logMsg, App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        /// <summary>
        /// Binds the replace candidates to lbKeys before the empty check. With no candidates it
        /// shows a message and stays on the main grid.
        /// </summary>
        private void btnReplaceActKey_Click(object sender, RoutedEventArgs e)
        {
            var keyList = DAL.P_TRM_RESOURCES_GETALL_FOR_REPLACE();

            lbKeys.DataContext = keyList;

            if (keyList.Count == 0)
            {
                frmMain.GetConfirmation(App.GlbStr.Allkeysareincab, DialogType.tOk, MessageType.tInfo);
                return;
            }

            ShowGrid(CabinetGrid.KeyReplace);
        }

        private void lbKeys_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Collapses both grids and then shows one, so exactly one of grdMain and grdKeyReplace is
        /// visible after each call with a listed value.
        /// </summary>
        private void ShowGrid(CabinetGrid grid)
        {
            grdMain.Visibility = Visibility.Collapsed;
            grdKeyReplace.Visibility = Visibility.Collapsed;

            switch (grid)
            {
                case CabinetGrid.Main:
                    grdMain.Visibility = Visibility.Visible;
                    break;
                case CabinetGrid.KeyReplace:
                    grdKeyReplace.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Moves the selected channel's RFID onto the chosen key resource by setting its L_CODE. It
        /// then reloads the full status, refreshes the keyplace buttons and returns to the main
        /// grid. If GARROLIA_Resource.Get returns null, nothing is saved, but the reload and grid
        /// switch still run.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                object Selected = lbKeys.SelectedItem;
                if (Selected == null) return;

                P_TRM_RESOURCES_GETALL_FOR_REPLACEResult sKey = (P_TRM_RESOURCES_GETALL_FOR_REPLACEResult)Selected;

                GARROLIA_Channel chn = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;

                // Csere
                string newRFID = chn.RFID;

                GARROLIA_Resource res = GARROLIA_Resource.Get(sKey.GID, (int)sKey.RID, null);
                if (res != null)
                {
                    res.L_CODE = newRFID;
                    res.Save(App.LoggedUser);

                    if (GS.AdminOperLog)
                    {
                        GARROLIA_AOL.AddCommand("Key replace: Name:" + res.NAME, App.LoggedUser);
                    }
                }

                LoadAllDevSts("FULL");
                CheckSelectedKeyplaceData();
                ShowGrid(CabinetGrid.Main);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ShowGrid(CabinetGrid.Main);
        }

        private void btnStatistic_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(CabinetPanel.Statistic);
        }

        private void btnRefreshStat_Click(object sender, RoutedEventArgs e)
        {
            LoadStatistic();
        }

        /// <summary>
        /// Shows the wait text and runs the empty delegate at Render priority through
        /// Dispatcher.Invoke, so the label repaints before the query runs on the UI thread. The
        /// final caption is set after the result is bound.
        /// </summary>
        private void LoadStatistic()
        {
            lblErrosStatistic.Content = App.GlbStr.PLeasewait;
            lblErrosStatistic.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

            // Stat lekérése
            var statList = DAL.P_STAT_KP_ERROR(StatOrderCol, StatOrderDir);

            // ListViewhoz kötés
            slvStat.DataContext = statList;

            lblErrosStatistic.Content = App.GlbStr.Errorstat;
        }

        /// <summary>
        /// Header text is matched exactly. Clicking Not alive sorts by ALLDEVERR_1 in the current
        /// direction, and clicking it again flips asc to desc. Moving to another header keeps
        /// whatever direction is current.
        /// </summary>
        private void Label_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            string actColName = ((Label)sender).Content.ToString();
            if (LastOrderCol == actColName)
            {
                if (StatOrderDir == "asc")
                {
                    StatOrderDir = "desc";
                }
                else
                {
                    StatOrderDir = "asc";
                }
            }

            LastOrderCol = actColName;

            switch (actColName)
            {
                // Keyplace and any unmatched header send an empty column name, leaving the order
                // to P_STAT_KP_ERROR.
                case "Keyplace":
                    StatOrderCol = "";
                    break;
                case "Keyplace error":
                    StatOrderCol = "ALLDEVERR_6";
                    break;
                case "Not alive":
                    StatOrderCol = "ALLDEVERR_1";
                    break;
                case "Addr. err.":
                    StatOrderCol = "ALLDEVERR_2";
                    break;
                case "No data":
                    StatOrderCol = "ALLDEVERR_3";
                    break;
                case "Opto err.":
                    StatOrderCol = "ALLDEVERR_4";
                    break;
                case "Fix key err.":
                    StatOrderCol = "ALLDEVERR_5";
                    break;
                default:
                    // Mindegyik
                    StatOrderCol = "";
                    break;
            }

            LoadStatistic();
        }

        /// <summary>
        /// Stores DateTime.Now as the KP_ERROR_DATE program variable through P_TBL_PRG_VARS_ADDMOD,
        /// then reruns the statistic query. The audit entry follows only if both steps succeed.
        /// </summary>
        private void btnClearStat_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DAL.P_TBL_PRG_VARS_ADDMOD(GS.SYSGID, "KP_ERROR_DATE", "", 0, 0, DateTime.Now);
                LoadStatistic();

                // Loggolás
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Clear cabinet error statistic.", App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        private void btnScale_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(CabinetPanel.Scale);
        }
        
        /// <summary>
        /// Takes the selected channel's live WEIGHT as its valid weight. Readings below the
        /// RESERVED_WEIGHT_LIMIT parameter are stored as 0, so 12 with a limit of 15 becomes 0. The
        /// value is then saved and the channel's status text rebuilt.
        /// </summary>
        private void btnWeightSaveAsValid_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                object selected = lbCabinetChannels.SelectedItem;
                if (selected != null)
                {
                    int actWeight = ((GARROLIA_Channel)selected).WEIGHT;
                    int limit = DAL.GetPrgParamPROP3("RESERVED_WEIGHT_LIMIT", 15);
                    if (actWeight < limit) actWeight = 0;

                    ActRes.WEIGHT_VALID = actWeight;
                    tbWeightValid.Text = GARROLIA_Units.GramToWeightStr(actWeight);

                    SaveScaleSettings();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Offers the current valid weight in a 0..9999 weight dialog. Answers below
        /// RESERVED_WEIGHT_LIMIT are zeroed as in the save-as-valid button, then the resource is
        /// saved and the channel refreshed. Nothing happens when no resource is loaded.
        /// </summary>
        private void tbWeightValid_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (ActRes != null)
                {
                    int actWeight = CU.GetValue(ActRes.WEIGHT_VALID, 0);
                    int newWeight = frmMain.GetWeight(App.GlbStr.ValidWeight, actWeight, 0, 9999);

                    int limit = DAL.GetPrgParamPROP3("RESERVED_WEIGHT_LIMIT", 15);
                    if (newWeight < limit) newWeight = 0;

                    ActRes.WEIGHT_VALID = newWeight;
                    tbWeightValid.Text = GARROLIA_Units.GramToWeightStr(newWeight);

                    SaveScaleSettings();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// The difference limit is edited within 10..500 and stored as returned, without the
        /// low-weight zeroing applied to the valid weight.
        /// </summary>
        private void tbWeightLimitDiff_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (ActRes != null)
                {
                    int actWeight = CU.GetValue(ActRes.WEIGHT_DIFF_LIMIT, 0);
                    int newWeight = frmMain.GetWeight(App.GlbStr.DiffLimit, actWeight, 10, 500);

                    ActRes.WEIGHT_DIFF_LIMIT = newWeight;
                    tbWeightLimitDiff.Text = GARROLIA_Units.GramToWeightStr(newWeight);

                    SaveScaleSettings();
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Saves ActRes when present, asks P_SRV_CHECK_BOX_WEIGHT to recheck the selected box, then
        /// rebuilds that channel's status text locally. This way the new thresholds show without
        /// waiting for a change event.
        /// </summary>
        private void SaveScaleSettings()
        {
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;

            try
            {
                if (ActRes != null) ActRes.Save(App.LoggedUser);
                DAL.P_SRV_CHECK_BOX_WEIGHT(actChannel.VBA, actChannel.CHN);

                RefreshChannel(actChannel);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Resets ActRes and both weight boxes to zero first, so a channel without a matching
        /// resource shows 0 and the weight editors do nothing. A resource found by
        /// P_TBL_RESOURCE_GET_BY_VBA_CHN for the channel's VBA and CHN is loaded into ActRes and
        /// its values are shown.
        /// </summary>
        private void LoadScaleSettings()
        {
            // Default
            ActRes = null;
            DAL.GetPrgParamPROP3("CFG_DEF_WEIGHT_DIFF_LIMIT", 30);

            tbWeightValid.Text = GARROLIA_Units.GramToWeightStr(0);
            tbWeightLimitDiff.Text = GARROLIA_Units.GramToWeightStr(0);
            
            // Actual
            object Selected = lbCabinetChannels.SelectedItem;
            if (Selected == null) return;
            GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;
            
            try
            {
                P_TBL_RESOURCE_GET_BY_VBA_CHNResult res = DAL.P_TBL_RESOURCE_GET_BY_VBA_CHN(GS.SYSGID, actChannel.VBA, actChannel.CHN, 3, "A");
                if (res != null)
                {
                    ActRes = GARROLIA_Resource.Get(res.GID, res.RID, "A");

                    tbWeightValid.Text = GARROLIA_Units.GramToWeightStr((int)CU.GetValue(ActRes.WEIGHT_VALID, 0));
                    tbWeightLimitDiff.Text = GARROLIA_Units.GramToWeightStr((int)CU.GetValue(ActRes.WEIGHT_DIFF_LIMIT, 0));
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Shows the remembered high and low weights before opening the panel, so values entered
        /// earlier survive panel switches.
        /// </summary>
        private void btnCalibration_Click(object sender, RoutedEventArgs e)
        {
            tbCalibrationHighValue.Text = GARROLIA_Units.GramToWeightStr(CalibrationHighValue);
            tbCalibrationLowValue.Text = GARROLIA_Units.GramToWeightStr(CalibrationLowValue);

            ShowPanel(CabinetPanel.Calibration);
        }

        /// <summary>
        /// The dialog range is 0..9999, and the extra clamp keeps the stored value non-negative
        /// whatever GetWeight returns.
        /// </summary>
        private void tbCalibrationHighValue_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                int newWeight = frmMain.GetWeight(App.GlbStr.Calibration + " - " + App.GlbStr.HighValue, CalibrationHighValue, 0, 9999);
                if (newWeight < 0) newWeight = 0;

                CalibrationHighValue = newWeight;
                tbCalibrationHighValue.Text = GARROLIA_Units.GramToWeightStr(newWeight);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
        
        /// <summary>
        /// Mirrors the high-value editor for CalibrationLowValue, with the same 0..9999 range and
        /// clamp.
        /// </summary>
        private void tbCalibrationLowValue_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                int newWeight = frmMain.GetWeight(App.GlbStr.Calibration + " - " + App.GlbStr.LowValue, CalibrationLowValue, 0, 9999);
                if (newWeight < 0) newWeight = 0;

                CalibrationLowValue = newWeight;
                tbCalibrationLowValue.Text = GARROLIA_Units.GramToWeightStr(newWeight);
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// The high and low buttons differ only in command prefix and weight. For example, high
        /// value 500 on channel 7 yields MRLH:7,500.
        /// </summary>
        private void btnCalibrationHighValue_Click(object sender, RoutedEventArgs e)
        {
            CalibrateActScale("MRLH", CalibrationHighValue);
        }

        private void btnCalibrationLowValue_Click(object sender, RoutedEventArgs e)
        {
            CalibrateActScale("MRLL", CalibrationLowValue);
        }

        /// <summary>
        /// Builds &lt;Cmd&gt;:&lt;CHN&gt;,&lt;Weight&gt;, asks once per page instance for
        /// confirmation, traces the command and queues it on the channel's board. It calls
        /// DAL.P_TRM_CMD_ADD directly, so a failure is shown by this method's own catch, and the
        /// audit entry is written only when no exception occurred.
        /// </summary>
        private void CalibrateActScale(string Cmd, int Weight)
        {
            try
            {
                object Selected = lbCabinetChannels.SelectedItem;
                if (Selected == null) return;
                GARROLIA_Channel actChannel = (GARROLIA_Channel)lbCabinetChannels.SelectedItem;

                if (FirstCalibrateCommand == true)
                {
                    MyDialogResult mdr = frmMain.GetConfirmation(App.GlbStr.WantToCalibScale, DialogType.tYesNo, MessageType.tWarning);
                    if (mdr == MyDialogResult.tNo) return;
                    FirstCalibrateCommand = false;
                }

                // Command darabok összeadása
                string dataStr = Cmd + ":" + actChannel.CHN.ToString() + "," + Weight.ToString();
                Debug("CalibrateActScale - Command:" + dataStr);
                DAL.P_TRM_CMD_ADD(2, actChannel.VBA, 0, 0, 0, 0, dataStr, null, null, App.LoggedUser.GID, App.LoggedUser.OID);

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.AddCommand("Calibrate scale. Command:" + dataStr + " - VBA:" + actChannel.VBA.ToString(), App.LoggedUser);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Writes the message at debug level to the GalveLor trace log.
        /// </summary>
        private void Debug(string Msg)
        {
            GalveLor.TraceLog.Log.Debug(Msg);
        }
        
        #endregion Commands

        #region Members

        /// <summary>
        /// Upserts one status row keyed by GID, VBA and CHN: it updates an existing channel in
        /// place, or creates one and re-sorts the list. Every call resets WEIGHT to -1, so a row
        /// whose weight text arrives empty loses any previous reading. A non-empty weight marks the
        /// channel as having a scale and replaces STATUS with the scale message.
        /// </summary>
        private void ChangeValue(int GID, int VBA, int CHN, int ErrorCode, int Opto, string Weight, int GID_RID, int RID, string KEY, string ERR_MSG, string RFID, int FKEY)
        {
            bool NewEntry = false;

            // Keress
            GARROLIA_Channel actChannel = ChannelList.FirstOrDefault(c => c.GID == GID && c.VBA == VBA && c.CHN == CHN);
            
            // Ha nem létezik, új elem
            if (actChannel == null)
            {
                NewEntry = true;
                actChannel = new GARROLIA_Channel(GID, VBA, CHN);
            }
            
            actChannel.ERR_CODE = ErrorCode;
            // Convert.ToBoolean on an int maps 0 to false and any other value to true. The same
            // applies to FKEY below.
            actChannel.OPTO = Convert.ToBoolean(Opto);
            actChannel.STATUS = ERR_MSG;
            actChannel.SetResourceByRFID(RFID);
            actChannel.FIXKEY = Convert.ToBoolean(FKEY);

            actChannel.WEIGHT = -1;
            if (string.IsNullOrEmpty(Weight) == false)
            {
                try
                {
                    actChannel.HasScale = true;
                    // Weight text that is not an integer throws here after HasScale is already
                    // true. The catch puts WEIGHT back to -1 and logs the raw text, leaving STATUS
                    // as ERR_MSG.
                    actChannel.WEIGHT = Convert.ToInt32(Weight);
                    actChannel.STATUS = GetScaleMessage(VBA, CHN, actChannel.WEIGHT, ErrorCode, ERR_MSG);

                    // Runs only for the first weighted channel. It shows the scale button, and
                    // shows calibration only in service mode.
                    if (HasScaleBox == false)
                    {
                        HasScaleBox = true;
                        btnScale.Visibility = Visibility.Visible;
                        btnCalibration.Visibility = frmMain.BoolToVisibility(GS.ServiceMode);
                    }
                }
                catch (Exception)
                {
                    actChannel.WEIGHT = -1;
                    GalveLor.TraceLog.Log.Error("Weight conversion error: " + Weight);
                }
            }

            // Ha új, mehet a listába
            if (NewEntry)
            {
                ChannelList.Add(actChannel);
                // Re-sorting by VBA then CHN after each insert keeps the list in order for display
                // and for SetNextKP_WO_Address. The new list is then bound again so the panel
                // shows it.
                ChannelList = ChannelList.OrderBy(c => c.VBA).ThenBy(c => c.CHN).ToList();
                pnlCabinetStatusShow.DataContext = ChannelList;
            }
        }

        /// <summary>
        /// Looks up the localised text for the channel's current error code, for example
        /// ALLDEVERR_0 for code 0, and rebuilds STATUS with the scale classification.
        /// </summary>
        private void RefreshChannel(GARROLIA_Channel chn)
        {
            if (chn != null)
            {
                string ErrMsg = DAL.F_SYS_GET_RES_STR2("ALLDEVERR_" + chn.ERR_CODE.ToString(), GS.AktLanguage);
                chn.STATUS = GetScaleMessage(chn.VBA, chn.CHN, chn.WEIGHT, chn.ERR_CODE, ErrMsg);
            }
        }

        /// <summary>
        /// Always appends the formatted weight in parentheses to the error text. Only an error-free
        /// channel with a scale resource gets a classification word. Below GS.Reserved_weight_limit
        /// it is SCALE_0. With no valid weight stored, or within plus or minus diff of it, it is
        /// SCALE_2. Below that band it is SCALE_1 and above it SCALE_3. Example: valid 200 and diff
        /// 30 give SCALE_1 under 170, SCALE_2 from 170 to 230, and SCALE_3 from 231.
        /// </summary>
        private string GetScaleMessage(int VBA, int CHN, int Weight, int ErrorCode, string ErrMsg)
        {
            string weightText = " - (" + GARROLIA_Units.GramToWeightStr(Weight) + ")";
            string newMessage = ErrMsg + weightText;
            // An error code other than 0 returns the plain text with the weight, skipping the
            // database lookup.
            if (ErrorCode != 0) return newMessage; //Ha hiba van, nincs mit tenni
            
            try
            {
                int? actWeight = 0;
                int diff = DAL.GetPrgParamPROP3("CFG_DEF_WEIGHT_DIFF_LIMIT", 30);

                P_TBL_RESOURCE_GET_BY_VBA_CHNResult res = DAL.P_TBL_RESOURCE_GET_BY_VBA_CHN(GS.SYSGID, VBA, CHN, 3, "A");
                if (res != null)
                {
                    GARROLIA_Resource scaleRes = new GARROLIA_Resource(res.GID, res.RID);
                    if (scaleRes != null)
                    {
                        actWeight = scaleRes.WEIGHT_VALID;
                        diff = (int)scaleRes.WEIGHT_DIFF_LIMIT;

                        if (Weight < GS.Reserved_weight_limit)
                        {
                            newMessage = ErrMsg + " " + App.GlbStr.SCALE_0 + weightText;
                        }
                        else if (actWeight == 0)
                        {
                            // With no stored valid weight, any reading at or above the reserved
                            // limit counts as SCALE_2.
                            newMessage = ErrMsg + " " + App.GlbStr.SCALE_2 + weightText;
                        }
                        else if (Weight < (actWeight - diff))
                        {
                            newMessage = ErrMsg + " " + App.GlbStr.SCALE_1 + weightText;
                        }
                        else if (Weight <= (actWeight + diff))
                        {
                            newMessage = ErrMsg + " " + App.GlbStr.SCALE_2 + weightText;
                        }
                        else
                        {
                            newMessage = ErrMsg + " " + App.GlbStr.SCALE_3 + weightText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

            return newMessage;
        }

        /// <summary>
        /// LoadType is passed straight to P_TRM_ALLDEVSTS_GETALL, and this page uses FULL for
        /// complete loads and changes for event-driven ones. Rows whose GID is not GS.SYSGID are
        /// skipped. The remaining fields feed ChangeValue as error code, opto flag and weight text,
        /// in that order.
        /// </summary>
        private void LoadAllDevSts(string LoadType)
        {
            try
            {
                foreach (P_TRM_ALLDEVSTS_GETALLResult actSts in DAL.P_TRM_ALLDEVSTS_GETALL(LoadType))
                {
                    if (actSts.GID == GS.SYSGID)
                        ChangeValue(actSts.GID, actSts.VBA, actSts.CHN, CU.GetValue(actSts._3_999, 0), CU.GetValue(actSts._3_4, 0), actSts._3_20, actSts.GID_RID, actSts.RID, actSts.RES_NAME, actSts.ERR_MSG, actSts.RFID, actSts.FKEY);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #endregion Members

        #region Key Fix functions
        /// <summary>
        /// Enables fixkey only when the version text read for the channel starts with one of the
        /// listed prefixes. An empty version matches none, so the button stays disabled.
        /// </summary>
        private bool IsFixKeyEnabled(int GID, int VBA, int CHN)
        {
            bool ret = false;

            string picSoftVersion = GetPicSoftVersion(GID, VBA, CHN);
            if (picSoftVersion.StartsWith("02")
                || picSoftVersion.StartsWith("037")
                || picSoftVersion.StartsWith("038")
                || picSoftVersion.StartsWith("039")
                || picSoftVersion.StartsWith("077")
                || picSoftVersion.StartsWith("097")
                || picSoftVersion.StartsWith("0B7"))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns the DATA of the first row that P_TBL_ALLDEVSTS_GET returns for the channel with
        /// arguments 1 and 21, or an empty string when there is no row.
        /// </summary>
        private string GetPicSoftVersion(int GID, int VBA, int CHN)
        {
            string ret = "";

            P_TBL_ALLDEVSTS_GETResult ads = DAL.P_TBL_ALLDEVSTS_GET(GID, VBA, CHN, 1, 21).FirstOrDefault();

            if (ads != null)
            {
                ret = ads.DATA;
            }

            return ret;
        }
        #endregion Key Fix functions

    }
}
