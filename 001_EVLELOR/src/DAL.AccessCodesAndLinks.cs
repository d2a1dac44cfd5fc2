using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public static partial class DAL
    {
        #region ACCESS CODE

        public static P_TBL_ACCESS_CODE_GETResult P_TBL_ACCESS_CODE_GET(int GID, int CID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_GET(GID, CID, SP_EncStr).FirstOrDefault();
            }
        }

        public static int P_TBL_ACCESS_CODE_ADDMOD(int GID, int CID, int GID_TID, int TID, int CODE_TYPE, string CODE, string CODENAME, string MASK, string PINCODE, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_ADDMOD(GID, CID, GID_TID, TID, CODE_TYPE, CODE, SP_EncStr, CODENAME, MASK, PINCODE, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static int P_TBL_ACCESS_CODE_DELETE(int GID_CID, int CID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_DELETE(GID_CID, CID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        #endregion

        #region L_RIGHTS, L_RESOURCE_GRP

        public static int P_TBL_L_RIGHTS_ADD2(int GID_CID, int CID, int GID_OID, int OID, int? GID_RGID, int? RGID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RIGHTS_ADD2(GID_CID, CID, GID_OID, OID, GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static int P_TBL_L_RESOURCE_GRP_ADDMOD(int GID_RGID, int RGID, int GID_RID, int RID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RESOURCE_GRP_ADDMOD(GID_RGID, RGID, GID_RID, RID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        /// <summary>The resources of a group that are in it now (any type, DEL_STAT 'A').</summary>
        public static List<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult> P_TRM_RESOURCE_GRP_RIGHTS_GETALL(int GID_RGID, int RGID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(GID_RGID, RGID, null, "A").ToList();
            }
        }

        #endregion

        #region L_TREST

        public static int P_TBL_L_TREST_OWNER_ADD(int GID_OID, int OID, int GID_TID, int TID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_TREST_OWNER_ADD(GID_OID, OID, GID_TID, TID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static List<P_TBL_L_TREST_OWNER_GET_BY_TIDResult> P_TBL_L_TREST_OWNER_GET_BY_TID(int GID_TID, int TID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_TREST_OWNER_GET_BY_TID(GID_TID, TID, DEL_STAT).ToList();
            }
        }

        public static int P_TBL_L_TREST_RESOURCE_ADD(int GID_RID, int RID, int GID_TID, int TID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_TREST_RESOURCE_ADD(GID_RID, RID, GID_TID, TID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static List<P_TBL_L_TREST_RESOURCE_GETResult> P_TBL_L_TREST_RESOURCE_GET(int? GID_RID, int? RID, int GID_TID, int TID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_TREST_RESOURCE_GET(GID_RID, RID, GID_TID, TID, DEL_STAT).ToList();
            }
        }

        #endregion

        #region PRG_PARAMS

        public static P_TBL_PRG_PARAMS_GETResult P_TBL_PRG_PARAMS_GET(int? GID, int? PAR_NUM, string PROP1, string PROP2, int? PROP3, int? PROP4, int? PROP5, DateTime? PROP6)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_GET(GID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, PROP6).FirstOrDefault();
            }
        }

        #endregion

        #region RESOURCE

        /// <summary>As the other P_TBL_RESOURCE_ADDMOD, with the columns that may be NULL passed as they are.</summary>
        public static int P_TBL_RESOURCE_ADDMOD(int GID, int RID, int? GID_TID, int? TID, int TYPE, string NAME, string DESCRIPTION, string MASK, string L_CODE,
            int? L_BID, int? L_VBA, int? L_CHN, int? L_DCT, int? L_BIT, int WEIGHT_VALID, int WEIGHT_DIFF_LIMIT, int VALUE_STORAGE, int DOUBLE_IDENT,
            int INSIDE_KEY, int SCALE, int USB_CHARGER, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_RESOURCE_ADDMOD(GID, RID, GID_TID, TID, TYPE, NAME, DESCRIPTION, MASK, L_CODE, L_BID, L_VBA, L_CHN, L_DCT, L_BIT,
                    WEIGHT_VALID, WEIGHT_DIFF_LIMIT, VALUE_STORAGE, DOUBLE_IDENT, INSIDE_KEY, SCALE, USB_CHARGER, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        #endregion
    }
}
