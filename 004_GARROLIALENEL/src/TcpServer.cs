using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DorlaVan;
using GalveLor;

namespace EtopTcpLib
{
    /// <summary>
    /// What a server does with its connections: each accepted connection gets its own Clone() of the
    /// provider, which is told of the accept, of data waiting to be read and of the drop.
    /// </summary>
    public abstract class TcpServiceProvider : ICloneable
    {
        public abstract object Clone();
        public abstract void OnAcceptConnection(ConnectionState state);
        public abstract void OnReceiveData(ConnectionState state);
        public abstract void OnDropConnection(ConnectionState state);
    }

    /// <summary>One accepted connection: reading what the peer sent, writing to it, ending it.</summary>
    public class ConnectionState
    {
        internal readonly Socket m_Socket;
        internal readonly TcpServiceProvider m_Provider;
        internal bool m_Ended;

        internal ConnectionState(Socket pSocket, TcpServiceProvider pProvider)
        {
            m_Socket = pSocket;
            m_Provider = pProvider;
        }

        public EndPoint RemoteEndPoint
        {
            get { return m_Socket.RemoteEndPoint; }
        }

        /// <summary>Bytes received and not read yet; 1 where the peer has closed, so that Read gives 0.</summary>
        public int AvailableData
        {
            get
            {
                if (m_Ended)
                    return 0;
                try
                {
                    int n = m_Socket.Available;
                    if (n == 0 && m_Socket.Poll(0, SelectMode.SelectRead))
                        return 1;
                    return n;
                }
                catch (SocketException)
                {
                    return 1;
                }
                catch (ObjectDisposedException)
                {
                    return 0;
                }
            }
        }

        public int Read(byte[] pBuffer, int pOffset, int pCount)
        {
            try
            {
                return m_Socket.Receive(pBuffer, pOffset, pCount, SocketFlags.None);
            }
            catch (SocketException)
            {
                return 0;
            }
        }

        public bool Write(byte[] pBuffer, int pOffset, int pCount)
        {
            try
            {
                m_Socket.Send(pBuffer, pOffset, pCount, SocketFlags.None);
                return true;
            }
            catch (Exception)
            {
                EndConnection();
                return false;
            }
        }

        public void EndConnection()
        {
            if (m_Ended)
                return;
            m_Ended = true;
            try
            {
                m_Socket.Shutdown(SocketShutdown.Both);
            }
            catch
            {
            }
            m_Socket.Close();
        }
    }
}

namespace LanlezaTcpLib
{
    using EtopTcpLib;

    /// <summary>
    /// TCP server on all local addresses at the given port. Each connection runs on its own thread that hands
    /// incoming data to its provider; SendMessage writes a CabinetMessage frame to every open connection.
    /// </summary>
    public class TcpServer
    {
        private readonly TcpServiceProvider m_Provider;
        private readonly int m_Port;
        private readonly List<ConnectionState> m_Connections = new List<ConnectionState>();
        private TcpListener m_Listener;
        private Thread m_AcceptThread;
        private volatile bool m_Running;

        public TcpServer(TcpServiceProvider pProvider, int pPort)
        {
            m_Provider = pProvider;
            m_Port = pPort;
        }

        public int ConnectionsCount
        {
            get
            {
                lock (m_Connections)
                    return m_Connections.Count;
            }
        }

        public void Start()
        {
            m_Listener = new TcpListener(IPAddress.Any, m_Port);
            m_Listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_Listener.Start();
            m_Running = true;
            m_AcceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "TcpAccept" };
            m_AcceptThread.Start();
            TraceLog.Log.InfoFormat("TCP server listening on port {0}", m_Port);
        }

        public void Stop()
        {
            m_Running = false;
            m_Listener?.Stop();
            lock (m_Connections)
            {
                foreach (ConnectionState state in m_Connections)
                    state.EndConnection();
            }
        }

        public void SendMessage(CabinetMessage pMessage)
        {
            byte[] frame = pMessage.ToByte();
            ConnectionState[] connections;
            lock (m_Connections)
                connections = m_Connections.ToArray();
            foreach (ConnectionState state in connections)
                state.Write(frame, 0, frame.Length);
        }

        private void AcceptLoop()
        {
            while (m_Running)
            {
                Socket socket;
                try
                {
                    socket = m_Listener.AcceptSocket();
                }
                catch (Exception)
                {
                    if (!m_Running)
                        return;
                    continue;
                }

                ConnectionState state = new ConnectionState(socket, (TcpServiceProvider)m_Provider.Clone());
                lock (m_Connections)
                    m_Connections.Add(state);
                TraceLog.Log.InfoFormat("TCP connection from {0}", socket.RemoteEndPoint);
                new Thread(() => ConnectionLoop(state)) { IsBackground = true, Name = "TcpConn" }.Start();
            }
        }

        private void ConnectionLoop(ConnectionState state)
        {
            try
            {
                state.m_Provider.OnAcceptConnection(state);
                while (m_Running && !state.m_Ended)
                {
                    if (state.m_Socket.Poll(100 * 1000, SelectMode.SelectRead))
                        state.m_Provider.OnReceiveData(state);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("TCP connection error: {0}", ex.Message);
            }
            finally
            {
                state.EndConnection();
                lock (m_Connections)
                    m_Connections.Remove(state);
                state.m_Provider.OnDropConnection(state);
                TraceLog.Log.Info("TCP connection closed");
            }
        }
    }
}
