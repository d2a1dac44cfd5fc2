/*
 * Declares the get/set contract pairing an OGID with an OID, each beside its GID_ value, plus the
 * LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_L_OWNER_GRP
    {
        int GID_OGID { get; set; }
        int OGID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
