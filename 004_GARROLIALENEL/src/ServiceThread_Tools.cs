using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using GalveLor;
using GARROLIA_LENEL.Config;

namespace GARROLIA_LENEL
{
    /// <summary>Helpers of ServiceThread: configuration, uptime, memory, network addresses.</summary>
    public static class ServiceThread_Tools
    {
        /// <summary>The XML configuration file, without ".xml".</summary>
        public static string MainConfigurationPath { get; private set; } = "";
        /// <summary>Where an update is looked for (a removable drive's root, or "").</summary>
        public static string MainUpdatePath { get; private set; } = "";

        /// <summary>Config file from the setting ConfigXMLPath (app.config), else GARROLIA_LENEL_Config beside the exe.</summary>
        public static void SetupMainConfigurationPath()
        {
            string p = ConfigurationManager.AppSettings["ConfigXMLPath"];
            if (string.IsNullOrEmpty(p))
            {
                p = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GARROLIA_LENEL_Config");
            }
            MainConfigurationPath = p;
            TraceLog.Log.InfoFormat("Configuration file: [{0}.xml]", MainConfigurationPath);
        }

        public static void SetupMainUpdatePath(string pPath)
        {
            MainUpdatePath = pPath ?? "";
        }

        /// <summary>Reads the XML configuration (trace level); a missing file is written with the defaults,
        /// a file that does not read is kept (its values stay as they were).</summary>
        public static void ReadConfigurations()
        {
            if (!XMLConfig.Load(MainConfigurationPath) && !File.Exists(MainConfigurationPath + ".xml"))
            {
                XMLConfig.MainConfig = new XMLConfig();
                XMLConfig.Save(MainConfigurationPath);
            }
            Global.TraceLevel = XMLConfig.MainConfig.TraceLevel;
            TraceLog.LoggingLevel = Global.TraceLevel;
            TraceLog.Log.InfoFormat("Configuration: TraceLevel={0}", Global.TraceLevel);
        }

        /// <summary>Time since the host started (/proc/uptime where there is one).</summary>
        public static TimeSpan GetSystemUpTime()
        {
            if (File.Exists("/proc/uptime"))
            {
                string s = File.ReadAllText("/proc/uptime").Split(' ')[0];
                return TimeSpan.FromSeconds(double.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
            }
            return TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue);
        }

        /// <summary>Available physical memory in MB (/proc/meminfo MemAvailable, else the performance counter).</summary>
        public static int GetFreeMem()
        {
            try
            {
                if (File.Exists("/proc/meminfo"))
                {
                    foreach (string line in File.ReadAllLines("/proc/meminfo"))
                    {
                        if (line.StartsWith("MemAvailable:"))
                        {
                            return (int)(long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024);
                        }
                    }
                }
                using (var pc = new System.Diagnostics.PerformanceCounter("Memory", "Available MBytes"))
                {
                    return (int)pc.NextValue();
                }
            }
            catch
            {
                return -1;
            }
        }

        public static void DoGarbage()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static UnicastIPAddressInformation[] IPv4Addresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                .ToArray();
        }

        /// <summary>True where an interface other than loopback is up with an IPv4 address.</summary>
        public static bool HasNetworkAddress()
        {
            try
            {
                return IPv4Addresses().Length > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>The first IPv4 address of an interface that is up (not loopback), or "".</summary>
        public static string GetNetworkAddress()
        {
            try
            {
                var a = IPv4Addresses().FirstOrDefault();
                return a == null ? "" : a.Address.ToString();
            }
            catch
            {
                return "";
            }
        }

        public static void ShowNetworkInterfaces()
        {
            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    TraceLog.Log.InfoFormat("Interface: {0}  Type={1}  Status={2}  MAC={3}", n.Name, n.NetworkInterfaceType, n.OperationalStatus, n.GetPhysicalAddress());
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("ShowNetworkInterfaces: {0}", ex.Message);
            }
        }

        public static void DisplayIPv4NetworkInterfaces()
        {
            try
            {
                foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    foreach (UnicastIPAddressInformation a in n.GetIPProperties().UnicastAddresses.Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                        TraceLog.Log.InfoFormat("IPv4: {0}  {1}", n.Name, a.Address);
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("DisplayIPv4NetworkInterfaces: {0}", ex.Message);
            }
        }
    }
}
