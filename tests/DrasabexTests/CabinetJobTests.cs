using System;
using System.Linq;
using DRASABEX;
using DRASABEX.Devices;
using EVLELOR;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The cabinet jobs of the running service, against the board stand-in.</summary>
    [Collection("Service")]
    public class CabinetJobTests
    {
        private readonly ServiceFixture m_Svc;

        public CabinetJobTests(ServiceFixture pSvc)
        {
            m_Svc = pSvc;
            EVLELOR.DAL.ConnectionString = TestEnv.ConnectionString;
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
        }

        [Fact]
        public void BoardsAreBuiltFromTheLayoutAndPolled()
        {
            Assert.True(DevBOARDs.IsVBACHN(ServiceFixture.KeyVBA, ServiceFixture.KeyPlaces));
            Assert.False(DevBOARDs.IsVBACHN(ServiceFixture.KeyVBA, ServiceFixture.KeyPlaces + 1));
            // the main board's status answer (board version) and a key place's version answer are recorded
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevData(0, 0, CONST.DCT_MI, CONST.MI_VERS) == "0410", 10000), "main board version");
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevData(ServiceFixture.KeyVBA, 1, CONST.DCT_MI, CONST.MI_SVER) == "0100", 15000), "key place version");
        }

        [Fact]
        public void FixKeyCommandsReportSuccess()
        {
            DevBOARD board = DevBOARDs.ByVBA(ServiceFixture.KeyVBA);
            Assert.True(board.Executing_Command(Command("FIXKEY2:" + ServiceFixture.KeyPlaces + ",0")));
            Assert.True(board.Executing_Command(Command("FIXKEY:" + ServiceFixture.KeyPlaces)));
        }

        private static CMDRecord Command(string pValue)
        {
            return new CMDRecord(0, 0, ServiceFixture.KeyVBA, 0, 0, 0, 0, pValue, DateTime.UtcNow, DateTime.UtcNow);
        }

        [Fact]
        public void KeyTakenAndReturnedShowsInAllDevStsAsTheWebApiReadsIt()
        {
            const int chn = 2;
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, CONST.DCT_EI, CONST.EI_OPTO) == 1, 15000), "key not in place at start");

            m_Svc.Board("take " + ServiceFixture.KeyVBA + " " + chn);
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, CONST.DCT_EI, CONST.EI_OPTO) == 0, 10000), "taken");
            Assert.Equal(0, TestEnv.DevState(ServiceFixture.KeyVBA, chn, CONST.DCT_EI, CONST.EI_RELE));
            Assert.Equal(0, ApiKeyState(chn));

            m_Svc.Board("return " + ServiceFixture.KeyVBA + " " + chn);
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, CONST.DCT_EI, CONST.EI_OPTO) == 1, 10000), "returned");
            Assert.Equal(1, ApiKeyState(chn));
        }

        [Fact]
        public void KeyTakenAtTheCabinetIsBookedToTheLoggedInUserUntilReturned()
        {
            const int chn = 3;
            Assert.True(TestEnv.WaitFor(() => TestEnv.DevState(ServiceFixture.KeyVBA, chn, CONST.DCT_EI, CONST.EI_OPTO) == 1, 15000), "key not in place at start");
            int rid = NewKey(ServiceFixture.KeyVBA, chn, "");   // made after the place reported it: in the cabinet
            var user = new GARROLIA_User();
            Assert.True(user.Login("1234", GARROLIA_AC_Type.Code));
            DAL.P_TRM_USER_LOGIN(user.GID, user.OID, user.LoggedAC.GID, user.LoggedAC.CID, null, null, 0);   // as pageLogin
            try
            {
                Assert.True(CanPickUp(rid));
                m_Svc.Board("take " + ServiceFixture.KeyVBA + " " + chn);
                Assert.True(TestEnv.WaitFor(() => KeyEvent("KEYEVNT_0", rid) != null, 10000), "no KEYEVNT_0");
                Assert.Equal(new object[] { user.OID, user.LoggedAC.CID }, KeyEvent("KEYEVNT_0", rid));
                user.LoadPickedUpKeys();
                Assert.Contains(user.PickedUpKeysList, k => k.RID == rid);

                m_Svc.Board("return " + ServiceFixture.KeyVBA + " " + chn);
                Assert.True(TestEnv.WaitFor(() => KeyEvent("KEYEVNT_1", rid) != null, 10000), "no KEYEVNT_1");
                Assert.Equal(user.OID, KeyEvent("KEYEVNT_1", rid)[0]);
                Assert.True(CanPickUp(rid));
            }
            finally
            {
                DAL.P_TRM_OPERATOR_LOGOUT(user.GID, user.OID, user.LoggedAC.GID, user.LoggedAC.CID, null, null, "TERM");
                DAL.P_TBL_RESOURCE_SET_DEL_STAT(DAL.SYSGID, rid, "T", 1, 1);
            }
        }

        [Fact]
        public void KeyOpenedByItsRfidCommandIsBookedToTheCommandsUser()
        {
            // an RFID key sensed in its place for the first time becomes pickable
            int rid = NewKey(72, 1, "4711");
            Assert.True(DBHelper.DevKEY_StateChanged(72, 1, CONST.DCT_EI, CONST.EI_OPTO, 1, DateTime.UtcNow, "4711") >= 0);
            Assert.True(CanPickUp(rid));

            // pageOpenSelKeyBoxStatus opens it for the user: the command names user, code and key until RESEND_UNTIL
            DAL.P_TBL_USER_COMMAND_ADD(2, 72, 1, 0, 0, 0, "KEYRF:4711", DateTime.UtcNow, 1, 1, 1, 1, DAL.SYSGID, rid,
                DateTime.UtcNow, DateTime.UtcNow.AddSeconds(GS.Relay_Open_Time), DateTime.UtcNow, 1, 1);
            DBHelper.DevKEY_StateChanged(72, 1, CONST.DCT_EI, CONST.EI_OPTO, 0, DateTime.UtcNow, "0");

            Assert.Equal(new object[] { 1, 1 }, KeyEvent("KEYEVNT_0", rid));
            Assert.Contains(DAL.P_TBL_OWNER_RES_STATE_GETALL(DAL.SYSGID, rid, 1, 1, 0), s => s.RID == rid);
            // the cabinet service collects the open as its device command
            Assert.True(TestEnv.WaitFor(() => TestEnv.Scalar("SELECT RUNOFF_DATE FROM COMMANDS WHERE CMD_TYP = 2 AND VBA = 72 AND CHN = 1 AND VALUE_S = 'KEYRF:4711'") != null, 20000), "RFID open not collected");
        }

        [Fact]
        public void KeyTakenWithNobodyLoggedInIsBookedToNoOwnerAndLogged()
        {
            int rid = NewKey(72, 2, "");
            DBHelper.DevKEY_StateChanged(72, 2, CONST.DCT_EI, CONST.EI_OPTO, 1, DateTime.UtcNow, "0");
            DBHelper.DevKEY_StateChanged(72, 2, CONST.DCT_EI, CONST.EI_OPTO, 0, DateTime.UtcNow, "0");

            Assert.Equal(new object[] { 0, 0 }, KeyEvent("KEYEVNT_0", rid));
            Assert.Equal(GARROLIA_InStock.No, (GARROLIA_InStock)DAL.P_TBL_OWNER_RES_STATE_GETALL(DAL.SYSGID, rid, 0, 0, null).Single().STATE);
            // the terminal's dispatcher reads each changed table once
            var names = DAL.P_TRM_DB_EVENT_GETALL().Select(e => e.NAME).ToList();
            Assert.Contains("OWNER_RES_STATE", names);
            Assert.Contains("LOG_BIN", names);
            Assert.DoesNotContain(DAL.P_TRM_DB_EVENT_GETALL(), e => e.NAME == "OWNER_RES_STATE");
        }

        private static int NewKey(int pVBA, int pCHN, string pRfid)
        {
            return DAL.P_TBL_RESOURCE_ADDMOD(DAL.SYSGID, 0, 0, 0, (int)GARROLIA_Resource_Type.Key, "K" + pVBA + "-" + pCHN, "", "", pRfid, 0, pVBA, pCHN, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, "A");
        }

        private static bool CanPickUp(int pRID)
        {
            GARROLIA_OwnerResState.LoadOwnerResState();
            return GARROLIA_Resource.Get(DAL.SYSGID, pRID, "A").CanPickUp;
        }

        /// <summary>OID and CID of the key's last LOG_BIN row of that type, null when there is none.</summary>
        private static object[] KeyEvent(string pType, int pRID)
        {
            var row = TestEnv.Scalar("SELECT CONCAT(OID, ',', COALESCE(CID, -1)) FROM LOG_BIN WHERE LOG_TYP = @p0 AND RID = @p1 ORDER BY LOG_NUM DESC LIMIT 1", pType, pRID);
            return row == null ? null : ((string)row).Split(',').Select(v => (object)int.Parse(v)).ToArray();
        }

        [Fact]
        public void PowerFailAndRestoreAreLogged()
        {
            long before = TestEnv.MaxLogNum();
            m_Svc.Board("volt 1200");   // 12.00 V: below the power-fail limit, above the shutdown limit
            try
            {
                Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("POWERFAIL", before), 10000), "no POWERFAIL");
            }
            finally
            {
                m_Svc.Board("volt 1380");
            }
            Assert.True(TestEnv.WaitFor(() => TestEnv.LogBinHas("POWEROK", before), 10000), "no POWEROK");
        }

        /// <summary>The key's state as the web API's GET /Keys reads it (DAL.P_TBL_ALLDEVSTS_GET, DCT 3 BIT 4).</summary>
        private static int? ApiKeyState(int pCHN)
        {
            int gid = Convert.ToInt32(TestEnv.Scalar("SELECT F_SYS_GID()"));
            var rows = EVLELOR.DAL.P_TBL_ALLDEVSTS_GET(gid, ServiceFixture.KeyVBA, pCHN, CONST.DCT_EI, CONST.EI_OPTO);
            return rows.Count > 0 ? rows[0].STATE : (int?)null;
        }
    }
}
