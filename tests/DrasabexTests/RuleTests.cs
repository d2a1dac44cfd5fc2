using System;
using System.IO;
using System.Linq;
using System.Text;
using DRASABEX;
using DRASABEX.Config;
using GARROLIA;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The rules the jobs rest on: card-reader decoders by type, command expiry, the XML configuration.</summary>
    public class RuleTests
    {
        [Theory]
        [InlineData(0, "78563412\r", 0x12345678UL)]   // hex, bytes sent LSB first
        [InlineData(0, "785634XY\r", 0UL)]            // not hex: no card, the frame is dropped
        [InlineData(2, "12345678\r", 0x12345678UL)]   // hex digits up to CR
        [InlineData(5, "0001234567\r", 1234567UL)]    // decimal digits up to CR
        [InlineData(7, " ABCDEF \r", 0xABCDEFUL)]     // keyboard: trimmed hex up to CR
        public void CardReaderDecodesByType(int pType, string pReceived, ulong pCard)
        {
            int keep = Global.COMPortCardReaderType;
            try
            {
                Global.COMPortCardReaderType = pType;
                byte[] b = Encoding.ASCII.GetBytes(pReceived);
                Array.Copy(b, CardReaderTools.CardReaderPuffer, b.Length);
                CardReaderTools.CardReaderPufferPnt = b.Length;
                ulong cid = 0; string cidStr = "", msg = "";

                CardReaderTools.ProcessCardReadePuffer(ref cid, ref cidStr, ref msg);

                Assert.Equal(pCard, cid);
                Assert.Equal(0, CardReaderTools.CardReaderPufferPnt);
            }
            finally
            {
                Global.COMPortCardReaderType = keep;
                CardReaderTools.CardReaderPufferPnt = 0;
            }
        }

        [Fact]
        public void CollectedCommandOlderThanThreeSecondsIsExpired()
        {
            TestEnv.Apply();
            EVLELOR.DAL.ConnectionString = TestEnv.ConnectionString;
            Global.DM = new DataModule { ConnectionString = TestEnv.ConnectionString };
            Assert.True(Global.DM.TestConnection());
            long old = EVLELOR.DAL.P_TRM_CMD_ADD(0, 0, 0, CONST.DCT_MO, 113, 1, "old", DateTime.UtcNow.AddSeconds(-10), DateTime.UtcNow, 0, 0);
            long due = EVLELOR.DAL.P_TRM_CMD_ADD(0, 0, 0, CONST.DCT_MO, 113, 1, "due", DateTime.UtcNow.AddMinutes(1), DateTime.UtcNow, 0, 0);
            try
            {
                Assert.True(CMDs.CollectCommands() >= 0);

                // the expired one is taken off the queue at once (RUNOFF), the due one waits to be run
                Assert.False(CMDs.Exists(old));
                Assert.NotNull(TestEnv.Scalar("SELECT RUNOFF_DATE FROM COMMANDS WHERE CMD_NUM = @p0", old));
                Assert.Equal(ENUM_CMDSTS.CMD_STS_RECEIVE, CMDs.CMDList.Single(c => c.CMD_NUM == due).State);
                Assert.Null(TestEnv.Scalar("SELECT RUNOFF_DATE FROM COMMANDS WHERE CMD_NUM = @p0", due));
            }
            finally
            {
                CMDs.Remove(old);
                CMDs.Remove(due);
                TestEnv.Scalar("UPDATE COMMANDS SET RUNOFF_DATE = NOW() WHERE CMD_NUM IN (@p0, @p1) AND RUNOFF_DATE IS NULL", old, due);
            }
        }

        [Fact]
        public void XMLConfigWithABadValueIsKept()
        {
            TestEnv.UseXMLConfig("bad", c => c.COMPortCabinet = 5);
            string file = Path.Combine(TestEnv.Dir, "bad.xml");
            string text = File.ReadAllText(file).Replace("<TraceLevel>7</TraceLevel>", "<TraceLevel>eight</TraceLevel>");
            File.WriteAllText(file, text);
            try
            {
                ServiceThread_Tools.SetupMainConfigurationPath();
                ServiceThread_Tools.ReadConfigurations();
                Assert.Equal(text, File.ReadAllText(file));
            }
            finally
            {
                Directory.Delete(TestEnv.Dir, true);
            }
        }
    }
}
