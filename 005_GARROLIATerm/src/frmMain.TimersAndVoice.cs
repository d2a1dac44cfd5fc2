/*
 * The piece of frmMain with the one-second timer thread and the database event thread StartTimer_Tick starts,
 * the voice feedback (VoiceFeedBack\LANG\FOLDER\NAME.wav, played for the
 * VFB_EVENT database event and by the pages), the face-recognition start, the scheduled tasks of the GDPR
 * clean-up and the log-photo deletion, and the fingerprint module's user info and callback types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using EVLELOR;
using EVLELOR.DataContexts;
using GalveLor;
using Task_Scheduler;

namespace GARROLIA_Term
{
    /// <summary>One user of the fingerprint module: its ID (the owner's OID) and how many templates it holds.</summary>
    public struct FPUserInfo
    {
        public uint userID;
        public byte NumOfTemplate;
        public byte AdminLevel;
        public byte SecurityLevel;
    }

    /// <summary>Callbacks of the fingerprint module SDK (SFM_SDK.dll).</summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void IdentifyCallback(byte errCode);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void EnrollCallback(byte errCode, int enrollMode, int numOfSuccess);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DataCallback(int index, int numOfPacket);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RawDataCallback(int index, int dataLen, int totalSize);

    public partial class frmMain : Window
    {
        /// <summary>
        /// The product code a decoded server licence carries in vParam1 (ExtractLicenceInfo). The maker's code
        /// numbers are not known here and the licence decoder stand-in decodes no code, so no licence matches it.
        /// </summary>
        public const int ProdCode_GARROLIA_Server = 1;

        /// <summary>Name of the event the database's trigger function sets when a DB_EVENT row is written.</summary>
        private const string DBEventName = "Global\\WakeUpExtFuncEventDBTRG_TERM";

        #region [Timer and database event threads]

        /// <summary>Raises _OnTimerOneSecEvent on the UI thread once a second while TimerOneSecRunning.</summary>
        private void StartTimerOneSecThread()
        {
            TimerOneSecEventObject = new EventWaitHandle(false, EventResetMode.AutoReset);
            TimerOneSecEventThread = new Thread(TimerOneSecThread) { Name = "TimerOneSec", IsBackground = true };
            TimerOneSecEventThread.Start();
        }

        private void TimerOneSecThread()
        {
            while (TimerOneSecRunning)
            {
                TimerOneSecEventObject.WaitOne(1000);
                if (!TimerOneSecRunning) break;
                delTimer_Event handler = _OnTimerOneSecEvent;
                if (handler == null) continue;
                try
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        delTimer_Event h = _OnTimerOneSecEvent;
                        if (h != null) h();
                    }));
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("TimerOneSec thread", ex);
                }
            }
        }

        /// <summary>
        /// Waits for the database's event (as the cabinet and LENEL services' DBTriggerThread do); each time it is
        /// set, DBTriggered counts up and _OnDBEvent runs on the UI thread, which reads the DB_EVENT rows.
        /// </summary>
        private void StartDBEventThread()
        {
            try
            {
                DBEventObject = new EventWaitHandle(false, EventResetMode.AutoReset, DBEventName);
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("DB event: can't open " + DBEventName + ", database events are off. " + ex.Message);
                return;
            }
            DBEventThread = new Thread(DBEventThreadProc) { Name = "DBTriggr", IsBackground = true, Priority = ThreadPriority.Highest };
            DBEventThread.Start();
        }

        private void DBEventThreadProc()
        {
            TraceLog.Log.Info("-----     DB Trigger Starting        -----");
            while (DBEventRunning)
            {
                try
                {
                    if (DBEventObject.WaitOne(1000) && DBEventRunning)
                    {
                        Interlocked.Increment(ref DBTriggered);
                        Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            Interlocked.Exchange(ref DBTriggered, 0);
                            delDB_EventHandler h = _OnDBEvent;
                            if (h != null) h();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("-----     DB Trigger Exception       -----", ex);
                }
            }
        }

        #endregion

        #region [Voice feedback]

        /// <summary>The voice feedback folders offered for a language: the folders below VoiceFeedBack\LANG.</summary>
        public static List<string> GetVFBOptionsOfLang(string LangID)
        {
            string dir = AppPath + VFB_BaseDirectory + LangID;
            if (!Directory.Exists(dir)) return new List<string>();
            return Directory.GetDirectories(dir).Select(d => Path.GetFileName(d)).OrderBy(d => d).ToList();
        }

        /// <summary>The folder chosen for a language (GS.VFB_LANG); "" if none.</summary>
        private static string GetVFBFolderOfLang(string LangID)
        {
            System.Reflection.FieldInfo f = typeof(GS).GetField("VFB_" + LangID);
            return f == null ? "" : (f.GetValue(null) as string ?? "");
        }

        /// <summary>
        /// Reads the feedbacks of the current language's folder into memory; a missing file leaves its feedback
        /// silent. Voice feedback is on when GS.VFB_Enabled and the folder exists.
        /// </summary>
        public static void LoadCurrVoiceFeedBacks()
        {
            string folder = GetVFBFolderOfLang(GS.AktLanguage);
            string dir = AppPath + VFB_BaseDirectory + GS.AktLanguage + "\\" + folder + "\\";
            VFB_Enabled = GS.VFB_Enabled && folder != "" && Directory.Exists(dir);
            vfbUserLogin = LoadVFB(dir, VFB_Name.UserLogin);
            vfbDoorOpen = LoadVFB(dir, VFB_Name.DoorOpen);
            vfbDoorClosed = LoadVFB(dir, VFB_Name.DoorClosed);
            vfbDoorOpenAlarm = LoadVFB(dir, VFB_Name.DoorOpenAlarm);
            vfbPowerFailure = LoadVFB(dir, VFB_Name.PowerFailure);
            vfbBoxOpen = LoadVFB(dir, VFB_Name.BoxOpen);
            vfbBoxClosed = LoadVFB(dir, VFB_Name.BoxClosed);
            vfbKeyPickup = LoadVFB(dir, VFB_Name.KeyPickup);
            vfbKeyReturn = LoadVFB(dir, VFB_Name.KeyReturn);
        }

        private static MemoryStream LoadVFB(string dir, VFB_Name name)
        {
            try
            {
                string file = dir + name.ToString() + ".wav";
                return File.Exists(file) ? new MemoryStream(File.ReadAllBytes(file)) : null;
            }
            catch (Exception ex)
            {
                App.Error("LoadVFB " + name + ": " + ex.Message);
                return null;
            }
        }

        private static MemoryStream GetVFBStream(VFB_Name name)
        {
            switch (name)
            {
                case VFB_Name.UserLogin: return vfbUserLogin;
                case VFB_Name.DoorOpen: return vfbDoorOpen;
                case VFB_Name.DoorClosed: return vfbDoorClosed;
                case VFB_Name.DoorOpenAlarm: return vfbDoorOpenAlarm;
                case VFB_Name.PowerFailure: return vfbPowerFailure;
                case VFB_Name.BoxOpen: return vfbBoxOpen;
                case VFB_Name.BoxClosed: return vfbBoxClosed;
                case VFB_Name.KeyPickup: return vfbKeyPickup;
                case VFB_Name.KeyReturn: return vfbKeyReturn;
            }
            return null;
        }

        /// <summary>The player of the feedbacks: a worker that plays one sound to its end, at VFB_Volume.</summary>
        public static void InitVFB_Player()
        {
            if (bwVFB_Player != null) return;
            bwVFB_Player = new BackgroundWorker();
            bwVFB_Player.DoWork += (s, e) =>
            {
                Stream stream = e.Argument as Stream;
                if (stream == null) return;
                try
                {
                    VolumeControl.SetVolume(VFB_Volume);
                    stream.Position = 0;
                    using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(stream))
                    {
                        player.PlaySync();
                    }
                }
                catch (Exception ex)
                {
                    App.Error("VFB player: " + ex.Message);
                }
            };
        }

        /// <summary>Plays a feedback of the current language, unless voice feedback is off or one is playing.</summary>
        public static void PlayFeedBack(VFB_Name Name)
        {
            if (!VFB_Enabled) return;
            MemoryStream stream = GetVFBStream(Name);
            if (stream == null || stream.Length == 0) return;
            InitVFB_Player();
            if (bwVFB_Player.IsBusy) return;
            LastPlayedVFB_Name = Name;
            bwVFB_Player.RunWorkerAsync(stream);
        }

        /// <summary>Plays a wave file (the setup page's test of a folder), unless one is playing.</summary>
        public static void PlayFeedBackFile(string FilePath)
        {
            if (!File.Exists(FilePath)) return;
            InitVFB_Player();
            if (bwVFB_Player.IsBusy) return;
            bwVFB_Player.RunWorkerAsync(new MemoryStream(File.ReadAllBytes(FilePath)));
        }

        /// <summary>
        /// On the VFB_EVENT database event: the newest VFB_EVENT row of this cabinet, if it was not played yet, is
        /// played by its name (DoorOpen, KeyPickup, ...).
        /// </summary>
        private void OnVFBEvent()
        {
            try
            {
                P_TBL_VFB_EVENT_GET_LASTResult ev = DAL.P_TBL_VFB_EVENT_GET_LAST();
                if (ev == null || ev.EID == LastVFBEvent_EID) return;
                LastVFBEvent_EID = ev.EID;
                if (ev.GID != GS.SYSGID) return;
                VFB_Name name;
                if (Enum.TryParse(ev.NAME, true, out name) && name != VFB_Name.None)
                    PlayFeedBack(name);
            }
            catch (Exception ex)
            {
                App.Error("OnVFBEvent: " + ex.Message);
            }
        }

        #endregion

        #region [Face recognition]

        /// <summary>Connects the face-recognition terminal of the settings; GS.FaceRecog_Inited tells whether it answered.</summary>
        public static void InitFaceRecognition()
        {
            App.Debug("InitFaceRecognition", 8);
            GS.FaceRecog_Inited = false;
            if (GS.FaceRecog_IP_Address.Trim() == "") return;
            FaceRecog = new GARROLIA_Term.Common.ZKTech_Face(GS.FaceRecog_IP_Address.Trim(), GS.FaceRecog_Port);
            GS.FaceRecog_Inited = FaceRecog.Connect();
            TraceLog.Log.Info("Face recognition " + GS.FaceRecog_IP_Address + ":" + GS.FaceRecog_Port + (GS.FaceRecog_Inited ? " connected." : " not reachable."));
        }

        #endregion

        #region [Scheduled tasks: GDPR and log photos]

        private static DayOfWeek[] GetDaysOfWeek(string DayStr)
        {
            DayStr = (DayStr ?? "").PadRight(7, '0');
            DayOfWeek[] order = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday, DayOfWeek.Sunday };
            List<DayOfWeek> days = new List<DayOfWeek>();
            for (int i = 0; i < 7; i++)
                if (DayStr[i] == '1') days.Add(order[i]);
            return days.ToArray();
        }

        /// <summary>
        /// The GDPR clean-up: removes the users, event log and administrator log older than the GDPR settings' days
        /// (each 0 = kept), and the backup files older than their days.
        /// </summary>
        static void OnGDPR(Task_Scheduler.Task task)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (s, e) =>
            {
                try
                {
                    GS.LoadGDPRConfig();
                    TraceLog.Log.Info("GDPR: users " + DAL.P_GDPR_USER_DELETE(GS.GDPR_Del_Users)
                        + ", log " + DAL.P_GDPR_LOG_DELETE(GS.GDPR_Del_Log)
                        + ", admin log " + DAL.P_GDPR_ADMIN_LOG_DELETE(GS.GDPR_Del_Admin_Log) + " removed.");
                    DeleteOldFiles(GARROLIA_Backup.BackupDir, GS.GDPR_Del_Backup_Files);
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("GDPR task error: " + ex.Message);
                }
            };
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Schedules the deletion of the log photos: on the days of the mask (at midnight), when Enabled is not 0,
        /// the photos older than RetentionDays are deleted. A disabled task or an all-off mask removes the task.
        /// </summary>
        public static void SetLogPhotoDeleteTask(string DayStr, int Enabled, int RetentionDays)
        {
            DayOfWeek[] days = GetDaysOfWeek(DayStr);
            if (Enabled == 0 || days.Length == 0 || RetentionDays <= 0)
            {
                TaskScheduler.DeleteTask("LogPhotoDelete");
                return;
            }
            WeeklyTask task = new WeeklyTask("LogPhotoDelete", 0, 0, 0, days);
            task.OnEvent += (t) => DeleteOldFiles(GS.GetLogPhotosPath(), RetentionDays);
            TaskScheduler.AddTask(task);
            TaskScheduler.Start();
        }

        /// <summary>Deletes the files of a folder last written more than Days days ago (Days 0 = none).</summary>
        private static void DeleteOldFiles(string Dir, int Days)
        {
            if (Days <= 0 || !Directory.Exists(Dir)) return;
            DateTime limit = DateTime.Now.AddDays(-Days);
            foreach (string file in Directory.GetFiles(Dir))
            {
                try
                {
                    if (File.GetLastWriteTime(file) < limit) File.Delete(file);
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("DeleteOldFiles " + file + ": " + ex.Message);
                }
            }
        }

        #endregion
        #region [Login filter, user rights, sync user]

        /// <summary>
        /// The filters of the key/box list after login, the default one (GS.Login_Def_Filter_Option) selected.
        /// </summary>
        public static List<GARROLIA_SelectOption> GetLoginFilterOptions()
        {
            List<GARROLIA_SelectOption> list = new List<GARROLIA_SelectOption>
            {
                new GARROLIA_SelectOption(App.GlbStr.All, (int)LoginFilterOption.All),
                new GARROLIA_SelectOption(App.GlbStr.Keys, (int)LoginFilterOption.Keys),
                new GARROLIA_SelectOption(App.GlbStr.Boxes, (int)LoginFilterOption.Boxes),
                new GARROLIA_SelectOption(App.GlbStr.ResOfCurrCabinet, (int)LoginFilterOption.CurrentCabinetResources),
                new GARROLIA_SelectOption(App.GlbStr.KeyOfCurrCabinet, (int)LoginFilterOption.CurrentCabinetKeys),
                new GARROLIA_SelectOption(App.GlbStr.BoxOfCurrCabinet, (int)LoginFilterOption.CurrentCabinetBoxes),
                new GARROLIA_SelectOption(App.GlbStr.MyBookings, (int)LoginFilterOption.MyBookings),
                new GARROLIA_SelectOption(App.GlbStr.AvailKeysBoxes, (int)LoginFilterOption.AvailableKeysBoxes),
            };
            GARROLIA_SelectOption def = list.FirstOrDefault(o => o.Value == GS.Login_Def_Filter_Option) ?? list[0];
            def.Selected = true;
            return list;
        }

        /// <summary>The right of a rights list entry by its name (R_Log, ...); Unknown for any other name.</summary>
        public static GARROLIA_UserRight GetUserRight(string RightName)
        {
            GARROLIA_UserRight right;
            if (!string.IsNullOrEmpty(RightName) && Enum.TryParse(RightName, false, out right) && Enum.IsDefined(typeof(GARROLIA_UserRight), right))
                return right;
            return GARROLIA_UserRight.Unknown;
        }

        /// <summary>Runs the system's "net user" with the arguments; true when it ends with 0.</summary>
        private static bool RunNetUser(params string[] args)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("net");
                psi.Arguments = "user " + string.Join(" ", args.Select(a => "\"" + a.Replace("\"", "") + "\""));
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
                {
                    p.WaitForExit(30000);
                    return p.HasExited && p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                App.Error("net user: " + ex.Message);
                return false;
            }
        }

        /// <summary>Whether the local account of the sync user (GS.SyncUserName) exists.</summary>
        public static bool IsSyncUserExists()
        {
            GS.LoadSyncUserConfig();
            return GS.SyncUserName.Trim() != "" && RunNetUser(GS.SyncUserName.Trim());
        }

        /// <summary>Creates the local account of the sync user with its password; true on success.</summary>
        public static bool CreateSyncUser()
        {
            GS.LoadSyncUserConfig();
            if (GS.SyncUserName.Trim() == "") return false;
            return RunNetUser(GS.SyncUserName.Trim(), GS.SyncUserPassword, "/add", "/expires:never", "/passwordchg:no");
        }

        /// <summary>Deletes the local account of the sync user; true on success.</summary>
        public static bool DeleteSyncUser()
        {
            GS.LoadSyncUserConfig();
            if (GS.SyncUserName.Trim() == "") return false;
            return RunNetUser(GS.SyncUserName.Trim(), "/delete");
        }

        #endregion
    }
}
