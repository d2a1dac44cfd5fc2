using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A resource: a key, a box or a right (TYPE, GARROLIA_Resource_Type), with the booking, lockup
    /// and time-restriction state the login marks on it for the logged-in access code.
    /// </summary>
    public partial class GARROLIA_Resource
    {
        public int GID;
        public int RID;
        public int? GID_TID;
        public int? TID;
        public GARROLIA_Resource_Type TYPE;
        public string NAME = "";
        public string DESCRIPTION = "";
        public string MASK = "";
        public string L_CODE = "";
        public int? L_BID;
        public int L_VBA;
        public int L_CHN;
        public int? L_DCT;
        public int? L_BIT;
        public int WEIGHT_VALID;
        public int WEIGHT_DIFF_LIMIT;
        public int VALUE_STORAGE;
        public int DOUBLE_IDENT;
        public int INSIDE_KEY;
        public int SCALE;
        public int USB_CHARGER;
        public string DEL_STAT = "A";

        public bool Booked;
        public bool BookedForCurrentUser;
        public bool BookingAlert;
        public int Booked_For_GID_OID;
        public int Booked_For_OID;
        public DateTime? BookingStart;
        public DateTime? BookingEnd;
        public bool LockedUp;
        public int TRestAction;
        public string TRestName = "";

        public GARROLIA_Resource()
        {
        }

        /// <summary>Takes the columns of any resource row (P_TBL_RESOURCE_GET, P_WEB_RESOURCES_GETALL, ...) by name.</summary>
        public GARROLIA_Resource(object Row)
        {
            foreach (PropertyInfo p in Row.GetType().GetProperties())
            {
                FieldInfo f = typeof(GARROLIA_Resource).GetField(p.Name);
                if (f == null || !p.CanRead) continue;
                object v = p.GetValue(Row, null);
                if (v != null || Nullable.GetUnderlyingType(f.FieldType) != null)
                {
                    f.SetValue(this, v != null && f.FieldType.IsEnum ? Enum.ToObject(f.FieldType, v) : v);
                }
            }
        }

        public static GARROLIA_Resource Get(int GID, int RID, string DelStat)
        {
            var r = DAL.P_TBL_RESOURCE_GET(GID, RID);
            if (r == null || (!String.IsNullOrEmpty(DelStat) && r.DEL_STAT != DelStat))
            {
                return null;
            }
            return new GARROLIA_Resource(r);
        }

        public static GARROLIA_Resource GetByRFID(string RFID, string DelStat)
        {
            if (String.IsNullOrEmpty(RFID)) return null;
            var r = DAL.P_TBL_RESOURCE_GET_BY_L_CODE(RFID, null, DelStat);
            return r == null ? null : new GARROLIA_Resource(r);
        }

        public static string GetName(int GID, int RID)
        {
            var r = Get(GID, RID, null);
            return r == null ? "" : r.NAME;
        }

        /// <summary>One page of resources (P_WEB_RESOURCES_GETALL) with the total row count of the search.</summary>
        public static GARROLIA_ResourceList GetList(int? GID, int? RID, int ROWCNT, int PAGEINDEX, string SEARCH_STR = "", string RES_TYPES = "2,3", int? GID_OID = null, int? OID = null, int? VALUE_STORAGE = null, int? DOUBLE_IDENT = null, int? INSIDE_KEY = null, int? SCALE = null, int? USB_CHARGER = null, string DEL_STAT = "A")
        {
            GARROLIA_ResourceList rlist = new GARROLIA_ResourceList();

            var q = DAL.P_WEB_RESOURCES_GETALL(GID, RID, ROWCNT, PAGEINDEX, SEARCH_STR, RES_TYPES, GID_OID, OID, VALUE_STORAGE, DOUBLE_IDENT, INSIDE_KEY, SCALE, USB_CHARGER, DEL_STAT);
            if (q.Count > 0)
            {
                if (q[0].TOTALROWCNT.HasValue)
                    rlist.TotalRowCnt = q[0].TOTALROWCNT.Value;

                rlist.Resources.AddRange(q.Select(r => new GARROLIA_Resource(r)));
            }

            return rlist;
        }

        /// <summary>The system GID, read from PRG_PARAMS (row GID = 0, PROP1 = 'SYS_GID'); -1 while the row is missing.</summary>
        public static int GetSysId()
        {
            var prm = DAL.P_TBL_PRG_PARAMS_GET(0, null, "SYS_GID", null, null, null, null, null);
            return prm != null && prm.PROP3.HasValue ? prm.PROP3.Value : -1;
        }

        public int Save(GARROLIA_User user)
        {
            int NEW_RID = DAL.P_TBL_RESOURCE_ADDMOD(GID, RID, GID_TID, TID, (int)TYPE, NAME, DESCRIPTION, MASK, L_CODE, L_BID, L_VBA, L_CHN, L_DCT, L_BIT,
                WEIGHT_VALID, WEIGHT_DIFF_LIMIT, VALUE_STORAGE, DOUBLE_IDENT, INSIDE_KEY, SCALE, USB_CHARGER, user.GID, user.OID, DEL_STAT);
            if (RID <= 0)
            {
                RID = NEW_RID;
            }
            return NEW_RID;
        }
    }

    public class GARROLIA_ResourceList
    {
        public int TotalRowCnt { get; set; }
        public List<GARROLIA_Resource> Resources { get; set; }

        public GARROLIA_ResourceList()
        {
            Resources = new List<GARROLIA_Resource>();
        }
    }
}
