/*
 * The login page of a touch terminal. It takes an access code from on-screen digit buttons or from
 * a card reader and checks it against the stored users. It then runs the optional second steps
 * (PIN, fingerprint, face recognition) before choosing the first screen to open. Page_Loaded
 * subscribes to card, one-second and face events, and Page_Unloaded removes them again. A
 * one-second DispatcherTimer counts down the info-message timeout, the logout countdown, the
 * wrong-login reset and the wiping of a half-typed code. WaitPINCode and WaitFaceRec record which
 * step a pending login is in, and OperatorLogout resets both flags and App.LoggedUser on any
 * failed path.
 */
using EVLELOR;
using EVLELOR.Common;
using EVLELOR.DataContexts;

using GARROLIA_Term.Controls;
using GARROLIA_Term.ViewModels.Pages.Login;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace GARROLIA_Term.Pages.Login
{
    public partial class pageLogin : Page
    {
        /// <summary>
        /// Counts down once per OnTimerOneSecEvent call; at zero the licence info and login config
        /// are reloaded and the counter is set back from m_LicenceRefreshCounterInit.
        /// </summary>
        int m_LicenceRefreshCounter;

        private int m_LicenceRefreshCounterInit = 15; // 15 seconds should trigger licence refresh
        /// <summary>
        /// Fades an element from transparent to opaque over 500 ms; both the access-code panel and
        /// the info label use this one instance.
        /// </summary>
        private DoubleAnimation ShowAnim = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));

        /// <summary>
        /// Does nothing; ShowInfoNow invokes it at Render priority so pending drawing runs before a
        /// blocking call that follows.
        /// </summary>
        private Action EmptyDelegate = delegate () { };
        /// <summary>
        /// One generator kept for the page's lifetime, used for shuffling the digit buttons and for
        /// random key selection in LoginSuccess.
        /// </summary>
        System.Random rnd = new System.Random();

        /// <summary>
        /// Ticks every second while enabled and drives all the countdown fields below.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer DB_Pool_Timer;

        /// <summary>
        /// Seconds left before a pending login is abandoned through OperatorLogout; zero means no
        /// countdown is running.
        /// </summary>
        private int LogoutCnt;
        /// <summary>
        /// Seconds until frmMain.WrongLoginCnt is cleared. It restarts after each wrong code, so
        /// failures spaced further apart than GS.ResetWrongLoginCntSec do not add up.
        /// </summary>
        private int ClearWrongLoginCnt;
        /// <summary>
        /// True after an access code with a PIN was accepted; the next Enter is then checked as
        /// that PIN and not as a new code.
        /// </summary>
        private bool WaitPINCode;
        /// <summary>
        /// True while waiting for face recognition to confirm the user already found by code or
        /// card.
        /// </summary>
        private bool WaitFaceRec;
        /// <summary>
        /// Seconds until the info label goes back to the default prompt; zero keeps the current
        /// message.
        /// </summary>
        private int ShowInfoTimeOut;
        /// <summary>
        /// Ticks for which the typed code has sat untouched; every button press resets it, and
        /// tmrDB_Pool_Tick wipes the code once it passes 15.
        /// </summary>
        private int DeleteEnteredAC;

        private readonly LoginViewModel dataContext;

        private string LBR = Environment.NewLine;

        /// <summary>
        /// Stops OnCardEvent from starting a second card login while one is still running.
        /// </summary>
        private bool CardReadEnabled = true;

        public pageLogin()
        {
            InitializeComponent();

            this.dataContext = this.DataContext as LoginViewModel;

            // The timer is started here and again in Page_Loaded, because Page_Unloaded disables
            // it when the page is left.
            this.DB_Pool_Timer = new System.Windows.Threading.DispatcherTimer();
            this.DB_Pool_Timer.Interval = new TimeSpan(0, 0, 1);
            this.DB_Pool_Timer.IsEnabled = true;
            this.DB_Pool_Timer.Tick += new EventHandler(tmrDB_Pool_Tick);

            // Binds the logged-operator panel to whatever object App.LoggedUser holds when the
            // page is built.
            this.pnlLoggegOperator.DataContext = App.LoggedUser;
        }

        /// <summary>
        /// Runs each time the page is shown. It reloads licence and login config, resets the
        /// counters, and subscribes to card, timer and face events, which Page_Unloaded undoes. It
        /// also sets up the logo, the language flags and the digit buttons.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            frmMain.HideMouse();

            // CheckLicence also shows the default prompt when nobody is logged in, so the info
            // text matches the licence state straight away.
            this.CheckLicence();

            GS.LoadLoginConfig();

            DeleteEnteredAC = 0;

            LogoutCnt = 0;

            pnlAccessCode.BeginAnimation(Page.OpacityProperty, ShowAnim);

            frmMain.OnCARD_READ += this.OnCardEvent;

            DB_Pool_Timer.IsEnabled = true;
            // Starts the refresh cycle full, so the first periodic licence refresh comes
            // m_LicenceRefreshCounterInit seconds after loading.
            m_LicenceRefreshCounter = m_LicenceRefreshCounterInit;
            frmMain._OnTimerOneSecEvent += OnTimerOneSecEvent;

            // Face events are subscribed only when face recognition is both enabled and
            // initialised; Page_Unloaded tests the same pair before unsubscribing.
            if (GS.FaceRecog_Enabled && GS.FaceRecog_Inited)
            {
                frmMain.FaceRecog.OnLogin += this.FaceRecog_OnLogin;
                frmMain.FaceRecog.OnCardRead += this.FaceRecog_OnCardRead;
            }

            this.ShowNameVersion();
            this.CheckServiceMode();

            //Logo
            if (File.Exists(frmMain.AppPath + "Logo\\MainLogo.png"))
            {
                try
                {
                    System.Windows.Media.Imaging.BitmapImage bi = new System.Windows.Media.Imaging.BitmapImage(new Uri(frmMain.AppPath + "Logo\\MainLogo.png", UriKind.Absolute));
                    imgMainLogo.Source = bi;
                }
                catch (Exception Ex)
                {
                    GalveLor.TraceLog.Log.Error("Error on Load Logo! : " + Ex.Message);
                }
            }

            this.ShowInstantLangs();

            // With shuffling on, the digits land in new random positions each time the page loads.
            if (GS.ShuffleLoginNumButtons)
            {
                this.ShuffleLoginNumButtons();
            }
            else
            {
                this.OrderLoginNumButtons();
            }
        }

        #region Face Recognition

        /// <summary>
        /// Only logs the card ID; card logins from the reader go through OnCardEvent.
        /// </summary>
        private void FaceRecog_OnCardRead(string CardID)
        {
            App.Debug("IFace_OnCardRead - CardID: " + CardID, 6);
        }

        /// <summary>
        /// Ignored unless ContinueLogin has set WaitFaceRec, and the flag is cleared first so only
        /// one result is used. A match on the OID of the user already identified completes the
        /// login; any other face logs FACE_IDENT_FAIL and logs out.
        /// </summary>
        private void FaceRecog_OnLogin(int UserID, DateTime LoginDate, Common.iFaceLoginType LoginType)
        {
            App.Debug("FaceRecog_OnLogin User ID: " + UserID.ToString(), 8);

            if (this.WaitFaceRec)
            {
                WaitFaceRec = false;
                if (App.LoggedUser.OID == UserID)
                {
                    this.ShowDefInfo();
                    this.LoginSuccess();
                }
                else
                {
                    DAL.P_TBL_LOG_ADD("FACE_IDENT_FAIL", App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID);
                    this.ShowDefInfo();
                    this.OperatorLogout();
                }
            }
        }

        #endregion

        #region Buttons

        private void NumButton_Click(object sender, RoutedEventArgs e)
        {
            // The digit comes from the button's label, so a shuffled pad still enters the digit
            // shown. StartCamera afterwards starts the camera early, so a photo taken later needs
            // less waiting.
            this.ProcessNumButton((sender as Button).Content.ToString());

            StartCamera();
        }

        /// <summary>
        /// Appends one digit. Input beyond 12 characters is ignored without feedback, and any
        /// exception is swallowed.
        /// </summary>
        private void ProcessNumButton(string NumStr)
        {
            App.Debug("ProcessNumButton", 8);
            try
            {
                // Any key press restarts the idle wipe of the typed code.
                this.DeleteEnteredAC = 0;

                if (pbCode.Password.Length < 12)
                {
                    pbCode.Password += NumStr;
                    
                    // While a PIN is awaited, each key press restarts the logout countdown, so a
                    // user who is typing is not logged out.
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
            this.ProcessDelButton();
        }

        /// <summary>
        /// Clears the whole entry, not just the last digit; in PIN mode it also restarts the logout
        /// countdown.
        /// </summary>
        private void ProcessDelButton()
        {
            App.Debug("ProcessDelButton", 8);
            this.DeleteEnteredAC = 0;
            
            if (WaitPINCode)
            {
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
            this.ProcessEnterButton();
        }

        private void ProcessEnterButton()
        {
            App.Debug("ProcessEnterButton", 8);
            frmMain.HideMouse();

            this.DeleteEnteredAC = 0;

            // An empty or whitespace-only entry is ignored. The box is cleared before the check,
            // so the code is not left on screen during the dialogs and device waits that follow.
            if ((pbCode.Password.Trim() != ""))
            {
                frmMain.PlayEffect(SND_Effect_Name.Enter, true);

                string ACTempStr = pbCode.Password;
                pbCode.Password = "";

                // The same box serves both steps; WaitPINCode decides whether the text is the
                // pending user's PIN or a new access code.
                if (WaitPINCode)
                {
                    this.CheckPINCode(ACTempStr);
                }
                else
                {
                    this.Startlogin(ACTempStr, GARROLIA_AC_Type.Code);
                }
            }
        }

        #endregion Buttons

        #region Login methods

        /// <summary>
        /// Central login path for typed codes and cards. In order it does optional auto-enrolment
        /// of unknown cards, the normal user login, a system passkey comparison for typed codes,
        /// and otherwise denial with logging and a photo. Any exception shows its message and logs
        /// out.
        /// </summary>
        private void Startlogin(string Code, GARROLIA_AC_Type CodeType)
        {
            App.Debug("StartLogin", 7);

            try
            {
                App.Debug("LoadAliases", 8);
                // Aliases and login config are reloaded on every attempt, so changes made
                // elsewhere apply without reloading the page.
                GARROLIA_Util.LoadAliases();
                GS.LoadLoginConfig();

                // When value storage accepts unknown cards, a card without a stored access code
                // first gets a new user and access code, created on behalf of the SU_SYSTEM user.
                // Login below can then find the card.
                if (CodeType == GARROLIA_AC_Type.Card && GS.ValueStorage_Enabled && GS.ValueStorage_Accept_Unknown_Card && GARROLIA_AccessCode.GetByCode(Code, CodeType) == null)
                {
                    GARROLIA_User CU = GARROLIA_User.GetUser(GS.SYSGID, (int)SysUsers.SU_SYSTEM);

                    GARROLIA_User NewUser = GARROLIA_User.CreateNew("", "User", "", Code, CU);
                    NewUser.EXTR_INFO4 = "Auto Created";
                    NewUser.Save(CU);

                    GARROLIA_AccessCode NewAC = GARROLIA_AccessCode.CreateNew(Code, CodeType, Code, CU);
                    // The new user is kept even when CreateNew returns null; in that case no
                    // access code is attached to it.
                    if (NewAC != null)
                    {
                        NewUser.AddNewAC(NewAC, CU);
                    }
                }

                // Login fills this fresh instance, and the previous App.LoggedUser object is
                // dropped.
                App.LoggedUser = new GARROLIA_User();

                if (App.LoggedUser.Login(Code, CodeType))
                {
                    App.Debug("App.LoggedUser.Login over", 8);

                    // Login found the code, but CanLogin decides whether the user may use the
                    // terminal. If not, ATTEMPTEDLOGIN is logged and the invalid-access screen is
                    // shown.
                    if (App.LoggedUser.CanLogin)
                    {
                        // Only a successful typed code resets the wrong-code counters; card logins
                        // leave them as they are.
                        if (CodeType == GARROLIA_AC_Type.Code)
                        {
                            frmMain.WrongLoginCnt = 0;
                            ClearWrongLoginCnt = 0;
                        }

                        //********************************************************************
                        // Temporary Code
                        //********************************************************************
                        if (App.LoggedUser.LoggedAC.Temporary)
                        { 
                            // Dialog timeouts on this path are GS.OperLogoutTime - 2 seconds; with
                            // a logout time of 30 that is 28.
                            frmMain.GetConfirmation(App.GlbStr.Havetocngaccode, DialogType.tOk, MessageType.tInfo, (GS.OperLogoutTime - 2));
                            frmMain.ChangeFrameSrc(GARROLIAFrame.ChangeTempAccess_code);
                            return;
                        }

                        //********************************************************************
                        // AC expiration check
                        //********************************************************************          
                        if (GS.Access_Code_Exp_Days > 0 && App.LoggedUser.LoggedAC.CODE_TYPE == (int)GARROLIA_AC_Type.Code)
                        {
                            int RemDays = App.LoggedUser.LoggedAC.GetExpirationDays();
                            // The dialog is shown only when RemDays is between 1 and the alert
                            // timing; e.g. with alert timing 7 and RemDays 3 the user is asked,
                            // and a yes changes the code and logs out. RemDays 0 matches neither
                            // this branch nor the expired one below, so the login goes on.
                            if (RemDays > 0 && RemDays < GS.Access_Code_Exp_Alert_Timing && frmMain.GetConfirmation(App.GlbStr.ACExpSoonChanNow + LBR + App.GlbStr.DaysLeft + ": " + RemDays.ToString() + LBR + LBR + App.GlbStr.WantToChangeNow, DialogType.tYesNo, MessageType.tInfo, (GS.OperLogoutTime - 2)) == MyDialogResult.tYes)
                            {
                                ChangeExpiredAC();
                                OperatorLogout();
                                return;
                            }

                            // A negative count means the code has already expired. The user is
                            // asked for a new code and logged out whether or not one was entered,
                            // because ChangeExpiredAC saves nothing on empty input.
                            if (RemDays < 0)
                            {
                                frmMain.GetConfirmation(App.GlbStr.YourACExpired, DialogType.tOk, MessageType.tWarning, (GS.OperLogoutTime - 2));
                                ChangeExpiredAC();
                                OperatorLogout();
                                return;
                            }
                        }

                        // With a PIN, the login pauses here. The prompt stays until replaced
                        // (timeout 0), and the countdown logs out if no PIN is entered within
                        // GS.OperLogoutTime seconds.
                        if (App.LoggedUser.LoggedAC.HasPINCode)
                        {
                            LogoutCnt = GS.OperLogoutTime;
                            this.ShowInfo(App.GlbStr.EnterPINCode, 0);
                            WaitPINCode = true;
                        }
                        else
                        {
                            this.ContinueLogin();
                        }
                    }
                    else
                    {
                        DAL.P_TBL_LOG_ADD("ATTEMPTEDLOGIN", App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID);
                        frmMain.ChangeFrameSrc(GARROLIAFrame.InvalidAccess);
                    }
                    // Once a user is found, the method always returns here, whether the login went
                    // on, paused for a PIN or was refused.
                    return;
                }

                // Reached only when no user matched. A typed code equal to the passkey from
                // DAL.FSYS_GET_PASSKEY logs in as the system user with all rights and logs
                // EMERGENCY_LOGIN. It then posts the USERLOGIN command and opens the main menu
                // directly, without the PIN, expiry or biometric steps.
                if (CodeType == GARROLIA_AC_Type.Code)
                {
                    string LoginSys = DAL.FSYS_GET_PASSKEY();

                    if (Code == LoginSys)
                    {
                        App.LoggedUser = new GARROLIA_User();
                        App.LoggedUser = GARROLIA_User.GetUser(GS.SYSGID, (int)SysUsers.SU_SYSTEM);
                        App.LoggedUser.LoggedAC = GARROLIA_AccessCode.GetByID(GS.SYSGID, (int)SysACCodes.SA_SYSTEM);
                        App.LoggedUser.LoggedAC.UserRights.EnableAllRights();
                        App.LoggedUser.LoggedAC.UserRights.R_Terminal_Login = true;

                        App.LoggedUser.UserRights.EnableAllRights();
                        App.LoggedUser.UserRights.R_Terminal_Login = true;
                        App.LoggedUser.UserRights.rgtTerminalAdmin = true;

                        DAL.P_TBL_LOG_ADD("EMERGENCY_LOGIN", GS.SYSGID, (int)SysUsers.SU_SYSTEM, GS.SYSGID, (int)SysUsers.SU_SYSTEM);
                        // Same command text that LoginSuccess posts, "USERLOGIN:" followed by GID
                        // and OID, e.g. "USERLOGIN:1,5".
                        string TCmdContent = "USERLOGIN:" + App.LoggedUser.GID.ToString() + "," + App.LoggedUser.OID.ToString();
                        DAL.P_TRM_CMD_ADD((int)GARROLIA_TC_Type.tcmdSETVARIABLE, 0, 0, 0, 0, 0, TCmdContent, null, null, GS.SYSGID);

                        frmMain.ChangeFrameSrc(GARROLIAFrame.MainMenu);
                        return;
                    }
                }

                // The denial message shows for 3 ticks, then tmrDB_Pool_Tick restores the default
                // prompt.
                this.ShowInfo(App.GlbStr.Accessdenied, 3);

                if (CodeType == GARROLIA_AC_Type.Code)
                {
                    DAL.P_TBL_LOG_ADD("WRONG_AC_CODE", 0, 0, 0, 0);
                    // With WrongLoginLimit 3, the fourth consecutive wrong code and every later
                    // one takes a photo. Each failure also restarts the reset countdown, so the
                    // count clears only after GS.ResetWrongLoginCntSec seconds with no new
                    // failure.
                    frmMain.WrongLoginCnt++;
                    if (frmMain.WrongLoginCnt > GS.WrongLoginLimit)
                    {
                        GARROLIA_Create_Photo();
                    }
                    ClearWrongLoginCnt = GS.ResetWrongLoginCntSec;
                }
                else if (CodeType == GARROLIA_AC_Type.Card)
                {
                    string Content = "";
                    // The card number goes into the log only when GS.Log_Unknown_CardID is set;
                    // otherwise the entry has empty content. Every unknown card triggers a photo.
                    if (GS.Log_Unknown_CardID)
                    {
                        Content = Code;
                    }
                    DAL.P_TBL_LOG_ADD("UNKNOWN_CARD", 0, 0, 0, 0, Content);
                    GARROLIA_Create_Photo();
                }
                OperatorLogout();            
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError, 10);
                this.OperatorLogout();
            }
        }

        /// <summary>
        /// Saves one camera frame as a JPEG in the log photo folder. The file name is GS.SYSGID, an
        /// underscore and the last login log number of App.LoggedUser, e.g. "1_42.jpg". It needs
        /// the camera licence, an enabled camera and a camera object, sends errors only to the
        /// error log, and stops the camera after saving.
        /// </summary>
        private void GARROLIA_Create_Photo()
        {
            if (frmMain.License.btCamera && GS.Camera_Enabled && frmMain.Camera != null)
            {
                try
                {
                    long PhEntryNum = DAL.P_TRM_GET_LAST_USER_LOGIN_LOGNUM(GS.SYSGID, App.LoggedUser.GID, App.LoggedUser.OID);

                    this.StartCamera();

                    // At least one second must pass after the camera start before the saved frame
                    // is taken; e.g. 300 ms elapsed gives a 700 ms sleep, which blocks the UI
                    // thread for that time.
                    TimeSpan elkapsz = DateTime.Now - frmMain.CameraStartDateTime;

                    frmMain.Camera.GetBitmap();
                    if (elkapsz.TotalMilliseconds < 1000)
                        System.Threading.Thread.Sleep(1000 - Convert.ToInt32(elkapsz.TotalMilliseconds));

                    // The photo folder is created on first use.
                    if (!Directory.Exists(GS.GetLogPhotosPath()))
                        Directory.CreateDirectory(GS.GetLogPhotosPath());

                    frmMain.Camera.GetBitmap().Save(GS.GetLogPhotosPath() + GS.SYSGID.ToString() + "_" + PhEntryNum.ToString() + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);


                    frmMain.StopCamera();
                }
                catch (Exception ex)
                {
                    App.Error("Login photo - " + ex.Message);                    
                }
            }
        }

        /// <summary>
        /// Second step, reached after Startlogin set WaitPINCode. The flag is cleared first, so a
        /// single entry is used whatever the result. A wrong PIN logs WRONG_PIN_CODE and logs out,
        /// so the access code must be entered again.
        /// </summary>
        private void CheckPINCode(string Code)
        {
            App.Debug("CheckPINCode", 8);
            WaitPINCode = false;
            
            if (App.LoggedUser.LoggedAC.PINCODE == Code)
            {
                // A correct PIN that is flagged for change does not log the user in. LogoutCnt is
                // zeroed so the countdown cannot fire during input, and the new PIN is asked for
                // with GS.PINCodeMinLength and GS.PINCodeMaxLength as bounds. It is then saved and
                // the user must log in again.
                if (App.LoggedUser.LoggedAC.PINNeedChange)
                {
                    LogoutCnt = 0;
                    frmMain.GetConfirmation(App.GlbStr.HaveToChagePIN, DialogType.tOk, MessageType.tInfo, (GS.OperLogoutTime- 2));
                    InputData PININ = new InputData(App.GlbStr.EnternewPINcode, "", "", GS.PINCodeMinLength.ToString(), GS.PINCodeMaxLength.ToString(), InputDataType.tInteger, "", false);
                    frmMain.GetData(ref PININ);

                    // An empty value leaves the old PIN unchanged; the logout follows either way.
                    if (PININ.Value != "")
                    {
                        App.LoggedUser.LoggedAC.PINCODE = PININ.Value;
                        App.LoggedUser.LoggedAC.MASK = frmMain.SetMaskChar(App.LoggedUser.LoggedAC.MASK, 2, '0');
                        App.LoggedUser.LoggedAC.Save(App.LoggedUser);
                        frmMain.GetConfirmation(App.GlbStr.PINChanged + LBR + App.GlbStr.Pleaseloginagain, DialogType.tOk, MessageType.tInfo, GS.OperLogoutTime - 2);
                    }
                    this.ShowDefInfo();
                    this.OperatorLogout();
                }
                else
                {
                    this.ContinueLogin();
                }
            }
            else
            {
                DAL.P_TBL_LOG_ADD("WRONG_PIN_CODE", App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID);
                this.ShowInfo(App.GlbStr.Accessdenied, 3);
                this.OperatorLogout();
            }
        }

        /// <summary>
        /// Applies the optional steps in order: fingerprint when enabled, then face recognition
        /// only if this user has a stored face template, otherwise LoginSuccess. Face recognition
        /// does not finish here: it arms WaitFaceRec with GS.FaceRecog_WaitForRec_Time seconds, and
        /// the timer logs out unless FaceRecog_OnLogin arrives first.
        /// </summary>
        private void ContinueLogin()
        {
            App.Debug("ContinueLogin", 8);
            if (GS.FPrint_Enabled && !this.CheckFPrint())
            {
                DAL.P_TBL_LOG_ADD("FP_IDENT_FAIL", App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID);
                this.ShowDefInfo();
                this.OperatorLogout();
            }
            else if (GS.FaceRecog_Enabled && GS.FaceRecog_Inited && frmMain.FaceRecog.HasUserFaceTemplate(App.LoggedUser.OID))
            {
                this.LogoutCnt = GS.FaceRecog_WaitForRec_Time;
                this.WaitFaceRec = true;
                ShowInfo(App.GlbStr.WaitForFaceRecog, 0);
            }
            else
            {
                this.LoginSuccess();
            }
        }

        /// <summary>
        /// Returns true when the user has no enrolled fingerprint templates, so only enrolled users
        /// are asked for a finger. Identification runs synchronously after ShowInfoNow has painted
        /// the prompt. A failure or any exception returns false after a short warning dialog.
        /// </summary>
        private bool CheckFPrint()
        {
            App.Debug("CheckFPrint", 8);
            bool ret = true;
            LogoutCnt = GS.OperLogoutTime;
            try
            {
                if (frmMain.FP_GetTemplateCntOfOwner(App.LoggedUser) > 0)
                {
                    this.ShowInfoNow(App.GlbStr.PlaceYourFinger, 0);
                    pbCode.Password = "";
                    if (frmMain.FP_IdentifyOwner(App.LoggedUser))
                    {
                        this.ShowDefInfo();
                    }
                    else
                    {
                        ret = false;
                        frmMain.GetConfirmation("Identify failed!", DialogType.tOk, MessageType.tWarning, 5);
                    }
                }
            }
            catch (Exception eE)
            {
                ret = false;
                App.Error("Login CheckFPrint Exception: " + eE.Message);
                frmMain.GetConfirmation("Scan failed!", DialogType.tOk, MessageType.tWarning, 5);
            }
            return ret;
        }

        /// <summary>
        /// Finishes a login. It loads the access code's resources and rights, enforces
        /// GS.DisableUserLogin for non-admins, records the login in the database, posts the
        /// USERLOGIN command and takes a photo. Finally it picks the first screen: frame starts as
        /// SelectKeyBox and later checks overwrite it, so the last matching rule wins.
        /// </summary>
        private void LoginSuccess()
        {
            App.Debug("LoginSuccess", 8);

            App.LoggedUser.IsLoggedIn = true;
            GARROLIAFrame frame = GARROLIAFrame.SelectKeyBox;
            App.Debug("App.LoggedUser.LoggedAC.LoadAll", 8);
            App.LoggedUser.LoggedAC.LoadAll(frmMain.CheckLicenceExpiredNow());
            App.Debug("LoggedAC.RemoveForeignBoxes", 8);
            App.LoggedUser.LoggedAC.RemoveForeignBoxes();
            App.Debug("LoggedUser.GetActUserrightsFromLoggedAC", 8);
            App.LoggedUser.GetActUserrightsFromLoggedAC();

            // Rights are loaded before this check because IsInGroup reads them; only
            // TERMINAL_ADMIN group members get past a disabled user login.
            if (GS.DisableUserLogin && !App.LoggedUser.UserRights.IsInGroup("TERMINAL_ADMIN"))
            {
                this.ShowInfo(App.GlbStr.UserLognDisabled, 5);
                this.OperatorLogout();
                return;
            }

            App.LogIn();

            // Expired bookings are deleted when either bookings or lockups are enabled, before the
            // user's own bookings and lockups are loaded.
            if (GS.Booking_Enabled | GS.Lockup_Enabled)
            {
                App.Debug("P_TBL_BOOKING_DELETE_EXPIRED", 8);
                DAL.P_TBL_BOOKING_DELETE_EXPIRED();
            }

            if (GS.Booking_Enabled)
            {
                App.Debug("LoadBookings", 8);
                App.LoggedUser.LoadBookings();
            }

            if (GS.Booking_Alert_Enabled)
            {
                App.Debug("LoadBookingAlerts", 8);
                App.LoggedUser.LoadBookingAlerts();
            }

            if (GS.Lockup_Enabled)
            {
                App.Debug("LoadLockups", 8);
                App.LoggedUser.LoadLockups();
            }

            if (GS.TRest_Enabled)
            {
                App.Debug("LoadTimeRestrictions", 8);
                App.LoggedUser.LoadTimeRestrictions();
            }

            // The login count is raised only for users with an entry limit.
            if (App.LoggedUser.ENT_MAX_CNT > 0)
            {
                App.Debug("IncLoginCnt", 8);
                App.LoggedUser.IncLoginCnt();
            }

            if (App.LoggedUser.UserRights.IsInGroup("TERMINAL_ADMIN"))
            {
                frmMain.WrongLoginError = false;
            }

            if (frmMain.License.btFleetMgmt)
            {
                App.LoggedUser.LoadInCompleteVehicleLogs();
            }

            string TCmdContent = "USERLOGIN:" + App.LoggedUser.GID.ToString() + "," + App.LoggedUser.OID.ToString();
            App.Debug("USERLOGIN - P_TRM_CMD_ADD", 7);
            DAL.P_TRM_CMD_ADD((int)GARROLIA_TC_Type.tcmdSETVARIABLE, 0, 0, 0, 0, 0, TCmdContent, null, null, GS.SYSGID);

            App.Debug("P_TRM_USER_LOGIN", 8);
            DAL.P_TRM_USER_LOGIN(App.LoggedUser.GID, App.LoggedUser.OID, App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID, null, null, (int)GARROLIA_Login_Modes.tRegular);

            App.LoggedUser.LoggedAC.SetLastLoginDate();

            GARROLIA_Create_Photo();

            frmMain.PlayFeedBack(VFB_Name.UserLogin);

            // A single box that can be picked up and needs no double identification is preselected
            // and opened directly, or the value-storage screen is opened if that box is value
            // storage.
            if (GS.AutoOpenSingleRes && App.LoggedUser.LoggedAC.KeyBoxList.Count == 1)
            {
                GARROLIA_Resource SelRes = App.LoggedUser.LoggedAC.KeyBoxList[0];
                if (SelRes.CanPickUp && !SelRes.IsNeedDoubleIdent)
                {
                    SelRes.Selected = true;
                    frame = GARROLIAFrame.OpenSelKeyBoxStatus;
                    if (SelRes.IsValueStorage)
                    {
                        frame = GARROLIAFrame.OpenValueStorage;
                    }
                }
            }

            // For non-admins with several boxes, one eligible box is chosen at random (can pick
            // up, no double identification, not value storage); e.g. 4 eligible boxes give an
            // index from 0 to 3. Because this needs more than one box, it never combines with the
            // single-box rule above.
            if (GS.RandomKeyPickup && App.LoggedUser.LoggedAC.KeyBoxList.Count > 1 && !App.LoggedUser.UserRights.IsInGroup("TERMINAL_ADMIN"))
            {
                List<GARROLIA_Resource> ReadyRes = App.LoggedUser.LoggedAC.KeyBoxList.FindAll(r => { return r.CanPickUp && !r.IsNeedDoubleIdent && !r.IsValueStorage; });

                if (ReadyRes.Count > 0)
                {
                    int siz = rnd.Next(ReadyRes.Count);
                    ReadyRes[siz].Selected = true;
                    frame = GARROLIAFrame.OpenSelKeyBoxStatus;
                }
            }

            // Key managers always get the key manager screen, overriding the choices above; the
            // rules in the else branch apply only to other users.
            if (App.LoggedUser.UserRights.rgtKeyManager)
            {
                frame = GARROLIAFrame.KeyManager;
            }
            else
            {
                if (GS.Login_Keygroups_Auto_Show && App.LoggedUser.LoggedAC.ResourceGroups.Count > 0)
                {
                    frame = GARROLIAFrame.SelectResGroup;
                }

                // Work time is put in front: the chosen frame is stored in pageWorkTime.NextFrame
                // and the work-time screen is opened first.
                if (GS.Worktime_Enabled)
                {
                    pageWorkTime.NextFrame = frame;
                    frame = GARROLIAFrame.WorkTime;
                }

                App.Debug("LoggedUser.LoadPickedUpKeys", 8);
                App.LoggedUser.LoadPickedUpKeys();

                // When keys must be returned before a new pick-up, outstanding keys override
                // everything chosen so far, including the work-time step.
                if (GS.User_Must_Put_Back_Keys_Bef_Pickup && App.LoggedUser.PickedUpKeyCnt > 0)
                {
                    frame = GARROLIAFrame.ShowPickedUpKeys;
                }
            }

            // With value storage enabled and no boxes at all, the value-storage screen wins over
            // every earlier choice, including key manager.
            if (GS.ValueStorage_Enabled && App.LoggedUser.LoggedAC.KeyBoxList.Count == 0)
            {
                frame = GARROLIAFrame.ValueStorage;
            }

            frmMain.ChangeFrameSrc(frame);
        }

        private void LoginFailed()
        {
        }

        #endregion Login methods

        #region PageLogin methods

        /// <summary>
        /// Each counter drops by one per second and acts only on the tick it reaches zero; a
        /// counter at zero stays idle. E.g. ShowInfo(msg, 3) shows msg for three ticks, then the
        /// default prompt returns.
        /// </summary>
        private void tmrDB_Pool_Tick(object sender, EventArgs e)
        {
            App.Debug("tmrDB_Pool_Tick", 9);
            if (ShowInfoTimeOut > 0)
            {
                ShowInfoTimeOut--;
                if (ShowInfoTimeOut == 0)
                {
                    this.ShowDefInfo();
                }
            }

            if (LogoutCnt > 0)
            {
                LogoutCnt--;
                if (LogoutCnt == 0)
                {
                    this.OperatorLogout();
                }
            }

            if (ClearWrongLoginCnt > 0)
            {
                ClearWrongLoginCnt--;
                if (ClearWrongLoginCnt == 0)
                {
                    frmMain.WrongLoginCnt = 0;
                }
            }

            // An empty GS.ShowMessageOnError turns the menu message off and leaves the label
            // untouched.
            if (GS.ShowMessageOnError != "")
            {
                if (App.ErrorStat.HasErrors || App.ErrorStat.PowerFailure)
                {
                    lblMenuMessage.Content = GS.ShowMessageOnError;
                }
                else
                {
                    lblMenuMessage.Content = "";
                }
            }

            // A half-entered code is wiped after 16 ticks without a key press, since each button
            // sets DeleteEnteredAC back to 0 and the wipe happens once it exceeds 15.
            if (pbCode.Password != "")
            {
                DeleteEnteredAC++;
                if (DeleteEnteredAC > 15)
                {
                    DeleteEnteredAC = 0;
                    pbCode.Password = "";
                }
            }           
        }

        /// <summary>
        /// Sets the message and its timeout in seconds; a timeout of 0 keeps the message until it
        /// is replaced. The fade-in replays on every call.
        /// </summary>
        private void ShowInfo(string Message, int Timeout)
        {
            App.Debug("ShowInfo Msg:" + Message, 7);
            ShowInfoTimeOut = Timeout;
            lblInfo.Content = Message;
            lblInfo.BeginAnimation(Page.OpacityProperty, ShowAnim);
        }

        /// <summary>
        /// Like ShowInfo but without the fade. It forces a render pass synchronously, so the text
        /// is visible before a blocking device call such as fingerprint identification.
        /// </summary>
        private void ShowInfoNow(string Message, int Timeout)
        {
            App.Debug("ShowInfo Msg:" + Message, 7);
            ShowInfoTimeOut = Timeout;
            lblInfo.Content = Message;
            lblInfo.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
        }

        /// <summary>
        /// Chooses the idle prompt by priority: disabled user login first, then expired licence,
        /// then the enter-code prompt. Each text is set only when the label shows something else,
        /// so the frequent calls from CheckLicence do not restart the fade-in.
        /// </summary>
        private void ShowDefInfo()
        {
            App.Debug("ShowDefInfo", 8);
            if (GS.DisableUserLogin)
            {
                if (lblInfo.Content.ToString() != App.GlbStr.UserLognDisabled)
                {
                    this.ShowInfo(App.GlbStr.UserLognDisabled, 0);
                }
            }
            else if (frmMain.CheckLicenceExpiredNow())
            {
                if (lblInfo.Content.ToString() != App.GlbStr.Licenceexpired)
                {
                    this.ShowInfo(App.GlbStr.Licenceexpired, 0);
                }
            }
            else
            {
                if (lblInfo.Content.ToString() != App.GlbStr.Enteraccesscode)
                {
                    this.ShowInfo(App.GlbStr.Enteraccesscode, 0);
                }
            }

        }

        /// <summary>
        /// Builds the flag list from the comma-separated LOGIN_LANGUAGES parameter, in its order.
        /// IDs not found among the installed languages are skipped, and IDs are compared without
        /// trimming; e.g. "en,de,xx" shows en and de when xx is not installed. An empty parameter
        /// gives an empty list.
        /// </summary>
        private void ShowInstantLangs()
        {
            App.Debug("ShowInstantLangs", 8);
            List<GARROLIA_Language> l = frmMain.GetAllLanguages();
            List<GARROLIA_Language> li = new List<GARROLIA_Language>();

            string s = DAL.GetPrgParamPROP2("LOGIN_LANGUAGES");

            if (s.Trim() != "")
            {
                string[] langStrs = s.Split(',');

                for (int i = 0; i < langStrs.Length; i++)
                {
                    string tLang = langStrs[i];
                    GARROLIA_Language v = l.FirstOrDefault(x => x.LangID == tLang);
                    if (v != null)
                        li.Add(v);
                }
            }
            this.lbLangSelector.DataContext = li;
        }

        private void CheckServiceMode()
        {
            App.Debug("CheckServiceMode", 8);
            this.siServiceMode.Visibility = GS.ServiceMode == true ? Visibility.Visible : Visibility.Collapsed;
        }
       
        /// <summary>
        /// Undoes every subscription made in Page_Loaded and stops the timer, so the page no longer
        /// reacts to cards or countdowns once it is unloaded.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            App.Debug("page Login Page_Unloaded", 8);
            frmMain._OnTimerOneSecEvent -= OnTimerOneSecEvent;

            frmMain.OnCARD_READ -= this.OnCardEvent;

            if (GS.FaceRecog_Enabled && GS.FaceRecog_Inited)
            {
                frmMain.FaceRecog.OnLogin -= this.FaceRecog_OnLogin;
                frmMain.FaceRecog.OnCardRead -= this.FaceRecog_OnCardRead;
            }

            DB_Pool_Timer.IsEnabled = false;
        }

        /// <summary>
        /// Common exit for every failed or abandoned login. It clears the pending PIN and face
        /// steps, re-enables card reading, forgets the user and the typed code, then calls
        /// App.Logout. Errors show in a 5-second dialog and are not rethrown.
        /// </summary>
        public void OperatorLogout()
        {
            App.Debug("pageLogin OperatorLogout", 8);
            try
            {
                WaitPINCode = false;

                WaitFaceRec = false;

                CardReadEnabled = true;

                App.LoggedUser = null;
                pbCode.Password = "";
                App.Logout();
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError, 5);
            }
        }

        /// <summary>
        /// Raised through frmMain.OnCARD_READ; the card ID is read back from the database, and an
        /// empty value ends the handler.
        /// </summary>
        private void OnCardEvent()
        {
            App.Debug("P_TRM_GET_LAST_READ_CARD", 8);

            string CardID = DAL.GetLastReadCard();
            if (CardID == "")
            {
                return;
            }

            // When the card matches a key resource, the zone LED of the device found for that card
            // is set with a terminal command; this happens whether or not a login follows.
            if (DAL.P_TBL_RESOURCE_GET_BY_L_CODE(CardID, (int)GARROLIA_Resource_Type.Key, "A") != null)
            {
                P_TBL_ALLDEVSTS_GETResult al = DAL.P_TBL_ALLDEVSTS_GET(GS.SYSGID, null, null, (int)GARROLIA_ZoneType.tZone, 11, CardID);
                if (al != null)
                {
                    DAL.P_TRM_CMD_ADD((int)GARROLIA_TC_Type.tcmdSETZLED, al.VBA, al.CHN, 4, 2, GS.DEF_ZLED, "", null, null, GS.SYSGID);
                }
            }

            // A card login is tried only when no user is logged in and no other card login is
            // running; the finally block restores CardReadEnabled even when Startlogin throws.
            if (!CardReadEnabled)
                return;

            CardReadEnabled = false;
            try
            {
                if (App.LoggedUser == null)
                {
                    this.Startlogin(CardID, GARROLIA_AC_Type.Card);
                }
            }
            catch (Exception ce)
            {
                App.Debug(ce.Message);
            }
            finally
            {
                CardReadEnabled = true;
            }
        }

        /// <summary>
        /// Called once a second through frmMain; every m_LicenceRefreshCounterInit calls (15) the
        /// licence and login config are reloaded.
        /// </summary>
        private void OnTimerOneSecEvent()
        {
            App.Debug("pageLogin OnTimerOneSecEvent", 9);
            m_LicenceRefreshCounter--;
            if (m_LicenceRefreshCounter <= 0)
            {
                m_LicenceRefreshCounter = m_LicenceRefreshCounterInit;
                this.CheckLicence();
                GS.LoadLoginConfig();
            }
        }

        private void CheckLicence()
        {
            frmMain.ExtractLicenceInfo();

            // The default prompt is refreshed only while nobody is logged in, so messages from a
            // login in progress are not overwritten.
            if (App.LoggedUser == null)
            {
                this.ShowDefInfo();
            }
        }

        private void ShowNameVersion()
        {
            this.lblMachineName.Content = Environment.MachineName ?? "";

            App.Debug("ShowNameVersion - GetPrgVarByName STARTUP_COMM", 8);
            // The cabinet service (002) stores its program version in PRG_VARS STARTUP_COMM at each start.
            P_TBL_PRG_VARS_GETResult t = DAL.GetPrgVarByName("STARTUP_COMM");

            // The version gets a "V" prefix; a missing or empty value shows a placeholder text.
            if (t != null && !String.IsNullOrEmpty(t.VALS))
            {
                this.lblSystemVersion.Content = "V" + t.VALS;
            }
            else
            {
                this.lblSystemVersion.Content = "Version: ????";
            }
        }

        /// <summary>
        /// Each flag's DataContext is a GARROLIA_Language from the lbLangSelector list. Clicking
        /// one switches the language and redraws the prompt in it; a failed cast is only logged.
        /// </summary>
        private void Flag_OnClick(object sender, RoutedEventArgs e)
        {
            App.Debug("Flag_OnClick", 8);
            if (sender == null)
            {
                return;
            }
            try
            {
                GARROLIA_Language li = (GARROLIA_Language)((Image)sender).DataContext;
                if (li != null)
                {
                    frmMain.SetLanguage(li.LangID);
                }

                this.ShowDefInfo();
            }
            catch (Exception ee)
            {
                GalveLor.TraceLog.Log.Error("ERROR : Flag_Onclick", ee);
            }
        }

        #endregion PageLogin methods

        #region Status SumIcons

        /// <summary>
        /// The power-fail, error and warning icons all open the error and warning statistics
        /// screen.
        /// </summary>
        private void siPowerFail_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Debug("siPowerFail_PreviewMouseDown", 8);

            frmMain.ChangeFrameSrc(GARROLIAFrame.ErrorWarnStatistics);
        }

        private void siErrors_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Debug("siPowerFail_PreviewMouseDown", 8);
            frmMain.ChangeFrameSrc(GARROLIAFrame.ErrorWarnStatistics);
        }

        private void siWarnings_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Debug("siPowerFail_PreviewMouseDown", 8);
            frmMain.ChangeFrameSrc(GARROLIAFrame.ErrorWarnStatistics);
        }

        /// <summary>
        /// Only a double tap turns service mode off; CheckServiceMode then hides the icon.
        /// </summary>
        private void siServiceMode_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Debug("siPowerFail_PreviewMouseDown", 8);
            if (e.ClickCount > 1)
            {
                GalveLor.TraceLog.Log.Debug("Service mode has turned off on mainpage.");
                frmMain.SetServiceMode(false);
                this.CheckServiceMode();
            }
        }

        #endregion Status SumIcons

        /// <summary>
        /// Tapping the clock starts a login with code "1234" only when all of these hold: nobody is
        /// logged in, service mode is on, no TRUNCATE_LOG program variable exists, exactly one web
        /// owner exists, and the SA_SYSTEM access code is still "1234".
        /// </summary>
        private void brdClock_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            App.Debug("brdClock_PreviewMouseDown", 8);
            if (App.LoggedUser == null && GS.ServiceMode == true && DAL.P_TBL_PRG_VARS_GET(GS.SYSGID, "TRUNCATE_LOG") == null)
            {
                if (DAL.P_WEB_OWNER_GETALL(Int32.MaxValue, 1).Count == 1)
                {
                    P_TBL_ACCESS_CODE_GETResult a = EVLELOR.DAL.P_TBL_ACCESS_CODE_GET(GS.SYSGID, (int)SysACCodes.SA_SYSTEM);
                    if (a != null && a.CODE == "1234")
                    {
                        this.Startlogin("1234", GARROLIA_AC_Type.Code);
                    }
                }
            }
        }

        private void OrderLoginNumButtons()
        {
            App.Debug("OrderLoginNumButtons", 8);
            btn0.Content = "0";
            btn1.Content = "1";
            btn2.Content = "2";
            btn3.Content = "3";
            btn4.Content = "4";
            btn5.Content = "5";
            btn6.Content = "6";
            btn7.Content = "7";
            btn8.Content = "8";
            btn9.Content = "9";
        }

        /// <summary>
        /// The list is an ordering of 0 to 9, so each digit appears exactly once on the pad.
        /// </summary>
        private void ShuffleLoginNumButtons()
        {
            App.Debug("ShuffleLoginNumButtons", 8);
            List<int> l = GetShuffledNumList();

            btn0.Content = l[0].ToString();
            btn1.Content = l[1].ToString();
            btn2.Content = l[2].ToString(); 
            btn3.Content = l[3].ToString();
            btn4.Content = l[4].ToString();
            btn5.Content = l[5].ToString();
            btn6.Content = l[6].ToString(); 
            btn7.Content = l[7].ToString();
            btn8.Content = l[8].ToString(); 
            btn9.Content = l[9].ToString();
        }

        /// <summary>
        /// Draws random digits and keeps only unseen ones until all ten are collected; how many
        /// draws this takes varies from call to call.
        /// </summary>
        private List<int> GetShuffledNumList()
        {
            App.Debug("GetShuffledNumList", 8);
            List<int> ret = new List<int>();

            while (ret.Count < 10)
            {
                int actInt = rnd.Next(0,10);

                if (!ret.Contains(actInt))
                {
                    ret.Add(actInt);
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts the camera only once, when it is licensed, present and not already running; the
        /// first frame is fetched straight away and its result is not used.
        /// </summary>
        private void StartCamera()
        {
            if (frmMain.License.btCamera && frmMain.Camera != null)
            {
                if (!frmMain.CameraStarted)
                {
                    frmMain.StartCamera();
                    frmMain.Camera.GetBitmap();
                }
            }
        }

        /// <summary>
        /// Asks for a new access code; an empty answer leaves the code unchanged. A saved code also
        /// clears the Temporary flag.
        /// </summary>
        private void ChangeExpiredAC()
        {
            string s = frmMain.GetNewValidAccessCode();
            if (s != "")
            {
                App.LoggedUser.LoggedAC.Temporary = false;
                App.LoggedUser.LoggedAC.CODE = s;
                App.LoggedUser.LoggedAC.Save(App.LoggedUser);
                frmMain.GetConfirmation(App.GlbStr.Accodechanged + LBR + App.GlbStr.Pleaseloginagain, DialogType.tOk, MessageType.tInfo);
            }
        }
    }
}
