/*
 * Main window of the key cabinet terminal, with a startup sequence split into three stages. The
 * constructor sets up dependency bindings, logging, the setup XML, the window size and the
 * command-line flags, then subscribes to the local pipe so that room-arming messages appear as
 * dialogs. Window_Loaded starts the clock display and the timers. StartTimer_Tick retries the
 * database until it answers, then starts readers, background threads, event handlers and the
 * optional fingerprint, face, breathalyzer, drop safe and camera devices. After that,
 * LogoutTimer_Tick counts idle seconds for auto-logout and screen-off, and Window_Closing unhooks
 * events, stops devices and joins the threads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using Ninject;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using GARROLIA_Term.Pages.Login;
using GARROLIA_Term.Pages.Access_code;
using GARROLIA_Term.DependecyInjection;
using System.Windows.Media.Animation;
using System.Reactive.Subjects;
using System.Reactive;
using GalveLor;
using GARROLIA;
using DropSafe;

namespace GARROLIA_Term
{
    public partial class frmMain : Window
    {
        #region [Fields]
        /// <summary>
        /// Win32 flag value for a relative mouse move when passed to mouse_event.
        /// </summary>
        private const int MOUSEEVENTF_MOVE = 1;
        /// <summary>
        /// Standard lParam values for SC_MONITORPOWER: -1 turns the display on, 2 turns it off and
        /// 1 puts it into low-power standby.
        /// </summary>
        private const int MONITOR_ON = -1;
        private const int MONITOR_OFF = 2;
        private const int MONITOR_STANDBY = 1;

        /// <summary>
        /// Taken from the DataContext set by the XAML in the constructor, and null if that object
        /// is of another type. It is not refreshed when StartTimer_Tick later replaces DataContext
        /// with GSettings.
        /// </summary>
        private readonly GARROLIA_Term.ViewModels.MainViewModel dataContext;
        /// <summary>
        /// Unmanaged fingerprint image buffer, released with Marshal.FreeHGlobal in Window_Closing.
        /// </summary>
        private static IntPtr m_Image;
        public static System.Windows.Media.Imaging.BitmapSource FP_LastImage;
        private static List<string> UsedAccessCodes;
        private static bool _CameraStarted;
        private System.ComponentModel.BackgroundWorker bwDB_Event;
        private static DropSafeHandler DS;
        /// <summary>
        /// Set only in StartTimer_Tick after the database answers, so it stays null while startup
        /// is still retrying.
        /// </summary>
        public static frmMain MainWindow;
        public static delTimer_Event _OnTimerOneSecEvent;
        public static delDB_EventHandler _OnDBEvent;
        public static GARROLIA_Lang_Decoder LangDecoder;
        /// <summary>
        /// File watcher started by StartXMLwatch in the constructor, right after the setup XML has
        /// been loaded.
        /// </summary>
        private FileSystemWatcher SetupXMLwatcher;
        /// <summary>
        /// Set first thing in Window_Closing.
        /// </summary>
        private bool ShuttingDown;
        private bool SavingSetupXML;
        private Thread TimerOneSecEventThread;
        private EventWaitHandle TimerOneSecEventObject;
        /// <summary>
        /// The two running flags are set before their threads start and cleared in Window_Closing
        /// before the threads are joined, so that the thread loops can end.
        /// </summary>
        private bool TimerOneSecRunning;
        private Thread DBEventThread;
        private EventWaitHandle DBEventObject;
        private bool DBEventRunning;
        private int DBTriggered;
        private static System.ComponentModel.BackgroundWorker bwVFB_Player;
        /// <summary>
        /// Created and started in the constructor. The subscription handle below is kept for the
        /// lifetime of the window.
        /// </summary>
        private readonly Services.LocalPipeClient localPipeClient;
        private readonly IDisposable messageSub;
        /// <summary>
        /// Dialog for the latest pipe message. Each new message replaces it, and the previous one
        /// is closed unless it is showing its error border.
        /// </summary>
        private frmDialogForm dialog;

        /// <summary>
        /// Its Source is set to the login page only after the database connection succeeds.
        /// </summary>
        private Frame pageAccess_code = new Frame();
        /// <summary>
        /// Standard Win32 values: 274 is WM_SYSCOMMAND (0x0112) and 61808 is SC_MONITORPOWER
        /// (0xF170). Together with SendMessage they switch monitor power.
        /// </summary>
        public int WM_SYSCOMMAND = 274;
        public int SC_MONITORPOWER = 61808;
        /// <summary>
        /// First tick after 100 ms. StartTimer_Tick then changes the interval to 4 s, so failed
        /// database checks are retried every 4 s.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer StartTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Ticks once a second. It is configured in Window_Loaded but started only at the end of a
        /// successful startup, so idle time is not counted earlier.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer LogoutTimer = new System.Windows.Threading.DispatcherTimer();
        private System.Windows.Threading.DispatcherTimer HelperTimer = new System.Windows.Threading.DispatcherTimer();
        private System.Windows.Threading.DispatcherTimer MainLabelTimer = new System.Windows.Threading.DispatcherTimer();
        /// <summary>
        /// Invoked synchronously at Render priority so that pending visibility changes are drawn
        /// before the next blocking step continues.
        /// </summary>
        private Action EmptyDelegate = delegate () { };
        /// <summary>
        /// Helper service polling interval in seconds. A value of 0 or less leaves HelperTimer
        /// stopped.
        /// </summary>
        private int CallHelperInterval = 10;
        /// <summary>
        /// Relative file name, resolved against the current directory, which the constructor sets
        /// to the executable's folder.
        /// </summary>
        private string SetupXMLFile = "TermSetup.xml";
        private DateTime dtLastSetupXMLRead = DateTime.Now;
        #endregion

        #region [Native methods]
        /// <summary>
        /// Used with WM_SYSCOMMAND and SC_MONITORPOWER to turn the display on or off.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int hMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);

        /// <summary>
        /// Entry points of the fingerprint module SDK. UF_InitCommPort opens the module's serial
        /// port at the given baud rate before any other UF_ call is made.
        /// </summary>
        [DllImport("SFM_SDK.dll", EntryPoint = "UF_InitCommPort", CharSet = CharSet.Ansi)]
        private static extern int UF_InitCommPort(string commPort, int baudrate, int asciiMode);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_SetProtocol", CharSet = CharSet.Auto)]
        private static extern void UF_SetProtocol(int protocol, uint moduleID);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_Identify", CharSet = CharSet.Auto)]
        private static extern int UF_Identify(ref int userID, ref byte subID);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_ReadImage", CharSet = CharSet.Auto)]
        private static extern int UF_ReadImage(IntPtr image);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_ConvertToBitmap", CharSet = CharSet.Auto)]
        private static extern IntPtr UF_ConvertToBitmap(IntPtr image);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_SetIdentifyCallback", CharSet = CharSet.Auto)]
        private static extern void UF_SetIdentifyCallback(IdentifyCallback callback);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_SetEnrollCallback", CharSet = CharSet.Auto)]
        private static extern void UF_SetEnrollCallback(EnrollCallback callback);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_SetReceiveDataPacketCallback", CharSet = CharSet.Auto)]
        private static extern void UF_SetReceiveDataPacketCallback(DataCallback callback);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_SetReceiveRawDataCallback", CharSet = CharSet.Auto)]
        private static extern void UF_SetReceiveRawDataCallback(RawDataCallback callback);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_Enroll", CharSet = CharSet.Auto)]
        private static extern int UF_Enroll(uint userID, int option, ref uint enrollID, ref byte imageQuality);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_ReadLog", CharSet = CharSet.Auto)]
        private static extern int UF_ReadLog(int startIndex, int count, IntPtr logRecords, ref int readCount);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_Delete", CharSet = CharSet.Auto)]
        private static extern int UF_Delete(uint userID);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_GetNumOfTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_GetNumOfTemplate(ref uint NumOfTemplate);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_GetMaxNumOfTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_GetMaxNumOfTemplate(ref uint MaxNumOfTemplate);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_GetAllUserInfo", CharSet = CharSet.Auto)]
        private static extern int UF_GetAllUserInfo([Out, MarshalAs(UnmanagedType.LPArray)] UFUserInfo[] userInfo, ref uint numOfUser, ref uint numOfTemplate);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_DeleteAll", CharSet = CharSet.Auto)]
        private static extern int UF_DeleteAll();

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_ScanTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_ScanTemplate([Out, MarshalAs(UnmanagedType.LPArray)] byte[] Template, ref uint TemplateSize, ref byte imageQuality);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_VerifyHostTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_VerifyHostTemplate(uint TemplateCount, uint TemplateSize, byte[] Template);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_ReadOneTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_ReadOneTemplate(uint UserID, uint SubID, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] Template);

        [DllImport("SFM_SDK.dll", EntryPoint = "UF_EnrollTemplate", CharSet = CharSet.Auto)]
        private static extern int UF_EnrollTemplate(uint userID, int option, ref uint TemplateSize, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] Template, ref uint enrollID);

        /// <summary>
        /// Frees a GDI object handle. Bitmaps created by native calls need this after they have
        /// been copied into WPF.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetrics(SystemMetric smIndex);
        #endregion

        #region [Properties]
        /// <summary>
        /// Read-only views of the camera state. The backing fields are static, so every page sees
        /// the same single camera.
        /// </summary>
        public static Dictionary<int, string> CameraDevices
        {
            get { return _CameraDevices; }
        }

        public static Dictionary<string, GARROLIA.Hardware.UsbCamera.VideoFormat> UsableVideoFormats
        {
            get { return _UsableVideoFormats; }
        }

        public static GARROLIA.Hardware.UsbCamera Camera
        {
            get { return _Camera; }
        }

        public static string CameraCurrentResolution
        {
            get { return _CameraCurrentResolution; }
        }

        public static int CameraIndex
        {
            get { return _CameraIndex; }
        }

        public static bool CameraStarted
        {
            get { return _CameraStarted; }
        }

        public static DateTime CameraStartDateTime
        {
            get { return _CameraStartDateTime; }
        }

        public static int WrongLoginCnt
        {
            // Acts only on a real change. With WrongLoginLimit 3, counts 1 to 3 pass, and count 4
            // sets WrongLoginError. A limit of 0 disables the check.
            get { return _WrongLoginCnt; }
            set
            {
                if (value != _WrongLoginCnt)
                {
                    _WrongLoginCnt = value;
                    if (EVLELOR.GS.WrongLoginLimit > 0 && _WrongLoginCnt > EVLELOR.GS.WrongLoginLimit)
                    {
                        WrongLoginError = true;
                    }
                }
            }
        }

        public static bool WrongLoginError
        {
            get { return _WrongLoginError; }
            set
            {
                // Repeated assignments of the same value are ignored. With a limit of 0 the flag
                // is stored but the error state is not recalculated and nothing is logged.
                if (value == _WrongLoginError) return;

                _WrongLoginError = value;
                if (EVLELOR.GS.WrongLoginLimit > 0)
                {
                    // Recalculates the terminal's error state whenever the flag changes. A log
                    // entry is written only when the error turns on.
                    GetErrorNumber();
                    if (value)
                    {
                        EVLELOR.DAL.WriteLog("TooManyWrngLogin", "");
                    }
                }
            }
        }

        public static bool Alc_Sensor_Error
        {
            get { return _Alc_Sensor_Error; }
            set
            {
                // Every change recalculates the error state and writes a log entry for the fault
                // or for the recovery.
                if (value != _Alc_Sensor_Error)
                {
                    _Alc_Sensor_Error = value;
                    GetErrorNumber();
                    if (value)
                    {
                        EVLELOR.DAL.WriteLog("AlcSensError", "");
                    }
                    else
                    {
                        EVLELOR.DAL.WriteLog("AlcSensOK", "");
                    }
                }
            }
        }
        #endregion

        #region [Events]
        /// <summary>
        /// Static events shared by all pages. StartTimer_Tick attaches this window's handlers only
        /// after the database is reachable.
        /// </summary>
        public static event delDB_EventHandler OnLOG_BIN_Changed;
        public static event delDB_EventHandler OnVEHICLE_LOG_Changed;
        public static event delDB_EventHandler OnCARD_READ;
        public static event delDB_EventHandler OnDOOR_TRG;
        public static event delDB_EventHandler OnVFB_EVENT;
        public static event delDB_EventHandler OnALLDEVSTAT_Changed;
        public static event delDB_EventHandler OnOWNER_RES_STATE_Changed;
        #endregion

        #region [Test Features]

        public frmMain()
        {
            // Makes relative paths such as TermSetup.xml resolve to the executable's folder,
            // whatever directory the program was started from.
            Environment.CurrentDirectory = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

            // Bindings are registered before the XAML is loaded by InitializeComponent.
            GARROLIA_TermDIBindings.BindAllDepencies(new  DIManager());
            InitializeComponent();

            dataContext = DataContext as GARROLIA_Term.ViewModels.MainViewModel;

            // Logging is switched on at level 8 before LoadSetupXML, so setup and sizing messages
            // are recorded.
            new TraceLog();
            TraceLog.StartLogging("");
            TraceLog.LoggingEnabled = true;
            TraceLog.LoggingLevel = 8;

            // Must run before the sizing block, because ScreenSize is read right after it.
            LoadSetupXML();
            LoadSoundEffects();

            DisableWPFTabletSupport();

            // SystemParameters reports the primary screen in device-independent units. These
            // values are the starting size, which the branches below may change.
            GlobalSettings.ScrWidth = Convert.ToInt32(SystemParameters.PrimaryScreenWidth);
            GlobalSettings.ScrHeight = Convert.ToInt32(SystemParameters.PrimaryScreenHeight);

            // With no ScreenSize, machines whose name does not start with IQKEYCBNT are capped at
            // 1024x600, so a 1920x1080 screen becomes 1024x600. Names starting with DEVPC-A or
            // DEVPC-B then override this with 1280x800.
            if (ScreenSize == "")
            {
                if (!Environment.MachineName.StartsWith("IQKEYCBNT"))
                {
                    if (GlobalSettings.ScrWidth > 1024) GlobalSettings.ScrWidth = 1024;
                    if (GlobalSettings.ScrHeight > 600) GlobalSettings.ScrHeight = 600;
                }

                if (Environment.MachineName.StartsWith("DEVPC-A"))
                {
                    GlobalSettings.ScrWidth = 1280;
                    GlobalSettings.ScrHeight = 800;
                }
                else if (Environment.MachineName.StartsWith("DEVPC-B"))
                {
                    GlobalSettings.ScrWidth = 1280;
                    GlobalSettings.ScrHeight = 800;
                }
            }
            else
            {
                // "FULL" in any case keeps the screen size. Otherwise the format is WxH: "800x480"
                // becomes "800X480", which splits into 800 and 480. Parts after the second are
                // ignored. A non-numeric part throws before anything is assigned, so the screen
                // size stays.
                if (ScreenSize.ToUpper() != "FULL")
                {
                    try
                    {
                        string[] clWH;
                        clWH = ScreenSize.ToUpper().Split('X');

                        if (clWH.Length >= 2)
                        {
                            int iWidth = Convert.ToInt32(clWH[0]);
                            int iHeigth = Convert.ToInt32(clWH[1]);
                            GlobalSettings.ScrWidth = iWidth;
                            GlobalSettings.ScrHeight = iHeigth;
                            App.Debug("MainForm Size set to: " + GlobalSettings.ScrWidth.ToString() + "x" + GlobalSettings.ScrHeight.ToString());
                        }
                        else
                        {
                            App.Debug("Invalid ScreenSize format. MainForm size set to FullScreen.");
                        }
                    }
                    catch
                    {
                        App.Error("Can't process ScreenSize property.");
                    }
                }
            }


            // Applies whichever size the branches above chose.
            this.Width = GlobalSettings.ScrWidth;
            this.Height = GlobalSettings.ScrHeight;

            StartXMLwatch();

            // GetCommandLineArgs also returns the executable path, which matches none of the
            // tests. "/VSS" must match exactly, so "/VSSSide:..." does not set it.
            foreach (string clParam in System.Environment.GetCommandLineArgs())
            {
                if (clParam == "/VSS")
                {
                    EVLELOR.GS.IsValueStorageSystem = true;
                }

                if (clParam.StartsWith("/VSSSide:"))
                {
                    // Compared in upper case, so "/VSSSide:in" works. Any value other than IN or
                    // OUT leaves VSSSide unchanged.
                    string clSide = GetValueofParam(clParam).ToUpper();
                    if (clSide == "IN")
                    {
                        EVLELOR.GS.VSSSide = EVLELOR.ValueStoreSystemSide.In;
                    }
                    if (clSide == "OUT")
                    {
                        EVLELOR.GS.VSSSide = EVLELOR.ValueStoreSystemSide.Out;
                    }
                }

                if (clParam.StartsWith("/OtherSide:"))
                {
                    EVLELOR.GS.VSS_OtherSideMachName = GetValueofParam(clParam);
                }
            }
            localPipeClient = new Services.LocalPipeClient();
            localPipeClient.Start();
            // The callback is not assumed to run on the UI thread, so all dialog work goes through
            // Dispatcher.InvokeAsync.
            messageSub = localPipeClient.GetObservable().Subscribe(message =>
            {
                TraceLog.Log.Debug($"On message: {message}");
                // Heartbeats only keep the pipe alive and are dropped before deserialization.
                if (message == "HeartBeat")
                {
                    return;
                }

                try
                {
                    // A malformed message throws here. The catch below logs it and no dialog is
                    // shown.
                    var receivedMessage = DorlaVan.CabinetMessage.Deserialize(message);

                    Dispatcher.InvokeAsync(() =>
                    {
                        // On the first message dialog is null, so the comparison is true and the
                        // null-conditional Close does nothing. An error dialog is left open so
                        // that it stays visible.
                        if(dialog?.brdError.Visibility != Visibility.Visible)
                        {
                            dialog?.Close();
                        }

                        // Strips either language's key-return prefix to leave the room code, so
                        // "Key return 101" becomes "101".
                        string roomCode = receivedMessage.ParamS.Replace("Возврат ключа ", "").Replace("Key return ", "");
                        // GetDialog is passed true only for the error command.
                        dialog = GetDialog(receivedMessage.Command== DorlaVan.CabinetCommand.CabinetPushInErrorMessage);

                        switch (receivedMessage.Command)
                        {
                            case DorlaVan.CabinetCommand.CabinetPushInInformationMessage:
                                dialog.GetConfirmation($"Подождите идет постановку на охрану. Помещение {roomCode}", DialogType.tOk, MessageType.tInfo);
                                break;
                            case DorlaVan.CabinetCommand.CabinetPushInSuccesMessage:
                                dialog.GetConfirmation($"Помещение {roomCode} поставлено под охрану", DialogType.tOk, MessageType.tInfo);
                                break;
                            case DorlaVan.CabinetCommand.CabinetPushInErrorMessage:
                                // Only the error text passes the extra argument 0.
                                dialog.GetConfirmation($"Сбой постановки на охрану помещения {roomCode}. Обратитесь по тел. Мониторной", DialogType.tOk, MessageType.tError, 0);
                                break;
                            // For any other command a dialog is created but nothing is shown.
                            default:
                                break;
                        }
                        GC.Collect();
                    });

                    // Logged after the dialog is queued, so this line can appear before the dialog
                    // is displayed.
                    TraceLog.Log.Debug($"Message Data: {receivedMessage.ParamS}");
                }
                catch (Exception e)
                {
                    TraceLog.Log.Error($"On message error: {e.Message}");
                }
            });
        }

        /// <summary>
        /// Returns the text between the first and second colon: "/OtherSide:PC1" gives "PC1",
        /// "/OtherSide:a:b" gives "a", and a parameter with no colon gives "".
        /// </summary>
        private string GetValueofParam(string Param)
        {
            App.Debug("GetValueofParam Param: " + Param, 8);

            string[] clValues;
            clValues = Param.Split(':');

            if (clValues.Length >= 2)
            {
                return clValues[1];
            }
            return "";
        }
        #endregion

        #region [DataBase Access]
        /// <summary>
        /// Repeats the database GID query until it returns a value above 0. A thrown exception or a
        /// result of 0 counts as a failed attempt, so with TryConnectNum 1 a single failure ends
        /// the loop with false.
        /// </summary>
        private bool TestDBConnect(int TryConnectNum)
        {
            App.Debug("Test DB Connect", 8);

            bool bRetVal = false;
            int iCnt = 0;
            try
            {
                while ((bRetVal == false) && (iCnt != TryConnectNum))
                {
                    try
                    {
                        bRetVal = EVLELOR.DAL.F_SYS_GID() > 0;
                        App.Debug("Success: " + bRetVal.ToString());
                        if (!bRetVal) iCnt++;
                    }
                    catch
                    {
                        TraceLog.Log.Error("Database connection error! - Cnt: " + Convert.ToString(iCnt + 1));
                        GC.Collect();
                        iCnt++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only if something outside the per-attempt catch fails. The user gets an
                // error dialog and the method returns false.
                TraceLog.Log.Error(ex);
                GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }

            return bRetVal;
        }

        #endregion

        #region [Window Handling]

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            App.Debug("Window_Closing", 8);
            // Set before anything is torn down, so code that checks ShuttingDown sees it for the
            // whole shutdown.
            ShuttingDown = true;

            OnDOOR_TRG -= OnDoorEvent;
            Microsoft.Win32.SystemEvents.TimeChanged -= new EventHandler(SystemEvents_TimeChanged);
            Microsoft.Win32.SystemEvents.PowerModeChanged -= new Microsoft.Win32.PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);

            // The breathalyzer and camera are stopped before the threads that may still be using
            // them are joined.
            if (AlcSensor != null)
            {
                AlcSensor.Finish();
            }

            if (Camera != null)
            {
                Camera.Stop();
            }

            // The flag is cleared before Join so the thread loop can exit. Join waits at most 10
            // s, and the reference is dropped even if the thread is still running.
            TimerOneSecRunning = false;

            if (TimerOneSecEventThread != null)
            {
                TimerOneSecEventThread.Join(10000);
            }
            TimerOneSecEventThread = null;

            DBEventRunning = false;
            if (DBEventThread != null)
            {
                DBEventThread.Join(10000);
            }
            DBEventThread = null;

            try
            {
                // Frees the fingerprint image buffer. A failure is logged so that the remaining
                // shutdown steps still run.
                Marshal.FreeHGlobal(m_Image);
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("Error in deallocate FPrint objects!!!" + LBR + ex.Message);
            }

            // Restores the pointer that HideMouseCursor may have hidden during startup.
            Mouse.OverrideCursor = Cursors.Arrow;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            TraceLog.Log.Debug("Graphic Terminal Starting... ");

            // The clock panel binds to this timer object.
            DispTimer = new DisplayTimer();
            pnlTime.DataContext = DispTimer;

            // The request code identifies this device for licensing. The licence code starts
            // empty.
            Main_SystemDeviceID = GalveLor.License_Manager.License_Tools.GetRequestCode("LICENSE_KEY_PLACEHOLDER");
            Main_SystemLicenceCode = "";

            // Detached in Window_Closing.
            Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

            StartTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            StartTimer.Tick += new EventHandler(StartTimer_Tick);
            StartTimer.Start();

            MainLabelTimer.Interval = new TimeSpan(0, 0, 0, 3);
            MainLabelTimer.Tick += new EventHandler(MainLabelTimer_Tick);
            MainLabelTimer.Start();

            // Configured but left stopped. StartTimer_Tick starts it once startup succeeds.
            LogoutTimer.Interval = new TimeSpan(0, 0, 1);
            LogoutTimer.Tick += new EventHandler(LogoutTimer_Tick);
            LogoutTimer.Stop();

            InitVFB_Player();

            // Clears the main label whenever a user logs in.
            App.OnLogIn += (object s, EventArgs re) =>
            {
                lblMainLabel.Content = "";
            };

            App.Debug("SESSIONNAME: " + Environment.GetEnvironmentVariable("SESSIONNAME"), 5);
        }

        /// <summary>
        /// Drops cached culture and time zone data so that later DateTime.Now and formatting calls
        /// use the new system time settings.
        /// </summary>
        private void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            System.Globalization.CultureInfo.CurrentCulture.ClearCachedData();
            TimeZoneInfo.ClearCachedData();
        }

        /// <summary>
        /// Resets the idle counter so auto-logout and screen-off start counting again. The monitor
        /// is woken only when screen-off is enabled.
        /// </summary>
        private void CardEvent()
        {
            App.Debug("frmMain - CardEvent", 8);
            TickCnt = 0;
            if (EVLELOR.GS.ScreenOffTime > 0)
            {
                MonitorOn();
            }
        }

        /// <summary>
        /// The timer is disabled while the method works, which prevents reentry. On failure it is
        /// re-enabled with the 4 s interval, so the check repeats while the message panel is shown.
        /// On success it stays off and startup runs once.
        /// </summary>
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            App.Debug("StartTimer Tick", 9);

            StartTimer.Interval = new TimeSpan(0, 0, 4);
            StartTimer.IsEnabled = false;
            if (TestDBConnect(1))
            {
                this.pnlMessage.Visibility = Visibility.Hidden;
                // Forces a render so the panel change is drawn before the blocking initialisation
                // that follows.
                this.pnlMessage.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
                this.frmContent.Visibility = Visibility.Visible;

                InitCardReaderList();
                LoadDefParamsFromDB();

                // Called before StartDBEventThread, so it acts on the event table before the event
                // thread reads it.
                EVLELOR.DAL.P_TBL_DB_EVENT_DELETE();

                // From here on the window binds to GSettings. The dataContext field still holds
                // the earlier view model.
                this.DataContext = GSettings;

                frmMain.MainWindow = this;

                pageAccess_code.Source = new Uri("Pages\\Login\\pageLogin.xaml", UriKind.Relative);
                WriteStartupToDB();
                Init_AOL();

                // Each running flag is set before its thread starts, so the thread loop sees it as
                // true from the beginning.
                TimerOneSecRunning = true;
                StartTimerOneSecThread();

                DBEventRunning = true;
                StartDBEventThread();

                if (EVLELOR.GS.HideMouseCursor)
                {
                    Mouse.OverrideCursor = System.Windows.Input.Cursors.None;
                }

                // A value storage system opens its own page, and every other terminal opens the
                // access code page.
                if (EVLELOR.GS.IsValueStorageSystem)
                {
                    ChangeFrameSrc(GARROLIAFrame.ValueStorage);
                }
                else
                {
                    ChangeFrameSrc(GARROLIAFrame.AccessCode);
                }

                Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(this.SystemEvents_PowerModeChanged);

                // NIC settings from the database are not applied on machines whose name starts
                // with DEVPC-A.
                if (!Environment.MachineName.StartsWith("DEVPC-A"))
                {
                    SetNICsByDBValue();
                }
                System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += new System.Net.NetworkInformation.NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

                InitDB_EventProcessor();

                // Device and database event handlers are attached only after everything they
                // depend on has been initialised. OnDOOR_TRG is detached in Window_Closing.
                OnDOOR_TRG += OnDoorEvent;
                OnCARD_READ += new delDB_EventHandler(this.CardEvent);
                OnALLDEVSTAT_Changed += new delDB_EventHandler(this.ErrorChange);
                OnVFB_EVENT += new delDB_EventHandler(this.OnVFBEvent);
                _OnDBEvent += new delDB_EventHandler(this.OnDBEvent);

                EVLELOR.GNot.OnDebug += new EVLELOR.GNot.DebugMessageHandler(GNot_OnDebug);

                ExtractLicenceInfo();

                // The fingerprint reader needs both the enabled flag and a port. Stored templates
                // are transferred to the database right after the reader is initialised.
                if (EVLELOR.GS.FPrint_Enabled && EVLELOR.GS.FPrint_Comport != "")
                {
                    InitFPrintReader(EVLELOR.GS.FPrint_Comport);
                    FP_AutoTransferTemplatestoDB();
                }

                if (EVLELOR.GS.FaceRecog_Enabled)
                {
                    InitFaceRecognition();
                }

                if (EVLELOR.GS.Alc_Sensor_Enabled)
                {
                    InitAlcSensor();
                }

                StartDropSafeClient();

                // Runs after the transfer above, so templates are copied to the database before
                // they are deleted from the reader.
                if (EVLELOR.GS.FPrint_Enabled)
                {
                    if (EVLELOR.GS.Del_All_FP_TMPLate_At_Start)
                    {
                        TraceLog.Log.Debug("Delete fingerprint templates.... ");
                        if (FP_DeleteAllOwner())
                        {
                            TraceLog.Log.Debug("All fingerprint templates has been deleted. ");
                        }
                        else
                        {
                            TraceLog.Log.Debug("Can't delete the fingerprint templates. ");
                        }
                    }
                }

                // HOSTS entries are written only when synchronization is on.
                if (EVLELOR.GS.GetSyncMode() != EVLELOR.SyncMode.Off)
                {
                    InitHOSTS();
                }
                SaveMACtoPRGVARs();

                // The camera starts only when the licence allows it.
                if (License.btCamera) InitCamera();

                TraceLog.Log.Debug("Graphic Terminal Started... ");
                // Idle counting starts only now, and GetErrorNumber sets the initial error state.
                LogoutTimer.Start();
                GetErrorNumber();
            }
            else
            {
                // On failure the waiting message is shown and drawn, and the timer is re-armed for
                // another attempt.
                this.pnlMessage.Visibility = Visibility.Visible;
                this.pnlMessage.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
                StartTimer.IsEnabled = true;
            }
        }


        private void GNot_OnDebug(string Msg, int DebugLevel)
        {
            App.Debug("BLL - " + Msg, DebugLevel);
        }

        #endregion


        #region [Helper service]
        private void InitHelperTimer()
        {
            TraceLog.Log.Debug("InitHelperTimer - CallHelperInterval: " + CallHelperInterval.ToString());

            // An interval of 0 or less never starts the timer.
            if (CallHelperInterval > 0)
            {
                HelperTimer.Interval = new TimeSpan(0, 0, CallHelperInterval);
                HelperTimer.Tick += new EventHandler(HelperTimer_Tick);
                HelperTimer.Start();
                TraceLog.Log.Debug("InitHelperTimer - HelperTimer started. ");
            }
        }

        private void HelperTimer_Tick(object sender, EventArgs e)
        {
            // Called only to poll the service, and its result is not used here.
            IsHelperServiceActive();
        }

        #endregion

        #region [OnLine GARROLIA Logging (AOL)]
        private void Init_AOL()
        {
            EVLELOR.GARROLIA_AOL.ORIGIN_TYPE = "TERM";
            // Tags every online log entry with this terminal: GID 5 on machine CAB01 gives
            // "GID=5;CABINET=CAB01".
            EVLELOR.GARROLIA_AOL.ORIGIN_DESC = "GID=" + EVLELOR.GS.SYSGID.ToString() + ";CABINET=" + Environment.MachineName;
        }
        #endregion


        #region [Logout settings]
        private void LogoutTimer_Tick(object sender, EventArgs e)
        {
            App.Debug("LogoutTimer_Tick", 9);

            // Counts seconds since the last reset. The equality tests below fire once per idle
            // period: with AutoLogoutTime 60, a user on any page other than access code is logged
            // out at second 60 and the counter restarts.
            TickCnt++;

            // A value storage system never auto-logs out and never turns the screen off.
            if (!EVLELOR.GS.IsValueStorageSystem)
            {
                if (EVLELOR.GS.AutoLogoutTime > 0)
                {
                    if ((ActFrameName != GARROLIAFrame.AccessCode) && (TickCnt == EVLELOR.GS.AutoLogoutTime))
                    {
                        App.Logout();
                        TickCnt = 0;
                    }
                }

                // Screen-off happens only on the access code page with nobody logged in. After
                // that the counter keeps rising until a card event resets it.
                if (EVLELOR.GS.ScreenOffTime > 0)
                {
                    if ((TickCnt == EVLELOR.GS.ScreenOffTime) && (ActFrameName == GARROLIAFrame.AccessCode))
                    {
                        if (App.LoggedUser == null)
                        {
                            TraceLog.Log.Debug("Monitor off by timer.");
                            MonitorOff();
                        }
                    }
                }
            }

            // While HasNewError is set, the error sound repeats on every one-second tick.
            if (HasNewError && EVLELOR.GS.PlaySoundOnError)
            {
                PlayEffect(SND_Effect_Name.Error);
            }
        }
        #endregion

        #region [Alcohol sensor]
        static public void InitAlcSensor()
        {
            App.Debug("InitAlcSensor", 8);

            // Opens the breathalyzer on its port with the configured timeout and alcohol limit
            // when a port is set and the sensor is enabled.
            if (EVLELOR.GS.Alc_Sensor_COM_Port.Trim() != "" && EVLELOR.GS.Alc_Sensor_Enabled)
            {
                AlcSensor = new GARROLIA_Term.Common.Breathalyzer_EBS010(EVLELOR.GS.Alc_Sensor_COM_Port, EVLELOR.GS.Alc_Sensor_TimeOut, EVLELOR.GS.Alc_Limit);
            }
            else
            {
                // Otherwise the error flag is cleared through the backing field, which skips the
                // log entry and the error recalculation, and any existing sensor is finished.
                _Alc_Sensor_Error = false;
                if (AlcSensor != null) AlcSensor.Finish();
            }
        }
        #endregion

        #region [HOST file writing]
        static public void InitHOSTS()
        {
            App.Debug("InitHOSTS", 6);

            try
            {
                // Nothing is written when the helper service is not active.
                if (IsHelperServiceActive())
                {
                    var clSyncMachines = EVLELOR.GARROLIA_SyncMachine.GetSyncMachines();

                    List<HelperServiceReference.IPandHOST> clIP_HOST = new List<HelperServiceReference.IPandHOST>();

                    foreach (var clItem in clSyncMachines)
                    {
                        // Machines with a blank IP are skipped, and IPs are trimmed before
                        // sending.
                        if (clItem.IP.Trim() != "")
                        {
                            HelperServiceReference.IPandHOST clHOST = new HelperServiceReference.IPandHOST();
                            clHOST.NAME = clItem.Name;
                            clHOST.IP = clItem.IP.Trim();
                            clIP_HOST.Add(clHOST);
                        }
                    }

                    // The service is called only when at least one entry exists. The using block
                    // disposes the WCF client, and any exception is logged by the catch below.
                    if (clIP_HOST.Count > 0)
                    {
                        using (HelperServiceReference.HelperClient clHelperService = new HelperServiceReference.HelperClient())
                        {
                            App.Debug("Call Helper service SetHOSTSList", 6);
                            App.Debug("Result: " + clHelperService.SetHOSTSList(clIP_HOST.ToArray(), false).ToString(), 6);
                        }
                    }
                }
                else
                {
                    App.Debug("Helper service is not running can't write HOSTS file.");
                }
            }
            catch (Exception ex)
            {
                App.Error(ex.Message);
            }
        }
        #endregion

        #region [Network settings]
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            TraceLog.Log.Info("NetworkAddressChanged");
            try
            {
                // Re-applies the NIC settings only if LastIPSetDate is more than 5 s old: a change
                // 3 s after the last set is ignored, and one 6 s after is applied.
                if ((DateTime.Now - LastIPSetDate).TotalSeconds > 5)
                {
                    SetNICsByDBValue();
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Info("Exception: NetworkAddressChanged - " + ex.Message);
            }
        }

        private void NetworkChange_NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            TraceLog.Log.Info("NetworkAvailabilityChanged - IsAvailable: " + e.IsAvailable.ToString());
            try
            {
                // Unlike an address change, every availability change re-applies the settings
                // immediately.
                SetNICsByDBValue();
            }
            catch (Exception ex)
            {
                TraceLog.Log.Info("Exception: NetworkAvailabilityChanged - " + ex.Message);
            }
        }

        #endregion
    }
}
