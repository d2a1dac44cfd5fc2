/*
 * Runs the program's main work on a background thread. Start launches Worker, which reads
 * configuration, connects to the database with a bounded retry and logs machine and network state.
 * It then starts a TCP server, a local pipe server and a high-priority thread that waits on a
 * named global event, and loops through ten phases, sleeping 50 ms between them, until Stop clears
 * m_Running. Messages move through the shared Global.RECV_QUEUE and Global.SEND_QUEUE: phase 1
 * routes received commands to the pipe server, the database or the cardholder import, and phase 2
 * sends queued messages to TCP clients. The trigger thread only counts signals in m_DBTriggered,
 * which the worker turns into event messages through SendEvents. Stopwatches schedule the
 * 20-second, one-minute and hourly jobs and a delayed import, and on exit the worker stops the
 * trigger thread and detaches its static event handlers.
 */
using GARROLIA_LENEL.Database;
using DorlaVan;
using GalveLor;
using GalveLor.License_Manager;
using LanlezaTcpLib;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.ServiceProcess;
using System.Threading;
using System.Xml;
using System.Configuration;
using System.Windows.Forms;

namespace GARROLIA_LENEL
{
    /// <summary>
    /// Owns the worker thread and the trigger thread; nothing runs until Start is called, and Stop
    /// only ends the loop, leaving the cleanup to the tail of Worker.
    /// </summary>
    public class ServiceThread
    {
        /// <summary>
        /// Created once in Worker after the servers start; phases 1 and 5 call it only after
        /// SetWMIConnection has pushed the current database settings into it.
        /// </summary>
        private GARROLIA_LNL_Import garrolia_LNL_Import;

        private Thread m_MainThread = null;
        /// <summary>
        /// Held only for the length of one IsActive call, which closes and nulls it in its finally
        /// block.
        /// </summary>
        private EventWaitHandle m_ActiveEventObject = null;
        private Thread m_DBTriggerThread = null;
        /// <summary>
        /// Replaced by a new thread each time DoDBJobRunThread runs.
        /// </summary>
        private Thread m_DBJobRunThread = null;

        /// <summary>
        /// Cleared by Stop; both the worker loop and the trigger thread poll it, so clearing it
        /// ends both loops, the trigger thread within about a second because of its wait timeout.
        /// </summary>
        private bool m_Running = false;
        /// <summary>
        /// Index of the worker's current step, 0 to 9; cases 0 to 5 do work and the default branch
        /// only counts 6 through 9 and then wraps to 0.
        /// </summary>
        private int m_PhaseCnt = 0;

        private Stopwatch STP_Commands = new Stopwatch();
        private Stopwatch STP_CommandsCheck = new Stopwatch();
        private Stopwatch STP_TimeStamp = new Stopwatch();
        private Stopwatch STP_Garbage = new Stopwatch();
        private Stopwatch STP_MainSpeedMeter = new Stopwatch();

        private Stopwatch STP_JobRunMin = new Stopwatch();
        private Stopwatch STP_ElapsedHour = new Stopwatch();
        private Stopwatch STP_WaitUpgrade = new Stopwatch();

        /// <summary>
        /// Unlike the other stopwatches it is left stopped at startup, so its elapsed time stays
        /// zero until a PC_DatabaseReady message starts it; phase 5 reads it to delay the import by
        /// ten seconds.
        /// </summary>
        private Stopwatch STP_WaitInterface = new Stopwatch();

        /// <summary>
        /// Manual-reset, so once Worker sets it at shutdown it stays signalled and every later wait
        /// in the trigger thread returns at once until that thread sees m_Running false.
        /// </summary>
        private EventWaitHandle m_CloseEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
        private bool m_Active = false;
        /// <summary>
        /// Incremented by the trigger thread and read and cleared by phase 4 of the worker; it
        /// counts wake-ups, not individual signals, because the named event resets itself.
        /// </summary>
        private int m_DBTriggered = 0;

        /// <summary>
        /// Incremented once per elapsed hour by phase 0.
        /// </summary>
        private int m_MachineGetLicenceElapsedHours = 0;

        private CabinetServiceProvider m_Provider = null;
        private TcpServer m_Server = null;

        /// <summary>
        /// One-shot flag: the first time the 20-second job runs it queues a single PC_GetDatabase
        /// request and clears itself.
        /// </summary>
        private bool m_GetDatabase = true;

        private LocalPipeServer localPipeServer;

        public ServiceThread() 
        {
            m_Running = false;
            m_MainThread = null;
            m_PhaseCnt = 0;
        }

        /// <summary>
        /// Calls Stop first so a worker left from an earlier Start is asked to end, and joined for
        /// up to ten seconds, before a new one is created; the new thread is a background thread,
        /// so it does not keep the process alive.
        /// </summary>
        public void Start() 
        {
            Stop();

            TraceLog.Log.Debug("Main Execution service thread (Worker) started... ");
            Global.Initialization();

            // The version string from the entry assembly is later compared with upgrade data and
            // sent in PC_Info messages, so it must be set before Worker runs.
            Global.Main_SystemVesion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();

            Global.LogEvent = new EventLogging(System.Reflection.Assembly.GetEntryAssembly().GetName().Name, "Application");
            Global.LogEvent.Log("Service started  (V"+Global.Main_SystemVesion+")");

            m_Running = true;

            m_MainThread = new Thread(new ThreadStart(this.Worker));

            m_MainThread.IsBackground = true;
            m_MainThread.Name = "Worker";
            m_MainThread.Start();
        }

        /// <summary>
        /// The join is bounded at ten seconds; if the worker is still busy the reference is dropped
        /// anyway and the thread finishes its current pass and its cleanup on its own.
        /// </summary>
        public void Stop()
        {
            m_Running = false;
            if (m_MainThread != null)
                m_MainThread.Join(10000);

            m_MainThread = null;
        }

