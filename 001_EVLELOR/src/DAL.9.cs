using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// The wrappers the terminal's key group, right group and user pages call (issue 9), each over its mapped procedure.
    /// </summary>
    public static partial class DAL
    {
        /// <summary>
        /// The card ID the cabinet service stored for the last card read: DATA of the card reader's point in ALLDEVSTS
        /// (this system's GID, board 0, card reader channel 101, data type EI 3, EI_CARDID 1); "" when there is none.
        /// </summary>
        public static string GetLastReadCard()
        {
            P_TBL_ALLDEVSTS_GETResult r = P_TBL_ALLDEVSTS_GET(SYSGID, 0, 101, 3, 1).FirstOrDefault();
            return r?.DATA ?? "";
        }

        /// <summary>Removes every access code from a group (L_RIGHTS rows of the group -> 'T'). Returns the RGID.</summary>
        public static int P_TBL_L_RIGHTS_DEL_BY_RGROUP(int GID_RGID, int RGID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RIGHTS_DEL_BY_RGROUP(GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        /// <summary>Sets an owner's link to a right group (the owners the group's members may edit): "A" or "T". Returns the RGID.</summary>
        public static int P_TBL_L_RES_GRP_OWNER_ADD(int GID_RGID, int RGID, int GID_OID, int OID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RES_GRP_OWNER_ADD(GID_RGID, RGID, GID_OID, OID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        /// <summary>Removes every owner link of a right group. Returns the RGID.</summary>
        public static int P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP(int GID_RGID, int RGID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP(GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        public static List<P_TBL_L_RES_GRP_OWNER_GETALLResult> P_TBL_L_RES_GRP_OWNER_GETALL(int? GID_RGID, int? RGID, int? GID_OID, int? OID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RES_GRP_OWNER_GETALL(GID_RGID, RGID, GID_OID, OID, DEL_STAT).ToList();
            }
        }

        /// <summary>Sets the DEL_STAT of an owner's biometric templates of a type (TPL_NUM null: all of them). Returns the rows changed.</summary>
        public static int P_TBL_OWNER_BIO_ID_SET_DEL_STAT(int GID, int OID, string TPL_TYPE, int? TPL_NUM, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_BIO_ID_SET_DEL_STAT(GID, OID, TPL_TYPE, TPL_NUM, DEL_STAT);
            }
        }

        /// <summary>One page of active resources of the given types ("2,3") matching the search text.</summary>
        public static List<P_WEB_RESOURCES_GETALLResult> P_WEB_RESOURCES_GETALL(string SearchStr, int PageSize, int PageIndex, string ResourceTypes)
        {
            return P_WEB_RESOURCES_GETALL(null, null, PageSize, PageIndex, SearchStr, ResourceTypes, null, null, null, null, null, null, null, "A");
        }
    }
}
