/*
 * Runs a background service loop that drives serial CAN-bus boards, a card reader and
 * database-stored commands, and reacts to power, network and session events. Start launches the
 * Worker thread, which loads configuration, connects to the database with limited retries, opens
 * the cabinet serial port and then steps a ten-phase state machine. The phases cover timed
 * housekeeping, database checks and configuration, board receive and execute, card reader polling,
 * command handling and mains-voltage supervision. Alongside it, a sending thread drains the
 * outgoing CAN queue, a DB-trigger thread waits on a named system event, and the serial receive
 * handler splits incoming bytes into 21-byte records. The trigger thread and the receive handler
 * set Global.ProtoTriggerEventObject so the Worker's end-of-cycle wait returns early. Stop clears
 * m_Running, which the Worker, sending and trigger loops poll, and the Worker then runs its own
 * teardown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Windows.Forms;


using GalveLor;


using System.Diagnostics;


using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Xml.Linq;






using System.Threading;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Diagnostics.Eventing;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

using DRASABEX.Devices;








namespace DRASABEX
{
    /// <summary>
    /// Owns the Worker, sending and DB-trigger threads and the static-event subscriptions made by
    /// Worker; Start and Stop are its control entry points, the other public methods are
    /// notification handlers.
    /// </summary>
    public class ServiceThread
    {
        /// <summary>
        /// Thread running Worker; created by Start, joined for at most 10 s and then cleared by
        /// Stop.
        /// </summary>
        private Thread m_MainThread;

        //  DB Trigger
        private EventWaitHandle m_DBTriggerEventObject;
        /// <summary>
        /// Created by Worker rather than Start; Worker's teardown sets m_CloseEvent and joins it
        /// for at most one second.
        /// </summary>
        private Thread m_DBTriggerThread;

        private Thread m_DBJobRunThread;

        /// <summary>
        /// Run flag shared by Worker, Sending_CAN_Packets and DBTriggerThread; Start sets it true
        /// only after Stop has joined any earlier threads, and clearing it makes each of those
        /// loops exit on its next check.
        /// </summary>
        private bool m_Running;
        /// <summary>
        /// Current Worker phase: 0 to 9 select a step, while 10 or more (and 999 after an
        /// exception) fall into the default case, which ends the cycle and resets it to 0.
        /// </summary>
        private int m_PhaseCnt;
        /// <summary>
        /// Counts phase-1 passes since the last database connection test; a test is made only when
        /// it exceeds 100 and the connection is not valid.
        /// </summary>
        private int m_DBCheckCounter;
        private bool m_Active;
        /// <summary>
        /// Incremented by DBTriggerThread for every signal of the named event and reset to 0 by the
        /// Worker in phase 4 before it collects commands, so several signals between two cycles
        /// lead to a single collection.
        /// </summary>
        private int m_DBTriggered;

        /// <summary>
        /// Thread running Sending_CAN_Packets; managed by Start and Stop together with
        /// m_MainThread.
        /// </summary>
        private Thread m_SendingThread;


        // ---------- Generelle Variablen ----------

        private Stopwatch STP_Commands = new Stopwatch();
        private Stopwatch STP_CommandsCheck = new Stopwatch();
        private Stopwatch STP_TimeStamp = new Stopwatch();
        private Stopwatch STP_Garbage = new Stopwatch();
        private Stopwatch STP_MainSpeedMeter = new Stopwatch();
        private Stopwatch STP_ElapsedMinute = new Stopwatch();
        private Stopwatch STP_ElapsedHour = new Stopwatch();
        /// <summary>
        /// Manual-reset, so once Worker's teardown sets it, it stays signalled and every later
        /// WaitAny in DBTriggerThread returns index 0 at once.
        /// </summary>
        private EventWaitHandle m_CloseEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
        /// <summary>
        /// Measures how long the voltage has stayed below the second limit; kept stopped at zero
        /// while not armed, so its 10 s check in phase 9 cannot fire.
        /// </summary>
        private Stopwatch m_STP_SystemVoltageWait = new Stopwatch();
        /// <summary>
        /// 0 while the shutdown timer is idle, 1 once it has been armed; arming in phase 9 requires
        /// 0, so the timer starts only once per low-voltage episode.
        /// </summary>
        private int m_SystemVoltage_S;
        private int m_AktPlayType;






        public int AktPlayType
        {
            get { return m_AktPlayType; }
            set { m_AktPlayType = value; }
        }



        /// <summary>
        /// Only resets fields; no thread runs until Start.
        /// </summary>
        public ServiceThread()
        {
            m_Running = false;
            m_MainThread = null;
            m_PhaseCnt = 0;

            m_SendingThread = null;
        }



        /// <summary>
        /// Global.Initialization and the event log are set up on the caller's thread before Worker
        /// starts, so Global.LogEvent already exists when Worker's teardown writes the stop
        /// message.
        /// </summary>
        public void Start()
        {
            // Make sure any leftover thread is cleaned up
            Stop();

            TraceLog.Log.Debug("Main service thread (Worker) started... ");

            Global.Initialization();

            Global.LogEvent = new EventLogging(Assembly.GetEntryAssembly().GetName().Name, "Application");
            Global.LogEvent.Log("Service started  (V" + Assembly.GetEntryAssembly().GetName().Version.ToString() + ")");


            // ---------- Starts here ----------
            m_Running = true;
            // Both threads are background threads, so they do not keep the process alive if the
            // host exits without calling Stop.
            m_MainThread = new Thread(Worker);
            m_MainThread.IsBackground = true;
            m_MainThread.Name = "Worker";
            m_MainThread.Start();


            // The sending thread starts right after Worker without waiting for its startup; it
            // only loops on CANProtocol.QueueToDevice and sleeps, independently of the Worker's
            // progress.
            m_SendingThread = new Thread(Sending_CAN_Packets);
            m_SendingThread.IsBackground = true;
            m_SendingThread.Name = "Sending";

            m_SendingThread.Start();
        }

        /// <summary>
        /// Waits up to 10 s per thread; a thread still running after that has its reference dropped
        /// anyway. The DB-trigger thread is not joined here: Worker's teardown joins it, and it
        /// also leaves its loop on the cleared flag within its 1 s wait timeout.
        /// </summary>
        public void Stop()
        {
            m_Running = false;

            if (m_MainThread != null)
            {
                m_MainThread.Join(10000);
            }

            m_MainThread = null;


            if (m_SendingThread != null)
            {
                m_SendingThread.Join(10000);
            }

            m_SendingThread = null;
        }



        /// <summary>
        /// Startup, main loop and teardown in one method. Locals keep state across cycles:
        /// PrevCommandsCount so the command count is logged only on change, s_VBACount so board
        /// configuration in phase 1 is loaded only while it is not positive, and the GID and
        /// LED/relay values filled by reference from the database.
        /// </summary>
        private void Worker()
        {
            int PrevCommandsCount = -1;
            int s_VBACount = -1;
            int s_GID = -1;

            byte s_ZLED = 0;
            byte s_PLED = 0;
            byte s_RELE = 0;


            try
            {
                // The configuration path is set up before ReadConfigurations runs below.
                ServiceThread_Tools.SetupMainConfigurationPath();

                // Trace level fixed before configuration is read; ReadConfigurations runs after it
                // and may change it.
                Global.TraceLevel = 5;

                Global.ProtoTriggerEventObject = new System.Threading.AutoResetEvent(false);
                
                // Defaults assigned before ReadConfigurations; any value it does not set keeps the
                // one given here.
                Global.DevKey_Open_Door_TIMER1 = 4000;
                Global.DevKey_Open_Door_TIMER2 = 4000;
                Global.DevKey_Open_Door0_ALARM = 0;
                Global.DevKey_Open_Door1_ALARM = 0;
                Global.DevKey_Open_Door2_ALARM = 0;
                Global.DevKey_Open_Box_Door_ALARM = 30;
                
                Global.LOGGED_USER_GID = -1;
                Global.LOGGED_USER_OID = -1;

                
                // Database defaults, set like the values above before ReadConfigurations; the
                // DataModule below is given its connection string from the application settings
                // instead of these fields.
                Global.DBServerAd = "(local)\\SQLEXPRESS";
                Global.DBUsername = "akcsadmin";
                Global.DBPassword = "none";
                Global.DBDatabase = "AKCSDBV10";

                Global.PowerShutdown = 1;
                Global.PowerMonitor = 1;
                Global.PowerLog = 1;

                // Port numbers are DeviceManager IDs; the > 0 tests on these values further down
                // show that 0 or less disables the device.
                Global.COMPortCabinet = 1;
                Global.COMBaudCabinet = 1;

                Global.COMPortCardReader = 3;
                Global.COMPortCardReaderType = 0;
                Global.COMPortIsMultiChip = false;

                Global.SYS_WORKTIME = 0;

                ServiceThread_Tools.ReadConfigurations();


                // Global.DM must exist before DoStartupCOMM and every later DBHelper call, and
                // phases 1 and 3 read its ConnectionIsValid.
                Global.DM = new DataModule();
                String NewConnection = Properties.Settings.Default.AKCSDBV10ConnectionString2;
                Global.DM.ConnectionString = NewConnection;


                TraceLog.Log.Info("Starting database...");


                // Example: each failed attempt logs, sleeps 5 s and decrements; after the fifth
                // failure the count reaches 0 and the process is killed, about 25 s after the
                // first try.
                int dbRetryCount = 5;

                while (DBHelper.DoStartupCOMM() < 0)
                {
                    TraceLog.Log.FatalFormat("Failed to connect to database!!! Retry:{0}", dbRetryCount);

                    System.Threading.Thread.Sleep(5000);

                    dbRetryCount--;
                    if (dbRetryCount <= 0)
                    {
                        TraceLog.Log.Fatal("Failed to connect to database!!! Rebooting.......");

                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }


                TraceLog.Log.Info("Database Testing...");
                DBHelper.Testing();

                TraceLog.Log.Info("Database Collecting default parameters...");

                // Only a positive result applies the default GID and the LED/relay open commands;
                // otherwise these Globals keep their prior values and SYS_WORKTIME keeps the 0 set
                // above.
                if (DBHelper.DBConfig_GetDefaultTimeParams(ref s_GID, ref s_ZLED, ref s_PLED, ref s_RELE) > 0)
                {
                    Global.SYS_GID = s_GID;
                    Global.SYS_MachineName = System.Environment.MachineName;

                    Global.DevKey_Open_Cmd_ZLED = s_ZLED;
                    Global.DevKey_Open_Cmd_PLED = s_PLED;
                    Global.DevKey_Open_Cmd_RELE = s_RELE;

                    TraceLog.Log.InfoFormat("Default PRG_PARAMS on [{0}] : --> GID={1}   ZLED={2}   PLED={3}   RELE={4}", Global.SYS_MachineName, Global.SYS_GID, Global.DevKey_Open_Cmd_ZLED, Global.DevKey_Open_Cmd_PLED, Global.DevKey_Open_Cmd_RELE);

                    Global.SYS_WORKTIME = DBHelper.Read_WORKTIME();
                    Global.SYS_SERVICE_MODE = DBHelper.Read_SERVICE_MODE();

                    TraceLog.Log.InfoFormat("Read WORKTIME Value on [{0}]  --> WORKTIME={1}", Global.SYS_MachineName, Global.SYS_WORKTIME);

                    DBHelper.GetDoorTimes();
                    DBHelper.GetMoreParams();
                }

                // Device ID and licence are read whether or not the default parameters were found,
                // and ExtractLicenceInfo runs after GetSysLicenceCode, the same order phase 0
                // repeats every minute.
                DBHelper.GetSysDeviceID();
                DBHelper.GetSysLicenceCode();
                ServiceThread_Tools.ExtractLicenceInfo();

                TraceLog.Log.Info("------------------------------------------------------------------------------");
                
                // -2 is a value CheckProductionEnvironmentAvaibilities never computes, so this
                // first call always sees a change and logs the environment state.
                Global.Main_ProductionEnvironmet = -2;
                CheckProductionEnvironmentAvaibilities();


                TraceLog.Log.Info("------------------------------------------------------------------------------");


                //---------------------------------------------------------------------------------------------------

                // DBTrigger

                m_CloseEvent.Reset();
                // The DB-trigger thread is started at highest priority; m_CloseEvent was reset
                // just before, so a signal left by an earlier teardown does not end it at once.
                m_DBTriggerThread = new System.Threading.Thread(DBTriggerThread);
                m_DBTriggerThread.Name = "DBTriggr";
                m_DBTriggerThread.Priority = System.Threading.ThreadPriority.Highest;
                m_DBTriggerThread.Start(); 


                try
                {
                    // A cabinet-port failure is logged as fatal but does not stop startup; the
                    // loop still runs, and the later cabinet-only steps are guarded by the same >
                    // 0 test.
                    if (Global.COMPortCabinet > 0)
                    {
                        TraceLog.Log.InfoFormat("COMPortCabinet: --> Cabint in COM{0}", Global.COMPortCabinet);

                        // Example: COMBaudCabinet = 1 (the default above) keeps 115200; any value
                        // of 2 or more selects 460800.
                        int Cabinet_BAUDRATE = 115200; // BaudRate_115200;
                        if (Global.COMBaudCabinet > 1)
                        {
                            Cabinet_BAUDRATE = (int)460800; // BaudRate_460800;
                        }

                        DeviceManager.ByID(Global.COMPortCabinet).Initialize(-1, Cabinet_BAUDRATE.ToString());
                        DeviceManager.ByID(Global.COMPortCabinet).TraceLevel = TraceLog.LoggingLevel;
                        // The threshold of 21 matches s_PktLength, the record length used in
                        // HWSerialDevice_DataReceivedHandler_CANBus.
                        DeviceManager.ByID(Global.COMPortCabinet).ReceivedDataTrigThreshold = 21;
                        DeviceManager.ByID(Global.COMPortCabinet).DataReceivedHandler += new GalveLor.Hardware.Serial.HWSerial.DataReceivedEventHandler(HWSerialDevice_DataReceivedHandler_CANBus);


                        // The handler is attached before Open, so it is already in place for the
                        // first bytes received.
                        DeviceManager.ByID(Global.COMPortCabinet).Open();
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.FatalFormat("COMPortCabinet: --> Exception:{0}", ex.Message);
                }
                

                // All periodic stopwatches start here, so the first garbage pass comes 20 s, the
                // first minute tasks 60 s and the first hourly time stamp 60 min after this point.
                STP_TimeStamp.Reset();
                STP_TimeStamp.Start();
                STP_Garbage.Reset();
                STP_Garbage.Start();
                STP_ElapsedMinute.Reset();
                STP_ElapsedMinute.Start();
                STP_ElapsedHour.Reset();
                STP_ElapsedHour.Start();
                STP_CommandsCheck.Reset();
                STP_CommandsCheck.Start();
                STP_MainSpeedMeter.Reset();
                STP_MainSpeedMeter.Start();

                // The voltage wait timer is left stopped at zero; only phase 9 starts it.
                m_STP_SystemVoltageWait.Reset();
                m_STP_SystemVoltageWait.Stop();
                m_SystemVoltage_S = 0;


                // SystemEvents and NetworkChange events are static, so these subscriptions are
                // removed again in the teardown after the loop.
                SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);
                SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
                SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

                // The network handlers are static methods that recompute the environment state on
                // the thread that raises the event.
                System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += NetworkAvailabilityChanged;
                System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += NetworkAddressChanged;


                try
                {
                    // Uptime logging is optional: a failure is logged and startup goes on.
                    TimeSpan ElapsedTime = ServiceThread_Tools.GetSystemUpTime();
                    TraceLog.Log.InfoFormat("SystemUpTime: {0} day {1:00}:{2:00}:{3:00}", ElapsedTime.Days, ElapsedTime.Hours, ElapsedTime.Minutes, ElapsedTime.Seconds);
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("ERROR-2   !!!!     Worker() Error: " + ex.Message);
                }


                TraceLog.Log.InfoFormat("DoUpdateGlobalStatistics()...");
                // Statistics, device ID, licence, door times and extra parameters are refreshed
                // once more here, the same set phase 0 refreshes every minute.
                DBHelper.DoUpdateGlobalStatistics();


                TraceLog.Log.InfoFormat("GetSysDeviceID()...");
                DBHelper.GetSysDeviceID();

                TraceLog.Log.InfoFormat("...");
                DBHelper.GetSysLicenceCode();

                TraceLog.Log.InfoFormat("...");
                ServiceThread_Tools.ExtractLicenceInfo();


                TraceLog.Log.InfoFormat("GetDoorTimes()...");
                DBHelper.GetDoorTimes();

                TraceLog.Log.InfoFormat("GetMoreParams()...");
                DBHelper.GetMoreParams();

                
                TraceLog.Log.InfoFormat("PowerWatcher.Initialization()...");
                // PowerWatcher is initialized before the loop because phase 0 calls
                // Check_PowerValueDiffs every 20 s while PowerMonitor is positive.
                PowerFunctions.PowerWatcher.Initialization();



                TraceLog.Log.Debug("Start COMM_ServiceITF NamedPipe host...");

                TraceLog.Log.Debug("COMM_ServiceITF NamedPipe host is open...");

                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("*************************** Starting Main System Thread Loop... ***************************");
                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("*******************************************************************************************");

                // Example: the first phase-1 pass increments this to int.MaxValue, which exceeds
                // 100, so a connection test runs on the very first cycle if the connection is not
                // yet valid, instead of after 100 cycles.
                m_DBCheckCounter = int.MaxValue - 1;


                
                // Each iteration executes one phase; a full cycle is phases 0 to 9 plus one
                // default pass that waits up to 100 ms, and the receive step runs three times in
                // it (phases 2, 6 and 8).
                while (m_Running)
                {

                    try 
                    {
                        switch (m_PhaseCnt)
                        {



                        // Each stopwatch is restarted before its task runs, so every interval is
                        // measured from the start of the previous run of that task.
                        case 0:
                            STP_MainSpeedMeter.Reset();
                            STP_MainSpeedMeter.Start();

                            // Every 20 s: the garbage step and, with PowerMonitor on, a check of
                            // power value differences.
                            if (STP_Garbage.Elapsed.TotalSeconds >= 20)
                            {
                                STP_Garbage.Reset();
                                STP_Garbage.Start();
                                
                                ServiceThread_Tools.DoGarbage();

                                if (Global.PowerMonitor > 0)
                                {
                                    PowerFunctions.PowerWatcher.Check_PowerValueDiffs();
                                }
                            }

                            // Every 60 s: the minute statistics tick, then the statistics write
                            // and a reload of device ID, licence, door times, extra parameters and
                            // service mode from the database.
                            if (STP_ElapsedMinute.Elapsed.TotalSeconds >= 60)
                            {
                                STP_ElapsedMinute.Reset();
                                STP_ElapsedMinute.Start();

                                if (TraceLog.LoggingLevel >= 8)
                                {
                                    TraceLog.Log.Debug("DBHelper: DoUpdateGlobalStatistics start...");
                                }

                                Global.Statistic_Minute_Tick();

                                DBHelper.DoUpdateGlobalStatistics();
                                
                                DBHelper.GetSysDeviceID();
                                DBHelper.GetSysLicenceCode();
                                ServiceThread_Tools.ExtractLicenceInfo();

                                DBHelper.GetDoorTimes();
                                DBHelper.GetMoreParams();

                                Global.SYS_SERVICE_MODE = DBHelper.Read_SERVICE_MODE();



                                if (TraceLog.LoggingLevel >= 8)
                                {
                                    TraceLog.Log.Debug("DBHelper: DoUpdateGlobalStatistics end.");
                                }

                            }

                            // Every 60 min: the hourly database step, then WORKTIME and
                            // SERVICE_MODE are re-read; the trace line needs logging level 6 or
                            // more.
                            if (STP_TimeStamp.Elapsed.TotalMinutes >= 60)
                            {
                                STP_TimeStamp.Reset();
                                STP_TimeStamp.Start();


                                DBHelper.DoDBElapsedHour();

                                Global.SYS_WORKTIME = DBHelper.Read_WORKTIME();
                                Global.SYS_SERVICE_MODE = DBHelper.Read_SERVICE_MODE();

                                if (TraceLog.LoggingLevel >= 6)
                                {
                                    TraceLog.Log.DebugFormat("-----=====<<<<< Time-Stamp >>>>>=====-----  MACHINE_NAME:[{0}]    WORKTIME:[{1}]    SERVICE_MODE=[{2}]", Global.SYS_MachineName, Global.SYS_WORKTIME, Global.SYS_SERVICE_MODE);
                                }
                            }


                            if (STP_ElapsedHour.Elapsed.TotalHours >= 1)
                            {
                                STP_ElapsedHour.Reset();
                                STP_ElapsedHour.Start();
                            }



                            // IsActive returns true, so phase 0 always advances; if it returned
                            // false the Worker would repeat phase 0 on each iteration and run only
                            // the timed tasks.
                            if (IsActive())
                            {
                                m_PhaseCnt++;
                            }
                            break;



                        // Phase 1 tests the database only while the connection is not valid and
                        // more than 100 passes have gone by since the last test; with no triggers,
                        // the 100 ms end-of-cycle wait alone spaces tests about 10 s apart.
                        case 1:
                            m_DBCheckCounter++;

                            if ((Global.DM.ConnectionIsValid == false) && (m_DBCheckCounter > 100))
                            {
                                m_DBCheckCounter = 0;

                                TraceLog.Log.Info("ServiceThread Database Connection Testing...");

                                if (Global.DM.TestConnection(false))
                                {


                                    TraceLog.Log.Info("ServiceThread Database Test Succefull");
                                    TraceLog.Log.InfoFormat("ServiceThread: FreeMemory: {0}", ServiceThread_Tools.GetFreeMem());

                                    // Full configuration loading runs only while s_VBACount is not
                                    // positive: on the first successful test, since it starts at
                                    // -1, and after a later reconnect only if the board count came
                                    // out as 0 or less.
                                    if (s_VBACount <= 0)
                                    {
                                        DBHelper.SRV_LogAdd("SYSSTART", 0, 0, 0, 0, DateTime.UtcNow, false);
                                        DBHelper.DoUpdateGlobalStatistics();

                                        DBHelper.CheckALLDEVSTS();

                                        // Data & Config Collecting...

                                        s_VBACount = DBHelper.DBConfig_VBA();
                                        // KeyNums[0] acts as an upper bound for the board count,
                                        // and KeyNums[i] is the value passed to the initialization
                                        // of board i.
                                        int[] KeyNums = DBHelper.DBConfig_KEYNUMs();

                                        // Board 0 is initialized with 0 even when no cabinet port
                                        // is configured.
                                        DevBOARDs.Initializing(0, 0);

                                        if (Global.COMPortCabinet > 0)
                                        {
                                            if (KeyNums[0] > 0)
                                            {
                                                // Example: DBConfig_VBA gives 8 and KeyNums = {6, a,
                                                // b, c, d}: min(8, 6) = 6, then min(6, 5 - 1) = 4,
                                                // so Main_MaxVBA = 4 and boards 1 to 4 get
                                                // KeyNums[1] to KeyNums[4]; the Length - 1 bound
                                                // keeps the loop index inside the array.
                                                s_VBACount = Math.Min(s_VBACount, KeyNums[0]);
                                                s_VBACount = Global.Main_MaxVBA = Math.Min(s_VBACount, (KeyNums.Length - 1));                              // Count of Possible VBA

                                                for (int i = 1; i <= Global.Main_MaxVBA; i++)
                                                {
                                                    DevBOARDs.Initializing(i, KeyNums[i]);
                                                }
                                            }

                                            // Device states are configured after the boards exist,
                                            // and only when a cabinet port is set.
                                            DBHelper.DBConfig_ALLDEVSTS();
                                        }

                                        // Reloading the defaults here means a database that was
                                        // unreachable at startup still supplies them once it
                                        // connects.
                                        if (DBHelper.DBConfig_GetDefaultTimeParams(ref s_GID, ref s_ZLED, ref s_PLED, ref s_RELE) > 0)
                                        {
                                            Global.SYS_GID = s_GID;

                                            Global.DevKey_Open_Cmd_ZLED = s_ZLED;
                                            Global.DevKey_Open_Cmd_PLED = s_PLED;
                                            Global.DevKey_Open_Cmd_RELE = s_RELE;
                                        }


                                        // Suspend followed directly by resume puts the boards
                                        // through the same transition the power event handlers
                                        // below use for a system suspend and resume.
                                        DevBOARDs.DoPowerSuspendState();
                                        DevBOARDs.DoPowerResumeState();

                                        // Both queues are cleared last, dropping any records
                                        // received or queued before the configuration above took
                                        // effect.
                                        Queues.ClrReceived();
                                        Queues.ClrSending();
                                    }

                                    TraceLog.Log.Info("ServiceThread Database Getting Config records done.");

                                }
                                else
                                {
                                    TraceLog.Log.Error("ERROR!!!! ServiceThread Database Test Failure !!!!!!!!");
                                }

                            }

                            m_PhaseCnt++;
                            break;



                        // First of the three receive passes in each cycle.
                        case 2:
                            DevBOARDs.ExecuteReceiving();

                            m_PhaseCnt++;
                            break;



                        // Card reader work needs a valid database connection; initialization is
                        // retried every cycle while CardReader_Inited stays false and a reader
                        // port is configured, and Executing is called with 1200 even when no
                        // reader port is set.
                        case 3:
                            if (Global.DM.ConnectionIsValid)
                            {


                                if (Global.COMPortCardReader > 0)
                                {
                                    if (CardReaderTools.CardReader_Inited == false)
                                    {
                                        CardReaderTools.CardReaderInit();
                                    }
                                }


                                CardReaderTools.Executing(1200);
                            }

                            m_PhaseCnt++;
                            break;



                        // Finished commands are removed first, and new ones are collected only
                        // after a DB trigger; the counter is reset before collecting, so a trigger
                        // arriving during collection is kept for the next cycle.
                        case 4:
                            try
                            {
                                CMDs.RemoveCommands();

                                if (IsDBTriggered())
                                {
                                    m_DBTriggered = 0;
                                    CMDs.CollectCommands();
                                }

                                // Exceptions here are logged and the cycle continues with phase 5
                                // instead of restarting.
                                if (CMDs.Count() > 0)
                                {
                                    CMDs.ExecutingCommands();
                                }

                            }
                            catch (Exception ex)
                            {
                                TraceLog.Log.ErrorFormat("CheckCommands -->  Exception:{0}", ex.Message);
                            }


                            m_PhaseCnt++;
                            break;



                        // PrevCommandsCount starts at -1, so the first pass always logs; any
                        // exception in this phase is ignored.
                        case 5:
                            try
                            {
                                if (PrevCommandsCount != CMDs.Count())
                                {
                                    PrevCommandsCount = CMDs.Count();

                                    TraceLog.Log.InfoFormat("------------------------------- RI Commands Count={0}  -------------------------------", CMDs.Count());
                                }
                            }
                            catch
                            {
                            }

                            m_PhaseCnt++;
                            break;



                        case 6:
                            DevBOARDs.ExecuteReceiving();

                            m_PhaseCnt++;
                            break;



                        // The only regular call to DevBOARDs.Executing in the loop; phase 9's
                        // shutdown path calls it directly as well.
                        case 7:
                            DevBOARDs.Executing();

                            m_PhaseCnt++;
                            break;



                        case 8:
                            DevBOARDs.ExecuteReceiving();

                            m_PhaseCnt++;
                            break;



                        // Mains supervision with two limits: below LIMITS[0] the system is in
                        // power failure, below LIMITS[1] a 10 s shutdown timer is armed, and
                        // rising above LIMITS[1] disarms it. With PowerMonitor at 0 or less the
                        // else branch runs every cycle and reports power as good.
                        case 9:
                            if ((Global.PowerMonitor > 0) && (Global.Main_SystemVoltage < CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0]))
                            {
                                    // The failure actions run once per episode: lamp, warning and
                                    // error bits are set, the power-line output is switched and
                                    // POWERFAIL is logged; Main_PowerFailed then blocks repeats
                                    // until power is restored.
                                    if (Global.Main_PowerFailed == false)
                                    {
                                        TraceLog.Log.DebugFormat("ServiceThread: Power failed!!");

                                        DevBOARDs.OUT_LAM_Bits.SetBit(2);
                                        DevBOARDs.OUT_WRN_Bits.SetBit(5);
                                        DevBOARDs.OUT_ERR_Bits.SetBit(2);
                                        DevBOARDs.ByVBACHN(0, 0).SetState(eSetOutBit.ePWR_LINE, 201, 1);


                                        DBHelper.SRV_LogAdd("POWERFAIL", 0, 0, 0, 0, DateTime.UtcNow);

                                        Global.Main_PowerFailed = true;
                                    }


                                    // Arms only when idle, so the timer is not restarted on every
                                    // cycle while the voltage stays low.
                                    if ((m_SystemVoltage_S == 0) && (Global.Main_SystemVoltage < CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1]))
                                    {
                                        m_STP_SystemVoltageWait.Reset();
                                        m_STP_SystemVoltageWait.Start();
                                        m_SystemVoltage_S = 1;

                                        TraceLog.Log.DebugFormat("ServiceThread: Power failed!!  -->  Shutdown Timer ON!!!");
                                    }

                                    // A voltage back above LIMITS[1] but still below LIMITS[0]
                                    // disarms the timer while the failure state stays set; a value
                                    // exactly equal to LIMITS[1] neither arms nor disarms.
                                    if ((m_SystemVoltage_S > 0) && (Global.Main_SystemVoltage > CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1]))
                                    {
                                        m_STP_SystemVoltageWait.Reset();
                                        m_STP_SystemVoltageWait.Stop();
                                        m_SystemVoltage_S = 0;

                                        TraceLog.Log.DebugFormat("ServiceThread: Power failed!!  -->  Shutdown Timer OFF!!!");                                    
                                    }


                                    // Example: the voltage stays under LIMITS[1] for more than
                                    // 10000 ms after arming, so this fires. The timer is stopped
                                    // but m_SystemVoltage_S stays 1, so it is not armed again
                                    // until the voltage rises above LIMITS[1] or power is
                                    // restored; with PowerShutdown at 0 nothing more happens in
                                    // that episode.
                                    if (m_STP_SystemVoltageWait.ElapsedMilliseconds > 10000)
                                    {
                                        m_STP_SystemVoltageWait.Reset();
                                        m_STP_SystemVoltageWait.Stop();

                                        TraceLog.Log.DebugFormat("ServiceThread: Power failed!!  -->  Forced Shutdown!!!");

                                        if (Global.PowerShutdown > 0)
                                        {
                                            // Main_MaxVBA is set to 0 before the power-down
                                            // sequence, and POWEROFF is logged before the 1 s
                                            // pause.
                                            Global.Main_MaxVBA = 0;

                                            TraceLog.Log.DebugFormat("ServiceThread: CAN Bus Power goes off!!");

                                            DBHelper.SRV_LogAdd("POWEROFF", 0, 0, 0, 0, DateTime.UtcNow);


                                            Thread.Sleep(1000);

                                            DevBOARDs.ByVBACHN(0, 0).SetState(eSetOutBit.ePWR_DOWN, 120, 1);
                                            DevBOARDs.ByVBACHN(0, 0).SetRefresh(eSetOutBit.ePWR_DOWN, 120, 100);

                                            // 40 iterations of two Executing calls with 20 ms
                                            // pauses make 80 calls over about 1.6 s, giving board
                                            // 0 time to act on the power-down state and its
                                            // refresh before Windows is shut down.
                                            for (int i = 0; i < 40; i++)
                                            {
                                                DevBOARDs.Executing();
                                                Thread.Sleep(20);

                                                DevBOARDs.Executing();
                                                Thread.Sleep(20);
                                            }


                                            Win32Tools.Shutdown();
                                        }
                                    }

                                    // Set again unconditionally, so the flag stays true on every
                                    // cycle of the episode.
                                    Global.Main_PowerFailed = true;
                            }
                            else
                            {
                                    // The restore actions run once and mirror the failure actions:
                                    // bits cleared, power-line output reset, POWEROK logged.
                                    if (Global.Main_PowerFailed == true)
                                    {
                                        TraceLog.Log.DebugFormat("ServiceThread: Power restored!!");

                                        DevBOARDs.OUT_LAM_Bits.ClrBit(2);
                                        DevBOARDs.OUT_WRN_Bits.ClrBit(5);
                                        DevBOARDs.OUT_ERR_Bits.ClrBit(2);
                                        DevBOARDs.ByVBACHN(0, 0).SetState(eSetOutBit.ePWR_LINE, 201, 0);

                                        DBHelper.SRV_LogAdd("POWEROK", 0, 0, 0, 0, DateTime.UtcNow);
                                    }

                                    Global.Main_PowerFailed = false;

                                    // Any armed shutdown timer is cancelled whenever the voltage
                                    // is not below LIMITS[0] or monitoring is off.
                                    m_SystemVoltage_S = 0;
                                    m_STP_SystemVoltageWait.Reset();
                                    m_STP_SystemVoltageWait.Stop();
                            }

                            m_PhaseCnt++;
                            break;



                        //-----------------------------------------------------



                        default:
                            // Reached after phase 9 (10 becomes 11) or after an exception (999
                            // becomes 1000); both are 10 or more, so the cycle ends here. The wait
                            // returns early when the serial handler or the DB-trigger thread sets
                            // the AutoResetEvent, which clears again after waking this wait;
                            // otherwise it returns after 100 ms.
                            m_PhaseCnt++;
                            if (m_PhaseCnt >= 10)
                            {
                                Global.ProtoTriggerEventObject.WaitOne(100, false);

                                m_PhaseCnt = 0;

                                Global.Statistic_Incr_MainCycle();
                            }
                            break;
                        }


                        // Sleep(0) gives up the rest of the time slice between phases without
                        // adding a fixed delay.
                        Thread.Sleep(0);
                    } 
                    catch (Exception ex)
                    {
                        // Any exception in a phase is logged with its phase number and restarts
                        // the cycle: 999 leads to the default case, which waits and resets the
                        // phase to 0.
                        TraceLog.Log.Error("ERROR!!!! Worker() [Phase:" + m_PhaseCnt.ToString() + "]  Error: (" + ex.GetType().Name + ")   " + ex.Message);
                        // Matched by type name string; a DBHelperException sets the counter above
                        // 100, so the next phase 1 retests the connection at once if it is not
                        // valid.
                        if (ex.GetType().Name.CompareTo("DBHelperException") == 0)
                        {
                            m_DBCheckCounter = 999;
                        }

                        m_PhaseCnt = 999;
                    }
                }


            }
            catch (Exception ex)
            {
                // An exception outside the per-phase handling, such as during startup, ends the
                // loop but still falls through to the teardown below.
                TraceLog.Log.Error("ERROR!!!! Worker() Error: " + ex.Message);
            }


            // Teardown: the boards go to the shutdown state before the serial ports are closed.
            DevBOARDs.DoGoesToShutdownState();

            TraceLog.Log.InfoFormat("*******************************************************************************************");
            TraceLog.Log.InfoFormat("*******************************************************************************************");
            TraceLog.Log.InfoFormat("*************************** Stop Main System Thread Loop...     ***************************");
            TraceLog.Log.InfoFormat("*******************************************************************************************");
            TraceLog.Log.InfoFormat("*******************************************************************************************");


            try
            {
                // Each port is closed and disposed, and its slot in DeviceManager.Devices is
                // cleared.
                if ((Global.COMPortCabinet > 0) && (DeviceManager.ByID(Global.COMPortCabinet) != null))
                {
                    TraceLog.Log.InfoFormat("Stop COMPortCabinet...");

                    DeviceManager.ByID(Global.COMPortCabinet).Close();
                    DeviceManager.ByID(Global.COMPortCabinet).Dispose();
                    DeviceManager.Devices[Global.COMPortCabinet] = null;
                }

                if ((Global.COMPortCardReader > 0) && (DeviceManager.ByID(Global.COMPortCardReader) != null))
                {
                    TraceLog.Log.InfoFormat("Stop COMPortCardReader...");

                    DeviceManager.ByID(Global.COMPortCardReader).Close();
                    DeviceManager.ByID(Global.COMPortCardReader).Dispose();
                    DeviceManager.Devices[Global.COMPortCardReader] = null;
                }


                // Setting the close event wakes the WaitAny in DBTriggerThread; when the loop
                // ended because m_Running was cleared, that thread leaves its loop, closes the
                // named event and can end within the 1 s join.
                m_CloseEvent.Set();
                if (m_DBTriggerThread != null)
                {
                    m_DBTriggerThread.Join(1000);
                }

                // Removing a newly created delegate works because delegates compare equal by
                // target and method; without this the static events would keep calling this
                // instance.
                SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
                SystemEvents.SessionSwitch -= new SessionSwitchEventHandler(SystemEvents_SessionSwitch);
                SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

                System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged -= NetworkAvailabilityChanged;
                System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged -= NetworkAddressChanged;



                TraceLog.Log.InfoFormat("Service stopped  (V{0})", Assembly.GetEntryAssembly().GetName().Version.ToString());
                TraceLog.LogInfoSlash();
                Global.LogEvent.Log("Service stopped  (V" + Assembly.GetEntryAssembly().GetName().Version.ToString() + ")");

                // SYSSTOP pairs with the SYSSTART written in phase 1; the whole teardown ignores
                // exceptions, so one failing step skips the rest without a log entry.
                DBHelper.SRV_LogAdd("SYSSTOP", 0, 0, 0, 0, DateTime.UtcNow);


                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("***************************   Service stopped  (V{0}) ", Assembly.GetEntryAssembly().GetName().Version.ToString());
                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.Log.InfoFormat("*******************************************************************************************");
                TraceLog.LogInfoSlash();
            }
            catch
            {
            }
        }




        /// <summary>
        /// When the network becomes available this sets Main_IsNetworkAvailable; when it is lost it
        /// forces the environment state to -1. Since the recompute logs only on a change, a result
        /// of -1 after a loss produces no log block.
        /// </summary>
        public static void NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable)
            {
                Global.Main_IsNetworkAvailable = true;
            }
            else
            {
                Global.Main_ProductionEnvironmet = -1;
                TraceLog.Log.Info("++++ Network Event ++++ Network Unavailable");
            }

            CheckProductionEnvironmentAvaibilities();
        }

        /// <summary>
        /// Logs every unicast address of every interface, then recomputes; DhcpLeaseLifetime is in
        /// seconds and is cast to int for the TimeSpan.
        /// </summary>
        public static void NetworkAddressChanged(object sender, EventArgs e)
        {
            TraceLog.Log.Info("++++ Network Event ++++ Current IP Addresses:");

            foreach (NetworkInterface nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                {
                    TraceLog.Log.InfoFormat("++++ Network Event ++++ {0} (lease expires {1})", info.Address, DateTime.Now + new TimeSpan(0, 0, (int)info.DhcpLeaseLifetime));
                }
            }

            CheckProductionEnvironmentAvaibilities();
        }


        /// <summary>
        /// Result rules: -1 when no interface qualifies, 0 when at least one interface is up with a
        /// non-loopback IPv4 address, 1 when such an interface has a DNS suffix equal, ignoring
        /// case, to Global.Const_Prod_DNS_1 or Const_Prod_DNS_2. A 1 is never lowered by later
        /// interfaces, since 0 is only assigned while the state is below 0.
        /// </summary>
        public static void CheckProductionEnvironmentAvaibilities()
        {
            int NewEnvironmentState = -1;

            try
            {
                foreach (NetworkInterface NIC in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (NIC != null )
                    {
                        IPInterfaceProperties NIP = NIC.GetIPProperties();

                        if (NIP != null)
                        {

                            bool NIP_IPv4 = false;


                            foreach (UnicastIPAddressInformation info in NIC.GetIPProperties().UnicastAddresses)
                            {
                                if (info.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    TraceLog.Log.InfoFormat("---- Network ---- IP:   [{0}]   (lease expires {1})", info.Address, DateTime.Now + new TimeSpan(0, 0, (int)info.DhcpLeaseLifetime));

                                    // Loopback IPv4 addresses are logged but do not count as a
                                    // usable address.
                                    if (!IPAddress.IsLoopback(info.Address))
                                    {
                                        NIP_IPv4 = true;
                                    }
                                }
                            }


                            // DNS servers are only logged; they do not affect the result.
                            foreach (IPAddress dns in NIC.GetIPProperties().DnsAddresses)
                            {
                                if (dns.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    TraceLog.Log.InfoFormat("---- Network ---- DNS:  [{0}]", dns.ToString());
                                }
                            }


                            if (NIP_IPv4 && (NIC.OperationalStatus == OperationalStatus.Up))
                            {
                                if (NewEnvironmentState < 0)
                                {
                                    NewEnvironmentState = 0;
                                }


                                // A null suffix is treated as empty, so it is skipped.
                                string NIP_DnsSuffix = NIP.DnsSuffix ?? "";

                                if (NIP_DnsSuffix.Length > 0)
                                {
                                    TraceLog.Log.InfoFormat("---- Network DnsSuffix ----   {0}" , NIP_DnsSuffix);
                                    if (string.Compare(NIP_DnsSuffix, Global.Const_Prod_DNS_1, StringComparison.InvariantCultureIgnoreCase) == 0 || string.Compare(NIP_DnsSuffix, Global.Const_Prod_DNS_2, StringComparison.InvariantCultureIgnoreCase) == 0)
                                    {
                                        NewEnvironmentState = 1;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
            }


            // An exception part way through leaves the state found up to that point; the Global is
            // written and the banner logged only when it changed.
            if (Global.Main_ProductionEnvironmet != NewEnvironmentState)
            {
                Global.Main_ProductionEnvironmet = NewEnvironmentState;

                TraceLog.Log.Info("------------------------------------------------------------------------------");

                if (Global.Main_ProductionEnvironmet < 0)
                {
                    TraceLog.Log.Info("The Production Environment Information is not available yet! Check network connection!!");
                }
                else if (Global.Main_ProductionEnvironmet == 0)
                {
                    TraceLog.Log.Info("No Production Environment!");
                }
                else
                {
                    TraceLog.Log.Info("The Production Environment is Available (Running in Home network)");
                }

                TraceLog.Log.Info("------------------------------------------------------------------------------");
            }
        }



        private bool IsActive()
        {
            return(true);
        }


        /// <summary>
        /// True when DBTriggerThread has counted at least one signal since phase 4 last reset the
        /// counter.
        /// </summary>
        private bool IsDBTriggered()
        {
            return (m_DBTriggered > 0);
        }


        /// <summary>
        /// Waits on two handles: index 0 is m_CloseEvent, index 1 a named auto-reset event in the
        /// Global namespace, created or opened with the access rules from CreateSecurityObject so
        /// that other processes and sessions can signal it. Each signal increments m_DBTriggered
        /// and sets ProtoTriggerEventObject to cut the Worker's end-of-cycle wait short.
        /// </summary>
        private void DBTriggerThread()
        {
            bool MtxCreated = false;

            try
            {
                EventWaitHandleSecurity ewhSecurity = CreateSecurityObject();
                WaitHandle[] WHS = new WaitHandle[2] { m_CloseEvent, new EventWaitHandle(false, EventResetMode.AutoReset, "Global\\WakeUpExtFuncEventDBTRG", out MtxCreated, ewhSecurity) };


                TraceLog.Log.Info("-----     DB Trigger Starting        -----");


                int s_WaitIndex = 0;

                while (m_Running)
                {
                    try
                    {
                        // Returns 0 or 1 for the signalled handle, or WaitHandle.WaitTimeout after
                        // 1000 ms; the timeout matches no case and only leads to a recheck of
                        // m_Running.
                        s_WaitIndex = WaitHandle.WaitAny(WHS, 1000);

                        switch (s_WaitIndex)
                        {
                            // The close event only logs here; the loop ends through m_Running.
                            case 0:
                                TraceLog.Log.DebugFormat("-----     DB TRIGGER {0}  Program Closed   -----", s_WaitIndex);
                                break;
                            
                            case 1:
                                TraceLog.Log.DebugFormat("-----     DB TRIGGER {0} DBTRG   -----", s_WaitIndex);
                                m_DBTriggered++;

                                Global.ProtoTriggerEventObject.Set();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Log.Error("-----     DB Trigger Exception       -----", ex);
                    }
                }

                // The named event is closed after the loop ends; the outer catch covers failures
                // in creating the security object or the event.
                WHS[1].Close();
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("-----     DB Trigger Exception       -----", ex);
            }        
        }

        /// <summary>
        /// Builds the access list for the named event: Synchronize lets a process wait on it,
        /// Modify lets it set or reset it. Each rule is added in its own try, so a name or SID that
        /// cannot be resolved skips only that rule; an empty access list is returned if all of them
        /// fail.
        /// </summary>
        private EventWaitHandleSecurity CreateSecurityObject()
        {
            EventWaitHandleSecurity ewhSecurity = new EventWaitHandleSecurity();

            try
            {

                EventWaitHandleAccessRule ewhRule = new EventWaitHandleAccessRule("System", EventWaitHandleRights.Synchronize | EventWaitHandleRights.Modify, AccessControlType.Allow);
                ewhSecurity.AddAccessRule(ewhRule);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}]     -----", ewhRule.IdentityReference.ToString());
            }
            catch
            {
            }

            try
            {

                SecurityIdentifier EveryoneSId = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                // The translation to an account name is only for the log line, but if it throws,
                // the rule for this SID is not added either, since both are in the same try.
                NTAccount Account = (NTAccount)EveryoneSId.Translate(typeof(NTAccount));


                EventWaitHandleAccessRule ewhRule = new EventWaitHandleAccessRule(EveryoneSId, EventWaitHandleRights.Synchronize | EventWaitHandleRights.Modify, AccessControlType.Allow);
                ewhSecurity.AddAccessRule(ewhRule);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}] [{1}]     -----", ewhRule.IdentityReference.ToString(), Account.Value);
            }
            catch
            {
            }

            try
            {

                // The variable name is reused, but this SID is the local system account.
                SecurityIdentifier EveryoneSId = new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null);
                NTAccount Account = (NTAccount)EveryoneSId.Translate(typeof(NTAccount));


                EventWaitHandleAccessRule ewhRule = new EventWaitHandleAccessRule(EveryoneSId, EventWaitHandleRights.Synchronize | EventWaitHandleRights.Modify, AccessControlType.Allow);
                ewhSecurity.AddAccessRule(ewhRule);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}] [{1}]     -----", ewhRule.IdentityReference.ToString(), Account.Value);
            }
            catch
            {
            }

            return (ewhSecurity);
        }


        /// <summary>
        /// Starts SRV_JobRun on a new lowest-priority thread on each call; the thread is left as a
        /// foreground thread and is not joined.
        /// </summary>
        private void DoDBJobRunThread()
        {
            m_DBJobRunThread = new System.Threading.Thread(DBJobRunThread);
            m_DBJobRunThread.Name = "JobRun";
            m_DBJobRunThread.Priority = System.Threading.ThreadPriority.Lowest;
            m_DBJobRunThread.Start();

        }

        /// <summary>
        /// Exceptions are caught and logged, because an unhandled exception on this thread would
        /// end the process.
        /// </summary>
        private void DBJobRunThread()
        {
            try
            {
                DBHelper.SRV_JobRun();
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("SRV_JobRun Exception: {0}", ex);
            }
        }


        /// <summary>
        /// Raised by the cabinet port. Bytes are only peeked, never read, so nothing leaves the
        /// port buffer except through Remove; each pass re-peeks the whole buffer, asks
        /// SearchRecord for a 21-byte record, and removes either the consumed bytes or skipped
        /// bytes.
        /// </summary>
        private void HWSerialDevice_DataReceivedHandler_CANBus(object sender)
        {
            string s = "";
            CANRecord Rec = new CANRecord();
            int s_CorrectionPos = 0;
            int s_CorrectionPos_VBA = -1;
            int s_RecCount = ((GalveLor.Hardware.Serial.HWSerial)sender).BytesToRead;
            byte[] RecBuffer = new byte[s_RecCount];
            ((GalveLor.Hardware.Serial.HWSerial)sender).Peek(RecBuffer, 0, s_RecCount);


            // Hex dump of the buffer at logging level 8 or more; the first peek serves this dump,
            // and the loop peeks again.
            if (TraceLog.LoggingLevel >= 8)
            {
                s = "Rec: ";
                foreach (byte Value in RecBuffer)
                {
                    s = s + Value.ToString("X2") + " ";
                }

                TraceLog.Log.DebugFormat("COM_R: Count={0} <<<---------------------- {1}", s_RecCount, s);
            }


            int s_PktLength = 21;
            // Starts true and is never cleared; the loop ends only through the return or the break
            // below.
            bool s_InconsistentRecFound = true;


            while (s_InconsistentRecFound)
            {
                s_RecCount = ((GalveLor.Hardware.Serial.HWSerial)sender).BytesToRead;

                // Fewer than 21 bytes buffered: they are left for the next event.
                if (s_RecCount < s_PktLength)
                {
                    if (TraceLog.LoggingLevel >= 8)
                    {
                        TraceLog.Log.DebugFormat("COM_R: <<<-----------------------------------------------------");
                    }

                    return;
                }


                RecBuffer = new byte[s_RecCount];
                ((GalveLor.Hardware.Serial.HWSerial)sender).Peek(RecBuffer, 0, s_RecCount);


                s_CorrectionPos = 0;
                // SearchRecord takes count, correction position, VBA position, buffer and record
                // by reference; a positive result means Rec was filled, and the code then removes
                // s_CorrectionPos leading bytes. s_CorrectionPos_VBA is not reset between passes.
                if (ServiceThread_Tools.SearchRecord(ref s_RecCount, ref s_CorrectionPos, s_PktLength, ref s_CorrectionPos_VBA, ref RecBuffer, ref Rec) > 0)
                {
                    // The record is queued, then the Worker's wait is signalled, then the bytes
                    // are removed and counted as a good receive with flag 1.
                    Queues.PutReceived(Rec);

                    Global.ProtoTriggerEventObject.Set();

                    ((GalveLor.Hardware.Serial.HWSerial)sender).Remove(s_CorrectionPos);

                    Global.Statistic_Incr_CANBUS_Recv(s_CorrectionPos, 1);

                    if (TraceLog.LoggingLevel >= 8)
                    {
                        TraceLog.Log.DebugFormat("COM_R: <<<--- Removing     Remove={0}  Count={1}", s_CorrectionPos, s_RecCount);
                    }

                    // Reset to 0 so the branch below does not remove bytes a second time.
                    s_CorrectionPos = 0;
                }

                // No record, but more than 21 bytes to skip: they are removed and counted with
                // flag 0, and the loop retries on what remains. Example: with 50 bytes and
                // s_CorrectionPos = 29, 29 are removed and 21 are left for the next pass.
                if (s_CorrectionPos > s_PktLength)
                {
                    ((GalveLor.Hardware.Serial.HWSerial)sender).Remove(s_CorrectionPos);

                    Global.Statistic_Incr_CANBUS_Recv(s_CorrectionPos, 0);

                    s_RecCount = s_RecCount - s_CorrectionPos;
                    s_CorrectionPos = 0;

                    if (TraceLog.LoggingLevel >= 8)
                    {
                        TraceLog.Log.DebugFormat("COM_R: <<<--- Removing     Remove={0}  Count={1}", s_CorrectionPos, s_RecCount);
                    }
                }
                else
                {
                    // Otherwise the loop ends when SearchRecord left s_RecCount below 21, and runs
                    // again if it did not.
                    if (s_RecCount < s_PktLength)
                    {
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Calls QueueToDevice until it returns false or m_Running is cleared, then sleeps 30 ms.
        /// Example: at level 8, a burst of 120 packets logs at counts 50 and 100. An exception
        /// causes a 1 s sleep before retrying, and s_Resend_Count then continues from its old
        /// value.
        /// </summary>
        private void Sending_CAN_Packets()
        {
            CANRecord Rec = new CANRecord();

            int s_Resend_Count = 0;

            while (m_Running)
            {
                try
                {
                    while (CANProtocol.QueueToDevice())
                    {
                        s_Resend_Count++;
                        if ((s_Resend_Count > 0) && (s_Resend_Count % 50 == 0) && (TraceLog.LoggingLevel >= 8))
                        {
                            TraceLog.Log.DebugFormat("------- Sending_CAN_Packets()  Count=[{0}]", s_Resend_Count);
                        }

                        if (m_Running == false)
                        {
                            break;
                        }
                    }

                    s_Resend_Count = 0;
                    System.Threading.Thread.Sleep(30);
                }
                catch
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }







        /// <summary>
        /// Logs the event and leaves the session end allowed.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ SessionEnding");

            e.Cancel = false;
        }

        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            TraceLog.Log.DebugFormat("++++++++ SystemEvent ++++++++ SessionSwitch  {0}", e.Reason.ToString());
        }
        /// <summary>
        /// Logs session changes, with the user name for console connect, remote connect and logon;
        /// logoff only logs the reason. Errors are ignored, and the closing separator line is
        /// always written.
        /// </summary>
        public void SessionChanged(SessionChangeDescription changeDescription)
        {
            try
            {
                TraceLog.Log.DebugFormat("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
                TraceLog.Log.DebugFormat("++++++++ OnSessionChange ++++++++ Session changed event  {0}", changeDescription.Reason.ToString());

                int id = changeDescription.SessionId;

                switch (changeDescription.Reason)
                {
                    case SessionChangeReason.ConsoleConnect:
                    case SessionChangeReason.RemoteConnect:
                    case SessionChangeReason.SessionLogon:
                        string username = Win32Tools.GetUsername(id, true);
                        TraceLog.Log.DebugFormat("++++++++ OnSessionChange ++++++++ Session changed event  {0}", username);

                        break;
                    case SessionChangeReason.SessionLogoff:


                        break;
                }
            }
            catch
            {
            }

            TraceLog.Log.DebugFormat("++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++");
        }

        void SystemEvents_LowMemory(object sender, EventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ LowMemory");
        }

        /// <summary>
        /// On suspend the boards enter the suspend state before the log line; on resume they are
        /// restored first. Other modes are only logged.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Suspend)
            {
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Suspend");
                DevBOARDs.DoPowerSuspendState();
            }
            else if (e.Mode == PowerModes.Resume)
            {
                DevBOARDs.DoPowerResumeState();
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Resume");
            }
            else
            {
                TraceLog.Log.InfoFormat("++++ SystemEvent ++++ PowerModeChanged => {0}", e.Mode);
            }
        }

        /// <summary>
        /// The same board transitions for service power broadcasts: each resume kind (suspend,
        /// automatic, critical) calls DoPowerResumeState, so if several kinds are reported for one
        /// wake-up it runs once per report.
        /// </summary>
        public void PowerModeChanged(PowerBroadcastStatus powerStatus)
        {
            switch (powerStatus)
            {
                case PowerBroadcastStatus.QuerySuspend:
                    TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => QuerySuspend");
                    break;

                case PowerBroadcastStatus.Suspend:
                    DevBOARDs.DoPowerSuspendState();
                    TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Suspend");
                    break;

                case PowerBroadcastStatus.ResumeSuspend:
                    DevBOARDs.DoPowerResumeState();
                    TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeSuspend");
                    break;

                case PowerBroadcastStatus.ResumeAutomatic:
                    DevBOARDs.DoPowerResumeState();
                    TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeAutomatic");
                    break;

                case PowerBroadcastStatus.ResumeCritical:
                    DevBOARDs.DoPowerResumeState();
                    TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeCritical");
                    break;

                default:
                    TraceLog.Log.InfoFormat("++++ SystemEvent ++++ PowerModeChanged => {0}", powerStatus);
                    break;
            }
        }

        /// <summary>
        /// The update path is set to the drive root; for example, drive letter E gives "E:\".
        /// </summary>
        public void USBDeviceArrival(char pDriveLetter)
        {
            TraceLog.Log.InfoFormat("++++ USBEvents ++++ USBDeviceArrival => {0}:", pDriveLetter);

            ServiceThread_Tools.SetupMainUpdatePath(pDriveLetter.ToString() + ":\\");
        }

        /// <summary>
        /// An empty string clears the update path.
        /// </summary>
        public void USBDeviceRemoval()
        {
            ServiceThread_Tools.SetupMainUpdatePath("");
            TraceLog.Log.InfoFormat("++++ USBEvents ++++ USBDeviceRemoval => {0}", "");
        }


        void Application_ApplicationExit(object sender, EventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ ApplicationExit");
        }
    }
}