        private void Worker()
        {
            try
            {
                // Configuration must be read first because the download path below is built from
                // the start path it sets.
                ServiceThread_Tools.SetupMainConfigurationPath();
                ServiceThread_Tools.ReadConfigurations();

                Global.Main_ProgramDownloadPath = Global.Main_ProgramStartPath + "\\Download\\";

                // A failure to create the folder is swallowed so startup continues without it.
                if (!System.IO.Directory.Exists(Global.Main_ProgramDownloadPath))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(Global.Main_ProgramDownloadPath);
                    }
                    catch
                    {
                    }
                }
                Global.Main_DownloadZipURL = @"http://www.updates.example/GARROLIAUpgrade";

                TraceLog.Log.Info("Starting database...");
                // Allows five failed attempts with five seconds between them; after the fifth
                // failure, about 25 seconds in, the process is killed rather than run without a
                // database.
                int mRetryCode = 5;

                while (DBHelper.DoStartupLENEL() < 0)
                {
                    TraceLog.Log.FatalFormat("Failed to connect to database!!! Retry:{0}", mRetryCode);
                    Thread.Sleep(5 * 1000);
                    mRetryCode--;
                    if (mRetryCode == 0)
                    {
                        TraceLog.Log.Fatal("Failed to connect to database!!! Rebooting.......");
                        Process.GetCurrentProcess().Kill();
                    }
                }

                TraceLog.Log.Info("Database Collecting default parameters...");

                int mGID = -1;

                // The GID written by this call is the basis of the hardware request code below, so
                // it must be read before that code is built.
                DBHelper.DBConfig_GetDefaultParams(ref mGID);

                Global.SYS_GID = mGID;

                Global.SYS_MachineName = Environment.MachineName;

                TraceLog.Log.InfoFormat("Default PRG_PARAMS on  [{0}] --> GID={1}", Global.SYS_MachineName, Global.SYS_GID);
                TraceLog.Log.InfoFormat("Default System Version [{0}]", Global.Main_SystemVesion);
                TraceLog.Log.InfoFormat("Default Update URL is  [{0}]", Global.Main_DownloadZipURL);


                // Uptime is logged as days plus zero-padded hours, minutes and seconds, for
                // example 1d 03:05:09.
                TimeSpan mTS = ServiceThread_Tools.GetSystemUpTime();
                TraceLog.Log.InfoFormat("SystemUpTime: ({0}d {1:00}:{2:00}:{3:00})", mTS.Days, mTS.Hours, mTS.Minutes, mTS.Seconds);

                Global.Statistic_Update_MachineUptime(mTS);

                // Regisztráció kódok létrehozása

                int mSysid = (int)Global.SYS_GID;
                // The GID is padded to five digits before being turned into a request code, for
                // example GID 42 becomes "00042".
                Global.Main_SystemDeviceID = License_Tools.GetRequestCode(mSysid.ToString("00000"));

                TraceLog.Log.InfoFormat("Hardware Request Code [{0}]", Global.Main_SystemDeviceID);

                DBHelper.GetSysLicenceCode();

                Global.SYS_MachineName = Environment.MachineName;

                // Reset before the trigger thread starts so a close signal left from an earlier
                // run does not keep waking the new thread.
                m_CloseEvent.Reset();
                m_DBTriggerThread = new Thread(new ThreadStart(DBTriggerThread));
                m_DBTriggerThread.Name = "DBTriggr";
                m_DBTriggerThread.Priority = ThreadPriority.Highest;
                m_DBTriggerThread.Start();

                // Every interval stopwatch starts from zero here, so each periodic job first runs
                // one full interval after startup.
                STP_TimeStamp.Reset();
                STP_TimeStamp.Start();

                STP_Garbage.Reset();
                STP_Garbage.Start();

                STP_JobRunMin.Reset();
                STP_JobRunMin.Start();

                STP_ElapsedHour.Reset();
                STP_ElapsedHour.Start();

                STP_WaitUpgrade.Reset();
                STP_WaitUpgrade.Start();

                STP_CommandsCheck.Reset();
                STP_CommandsCheck.Start();

                STP_MainSpeedMeter.Reset();
                STP_MainSpeedMeter.Start();

                STP_WaitInterface.Reset();
                STP_WaitInterface.Stop();

                TraceLog.Log.Info("------------------------------------------------------------------------------");

                Global.Main_IsNetworkAvailable = ServiceThread_Tools.HasNetworkAddress();

                if (Global.Main_IsNetworkAvailable)
                {
                    Global.Main_NetworkLocalIP = ServiceThread_Tools.GetNetworkAddress();
                    Global.Main_NetworkSupport = "UNKNOWN";
                    TraceLog.Log.InfoFormat("Machine has Network Address. ({0})", Global.Main_NetworkLocalIP);
                }
                else
                {
                    Global.Main_NetworkLocalIP = "";
                    Global.Main_NetworkSupport = "";
                    TraceLog.Log.Info("Machine has not Networked yet.");
                }

                ServiceThread_Tools.ShowNetworkInterfaces();
                ServiceThread_Tools.DisplayIPv4NetworkInterfaces();

                TraceLog.Log.Info("------------------------------------------------------------------------------");

                // These are static events, so the handlers must be removed in the cleanup after
                // the loop or they would keep this object alive and keep firing.
                SystemEvents.SessionEnding += new SessionEndingEventHandler(SystemEvents_SessionEnding);
                SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

                NetworkChange.NetworkAvailabilityChanged += NetworkAvailabilityChanged;
                NetworkChange.NetworkAddressChanged += NetworkAddressChanged;

                if (IsActive())
                    TraceLog.Log.Info("-----           Active               -----");
                else
                    TraceLog.Log.Info("-----         Inactive !!!!          -----");

