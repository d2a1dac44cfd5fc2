/*
 * Declares an internal property contract, visible only inside its own assembly. It holds
 * CODE_TYPE, CODE, CODENAME, MASK and PINCODE, with TID paired to GID_TID, and the LM_OPER_ID,
 * LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    internal interface IAKCS_ACCESS_CODE 
    {
        int GID { get; set; }
        int CID { get; set; }
        int GID_TID { get; set; }
        int TID { get; set; }
        int CODE_TYPE { get; set; }
        string CODE { get; set; }
        string CODENAME { get; set; }
        string MASK { get; set; }
        string PINCODE { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
