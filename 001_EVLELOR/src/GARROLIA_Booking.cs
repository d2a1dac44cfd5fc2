/*
 * Represents a booking of a resource (GID_RID, RID) by a user (GID_OID, OID) over a start/end
 * time. It loads, lists, saves and deletes bookings through the DAL. When GS.AdminOperLog is on,
 * Save and Delete build before/after overviews and pass them to GARROLIA_AOL for logging. A
 * booking whose TYPE is "LOCK" is logged as a Lockup rather than a Booking.
 */
using System;
using System.Collections.Generic;
using GalveLor;
using EVLELOR.DataContexts;

namespace EVLELOR
{
	public partial class GARROLIA_Booking
	{
		public int GID { get; set; }
		public int BID { get; set; }
		public int GID_RID { get; set; }
		public int RID { get; set; }
		public int GID_OID { get; set; }
		public int OID { get; set; }
		public DateTime DATE_START { get; set; }
		public DateTime DATE_END { get; set; }
		public string TYPE { get; set; }
		public int LM_OPER_ID { get; set; }
		public DateTime LM_DATE { get; set; }
		public string DEL_STAT { get; set; }

		private string _ResourceName = "";
		public string ResourceName
		{
			get
			{
				// The name is looked up lazily and cached. An empty lookup result is not cached,
				// so the lookup repeats on every read.
				if(_ResourceName == "")
					_ResourceName = GetResourceName();
				return _ResourceName;
			}
		}

		private string _UserName = "";
		public string UserName
		{
			get
			{
				if(_UserName == "")
					_UserName = GetUsername();
				return _UserName;
			}
		}

		public GARROLIA_Booking()
		{
		}

		public GARROLIA_Booking(P_WEB_BOOKING_GETALLResult b)
		{
			GID = b.GID;
			BID = b.BID;
			GID_RID = b.GID_RID;
			RID = b.RID;
			GID_OID = b.GID_OID;
			OID = b.OID;
			TYPE = b.TYPE;
			DATE_START = b.DATE_START;
			DATE_END = b.DATE_END;
			DEL_STAT = b.DEL_STAT;
			LM_OPER_ID = b.LM_OPER_ID;
			LM_DATE = b.LM_DATE;
		}

		/// <summary>
		/// Leaves LM_OPER_ID and LM_DATE unchanged.
		/// </summary>
		public void Set(int GID, int BID, int GID_RID, int RID, int GID_OID, int OID, DateTime DATE_START, DateTime DATE_END, string TYPE, string DEL_STAT)
		{
			this.GID = GID;
			this.BID = BID;
			this.GID_RID = GID_RID;
			this.RID = RID;
			this.GID_OID = GID_OID;
			this.OID = OID;
			this.DATE_START = DATE_START;
			this.DATE_END = DATE_END;
			this.TYPE = TYPE;
			this.DEL_STAT = DEL_STAT;
		}

		public string GetUsername()
		{
			return GARROLIA_User.GetUserName(GID_OID, OID);
		}
		
		public string GetResourceName()
		{
			return GARROLIA_Resource.GetName(GID_RID, RID);
		}

		/// <summary>
		/// An equal start and end passes. GID and BID are not checked, because Save defaults GID
		/// and uses BID to choose between insert and update.
		/// </summary>
		public bool IsValid()
		{
			bool ret = true;

			if(DATE_START > DATE_END) ret = false;
			if(GID_RID <= 0) ret = false;
			if(RID <= 0) ret = false;
			if(GID_OID <= 0) ret = false;
			if(OID <= 0) ret = false;

			return ret;
		}

		/// <summary>
		/// Returns false only when IsValid fails; otherwise the row is written and true is
		/// returned.
		/// </summary>
		public bool Save(GARROLIA_User user)  // user is an user doing the booking
		{
			bool ret = false;
			if(IsValid())
				{
				GARROLIA_Booking bk = null;
				// BID of zero or less means insert; the stored procedure's returned id is copied
				// into BID only in that case.
				bool AddNew = BID <= 0;

				if(GID <= 0) GID = GS.SYSGID;
				// The stored copy is read before the write so the log can compare old values with
				// new ones.
				if(!AddNew) bk = Get(GID, BID);

				int out_BID = DAL.P_TBL_BOOKING_ADDMOD(GID, BID, GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE, user.GID, user.OID, DEL_STAT);
				if(AddNew)
					BID = out_BID;

				// For an insert bk is null, so the AOL infers Create; for an update it infers
				// Modify with a property diff.
				if(GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(bk), GetOverview(this), user);

				ret = true;
				}

			return ret;
		}


		public static void DeleteExpiredBookings()
		{
			DAL.P_TBL_BOOKING_DELETE_EXPIRED();
		}
		
		public static GARROLIA_BookingList GetList(Common.GetBookingListParams Params)
		{
			return GetList(Params.RowCnt, Params.PageIndex, Params.GID_RID, Params.RID, Params.GID_OID, Params.OID, Params.DATE_START, Params.DATE_END, Params.TYPE, Params.DelStat);
		}

