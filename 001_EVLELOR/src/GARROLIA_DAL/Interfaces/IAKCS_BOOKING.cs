/*
 * Declares the get/set contract for a BID row holding RID and OID, each beside its GID_ value,
 * plus a DATE_START to DATE_END span, a TYPE string and the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_BOOKING
    {
        int GID { get; set; }
        int BID { get; set; }
        int GID_RID { get; set; }
        int RID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; }
        DateTime DATE_START { get; set; }
        DateTime DATE_END { get; set; }
        string TYPE { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
