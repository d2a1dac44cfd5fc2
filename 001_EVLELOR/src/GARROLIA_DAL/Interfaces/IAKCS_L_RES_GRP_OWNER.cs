/*
 * Declares the get/set contract pairing an RGID with an OID, each beside its GID_ value, plus the
 * LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_L_RES_GRP_OWNER
    {
        int GID_RGID { get; set; }
        int RGID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
