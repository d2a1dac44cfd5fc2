/*
 * Declares the get/set contract for extra data held against an OID with a bare GID rather than a
 * GID_OID pair. It holds OWN_GRP_ID, OWN_ADDR, two TEL_NUM strings, OWN_MASK, four EXTR_INFO
 * strings, its own EXTINF_ID and the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER_EXTINFO
    {
        int GID { get; set; }
        int OID { get; set; }
        int OWN_GRP_ID { get; set; }
        string OWN_ADDR { get; set; }
        string TEL_NUM1 { get; set; }
        string TEL_NUM2 { get; set; }
        string OWN_MASK { get; set; }
        string EXTR_INFO1 { get; set; }
        string EXTR_INFO2 { get; set; }
        string EXTR_INFO3 { get; set; }
        string EXTR_INFO4 { get; set; }
        int EXTINF_ID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
