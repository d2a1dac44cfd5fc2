using System.Collections.Generic;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// The terminal's reports, a page at a time: where each key is and who has it (key state), which keys each
    /// user may take (user key rights) and which users may take each key (key rights users).
    /// </summary>
    public static class GARROLIA_Report
    {
        /// <summary>Key state report of the resources of the given types (comma separated, "2" keys).</summary>
        public static List<P_WEB_OWNER_RES_STATE_GETALLResult> GetKeyStateReport(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string RES_TYPES)
        {
            return DAL.P_WEB_OWNER_RES_STATE_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, RES_TYPES);
        }

        public static List<P_WEB_OWNER_KEYRIGHTS_GETALLResult> GetOwnerKeyrightsReport(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            return DAL.P_WEB_OWNER_KEYRIGHTS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR);
        }

        public static List<P_WEB_KEYRIGHTS_OWNERS_GETALLResult> GetKeyRightsOwnersReport(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, string RES_TYPES)
        {
            return DAL.P_WEB_KEYRIGHTS_OWNERS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, RES_TYPES);
        }
    }
}