		/// <summary>
		/// TotalRowCnt is taken from the first row only. An empty result leaves it 0 and the list
		/// empty.
		/// </summary>
		public static GARROLIA_BookingList GetList(int ROWCNT, int PAGEINDEX, int? GID_RID, int? RID, int? GID_OID, int? OID, DateTime? DATE_START, DateTime? DATE_END, string TYPE, string DEL_STAT)
		{
			GARROLIA_BookingList blist = new GARROLIA_BookingList();

			var q = DAL.P_WEB_BOOKING_GETALL(ROWCNT, PAGEINDEX, GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE, DEL_STAT);
			if(q.Count > 0)
				{
				if(q[0].TOTALROWCNT.HasValue)
					blist.TotalRowCnt = q[0].TOTALROWCNT.Value;
				
				foreach(P_WEB_BOOKING_GETALLResult b in q)
					blist.Bookings.Add(new GARROLIA_Booking(b));
				}

			return blist;
		}

		/// <summary>
		/// Logs this object's current field values, which may differ from the stored row.
		/// </summary>
		public void Delete(GARROLIA_User user)
		{
			DAL.P_TBL_BOOKING_DELETE(GID, BID, user.GID, user.OID);
			if(GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(this), AOL_Operation_Type.Delete, user);
		}

		public static void Delete(int GID, int BID, GARROLIA_User user)
		{
			// Reads the row before deleting it so the log can describe it. If nothing is found,
			// GetOverview(null) returns an overview with no id or properties.
			GARROLIA_Booking bk = Get(GID, BID);
			DAL.P_TBL_BOOKING_DELETE(GID, BID, user.GID, user.OID);
			if(GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(bk), AOL_Operation_Type.Delete, user);
		}

		public static GARROLIA_Booking Get(int GID, int BID)
		{
			GARROLIA_Booking ret = null;
			
			var a = DAL.P_TBL_BOOKING_GET(GID, BID);
			if(a != null)
				ret = new GARROLIA_Booking
				{
					GID = a.GID,
					BID = a.BID,
					GID_RID = a.GID_RID,
					RID = a.RID,
					GID_OID = a.GID_OID,
					OID = a.OID,
					DATE_START = a.DATE_START,
					DATE_END = a.DATE_END,
					TYPE = a.TYPE,
					LM_OPER_ID = a.LM_OPER_ID,
					LM_DATE = a.LM_DATE,
					DEL_STAT = a.DEL_STAT
				};

			return ret;
		}

		public static GARROLIA_Booking CreateNew()
		{
			// BID -1 makes Save insert. The zero ids fail IsValid until they are set. The default
			// window is one hour from now.
			return new GARROLIA_Booking
			{
				GID = DAL.SYSGID,
				BID = -1,
				GID_RID = 0,
				RID = 0,
				GID_OID = 0,
				OID = 0,
				DATE_START = DateTime.Now,
				DATE_END = DateTime.Now.AddHours(1),
				TYPE = "BOOK",
				LM_OPER_ID = 0,
				DEL_STAT = "A",
			};
		}

		/// <summary>
		/// Properties are keyed by display name, which GetDiffFromOViews uses to match old and new
		/// values. The user and resource names are looked up on each call.
		/// </summary>
		public static GARROLIA_Obj_Overview GetOverview(GARROLIA_Booking booking)
		{
			GARROLIA_Obj_Overview oview = new GARROLIA_Obj_Overview();
			oview.ObjType = GARROLIA_Object_Type.Booking;
			if(booking != null)
				{
				if(booking.TYPE == "LOCK")
					oview.ObjType = GARROLIA_Object_Type.Lockup;
				oview.GID = booking.GID;
				oview.ID = booking.BID;
				oview.NAME = "";
				oview.DEL_STAT = booking.DEL_STAT;
				oview.Props.Add(new GARROLIA_Prop_Desc("User", GARROLIA_User.GetUserName(booking.GID_OID, booking.OID), ""));
				oview.Props.Add(new GARROLIA_Prop_Desc("Key/Box", GARROLIA_Resource.GetName(booking.GID_RID, booking.RID), ""));
				oview.Props.Add(new GARROLIA_Prop_Desc("Date start", CU.GetLongDateTimeStr(booking.DATE_START), ""));
				oview.Props.Add(new GARROLIA_Prop_Desc("Date end", CU.GetLongDateTimeStr(booking.DATE_END), ""));
				}

			return oview;
		}

	}

    /// <summary>
    /// TotalRowCnt comes from the first result row, while Bookings holds only the rows returned for
    /// the requested page.
    /// </summary>
    public class GARROLIA_BookingList
    {
        public int TotalRowCnt { get; set; }
        public List<GARROLIA_Booking> Bookings { get; set; }

        public GARROLIA_BookingList()
        {
            Bookings = new List<GARROLIA_Booking>();
        }
    }

}
