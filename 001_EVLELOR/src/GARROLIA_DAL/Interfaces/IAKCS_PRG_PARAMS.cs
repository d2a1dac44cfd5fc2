/*
 * Declares the get/set contract for a PAR_NUM row with six typed slots: strings PROP1 and PROP2,
 * ints PROP3 to PROP5 and DateTime PROP6, without LM_ or DEL_STAT fields.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_PRG_PARAMS
    {
        int GID { get; set; }
        int PAR_NUM { get; set; }
        string PROP1 { get; set; }
        string PROP2 { get; set; }
        int PROP3 { get; set; }
        int PROP4 { get; set; }
        int PROP5 { get; set; }
        DateTime PROP6 { get; set; }
    }
}
