using System;
using System.Collections;
using System.Diagnostics;
using GalveLor;

namespace DRASABEX.Devices
{
    /// <summary>
    /// One point (DCT, BIT) of a channel: its state, data, when it changed, and the resend bookkeeping of the
    /// command that drives it (Refresh = must be sent to the board).
    /// </summary>
    [Serializable()]
    public class BitState
    {
        public const int SEND_MAX_TRIES = 5;
        public const long SEND_DEFAULT_TIMEOUT = 3000;

        public int DCT { get; set; }
        public int BIT { get; set; }
        public int State { get; set; }
        public long DATAi { get; set; }
        public string DATAs { get; set; } = "";
        public DateTime LastStateDate { get; set; }
        public bool Changed { get; set; }
        public bool Refresh { get; set; }

        private readonly Stopwatch m_SendTimer = new Stopwatch();
        private long m_SendTimeOut = SEND_DEFAULT_TIMEOUT;
        private int m_SendCnt;

        public BitState(int pDCT, int pBIT, int pState, DateTime pDate, bool pRefresh)
        {
            DCT = pDCT; BIT = pBIT; State = pState; LastStateDate = pDate; Refresh = pRefresh;
        }

        public void SendCmd_TimerStart() { SendCmd_TimerStart(SEND_DEFAULT_TIMEOUT); }
        public void SendCmd_TimerStart(long pTimeOut) { m_SendTimeOut = pTimeOut; m_SendTimer.Restart(); }
        /// <summary>ms since the last send; long.MaxValue when nothing was sent yet.</summary>
        public long SendCmd_TimerElapsed() { return m_SendTimer.IsRunning ? m_SendTimer.ElapsedMilliseconds : long.MaxValue; }
        /// <summary>True when nothing was sent yet or the answer is overdue.</summary>
        public bool SendCmd_Expired() { return SendCmd_TimerElapsed() >= m_SendTimeOut; }
        /// <summary>Counts a resend; true when the tries are used up (the counter starts again).</summary>
        public bool SendCmd_IncrementCnt()
        {
            if (++m_SendCnt < SEND_MAX_TRIES) return false;
            m_SendCnt = 0;
            return true;
        }
        public void SendCmd_Reset() { m_SendCnt = 0; m_SendTimer.Reset(); }

        public override string ToString()
        {
            return string.Format("{0}-{1:000} State={2} Data={3}", CONST.DCT[DCT], BIT, State, DATAs);
        }
    }

    /// <summary>
    /// The state table of a channel, keyed by HTADDR(DCT, BIT). A state that changes is written to
    /// ALLDEVSTS through DBHelper.DevKEY_StateChanged for the channel ParentKey.
    /// </summary>
    [Serializable()]
    public class BitList
    {
        public Hashtable BITs = new Hashtable();
        public DevKEY ParentKey { get; set; }

        public static int HTADDR(int pDCT, int pBIT) { return pDCT * 100000 + pBIT; }

        public BitState CreateBit(int pDCT, int pBIT, int pState, DateTime pDate, int pRefresh)
        {
            var b = new BitState(pDCT, pBIT, pState, pDate, pRefresh != 0);
            lock (BITs) BITs[HTADDR(pDCT, pBIT)] = b;
            return b;
        }

        public BitState GetBitState(int pDCT, int pBIT) { return (BitState)BITs[HTADDR(pDCT, pBIT)]; }

        /// <summary>State of the point, -1 when the point does not exist.</summary>
        public int GetState(int pDCT, int pBIT)
        {
            BitState b = GetBitState(pDCT, pBIT);
            return b == null ? -1 : b.State;
        }

        protected void AddressError(int pDCT, int pBIT, string pWhere)
        {
            TraceLog.Log.ErrorFormat("BitList: unknown point {0}  [{1}]", ParentKey != null ? ParentKey.ToStrAddr(pDCT, pBIT) : pDCT + "-" + pBIT, pWhere);
        }

        private int ToDB(BitState b, DateTime pDate)
        {
            if (ParentKey == null || ParentKey.Parent == null) return 0;
            return DBHelper.DevKEY_StateChanged(ParentKey.VBA, ParentKey.CHN, b.DCT, b.BIT, b.State, pDate, b.DATAs, false);
        }

        /// <summary>Sets the state; a change is stored. True when the state changed.</summary>
        public bool SetState(int pDCT, int pBIT, int pState)
        {
            return SetState(pDCT, pBIT, pState, null, false);
        }

        public bool SetState(eSetOutBit pDCT, int pBIT, int pState)
        {
            return SetState((int)pDCT, pBIT, pState);
        }

