using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using DRASABEX;
using DRASABEX.Config;
using GalveLor;

namespace DrasabexTests
{
    /// <summary>
    /// What the service host gives DRASABEX before its start, for the test process: the settings of DRASABEX.exe.config
    /// (connection string to the SQL Server stand-in, COMn device paths, the XML configuration file), an XML configuration
    /// file, pseudo-terminals made by socat, and a log4net appender the tests read.
    /// The xunit runner (-noappdomain) runs with its own .exe.config, so the settings are put into the live configuration.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string ConnectionString =
            "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("KEYCAB_TDS_PORT") ?? "1433") +
            ";Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";

        /// <summary>This process's folder for pseudo-terminal links and configuration files (made when asked for).</summary>
        public static string Dir
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drasabex-tests-" + Process.GetCurrentProcess().Id)).FullName; }
        }

        public static readonly log4net.Appender.MemoryAppender LogEvents = new log4net.Appender.MemoryAppender();

        private static bool s_Applied;

        /// <summary>Connection string and logging, once per process, before DRASABEX's classes first read them.</summary>
        public static void Apply()
        {
            if (s_Applied) return;
            s_Applied = true;
            const string name = "DRASABEX.Properties.Settings.AKCSDBV10ConnectionString2";
            if (ConfigurationManager.ConnectionStrings[name] == null)
            {
                ConfigurationManager.ConnectionStrings.Add(new ConnectionStringSettings(name, ConnectionString, "System.Data.SqlClient"));
            }
            log4net.Config.BasicConfigurator.Configure(LogEvents);
            TraceLog.LoggingEnabled = true;
            TraceLog.LoggingLevel = 9;
        }

        /// <summary>Sets one appSettings value of the live configuration (Mono: the client configuration's AppSettings section).</summary>
        public static void SetAppSetting(string pKey, string pValue)
        {
            Apply();
            object system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null);
            var config = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system, null);
            config.AppSettings.Settings.Remove(pKey);
            config.AppSettings.Settings.Add(pKey, pValue);
            if (ConfigurationManager.AppSettings[pKey] != pValue)
            {
                throw new InvalidOperationException("appSettings " + pKey + " not set");
            }
        }

        /// <summary>Writes an XML configuration file and makes it the service's (setting ConfigXMLPath).</summary>
        public static void UseXMLConfig(string pName, Action<XMLConfig> pSetup)
        {
            Apply();
            string path = Path.Combine(Dir, pName);
            var keep = XMLConfig.MainConfig;
            XMLConfig.MainConfig = new XMLConfig { TraceLevel = 7, COMPortCabinet = 0, COMPortCardReader = 0, UDPCardReaderEnabled = false };
            pSetup(XMLConfig.MainConfig);
            XMLConfig.Save(path);
            XMLConfig.MainConfig = keep;
            SetAppSetting("ConfigXMLPath", path);
        }

        public static int FreeUdpPort()
        {
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>A socat pseudo-terminal pair: links pA and pB (in Dir) are the two ends.</summary>
        public static Process StartPtyPair(string pA, string pB)
        {
            Apply();
            string a = Path.Combine(Dir, pA), b = Path.Combine(Dir, pB);
            var p = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b) { UseShellExecute = false });
            if (!WaitFor(() => File.Exists(a) && File.Exists(b), 10000))
            {
                StopProcess(p);
                throw new InvalidOperationException("socat did not make " + a + " / " + b);
            }
            return p;
        }

        public static void StopProcess(Process p)
        {
            if (p == null) return;
            try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } } catch (InvalidOperationException) { }
            p.Dispose();
        }

        public static bool WaitFor(Func<bool> pCondition, int pTimeoutMs)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < pTimeoutMs)
            {
                if (pCondition()) return true;
                Thread.Sleep(100);
            }
            return pCondition();
        }

        public static bool Logged(string pText)
        {
            return CountLogged(pText) > 0;
        }

        public static int CountLogged(string pText)
        {
            return LogEvents.GetEvents().Count(e => (e.RenderedMessage ?? "").Contains(pText));
        }

        /// <summary>The last pCount log lines, for failure messages.</summary>
        public static string LogTail(int pCount)
        {
            var ev = LogEvents.GetEvents();
            return string.Join("\n", ev.Skip(Math.Max(0, ev.Length - pCount)).Select(e => e.Level + " " + e.RenderedMessage));
        }

        public static object Scalar(string pSql, params object[] pArgs)
        {
            using (var cn = new SqlConnection(ConnectionString))
            using (var cmd = new SqlCommand(pSql, cn))
            {
                for (int i = 0; i < pArgs.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, pArgs[i]);
                }
                cn.Open();
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        public static long MaxLogNum()
        {
            return Convert.ToInt64(Scalar("SELECT COALESCE(MAX(LOG_NUM), 0) FROM LOG_BIN"));
        }

        public static bool LogBinHas(string pType, long pAfterLogNum)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM LOG_BIN WHERE LOG_TYP = @p0 AND LOG_NUM > @p1", pType, pAfterLogNum)) > 0;
        }

        /// <summary>Cabinet layout (DEVICE of the system GID): key block pVBA with pPlaces key places; false when it was there.</summary>
        public static bool AddCabinetLayout(int pVBA, int pPlaces)
        {
            if (Convert.ToInt32(Scalar("SELECT COUNT(*) FROM DEVICE WHERE GID = F_SYS_GID() AND VBA = @p0", pVBA)) > 0) return false;
            for (int chn = 0; chn <= pPlaces; chn++)
            {
                Scalar("INSERT INTO DEVICE (GID, VBA, CHN, MEGNEVEZES) VALUES (F_SYS_GID(), @p0, @p1, @p2)", pVBA, chn, "test " + pVBA + "/" + chn);
            }
            return true;
        }

        public static void RemoveCabinetLayout(int pVBA)
        {
            Scalar("DELETE FROM DEVICE WHERE GID = F_SYS_GID() AND VBA = @p0", pVBA);
            Scalar("DELETE FROM ALLDEVSTS WHERE GID = F_SYS_GID() AND VBA = @p0", pVBA);
        }

        /// <summary>State of an ALLDEVSTS point, null when there is none.</summary>
        public static int? DevState(int pVBA, int pCHN, int pDCT, int pBIT)
        {
            object o = Scalar("SELECT STATE FROM ALLDEVSTS WHERE VBA = @p0 AND CHN = @p1 AND DCT = @p2 AND BIT = @p3", pVBA, pCHN, pDCT, pBIT);
            return o == null ? (int?)null : Convert.ToInt32(o);
        }

        public static string DevData(int pVBA, int pCHN, int pDCT, int pBIT)
        {
            return (string)Scalar("SELECT DATA FROM ALLDEVSTS WHERE VBA = @p0 AND CHN = @p1 AND DCT = @p2 AND BIT = @p3", pVBA, pCHN, pDCT, pBIT);
        }

        /// <summary>The last read card (ALLDEVSTS 0/101, EI, BIT 1).</summary>
        public static string LastReadCard()
        {
            return DevData(0, CONST.CHN_CARDRDR, CONST.DCT_EI, CONST.EI_CARDID);
        }
    }
}
