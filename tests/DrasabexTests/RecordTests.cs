using System;
using System.Linq;
using DRASABEX;
using Xunit;

namespace DrasabexTests
{
    /// <summary>The record rules: finding records in the receive buffer, the checksum.</summary>
    public class RecordTests
    {
        private static CANRecord KeyStatus(ushort pBits, ulong pRFID)
        {
            var r = new CANRecord { DID = 1, ToCMD = 0x1F, ToLogAddr = 3 };
            r.DATA[0] = (byte)(pBits >> 8); r.DATA[1] = (byte)pBits;
            for (int i = 7; i >= 2; i--) { r.DATA[i] = (byte)pRFID; pRFID >>= 8; }
            return r;
        }

        private static int Search(byte[] pBuf, int pCount, out int pCorrectionPos, out CANRecord pRec)
        {
            int count = pCount, pos = 0, vba = -1;
            CANRecord rec = null;
            int found = ServiceThread_Tools.SearchRecord(ref count, ref pos, CANRecord.RECORD_LENGTH, ref vba, ref pBuf, ref rec);
            pCorrectionPos = pos; pRec = rec;
            return found == 0 ? -count : found;   // not found: minus the bytes left to look at
        }

        [Fact]
        public void RecordSplitOverTwoReadsIsFoundWhenComplete()
        {
            byte[] rec = KeyStatus(0x0009, 0x123456789AUL).ToBytes();
            byte[] buf = new byte[64];
            Array.Copy(rec, buf, 12);

            // first part: no record, nothing to drop, fewer than a record left (the caller waits for more)
            Assert.True(Search(buf, 12, out int pos, out _) > -CANRecord.RECORD_LENGTH);
            Assert.Equal(0, pos);

            Array.Copy(rec, 12, buf, 12, rec.Length - 12);
            Assert.Equal(1, Search(buf, rec.Length, out pos, out CANRecord found));
            Assert.Equal(CANRecord.RECORD_LENGTH, pos);
            Assert.Equal(0x1F, found.ToCMD);
            Assert.Equal(1, found.DID);
            Assert.Equal(3, found.ToLogAddr);
        }

        [Fact]
        public void RecordAfterNoiseIsFoundAndNoiseWithoutRecordIsDropped()
        {
            var rnd = new Random(7);
            byte[] noise = new byte[30];
            rnd.NextBytes(noise);
            noise = noise.Select(b => b == CANRecord.SOF ? (byte)0 : b).ToArray();
            byte[] rec = KeyStatus(0x0001, 42).ToBytes();
            byte[] buf = noise.Take(7).Concat(rec).Concat(noise.Take(3)).ToArray();

            Assert.Equal(1, Search(buf, buf.Length, out int pos, out CANRecord found));
            Assert.Equal(7 + CANRecord.RECORD_LENGTH, pos);
            Assert.Equal(42UL, found.DATAToRFIDCode);

            // 30 bytes of noise: the first 10 can start no record; the 20 after them wait for more (no endless search)
            Assert.Equal(-20, Search(noise, noise.Length, out pos, out _));
            Assert.Equal(10, pos);
        }

        [Fact]
        public void ChecksumMakesTheRecordSumZeroAndCatchesAChangedByte()
        {
            byte[] rec = KeyStatus(0x0009, 0xABCDEFUL).ToBytes();
            int sum = 0;
            for (int i = CONST.PROTO_RANDOM_BYTES_PRE; i < CANRecord.RECORD_LENGTH - CONST.PROTO_RANDOM_BYTES_POST; i++) sum += rec[i];
            Assert.Equal(0, sum & 0xFF);
            Assert.True(CANRecord.IsValidAt(rec, 0));

            rec[12] ^= 0x10;
            Assert.False(CANRecord.IsValidAt(rec, 0));
        }
    }
}
