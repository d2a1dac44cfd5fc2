using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// The wrappers the terminal's key group, right group and user pages call, each over its mapped procedure.
    /// </summary>
    public static partial class DAL
    {
        /// <summary>
        /// The card ID the cabinet service stored for the last card read: DATA of the card reader's point in ALLDEVSTS
        /// (this system's GID, board 0, card reader channel 101, data type EI 3, EI_CARDID 1); "" when there is none.
        /// </summary>
        public static string GetLastReadCard()
        {
            return P_TBL_ALLDEVSTS_GET(SYSGID, 0, 101, 3, 1).FirstOrDefault()?.DATA ?? "";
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

        #region Login page (pageLogin)

        /// <summary>Writes a log entry of the type for the owner O_GID/OID and the access code C_GID/CID, on this terminal, now.</summary>
        public static int P_TBL_LOG_ADD(string LogType, int O_GID, int OID, int C_GID, int CID)
        {
            return P_TBL_LOG_ADD(LogType, O_GID, OID, C_GID, CID, null);
        }

        /// <summary>Writes a log entry of the type for the owner and the access code with its text (DESC), on this terminal, now.</summary>
        public static int P_TBL_LOG_ADD(string LogType, int O_GID, int OID, int C_GID, int CID, string Desc)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_LOG_ADD(LogType, 0, 0, 0, 0, System.DateTime.Now, System.DateTime.UtcNow, null, null, O_GID, OID, C_GID, CID, null, null, null, null, Desc, null, null);
            }
        }

        /// <summary>The emergency pass key of this system (FSYS_GET_PASSKEY); "" when there is none.</summary>
        public static string FSYS_GET_PASSKEY()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.FSYS_GET_PASSKEY(SYSGID) ?? "";
            }
        }

        /// <summary>LOG_NUM of the owner's last login of any logon type; -1 when there is none.</summary>
        public static long P_TRM_GET_LAST_USER_LOGIN_LOGNUM(int? GID, int GID_OID, int OID)
        {
            return P_TRM_GET_LAST_USER_LOGIN_LOGNUM(GID, GID_OID, OID, null);
        }

        /// <summary>PROP2 of the named program parameter; "" when it is missing.</summary>
        public static string GetPrgParamPROP2(string Name)
        {
            return GetPrgParamPROP2(Name, "");
        }

        /// <summary>One page of the active owners, unfiltered, in the procedure's default order.</summary>
        public static List<P_WEB_OWNER_GETALLResult> P_WEB_OWNER_GETALL(int ROWCNT, int PAGEINDEX)
        {
            return P_WEB_OWNER_GETALL(ROWCNT, PAGEINDEX, null, "ASC", null, null, null, "A");
        }

        /// <summary>Queues a terminal command for the cabinet service in the name of the system (operator id 0).</summary>
        public static int P_TRM_CMD_ADD(int CMD_TYP, int VBA, int CHN, int DCT, int BIT, int VALUE_I, string VALUE_S, System.DateTime? CMDDATE, System.DateTime? DATE, int LM_OPER_GID)
        {
            return P_TRM_CMD_ADD(CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, CMDDATE, DATE, LM_OPER_GID, 0);
        }

        /// <summary>The program variable VarName of the system GID; null when it is missing.</summary>
        public static P_TBL_PRG_VARS_GETResult P_TBL_PRG_VARS_GET(int GID, string VarName)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_VARS_GET(GID, VarName).FirstOrDefault();
            }
        }

        /// <summary>The first device point of GID (VBA/CHN/DCT/BIT where given) whose DATA is the given value; null when there is none.</summary>
        public static P_TBL_ALLDEVSTS_GETResult P_TBL_ALLDEVSTS_GET(int GID, int? VBA, int? CHN, int? DCT, int? BIT, string DATA)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ALLDEVSTS_GET(GID, VBA, CHN, DCT, BIT).ToList().FirstOrDefault(r => r.DATA == DATA);
            }
        }

        /// <summary>The alias rows (PRG_PARAMS PAR_NUM 1) of every system.</summary>
        public static List<P_INFO_ALIASResult> P_INFO_ALIAS_GETALL()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_INFO_ALIAS(null).ToList();
            }
        }

        #endregion
    }
}
