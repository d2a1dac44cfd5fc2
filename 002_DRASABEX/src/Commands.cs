/*
 * Keeps an in-memory queue of commands read from a database, checks them, runs them on device
 * boards and then deletes them from the database. CollectCommands pulls new rows through DBHelper,
 * skips any CMD_NUM already in the static CMDList, and adds the rest in the receive state or, if
 * they are invalid or expired, in the remove state. ExecutingCommands takes the group of received
 * records with the earliest CMDDATE, sends each one to a board or device, and marks it for
 * removal. RemoveCommands then deletes marked records from the database and from CMDList. Add
 * keeps CMD_NUM unique within the list, and every lookup here relies on that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static GalveLor.TraceLog;

namespace DRASABEX
{
    /// <summary>
    /// Holds one command row as read from the database, plus a processing State that the CMDs
    /// methods move forward; State is compared by its enum order, so the relative order of the
    /// ENUM_CMDSTS values matters.
    /// </summary>
    public class CMDRecord
    {
        private Int64 m_CMD_NUM;
        public Int64 CMD_NUM
        {
            get { return this.m_CMD_NUM; }
            set { this.m_CMD_NUM = value; }
        }
        private int m_CMD_TYP;
        public int CMD_TYP
        {
            get { return this.m_CMD_TYP; }
            set { this.m_CMD_TYP = value; }
        }
        private int m_VBA;
        public int VBA
        {
            get { return this.m_VBA; }
            set { this.m_VBA = value; }
        }
        private int m_CHN;
        public int CHN
        {
            get { return this.m_CHN; }
            set { this.m_CHN = value; }
        }
        private int m_DCT;
        public int DCT
        {
            get { return this.m_DCT; }
            set { this.m_DCT = value; }
        }
        private int m_BIT;
        public int BIT
        {
            get { return this.m_BIT; }
            set { this.m_BIT = value; }
        }
        private int m_VALUE_I;
        public int VALUE_I
        {
            get { return this.m_VALUE_I; }
            set { this.m_VALUE_I = value; }
        }
        private string m_VALUE_S;
        public string VALUE_S
        {
            get { return this.m_VALUE_S; }
            set { this.m_VALUE_S = value; }
        }
        private DateTime m_CMDDATE;
        public DateTime CMDDATE
        {
            get { return this.m_CMDDATE; }
            set { this.m_CMDDATE = value; }
        }
        private DateTime m_DATE;
        public DateTime DATE
        {
            get { return this.m_DATE; }
            set { this.m_DATE = value; }
        }
        private ENUM_CMDSTS m_State;
        public ENUM_CMDSTS State
        {
            get { return this.m_State; }
            set { this.m_State = value; }
        }
        /// <summary>
        /// Used for commands that are accepted for execution; the state starts as CMD_STS_RECEIVE,
        /// which is the only state ExecutingCommands picks from.
        /// </summary>
        public CMDRecord(Int64 pCMD_NUM,
            int pCMD_TYP,
            int pVBA,
            int pCHN,
            int pDCT,
            int pBIT,
            int pVALUE_I,
            string pVALUE_S,
            DateTime pDATE,
            DateTime pCMDDATE)
        {
            m_CMD_NUM = pCMD_NUM;
            m_CMD_TYP = pCMD_TYP;
            m_VBA = pVBA;
            m_CHN = pCHN;
            m_DCT = pDCT;
            m_BIT = pBIT;
            m_VALUE_I = pVALUE_I;
            m_VALUE_S = pVALUE_S;
            m_DATE = pDATE;
            m_CMDDATE = pCMDDATE;
            m_State = ENUM_CMDSTS.CMD_STS_RECEIVE;
        }
        /// <summary>
        /// Lets the caller choose the starting state; CollectCommands uses this with CMD_STS_REMOVE
        /// so that rejected rows are still tracked and later deleted from the database.
        /// </summary>
        public CMDRecord(Int64 pCMD_NUM,
            int pCMD_TYP,
            int pVBA,
            int pCHN,
            int pDCT,
            int pBIT,
            int pVALUE_I,
            string pVALUE_S,
            DateTime pDATE,
            DateTime pCMDDATE,
            ENUM_CMDSTS pState)
        {
            m_CMD_NUM = pCMD_NUM;
            m_CMD_TYP = pCMD_TYP;
            m_VBA = pVBA;
            m_CHN = pCHN;
            m_DCT = pDCT;
            m_BIT = pBIT;
            m_VALUE_I = pVALUE_I;
            m_VALUE_S = pVALUE_S;
            m_DATE = pDATE;
            m_CMDDATE = pCMDDATE;
            m_State = pState;
        }
    }

    /// <summary>
    /// 命令操作類
    /// </summary>
    class CMDs
    {
        /// <summary>
        /// Shared static list that all methods read and change, with no locking, so every call must
        /// come from one thread at a time; CMD_NUM is unique within it as long as entries come only
        /// through Add.
        /// </summary>
        public static List<CMDRecord> CMDList = new List<CMDRecord>();

        /// <summary>
        /// 增加
        /// </summary> 
        public static int Add(
            Int64 pCMD_NUM,
            int pCMD_TYP,
            int pVBA,
            int pCHN,
            int pDCT,
            int pBIT,
            int pVALUE_I,
            string pVALUE_S,
            DateTime pDATE,
            DateTime pCMDDATE)
        {
            // Linear scan by CMD_NUM; a duplicate is silently ignored and returns 0, otherwise the
            // new count is returned, which is always at least 1, so callers test for > 0 to know
            // whether the record was new.
            int fFlag = 0;
            foreach (CMDRecord f in CMDList)
            {
                if (f.CMD_NUM == pCMD_NUM)
                {
                    fFlag = 1;
                    break;
                }
            }
            if (fFlag == 0)
            {
                CMDList.Add(new CMDRecord(pCMD_NUM, pCMD_TYP, pVBA, pCHN, pDCT, pBIT, pVALUE_I, pVALUE_S, pDATE, pCMDDATE));
            }
            if (fFlag == 1)
            {
                return 0;
            }
            return CMDList.Count;
        }
        /// <summary>
        /// 增加
        /// </summary> 
        public static int Add(
            Int64 pCMD_NUM,
            int pCMD_TYP,
            int pVBA,
            int pCHN,
            int pDCT,
            int pBIT,
            int pVALUE_I,
            string pVALUE_S,
            DateTime pDATE,
            DateTime pCMDDATE,
            ENUM_CMDSTS pState)
        {
            // Same duplicate rule and return value as the other Add, but the new record gets
            // pState instead of the receive state.
            int fFlag = 0;
            foreach (CMDRecord f in CMDList)
            {
                if (f.CMD_NUM == pCMD_NUM)
                {
                    fFlag = 1;
                    break;
                }
            }
            if (fFlag == 0)
            {
                CMDList.Add(new CMDRecord(pCMD_NUM, pCMD_TYP, pVBA, pCHN, pDCT, pBIT, pVALUE_I, pVALUE_S, pDATE, pCMDDATE, pState));
            }
            if (fFlag == 1)
            {
                return 0;
            }
            return CMDList.Count;
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="pCMD_NUM">CMD_NUM</param>
        public static bool Exists(Int64 pCMD_NUM)
        {
            bool IsExists = false;
            foreach (CMDRecord f in CMDList)
            {
                if (f.CMD_NUM == pCMD_NUM)
                {
                    IsExists = true;
                    break;
                }
            }
            return IsExists;
        }
        /// <summary>
        /// 是否已激活
        /// </summary>
        /// <param name="pCMD_NUM">CMD_NUM</param>
        public static bool IsActivated(Int64 pCMD_NUM)
        {
            bool fFlag = false;
            foreach (CMDRecord f in CMDList)
            {
                if (f.CMD_NUM == pCMD_NUM)
                {
                    // Depends on enum order: any state at or after CMD_STS_PENDENT counts as
                    // activated; an unknown CMD_NUM gives false.
                    fFlag = (f.State >= ENUM_CMDSTS.CMD_STS_PENDENT);
                    break;
                }
            }
            return fFlag;
        }

        /// <summary>
        /// 是否允许执行命令
        /// </summary>
        /// <param name="pCMD_TYP">命令类型</param>
        /// <param name="pCHN">子设备点号</param>
        /// <param name="pDCT">数据类型</param>
        /// <param name="pBIT">数据对CHN</param>
        public static bool IsCommand(int pCMD_TYP, int pCHN, int pDCT, int pBIT)
        {
            bool fFlag = false;

            // The type must fall in the integer range from CMD_DBC to CMD_DEV, so any type outside
            // that span is rejected whatever its DCT.
            if ((pCMD_TYP >= (int)ENUM_CMD.CMD_DBC) && (pCMD_TYP <= (int)ENUM_CMD.CMD_DEV))
            {
                // Device commands are accepted without looking at the data type.
                if (pCMD_TYP == (int)ENUM_CMD.CMD_DEV)
                {
                    return true;
                }
                // Other types in the range are allowed only for the output-like data types AO, DO
                // and SCT; for example, a CMD_DBC command with DCT_AO passes, while one with any
                // other DCT fails.
                if ((pDCT == (int)ENUM_DCT.DCT_AO) || (pDCT == (int)ENUM_DCT.DCT_DO) || (pDCT == (int)ENUM_DCT.DCT_SCT))
                {
                    fFlag = true;
                }
            }
            return fFlag;
        }

        /// <param name="pCMD_NUM">CMD_NUM</param>
        public static int Remove(Int64 pCMD_NUM)
        {
            // Changing the list inside foreach is allowed here only because the loop breaks at
            // once; without the break the enumerator would throw on its next step.
            foreach (CMDRecord f in CMDList)
            {
                if (f.CMD_NUM == pCMD_NUM)
                {
                    CMDList.Remove(f);
                    break;
                }
            }

            return CMDList.Count;
        }
        /// <summary>
        /// 计算
        /// </summary>
        public static int Count()
        {
            return CMDList.Count;
        }
        /// <summary>
        /// 收集命令
        /// 
        /// </summary>
        public static int CheckCommands()
        {
            // Just passes the database's result through.
            return DBHelper.CheckCommands();
        }
        /// <summary>
        /// 收集命令
        /// 
        /// </summary>
        public static int CollectCommands()
        {
            Int64 CMD_NUM = 0;			//记录ID 
            int CMD_TYP = 0;	//命令类型  2=特殊指令 1=发布市电断电信号 0=命令值为状态量 

            int VBA = 0;			//VBA Numner
            //从数据库接收新命令
            int iRet = -1;
            try
            {
                DataTable Cmds = new DataTable();
                // A negative result from DBHelper, or an empty table, skips all processing, and
                // that result is returned unchanged.
                iRet = DBHelper.CollectCommands(ref Cmds);
                if ((iRet >= 0) && (Cmds.Rows.Count > 0))
                {
                    foreach (DataRow RowCmd in Cmds.Rows)
                    {
                        // Column conversions can throw on DBNull or bad types; any such exception
                        // ends the loop, so the remaining rows wait for the next call and -1 is
                        // returned.
                        CMD_NUM = Convert.ToInt64(RowCmd["cmd_num"]);
                        CMD_TYP = Convert.ToInt32(RowCmd["cmd_typ"]);
                        VBA = Convert.ToInt32(RowCmd["vba"]);
                        int CHN = Convert.ToInt32(RowCmd["chn"]);
                        int DCT = Convert.ToInt32(RowCmd["dct"]);
                        int BIT = Convert.ToInt32(RowCmd["bit"]);
                        int VALUE_I = Convert.ToInt32(RowCmd["value_i"]);
                        string VALUE_S = Convert.ToString(RowCmd["value_s"]);
                        DateTime DATE = (DateTime)RowCmd["date"];
                        DateTime CMDDATE = (DateTime)RowCmd["cmddate"];

                        // Rows already in the list are ignored, so the same database row returned
                        // on later polls is neither re-added nor logged again.
                        if (!Exists(CMD_NUM))
                        {
                            // A VBA of 0 or less skips both the board/channel check and the type
                            // check and goes straight to the expiry test.
                            if (VBA > 0)
                            {
                                if (!Devices.DevBOARDs.IsVBACHN(VBA, CHN))
                                {
                                    Log.ErrorFormat("Command WRONG-VBA!!!: {0:00000}/{1:000}-{2:00}-{3:000}  DATE_K={4:yyyy.MM.dd HH:mm:ss}  CMD_DATE={5:yyyy.MM.dd HH:mm:ss}", VBA, CHN, CONST.DCT[DCT], BIT, DATE, CMDDATE);
                                    // A rejected row is still added, in the remove state, so that
                                    // RemoveCommands deletes it from the database instead of
                                    // reading it again on every poll.
                                    Add(CMD_NUM, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, DATE, CMDDATE, ENUM_CMDSTS.CMD_STS_REMOVE);
                                    continue;
                                }
                                else
                                {
                                    if (!IsCommand(CMD_TYP, CHN, DCT, BIT))
                                    {
                                        Log.ErrorFormat("Command WRONG!!!: {0:00000}/{1:000}-{2:00}-{3:000}  DATE_K={4:yyyy.MM.dd HH:mm:ss}  CMD_DATE={5:yyyy.MM.dd HH:mm:ss}", VBA, CHN, CONST.DCT[DCT], BIT, DATE, CMDDATE);
                                        Add(CMD_NUM, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, DATE, CMDDATE, ENUM_CMDSTS.CMD_STS_REMOVE);
                                        continue;
                                    }
                                }
                            }
                            // A command more than 3 seconds past its UTC CMDDATE, or with no date,
                            // is parked for deletion instead of being run.
                            if (IsCommandExpired(CMDDATE))
                            {
                                Log.InfoFormat("Command EXPIRED!!!: {0:00000}/{1:000}-{2:00}-{3:000}  DATE_K={4:yyyy.MM.dd HH:mm:ss}  CMD_DATE={5:yyyy.MM.dd HH:mm:ss}", VBA, CHN, CONST.DCT[DCT], BIT, DATE, CMDDATE);
                                Add(CMD_NUM, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, DATE, CMDDATE, ENUM_CMDSTS.CMD_STS_REMOVE);
                            }
                            else
                            {
                                // A positive return means the record was new; it is logged only
                                // then.
                                if (Add(CMD_NUM, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, DATE, CMDDATE) > 0)
                                {
                                    #region
                                    Log.InfoFormat("Command: {0:00000}/{1:000}-{2:00}-{3:000}  DATE_K={4:yyyy.MM.dd HH:mm:ss}  CMD_DATE={5:yyyy.MM.dd HH:mm:ss}   ({6})", VBA, CHN, CONST.DCT[DCT], BIT, DATE, CMDDATE, VALUE_S);
                                    #endregion
                                }
                                // Runs the delete pass after each accepted row, which also clears
                                // any rejected or expired rows added earlier in this loop.
                                RemoveCommands();
                            }
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Rows before the failing one stay in CMDList; the rest are left in the database
                // for the next call.
                Log.ErrorFormat("!!!!ERROR!!!! CollectCommands Exception: {0}", Exc.Message);
                iRet = -1;
            }
            return iRet;
        }


        /// <summary>
        /// 执行命令
        /// </summary>
        /// <returns>1=成功 ; <0=失败</returns>
        public static int ExecutingCommands()
        {
            int iRet = -1;
            DateTime CMD_MaxTime = DateTime.MinValue;
            int i = 0;
            int k = -1;
            CMDRecord CMD_Obj = null;
            List<CMDRecord> CMD_Execs = new List<CMDRecord>();
            try
            {
                // Finds the earliest CMDDATE among received records; despite its name, CMD_MaxTime
                // ends up holding the minimum. For example, received dates of 10:00:05 and
                // 10:00:02 give 10:00:02 with k at the second record.
                for (i = 0; i < CMDList.Count; i++)
                {
                    CMD_Obj = CMDList[i];

                    if ((CMD_MaxTime == DateTime.MinValue) && (CMD_Obj.State == ENUM_CMDSTS.CMD_STS_RECEIVE))
                    {
                        CMD_MaxTime = CMD_Obj.CMDDATE;
                        k = i;
                    }
                    else
                        if ((CMD_Obj.CMDDATE < CMD_MaxTime) && (CMD_Obj.State == ENUM_CMDSTS.CMD_STS_RECEIVE))
                        {
                            CMD_MaxTime = CMD_Obj.CMDDATE;
                            k = i;
                        }
                } //for CMDList>0 ###
                // k stays -1 when no record is in the receive state, and the method then returns
                // -1 without doing anything.
                if (k < 0)
                {
                    return iRet;
                }
                for (i = 0; i < CMDList.Count; i++)
                {
                    CMD_Obj = CMDList[i];
                    // Gathers every record, not only received ones, whose state is below remove
                    // and whose CMDDATE rounds to the same second as the earliest one.
                    // Convert.ToInt32 rounds the seconds to the nearest integer, with halves going
                    // to even: a gap of 0.4 s gives 0 and is included, 0.6 s gives 1 and is left
                    // out, and 0.5 s gives 0 and is included.
                    if ((Convert.ToInt32((CMD_Obj.CMDDATE - CMD_MaxTime).TotalSeconds) == 0) && (CMD_Obj.State < ENUM_CMDSTS.CMD_STS_REMOVE))
                    {
                        CMD_Execs.Add(CMDList[i]);
                    }
                }
                // Records are handled in list order and removed from this local batch one at a
                // time; CMDList itself is not shortened here.
                while (CMD_Execs.Count > 0)
                {
                    CMD_Obj = CMD_Execs[0];
                    if (CMD_Obj == null)
                    {
                        // Thrown into the outer catch, which ends the batch and returns -1.
                        throw new Exception("Null Object!!  AktIndex=" + k.ToString());
                    }
                    else
                    {
                        CMD_Execs.RemoveAt(0);

                        // A record that fails this test is dropped from the batch without any
                        // change to its state, so it can be chosen again on a later call.
                        if (IsCommandCanStart(CMD_Obj))
                        {
                            #region
                            //=======执行命令==============
                            if ((CMD_Obj.CMD_TYP == (int)ENUM_CMD.CMD_CMN) || (CMD_Obj.CMD_TYP == (int)ENUM_CMD.CMD_DBC))
                            {
                                // The board output runs only when the licence check returns false;
                                // otherwise the command is just logged, and it is still marked for
                                // removal below.
                                if (!ServiceThread_Tools.CheckLicenceExpiredAndWait())
                                {
                                    // Any exception here, including a board lookup that fails,
                                    // goes to the outer catch, so this record is not marked and
                                    // the rest of the batch is skipped.
                                    Devices.DevBOARDs.ByVBACHN(CMD_Obj.VBA, CMD_Obj.CHN).Output_StateData(CMD_Obj.DCT, CMD_Obj.BIT, CMD_Obj.VALUE_I, 0);
                                }
                                else
                                {
                                    Log.InfoFormat("!!!! Licence Expired !!!! Command: {0:00000}/{1:000}-{2:00}-{3:000}  DATE_K={4:yyyy.MM.dd HH:mm:ss}  CMD_DATE={5:yyyy.MM.dd HH:mm:ss}   ({6})", CMD_Obj.VBA, CMD_Obj.CHN, CONST.DCT[CMD_Obj.DCT], CMD_Obj.BIT, CMD_Obj.DATE, CMD_Obj.CMDDATE, CMD_Obj.VALUE_S);
                                }
                            }
                            else
                                if (CMD_Obj.CMD_TYP == (int)ENUM_CMD.CMD_DEV)
                                {
                                    // The inner catch logs device errors so that the record is
                                    // still marked for removal and the batch goes on.
                                    try
                                    {
                                        Devices.DevBOARDs.Executing_Command(CMD_Obj);
                                    }
                                    catch (Exception Exc)
                                    {
                                        Log.ErrorFormat("!!!!ERROR!!!! Executing_Command Exception:  Command NUM:{0}   Command:{1}    Exception:{2}", CMD_Obj.CMD_NUM, CMD_Obj.VALUE_S, Exc.Message);
                                    }
                                }
                            // Reached for every startable record that gets this far, including
                            // types that neither branch handles, so no command is sent twice.
                            CMD_Obj.State = ENUM_CMDSTS.CMD_STS_REMOVE;
                            #endregion //=== ENUM_CMD.CMD_CMN ... ENUM_CMD.CMD_DBC
                        } //== 可以执行命令
                    } //==if(AktCmd == null)
                } //== while CMD_NUM.Count != 0
                // 1 means the batch ran to the end, whether or not any record could actually
                // start.
                iRet = 1;
            }
            catch (Exception Exc)
            {
                Log.ErrorFormat("!!!!ERROR!!!! SendCommands Exception: {0}", Exc.Message);
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// 移除(数据库)命令
        /// </summary>
        public static int RemoveCommands()
        {
            int iRet = -1;
            try
            {
                int j = 0;
                CMDRecord CMD_Obj = null;
                // Index-based loop, because records are removed while walking; j is moved forward
                // before the checks and moved back after a removal so that the element shifted
                // into slot j-1 is not skipped.
                while (j < CMDList.Count)
                {
                    CMD_Obj = CMDList[j];
                    j++;
                    // A record waiting for its date becomes removable once its CMDDATE is earlier
                    // than the current UTC time, which assumes CMDDATE is stored in UTC.
                    if ((CMD_Obj.State == ENUM_CMDSTS.CMD_STS_WAITDATE) && (CMD_Obj.CMDDATE < DateTime.UtcNow))
                    {
                        CMD_Obj.State = ENUM_CMDSTS.CMD_STS_REMOVE;
                    }
                    // Uses the enum order: the remove state and any state after it qualify.
                    if (CMD_Obj.State >= ENUM_CMDSTS.CMD_STS_REMOVE)
                    {
                        Log.InfoFormat("Command Removing: [{0}] {1:00000}/{2:000}-{3:00}-{4:000}  DATE={5:yyyy.MM.dd HH:mm:ss}  CMDDATE={6:yyyy.MM.dd HH:mm:ss}", CMD_Obj.CMD_NUM, CMD_Obj.VBA, CMD_Obj.CHN, CONST.DCT[CMD_Obj.DCT], CMD_Obj.BIT, CMD_Obj.DATE, CMD_Obj.CMDDATE);
                        // The database delete runs first; if it returns a negative value the
                        // record stays in CMDList and is tried again on the next pass.
                        iRet = DBHelper.RemoveCommands(CMD_Obj.CMD_NUM);
                        if (iRet < 0)
                        {
                            Log.ErrorFormat("!!!!ERROR!!!! P_CMD_RUNOFF: [{0}] {1:00000}/{2:000}-{3:00}-{4:000}  DATE_K={5:yyyy.MM.dd HH:mm:ss}  CMD_DATE={6:yyyy.MM.dd HH:mm:ss}   Result=({7})", CMD_Obj.CMD_NUM, CMD_Obj.VBA, CMD_Obj.CHN, CONST.DCT[CMD_Obj.DCT], CMD_Obj.BIT, CMD_Obj.DATE, CMD_Obj.CMDDATE, iRet);
                        }
                        else
                        {
                            // Done only after the database confirmed the delete, so the list never
                            // drops a record that is still in the database. For example, with
                            // three marked records at j = 0, 1, 2, each removal takes j back so
                            // that the next record, now at the same index, is still checked.
                            Remove(CMD_Obj.CMD_NUM);
                            j--;
                        }
                    }//== if remove
                }//== while
            }
            catch (Exception Exc)
            {
                Log.ErrorFormat("!!!!ERROR!!!! RemoveCommands Exception: {0}", Exc.Message);
                iRet = -1;
            }
            // -1 if nothing was deleted or an exception occurred; otherwise the result of the last
            // database delete attempted.
            return iRet;
        }
        /// <summary>
        /// 命令是否过时
        /// </summary>
        private static bool IsCommandExpired(DateTime pCmdDate)
        {
            // A MinValue date counts as expired.
            if (pCmdDate <= DateTime.MinValue)
            {
                return true;
            }

            if (pCmdDate < DateTime.UtcNow)
            {
                // Three seconds of slack after CMDDATE; for example, with UtcNow at 12:00:10, a
                // CMDDATE of 12:00:06 is 4 s old and expired, while 12:00:08 is 2 s old and kept.
                // Future dates are never expired.
                if ((DateTime.UtcNow - pCmdDate).TotalSeconds > 3)
                {
                    return true;
                }
                else
                    return false;
            }
            else //== CmdDate > Now 
            {
                return false;
            }
        }
        /// <summary>
        /// 命令是否可以开始
        /// </summary>
        private static bool IsCommandCanStart(CMDRecord Obj)
        {
            // Only null and MinValue dates are refused here; whether CMDDATE has been reached is
            // not tested.
            if (Obj == null)
            {
                return false;
            }
            if (Obj.CMDDATE <= DateTime.MinValue)
            {
                return false;
            }

            return true;
        }
    }
}
