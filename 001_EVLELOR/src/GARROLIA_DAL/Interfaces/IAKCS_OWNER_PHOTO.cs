/*
 * Declares the get/set contract for a PHOTO_ID row tied to an OID pair, with FILENAME, a byte[]
 * PHOTO whose contents a caller can change through the getter, CREATE_DATE and the trio.
 */
using System;

namespace EVLELOR.GARROLIA_DAL.Interfaces
{
    public interface IAKCS_OWNER_PHOTO
    {
        int GID { get; set; }
        int PHOTO_ID { get; set; }
        int GID_OID { get; set; }
        int OID { get; set; }
        string FILENAME { get; set; }
        byte[] PHOTO { get; set; }
        DateTime CREATE_DATE { get; set; }
        int LM_OPER_ID { get; set; }
        DateTime LM_DATE { get; set; }
        string DEL_STAT { get; set; }
    }
}
