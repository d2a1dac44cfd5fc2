namespace EVLELOR.Common
{
    /// <summary>
    /// The state of a paged log page of the terminal (event log, vehicle log): which page of how many rows, the
    /// order, the search text, the row filter and the language the log texts are read in.
    /// </summary>
    public class GetLogListParams
    {
        public int RowCnt = 200;
        public int PageIndex = 1;
        public string OrderColumn = "";
        public string Direction = "";
        public string SearchStr = "";
        public string DelStat = "A";
        public string Lang = "";

        public void SetParams(int RowCnt, int PageIndex, string SearchStr, string DelStat, string Lang)
        {
            this.RowCnt = RowCnt;
            this.PageIndex = PageIndex;
            this.SearchStr = SearchStr ?? "";
            this.DelStat = DelStat;
            this.Lang = Lang;
        }
    }
}
