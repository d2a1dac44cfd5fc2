/*
 * Drives one keyed-box channel on a CAN board by keeping its state in a table of BitState entries,
 * each keyed by a group number (DCT) and a bit index. The group numbers are 1 for link and version
 * status, 2 and 4 for outputs, 3 for inputs, 7 for parameter values read back, 8 for parameter
 * values to write and 9 for counters. ExecuteReceiving updates that table from incoming packets.
 * Each Executing call first makes sure the link, the version and the parameter CRC are known. It
 * then walks the table, sending flagged outputs and reading or writing parameters, with retry
 * limits. ExecuteErrorCheck folds the status bits into one error code stored at (3,999).
 */
using System;
using System.Collections;
using GalveLor;
using static GalveLor.TraceLog;
using System.Threading;
using System.Diagnostics;
using System.Security.Cryptography;

namespace DRASABEX.Devices
{
    public class DevKEY_K : DevKEY
    {
        
        /// <summary>
        /// Times how long the box door has been open. Door transitions in ExecuteReceiving start
        /// and stop it, and Executing compares it with Global.DevKey_Open_Box_Door_ALARM seconds to
        /// raise the alarm bit (4,101).
        /// </summary>
        private Stopwatch m_STP_DoorOpenedError;

        /// <summary>
        /// Registers every state bit the rest of the class reads; GetBitState and SetStateData work
        /// only on entries created here. Input bits 5, 6 and 7 start at state 1, so the errors
        /// ExecuteErrorCheck reads from (3,5), (3,6) and (3,7) start out set until a status packet
        /// overwrites them.
        /// </summary>
        public DevKEY_K(DevBOARD pParent, int pIndex, int pCHN) : base(pParent, pIndex, pCHN)
        {
            m_STP_DoorOpenedError = new Stopwatch();


            foreach (int v in CONST.VBA_x_CHN_y_MIs)
            {
                CreateBit(1, v, 0, DateTime.UtcNow, 0);
            }
            foreach (int v in CONST.VBA_x_CHN_y_MOs)
            {
                CreateBit(2, v, 0, DateTime.UtcNow, 0);
            }
            foreach (int v in CONST.VBA_x_CHN_y_EIs)
            {
                if (v == 5 || v == 6 || v == 7)
                {
                    CreateBit(3, v, 1, DateTime.UtcNow, 0);
                }
                else
                {
                    CreateBit(3, v, 0, DateTime.UtcNow, 0);
                }
            }
            foreach (int v in CONST.VBA_x_CHN_y_EOs)
            {
                CreateBit(4, v, 0, DateTime.UtcNow, 0);
            }
            // Parameter slots 0..81, 82 entries, start at state -1; Executing treats a negative
            // state in group 7 as "not read yet" and queues a read request.
            for (int v = 0; v <= 81; v++)
            {
                CreateBit(7, v, -1, DateTime.UtcNow, 0);
            }
            // State 1 in group 7 also makes Executing queue a read, so parameter 0 is marked for
            // reading next to the unread ones.
            SetState(7, 0, 1);
            // Group 8 mirrors group 7 with the values to be written; SetParameter puts state 1
            // here and Executing compares the value against group 7.
            for (int v = 0; v <= 81; v++)
            {
                CreateBit(8, v, -1, DateTime.UtcNow, 0);
            }
            foreach (int v in CONST.VBA_x_CHN_y_STs)
            {
                CreateBit(9, v, 0, DateTime.UtcNow, 0);
            }
            // Executing creates its table enumerator lazily, so it enumerates the fully built
            // table.
            m_ExecBitEntry = null;
        }

        /// <summary>
        /// Treats the device as gone: the receive bit (1,1) and power bit (1,2) drop to 0, so
        /// ExecuteErrorCheck reports code 1. AfterLifeError makes the next version reply re-read
        /// RFID parameters 72–75.
        /// </summary>
        public override void SendClearAddress()
        {
            CANProtocol.SendClearAddress(this.DevID, this.DID, this.LogAddr);
            SetStateData(1, 2, 0, 0);
            SetState(1, 1, 0);
            AfterLifeError = true;
            ExecuteErrorCheck();
        }

