namespace EVLELOR.Common
{
    /// <summary>
    /// A request for one page of resources (GARROLIA_Resource.GetList): page, search text, DEL_STAT, resource types
    /// ("2,3" keys and boxes) and, optionally, the owner whose resources are listed.
    /// </summary>
    public partial class GetResourceListParams
    {
        public int RowCnt = 10;
        public int PageIndex = 1;
        public string SearchStr = "";
        public string DelStat = "A";
        public string ResTypes = "2,3";
        public int? GID_OID;
        public int? OID;

        public void SetParams(int RowCnt, int PageIndex, string SearchStr, string DelStat, string ResTypes, int? GID_OID, int? OID)
        {
            this.RowCnt = RowCnt;
            this.PageIndex = PageIndex;
            this.SearchStr = SearchStr;
            this.DelStat = DelStat;
            this.ResTypes = ResTypes;
            this.GID_OID = GID_OID;
            this.OID = OID;
        }
    }
}
