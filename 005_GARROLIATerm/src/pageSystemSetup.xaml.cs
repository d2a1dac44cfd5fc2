/*
 * Settings page of a WPF terminal with six panels (date and time, card reader, blocks, timing,
 * security, SMTP), shown one at a time by ShowPanel, which records in ActPanel the panel that Save
 * and Cancel act on. Each Load method copies stored values from GS properties, database program
 * parameters or the communication XML file into the controls. Touch handlers open frmMain input or
 * selection dialogs, clamp the answer, write it into the control and call ShowSaveMenu.
 * btnSave_Click then runs the active panel's Save method, which writes the values back and logs
 * them when GS.AdminOperLog is set, while btnCancel_Click reloads the panel instead.
 */
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using DRASABEX.Config;
using GARROLIA_Term.Common;
using GalveLor;
using static GalveLor.TraceLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageSystemSetup.xaml
    /// </summary>
    public partial class pageSystemSetup : Page
    {
        /// <summary>
        /// Line break text used to join two dialog messages into one, as in the exit, reboot and
        /// time zone warnings.
        /// </summary>
        private string LBR = Environment.NewLine;

        /// <summary>
        /// Card reader type ID chosen on the card reader panel. LoadCOMMConfig reads it from the
        /// XML config, tbActReader_PreviewMouseLeftButtonDown changes it and SaveCOMMConfig writes
        /// it back. If the config file fails to load it keeps its previous value, 0 on first
        /// construction.
        /// </summary>
        int ActReaderType;

        #region BLOCK SETTINGS

        /// <summary>
        /// Reserved weight limit in grams. Its text box only shows the formatted weight string, so
        /// SaveSecurityConfig stores this field, not the box text.
        /// </summary>
        int ReservedWeightLimitGram;

        #endregion

        #region TIMING CONFIGURRATION

        /// <summary>
        /// Lock-up minimum in minutes. It is passed to the dialogs of the default and the maximum,
        /// and SaveSecurityConfig writes this field rather than parsing its box.
        /// </summary>
        int Lockup_Min_Time;
        /// <summary>
        /// Lock-up maximum in minutes. It is passed to the dialogs of the default and the minimum,
        /// so the three values are edited against each other.
        /// </summary>
        int Lockup_Max_Time;
        /// <summary>
        /// Lock-up default in minutes, edited between the current minimum and maximum fields. All
        /// three boxes show their field through frmMain.MinutesToTimeStr, so the box text is
        /// display only.
        /// </summary>
        int Lockup_Def_Time;
        /// <summary>
        /// Web block time in minutes, held here for the same reason as the lock-up times and saved
        /// to GS.WebBlockIPTime.
        /// </summary>
        int WebBlockTime;
        /// <summary>
        /// Login filter option picked on the timing panel but not yet saved. LoadTimeConfig clears
        /// it, so a pick followed by Cancel is not applied by a later save. SaveTimeConfig writes
        /// its Value only when it is not null.
        /// </summary>
        private GARROLIA_SelectOption pendingFilterOption;

        #endregion TIMING CONFIGURRATION

        /// <summary>
        /// Panels of the page. The value in ActPanel decides what ShowPanel shows, what
        /// btnSave_Click saves and what btnCancel_Click reloads.
        /// </summary>
        private enum PanelType
        {
            Date = 1,
            Cardreader = 2,
            Blocks = 3,
            Timing = 4,
            Security = 5,
            SMTP = 6
        }

        /// <summary>
        /// Panel on screen, starting with the date panel that Page_Loaded fills. It is set only in
        /// ShowPanel, so Save and Cancel always act on the last panel shown.
        /// </summary>
        private PanelType ActPanel = PanelType.Date;

        /// <summary>
        /// SMTP login password kept as plain text while its box only shows one asterisk per
        /// character. SaveSMTPConfig and the test mail read this field, never the box.
        /// </summary>
        private string SMTP_Password = "";
        /// <summary>
        /// Sender account password, kept and masked the same way as SMTP_Password.
        /// </summary>
        private string SMTP_Sender_Psw = "";

        /// <summary>
        /// Binding source shared by the timing and security panels. Its Vis_ServiceMode is made
        /// visible in the constructor when GS.ServiceMode is set.
        /// </summary>
        private GARROLIA_Term.Common.SysStateProps sysprops = new SysStateProps();

        /// <summary>
        /// Builds the controls and then loads the card reader settings at once, so the reader boxes
        /// hold file values before any panel is chosen.
        /// </summary>
        public pageSystemSetup()
        {
            // InitializeComponent creates the named controls, so it must run before LoadCOMMConfig
            // writes into them.
            InitializeComponent();
            LoadCOMMConfig();
            if (GS.ServiceMode)
            {
                sysprops.Vis_ServiceMode = Visibility.Visible;
            }
            // Both panels bind to the same sysprops instance, so a property change shows on both.
            pnlTiming.DataContext = sysprops;
            pnlSecurity.DataContext = sysprops;
        }

        #region SYSTEM FUNCTIONS

        /// <summary>
        /// Looks up the name and description of reader type ReaderNum through
        /// frmMain.GetCardreaderName and shows them. The manual settings panel is visible only for
        /// the Manual type; every other type collapses it.
        /// </summary>
        private void ChangeCardreader(int ReaderNum)
        {
            string RName;
            string RDesc;

            frmMain.GetCardreaderName(ReaderNum, out RName, out RDesc);
            tbActReader.Text = RName;
            tbActReaderDesc.Text = RDesc;
            if (ReaderNum == (int)TermDevice.CardReaderType.Manual)
            {
                pnlCardReaderManualSettings.Visibility = Visibility.Visible;
            }
            else
            {
                pnlCardReaderManualSettings.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Returns to the setup frame without saving; values still in the controls are not written
        /// anywhere.
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        #region DATE AND TIME

        /// <summary>
        /// Tap on the clock: asks for a new date and time, starting from now, and applies it. The
        /// helper service is used when active, otherwise the clock is set directly. The steps after
        /// the dialog are the same as in SetDateTime.
        /// </summary>
        private void tbCurrDateTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Debug("Set system date and time.");
                Debug("Old (local): " + CU.GetLongDateTimeStr(DateTime.Now));

                DateTime Orig = DateTime.Now;
                // frmMain.GetDate returns the value to set, starting from the Orig value read just
                // before.
                DateTime New = frmMain.GetDate(Orig, App.GlbStr.CurrDateTime);

                // Leaving the dialog unchanged returns the original value, so nothing is set and
                // no message is shown.
                if (Orig == New) { return; }

                // SetDateTime
                bool SetDateTimeRes = false;
                // Times the set call; the elapsed time is used only by the fallback check in the
                // catch below.
                System.Diagnostics.Stopwatch SetSw = System.Diagnostics.Stopwatch.StartNew();
                // The helper service path is taken whenever frmMain reports the service active;
                // otherwise SystemFunc sets the clock from this process.
                if (frmMain.IsHelperServiceActive())
                {
                    // SetDateTimeFromWCFClient
                    try
                    {
                        // The client is created for one call and disposed by the using block.
                        using (GARROLIA_Term.HelperServiceReference.HelperClient HC = new HelperServiceReference.HelperClient())
                        {
                            SetDateTimeRes = HC.SetDateAndTime(New);
                        }
                    }
                    catch (Exception Ex)
                    {
                        GalveLor.TraceLog.Log.Error(Ex.Message);
                        // The helper call threw, but the clock may have been set anyway. Success
                        // is judged by whether the clock is now no farther from the target than
                        // the call took. Example: the call took 3 s and the clock reads 2 s past
                        // New, so 2 ≤ 3 gives true; a clock still one hour off gives false.
                        SetDateTimeRes = (DateTime.Now - New).Duration() <= SetSw.Elapsed;
                    }
                }
                else
                {
                    // SetDateTimeDirect
                    SetDateTimeRes = GARROLIA_Term.Common.SystemFunc.SetSystemDateTime(New);
                }

                Debug("SetDateTimeRes: " + SetDateTimeRes.ToString());
                Debug("Current date and time (local): " + CU.GetLongDateTimeStr(DateTime.Now));

                // Shows the clock as it now reads on both paths, so a failed set shows as the
                // unchanged time.
                tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
                if (SetDateTimeRes)
                {
                    frmMain.GetConfirmation(App.GlbStr.Timeisupdated, DialogType.tOk, MessageType.tInfo);
                }
                else
                {
                    frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError);
                }

            }
            catch (Exception Ex)
            {
                // Any other exception, including one from the date dialog or the direct set, is
                // shown in an error dialog.
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Queries UTC time from the NTP server in tbNTPServer, even if that text is not yet saved,
        /// and sets the local clock from it through SetDateTime.
        /// </summary>
        private void BtnRefreshTimeFromNTP_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                App.Debug("Refresh datetime from NTP Server: " + tbNTPServer.Text);

                DateTime NewUTC = NTP.GetNtpTimeUTC(tbNTPServer.Text);

                App.Debug("New UTC: " + CU.GetLongDateTimeStr(NewUTC));

                // A result in year 2000 or earlier is treated as a failed query and nothing is
                // set.
                if (NewUTC.Year > 2000)
                {
                    // Converted to local time because SetDateTime compares its argument with
                    // DateTime.Now, which is local.
                    SetDateTime(NewUTC.ToLocalTime());
                }
                else
                {
                    frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError, 5);
                }
            }
            catch (Exception Ex)
            {
                // Exceptions from the query or from SetDateTime end here, since SetDateTime has no
                // catch of its own around the direct set.
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError, 5);
            }
        }

        // SetDateTime
        private void SetDateTime(DateTime NewDate)
        {
            // Applies NewDate (local time) through the helper service when active, else directly,
            // then refreshes the clock box and reports success or failure. Errors from the helper
            // client are caught and judged by the fallback below; errors from the direct path
            // reach the caller.
            bool SetDateTimeRes = false;
            System.Diagnostics.Stopwatch SetSw = System.Diagnostics.Stopwatch.StartNew();
            if (frmMain.IsHelperServiceActive())
            {
                // SetDateTimeFromWCFClient
                try
                {
                    using (GARROLIA_Term.HelperServiceReference.HelperClient HC = new HelperServiceReference.HelperClient())
                    {
                        SetDateTimeRes = HC.SetDateAndTime(NewDate);
                    }
                }
                catch (Exception Ex)
                {
                    GalveLor.TraceLog.Log.Error(Ex.Message);
                    // Same fallback as in the clock tap handler. Example: the call took 4 s and
                    // the clock now differs from NewDate by 1 s, so the set counts as done.
                    SetDateTimeRes = (DateTime.Now - NewDate).Duration() <= SetSw.Elapsed;
                }
            }
            else
            {
                // SetDateTimeDirect
                SetDateTimeRes = GARROLIA_Term.Common.SystemFunc.SetSystemDateTime(NewDate);
            }

            Debug("SetDateTimeRes: " + SetDateTimeRes.ToString());
            Debug("Current date and time (local): " + CU.GetLongDateTimeStr(DateTime.Now));

            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
            if (SetDateTimeRes)
            {
                frmMain.GetConfirmation(App.GlbStr.Timeisupdated, DialogType.tOk, MessageType.tInfo);
            }
            else
            {
                frmMain.GetConfirmation("Something went wrong!", DialogType.tOk, MessageType.tError);
            }
        }

        #endregion DATE AND TIME

        /// <summary>
        /// Runs on every load: applies the license, reads the system volume into the slider, fills
        /// the date panel and subscribes to the one-second timer.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            ProcessLicense();

            // Init Volume Control
            VolumeControl.GetWaveOutVolume();

            // Get System Volume Level
            int vol = VolumeControl.GetVolume();
            // A negative volume means it could not be read, so the slider is disabled at 0 and a
            // warning shown.
            if (vol < 0)
            {
                sldVolume.Value = 0;
                sldVolume.IsEnabled = false;
                frmMain.GetConfirmation(App.GlbStr.Cantaccessvolume, DialogType.tOk, MessageType.tWarning);
            }
            else
            {
                sldVolume.IsEnabled = true;
                // Setting Value raises sldVolume_ValueChanged when it differs from the slider's
                // current value, which writes the same volume back and updates frmMain.SND_Volume.
                sldVolume.Value = vol;
            }

            LoadDatePanel();

            // Added on every load and removed in Page_Unloaded; without that removal each reload
            // would add one more handler and the clock would be updated several times a second.
            frmMain._OnTimerOneSecEvent += OnTimerOneSecEvent;
        }

        /// <summary>
        /// The block settings button is enabled only when the license grants btConfigChange, which
        /// is the only way to reach the block panel.
        /// </summary>
        private void ProcessLicense()
        {
            btnBlocks.IsEnabled = frmMain.License.btConfigChange;
        }

        /// <summary>
        /// Pads a number to at least two digits: 7 gives "07", 12 gives "12".
        /// </summary>
        private string NumToTwoDigit(int Num)
        {
            if (Num < 10)
            {
                return "0" + Num.ToString();
            }
            else
            {
                return Num.ToString();
            }
        }

        /// <summary>
        /// Edits only the box; SaveDatePanel writes the alias when Save is pressed.
        /// </summary>
        private void tbAliasName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AliasName, tbAliasName.Text, tbAliasName.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);
            tbAliasName.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Edits the NTP server name. BtnRefreshTimeFromNTP_Click uses the box text right away,
        /// before it is saved.
        /// </summary>
        private void tbNTPServer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.NTPServer, tbNTPServer.Text, tbNTPServer.Text, "", "", InputDataType.tString, "", false);
            frmMain.GetData(ref InData);
            tbNTPServer.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Plays the Enter sound so the volume set by the slider can be heard.
        /// </summary>
        private void btnTryVolume_Click(object sender, RoutedEventArgs e)
        {
            frmMain.PlayEffect(SND_Effect_Name.Enter);
        }

        /// <summary>
        /// After Yes the exit is logged when GS.AdminOperLog is set and the application shuts down;
        /// No leaves everything as it is.
        /// </summary>
        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            if (frmMain.GetConfirmation(App.GlbStr.CloseTheProgram + LBR + App.GlbStr.Areyousure, DialogType.tYesNo,
                    MessageType.tWarning) == MyDialogResult.tYes)
            {
                if (GS.AdminOperLog) { GARROLIA_AOL.AddCommand("Exit program.", App.LoggedUser); }
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// After Yes the reboot is logged when GS.AdminOperLog is set, the reboot is requested, and
        /// the application then shuts itself down.
        /// </summary>
        private void btnReboot_Click(object sender, RoutedEventArgs e)
        {
            if (frmMain.GetConfirmation(App.GlbStr.Rebootthesystem + LBR + App.GlbStr.Areyousure, DialogType.tYesNo,
                    MessageType.tWarning) == MyDialogResult.tYes)
            {
                if (GS.AdminOperLog) { GARROLIA_AOL.AddCommand("Reboot the system.", App.LoggedUser); }
                Win32Tools.Reboot();
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Every slider move sets the system volume and frmMain.SND_Volume at once; the database
        /// copy is written only on unload. The cast truncates, so 42.7 becomes 42. Errors are shown
        /// in a dialog.
        /// </summary>
        private void sldVolume_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                VolumeControl.SetVolume((int)sldVolume.Value);
                frmMain.SND_Volume = (int)sldVolume.Value;
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Removes the timer handler added in Page_Loaded and stores the slider value as
        /// SND_VOLUME, but only when the system volume now reads above 0; a muted or unreadable
        /// volume leaves the stored value as it was.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain._OnTimerOneSecEvent -= OnTimerOneSecEvent;
            if (VolumeControl.GetVolume() > 0)
            {
                EVLELOR.DAL.P_VAR_I_SET("SND_VOLUME", (int)sldVolume.Value);
            }
        }

        /// <summary>
        /// Called once a second while the page is loaded, so the clock box keeps showing the
        /// current short date and time.
        /// </summary>
        private void OnTimerOneSecEvent()
        {
            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);
        }

        #endregion SYSTEM FUNCTIONS

        #region PAGE 1 - SETTINGS

        #region PANEL 1 - DATE AND TIME

        /// <summary>
        /// Declares the Win32 GetSystemTime call, which fills the passed SystemTime with the
        /// current UTC time.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetSystemTime", SetLastError = true)]
        public static extern void Win32GetSystemTime(ref SystemTime sysTime);

        #endregion PANEL 1 - DATE AND TIME

        #endregion

        #region PAGE CHANGES

        /// <summary>
        /// Panel buttons only switch panels here; ShowPanel loads the date, reader and block panels
        /// itself.
        /// </summary>
        private void btnDate_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Date);
        }

        private void btnReader_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Cardreader);
        }

        /// <summary>
        /// Reachable only when ProcessLicense enabled btnBlocks.
        /// </summary>
        private void btnBlocks_Click(object sender, RoutedEventArgs e)
        {
            ShowPanel(PanelType.Blocks);
        }

        /// <summary>
        /// Records the panel in ActPanel, collapses all six panels, then shows the requested one.
        /// The date, reader and block panels reload their data here. Timing, security and SMTP are
        /// loaded by their buttons before ShowPanel is called, so ShowPanel alone shows whatever
        /// those controls already hold.
        /// </summary>
        private void ShowPanel(PanelType Ptype)
        {
            ActPanel = Ptype;
            pnlCardreader.Visibility = Visibility.Collapsed;
            pnlDateTimeMain.Visibility = Visibility.Collapsed;
            pnlBlocks.Visibility = Visibility.Collapsed;
            pnlTiming.Visibility = Visibility.Collapsed;
            pnlSecurity.Visibility = Visibility.Collapsed;
            pnlSMTP.Visibility = Visibility.Collapsed;

            switch (Ptype)
            {
                case PanelType.Date:
                    pnlDateTimeMain.Visibility = Visibility.Visible;
                    LoadDatePanel();
                    break;

                case PanelType.Cardreader:
                    pnlCardreader.Visibility = Visibility.Visible;
                    LoadCardReaderPanel();
                    break;

                case PanelType.Blocks:
                    pnlBlocks.Visibility = Visibility.Visible;
                    LoadCabinetConfig();
                    break;

                case PanelType.Timing:
                    pnlTiming.Visibility = Visibility.Visible;
                    break;

                case PanelType.Security:
                    pnlSecurity.Visibility = Visibility.Visible;
                    break;

                case PanelType.SMTP:
                    pnlSMTP.Visibility = Visibility.Visible;
                    break;

                default:
                    break;
            }
        }

        #endregion PAGE CHANGES

        #region LOAD PANELS

        /// <summary>
        /// Fills the date panel: clock text, the alias from PROP2 of the first P_INFO_ALIAS row
        /// (empty when there is none), the NTP server from GS and the current time zone name.
        /// </summary>
        private void LoadDatePanel()
        {
            // Clearing cached zone data first lets DateTime.Now reflect a time zone changed since
            // it was last read.
            System.TimeZoneInfo.ClearCachedData();

            tbCurrDateTime.Text = CU.GetShortDateTimeStr(DateTime.Now);

            //  READER ALIAS NÉV LEKÉRÉSE
            P_INFO_ALIASResult RES = DAL.P_INFO_ALIAS(DAL.SYSGID).FirstOrDefault();
            if (RES != null)
            {
                tbAliasName.Text = RES.PROP2;
            }
            else
            {
                tbAliasName.Text = "";
            }

            tbNTPServer.Text = GS.NTP_Server;

            ShowCurrentTimeZone();
        }

        #region LOAD CABINET CONFIG

        /// <summary>
        /// Reads the stored block count and the continuous numbering flag, then draws the block
        /// rows. The check box must be set first, since ShowCabinetconfig reads it to decide which
        /// start number rows to show.
        /// </summary>
        private void LoadCabinetConfig()
        {
            int CANChannelNum = GetCANChannelNum();
            cbxCont_Numbering.IsChecked = Convert.ToBoolean(EVLELOR.DAL.GetParamPROP3FromDB(EVLELOR.PRG_PARAMS_Enum.CONT_NUMBERING, 0));
            ShowCabinetconfig(CANChannelNum);
        }

        /// <summary>
        /// Draws the block rows for CANChannelNum blocks from stored values: rows 2 to 4 are
        /// collapsed, rows up to the count are shown and filled from the database, and unused
        /// blocks get "0" in both boxes. Start number rows appear only with continuous numbering
        /// checked. Example: count 2 shows blocks 1 and 2, while blocks 3 and 4 read "0", so later
        /// key sums and the save treat them as empty.
        /// </summary>
        private void ShowCabinetconfig(int CANChannelNum)
        {
            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;

            // The count box can be changed only when IsMultiChannelCabinet returns true.
            tbCANChannelNum.IsEnabled = IsMultiChannelCabinet();
            tbCANChannelNum.Text = CANChannelNum.ToString();

            // Key and start numbers always come from the database, so redrawing after a count
            // change replaces unsaved key and start edits with the stored values.
            tb1BlockKeyNumber.Text = GetChannelKeyNumberFromDB(1).ToString();
            tb1BlockStartNum.Text = GetChannelStartNumberFromDB(1).ToString();

            sp2BlockKeyNumber.Visibility = Visibility.Collapsed;
            tb2BlockKeyNumber.Visibility = Visibility.Collapsed;
            sp2BlockStartNum.Visibility = Visibility.Collapsed;

            sp3BlockKeyNumber.Visibility = Visibility.Collapsed;
            tb3BlockKeyNumber.Visibility = Visibility.Collapsed;
            sp3BlockStartNum.Visibility = Visibility.Collapsed;

            sp4BlockKeyNumber.Visibility = Visibility.Collapsed;
            tb4BlockKeyNumber.Visibility = Visibility.Collapsed;
            sp4BlockStartNum.Visibility = Visibility.Collapsed;

            // Block 1 exists for every count from 1 up, so the numbering option is shown whenever
            // the count is at least 1.
            if (CANChannelNum >= 1)
            {
                spCont_Numbering.Visibility = Visibility.Visible;
                cbxCont_Numbering.Visibility = Visibility.Visible;
                tb1BlockStartNum.Text = GetChannelStartNumberFromDB(1).ToString();
                if (Cont_Numbering) { sp1BlockStartNum.Visibility = Visibility.Visible; }

            }

            if (CANChannelNum >= 2)
            {
                sp2BlockKeyNumber.Visibility = Visibility.Visible;
                tb2BlockKeyNumber.Visibility = Visibility.Visible;
                tb2BlockKeyNumber.Text = GetChannelKeyNumberFromDB(2).ToString();
                tb2BlockStartNum.Text = GetChannelStartNumberFromDB(2).ToString();
                if (Cont_Numbering) { sp2BlockStartNum.Visibility = Visibility.Visible; }
            }
            else
            {
                // Zeros for blocks above the count keep the key sums in GetCANChannelKeyNumber and
                // the values written by SaveBlocksPanel consistent with the count.
                tb2BlockKeyNumber.Text = "0";
                tb2BlockStartNum.Text = "0";
            }
            if (CANChannelNum >= 3)
            {
                sp3BlockKeyNumber.Visibility = Visibility.Visible;
                tb3BlockKeyNumber.Visibility = Visibility.Visible;
                tb3BlockKeyNumber.Text = GetChannelKeyNumberFromDB(3).ToString();
                tb3BlockStartNum.Text = GetChannelStartNumberFromDB(3).ToString();
                if (Cont_Numbering) { sp3BlockStartNum.Visibility = Visibility.Visible; }
            }
            else
            {
                tb3BlockKeyNumber.Text = "0";
                tb3BlockStartNum.Text = "0";
            }
            if (CANChannelNum >= 4)
            {
                sp4BlockKeyNumber.Visibility = Visibility.Visible;
                tb4BlockKeyNumber.Visibility = Visibility.Visible;
                tb4BlockKeyNumber.Text = GetChannelKeyNumberFromDB(4).ToString();
                tb4BlockStartNum.Text = GetChannelStartNumberFromDB(4).ToString();
                if (Cont_Numbering) { sp4BlockStartNum.Visibility = Visibility.Visible; }
            }
            else
            {
                tb4BlockKeyNumber.Text = "0";
                tb4BlockStartNum.Text = "0";
            }
        }

        /// <summary>
        /// Returns true when the first device status row returned for these query arguments has
        /// DATA starting with "07" or "04"; no row, or any other start, gives false.
        /// </summary>
        private bool IsMultiChannelCabinet()
        {
            P_TBL_ALLDEVSTS_GETResult devSts = DAL.P_TBL_ALLDEVSTS_GET(DAL.SYSGID, 0, 0, 1, 101).FirstOrDefault();
            if (devSts != null)
            {
                if (devSts.DATA.StartsWith("07") || devSts.DATA.StartsWith("04"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Block count stored as program parameter 10, the same parameter SaveBlocksPanel writes as
        /// SYS_VBA; returns 1 when no row exists.
        /// </summary>
        private int GetCANChannelNum()
        {
            P_TBL_PRG_PARAMS_GETResult P = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, 10, null, null).FirstOrDefault();
            if (P == null)
            {
                return 1;
            }
            else
            {
                // PROP3 is nullable, and reading .Value on a null PROP3 throws
                // InvalidOperationException.
                return P.PROP3.Value;
            }
        }

        /// <summary>
        /// Stores the key count of block CANChannelNum as parameter CANChannelNum + 2, so block 1
        /// uses 3 and block 4 uses 6, then removes that block's device rows above the new key
        /// count.
        /// </summary>
        private void SetCANChannelNum(int CANChannelNum, int Keynum)
        {
            DAL.P_TBL_PRG_PARAMS_ADDMOD(DAL.SYSGID, CANChannelNum + 2, "SYS_KEYNUM", "", Keynum, 0, 0, DateTime.Now);
            DeleteNotUsedChannel(CANChannelNum, Keynum);
        }

        /// <summary>
        /// Reads a block's key count from parameter ChannelNum + 2, the ID SetCANChannelNum writes;
        /// 0 when no row exists.
        /// </summary>
        private int GetChannelKeyNumberFromDB(int ChannelNum)
        {
            P_TBL_PRG_PARAMS_GETResult P = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, ChannelNum + 2, null, null).FirstOrDefault();
            if (P == null)
            {
                return 0;
            }
            else
            {
                return P.PROP3.Value;
            }
        }

        /// <summary>
        /// Reads a block's start number from parameter ChannelNum + 140, so block 1 uses 141 and
        /// block 4 uses 144; 0 when no row exists.
        /// </summary>
        private int GetChannelStartNumberFromDB(int ChannelNum)
        {
            P_TBL_PRG_PARAMS_GETResult P = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, ChannelNum + 140, null, null).FirstOrDefault();
            if (P == null)
            {
                return 0;
            }
            else
            {
                return P.PROP3.Value;
            }
        }

        #endregion LOAD CABINET CONFIG

        #endregion LOAD PANELS

        #region GUI

        /// <summary>
        /// Asks for the block count and redraws the rows for it. A non-numeric entry sets the box
        /// to 1 without redrawing.
        /// </summary>
        private void tbCANChannelNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Enterblocksnum, tbCANChannelNum.Text, tbCANChannelNum.Text, "1", "1", InputDataType.tInteger);

            frmMain.GetData(ref InData);
            int val = 0;
            try
            {
                val = Convert.ToInt32(InData.Value);
                // Clamped to 1..4: an entry of 7 becomes 4 and 0 becomes 1.
                if (val < 1) { val = 1; }
                if (val > 4) { val = 4; }

                ShowCabinetconfig(val);
            }
            catch
            {
                val = 1;
            }
            tbCANChannelNum.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Marks and then deletes device status rows of block VBA whose CHN is above ChannelCnt and
        /// below 1000. Example: VBA 2 with ChannelCnt 30 removes CHN 31 to 999 of block 2;
        /// ChannelCnt 0 removes CHN 1 to 999. Database errors are shown in a dialog and do not stop
        /// the caller.
        /// </summary>
        private void DeleteNotUsedChannel(int VBA, int ChannelCnt)
        {
            try
            {
                DAL.ExecuteCommand("update ALLDEVSTS set ALLDEVSTS.DEL_STAT = 'T' " +
                    "where ALLDEVSTS.GID = " + GS.SYSGID + " and ALLDEVSTS.VBA = " + VBA + " and ALLDEVSTS.CHN > " + ChannelCnt + " and ALLDEVSTS.CHN < 1000");

                DAL.ExecuteCommand("delete from ALLDEVSTS where ALLDEVSTS.GID = " + GS.SYSGID + " and ALLDEVSTS.VBA = " + VBA + " and ALLDEVSTS.CHN > " + ChannelCnt + " and ALLDEVSTS.CHN < 1000");
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Each key number handler asks for its block's count, then recomputes the following start
        /// numbers and shows the save buttons; the other three differ only in the block number and
        /// box.
        /// </summary>
        private void tb1BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(1, tb1BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb2BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(2, tb2BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb3BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(3, tb3BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb4BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(4, tb4BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        /// <summary>
        /// Asks for one block's key count and limits it by the license. The counts in the other
        /// three boxes are summed first, the answer is clamped to 0..200, then reduced so the total
        /// stays within frmMain.Main_LicMaxKey. Example: limit 100, other blocks 40 and 30, entry
        /// 50 gives 100 - 70 = 30. A non-numeric entry gives 0.
        /// </summary>
        private void GetCANChannelKeyNumber(int CANChannelNumber, TextBox TBox)
        {
            int SumOfKeys = 0;
            try
            {
                if (CANChannelNumber != 1)
                {
                    // The box being edited is left out of the sum, so its old value does not count
                    // against the new one.
                    SumOfKeys += GetKeyNumberfromTBox(tb1BlockKeyNumber);
                };
                if (CANChannelNumber != 2)
                {
                    SumOfKeys += GetKeyNumberfromTBox(tb2BlockKeyNumber);
                };
                if (CANChannelNumber != 3)
                {
                    SumOfKeys += GetKeyNumberfromTBox(tb3BlockKeyNumber);
                };
                if (CANChannelNumber != 4)
                {
                    SumOfKeys += GetKeyNumberfromTBox(tb4BlockKeyNumber);
                };
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
            InputData InData = new InputData(CANChannelNumber.ToString() + ". " + App.GlbStr.Blockkeynumber, TBox.Text, TBox.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = 0;
            try
            {
                val = Convert.ToInt32(InData.Value);
                if (val < 0) { val = 0; }
                if (val > 200) { val = 200; }
                // Only lowers the value: 50 stays 50 when the others sum to 40 and the limit is
                // 100.
                if (SumOfKeys + val > frmMain.Main_LicMaxKey) { val = frmMain.Main_LicMaxKey - SumOfKeys; }
            }
            catch
            {
                val = 0;
            }

            TBox.Text = val.ToString();
        }

        /// <summary>
        /// Parses a box as an integer and gives 0 for non-numeric text, so the key sum never fails
        /// on a bad box.
        /// </summary>
        private int GetKeyNumberfromTBox(TextBox TBox)
        {
            try
            {
                return Convert.ToInt32(TBox.Text);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Block 1's start number is the base of all later blocks, so only this handler also
        /// recomputes the others; start numbers typed for blocks 2 to 4 stay as typed until the
        /// next recomputation.
        /// </summary>
        private void tb1BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetChannelStartNum(1, tb1BlockStartNum);
            CalcChannelStartNums();
        }

        private void tb2BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetChannelStartNum(2, tb2BlockStartNum);
        }

        private void tb3BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetChannelStartNum(3, tb3BlockStartNum);
        }

        private void tb4BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetChannelStartNum(4, tb4BlockStartNum);
        }

        /// <summary>
        /// Asks for a block start number, uses 0 when the entry is not a number, writes it to the
        /// box, shows the save buttons and returns the value.
        /// </summary>
        private int GetChannelStartNum(int ChannelNum, TextBox tb)
        {
            int val = 0;
            InputData InData = new InputData(App.GlbStr.Startnum + " (" + ChannelNum.ToString() + ". " + App.GlbStr.Block + ")", tb.Text, tb.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            try
            {
                val = Convert.ToInt32(InData.Value);
            }
            catch (Exception)
            {
                val = 0;
            }
            tb.Text = val.ToString();
            ShowSaveMenu();
            return val;
        }

        /// <summary>
        /// With continuous numbering on, places each following block right after the keys before
        /// it, starting from block 1's start number; a block with 0 keys gets start 0. Example:
        /// block 1 starts at 1 with 20 keys, block 2 has 30, block 3 none, block 4 has 10: starts
        /// become 21, 0 and 1 + 20 + 30 + 0 = 51.
        /// </summary>
        private void CalcChannelStartNums()
        {
            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);

            // With the option off the start boxes are left as they are.
            if (!Cont_Numbering) { return; }

            int keynum_A = Convert.ToInt32(tb1BlockKeyNumber.Text);
            int startnum_A = Convert.ToInt32(tb1BlockStartNum.Text);
            int keynum_B = Convert.ToInt32(tb2BlockKeyNumber.Text);
            int keynum_C = Convert.ToInt32(tb3BlockKeyNumber.Text);
            int keynum_D = Convert.ToInt32(tb4BlockKeyNumber.Text);

            // Blocks above the count are not touched, so their boxes keep the "0" set by
            // ShowCabinetconfig.
            if (CANChannelNum >= 2)
            {
                if (keynum_B == 0) { tb2BlockStartNum.Text = "0"; }
                else { tb2BlockStartNum.Text = Convert.ToString(startnum_A + keynum_A); }
            }
            if (CANChannelNum >= 3)
            {
                if (keynum_C == 0) { tb3BlockStartNum.Text = "0"; }
                else { tb3BlockStartNum.Text = Convert.ToString(startnum_A + keynum_A + keynum_B); }
            }
            if (CANChannelNum >= 4)
            {
                if (keynum_D == 0) { tb4BlockStartNum.Text = "0"; }
                else { tb4BlockStartNum.Text = Convert.ToString(startnum_A + keynum_A + keynum_B + keynum_C); }
            }
        }

        /// <summary>
        /// With continuous numbering on, checks that each used block starts after the previous
        /// block's last key. On failure a dialog lists the range of each used block and false keeps
        /// the save buttons shown; with the option off it returns true without checking.
        /// </summary>
        private bool CheckStartNums()
        {
            bool Res = true;
            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);

            if (!Cont_Numbering) { return true; }

            int startnum_A = Convert.ToInt32(tb1BlockStartNum.Text);
            int keynum_A = Convert.ToInt32(tb1BlockKeyNumber.Text);
            // Last key number of a block is start + keys - 1; block 1 starting at 1 with 20 keys
            // ends at 20, so a block 2 start of 15 fails the check below.
            int endnum_A = startnum_A + keynum_A - 1;

            int startnum_B = Convert.ToInt32(tb2BlockStartNum.Text);
            int keynum_B = Convert.ToInt32(tb2BlockKeyNumber.Text);
            int endnum_B = startnum_B + keynum_B - 1;

            int startnum_C = Convert.ToInt32(tb3BlockStartNum.Text);
            int keynum_C = Convert.ToInt32(tb3BlockKeyNumber.Text);
            int endnum_C = startnum_C + keynum_C - 1;

            int startnum_D = Convert.ToInt32(tb4BlockStartNum.Text);
            int keynum_D = Convert.ToInt32(tb4BlockKeyNumber.Text);
            int endnum_D = startnum_D + keynum_D - 1;

            // Only neighbouring blocks are compared, and only blocks within the count that have
            // keys.
            if (CANChannelNum >= 2 && keynum_B > 0 && startnum_B <= endnum_A) { Res = false; }
            if (CANChannelNum >= 3 && keynum_C > 0 && startnum_C <= endnum_B) { Res = false; }
            if (CANChannelNum >= 4 && keynum_D > 0 && startnum_D <= endnum_C) { Res = false; }

            if (Res == false)
            {
                // Each label holds a different block number, so no key is added twice.
                Dictionary<string, string> dataList = new Dictionary<string, string>();
                dataList.Add("1. " + App.GlbStr.Block + ": ", startnum_A.ToString() + " - " + endnum_A.ToString());
                if (CANChannelNum >= 2 && keynum_B > 0) { dataList.Add("2. " + App.GlbStr.Block + ": ", startnum_B.ToString() + " - " + endnum_B.ToString()); };
                if (CANChannelNum >= 3 && keynum_C > 0) { dataList.Add("3. " + App.GlbStr.Block + ": ", startnum_C.ToString() + " - " + endnum_C.ToString()); };
                if (CANChannelNum >= 4 && keynum_D > 0) { dataList.Add("4. " + App.GlbStr.Block + ": ", startnum_D.ToString() + " - " + endnum_D.ToString()); };

                frmMain.GetConfirmation(dataList, DialogType.tOk, MessageType.tError);
            }
            return Res;
        }

        #endregion

        #region PANEL 2 - CARDREADER

        /// <summary>
        /// Fills the reader boxes from the communication XML file, turning stored IDs into display
        /// names through the reader and serial port helpers. If the file cannot be loaded the boxes
        /// keep their text and an error names the path. ChangeCardreader runs in both cases with
        /// the current ActReaderType.
        /// </summary>
        private void LoadCOMMConfig()
        {
            if (XMLConfig.Load(GS.CommConfigXMLPath))
            {
                // CardReader settings
                ActReaderType = XMLConfig.MainConfig.COMPortCardReaderType;
                tbCR_CardCodeLength.Text = XMLConfig.MainConfig.COMPortCardReaderLen.ToString();
                tbCR_SerialPort.Text = GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCardReader);
                tbCR_BaudRate.Text = XMLConfig.MainConfig.COMPortCardReaderSpeed.ToString();
                tbCR_CardCodeByteOrder.Text = GARROLIA_CardReader.GetByteOrderTypeName(XMLConfig.MainConfig.COMPortCardReaderOrder);
                tbCR_CardCodeConversionFrom.Text = GARROLIA_CardReader.GetCardCodeConvertName(XMLConfig.MainConfig.COMPortCardReaderConv);
                tbCR_CardCodeConversionTo.Text = GARROLIA_CardReader.GetCardCodeConvertName(XMLConfig.MainConfig.COMPortCardReaderConvTo);
                tbCR_CardTermChar.Text = GARROLIA_CardReader.GetCardCodeTermCharName(XMLConfig.MainConfig.COMPortCardReaderTerm);
                tbCR_CardCodeMASK.Text = XMLConfig.MainConfig.COMPortCardReaderMASK;
                tbCR_CardCodeSHR.Text = XMLConfig.MainConfig.COMPortCardReaderSHR.ToString();
                tbCR_CardCodePrefix.Text = XMLConfig.MainConfig.COMPortCardReaderConvFixB;
                tbCR_CardCodeSuffix.Text = XMLConfig.MainConfig.COMPortCardReaderConvFixE;
                tbCR_CardCodeFCID.Text = XMLConfig.MainConfig.COMPortCardReaderFCID.ToString();
                tbCR_CardCodeFCIDMASK.Text = XMLConfig.MainConfig.COMPortCardReaderFCMASK;
                tbCR_CardCodeFCIDSHR.Text = XMLConfig.MainConfig.COMPortCardReaderFCSHR.ToString();
            }
            else
            {
                // ".xml" is added to the path only in the message text.
                frmMain.GetConfirmation(App.GlbStr.Cantloadconffile + " - " + GS.CommConfigXMLPath + ".xml",
                    DialogType.tOk, MessageType.tError);
            }
            ChangeCardreader(ActReaderType);
        }

        /// <summary>
        /// Loads the XML file again, overwrites only the card reader fields from the boxes (display
        /// names turned back into IDs, numbers range-checked), saves the file and restarts the
        /// service named in the call. On a load failure nothing is saved and the service is not
        /// restarted.
        /// </summary>
        private void SaveCOMMConfig()
        {
            if (XMLConfig.Load(GS.CommConfigXMLPath))
            {
                // CardReader settings
                XMLConfig.MainConfig.COMPortCardReaderType = ActReaderType;
                XMLConfig.MainConfig.COMPortCardReaderLen = CU.GetCheckIntFromStr(tbCR_CardCodeLength.Text, 0, 0, 20);
                XMLConfig.MainConfig.COMPortCardReader = GARROLIA_SerialPortHelper.GetCOMPortID(tbCR_SerialPort.Text);
                XMLConfig.MainConfig.COMPortCardReaderSpeed = CU.GetCheckIntFromStr(tbCR_BaudRate.Text, 9600, 4800, 230400);
                XMLConfig.MainConfig.COMPortCardReaderOrder = GARROLIA_CardReader.GetByteOrderType(tbCR_CardCodeByteOrder.Text);
                XMLConfig.MainConfig.COMPortCardReaderConv = GARROLIA_CardReader.GetCardCodeConvertType(tbCR_CardCodeConversionFrom.Text);
                XMLConfig.MainConfig.COMPortCardReaderConvTo = GARROLIA_CardReader.GetCardCodeConvertType(tbCR_CardCodeConversionTo.Text);
                XMLConfig.MainConfig.COMPortCardReaderTerm = GARROLIA_CardReader.GetCardCodeTermCharType(tbCR_CardTermChar.Text);
                XMLConfig.MainConfig.COMPortCardReaderMASK = tbCR_CardCodeMASK.Text;
                XMLConfig.MainConfig.COMPortCardReaderSHR = CU.GetCheckIntFromStr(tbCR_CardCodeSHR.Text, 0, 0, 32);
                XMLConfig.MainConfig.COMPortCardReaderConvFixB = tbCR_CardCodePrefix.Text;
                XMLConfig.MainConfig.COMPortCardReaderConvFixE = tbCR_CardCodeSuffix.Text;
                XMLConfig.MainConfig.COMPortCardReaderFCID = CU.GetIntFromStr(tbCR_CardCodeFCID.Text);
                XMLConfig.MainConfig.COMPortCardReaderFCMASK = tbCR_CardCodeFCIDMASK.Text;
                XMLConfig.MainConfig.COMPortCardReaderFCSHR = CU.GetCheckIntFromStr(tbCR_CardCodeFCIDSHR.Text, 0, 0, 32);
                // The file is saved before the restart, so the restarted service starts after the
                // new settings are written.
                XMLConfig.Save(GS.CommConfigXMLPath);

                frmMain.RestartService("DRASABEXService"); // Restart GARROLIA COMM Service
            }
            else
            {
                frmMain.GetConfirmation(App.GlbStr.Cantloadconffile + " - " + GS.CommConfigXMLPath + ".xml",
                    DialogType.tOk, MessageType.tError);
            }
        }

        #endregion

        #region PANEL 3 - TIMING

        /// <summary>
        /// Loads the timing values before showing the panel, because ShowPanel does not load this
        /// one.
        /// </summary>
        private void btnTiming_Click(object sender, RoutedEventArgs e)
        {
            LoadTimeConfig();
            ShowPanel(PanelType.Timing);
        }

        /// <summary>
        /// Loads the security values before showing the panel, because ShowPanel does not load this
        /// one.
        /// </summary>
        private void btnSecurity_Click(object sender, RoutedEventArgs e)
        {
            LoadSecurityConfig();
            ShowPanel(PanelType.Security);
        }

        /// <summary>
        /// Calls GS.LoadTimeConfig and copies the GS timing values into the controls. The default
        /// login filter box shows the option marked Selected; if none is, the box keeps its old
        /// text.
        /// </summary>
        private void LoadTimeConfig()
        {
            GS.LoadTimeConfig();
            // Drops an earlier pick, so only a pick made after this load can be saved.
            pendingFilterOption = null;
            tbKeyopentime.Text = GS.Relay_Open_Time.ToString();
            tbMaxopenkeycnt.Text = GS.Max_Open_KeyCnt.ToString();
            tbMaxshowkeycnt.Text = GS.Max_Show_KeyCnt.ToString();
            tbMaxdoor1time.Text = GS.Door1_Max_time.ToString();
            tbMaxdoor2time.Text = GS.Door2_Max_time.ToString();
            tbDoor0alarmTMO.Text = GS.Maindoor_Alarm_TMO.ToString();
            tbDoor1alarmTMO.Text = GS.Door1_Alarm_TMO.ToString();
            tbDoor2alarmTMO.Text = GS.Door2_Alarm_TMO.ToString();
            tbBoxDoorAlarmTMO.Text = GS.BoxDoorAlarmTMO.ToString();
            cbxAutoOpenSingleRe.IsChecked = GS.AutoOpenSingleRes;
            cbxRandomKeyPickup.IsChecked = GS.RandomKeyPickup;
            tbAutoLogoutTime.Text = GS.AutoLogoutTime.ToString();
            tbScreenOffTime.Text = GS.ScreenOffTime.ToString();
            cbxInvertMainDoor.IsChecked = GS.Maindoor_Invert;
            cbxInvertDoor1.IsChecked = GS.Door1_Invert;
            cbxInvertDoor2.IsChecked = GS.Door2_Invert;
            cbxInvertSabotage.IsChecked = GS.Sabotage_Invert;

            GARROLIA_SelectOption DefFilterLogin = frmMain.GetLoginFilterOptions().FirstOrDefault(o => o.Selected == true);
            if (DefFilterLogin != null)
            {
                tbDefFilterLogin.Text = DefFilterLogin.Name;
            }
        }

        /// <summary>
        /// Writes the timing controls to GS, saves them for the logged user and logs the before and
        /// after overviews when GS.AdminOperLog is set. Conversion and save errors are shown in a
        /// dialog; since nothing is returned, btnSave_Click hides the save buttons in either case.
        /// </summary>
        private void SaveTimeConfig()
        {
            try
            {
                GARROLIA_Obj_Overview ObjOverBef = GS.GetTimingOverview();

                // The key open time goes to GS.Relay_Open_Time and one more to GS.OperLogoutTime:
                // entering 10 stores 10 and 11.
                GS.OperLogoutTime = (GS.Relay_Open_Time = Convert.ToInt32(tbKeyopentime.Text)) + 1;
                GS.Max_Open_KeyCnt = Convert.ToInt32(tbMaxopenkeycnt.Text);
                GS.Max_Show_KeyCnt = Convert.ToInt32(tbMaxshowkeycnt.Text);
                GS.AutoOpenSingleRes = cbxAutoOpenSingleRe.IsChecked.Value;
                GS.RandomKeyPickup = cbxRandomKeyPickup.IsChecked.Value;
                GS.Door1_Max_time = Convert.ToInt32(tbMaxdoor1time.Text);
                GS.Door2_Max_time = Convert.ToInt32(tbMaxdoor2time.Text);
                GS.Maindoor_Alarm_TMO = Convert.ToInt32(tbDoor0alarmTMO.Text);
                GS.Door1_Alarm_TMO = Convert.ToInt32(tbDoor1alarmTMO.Text);
                GS.Door2_Alarm_TMO = Convert.ToInt32(tbDoor2alarmTMO.Text);
                GS.BoxDoorAlarmTMO = Convert.ToInt32(tbBoxDoorAlarmTMO.Text);
                GS.AutoLogoutTime = Convert.ToInt32(tbAutoLogoutTime.Text);
                GS.ScreenOffTime = Convert.ToInt32(tbScreenOffTime.Text);
                GS.Maindoor_Invert = cbxInvertMainDoor.IsChecked.Value;
                GS.Door1_Invert = cbxInvertDoor1.IsChecked.Value;
                GS.Door2_Invert = cbxInvertDoor2.IsChecked.Value;
                GS.Sabotage_Invert = cbxInvertSabotage.IsChecked.Value;
                // The login filter changes only when an option was picked since the last load.
                if (pendingFilterOption != null)
                {
                    GS.Login_Def_Filter_Option = pendingFilterOption.Value;
                }

                GS.SaveTimeConfig(App.LoggedUser);

                GARROLIA_Obj_Overview ObjOverAft = GS.GetTimingOverview();
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(ObjOverBef, ObjOverAft, App.LoggedUser); }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #endregion PANEL 3 - TIMING

        #region PANEL 4 - SECURITY

        /// <summary>
        /// Calls GS.LoadSecurityConfig and copies the GS security values into the controls. Lock-up
        /// times, web block time and the reserved weight are also kept in fields, because their
        /// boxes hold formatted text that is not parsed back.
        /// </summary>
        private void LoadSecurityConfig()
        {
            GS.LoadSecurityConfig();

            tbAC_PFX_LEN.Text = GS.AccessCodePrefixLength.ToString();
            tbAC_MIN_LEN.Text = GS.AccessCodeMinLength.ToString();
            tbAC_MAX_LEN.Text = GS.AccessCodeMaxLength.ToString();
            cbxCancreatefixcode.IsChecked = GS.AdminCanCreateFixCode;
            cbxITF_NO_AUTH.IsChecked = GS.ITF_No_Authentication;
            cbxITF_NO_CRC_CHECK.IsChecked = GS.ITF_No_CRC_Check;
            tbITF_SESSION_EXP.Text = GS.ITF_Session_Exp_Time.ToString();
            tbITF_CRC_ADD.Text = GS.ITF_CRC_Add;
            tbITF_CRC_TYPE.Text = GS.ITF_CRC_Type;
            tbMAX_LOG_NUM.Text = GS.MaxLogNum.ToString();
            tbMAX_PURGE_NUM.Text = GS.MaxArchiveLogNum.ToString();
            cbxAutoMonOnMaindoo.IsChecked = GS.AutoMonitorOffOnMaindoorclose;
            cbxShow_CardID.IsChecked = GS.Show_CardID;
            cbxPlaySoundOnError.IsChecked = GS.PlaySoundOnError;
            cbxMultiRightWarn.IsChecked = GS.MultiRightWarn;
            cbxBookingEnabled.IsChecked = GS.Booking_Enabled;
            cbxBookingOnlyBookAdmin.IsChecked = GS.Booking_Only_BookingAdmin;
            cbxKeyPickupOnlyWithBooking.IsChecked = GS.Key_Pickup_Only_With_Booking;
            cbxBookingMulti.IsChecked = GS.Booking_Multiple;
            cbxKeyManAllRes.IsChecked = GS.KeyManagerOpenAllRes;
            tbDefPINCode.Text = GS.DefPINCode;
            cbxFPrint_Enabled.IsChecked = GS.FPrint_Enabled;
            tbFPrint_Comport.Text = GS.FPrint_Comport;
            tbMessageOnError.Text = GS.ShowMessageOnError;
            // The field must be set along with the box, since SaveSecurityConfig writes the field.
            ReservedWeightLimitGram = GS.Reserved_weight_limit;
            tbReservedWeightLimit.Text = GARROLIA_Units.GramToWeightStr(ReservedWeightLimitGram);
            cbxTRest_Enabled.IsChecked = GS.TRest_Enabled;
            tbWrongLoginLimit.Text = GS.WrongLoginLimit.ToString();
            tbResetWrongLoginCnt.Text = GS.ResetWrongLoginCntSec.ToString();
            cbxWorktime_Enabled.IsChecked = GS.Worktime_Enabled;
            cbxLockUpEnabled.IsChecked = GS.Lockup_Enabled;
            cbxLockupEditOnlyAdmin.IsChecked = GS.Lockup_Edit_Only_Admin;
            cbxLockerUserCanOpen.IsChecked = GS.Lockup_LockerUserCanOpen;

            // LockUpDefTime
            Lockup_Def_Time = GS.Lockup_Def_Time;
            // The held minutes are the saved value; the box only shows them as time text.
            tbLockUpDefTime.Text = frmMain.MinutesToTimeStr(Lockup_Def_Time);
            // LockUpMinTime
            Lockup_Min_Time = GS.Lockup_Min_Time;
            tbLockUpMinTime.Text = frmMain.MinutesToTimeStr(Lockup_Min_Time);
            // LockUpMaxTime
            Lockup_Max_Time = GS.Lockup_Max_Time;
            tbLockUpMaxTime.Text = frmMain.MinutesToTimeStr(Lockup_Max_Time);

            cbxAutoLockupKey.IsChecked = GS.Auto_Lockup_Key;
            cbxAutoLockupBox.IsChecked = GS.Auto_Lockup_Box;
            cbxValueStorageEnabled.IsChecked = GS.ValueStorage_Enabled;
            cbxValueStorageAcceptUnknownCard.IsChecked = GS.ValueStorage_Accept_Unknown_Card;
            cbxAlcSensEnabled.IsChecked = GS.Alc_Sensor_Enabled;
            tbAlcSensor_Comport.Text = GS.Alc_Sensor_COM_Port;
            tbAlcLimit.Text = GS.Alc_Limit.ToString();
            tbAlcSensor_Timeout.Text = GS.Alc_Sensor_TimeOut.ToString();
            tbWebWrongLoginLimit.Text = GS.WebWrongLoginLimit.ToString();
            // WebBlockTime
            WebBlockTime = GS.WebBlockIPTime;
            tbWebBlockTime.Text = frmMain.MinutesToTimeStr(WebBlockTime);

            cbxUserMustReturnPickedUpKeys.IsChecked = GS.User_Must_Put_Back_Keys_Bef_Pickup;
            cbxWebCabinetControl.IsChecked = GS.WebCabinetControl;
            cbxWebLoginUserPsw.IsChecked = GS.Web_Login_Username_Psw;
            tbUsernameMinLen.Text = GS.Username_Min_Len.ToString();
            tbUsernameMaxLen.Text = GS.Username_Max_Len.ToString();
            tbPswMinLen.Text = GS.User_Psw_Min_Len.ToString();
            tbPswMaxLen.Text = GS.User_Psw_Max_Len.ToString();
            tbPswExpiration.Text = GS.User_Psw_Exp_Days.ToString();
            cbxPswCanNeverExpire.IsChecked = GS.User_Psw_Can_Never_Expire;
            cbxPswMustCntLowUpChars.IsChecked = GS.User_Psw_Must_Low_Up_Char;
            cbxPswMustCntNumber.IsChecked = GS.User_Psw_Must_Number;
            cbxPswMustCntSymbol.IsChecked = GS.User_Psw_Must_Spec_Char;
            cbxDisableUserLogin.IsChecked = GS.DisableUserLogin;
        }

        /// <summary>
        /// Checks the access code length pair, writes the controls and held fields to GS, saves,
        /// logs the overviews when GS.AdminOperLog is set and calls frmMain.InitAlcSensor. Returns
        /// false, keeping the save buttons shown, when the pair is invalid or a conversion or the
        /// save throws.
        /// </summary>
        private bool SaveSecurityConfig()
        {
            try
            {
                GARROLIA_Obj_Overview ObjOverBef = GS.GetSecurityOverview();

                int AC_MIN_LEN = Convert.ToInt32(tbAC_MIN_LEN.Text);
                int AC_MAX_LEN = Convert.ToInt32(tbAC_MAX_LEN.Text);
                // Example: minimum 6 and maximum 4 is rejected before any GS value is changed.
                if (AC_MAX_LEN < AC_MIN_LEN)
                {
                    frmMain.GetConfirmation(App.GlbStr.ACLenMinMaxError, DialogType.tOk, MessageType.tError);
                    return false;
                }

                GS.AccessCodePrefixLength = Convert.ToInt32(tbAC_PFX_LEN.Text);
                GS.AccessCodeMinLength = Convert.ToInt32(tbAC_MIN_LEN.Text);
                GS.AccessCodeMaxLength = Convert.ToInt32(tbAC_MAX_LEN.Text);
                GS.AdminCanCreateFixCode = cbxCancreatefixcode.IsChecked.Value;
                GS.ITF_No_Authentication = cbxITF_NO_AUTH.IsChecked.Value;
                GS.ITF_No_CRC_Check = cbxITF_NO_CRC_CHECK.IsChecked.Value;
                GS.ITF_Session_Exp_Time = Convert.ToInt32(tbITF_SESSION_EXP.Text);
                GS.ITF_CRC_Add = tbITF_CRC_ADD.Text;
                GS.ITF_CRC_Type = tbITF_CRC_TYPE.Text;
                GS.MaxLogNum = Convert.ToInt32(tbMAX_LOG_NUM.Text);
                GS.MaxArchiveLogNum = Convert.ToInt32(tbMAX_PURGE_NUM.Text);
                GS.AutoMonitorOffOnMaindoorclose = cbxAutoMonOnMaindoo.IsChecked.Value;
                GS.Show_CardID = cbxShow_CardID.IsChecked.Value;
                GS.MultiRightWarn = cbxMultiRightWarn.IsChecked.Value;
                GS.PlaySoundOnError = cbxPlaySoundOnError.IsChecked.Value;
                GS.Booking_Enabled = cbxBookingEnabled.IsChecked.Value;
                GS.Booking_Only_BookingAdmin = cbxBookingOnlyBookAdmin.IsChecked.Value;

                GS.Booking_Multiple = cbxBookingMulti.IsChecked.Value;

                GS.Key_Pickup_Only_With_Booking = cbxKeyPickupOnlyWithBooking.IsChecked.Value;
                GS.KeyManagerOpenAllRes = cbxKeyManAllRes.IsChecked.Value;
                GS.DefPINCode = tbDefPINCode.Text;
                GS.FPrint_Enabled = cbxFPrint_Enabled.IsChecked.Value;
                GS.FPrint_Comport = tbFPrint_Comport.Text;
                GS.ShowMessageOnError = tbMessageOnError.Text;
                GS.Reserved_weight_limit = ReservedWeightLimitGram;
                GS.TRest_Enabled = cbxTRest_Enabled.IsChecked.Value;
                GS.WrongLoginLimit = Convert.ToInt32(tbWrongLoginLimit.Text);
                GS.ResetWrongLoginCntSec = Convert.ToInt32(tbResetWrongLoginCnt.Text);
                GS.Worktime_Enabled = cbxWorktime_Enabled.IsChecked.Value;
                GS.Lockup_Enabled = cbxLockUpEnabled.IsChecked.Value;
                GS.Lockup_Edit_Only_Admin = cbxLockupEditOnlyAdmin.IsChecked.Value;
                GS.Lockup_LockerUserCanOpen = cbxLockerUserCanOpen.IsChecked.Value;
                GS.Lockup_Min_Time = Lockup_Min_Time;
                GS.Lockup_Max_Time = Lockup_Max_Time;
                GS.Lockup_Def_Time = Lockup_Def_Time;
                GS.Auto_Lockup_Key = cbxAutoLockupKey.IsChecked.Value;
                GS.Auto_Lockup_Box = cbxAutoLockupBox.IsChecked.Value;
                GS.ValueStorage_Enabled = cbxValueStorageEnabled.IsChecked.Value;
                GS.ValueStorage_Accept_Unknown_Card = cbxValueStorageAcceptUnknownCard.IsChecked.Value;
                GS.Alc_Sensor_Enabled = cbxAlcSensEnabled.IsChecked.Value;
                GS.Alc_Sensor_COM_Port = tbAlcSensor_Comport.Text;
                // The alcohol limit is parsed again and written back with two decimals, so 0.2
                // shows as 0.20.
                double d = CU.GetDoubleFromStr(tbAlcLimit.Text);
                tbAlcLimit.Text = d.ToString("0.00");
                GS.Alc_Limit = d;
                // The timeout text is reparsed and rewritten as a whole number.
                int kAlcSensor_Timeout = CU.GetIntFromStr(tbAlcSensor_Timeout.Text);
                tbAlcSensor_Timeout.Text = kAlcSensor_Timeout.ToString();
                GS.Alc_Sensor_TimeOut = kAlcSensor_Timeout;
                GS.WebBlockIPTime = WebBlockTime;
                GS.WebWrongLoginLimit = Convert.ToInt32(tbWebWrongLoginLimit.Text);
                GS.User_Must_Put_Back_Keys_Bef_Pickup = cbxUserMustReturnPickedUpKeys.IsChecked.Value;
                GS.WebCabinetControl = cbxWebCabinetControl.IsChecked.Value;
                GS.Web_Login_Username_Psw = cbxWebLoginUserPsw.IsChecked.Value;
                GS.Username_Min_Len = Convert.ToInt32(tbUsernameMinLen.Text);
                GS.Username_Max_Len = Convert.ToInt32(tbUsernameMaxLen.Text);
                GS.User_Psw_Min_Len = Convert.ToInt32(tbPswMinLen.Text);
                GS.User_Psw_Max_Len = Convert.ToInt32(tbPswMaxLen.Text);
                GS.User_Psw_Exp_Days = Convert.ToInt32(tbPswExpiration.Text);
                GS.User_Psw_Can_Never_Expire = cbxPswCanNeverExpire.IsChecked.Value;
                GS.User_Psw_Must_Low_Up_Char = cbxPswMustCntLowUpChars.IsChecked.Value;
                GS.User_Psw_Must_Number = cbxPswMustCntNumber.IsChecked.Value;
                GS.User_Psw_Must_Spec_Char = cbxPswMustCntSymbol.IsChecked.Value;
                GS.DisableUserLogin = cbxDisableUserLogin.IsChecked.Value;
                GS.SaveSecurityConfig(App.LoggedUser);

                GARROLIA_Obj_Overview ObjOverAft = GS.GetSecurityOverview();
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(ObjOverBef, ObjOverAft, App.LoggedUser); }

                // Called only after a successful save.
                frmMain.InitAlcSensor();
                return true;
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
                return false;
            }
        }

        #endregion PANEL 4 - SECURITY

        #region SAVE AND CANCEL

        /// <summary>
        /// Swaps the menu for the Save and Cancel bar; every edit handler calls it, and
        /// btnSave_Click or btnCancel_Click swap back.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Discards edits by reloading the active panel from its stored values, then brings the
        /// menu back.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            switch (ActPanel)
            {
                case PanelType.Date:
                    LoadDatePanel();
                    break;

                case PanelType.Cardreader:
                    LoadCardReaderPanel();
                    break;

                case PanelType.Blocks:
                    LoadCabinetConfig();
                    break;

                case PanelType.Timing:
                    LoadTimeConfig();
                    break;

                case PanelType.Security:
                    LoadSecurityConfig();
                    break;

                case PanelType.SMTP:
                    LoadSMTPConfig();
                    break;
            }

            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Saves the active panel. Only the block, security and SMTP saves return a result; for the
        /// others Ok stays true, so the menu always comes back. When a check fails the save bar
        /// stays, so the user can correct the values.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            bool Ok = true;
            switch (ActPanel)
            {
                case PanelType.Date:
                    SaveDatePanel();
                    break;

                case PanelType.Cardreader:
                    SaveCardReaderPanel();
                    break;

                case PanelType.Blocks:
                    Ok = SaveBlocksPanel();
                    break;

                case PanelType.Timing:
                    SaveTimeConfig();
                    break;

                case PanelType.Security:
                    Ok = SaveSecurityConfig();
                    break;

                case PanelType.SMTP:
                    Ok = SaveSMTPConfig();
                    break;
            }

            if (Ok)
            {
                pnlSave.Visibility = Visibility.Collapsed;
                pnlMenu.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Writes alias and NTP server as program parameters, updates GS.NTP_Server and passes the
        /// server to the helper service when it is active. A helper failure is only written to the
        /// error log, so the stored values stay saved. The log entry names only the alias.
        /// </summary>
        private void SaveDatePanel()
        {
            // ALIAS nevének mentése
            EVLELOR.DAL.SetPrgParamPROP2(EVLELOR.PRG_PARAMS_Enum.ALIAS, tbAliasName.Text);
            EVLELOR.DAL.SetPrgParamPROP2(EVLELOR.PRG_PARAMS_Enum.NTP_SERVER, tbNTPServer.Text);
            GS.NTP_Server = tbNTPServer.Text;

            try
            {
                // Without an active helper service the server is only stored, not passed on.
                if (frmMain.IsHelperServiceActive())
                {
                    using (GARROLIA_Term.HelperServiceReference.HelperClient HC = new HelperServiceReference.HelperClient())
                    {
                        HC.SetNTPServer(GS.NTP_Server);
                    }
                }
            }
            catch (Exception Ex)
            {
                App.Error(Ex.Message);
            }

            if (GS.AdminOperLog) { GARROLIA_AOL.Add(GARROLIA_Object_Type.PrgParameter, null, null, "", AOL_Operation_Type.Create, "Alias name: " + tbAliasName.Text, App.LoggedUser); }
        }

        /// <summary>
        /// Reloads the XML reader settings, then reads the web card reader flag from
        /// WEB_CARDREADER_ENABLED.
        /// </summary>
        private void LoadCardReaderPanel()
        {
            LoadCOMMConfig();
            cbxWebCardReaderEnabled.IsChecked = Convert.ToBoolean(EVLELOR.DAL.GetParamPROP3FromDB(EVLELOR.PRG_PARAMS_Enum.WEB_CARDREADER_ENABLED, 0));
        }

        /// <summary>
        /// Saves the XML settings (which also restarts the service), stores the web card reader
        /// flag as 0 or 1 and, when GS.AdminOperLog is set, logs a summary of the reader settings.
        /// </summary>
        private void SaveCardReaderPanel()
        {
            SaveCOMMConfig();

            EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.WEB_CARDREADER_ENABLED, Convert.ToInt32(cbxWebCardReaderEnabled.IsChecked.Value));

            if (GS.AdminOperLog)
            {
                StringBuilder sb = new StringBuilder();
                // For the Manual type every manual field is logged, joined with " - "; any other
                // type logs only its name and ID.
                if (ActReaderType == (int)TermDevice.CardReaderType.Manual)
                {
                    // Readertype
                    sb.Append("Cardreader type:" + tbActReader.Text + " (" + ActReaderType.ToString() + ") - ");
                    // COM Port
                    sb.Append("COM port:" + tbCR_SerialPort.Text + " - ");
                    // Baudrate
                    sb.Append("Baudrate:" + tbCR_BaudRate.Text + " - ");
                    // Manual code reading
                    sb.Append("Card code length:" + tbCR_CardCodeLength.Text + " - ");
                    // Term char
                    sb.Append("Card code term char:" + tbCR_CardTermChar.Text + " - ");
                    // Byte Order
                    sb.Append("Card code byte order:" + tbCR_CardCodeByteOrder.Text + " - ");
                    // Convert from
                    sb.Append("Card code convert from:" + tbCR_CardCodeConversionFrom.Text + " - ");
                    // Convert to
                    sb.Append("Card code convert to:" + tbCR_CardCodeConversionTo.Text + " - ");
                    // Read card code mask
                    sb.Append("Card code mask:" + tbCR_CardCodeMASK.Text + " - ");
                    // SHR AfterMask
                    sb.Append("Card code SHR:" + tbCR_CardCodeSHR.Text + " - ");
                    // Prefix
                    sb.Append("Card code prefix:" + tbCR_CardCodePrefix.Text + " - ");
                    // Suffix
                    sb.Append("Card code suffix:" + tbCR_CardCodeSuffix.Text + " - ");
                    // FCID
                    sb.Append("FCID:" + tbCR_CardCodeFCID.Text + " - ");
                    // FCID Mask
                    sb.Append("FCID Mask:" + tbCR_CardCodeFCIDMASK.Text + " - ");
                    // FCID SHR
                    sb.Append("FCID SHR:" + tbCR_CardCodeFCIDSHR.Text + " - ");

                    // Lock User Web Card Reader Enabled
                    sb.Append("Enable web cardreader:" + CU.BoolToStr(cbxWebCardReaderEnabled.IsChecked.Value, CU.BoolToStrType.ENABLED_DISABLED) + " - ");
                }
                else
                {
                    // Readertype
                    sb.Append("Cardreader type:" + tbActReader.Text + " (" + ActReaderType.ToString() + ")");
                }
                GARROLIA_AOL.Add(GARROLIA_Object_Type.CardreaderSetting, null, null, "", AOL_Operation_Type.Create, sb.ToString(), App.LoggedUser);
            }
        }

        /// <summary>
        /// Saves the block layout only after CheckStartNums passes: the block count goes to
        /// parameter 10, each block's key count through SetCANChannelNum, then the GS counters, the
        /// numbering flag and the start numbers, and the service is restarted. All four blocks are
        /// written even above the count.
        /// </summary>
        private bool SaveBlocksPanel()
        {
            bool Ok = CheckStartNums();
            if (Ok)
            {
                // Set DB Param
                int VBANum = Convert.ToInt32(tbCANChannelNum.Text);
                // Same parameter GetCANChannelNum reads, so the next LoadCabinetConfig shows this
                // count.
                DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 10, "SYS_VBA", "", VBANum, 0, 0, DateTime.Now);
                GS.AllVBANums = VBANum;
                // Blocks above the count pass their "0" box value, e.g. with a count of 2, blocks
                // 3 and 4 store 0 keys and all their device rows with CHN 1 to 999 are removed.
                SetCANChannelNum(1, Convert.ToInt32(tb1BlockKeyNumber.Text));
                SetCANChannelNum(2, Convert.ToInt32(tb2BlockKeyNumber.Text));
                SetCANChannelNum(3, Convert.ToInt32(tb3BlockKeyNumber.Text));
                SetCANChannelNum(4, Convert.ToInt32(tb4BlockKeyNumber.Text));

                // Load BA
                GS.Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
                // GS values are updated alongside the database, so code reading GS sees the new
                // layout without reloading.
                GS.Channel_A_KP_Cnt = Convert.ToInt32(tb1BlockKeyNumber.Text);
                GS.Channel_B_KP_Cnt = Convert.ToInt32(tb2BlockKeyNumber.Text);
                GS.Channel_C_KP_Cnt = Convert.ToInt32(tb3BlockKeyNumber.Text);
                GS.Channel_D_KP_Cnt = Convert.ToInt32(tb4BlockKeyNumber.Text);


                // The numbering flag is stored as 0 or 1.
                EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.CONT_NUMBERING, Convert.ToInt32(cbxCont_Numbering.IsChecked.Value));
                EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.CFG_CAN_A_START_POS, Convert.ToInt32(tb1BlockStartNum.Text));
                GS.Channel_A_Start_Pos = Convert.ToInt32(tb1BlockStartNum.Text);
                EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.CFG_CAN_B_START_POS, Convert.ToInt32(tb2BlockStartNum.Text));
                GS.Channel_B_Start_Pos = Convert.ToInt32(tb2BlockStartNum.Text);
                EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.CFG_CAN_C_START_POS, Convert.ToInt32(tb3BlockStartNum.Text));
                GS.Channel_C_Start_Pos = Convert.ToInt32(tb3BlockStartNum.Text);
                EVLELOR.DAL.SetPrgParamPROP3(EVLELOR.PRG_PARAMS_Enum.CFG_CAN_D_START_POS, Convert.ToInt32(tb4BlockStartNum.Text));
                GS.Channel_D_Start_Pos = Convert.ToInt32(tb4BlockStartNum.Text);


                // Restarted only after every parameter above is written.
                frmMain.RestartService("DRASABEXService"); // Restart GARROLIA COMM Service

                // The log text lists key counts for blocks up to the count, with start numbers
                // only when continuous numbering is on.
                if (GS.AdminOperLog)
                {
                    System.Text.StringBuilder sb = new StringBuilder();
                    int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);

                    sb.Append("Number of block: " + tbCANChannelNum.Text + " - ");
                    sb.Append("1. block number of keys: " + GS.Channel_A_KP_Cnt.ToString() + " - ");
                    if (GS.Cont_Numbering)
                    {
                        sb.Append("1. block start number: " + GS.Channel_A_Start_Pos.ToString() + " - ");
                    }

                    if (CANChannelNum >= 2)
                    {
                        sb.Append("2. block number of keys: " + GS.Channel_B_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering)
                        {
                            sb.Append("2. block start number: " + GS.Channel_B_Start_Pos.ToString() + " - ");
                        }
                    }

                    if (CANChannelNum >= 3)
                    {
                        sb.Append("3. block number of keys: " + GS.Channel_C_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering)
                        {
                            sb.Append("3. block start number: " + GS.Channel_C_Start_Pos.ToString() + " - ");
                        }
                    }

                    if (CANChannelNum >= 4)
                    {
                        sb.Append("4. block number of keys: " + GS.Channel_D_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering)
                        {
                            sb.Append("4. block start number: " + GS.Channel_D_Start_Pos.ToString() + " - ");
                        }
                    }

                    sb.Append("Continuos numbering: " + CU.BoolToStr(GS.Cont_Numbering, CU.BoolToStrType.ENABLED_DISABLED));

                    GARROLIA_AOL.Add(GARROLIA_Object_Type.BlockSetting, null, null, "", AOL_Operation_Type.Create, sb.ToString(), App.LoggedUser);
                }
            }
            return Ok;
        }

        #region Timing

        /// <summary>
        /// The timing number handlers share one pattern: open the numeric input dialog, pass the
        /// answer to frmMain.GetIntFromString with fixed arguments, show the result and the save
        /// buttons.
        /// </summary>
        private void tbKeyopentime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Keyopentime, tbKeyopentime.Text, tbKeyopentime.Text, "1", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 4, 60, 10);
            tbKeyopentime.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbMaxopenkeycnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Maxopenkeycnt, tbMaxopenkeycnt.Text, tbMaxopenkeycnt.Text, "1", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 1, 10, 2);
            tbMaxopenkeycnt.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbMaxshowkeycnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Maxshowkeycnt, tbMaxshowkeycnt.Text, tbMaxshowkeycnt.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 10, 400, 25);
            tbMaxshowkeycnt.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Turning random pickup on shows a warning first; the box stays checked in both cases.
        /// </summary>
        private void cbxRandomKeyPickup_Click(object sender, RoutedEventArgs e)
        {
            if (cbxRandomKeyPickup.IsChecked.Value)
            {
                frmMain.GetConfirmation(App.GlbStr.RndKeyPckMsg, DialogType.tOk, MessageType.tWarning);
            }
            ShowSaveMenu();
        }

        private void tbMaxdoor1time_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Maxdoor1time, tbMaxdoor1time.Text, tbMaxdoor1time.Text, "3", "5", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 40000, 200);
            // Values below 200 become 0: 150 stores 0, while 250 stays 250.
            if (val < 200) { val = 0; }
            tbMaxdoor1time.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Same rule as door 1: any value below 200 becomes 0.
        /// </summary>
        private void tbMaxdoor2time_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Maxdoor2time, tbMaxdoor2time.Text, tbMaxdoor2time.Text, "3", "5", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 40000, 200);
            if (val < 200) { val = 0; }
            tbMaxdoor2time.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The three door alarm handlers differ only in prompt and box.
        /// </summary>
        private void tbDoor0alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Door0alarmTMO, tbDoor0alarmTMO.Text, tbDoor0alarmTMO.Text, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 3600, 0);
            tbDoor0alarmTMO.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbDoor1alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Door1alarmTMO, tbDoor1alarmTMO.Text, tbDoor1alarmTMO.Text, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 3600, 0);
            tbDoor1alarmTMO.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbDoor2alarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Door2alarmTMO, tbDoor2alarmTMO.Text, tbDoor2alarmTMO.Text, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 3600, 0);
            tbDoor2alarmTMO.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Same pattern with a wider range, up to 86400.
        /// </summary>
        private void tbBoxDoorAlarmTMO_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.BoxDoorAlarmTMO, tbBoxDoorAlarmTMO.Text, tbBoxDoorAlarmTMO.Text, "1", "5", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 86400, 0);
            tbBoxDoorAlarmTMO.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// A nonzero value under 15 is raised to 15, so 5 becomes 15; 0 is kept.
        /// </summary>
        private void tbAutoLogoutTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AutoLogoutTime, tbAutoLogoutTime.Text, tbAutoLogoutTime.Text, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 7200, 0);
            if (val > 0 && val < 15)
            {
                val = 15;
            }
            tbAutoLogoutTime.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// A nonzero value under 5 is raised to 5; 0 is kept.
        /// </summary>
        private void tbScreenOffTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.ScreenOffTime, tbScreenOffTime.Text, tbScreenOffTime.Text, "1", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 7200, 0);
            if (val > 0 && val < 5)
            {
                val = 5;
            }
            tbScreenOffTime.Text = val.ToString();
            ShowSaveMenu();
        }

        #endregion Timing

        #region Security

        /// <summary>
        /// Security number handlers follow the same input, convert and show pattern as the timing
        /// ones.
        /// </summary>
        private void tbAC_PFX_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AC_PFX_LEN, tbAC_PFX_LEN.Text, tbAC_PFX_LEN.Text, "1", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 0, 4, 2);
            tbAC_PFX_LEN.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Minimum and maximum are clamped on their own here; their order is checked only in
        /// SaveSecurityConfig.
        /// </summary>
        private void tbAC_MIN_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AC_MIN_LEN, tbAC_MIN_LEN.Text, tbAC_MIN_LEN.Text, "1", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 1, 8, 1);
            tbAC_MIN_LEN.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbAC_MAX_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AC_MAX_LEN, tbAC_MAX_LEN.Text, tbAC_MAX_LEN.Text, "1", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 1, 8, 1);
            tbAC_MAX_LEN.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Stored as typed; SaveSecurityConfig converts it and shows an error if it is not a
        /// number.
        /// </summary>
        private void tbITF_SESSION_EXP_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.ITF_SESSION_EXP, tbITF_SESSION_EXP.Text, tbITF_SESSION_EXP.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            tbITF_SESSION_EXP.Text = InData.Value;
            ShowSaveMenu();
        }

        private void tbITF_CRC_ADD_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.ITF_CRC_ADD, tbITF_CRC_ADD.Text, tbITF_CRC_ADD.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);
            tbITF_CRC_ADD.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Offers a fixed list of six names; the pick replaces the box text.
        /// </summary>
        private void tbITF_CRC_TYPE_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<string> SSList = new List<string>();
            SSList.Add("Default");
            SSList.Add("ASCII");
            SSList.Add("UTF7");
            SSList.Add("UTF8");
            SSList.Add("UTF32");
            SSList.Add("Unicode");
            string val = frmMain.SelectItem(App.GlbStr.ITF_CRC_TYPE, SSList, tbITF_CRC_TYPE.Text, ItemSelectionMode.One);
            tbITF_CRC_TYPE.Text = val;
            ShowSaveMenu();
        }

        /// <summary>
        /// Same pattern with a bound of 100000; the purge count below uses 200000.
        /// </summary>
        private void tbMAX_LOG_NUM_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Max_log_num, tbMAX_LOG_NUM.Text, tbMAX_LOG_NUM.Text, "4", "6", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 1000, 100000, 1000);
            tbMAX_LOG_NUM.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbMAX_PURGE_NUM_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Max_purge_num, tbMAX_PURGE_NUM.Text, tbMAX_PURGE_NUM.Text, "4", "6", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = frmMain.GetIntFromString(InData.Value, 1000, 200000, 1000);
            tbMAX_PURGE_NUM.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The entry is kept as text; no integer conversion is done on it in this file.
        /// </summary>
        private void tbDefPINCode_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.DefPINCode, tbDefPINCode.Text, tbDefPINCode.Text, "0", "6", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            tbDefPINCode.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Lists free serial ports minus those set for the cabinet, the card reader and the alcohol
        /// sensor, so two devices are not given the same port here.
        /// </summary>
        private void tbFPrint_Comport_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<string> SSList = GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            // With no ports found, no dialog opens and the box is unchanged.
            if (SSList.Count > 0)
            {
                if (XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    SSList.Remove(GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCabinet));
                    SSList.Remove(GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCardReader));
                    SSList.Remove(GS.Alc_Sensor_COM_Port);
                }

                //  Lista     : AVAILABLE COM PORT LIST   
                string val = frmMain.SelectItem(App.GlbStr.FPrint_Comport, SSList, tbFPrint_Comport.Text);
                tbFPrint_Comport.Text = val;
                ShowSaveMenu();
            }
        }

        #endregion Security

        #endregion

        #region SETTINGS PROPERTY

        /// <summary>
        /// Picks the reserved weight in grams into ReservedWeightLimitGram and shows it as
        /// formatted weight text.
        /// </summary>
        private void tbReservedWeightLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int AvailableWeight = frmMain.GetWeight(App.GlbStr.ReservedWeightLi, ReservedWeightLimitGram, 10, 3000);
            ReservedWeightLimitGram = AvailableWeight;
            tbReservedWeightLimit.Text = GARROLIA_Units.GramToWeightStr(ReservedWeightLimitGram);
            ShowSaveMenu();
        }

        /// <summary>
        /// Shows or hides the start number rows of blocks within the count to match the check box;
        /// rows above the count are left as they are.
        /// </summary>
        private void cbxCont_Numbering_Click(object sender, RoutedEventArgs e)
        {
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);
            Visibility Vis = Visibility.Collapsed;
            if (cbxCont_Numbering.IsChecked.Value)
            {
                Vis = Visibility.Visible;
            }
            if (CANChannelNum >= 1) { sp1BlockStartNum.Visibility = Vis; }
            if (CANChannelNum >= 2) { sp2BlockStartNum.Visibility = Vis; }
            if (CANChannelNum >= 3) { sp3BlockStartNum.Visibility = Vis; }
            if (CANChannelNum >= 4) { sp4BlockStartNum.Visibility = Vis; }

            ShowSaveMenu();
        }

        /// <summary>
        /// Edits the error message text with the first letter upper-cased by the input dialog.
        /// </summary>
        private void tbMessageOnError_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.MessageOnError, tbMessageOnError.Text, tbMessageOnError.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData, WriteType.FirstIsUpper);
            tbMessageOnError.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Shared handler for check boxes that only need the save buttons.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        #region Security

        /// <summary>
        /// A non-numeric entry stores 0.
        /// </summary>
        private void tbWrongLoginLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.WrongLoginCntBef, tbWrongLoginLimit.Text, tbWrongLoginLimit.Text, "", "1", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            int val = 0;
            try
            {
                val = Convert.ToInt32(InData.Value);
            }
            catch (Exception)
            {
                val = 0;
            }
            tbWrongLoginLimit.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// A non-numeric entry stores 0; the prompt adds "(sec)" to the label.
        /// </summary>
        private void tbResetWrongLoginCnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.ResetWrLoginCntr + "(sec)", tbResetWrongLoginCnt.Text, tbResetWrongLoginCnt.Text, "", "4", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            int val = 0;
            try
            {
                val = Convert.ToInt32(InData.Value);
            }
            catch (Exception)
            {
                val = 0;
            }
            tbResetWrongLoginCnt.Text = val.ToString();
            ShowSaveMenu();
        }

        #endregion PANEL 4 - SECURITY

        #endregion SETTINGS PROPERTY

        #region SMTP settings
        /// <summary>
        /// Loads the SMTP values before showing the panel, because ShowPanel does not load this
        /// one.
        /// </summary>
        private void btnSMTP_Click(object sender, RoutedEventArgs e)
        {
            LoadSMTPConfig();
            ShowPanel(PanelType.SMTP);
        }

        /// <summary>
        /// Copies the SMTP settings from GS into the controls. Passwords go to the private fields
        /// and their boxes show one asterisk per character, so a 6-character password shows ******.
        /// </summary>
        private void LoadSMTPConfig()
        {
            GS.LoadSMTPConfig();

            tbSMTP_Server.Text = GS.SMTP_Server;
            tbSMTP_Port.Text = GS.SMTP_Port.ToString();
            cbxSMTP_UseSSL.IsChecked = GS.SMTP_UseSSL;
            tbSMTP_Timeout.Text = GS.SMTP_Timeout.ToString();
            tbSMTP_Sender_Account.Text = GS.SMTP_Sender_Account;
            SMTP_Sender_Psw = GS.SMTP_Sender_Psw;
            tbSMTP_Sender_Psw.Text = string.Empty.PadLeft(GS.SMTP_Sender_Psw.Length, '*');
            tbSMTP_Username.Text = GS.SMTP_Username;
            SMTP_Password = GS.SMTP_Password;
            tbSMTP_Password.Text = string.Empty.PadLeft(GS.SMTP_Password.Length, '*');
            tbMailingAddress.Text = GS.Mail_Alarm_Email_Address;
            tbEmailAlarmDelay.Text = GS.Mail_Alarm_Gen_Offset.ToString();
        }

        /// <summary>
        /// Writes the SMTP controls and held passwords to GS, saves them and logs the overviews
        /// when GS.AdminOperLog is set. Returns false with an error dialog when a number fails to
        /// convert or the save throws.
        /// </summary>
        private bool SaveSMTPConfig()
        {
            try
            {
                GARROLIA_Obj_Overview ObjOverBef = GS.GetSMTPOverview();

                GS.SMTP_Server = tbSMTP_Server.Text;
                GS.SMTP_Port = Convert.ToInt32(tbSMTP_Port.Text);
                GS.SMTP_UseSSL = cbxSMTP_UseSSL.IsChecked.Value;
                GS.SMTP_Timeout = Convert.ToInt32(tbSMTP_Timeout.Text);
                GS.SMTP_Sender_Account = tbSMTP_Sender_Account.Text;
                GS.SMTP_Sender_Psw = SMTP_Sender_Psw;
                GS.SMTP_Username = tbSMTP_Username.Text;
                GS.SMTP_Password = SMTP_Password;
                GS.Mail_Alarm_Email_Address = tbMailingAddress.Text;
                GS.Mail_Alarm_Gen_Offset = Convert.ToInt32(tbEmailAlarmDelay.Text);
                GS.SaveSMTPConfig(App.LoggedUser);

                GARROLIA_Obj_Overview ObjOverAft = GS.GetSMTPOverview();
                if (GS.AdminOperLog) { GARROLIA_AOL.Add(ObjOverBef, ObjOverAft, App.LoggedUser); }
                return true;
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
                return false;
            }
        }

        private void tbSMTP_Server_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.SMTP_Server, tbSMTP_Server.Text, tbSMTP_Server.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);
            tbSMTP_Server.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// The initial 25 is always replaced: a number is stored as entered and non-numeric input
        /// gives 0.
        /// </summary>
        private void tbSMTP_Port_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Port, tbSMTP_Port.Text, tbSMTP_Port.Text, "1", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = 25;
            try
            {
                val = Convert.ToInt32(InData.Value);
            }
            catch (Exception)
            {
                val = 0;
            }
            tbSMTP_Port.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// As for the port, the initial 100 is replaced; non-numeric input gives 0.
        /// </summary>
        private void tbSMTP_Timeout_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Timeout, tbSMTP_Timeout.Text, tbSMTP_Timeout.Text, "1", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = 100;
            try
            {
                val = Convert.ToInt32(InData.Value);
            }
            catch (Exception)
            {
                val = 0;
            }
            tbSMTP_Timeout.Text = val.ToString();
            ShowSaveMenu();
        }

        private void tbSMTP_Username_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Username, tbSMTP_Username.Text, tbSMTP_Username.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);

            tbSMTP_Username.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// The dialog starts empty, so the held password is never shown. Whatever the dialog
        /// returns replaces it, and the box shows matching asterisks.
        /// </summary>
        private void tbSMTP_Password_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Password, "", "", "", "", InputDataType.tString);
            frmMain.GetData(ref InData);

            SMTP_Password = InData.Value;
            tbSMTP_Password.Text = string.Empty.PadLeft(SMTP_Password.Length, '*');
            ShowSaveMenu();
        }

        private void tbSMTP_Sender_Account_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Sender_Account, tbSMTP_Sender_Account.Text, tbSMTP_Sender_Account.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);

            tbSMTP_Sender_Account.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// Same handling as the SMTP password, for the sender account password.
        /// </summary>
        private void tbSMTP_Sender_Psw_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Password, "", "", "", "", InputDataType.tString);
            frmMain.GetData(ref InData);

            SMTP_Sender_Psw = InData.Value;
            tbSMTP_Sender_Psw.Text = string.Empty.PadLeft(SMTP_Sender_Psw.Length, '*');
            ShowSaveMenu();
        }

        private void tbMailingAddress_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.MailingAddress, tbMailingAddress.Text, tbMailingAddress.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData);
            tbMailingAddress.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// The value is passed to CU.GetCheckIntFromStr with the arguments 5, 2 and 180.
        /// </summary>
        private void tbEmailAlarmDelay_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.EmailAlarmDelay, tbEmailAlarmDelay.Text, tbEmailAlarmDelay.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = CU.GetCheckIntFromStr(InData.Value, 5, 2, 180);
            tbEmailAlarmDelay.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Sends a test mail using the current, possibly unsaved, server, port, SSL, account and
        /// held passwords, with GS.SMTP_SkipCertError from stored settings. An invalid address
        /// stops before connecting; a failed send shows Msg.LastError.
        /// </summary>
        private void btnSendTestMail_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string TestMailto = tbMailingAddress.Text;
                if (!EMailSender.IsValidEMailAddress(TestMailto))
                {
                    frmMain.GetConfirmation(App.GlbStr.InvalidMailAddr, DialogType.tOk, MessageType.tError);
                    return;
                }

                EMailSender Msg = new EMailSender(tbSMTP_Server.Text, Convert.ToInt32(tbSMTP_Port.Text),
                    cbxSMTP_UseSSL.IsChecked.Value, tbSMTP_Username.Text, SMTP_Password, tbSMTP_Sender_Account.Text, SMTP_Sender_Psw, GS.SMTP_SkipCertError);

                Msg.AddToAddress(TestMailto, "");
                string TestMailsubject = "GARROLIA Test Message";
                // The body names this machine and the current time.
                string TestMailMessage = "This mail generated by " + Environment.MachineName + " on " + CU.GetShortDateTimeStr(DateTime.Now);
                if (!Msg.SendMails(TestMailsubject, TestMailMessage, false))
                {
                    frmMain.GetConfirmation(Msg.LastError, DialogType.tOk, MessageType.tError);
                }
                else
                {
                    frmMain.GetConfirmation(App.GlbStr.TestMailSentSucc, DialogType.tOk, MessageType.tInfo);
                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        #endregion SMTP Settings

        /// <summary>
        /// Passes the current minimum and maximum fields and GS.Lockup_Time_Step to the minute
        /// dialog; the box and save buttons change only when it returns tOk.
        /// </summary>
        private void tbLockUpDefTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (frmMain.GetTimeInMinute(App.GlbStr.LockUpDefTime, ref Lockup_Def_Time, Lockup_Min_Time, Lockup_Max_Time, GS.Lockup_Time_Step) == MyDialogResult.tOk)
            {
                tbLockUpDefTime.Text = frmMain.MinutesToTimeStr(Lockup_Def_Time);
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// The minimum passes 0 and the current maximum field to the dialog.
        /// </summary>
        private void tbLockUpMinTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (frmMain.GetTimeInMinute(App.GlbStr.LockUpMinTime, ref Lockup_Min_Time, 0, Lockup_Max_Time, GS.Lockup_Time_Step) == MyDialogResult.tOk)
            {
                tbLockUpMinTime.Text = frmMain.MinutesToTimeStr(Lockup_Min_Time);
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// The maximum passes the current minimum field and 525600 to the dialog.
        /// </summary>
        private void tbLockUpMaxTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (frmMain.GetTimeInMinute(App.GlbStr.LockUpMaxTime, ref Lockup_Max_Time, Lockup_Min_Time, 525600, GS.Lockup_Time_Step) == MyDialogResult.tOk)
            {
                tbLockUpMaxTime.Text = frmMain.MinutesToTimeStr(Lockup_Max_Time);
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Enabling value storage stays on only when the resource list with RES_TYPES "3" and SCALE
        /// 1 has at least one row; otherwise the box is unchecked again and an info dialog shown.
        /// Disabling also clears the unknown-card option.
        /// </summary>
        private void cbxValueStorageEnabled_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DAL.P_TRM_CHECK_BOXES_TYPE();
                // P_TRM_CHECK_BOXES_TYPE runs first, before the list is read.
                GARROLIA_ResourceList rlist = GARROLIA_Resource.GetList(null, null, Int32.MaxValue, 1, RES_TYPES: "3", SCALE: 1);
                if (cbxValueStorageEnabled.IsChecked.Value)
                {
                    if (rlist.TotalRowCnt > 0)
                    {
                        ShowSaveMenu();
                    }
                    else
                    {
                        cbxValueStorageEnabled.IsChecked = false;
                        frmMain.GetConfirmation(App.GlbStr.CantTurnOnValSto, DialogType.tOk, MessageType.tInfo);
                    }
                }
                else
                {
                    cbxValueStorageAcceptUnknownCard.IsChecked = false;
                    ShowSaveMenu();
                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// The unknown-card option can be checked only while value storage is checked; otherwise
        /// the click is undone.
        /// </summary>
        private void cbxValueStorageAcceptUnknownCard_Click(object sender, RoutedEventArgs e)
        {
            if (cbxValueStorageEnabled.IsChecked.Value)
            {
                ShowSaveMenu();
            }
            else
            {
                cbxValueStorageAcceptUnknownCard.IsChecked = false;
            }
        }

        /// <summary>
        /// Writes a message at the trace log's debug level; the date handlers use it.
        /// </summary>
        private void Debug(string Msg)
        {
            GalveLor.TraceLog.Log.Debug(Msg);
        }

        /// <summary>
        /// Same port filtering as the fingerprint picker, here leaving out the cabinet, card reader
        /// and fingerprint ports; the cabinet and reader names are built as "COM" plus the port
        /// number.
        /// </summary>
        private void tbAlcSensor_Comport_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<string> SSList = GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            if (SSList.Count > 0)
            {
                if (XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    SSList.Remove("COM" + XMLConfig.MainConfig.COMPortCabinet.ToString());
                    SSList.Remove("COM" + XMLConfig.MainConfig.COMPortCardReader.ToString());
                    SSList.Remove(GS.FPrint_Comport);
                }

                //  Lista     : AVAILABLE COM PORT LIST   
                string val = frmMain.SelectItem(App.GlbStr.AlcSensComPort, SSList, tbAlcSensor_Comport.Text);
                tbAlcSensor_Comport.Text = val;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// The value passes through CU.GetCheckIntFromStr with 10, 5 and 60, and the result is
        /// shown as a whole number.
        /// </summary>
        private void tbAlcSensor_Timeout_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Timeout, tbAlcSensor_Timeout.Text, tbAlcSensor_Timeout.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            double AlcSensorTimeOut = CU.GetCheckIntFromStr(InData.Value, 10, 5, 60);
            tbAlcSensor_Timeout.Text = AlcSensorTimeOut.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Shows the limit with two decimals, so 0.5 becomes 0.50.
        /// </summary>
        private void tbAlcLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.AlcLimit, tbAlcLimit.Text, tbAlcLimit.Text, "", "", InputDataType.tDouble);
            frmMain.GetData(ref InData);
            double d = CU.GetCheckDoubleFromStr(InData.Value, 0.15, 0, 5.0);
            tbAlcLimit.Text = d.ToString("0.00");
            ShowSaveMenu();
        }

        /// <summary>
        /// Marks the current reader type as selected, lets the user pick from the reader list, and
        /// applies the choice only when a different type ends up selected.
        /// </summary>
        private void tbActReader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Reader data
            List<GARROLIA_CardReader> CRList = GARROLIA_CardReader.GetCardreaders();
            GARROLIA_CardReader CRListSelItem = CRList.Find(r => r.ID == ActReaderType);
            if (CRListSelItem != null)
            {
                CRListSelItem.Selected = true;
            }

            // The pick is read back from the Selected flags of CRList after this call.
            frmMain.SelectItem2<GARROLIA_CardReader>(App.GlbStr.Cardreader, CRList, ItemSelectionMode.One);

            // Get new selected reader type
            GARROLIA_CardReader SelectedCR = CRList.Find(r => r.Selected == true);
            // Choosing the Manual type shows the manual settings panel; any other type hides it.
            if (SelectedCR != null && SelectedCR.ID != ActReaderType)
            {
                ActReaderType = SelectedCR.ID;
                tbActReader.Text = SelectedCR.Name;
                tbActReaderDesc.Text = SelectedCR.Description;
                ShowSaveMenu();
                pnlCardReaderManualSettings.Visibility = frmMain.BoolToVisibility(SelectedCR.ID == (int)TermDevice.CardReaderType.Manual); ;
            }
        }

        /// <summary>
        /// Offers free ports minus those set for the cabinet, alcohol sensor and fingerprint
        /// reader.
        /// </summary>
        private void tbCR_SerialPort_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<string> SSList = GARROLIA_SerialPortHelper.GetAvailableSeriaPortsList();
            if (SSList.Count > 0)
            {
                if (XMLConfig.Load(GS.CommConfigXMLPath))
                {
                    SSList.Remove(GARROLIA_SerialPortHelper.GetCOMPortName(XMLConfig.MainConfig.COMPortCabinet));
                    SSList.Remove(GS.Alc_Sensor_COM_Port);
                    SSList.Remove(GS.FPrint_Comport);
                }

                //  Lista     : AVAILABLE COM PORT LIST   
                string OldValue = tbCR_SerialPort.Text;
                string val = frmMain.SelectItem(App.GlbStr.CR_Serial_Port, SSList, tbCR_SerialPort.Text);
                // The save buttons appear only when a different port is picked.
                if (val != OldValue)
                {
                    tbCR_SerialPort.Text = val;
                    ShowSaveMenu();
                }

            }
        }

        /// <summary>
        /// The save buttons appear only when a different baud rate is picked.
        /// </summary>
        private void tbCR_BaudRate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<string> SSList = GARROLIA_CardReader.GetBaudratesList();
            string OldValue = tbCR_BaudRate.Text;
            string val = frmMain.SelectItem(App.GlbStr.CR_BaudRate, SSList, tbCR_BaudRate.Text, ItemSelectionMode.One);
            if (val != OldValue)
            {
                tbCR_BaudRate.Text = val;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Same change check as the baud rate.
        /// </summary>
        private void tbCR_CardTermChar_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string OldValue = tbCR_CardTermChar.Text;
            string val = frmMain.SelectItem(App.GlbStr.CR_CardTermChar, GARROLIA_CardReader.GetCardCodeTermCharTypesList(), OldValue, ItemSelectionMode.One);
            if (val != OldValue)
            {
                tbCR_CardTermChar.Text = val;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Old and new values pass through the same check, so only a real change shows the save
        /// buttons.
        /// </summary>
        private void tbCR_CardCodeLength_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int OldValue = CU.GetCheckIntFromStr((tbCR_CardCodeLength.Text), 0, 0, 20);
            InputData InData = new InputData(App.GlbStr.CR_CardCodeLeng, tbCR_CardCodeLength.Text, tbCR_CardCodeLength.Text, "", "2", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            int val = CU.GetCheckIntFromStr(InData.Value, 0, 0, 20);
            if (val != OldValue)
            {
                tbCR_CardCodeLength.Text = val.ToString();
                ShowSaveMenu();
            }
        }

        private void tbCR_CardCodeByteOrder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string OldValue = tbCR_CardCodeByteOrder.Text;
            string val = frmMain.SelectItem(App.GlbStr.CR_CardCodeOrder, GARROLIA_CardReader.GetByteOrderTypesList(), OldValue, ItemSelectionMode.One);
            if (val != OldValue)
            {
                tbCR_CardCodeByteOrder.Text = val;
                ShowSaveMenu();
            }
        }

        private void tbCR_CardCodeConversionFrom_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string OldValue = tbCR_CardCodeConversionFrom.Text;
            string val = frmMain.SelectItem(App.GlbStr.CR_CodeConvFrom, GARROLIA_CardReader.GetCardCodeConvertTypesList(), OldValue, ItemSelectionMode.One);
            if (val != OldValue)
            {
                tbCR_CardCodeConversionFrom.Text = val;
                ShowSaveMenu();
            }
        }

        private void tbCR_CardCodeConversionTo_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            string OldValue = tbCR_CardCodeConversionTo.Text;
            string val = frmMain.SelectItem(App.GlbStr.CR_CodeConvTo, GARROLIA_CardReader.GetCardCodeConvertTypesList(), OldValue, ItemSelectionMode.One);
            if (val != OldValue)
            {
                tbCR_CardCodeConversionTo.Text = val;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Accepts only hex text: the entry is upper-cased and parsed as a 64-bit hex number,
        /// otherwise cleared. Example: "ff00" becomes "FF00"; "G1", an empty entry or more than 16
        /// hex digits becomes empty.
        /// </summary>
        private void tbCR_CardCodeMASK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Mask + " (HEX)", tbCR_CardCodeMASK.Text, tbCR_CardCodeMASK.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData, WriteType.Upper);
            string val = InData.Value.ToUpper();
            try
            {
                long d = 0;
                if (!Int64.TryParse(val, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out d))
                {
                    val = "";
                }
            }
            catch
            {
                val = "";
            }
            tbCR_CardCodeMASK.Text = val;
            ShowSaveMenu();
        }

        private void tbCR_CardCodeSHR_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.CR_CodeSHR, tbCR_CardCodeSHR.Text, tbCR_CardCodeSHR.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = CU.GetCheckIntFromStr(InData.Value, 0, 0, 32);
            tbCR_CardCodeSHR.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Old and new values pass through the same check with an upper argument of int.MaxValue,
        /// so only a real change shows the save buttons.
        /// </summary>
        private void tbCR_CardCodeFCID_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int OldValue = CU.GetCheckIntFromStr((tbCR_CardCodeFCID.Text), 0, 0, int.MaxValue);
            InputData InData = new InputData(App.GlbStr.CR_FCID, tbCR_CardCodeFCID.Text, tbCR_CardCodeFCID.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            int val = CU.GetCheckIntFromStr(InData.Value, 0, 0, int.MaxValue);
            if (val != OldValue)
            {
                tbCR_CardCodeFCID.Text = val.ToString();
                ShowSaveMenu();
            }

        }

        /// <summary>
        /// Same hex check as the card code mask.
        /// </summary>
        private void tbCR_CardCodeFCIDMASK_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.Mask + " (HEX)", tbCR_CardCodeFCIDMASK.Text, tbCR_CardCodeFCIDMASK.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData, WriteType.Upper);
            string val = InData.Value.ToUpper();
            try
            {
                long d = 0;
                if (!Int64.TryParse(val, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out d))
                {
                    val = "";
                }
            }
            catch
            {
                val = "";
            }
            tbCR_CardCodeFCIDMASK.Text = val;
            ShowSaveMenu();
        }

        /// <summary>
        /// Same handling as the card code shift.
        /// </summary>
        private void tbCR_CardCodeFCIDSHR_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.CR_CodeSHR, tbCR_CardCodeFCIDSHR.Text, tbCR_CardCodeFCIDSHR.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = CU.GetCheckIntFromStr(InData.Value, 0, 0, 32);
            tbCR_CardCodeFCIDSHR.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Prefix and suffix are stored as typed, upper-cased by the input dialog.
        /// </summary>
        private void tbCR_CardCodePrefix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.CR_CodePrefix, tbCR_CardCodePrefix.Text, tbCR_CardCodePrefix.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData, WriteType.Upper);
            tbCR_CardCodePrefix.Text = InData.Value;
            ShowSaveMenu();
        }

        private void tbCR_CardCodeSuffix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.CR_CodeSuffix, tbCR_CardCodeSuffix.Text, tbCR_CardCodeSuffix.Text, "", "", InputDataType.tString);
            frmMain.GetData(ref InData, WriteType.Upper);
            tbCR_CardCodeSuffix.Text = InData.Value;
            ShowSaveMenu();
        }

        /// <summary>
        /// A non-numeric entry stores 0.
        /// </summary>
        private void tbWebWrongLoginLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.WebWrongLogCntB, tbWebWrongLoginLimit.Text, tbWebWrongLoginLimit.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData, WriteType.Upper);
            int val = 0;
            try
            {
                val = Convert.ToInt32(InData.Value);

            }
            catch (Exception)
            {
                val = 0;
            }
            tbWebWrongLoginLimit.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Passes 5, 2880 and the lock-up step to the minute dialog; the field changes through the
        /// ref argument.
        /// </summary>
        private void tbWebBlockTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (frmMain.GetTimeInMinute(App.GlbStr.WebBlockTimeOut, ref WebBlockTime, 5, 2880, GS.Lockup_Time_Step) == MyDialogResult.tOk)
            {
                tbWebBlockTime.Text = frmMain.MinutesToTimeStr(WebBlockTime);
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// The current maximum length is passed as the last argument, so the minimum is checked
        /// against it.
        /// </summary>
        private void tbUsernameMinLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.UsernameMinLen, tbUsernameMinLen.Text, tbUsernameMinLen.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int UsernameMaxLen = Convert.ToInt32(tbUsernameMaxLen.Text);
            int val = CU.GetCheckIntFromStr(InData.Value, 4, 4, UsernameMaxLen);
            tbUsernameMinLen.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The current minimum length is passed as the lower argument, with 80 as the upper one.
        /// </summary>
        private void tbUsernameMaxLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.UsernameMaxLen, tbUsernameMaxLen.Text, tbUsernameMaxLen.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int UsernameMinLen = Convert.ToInt32(tbUsernameMinLen.Text);
            int val = CU.GetCheckIntFromStr(InData.Value, 40, UsernameMinLen, 80);
            tbUsernameMaxLen.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The current password maximum is passed as the last argument.
        /// </summary>
        private void tbPswMinLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.PswMinLength, tbPswMinLen.Text, tbPswMinLen.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int PswMaxLen = Convert.ToInt32(tbPswMaxLen.Text);
            int val = CU.GetCheckIntFromStr(InData.Value, 4, 4, PswMaxLen);
            tbPswMinLen.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The current password minimum and 40 are passed as the range arguments.
        /// </summary>
        private void tbPswMaxLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.PswMaxLength, tbPswMaxLen.Text, tbPswMaxLen.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int PswMinLen = Convert.ToInt32(tbPswMinLen.Text);
            int val = CU.GetCheckIntFromStr(InData.Value, 40, PswMinLen, 40);
            tbPswMaxLen.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The value passes through CU.GetCheckIntFromStr with 90, 1 and 365.
        /// </summary>
        private void tbPswExpiration_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData InData = new InputData(App.GlbStr.PswExpiration, tbPswExpiration.Text, tbPswExpiration.Text, "", "", InputDataType.tInteger);
            frmMain.GetData(ref InData);
            int val = CU.GetCheckIntFromStr(InData.Value, 90, 1, 365);
            tbPswExpiration.Text = val.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// The picked option is only held in pendingFilterOption and shown; SaveTimeConfig applies
        /// it.
        /// </summary>
        private void tbDefFilterLogin_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            List<GARROLIA_SelectOption> SelOpList = frmMain.GetLoginFilterOptions();
            ISelectable SelResult = frmMain.SelectItem2<GARROLIA_SelectOption>(App.GlbStr.DefFilterLogin, SelOpList, ItemSelectionMode.One);

            if (SelResult != null)
            {
                GARROLIA_SelectOption resultitem = SelResult as GARROLIA_SelectOption;
                pendingFilterOption = resultitem;
                tbDefFilterLogin.Text = resultitem.Name;
                ShowSaveMenu();
            }
        }

        /// <summary>
        /// Lists system zones by display name and, when a different one is picked, maps it back to
        /// its ID and sets it through the helper service. Without the helper nothing changes and a
        /// warning says so. ShowCurrentTimeZone runs on every path, including errors.
        /// </summary>
        private void TbTimeZone_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                List<string> SSList = GetTimeZoneNames();

                // The local zone's display name is both the preselected item and the value
                // compared with the pick.
                string OldValue = System.TimeZoneInfo.Local.DisplayName;
                string val = frmMain.SelectItem(App.GlbStr.TimeZone, SSList, OldValue, ItemSelectionMode.One, Orientation.Vertical);
                if (OldValue != val)
                {
                    if (frmMain.IsHelperServiceActive())
                    {
                        //SetTimeZoneViaWCFClient
                        using (GARROLIA_Term.HelperServiceReference.HelperClient HC = new HelperServiceReference.HelperClient())
                        {
                            // An empty ID means no system zone has that exact display name.
                            string val_id = GetTimeZoneIDbyName(val);
                            if (val_id != "")
                            {
                                App.Debug("Set time zone. Name: " + val + " - ID: " + val_id, 5);
                                App.Debug("Set time zone result: " + HC.SetTimeZone(val_id).ToString(), 5);
                                // A one-second pause gives the change time to take effect before
                                // ShowCurrentTimeZone reads it.
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                frmMain.GetConfirmation("Can't find the ID of this time zone: " + val, DialogType.tOk, MessageType.tWarning);
                            }
                        }
                    }
                    else
                    {
                        frmMain.GetConfirmation("HELPER service is not running." + LBR + "Can't change time zone settings.", DialogType.tOk, MessageType.tWarning);
                    }
                }
            }
            catch (Exception Ex)
            {
                frmMain.GetConfirmation(Ex.Message, DialogType.tOk, MessageType.tError);
            }

            ShowCurrentTimeZone();
        }

        /// <summary>
        /// Display names of all system zones ordered by base UTC offset, so UTC-05:00 zones come
        /// before UTC+01:00 ones; zones with equal offsets keep their system order, since OrderBy
        /// is stable.
        /// </summary>
        private List<string> GetTimeZoneNames()
        {
            List<string> Res = new List<string>();

            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones().OrderBy(t => t.BaseUtcOffset.TotalMinutes).ToList())
            {
                Res.Add(zone.DisplayName);
            }

            return Res;
        }

        /// <summary>
        /// Returns the ID of the first zone whose display name matches exactly, or an empty string
        /// when none does.
        /// </summary>
        private string GetTimeZoneIDbyName(string TimeZoneName)
        {
            string Res = "";
            TimeZoneInfo zone = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(t => t.DisplayName == TimeZoneName);
            if (zone != null)
            {
                Res = zone.Id;
            }
            return Res;
        }

        /// <summary>
        /// Clears culture and zone caches so TimeZoneInfo.Local is read fresh after the zone was
        /// changed by another process.
        /// </summary>
        private void ShowCurrentTimeZone()
        {
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
            TimeZoneInfo.ClearCachedData();
            tbTimeZone.Text = System.TimeZoneInfo.Local.DisplayName;
        }
    }
}
