/*
 * Declares the get/set contract for a row holding OID, CID and RID in the O_GID/OID prefix style,
 * with LOGON_TYPE, three timestamps and DEL_STAT, but no LM_OPER_ID or LM_DATE.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_LOGGED_USER
    {
        int O_GID { get; set; }
        int OID { get; set; }
        int C_GID { get; set; }
        int CID { get; set; }
        int R_GID { get; set; }
        int RID { get; set; }
        int LOGON_TYPE { get; set; }
        DateTime DATE_LOGON { get; set; }
        DateTime DATE_LAST_OP { get; set; }
        DateTime DATE_EXPIRED { get; set; }
        string DEL_STAT { get; set; }
    }
}
