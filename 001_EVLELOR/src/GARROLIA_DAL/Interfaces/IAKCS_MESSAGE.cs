/*
 * Declares the get/set contract for a MID row with string TYPE, FROM, TO, SUBJECT, BODY, BODY_TYPE
 * and STATUS. CREATE_DATE and SEND_DATE are non-nullable DateTime, so an unsent row still carries
 * a date, default(DateTime) if none is set.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_MESSAGE
    {
        int GID { get; set; }
        int MID { get; set; }
        string TYPE { get; set; }
        string FROM { get; set; }
        string TO { get; set; }
        string SUBJECT { get; set; }
        string BODY { get; set; }
        string BODY_TYPE { get; set; }
        DateTime CREATE_DATE { get; set; }
        DateTime SEND_DATE { get; set; }
        string STATUS { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
