/*
 * Declares the get/set contract for a VAR_NAME row with one value slot per type: VALS string, VALI
 * int, VALN decimal, VALD DateTime.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_PRG_VARS
    {
        int GID { get; set; }
        string VAR_NAME { get; set; }
        string VALS { get; set; }
        int VALI { get; set; }
        decimal VALN { get; set; }
        DateTime VALD { get; set; }
    }
}
