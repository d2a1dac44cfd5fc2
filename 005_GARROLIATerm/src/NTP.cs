/*
 * Queries an NTP server over UDP port 123 and turns the reply's transmit timestamp into a
 * DateTime. The public overloads take an address or resolve a host name, then call a private
 * worker. One variant adds a whole-hour offset, the other returns the UTC value.
 */
using System;
using System.Net;
using System.Net.Sockets;

public static class NTP
{
    static DateTime GetNtpTime(IPEndPoint ep, int timeZoneOffset)
    {
        var ntpData = new byte[48];
        // 48-byte NTP packet whose first byte marks it as a client request; the other bytes stay
        // zero.
        ntpData[0] = 0x1B;

        using (Socket socket = new Socket(ep.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
        {
            // A send or receive that waits past 10 seconds throws SocketException to the caller.
            socket.ReceiveTimeout = socket.SendTimeout = 10000;    // 10 seconds
            socket.Connect(ep);
            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();
        }
        
        ulong intPart = 0, fractPart = 0;

        // Bytes 40–47 hold the server's transmit timestamp: big-endian seconds since 1900, then a
        // 32-bit fraction of a second.
        for (var i = 0; i <= 3; i++)
            intPart = (intPart << 8) | ntpData[40 + i];

        for (var i = 4; i <= 7; i++)
            fractPart = (fractPart << 8) | ntpData[40 + i];

        // Example: intPart 2 and fractPart 0x80000000 give 2000 + 500 = 2500 ms.
        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
        var networkDateTime = new DateTime(1900, 1, 1) + TimeSpan.FromTicks((long)milliseconds * 10000L);

        // The offset is in whole hours, so 9 adds nine hours and negative values subtract.
        TimeSpan span = new TimeSpan(timeZoneOffset, 0, 0);
        return networkDateTime + span; ;
    }
    static DateTime GetNtpTimeUTC(IPEndPoint ep)
    {
        var ntpData = new byte[48];
        ntpData[0] = 0x1B;

        using (Socket socket = new Socket(ep.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
        {
            // Only the receive timeout is set here; the send keeps the socket default.
            socket.ReceiveTimeout = 10000;
            socket.Connect(ep);
            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();
        }

        ulong intPart = 0, fractPart = 0;

        for (var i = 0; i <= 3; i++)
            intPart = (intPart << 8) | ntpData[40 + i];

        for (var i = 4; i <= 7; i++)
            fractPart = (fractPart << 8) | ntpData[40 + i];

        var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
        var networkDateTime = new DateTime(1900, 1, 1) + TimeSpan.FromTicks((long)milliseconds * 10000L);

        return networkDateTime;
    }
    public static DateTime GetNtpTime( IPAddress TimeServerIP, int timeZoneOffset)
    {
        return GetNtpTime(new IPEndPoint(TimeServerIP, 123), timeZoneOffset);
    }
    public static DateTime GetNtpTime(string TimeServerName, int timeZoneOffset)
    {
        // Takes the first resolved address, which may be IPv6; the socket is created for that
        // address family.
        return GetNtpTime(new IPEndPoint(Dns.GetHostEntry(TimeServerName).AddressList[0], 123), timeZoneOffset);
    }
    public static DateTime GetNtpTimeUTC(IPAddress TimeServerIP)
    {
        return GetNtpTimeUTC(new IPEndPoint(TimeServerIP, 123));
    }
    public static DateTime GetNtpTimeUTC(string TimeServerName)
    {
        return GetNtpTimeUTC(new IPEndPoint(Dns.GetHostEntry(TimeServerName).AddressList[0], 123));
    }
}
