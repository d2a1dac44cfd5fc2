using System;
using System.Linq;
using EVLELOR;
using Xunit;

namespace LibraryTests
{
    /// <summary>
    /// The rules the terminal's lockup and setup pages rest on, through EVLELOR against the database on
    /// 127.0.0.1:1433 (see DatabaseTests).
    /// </summary>
    public class TerminalPagesPart2Tests
    {
        static TerminalPagesPart2Tests()
        {
            DAL.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
            Admin = GARROLIA_User.GetUser(1, 1);
        }

        static readonly GARROLIA_User Admin;

        static int NewKey()
        {
            int rid = DAL.P_TBL_RESOURCE_ADDMOD(DAL.SYSGID, 0, 0, 0, (int)GARROLIA_Resource_Type.Key, "Key" + Guid.NewGuid().ToString("N").Substring(0, 8),
                "", "", "", 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, "A");
            Assert.True(rid > 0);
            return rid;
        }

        [Fact]
        public void LockupIsListedAsLockupOnlyUntilDeleted()
        {
            int rid = NewKey();
            DateTime start = DateTime.Now.AddMinutes(-5);
            var lockup = GARROLIA_Booking.CreateNew();
            lockup.GID_RID = DAL.SYSGID;
            lockup.RID = rid;
            lockup.GID_OID = 1;
            lockup.OID = 1;
            lockup.DATE_START = start;
            lockup.DATE_END = start.AddHours(2);
            lockup.TYPE = "LOCK";
            Assert.True(lockup.Save(Admin));
            Assert.True(lockup.BID > 0);

            // as pageLockup lists them: the key's lockups in the window
            var locks = GARROLIA_Booking.GetList(100, 1, DAL.SYSGID, rid, null, null, start.AddHours(-1), start.AddHours(3), strBSTY: "LOCK");
            Assert.Contains(locks.Bookings, b => b.BID == lockup.BID && b.TYPE == "LOCK");
            var books = GARROLIA_Booking.GetList(100, 1, DAL.SYSGID, rid, null, null, start.AddHours(-1), start.AddHours(3), strBSTY: "BOOK");
            Assert.DoesNotContain(books.Bookings, b => b.BID == lockup.BID);

            lockup.Delete(Admin);
            locks = GARROLIA_Booking.GetList(100, 1, DAL.SYSGID, rid, null, null, start.AddHours(-1), start.AddHours(3), strBSTY: "LOCK");
            Assert.DoesNotContain(locks.Bookings, b => b.BID == lockup.BID);
        }

        [Fact]
        public void FleetSettingSavedByGsIsReadBackAndLogged()
        {
            bool orig = GS.FLT_UserCanCreatePPlace;
            DateTime before = DateTime.Now.AddSeconds(-2);
            try
            {
                // what pagefleetsetup's SaveFleetConfig does
                GARROLIA_Obj_Overview old = GS.GetFleetOverview();
                GS.FLT_UserCanCreatePPlace = !orig;
                GS.SaveFleetConfig(Admin);
                GARROLIA_Obj_Overview upd = GS.GetFleetOverview();
                GARROLIA_AOL.Add(old, upd, Admin);

                GS.FLT_UserCanCreatePPlace = orig;
                GS.LoadFleetConfig();
                Assert.Equal(!orig, GS.FLT_UserCanCreatePPlace);

                var log = DAL.P_WEB_ADMIN_OPER_LOG_GETALL(50, 1, null, GARROLIA_Object_Type.FleetSetting.ToString(), null, null, null, before, DateTime.Now.AddMinutes(1), null, null, null, "A");
                Assert.Contains(log, l => l.OPER_TYPE == AOL_Operation_Type.Modify.ToString());
            }
            finally
            {
                GS.FLT_UserCanCreatePPlace = orig;
                GS.SaveFleetConfig(Admin);
            }
        }

        [Fact]
        public void ContinuousNumberingAndStartPositionsAreTheParamsGsReads()
        {
            // pageCANBusSetup and pageSystemSetup write these; GS.InitFromDB reads them back
            bool origCont = GS.Cont_Numbering;
            int origA = GS.Channel_A_Start_Pos;
            try
            {
                DAL.SetPrgParam(PRG_PARAMS_Enum.CONT_NUMBERING, "", 1, 0, 0);
                DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_CAN_A_START_POS, "", 7, 0, 0);
                Assert.Equal(1, DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.CONT_NUMBERING, 0));
                Assert.Equal(7, DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.CFG_CAN_A_START_POS, 0));
                GS.InitFromDB();
                Assert.True(GS.Cont_Numbering);
                Assert.Equal(7, GS.Channel_A_Start_Pos);
            }
            finally
            {
                DAL.SetPrgParam(PRG_PARAMS_Enum.CONT_NUMBERING, "", origCont ? 1 : 0, 0, 0);
                DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_CAN_A_START_POS, "", origA, 0, 0);
                GS.Cont_Numbering = origCont;
                GS.Channel_A_Start_Pos = origA;
            }
        }
    }
}
