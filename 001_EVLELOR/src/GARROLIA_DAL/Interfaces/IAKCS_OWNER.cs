/*
 * Declares the get/set contract for an OID row paired with a TID through GID_TID. It holds an
 * integer OWN_TYPE, NAME_PREFIX, FIRSTNAME, MIDNAME and LASTNAME strings, a MASK and the
 * LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER
    {
        int GID { get; set; }
        int OID { get; set; }
        int GID_TID { get; set; }
        int TID { get; set; }
        int OWN_TYPE { get; set; }
        string NAME_PREFIX { get; set; }
        string FIRSTNAME { get; set; }
        string MIDNAME { get; set; }
        string LASTNAME { get; set; }
        string MASK { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
