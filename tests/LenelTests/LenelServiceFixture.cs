using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using DorlaVan;
using GalveLor;
using GARROLIA_LENEL;
using GARROLIA_LENEL.Database;
using Xunit;

namespace LenelTests
{
    /// <summary>
    /// One LENEL service (ServiceThread, as its Service starts it) for all job tests, on the database of
    /// scripts/db-start.sh (SQL Server stand-in at 127.0.0.1:$KEYCAB_TDS_PORT, default 1433), with the OnGuard
    /// data file the WMI stand-in reads, the database trigger as its host (stubs/ServiceHost) stands in for it and a
    /// LENEL-side peer connected to port 1001.
    /// </summary>
    public sealed class LenelServiceFixture : IDisposable
    {
        public readonly string DataFile = Path.Combine(Path.GetTempPath(), "lenel-tests-onguard.json");
        public readonly List<CabinetMessage> Received = new List<CabinetMessage>();
        private readonly ServiceThread m_Service;
        private readonly TcpClient m_Peer;
        private readonly ManualResetEvent m_TriggerStop = new ManualResetEvent(false);

        public LenelServiceFixture()
        {
            string port = Environment.GetEnvironmentVariable("KEYCAB_TDS_PORT") ?? "1433";
            DBHelper.ConnectionString = "Data Source=127.0.0.1," + port + ";Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            EVLELOR.DAL.ConnectionString = DBHelper.ConnectionString;
            // The service reads UseWMI from its app.config; under the test runner (-noappdomain) that is the runner's
            // configuration, which Mono keeps in ConfigurationManager's config system: it gets the service's value.
            SetAppSetting("UseWMI", "true");
            SetAppSetting("ConfigXMLPath", Path.Combine(Path.GetDirectoryName(typeof(LenelServiceFixture).Assembly.Location), "GARROLIA_LENEL_Config"));
            ConfigurationManager.ConnectionStrings.Add(new ConnectionStringSettings("GARROLIA_LENEL.Properties.Settings.AKCSDBV10ConnectionString2", DBHelper.ConnectionString));
            File.WriteAllText(DataFile, OnGuard.Json());
            Environment.SetEnvironmentVariable("ONGUARD_DATA", DataFile);
            Db.Exec("INSERT IGNORE INTO RESOURCE (GID, RID, TYPE, NAME, DESCRIPTION, DEL_STAT) VALUES (1, {0}, 2, 'Test key 1', '', 'A'), (1, {1}, 2, 'Test key 2', '', 'A'), (1, {2}, 2, 'Test key 3', '', 'A')", 9101, 9102, 9103);

            new TraceLog();
            m_Service = new ServiceThread();
            m_Service.Start();
            ServiceHost.Program.StartTrigger(typeof(ServiceThread).Assembly, m_TriggerStop);

            for (int i = 0; m_Peer == null; i++)
            {
                try
                {
                    m_Peer = new TcpClient("127.0.0.1", 1001);
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(300);
                }
            }
            new Thread(ReadFrames) { IsBackground = true }.Start();
            Send(CabinetCommand.SYS_PING, 1);
        }

        /// <summary>Sets one appSettings value of the live configuration.</summary>
        public static void SetAppSetting(string pKey, string pValue)
        {
            var loaded = ConfigurationManager.AppSettings; // loads the configuration first
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            var config = (System.Configuration.Configuration)configSystem.GetType().GetProperty("Configuration", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(configSystem);
            config.AppSettings.Settings.Remove(pKey);
            config.AppSettings.Settings.Add(pKey, pValue);
        }

        public void Send(CabinetCommand pCommand, int pParam1)
        {
            byte[] frame = new CabinetMessage(pCommand, pParam1).ToByte();
            m_Peer.GetStream().Write(frame, 0, frame.Length);
            Thread.Sleep(300); // the service reads one frame per read
        }

        /// <summary>Writes the frames in one write, as a peer that sends them at once.</summary>
        public void SendTogether(params CabinetMessage[] pMessages)
        {
            byte[] frames = pMessages.SelectMany(m => m.ToByte()).ToArray();
            m_Peer.GetStream().Write(frames, 0, frames.Length);
        }

        /// <summary>Waits until a frame the peer received matches.</summary>
        public CabinetMessage WaitFrame(Func<CabinetMessage, bool> pMatch, int pSeconds = 20)
        {
            CabinetMessage found = null;
            Wait(() => (found = Frames().FirstOrDefault(pMatch)) != null, pSeconds);
            return found;
        }

        public List<CabinetMessage> Frames()
        {
            lock (Received)
                return Received.ToList();
        }

        /// <summary>Waits for a condition; a timeout names the import's last reports (EraseColor frames).</summary>
        public void Wait(Func<bool> pCondition, int pSeconds = 40)
        {
            DateTime end = DateTime.Now.AddSeconds(pSeconds);
            while (!pCondition())
            {
                Assert.True(DateTime.Now < end, "timed out; import: " +
                    string.Join(" | ", Frames().Where(m => m.Command == CabinetCommand.EraseColor).Select(m => m.Data)));
                Thread.Sleep(200);
            }
        }

        private void ReadFrames()
        {
            try
            {
                NetworkStream stream = m_Peer.GetStream();
                while (true)
                {
                    byte[] head = ReadExactly(stream, 144);
                    int dataLen = Math.Max(0, BitConverter.ToInt32(head, 24));
                    byte[] frame = head.Concat(ReadExactly(stream, dataLen)).ToArray();
                    lock (Received)
                        Received.Add(new CabinetMessage(frame));
                }
            }
            catch (Exception)
            {
            }
        }

        private static byte[] ReadExactly(NetworkStream pStream, int pCount)
        {
            byte[] buf = new byte[pCount];
            for (int read = 0; read < pCount;)
            {
                int n = pStream.Read(buf, read, pCount - read);
                if (n == 0)
                    throw new IOException("closed");
                read += n;
            }
            return buf;
        }

        public void Dispose()
        {
            m_TriggerStop.Set();
            m_Peer?.Close();
            m_Service.Stop();
        }
    }

