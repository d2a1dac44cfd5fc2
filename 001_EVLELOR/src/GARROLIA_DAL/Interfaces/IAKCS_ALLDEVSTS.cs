/*
 * Declares the get/set contract for a row holding VBA, CHN, DCT and BIT numbers, a STATE, DATE_K
 * and DATE_E timestamps, a DATA string and the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_ALLDEVSTS
    {
        int GID { get; set; }
        int VBA { get; set; }        
        int CHN { get; set; }
        int DCT { get; set; }
        int BIT { get; set; }
        int STATE { get; set; }
        DateTime DATE_K { get; set; }
        DateTime DATE_E { get; set; }
        string DATA { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
