using System;
using System.Net.Sockets;
using GalveLor;

namespace GARROLIA_Term.Common
{
    /// <summary>
    /// The face-recognition terminal on the network (IP address and port of the FACERECOG settings). Connect opens
    /// the TCP connection and tells whether the device answered; Disconnect closes it. The device itself is hardware.
    /// </summary>
    public class ZKTech_Face
    {
        private TcpClient client;

        public string IPAddress { get; private set; }
        public int Port { get; private set; }

        public bool Connected
        {
            get { return client != null && client.Connected; }
        }

        public ZKTech_Face(string IPAddress, int Port)
        {
            this.IPAddress = IPAddress;
            this.Port = Port;
        }

        public bool Connect()
        {
            Disconnect();
            try
            {
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(IPAddress, Port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(3000) || !client.Connected)
                {
                    Disconnect();
                    return false;
                }
                client.EndConnect(ar);
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("ZKTech_Face.Connect " + IPAddress + ":" + Port + ": " + ex.Message);
                Disconnect();
                return false;
            }
        }

        public void Disconnect()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
