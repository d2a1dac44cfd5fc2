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

        /// <summary>The unlimited-licence date comes from its PRG_PARAMS row only: without it, a past date, so no licence passes.</summary>
        [Fact]
        public void UnlimitedLicenceDateWithoutItsRowHasPassed()
        {
            GS.Unlimited_Licence_DateTime = new DateTime(2099, 12, 31);
            GS.InitFromDB();
            Assert.True(GS.Unlimited_Licence_DateTime < DateTime.Now);
        }

        /// <summary>The terminal's connection test takes the right SQL login and refuses a wrong password.</summary>
        [Fact]
        public void ConnectionTestRefusesWrongCredentials()
        {
            Assert.True(new GARROLIA.DataModule(DAL.ConnectionString).TestConnection());
            Assert.False(new GARROLIA.DataModule(DAL.ConnectionString.Replace("Password=keycab", "Password=wrong")).TestConnection());
            var e = Assert.Throws<Exception>(() => new GARROLIA.DataModule(DAL.ConnectionString.Replace("Password=keycab", "Password=wrong")).TestConnection(true));
            Assert.Contains("Login failed for user 'sa'", e.Message);
        }

        /// <summary>A query that runs gives 0, as documented, not the -1 of a missing connection.</summary>
        [Fact]
        public void SqlThatRunsReturnsZero()
        {
            var dm = new GARROLIA.DataModule(DAL.ConnectionString);
            Assert.True(dm.TestConnection());
            var dt = new System.Data.DataTable();
            Assert.Equal(0, dm.DBOpenSQL("SELECT 1", ref dt));
            Assert.Equal(1, dt.Rows.Count);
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
        public void SettingGroupSavedIsLoadedBackWithItsPasswordEncrypted()
        {
            GS.LoadSMTPConfig();
            string server = GS.SMTP_Server, psw = GS.SMTP_Password;
            int port = GS.SMTP_Port;
            try
            {
                GS.SMTP_Server = "smtp.example";
                GS.SMTP_Port = 2525;
                GS.SMTP_Password = "s3cret";
                GS.SaveSMTPConfig(null);

                GS.SMTP_Server = "";
                GS.SMTP_Port = 0;
                GS.SMTP_Password = "";
                GS.LoadSMTPConfig();
                Assert.Equal("smtp.example", GS.SMTP_Server);
                Assert.Equal(2525, GS.SMTP_Port);
                Assert.Equal("s3cret", GS.SMTP_Password);

                string stored = DAL.GetPrgParam(PRG_PARAMS_Enum.SMTP_PASSWORD).PROP2;
                Assert.NotEqual("s3cret", stored);
                Assert.Equal("s3cret", StrUtil.DecryptSafely(stored));

                var pw = GS.GetSMTPOverview().Props.Single(p => p.DispName == "SMTP_Password");
                Assert.True(pw.HideValue);
            }
            finally
            {
                GS.SMTP_Server = server;
                GS.SMTP_Port = port;
                GS.SMTP_Password = psw;
                GS.SaveSMTPConfig(null);
            }
        }

        [Fact]
        public void OverviewsOfTwoSavesShowTheChange()
        {
            GS.LoadAlertConfig();
            int before = GS.KeyPickup_Alert_Time;
            try
            {
                var a = GS.GetAlertOverview();
                GS.KeyPickup_Alert_Time = before + 7;
                GS.SaveAlertConfig(null);
                GS.LoadAlertConfig();
                var b = GS.GetAlertOverview();
                Assert.Equal(before + 7, GS.KeyPickup_Alert_Time);
                Assert.Contains("KeyPickup_Alert_Time: " + before + " -> " + (before + 7), GARROLIA_AOL.GetDiffFromOViews(a, b));
            }
            finally
            {
                GS.KeyPickup_Alert_Time = before;
                GS.SaveAlertConfig(null);
            }
        }
    }
}
