using System;
using System.Linq;
using EVLELOR;
using EVLELOR.GARROLIA_Classes;
using Xunit;

namespace TerminalTests
{
    /// <summary>
    /// The terminal's settings and DAL wrappers against the database that scripts/db-start.sh starts (MariaDB
    /// behind the SQL Server stand-in on 127.0.0.1:1433), as frmMain.LoadDefParamsFromDB uses them.
    /// </summary>
    public class TerminalDatabaseTests
    {
        static TerminalDatabaseTests()
        {
            DAL.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
        }

        [Fact]
        public void SettingsWrittenToPrgParamsAreReadByInitFromDB()
        {
            var before = DAL.GetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO);
            try
            {
                DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, "", 77, 0, 0);
                DAL.SetPrgParam(PRG_PARAMS_Enum.NTP_SERVER, "pool.example", 0, 0, 0);
                GS.InitFromDB();
                Assert.Equal(77, GS.AutoLogoutTime);
                Assert.Equal("pool.example", GS.NTP_Server);
                Assert.Equal(77, DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, 0));
                Assert.Equal("CFG_AUTO_LOGOUT_TMO", DAL.GetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO).PROP1);
            }
            finally
            {
                DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, "", before == null ? 60 : before.PROP3 ?? 60, 0, 0);
                DAL.SetPrgParam(PRG_PARAMS_Enum.NTP_SERVER, "", 0, 0, 0);
            }
        }

        [Fact]
        public void MissingParameterGivesTheDefault()
        {
            Assert.Equal(-5, DAL.GetPrgParamPROP3("NO_SUCH_PARAM_" + Guid.NewGuid().ToString("N").Substring(0, 8), -5));
            Assert.Equal("dflt", DAL.GetPrgParamPROP2("NO_SUCH_PARAM_X1", "dflt"));
        }

        [Fact]
        public void ProgramVariableWrittenIsReadBack()
        {
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Assert.Equal(32200, DAL.P_VAR_I_GET(name, 32200));
            DAL.P_TBL_PRG_VARS_ADDMOD(GS.SYSGID, name, "", 12345, 0, DateTime.Now);
            Assert.Equal(12345, DAL.P_VAR_I_GET(name, 32200));
        }

        [Fact]
        public void TerminalLogEntryIsTheLastLog()
        {
            string desc = "term test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(DAL.WriteLog("AlcSensOK", desc) > 0);
            var last = GARROLIA_Log.GetLast();
            Assert.NotNull(last);
            Assert.Equal("AlcSensOK", last.LOG_TYP);
            Assert.Equal(desc, last.DESC);
        }

        [Fact]
        public void SyncModeOfAFreshDatabaseIsOff()
        {
            Assert.Equal(SyncMode.Off, GS.GetSyncMode());
        }
    }
}