    [CollectionDefinition("LENEL service")]
    public class LenelServiceCollection : ICollectionFixture<LenelServiceFixture>
    {
    }

    /// <summary>Parameterised SQL on the test database.</summary>
    public static class Db
    {
        public static int Exec(string pSql, params object[] pArgs)
        {
            using (var dc = new LENELDataClassesDataContext(DBHelper.ConnectionString))
                return dc.ExecuteCommand(pSql, pArgs);
        }

        public static List<T> Query<T>(string pSql, params object[] pArgs)
        {
            using (var dc = new LENELDataClassesDataContext(DBHelper.ConnectionString))
                return dc.ExecuteQuery<T>(pSql, pArgs).ToList();
        }

        /// <summary>Adds a LOG_BIN row and returns its LOG_NUM.</summary>
        public static long AddLog(string pLogTyp, int pOid = 0, int pCid = 0, string pDesc = "")
        {
            Exec("INSERT INTO LOG_BIN (GID, LOG_TYP, O_GID, OID, C_GID, CID, [DESC]) VALUES (1, {0}, 1, {1}, 1, {2}, {3})", pLogTyp, pOid, pCid, pDesc);
            return Query<long>("SELECT TOP 1 LOG_NUM FROM LOG_BIN ORDER BY LOG_NUM DESC").Single();
        }
    }

    /// <summary>The OnGuard data of the tests: panel 5 has the access levels 90 and 91, panel 7 has 92.</summary>
    public static class OnGuard
    {
        public const string Active = "\"Status\": 1, \"Activate\": \"20200101000000.000000+000\", \"Deactivate\": \"20991231000000.000000+000\"";

        public static string Json(string pExtraBadges = "", string pExtraCardholders = "", string pExtraAssignments = "")
        {
            return "{ \"Lnl_AccessLevelReaderAssignment\": [ { \"PanelID\": 5, \"AccessLevelID\": 90 }, { \"PanelID\": 5, \"AccessLevelID\": 91 }, { \"PanelID\": 7, \"AccessLevelID\": 92 } ],\n" +
                   "  \"Lnl_AccessLevel\": [ { \"ID\": 90, \"Name\": \"Loxtop test (9101_9102)\" }, { \"ID\": 91, \"Name\": \"Office test\" }, { \"ID\": 92, \"Name\": \"Loxtop test panel 7\" } ],\n" +
                   "  \"Lnl_AccessLevelAssignment\": [ { \"AccessLevelID\": 90, \"Badgekey\": 9501 }, { \"AccessLevelID\": 91, \"Badgekey\": 9502 }, { \"AccessLevelID\": 92, \"Badgekey\": 9503 }" + pExtraAssignments + " ],\n" +
                   "  \"Lnl_Badge\": [ { \"ID\": 95001, \"Badgekey\": 9501, \"PersonID\": 9001, " + Active + " }, { \"ID\": 95002, \"Badgekey\": 9502, \"PersonID\": 9002, " + Active + " }, { \"ID\": 95003, \"Badgekey\": 9503, \"PersonID\": 9003, " + Active + " }" + pExtraBadges + " ],\n" +
                   "  \"Lnl_Cardholder\": [ { \"ID\": 9001, \"Firstname\": \"Test\", \"Lastname\": \"Loxtop\", \"ADDR1\": \"Street 1\", \"OPHONE\": \"1\", \"CITY\": \"\", \"ZIP\": \"\" }, { \"ID\": 9002, \"Firstname\": \"Test\", \"Lastname\": \"Office\" }, { \"ID\": 9003, \"Firstname\": \"Test\", \"Lastname\": \"Panel7\" }" + pExtraCardholders + " ] }";
        }
    }
}
