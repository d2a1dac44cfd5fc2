/*
 * Wraps database stored procedures for vehicles, parking places, vehicle logs, logged users and
 * terminal data as static calls on the shared DAL class. Every method except the open-channel
 * count opens its own MainDCDataContext on ConnectionString, forwards its arguments to the
 * matching generated procedure method in the same order, and disposes the context before
 * returning. Row-returning procedures are read completely inside the using block, with ToList or
 * FirstOrDefault, so callers hold plain objects that stay readable after the connection is gone.
 * Integer-returning methods pass the procedure's return value straight back. Nothing is cached
 * between calls; the only shared values read are ConnectionString and SP_EncStr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public static partial class DAL
    {
        /// <summary>
        /// ToList runs the query while the context is still open; returning the deferred result
        /// instead would leave the caller enumerating a result tied to a disposed context. Every
        /// nullable argument, including nulls, reaches the procedure as given.
        /// </summary>
        public static List<P_TBL_PARK_PLACE_GETALL_PARAMSResult> P_TBL_PARK_PLACE_GETALL_PARAMS(int? GID, int? PID, string NAME, string MASK, int? LM_OPER_GID, int? LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_PARK_PLACE_GETALL_PARAMS(GID, PID, NAME, MASK, LM_OPER_GID, LM_OPER_ID, DEL_STAT).ToList();
        }

        /// <summary>
        /// FirstOrDefault returns null when the procedure yields no row for this GID and VID pair,
        /// and keeps only the first row if it yields several, so callers must check for null.
        /// </summary>
        public static P_TBL_VEHICLE_GETResult P_TBL_VEHICLE_GET(int GID, int VID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_GET(GID, VID).FirstOrDefault();
        }

        /// <summary>
        /// The integer result is the procedure's return value, passed through untouched. Only the
        /// three dates may be null; every numeric field must be supplied, so a caller with no value
        /// has to choose one explicitly.
        /// </summary>
        public static int P_TBL_VEHICLE_ADDMOD(int GID, int VID, int RES_GID, int RES_ID, int TYPE, string NAME, string PLATE_NUMBER, string BRAND, string MODEL, string DESCRIPTION, int ODO, int FUEL_TYPE, int FUEL, int PPLACE_GID, int PPLACE_PID, DateTime? LAST_USE_DATE, int SERV_INT_DAYS, int SERV_INT_DIST, DateTime? LAST_SERV_DATE, int LAST_SERV_DIST, DateTime? MOT_EXP_DATE, int DAMAGE, int CLEAN_REQ, string MASK, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_ADDMOD(GID, VID, RES_GID, RES_ID, TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, DESCRIPTION, ODO, FUEL_TYPE, FUEL, PPLACE_GID, PPLACE_PID, LAST_USE_DATE, SERV_INT_DAYS, SERV_INT_DIST, LAST_SERV_DATE, LAST_SERV_DIST, MOT_EXP_DATE, DAMAGE, CLEAN_REQ, MASK, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
        }

        /// <summary>
        /// This is the nullable counterpart of the add/modify parameter list, minus descriptive and
        /// service fields. The whole result is buffered into a list, so a large match set is loaded
        /// into memory at once.
        /// </summary>
        public static List<P_TBL_VEHICLE_GETALL_PARAMSResult> P_TBL_VEHICLE_GETALL_PARAMS(int? GID, int? VID, int? RES_GID, int? RES_ID, int? TYPE, string NAME, string PLATE_NUMBER, string BRAND, string MODEL, int? FUEL_TYPE, int? PPLACE_GID, int? PPLACE_PID, int? DAMAGE, int? CLEAN_REQ, string MASK, int? LM_OPER_GID, int? LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_GETALL_PARAMS(GID, VID, RES_GID, RES_ID, TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, FUEL_TYPE, PPLACE_GID, PPLACE_PID, DAMAGE, CLEAN_REQ, MASK, LM_OPER_GID, LM_OPER_ID, DEL_STAT).ToList();
        }

        /// <summary>
        /// Takes no arguments and returns the procedure's integer result unchanged; which rows it
        /// removes is decided entirely inside the procedure.
        /// </summary>
        public static int P_TBL_DB_EVENT_DELETE()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_DB_EVENT_DELETE();
        }

        /// <summary>
        /// The log key is the GID plus a long LOG_NUM, and LB_GID with LB_LOG_NUM form a second key
        /// of the same shape. The key fields, dates and owner/card/vehicle identifiers may be null,
        /// while ODO, FUEL, place, damage and cleaning values are required.
        /// </summary>
        public static int P_TBL_VEHICLE_LOG_ADDMOD(int? GID, long? LOG_NUM, int? LB_GID, long? LB_LOG_NUM, string LOG_TYP, DateTime? DATE_UTC, DateTime? DATE_LOCAL, int? GID_VID, int? VID, int? GID_OID, int? OID, int? GID_CID, int? CID, int ODO, int FUEL, int PPLACE_GID, int PPLACE_PID, int DAMAGE, int CLEAN_REQ, string MASK, string DESCRIPTION, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_LOG_ADDMOD(GID, LOG_NUM, LB_GID, LB_LOG_NUM, LOG_TYP, DATE_UTC, DATE_LOCAL, GID_VID, VID, GID_OID, OID, GID_CID, CID, ODO, FUEL, PPLACE_GID, PPLACE_PID, DAMAGE, CLEAN_REQ, MASK, DESCRIPTION, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
        }

        /// <summary>
        /// The key pairs an int GID with a long LOG_NUM, matching the widths used when logs are
        /// added; the result is null when no log matches.
        /// </summary>
        public static P_TBL_VEHICLE_LOG_GETResult P_TBL_VEHICLE_LOG_GET(int GID, long LOG_NUM)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_LOG_GET(GID, LOG_NUM).FirstOrDefault();
        }

        /// <summary>
        /// Log numbers and both UTC and local dates arrive as FROM/TO pairs, and each bound is
        /// forwarded separately, so either one may be null independently.
        /// </summary>
        public static List<P_TBL_VEHICLE_LOG_GETALL_PARAMSResult> P_TBL_VEHICLE_LOG_GETALL_PARAMS(int? GID, long? LOG_NUM_FROM, long? LOG_NUM_TO, int? LB_GID, long? LB_LOG_NUM, string LOG_TYP, DateTime? DATE_UTC_FROM, DateTime? DATE_UTC_TO, DateTime? DATE_LOCAL_FROM, DateTime? DATE_LOCAL_TO, int? GID_VID, int? VID, int? GID_OID, int? OID, int? GID_CID, int? CID, int? ODO, int? FUEL, int? PPLACE_GID, int? PPLACE_PID, int? DAMAGE, int? CLEAN_REQ, string MASK, string DESCRIPTION, int? LM_OPER_GID, int? LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_VEHICLE_LOG_GETALL_PARAMS(GID, LOG_NUM_FROM, LOG_NUM_TO, LB_GID, LB_LOG_NUM, LOG_TYP, DATE_UTC_FROM, DATE_UTC_TO, DATE_LOCAL_FROM, DATE_LOCAL_TO, GID_VID, VID, GID_OID, OID, GID_CID, CID, ODO, FUEL, PPLACE_GID, PPLACE_PID, DAMAGE, CLEAN_REQ, MASK, DESCRIPTION, LM_OPER_GID, LM_OPER_ID, DEL_STAT).ToList();
        }

        /// <summary>
        /// Returns every row the procedure yields for the given logon type and deletion status,
        /// buffered into a list.
        /// </summary>
        public static List<P_TBL_LOGGED_USER_GETALLResult> P_TBL_LOGGED_USER_GETALL(int? LOGON_TYPE, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TBL_LOGGED_USER_GETALL(LOGON_TYPE, DEL_STAT).ToList();
        }

        public static List<P_TRM_AC_WITH_OWNERS_GETALLResult> P_TRM_AC_WITH_OWNERS_GETALL(string DEL_STAT, string SEARCH_STR)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_AC_WITH_OWNERS_GETALL(DEL_STAT, SEARCH_STR).ToList();
        }

        /// <summary>
        /// LOADTYPE is the only input; the string is forwarded without checks.
        /// </summary>
        public static List<P_TRM_ALLDEVSTS_GETALLResult> P_TRM_ALLDEVSTS_GETALL(string LOADTYPE)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_ALLDEVSTS_GETALL(LOADTYPE).ToList();
        }

        public static List<P_TRM_BOOKING_GETALL_BY_TSResult> P_TRM_BOOKING_GETALL_BY_TS(int? GID_OID, int? OID, int? GID_RID, int? RID, DateTime? DATE, string TYPE, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_BOOKING_GETALL_BY_TS(GID_OID, OID, GID_RID, RID, DATE, TYPE, DEL_STAT).ToList();
        }

        /// <summary>
        /// MINUTES is passed unchecked, so zero or negative values reach the procedure as they are;
        /// the return value is the procedure's integer result.
        /// </summary>
        public static int P_TRM_BOOKING_DELETE_IF_KEY_NOT_PICKEDUP(int MINUTES)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_BOOKING_DELETE_IF_KEY_NOT_PICKEDUP(MINUTES);
        }

        /// <summary>
        /// This and the following parameterless maintenance calls (key creation, box position and
        /// type checks, event recalculation) each run one procedure in its own short-lived context
        /// and return its integer result.
        /// </summary>
        public static int P_TRM_CFG_CREATE_BOXES_FROM_ALLDEVSTS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CFG_CREATE_BOXES_FROM_ALLDEVSTS();
        }

        public static int P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS();
        }

        /// <summary>
        /// SP_EncStr is appended as a third procedure argument, so callers supply only the code
        /// type and the code itself.
        /// </summary>
        public static List<P_TRM_CHECK_ACCESS_CODE_EXISTSResult> P_TRM_CHECK_ACCESS_CODE_EXISTS(int CODE_TYPE, string CODE)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CHECK_ACCESS_CODE_EXISTS(CODE_TYPE, CODE, SP_EncStr).ToList();
        }

        public static int P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS();
        }

        public static int P_TRM_CHECK_BOXES_TYPE()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CHECK_BOXES_TYPE();
        }

        /// <summary>
        /// Every command field except the two dates is required; the integer result is the
        /// procedure's return value.
        /// </summary>
        public static int P_TRM_CMD_ADD(int CMD_TYP, int VBA, int CHN, int DCT, int BIT, int VALUE_I, string VALUE_S, DateTime? CMDDATE, DateTime? DATE, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_CMD_ADD(CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, CMDDATE, DATE, LM_OPER_GID, LM_OPER_ID);
        }

        /// <summary>
        /// Unlike the other access-code lookups, the caller passes the ENC_PASSWD argument
        /// explicitly instead of the method supplying SP_EncStr.
        /// </summary>
        public static P_TRM_GET_ACCESS_BY_CODEResult P_TRM_GET_ACCESS_BY_CODE(string CODE, int CODE_TYPE, string ENC_PASSWD)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_ACCESS_BY_CODE(CODE, CODE_TYPE, ENC_PASSWD).FirstOrDefault();
        }

        /// <summary>
        /// Yields the first owner row for the resource, or null when the procedure returns none.
        /// </summary>
        public static P_TRM_GET_ACT_OWNER_FOR_RESOURCEResult P_TRM_GET_ACT_OWNER_FOR_RESOURCE(int GID_RID, int RID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_ACT_OWNER_FOR_RESOURCE(GID_RID, RID).FirstOrDefault();
        }

        public static List<P_TRM_GET_ERRORSResult> P_TRM_GET_ERRORS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_ERRORS().ToList();
        }

        public static List<P_TRM_GET_OPEN_CHANNELSResult> P_TRM_GET_OPEN_CHANNELS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_OPEN_CHANNELS().ToList();
        }

        /// <summary>
        /// Calls the list method and counts its rows, so the full channel list is fetched and
        /// discarded just to get its size; three open channels returned give 3.
        /// </summary>
        public static int P_TRM_GET_OPEN_CHANNELS_CNT()
        {
            return P_TRM_GET_OPEN_CHANNELS().Count();
        }

        /// <summary>
        /// Adds SP_EncStr as the trailing argument, the same way the code-existence check does.
        /// </summary>
        public static List<P_TRM_GET_OWNER_ACCESS_CODEResult> P_TRM_GET_OWNER_ACCESS_CODE(int GID, int OID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_OWNER_ACCESS_CODE(GID, OID, SP_EncStr).ToList();
        }

        public static P_TRM_GET_OWNER_BY_ACResult P_TRM_GET_OWNER_BY_AC(int GID_CID, int CID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_OWNER_BY_AC(GID_CID, CID).FirstOrDefault();
        }

        /// <summary>
        /// Reverse lookup from code to owner; SP_EncStr is again supplied here, and null comes back
        /// when no owner row is found.
        /// </summary>
        public static P_TRM_GET_OWNER_OF_ACCESS_CODEResult P_TRM_GET_OWNER_OF_ACCESS_CODE(string CODE, int CODE_TYPE)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_OWNER_OF_ACCESS_CODE(CODE, CODE_TYPE, SP_EncStr).FirstOrDefault();
        }

        /// <summary>
        /// Only the first row is kept, so any further rows the procedure returns are dropped.
        /// </summary>
        public static P_TRM_GET_OWNERLISTXMLResult P_TRM_GET_OWNERLISTXML(string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_OWNERLISTXML(DEL_STAT).FirstOrDefault();
        }

        /// <summary>
        /// DATE is required here, unlike the nullable dates elsewhere; the single-row result is
        /// null when nothing is returned.
        /// </summary>
        public static P_TRM_GET_TIMEFORB_RESOURCESResult P_TRM_GET_TIMEFORB_RESOURCES(int GID_RID, int RID, DateTime DATE, int ACTION)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_TIMEFORB_RESOURCES(GID_RID, RID, DATE, ACTION).FirstOrDefault();
        }

        /// <summary>
        /// List form of the previous lookup, keyed by owner instead of resource, with the same
        /// required DATE and ACTION.
        /// </summary>
        public static List<P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNERResult> P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER(int GID_OID, int OID, DateTime DATE, int ACTION)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER(GID_OID, OID, DATE, ACTION).ToList();
        }

        public static List<P_TRM_GET_USED_RESOURCESResult> P_TRM_GET_USED_RESOURCES(int GID_OID, int OID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_USED_RESOURCES(GID_OID, OID).ToList();
        }

        public static List<P_TRM_GET_WARNINGSResult> P_TRM_GET_WARNINGS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_GET_WARNINGS().ToList();
        }

        /// <summary>
        /// The operator and card identifiers are required, while the resource pair may be null, for
        /// a logout not tied to a resource.
        /// </summary>
        public static int P_TRM_OPERATOR_LOGOUT(int O_GID, int OID, int C_GID, int CID, int? R_GID, int? RID, string TYPE)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_OPERATOR_LOGOUT(O_GID, OID, C_GID, CID, R_GID, RID, TYPE);
        }

        /// <summary>
        /// The LM_OPER pair accompanies the delete as it does the add/modify calls; the integer
        /// result is the procedure's return value.
        /// </summary>
        public static int P_TRM_OWNER_DELETE(int GID, int OID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_OWNER_DELETE(GID, OID, LM_OPER_GID, LM_OPER_ID);
        }

        /// <summary>
        /// FILTER and TYPE may be null; both are forwarded unchanged alongside the required
        /// resource key.
        /// </summary>
        public static List<P_TRM_OWNERS_GETALL_FOR_RESOURCESResult> P_TRM_OWNERS_GETALL_FOR_RESOURCES(int GID_RID, int RID, int? TYPE, string DEL_STAT, string FILTER)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_OWNERS_GETALL_FOR_RESOURCES(GID_RID, RID, TYPE, DEL_STAT, FILTER).ToList();
        }

        public static int P_TRM_RECALC_ALL_EVENTS()
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_RECALC_ALL_EVENTS();
        }

        public static P_TRM_RESOURCE_GET_INFOResult P_TRM_RESOURCE_GET_INFO(int GID, int RID)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_RESOURCE_GET_INFO(GID, RID).FirstOrDefault();
        }

        public static List<P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult> P_TRM_RESOURCE_GRP_GETALL_FOR_AC(int GID_CID, int CID, int RES_GRP_TYPE)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID_CID, CID, RES_GRP_TYPE).ToList();
        }

        /// <summary>
        /// The group key arrives as GID_RGID and RGID; the result is buffered into a list before
        /// the context closes.
        /// </summary>
        public static List<P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult> P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL(int GID_RGID, int RGID, string DEL_STAT)
        {
            using (MainDCDataContext dc = new MainDCDataContext(ConnectionString))
                return dc.P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL(GID_RGID, RGID, DEL_STAT).ToList();
        }
    }
}
