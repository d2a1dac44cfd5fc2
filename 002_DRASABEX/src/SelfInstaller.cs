using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;
using GalveLor;

namespace DRASABEX.SelfInstaller
{
    /// <summary>Installs / uninstalls this exe as the Windows service (through System.Configuration.Install).</summary>
    public static class SelfInstaller
    {
        private static readonly string ExePath = Assembly.GetExecutingAssembly().Location;

        public static bool InstallMe()
        {
            try
            {
                ManagedInstallerClass.InstallHelper(new string[] { ExePath });
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("InstallMe: {0}", ex.Message);
                return false;
            }
        }

        public static bool UninstallMe()
        {
            try
            {
                ManagedInstallerClass.InstallHelper(new string[] { "/u", ExePath });
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("UninstallMe: {0}", ex.Message);
                return false;
            }
        }
    }

    /// <summary>The installer InstallHelper finds in this exe: the service, started automatically as LocalSystem.</summary>
    [RunInstaller(true)]
    public class ServiceInstaller : Installer
    {
        public ServiceInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new System.ServiceProcess.ServiceInstaller
            {
                ServiceName = Service.SERVICE_NAME,
                DisplayName = Service.SERVICE_NAME,
                StartType = ServiceStartMode.Automatic,
            });
        }
    }
}
