/*
 * Declares the get/set contract for per-OID values: a DATE_START to DATE_EXPIRED window,
 * ENT_MAX_CNT and ENT_AKT_CNT counts, MAX_PCK_UP_KEY_CNT and the LM_OPER_ID, LM_DATE, DEL_STAT
 * trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER_LIMIT
    {
        int GID { get; set; }
        int OID { get; set; }
        DateTime DATE_START { get; set; }
        DateTime DATE_EXPIRED { get; set; }
        int ENT_MAX_CNT { get; set; }
        int ENT_AKT_CNT { get; set; }
        int MAX_PCK_UP_KEY_CNT { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
