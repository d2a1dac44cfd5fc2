using System;

namespace DRASABEX
{
    /// <summary>
    /// One record of the cabinet's serial line: a CAN frame (29-bit id, 8 data bytes) framed in 21 bytes.
    /// Layout (defined here, the one place it is defined):
    ///   [0..2]   PROTO_RANDOM_BYTES_PRE bytes, any value (ignored)
    ///   [3]      SOF = 0xA5
    ///   [4..5]   SID, 11 bits, big-endian: DID (bits 10..7) | CMD (bits 6..0)
    ///   [6..8]   EID, 18 bits, big-endian: SubCMD (bits 17..10) | logical address (bits 9..0)
    ///   [9..16]  DATA, 8 bytes
    ///   [17]     checksum: bytes 3..16 summed, two's complement (sum of 3..17 is 0 mod 256)
    ///   [18..20] PROTO_RANDOM_BYTES_POST bytes, any value (ignored)
    /// </summary>
    public class CANRecord
    {
        public const int RECORD_LENGTH = 21;
        public const byte SOF = 0xA5;
        private const int POS_SOF = CONST.PROTO_RANDOM_BYTES_PRE;
        private const int POS_CHK = POS_SOF + 14;

        /// <summary>Serial port (DeviceManager index) the record goes out on; not on the wire.</summary>
        public int DevID { get; set; }
        public ushort DID { get; set; }
        public byte ToCMD { get; set; }
        public byte SubCMD { get; set; }
        public ushort ToLogAddr { get; set; }
        public byte[] DATA { get; set; } = new byte[8];

        public int SID { get { return ((DID & 0x0F) << 7) | (ToCMD & 0x7F); } }
        public int EID { get { return (SubCMD << 10) | (ToLogAddr & 0x3FF); } }

        /// <summary>Builds the 21 wire bytes.</summary>
        public byte[] ToBytes()
        {
            byte[] b = new byte[RECORD_LENGTH];
            b[POS_SOF] = SOF;
            b[POS_SOF + 1] = (byte)(SID >> 8);
            b[POS_SOF + 2] = (byte)SID;
            b[POS_SOF + 3] = (byte)(EID >> 16);
            b[POS_SOF + 4] = (byte)(EID >> 8);
            b[POS_SOF + 5] = (byte)EID;
            Array.Copy(DATA, 0, b, POS_SOF + 6, 8);
            b[POS_CHK] = Checksum(b, 0);
            return b;
        }

        /// <summary>Checksum over the SOF..DATA bytes of the record starting at pStart.</summary>
        public static byte Checksum(byte[] pBuf, int pStart)
        {
            int sum = 0;
            for (int i = pStart + POS_SOF; i < pStart + POS_CHK; i++) sum += pBuf[i];
            return (byte)(-sum);
        }

        /// <summary>True when the record starting at pStart has the SOF and a right checksum.</summary>
        public static bool IsValidAt(byte[] pBuf, int pStart)
        {
            return pStart + RECORD_LENGTH <= pBuf.Length && pBuf[pStart + POS_SOF] == SOF
                && pBuf[pStart + POS_CHK] == Checksum(pBuf, pStart);
        }

        /// <summary>Reads the fields of the record starting at pStart (checked with IsValidAt).</summary>
        public static CANRecord FromBytes(byte[] pBuf, int pStart)
        {
            int p = pStart + POS_SOF;
            int sid = (pBuf[p + 1] << 8) | pBuf[p + 2];
            int eid = (pBuf[p + 3] << 16) | (pBuf[p + 4] << 8) | pBuf[p + 5];
            var r = new CANRecord { DID = (ushort)(sid >> 7), ToCMD = (byte)(sid & 0x7F), SubCMD = (byte)(eid >> 10), ToLogAddr = (ushort)(eid & 0x3FF) };
            Array.Copy(pBuf, p + 6, r.DATA, 0, 8);
            return r;
        }

        private ushort W(int i) { return (ushort)((DATA[i] << 8) | DATA[i + 1]); }
        private uint DW(int i) { return ((uint)W(i) << 16) | W(i + 2); }

        /// <summary>Key status (CMD 0x1F): LED/sensor bits in DATA[0..1], bit 0 first.</summary>
        public ushort LEDStsW { get { return W(0); } }
        public int LEDSts { get { return LEDStsW; } }
        /// <summary>Temperature in °C, signed word DATA[0..1] in tenths.</summary>
        public double Temperature { get { return (short)W(0) / 10.0; } }
        /// <summary>RFID code of the key in the place: DATA[2..7], 48 bits.</summary>
        public ulong DATAToRFIDCode { get { return ((ulong)W(2) << 32) | DW(4); } }
        /// <summary>Signed weight in grams, DATA[0..1].</summary>
        public short DATAToSW { get { return (short)W(0); } }

        public void DATAToWWWW(ref ushort w0, ref ushort w1, ref ushort w2, ref ushort w3) { w0 = W(0); w1 = W(2); w2 = W(4); w3 = W(6); }
        public void DATAToWWDW(ref ushort w0, ref ushort w1, ref uint dw) { w0 = W(0); w1 = W(2); dw = DW(4); }
        public void DATAToVersion(ref ushort pSVER, ref ushort pUVER, ref uint pCODE) { pSVER = W(0); pUVER = W(2); pCODE = DW(4); }
        public void DATAToParamValue(ref ushort pID, ref ushort pValue) { pID = W(0); pValue = W(2); }
        public void DATAToParamCRC(ref uint pCRC, ref ushort pLen) { pCRC = DW(0); pLen = W(4); }

        /// <summary>Writes b0,b1,b2 to DATA[0..2] and the data value big-endian to DATA[3..7] (40 bits).</summary>
        public void SetData(byte b0, byte b1, byte b2, long pData)
        {
            DATA[0] = b0; DATA[1] = b1; DATA[2] = b2;
            for (int i = 7; i >= 3; i--) { DATA[i] = (byte)pData; pData >>= 8; }
        }

        public override string ToString()
        {
            return string.Format("DID={0} CMD={1:X2} SUB={2:X2} LA={3} DATA={4}", DID, ToCMD, SubCMD, ToLogAddr, BitConverter.ToString(DATA));
        }
    }
}