                try
                {
                    Global.Main_LenelDBEnabled = false;

                    // A null result leaves Global.Main_PanelID at whatever it already held; a
                    // stored ID comes from an earlier PC_SetPanelId message.
                    int? mPanelID = DBHelper.PRG_Vars_GET("LNL_PANEL_ID");
                    if (mPanelID != null)
                        if (mPanelID.HasValue)
                            Global.Main_PanelID = mPanelID.Value;

                    m_Provider = new CabinetServiceProvider();
                    m_Server = new TcpServer(m_Provider, 1001);
                    m_Server.Start();

                    // Both startup messages only wait in SEND_QUEUE; phase 2 delivers them once at
                    // least one TCP client is connected.
                    CabinetMessage mCM = new CabinetMessage(CabinetCommand.Program_Restarted, 0);
                    Global.SEND_QUEUE.Push(mCM);
                    int mFreeMEM = ServiceThread_Tools.GetFreeMem();
                    // Free memory is measured once here and again every minute in phase 0.
                    mCM = new CabinetMessage(CabinetCommand.PC_Info, 2048, mFreeMEM, 0, Global.Main_SystemVesion);
                    Global.SEND_QUEUE.Push(mCM);

                    // instantiate local pipe server
                    localPipeServer = new LocalPipeServer();
                    localPipeServer.Start();
                    // A missing, empty or unparsable UseWMI setting leaves useWMI false, since
                    // TryParse writes false when it fails.
                    string configReadWmi = ConfigurationManager.AppSettings["UseWMI"];
                    bool useWMI = false;
                    if (!string.IsNullOrEmpty(configReadWmi))
                        bool.TryParse(configReadWmi, out useWMI);
                    // The panel ID passed here is the value at startup; SetWMIConnection
                    // overwrites PanelID with the current value before each later use.
                    garrolia_LNL_Import = new GARROLIA_LNL_Import(Global.Main_PanelID,  "localhost", useWMI);

                }
                catch (Exception mex)
                {
                    // The rethrow reaches the outer catch, which logs and kills the process, so a
                    // server that cannot start stops the whole service.
                    TraceLog.Log.Fatal("Failed to creating TCP/IP server!!", mex);
                    throw;
                }

                // Starts true so the first pass through phase 3 checks the licence; the one-minute
                // job sets it again.
                bool b_TryToUpgrade = true;

