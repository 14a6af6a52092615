// TDS encoding for the SQL Server stand-in: reading RPC parameter values and writing reply tokens.
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsReader
{
    readonly byte[] mb_Data;
    int mi_Pos;
    static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

    public TdsReader(byte[] data, int pos) { mb_Data = data; mi_Pos = pos; }

    public bool AtEnd => mi_Pos >= mb_Data.Length;
    public void Skip(int n) => mi_Pos += n;
    public byte U8() => mb_Data[mi_Pos++];
    public ushort U16() { ushort v = BitConverter.ToUInt16(mb_Data, mi_Pos); mi_Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(mb_Data, mi_Pos); mi_Pos += 4; return v; }
    public uint U32() { uint v = BitConverter.ToUInt32(mb_Data, mi_Pos); mi_Pos += 4; return v; }
    byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(mb_Data, mi_Pos, b, 0, n); mi_Pos += n; return b; }

    public string BVarChar() { int n = U8(); return Encoding.Unicode.GetString(Bytes(n * 2)); }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(mb_Data, mi_Pos); mi_Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            uint chunk = U32();
            if (chunk == 0) break;
            ms.Write(Bytes((int)chunk));
        }
        return ms.ToArray();
    }

    /// <summary>Reads TYPE_INFO and the value that follows it.</summary>
    public object TypedValue()
    {
        byte type = U8();
        switch (type)
        {
            case 0x30: return (long)U8();                                   // INT1
            case 0x34: return (long)BitConverter.ToInt16(Bytes(2));         // INT2
            case 0x38: return (long)I32();                                  // INT4
            case 0x7F: return BitConverter.ToInt64(Bytes(8));               // INT8
            case 0x32: return U8() != 0;                                    // BIT
            case 0x3E: return BitConverter.ToDouble(Bytes(8));              // FLT8
            case 0x26:                                                      // INTN
            {
                U8(); int len = U8();
                switch (len)
                {
                    case 0: return null;
                    case 1: return (long)U8();
                    case 2: return (long)BitConverter.ToInt16(Bytes(2));
                    case 4: return (long)I32();
                    default: return BitConverter.ToInt64(Bytes(8));
                }
            }
            case 0x68: { U8(); int len = U8(); return len == 0 ? null : (object)(U8() != 0); }   // BITN
            case 0x6D:                                                      // FLTN
            {
                U8(); int len = U8();
                if (len == 0) return null;
                return len == 4 ? BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8));
            }
            case 0x6E:                                                      // MONEYN
            {
                U8(); int len = U8();
                if (len == 0) return null;
                if (len == 4) return I32() / 10000m;
                long hi = I32(); long lo = U32();
                return ((hi << 32) | lo) / 10000m;
            }
            case 0x6F:                                                      // DATETIMN
            {
                U8(); int len = U8();
                if (len == 0) return null;
                if (len == 4) { int d = U16(); int m = U16(); return BaseDate.AddDays(d).AddMinutes(m); }
                int days = I32(); uint ticks = U32();
                return BaseDate.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
            }
            case 0x6A: case 0x6C:                                           // DECIMALN, NUMERICN
            {
                U8(); U8(); int scale = U8();
                int len = U8();
                if (len == 0) return null;
                int sign = U8();
                var mag = Bytes(len - 1);
                decimal v = (decimal)new System.Numerics.BigInteger(mag, isUnsigned: true);
                for (int i = 0; i < scale; i++) v /= 10;
                return sign == 1 ? v : -v;
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:                     // NVARCHAR, VARCHAR, NCHAR, CHAR
            {
                // The five collation bytes are skipped, so VARCHAR and CHAR are always read as
                // Latin-1. SQL Server decodes them by the collation's code page.
                ushort max = U16(); Skip(5);
                bool unicode = type == 0xE7 || type == 0xEF;
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { ushort len = U16(); b = len == 0xFFFF ? null : Bytes(len); }
                if (b == null) return null;
                return unicode ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0xA5: case 0xAD:                                           // VARBINARY, BINARY
            {
                ushort max = U16();
                if (max == 0xFFFF) return Plp();
                ushort len = U16();
                return len == 0xFFFF ? null : Bytes(len);
            }
            case 0x63: case 0x23:                                           // NTEXT, TEXT
            {
                I32(); Skip(5);
                int len = I32();
                if (len < 0) return null;
                var b = Bytes(len);
                return type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0x22:                                                      // IMAGE
            {
                I32();
                int len = I32();
                return len < 0 ? null : Bytes(len);
            }
            default:
                // A type not in this switch, such as the date, time or GUID types, raises this
                // exception. It is not caught on the way up, so the session ends, where SQL Server
                // accepts these types.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }
}

public sealed class TokenWriter
{
    readonly MemoryStream mo_Out = new MemoryStream();

    public int Length => (int)mo_Out.Length;
    public byte[] ToArray() => mo_Out.ToArray();
    public void U8(byte v) => mo_Out.WriteByte(v);
    public void U16(ushort v) => Raw(BitConverter.GetBytes(v));
    public void I32(int v) => Raw(BitConverter.GetBytes(v));
    public void U32(uint v) => Raw(BitConverter.GetBytes(v));
    public void I64(long v) => Raw(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => mo_Out.Write(b, 0, b.Length);
    public void BVarChar(string s) { U8((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16((ushort)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    public void Done(byte token, ushort status, ushort curCmd, long rows)
    {
        U8(token); U16(status); U16(curCmd); I64(rows);
    }

    public void EnvChangeString(byte type, string newValue, string oldValue)
    {
        U8(0xE3);
        U16((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
        U8(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3);
        U16((ushort)(1 + 1 + newValue.Length + 1 + oldValue.Length));
        U8(type);
        U8((byte)newValue.Length); Raw(newValue);
        U8((byte)oldValue.Length); Raw(oldValue);
    }

    public void Error(int number, string message)
    {
        if (message.Length > 4000) message = message.Substring(0, 4000);
        var e = new TokenWriter();
        e.I32(number); e.U8(1); e.U8(16);
        e.UsVarChar(message); e.BVarChar("localhost"); e.BVarChar(""); e.I32(1);
        U8(0xAA); U16((ushort)e.Length); Raw(e.ToArray());
    }

    public void Plp(byte[] data)
    {
        if (data == null) { I64(-1); return; }
        I64(data.Length);
        if (data.Length > 0) { U32((uint)data.Length); Raw(data); }
        U32(0);
    }
}
