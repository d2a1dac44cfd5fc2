/*
 * Shows the security settings held in GS and lets an operator edit them on a touch-style page.
 * Page_Loaded copies the GS values into text boxes and check boxes. Each tap handler opens an
 * input dialog, checks or clamps the result, writes it back to the box and swaps the menu panel
 * for the Save/Cancel panel. Save copies every box back into GS and persists it, then logs a
 * before/after snapshot when admin logging is on. Cancel reloads from GS so that edits nobody
 * saved are thrown away.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using EVLELOR;
using System.Windows.Threading;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceProcess;
using System.Reactive.Linq;
using System.Linq.Expressions;
using System.Windows.Interop;
namespace GARROLIA_Term
{
    /// <summary>
    /// pageSecuritySetup.xaml 的互動邏輯
    /// </summary>
    public partial class pageSecuritySetup : Page
    {
        private enum PanelType
        {
            Date = 1,
            Cardreader = 2,
            Blocks = 3,
            Timing = 4,
            Security = 5,
            SMTP = 6
        }
        String LBR = Environment.NewLine;
        int ReservedWeightLimitGram;
        int WebBlockTime;
        /// <summary>
        /// Bound as the DataContext of pnlSecurity, so its Vis_ServiceMode value controls which
        /// controls show there.
        /// </summary>
        GARROLIA_Term.Common.SysStateProps sysprops = new GARROLIA_Term.Common.SysStateProps();
        /// <summary>
        /// Sets the service-mode visibility before the DataContext is assigned, so the bound
        /// controls get the right state as soon as binding starts.
        /// </summary>
        public pageSecuritySetup()
        {
            InitializeComponent();
            if (GS.ServiceMode)
                sysprops.Vis_ServiceMode = Visibility.Visible;
            pnlSecurity.DataContext = sysprops;
            // The XML interface button follows the same GS.ServiceMode flag as the bound controls,
            // but it is set directly rather than through binding.
            btnXMLInterface.Visibility = frmMain.BoolToVisibility(GS.ServiceMode);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.SystemMenu);
        }
       
        /// <summary>
        /// Runs on every load, so coming back to this page always shows the stored GS values rather
        /// than leftover edits.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.SecuritySetup);
            LoadSecurityConfig();
        }
        
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        
        /// <summary>
        /// Calls GS.LoadSecurityConfig first, so the boxes mirror the stored configuration and not
        /// earlier in-memory changes; btnCancel_Click relies on this to undo edits.
        /// </summary>
        private void LoadSecurityConfig()
        {
            GS.LoadSecurityConfig();
            tbAC_PFX_LEN.Text = GS.AccessCodePrefixLength.ToString();
            tbAC_MIN_LEN.Text = GS.AccessCodeMinLength.ToString();
            tbAC_MAX_LEN.Text = GS.AccessCodeMaxLength.ToString();
            cbxCancreatefixcode.IsChecked = GS.AdminCanCreateFixCode;
            cbxShow_CardID.IsChecked = GS.Show_CardID;


            cbxPlaySoundOnError.IsChecked = GS.PlaySoundOnError;
            tbDefPINCode.Text = (GS.DefPINCode);

            tbMessageOnError.Text = GS.ShowMessageOnError;

            // The reserved weight limit has no control on this page; it is kept in a field only so
            // that SaveSecurityConfig can write the loaded value back unchanged.
            ReservedWeightLimitGram = GS.Reserved_weight_limit;
            tbWrongLoginLimit.Text = GS.WrongLoginLimit.ToString();
            tbResetWrongLoginCnt.Text = GS.ResetWrongLoginCntSec.ToString();
            tbWebWrongLoginLimit.Text = GS.WebWrongLoginLimit.ToString();
            // The block time is kept as whole minutes in WebBlockTime, because the box shows a
            // formatted time string that is not parsed back when saving.
            WebBlockTime = GS.WebBlockIPTime;
            tbWebBlockTime.Text = frmMain.MinutesToTimeStr(WebBlockTime);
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

            tbAccessCodeExpDays.Text = GS.Access_Code_Exp_Days.ToString();
            cbxAccessCodeCanNeverExpire.IsChecked = GS.Access_Code_Can_Never_Expire;
            tbACExpAlertTiming.Text = GS.Access_Code_Exp_Alert_Timing.ToString();
        }
       
        /// <summary>
        /// Returns 1 after a successful save and 0 when validation fails or anything throws;
        /// btnSave_Click uses this to decide whether to leave the Save panel open. A box that does
        /// not parse as an integer makes Convert.ToInt32 throw, and its message is shown in an
        /// error dialog.
        /// </summary>
        private int SaveSecurityConfig()
        {
            int saveResult = 0;
            try
            {
                // Takes a snapshot before any GS property is changed, so the admin log can compare
                // it with the state after saving.
                GARROLIA_Obj_Overview prebefchange = GS.GetSecurityOverview();
                int minv = Convert.ToInt32(tbAC_MIN_LEN.Text);
                int maxv = Convert.ToInt32(tbAC_MAX_LEN.Text);
                // Only the access-code length pair is cross-checked here. For example, min 6 and
                // max 4 shows ACLenMinMaxError and returns 0 before any GS value is assigned.
                if (maxv < minv)
                {
                    frmMain.GetConfirmation(App.GlbStr.ACLenMinMaxError, DialogType.tOk, MessageType.tError);
                    return saveResult;
                }
                GS.AccessCodePrefixLength = Convert.ToInt32(tbAC_PFX_LEN.Text);
                GS.AccessCodeMinLength = Convert.ToInt32(tbAC_MIN_LEN.Text);
                GS.AccessCodeMaxLength = Convert.ToInt32(tbAC_MAX_LEN.Text);
                GS.Access_Code_Exp_Days = Convert.ToInt32(tbAccessCodeExpDays.Text);
                GS.Access_Code_Can_Never_Expire = (bool)cbxAccessCodeCanNeverExpire.IsChecked;
                GS.Access_Code_Exp_Alert_Timing = Convert.ToInt32(tbACExpAlertTiming.Text);
                GS.AdminCanCreateFixCode = cbxCancreatefixcode.IsChecked.Value;
                GS.Show_CardID = cbxShow_CardID.IsChecked.Value;
                GS.PlaySoundOnError = cbxPlaySoundOnError.IsChecked.Value;
                GS.DefPINCode = tbDefPINCode.Text;
                GS.ShowMessageOnError = tbMessageOnError.Text;

                // Written back from the field filled at load time, so this save leaves the value
                // as it was.
                GS.Reserved_weight_limit = ReservedWeightLimitGram;
                GS.WrongLoginLimit = Convert.ToInt32(tbWrongLoginLimit.Text);
                GS.ResetWrongLoginCntSec = Convert.ToInt32(tbResetWrongLoginCnt.Text);
                // Uses the minute count held in WebBlockTime, not the formatted text in
                // tbWebBlockTime.
                GS.WebBlockIPTime = WebBlockTime;
                GS.WebWrongLoginLimit = Convert.ToInt32(tbWebWrongLoginLimit.Text);
                GS.WebCabinetControl = (bool)cbxWebCabinetControl.IsChecked;
                GS.Web_Login_Username_Psw = (bool)cbxWebLoginUserPsw.IsChecked;
                GS.Username_Min_Len = Convert.ToInt32(tbUsernameMinLen.Text);
                GS.Username_Max_Len = Convert.ToInt32(tbUsernameMaxLen.Text);
                GS.User_Psw_Min_Len = Convert.ToInt32(tbPswMinLen.Text);
                GS.User_Psw_Max_Len = Convert.ToInt32(tbPswMaxLen.Text);
                GS.User_Psw_Exp_Days = Convert.ToInt32(tbPswExpiration.Text);
                GS.User_Psw_Can_Never_Expire = (bool)cbxPswCanNeverExpire.IsChecked;
                GS.User_Psw_Must_Low_Up_Char = (bool)cbxPswMustCntLowUpChars.IsChecked;
                GS.User_Psw_Must_Number = (bool)cbxPswMustCntNumber.IsChecked;
                GS.User_Psw_Must_Spec_Char = (bool)cbxPswMustCntSymbol.IsChecked;
                GS.DisableUserLogin = (bool)cbxDisableUserLogin.IsChecked;

                // Persists only after every GS property has been assigned; saveResult becomes 1
                // only once this call returns without throwing.
                GS.SaveSecurityConfig(App.LoggedUser);
                saveResult = 1;
                // The second snapshot reflects the values just saved. The two snapshots go to the
                // admin operation log only when GS.AdminOperLog is set.
                GARROLIA_Obj_Overview changedByThisCnf = GS.GetSecurityOverview();
                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(prebefchange, changedByThisCnf, App.LoggedUser);
                }
                // The sensor is re-initialised after each successful save, so it picks up the new
                // settings without a restart.
                frmMain.InitAlcSensor();
                return saveResult;
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
                return saveResult;
            }
        }
      
        /// <summary>
        /// Called by every edit handler; it hides the normal menu and shows Save/Cancel, so leaving
        /// needs one of the two buttons.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reloading from GS puts back every box changed since the last save before the menu panel
        /// returns.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            LoadSecurityConfig();
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// On failure the Save panel stays visible, so the operator can correct the value and try
        /// again.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            int rvSave = SaveSecurityConfig();
            if (rvSave != 0)
            {
                pnlSave.Visibility = Visibility.Collapsed;
                pnlMenu.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Each tap handler follows the same steps: open the input dialog with the current text,
        /// limit or parse the returned value, write it back to the box, then show the Save panel.
        /// </summary>
        private void tbAC_PFX_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.AC_PFX_LEN, tbAC_PFX_LEN.Text,
                                             tbAC_PFX_LEN.Text, "1", "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // The returned text is passed through frmMain.GetIntFromString with fixed bounds, so
            // the box always holds an integer string.
            int tmp = frmMain.GetIntFromString(curdata.Value, 0, 4, 2);
            tbAC_PFX_LEN.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbAC_MIN_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.AC_MIN_LEN, tbAC_MIN_LEN.Text,
                                             tbAC_MIN_LEN.Text, "1", "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // Min and max use the same fixed bounds each, with no check between them here;
            // SaveSecurityConfig rejects a max below the min.
            int tmp = frmMain.GetIntFromString(curdata.Value, 1, 8, 1);
            tbAC_MIN_LEN.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbAC_MAX_LEN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.AC_MAX_LEN, tbAC_MAX_LEN.Text,
                                             tbAC_MAX_LEN.Text, "1", "2", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            int tmp = frmMain.GetIntFromString(curdata.Value, 1, 8, 1);
            tbAC_MAX_LEN.Text = tmp.ToString();
            ShowSaveMenu();
        }
      

        /// <summary>
        /// The PIN text is stored as entered, with no numeric conversion or clamping on this page.
        /// </summary>
        private void tbDefPINCode_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.DefPINCode, tbDefPINCode.Text,
                                              tbDefPINCode.Text, "0", "6", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            tbDefPINCode.Text = curdata.Value;
            ShowSaveMenu();
        }

        private void tbMessageOnError_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.MessageOnError, tbMessageOnError.Text,
                                              tbMessageOnError.Text, "", "", InputDataType.tString, "", true);
            // WriteType.FirstIsUpper is passed for the free-text error message; the text returned
            // is stored as it is.
            frmMain.GetData(ref curdata, WriteType.FirstIsUpper);
            tbMessageOnError.Text = curdata.Value;
            ShowSaveMenu();
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        private void tbWrongLoginLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.WrongLoginCntBef, tbWrongLoginLimit.Text,
                                              tbWrongLoginLimit.Text, "", "1", InputDataType.tInteger, "", true);
            // Input that Convert.ToInt32 rejects, such as "abc" or an empty string, is caught and
            // stored as 0, so the box always holds a number that SaveSecurityConfig can parse.
            frmMain.GetData(ref curdata, WriteType.Upper);
            int cnt = 0;
            try { cnt = Convert.ToInt32(curdata.Value); }
            catch (Exception) { cnt = 0; }
            tbWrongLoginLimit.Text = cnt.ToString();
            ShowSaveMenu();
        }

        private void tbResetWrongLoginCnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The label gets "(sec)" added to it, since the value is a number of seconds.
            InputData curdata = new InputData(App.GlbStr.ResetWrLoginCntr + "(sec)", tbResetWrongLoginCnt.Text,
                                              tbResetWrongLoginCnt.Text, "", "4", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata, WriteType.Upper);
            int cnt = 0;
            try { cnt = Convert.ToInt32(curdata.Value); }
            catch (Exception) { cnt = 0; }
            tbResetWrongLoginCnt.Text = cnt.ToString();
            ShowSaveMenu();
        }
        
        private void tbWebWrongLoginLimit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Parsed and defaulted to 0 the same way as the local wrong-login limit, so text that
            // cannot be converted becomes 0.
            InputData curdata = new InputData(App.GlbStr.WebWrongLogCntB, tbWebWrongLoginLimit.Text,
                                              tbWebWrongLoginLimit.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata, WriteType.Upper);
            int cnt = 0;
            try { cnt = Convert.ToInt32(curdata.Value); }
            catch (Exception) { cnt = 0; }
            tbWebWrongLoginLimit.Text = cnt.ToString();
            ShowSaveMenu();
        }

        private void tbWebBlockTime_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The dialog edits WebBlockTime by reference between 5 and 60 * 48 = 2880 minutes,
            // stepping by GS.Lockup_Time_Step. The box and the Save panel are updated only when
            // the dialog returns tOk.
            if (frmMain.GetTimeInMinute(App.GlbStr.WebBlockTimeOut, ref WebBlockTime, 5, 60 * 48, GS.Lockup_Time_Step) == MyDialogResult.tOk)
            {
                tbWebBlockTime.Text = frmMain.MinutesToTimeStr(WebBlockTime);
                ShowSaveMenu();
            }
        }

        private void tbUsernameMinLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.UsernameMinLen, tbUsernameMinLen.Text,
                                             tbUsernameMinLen.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // The current max box is read so the new minimum can be checked against it; this parse
            // succeeds because every handler writes an integer string into that box.
            int maxlen = Convert.ToInt32(tbUsernameMaxLen.Text);
            // The max length is passed as the last argument, tying the minimum to the maximum now
            // set.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 4, 4, maxlen);
            tbUsernameMinLen.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbUsernameMaxLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.UsernameMaxLen, tbUsernameMaxLen.Text,
                                              tbUsernameMaxLen.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            int minlen = Convert.ToInt32(tbUsernameMinLen.Text);
            // The mirror of the minimum handler: the current minimum is passed as a bound together
            // with 80, keeping the pair ordered.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 40, minlen, 80);
            tbUsernameMaxLen.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbPswMinLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.PswMinLength, tbPswMinLen.Text,
                                             tbPswMinLen.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            int maxlen = Convert.ToInt32(tbPswMaxLen.Text);
            // Uses the same 4, 4 and current-max arguments as the username minimum.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 4, 4, maxlen);
            tbPswMinLen.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbPswMaxLen_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.PswMaxLength, tbPswMaxLen.Text,
                                              tbPswMaxLen.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            int minlen = Convert.ToInt32(tbPswMinLen.Text);
            // The bound here is 40, not the 80 used for usernames, and the current password
            // minimum is passed as the lower bound.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 40, minlen, 40);
            tbPswMaxLen.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbPswExpiration_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.PswExpiration, tbPswExpiration.Text,
                                                                 tbPswExpiration.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // The expiry in days is checked with the arguments 90, 1 and 365.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 90, 1, 365);
            tbPswExpiration.Text = tmp.ToString();
            ShowSaveMenu();
        }

        /// <summary>
        /// Leaves the page without saving; the button is only visible in service mode, as set in
        /// the constructor.
        /// </summary>
        private void btnXMLInterface_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.XMLITFSetup);
        }

        private void tbACExpAlertTiming_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.ACExpAlertTiming, tbACExpAlertTiming.Text,
                                              tbACExpAlertTiming.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // Checked with the arguments 0, 0 and 10, so 0 is an accepted value here.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 0, 0, 10);
            tbACExpAlertTiming.Text = tmp.ToString();
            ShowSaveMenu();
        }

        private void tbAccessCodeExpDays_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData curdata = new InputData(App.GlbStr.ACExpiration, tbAccessCodeExpDays.Text,
                                              tbAccessCodeExpDays.Text, "", "", InputDataType.tInteger, "", true);
            frmMain.GetData(ref curdata);
            // Accepts values up to 365 days, with 0 allowed, as the alert-timing field above does.
            int tmp = CU.GetCheckIntFromStr(curdata.Value, 0, 0, 365);
            tbAccessCodeExpDays.Text = tmp.ToString();
            ShowSaveMenu();
        }
    }
}
