using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>One entry of a vehicle's log: a vehicle taken (VLT_TAKEN) or returned (VLT_RETURN).</summary>
    public partial class GARROLIA_Vehicle_Log
    {
        public P_TBL_VEHICLE_LOG_GETALL_PARAMSResult Row;

        public GARROLIA_Vehicle_Log(P_TBL_VEHICLE_LOG_GETALL_PARAMSResult Row)
        {
            this.Row = Row;
        }

        public static List<GARROLIA_Vehicle_Log> GetListByParams(int? GID, long? LOG_NUM_FROM, long? LOG_NUM_TO, int? LB_GID, long? LB_LOG_NUM, VLT? LOG_TYP,
            DateTime? DATE_UTC_FROM, DateTime? DATE_UTC_TO, DateTime? DATE_LOCAL_FROM, DateTime? DATE_LOCAL_TO, int? GID_VID, int? VID, int? GID_OID, int? OID,
            int? GID_CID, int? CID, int? ODO, int? FUEL, int? PPLACE_GID, int? PPLACE_PID, int? DAMAGE, int? CLEAN_REQ, string MASK, string DESCRIPTION,
            int? LM_OPER_GID, int? LM_OPER_ID, string DEL_STAT)
        {
            return DAL.P_TBL_VEHICLE_LOG_GETALL_PARAMS(GID, LOG_NUM_FROM, LOG_NUM_TO, LB_GID, LB_LOG_NUM, LOG_TYP == null ? null : LOG_TYP.ToString(),
                DATE_UTC_FROM, DATE_UTC_TO, DATE_LOCAL_FROM, DATE_LOCAL_TO, GID_VID, VID, GID_OID, OID, GID_CID, CID, ODO, FUEL, PPLACE_GID, PPLACE_PID,
                DAMAGE, CLEAN_REQ, MASK, DESCRIPTION, LM_OPER_GID, LM_OPER_ID, DEL_STAT)
                .Select(r => new GARROLIA_Vehicle_Log(r)).ToList();
        }

        /// <summary>A log stays editable while it is active and its odometer, fuel or park place is still missing.</summary>
        public bool IsEditable()
        {
            return Row.DEL_STAT == "A" && (Row.ODO == null || Row.FUEL == null || Row.PPLACE_PID == null);
        }
    }
}
