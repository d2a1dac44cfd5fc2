using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A vehicle log entry as the terminal's vehicle log pages show it: listed a page at a time
    /// (P_WEB_VEHICLE_LOG_GETALL), completed (odometer, fuel, park place, damage, cleaning) and saved.
    /// </summary>
    public partial class GARROLIA_Vehicle_Log
    {
        public int GID { get { return Row.GID; } set { Row.GID = value; } }
        public long LOG_NUM { get { return Row.LOG_NUM; } set { Row.LOG_NUM = value; } }
        public string LOG_TYP { get { return Row.LOG_TYP; } set { Row.LOG_TYP = value; } }
        public DateTime DATE_LOCAL { get { return Row.DATE_LOCAL; } set { Row.DATE_LOCAL = value; } }
        public int GID_VID { get { return Row.GID_VID; } set { Row.GID_VID = value; } }
        public int VID { get { return Row.VID; } set { Row.VID = value; } }
        public int? GID_OID { get { return Row.GID_OID; } set { Row.GID_OID = value; } }
        public int? OID { get { return Row.OID; } set { Row.OID = value; } }
        public int ODO { get { return Row.ODO ?? 0; } set { Row.ODO = value; } }
        public int FUEL { get { return Row.FUEL ?? 0; } set { Row.FUEL = value; } }
        public int PPLACE_GID { get { return Row.PPLACE_GID ?? 0; } set { Row.PPLACE_GID = value; } }
        public int PPLACE_PID { get { return Row.PPLACE_PID ?? 0; } set { Row.PPLACE_PID = value; } }
        public string PPLACE_NAME { get { return Row.PPLACE_NAME ?? ""; } set { Row.PPLACE_NAME = value; } }
        public int DAMAGE { get { return Row.DAMAGE ?? 0; } set { Row.DAMAGE = value; } }
        public int CLEAN_REQ { get { return Row.CLEAN_REQ ?? 0; } set { Row.CLEAN_REQ = value; } }
        public string DESCRIPTION { get { return Row.DESCRIPTION ?? ""; } set { Row.DESCRIPTION = value; } }
        public string DEL_STAT { get { return Row.DEL_STAT; } set { Row.DEL_STAT = value; } }
        public string VEHICLE_NAME { get { return Row.VEHICLE_NAME ?? ""; } }
        public string OWNER_NAME { get { return Row.OWNER_NAME ?? ""; } }

        /// <summary>The entry type (taken / returned) in the language of the terminal.</summary>
        public string LOG_TYPE_NAME
        {
            get { return String.IsNullOrEmpty(LOG_TYP) ? "" : STRES.Get(LOG_TYP, GS.AktLanguage); }
        }

        /// <summary>One page of the active vehicle log, newest first unless ORDER_COLUMN says otherwise.</summary>
        public static GARROLIA_VehicleLogList GetList(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string DEL_STAT)
        {
            GARROLIA_VehicleLogList list = new GARROLIA_VehicleLogList();
            var q = DAL.P_WEB_VEHICLE_LOG_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, DEL_STAT);
            if (q.Count > 0)
            {
                list.TotalRowCnt = q[0].TOTALROWCNT ?? q.Count;
                list.Logs.AddRange(q.Select(r => new GARROLIA_Vehicle_Log(RowCopy.To<P_TBL_VEHICLE_LOG_GETALL_PARAMSResult>(r))));
            }
            return list;
        }

        /// <summary>Writes the entry (a new one gets its LOG_NUM).</summary>
        public void Save(GARROLIA_User user)
        {
            LOG_NUM = DAL.P_TBL_VEHICLE_LOG_ADDMOD(GID, LOG_NUM, Row.LB_GID, Row.LB_LOG_NUM, LOG_TYP, Row.DATE_UTC == DateTime.MinValue ? (DateTime?)null : Row.DATE_UTC,
                DATE_LOCAL == DateTime.MinValue ? (DateTime?)null : DATE_LOCAL, GID_VID, VID, GID_OID, OID, Row.GID_CID, Row.CID, ODO, FUEL, PPLACE_GID, PPLACE_PID,
                DAMAGE, CLEAN_REQ, Row.MASK ?? "", DESCRIPTION, user.GID, user.OID, DEL_STAT);
        }

        /// <summary>Type, date, vehicle, user, odometer, fuel, park place and state of the entry; one line each.</summary>
        public string GetInfo(string Lang)
        {
            string LBR = Environment.NewLine;
            string s = LOG_TYPE_NAME + LBR + STRES.Get(Resid.Date, Lang) + ": " + CU.GetLongDateTimeStr(DATE_LOCAL);
            s += LBR + STRES.Get(Resid.Vehicle, Lang) + ": " + VEHICLE_NAME;
            if (OWNER_NAME != "") s += LBR + STRES.Get(Resid.Owner, Lang) + ": " + OWNER_NAME;
            if (Row.ODO != null) s += LBR + STRES.Get(Resid.ODO, Lang) + ": " + ODO.ToString();
            if (Row.FUEL != null) s += LBR + STRES.Get(Resid.Fuel, Lang) + ": " + FUEL.ToString() + " %";
            if (PPLACE_NAME != "") s += LBR + STRES.Get(Resid.ParkPlace, Lang) + ": " + PPLACE_NAME;
            if (DAMAGE != 0) s += LBR + STRES.Get(Resid.Damage, Lang);
            if (CLEAN_REQ != 0) s += LBR + STRES.Get(Resid.CleanReq, Lang);
            if (DESCRIPTION != "") s += LBR + STRES.Get(Resid.Description, Lang) + ": " + DESCRIPTION;
            return s;
        }
    }

    public class GARROLIA_VehicleLogList
    {
        public int TotalRowCnt { get; set; }
        public List<GARROLIA_Vehicle_Log> Logs { get; set; } = new List<GARROLIA_Vehicle_Log>();
    }
}
