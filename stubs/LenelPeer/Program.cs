// Stand-in for the LENEL side's TCP peer of the LENEL service (004_GARROLIALENEL, port 1001): connects, sends
// SYS_PING 1 (event sending on), then each command given as NAME[:Param1] (CabinetCommand names, e.g.
// PC_SetPanelId:5 PC_DatabaseReady PC_AddCardholder:1001 PC_GetEvents), one every --gap ms, and prints every
// CabinetMessage frame the service sends until --wait seconds have passed. With --pipe it also reads, as the
// terminal does, the JSON lines the service writes to the local named pipe "LnlMessage".
//   mono LenelPeer.exe [--host 127.0.0.1] [--port 1001] [--wait 20] [--gap 500] [--ping 1] [--pipe] COMMAND[:P1] ...
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Threading;
using DorlaVan;

namespace LenelPeer
{
    static class Program
    {
        static int Main(string[] args)
        {
            string host = "127.0.0.1";
            int port = 1001, wait = 20, gap = 500, ping = 1;
            bool pipe = false;
            var commands = new List<CabinetMessage>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--host": host = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--wait": wait = int.Parse(args[++i]); break;
                    case "--gap": gap = int.Parse(args[++i]); break;
                    case "--ping": ping = int.Parse(args[++i]); break;
                    case "--pipe": pipe = true; break;
                    default:
                        string[] p = args[i].Split(':');
                        commands.Add(new CabinetMessage((CabinetCommand)Enum.Parse(typeof(CabinetCommand), p[0]), p.Length > 1 ? int.Parse(p[1]) : 0));
                        break;
                }
            }

            if (pipe)
                new Thread(ReadPipe) { IsBackground = true }.Start();

            using (var client = new TcpClient(host, port))
            {
                NetworkStream stream = client.GetStream();
                var reader = new Thread(() => ReadFrames(stream)) { IsBackground = true };
                reader.Start();

                Send(stream, new CabinetMessage(CabinetCommand.SYS_PING, ping));
                foreach (CabinetMessage cm in commands)
                {
                    Thread.Sleep(gap);
                    Send(stream, cm);
                }
                Thread.Sleep(wait * 1000);
            }
            return 0;
        }

        static void Send(NetworkStream stream, CabinetMessage cm)
        {
            byte[] frame = cm.ToByte();
            stream.Write(frame, 0, frame.Length);
            stream.Flush();
            Console.WriteLine("-> {0} {1}", cm.Command, cm.Param1);
        }

        /// <summary>Frames: 44-byte header (DataLen at 24), 100-byte text slot, DataLen bytes of data.</summary>
        static void ReadFrames(NetworkStream stream)
        {
            try
            {
                while (true)
                {
                    byte[] head = ReadExactly(stream, 144);
                    int dataLen = Math.Max(0, BitConverter.ToInt32(head, 24));
                    byte[] frame = new byte[144 + dataLen];
                    Buffer.BlockCopy(head, 0, frame, 0, 144);
                    Buffer.BlockCopy(ReadExactly(stream, dataLen), 0, frame, 144, dataLen);
                    CabinetMessage cm = new CabinetMessage(frame);
                    Console.WriteLine("<- {0} p1={1} p2={2} p3={3} s={4} data={5} time={6:yyyy-MM-dd HH:mm:ss}",
                        cm.Command, cm.Param1, cm.Param2, cm.Param3, cm.ParamS, cm.Data, cm.DateTime);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        static void ReadPipe()
        {
            using (var pipe = new NamedPipeClientStream(".", "LnlMessage", PipeDirection.In))
            {
                pipe.Connect(10000);
                var reader = new StreamReader(pipe);
                string line;
                while ((line = reader.ReadLine()) != null)
                    Console.WriteLine("pipe: {0}", line);
            }
        }

        static byte[] ReadExactly(NetworkStream stream, int count)
        {
            byte[] buf = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buf, read, count - read);
                if (n == 0)
                    throw new IOException("closed");
                read += n;
            }
            return buf;
        }
    }
}
