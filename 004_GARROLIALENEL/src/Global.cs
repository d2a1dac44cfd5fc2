/*
 * Holds process-wide static state: the two message queues, version and licence fields, paths,
 * network status, the Lenel link flag, the trace level and runtime statistics. The fields are
 * plain statics with no locking; only queue access goes through CabinetMessageQueue's own lock.
 * Initialization fills the start path and program version from the entry assembly, and until it
 * runs they hold their defaults. Statistic_Incr_MainCycle counts cycles. Statistic_Minute_Tick
 * divides that count by 60, so it yields cycles per second only when it is called once a minute.
 */
using System;
using EVLELOR;
using DorlaVan;
using System.IO;
using GalveLor;

namespace GARROLIA_LENEL
{
    public class Global
    {
        public const int CONST_SLEEP_MAIN = 100;    //msec MAIN loop cycle time (default:50)
        public const int CONST_SLEEP_SUB = 50;      //msec SUB loop cycle time (default:50)

        /// <summary>
        /// Both queues are created once, when the type loads. CabinetServiceProvider feeds
        /// RECV_QUEUE with every message except SYS_PING.
        /// </summary>
        public static CabinetMessageQueue RECV_QUEUE = new CabinetMessageQueue();
        public static CabinetMessageQueue SEND_QUEUE = new CabinetMessageQueue();
        //Események
        public static EventLogging LogEvent;
        // System

        private static int m_SYS_GID = 0;               // system group ID

        public static int SYS_GID
        {
            get { return m_SYS_GID; }
            set { m_SYS_GID = value; }
        }
        private static string m_SYS_MachineName = "";            // gépnév

        public static string SYS_MachineName
        {
            get { return m_SYS_MachineName; }
            set { m_SYS_MachineName = value; }
        }

        public static string Main_SystemVesion = ""; //"SystemVersion"
        public static string Main_ProgramVesion = ""; //"ProgramVersion" - a programverziót a futó exe-ből nyerjük
        public static string Main_UpdateVesion = ""; //"UpdateVersion"
        public static string Main_SystemDeviceID = ""; //kontroller SN
        public static string Main_SystemLicenceCode = "";
        public static DateTime Main_LicExpirationDate = DateTime.MinValue; //EXP_DATE
        public static int Main_LicMaxOwner = 0;                         //CFG_LIC_OWNER_MAX 
        public static int Main_LicMaxKey = 0;                           //CFG_LIC_KEY_MAX

        public static string Main_CommVesion = ""; //"CommVersion"
        public static string Main_SyncVesion = ""; //"SyncVersion"

        public static string Main_ProgramStartPath = "";//.\
        public static string Main_ProgramDownloadPath = "\\zipper\\myupdate";//Zipper (progsync) be- és letöltésekhez az exe sub-folder-e, exe-től indulva
        public static string Main_DownloadPathFileName = ".\\GARROLIA_LENEL\\myupdate\\myupdate.zip";//Zipper (progsync) be- és letöltésekhez
        public static string Main_DownloadZipURL = "http://progsync.example/download/ERTModule.zip";
        //Network
        private static bool m_Main_IsNetworkAvailable = false;  // Ha true, akkor a hálózat elérhető
        private static int m_Main_NetworkCheckCounter = 0;

        public static bool Main_IsNetworkAvailable
        {
            get { return m_Main_IsNetworkAvailable; }
            // Any assignment, even of an unchanged value, resets the check counter to 0. The
            // counter therefore counts the checks made since the last status write.
            set
            {
                m_Main_IsNetworkAvailable = value;
                m_Main_NetworkCheckCounter = 0;
            }
        }

        public static int Main_NetworkCheckCounter
        {
            get { return m_Main_NetworkCheckCounter; }
            set { m_Main_NetworkCheckCounter = value; }
        }
        /// <summary>
        /// A non-atomic increment of the same counter that the Main_IsNetworkAvailable setter
        /// resets.
        /// </summary>
        public static void Increment_Main_NetworkCheckCounter()
        {
            m_Main_NetworkCheckCounter++;
        }

