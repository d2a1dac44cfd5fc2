using System;

namespace EVLELOR.Common
{
    /// <summary>
    /// The state of a paged list page of the terminal (users, park places, vehicles, ...): which page of how many
    /// rows, the search text, the row filter, and whether the page must read the list again (NeedRefresh).
    /// Kept in App between visits so a list opens where it was left.
    /// </summary>
    public class GetListParams
    {
        public int RowCnt = 10;
        public int PageIndex = 1;
        public string SearchStr = "";
        public string OrderColumn = "";
        public string DelStat = "A";
        public bool NeedRefresh = true;

        public int? GID_OID;
        public int? OID;
        public int? GID_RID;
        public int? RID;
        public DateTime? DATE_START;
        public DateTime? DATE_END;
    }
}
