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
    public class TerminalPagesLockupFleetBookingTests
    {
        static TerminalPagesLockupFleetBookingTests()
        {
            DAL.ConnectionString = "Data Source=127.0.0.1,1433;Initial Catalog=AKCSDBV10;User ID=sa;Password=keycab";
            DAL.SP_EncStr = StrUtil.DecryptSafely(GS.SP_EncStr);
            Admin = GARROLIA_User.GetUser(1, 1);
        }

        static readonly GARROLIA_User Admin;

        static void SetKeyState(int GID_RID, int RID, int GID_OID, int OID, int STATE, DateTime MOD_DATE)
        {
            using (var dc = new EVLELOR.DataContexts.MainDCDataContext(DAL.ConnectionString))
                dc.P_TBL_OWNER_RES_STATE_ADDMOD(GID_RID, RID, GID_OID, OID, STATE, MOD_DATE);
        }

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

        [Fact]
        public void BookingIsSavedListedAndExpired()
        {
            int rid = NewKey();
            DateTime now = DateTime.Now;
            GARROLIA_Booking Book(DateTime start, DateTime end)
            {
                var b = GARROLIA_Booking.CreateNew();
                b.GID_RID = DAL.SYSGID;
                b.RID = rid;
                b.GID_OID = Admin.GID;
                b.OID = Admin.OID;
                b.DATE_START = start;
                b.DATE_END = end;
                b.TYPE = "BOOK";
                Assert.True(b.Save(Admin));
                Assert.True(b.BID > 0);
                return b;
            }
            var past = Book(now.AddHours(-3), now.AddHours(-2));
            var running = Book(now.AddMinutes(-10), now.AddHours(1));

            // as pageBooking lists them: the key's bookings (GetBookingListParams), after deleting the expired ones
            var prm = new EVLELOR.Common.GetBookingListParams { GID_RID = DAL.SYSGID, RID = rid, TYPE = "BOOK", DATE_START = now.AddDays(-1), DATE_END = now.AddDays(1) };
            var list = GARROLIA_Booking.GetList(prm);
            Assert.Contains(list.Bookings, b => b.BID == past.BID);
            Assert.Contains(list.Bookings, b => b.BID == running.BID);

            GARROLIA_Booking.DeleteExpiredBookings();
            list = GARROLIA_Booking.GetList(prm);
            Assert.DoesNotContain(list.Bookings, b => b.BID == past.BID);
            Assert.Contains(list.Bookings, b => b.BID == running.BID);
            running.Delete(Admin);
        }

        [Fact]
        public void ParkPlaceVehicleAndVehicleLogAreSavedAndListed()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

            // pageParkPlaceList / pageParkPlaceEdit
            var place = GARROLIA_ParkPlace.CreateNew();
            place.NAME = "PP" + tag;
            Assert.True(place.IsValid("EN"));
            place.Save(Admin);
            Assert.True(place.PID > 0);
            var places = GARROLIA_ParkPlace.GetList(10, 1, null, null, "PP" + tag, null, "A");
            Assert.Equal(1, places.TotalRowCnt);
            Assert.True(places.ParkPlaces[0].Free);
            var twin = GARROLIA_ParkPlace.CreateNew();
            twin.NAME = "PP" + tag;
            Assert.False(twin.IsValid("EN"));

            // pageVehicleEdit: a vehicle on the place with a key
            int rid = NewKey();
            var veh = GARROLIA_Vehicle.CreateNew();
            veh.NAME = "VH" + tag;
            veh.PLATE_NUMBER = "P-" + tag;
            veh.TYPE = GARROLIA_Vehicle_Type.Van;
            veh.FUEL_TYPE = GARROLIA_Fuel_Type.Diesel;
            veh.ODO = 1200;
            veh.DAMAGE = true;
            veh.SetParkPlace(place.GID, place.PID, place.NAME);
            veh.SetAssignedKey(GARROLIA_Resource.Get(DAL.SYSGID, rid));
            Assert.True(veh.IsValid("EN"));
            veh.Save(Admin);
            Assert.True(veh.VID > 0);

            var vehicles = GARROLIA_Vehicle.GetList(10, 1, null, null, "VH" + tag);
            Assert.Equal(1, vehicles.TotalRowCnt);
            var listed = vehicles.Vehicles[0];
            Assert.Equal(veh.VID, listed.VID);
            Assert.Equal(GARROLIA_Vehicle_Type.Van, listed.TYPE);
            Assert.Equal(GARROLIA_Fuel_Type.Diesel, listed.FUEL_TYPE);
            Assert.Equal(place.NAME, listed.PPLACE_NAME);
            Assert.True(listed.DAMAGE);
            Assert.Equal(rid, listed.GetAssignedKey().RID);

            // the key is taken: a second vehicle cannot have it; the key list shows the vehicle (pageSetVehicleKey)
            var other = GARROLIA_Vehicle.CreateNew();
            other.NAME = "VX" + tag;
            other.SetAssignedKey(GARROLIA_Resource.Get(DAL.SYSGID, rid));
            Assert.False(other.IsValid("EN"));
            var key = GARROLIA_Resource.GetList(DAL.SYSGID, rid, 10, 1).Resources.Single();
            Assert.True(key.AssignedToVehicle);
            Assert.Equal(veh.VID, key.VEHICLE_VID);

            place.RefreshStatus();
            Assert.False(place.Free);
            Assert.Equal(veh.NAME, place.VEHICLE_NAME);

            // pageVehicleLog / pageVehicleLogEdit: a return entry, completed and listed
            var log = new GARROLIA_Vehicle_Log(new EVLELOR.DataContexts.P_TBL_VEHICLE_LOG_GETALL_PARAMSResult
            {
                GID = DAL.SYSGID, LOG_TYP = VLT.VLT_RETURN.ToString(), GID_VID = veh.GID, VID = veh.VID, GID_OID = Admin.GID, OID = Admin.OID, DEL_STAT = "A"
            });
            log.Save(Admin);
            Assert.True(log.LOG_NUM > 0);
            var logs = GARROLIA_Vehicle_Log.GetList(50, 1, null, null, "VH" + tag, "A");
            var entry = Assert.Single(logs.Logs);
            Assert.Equal(veh.NAME, entry.VEHICLE_NAME);
            Assert.Equal(Admin.OID, entry.OID);

            entry.ODO = 1350;
            entry.FUEL = 40;
            entry.PPLACE_GID = place.GID;
            entry.PPLACE_PID = place.PID;
            entry.Save(Admin);
            entry = GARROLIA_Vehicle_Log.GetList(50, 1, null, null, "VH" + tag, "A").Logs.Single();
            Assert.Equal(1350, entry.ODO);
            Assert.Equal(40, entry.FUEL);
            Assert.Equal(place.NAME, entry.PPLACE_NAME);

            veh.Delete(Admin);
            Assert.Equal(0, GARROLIA_Vehicle.GetList(10, 1, null, null, "VH" + tag).TotalRowCnt);
            place.Delete(Admin);
            Assert.Equal(0, GARROLIA_ParkPlace.GetList(10, 1, null, null, "PP" + tag, null, "A").TotalRowCnt);
        }

        [Fact]
        public void BookingIsDeletedOnKeyReturnOnlyWhileTheSetupEnablesIt()
        {
            // pageBookingSetup switches the trigger with the T-SQL it sends; the key return is an OWNER_RES_STATE change
            int rid = NewKey();
            DateTime now = DateTime.Now;
            GARROLIA_Booking Book()
            {
                var b = GARROLIA_Booking.CreateNew();
                b.GID_RID = DAL.SYSGID; b.RID = rid; b.GID_OID = Admin.GID; b.OID = Admin.OID;
                b.DATE_START = now.AddMinutes(-5); b.DATE_END = now.AddHours(1); b.TYPE = "BOOK";
                Assert.True(b.Save(Admin));
                return b;
            }
            bool Active(GARROLIA_Booking b) => GARROLIA_Booking.Get(b.GID, b.BID)?.DEL_STAT == "A";
            try
            {
                DAL.ExecuteCommand("DISABLE TRIGGER [dbo].[TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN] ON OWNER_RES_STATE");
                var kept = Book();
                SetKeyState(DAL.SYSGID, rid, Admin.GID, Admin.OID, 0, DateTime.Now);
                SetKeyState(DAL.SYSGID, rid, 0, 0, 1, DateTime.Now);
                Assert.True(Active(kept));
                kept.Delete(Admin);

                DAL.ExecuteCommand("ENABLE TRIGGER [dbo].[TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN] ON OWNER_RES_STATE");
                var deleted = Book();
                SetKeyState(DAL.SYSGID, rid, Admin.GID, Admin.OID, 0, DateTime.Now);
                Assert.True(Active(deleted));
                SetKeyState(DAL.SYSGID, rid, 0, 0, 1, DateTime.Now);
                Assert.False(Active(deleted));
            }
            finally
            {
                DAL.ExecuteCommand("DISABLE TRIGGER [dbo].[TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN] ON OWNER_RES_STATE");
            }
        }
    }
}
