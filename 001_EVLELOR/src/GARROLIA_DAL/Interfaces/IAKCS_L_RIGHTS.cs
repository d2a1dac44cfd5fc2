/*
 * Declares the get/set contract joining three numbers, CID, OID and RGID, each beside its own GID_
 * value, plus the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_L_RIGHTS
    {
        int GID_CID { get; set; }
        int CID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; }
        int GID_RGID { get; set; }
        int RGID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
