/*
 * Declares the get/set contract for an RGID group row tied to a TID pair, with integer TYPE,
 * GROUP_NAME, GROUP_DESC, MASK and the trio. Here TID and GID_TID are plain int, unlike in
 * IAKCS_RESOURCE.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_RESOURCE_GRP
    {
        int GID { get; set; }
        int RGID { get; set; }
        int GID_TID { get; set; }
        int TID { get; set; }
        int TYPE { get; set; }
        string GROUP_NAME { get; set; }
        string GROUP_DESC { get; set; }
        string MASK { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
