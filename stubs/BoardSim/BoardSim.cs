// STAND-IN for the cabinet hardware of 002 DRASABEX: the main board (DID 0) and key module blocks (DID = VBA)
// on the serial line, here one end of a socat pseudo-terminal pair. It speaks DRASABEX's own record format
// (CANRecord, 21 bytes) and answers what the service asks:
//   0x1C status request  -> main board: CMD 0x40 (W1 = 3<<12 | supply voltage in 10 mV, W2 = board version 0x0410);
//                           key block: its key places' status (CMD 0x1F)
//   0x01 version request -> CMD 0x02 (SVER, UVER, CODE)      0x07 parameter CRC request -> CMD 0x08 (CRC 0, 0 bytes)
//   0x05 read parameter  -> CMD 0x06 (parameter, value 0)     other commands (outputs, acks, addresses): no answer
// Key status (CMD 0x1F, DATA[0..1] = status bits, bit 0 first): a key in its place sets bit 0 (sensor) and bit 3
// (opto sensor); DATA[2..7] = the key's RFID code (0 here). The key modules also send their places' status every
// 30 s unasked, as the service's receive timer awaits (a place is in error after 90 s without a record).
// Lines on standard input drive it (it keeps running when standard input ends; a FIFO opened read-write,
// `0<> fifo`, takes lines from `echo ... > fifo`):
//   take <vba> <chn>     return <vba> <chn>     volt <10 mV units, e.g. 1380>     quit
//
//   mono BoardSim.exe <device> <vba>:<keys> [<vba>:<keys> ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DRASABEX;

namespace BoardSim
{
    public static class Program
    {
        private static FileStream s_Dev;
        private static readonly object s_Lock = new object();
        private static readonly Dictionary<int, bool[]> s_Keys = new Dictionary<int, bool[]>();   // VBA -> key in place [chn]
        private static int s_Volt = 1380;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: BoardSim.exe <device> <vba>:<keys> [...]");
                return 2;
            }
            for (int i = 1; i < args.Length; i++)
            {
                string[] p = args[i].Split(':');
                bool[] k = new bool[int.Parse(p[1]) + 1];
                for (int c = 1; c < k.Length; c++) k[c] = true;
                s_Keys[int.Parse(p[0])] = k;
            }
            s_Dev = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(ReadLoop) { IsBackground = true }.Start();
            new Thread(() => { while (true) { Thread.Sleep(30000); foreach (int vba in s_Keys.Keys) SendBlockStatus(vba); } }) { IsBackground = true }.Start();
            Console.WriteLine("BoardSim: on " + args[0]);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                if (w[0] == "quit") return 0;
                if ((w[0] == "take" || w[0] == "return") && w.Length == 3)
                {
                    int vba = int.Parse(w[1]), chn = int.Parse(w[2]);
                    lock (s_Lock) s_Keys[vba][chn] = w[0] == "return";
                    SendKeyStatus(vba, chn);
                }
                else if (w[0] == "volt" && w.Length == 2)
                {
                    s_Volt = int.Parse(w[1]);
                    SendMainStatus();
                }
                Console.WriteLine("BoardSim: " + line.Trim());
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void ReadLoop()
        {
            byte[] buf = new byte[4096];
            int count = 0;
            while (true)
            {
                int n = s_Dev.Read(buf, count, buf.Length - count);
                if (n <= 0) { Thread.Sleep(20); continue; }
                count += n;
                while (true)
                {
                    int recCount = count, pos = 0, vba = -1;
                    CANRecord rec = null;
                    int found = ServiceThread_Tools.SearchRecord(ref recCount, ref pos, CANRecord.RECORD_LENGTH, ref vba, ref buf, ref rec);
                    if (pos > 0)
                    {
                        Array.Copy(buf, pos, buf, 0, count - pos);
                        count -= pos;
                    }
                    if (found == 0) break;
                    Answer(rec);
                }
            }
        }

        private static void Answer(CANRecord pRec)
        {
            switch (pRec.ToCMD)
            {
                case 0x1C:
                    if (pRec.DID == 0) SendMainStatus();
                    else if (s_Keys.ContainsKey(pRec.DID))
                    {
                        // the key modules answer after the main board (behind it on the bus)
                        int vba = pRec.DID;
                        new Thread(() => { Thread.Sleep(300); SendBlockStatus(vba); }) { IsBackground = true }.Start();
                    }
                    break;
                case 0x01:
                    Send(Reply(pRec, 0x02, 0x0100, 0x077B, 0, 0));
                    break;
                case 0x07:
                    Send(Reply(pRec, 0x08, 0, 0, 0, 0));
                    break;
                case 0x05:
                    Send(Reply(pRec, 0x06, (ushort)((pRec.DATA[4] << 8) | pRec.DATA[5]), 0, 0, 0));
                    break;
            }
        }

        private static CANRecord Reply(CANRecord pTo, byte pCMD, ushort w0, ushort w1, ushort w2, ushort w3)
        {
            var r = new CANRecord { DID = pTo.DID, ToCMD = pCMD, ToLogAddr = pTo.ToLogAddr };
            ushort[] w = { w0, w1, w2, w3 };
            for (int i = 0; i < 4; i++) { r.DATA[2 * i] = (byte)(w[i] >> 8); r.DATA[2 * i + 1] = (byte)w[i]; }
            return r;
        }

        private static void SendMainStatus()
        {
            Send(new CANRecord { DID = 0, ToCMD = 0x40, ToLogAddr = 0, DATA = new byte[] { 0, 0, (byte)(0x30 | ((s_Volt >> 8) & 0x0F)), (byte)s_Volt, 0x04, 0x10, 0, 0 } });
        }

        private static void SendBlockStatus(int pVBA)
        {
            for (int c = 1; c < s_Keys[pVBA].Length; c++) SendKeyStatus(pVBA, c);
        }

        private static void SendKeyStatus(int pVBA, int pCHN)
        {
            bool inPlace;
            lock (s_Lock) inPlace = s_Keys[pVBA][pCHN];
            Send(Reply(new CANRecord { DID = (ushort)pVBA, ToLogAddr = (ushort)pCHN }, 0x1F, (ushort)(inPlace ? 0x0009 : 0x0000), 0, 0, 0));
        }

        private static void Send(CANRecord pRec)
        {
            byte[] b = pRec.ToBytes();
            lock (s_Dev)
            {
                s_Dev.Write(b, 0, b.Length);
                s_Dev.Flush();
            }
        }
    }
}
