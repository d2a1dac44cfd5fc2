using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>The data-layer calls of the terminal's booking, log, report, fleet and setup pages.</summary>
    public static partial class DAL
    {
        /// <summary>
        /// Runs the given SQL text (no result set), its {0}, {1}, ... taken from Parameters as SQL parameters;
        /// returns the number of rows it changed.
        /// </summary>
        public static int ExecuteCommand(string Command, params object[] Parameters)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.ExecuteCommand(Command, Parameters);
            }
        }

        /// <summary>Sets the integer value of a program variable of this system.</summary>
        public static int P_VAR_I_SET(string VarName, int Value)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_VAR_I_SET(VarName, Value);
            }
        }

        /// <summary>Changes the collation of the database.</summary>
        public static int PSYS_CHANGE_COLLATION(string Collation)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.PSYS_CHANGE_COLLATION(Collation);
            }
        }

        /// <summary>Writes PROP3 of the parameter of this system, keeping its other values.</summary>
        public static int SetPrgParamPROP3(PRG_PARAMS_Enum Param, int PROP3)
        {
            P_TBL_PRG_PARAMS_GETResult row = GetPrgParam(Param);
            return P_TBL_PRG_PARAMS_ADDMOD(SYSGID, (int)Param, Param.ToString(), row?.PROP2, PROP3, row?.PROP4, row?.PROP5, DateTime.Now);
        }

        /// <summary>Writes PROP2 of the parameter of this system, keeping its other values.</summary>
        public static int SetPrgParamPROP2(PRG_PARAMS_Enum Param, string PROP2)
        {
            P_TBL_PRG_PARAMS_GETResult row = GetPrgParam(Param);
            return P_TBL_PRG_PARAMS_ADDMOD(SYSGID, (int)Param, Param.ToString(), PROP2, row?.PROP3, row?.PROP4, row?.PROP5, DateTime.Now);
        }

        /// <summary>The program variable of this system with the name; null if it is missing.</summary>
        public static P_TBL_PRG_VARS_GETResult GetPrgVarByName(string VarName)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_TBL_PRG_VARS_GET(SYSGID, VarName).FirstOrDefault();
            }
        }

        /// <summary>The key-position error statistics, ordered by ORDER_COLUMN in DIR.</summary>
        public static List<P_STAT_KP_ERRORResult> P_STAT_KP_ERROR(string ORDER_COLUMN, string DIR)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_STAT_KP_ERROR(ORDER_COLUMN, DIR).ToList();
            }
        }

        /// <summary>Checks the weight of the box at board VBA, channel CHN against its stored weight.</summary>
        public static List<P_SRV_CHECK_BOX_WEIGHTResult> P_SRV_CHECK_BOX_WEIGHT(int VBA, int CHN)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.P_SRV_CHECK_BOX_WEIGHT(VBA, CHN).ToList();
            }
        }

        /// <summary>The text of the string resource RESID in the language LANG.</summary>
        public static string F_SYS_GET_RES_STR2(string RESID, string LANG)
        {
            using (MainDCDataContext context = new MainDCDataContext(ConnectionString))
            {
                return context.F_SYS_GET_RES_STR2(RESID, LANG);
            }
        }
    }
}
