// STAND-IN for the Windows service control manager (SCM), for 002 DRASABEX under Mono.
// DRASABEX's Main starts its service through .NET Framework internals and advapi32
// (StartServiceCtrlDispatcher), which Mono lacks. This host does the SCM's part and no more:
// it creates the service class DRASABEX.Service, calls its OnStart, waits, then calls OnStop. Before that it
// starts the trace log as DRASABEX's Main does before handing over to the SCM.
// The service runs in its own application domain whose base folder and configuration file are the
// service's (DRASABEX.exe.config), as when the SCM starts DRASABEX.exe.
//
//   mono ServiceHost.exe <path>/DRASABEX.exe [seconds]
// Stops after [seconds], or on Ctrl+C / SIGINT, or when standard input ends.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace ServiceHost
{
    public static class Program
    {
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
            Type svcType = asm.GetType("DRASABEX.Service", true);
            object svc = Activator.CreateInstance(svcType);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;

            var stop = new ManualResetEvent(false);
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
            return 0;
        }
    }
}
