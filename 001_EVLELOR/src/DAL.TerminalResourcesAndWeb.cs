/*
 * Exposes static wrappers, all built on one pattern: open a new MainDCDataContext on the shared
 * ConnectionString, pass the caller's arguments to the context method of the same name, and return
 * its result. List-returning wrappers copy every row into a List before the context is disposed,
 * so callers get plain objects that stay usable after the call. Integer-returning wrappers hand
 * back the context's int unchanged. Wrappers share no state apart from ConnectionString and, for
 * one wrapper, SP_EncStr, so they can be called in any order. P_TRM_GET_LAST_USER_LOGIN_LOGNUM is
 * the one wrapper that calls another one and reshapes the result.
 */
namespace EVLELOR
{
    using EVLELOR.DataContexts;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Linq;

    public static partial class DAL
    {
        /// <summary>
        /// Each wrapper builds and disposes its own MainDCDataContext, so no connection, cached
        /// entity or open reader carries over from one call to the next.
        /// </summary>
        public static List<P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult> P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALL(int GID_RGID, int RGID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                // Plain int arguments are wrapped in int? because the context method takes
                // nullable parameters, so callers can never send null for them, while DEL_STAT is
                // passed as given, null included. ToList runs inside the using block so every row
                // is read before disposal; returning the lazy sequence would push the reading past
                // the point where the context is disposed.
                return context.P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALL(new int?(GID_RGID), new int?(RGID), DEL_STAT).ToList<P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult>();
            }
        }

