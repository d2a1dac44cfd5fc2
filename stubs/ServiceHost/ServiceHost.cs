// STAND-IN for the Windows service control manager (SCM), for 002 DRASABEX and 004 GARROLIALENEL under Mono.
// DRASABEX's Main starts its service through .NET Framework internals and advapi32
// (StartServiceCtrlDispatcher), which Mono lacks. This host does the SCM's part and no more:
// it creates the service class (<namespace of Main>.Service), calls its OnStart, waits, then calls OnStop. Before
// that it starts the trace log as the services' Main does before handing over to the SCM.
// The service runs in its own application domain whose base folder and configuration file are the
// service's (DRASABEX.exe.config, GARROLIALENEL.exe.config), as when the SCM starts the exe.
// STAND-IN too for the database server's trigger that sets the service's named event when new rows reach the
// table the service reads after it (COMMANDS for DRASABEX, LOG_BIN for GARROLIALENEL). Under Mono a named event
// is seen only inside its own process, so the host watches that table over the service's own connection string
// and sets the event in the service's process when the table's last row number changes.
//
//   mono ServiceHost.exe <path>/DRASABEX.exe|GARROLIALENEL.exe [seconds]
// Stops after [seconds], or on Ctrl+C / SIGINT, or when standard input ends.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ServiceHost
{
    public static class Program
    {
        /// <summary>Per service (assembly name): the trigger's named event and the last row number of its table.</summary>
        private static readonly Dictionary<string, string[]> s_Triggers = new Dictionary<string, string[]>
        {
            ["DRASABEX"] = new[] { "Global\\WakeUpExtFuncEventDBTRG", "SELECT MAX(CMD_NUM) FROM COMMANDS" },
            ["GARROLIALENEL"] = new[] { "Global\\WakeUpExtFuncEventDBTRG_LENEL", "SELECT MAX(LOG_NUM) FROM LOG_BIN" },
        };

        public static int Main(string[] args)
        {
            if (args.Length >= 2 && args[0] == "--run")
            {
                return Run(args[1], args.Length > 2 ? int.Parse(args[2]) : 0);
            }
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: ServiceHost.exe <service.exe> [seconds]");
                return 2;
            }
            string exe = Path.GetFullPath(args[0]);
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(exe),
                ConfigurationFile = exe + ".config",
            };
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(exe), null, setup);
            string[] inner = args.Length > 1 ? new[] { "--run", exe, args[1] } : new[] { "--run", exe };
            return domain.ExecuteAssembly(Assembly.GetExecutingAssembly().Location, inner);
        }

        private static int Run(string pExe, int pSeconds)
        {
            Assembly asm = Assembly.LoadFrom(pExe);
            // What DRASABEX's Main does before it hands over to the SCM: start the trace log (log4net from the
            // service's .exe.config).
            Type traceLog = Type.GetType("GalveLor.TraceLog, GalveLor", true);
            Activator.CreateInstance(traceLog);
            traceLog.GetMethod("StartLogging", new[] { typeof(string) }).Invoke(null, new object[] { "" });
            Type svcType = asm.GetType(asm.EntryPoint.DeclaringType.Namespace + ".Service", true);
            object svc = Activator.CreateInstance(svcType);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

            var stop = new ManualResetEvent(false);
            StartTrigger(asm, stop);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            if (pSeconds <= 0)
            {
                new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Set(); }) { IsBackground = true }.Start();
            }

            Console.WriteLine("ServiceHost: OnStart " + svcType.FullName);
            svcType.GetMethod("OnStart", flags).Invoke(svc, new object[] { new string[0] });
            if (pSeconds > 0) stop.WaitOne(TimeSpan.FromSeconds(pSeconds)); else stop.WaitOne();
            Console.WriteLine("ServiceHost: OnStop " + svcType.FullName);
            svcType.GetMethod("OnStop", flags).Invoke(svc, null);
            stop.Set();
            return 0;
        }

        /// <summary>
        /// The database trigger of the service in pServiceAssembly: from now until pStop, sets its named event each
        /// time the last row number of its table changes. The connection string is the service's own setting
        /// (Properties.Settings AKCSDBV10ConnectionString2).
        /// </summary>
        public static void StartTrigger(Assembly pServiceAssembly, WaitHandle pStop)
        {
            string[] trigger = s_Triggers[pServiceAssembly.GetName().Name];
            Type settings = pServiceAssembly.GetType(pServiceAssembly.EntryPoint.DeclaringType.Namespace + ".Properties.Settings", true);
            object values = settings.GetProperty("Default").GetValue(null, null);
            string connection = (string)settings.GetProperty("AKCSDBV10ConnectionString2").GetValue(values, null);
            var dbEvent = new EventWaitHandle(false, EventResetMode.AutoReset, trigger[0]);
            new Thread(() =>
            {
                object last = null;
                while (!pStop.WaitOne(500))
                {
                    try
                    {
                        using (var cn = new SqlConnection(connection))
                        using (var cmd = new SqlCommand(trigger[1], cn))
                        {
                            cn.Open();
                            object now = cmd.ExecuteScalar();
                            if (last != null && !now.Equals(last)) dbEvent.Set();
                            last = now;
                        }
                    }
                    catch (Exception)
                    {
                        // the database is away: nothing changed that the trigger would see
                    }
                }
                dbEvent.Close();
            }) { IsBackground = true, Name = "DBTrigger" }.Start();
        }
    }
}