                while (m_Running)
                {
                    try
                    {
                        // Each pass runs one case and then sleeps 50 ms, so a full cycle of ten
                        // steps takes at least half a second and each job below runs at most once
                        // per cycle.
                        switch (m_PhaseCnt)
                        {
                            // Everyx seconds ----------------------------------------
                            case 0: // ------------------ Every 20 Seconds ------------------
                                #region Periodic Jobruns every 20 seconds
                                //  Main Execed Speed meter-------------------------------------------------------------------
                                STP_MainSpeedMeter.Reset();
                                STP_MainSpeedMeter.Start();

                                // Garbage Collection----------------------
                                if (STP_Garbage.Elapsed.TotalSeconds >= 20.0)
                                {
                                    STP_Garbage.Reset();
                                    STP_Garbage.Start();

                                    ServiceThread_Tools.DoGarbage();

                                    if (m_GetDatabase)
                                    {
                                        m_GetDatabase = false;
                                        CabinetMessage mCM = new CabinetMessage(CabinetCommand.PC_GetDatabase, 0);
                                        Global.SEND_QUEUE.Push(mCM);
                                    }
                                }
                                #endregion

                                // Every 60 Seconds ----------------------------------------
                                #region  Periodic Jobruns every 1 Minute
                                if (STP_JobRunMin.Elapsed.TotalSeconds >= 60.0)
                                {
                                    // The stopwatch restarts before the work, so the next minute
                                    // is measured from this tick and not from when the work ends.
                                    STP_JobRunMin.Reset();
                                    STP_JobRunMin.Start();

                                    // Uptime számítása----------------------
                                    Global.Statistic_Update_MachineUptime(ServiceThread_Tools.GetSystemUpTime());


                                    // Statistika összesítése----------------------
                                    Global.Statistic_Minute_Tick();

                                    int mFreeMEM = ServiceThread_Tools.GetFreeMem();
                                    CabinetMessage mCM = new CabinetMessage(CabinetCommand.PC_Info, 2048, mFreeMEM, 0, Global.Main_SystemVesion);
                                    Global.SEND_QUEUE.Push(mCM);

                                    // Re-arms phase 3 so the licence code is re-read and decoded
                                    // about once a minute.
                                    b_TryToUpgrade = true;

                                    // Starts a new low-priority thread on each call; see
                                    // DoDBJobRunThread.
                                    DoDBJobRunThread();
                                }
                                #endregion

                                #region  Periodic Jobruns every 1 Hour
                                if (STP_TimeStamp.Elapsed.TotalMinutes >= (60.0))
                                {
                                    STP_TimeStamp.Reset();
                                    STP_TimeStamp.Start();

                                    if (TraceLog.LoggingLevel >= 6)
                                        TraceLog.Log.Debug("-----=====<<<<< Time-Stamp >>>>>=====-----");
                                }

                                if (STP_ElapsedHour.Elapsed.TotalHours >= 1.0)
                                {
                                    STP_ElapsedHour.Reset();
                                    STP_ElapsedHour.Start();

                                    m_MachineGetLicenceElapsedHours++;
                                }
                                #endregion

                                // Phase 0 advances only when IsActive returns true; otherwise the
                                // loop repeats phase 0 every 50 ms.
                                if (IsActive())
                                    m_PhaseCnt++;
                                break;

                            case 1: // ----------------------- Itt nézem meg, hogy kaptam-e valamilyen parancsot -----------------------
                                // At most three messages are taken per cycle so a burst of
                                // commands cannot hold up the sending and import phases; the rest
                                // wait for the next cycle.
                                int mRecvMessageLimit = 3;
                                while (Global.RECV_QUEUE.Get_Count() > 0 && mRecvMessageLimit > 0)
                                {
                                    mRecvMessageLimit--;

                                    CabinetMessage mCM = Global.RECV_QUEUE.Pop();

                                    if (mCM.Command == CabinetCommand.PC_GetCardholder ||
                                        mCM.Command == CabinetCommand.PC_ClearCardholder ||
                                        mCM.Command == CabinetCommand.PC_GetHistory
                                       )
                                    {
                                        localPipeServer.SendMessage(mCM.Serialize());
                                    }
                                    else if (mCM.Command == CabinetCommand.PC_SetPanelId)
                                    {
                                        // here save panel id to databse
                                        Global.Main_PanelID = mCM.Param1;
                                        // Stored under the same name that Worker reads at startup,
                                        // so the panel ID survives a restart.
                                        DBHelper.PRG_Vars_ADDMOD("LNL_PANEL_ID", "", (int)Global.Main_PanelID);
                                    }
                                    else if (mCM.Command == CabinetCommand.PC_AddCardholder ||
                                            mCM.Command == CabinetCommand.PC_RemoveCardholder)
                                    {
                                        // Card changes are dropped, not queued, while no panel ID
                                        // greater than zero is known.
                                        if (Global.Main_PanelID > 0)
                                        {
                                            // Reloads the connection settings from the database
                                            // before each card change, so edits to them take
                                            // effect without a restart.
                                            SetWMIConnection();
                                            garrolia_LNL_Import.OnCardChange(mCM.Command, mCM.Param1.ToString());
                                        }
                                    }
                                    else if (mCM.Command == CabinetCommand.PC_DatabaseReady)
                                    {
                                        // start cooldown counter for wmi interface
                                        STP_WaitInterface.Stop();
                                        // Restarting the stopwatch means phase 5 imports ten
                                        // seconds after the latest PC_DatabaseReady; a second
                                        // message inside that window pushes the import back again.
                                        STP_WaitInterface.Reset();
                                        STP_WaitInterface.Start();
                                    }
                                    else if (mCM.Command == CabinetCommand.PC_GetEvents)
                                    {
                                        // The false argument marks these rows as requested logs,
                                        // so SendEvents overwrites Param2 of each message.
                                        SendEvents(DBHelper.LNL_LogBin_GetLast(), false);
                                    }

                                    TraceLog.Log.Debug("--------------- Recv Message ---------------");
                                    TraceLog.Log.DebugFormat("Command: {0}", mCM.Command.ToString());
                                    TraceLog.Log.DebugFormat("Param1: {0}", mCM.Param1.ToString());
                                    TraceLog.Log.DebugFormat("Param2: {0}", mCM.Param2.ToString());
                                    TraceLog.Log.DebugFormat("Param3: {0}", mCM.Param3.ToString());
                                    TraceLog.Log.DebugFormat("ParamS: {0}", mCM.ParamS.ToString());
                                    TraceLog.Log.DebugFormat("Data: {0}", mCM.Data.ToString());
                                    TraceLog.Log.DebugFormat("DateTime: {0}", mCM.DateTime.ToString());
                                    TraceLog.Log.Debug("--------------------------------------------");
                                }
                                m_PhaseCnt++;
                                break;

                            case 2: // --------------------- Itt van a parancsok elküdlése -------------------
                                // With no client connected nothing is taken from SEND_QUEUE, so
                                // messages pile up until a connection appears.
                                if (m_Server.ConnectionsCount > 0)
                                {
                                    // Up to ten messages per cycle with a 10 ms pause after each,
                                    // so this phase can add about 100 ms to a cycle.
                                    int mMaximumMessageToSend = 10;
                                    while (Global.SEND_QUEUE.Get_Count() > 0 && mMaximumMessageToSend > 0)
                                    {
                                        CabinetMessage mCM = Global.SEND_QUEUE.Pop();

                                        m_Server.SendMessage(mCM);

                                        TraceLog.Log.Debug("----  >  ------ Sent Message -----  >  -----");
                                        TraceLog.Log.DebugFormat("Command: {0}", mCM.Command.ToString());
                                        TraceLog.Log.DebugFormat("Param1: {0}", mCM.Param1.ToString());
                                        TraceLog.Log.DebugFormat("Param2: {0}", mCM.Param2.ToString());
                                        TraceLog.Log.DebugFormat("Param3: {0}", mCM.Param3.ToString());
                                        TraceLog.Log.DebugFormat("ParamS: {0}", mCM.ParamS.ToString());
                                        TraceLog.Log.DebugFormat("Data: {0}", mCM.Data.ToString());
                                        TraceLog.Log.DebugFormat("DateTime: {0}", mCM.DateTime.ToString());
                                        TraceLog.Log.Debug("--------------------------------------------");
                                        Thread.Sleep(10);
                                        mMaximumMessageToSend--;
                                    }
                                }
                                m_PhaseCnt++;
                                break;

                            case 3: // ------------ Engedély kódok ellenőrzése
                                if (b_TryToUpgrade)
                                {
                                    b_TryToUpgrade = false;

                                    // Reloads the stored licence code into
                                    // Global.Main_SystemLicenceCode before it is tested, so a code
                                    // entered since the last check is picked up.
                                    DBHelper.GetSysLicenceCode();

                                    if (Global.Main_SystemLicenceCode != "")
                                    {
                                        License_Decoder mLD = new License_Decoder();
                                        License_DataStruct mLA = new License_DataStruct();

                                        // Decodes the stored code against the hardware request
                                        // code built at startup; the decoded fields land in mLA.
                                        mLD.DecodingLicenseCode(Global.Main_SystemDeviceID, Global.Main_SystemLicenceCode, ref mLA);
                                    }
                                }

                                m_PhaseCnt++;
                                break;


                            case 4: // Trigger
                                // Runs only when the trigger thread has seen at least one signal
                                // since the last pass and Global.Main_LenelDBEnabled is true;
                                // Worker sets that flag false at startup.
                                if (m_DBTriggered > 0 && Global.Main_LenelDBEnabled)
                                {
                                    // Cleared before fetching, so a signal that arrives during the
                                    // fetch is counted for the next cycle and is not lost.
                                    m_DBTriggered = 0;
                                    SendEvents(DBHelper.LNL_LogBin_Get(1));
                                }
                                m_PhaseCnt++;
                                break;

                            case 5: // Import
                                // Example: PC_DatabaseReady arrives at time T, and the first
                                // phase-5 pass after T plus 10 s with a panel ID above zero runs
                                // the import. While the stopwatch is stopped its elapsed time
                                // stays zero and nothing happens.
                                if (Global.Main_PanelID > 0 && STP_WaitInterface.ElapsedMilliseconds > (10 * 1000))
                                {
                                    STP_WaitInterface.Reset();
                                    STP_WaitInterface.Stop();

                                    TraceLog.Log.Debug("--------------- Start Interface ---------------");
                                    TraceLog.Log.Debug("Get parameters from DB");
                                    try
                                    {
                                        SetWMIConnection();
                                        garrolia_LNL_Import.StartImport(CabinetCommand.PC_AddCardholder, null);
                                    }
                                    catch (Exception ex)
                                    {
                                        TraceLog.Log.Error("Exception!!! : " + ex.Message);
                                    }
                                    // Stopped again after the import, so the next import needs
                                    // another PC_DatabaseReady message; an exception from the
                                    // import is logged and does not change this.
                                    STP_WaitInterface.Reset();
                                    STP_WaitInterface.Stop();
                                }

                                m_PhaseCnt++;
                                break;

                            default: // -------------
                                m_PhaseCnt++;
                                // Steps 6 to 9 only count; reaching 10 wraps to phase 0 and
                                // records one completed main cycle.
                                if (m_PhaseCnt >= 10)
                                {
                                    m_PhaseCnt = 0;
                                    Global.Statistic_Incr_MainCycle();
                                }

                                break;
                        }

                        Thread.Sleep(50);
                    }
                    catch (Exception mex)
                    {
                        // An exception skips both the phase increment and the 50 ms sleep, so the
                        // same phase is tried again on the next pass.
                        TraceLog.Log.Error("ERROR!!!! Worker() Error: " + mex.Message);
                    }
                } // while(m_Running) ===========================================
            }
            catch (Exception ex)
            {
                TraceLog.Log.FatalFormat("ERROR!!!! Worker() Error: {0}", ex.Message);
                // Any failure during startup ends here; killing the process means the cleanup
                // below does not run in that case.
                Process.GetCurrentProcess().Kill();
            }

