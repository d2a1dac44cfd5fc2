/*
 * Declares the get/set contract for a string EXT_ID of a given TYPE held against an integer GID
 * and ID, plus the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_EXTID
    {
        string TYPE { get; set; }
        string EXT_ID { get; set; }
        int GID { get; set; }
        int ID { get; set; }        
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
