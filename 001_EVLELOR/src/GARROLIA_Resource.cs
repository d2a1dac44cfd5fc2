using System;
using System.Reflection;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A resource: a key, a box or a right (TYPE, GARROLIA_Resource_Type), with the booking, lockup
    /// and time-restriction state the login marks on it for the logged-in access code.
    /// </summary>
    public class GARROLIA_Resource
    {
        public int GID;
        public int RID;
        public int? GID_TID;
        public int? TID;
        public int TYPE;
        public string NAME = "";
        public string DESCRIPTION = "";
        public string MASK = "";
        public string L_CODE = "";
        public int? L_BID;
        public int? L_VBA;
        public int? L_CHN;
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
                    f.SetValue(this, v);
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
    }
}
