/*
 * Declares the get/set contract for a group row numbered by OGD (not OGID as in the link
 * interfaces) with GROUP_NAME, integer GROUP_TYPE and the usual trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER_GRP
    {
        int GID { get; set; }
        int OGD { get; set; }
        string GROUP_NAME { get; set; }
        int GROUP_TYPE { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
