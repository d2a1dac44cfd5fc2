/*
 * Lists rows for web list screens by calling stored procedures through MainDCDataContext. Every
 * method builds a fresh context from the shared static ConnectionString, forwards its arguments to
 * the procedure of the same name, and copies the result into a List before the context is
 * disposed. Paging, sorting and search values pass through unchanged, so the procedures decide
 * what they mean and which ranges they accept. ConnectionString must be assigned before the first
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public static partial class DAL
    {
        /// <summary>
        /// Every query method in this class reads this when it opens a context. The empty default
        /// gives no usable connection, so it has to be set before any list is requested.
        /// </summary>
        public static string ConnectionString = "";
        /// <summary>
        /// Only P_WEB_TEMP_AC_GETALL uses this, as an extra trailing argument. Its callers cannot
        /// pass it per call, so it must be set beforehand.
        /// </summary>
        public static string SP_EncStr = "";

        #region STATIC METHODS

        public static List<P_WEB_PRG_PARAMS_GETALLResult> P_WEB_PRG_PARAMS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            // Each call gets its own context, which is disposed when the using block ends, so no
            // tracked state is shared between calls.
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                // ToList runs the procedure and reads all rows while the context is still open.
                // Returning the lazy result instead would leave it to be read after disposal.
                return DC.P_WEB_PRG_PARAMS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR).ToList();
            }
        }

        public static List<P_WEB_PRG_VARS_GETALLResult> P_WEB_PRG_VARS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_PRG_VARS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR).ToList();
            }
        }

        public static List<P_WEB_RESOURCE_GRP_GETALLResult> P_WEB_RESOURCE_GRP_GETALL(int TYPE, int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string DEL_STAT)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_RESOURCE_GRP_GETALL(TYPE, ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, DEL_STAT).ToList();
            }
        }

        /// <summary>
        /// Every filter here is nullable and forwarded as given, so a null reaches the procedure as
        /// a database null. Unlike the other lists, this one takes no sort column or direction.
        /// </summary>
        public static List<P_WEB_RESOURCES_GETALLResult> P_WEB_RESOURCES_GETALL(int? GID, int? RID, int? ROWCNT, int? PAGEINDEX, string SEARCH_STR, string RES_TYPES, int? GID_OID, int? OID, int? VALUE_STORAGE, int? DOUBLE_IDENT, int? INSIDE_KEY, int? SCALE, int? USB_CHARGER, string DEL_STAT)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_RESOURCES_GETALL(GID, RID, ROWCNT, PAGEINDEX, SEARCH_STR, RES_TYPES, GID_OID, OID, VALUE_STORAGE, DOUBLE_IDENT, INSIDE_KEY, SCALE, USB_CHARGER, DEL_STAT).ToList();
            }
        }

        public static List<P_WEB_TEMP_AC_GETALLResult> P_WEB_TEMP_AC_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                // The procedure receives six arguments although the method takes five; the sixth
                // is the static SP_EncStr.
                return DC.P_WEB_TEMP_AC_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, SP_EncStr).ToList();
            }
        }

        public static List<P_WEB_TIME_RESTRICTION_GETALLResult> P_WEB_TIME_RESTRICTION_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string DEL_STAT)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_TIME_RESTRICTION_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, DEL_STAT).ToList();
            }
        }

        public static List<P_WEB_USER_COMMANDS_GETALLResult> P_WEB_USER_COMMANDS_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_USER_COMMANDS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR).ToList();
            }
        }

        private static int _SYSGID = -1;
        
        #endregion
        /// <summary>
        /// FREE is nullable, and a null is passed through to the procedure rather than replaced by
        /// a default.
        /// </summary>
        public static List<P_WEB_PARK_PLACE_GETALLResult> P_WEB_PARK_PLACE_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, int? FREE, string DEL_STAT)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_PARK_PLACE_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, FREE, DEL_STAT).ToList();
            }
        }

        public static List<P_WEB_VEHICLE_GETALLResult> P_WEB_VEHICLE_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string DEL_STAT, int? TYPE, int? FUEL_TYPE, int? DAMAGE, int? CLEAN_REQ)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_VEHICLE_GETALL(ROWCNT,PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR,  DEL_STAT, TYPE,FUEL_TYPE,DAMAGE, CLEAN_REQ).ToList();
            }
        }

        public static List<P_WEB_VEHICLE_LOG_GETALLResult> P_WEB_VEHICLE_LOG_GETALL(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string DEL_STAT)
        {
            using (MainDCDataContext DC = new MainDCDataContext(ConnectionString))
            {
                return DC.P_WEB_VEHICLE_LOG_GETALL(ROWCNT,PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, DEL_STAT).ToList();
            }
        }
    }
}
