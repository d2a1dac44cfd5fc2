/*
 * Sets up and runs the terminal's main window, working from settings in TermSetup.xml and the
 * database. LoadSetupXML resolves the connection strings and picks the SQL Server flavour. A file
 * watcher reloads that file when it is written. LoadDefParamsFromDB then loads the language,
 * volumes, scheduled tasks, key colours, device ID and cabinet start positions, and it needs
 * GS.ConnectionString to be set first. Static licence members share the Main_Lic* fields:
 * ExtractLicenceInfo fills them, and the expiry checks, ShowInfos and the wait logic read them.
 * Other handlers count errors, switch the monitor on door events and move fingerprint templates
 * from the reader into the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Security;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Serialization;
using GARROLIA;
using EVLELOR;
using EVLELOR.GARROLIA_Classes;
using EVLELOR.GARROLIAApp_Package;
using EVLELOR.DataContexts;
using GARROLIA_Term.HelperServiceReference;
using AutoMapper;
using GalveLor;
using GalveLor.DTO;
using GalveLor.License_Manager;
using GalveLor.Recover;
using GalveLor.RemoteSession;
using GalveLor.RemoteSession.TSPipe;
using Ninject;
using Ninject.Parameters;
using Task_Scheduler;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Path = System.IO.Path;
using ServicePointManager = System.Net.ServicePointManager;
using Timer = System.Timers.Timer;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for frmMain.xaml
    /// </summary>
    public partial class frmMain : Window
    {

        /// <summary>
        /// On resume from suspend the logged-in user is logged out, so a session never carries over
        /// a sleep. Suspend and any other power mode are only logged.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            if (e.Mode == Microsoft.Win32.PowerModes.Suspend)
            {
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Suspend");
            }
            else if (e.Mode == Microsoft.Win32.PowerModes.Resume)
            {
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Resume");
                App.Logout();
            }
            else
            {
                TraceLog.Log.InfoFormat("++++ SystemEvent ++++ PowerModeChanged => {0}", e.Mode);
            }
        }

        /// <summary>
        /// GS.InitFromDB must run first because every later step reads GS values it fills. Each
        /// scheduled-task row holds the schedule in PROP2, an enabled flag in PROP3 and a retention
        /// value in PROP4. A missing PROP3 or PROP4 becomes 0, and a missing row skips that task
        /// entirely. Any exception stops the remaining steps and is shown to the user as an error
        /// dialog.
        /// </summary>
        private void LoadDefParamsFromDB()
        {
            App.Debug("LoadDefParamsFromDB", 8);
            try
            {
                GS.InitFromDB();


                SetLanguage(GS.AktLanguage);

                SND_Volume = DAL.P_VAR_I_GET("SND_VOLUME", 32200);
                VFB_Volume = DAL.P_VAR_I_GET("VFB_VOLUME", 32200);

                P_TBL_PRG_PARAMS_GETResult auto_backup_time = DAL.GetPrgParam_By_PAR_NUM((int)PRG_PARAMS_Enum.TASK_AUTO_BACKUP);
                if (auto_backup_time != null)
                {
                    string auto_backup_time_settings = auto_backup_time.PROP2;
                    int prop3_auto_backup_enabled = auto_backup_time.PROP3.HasValue ? auto_backup_time.PROP3.Value : 0;
                    int prop4_auto_backup_retension = auto_backup_time.PROP4.HasValue ? auto_backup_time.PROP4.Value : 0;
                    SetAutoBackup(auto_backup_time_settings, prop3_auto_backup_enabled, prop4_auto_backup_retension);
                }


                P_TBL_PRG_PARAMS_GETResult auto_reboot_time = DAL.GetPrgParam_By_PAR_NUM((int)PRG_PARAMS_Enum.TASK_AUTO_REBOOT);
                if (auto_reboot_time != null)
                {
                    string auto_reboot_time_settings = auto_reboot_time.PROP2;
                    int prop3_auto_reboot_enabled = auto_reboot_time.PROP3.HasValue ? auto_reboot_time.PROP3.Value : 0;
                    int prop4_auto_reboot_retension = auto_reboot_time.PROP4.HasValue ? auto_reboot_time.PROP4.Value : 0;
                    SetAutoReboot(auto_reboot_time_settings, prop3_auto_reboot_enabled, prop4_auto_reboot_retension);
                }

                P_TBL_PRG_PARAMS_GETResult daily_report_time = DAL.GetPrgParam(PRG_PARAMS_Enum.TASK_DAILY_REPORT);
                if (daily_report_time != null)
                {
                    string daily_report_time_settings = daily_report_time.PROP2;
                    int prop3_daily_report_enabled = daily_report_time.PROP3.HasValue ? daily_report_time.PROP3.Value : 0;
                    int prop4_daily_report_retension = daily_report_time.PROP4.HasValue ? daily_report_time.PROP4.Value : 0;
                    SetDailyReport(daily_report_time_settings, prop3_daily_report_enabled, prop4_daily_report_retension);
                }


                P_TBL_PRG_PARAMS_GETResult GDPR_time = DAL.GetPrgParam(PRG_PARAMS_Enum.TASK_GDPR);
                if (GDPR_time != null)
                {
                    string GDPR_time_settings = GDPR_time.PROP2;
                    int prop3_GDPR_enabled = GDPR_time.PROP3.HasValue ? GDPR_time.PROP3.Value : 0;
                    int prop4_GDPR_retension = GDPR_time.PROP4.HasValue ? GDPR_time.PROP4.Value : 0;
                    SetGDPRTask(GDPR_time_settings, prop3_GDPR_enabled, prop4_GDPR_retension);
                }

                // The photo-deletion task is only set up when the photo directory exists. Unlike
                // the other tasks it is always scheduled, using the built-in defaults (disabled,
                // 30-day retention) when no database row is found.
                if (GARROLIA_Log.IsPhotoDirExist())
                {
                    string log_photo_delete_days = "1111111";
                    int prop3_log_photo_delete_enabled = 0;
                    int prop4_log_photo_delete_retension = 30;

                    P_TBL_PRG_PARAMS_GETResult log_photo_delete_time = DAL.GetPrgParam(PRG_PARAMS_Enum.TASK_LOG_PHOTO_DELETE);
                    if (log_photo_delete_time != null)
                    {
                        log_photo_delete_days = log_photo_delete_time.PROP2;
                        prop3_log_photo_delete_enabled = log_photo_delete_time.PROP3.HasValue ? log_photo_delete_time.PROP3.Value : 0;
                        prop4_log_photo_delete_retension = log_photo_delete_time.PROP4.HasValue ? log_photo_delete_time.PROP4.Value : 30;
                    }
                    SetLogPhotoDeleteTask(log_photo_delete_days, prop3_log_photo_delete_enabled, prop4_log_photo_delete_retension);
                }

                // Each colour is read as a name from PROP2, with a named default when the
                // parameter is absent. If the stored text is not a valid WPF colour, the field
                // keeps its current value.
                clrKeyIsInCabinet = GetColorFromStr(DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.CLR_KEYISINCABINET, "Beige"), clrKeyIsInCabinet);
                clrKeyIsPickedUp = GetColorFromStr(DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.CLR_KEYISPICKEDUP, "Black"), clrKeyIsPickedUp);
                clrKeyIsInOtherCabinet = GetColorFromStr(DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.CLR_KEYISINOTHERCABINET, "Navy"), clrKeyIsInOtherCabinet);
                clrKeyInDropSafe = GetColorFromStr(DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.CLR_KEYINDROPSAFE, "Navy"), clrKeyInDropSafe);
                clrKeyStateIsUnknown = GetColorFromStr(DAL.GetParamPROP2FromDB(PRG_PARAMS_Enum.CLR_KEYSTATEISUNKNOWN, "Black"), clrKeyStateIsUnknown);

                // The device ID is computed from the system GID padded to five digits (GID 42
                // becomes "00042"). ExtractLicenceInfo later uses it to decode the licence and
                // language codes.
                Main_SystemDeviceID = License_Tools.GetRequestCode(GS.SYSGID.ToString("00000"));
                Main_SystemLangCode = DAL.GetPrgParamPROP2("LANG_CODE", "");

                // On this one machine name the device ID comes from the LIC_DEVID parameter
                // instead, and the mouse cursor stays visible.
                if (Environment.MachineName == "DEVHOST01")
                {
                    Main_SystemDeviceID = DAL.GetPrgParamPROP2("LIC_DEVID", "");

                    //ADD this if pimeter has real touch screen
                    GS.HideMouseCursor = false;

                }

                // This runs before Calc_Channel_Start_Pos, which reads GS.AllVBANums to decide how
                // many channels need start positions.
                GetAllVBANumsFromDB();
                CheckLangChars();


                Calc_Channel_Start_Pos();

                InitHelperTimer();
                // ping the NTP server to get current time and update instead of PC time
                if (GS.NTP_Server != "")
                {
                    if (IsHelperServiceActive())
                    {
                        using (HelperClient client = new HelperClient())
                        {
                            client.SetNTPServer(GS.NTP_Server);
                            client.RefreshDateTimeFromNTP();
                        }

                    }
                }


            }
            catch (Exception exp)
            {
                GetConfirmation(exp.Message, DialogType.tOk, MessageType.tError);
            }
        }

        /// <summary>
        /// Fills in channel start positions that are still 0 and writes each one back to the
        /// database, so the calculation happens only once. Every channel starts right after the key
        /// positions of the channels before it. For example, with A=40 and B=30 positions, B starts
        /// at 41 and C at 71. Channels beyond AllVBANums, or with no positions, are left at 0.
        /// </summary>
        private void Calc_Channel_Start_Pos()
        {
            App.Debug("Calc_Channel_Start_Pos", 8);
            // Calc start positions in cabinets
            if (GS.Channel_A_Start_Pos == 0)
            {
                GS.Channel_A_Start_Pos = 1;
                DAL.SetPrgParam((int)PRG_PARAMS_Enum.CFG_CAN_A_START_POS, "CFG_CAN_A_START_POS", "", GS.Channel_A_Start_Pos, 0, 0);
            }

            if (GS.AllVBANums >= 2 && GS.Channel_B_Start_Pos == 0 && GS.Channel_B_KP_Cnt > 0)
            {
                GS.Channel_B_Start_Pos = GS.Channel_A_KP_Cnt + 1;
                DAL.SetPrgParam((int)PRG_PARAMS_Enum.CFG_CAN_B_START_POS, "CFG_CAN_B_START_POS", "", GS.Channel_B_Start_Pos, 0, 0);
            }

            if (GS.AllVBANums >= 3 && GS.Channel_C_Start_Pos == 0 && GS.Channel_C_KP_Cnt > 0)
            {
                GS.Channel_C_Start_Pos = GS.Channel_A_KP_Cnt + GS.Channel_B_KP_Cnt + 1;
                DAL.SetPrgParam((int)PRG_PARAMS_Enum.CFG_CAN_C_START_POS, "CFG_CAN_C_START_POS", "", GS.Channel_C_Start_Pos, 0, 0);
            }

            if (GS.AllVBANums >= 4 && GS.Channel_D_Start_Pos == 0 && GS.Channel_D_KP_Cnt > 0)
            {
                GS.Channel_D_Start_Pos = GS.Channel_A_KP_Cnt + GS.Channel_B_KP_Cnt + GS.Channel_C_KP_Cnt + 1;
                DAL.SetPrgParam((int)PRG_PARAMS_Enum.CFG_CAN_D_START_POS, "CFG_CAN_D_START_POS", "", GS.Channel_D_Start_Pos, 0, 0);
            }
        }

        /// <summary>
        /// ColorConverter accepts names such as "Navy" or hex forms such as "#FF000080". Null or
        /// unparsable input throws, and the catch turns that into the caller's default.
        /// </summary>
        private System.Windows.Media.Color GetColorFromStr(string color, System.Windows.Media.Color DefColor)
        {
            App.Debug("GetColorFromStr: " + color, 8);
            try
            {
                return (System.Windows.Media.Color)ColorConverter.ConvertFromString(color);
            }
            catch (Exception)
            {
                return DefColor;
            }
        }

        /// <summary>
        /// The version string and a run counter are both stored under the same STARTUP_TERM key. On
        /// failure the error is only logged, so startup goes on.
        /// </summary>
        private void WriteStartupToDB()
        {
            App.Debug("WriteStartupToDB", 8);
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            try
            {
                DAL.P_VAR_S_SET("STARTUP_TERM", version.ToString());
                DAL.P_VAR_N_INC("STARTUP_TERM", 1);
            }
            catch (Exception exp)
            {
                TraceLog.Log.Error("!!! EXCEPTION !!! -- Error on WriteStartupToDB! -- ", exp);
            }

        }

        /// <summary>
        /// On an exception the static licence and language code fields keep their previous values.
        /// </summary>
        private static void GetLicenceInfo()
        {
            App.Debug("GetLicenceInfo", 8);
            try
            {
                Main_SystemLicenceCode = DAL.GetPrgParamPROP2("LIC_CODE", "");
                Main_SystemLangCode = DAL.GetPrgParamPROP2("LANG_CODE", "");

            }
            catch (Exception exp)
            {
                TraceLog.Log.Error("!!! EXCEPTION !!! -- Error on GetLicenceInfo! -- ", exp);
            }

        }
        /// <summary>
        /// Resets the licence to "expired, no owners, no keys" (DateTime.MinValue, -1, -1). Real
        /// values replace these only when the stored code decodes to the server product code, so a
        /// missing or foreign code leaves the terminal treated as expired.
        /// </summary>
        public static void ExtractLicenceInfo()
        {
            App.Debug("ExtractLicenceInfo", 8);
            DateTime expirationDate = DateTime.MinValue;
            int maxOwner = -1, maxKey = -1;

            GetLicenceInfo();
            if (Main_SystemLicenceCode != "")
            {
                var Decoder = new License_Decoder();
                License_DataStruct DecodedServerLicArray = new License_DataStruct();
                Decoder.DecodingLicenseCode(Main_SystemDeviceID, Main_SystemLicenceCode, ref DecodedServerLicArray);
                if (DecodedServerLicArray.vParam1 == ProdCode_GARROLIA_Server)
                {
                    expirationDate = License_Tools.ConvertLicenseDateToDateTime(DecodedServerLicArray.vParam2);
                    maxOwner = DecodedServerLicArray.vParam3;
                    maxKey = DecodedServerLicArray.vParam4;
                    License.vParam5 = (ushort)DecodedServerLicArray.vParam5;
                    License.vParam6 = (ushort)DecodedServerLicArray.vParam6;
                }


                //DEV: check the custom connectionstring and set unlimited licence if exists
                var customConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Custom"]?.ConnectionString;
                if (!string.IsNullOrEmpty(customConnectionString))
                {
                    expirationDate = GS.Unlimited_Licence_DateTime;
                    maxOwner = 10;
                    maxKey = 100;
                }
            }

            // The shared fields are updated and logged only when something changed, so repeated
            // calls do not flood the log.
            if (Main_LicExpirationDate != expirationDate || Main_LicMaxOwner != maxOwner || Main_LicMaxKey != maxKey)
            {
                Main_LicExpirationDate = expirationDate;
                Main_LicMaxOwner = maxOwner;
                Main_LicMaxKey = maxKey;
                TraceLog.Log.InfoFormat("LicenceInfo: on  GID=[{0}]  Expiration=[{1:yyyy.MM.dd}]   MaxOwner=[{2}]   MaxKey=[{3}]", GS.SYSGID, Main_LicExpirationDate, Main_LicMaxOwner, Main_LicMaxKey);
            }
            // If the current language is not enabled by the language code, the first enabled
            // language is used, or "EN" if none is enabled. The choice is also saved to the
            // DEFAULT_LANG_ID row, keeping that row's other properties, when such a row exists.
            LangDecoder = new GARROLIA_Lang_Decoder(Main_SystemDeviceID, Main_SystemLangCode);
            if (!LangDecoder.IsLangEnabled(GS.AktLanguage))
            {
                if (LangDecoder.EnabledLangList.Count > 0)
                    GS.AktLanguage = LangDecoder.EnabledLangList[0].LangID;
                else
                    GS.AktLanguage = "EN";
                SetLanguage(GS.AktLanguage);
                var LastLangParam = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, (int)PRG_PARAMS_MAIN_Enum.DEFAULT_LANG_ID).FirstOrDefault();
                if (LastLangParam != null)
                    DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, (int)PRG_PARAMS_MAIN_Enum.DEFAULT_LANG_ID, LastLangParam.PROP1, GS.AktLanguage, LastLangParam.PROP3.Value, LastLangParam.PROP4.Value, LastLangParam.PROP5.Value, DateTime.Now);
            }

        }

        /// <summary>
        /// Blocks the calling thread to slow down use after expiry. Within seven days of expiry it
        /// sleeps for the graded delay and returns false. Past that it sleeps 6 seconds and returns
        /// true. A licence that has not expired returns false at once.
        /// </summary>
        public static bool CheckLicenceExpiredAndWait()
        {
            App.Debug("CheckLicenceExpiredAndWait", 8);
            bool retval = false;
            if (Main_LicExpirationDate < DateTime.Now)
            {
                int waittime = CheckLicenceExpiredAndGetWaitTime();

                if (waittime >= 0)
                {

                    Thread.Sleep(waittime);
                }
                else
                {
                    Thread.Sleep(6000);
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns 0 while the licence is valid. After expiry it returns the delay in milliseconds,
        /// or -1 beyond seven days. Convert.ToInt32 rounds to nearest, with halves going to even.
        /// So 0.6 days becomes 1 and gives 500, 2.4 becomes 2 and gives 1500, 7.4 becomes 7 and
        /// gives 4000, and 7.6 becomes 8 and gives -1.
        /// </summary>
        public static int CheckLicenceExpiredAndGetWaitTime()
        {
            App.Debug("CheckLicenceExpiredAndGetWaitTime", 8);
            int retval = 0;
            if (Main_LicExpirationDate < DateTime.Now)
            {
                //Error period 0-7 days
                int elapsedexpperiod = Convert.ToInt32((DateTime.Now - Main_LicExpirationDate).TotalDays);
                if (elapsedexpperiod <= 1) retval = 500;
                else if (elapsedexpperiod <= 3) retval = 1500;
                else if (elapsedexpperiod > 7) retval = -1;
                else retval = 4000;
            }
            App.Debug("CheckLicenceExpiredAndGetWaitTime Result: " + retval.ToString(), 7);
            return retval;
        }
        public static bool CheckLicenceExpiredNow()
        {
            return (Main_LicExpirationDate < DateTime.Now);
        }
        /// <summary>
        /// Uses the same rounding and the same more-than-seven-days threshold as
        /// CheckLicenceExpiredAndGetWaitTime, so the two agree on when the -1 case applies.
        /// </summary>
        public static bool CheckLicenceExpiredFar()
        {
            bool retval = false;
            if (Main_LicExpirationDate < DateTime.Now)
            {
                retval = Convert.ToInt32((DateTime.Now - Main_LicExpirationDate).TotalDays) > 7;
            }
            return retval;
        }

        /// <summary>
        /// Counts the licence as unlimited when it carries the special unlimited date or still has
        /// at least 300 days left. An expired licence never counts as unlimited.
        /// </summary>
        public static bool IsUnlimitedLicence()
        {
            if (Main_LicExpirationDate > DateTime.Now)
            {
                if (Main_LicExpirationDate == GS.Unlimited_Licence_DateTime) return true;
                return ((Main_LicExpirationDate - DateTime.Now).TotalDays) >= 300;
            }
            return false;
        }
        /// <summary>
        /// Rounds the remaining days to nearest and clamps to 0, so 10.6 days gives 11, and any
        /// expired licence gives 0.
        /// </summary>
        public static int GetExpirationLicenceDays()
        {
            int retval = Convert.ToInt32((Main_LicExpirationDate - DateTime.Now).TotalDays);
            return (retval <= 0) ? 0 : retval;

        }

        /// <summary>
        /// Does nothing unless automatic monitor switching is enabled. It reads the main door
        /// device state: STATE 0 switches the monitor on and any other value switches it off. If no
        /// state row exists, the monitor is left as it is.
        /// </summary>
        private void OnDoorEvent()
        {
            App.Debug("OnDoorEvent", 8);
            if (!GS.AutoMonitorOffOnMaindoorclose) return;
            var states = DAL.P_TBL_ALLDEVSTS_GET(GS.SYSGID, 0, 0, 1, (int)MAIN_BUS_NODE_ADDRESS.DEV_MAINDOOR)
                            .FirstOrDefault();
            if (states != null)
            {
                if (states.STATE == 0)
                    MonitorOn();
                else
                    MonitorOff();
            }
        }

        private void MonitorOff()
        {
            App.Debug("MonitorOff", 8);
            // WM_SYSCOMMAND with SC_MONITORPOWER and lParam 2 asks Windows to power the display
            // off. The message goes to the main window's handle.
            SendMessage(new WindowInteropHelper(Application.Current.MainWindow).Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, 2);
        }

        private void MonitorOn()
        {
            App.Debug("MonitorOn", 8);
            // lParam -1 powers the display on. The one-pixel relative mouse move then counts as
            // user input, which wakes screens that ignore the power message alone.
            SendMessage(new WindowInteropHelper(Application.Current.MainWindow).Handle.ToInt32(), WM_SYSCOMMAND, SC_MONITORPOWER, -1);
            mouse_event(MOUSEEVENTF_MOVE, 0, 1, 0, UIntPtr.Zero);
        }

        /// <summary>
        /// Preview events tunnel before child controls handle them. Because of that, any touch or
        /// click anywhere in the window restarts TickCnt from zero.
        /// </summary>
        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

            TickCnt = 0;
        }

        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            TickCnt = 0;
        }

        private void ErrorChange()
        {
            GetErrorNumber();
        }

        /// <summary>
        /// Adds the wrong-login flag, and the alcohol-sensor error when that sensor is enabled, to
        /// the database error count. ErrorStat.ErrorCnt is assigned before the power check, so it
        /// leaves out a power failure, but NumberOfErrors includes it. HasNewError turns on when
        /// the count rises (2 to 3), stays on when it falls (3 to 2), and clears only at 0.
        /// </summary>
        private static void GetErrorNumber()
        {
            App.Debug("GetErrorNumber", 8);
            try
            {
                int cnt = DAL.P_TRM_GET_ERRORS().Count;
                if (_WrongLoginError) cnt++;
                if (GS.Alc_Sensor_Enabled && _Alc_Sensor_Error) cnt++;
                App.ErrorStat.ErrorCnt = cnt;
                App.ErrorStat.CheckWarnings();
                App.ErrorStat.CheckPower();
                if (App.ErrorStat.PowerFailure) cnt++;

                if (cnt > NumberOfErrors) HasNewError = true;
                NumberOfErrors = cnt;
                if (NumberOfErrors == 0) HasNewError = false;
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("GetErrorNumber - " + ex.Message);
            }
        }


        /// <summary>
        /// Watches only last-write changes to TermSetup.xml in the application folder. The watcher
        /// is kept in a field so it is not collected while events are expected.
        /// </summary>
        private void StartXMLwatch()
        {
            App.Debug("StartXMLwatch", 8);
            SetupXMLwatcher = new FileSystemWatcher();
            SetupXMLwatcher.Path = AppPath;

            // Watch for writes to the configuration file.
            SetupXMLwatcher.NotifyFilter = NotifyFilters.LastWrite;
            SetupXMLwatcher.Filter = "TermSetup.xml";
            // Add event handlers.
            SetupXMLwatcher.Changed += new FileSystemEventHandler(OnSetupXMLChanged);

            // Begin watching.
            SetupXMLwatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// A save usually raises several Changed events. Reads closer than 500 ms to the last one
        /// are ignored. Writes made by LoadSetupXML itself, flagged by SavingSetupXML, and changes
        /// during shutdown are also skipped.
        /// </summary>
        private void OnSetupXMLChanged(object source, FileSystemEventArgs e)
        {
            App.Debug("OnSetupXMLChanged", 8);
            if (!ShuttingDown && !SavingSetupXML)
            {
                if ((DateTime.Now - dtLastSetupXMLRead).TotalMilliseconds > 500)
                {
                    dtLastSetupXMLRead = DateTime.Now;
                    TraceLog.Log.Debug(SetupXMLFile + " has changed loading new config.");
                    LoadSetupXML();
                }
            }
        }

        /// <summary>
        /// For each stored secret, a non-empty value in the file replaces the one in GS. A value
        /// starting with "####" is plaintext: the marker is stripped, and the encrypted form is
        /// written back to the file so the plaintext does not stay there. Any other value is taken
        /// as encrypted and decrypted for use in memory.
        /// </summary>
        private void LoadSetupXML()
        {
            bool SaveNeeded = false;
            TraceLog.Log.Info("Start loading Termsetup.xml");
            try
            {
                if (File.Exists(AppPath + SetupXMLFile))
                {
                    TermConfig mySetup;
                    mySetup = TermConfig.Load(AppPath + SetupXMLFile);
                    TraceLog.LoggingLevel = mySetup.LoggingLevel;
                    CallHelperInterval = mySetup.CallHelperInterval;

                    GS.SQL_Server_Type = mySetup.SQL_Server_Type;

                    if (mySetup.SQL2005_AKCSDBV_Connection.Trim() != "")
                        GS.SQL2005_GARROLIA_ConnStr = mySetup.SQL2005_AKCSDBV_Connection;
                    if (GS.SQL2005_GARROLIA_ConnStr.StartsWith("####"))
                    {
                        GS.SQL2005_GARROLIA_ConnStr = GS.SQL2005_GARROLIA_ConnStr.Replace("####", "");
                        mySetup.SQL2005_AKCSDBV_Connection = StrUtil.Encrypt(GS.SQL2005_GARROLIA_ConnStr);
                        SaveNeeded = true;
                    }
                    else if (GS.SQL2005_GARROLIA_ConnStr != "")
                        GS.SQL2005_GARROLIA_ConnStr = StrUtil.DecryptSafely(GS.SQL2005_GARROLIA_ConnStr);

                    if (mySetup.SQL2005_MASTER_Connection.Trim() != "")
                        GS.SQL2005_Master_ConnStr = mySetup.SQL2005_MASTER_Connection;
                    if (GS.SQL2005_Master_ConnStr.StartsWith("####"))
                    {
                        GS.SQL2005_Master_ConnStr = GS.SQL2005_Master_ConnStr.Replace("####", "");
                        mySetup.SQL2005_MASTER_Connection = StrUtil.Encrypt(GS.SQL2005_Master_ConnStr);
                        SaveNeeded = true;
                    }
                    else if (GS.SQL2005_Master_ConnStr != "") GS.SQL2005_Master_ConnStr = StrUtil.DecryptSafely(GS.SQL2005_Master_ConnStr);


                    if (mySetup.SQL2014_AKCSDBV_Connection.Trim() != "")
                        GS.SQL2014_GARROLIA_ConnStr = mySetup.SQL2014_AKCSDBV_Connection;
                    if (GS.SQL2014_GARROLIA_ConnStr.StartsWith("####"))
                    {
                        GS.SQL2014_GARROLIA_ConnStr = GS.SQL2014_GARROLIA_ConnStr.Replace("####", "");
                        mySetup.SQL2014_AKCSDBV_Connection = StrUtil.Encrypt(GS.SQL2014_GARROLIA_ConnStr);
                        SaveNeeded = true;
                    }
                    else if (GS.SQL2014_GARROLIA_ConnStr != "")
                        GS.SQL2014_GARROLIA_ConnStr = StrUtil.DecryptSafely(GS.SQL2014_GARROLIA_ConnStr);

                    if (mySetup.SQL2014_MASTER_Connection.Trim() != "")
                        GS.SQL2014_Master_ConnStr = mySetup.SQL2014_MASTER_Connection;
                    if (GS.SQL2014_Master_ConnStr.StartsWith("####"))
                    {
                        GS.SQL2014_Master_ConnStr = GS.SQL2014_Master_ConnStr.Replace("####", "");
                        mySetup.SQL2014_MASTER_Connection = StrUtil.Encrypt(GS.SQL2014_Master_ConnStr);
                        SaveNeeded = true;
                    }
                    else if (GS.SQL2014_Master_ConnStr != "")
                        GS.SQL2014_Master_ConnStr = StrUtil.DecryptSafely(GS.SQL2014_Master_ConnStr);

                    if (mySetup.SP_EncStr != "")
                        GS.SP_EncStr = mySetup.SP_EncStr;
                    if (GS.SP_EncStr.StartsWith("####"))
                    {
                        GS.SP_EncStr = GS.SP_EncStr.Replace("####", "");
                        mySetup.SP_EncStr = StrUtil.Encrypt(GS.SP_EncStr);
                        SaveNeeded = true;
                    }
                    else
                        GS.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);

                    // An empty server type is detected by trying the connections and then saved to
                    // the file. Only the exact text "2014" selects the 2014 strings; every other
                    // value uses the 2005 strings.
                    if (GS.SQL_Server_Type.Trim() == "")
                    {
                        GS.SQL_Server_Type = GetLocalSQLServerType();
                        SaveNeeded = true;
                        mySetup.SQL_Server_Type = GS.SQL_Server_Type;
                    }

                    if (GS.SQL_Server_Type == "2014")
                    {
                        GS.ConnectionString = GS.SQL2014_GARROLIA_ConnStr;
                        GS.MasterDBConnectionString = GS.SQL2014_Master_ConnStr;
                    }
                    else
                    {
                        GS.ConnectionString = GS.SQL2005_GARROLIA_ConnStr;
                        GS.MasterDBConnectionString = GS.SQL2005_Master_ConnStr;
                    }

                    if (SaveNeeded)
                    {
                        // SavingSetupXML is raised around the save so that the watcher's handler
                        // ignores the write it causes. The flag is cleared even if Save throws.
                        SavingSetupXML = true;
                        try { TermConfig.Save(mySetup, AppPath + SetupXMLFile); }
                        finally { SavingSetupXML = false; }
                    }
                    DAL.ConnectionString = GS.ConnectionString;
                    //check the custom connection string and overwrite the GARROLIA connection string
                    var customConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Custom"]?.ConnectionString;
                    // A non-empty "Custom" config connection string overrides the chosen one for
                    // both GS and DAL. This is applied after the save, so it never reaches the
                    // setup file.
                    if (!string.IsNullOrEmpty(customConnectionString))
                    {
                        GS.ConnectionString = DAL.ConnectionString = customConnectionString;
                    }
                    DAL.SP_EncStr = GS.SP_EncStr;

                    ScreenSize = mySetup.ScreenSize;
                    RoomNotArmedMessage = mySetup.RoomNotArmedMessage;

                    TraceLog.Log.Info("Termsetup loaded succesfully.");

                }
                else { TraceLog.Log.Warn("File:" + AppPath + SetupXMLFile + " is not exists!"); }
            }
            catch (Exception exp) { TraceLog.Log.Error("LoadSetupXML! " + exp.Message); }
        }


        /// <summary>
        /// Tries the 2005 connection first, then the 2014 one, and returns the first that connects.
        /// If neither answers, it falls back to "2005".
        /// </summary>
        private string GetLocalSQLServerType()
        {
            App.Debug("GetLocalSQLServerType", 8);
            DataModule DM;
            string retval = "2005";
            DM = new DataModule(GS.SQL2005_GARROLIA_ConnStr);
            if (DM.TestConnection(false)) return "2005";

            DM = new DataModule(GS.SQL2014_GARROLIA_ConnStr);
            if (DM.TestConnection(false)) return "2014";
            App.Debug("GetLocalSQLServerType Result: " + retval, 7);
            return retval;

        }

        /// <summary>
        /// The message subscription and the pipe client are disposed before shutdown so they do not
        /// outlive the application. The null-conditional calls cover the case where they were never
        /// created.
        /// </summary>
        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            messageSub?.Dispose();
            localPipeClient?.Dispose();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Starts the remote-support tool and then sends this window to the tray, so the tool is
        /// not hidden behind the full-screen terminal.
        /// </summary>
        private void btnSupport_Click(object sender, RoutedEventArgs e)
        {
            StartTeamViewer();
            AppToTray();
        }

        /// <summary>
        /// Whenever the window is not minimised, it is pinned to the top-left corner at the
        /// configured screen size. This keeps it full-screen after a restore or move.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            App.Debug("Window state changed. - " + this.WindowState.ToString(), 6);
            if (this.WindowState != System.Windows.WindowState.Minimized)
            {
                App.Debug("Current window details: Top: " + this.Top.ToString() + ", Left: " + this.Left.ToString(), 6);
                this.Top = 0;
                this.Left = 0;
                this.Width = GlobalSettings.ScrWidth;
                this.Height = GlobalSettings.ScrHeight;
                App.Debug("Current window details: Top: " + this.Top.ToString() + ", Left: " + this.Left.ToString() + ", Width: " + this.Width.ToString() + ", Height: " + this.Height.ToString(), 6);
            }
        }


        /// <summary>
        /// Some info  writed to main window label
        /// </summary>
        public void MainLabelTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the label updates and started again afterwards, so the
            // next interval counts from the end of this update.
            MainLabelTimer.IsEnabled = false;

            ShowInfos();

            MainLabelTimer.IsEnabled = true;
        }


        /// <summary>
        /// Some info  writed to main window label
        /// </summary>
        public void ShowInfos()
        {

            // While a user is logged in the label stays empty. Otherwise it shows the
            // licence-expired text when expired, or the text from the data context.
            if (App.LoggedUser != null)
            {
                lblMainLabel.Content = "";
                return;
            }
            if (CheckLicenceExpiredNow())
            {
                lblMainLabel.Content = App.GlbStr.Licenceexpired;
            }
            else
            {
                lblMainLabel.Content = dataContext.GetLoginLicenseTittleTextCommand(App.GlbStr.Licenceexpired);
            }
        }


        /// <summary>
        /// Initializes the fingerprint reader on the given port.
        /// </summary>
        public static void InitFPrintReader(string ComPort)
        {
            App.Debug("Init FPrint reader.", 8);
            try
            {
                // Reserves 262144 bytes of unmanaged memory for the reader into the static
                // m_Image. Any failure here or while opening the port is only logged, and the
                // reader stays uninitialised.
                m_Image = Marshal.AllocHGlobal(262144);
                //Connect to the device at 115200 baudrate.
                UF_InitCommPort(ComPort, (int)BaudRateList.i115200, 0);

                UF_SetProtocol(0, (uint)FPProtocolList.Lanleza);

            }
            catch (Exception Ex) { TraceLog.Log.Error("Error in InitFPrintReader!!!" + LBR + Ex.Message); }
        }

        /// <summary>
        /// Moves templates off the reader into the database. Only reader users that have templates
        /// and whose ID matches an owner are handled. The others stay on the reader untouched. An
        /// exception ends the whole pass and is logged.
        /// </summary>
        public static void FP_AutoTransferTemplatestoDB()
        {
            App.Debug("Start FPrint template auto transfer.", 7);
            try
            {
                App.Debug("Read userlist from FPRint reader. ");
                List<FPUserInfo> FPUserList = FP_GetUserInfoList();
                App.Debug("List count: " + FPUserList.Count.ToString());

                //transfer user templates from the reader to the database.
                foreach (FPUserInfo FPUser in FPUserList)
                {
                    App.Debug("FP userinfo. ID:" + FPUser.userID.ToString() + " - Template cnt: " + FPUser.NumOfTemplate.ToString());
                    if (FPUser.NumOfTemplate > 0)
                    {
                        int OID = Convert.ToInt32(FPUser.userID);
                        int GID = 0;
                        GARROLIA_User FoundUser = GARROLIA_User.GetUserByOID(OID);

                        if (FoundUser != null)
                        {
                            GID = FoundUser.GID;
                            App.Debug("Found user. GID:" + FoundUser.GID.ToString() + " - OID: " + FoundUser.OID.ToString() + " - Name: " + FoundUser.FULLNAME);
                            bool TemplateTransfered = false;
                            // Each template gets a fresh buffer of the default template size. A
                            // read that fails is skipped and does not stop the other indexes.
                            for (uint i = 0; i < FPUser.NumOfTemplate; i++)
                            {
                                byte[] Template = new byte[FPrintDefTemplateSize];
                                if (FP_ReadOneTemplate(Convert.ToUInt32(OID), i, ref Template))
                                {
                                    DAL.P_TBL_OWNER_BIO_ID_ADDMOD(GID, OID, "FPRINT", -1, Template, "", (int)GS.SYSGID, 1, "A");
                                    TemplateTransfered = true;

                                }
                            }
                            // An owner is removed from the reader only after at least one of their
                            // templates was stored. If every read fails, the templates remain for
                            // the next pass.
                            if (TemplateTransfered)
                            {
                                // delete templates from FPrintreader
                                App.Debug("Delete owner from FPrint reader. OID: " + OID.ToString());
                                FP_DeleteOwner(Convert.ToUInt32(OID));
                            }
                        }
                    }
                }
                App.Debug("End FPrint template auto transfer.", 7);
            }
            catch (Exception Ex)
            { TraceLog.Log.Error("Error in FP_AutoTransferTemplatestoDB!!!" + LBR + Ex.Message); }
        }


        /// <summary>
        /// Returns true only when the reader reports Enroll_OK. Any other reply, including a
        /// timeout, gives false. enrolledID and ImageQuality are filled in by the reader call.
        /// </summary>
        public static bool FP_Enroll_Owner(ref uint OID, ref uint enrolledID, ref byte ImageQuality)
        {
            App.Debug("FP_Enroll_Owner OID:" + OID.ToString(), 7);
            int timeout = 113;
            if (UF_Enroll(OID, timeout, ref enrolledID, ref ImageQuality) == (int)EnrollReplyState.Enroll_OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Enrolls a fingerprint template for the given owner.
        /// </summary>
        public static bool FP_Enroll_Template(ref uint OID, ref uint TemplateSize, ref byte[] Template, ref uint enrolledID)
        {
            App.Debug("FP_Enroll_Template OID:" + OID.ToString(), 7);
            int timeout = 113;
            int retval = UF_EnrollTemplate(OID, timeout, ref TemplateSize, Template, ref enrolledID);
            App.Debug("FP_ScanTemplate Res: TSize:" + TemplateSize.ToString() + " Bytes: " + BitConverter.ToString(Template), 7);
            if (retval == (int)EnrollReplyState.Enroll_OK) { return true; }
            return false;
        }

    }

}
