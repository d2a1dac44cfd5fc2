// TDS framing, token writing and data types (after MS-TDS) for the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace KeyCab.SqlServerStandIn
{
    static class PacketType
    {
        public const byte SqlBatch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14,
            Login7 = 16, Sspi = 17, PreLogin = 18;
    }

    static class Tok
    {
        public const byte ReturnStatus = 0x79, ColMetadata = 0x81, Order = 0xA9, Error = 0xAA, Info = 0xAB,
            ReturnValue = 0xAC, LoginAck = 0xAD, Row = 0xD1, EnvChange = 0xE3, Sspi = 0xED,
            Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;
    }

    /// <summary>One client message (all packets up to EOM) with a read cursor.</summary>
    sealed class TdsMessage
    {
        public byte Type;
        public byte Status;
        public byte[] Data;
        public int Pos;

        public bool AtEnd => Pos >= Data.Length;
        public byte Byte() => Data[Pos++];
        public byte Peek() => Data[Pos];
        public ushort UShort() { var v = BitConverter.ToUInt16(Data, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(Data, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(Data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Data, Pos, b, 0, n); Pos += n; return b; }
        public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(Data, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() => Ucs2(Byte());
        public string UsVarchar() => Ucs2(UShort());

        /// <summary>Skips ALL_HEADERS (TDS 7.2+) at the start of SQL batch, RPC and TM requests.</summary>
        public void SkipAllHeaders()
        {
            if (Data.Length - Pos < 4) return;
            int total = BitConverter.ToInt32(Data, Pos);
            if (total >= 4 && total <= Data.Length - Pos) Pos += total;
        }
    }

    /// <summary>Reads client messages and writes server messages split into packets of the negotiated size.</summary>
    sealed class TdsStream
    {
        readonly Stream _s;
        readonly MemoryStream _buf = new MemoryStream();
        byte _msgType = PacketType.Reply;
        byte _packetId = 1;
        public int PacketSize = 4096;

        public TdsStream(Stream s) { _s = s; }

        public TdsMessage ReadMessage()
        {
            var data = new MemoryStream();
            var hdr = new byte[8];
            var m = new TdsMessage();
            while (true)
            {
                if (!ReadFull(hdr, 8)) return null;
                int len = (hdr[2] << 8) | hdr[3];
                if (len < 8) throw new IOException("bad TDS packet length " + len);
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                data.Write(body, 0, body.Length);
                m.Type = hdr[0];
                m.Status |= hdr[1];
                if ((hdr[1] & 1) != 0) break;
            }
            m.Data = data.ToArray();
            return m;
        }

        bool ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = _s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        public void Begin(byte type = PacketType.Reply) { _msgType = type; _buf.SetLength(0); Hold = false; }

        /// <summary>While set, output stays in memory so that a half-written result can be taken back (Rollback).</summary>
        public bool Hold;
        public long Mark() => _buf.Length;
        public void Rollback(long mark) => _buf.SetLength(mark);

        void Packet(byte[] data, int off, int len, bool eom)
        {
            var p = new byte[len + 8];
            p[0] = _msgType; p[1] = (byte)(eom ? 1 : 0);
            p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8);
            p[6] = _packetId++;
            Buffer.BlockCopy(data, off, p, 8, len);
            _s.Write(p, 0, p.Length);
        }

        void Spill()
        {
            int max = PacketSize - 8;
            if (_buf.Length <= max) return;
            var all = _buf.ToArray();
            int off = 0;
            while (all.Length - off > max) { Packet(all, off, max, false); off += max; }
            _buf.SetLength(0);
            _buf.Write(all, off, all.Length - off);
        }

        public void End()
        {
            Spill();
            var all = _buf.ToArray();
            Packet(all, 0, all.Length, true);
            _buf.SetLength(0);
            _s.Flush();
        }

        // ---- primitive writers ----
        public void Byte(byte b) { _buf.WriteByte(b); if (!Hold && _buf.Length > 65536) Spill(); }
        public void Bytes(byte[] b) { _buf.Write(b, 0, b.Length); if (!Hold && _buf.Length > 65536) Spill(); }
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void ULong(ulong v) => Bytes(BitConverter.GetBytes(v));
        public void BVarchar(string s) { s ??= ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarchar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        // ---- tokens ----
        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var n = Encoding.Unicode.GetBytes(newValue ?? ""); var o = Encoding.Unicode.GetBytes(oldValue ?? "");
            Byte(Tok.EnvChange); UShort(1 + 1 + n.Length + 1 + o.Length);
            Byte(type); Byte((byte)(n.Length / 2)); Bytes(n); Byte((byte)(o.Length / 2)); Bytes(o);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            newValue ??= new byte[0]; oldValue ??= new byte[0];
            Byte(Tok.EnvChange); UShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
            Byte(type); Byte((byte)newValue.Length); Bytes(newValue); Byte((byte)oldValue.Length); Bytes(oldValue);
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(count);
        }

        public void Message(byte token, int number, byte state, byte cls, string msg, string server, string proc, int line)
        {
            var m = Encoding.Unicode.GetBytes(msg ?? ""); var s = Encoding.Unicode.GetBytes(server ?? ""); var p = Encoding.Unicode.GetBytes(proc ?? "");
            Byte(token);
            UShort(4 + 1 + 1 + 2 + m.Length + 1 + s.Length + 1 + p.Length + 4);
            Int(number); Byte(state); Byte(cls);
            UShort(m.Length / 2); Bytes(m); Byte((byte)(s.Length / 2)); Bytes(s); Byte((byte)(p.Length / 2)); Bytes(p);
            Int(line);
        }
    }

    /// <summary>A TDS TYPE_INFO plus reading and writing values of that type.</summary>
    sealed class TdsType
    {
        public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
            Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F,
            Guid = 0x24, IntN = 0x26, Decimal = 0x37, Numeric = 0x3F, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C,
            FltN = 0x6D, MoneyN = 0x6E, DateTimN = 0x6F, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B,
            Char = 0x2F, VarChar = 0x27, Binary = 0x2D, VarBinary = 0x25,
            BigVarBin = 0xA5, BigVarChr = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF,
            Xml = 0xF1, Udt = 0xF0, Text = 0x23, Image = 0x22, NText = 0x63, SsVariant = 0x62;

        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        public byte Code;
        public int MaxLen;
        public byte Prec, Scale;
        public byte[] Collation;

        public bool IsPlp => MaxLen == 0xFFFF && IsUShortLen(Code) || Code == Xml;
        static bool IsUShortLen(byte c) => c == BigVarBin || c == BigVarChr || c == BigBinary || c == BigChar || c == NVarChar || c == NChar;
        static bool IsByteLen(byte c) => c == Guid || c == IntN || c == BitN || c == FltN || c == MoneyN || c == DateTimN
            || c == Char || c == VarChar || c == Binary || c == VarBinary || c == Decimal || c == Numeric || c == DecimalN || c == NumericN;
        static int FixedLen(byte c)
        {
            switch (c)
            {
                case Null: return 0;
                case Int1: case Bit: return 1;
                case Int2: return 2;
                case Int4: case DateTim4: case Flt4: case Money4: return 4;
                case Money: case DateTime: case Flt8: case Int8: return 8;
                default: return -1;
            }
        }

        public static TdsType Of(byte code, int maxLen = 0, byte prec = 0, byte scale = 0)
            => new TdsType { Code = code, MaxLen = maxLen, Prec = prec, Scale = scale, Collation = DefaultCollation };
        public static TdsType NVarCharOf(int chars) => chars <= 0 || chars > 4000 ? Of(NVarChar, 0xFFFF) : Of(NVarChar, chars * 2);
        public static TdsType VarBinaryOf(int bytes) => bytes <= 0 || bytes > 8000 ? Of(BigVarBin, 0xFFFF) : Of(BigVarBin, bytes);
        public static TdsType DecimalOf(int p, int s)
        {
            if (p > 38) p = 38; if (p < 1) p = 1; if (s > p) s = p; if (s < 0) s = 0;
            return Of(DecimalN, DecLen(p), (byte)p, (byte)s);
        }
        static int DecLen(int p) => p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17;
        static int TimeLen(int scale) => scale <= 2 ? 3 : scale <= 4 ? 4 : 5;

        public override string ToString() => $"0x{Code:X2}({MaxLen},{Prec},{Scale})";

        public static TdsType Read(TdsMessage m)
        {
            var t = new TdsType { Code = m.Byte() };
            byte c = t.Code;
            if (FixedLen(c) >= 0) { t.MaxLen = FixedLen(c); return t; }
            if (IsByteLen(c))
            {
                t.MaxLen = m.Byte();
                if (c == Decimal || c == Numeric || c == DecimalN || c == NumericN) { t.Prec = m.Byte(); t.Scale = m.Byte(); }
                return t;
            }
            if (c == DateN) return t;
            if (c == TimeN || c == DateTime2N || c == DateTimeOffsetN) { t.Scale = m.Byte(); return t; }
            if (IsUShortLen(c))
            {
                t.MaxLen = m.UShort();
                if (c == BigVarChr || c == BigChar || c == NVarChar || c == NChar) t.Collation = m.Bytes(5);
                return t;
            }
            if (c == Text || c == NText || c == Image)
            {
                t.MaxLen = m.Int();
                if (c != Image) t.Collation = m.Bytes(5);
                return t;
            }
            if (c == Xml)
            {
                if (m.Byte() != 0) { m.BVarchar(); m.BVarchar(); m.UsVarchar(); }
                return t;
            }
            if (c == SsVariant) { t.MaxLen = m.Int(); return t; }
            throw new NotSupportedException($"TDS data type 0x{c:X2} is not supported by the SQL Server stand-in");
        }

        public void WriteInfo(TdsStream w)
        {
            w.Byte(Code);
            byte c = Code;
            if (FixedLen(c) >= 0) return;
            if (IsByteLen(c))
            {
                w.Byte((byte)MaxLen);
                if (c == Decimal || c == Numeric || c == DecimalN || c == NumericN) { w.Byte(Prec); w.Byte(Scale); }
                return;
            }
            if (c == DateN) return;
            if (c == TimeN || c == DateTime2N || c == DateTimeOffsetN) { w.Byte(Scale); return; }
            if (IsUShortLen(c))
            {
                w.UShort(MaxLen);
                if (c == BigVarChr || c == BigChar || c == NVarChar || c == NChar) w.Bytes(Collation ?? DefaultCollation);
                return;
            }
            if (c == Xml) { w.Byte(0); return; }
            throw new NotSupportedException($"cannot write TDS type 0x{c:X2}");
        }

        // ---------------- values read from RPC parameters ----------------
        public object ReadValue(TdsMessage m)
        {
            byte c = Code;
            switch (c)
            {
                case Null: return null;
                case Int1: return m.Byte();
                case Bit: return m.Byte() != 0;
                case Int2: return (short)m.UShort();
                case Int4: return m.Int();
                case Int8: return m.Long();
                case Flt4: return BitConverter.ToSingle(m.Bytes(4), 0);
                case Flt8: return BitConverter.ToDouble(m.Bytes(8), 0);
                case Money: return ReadMoney(m, 8);
                case Money4: return ReadMoney(m, 4);
                case DateTime: return ReadDateTime(m, 8);
                case DateTim4: return ReadDateTime(m, 4);
            }
            if (IsPlp)
            {
                var b = ReadPlp(m);
                if (b == null) return null;
                return Bytes2Value(b);
            }
            if (IsUShortLen(c))
            {
                int len = m.UShort();
                if (len == 0xFFFF) return null;
                return Bytes2Value(m.Bytes(len));
            }
            if (c == Text || c == NText || c == Image)
            {
                int len = m.Int();
                if (len < 0) return null;
                return Bytes2Value(m.Bytes(len));
            }
            if (c == SsVariant)
            {
                int len = m.Int();
                if (len <= 0) return null;
                m.Bytes(len);
                throw new NotSupportedException("sql_variant parameters are not supported by the SQL Server stand-in");
            }
            // byte-length types
            int n = m.Byte();
            if (n == 0 || (n == 0xFF && (c == Char || c == VarChar || c == Binary || c == VarBinary))) return null;
            switch (c)
            {
                case IntN:
                    switch (n) { case 1: return m.Byte(); case 2: return (short)m.UShort(); case 4: return m.Int(); default: return m.Long(); }
                case BitN: return m.Byte() != 0;
                case FltN: return n == 4 ? (object)BitConverter.ToSingle(m.Bytes(4), 0) : BitConverter.ToDouble(m.Bytes(8), 0);
                case MoneyN: return ReadMoney(m, n);
                case DateTimN: return ReadDateTime(m, n);
                case Guid: return new System.Guid(m.Bytes(16));
                case Decimal: case Numeric: case DecimalN: case NumericN:
                    {
                        bool pos = m.Byte() != 0;
                        var mag = new BigInteger(m.Bytes(n - 1), isUnsigned: true);
                        if (!pos) mag = -mag;
                        return ScaledToDecimal(mag, Scale);
                    }
                case DateN: return ReadDate(m.Bytes(3), 0);
                case TimeN: return new TimeSpan(ReadTimeTicks(m.Bytes(n), Scale));
                case DateTime2N:
                    {
                        var b = m.Bytes(n); int tl = n - 3;
                        return ReadDate(b, tl).AddTicks(ReadTimeTicks(b, Scale, tl));
                    }
                case DateTimeOffsetN:
                    {
                        var b = m.Bytes(n); int tl = n - 5;
                        var utc = ReadDate(b, tl).AddTicks(ReadTimeTicks(b, Scale, tl));
                        short off = BitConverter.ToInt16(b, n - 2);
                        return new DateTimeOffset(utc.AddMinutes(off), TimeSpan.FromMinutes(off));
                    }
                case Char: case VarChar: case Binary: case VarBinary:
                    return Bytes2Value(m.Bytes(n));
            }
            throw new NotSupportedException($"TDS data type 0x{c:X2} is not supported by the SQL Server stand-in");
        }

        object Bytes2Value(byte[] b)
        {
            switch (Code)
            {
                case NVarChar: case NChar: case NText: case Xml: return Encoding.Unicode.GetString(b);
                case BigVarChr: case BigChar: case Text: case Char: case VarChar: return Encoding.Latin1.GetString(b);
                default: return b;
            }
        }

        static byte[] ReadPlp(TdsMessage m)
        {
            ulong total = m.ULong();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint chunk = m.UInt();
                if (chunk == 0) break;
                ms.Write(m.Data, m.Pos, (int)chunk); m.Pos += (int)chunk;
            }
            return ms.ToArray();
        }

        static decimal ReadMoney(TdsMessage m, int n)
        {
            long v = n == 4 ? m.Int() : ((long)m.Int() << 32) | m.UInt();
            return v / 10000m;
        }

        static readonly System.DateTime Base1900 = new System.DateTime(1900, 1, 1);
        static object ReadDateTime(TdsMessage m, int n)
        {
            if (n == 4) { int d = m.UShort(), min = m.UShort(); return Base1900.AddDays(d).AddMinutes(min); }
            int days = m.Int(); uint ticks = m.UInt();
            return Base1900.AddDays(days).AddMilliseconds(Math.Round(ticks * 10.0 / 3.0));
        }

        static System.DateTime ReadDate(byte[] b, int off) => System.DateTime.MinValue.AddDays(b[off] | (b[off + 1] << 8) | (b[off + 2] << 16));
        static long ReadTimeTicks(byte[] b, int scale, int off = 0)
        {
            int len = TimeLen(scale); long v = 0;
            for (int i = len - 1; i >= 0; i--) v = (v << 8) | b[off + i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }

        static object ScaledToDecimal(BigInteger v, int scale)
        {
            try
            {
                decimal d = (decimal)v;
                return d / Pow10(scale);
            }
            catch (OverflowException) { return v.ToString(CultureInfo.InvariantCulture); }
        }

        static decimal Pow10(int n) { decimal d = 1; for (int i = 0; i < n; i++) d *= 10; return d; }

        // ---------------- values written to rows / RETURNVALUE ----------------
        public void WriteValue(TdsStream w, object v)
        {
            bool nul = v == null || v is DBNull;
            byte c = Code;
            switch (c)
            {
                case IntN:
                    if (nul) { w.Byte(0); return; }
                    w.Byte((byte)MaxLen);
                    long l = ToInt64(v);
                    switch (MaxLen) { case 1: w.Byte((byte)l); break; case 2: w.UShort(checked((short)l)); break; case 4: w.Int(checked((int)l)); break; default: w.Long(l); break; }
                    return;
                case BitN:
                    if (nul) { w.Byte(0); return; }
                    w.Byte(1); w.Byte((byte)(ToInt64(v) != 0 ? 1 : 0)); return;
                case FltN:
                    if (nul) { w.Byte(0); return; }
                    w.Byte((byte)MaxLen);
                    if (MaxLen == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(v, CultureInfo.InvariantCulture)));
                    else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                    return;
                case DecimalN: case NumericN: case Decimal: case Numeric:
                    {
                        if (nul) { w.Byte(0); return; }
                        int len = DecLen(Prec);
                        var big = ToScaledInteger(v, Scale);
                        w.Byte((byte)len); w.Byte((byte)(big.Sign < 0 ? 0 : 1));
                        var mag = BigInteger.Abs(big).ToByteArray(isUnsigned: true);
                        var outb = new byte[len - 1];
                        Buffer.BlockCopy(mag, 0, outb, 0, Math.Min(mag.Length, outb.Length));
                        w.Bytes(outb);
                        return;
                    }
                case MoneyN:
                    {
                        if (nul) { w.Byte(0); return; }
                        long sc = (long)Math.Round(ToDecimal(v) * 10000m);
                        w.Byte((byte)MaxLen);
                        if (MaxLen == 4) w.Int((int)sc); else { w.Int((int)(sc >> 32)); w.UInt((uint)sc); }
                        return;
                    }
                case DateTimN:
                    {
                        if (nul) { w.Byte(0); return; }
                        var d = ToDateTime(v);
                        if (d < new System.DateTime(1753, 1, 1)) d = new System.DateTime(1753, 1, 1);
                        w.Byte((byte)MaxLen);
                        if (MaxLen == 4)
                        {
                            w.UShort((d.Date - Base1900).Days); w.UShort((int)d.TimeOfDay.TotalMinutes);
                        }
                        else
                        {
                            int days = (d.Date - Base1900).Days;
                            long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                            if (ticks >= 25920000) { days++; ticks = 0; }
                            w.Int(days); w.UInt((uint)ticks);
                        }
                        return;
                    }
                case DateN:
                    if (nul) { w.Byte(0); return; }
                    w.Byte(3); WriteDate(w, ToDateTime(v)); return;
                case TimeN:
                    if (nul) { w.Byte(0); return; }
                    {
                        var ts = ToTimeSpan(v);
                        w.Byte((byte)TimeLen(Scale)); WriteTime(w, ts.Ticks, Scale);
                    }
                    return;
                case DateTime2N:
                    if (nul) { w.Byte(0); return; }
                    {
                        var d = ToDateTime(v);
                        w.Byte((byte)(TimeLen(Scale) + 3)); WriteTime(w, d.TimeOfDay.Ticks, Scale); WriteDate(w, d);
                    }
                    return;
                case DateTimeOffsetN:
                    if (nul) { w.Byte(0); return; }
                    {
                        var dto = v is DateTimeOffset o ? o : new DateTimeOffset(System.DateTime.SpecifyKind(ToDateTime(v), DateTimeKind.Utc));
                        var u = dto.UtcDateTime;
                        w.Byte((byte)(TimeLen(Scale) + 5)); WriteTime(w, u.TimeOfDay.Ticks, Scale); WriteDate(w, u);
                        w.UShort((short)dto.Offset.TotalMinutes);
                    }
                    return;
                case Guid:
                    if (nul) { w.Byte(0); return; }
                    {
                        System.Guid g = v is System.Guid gg ? gg : v is byte[] gb && gb.Length == 16 ? new System.Guid(gb) : System.Guid.Parse(ToStr(v));
                        w.Byte(16); w.Bytes(g.ToByteArray());
                    }
                    return;
            }
            byte[] data = null;
            if (!nul)
            {
                switch (c)
                {
                    case NVarChar: case NChar: case NText: case Xml: data = Encoding.Unicode.GetBytes(ToStr(v)); break;
                    case BigVarChr: case BigChar: case Text: data = Encoding.Latin1.GetBytes(ToStr(v)); break;
                    default: data = ToBytes(v); break;
                }
            }
            if (IsPlp)
            {
                if (nul) { w.ULong(0xFFFFFFFFFFFFFFFF); return; }
                w.ULong((ulong)data.Length);
                if (data.Length > 0) { w.UInt((uint)data.Length); w.Bytes(data); }
                w.UInt(0);
                return;
            }
            if (IsUShortLen(c))
            {
                if (nul) { w.UShort(0xFFFF); return; }
                w.UShort(data.Length); w.Bytes(data); return;
            }
            throw new NotSupportedException($"cannot write TDS type 0x{c:X2}");
        }

        static void WriteDate(TdsStream w, System.DateTime d)
        {
            int days = (d.Date - System.DateTime.MinValue).Days;
            w.Byte((byte)days); w.Byte((byte)(days >> 8)); w.Byte((byte)(days >> 16));
        }

        static void WriteTime(TdsStream w, long ticks, int scale)
        {
            ticks %= TimeSpan.TicksPerDay; if (ticks < 0) ticks += TimeSpan.TicksPerDay;
            long v = ticks;
            for (int i = scale; i < 7; i++) v /= 10;
            int len = TimeLen(scale);
            for (int i = 0; i < len; i++) { w.Byte((byte)v); v >>= 8; }
        }

        // ---------------- conversions ----------------
        public static long ToInt64(object v)
        {
            switch (v)
            {
                case bool b: return b ? 1 : 0;
                case ulong ul: return unchecked((long)ul);
                case string s: return (long)decimal.Parse(s.Trim(), CultureInfo.InvariantCulture);
                case byte[] bytes: { long r = 0; foreach (var x in bytes) r = (r << 8) | x; return r; }
                case double d: return (long)Math.Round(d);
                case float f: return (long)Math.Round(f);
                case decimal m: return (long)Math.Round(m);
                default: return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            }
        }

        public static decimal ToDecimal(object v)
        {
            switch (v)
            {
                case string s: return decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
                case bool b: return b ? 1 : 0;
                case ulong ul: return ul;
                default: return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            }
        }

        static BigInteger ToScaledInteger(object v, int scale)
        {
            if (v is string s)
            {
                s = s.Trim();
                bool neg = s.StartsWith("-"); if (neg || s.StartsWith("+")) s = s.Substring(1);
                int dot = s.IndexOf('.');
                string ip = dot < 0 ? s : s.Substring(0, dot), fp = dot < 0 ? "" : s.Substring(dot + 1);
                fp = fp.Length >= scale ? fp.Substring(0, scale) : fp.PadRight(scale, '0');
                var r = BigInteger.Parse((ip + fp).Length == 0 ? "0" : ip + fp, CultureInfo.InvariantCulture);
                return neg ? -r : r;
            }
            if (v is double || v is float)
            {
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (Math.Abs(d) < 7.9e27) v = (decimal)d; else return new BigInteger(d * Math.Pow(10, scale));
            }
            decimal dec = ToDecimal(v);
            int[] bits = decimal.GetBits(dec);
            var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            int dscale = (bits[3] >> 16) & 0xFF;
            if (dscale < scale) mant *= BigInteger.Pow(10, scale - dscale);
            else if (dscale > scale)
            {
                var div = BigInteger.Pow(10, dscale - scale);
                var q = BigInteger.DivRem(mant, div, out var rem);
                if (rem * 2 >= div) q += 1;
                mant = q;
            }
            return bits[3] < 0 ? -mant : mant;
        }

        public static System.DateTime ToDateTime(object v)
        {
            switch (v)
            {
                case System.DateTime d: return d;
                case DateTimeOffset o: return o.DateTime;
                case string s: return System.DateTime.Parse(s, CultureInfo.InvariantCulture);
                case TimeSpan t: return new System.DateTime(1900, 1, 1).Add(t);
                default: return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
            }
        }

        static TimeSpan ToTimeSpan(object v)
        {
            switch (v)
            {
                case TimeSpan t: return t;
                case System.DateTime d: return d.TimeOfDay;
                case string s: return TimeSpan.Parse(s, CultureInfo.InvariantCulture);
                default: return TimeSpan.Parse(ToStr(v), CultureInfo.InvariantCulture);
            }
        }

        public static string ToStr(object v)
        {
            switch (v)
            {
                case string s: return s;
                case byte[] b: return Encoding.UTF8.GetString(b);
                case bool bo: return bo ? "1" : "0";
                case System.DateTime d: return d.ToString(d.TimeOfDay.Ticks == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }

        static byte[] ToBytes(object v)
        {
            switch (v)
            {
                case byte[] b: return b;
                case string s: return Encoding.UTF8.GetBytes(s);
                case System.Guid g: return g.ToByteArray();
                case long l: { var b = BitConverter.GetBytes(l); Array.Reverse(b); return b; }
                case ulong ul: { var b = BitConverter.GetBytes(ul); Array.Reverse(b); return b; }
                case int i: { var b = BitConverter.GetBytes(i); Array.Reverse(b); return b; }
                default: return Encoding.UTF8.GetBytes(ToStr(v));
            }
        }
    }
}
