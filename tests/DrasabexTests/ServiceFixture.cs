using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DRASABEX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrasabexTests
{
    /// <summary>
    /// DRASABEX's ServiceThread as the service start runs it, with the cabinet (the board stand-in stubs/BoardSim: main
    /// board and key block VBA 1 with 4 places, layout in DEVICE) and a serial card reader (ASCII hex type), each on one
    /// end of a socat pseudo-terminal pair, and the UDP card reader on a free local port; the database trigger as its
    /// host (stubs/ServiceHost) stands in for it. Started once for the
    /// collection: the ports are opened once per process, as in the service. Dispose stops the threads, the stand-in
    /// and socat, and removes the layout rows it added.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public const int CardReaderType = 2;
        public readonly int UdpPort = TestEnv.FreeUdpPort();
        public readonly string CardReaderDevEnd = Path.Combine(TestEnv.Dir, "cardreader-dev");
        public readonly ServiceThread Service = new ServiceThread();
        public const int KeyVBA = 1;
        public const int KeyPlaces = 4;
        private readonly Process m_CardReaderPty;
        private readonly Process m_CabinetPty;
        private readonly Process m_Board;
        private readonly bool m_LayoutAdded;
        private readonly ManualResetEvent m_TriggerStop = new ManualResetEvent(false);

        public ServiceFixture()
        {
            m_CardReaderPty = TestEnv.StartPtyPair("cardreader", "cardreader-dev");
            TestEnv.SetAppSetting("COM3", Path.Combine(TestEnv.Dir, "cardreader"));
            m_CabinetPty = TestEnv.StartPtyPair("cabinet", "cabinet-dev");
            TestEnv.SetAppSetting("COM1", Path.Combine(TestEnv.Dir, "cabinet"));
            string sim = Path.Combine(Path.GetDirectoryName(typeof(ServiceFixture).Assembly.Location), "BoardSim.exe");
            m_Board = Process.Start(new ProcessStartInfo("mono", "\"" + sim + "\" \"" + Path.Combine(TestEnv.Dir, "cabinet-dev") + "\" " + KeyVBA + ":" + KeyPlaces)
            {
                UseShellExecute = false, RedirectStandardInput = true,
            });
            m_LayoutAdded = TestEnv.AddCabinetLayout(KeyVBA, KeyPlaces);
            TestEnv.UseXMLConfig("service", c =>
            {
                c.COMPortCabinet = 1;
                c.COMPortCardReader = 3;
                c.COMPortCardReaderType = CardReaderType;
                c.UDPCardReaderEnabled = true;
                c.UDPCardReaderPort = UdpPort;
                c.UDPCardReaderAllowedIP = "127.0.0.1";
            });
            // The worker kills its process when the database stays away: make sure it is there first.
            long before = TestEnv.MaxLogNum();

            Service.Start();
            ServiceHost.Program.StartTrigger(typeof(ServiceThread).Assembly, m_TriggerStop);
            bool up = TestEnv.WaitFor(() => TestEnv.LogBinHas("SYSSTART", before) && CardReaderTools.CardReader_Inited, 30000);
            if (!up)
            {
                string log = TestEnv.LogTail(60);
                Dispose();
                throw new InvalidOperationException("the service did not start (SYSSTART and card reader)\n" + log);
            }
        }

        /// <summary>A line to the board stand-in: take|return &lt;vba&gt; &lt;chn&gt;, volt &lt;10 mV&gt;.</summary>
        public void Board(string pLine)
        {
            m_Board.StandardInput.WriteLine(pLine);
            m_Board.StandardInput.Flush();
        }

        public void Dispose()
        {
            m_TriggerStop.Set();
            Service.Stop();
            TestEnv.StopProcess(m_Board);
            TestEnv.StopProcess(m_CabinetPty);
            TestEnv.StopProcess(m_CardReaderPty);
            if (m_LayoutAdded) TestEnv.RemoveCabinetLayout(KeyVBA);
            Directory.Delete(TestEnv.Dir, true);
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
