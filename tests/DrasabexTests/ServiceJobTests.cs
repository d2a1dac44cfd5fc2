using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The jobs of the running service: card reads and the queued command.</summary>
    [Collection("Service")]
    public class ServiceJobTests
    {
        private readonly ServiceFixture m_Svc;

        public ServiceJobTests(ServiceFixture pSvc)
        {
            m_Svc = pSvc;
        }

        [Fact]
        public void UdpDatagramBecomesLastReadCard()
        {
            string card = "UDP" + DateTime.UtcNow.Ticks % 100000000;
            using (var u = new UdpClient())
            {
                byte[] b = Encoding.UTF8.GetBytes(card);
                u.Send(b, b.Length, "127.0.0.1", m_Svc.UdpPort);
            }
            Assert.True(TestEnv.WaitFor(() => TestEnv.LastReadCard() == card, 10000), "last read card: " + TestEnv.LastReadCard());

            // the service takes cards from the configured sender (127.0.0.1) only
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
            {
                byte[] b = Encoding.UTF8.GetBytes(card + "9");
                u.Send(b, b.Length, "127.0.0.1", m_Svc.UdpPort);
            }
            Assert.False(TestEnv.WaitFor(() => TestEnv.LastReadCard() != card, 3000), "last read card: " + TestEnv.LastReadCard());
        }

        [Fact]
        public void SerialAsciiCardBecomesLastReadCard()
        {
            // ASCII hex type: "<hex digits>CR" is the card number in hex
            uint number = (uint)(DateTime.UtcNow.Ticks % 0x7FFFFFFF);
            using (var dev = new FileStream(m_Svc.CardReaderDevEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                byte[] b = Encoding.ASCII.GetBytes(number.ToString("X8") + "\r");
                dev.Write(b, 0, b.Length);
            }
            Assert.True(TestEnv.WaitFor(() => TestEnv.LastReadCard() == number.ToString(), 10000), "last read card: " + TestEnv.LastReadCard());
        }

        [Fact]
        public void QueuedCommandIsCollectedOnTriggerAndStopsAtLicenceCheck()
        {
            // the DB trigger sets the service's named event only when COMMANDS changes
            int triggers = TestEnv.CountLogged("DB TRIGGER 1 DBTRG");
            Thread.Sleep(1500);
            Assert.Equal(triggers, TestEnv.CountLogged("DB TRIGGER 1 DBTRG"));

            // a state command for the main board's output, due in a minute (P_TRM_CMD_ADD as the terminal queues it)
            EVLELOR.DAL.ConnectionString = TestEnv.ConnectionString;
            long cmd = EVLELOR.DAL.P_TRM_CMD_ADD(0, 0, 0, DRASABEX.CONST.DCT_MO, 113, 1, "test", DateTime.UtcNow.AddMinutes(1), DateTime.UtcNow, 0, 0);
            Assert.True(cmd > 0);
            try
            {
                Assert.True(TestEnv.WaitFor(() => TestEnv.Scalar("SELECT RUNOFF_DATE FROM COMMANDS WHERE CMD_NUM = @p0", cmd) != null, 20000), "command not run off");
                Assert.True(TestEnv.CountLogged("DB TRIGGER 1 DBTRG") > triggers);
                Assert.True(TestEnv.Logged("!!!! Licence Expired !!!! Command"));
            }
            finally
            {
                TestEnv.Scalar("UPDATE COMMANDS SET RUNOFF_DATE = NOW() WHERE CMD_NUM = @p0 AND RUNOFF_DATE IS NULL", cmd);
            }
        }
    }
}
