using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;
using EVLELOR.DTOs;

namespace EVLELOR
{
    /// <summary>
    /// The wrappers the terminal (005) calls: program parameters and variables, the log, the fingerprint
    /// templates and the access codes, each over its mapped procedure.
    /// </summary>
    public static partial class DAL
    {
        #region System

        public static int F_SYS_GID()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.F_SYS_GID() ?? 0;
            }
        }

        /// <summary>The synchronization role of this database: "M" master, "S" slave, "N" off.</summary>
        public static string F_SYS_GET_SYNCMODE()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.F_SYS_GET_SYNCMODE();
            }
        }

        #endregion

        #region PRG_PARAMS

        /// <summary>The rows of one PAR_NUM of a GID (at most one in practice), as a list.</summary>
        public static List<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GET(int GID, int PAR_NUM)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_GET(GID, PAR_NUM, null, null, null, null, null, null).ToList();
            }
        }

        public static List<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GET(int GID, int? PAR_NUM, string PROP1, string PROP2)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_GET(GID, PAR_NUM, PROP1, PROP2, null, null, null, null).ToList();
            }
        }

        /// <summary>Every row matching the filter (null = any), as a list.</summary>
        public static List<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GETALL(int? GID, int? PAR_NUM, string PROP1, string PROP2, int? PROP3, int? PROP4, int? PROP5, DateTime? PROP6)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_GET(GID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, PROP6).ToList();
            }
        }

        public static int P_TBL_PRG_PARAMS_ADDMOD(int? GID, int? PAR_NUM, string PROP1, string PROP2, int? PROP3, int? PROP4, int? PROP5, DateTime? PROP6)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_ADDMOD(GID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, PROP6);
            }
        }

        /// <summary>The row of this system (GS.SYSGID) with the PAR_NUM; null if none.</summary>
        public static P_TBL_PRG_PARAMS_GETResult GetPrgParam_By_PAR_NUM(int PAR_NUM)
        {
            return P_TBL_PRG_PARAMS_GET(SYSGID, PAR_NUM).FirstOrDefault();
        }

        public static P_TBL_PRG_PARAMS_GETResult GetPrgParam(PRG_PARAMS_Enum Param)
        {
            return GetPrgParam_By_PAR_NUM((int)Param);
        }

        /// <summary>The row of this system whose name (PROP1) is given; null if none.</summary>
        public static P_TBL_PRG_PARAMS_GETResult GetPrgParam_By_Name(string Name)
        {
            return P_TBL_PRG_PARAMS_GET(SYSGID, null, Name, null).FirstOrDefault();
        }

        public static string GetParamPROP2FromDB(PRG_PARAMS_Enum Param, string DefValue)
        {
            var row = GetPrgParam(Param);
            return row == null || row.PROP2 == null ? DefValue : row.PROP2;
        }

        public static int GetParamPROP3FromDB(PRG_PARAMS_Enum Param, int DefValue)
        {
            var row = GetPrgParam(Param);
            return row == null || !row.PROP3.HasValue ? DefValue : row.PROP3.Value;
        }

        public static string GetPrgParamPROP2(string Name, string DefValue)
        {
            var row = GetPrgParam_By_Name(Name);
            return row == null || row.PROP2 == null ? DefValue : row.PROP2;
        }

        public static int GetPrgParamPROP3(string Name, int DefValue)
        {
            var row = GetPrgParam_By_Name(Name);
            return row == null || !row.PROP3.HasValue ? DefValue : row.PROP3.Value;
        }

        /// <summary>Writes the row PAR_NUM of this system with its name and values, stamped now.</summary>
        public static int SetPrgParam(int PAR_NUM, string PROP1, string PROP2, int PROP3, int PROP4, int PROP5)
        {
            return P_TBL_PRG_PARAMS_ADDMOD(SYSGID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, DateTime.Now);
        }

        /// <summary>Writes the parameter under its number and its enum name.</summary>
        public static int SetPrgParam(PRG_PARAMS_Enum Param, string PROP2, int PROP3, int PROP4, int PROP5)
        {
            return SetPrgParam((int)Param, Param.ToString(), PROP2, PROP3, PROP4, PROP5);
        }

        #endregion

        #region PRG_VARS

        /// <summary>The integer value of a program variable of this system; DefValue if it is missing.</summary>
        public static int P_VAR_I_GET(string VarName, int DefValue)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                var row = context.P_TBL_PRG_VARS_GET(SYSGID, VarName).FirstOrDefault();
                return row == null || !row.VALI.HasValue ? DefValue : row.VALI.Value;
            }
        }

        public static int P_VAR_S_SET(string VarName, string Value)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_VAR_S_SET(VarName, Value);
            }
        }

        public static int P_VAR_N_INC(string VarName, decimal Inc)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_VAR_N_INC(VarName, Inc);
            }
        }

        public static int P_TBL_PRG_VARS_ADDMOD(int GID, string VarName, string VALS, int VALI, decimal VALN, DateTime VALD)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_VARS_ADDMOD(GID, VarName, VALS, VALI, VALN, VALD);
            }
        }

        #endregion

        #region LOG

        /// <summary>Writes a log entry of the type (LOG_BIN.LOG_TYP) with its text, on this terminal, now.</summary>
        public static int WriteLog(string LogType, string Desc)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_LOG_ADD(LogType, 0, 0, 0, 0, DateTime.Now, DateTime.UtcNow, null, null, null, null, null, null, null, null, null, null, Desc, null, null);
            }
        }

        /// <summary>
        /// Writes the description a user gave to a key event: a KEY_DESC_0 (pickup) or KEY_DESC_1 (return) entry
        /// for the KEYEVNT_0 / KEYEVNT_1 event, with the key, its position, the user and the text.
        /// </summary>
        public static int WriteLog(LogDescriptionDTO Log)
        {
            string type = Log.LogType == GARROLIA_LOG_Type.KEYEVNT_1 ? GARROLIA_LOG_Type.KEY_DESC_1.ToString() : GARROLIA_LOG_Type.KEY_DESC_0.ToString();
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_LOG_ADD(type, Log.VBA, Log.CHN, 0, 0, DateTime.Now, DateTime.UtcNow, Log.R_GID, Log.RID, Log.O_GID, Log.OID, Log.C_GID, Log.CID, null, null, null, null, Log.Description, null, null);
            }
        }

        #endregion

        #region Fingerprint templates (OWNER_BIO_ID)

        public static int P_TBL_OWNER_BIO_ID_ADDMOD(int GID, int OID, string TPL_TYPE, int TPL_NUM, byte[] TPL_DATA, string TPL_DESC, int LM_OPER_GID, int LM_OPER_ID, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_BIO_ID_ADDMOD(GID, OID, TPL_TYPE, TPL_NUM, TPL_DATA == null ? null : new System.Data.Linq.Binary(TPL_DATA), TPL_DESC, LM_OPER_GID, LM_OPER_ID, DEL_STAT);
            }
        }

        public static List<P_TBL_OWNER_BIO_ID_GETALLResult> P_TBL_OWNER_BIO_ID_GETALL(int? GID, int? OID, string TPL_TYPE, int? TPL_NUM, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_BIO_ID_GETALL(GID, OID, TPL_TYPE, TPL_NUM, DEL_STAT).ToList();
            }
        }

        #endregion

        #region ACCESS_CODE

        /// <summary>The access codes (decrypted with SP_EncStr) of a GID and type, null = any.</summary>
        public static List<P_TBL_ACCESS_CODE_GETALLResult> P_TBL_ACCESS_CODE_GETALL(int? GID, int? TYPE, string DEL_STAT)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_GETALL(GID, TYPE, DEL_STAT, SP_EncStr).ToList();
            }
        }

        #endregion
        #region GDPR

        /// <summary>Removes users deleted more than Days days ago with their personal data; returns how many.</summary>
        public static int P_GDPR_USER_DELETE(int Days)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_GDPR_USER_DELETE(Days);
            }
        }

        /// <summary>Removes event log entries older than Days days; returns how many.</summary>
        public static int P_GDPR_LOG_DELETE(int Days)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_GDPR_LOG_DELETE(Days);
            }
        }

        /// <summary>Removes administrator log entries older than Days days; returns how many.</summary>
        public static int P_GDPR_ADMIN_LOG_DELETE(int Days)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_GDPR_ADMIN_LOG_DELETE(Days);
            }
        }

        #endregion
        #region XML export (the XMLResult of each table, GID null = every GID)

        public static P_TBL_ACCESS_CODE_EXPORTResult P_TBL_ACCESS_CODE_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ACCESS_CODE_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_ALLDEVSTS_EXPORTResult P_TBL_ALLDEVSTS_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_ALLDEVSTS_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_COMMANDS_EXPORTResult P_TBL_COMMANDS_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_COMMANDS_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_DEVICE_EXPORTResult P_TBL_DEVICE_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_DEVICE_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_EXTID_EXPORTResult P_TBL_EXTID_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_EXTID_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_LOGGED_USER_EXPORTResult P_TBL_LOGGED_USER_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_LOGGED_USER_EXPORT().FirstOrDefault();
            }
        }

        public static P_TBL_LOG_BIN_EXPORTResult P_TBL_LOG_BIN_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_LOG_BIN_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_L_OWNER_GRP_EXPORTResult P_TBL_L_OWNER_GRP_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_OWNER_GRP_EXPORT().FirstOrDefault();
            }
        }

        public static P_TBL_L_RESOURCE_GRP_EXPORTResult P_TBL_L_RESOURCE_GRP_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RESOURCE_GRP_EXPORT().FirstOrDefault();
            }
        }

        public static P_TBL_L_RIGHTS_EXPORTResult P_TBL_L_RIGHTS_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_L_RIGHTS_EXPORT().FirstOrDefault();
            }
        }

        public static P_TBL_OWNER_EXPORTResult P_TBL_OWNER_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_OWNER_GRP_EXPORTResult P_TBL_OWNER_GRP_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_GRP_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_OWNER_PHOTO_EXPORTResult P_TBL_OWNER_PHOTO_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_PHOTO_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_OWNER_RES_STATE_EXPORTResult P_TBL_OWNER_RES_STATE_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_OWNER_RES_STATE_EXPORT().FirstOrDefault();
            }
        }

        public static P_TBL_PRG_PARAMS_EXPORTResult P_TBL_PRG_PARAMS_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_PARAMS_EXPORT(GID).FirstOrDefault();
            }
        }

        public static P_TBL_PRG_TRIGGER_EXPORTResult P_TBL_PRG_TRIGGER_EXPORT()
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_TRIGGER_EXPORT().FirstOrDefault();
            }
        }

        public static List<P_TBL_PRG_VARS_EXPORTResult> P_TBL_PRG_VARS_EXPORT(int? GID)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_VARS_EXPORT(GID).ToList();
            }
        }

        #endregion
    }
}
