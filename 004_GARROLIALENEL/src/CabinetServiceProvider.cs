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
            byte[] buf = new byte[1024];

            while (state.AvailableData > 0)
            {
                if (state.Read(buf, 0, 1024) > 0)
                {
                    CabinetMessage msg = new CabinetMessage(buf);
                    
                    if (msg.Command == CabinetCommand.SYS_PING)
                    {
                        //client állapot beállítása
                        if (msg.Param1 > 0)
                        {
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

        public override void OnDropConnection(ConnectionState state)
        {
            Global.Main_LenelDBEnabled = false; //bizton kedvéért ha lekapcsol
        }
    }
}
