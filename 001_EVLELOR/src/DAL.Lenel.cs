using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>DAL wrappers the LENEL service (004) calls.</summary>
    public static partial class DAL
    {
        /// <summary>L_RIGHTS rows; a null argument does not filter (e.g. all rows of one group: GID_RGID and RGID only).</summary>
        public static List<P_TBL_L_RIGHTS_GETResult> P_TBL_L_RIGHTS_GET(int? GID_CID, int? CID, int? GID_OID, int? OID, int? GID_RGID, int? RGID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RIGHTS_GET(GID_CID, CID, GID_OID, OID, GID_RGID, RGID).ToList();
            }
        }
    }
}
