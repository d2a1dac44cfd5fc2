using System;
using System.Threading;
using GalveLor;

namespace DRASABEX
{
    /// <summary>
    /// Builds the records sent to the cabinet boards and puts them on the sending queue (Queues.PutSending);
    /// the sending thread (ServiceThread.Sending_CAN_Packets) writes them out through QueueToDevice.
    /// Commands: 0x01 version request, 0x03 clear address, 0x04 setup address, 0x05 read parameter,
    /// 0x07 parameter CRC request, 0x09 write parameter, 0x11 main-board IO bits, 0x18 LED/relay outputs,
    /// 0x1C status request, 0x1D suspend state.
    /// </summary>
    public static class CANProtocol
    {
        private static int m_Pending;

        /// <summary>Writes the next queued record to its port; false when the queue is empty.</summary>
        public static bool QueueToDevice()
        {
            CANRecord Rec = null;
            if (!Queues.GetSending(ref Rec)) return false;
            try
            {
                var dev = DeviceManager.ByID(Rec.DevID);
                if (dev != null && dev.IsOpen)
                {
                    byte[] b = Rec.ToBytes();
                    dev.Write(b, 0, b.Length);
                    Global.Statistic_Incr_CANBUS_Send(b.Length, 1);
                    if (TraceLog.LoggingLevel >= 8) TraceLog.Log.DebugFormat("COM_S: --->>> {0}", Rec);
                    Thread.Sleep(Global.CONST_DEV_SEND_SLEEP_TIME);
                }
            }
            finally
            {
                Interlocked.Decrement(ref m_Pending);
            }
            return true;
        }

        private static bool Put(CANRecord Rec, bool pWait)
        {
            Interlocked.Increment(ref m_Pending);
            if (!Queues.PutSending(Rec))
            {
                Interlocked.Decrement(ref m_Pending);
                return false;
            }
            if (pWait)
            {
                // wait (at most 1 s) until the sending thread has emptied the queue
                for (int i = 0; i < 100 && Volatile.Read(ref m_Pending) > 0; i++) Thread.Sleep(10);
            }
            return true;
        }

        public static bool SendPacket(int DevID, int DID, byte pCMD, byte pB1, byte pB2, byte pB3, ushort pLogAddr, long pData = 0, bool pWait = false)
        {
            var Rec = new CANRecord { DevID = DevID, DID = (ushort)DID, ToCMD = pCMD, ToLogAddr = pLogAddr };
            Rec.SetData(pB1, pB2, pB3, pData);
            return Put(Rec, pWait);
        }

        public static bool SendPacket(int DevID, int DID, byte pCMD, byte pSubCMD, ushort pLogAddr, long pData, bool pWait = false)
        {
            var Rec = new CANRecord { DevID = DevID, DID = (ushort)DID, ToCMD = pCMD, SubCMD = pSubCMD, ToLogAddr = pLogAddr };
            Rec.SetData(0, 0, 0, pData);
            return Put(Rec, pWait);
        }

        /// <summary>Acknowledges a received record: same board and address, command pCMD, data echoed.</summary>
        public static bool SendChecked(int DevID, ref CANRecord Rec, byte pCMD)
        {
            var Ack = new CANRecord { DevID = DevID, DID = Rec.DID, ToCMD = pCMD, SubCMD = Rec.ToCMD, ToLogAddr = Rec.ToLogAddr };
            Array.Copy(Rec.DATA, Ack.DATA, 8);
            return Put(Ack, false);
        }

        public static bool SendSuspendState(int DevID, int DID, byte pState)
        {
            return SendPacket(DevID, DID, 0x1D, pState, 0, 0L);
        }

        public static bool SendClearAddress(int DevID, int DID, ushort pLogAddr, bool pWait = false)
        {
            return SendPacket(DevID, DID, 0x03, 0, pLogAddr, 0L, pWait);
        }

        public static bool SendSetupAddress(int DevID, int DID, ushort pLogAddr)
        {
            return SendPacket(DevID, DID, 0x04, 0, pLogAddr, 0L);
        }

        public static bool SendUVLampON(int DevID, int DID)
        {
            return SendPacket(DevID, DID, 0x18, 1, 0, 0, CONST.UV_LAMP_ADDR, 0L);
        }

        public static bool SendUVLampOff(int DevID, int DID)
        {
            return SendPacket(DevID, DID, 0x18, 0, 0, 0, CONST.UV_LAMP_ADDR, 0L);
        }

        /// <summary>UV lamp on-time (parameter 0 of the lamp address).</summary>
        public static bool SendUVLampOffParamValue(int DevID, int DID, ushort pValue)
        {
            return SendWriteHWParam(DevID, DID, CONST.UV_LAMP_ADDR, 0, pValue, false);
        }

        public static bool SendReadHWParam(int DevID, int DID, ushort pLogAddr, ushort pParam)
        {
            return SendPacket(DevID, DID, 0x05, 0, pLogAddr, (long)pParam << 16);
        }

        public static bool SendWriteHWParam(int DevID, int DID, ushort pLogAddr, ushort pParam, ushort pValue, bool pWait)
        {
            return SendPacket(DevID, DID, 0x09, 0, pLogAddr, ((long)pParam << 16) | pValue, pWait);
        }

        /// <summary>Main-board output bits: all 8 data bytes, big-endian.</summary>
        public static bool SendIOBitsDW(int DevID, int DID, ulong pBits, bool pWait)
        {
            var Rec = new CANRecord { DevID = DevID, DID = (ushort)DID, ToCMD = 0x11 };
            for (int i = 7; i >= 0; i--) { Rec.DATA[i] = (byte)pBits; pBits >>= 8; }
            return Put(Rec, pWait);
        }
    }
}
