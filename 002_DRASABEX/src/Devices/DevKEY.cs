/*
 * Manages the keyboard devices that hang off one CAN board. DevKEYs keeps them in an array indexed
 * by channel number. The constructor builds one of two layouts. With a count of 0 it builds a
 * single DevKEY_M in slot 0, plus a card reader on channel 101 when the parent's VBA is 0.
 * Otherwise it builds DevKEY_K objects in slots 1 to n. Most methods loop over the array and pass
 * a command or state reset to each key, skipping nulls and often channel 0. Executing walks the
 * keys through an enumerator that survives between calls, with a one-second budget per call. The
 * lamp checks combine key states into board or global bits. DevKEY_CardReader creates its state
 * bits from constant lists and turns most operations into no-ops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using GalveLor;
using System.Diagnostics;
namespace DRASABEX.Devices
{
    /// <summary>
    /// 一个 CAN 分支板下属的 KEY 集合对象
    /// </summary>
    [Serializable]
    public class DevKEYs
    {
        /// <summary>
        /// Times a single Executing call for its one-second budget and debug log; it is reset at
        /// both the start and the end of each call.
        /// </summary>
        Stopwatch m_STP = new Stopwatch( );
        /// <summary>
        /// DevKEY 对象的集合数组，数组的下标以0为起始，0不是有效的键盘编号，编号从1开始。
        /// </summary>
        DevKEY[] m_KEYs;

        /// <summary>
        /// 中国主机卡槽对象
        /// </summary>
        DevKEY_CardReader CardReaderCHN;

        /// <summary>
        /// 执行时的遍历对象
        /// </summary>
        IEnumerator m_ExecObjEntry;

        /// <summary>
        /// Backing field for Parent. ByCHN also reads it to check VBA before handling channel 101.
        /// </summary>
        DevBOARD m_Parent; 

        /// <summary>
        /// 所属的板对象引用
        /// </summary>
        public DevBOARD Parent
        {
            get
            {
                return m_Parent;
            }

            set
            {
                m_Parent = value;
            }
        }


        /// <summary>
        /// 控制键盘对象最大数量
        /// </summary>
        int m_KeyCount;

        /// <summary>
        /// 控制键盘对象最大数量
        /// </summary>
        public int KeyCount
        {
            get
            {
                return m_KeyCount;
            }
        }

        /// <summary>
        /// 最大通道编号
        /// </summary>
        public int LastKeyChn
        {
            get
            {
                return m_KeyCount;
            }
        }

        /// <summary>
        /// 创建一个指定面板编号管理多少会控制键盘对象的容器，
        /// 实际使用时只能访问编号 KeyChn 小于 m_KeyCount 的对象
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="pMaxKeyNum"></param>
        public DevKEYs(DevBOARD Parent, int pMaxKeyNum)
        {
            // The parent is stored first because the key objects built below receive the same
            // board reference.
            m_Parent = Parent;


            // In a new instance the array is always null here. It is sized one larger than the
            // count so that index equals channel number: pMaxKeyNum 4 gives length 5, with slots 1
            // to 4 used.
            if (this.m_KEYs == null)
            {
                // 此集合对象最大能管理上

                this.m_KEYs = new DevKEY[1 + pMaxKeyNum];

            }

            // In this case only slot 0 is filled and m_KeyCount stays 0, so KeyCount and
            // LastKeyChn report 0.
            if (pMaxKeyNum == 0)
            {
                // 创建主机文件箱
                m_KEYs[0] = new DevKEY_M(Parent, 0, 0);

                // The card reader is held outside m_KEYs with channel 101. The array loops never
                // reach it; only ByCHN(101) returns it.
                if (Parent.VBA == 0)
                {
                    // PC 类型是 VBA 的板，应创建中国的 IC 卡箱
                    CardReaderCHN = new DevKEY_CardReader(Parent, 101, 101);
                }
            }
            else
            {
                // Slot 0 stays null in this layout, which is why the loops below test for null.
                for (int i = 1; i <= pMaxKeyNum; i++)
                {
                    m_KeyCount = pMaxKeyNum;
                    m_KEYs[i] = new DevKEY_K(Parent, i, i);
                }
            }
        }



        /// <summary>
        /// 检查通道编号是否已创建的集合对象
        /// </summary>
        /// <param name="pCHN">通道编号</param>
        /// <returns></returns>
        public bool IsCHN(int pCHN)
        {
            // Channel 0 and the card reader's 101 both return false. With 3 keys, IsCHN(3) is true
            // and IsCHN(4) is false.
            return pCHN > 0 && pCHN < m_KEYs.Length && m_KEYs[pCHN] != null;
        }

        /// <summary>
        /// 返回指定通道号码的集合对象
        /// </summary>
        /// <param name="pCHN">通道编号</param>
        public DevKEY ByCHN(int pCHN)
        {
            DevKEY rt = null;
            // This test comes before the range test because 101 lies beyond the array length. With
            // VBA 0 the array has length 1.
            if (m_Parent.VBA == 0 && pCHN == 101 )
            {
                rt = CardReaderCHN;
            }
            else if (pCHN >= 0 && pCHN < m_KEYs.Length)
            {
                // The slot may be null, for example slot 0 when keys 1 to n were built.
                rt = m_KEYs[pCHN];
            }

            // 对于未设置的通道，这通常代表并未在构造函数中进行有效初始化
            if( rt == null )
                new NullReferenceException();

            // Returns null for an out-of-range or unset channel, so the callers below check for
            // null before using it.
            return rt;
        }
        #region 方法

        /// <summary>
        /// 向所有的 KEY 键盘中发送清除地址
        /// </summary>
        public void SendClearAddress()
        {
            foreach (DevKEY ch in m_KEYs)
            {
                // Entries whose CHN is not above 0 are skipped, so only numbered keyboards receive
                // the clear.
                if (ch != null && ch .CHN > 0 )
                    ch.SendClearAddress();
            }
        }

        /// <summary>
        /// 向指定通道的 KEY 中发送清除地址
        /// </summary>
        public void SendClearAddress(int pChn)
        {
            DevKEY k = ByCHN(pChn);
            if (k != null)
                k.SendClearAddress();
        }

        /// <summary>
        /// Passes the parameter to every non-null slot, including any whose CHN is 0, unlike the
        /// address and status loops.
        /// </summary>
        public void SetParameter(int pParam, int pValue, bool pForced)
        {
            foreach (DevKEY k in m_KEYs)
            {
                if (k != null)
                    k.SetParameter(pParam, pValue, pForced);
            }
        }


        /// <summary>
        /// 电源事件监视服务线程从ESPND电源状态切换回ONL状态前执行这个操作(没有模仿跳转)
        /// </summary>
        public void DoPowerSuspendState()
        {
            foreach (DevKEY k in m_KEYs)
            {
                if (k != null)
                    k.DoPowerSuspendState();
            }
        }

        /// <summary>
        /// 电源事件监视服务线程从ESPND电源状态切换回ONL状态前执行这个操作(模仿跳转)
        /// </summary>
        public void DoPowerResumeState()
        {
            foreach (DevKEY k in m_KEYs)
            {
                if (k != null)
                {
                    // The short LD_CMD packet that follows is sent once for each non-null key, not
                    // once for the board.
                    k.DoPowerResumeState();

                    // 使用短信息发送，便于快速清除
                    CANProtocol.SendPacket(Parent.DevID, Parent.DID, CONST.LD_CMD, 0, 0, 0, 1000, 0, false);
                }
            }
        }

        /// <summary>
        /// 清零所有侦听到的数据状态
        /// </summary>
        public void PurgeAllStateToUnknown()
        {
            foreach (DevKEY chn in m_KEYs)
            {
                if (chn != null && chn.CHN > 0)
                {
                    /// 将键盘的采样分子结构数据全部置为未知初始状态
                    chn.SetState(CONST.DCT_MI, 3, 0); // 维护状态为  no
                    // Most fields are reset to -1 as unknown. Fields 3 and 20 are reset to 0,
                    // meaning "no", as their comments say.
                    chn.SetState(CONST.DCT_MI, 10, -1);
                    chn.SetState(CONST.DCT_MI, 11, -1);
                    chn.SetState(CONST.DCT_MI, 20, 0); // 开锁延迟状态为  no
                    chn.SetState(CONST.DCT_MI, 21, -1);
                    chn.SetState(CONST.DCT_MI, 22, -1);

                    /// 将键盘的门检查知识库数据全部置为未知初始状态
                    /// 队列数据不用进行初始化
                    chn.SetState(CONST.DCT_EI, 1, -1);
                    chn.SetState(CONST.DCT_EI, 2, -1);
                    chn.SetState(CONST.DCT_EI, 3, -1);
                    chn.SetState(CONST.DCT_EI, 4, -1);
                    chn.SetState(CONST.DCT_EI, 8, -1);
                    chn.SetState(CONST.DCT_EI, 9, -1);
                }
            }
        }

        /// <summary>
        /// 清理指定通道编号的 Lock 对象
        /// </summary>
        public void PurgeParamsInfo(int pChn)
        {
            DevKEY chn = ByCHN(pChn);
            if (chn != null)
                chn.PurgeParamsInfo();
        }
        /// <summary>
        /// 检查所有的状态，判断是否需要打开灯光
        /// </summary>
        /// <returns></returns>
        public bool CheckAllStateForLampa()
        {
            bool bOpenLampa = false;
            foreach (DevKEY chn in m_KEYs)
            {
                if (chn != null && chn.CHN > 0 )
                {
                    // The loop stops at the first numbered key whose EI 1 equals 1; one such key
                    // is enough to want the lamp on.
                    if (chn.GetState( CONST.DCT_EI, 1) == 1)
                    {
                        bOpenLampa = true;
                        break;
                    }
                }
            }

            if (bOpenLampa)
            {
                // Changed limits packets to transitions. The fifth argument is 4 to switch the
                // lamp on and 0 to switch it off.
                Parent.BOARD_LAM_Bits.SetBit(0);
                if( Parent.BOARD_LAM_Bits.Changed )
                    CANProtocol.SendPacket( Parent.DevID, Parent.DID, CONST.LD_CMD, 0, 4, 0, 1000, 0, false);
            }
            else
            {
                Parent.BOARD_LAM_Bits.ClrBit(0);
                if (Parent.BOARD_LAM_Bits.Changed )
                    CANProtocol.SendPacket(Parent.DevID, Parent.DID, CONST.LD_CMD, 0, 0, 0, 1000, 0, false);
            }

            return bOpenLampa;
        }


        /// <summary>
        /// 检查所有的状态，判断是否需要打开错误指示灯
        /// </summary>
        /// <returns></returns>
        public bool CheckErrorStateForErrorLampa()
        {
            // Because of the break below, iError is at most 1; it works as a flag.
            int iError = 0;
            foreach (DevKEY chn in m_KEYs)
            {
                if (chn != null && chn.CHN > 0)
                {
                    // EI 999 above 0 marks a key in error.
                    if (chn.GetState(CONST.DCT_EI, 999) > 0 )
                    {
                        iError += 1;
                        break;
                    }
                }
            }

            // An expired licence also lights the error bit, but the return value reflects key
            // errors only.
            if ( iError > 0 || ServiceThread_Tools.CheckLicenceExpiredNow() )
            {
                DevBOARDs.OUT_ERR_Bits.SetBit(0);
            }
            else
            {
                DevBOARDs.OUT_ERR_Bits.ClrBit(0);
            }

            return iError > 0;
        }

        /// <summary>
        /// 从所有的KEY柜体维护接口获取状态信息
        /// </summary>
        public void SendGetStsAll()
        {
            foreach (DevKEY chn in m_KEYs)
            {
                if (chn != null && chn.CHN > 0)
                    chn.SendGetSts();
            }
        }
        /// <summary>
        /// 要求特定的 KEY 发送地址获取, KEY1 或 KEY2 由传递的参数来确定。
        /// </summary>
        /// <param name="pAddress"></param>
        public void SendSetupAddress(int pAddress)
        {
            DevKEY chn = ByCHN(pAddress);
            if (chn != null)
                chn.SendSetupAddress();
        }


        /// <summary>
        /// 子函数，协助函数 Exec() 控制的 KEYs 示例
        /// </summary>
        public void Executing()
        {
            // The enumerator persists across calls, so a scan cut short by the time budget resumes
            // at the next slot on the next call.
            if (m_ExecObjEntry == null)
            {
                /// 为下次执行准备
                m_ExecObjEntry = m_KEYs.GetEnumerator();
                m_ExecObjEntry.Reset();
            }

            m_STP.Reset();
            m_STP.Start();

            int iCount = 0;
            while (true)
            {
                // When the end of the array is reached, the enumerator is dropped so the next call
                // starts again from slot 0.
                bool bResum = m_ExecObjEntry.MoveNext();
                if (!bResum)
                {
                    /// 回到起点，通知下次从头开始读取
                    m_ExecObjEntry = null;
                    return;
                }
                else
                {
                    DevKEY chn = (DevKEY)m_ExecObjEntry.Current;
                    if ( chn != null )
                       chn.Executing ();
                    iCount += 1;
                }
                // The budget is checked only after each key, so one slow key can push a call past
                // 1000 ms.
                if (m_STP.ElapsedMilliseconds > 1000L )
                    break;  // 退出本次循环
            }

            if (TraceLog.LoggingLevel >= 7 )
                TraceLog.Log.DebugFormat("------- DevKEYs.Executing() Count={0}   Finished {1} ms", iCount, m_STP.ElapsedMilliseconds);

            // Stopped and reset so that no time accumulates between calls.
            m_STP.Stop();
            m_STP.Reset();
        }

        #endregion
    }

    /// <summary>
    /// 用于工程自动化应用设计的驱动引擎
    /// </summary>
    public class DevKEY_CardReader : DevKEY
    {
        /// <summary>
        /// The card reader registers only the MI and EI bit numbers listed in the VBA_0_CHN_101
        /// constants, each starting at value 0 with the current UTC time.
        /// </summary>
        public DevKEY_CardReader(DevBOARD pParent, int pIndex, int pCHN) :
            base(pParent, pIndex, pCHN)
        {
            foreach (int mi in CONST.VBA_0_CHN_101_MIs)
            {
                /// 成员初始化
                CreateBit(CONST.DCT_MI, mi, 0, DateTime.UtcNow, 0);
            }

            /// 为接受 KEY 状态建立可装载的知识库，知识的编号构造方法一致，但对编号的基数可以动态调整，达到不同知识库合并的效果
            foreach (int ei in CONST.VBA_0_CHN_101_EIs)
            {
                /// 成员初始化
                CreateBit(CONST.DCT_EI, ei, 0, DateTime.UtcNow, 0);
            }
        }

        /// <summary>
        /// The card reader takes part in no address assignment, so both address operations return
        /// at once.
        /// </summary>
        public override void SendClearAddress()
        {
            return;
        }

        /// <summary>
        /// Requests status with command 28 and all data fields 0. Its last argument is true, unlike
        /// the LD_CMD packets sent by DevKEYs.
        /// </summary>
        public override void SendGetSts()
        {
            /// 用于获取键盘状态数据
            CANProtocol.SendPacket(DevID, DID, 28, 0, 0, 0, 0, 0, true);
        }

        public override void SendSetupAddress()
        {
            return;
        }

        public override void Executing()
        {
            /// 定义引擎的产出动作

            foreach (DictionaryEntry NobjEntry in BITs)
            {
                BitState obj = (BitState)NobjEntry.Value;
                if (obj.Refresh)
                {
                }
            }

        }

        /// <summary>
        /// Receiving, error checks and state output are no-ops for this device, and
        /// Output_StateData always reports false.
        /// </summary>
        public override void ExecuteReceiving(CANRecord Rec)
        {
            return;
        }

        public override void ExecuteErrorCheck()
        {
            return;
        }

        public override bool Output_StateData(int pDCT, int pBIT, int pState, long pData)
        {
            return false;
        }
    }
}
