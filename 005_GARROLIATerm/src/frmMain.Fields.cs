/*
 * Holds the main window's shared static state for the camera, sound and voice feedback streams,
 * screen navigation, settings, licence values, sensors and login errors, plus the ee handler that
 * works off database events. ee runs on a background worker and loops while HasNewDBEvent stays
 * set. On each pass it reads every pending event row from the database and, for each known event
 * name, calls the matching handler on the window's dispatcher thread. Most fields are static, so
 * all code in the class shares one copy of each, whichever window instance it runs on.
 */
using GARROLIA;
using GARROLIA.Hardware;
using EVLELOR;
using EVLELOR.BLL;
using EVLELOR.Common;
using EVLELOR.DataContexts;
using EVLELOR.Properties;
using GARROLIA_Term.Common;
using DropSafe;
using LanlezaRS232_Sum;
using LanlezaUtils;
using Settings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for frmMain.xaml
    /// </summary>
    public partial class frmMain : Window
    {
        /// <summary>
        /// Values match the Win32 GetSystemMetrics indices of the same names.
        /// </summary>
        public enum SystemMetric
        {
            /// <summary>
            /// Terminal Server Remote Administration mode
            /// If this value is TRUE, the current Terminal Server session is used
            /// for remote application administration. The caller has administrative
            /// privileges over the remote session.If this value is FALSE, the remote
            /// session is for client access or the session is at the local console.
            /// </summary>
            SM_REMOTESESSION = 0x1000,

            /// <summary>
            /// Terminal Server Remote Control Mode
            /// If this value is TRUE, the TS sesion's remote control mode is set.
            /// If this value is FALSE, the TS session's remote control mode is not set.
            /// </summary>
            SM_REMOTECONTROL = 0x2001
        }

        /// <summary>
        /// Field order and sizes (one uint, then four bytes) set the struct's default sequential
        /// layout, so reordering or retyping fields changes any binary form of it.
        /// </summary>
        public struct UFUserInfo
        {
            public uint userID;
            public byte NumOfTemplate;
            public byte AdminLevel;
            public byte SecurityLevel;
            public byte reserved;
        }

        /// <summary>
        /// Public, static and not readonly, so any code can change it at runtime.
        /// </summary>
        public static int FPrintDefTemplateSize = 384;


        #region Camera
        static Random Rnd = new Random();

        static Dictionary<int, string> _CameraDevices = new Dictionary<int, string>();

        static Dictionary<string, GARROLIA.Hardware.UsbCamera.VideoFormat> _UsableVideoFormats = null;

        static GARROLIA.Hardware.UsbCamera _Camera = null;

        static string _CameraCurrentResolution = "";

        /// <summary>
        /// -1 starts the index below any valid non-negative index.
        /// </summary>
        static int _CameraIndex = -1;

        /// <summary>
        /// With MaxValue as the start, now minus the start is negative, so no elapsed-time check
        /// against it passes until a real start time is stored.
        /// </summary>
        static DateTime _CameraStartDateTime = DateTime.MaxValue;

        public static Dictionary<string, GARROLIA.Hardware.UsbCamera.PropertyItems.Property> CamProps = null;

        static GARROLIA.Hardware.UsbCamera.VideoFormat[]     AllFormats = null;
        #endregion

        public static System.IO.MemoryStream ButtonStream = null;
        public static System.IO.MemoryStream EnterStream = null;
        public static System.IO.MemoryStream ErrorStream = null;

        public static System.Media.SoundPlayer EffectPlayer = new System.Media.SoundPlayer();

        static SND_Effect_Name LastEffect = SND_Effect_Name.None;



        /// <summary>
        /// History of frames kept alongside ActFrameName, which begins on the Setup frame.
        /// </summary>
        static List<GARROLIAFrame> LastFrames = new List<GARROLIAFrame>();
        public static GARROLIAFrame ActFrameName = GARROLIAFrame.Setup;

        public static string HeaderSeparator = " - ";
        public static GlobalSettings GSettings = new GlobalSettings();
        public static DisplayTimer DispTimer = new DisplayTimer();

        #region DB Event handling members
        /// <summary>
        /// Set to true to request a pass of ee; ee clears it itself.
        /// </summary>
        static bool HasNewDBEvent = false;
        static long LastLogNumber = 0;

        /// <summary>
        /// Worker body that drains pending database events and raises one handler per event row,
        /// looping for as long as HasNewDBEvent is set again.
        /// </summary>
        void ee(object sender, DoWorkEventArgs e)
        {
            while (HasNewDBEvent)
            {
                // The flag is cleared before the fetch. An event flagged while rows are being read
                // or dispatched sets it again and forces one more pass, so that event is not lost.
                // Two such events during one pass still cause only one extra pass, because both
                // just set the same flag.
                HasNewDBEvent = false;

                App.Debug("OnDBEvent", 7);

                // Each pass fetches every pending event, not only those new since the flag was
                // set.
                List<P_TRM_DB_EVENT_GETALLResult> Events = EVLELOR.DAL.P_TRM_DB_EVENT_GETALL();
                App.Debug("DB Events count: " + Events.Count, 7);
                foreach (P_TRM_DB_EVENT_GETALLResult item in Events)
                {
                    // Row names not listed here fall through the switch and are ignored. A name
                    // listed here whose handler is null is skipped after its null check.
                    switch (item.NAME)
                    {
                        case "CARD_READ":
                            if (OnCARD_READ != null)
                            {
                                App.Debug("Invoke CARD_READ", 7);

                                // On the dispatcher thread the handler is called directly. From
                                // the worker it is marshalled with Invoke, which is synchronous,
                                // so the loop waits until each handler has finished before it
                                // takes the next row.
                                if (this.Dispatcher.CheckAccess()) OnCARD_READ();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnCARD_READ);
                            }
                            break;

                        case "VFB_EVENT":
                            if (OnVFB_EVENT != null)
                            {
                                App.Debug("Invoke VFB_EVENT", 7);

                                if (this.Dispatcher.CheckAccess()) OnVFB_EVENT();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnVFB_EVENT);
                            }
                            break;

                        case "LOG_BIN":
                            if (OnLOG_BIN_Changed != null)
                            {
                                App.Debug("Invoke LOG_BIN", 7);

                                if (this.Dispatcher.CheckAccess()) OnLOG_BIN_Changed();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnLOG_BIN_Changed);
                            }
                            break;

                        case "VEHICLE_LOG":
                            if (OnVEHICLE_LOG_Changed != null)
                            {
                                App.Debug("Invoke VEHICLE_LOG", 7);

                                if (this.Dispatcher.CheckAccess()) OnVEHICLE_LOG_Changed();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnVEHICLE_LOG_Changed);
                            }
                            break;


                        case "DOOR_TRG":
                            if (OnDOOR_TRG != null)
                            {
                                App.Debug("Invoke DOOR_TRG", 7);

                                if (this.Dispatcher.CheckAccess()) OnDOOR_TRG();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnDOOR_TRG);
                            }
                            break;

                        case "ALLDEVSTAT":
                            if (OnALLDEVSTAT_Changed != null)
                            {
                                App.Debug("Invoke ALLDEVSTAT", 7);

                                if (this.Dispatcher.CheckAccess()) OnALLDEVSTAT_Changed();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnALLDEVSTAT_Changed);

                                // Runs only when OnALLDEVSTAT_Changed is set, and it is called
                                // straight from the current thread rather than through the
                                // dispatcher.
                                OnLogDbEvent();
                            }
                            break;

                        case "OWNER_RES_STATE":
                            if (OnOWNER_RES_STATE_Changed != null)
                            {
                                App.Debug("Invoke OWNER_RES_STATE", 7);

                                if (this.Dispatcher.CheckAccess()) OnOWNER_RES_STATE_Changed();
                                else this.Dispatcher.Invoke(DispatcherPriority.Normal, OnOWNER_RES_STATE_Changed);
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        public static bool HasNewError = false;
        public static string ScreenSize = "";

        public static string RoomNotArmedMessage = "";

        static int _WrongLoginCnt = 0;
        static bool _WrongLoginError = false;

        /// <summary>
        /// Picked-up keys and keys in an unknown state both use black, and keys in another cabinet
        /// and in the drop safe both use navy, so each of those pairs looks the same.
        /// </summary>
        public static Color clrKeyIsInCabinet = Colors.Beige;
        public static Color clrKeyIsPickedUp = Colors.Black;
        public static Color clrKeyIsInOtherCabinet = Colors.Navy;
        public static Color clrKeyInDropSafe = Colors.Navy;
        public static Color clrKeyStateIsUnknown = Colors.Black;


        public static List<GARROLIA_CardReader> CardReaderList = new List<GARROLIA_CardReader>();

        public static int SND_Volume = 32200;
        public static int VFB_Volume = 32200;

        #region Main_... members
        public static string Main_SystemDeviceID = "";
        public static string Main_SystemLicenceCode = "";
        public static string Main_SystemLangCode = ""; 
        public static DateTime Main_LicExpirationDate = DateTime.MinValue;
        public static int Main_LicMaxOwner = 0;
        public static int Main_LicMaxKey = 0;
        #endregion

        #region License
        public static GARROLIA_License License = new GARROLIA_License();
        #endregion
        public static GARROLIA_Term.Common.Breathalyzer_EBS010 AlcSensor = null;
        static bool _Alc_Sensor_Error = false;

        public static GARROLIA_Term.Common.ZKTech_Face FaceRecog = null;

        static List<P_INFO_ALIASResult> Aliases = new List<P_INFO_ALIASResult>();


        public static int TickCnt = 0;

        static int NumberOfErrors = 0;
        /// <summary>
        /// MinValue makes the time since the last IP set look very large, so any elapsed-time check
        /// made before the first set passes.
        /// </summary>
        static DateTime LastIPSetDate = DateTime.MinValue;

        static string LBR = Environment.NewLine;

        /// <summary>
        /// The main module's folder plus a trailing backslash, so a file name can be appended
        /// directly; for example, an executable at C:\Term\Term.exe gives "C:\Term\".
        /// </summary>
        public static string AppPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + @"\";

        #region VFB members
        public static bool VFB_Enabled = false;
        /// <summary>
        /// Relative and ending in a backslash, so it can be appended after AppPath and then
        /// followed by a file name.
        /// </summary>
        public static string VFB_BaseDirectory = @"VoiceFeedBack\";

        static int LastVFBEvent_EID = 0;

        /// <summary>
        /// These voice feedback streams stay null until code assigns them.
        /// </summary>
        static System.IO.MemoryStream vfbUserLogin   = null;
        static System.IO.MemoryStream vfbDoorOpen    = null;
        static System.IO.MemoryStream vfbDoorClosed  = null;
        static System.IO.MemoryStream vfbDoorOpenAlarm  = null;
        static System.IO.MemoryStream vfbPowerFailure   = null; 
        static System.IO.MemoryStream vfbBoxOpen     = null;
        static System.IO.MemoryStream vfbBoxClosed   = null;
        static System.IO.MemoryStream vfbKeyPickup   = null;
        static System.IO.MemoryStream vfbKeyReturn   = null;

        /// <summary>
        /// Starts at None, meaning no voice feedback has been played yet.
        /// </summary>
        public static VFB_Name LastPlayedVFB_Name = VFB_Name.None;

        #endregion
    }
}
