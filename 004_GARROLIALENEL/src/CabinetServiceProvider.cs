/*
 * Handles TCP traffic from the cabinet. Each received frame is read in full. A SYS_PING frame
 * updates Global.Main_LenelDBEnabled, and every other message goes onto Global.RECV_QUEUE.
 * Accepting a connection, dropping one, and any short read all clear the flag. It is set true only
 * by a ping whose Param1 is positive.
 */
using System;
using EtopTcpLib;
using DorlaVan;
using GalveLor;

namespace GARROLIA_LENEL
{
    public class CabinetServiceProvider : TcpServiceProvider
    {
        public override object Clone()
        {
            return new CabinetServiceProvider();
        }

        public override void OnAcceptConnection(ConnectionState state)
        {
            Global.Main_LenelDBEnabled = false; //bizton kedvéért ha új kapcsolat
        }

        public override void OnReceiveData(ConnectionState state)
        {
            // Starts at 1024 bytes, which leaves 880 after the 144-byte header. It only grows, and
            // it is reused for later frames in this call.
            byte[] buf = new byte[1024];

            while (state.AvailableData > 0)
            {
                // one frame at a time: 144 bytes of header and text slot, then DataLen bytes of data
                int dataLen = ReadAll(state, buf, 0, 144) ? Math.Max(0, BitConverter.ToInt32(buf, 24)) : -1;
                // Example: a DataLen of 2000 is more than 880, so the buffer becomes 2144 bytes. A
                // failed header read gives -1, which skips the resize.
                if (dataLen > buf.Length - 144)
                    Array.Resize(ref buf, 144 + dataLen);
                // A negative DataLen in the header was already clamped to 0, so -1 here only means
                // the header read failed.
                if (dataLen >= 0 && ReadAll(state, buf, 144, dataLen))
                {
                    CabinetMessage msg = new CabinetMessage(buf);
                    
                    // Pings are handled here and never queued.
                    if (msg.Command == CabinetCommand.SYS_PING)
                    {
                        //client állapot beállítása
                        if (msg.Param1 > 0)
                        {
                            // Logs only when the state changes, at trace level 7 or higher, and it
                            // logs the old value.
                            if (Global.Main_LenelDBEnabled == false && TraceLog.LoggingLevel >= 7) TraceLog.Log.DebugFormat("Ping:  Main_LenelDBEnabled {0}", Global.Main_LenelDBEnabled);
                            Global.Main_LenelDBEnabled = true;
                        }
                        else
                        {
                            if (Global.Main_LenelDBEnabled != false && TraceLog.LoggingLevel >= 7) TraceLog.Log.DebugFormat("Ping:  Main_LenelDBEnabled {0}", Global.Main_LenelDBEnabled);
                            Global.Main_LenelDBEnabled = false;
                        }
                    }
                    else
                    {
                        Global.RECV_QUEUE.Push(msg);
                    }
                }
                else
                {
                    Global.Main_LenelDBEnabled = false;
                    state.EndConnection();// Client disconnection.
                }
            }
        }

        private static bool ReadAll(ConnectionState state, byte[] buf, int offset, int count)
        {
            // A single Read may return fewer bytes than asked, so this loops. A result of zero or
            // less gives false, and a count of 0 returns true at once.
            for (int n; count > 0; offset += n, count -= n)
                if ((n = state.Read(buf, offset, count)) <= 0)
                    return false;
            return true;
        }

        public override void OnDropConnection(ConnectionState state)
        {
            Global.Main_LenelDBEnabled = false; //bizton kedvéért ha lekapcsol
        }
    }
}
