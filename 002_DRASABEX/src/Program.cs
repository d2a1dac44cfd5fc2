using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;
using GalveLor;
using System.Reflection;

namespace DRASABEX
{
    static class Program
    {
        #region Public fields


        public static Service MainSvc;


        #endregion

        //////////////////////// Native Fields and Methods ///////////////////////        

        [DllImport("advapi32.dll", EntryPoint = "StartServiceCtrlDispatcher", CharSet = CharSet.Unicode)]
        private static extern bool StartServiceCtrlDispatcher(IntPtr services);

        [DllImport("ntdll.dll", EntryPoint = "RtlZeroMemory")]
        private static extern void ZeroMemory(IntPtr destination, int length);

        /////////////////////////////////////////////////////////////////////////


		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		public static void Main(string[] args)
		{
            new TraceLog();
            TraceLog.StartLogging("");
            TraceLog.Log.Debug("Program.Main...");        

            if (args!=null)
            {
                if ((args.Length == 1) && (args[0].Length > 1))
                {
                    if ((args[0][0] == '-') || (args[0][0] == '/'))
                    {
                        switch (args[0].Substring(1).ToLower())
                        {
                            case "install":
                            case "i":
                                TraceLog.Log.Debug("Installing...");
                                SelfInstaller.SelfInstaller.InstallMe();
                                break;

                            case "uninstall":
                            case "u":
                                TraceLog.Log.Debug("UnInstalling...");
                                SelfInstaller.SelfInstaller.UninstallMe();
                                break;
                        }
                        return;
                    }
                }
            }
            if (!StartService())
            {            
                //----- Windows Forms Application-----
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new ConsoleForm());
            }
		}

        //////////////////////// Start as service from here ///////////////////////

        static bool StartService()
        {
            TraceLog.Log.Debug("Service starting...");
            MainSvc = new Service();
            Type t = typeof(ServiceBase);
            t.InvokeMember("Initialize", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, MainSvc, new object[] { false });
            object o = t.InvokeMember("GetEntry",BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, MainSvc, null);
            int nArgs = Marshal.SizeOf(o) * 2;

            IntPtr ptr = Marshal.AllocHGlobal(nArgs);

            ZeroMemory(ptr, nArgs);

            Marshal.StructureToPtr(o, ptr, false);
            return StartServiceCtrlDispatcher(ptr);
        
        }

        /////////////////////////////////////////////////////////////////////////
    }
}
