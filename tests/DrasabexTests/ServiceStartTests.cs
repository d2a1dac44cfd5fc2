using System;
using DRASABEX;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The start job: connect, STARTUP_COMM and statistics in PRG_VARS, SYSSTART and SYSSTOP in LOG_BIN.</summary>
    public class ServiceStartTests
    {
        [Fact]
        public void StartConnectsRecordsStatisticsAndLogsStartAndStop()
        {
            TestEnv.UseXMLConfig("startstop", c => { });
            decimal startups = Convert.ToDecimal(TestEnv.Scalar("SELECT COALESCE(MAX(VALN), 0) FROM PRG_VARS WHERE VAR_NAME = 'STARTUP_COMM'"));
            long before = TestEnv.MaxLogNum();
            DateTime startUtc = DateTime.UtcNow.AddSeconds(-5);

            var service = new ServiceThread();
            try
            {
                service.Start();
                Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("SYSSTART", before), 30000), "no SYSSTART");
            }
            finally
            {
                service.Stop();
                System.IO.Directory.Delete(TestEnv.Dir, true);
            }

            Assert.True(TestEnv.LogBinHas("SYSSTOP", before), "no SYSSTOP");
            Assert.True(Convert.ToDecimal(TestEnv.Scalar("SELECT VALN FROM PRG_VARS WHERE VAR_NAME = 'STARTUP_COMM'")) > startups);
            Assert.True((DateTime)TestEnv.Scalar("SELECT VALD FROM PRG_VARS WHERE VAR_NAME = 'TIME_SYSTEM'") >= startUtc);
            Assert.NotNull(TestEnv.Scalar("SELECT VALN FROM PRG_VARS WHERE VAR_NAME = 'STAT_CYCLECNT'"));
        }

        [Fact]
        public void RestartedServiceStillTakesTheDbTrigger()
        {
            TestEnv.UseXMLConfig("restart", c => { });
            var service = new ServiceThread();
            try
            {
                long before = TestEnv.MaxLogNum();
                service.Start();
                Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("SYSSTART", before), 30000), "no SYSSTART");
                service.Stop();

                before = TestEnv.MaxLogNum();
                service.Start();
                Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("SYSSTART", before), 30000), "no SYSSTART after restart");
                int triggers = TestEnv.CountLogged("DB TRIGGER 1 DBTRG");
                using (var dbEvent = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "Global\\WakeUpExtFuncEventDBTRG"))
                {
                    dbEvent.Set();
                    Assert.True(TestEnv.WaitFor(() => TestEnv.CountLogged("DB TRIGGER 1 DBTRG") > triggers, 5000), "DB trigger not taken after restart");
                }
            }
            finally
            {
                service.Stop();
                System.IO.Directory.Delete(TestEnv.Dir, true);
            }
        }
    }
}