        /// <summary>Sets state and (when given) data text; stored when changed or when pForced.</summary>
        public bool SetState(int pDCT, int pBIT, int pState, string pData, bool pForced)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, int.MinValue, DateTime.UtcNow, 0);
            bool changed = b.State != pState || (pData != null && pData != b.DATAs);
            if (!changed && !pForced) return false;
            b.State = pState;
            if (pData != null) b.DATAs = pData;
            b.LastStateDate = DateTime.UtcNow;
            b.Changed = true;
            ToDB(b, b.LastStateDate);
            return changed;
        }

        /// <summary>Sets data; a point without a value yet (State 0) gets State 1. Stored when it changed.</summary>
        public bool SetData(int pDCT, int pBIT, long pData, string pFormat)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, 0, DateTime.UtcNow, 0);
            string s = string.IsNullOrEmpty(pFormat) ? pData.ToString() : pData.ToString(pFormat);
            if (b.DATAi == pData && b.DATAs == s && b.State > 0) return false;
            b.DATAi = pData; b.DATAs = s; b.Changed = true;
            if (b.State <= 0) b.State = 1;   // the point holds a value now: requests waiting for it (State 0) stop
            ToDB(b, DateTime.UtcNow);
            return true;
        }

        /// <summary>SetData for a measured value: stores the raw value, the text is the value in pFormat.</summary>
        public bool SetNewData(int pDCT, int pBIT, long pData, string pFormat)
        {
            return SetData(pDCT, pBIT, pData, pFormat);
        }

        public bool SetNewData(int pDCT, int pBIT, long pRaw, double pValue, string pFormat)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, 0, DateTime.UtcNow, 0);
            string s = pValue.ToString(pFormat, System.Globalization.CultureInfo.InvariantCulture);
            if (b.DATAi == pRaw && b.DATAs == s) return false;
            b.DATAi = pRaw; b.DATAs = s; b.Changed = true;
            ToDB(b, DateTime.UtcNow);
            return true;
        }

        /// <summary>Sets state and data together; stored when either changed.</summary>
        public bool SetStateData(int pDCT, int pBIT, int pState, long pData)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, int.MinValue, DateTime.UtcNow, 0);
            if (b.State == pState && b.DATAi == pData) return false;
            b.State = pState; b.DATAi = pData; b.DATAs = pData.ToString();
            b.LastStateDate = DateTime.UtcNow; b.Changed = true;
            ToDB(b, b.LastStateDate);
            return true;
        }

        /// <summary>A state reported by the board: stored when it differs from the known one.</summary>
        public bool ReceiveNewState(int pDCT, int pBIT, int pState)
        {
            return ReceiveNewState(pDCT, pBIT, pState, GetBitState(pDCT, pBIT)?.DATAi ?? 0);
        }

        public bool ReceiveNewState(int pDCT, int pBIT, int pState, long pData)
        {
            return SetStateData(pDCT, pBIT, pState, pData);
        }

        public void IncrementData(int pDCT, int pBIT)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, 0, DateTime.UtcNow, 0);
            SetStateData(pDCT, pBIT, b.State, b.DATAi + 1);
        }

        /// <summary>Loads the stored state at start (from ALLDEVSTS) without writing it back.</summary>
        public void SetStateDataFirstIniting(int pDCT, int pBIT, int pState, long pData, string pDataS, DateTime pDate)
        {
            BitState b = GetBitState(pDCT, pBIT) ?? CreateBit(pDCT, pBIT, pState, pDate, 0);
            b.State = pState; b.DATAi = pData; b.DATAs = pDataS ?? ""; b.LastStateDate = pDate; b.Changed = false;
        }

        public void SetRefresh(int pDCT, int pBIT)
        {
            BitState b = GetBitState(pDCT, pBIT);
            if (b != null) { b.Refresh = true; b.SendCmd_Reset(); }
        }

        /// <summary>Refresh after pDelay ms: the point is sent once its timer (started now) runs out.</summary>
        public void SetRefresh(int pDCT, int pBIT, long pDelay)
        {
            BitState b = GetBitState(pDCT, pBIT);
            if (b != null) { b.Refresh = true; b.SendCmd_TimerStart(pDelay); }
        }

        public void SetRefresh(eSetOutBit pDCT, int pBIT, long pDelay)
        {
            SetRefresh((int)pDCT, pBIT, pDelay);
        }

        public void ClrChanged(int pDCT, int pBIT)
        {
            BitState b = GetBitState(pDCT, pBIT);
            if (b != null) b.Changed = false;
        }

        public void ClrRefresh(int pDCT, int pBIT)
        {
            BitState b = GetBitState(pDCT, pBIT);
            if (b != null) b.Refresh = false;
        }
    }
}
