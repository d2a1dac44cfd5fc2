/*
 * Declares two get/set contracts: a full RID row and a narrower row repeating seven of its integer
 * settings, WEIGHT_VALID through USB_CHARGER. The narrow one keeps only GID, RID, those seven
 * settings and the LM_OPER_ID, LM_DATE, DEL_STAT trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_RESOURCE
    {
        int GID { get; set; }
        int RID { get; set; }
        /// <summary>
        /// Unlike most interfaces here, TID and GID_TID are int?, so readers must handle null
        /// rather than assume 0.
        /// </summary>
        int? GID_TID { get; set; }
        int? TID { get; set; }
        int TYPE { get; set; }
        string NAME { get; set; }
        string DESCRIPTION { get; set; }
        string MASK { get; set; }
        string L_CODE { get; set; }
        /// <summary>
        /// The L_ numbers mirror the VBA/CHN/DCT/BIT quartet of IAKCS_ALLDEVSTS and IAKCS_LOG_BIN,
        /// plus L_BID, all nullable.
        /// </summary>
        int? L_BID { get; set; }
        int? L_VBA { get; set; }
        int? L_CHN { get; set; }
        int? L_DCT { get; set; }
        int? L_BIT { get; set; }
        int WEIGHT_VALID { get; set; }
        int WEIGHT_DIFF_LIMIT { get; set; }
        int VALUE_STORAGE { get; set; }
        int DOUBLE_IDENT { get; set; }
        int INSIDE_KEY { get; set; }
        int SCALE { get; set; }
        int USB_CHARGER { get; set; }
        /// <summary>
        /// LM_OPER_GID appears only here among these interfaces, alongside the usual LM_OPER_ID.
        /// </summary>
        int LM_OPER_GID { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
        /// <summary>
        /// VEHICLE_GID and VEHICLE_VID are nullable and VEHICLE_NAME is a reference-type string, so
        /// mapping code should treat all three as possibly absent.
        /// </summary>
        int? VEHICLE_GID { get; set; }
        int? VEHICLE_VID { get; set; }
        string VEHICLE_NAME { get; set; }
    }

    public interface IAKCS_RESOURCE_EXTINFO
    {
        int GID { get; set; }
        int RID { get; set; }
        int WEIGHT_VALID { get; set; }
        int WEIGHT_DIFF_LIMIT { get; set; }
        int VALUE_STORAGE { get; set; }
        int DOUBLE_IDENT { get; set; }
        int INSIDE_KEY { get; set; }
        int SCALE { get; set; }
        int USB_CHARGER { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