        /// <summary>
        /// Returns true only when it sent a clear, which it does only while the receive bit (1,1)
        /// is 0 or below.
        /// </summary>
        public override bool SendClearAddressIfUnknown()
        {
            bool retval = false;
            if (GetState(1, 1) <= 0)
            {
                SendClearAddress();
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Sets every parameter in group 7 to state -1 so Executing reads all 82 of them again.
        /// </summary>
        public override void PurgeParamsInfo()
        {
            for (int i = 0; i <= 81; i++)
            {
                SetStateData(7, i, -1, 0);
            }
        }

        /// <summary>
        /// Requests a status report; command 0x1C carries only the logical address.
        /// </summary>
        public override void SendGetSts()
        {
            CANProtocol.SendPacket(
                this.DevID, this.DID, 0x1C,
                0x00, 0, 0,
                (ushort)this.LogAddr, 0);
        }

        /// <summary>
        /// After assigning the address, the device's status and all its parameters are fetched
        /// again, because values cached under the old address cannot be relied on.
        /// </summary>
        public override void SendSetupAddress()
        {
            CANProtocol.SendSetupAddress(this.DevID, this.DID, this.LogAddr);
            SendGetSts();
            PurgeParamsInfo();
        }

        /// <summary>
        /// Only queues a write: group 8 holds the wanted value with state 1. With pForced the
        /// refresh flag is set at once. Otherwise Executing flags the write only when the value
        /// differs from the one read back in group 7. Indices outside 0..81 throw.
        /// </summary>
        public override void SetParameter(int pParam, int pValue, bool pForced)
        {
            if (pParam < 0 || pParam > 81)
            {
                throw new Exception("Invalid parameter index (" + pParam.ToString() + ")");
            }
            SetStateData(8, pParam, 1, pValue);
            if (pForced) SetRefresh(8, pParam);
        }

        /// <summary>
        /// Returns the last value read back from the device (group 7 data), not a pending write; it
        /// stays 0 until the first read reply arrives.
        /// </summary>
        public override ulong GetParameter(int pParam)
        {
            if (pParam < 0 || pParam > 81)
            {
                throw new Exception("Invalid parameter index (" + pParam.ToString() + ")");
            }
            return (ulong)GetBitState(7, pParam).DATAi;
        }

        /// <summary>
        /// Stores the key code in the output bit (2,11) and the status bit (1,11) and sends command
        /// 0x0F on this channel at once. The refresh on (2,11) then makes Executing also send it as
        /// command 0x15.
        /// </summary>
        public override void SetFixKey(long RFIDCode, bool Setting)
        {
            if (Setting)
            {
                SetStateData(2, 11, 1, RFIDCode);
                SetStateData(1, 11, 1, RFIDCode);
                CANProtocol.SendPacket(DevID, DID, 0x0F,
                            0, 0, 0,
                            System.Convert.ToUInt16(CHN), RFIDCode);
                SetRefresh(2, 11);
            }
            else // clear FIX Key
            {
                // Clearing zeroes the stored state and code, yet the packet carries the RFIDCode
                // argument as passed.
                SetStateData(2, 11, 0, 0);
                SetStateData(1, 11, 0, 0);
                CANProtocol.SendPacket(DevID, DID, 0x0F,
                            0, 0, 0,
                            System.Convert.ToUInt16(CHN), RFIDCode);
                SetRefresh(2, 11);
            }
        }

        /// <summary>
        /// Runs one step of the device's output and parameter cycle. Each gate below returns early,
        /// so a call reaches the table walk only when the link is up and both version and parameter
        /// CRC have been received.
        /// </summary>
        public override void Executing()
        {
            // No packet for more than 90 000 ms (90 s) counts as a lost link. Clearing the version
            // bit (1,20) forces the version to be asked for again once packets return.
            if (this.ReceiveTimerElapsed() > 90000L)
            {
                SetState(1, 1, 0);
                SetState(1, 20, 0);
                AfterLifeError = true;
                ExecuteErrorCheck();
                return;
            }

            // Link down: nothing is sent, and the version is cleared so it is re-requested on
            // reconnect.
            if (this.GetState(1, 1) <= 0)
            {
                SetState(1, 20, 0);
                return;
            }

            Stopwatch LCRsw = new Stopwatch();
            // The version is asked for at most once every 3000 ms, using the version bit's own
            // send timer, until a version reply (ExecuteReceiving case 0x02) fills (1,20).
            if (this.GetState(1, 20) == 0)
            {
                BitState pBIT = this.GetBitState(1, 20);
                if (pBIT.SendCmd_TimerElapsed() > 3000L)
                {
                    Log.DebugFormat("Requesting: VERSION   - ADDR={0}", this.ToStrAddr());
                    LCRsw.Start();
                    CANProtocol.SendPacket(this.DevID, this.DID, 0x01,
                        0x00, 0, 0,
                        this.LogAddr, 0);
                    pBIT.SendCmd_TimerStart();
                    if (TraceLog.LoggingLevel >= 7)
                    {
                        Log.DebugFormat("Requesting: VERSION   - ADDR={0}", this.ToStrAddr());
                    }
                    LCRsw.Stop();

                }
                return;
            }

            // The parameter CRC is requested the same way until case 0x08 stores it in (1,10);
            // only then do the output and parameter steps below run.
            if (this.GetState(1, 10) == 0)
            {
                BitState pBIT = this.GetBitState(1, 10);
                if (pBIT.SendCmd_TimerElapsed() > 3000L)
                {
                    Log.DebugFormat("Requesting: PARAM CRC - ADDR={0}", this.ToStrAddr());
                    CANProtocol.SendPacket(this.DevID, this.DID, 0x07,
                            0x00, 0, 0,
                            this.LogAddr, 0);
                    pBIT.SendCmd_TimerStart();
                }
                return;
            }

            LCRsw.Reset();
            BitState CurrBIT;
            int iCount;
            // The enumerator is kept in a field between calls. After an early return or break it
            // is not reset, so the next call resumes with the entry after the one that stopped the
            // walk.
            if (this.m_ExecBitEntry == null)
            {
                this.m_ExecBitEntry = this.BITs.GetEnumerator();
                this.m_ExecBitEntry.Reset();
            }
            iCount = 0;
            while (true)
            {
                // End of table: dropping the enumerator makes the next call start a fresh pass
                // from the beginning.
                if (!this.m_ExecBitEntry.MoveNext())
                {
                    this.m_ExecBitEntry = null;
                    this.m_ExecBitEntry = null; //to garbage collector for long interrupted process
                    return;
                }
                CurrBIT = (BitState)this.m_ExecBitEntry.Value;


                // The door alarm is evaluated only when the walk reaches input (3,9). Example:
                // with the setting at 30, the alarm is raised once the door stopwatch exceeds 30
                // 000 ms.
                if (CurrBIT.DCT == 3 && CurrBIT.BIT == 9)
                {
                    if (Global.DevKey_Open_Box_Door_ALARM > 0)
                    {
                        if (m_STP_DoorOpenedError.ElapsedMilliseconds > Global.DevKey_Open_Box_Door_ALARM * 1000)
                        {
                            Log.DebugFormat("!!! ALARM !!!:  BOX OPENED     ADDR={0}", this.ToStrAddr());
                            SetStateData(4, 101, 1, 0);
                            ExecuteErrorCheck();

                            // Stopping and resetting means the alarm is raised once per opening;
                            // the stopwatch starts again only on the next open transition in
                            // ExecuteReceiving.
                            m_STP_DoorOpenedError.Stop();
                            m_STP_DoorOpenedError.Reset();
                        }
                    }
                    else
                        SetStateData(4, 101, 0, 0);
                }

                if (CurrBIT.Refresh)
                {
                    // Output groups 2, 4 and 6 are sent here. A new attempt is made only when the
                    // previous send has expired, and each attempt counts toward the retry limit.
                    if (CurrBIT.DCT == 2 || CurrBIT.DCT == 4 || CurrBIT.DCT == 6)
                    {
                        if (CurrBIT.SendCmd_Expired())
                        {
                            // When the retry count runs out, every pending refresh in the table is
                            // dropped. The version is cleared so it is re-requested, and the
                            // version error bit (1,3) makes ExecuteErrorCheck report code 1.
                            if (CurrBIT.SendCmd_IncrementCnt())
                            {
                                Log.ErrorFormat("ERROR!!! Sending Output: ADDR={0}  -- Retry time expired!!!", this.ToStrAddr(CurrBIT.DCT, CurrBIT.BIT));
                                this.ClrRefresh(CurrBIT.DCT, CurrBIT.BIT);
                                foreach (DictionaryEntry _s in this.BITs)
                                {
                                    BitState _xbit = (BitState)_s.Value;
                                    _xbit.Refresh = false;
                                    _xbit.SendCmd_Reset();
                                }
                                this.SetState(1, 20, 0);
                                this.SetState(1, 3, 1);
                                this.ExecuteErrorCheck();
                            }
                            else if (CurrBIT.DCT == 2 && CurrBIT.BIT == 11)
                            {
                                CANProtocol.SendPacket(DevID, DID, 0x15,
                                            0, 0, 0,
                                            0, CurrBIT.DATAi);
                                ClrRefresh(CurrBIT.DCT, CurrBIT.BIT);
                                Log.DebugFormat("Sending FixKey: ADDR={0}  RFID=[{1}]", this.ToStrAddr(), CurrBIT.DATAi);
                            }
                            else if (CurrBIT.DCT == 4)
                            {
                                // Outputs 1, 2 and 3 of group 4 travel together in one 0x18 packet
                                // built from the low byte of each state. All three refresh flags
                                // are therefore cleared after one successful send.
                                if (CurrBIT.BIT == 1 || CurrBIT.BIT == 3 || CurrBIT.BIT == 2)
                                {
                                    byte _PLED = System.Convert.ToByte(GetState(4, 1) & 0xFF);
                                    byte _ZLED = System.Convert.ToByte(GetState(4, 3) & 0xFF);
                                    byte _REL = System.Convert.ToByte(GetState(4, 2) & 0xFF);
                                    if (!CANProtocol.SendPacket(DevID, DID, 0x18,
                                        _ZLED, _REL, _PLED,
                                        LogAddr, 0))
                                    {
                                        Log.DebugFormat("Waiting Output: ADDR={0}  {1} {2} {3}", ToStrAddr(), _ZLED, _REL, _PLED);
                                        return;
                                    }
                                    CurrBIT.SendCmd_TimerStart();
                                    Log.DebugFormat("Sending Output: ADDR={0}  PLED={1} ZLED={2} RELE={3}", ToStrAddr(), _ZLED, _REL, _PLED);
                                    ClrRefresh(4, 1);
                                    ClrRefresh(4, 3);
                                    ClrRefresh(4, 2);
                                }
                                if (CurrBIT.BIT == 20)
                                {
                                    if (!CANProtocol.SendPacket(
                                        this.DevID, this.DID, 0x1A,
                                        0x00, this.LogAddr, 0))
                                    {
                                        Log.DebugFormat("Waiting Merleg TARA: ADDR={0}", this.ToStrAddr());
                                        return;
                                    }
                                    CurrBIT.SendCmd_TimerStart();
                                    Log.DebugFormat("Sending Merleg TARA: ADDR={0}", this.ToStrAddr());
                                    ClrRefresh(4, 20);
                                }
                                // Output 21 sends sub-command 0x01, blocks this thread for 4000
                                // ms, then sends sub-command 0x02 with the bit's data. Nothing
                                // else in this walk runs during the wait.
                                if (CurrBIT.BIT == 21)
                                {
                                    if (!CANProtocol.SendPacket(
                                        this.DevID, this.DID, 0x1A,
                                        0x01, this.LogAddr, 0, false))
                                    {
                                        Log.DebugFormat("Waiting Merleg START Hitelesites: ADDR={0}", this.ToStrAddr());
                                        return;
                                    }
                                    CurrBIT.SendCmd_TimerStart();
                                    Log.DebugFormat("Sending Merleg START Hitelesites: ADDR={0}", this.ToStrAddr());
                                    System.Threading.Thread.Sleep(4000);


                                    CANProtocol.SendPacket(
                                        this.DevID, this.DID, 0x1A,
                                        0x02, this.LogAddr, CurrBIT.DATAi);
                                    Log.DebugFormat("Sending Merleg Hitelesites LOW: ADDR={0}", this.ToStrAddr());
                                    ClrRefresh(4, 21);
                                }
                                // Output 22 sends sub-command 0x03 with the data, waits 100 ms,
                                // then sends the stop sub-command 0x04.
                                if (CurrBIT.BIT == 22)
                                {
                                    if (!CANProtocol.SendPacket(
                                        this.DevID, this.DID, 0x1A,
                                        0x03, this.LogAddr, CurrBIT.DATAi))
                                    {
                                        // This leaves the whole table walk rather than returning,
                                        // so the log line after the loop runs, and the enumerator
                                        // is kept for the next call.
                                        break;
                                    }
                                    CurrBIT.SendCmd_TimerStart();
                                    Log.DebugFormat("Sending Merleg Hitelesites HIGH: ADDR={0}", this.ToStrAddr());
                                    System.Threading.Thread.Sleep(100);

                                    CANProtocol.SendPacket(
                                        this.DevID, this.DID, 0x1A,
                                        0x04, this.LogAddr, 0);
                                    Log.DebugFormat("Sending Merleg Hitelesites STOP: ADDR={0}", this.ToStrAddr());
                                    ClrRefresh(4, 22);
                                }
                            }
                        }
                    }
                }

                // For unit version "0321", entries with index 68 or above in any group skip the
                // parameter handling below. Example: parameter 70 is then neither read nor
                // written.
                if (this.VERSION_U == "0321")
                {
                    if (CurrBIT.BIT >= 68)
                    {
                        continue;
                    }
                }

                if (CurrBIT.DCT == 7)
                {
                    // A read is due when the group 7 state is -1 (never read) or 1 (written and
                    // awaiting confirmation); state 0 means the value is current.
                    if (CurrBIT.State < 0 || CurrBIT.State >= 1)
                    {
                        SetRefresh(CurrBIT.DCT, CurrBIT.BIT);
                    }
                }
                else
                    if (CurrBIT.DCT == 8 && iCount <= 0)
                    {
                        // A pending write is flagged again only while its value differs from the
                        // one read back, so a confirmed write stops being sent.
                        if (CurrBIT.State == 1)
                        {
                            BitState ActBIT = GetBitState(7, CurrBIT.BIT);
                            if (ActBIT != null && CurrBIT.DATAi != ActBIT.DATAi)
                            {
                                SetRefresh(CurrBIT.DCT, CurrBIT.BIT, 4000);
                            }
                        }
                    }
                if (CurrBIT.Refresh)
                {
                    // Only parameter groups continue past this point; output groups were handled
                    // above.
                    if (CurrBIT.DCT != 7 && CurrBIT.DCT != 8) continue;
                    if (iCount != 0) continue;
                    if (!CurrBIT.SendCmd_Expired()) continue;
                    // Parameter traffic is paced per board: each send calls STP_PO_Start on the
                    // owning board, and no send happens here while that board's STP_PO_IsOK is
                    // false.
                    if (!DevBOARDs.ByVBA(VBA).STP_PO_IsOK()) continue;
                    // Same retry exhaustion handling as for outputs: all refreshes are dropped and
                    // the device falls back to version negotiation with a version error.
                    if (CurrBIT.SendCmd_IncrementCnt())
                    {
                        Log.ErrorFormat("ERROR!!! Sending Output: ADDR={0}  -- Retry time expired!!!", this.ToStrAddr(CurrBIT.DCT, CurrBIT.BIT));
                        this.ClrRefresh(CurrBIT.DCT, CurrBIT.BIT);
                        iCount = 0;
                        foreach (DictionaryEntry _s in this.BITs)
                        {
                            BitState _xbit = (BitState)_s.Value;
                            _xbit.Refresh = false;
                            _xbit.SendCmd_Reset();
                        }
                        this.SetState(1, 20, 0);
                        this.SetState(1, 3, 1);
                        this.ExecuteErrorCheck();
                    }
                    else if (CurrBIT.DCT == 7)
                    {
                        Log.DebugFormat("Requesting: PARAMETER - ADDR={0}  ==> PARAM={1:00}", this.ToStrAddr(), CurrBIT.BIT);
                        LCRsw.Reset();
                        LCRsw.Start();
                        CANProtocol.SendReadHWParam(DevID, DID, LogAddr, Convert.ToUInt16(CurrBIT.BIT));
                        // The read gets a 10 000 ms send timer; the reply in ExecuteReceiving case
                        // 0x06 clears the refresh and stores the value with state 0.
                        CurrBIT.SendCmd_TimerStart(10000);
                        LCRsw.Stop();
                        DevBOARDs.ByVBA(VBA).STP_PO_Start();
                    }
                    else if (CurrBIT.DCT == 8)
                    {
                        Log.DebugFormat("Sending:    PARAMETER - ADDR={0}  ==> PARAM={1:00}   DATA={2}", this.ToStrAddr(), CurrBIT.BIT, CurrBIT.DATAi);
                        // After the write, group 7 for this parameter is set to state 1, so the
                        // value is read back. The group 8 comparison then repeats the write if the
                        // device did not take it.
                        CANProtocol.SendWriteHWParam(DevID, DID, LogAddr, Convert.ToUInt16(CurrBIT.BIT), (ushort)CurrBIT.DATAi, false);
                        ClrRefresh(CurrBIT.DCT, CurrBIT.BIT);
                        SetState(7, CurrBIT.BIT, 1);
                        DevBOARDs.ByVBA(VBA).STP_PO_Start();
                    }
                }
            }
            // Reached only through the break taken when the sub-command 0x03 send is refused.
            Log.DebugFormat("Waiting Merleg Hitelesites HIGH: ADDR={0}", this.ToStrAddr());
        }

        /// <summary>
        /// Handles one packet addressed to this channel. Any packet first marks the link and power
        /// bits as 1 and restarts the receive timer that Executing checks against its 90 s limit.
        /// The command code then selects how the payload updates the table.
        /// </summary>
        public override void ExecuteReceiving(CANRecord Rec)
        {
            if (TraceLog.LoggingLevel >= 8)
            {
                Log.DebugFormat("-------------------- ExecuteReceiving -------------------- {0:X4}", Rec.ToCMD);
            }
            // Packets are ignored for channel 0 or below.
            if (this.CHN <= 0)
            {
                return;
            }


            this.ReceiveTimerStart();
            bool bVanVM = this.ReceiveNewState(1, 1, 1);
            bool bVanVP = this.ReceiveNewState(1, 2, 1);
            // The error code is recomputed only if marking the link or power bit reported a
            // change.
            if (bVanVM | bVanVP)
            {
                this.ExecuteErrorCheck();
            }

            long _Refresh_Data = 0;

            switch (Rec.ToCMD)
            {
                case 0x02:    //  Electronic Lock Version
                    #region
                    ushort usSVER = 0;
                    ushort usUVER = 0;
                    UInt32 usCODE = 0;
                    Rec.DATAToVersion(ref usSVER,
                        ref usUVER,
                        ref usCODE);

                    this.SetData(1, 20, System.Convert.ToInt64(usSVER), "X4");
                    // Version strings are four upper-case hex digits, for example 0x0321 becomes
                    // "0321". The many StartsWith checks in this class match on these strings.
                    this.VERSION_S = System.Convert.ToUInt64(usSVER).ToString("X4");

                    // Unit version 0xB7B is stored as 0x77B, so later prefix checks see "077B".
                    if (usUVER == 0xB7B)
                    {
                        Log.DebugFormat("Receiving:  VERSION-2 - ADDR={0}  <== SV={1:X4}   UV={2:X4}  ===> ", this.ToStrAddr(), usSVER, usUVER);
                        usUVER = 0X77B;
                    }

                    this.SetData(1, 21, System.Convert.ToInt64(usUVER), "X4");
                    this.VERSION_U = System.Convert.ToUInt64(usUVER).ToString("X4");


                    Log.DebugFormat("Receiving:  VERSION   - ADDR={0}  <== SV={1:X4}   UV={2:X4}", this.ToStrAddr(), usSVER, usUVER);


                    this.SetData(1, 22, System.Convert.ToInt64(usCODE), "X8");
                    {
                        // A valid version reply clears the version error bit (1,3) that retry
                        // exhaustion sets.
                        this.SetState(1, 3, 0);
                        this.ExecuteErrorCheck();
                    }
                    // After a lost link, parameters 72–75 go back to state -1, so Executing reads
                    // them again and the key-code handling in case 0x06 runs on fresh values.
                    if (this.AfterLifeError)
                    {
                        this.AfterLifeError = false;
                        if (GetBitState(7, 75) != null)
                        {
                            this.SetStateData(7, 72, -1, 0);
                            this.SetStateData(7, 73, -1, 0);
                            this.SetStateData(7, 74, -1, 0);
                            this.SetStateData(7, 75, -1, 0);
                            Log.DebugFormat("Requesting: RFID-PARAMETERS (72,73,74,75)- ADDR={0}", this.ToStrAddr());
                        }
                    }
                    #endregion
                    break;
                case 0x06:  //  Read Parameter
                    #region
                    ushort usPID = 0;
                    ushort usPARAM = 0;

                    Rec.DATAToParamValue(ref usPID, ref usPARAM);
                    Log.DebugFormat("Receiving:  PARAMETER - ADDR={0}  <== PARAM={1:00}  VALUE={2}", this.ToStrAddr(), usPID, usPARAM);

                    {
                        // A reply for a parameter ends any pending refresh for that index in both
                        // the write group (8) and the read group (7).
                        BitState pBIT = this.GetBitState(8, usPID);

                        if (pBIT != null)
                        {
                            if (pBIT.Refresh)
                            {
                                ClrRefresh(8, usPID);
                            }
                        }
                    }
                    {
                        BitState pBIT = this.GetBitState(7, usPID);
                        if (pBIT != null)
                        {
                            if (pBIT.Refresh)
                            {
                                ClrRefresh(7, usPID);
                            }
                            // State 0 marks the parameter as current; Executing then stops
                            // requesting it.
                            SetStateData(7, usPID, 0, usPARAM);
                        }
                    }

                    // A zero in parameter 75 on the listed unit versions means no box code is set,
                    // so a new code is made and split into four 16-bit words for parameters
                    // 72..75. Example: SYS_GID 5 and random parts 1 and 2 give 0x0001000500010002,
                    // so 72=2, 73=1, 74=5, 75=1.
                    if (usPID == 75 && usPARAM == 0)
                    {
                        if (this.VERSION_U.StartsWith("033") || this.VERSION_U.StartsWith("034") ||
                            this.VERSION_U.StartsWith("053") ||
                            this.VERSION_U.StartsWith("093") || this.VERSION_U.StartsWith("093"))
                        {
                            UInt64 ulValue;
                            // This constant is 1 << 48, so the top word written to parameter 75 is
                            // non-zero, unless SYS_GID needs more than 16 bits and its high bits
                            // add into that word.
                            ulValue = 281474976710656;
                            ulValue += (System.Convert.ToUInt64(Global.SYS_GID) << 32);
                            // The low 32 bits are random: the upper half is below 32767 and the
                            // lower half below 65535.
                            ulValue += System.Convert.ToUInt64(NextRandom(32767) << 16 | NextRandom(65535));

                            // Writes are queued without forcing; Executing sends them because
                            // group 8 then differs from the read-back values.
                            this.SetParameter(72, System.Convert.ToInt32(ulValue & 65535L), false);
                            this.SetParameter(73, System.Convert.ToInt32(ulValue >> 16 & 65535L), false);
                            this.SetParameter(74, System.Convert.ToInt32(ulValue >> 32 & 65535L), false);
                            this.SetParameter(75, System.Convert.ToInt32(ulValue >> 48 & 65535L), false);
                            Log.DebugFormat("Writing FIX-RFID-BOX code: RFID-PARAMETERS (72,73,74,75)- ADDR={0} RFIDCode={1}", this.ToStrAddr(), ulValue);
                        }
                    }
                    else if (usPID == 72 && VERSION_U.StartsWith("022"))
                    {
                        UInt64 ulValue;
                        UInt64 _p72 = GetParameter(72);
                        UInt64 _p73 = GetParameter(73);
                        UInt64 _p74 = GetParameter(74);
                        UInt64 _p75 = GetParameter(75);
                        _p72 = _p72 & 0xFFFF;
                        _p73 = _p73 & 0xFFFF;
                        _p74 = _p74 & 0xFFFF;
                        _p75 = _p75 & 0xFFFF;
                        ulValue = (_p75 << 48) | (_p74 << 32) | (_p73 << 16) | (_p72);
                        SetData(1, 11, (long)ulValue, "");
                        Log.DebugFormat("FIXKEY from RFID-PARAMETERS (72,73,74,75) ADDR={0} RFIDCode={1}", this.ToStrAddr(), ulValue);
                    }
                    else if (usPID == 0)
                    {
                        Log.DebugFormat("Receiving:  PARAM-0!! - ADDR={0}  <== PARAM={1:00}  VALUE={2}", this.ToStrAddr(), usPID, usPARAM);
                        SetStateData(7, usPID, 0, usPARAM);
                    }

                    #endregion
                    break;

                case 0x08:  //  Get Parameter CRC
                    #region
                    UInt32 ulPCRC = 0;
                    ushort usLEN = 0;
                    Rec.DATAToParamCRC(
                        ref ulPCRC,  //	DWORD * pChkSum,
                        ref usLEN  //	WORD * pBytes
                        );
                    Log.DebugFormat("Receiving: PARAM CRC - DID={0} SID={1:X3}  EID={2:X5}   ==>  CMD={3:X4}  LA={4}   CRC={5}  LEN={6}",
                        Rec.DID, Rec.SID, Rec.EID,
                        Rec.ToCMD, Rec.ToLogAddr, ulPCRC, usLEN);
                    // Storing the CRC fills (1,10) and opens the gate in Executing that holds back
                    // output and parameter handling.
                    this.SetData(1, 10, System.Convert.ToInt64(ulPCRC), "X4");
                    #endregion
                    break;

                case 0x10:  //  Receive FIX RFID Error
                    if (TraceLog.LoggingLevel >= 5)
                    {
                        Log.DebugFormat("Receiving FixKey Error: RFID=[{0}]  Addr={1}", Rec.DATAToRFIDCode, this.ToStrAddr());
                    }
                    break;

                // Scale replies. Sub-commands 0x00–0x06 are only logged; only 0x07 changes state.
                case 0x1a:  //  MERLEG
                    #region
                    {
                        short shWeight;
                        ushort usP1 = 0;
                        ushort usP2 = 0;
                        ushort usP3 = 0;
                        ushort usP4 = 0;
                        switch (Rec.SubCMD)
                        {
                            case 0x00:
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg TARA: Addr={0}", this.ToStrAddr());
                                }
                                return;
                            case 0x01:
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg START HIT: Addr={0}", this.ToStrAddr());
                                }
                                return;
                            case 0x02:
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg LOW HIT: Addr={0}", this.ToStrAddr());
                                }
                                return;
                            case 0x03:
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg HIGH HIT: Addr={0}", this.ToStrAddr());
                                }
                                return;
                            case 0x04:
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg HIT OK: Addr={0}", this.ToStrAddr());
                                }
                                return;
                            case 0x05:
                                shWeight = Rec.DATAToSW;
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg ALARM=[{0} gramm]  Addr={1}", shWeight, this.ToStrAddr());
                                }
                                return;
                            case 0x06:
                                Rec.DATAToWWWW(ref usP1, ref usP2, ref usP3, ref usP4);
                                if (TraceLog.LoggingLevel >= 5)
                                {
                                    Log.DebugFormat("Receiving mérleg ÉRTÉK:  P1=[{0}] P2=[{1}] P3=[{2}] P4=[{3}]  Addr={4}", usP1, usP2, usP3, usP4, this.ToStrAddr());
                                }
                                return;

