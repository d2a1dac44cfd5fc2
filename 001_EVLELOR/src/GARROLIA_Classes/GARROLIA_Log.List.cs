using System.Collections.Generic;
using EVLELOR.Common;
using EVLELOR.DataContexts;

namespace EVLELOR.GARROLIA_Classes
{
    public partial class GARROLIA_Log
    {
        /// <summary>One page of the event log (P_WEB_LOG_BIN_GETALL), its texts in LoadParams.Lang; each row carries the total row count.</summary>
        public static List<P_WEB_LOG_BIN_GETALLResult> GetList(GetLogListParams LoadParams)
        {
            return DAL.P_WEB_LOG_BIN_GETALL(LoadParams.RowCnt, LoadParams.PageIndex, LoadParams.OrderColumn, LoadParams.Direction, LoadParams.SearchStr, LoadParams.Lang);
        }
    }
}
