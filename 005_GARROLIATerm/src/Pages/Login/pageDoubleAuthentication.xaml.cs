/*
 * Runs the second-person check that must pass before the logged-in user's resources marked for
 * double identification can be opened. A second user keys a code or presents a card. Startlogin
 * then leads to a temporary-code change, a PIN prompt, or ContinueLogin, which adds an optional
 * fingerprint check before LoginSuccess. While the PIN prompt is open, WaitPINCode sends the next
 * Enter to CheckPINCode. LoginSuccess deselects resources the second user lacks and records the
 * login through DAL. A one-second DispatcherTimer counts down the info-message timeout and the
 * inactivity logout, and every failure path ends in OperatorLogout.
 */
using EVLELOR;
using GARROLIA_Term.ViewModels.Pages.Login;
using GalveLor;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaction logic for pageDoubleAuthentication.xaml
    /// </summary>
    public partial class pageDoubleAuthentication : Page
    {
        readonly DoubleAuthenticationViewModel dataContext;
        /// <summary>
        /// Ticks once a second, so ShowInfoTimeOut and LogoutCnt are both counted in seconds.
        /// </summary>
        private DispatcherTimer DB_Pool_Timer;
        DoubleAnimation ShowAnim = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
        DoubleAnimation ShowAnimSlow = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(2500)));

        /// <summary>
        /// Passed to Dispatcher.Invoke at Render priority so pending rendering runs before a
        /// blocking call.
        /// </summary>
        Action EmptyDelegate = delegate () { };
        string LBR = Environment.NewLine;
        /// <summary>
        /// Seconds left before OperatorLogout; zero means the countdown is stopped, because the
        /// tick only decrements positive values.
        /// </summary>
        int LogoutCnt;
        /// <summary>
        /// Set once a code or card is accepted and a PIN is required, so the next Enter checks the
        /// PIN instead of starting a new login.
        /// </summary>
        bool WaitPINCode;
        /// <summary>
        /// Seconds before the info label reverts to the default prompt; zero keeps the message
        /// until it is replaced.
        /// </summary>
        int ShowInfoTimeOut;
        /// <summary>
        /// Cleared while a card event is being handled so overlapping card events are dropped.
        /// </summary>
        bool CardReadEnabled = true;
        /// <summary>
        /// Resources from the first user's selection that need double identification, rebuilt each
        /// time ShowKeyNames runs.
        /// </summary>
        List<GARROLIA_Resource> DblAuthResources = new List<GARROLIA_Resource>();

        public pageDoubleAuthentication()
        {
            InitializeComponent();

            dataContext = DataContext as DoubleAuthenticationViewModel;


            DB_Pool_Timer = new DispatcherTimer();
            DB_Pool_Timer.Interval = new TimeSpan(0, 0, 1);
            // The timer is enabled here and again in Page_Loaded; Page_Unloaded disables it so the
            // countdowns stop while the page is away.
            DB_Pool_Timer.IsEnabled = true;
            DB_Pool_Timer.Tick += new EventHandler(tmrDB_Pool_Tick);

            LogoutCnt = GS.OperLogoutTime;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.HideMouse();
            ShowDefInfo();
            ShowKeyNames();

            pnlAccessCode.BeginAnimation(Grid.OpacityProperty, ShowAnim);

            // Removed in Page_Unloaded; delegate removal matches on target and method, so a new
            // delegate instance unsubscribes this one.
            frmMain.OnCARD_READ += new delDB_EventHandler(OnCardEvent);

            DB_Pool_Timer.IsEnabled = true;
        }

        private void ShowKeyNames()
        {
            // Recreated on each load so returning to the page does not add the same resources
            // twice.
            DblAuthResources = new List<GARROLIA_Resource>();

            string str = "";
            var logUserResources = App.LoggedUser.LoggedAC.GetSelectedResourceList();
            foreach (GARROLIA_Resource res in logUserResources)
            {
                if (res.IsNeedDoubleIdent)
                {
                    DblAuthResources.Add(res);
                    // For selected resources A (needs double identification) and B (does not),
                    // only "A" and a line break are shown.
                    str = str + res.NAME + LBR;
                }
            }
            tbDblAuthResources.Text = str;
        }

        private void NumButton_Click(object sender, RoutedEventArgs e)
        {
            this.ProcessNumButton(((Button)sender).Content.ToString());
        }

        private void ProcessNumButton(string NumStr)
        {
            try
            {
                // Input is capped at 12 characters; further presses are ignored and no sound is
                // played.
                if (pbCode.Password.Length < 12)
                {
                    pbCode.Password += NumStr;
                    if (WaitPINCode)
                    {
                        LogoutCnt = GS.OperLogoutTime;
                    }
                    frmMain.PlayEffect(SND_Effect_Name.Button);
                }
            }
            catch { }
        }

        private void DelButton_Click(object sender, RoutedEventArgs e)
        {
            ProcessDelButton();
        }

        private void ProcessDelButton()
        {
            if (WaitPINCode)
            {
                // Clears the whole entry, not just the last digit.
                pbCode.Password = "";
                LogoutCnt = GS.OperLogoutTime;
            }
            else
            {
                pbCode.Password = "";
            }

            frmMain.PlayEffect(SND_Effect_Name.Button);
        }

        private void EnterButton_Click(object sender, RoutedEventArgs e)
        {
            ProcessEnterButton();
        }

        private void ProcessEnterButton()
        {
            frmMain.HideMouse();
            // An empty or whitespace-only entry does nothing, not even the Enter sound.
            if (pbCode.Password.Trim() != "")
            {
                frmMain.PlayEffect(SND_Effect_Name.Enter);
                string Code = pbCode.Password;
                // The box is cleared before processing so a new entry starts empty whatever the
                // outcome.
                pbCode.Password = "";

                if (WaitPINCode)
                {
                    CheckPINCode(Code);
                }
                else
                {
                    Startlogin(Code, GARROLIA_AC_Type.Code);
                }
            }
        }

        private void Startlogin(string Code, GARROLIA_AC_Type CodeType)
        {
            // Each attempt replaces any previous second user with a fresh object.
            App.SecondUser = new GARROLIA_User();

            if (App.SecondUser.Login(Code, CodeType))
            {
                if (App.SecondUser.CanLogin)
                {
                    if (App.SecondUser.LoggedAC.Temporary)
                    {
                        frmMain.GetConfirmation(App.GlbStr.Havetocngaccode, DialogType.tOk, MessageType.tInfo);
                        frmMain.ChangeFrameSrc(GARROLIAFrame.ChangeTempAccess_code);
                    }
                    else if (App.SecondUser.LoggedAC.HasPINCode)
                    {
                        LogoutCnt = GS.OperLogoutTime;
                        ShowInfo(App.GlbStr.EnterPINCode, 0);
                        WaitPINCode = true;
                    }
                    else
                    {
                        ContinueLogin();
                    }
                }
                else
                {
                    DAL.P_TBL_LOG_ADD("ATTEMPTEDLOGIN", App.SecondUser.GID, App.SecondUser.OID, App.SecondUser.LoggedAC.GID, App.SecondUser.LoggedAC.CID);
                    // The invalid-access page reads App.SecondUser to show why this account was
                    // refused.
                    frmMain.ChangeFrameSrc(GARROLIAFrame.InvalidAccess);
                }
            }
            else
            {
                ShowInfo(App.GlbStr.Accessdenied, 3);

                if (CodeType == GARROLIA_AC_Type.Code)
                {
                    DAL.P_TBL_LOG_ADD("WRONG_AC_CODE", 0, 0, 0, 0);
                    // Only keyed codes count toward the wrong-login counter; unknown cards are
                    // logged but not counted.
                    frmMain.WrongLoginCnt += 1;
                }

                if (CodeType == GARROLIA_AC_Type.Card)
                {
                    DAL.P_TBL_LOG_ADD("UNKNOWN_CARD", 0, 0, 0, 0);
                }

                // A failed second identification also calls App.Logout, ending the first user's
                // session.
                OperatorLogout();
            }
        }

        private void CheckPINCode(string Code)
        {
            // Cleared first so every outcome returns Enter to code mode.
            WaitPINCode = false;
            if (App.SecondUser.LoggedAC.PINCODE == Code)
            {
                if (App.SecondUser.LoggedAC.PINNeedChange)
                {
                    // Zero stops the timer-driven logout while the PIN-change dialogs are shown.
                    LogoutCnt = 0;

                    frmMain.GetConfirmation(App.GlbStr.HaveToChagePIN, DialogType.tOk, MessageType.tInfo);
                    var input = new InputData(App.GlbStr.EnternewPINcode, "", "", GS.PINCodeMinLength.ToString(), GS.PINCodeMaxLength.ToString(), InputDataType.tInteger, "", false);
                    frmMain.GetData(ref input);

                    // An empty value leaves the stored PIN unchanged; the logout below follows
                    // either way.
                    if (input.Value != "")
                    {
                        App.SecondUser.LoggedAC.PINCODE = input.Value;
                        // have to change flag
                        App.SecondUser.LoggedAC.MASK = frmMain.SetMaskChar(App.SecondUser.LoggedAC.MASK, 2, '0');
                        App.SecondUser.LoggedAC.Save(App.SecondUser);
                        // must log out
                        frmMain.GetConfirmation(App.GlbStr.PINChanged + LBR + App.GlbStr.Pleaseloginagain, DialogType.tOk, MessageType.tInfo);
                    }

                    // A PIN marked for change never completes the login; the user has to log in
                    // again.
                    ShowDefInfo();
                    OperatorLogout();
                }
                else
                    ContinueLogin();
            }
            else
            {
                DAL.P_TBL_LOG_ADD("WRONG_PIN_CODE", App.SecondUser.GID, App.SecondUser.OID, App.SecondUser.LoggedAC.GID, App.SecondUser.LoggedAC.CID);
                ShowInfo(App.GlbStr.Accessdenied, 3);
                OperatorLogout();
            }
        }

        private void ContinueLogin()
        {
            //check FP if needed
            if (GS.FPrint_Enabled && !CheckFPrint())
            {
                // Reached only when fingerprint checking is enabled and CheckFPrint failed; &&
                // skips the scanner entirely when it is disabled.
                DAL.P_TBL_LOG_ADD("FP_IDENT_FAIL", App.SecondUser.GID, App.SecondUser.OID, App.SecondUser.LoggedAC.GID, App.SecondUser.LoggedAC.CID);
                ShowDefInfo();
                OperatorLogout();
            }
            else
            {
                LoginSuccess();
            }
        }

        private bool CheckFPrint()
        {
            // True by default, so a user with no enrolled fingerprint templates passes without
            // scanning.
            bool Result = true;

            if (frmMain.FP_GetTemplateCntOfOwner(App.SecondUser) > 0)
            {
                // ShowInfoNow forces a render so the prompt is visible before the identify call
                // blocks the UI thread.
                ShowInfoNow(App.GlbStr.PlaceYourFinger, 0);
                pbCode.Password = "";
                try
                {
                    if (frmMain.FP_IdentifyOwner(App.SecondUser))
                    {
                        ShowDefInfo();
                    }
                    else
                    {
                        Result = false;
                        frmMain.GetConfirmation("Identify failed!", DialogType.tOk, MessageType.tWarning);
                    }
                }
                catch (Exception e)
                {
                    Result = false;
                    App.Error("DoubleAuth CheckFPrint Exception: " + e.Message);
                    frmMain.GetConfirmation("Scan failed!", DialogType.tOk, MessageType.tWarning);
                }
            }
            return Result;
        }

        private void LoginSuccess()
        {
            App.SecondUser.IsLoggedIn = true;
            var NewFrameSrc = GARROLIAFrame.OpenSelKeyBoxStatus;

            // The second person must be a different user; the same GID and OID is refused.
            if ((App.LoggedUser.GID == App.SecondUser.GID) && (App.LoggedUser.OID == App.SecondUser.OID))
            {
                ShowInfo(App.GlbStr.Accessdenied, 3);
                // Nulling the second user lets OnCardEvent accept the next card, and the page
                // stays open.
                App.SecondUser = null;
                return;
            }

            // Check Selected Key
            App.SecondUser.LoggedAC.LoadAll(false);

            // Example: the first user selected R1 and R2, both needing double identification, and
            // the second user holds only R1, so R2 is deselected and R1 stays; resources not
            // needing it are left as they are.
            var logUserResources = App.LoggedUser.LoggedAC.GetSelectedResourceList();
            foreach (GARROLIA_Resource res in logUserResources)
            {
                if (res.IsNeedDoubleIdent)
                {
                    if (App.SecondUser.LoggedAC.GetResource(res.GID, res.RID) == null)
                    {
                        res.Selected = false;
                    }
                }
            }

            if (App.LoggedUser.LoggedAC.GetSelectedResourceCnt() == 0)
            {
                // The warning's timeout is one second shorter than the logout time.
                frmMain.GetConfirmation(App.GlbStr.Username + ": " + App.SecondUser.FULLNAME + LBR + App.GlbStr.YouNoRightSeLKey, DialogType.tOk, MessageType.tWarning, GS.OperLogoutTime - 1);
                OperatorLogout();
                return;
            }

            // For GID 3 and OID 17 this builds "USERLOGIN:3,17".
            string prm = "USERLOGIN:" + App.SecondUser.GID.ToString() + "," + App.SecondUser.OID.ToString();

            Debug("USERLOGIN - P_TRM_CMD_ADD");
            DAL.P_TRM_CMD_ADD((int)GARROLIA_TC_Type.tcmdSETVARIABLE, 0, 0, 0,
                0, 0, prm, null, null, GS.SYSGID, 0);

            DAL.P_TRM_USER_LOGIN(App.SecondUser.GID, App.SecondUser.OID, App.SecondUser.LoggedAC.GID, App.SecondUser.LoggedAC.CID, 
                null, null, 1);

            frmMain.ChangeFrameSrc(NewFrameSrc);
        }

        private void LoginFailed()
        {
        }

        private void tmrDB_Pool_Tick(object sender, EventArgs e)
        {
            // With a 3-second ShowInfo, the value ticks 2, 1, 0 and the default prompt returns on
            // the third tick.
            if (ShowInfoTimeOut > 0)
            {
                ShowInfoTimeOut -= 1;
                if (ShowInfoTimeOut == 0)
                {
                    ShowDefInfo();
                }
            }

            // The logout fires once when the count reaches zero and does not repeat until the
            // count is reset.
            if (LogoutCnt > 0)
            {
                LogoutCnt -= 1;
                if (LogoutCnt == 0)
                {
                    OperatorLogout();
                }
            }
        }

        private void ShowInfo(string Message, int Timeout)
        {
            ShowInfoTimeOut = Timeout;
            lblInfo.Content = Message;
            lblInfo.BeginAnimation(Label.OpacityProperty, ShowAnim);
        }
        /// <summary>
        /// Unlike ShowInfo, this uses no animation and pushes the change to screen at once.
        /// </summary>
        private void ShowInfoNow(string Message, int Timeout)
        {
            ShowInfoTimeOut = Timeout;
            lblInfo.Content = Message;
            lblInfo.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }
        private void ShowDefInfo()
        {
            // Skipped when the prompt is already shown so its fade-in is not replayed on every
            // call.
            if (lblInfo.Content.ToString() != App.GlbStr.Enteraccesscode)
            {
                ShowInfo(App.GlbStr.Enteraccesscode, 0);
            }
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            frmMain.OnCARD_READ -= new delDB_EventHandler(OnCardEvent);
            DB_Pool_Timer.IsEnabled = false;
        }

        /// <summary>
        /// Resets the page's login state before App.Logout, so a later card or code starts from the
        /// beginning.
        /// </summary>
        public void OperatorLogout()
        {
            try
            {
                WaitPINCode = false;
                CardReadEnabled = true;
                App.SecondUser = null;
                pbCode.Password = "";
                App.Logout();
            }
            catch (Exception e)
            {
                // Errors from the reset or logout are shown to the operator instead of escaping
                // the handler.
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void OnCardEvent()
        {
            if (!CardReadEnabled)
            {
                return;
            }
            CardReadEnabled = false;

            try
            {
                Debug("P_TRM_GET_LAST_READ_CARD");
                string lastReadCard = DAL.GetLastReadCard();

                // A card is ignored when none was read or a second user is already in progress,
                // for example while waiting for a PIN.
                if ((lastReadCard != "") && (App.SecondUser == null))
                {
                    Startlogin(lastReadCard, GARROLIA_AC_Type.Card);
                }
                return;
            }
            catch (Exception e)
            {
                App.Error("DoubleAuth OnCardEvent Exception: " + e.Message);
                WaitPINCode = false;
                App.SecondUser = null;
                return;
            }
            finally
            {
                // Runs on every path, including the early returns, so card reading is always
                // re-enabled.
                CardReadEnabled = true;
            }
        }

        private void Debug(String Msg)
        {
            // Written only when the trace level is 7 or higher.
            if (TraceLog.LoggingLevel >= 7)
                TraceLog.Log.Debug(Msg);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            OperatorLogout();
        }

        private void Page_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ResetLogoutCounter();
        }

        private void Page_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            ResetLogoutCounter();
        }

        private void ResetLogoutCounter()
        {
            // Any mouse press or movement on the page restarts the full inactivity countdown.
            LogoutCnt = GS.OperLogoutTime;
        }
    }
}
