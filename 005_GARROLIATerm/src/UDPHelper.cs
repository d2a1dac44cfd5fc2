/*
 * Wraps one UDP socket that is bound to a local port on all interfaces, receives datagrams in a
 * continuous loop and sends to one remote endpoint that can be changed. The constructor binds the
 * socket and posts the first asynchronous receive. OnReceive then completes each receive, passes
 * the bytes to the OnReceivedData callback and posts the next one, so at most one receive is
 * pending and every datagram lands in the same 8192-byte buffer. The SendMessage overloads start
 * asynchronous sends to m_SendToEP, which SetupRemoteIP replaces, and OnSend completes them. After
 * construction, errors are logged and not thrown.
 */
using System;
using System.Net;
using System.Net.Sockets;

internal class UDPHelper
{
    /// <summary>
    /// The callback runs on a thread-pool thread and receives the shared receive buffer. Only the
    /// first RecNum bytes belong to the current datagram, and the next receive is posted into the
    /// same buffer after the callback returns, so a handler that keeps the data must copy it.
    /// </summary>
    public delegate void delegete_ReceivedData(IPEndPoint Sender, int RecNum, byte[] Puffer);

    private byte[] m_ByteData = new byte[8192];

    private delegete_ReceivedData m_OnReceivedData;

    private IPEndPoint m_ReceivedIP;

    private EndPoint m_SendToEP;

    private Socket m_ClientSocket;

    /// <summary>
    /// This endpoint serves only as the starting value of the local copy passed to EndReceiveFrom,
    /// which replaces that copy with the actual sender.
    /// </summary>
    private EndPoint m_ReceivingEP;

    private int m_LocalPort;

    private int m_RemotePort;

    private string m_RemoteAddress;

    private bool m_Broadcast;

    public IPEndPoint ReceivedIP
    {
        get
        {
            return this.m_ReceivedIP;
        }
        set
        {
            m_ReceivedIP = value;
        }
    }

    public delegete_ReceivedData OnReceivedData
    {
        get
        {
            return this.m_OnReceivedData;
        }
        set
        {
            m_OnReceivedData = value;
        }
    }

    public int LocalPort
    {
        get
        {
            return this.m_LocalPort;
        }
        set
        {
            m_LocalPort = value;
        }
    }

    public int RemotePort
    {
        get
        {
            return this.m_RemotePort;
        }
        set
        {
            m_RemotePort = value;
        }
    }

    public string RemoteAddress
    {
        get
        {
            return this.m_RemoteAddress;
        }
        set
        {
            m_RemoteAddress = value;
        }
    }

    public bool Broadcast
    {
        get
        {
            return this.m_ClientSocket.EnableBroadcast;
        }
        set
        {
            m_Broadcast = value;
            m_ClientSocket.EnableBroadcast = value;
        }
    }