            try
            {
                // Wakes the trigger thread, which may be blocked for up to a second in WaitAny;
                // m_Running is already false here, so it leaves its loop.
                m_CloseEvent.Set();

                m_DBTriggerThread.Join(1000);

                // Removing a new delegate works because delegates for the same method on the same
                // instance compare equal.
                SystemEvents.SessionEnding -= new SessionEndingEventHandler(SystemEvents_SessionEnding);
                SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);

                NetworkChange.NetworkAvailabilityChanged -= NetworkAvailabilityChanged;
                NetworkChange.NetworkAddressChanged -= NetworkAddressChanged;

                TraceLog.Log.InfoFormat("Service stopped  (V{0})", Global.Main_SystemVesion);
                TraceLog.LogInfoSlash();

                Global.LogEvent.Log("Service stopped  (V" + Global.Main_SystemVesion + ")");
            }
            catch (Exception ex)
            {
                TraceLog.Log.FatalFormat("ERROR!!!! Worker() Error: {0}", ex.Message);
            }


        }

        /// <summary>
        /// Turns log rows into SEND_QUEUE messages; rows whose LOG_TYP starts with none of the
        /// listed prefixes are dropped, and a null or empty list does nothing. realtime is false
        /// only for rows requested with PC_GetEvents.
        /// </summary>
        private static void SendEvents(System.Collections.Generic.List<GARROLIA_LENEL.Database.P_LNL_GET_LOG_LISTResult> list, bool realtime = true)
        {
            if ((list != null) && (list.Count > 0))
            {
                foreach (P_LNL_GET_LOG_LISTResult bin in list)
                {
                    int mModuleCode = 0;
                    int mCardCode = 0;

                    if (TraceLog.LoggingLevel >= 8)
                        TraceLog.Log.DebugFormat("LNL_LogBin:  LOG_NUM={0}", bin.LOG_NUM);

                    // Starts as PC_DeviceNotify with LOG_NUM in Param3; the LOG_TYP checks below
                    // may replace the command.
                    CabinetMessage mCM = new CabinetMessage(CabinetCommand.PC_DeviceNotify, 0, 0, bin.LOG_NUM);

                    // Prefix matching means, for example, that "POWER" also admits "POWERFAIL" and
                    // "POWEROK", which get their own command further down.
                    if ((bin.LOG_TYP.StartsWith("ALLDEVERR")) ||
                        (bin.LOG_TYP.StartsWith("HW_DOO")) ||
                        (bin.LOG_TYP.StartsWith("HW_EMG")) ||
                        (bin.LOG_TYP.StartsWith("HW_SZIN")) ||
                        (bin.LOG_TYP.StartsWith("KEYEVNT")) ||
                        (bin.LOG_TYP.StartsWith("LOGIN")) ||
                        (bin.LOG_TYP.StartsWith("LOGOUT")) ||
                        (bin.LOG_TYP.StartsWith("POWER")) ||
                        (bin.LOG_TYP.StartsWith("RESSTATE")) ||
                        (bin.LOG_TYP.StartsWith("UNKNOWN_CARD")) ||
                        (bin.LOG_TYP.StartsWith("WRONG_AC_CODE")) ||
                        (bin.LOG_TYP.StartsWith("WRONG_PIN_CODE")))
                    {


                        try
                        {
                            // Text that is not a whole number, or a null CODE, throws and is
                            // caught, giving 0.
                            mModuleCode = Convert.ToInt32(bin.CODE.Trim());
                        }
                        catch
                        {
                            mModuleCode = 0;
                        }
                        mCM.Param1 = mModuleCode;
                        // The module code is kept only when ACCESS_TYPE is 2; every other access
                        // type sends 0.
                        if (bin.ACCESS_TYPE != 2)
                            mCM.Param1 = 0;

                        try
                        {
                            mCardCode = Convert.ToInt32(bin.KEY_ID.Trim());
                        }
                        catch
                        {
                            mCardCode = 0;
                        }
                        mCM.Param2 = mCardCode;
                        mCM.Param3 = bin.LOG_NUM;
                        mCM.ParamS = bin.LOG_TYP;

                        string mMsg = bin.LOG_MSG;

                        // Example: LOG_MSG "Door opened" with KEY_NAME "K12" gives "Door opened
                        // (K12) ".
                        if (bin.KEY_NAME.Length > 0)
                            mMsg = mMsg + "  (" + bin.KEY_NAME + ") ";
                            
                        // These checks are separate if statements, not an else chain, so they run
                        // in order and later ones overwrite earlier fields; "POWERFAIL" becomes
                        // PC_PowerSupplyProcess with Param2 1 and "POWEROK" gives Param2 0.
                        if (bin.LOG_TYP.StartsWith("LOGIN"))
                        {
                            mCM.Command = CabinetCommand.PC_DoorLogin;
                        }

                        if (bin.LOG_TYP.StartsWith("LOGOUT"))
                        {
                            mCM.Command = CabinetCommand.PC_DoorLogout;
                        }

                        if (bin.LOG_TYP.StartsWith("POWERFAIL"))
                        {
                            mCM.Command = CabinetCommand.PC_PowerSupplyProcess;
                            mCM.Param2 = 1;
                        }

                        if (bin.LOG_TYP.StartsWith("POWEROK"))
                        {
                            mCM.Command = CabinetCommand.PC_PowerSupplyProcess;
                            mCM.Param2 = 0;
                        }

                        if (bin.LOG_TYP.StartsWith("WRONG_AC_CODE"))
                        {
                            mCM.Param1 = 0;
                        }

                        if (bin.LOG_TYP.StartsWith("WRONG_PIN_CODE"))
                        {
                            mCM.Param1 = 0;
                        }

                        // DESC is parsed here but its value is used only by UNKNOWN_CARD rows
                        // below.
                        int mOtherValue = 0;
                        try
                        {
                            mOtherValue = Convert.ToInt32(bin.DESC.Trim());
                        }
                        catch
                        {
                            mOtherValue = 0;
                        }

                        if (bin.LOG_TYP.StartsWith("UNKNOWN_CARD"))
                        {
                            mCM.Param1 = mOtherValue;
                        }

                        // Runs after the power checks, so in a requested batch both the power flag
                        // and the card code in Param2 are replaced by 46.
                        if (!realtime)
                        {
                            mCM.Param2 = 46;/*requested log*/
                        }
                        mCM.Data = mMsg;
                        mCM.SetTime(bin.DATE_K);

                        Global.SEND_QUEUE.Push(mCM);
                    }
                }
            }
        }

        /// <summary>
        /// Pulls the connection parameters from the database on every call and pushes them, with
        /// the current panel ID, into the import object. Example: server "SRV1" and authority
        /// "CORP" give "ntlmdomain:CORP" and a namespace path beginning \\SRV1\root\.
        /// </summary>
        private void SetWMIConnection()
        {
            string dbUser = DBHelper.PRG_Params_PROP2_GET_By_Name("LNL_USERNAME", "");
            string dbPassword = DBHelper.PRG_Params_PROP2_GET_By_Name("LNL_PASSWORD", "");
            string dbAuthority = DBHelper.PRG_Params_PROP2_GET_By_Name("LNL_AUTHORITY", "");
            string dbServer = DBHelper.PRG_Params_PROP2_GET_By_Name("LNL_SERVER", "");
            // PROP3 is read as a number and converted, so 0 means false and any other value true.
            bool dbDeleteMissingOwners = Convert.ToBoolean(DBHelper.PRG_Params_PROP3_GET_By_Name("LNL_DEL_MIS_OWNERS", 0));

            // The stored password is decrypted here, and only a masked placeholder goes to the
            // log.
            string password = StrUtil.DecryptSafely(dbPassword);
            TraceLog.Log.DebugFormat("Starting parameters: {0}, {1}, {2}, {3}, {4} ", dbUser, "********", dbAuthority, dbServer, dbDeleteMissingOwners.ToString());
            garrolia_LNL_Import.PanelID = Global.Main_PanelID;
            garrolia_LNL_Import.DeleteMissingOwners = dbDeleteMissingOwners;
            garrolia_LNL_Import.SetWMIConnection(dbUser, password, "ntlmdomain:" + dbAuthority, "\\\\" + dbServer + "\\root\\OnGuard");
        }

        /// <summary>
        /// Opens the named global event if it exists, waits on it for at most 10 ms, then closes
        /// it; a missing event is ignored silently. The result does not depend on that event: the
        /// local flag is always true, so this returns true and logs its change message only on the
        /// first call.
        /// </summary>
        private bool IsActive()
        {
            try
            {
                // try to see if a system event is registered
                m_ActiveEventObject = EventWaitHandle.OpenExisting("Global\\IQ3000AKCSGLOBALEVENT");

                if (m_ActiveEventObject != null)
                {
                    m_ActiveEventObject.WaitOne(10, false);
                }
            }
            catch (WaitHandleCannotBeOpenedException)
            {
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("ERROR!!!! -----           Exception            -----", ex);
            }
            finally
            {
                if (m_ActiveEventObject != null)
                {
                    m_ActiveEventObject.Close();
                    m_ActiveEventObject = null;
                }
            }

            bool tmpActive = true;
            if (m_Active != tmpActive)
            {
                m_Active = tmpActive;

                if (m_Active)
                    TraceLog.Log.Info("-----           Active               -----");
                else
                    TraceLog.Log.Info("-----           Inactive             -----");
            }
            return m_Active;
        }

        private void DBTriggerThread()
        {
            bool b;

            // Runs on its own high-priority thread: creates or opens the named auto-reset event
            // with the access rules below so another process can signal it, and counts each
            // wake-up in m_DBTriggered.
            try
            {
                // create security object
                EventWaitHandleSecurity mSecurity = CreateSecurityObject();

                // b receives whether this call created the event or opened an existing one.
                EventWaitHandle mDBTriggerEvent = new EventWaitHandle(false, EventResetMode.AutoReset, "Global\\WakeUpExtFuncEventDBTRG_LENEL", out b, mSecurity);

                // Index order matters: WaitAny returns 0 for the close event and 1 for the trigger
                // event, matching the cases below; on a one-second timeout no case matches and the
                // loop rechecks m_Running.
                WaitHandle[] waitHandles = new WaitHandle[]{m_CloseEvent, 
                                                                   mDBTriggerEvent
                                                                  };
                TraceLog.Log.Info("-----     DB Trigger Starting        -----");

                while (m_Running)
                {
                    try
                    {
                        int mWaitHandle = WaitHandle.WaitAny(waitHandles, 1000);

                        switch (mWaitHandle)
                        {
                            case 0:
                                TraceLog.Log.DebugFormat("-----     DB TRIGGER {0}  Program Closed   -----", mWaitHandle);
                                break;

                            case 1:
                                TraceLog.Log.DebugFormat("-----     DB TRIGGER {0} DBTRG_LENEL   -----", mWaitHandle);
                                // Several signals that arrive before the next wait collapse into
                                // one wake-up, because the event resets itself when a wait is
                                // released.
                                m_DBTriggered++;
                                break;

                            case 3:
                                TraceLog.Log.DebugFormat("-----     DB TRIGGER {0}    -----", mWaitHandle);
                                break;
                        }
                    }
                    catch (Exception mex)
                    {
                        TraceLog.Log.Error("-----     DB Trigger Exception       -----", mex);
                    }
                }

                mDBTriggerEvent.Close();
            }
            catch (Exception mex)
            {
                TraceLog.Log.Error("-----     DB Trigger Exception       -----", mex);
            }

        }

        /// <summary>
        /// Builds an access list granting Modify and Synchronize, enough for other processes to set
        /// and wait on the event. Each account is added in its own try block because a name that
        /// cannot be resolved on this machine throws; only that rule is skipped and the others
        /// still apply.
        /// </summary>
        private EventWaitHandleSecurity CreateSecurityObject()
        {
            EventWaitHandleSecurity mSecurity = new System.Security.AccessControl.EventWaitHandleSecurity();
            try
            {
                // add 'Allow' rules to the event's security object
                var accessRule1 = new EventWaitHandleAccessRule("System",
                                                  EventWaitHandleRights.Modify |
                                                  EventWaitHandleRights.Synchronize,
                                                  AccessControlType.Allow);

                mSecurity.AddAccessRule(accessRule1);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}]     -----", accessRule1.IdentityReference.ToString());
            }
            catch
            {

            }

            try
            {
                // add 'Allow' rules to the event's security object
                var accessRule2 = new EventWaitHandleAccessRule("Everyone",
                                                  EventWaitHandleRights.Modify |
                                                  EventWaitHandleRights.Synchronize,
                                                  AccessControlType.Allow);

                mSecurity.AddAccessRule(accessRule2);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}]     -----", accessRule2.IdentityReference.ToString());
            }
            catch
            {

            }

            try
            {
                // add 'Allow' rules to the event's security object
                var accessRule3 = new EventWaitHandleAccessRule("Mindenki",
                                                  EventWaitHandleRights.Modify |
                                                  EventWaitHandleRights.Synchronize,
                                                  AccessControlType.Allow);

                mSecurity.AddAccessRule(accessRule3);
                TraceLog.Log.InfoFormat("-----     DB Trigger AddRole [{0}]     -----", accessRule3.IdentityReference.ToString());
            }
            catch
            {

            }

            return mSecurity;
        }

        /// <summary>
        /// Creates a new low-priority thread on every call, which phase 0 makes once a minute; the
        /// field holds only the most recent thread and nothing waits for it.
        /// </summary>
        private void DoDBJobRunThread()
        {
            m_DBJobRunThread = new Thread(new ThreadStart(DBJobRunThread));
            m_DBJobRunThread.Name = "JobRun";
            m_DBJobRunThread.Priority = ThreadPriority.Lowest;
            m_DBJobRunThread.Start();
        }

        #region Kart Megvonások kezelése
        /// <summary>
        /// Members are numbered 0 to 10 in declaration order, starting with upd_NONE.
        /// </summary>
        enum UpdatePhaseType
        {
            upd_NONE = 0,
            upd_START,
            upd_DOWNLOAD_C,
            upd_DOWNLOAD_WAIT_C,
            upd_EXTRACT_C,
            upd_CHECK_C,
            upd_DOWNLOAD_U,
            upd_DOWNLOAD_WAIT_U,
            upd_EXTRACT_U,
            upd_CHECK_U,
            upd_UPGRADE
        }

        private void DBJobRunThread()
        {
        }

        #endregion


        #region Event Handlers
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ SessionEnding");
            // Setting Cancel to false lets the session end without this handler holding it up.
            e.Cancel = false;
        }

        private void SystemEvents_LowMemory(object sender, EventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ LowMemory");
        }

        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (e.Mode == PowerModes.Suspend)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Suspend");
            else if (e.Mode == PowerModes.Resume)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Resume");
            else
                TraceLog.Log.InfoFormat("++++ SystemEvent ++++ PowerModeChanged => {0}", e.Mode);
        }

        /// <summary>
        /// Public entry for power broadcast statuses passed in from outside the class; it only logs
        /// the status.
        /// </summary>
        public void PowerModeChanged(PowerBroadcastStatus powerStatus)
        {
            if (powerStatus == PowerBroadcastStatus.QuerySuspend)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => QuerySuspend");
            else if (powerStatus == PowerBroadcastStatus.Suspend)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => Suspend");
            else if (powerStatus == PowerBroadcastStatus.ResumeSuspend)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeSuspend");
            else if (powerStatus == PowerBroadcastStatus.ResumeAutomatic)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeAutomatic");
            else if (powerStatus == PowerBroadcastStatus.ResumeCritical)
                TraceLog.Log.Info("++++ SystemEvent ++++ PowerModeChanged => ResumeCritical");
            else
                TraceLog.Log.InfoFormat("++++ SystemEvent ++++ PowerModeChanged => {0}", powerStatus);
        }

        /// <summary>
        /// Points the update path at the root of the new drive, for example 'E' becomes "E:\".
        /// </summary>
        public void USBDeviceArrival(char pDriveLetter)
        {
            TraceLog.Log.InfoFormat("++++ USBEvents ++++ USBDeviceArrival => {0}:", pDriveLetter);
            ServiceThread_Tools.SetupMainUpdatePath(pDriveLetter + @":\");
        }

        /// <summary>
        /// Clears the update path to an empty string.
        /// </summary>
        public void USBDeviceRemoval()
        {
            ServiceThread_Tools.SetupMainUpdatePath("");
            TraceLog.Log.InfoFormat("++++ USBEvents ++++ USBDeviceRemoval => {0}", "");
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            TraceLog.Log.Debug("++++ SystemEvent ++++ ApplicationExit");
        }

        /// <summary>
        /// Static handler with the same logic as the network block in Worker, so the shared network
        /// fields follow availability changes after startup.
        /// </summary>
        public static void NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            if (e.IsAvailable)
            {
                Global.Main_IsNetworkAvailable = true;
                Global.Main_NetworkLocalIP = ServiceThread_Tools.GetNetworkAddress(); ;
                Global.Main_NetworkSupport = "UNKNOWN";

                TraceLog.Log.InfoFormat("++++ Network Event ++++ Network Available  ({0})", Global.Main_NetworkLocalIP);
            }
            else
            {
                Global.Main_IsNetworkAvailable = false;
                Global.Main_NetworkLocalIP = "";
                Global.Main_NetworkSupport = "";

                TraceLog.Log.Info("++++ Network Event ++++ Network Unavailable");
            }

        }

        /// <summary>
        /// Logs every unicast address on every interface with its lease end computed as now plus
        /// DhcpLeaseLifetime seconds; 86400 seconds, for example, prints the same time tomorrow.
        /// </summary>
        public static void NetworkAddressChanged(object sender, EventArgs e)
        {
            TraceLog.Log.Info("++++ Network Event ++++ Current IP Addresses:");
            foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation a in n.GetIPProperties().UnicastAddresses)
                {
                    TraceLog.Log.InfoFormat("++++ Network Event ++++ {0} (lease expires {1})", a.Address, DateTime.Now + new TimeSpan(0, 0, (int)a.DhcpLeaseLifetime));
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads an update description file. Version fills pUpgradeVersion and NextChekTime fills
        /// pNextCheckTime, which is 31 if not a number and -1 if absent. Returns true only when a
        /// Devices list naming this machine comes before Upgrades and an Upgrade has a FromVersion
        /// equal to the running version followed by its FileName; a missing file returns false with
        /// the reset outputs.
        /// </summary>
        private bool XmlRead_UpdateConfig(string pXMLFileName, ref string pUpgradeVersion, ref string pUpgradeFileName, ref int pNextCheckTime)
        {
            bool result = false;

            pNextCheckTime = -1;
            pUpgradeVersion = "";
            pUpgradeFileName = "";

            if (System.IO.File.Exists(pXMLFileName))
            {
                XmlDataDocument xmldoc = new XmlDataDocument();
                // Null resolvers stop both readers from fetching external resources referenced by
                // the file.
                xmldoc.XmlResolver = null;
                // The whole file is parsed here once, so malformed XML throws from this line,
                // outside the try below.
                xmldoc.Load(pXMLFileName);

                XmlTextReader reader = new XmlTextReader(pXMLFileName);
                reader.XmlResolver = null;

                bool mFoundMachine = false;
                string mFoundUpgradeFromVersion = "";

                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "Version")
                                pUpgradeVersion = reader.ReadString();
                            else if (reader.Name == "NextChekTime")
                            {
                                try
                                {
                                    pNextCheckTime = Convert.ToInt32(reader.ReadString());
                                }
                                catch
                                {
                                    pNextCheckTime = 31;
                                }
                            }
                            else if (reader.Name == "Devices")
                            {
                                try
                                {
                                    while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
                                    {
                                        if (reader.NodeType == XmlNodeType.Element &&
                                            reader.Name == "Device")
                                        {
                                            try
                                            {
                                                if (reader.ReadString() == Global.SYS_MachineName)
                                                    mFoundMachine = true;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else if (reader.Name == "Upgrades")
                            {
                                // Element order in the file matters: if Upgrades is reached before
                                // a matching Device, the method returns false at once, and the
                                // finally block still closes the reader.
                                if (!mFoundMachine)
                                    return false;

                                try
                                {
                                    while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
                                    {
                                        if (reader.NodeType == XmlNodeType.Element &&
                                            reader.Name == "Upgrade")
                                        {
                                            try
                                            {
                                                while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
                                                {
                                                    if (reader.NodeType == XmlNodeType.Element)
                                                    {
                                                        // FromVersion must come before FileName inside an
                                                        // Upgrade; the last FromVersion seen is kept across
                                                        // Upgrade elements.
                                                        if (reader.Name == "FromVersion")
                                                            mFoundUpgradeFromVersion = reader.ReadString();

                                                        if (reader.Name == "FileName")
                                                        {
                                                            string mUpgradeFileName = reader.ReadString();
                                                            if (mFoundUpgradeFromVersion == Global.Main_SystemVesion)
                                                            {
                                                                pUpgradeFileName = mUpgradeFileName;
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                finally
                {
                    reader.Close();
                    xmldoc.Clone();
                }

                return result;
            }
            return result;
        }

        /// <summary>
        /// Simpler variant for a file without device or upgrade lists: returns true once any
        /// Version element is found, with the last one read winning, and reads NextChekTime the
        /// same way, 31 if not numeric and -1 if absent.
        /// </summary>
        private bool XmlRead_UpdateConfigU(string pXMLFileName, ref string pUpgradeVersion, ref int pNextCheckTime)
        {
            bool result = false;

            pNextCheckTime = -1;
            pUpgradeVersion = "";

            if (System.IO.File.Exists(pXMLFileName))
            {
                XmlDataDocument xmldoc = new XmlDataDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(pXMLFileName);

                XmlTextReader reader = new XmlTextReader(pXMLFileName);
                reader.XmlResolver = null;

                try
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "Version")
                            {
                                pUpgradeVersion = reader.ReadString();
                                result = true;
                            }
                            else if (reader.Name == "NextChekTime")
                            {
                                try
                                {
                                    pNextCheckTime = Convert.ToInt32(reader.ReadString());
                                }
                                catch
                                {
                                    pNextCheckTime = 31;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    reader.Close();
                    xmldoc.Clone();
                }
            }

            return result;
        }

        private bool CheckVersionForUpgrade()
        {
            Version mCurVersion = new Version(Global.Main_SystemVesion);
            Version mUpVersion = new Version(Global.Main_UpdateVesion);
            int mComp = mUpVersion.CompareTo(mCurVersion);

            return mComp == 1;
        }
    }
}