        /// <summary>
        /// The int is returned exactly as the context gives it; this layer gives it no meaning and
        /// throws nothing of its own, so any failure comes up as an exception from the context
        /// call.
        /// </summary>
        public static int P_TRM_RESOURCE_GRP_RIGHTS_DELETE(int GID_RGID, int RGID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCE_GRP_RIGHTS_DELETE(new int?(GID_RGID), new int?(RGID), new int?(LM_OPER_GID), new int?(LM_OPER_ID));
            }
        }

        /// <summary>
        /// RES_TYPE is already nullable and goes through without wrapping, so here null can reach
        /// the context, unlike GID_RGID and RGID.
        /// </summary>
        public static List<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult> P_TRM_RESOURCE_GRP_RIGHTS_GETALL(int GID_RGID, int RGID, int? RES_TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(new int?(GID_RGID), new int?(RGID), RES_TYPE, DEL_STAT).ToList<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult>();
            }
        }

        /// <summary>
        /// All eight ints are positional, so the call must list them in the context method's
        /// parameter order; swapping two of the GID/ID pairs would still compile and would send the
        /// values to the wrong parameters.
        /// </summary>
        public static int P_TRM_RESOURCE_SAVE_FOR_AC(int GID_OID, int OID, int GID_CID, int CID, int GID_RID, int RID, int LM_OPER_GID, int LM_OPER_ID, string KEY_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCE_SAVE_FOR_AC(new int?(GID_OID), new int?(OID), new int?(GID_CID), new int?(CID), new int?(GID_RID), new int?(RID), new int?(LM_OPER_GID), new int?(LM_OPER_ID), KEY_STAT);
            }
        }

        /// <summary>
        /// L_CODE is sent without trimming or checking, so an empty string or null goes to the
        /// context as it is.
        /// </summary>
        public static int P_TRM_RESOURCES_CHANGE_L_CODE(int GID_RID, int RID, string L_CODE, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_CHANGE_L_CODE(new int?(GID_RID), new int?(RID), L_CODE, new int?(LM_OPER_GID), new int?(LM_OPER_ID));
            }
        }

        /// <summary>
        /// Same int-returning pattern as P_TRM_RESOURCE_GRP_RIGHTS_DELETE, keyed by GID_CID and CID
        /// together with the LM_OPER pair.
        /// </summary>
        public static int P_TRM_RESOURCES_DELETE_FOR_AC(int GID_CID, int CID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_DELETE_FOR_AC(new int?(GID_CID), new int?(CID), new int?(LM_OPER_GID), new int?(LM_OPER_ID));
            }
        }

        /// <summary>
        /// Both keys are required here; the _BY_RGTYPE variant below accepts null for each of them.
        /// </summary>
        public static List<P_TRM_RESOURCES_GETALL_FOR_ACResult> P_TRM_RESOURCES_GETALL_FOR_AC(int GID_CID, int CID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_GETALL_FOR_AC(new int?(GID_CID), new int?(CID)).ToList<P_TRM_RESOURCES_GETALL_FOR_ACResult>();
            }
        }

        /// <summary>
        /// All three filters are nullable and sent as given, so a null is not replaced by a default
        /// before the context receives it.
        /// </summary>
        public static List<P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult> P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE(int? GID_CID, int? CID, int? RG_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE(GID_CID, CID, RG_TYPE).ToList<P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult>();
            }
        }

        /// <summary>
        /// TYPES is one string; whatever list format it holds is read by the context method, and
        /// nothing is split or checked here.
        /// </summary>
        public static List<P_TRM_RESOURCES_GETALL_FOR_KMResult> P_TRM_RESOURCES_GETALL_FOR_KM(string TYPES, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_GETALL_FOR_KM(TYPES, DEL_STAT).ToList<P_TRM_RESOURCES_GETALL_FOR_KMResult>();
            }
        }

        public static List<P_TRM_RESOURCES_GETALL_FOR_OWNERResult> P_TRM_RESOURCES_GETALL_FOR_OWNER(int GID_OID, int OID, string RES_TYPES, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_GETALL_FOR_OWNER(new int?(GID_OID), new int?(OID), RES_TYPES, DEL_STAT).ToList<P_TRM_RESOURCES_GETALL_FOR_OWNERResult>();
            }
        }

        /// <summary>
        /// Takes no arguments and returns every row the context yields, in the context's order.
        /// </summary>
        public static List<P_TRM_RESOURCES_GETALL_FOR_REPLACEResult> P_TRM_RESOURCES_GETALL_FOR_REPLACE()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_GETALL_FOR_REPLACE().ToList<P_TRM_RESOURCES_GETALL_FOR_REPLACEResult>();
            }
        }

        /// <summary>
        /// Like P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE, both keys are nullable and sent unchanged.
        /// </summary>
        public static List<P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult> P_TRM_RESOURCES_STATUS_GETALL_FOR_AC(int? GID_CID, int? CID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_STATUS_GETALL_FOR_AC(GID_CID, CID).ToList<P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult>();
            }
        }

        public static List<P_TRM_RESOURCES_STATUS_GETALL_FOR_KMResult> P_TRM_RESOURCES_STATUS_GETALL_FOR_KM(string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCES_STATUS_GETALL_FOR_KM(DEL_STAT).ToList<P_TRM_RESOURCES_STATUS_GETALL_FOR_KMResult>();
            }
        }

        /// <summary>
        /// STATE gets no range check, so any int value, negative ones included, goes to the
        /// context.
        /// </summary>
        public static int P_TRM_SET_OWNER_RES_STATE_DS(int GID_RID, int RID, int STATE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_SET_OWNER_RES_STATE_DS(new int?(GID_RID), new int?(RID), new int?(STATE));
            }
        }

        /// <summary>
        /// STRUCT_TYPE and DEL_STAT are plain strings sent after the two wrapped ids.
        /// </summary>
        public static List<P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult> P_TRM_TIME_STRUCT_GETALL_FOR_TREST(int GID_TID, int TID, string STRUCT_TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_TIME_STRUCT_GETALL_FOR_TREST(new int?(GID_TID), new int?(TID), STRUCT_TYPE, DEL_STAT).ToList<P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult>();
            }
        }

        /// <summary>
        /// Has no input; the int the context call returns is passed back to the caller unchanged.
        /// </summary>
        public static int P_TRM_TRUNCATE_LOG()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_TRUNCATE_LOG();
            }
        }

        /// <summary>
        /// The owner and GID_CID/CID pairs and LOGON_TYPE are always sent as values, while GID_RID
        /// and RID may be null, so the resource pair is the only part a caller can leave empty.
        /// </summary>
        public static int P_TRM_USER_LOGIN(int GID_OID, int OID, int GID_CID, int CID, int? GID_RID, int? RID, int LOGON_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_USER_LOGIN(new int?(GID_OID), new int?(OID), new int?(GID_CID), new int?(CID), GID_RID, RID, new int?(LOGON_TYPE));
            }
        }

        /// <summary>
        /// Written with the fully qualified result type but otherwise the same
        /// open-call-copy-dispose pattern as the other list wrappers.
        /// </summary>
        public static List<EVLELOR.DataContexts.P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult> P_TRM_EDITABLE_OWNERS_WITH_AC_GETALL(int GID_CID, int CID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_EDITABLE_OWNERS_WITH_AC_GETALL(new int?(GID_CID), new int?(CID), DEL_STAT).ToList<EVLELOR.DataContexts.P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult>();
            }
        }

        /// <summary>
        /// Takes no filters and returns every row the context yields.
        /// </summary>
        public static List<P_TRM_DB_EVENT_GETALLResult> P_TRM_DB_EVENT_GETALL()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_DB_EVENT_GETALL().ToList<P_TRM_DB_EVENT_GETALLResult>();
            }
        }

        /// <summary>
        /// FirstOrDefault reads only the first row and drops any others; with no rows it returns
        /// null, and that null goes straight to the caller. It runs inside the using block, so the
        /// row is already read when the context is disposed.
        /// </summary>
        public static EVLELOR.DataContexts.P_TRM_GET_LAST_USER_LOGINResult P_TRM_GET_LAST_USER_LOGIN(int? GID, int GID_OID, int OID, int? LOGON_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_GET_LAST_USER_LOGIN(GID, new int?(GID_OID), new int?(OID), LOGON_TYPE).FirstOrDefault<EVLELOR.DataContexts.P_TRM_GET_LAST_USER_LOGINResult>();
            }
        }

        /// <summary>
        /// Reduces the last-login lookup to one number and uses -1 for no row, so callers can test
        /// a long instead of a null result object.
        /// </summary>
        public static long P_TRM_GET_LAST_USER_LOGIN_LOGNUM(int? GID, int GID_OID, int OID, int? LOGON_TYPE)
        {
            // -1 stays when nothing is found; for example, with no matching row the method returns
            // -1, and a row whose LOG_NUM is 42 returns 42.
            long num = -1L;
            EVLELOR.DataContexts.P_TRM_GET_LAST_USER_LOGINResult env = P_TRM_GET_LAST_USER_LOGIN(GID, GID_OID, OID, LOGON_TYPE);
            // The null check is needed because P_TRM_GET_LAST_USER_LOGIN returns null for an empty
            // result, and reading LOG_NUM on null would throw a NullReferenceException.
            if (env != null)
            {
                num = env.LOG_NUM;
            }
            return num;
        }

        /// <summary>
        /// ROWCNT and PAGEINDEX are wrapped as int? and the sort and search strings are sent
        /// untouched; there is no validation here, so the context method alone decides how an
        /// unknown ORDER_COLUMN, a DIR value or a page past the end is treated.
        /// </summary>
        public static List<P_WEB_AC_WITH_OWNERS_GETALLResult> P_WEB_AC_WITH_OWNERS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_AC_WITH_OWNERS_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR).ToList<P_WEB_AC_WITH_OWNERS_GETALLResult>();
            }
        }

        /// <summary>
        /// Of the thirteen arguments only ROWCNT and PAGEINDEX are wrapped; the object ids,
        /// operator ids and both ends of the date range are nullable and sent as given, so any of
        /// them can be left open.
        /// </summary>
        public static List<P_WEB_ADMIN_OPER_LOG_GETALLResult> P_WEB_ADMIN_OPER_LOG_GETALL(int ROWCNT, int PAGEINDEX, string OPER_TYPE, string OBJ_TYPE, string ORIGIN_TYPE, int? OBJ_GID, int? OBJ_ID, DateTime? DATE_START, DateTime? DATE_END, int? LM_OPER_GID, int? LM_OPER_ID, string SEARCH_STR, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_ADMIN_OPER_LOG_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), OPER_TYPE, OBJ_TYPE, ORIGIN_TYPE, OBJ_GID, OBJ_ID, DATE_START, DATE_END, LM_OPER_GID, LM_OPER_ID, SEARCH_STR, DEL_STAT).ToList<P_WEB_ADMIN_OPER_LOG_GETALLResult>();
            }
        }

        /// <summary>
        /// OrderColumn and Dir have different casing from the other paged wrappers but take the
        /// same positions, right after PAGEINDEX.
        /// </summary>
        public static List<P_WEB_GDPR_LOG_GETALLResult> P_WEB_GDPR_LOG_GETALL(int ROWCNT, int PAGEINDEX, string OrderColumn, string Dir, string SEARCH_STR, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_GDPR_LOG_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), OrderColumn, Dir, SEARCH_STR, DEL_STAT).ToList<P_WEB_GDPR_LOG_GETALLResult>();
            }
        }

        /// <summary>
        /// Same five paging and search arguments as P_WEB_AC_WITH_OWNERS_GETALL, in the same order.
        /// </summary>
        public static List<P_WEB_ALLDEVSTS_GETALLResult> P_WEB_ALLDEVSTS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_ALLDEVSTS_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR).ToList<P_WEB_ALLDEVSTS_GETALLResult>();
            }
        }

        /// <summary>
        /// Paging comes first, then the nullable resource and owner pairs and the date range; TYPE
        /// and DEL_STAT go last as plain strings.
        /// </summary>
        public static List<P_WEB_BOOKING_GETALLResult> P_WEB_BOOKING_GETALL(int ROWCNT, int PAGEINDEX, int? GID_RID, int? RID, int? GID_OID, int? OID, DateTime? DATE_START, DateTime? DATE_END, string TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_BOOKING_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE, DEL_STAT).ToList<P_WEB_BOOKING_GETALLResult>();
            }
        }

        /// <summary>
        /// Follows the five-argument paging and search order used by P_WEB_AC_WITH_OWNERS_GETALL.
        /// </summary>
        public static List<P_WEB_CABINET_STATUS_GETALLResult> P_WEB_CABINET_STATUS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_CABINET_STATUS_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR).ToList<P_WEB_CABINET_STATUS_GETALLResult>();
            }
        }

        /// <summary>
        /// Here the nullable owner and resource pairs come before ROWCNT and PAGEINDEX, so the
        /// argument order differs from the other paged wrappers; a caller written to their order
        /// would put ids in the wrong slots.
        /// </summary>
        public static List<P_WEB_HISTORYResult> P_WEB_HISTORY(int? GID_OID, int? OID, int? GID_RID, int? RID, int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string LANG)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_HISTORY(GID_OID, OID, GID_RID, RID, new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR, LANG).ToList<P_WEB_HISTORYResult>();
            }
        }

        /// <summary>
        /// RES_TYPES is added after SEARCH_STR as a sixth argument to the usual paging and search
        /// group.
        /// </summary>
        public static List<P_WEB_KEYRIGHTS_OWNERS_GETALLResult> P_WEB_KEYRIGHTS_OWNERS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string RES_TYPES)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_KEYRIGHTS_OWNERS_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR, RES_TYPES).ToList<P_WEB_KEYRIGHTS_OWNERS_GETALLResult>();
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns the bool into 1 for true and 0 for false before it is wrapped, so
        /// the context always gets a value for that flag and never null; the two dates may still be
        /// null.
        /// </summary>
        public static List<P_WEB_LOG_BIN_EXPORTResult> P_WEB_LOG_BIN_EXPORT(DateTime? DATE_START, DateTime? DATE_END, bool SEARCH_ARCHIV)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_LOG_BIN_EXPORT(DATE_START, DATE_END, new int?(Convert.ToInt32(SEARCH_ARCHIV))).ToList<P_WEB_LOG_BIN_EXPORTResult>();
            }
        }

        /// <summary>
        /// LANG is the sixth argument after the paging and search group, as in P_WEB_HISTORY.
        /// </summary>
        public static List<P_WEB_LOG_BIN_GETALLResult> P_WEB_LOG_BIN_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string LANG)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_LOG_BIN_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR, LANG).ToList<P_WEB_LOG_BIN_GETALLResult>();
            }
        }

        /// <summary>
        /// Adds the class-level SP_EncStr as a third argument that callers do not give, so whatever
        /// value it holds at call time is sent with the owner pair.
        /// </summary>
        public static List<P_WEB_OWNER_ACCESS_CODES_GETALLResult> P_WEB_OWNER_ACCESS_CODES_GETALL(int GID_OID, int OID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_OWNER_ACCESS_CODES_GETALL(new int?(GID_OID), new int?(OID), SP_EncStr).ToList<P_WEB_OWNER_ACCESS_CODES_GETALLResult>();
            }
        }

        /// <summary>
        /// GID_CID and CID come after SEARCH_STR and are nullable, so the company filter can be
        /// left open while paging still applies.
        /// </summary>
        public static List<P_WEB_OWNER_GETALLResult> P_WEB_OWNER_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, int? GID_CID, int? CID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_OWNER_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR, GID_CID, CID, DEL_STAT).ToList<P_WEB_OWNER_GETALLResult>();
            }
        }

        /// <summary>
        /// Same open-call-copy-dispose pattern with the five-argument paging and search group.
        /// </summary>
        public static List<P_WEB_OWNER_KEY_STATE_GETALLResult> P_WEB_OWNER_KEY_STATE_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_OWNER_KEY_STATE_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR).ToList<P_WEB_OWNER_KEY_STATE_GETALLResult>();
            }
        }

        /// <summary>
        /// Same argument order as P_WEB_OWNER_KEY_STATE_GETALL; only the context method and the
        /// result type differ.
        /// </summary>
        public static List<P_WEB_OWNER_KEYRIGHTS_GETALLResult> P_WEB_OWNER_KEYRIGHTS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_OWNER_KEYRIGHTS_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR).ToList<P_WEB_OWNER_KEYRIGHTS_GETALLResult>();
            }
        }

        /// <summary>
        /// RES_TYPES comes last, as in P_WEB_KEYRIGHTS_OWNERS_GETALL, and is sent as a single
        /// string.
        /// </summary>
        public static List<P_WEB_OWNER_RES_STATE_GETALLResult> P_WEB_OWNER_RES_STATE_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string RES_TYPES)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_WEB_OWNER_RES_STATE_GETALL(new int?(ROWCNT), new int?(PAGEINDEX), ORDER_COLUMN, DIR, SEARCH_STR, RES_TYPES).ToList<P_WEB_OWNER_RES_STATE_GETALLResult>();
            }
        }
    }
}