        public static string Main_NetworkLocalIP = "";
        public static string Main_NetworkSupport = "";      // Szerver címe
        /// <summary>
        /// CabinetServiceProvider clears this on accept, on drop and on a failed read. Only a ping
        /// with a positive Param1 sets it true.
        /// </summary>
        public static bool Main_LenelDBEnabled = false;

        public static int Main_PanelID = 0;

        // Tracelevel
        private static int m_TraceLevel = 0;

        public static int TraceLevel
        {
            get { return m_TraceLevel; }
            set { m_TraceLevel = value; }
        }

        // Statisztika:
        private static ulong m_MainCycleCount = 0;     // Main ciklusok száma - Statistic Main procedure cycle counter  (rollover ~584 év 100ms)
        private static int m_MainCycleCount_Min = 0;  // procedusok száma percenként a tényleges (ulong)számoláshoz
        private static int m_MainCycleSpeed = 0;  // Main ciklusok sebessége - Statistic Main procedure cycle speed (1 másodperc alatt ennyiszer hívódott meg a Main ciklus)

        public static ulong Statistic_MainCycleCount
        {
            get { return m_MainCycleCount; }
            set { m_MainCycleCount = value; }
        }

        public static int Statistic_MainCycleSpeed
        {
            get { return m_MainCycleSpeed; }
        }

        /// <summary>
        /// Raises both the lifetime total and the per-minute count. Statistic_Minute_Tick later
        /// turns the per-minute count into a rate.
        /// </summary>
        public static void Statistic_Incr_MainCycle()
        {
            m_MainCycleCount++;
            m_MainCycleCount_Min++;
        }

        private static double m_MachineUptime_Max = 0;    // A gép legnagyobb mért uptime-je óra
        private static double m_MachineUptime_Last = 0;   // A gép legutóbbi mért uptime-je óra

        public static double Statistic_MachineUptime_Max
        {
            get { return m_MachineUptime_Max; }
            set { m_MachineUptime_Max = value; }
        }

        public static double Statistic_MachineUptime_Last
        {
            get { return m_MachineUptime_Last; }
            set { m_MachineUptime_Last = value; }
        }

        public static void Statistic_Update_MachineUptime(TimeSpan pNewUptime)
        {
            // Rounds total minutes to a whole number before converting to hours. For example, 90.4
            // minutes becomes 90, giving 1.5 hours. Max keeps the highest value seen, so it never
            // decreases while the process runs, even when Last drops.
            m_MachineUptime_Last = Convert.ToInt32(pNewUptime.TotalMinutes) / (60.0);
            if (m_MachineUptime_Max < m_MachineUptime_Last)
                m_MachineUptime_Max = m_MachineUptime_Last;
        }

        public static void Statistic_Minute_Tick()
        {
            // Uses integer division. For example, 612 cycles in a minute give 612 / 60 = 10 per
            // second, and the remainder is dropped. The minute count then restarts at 0.
            m_MainCycleSpeed = m_MainCycleCount_Min / 60;
            m_MainCycleCount_Min = 0;
        }

        public static int MachineUptimeHours
        {
            // Convert.ToInt32 rounds halves to even, so 2.5 hours gives 2 and 3.5 gives 4.
            get { return Convert.ToInt32(m_MachineUptime_Last); }
        }

        public static void Initialization()
        {
            // Without an entry assembly, as when hosted from unmanaged code, the path stays the
            // relative current directory and the program version stays empty.
            Main_ProgramStartPath = ".\\";
            if (System.Reflection.Assembly.GetEntryAssembly() != null) Main_ProgramStartPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            if (System.Reflection.Assembly.GetEntryAssembly() != null) Main_ProgramVesion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
        }
    }
}