    /// <summary>
    /// RemoteIPAddr must be a literal IP address, because IPAddress.Parse throws on any other text.
    /// A failure at any step, such as Bind on a port already in use, is logged, the socket is
    /// closed if it was created, and the exception is rethrown.
    /// </summary>
    public UDPHelper(string RemoteIPAddr, int RemoteIPPort, int LocalIPPort)
    {
        try
        {
            EndPoint remoteEP = new IPEndPoint(IPAddress.Parse(RemoteIPAddr), RemoteIPPort);
            m_ReceivingEP = new IPEndPoint(IPAddress.Any, 0);
            m_Broadcast = false;
            m_LocalPort = LocalIPPort;
            m_SendToEP = remoteEP;
            // RemoteAddress and RemotePort are copies taken from the parsed endpoint, and setting
            // those properties later does not change m_SendToEP.
            m_RemoteAddress = ((IPEndPoint)m_SendToEP).Address.ToString();
            m_RemotePort = ((IPEndPoint)m_SendToEP).Port;
            m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            EndPoint endPoint = new IPEndPoint(IPAddress.Any, m_LocalPort);
            m_ClientSocket.Bind(endPoint);
            EndPoint sre = new IPEndPoint(IPAddress.Any, 0);
            // Receiving starts here, before the caller can assign OnReceivedData, so any datagram
            // that arrives before the assignment reaches a null callback and is dropped.
            m_ClientSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref sre, new AsyncCallback(OnReceive), null);
        }
        catch (Exception ex)
        {
            Log("!!ERROR!! UDPHelper Exception: {0}", ex.Message);
            if (m_ClientSocket != null)
            {
                m_ClientSocket.Close();
            }
            throw;
        }
    }

    public void SetupRemoteIP(string pRemoteIPAddr, int pRemoteIPPort, bool pBroadcast)
    {
        EndPoint remoteEP = new IPEndPoint(IPAddress.Parse(pRemoteIPAddr), pRemoteIPPort);
        m_Broadcast = pBroadcast;
        m_ClientSocket.EnableBroadcast = pBroadcast;
        m_SendToEP = remoteEP;
        m_RemoteAddress = ((IPEndPoint)m_SendToEP).Address.ToString();
        m_RemotePort = ((IPEndPoint)m_SendToEP).Port;
        Log("UDPHelper Setup Remote IP: RemoteAddress={0}:{1}", m_RemoteAddress, m_RemotePort);
    }

    /// <summary>
    /// Each completion tries to post the next receive, so the loop survives errors and exceptions
    /// thrown by the handler. The handler runs before the repost, which means a slow handler holds
    /// up reception while incoming datagrams wait in the socket's queue.
    /// </summary>
    private void OnReceive(IAsyncResult ar)
    {
        EndPoint remoteEP = m_ReceivingEP;
        try
        {
            int receivedCount = m_ClientSocket.EndReceiveFrom(ar, ref remoteEP);
            m_ReceivedIP = (IPEndPoint)remoteEP;
            if (m_OnReceivedData != null)
            {
                m_OnReceivedData.Invoke(m_ReceivedIP, receivedCount, m_ByteData);
            }
            m_ClientSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref remoteEP, new AsyncCallback(OnReceive), null);
        }
        catch (SocketException ex)
        {
            // When the error code is 995, the method posts no new receive and logs nothing, so the
            // loop ends. For any other code it reposts the receive once more if the first repost
            // fails, and it logs the error after that. If both reposts fail, the loop stops.
            if (ex.ErrorCode != 995)
            {
                try
                {
                    m_ClientSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref remoteEP, new AsyncCallback(OnReceive), null);
                }
                catch
                {
                    try
                    {
                        m_ClientSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref remoteEP, new AsyncCallback(OnReceive), null);
                    }
                    catch
                    {
                        Log("!!ERROR-2!! UDPHelper: OnReceive Exception: {0}   ErrorCode={1}", ex.Message, ex.ErrorCode);
                    }
                }
            }
            if (ex.ErrorCode != 995)
            {
                Log("!!ERROR-1!! UDPHelper: OnReceive Exception: {0}   ErrorCode={1}", ex.Message, ex.ErrorCode);
            }
        }
        catch (Exception ex2)
        {
            // Any other exception, including one from the callback, is logged and the receive is
            // reposted once. If that repost fails too, receiving stops.
            Log("!!ERROR!! UDPHelper: OnReceive Exception: {0}", ex2.Message);
            try
            {
                m_ClientSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref remoteEP, new AsyncCallback(OnReceive), null);
            }
            catch (Exception ex3)
            {
                Log("!!ERROR-2!! UDPHelper: OnReceive Exception: {0}", ex3.Message);
            }
        }
    }

    public void SendMessage(ref byte[] message)
    {
        try
        {
            SocketFlags socketFlags = SocketFlags.None;
            IPEndPoint iPEndPoint = (IPEndPoint)m_SendToEP;
            Log("SendMessage to: " + iPEndPoint.Address.ToString() + " : " + iPEndPoint.Port.ToString());
            m_ClientSocket.BeginSendTo(message, 0, message.Length, socketFlags, m_SendToEP, new AsyncCallback(OnSend), null);
        }
        catch (Exception ex)
        {
            Log("!!ERROR!! UDPHelper: SendMessage Exception: {0}", ex.Message);
        }
    }

    /// <summary>
    /// Only the first length bytes are sent. If length is larger than the array, BeginSendTo
    /// throws, and the exception is caught and logged.
    /// </summary>
    public void SendMessage(ref byte[] message, int length)
    {
        try
        {
            SocketFlags socketFlags = SocketFlags.None;
            IPEndPoint iPEndPoint = (IPEndPoint)m_SendToEP;
            Log("SendMessage to: " + iPEndPoint.Address.ToString() + " : " + iPEndPoint.Port.ToString());
            m_ClientSocket.BeginSendTo(message, 0, length, socketFlags, m_SendToEP, new AsyncCallback(OnSend), null);
        }
        catch (Exception ex)
        {
            Log("!!ERROR!! UDPHelper: SendMessage Exception: {0}", ex.Message);
        }
    }

    public void SendMessage(ref short[] message)
    {
        try
        {
            // Each short becomes two bytes in the machine's byte order. On a little-endian
            // machine, for example, the value 0x0102 is sent as the bytes 02 01.
            byte[] array = new byte[message.Length * 2];
            Buffer.BlockCopy(message, 0, array, 0, message.Length * 2);
            SendMessage(ref array);
        }
        catch (Exception ex)
        {
            Log("!!ERROR!! UDPHelper: SendMessage Exception: {0}", ex.Message);
        }
    }

    private void OnSend(IAsyncResult ar)
    {
        try
        {
            m_ClientSocket.EndSendTo(ar);
        }
        catch (Exception ex)
        {
            Log("!!ERROR!! UDPHelper: OnSend Exception: {0}", ex.Message);
        }
    }

    /// <summary>
    /// Msg is a composite format string, so literal braces in it must be doubled. SendMessage
    /// builds its text by concatenation and passes no args, which works because addresses and ports
    /// contain no braces.
    /// </summary>
    private void Log(string Msg, params object[] args)
    {
        GalveLor.TraceLog.Log.Debug(string.Format(Msg, args));
    }
}
