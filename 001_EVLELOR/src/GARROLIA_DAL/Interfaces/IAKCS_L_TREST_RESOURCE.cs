/*
 * Declares the get/set contract pairing an RID with a TID, each beside its GID_ value, plus the
 * LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_L_TREST_RESOURCE
    {
        int GID_RID { get; set; }
        int RID { get; set; }
        int GID_TID { get; set; }
        int TID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