                            case 0x07:
                                shWeight = Rec.DATAToSW;
                                Rec.DATAToWWWW(ref usP1, ref usP2, ref usP3, ref usP4);
                                // A second word below 60 is stored as data on input (3,29).
                                if (usP2 >= 0 && usP2 < 60)
                                {
                                    SetStateData(3, 29, 1, usP2);
                                }
                                if (TraceLog.LoggingLevel >= 7)
                                {
                                    Log.DebugFormat("Receiving mérleg ÉRTÉK=[{0} gramm]  Addr={1}", shWeight, this.ToStrAddr());
                                }
                                // The weight is recorded on input (3,20) only for unit versions
                                // that have a door bit. Its state is 1 while that door bit is
                                // non-zero, otherwise 0.
                                BitState _Bit = GetMRLDoorObj();
                                if (_Bit != null)
                                {
                                    int _L = ((_Bit.State != 0) ? (1) : (0));

                                    long shW;
                                    try
                                    {
                                        // A weight that does not fit in 16 bits is stored as 0.
                                        shW = Convert.ToInt16(shWeight);
                                    }
                                    catch
                                    {
                                        shW = 0;
                                    }
                                    this.ReceiveNewState(3, 20, _L, shW);


                                }
                                return;
                        }
                    }
                    #endregion
                    break;

                // LED status report: nine status bits, lowest first, become inputs (3,1)..(3,9),
                // each carrying the packet's RFID code as data. Old values of inputs 1, 4, 8 and 9
                // are saved first for the edge checks below.
                case 0x1F:
                    #region
                    bool bRcvOk = true;
                    ushort usLED;
                    int _BIT;
                    string sData;
                    int _SE;
                    int _DE;
                    int _PE;
                    int _PE2;
                    usLED = Rec.LEDStsW;
                    _BIT = 0;
                    sData = "";
                    _SE = this.GetState(3, 1);
                    _DE = this.GetState(3, 4);
                    _PE = this.GetState(3, 8);
                    _PE2 = this.GetState(3, 9);
                    _Refresh_Data = System.Convert.ToInt64(Rec.DATAToRFIDCode);
                    int _zLED = 0;

                    for (int i = 1; i <= 9; i++)
                    {
                        _BIT = ((usLED & 1) != 0) ? 1 : 0;
                        sData = _BIT.ToString() + sData;

                        // On "0222" units input 7 is always reported as 0. Input 4 is scale
                        // feedback whose value is copied to input 8. Input 4 must be handled
                        // before input 8 in this loop, because input 8 reuses _zLED.
                        if (this.VERSION_U.StartsWith("0222"))
                        {
                            if (i == 7)
                            {
                                _BIT = 0;
                            }
                            if (i == 4) // MERLEG PP Feedback
                            {
                                _zLED = _BIT;
                                if (_zLED == 1)
                                {
                                    // The data then carries the board address in the upper bits:
                                    // VBA 3 and channel 5 give 0x03000005.
                                    _Refresh_Data = System.Convert.ToInt64(Parent.VBA);
                                    _Refresh_Data = _Refresh_Data << 24;
                                    _Refresh_Data = _Refresh_Data | System.Convert.ToInt64(CHN);

                                    // When the feedback bit differs from the previous input 4,
                                    // outputs (4,1)=0 and (4,2)=2 are set on this channel's
                                    // device.
                                    if (_zLED != _DE)
                                    {
                                        DevBOARDs.ByVBACHN(VBA, CHN).Output_StateData(4, 1, 0, 0);
                                        DevBOARDs.ByVBACHN(VBA, CHN).Output_StateData(4, 2, 2, 0);
                                    }
                                }
                            }
                            if (i == 8) //MERLEG LED-FIX
                            {
                                _BIT = _zLED;
                            }
                        }
                        this.ReceiveNewState(3, i, _BIT, System.Convert.ToInt64(_Refresh_Data));
                        usLED >>= 1;
                    }


                    int _SE0 = this.GetState(3, 1);
                    // A rising edge of input 1 increments counter (9,1).
                    if (_SE == 0 && _SE0 == 1)
                    {
                        IncrementData(9, 1);
                    }

                    int _PE0 = this.GetState(3, 8);
                    // A key newly placed (input 8 going 0 to 1) is checked against the database. A
                    // negative result with the key belonging to a board with another DID sets the
                    // LED-fix bit (1,6), which ExecuteErrorCheck reports as code 5. Command 0x18
                    // is then sent both to this channel and to the key's home channel.
                    if (_PE == 0 && _PE0 == 1)
                    {
                        DBHelper.FIXKeyResult _res = DBHelper.CheckRFIDKeyPlace(VBA, CHN, 0, 0, 1, DateTime.UtcNow, Rec.DATAToRFIDCode.ToString());

                        if (_res.RESULT < 0)
                        {
                            if (TraceLog.LoggingLevel >= 6)
                            {
                                Log.InfoFormat("Receiving: New RFID Key with FIX ERROR - ADDR={0}   Res={1}", ToStrAddr(3, 8), _res.RESULT);
                            }
                            int _DID2 = DevBOARDs.ByVBA((int)_res.VBA).DID;
                            if (DID != _DID2)
                            {
                                ReceiveNewState(1, 6, 1, System.Convert.ToInt64(Rec.DATAToRFIDCode));

                                CANProtocol.SendPacket(DevID, DID, 0x18,
                                                3, 0, 6,
                                                System.Convert.ToUInt16(CHN), 0, false);

                                CANProtocol.SendPacket(DevID, _DID2, 0x18,
                                                0, 6, 0,
                                                System.Convert.ToUInt16(_res.CHN), 0, false);
                            }
                        }
                    }
                    else if (_PE == 1 && _PE0 == 0)
                    {
                        ReceiveNewState(1, 6, 0, 0);
                    }

                    // Door tracking uses a version-dependent bit: input 8 by default, input 9 for
                    // 077/093/097/0B7 units, input 4 for 053/057 units. State 1 is closed, so a
                    // 1-to-0 change starts the door stopwatch and a 0-to-1 change stops it and
                    // clears the alarm.
                    if (!this.VERSION_U.StartsWith("02"))
                    {
                        int _DE0 = _PE;
                        int _PE0new = _PE0;
                        if (this.VERSION_U.StartsWith("077") || this.VERSION_U.StartsWith("093") ||
                            this.VERSION_U.StartsWith("097") || this.VERSION_U.StartsWith("0B7"))
                        {
                            _DE0 = _PE2;
                            _PE0new = this.GetState(3, 9);
                        }
                        if (this.VERSION_U.StartsWith("053") || this.VERSION_U.StartsWith("057"))
                        {
                            _DE0 = _DE;
                            _PE0new = this.GetState(3, 4);
                            // For 053/057 units an open door sets the weight input (3,20) to state
                            // 0 and keeps its data.
                            if (_PE0new == 0)
                            {
                                BitState _Bit = GetBitState(3, 20);
                                ReceiveNewState(3, 20, 0, _Bit.DATAi);

                            }
                        }
                        if (_DE0 == 1 && _PE0new == 0)
                        {
                            m_STP_DoorOpenedError.Reset();
                            m_STP_DoorOpenedError.Start();
                            Log.DebugFormat("Receiving: STATE -     BOX Opened  {0}  ", ToStrAddr(0, 0));
                        }
                        else if (_DE0 == 0 && _PE0new == 1)
                        {
                            m_STP_DoorOpenedError.Stop();
                            m_STP_DoorOpenedError.Reset();
                            SetStateData(4, 101, 0, 0);
                            Log.DebugFormat("Receiving: STATE -     BOX Closed  {0}  ", ToStrAddr(0, 0));
                        }
                    }
                    this.ExecuteErrorCheck();

                    if (bRcvOk)
                    {
                        // The report is acknowledged back to the device with command 0x1E.
                        CANProtocol.SendChecked(this.DevID, ref Rec, 0x1E);
                    }
                    else
                    {
                        Log.ErrorFormat("Receiving: DB Error  ???? - DID={0} SID={1:X3}  EID={2:X5}   ==>  CMD={3:X4}",
        Rec.DID, Rec.SID, Rec.EID, Rec.ToCMD);
                    }
                    #endregion
                    break;

                case 0x41:  //  Accu Value
                    #region
                    ushort usValueV = 0;
                    ushort usValueI = 0;
                    Rec.DATAToParamValue(ref usValueV, ref usValueI);
                    Log.DebugFormat("Receiving:          ACCU-VALUES - ADDR={0}  <== VALUE_V={1:00}  VALUE_I={2}",
                        this.ToStrAddr(), usValueV, usValueI);
                    #endregion
                    break;

                default:
                    Log.ErrorFormat("Receiving: ???? - DID={0} SID={1:X3}  EID={2:X5}   ==>  CMD={3}",
                        Rec.DID, Rec.SID, Rec.EID, Rec.ToCMD);
                    break;
            }
        }

        /// <summary>
        /// Returns a uniform value from 0 to maxExclusive-1 from a cryptographic generator;
        /// maxExclusive must be positive. Draws at or above the largest multiple of maxExclusive
        /// are retried, which avoids modulo bias. Example: for 32767 the limit is 4294967292, so
        /// only the top four 32-bit values are redrawn; for 65535 only uint.MaxValue is.
        /// </summary>
        private static int NextRandom(int maxExclusive)
        {
            byte[] buf = new byte[4];
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxExclusive);
            uint v;
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                do
                {
                    rng.GetBytes(buf);
                    v = BitConverter.ToUInt32(buf, 0);
                } while (v >= limit);
            }
            return (int)(v % (uint)maxExclusive);
        }

        /// <summary>
        /// Returns the door input for unit versions whose door sits on input 4 (053/057) or input 9
        /// (093/097/0B7), or null for any other version, in which case case 0x07 records no weight.
        /// </summary>
        public BitState GetMRLDoorObj()
        {
            BitState _bitState = null;
            if (this.VERSION_U.StartsWith("053") || this.VERSION_U.StartsWith("057"))
            {
                _bitState = GetBitState(3, 4);
            }
            else if (this.VERSION_U.StartsWith("093") || this.VERSION_U.StartsWith("097") ||
                this.VERSION_U.StartsWith("0B7"))
            {
                _bitState = GetBitState(3, 9);
            }
            return _bitState;
        }

        /// <summary>
        /// Picks the single highest-priority error and stores it as data on (3,999), with state 1
        /// when the code is non-zero. The order is: no link or version error 1, no power 2, then 4,
        /// 6, 5 and 7 for the scale, zone-time, IPS or LED-fix, and door-open alarm bits.
        /// </summary>
        public override void ExecuteErrorCheck()
        {
            long _ERR = 0;
            int _ST = 0;

            BitState _xDBReceive = this.GetBitState(1, 1);
            BitState _xDBPower = this.GetBitState(1, 2);
            BitState _xDBLEDFIX = this.GetBitState(1, 6);
            BitState _xDBVersionError = this.GetBitState(1, 3);
            BitState _xDBMrlError = this.GetBitState(3, 5);
            BitState _xDBIPSError = this.GetBitState(3, 6);
            BitState _xDBZoneTimeError = this.GetBitState(3, 7);
            BitState _xDBDrOpenError = this.GetBitState(4, 101);

            if (_xDBReceive.State == 0 || _xDBVersionError.State == 1)
            {
                _ERR = 1;
            }
            else if (_xDBPower.State == 0)
            {
                _ERR = 2;
            }
            else
            {
                if (_xDBMrlError.State == 1)
                {
                    _ERR = 4;
                }
                else if (_xDBZoneTimeError.State == 1)
                {
                    _ERR = 6;
                }
                else if (_xDBIPSError.State == 1 || _xDBLEDFIX.State == 1)
                {
                    _ERR = 5;
                }
                else if (_xDBDrOpenError.State == 1)
                {
                    _ERR = 7;
                }
            }
            if (_ERR > 0)
            {
                _ST = 1;
            }
            this.ReceiveNewState(3, 999, _ST, _ERR);
        }


        /// <summary>
        /// Sets a bit from outside, records the change through DBHelper and flags it for Executing
        /// to send. The result is true only when the database call returns 0 or more. An unknown
        /// address reports AddressError code "13" and returns false. Runs under a lock on this
        /// instance.
        /// </summary>
        public override bool Output_StateData(int pDCT, int pBIT, int pState, long pData)
        {
            bool bRslt = false;
            bool _xRefresh = true;
            lock (this)
            {
                BitState BIT = (BitState)this.BITs[HTADDR(pDCT, pBIT)];
                if (BIT != null)
                {
                    BIT.State = pState;
                    BIT.LastStateDate = DateTime.UtcNow;
                    BIT.Changed = true;
                    BIT.DATAi = pData;
                    BIT.DATAs = pData.ToString();
                    // Writing output (2,1) makes the device re-address itself by clearing and
                    // setting up its logical address.
                    if (BIT.DCT == 2 && BIT.BIT == 1)
                    {
                        CANProtocol.SendClearAddress(this.DevID, this.DID, this.LogAddr);
                        CANProtocol.SendSetupAddress(this.DevID, this.DID, this.LogAddr);
                    }
                    if (_xRefresh && DBHelper.DevKEY_StateChanged(this.Parent.VBA, this.CHN, BIT.DCT, BIT.BIT, pState, DateTime.UtcNow, BIT.DATAs, false) >= 0)
                    {
                        Log.DebugFormat("DevKEY Set Output: {0}  State={1}  Data={2}", ToStrAddr(BIT.DCT, BIT.BIT), BIT.State, BIT.DATAi);
                        bRslt = true;
                    }
                    // The refresh is set whatever the database result, so the output is still
                    // sent.
                    SetRefresh(pDCT, pBIT);
                }
                else
                {
                    AddressError(pDCT, pBIT, "13");
                }
            }
            return bRslt;
        }

    }
}
