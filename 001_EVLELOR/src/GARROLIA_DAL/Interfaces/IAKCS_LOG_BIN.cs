/*
 * Declares the get/set contract for a log row numbered by a long LOG_NUM and typed by a LOG_TYP
 * string. It holds the VBA/CHN/DCT/BIT numbers, DATE_K/DATE_E, a DESC, a decimal VALUE and a long
 * EXT_ID, with no LM_OPER_ID, LM_DATE or DEL_STAT.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_LOG_BIN
    {
        int GID { get; set; }
        long LOG_NUM { get; set; }
        string LOG_TYP { get; set; }
        int VBA { get; set; }
        int CHN { get; set; }
        int DCT { get; set; }
        int BIT { get; set; }
        DateTime DATE_K { get; set; }
        DateTime DATE_E { get; set; }
        int R_GID { get; set; }
        int RID { get; set; }
        int O_GID { get; set; }
        int OID { get; set; }
        int C_GID { get; set; }
        int CID { get; set; }
        /// <summary>
        /// A second O and C pair follows the first, each again in the O_GID/OID prefix style rather
        /// than GID_OID.
        /// </summary>
        int O_GID2 { get; set; }
        int OID2 { get; set; }
        int C_GID2 { get; set; }
        int CID2 { get; set; }
        string DESC { get; set; }
        decimal VALUE { get; set; }
        long EXT_ID { get; set; }
    }
}
