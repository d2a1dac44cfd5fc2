// STAND-IN for the drop-safe client library (DropSafe, Dropsafe.Contracts). A drop safe connects to the terminal
// over TCP; DropSafeHandler listens on the given port and keeps the addresses of the drop safes connected now. The
// drop safe's packet format is not known here, so received bytes are only counted (and logged to the console when
// LogPackets is set). Only the members 005 calls are present.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Dropsafe.Contracts
{
    internal static class NamespaceAnchor { }
}

namespace DropSafe
{
    public class DropSafeHandler
    {
        private readonly object sync = new object();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private readonly TcpListener listener;

        public bool LogPackets { get; set; }

        public DropSafeHandler(int port)
        {
            try
            {
                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
                new Thread(AcceptLoop) { IsBackground = true, Name = "DropSafe" }.Start();
            }
            catch (SocketException)
            {
                listener = null;
            }
        }

        public List<IPAddress> ConnectedDropSafes
        {
            get
            {
                lock (sync)
                {
                    clients.RemoveAll(c => !c.Connected);
                    return clients.Select(c => ((IPEndPoint)c.Client.RemoteEndPoint).Address).ToList();
                }
            }
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (sync) clients.Add(client);
                new Thread(() => ReadLoop(client)) { IsBackground = true }.Start();
            }
        }

        private void ReadLoop(TcpClient client)
        {
            byte[] buffer = new byte[1024];
            try
            {
                var stream = client.GetStream();
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (LogPackets) Console.WriteLine("DropSafe " + client.Client.RemoteEndPoint + ": " + BitConverter.ToString(buffer, 0, n));
                }
            }
            catch (Exception) { }
            lock (sync) clients.Remove(client);
            client.Close();
        }
    }
}
