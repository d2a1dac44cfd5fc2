/*
 * Declares the get/set contract for an integer STATE held per RID and OID pair, with its MOD_DATE
 * and the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER_RES_STATE
    {
        int GID_RID { get; set; }
        int RID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; } 
        int STATE { get; set; }
        DateTime MOD_DATE { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
