using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    public static partial class DAL
    {
        #region SYSTEM GID

        /// <summary>
        /// System GID, read once from PRG_PARAMS (row GID = 0, PROP1 = 'SYS_GID', value in PROP3)
        /// and cached in _SYSGID. Stays -1 (and is read again next time) while the row is missing.
        /// </summary>
        public static int SYSGID
        {
            get
            {
                if (_SYSGID == -1)
                {
                    using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
                    {
                        P_TBL_PRG_PARAMS_GETResult prm = context.P_TBL_PRG_PARAMS_GET(0, null, "SYS_GID", null, null, null, null, null).FirstOrDefault();
                        if (prm != null && prm.PROP3.HasValue)
                        {
                            _SYSGID = prm.PROP3.Value;
                        }
                    }
                }
                return _SYSGID;
            }
        }

        #endregion

        #region ACCESS CODE

        public static P_TBL_ACCESS_CODE_GET_BYCODEResult P_TBL_ACCESS_CODE_GET_BYCODE(string CODE, int CODE_TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_GET_BYCODE(CODE, CODE_TYPE, DEL_STAT, SP_EncStr).FirstOrDefault();
            }
        }

        #endregion

        #region ADMIN OPER LOG

        public static int P_TBL_ADMIN_OPER_LOG_ADDMOD(int GID, long? LOG_NUM, string OBJ_TYPE, int? OBJ_GID, int? OBJ_ID, string OBJ_NAME, string OPER_TYPE, string OPER_DESC, string ORIGIN_TYPE, string ORIGIN_DESC, string LM_OPER_NAME, int LM_OPER_GID, int LM_OPER_ID, DateTime LM_DATE, DateTime LM_DATE_UTC, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ADMIN_OPER_LOG_ADDMOD(GID, LOG_NUM, OBJ_TYPE, OBJ_GID, OBJ_ID, OBJ_NAME, OPER_TYPE, OPER_DESC, ORIGIN_TYPE, ORIGIN_DESC, LM_OPER_NAME, LM_OPER_GID, LM_OPER_ID, LM_DATE, LM_DATE_UTC, DEL_STAT);
            }
        }

        #endregion

        #region ALLDEVSTS

        public static List<P_TBL_ALLDEVSTS_GETResult> P_TBL_ALLDEVSTS_GET(int GID, int VBA, int CHN, int? DCT, int? BIT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ALLDEVSTS_GET(GID, VBA, CHN, DCT, BIT).ToList();
            }
        }

        #endregion

        #region BOOKING

        public static int P_TBL_BOOKING_ADDMOD(int GID, int BID, int GID_RID, int RID, int GID_OID, int OID, DateTime DATE_START, DateTime DATE_END, string TYPE, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_BOOKING_ADDMOD(GID, BID, GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static int P_TBL_BOOKING_DELETE(int GID, int BID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_BOOKING_DELETE(GID, BID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        public static int P_TBL_BOOKING_DELETE_EXPIRED()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_BOOKING_DELETE_EXPIRED();
            }
        }

        public static P_TBL_BOOKING_GETResult P_TBL_BOOKING_GET(int GID, int BID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_BOOKING_GET(GID, BID).FirstOrDefault();
            }
        }

        public static List<P_TBL_BOOKING_GETALL_BY_PARAMSResult> P_TBL_BOOKING_GETALL_BY_PARAMS(int? GID_RID, int? RID, int? GID_OID, int? OID, DateTime? DATE_START, DateTime? DATE_END, string TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_BOOKING_GETALL_BY_PARAMS(GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE, DEL_STAT).ToList();
            }
        }

        #endregion

        #region EXTID

        public static int P_TBL_EXTID_ADDMOD(string TYPE, string EXT_ID, int GID, int ID, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_EXTID_ADDMOD(TYPE, EXT_ID, GID, ID, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static int P_TBL_EXTID_DELETE(string TYPE, string EXT_ID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_EXTID_DELETE(TYPE, EXT_ID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        public static P_TBL_EXTID_GETResult P_TBL_EXTID_GET(string TYPE, string EXT_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_EXTID_GET(TYPE, EXT_ID).FirstOrDefault();
            }
        }

        public static P_TBL_EXTID_GET_BY_GID_IDResult P_TBL_EXTID_GET_BY_GID_ID(string TYPE, int GID, int ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_EXTID_GET_BY_GID_ID(TYPE, GID, ID).FirstOrDefault();
            }
        }

        #endregion

        #region GARROLIA_STAT

        public static int P_TBL_GARROLIA_STAT_ADDMOD(GARROLIA_STAT_Obj_Type OBJ_TYPE, int GID, int ID, GARROLIA_STAT_Val_Type VAL_TYPE, int? VAL_INT, string VAL_STR, DateTime? VAL_DATE, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_GARROLIA_STAT_ADDMOD(OBJ_TYPE.ToString(), GID, ID, VAL_TYPE.ToString(), VAL_INT, VAL_STR, VAL_DATE, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static P_TBL_GARROLIA_STAT_GETResult P_TBL_GARROLIA_STAT_GET(GARROLIA_STAT_Obj_Type OBJ_TYPE, int GID, int ID, GARROLIA_STAT_Val_Type VAL_TYPE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_GARROLIA_STAT_GET(OBJ_TYPE.ToString(), GID, ID, VAL_TYPE.ToString()).FirstOrDefault();
            }
        }

        #endregion

        #region INFO

        public static List<P_INFO_ALIASResult> P_INFO_ALIAS(int GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_INFO_ALIAS(GID).ToList();
            }
        }

        #endregion

        #region L_RIGHTS

        public static int P_TBL_L_RIGHTS_ADD(int GID_CID, int CID, int GID_OID, int OID, int? GID_RGID, int? RGID, int LM_OPER_GID, int LM_OPER_ID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RIGHTS_ADD(GID_CID, CID, GID_OID, OID, GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID);
            }
        }

        #endregion

        #region OWNER

        public static int P_TBL_OWNER_ADDMOD(
            int GID,
            int OID,
            int GID_TID,
            int TID,
            int OWN_TYPE,
            string NAME_PREFIX,
            string FIRSTNAME,
            string MIDNAME,
            string LASTNAME,
            string MASK,
            int OWN_GRP_ID,
            string OWN_ADDR,
            string TEL_NUM1,
            string TEL_NUM2,
            string OWN_MASK,
            string EXTR_INFO1,
            string EXTR_INFO2,
            string EXTR_INFO3,
            string EXTR_INFO4,
            int EXTINF_ID,
            DateTime? DATE_START,
            DateTime? DATE_EXPIRED,
            int ENT_MAX_CNT,
            int MAX_PCK_UP_KEY_CNT,
            string USERNAME,
            string PASSWORD,
            DateTime? PSW_DATE,
            int LM_OPER_GID,
            int LM_OPER_ID,
            string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_ADDMOD(
                    GID,
                    OID,
                    GID_TID,
                    TID,
                    OWN_TYPE,
                    NAME_PREFIX,
                    FIRSTNAME,
                    MIDNAME,
                    LASTNAME,
                    MASK,
                    OWN_GRP_ID,
                    OWN_ADDR,
                    TEL_NUM1,
                    TEL_NUM2,
                    OWN_MASK,
                    EXTR_INFO1,
                    EXTR_INFO2,
                    EXTR_INFO3,
                    EXTR_INFO4,
                    EXTINF_ID,
                    DATE_START,
                    DATE_EXPIRED,
                    ENT_MAX_CNT,
                    MAX_PCK_UP_KEY_CNT,
                    USERNAME,
                    PASSWORD,
                    PSW_DATE,
                    SP_EncStr,
                    LM_OPER_GID,
                    LM_OPER_ID,
                    DEL_STAT);
            }
        }

        public static P_TBL_OWNER_GETResult P_TBL_OWNER_GET(int GID, int OID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_GET(GID, OID, SP_EncStr).FirstOrDefault();
            }
        }

        public static List<P_TBL_OWNER_GETALL_BY_PARAMSResult> P_TBL_OWNER_GETALL_BY_PARAMS(
            int? GID,
            int? OID,
            int? GID_TID,
            int? TID,
            int? OWN_TYPE,
            string NAME_PREFIX,
            string FIRSTNAME,
            string MIDNAME,
            string LASTNAME,
            string MASK,
            int? OWN_GRP_ID,
            string OWN_ADDR,
            string TEL_NUM1,
            string TEL_NUM2,
            string OWN_MASK,
            string EXTR_INFO1,
            string EXTR_INFO2,
            string EXTR_INFO3,
            string EXTR_INFO4,
            int? EXTINF_ID,
            int? ENT_MAX_CNT,
            int? MAX_PCK_UP_KEY_CNT,
            string USERNAME,
            string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_GETALL_BY_PARAMS(
                    GID,
                    OID,
                    GID_TID,
                    TID,
                    OWN_TYPE,
                    NAME_PREFIX,
                    FIRSTNAME,
                    MIDNAME,
                    LASTNAME,
                    MASK,
                    OWN_GRP_ID,
                    OWN_ADDR,
                    TEL_NUM1,
                    TEL_NUM2,
                    OWN_MASK,
                    EXTR_INFO1,
                    EXTR_INFO2,
                    EXTR_INFO3,
                    EXTR_INFO4,
                    EXTINF_ID,
                    ENT_MAX_CNT,
                    MAX_PCK_UP_KEY_CNT,
                    USERNAME,
                    SP_EncStr,
                    DEL_STAT).ToList();
            }
        }

        public static P_TBL_OWNER_GET_BY_USERNAME_PSWResult P_TBL_OWNER_GET_BY_USERNAME_PSW(string USERNAME, string PASSWORD, int? OWN_TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_GET_BY_USERNAME_PSW(USERNAME, PASSWORD, OWN_TYPE, DEL_STAT, SP_EncStr).FirstOrDefault();
            }
        }

        public static List<P_TBL_OWNER_RES_STATE_GETALLResult> P_TBL_OWNER_RES_STATE_GETALL(int? GID_RID, int? RID, int? GID_OID, int? OID, int? STATE)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_RES_STATE_GETALL(GID_RID, RID, GID_OID, OID, STATE).ToList();
            }
        }

        #endregion
    }
}
