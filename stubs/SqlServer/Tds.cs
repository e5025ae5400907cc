// Stand-in for Microsoft SQL Server: speaks TDS 7.4 to SqlClient and hands every statement on to PostgreSQL.
// This file holds the wire format: packets, the tokens sent back, and the encoding of typed values.
using System.Globalization;
using System.Numerics;
using System.Text;
using NpgsqlTypes;

namespace SqlServer;

/// <summary>A SQL Server type as given by TYPE_INFO; LenSize says how a value's length is sent (0 fixed, 8 PLP).</summary>
record SqlType(byte Id, int Len, byte Prec = 0, byte Scale = 0, byte[]? Collation = null, int LenSize = 1)
{
    public const byte IntN = 0x26, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, DateTimeN = 0x6F,
        DateN = 0x28, DateTime2N = 0x2A, NVarChar = 0xE7, NChar = 0xEF, VarChar = 0xA7, Char = 0xAF;
    public static readonly byte[] DefaultCollation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS
    public static readonly Encoding Ansi = CodePagesEncodingProvider.Instance.GetEncoding(1252)!;
    static readonly DateTime Base1900 = new(1900, 1, 1);

    public bool IsText => Id is NVarChar or NChar or VarChar or Char;
    public Encoding TextEncoding => Id is NVarChar or NChar ? Encoding.Unicode : Ansi;

    public NpgsqlDbType PgType => Id switch
    {
        IntN => Len switch { 1 or 2 => NpgsqlDbType.Smallint, 4 => NpgsqlDbType.Integer, _ => NpgsqlDbType.Bigint },
        BitN => NpgsqlDbType.Boolean,
        DecimalN or NumericN => NpgsqlDbType.Numeric,
        FltN => Len == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double,
        DateTimeN or DateTime2N => NpgsqlDbType.Timestamp,
        DateN => NpgsqlDbType.Date,
        _ => NpgsqlDbType.Text,
    };

    /// <summary>The type a result column of this CLR type is sent as; values are needed for decimal scale and text length.</summary>
    public static SqlType ForColumn(Type clr, IEnumerable<object> values) => (clr == typeof(DateOnly) ? TypeCode.DateTime : Type.GetTypeCode(clr)) switch
    {
        TypeCode.Int32 => new(IntN, 4),
        TypeCode.Int16 => new(IntN, 2),
        TypeCode.Int64 => new(IntN, 8),
        TypeCode.Boolean => new(BitN, 1),
        TypeCode.Double or TypeCode.Single => new(FltN, 8),
        TypeCode.Decimal => new(DecimalN, 17, 38, (byte)values.OfType<decimal>().Select(d => d.Scale).DefaultIfEmpty().Max()),
        TypeCode.DateTime => new(DateTimeN, 8),
        _ => new(NVarChar, values.Any(v => Text(v)?.Length > 4000) ? 0xFFFF : 8000, Collation: DefaultCollation),
    };

    static string? Text(object v) => v is DBNull ? null : Convert.ToString(v, CultureInfo.InvariantCulture);

    /// <summary>Decodes the bytes of a non-NULL parameter value.</summary>
    public object Decode(byte[] b) => Id switch
    {
        IntN => b.Length switch { 1 => (object)(short)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
        BitN => b[0] != 0,
        DecimalN or NumericN => new decimal((int)UInt(b, 1, 4), (int)UInt(b, 5, 4), (int)UInt(b, 9, 4), b[0] == 0, Scale),
        FltN => b.Length == 4 ? (object)BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
        DateTimeN when b.Length == 4 => Base1900.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2)),
        DateTimeN => Base1900.AddDays(BitConverter.ToInt32(b)).AddMilliseconds((int)(BitConverter.ToUInt32(b, 4) / 0.3 + 0.5)),
        DateN => DateTime.MinValue.AddDays(UInt(b, 0, 3)),
        DateTime2N => DateTime.MinValue.AddDays(UInt(b, b.Length - 3, 3)).AddTicks(UInt(b, 0, b.Length - 3) * (long)Math.Pow(10, 7 - Scale)),
        _ => TextEncoding.GetString(b),
    };

    /// <summary>A little-endian unsigned integer of n bytes at b[at]; bytes past the end count as zero.</summary>
    static long UInt(byte[] b, int at, int n)
    {
        long v = 0;
        for (int i = Math.Min(n, b.Length - at) - 1; i >= 0; i--) v = v << 8 | b[at + i];
        return v;
    }

    static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        DateTimeOffset d => d.LocalDateTime,
        _ => Convert.ToDateTime(v, CultureInfo.InvariantCulture),
    };

    public void WriteTypeInfo(TdsWriter w)
    {
        w.Write(Id);
        if (IsText) { w.Write((ushort)Len); w.Write(Collation ?? DefaultCollation); }
        else if (Id == DateTime2N) w.Write(Scale);
        else if (Id != DateN) w.Write((byte)Len);
        if (Id is DecimalN or NumericN) { w.Write(Prec); w.Write(Scale); }
    }

    /// <summary>Writes a value in this type, converting it from whatever PostgreSQL gave.</summary>
    public void WriteValue(TdsWriter w, object? v)
    {
        if (v is null or DBNull)
        {
            if (!IsText) w.Write((byte)0);
            else if (Len == 0xFFFF) w.Write(ulong.MaxValue);
            else w.Write(ushort.MaxValue);
            return;
        }
        var inv = CultureInfo.InvariantCulture;
        switch (Id)
        {
            case IntN:
                w.Write((byte)Len);
                w.Write(BitConverter.GetBytes(Convert.ToInt64(v, inv)), 0, Len);
                break;
            case BitN:
                w.Write((byte)1);
                w.Write(Convert.ToBoolean(v, inv));
                break;
            case DecimalN or NumericN:
                var d = Math.Round(Convert.ToDecimal(v, inv), Math.Min((int)Scale, 28));
                var bits = decimal.GetBits(d);
                var mag = ((BigInteger)(uint)bits[2] << 64 | (BigInteger)(uint)bits[1] << 32 | (uint)bits[0]) * BigInteger.Pow(10, Scale - d.Scale);
                var bytes = new byte[Len - 1];
                mag.ToByteArray(isUnsigned: true).CopyTo(bytes, 0);
                w.Write((byte)Len);
                w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(bytes);
                break;
            case FltN:
                w.Write((byte)Len);
                if (Len == 4) w.Write(Convert.ToSingle(v, inv)); else w.Write(Convert.ToDouble(v, inv));
                break;
            case DateTimeN:
                var t = ToDateTime(v);
                int days = (t.Date - Base1900).Days;
                w.Write((byte)Len);
                if (Len == 4) { w.Write((ushort)days); w.Write((ushort)Math.Round(t.TimeOfDay.TotalMinutes)); break; }
                int ticks = (int)(t.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                if (ticks >= 300 * 86400) { days++; ticks = 0; }
                w.Write(days);
                w.Write(ticks);
                break;
            case DateN or DateTime2N:
                var dt = ToDateTime(v);
                int timeLen = Id == DateN ? 0 : Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                w.Write((byte)(timeLen + 3));
                w.Write(BitConverter.GetBytes(dt.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - Scale)), 0, timeLen);
                w.Write(BitConverter.GetBytes((dt - DateTime.MinValue).Days), 0, 3);
                break;
            default:
                var text = TextEncoding.GetBytes(Text(v)!);
                if (Len == 0xFFFF)
                {
                    w.Write((ulong)text.Length);
                    if (text.Length > 0) { w.Write(text.Length); w.Write(text); }
                    w.Write(0);
                }
                else
                {
                    int n = Math.Min(text.Length, Len);
                    w.Write((ushort)n);
                    w.Write(text, 0, n);
                }
                break;
        }
    }
}

/// <summary>Reads a client message's payload (little-endian).</summary>
class TdsReader(byte[] buf)
{
    int pos;
    public bool More => pos < buf.Length;
    public byte Byte() => buf[pos++];
    public ushort UShort() { pos += 2; return BitConverter.ToUInt16(buf, pos - 2); }
    public int Int() { pos += 4; return BitConverter.ToInt32(buf, pos - 4); }
    public byte[] Bytes(int n) { pos += n; return buf[(pos - n)..pos]; }
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Ucs2(Byte());
    public string Rest() => Ucs2((buf.Length - pos) / 2);
    public void SkipAllHeaders() => pos += BitConverter.ToInt32(buf, pos);

    public SqlType TypeInfo()
    {
        byte id = Byte();
        switch (id)
        {
            case 0x30: return new(SqlType.IntN, 1, LenSize: 0); // fixed-length forms: INT1, INT2, INT4, INT8, BIT, FLT4, FLT8, DATETIM4, DATETIME
            case 0x34: return new(SqlType.IntN, 2, LenSize: 0);
            case 0x38: return new(SqlType.IntN, 4, LenSize: 0);
            case 0x7F: return new(SqlType.IntN, 8, LenSize: 0);
            case 0x32: return new(SqlType.BitN, 1, LenSize: 0);
            case 0x3B: return new(SqlType.FltN, 4, LenSize: 0);
            case 0x3E: return new(SqlType.FltN, 8, LenSize: 0);
            case 0x3A: return new(SqlType.DateTimeN, 4, LenSize: 0);
            case 0x3D: return new(SqlType.DateTimeN, 8, LenSize: 0);
            case SqlType.IntN or SqlType.BitN or SqlType.FltN or SqlType.DateTimeN: return new(id, Byte());
            case SqlType.DecimalN or SqlType.NumericN: return new(id, Byte(), Byte(), Byte());
            case SqlType.DateN: return new(id, 3);
            case SqlType.DateTime2N: return new(id, 8, Scale: Byte());
            case SqlType.NVarChar or SqlType.NChar or SqlType.VarChar or SqlType.Char:
                int len = UShort();
                return new(id, len, Collation: Bytes(5), LenSize: len == 0xFFFF ? 8 : 2);
            case 0x63 or 0x23: // NTEXT, TEXT: sent on as (n)varchar(max)
                Int();
                return new(id == 0x63 ? SqlType.NVarChar : SqlType.VarChar, 0xFFFF, Collation: Bytes(5), LenSize: 4);
            // Any other parameter type, such as binary, money or uniqueidentifier, is refused here
            // with NotSupportedException, whereas SQL Server accepts those types as RPC
            // parameters.
            default: throw new NotSupportedException($"parameter type 0x{id:X2} is not supported");
        }
    }

    /// <summary>Reads a parameter value; null for NULL.</summary>
    public object? Value(SqlType t)
    {
        byte[]? data = t.LenSize switch
        {
            0 => Bytes(t.Len),
            1 => Byte() is var n and > 0 ? Bytes(n) : null,
            2 => UShort() is var n and not 0xFFFF ? Bytes(n) : null,
            4 => Int() is var n and not -1 ? Bytes(n) : null,
            _ => Plp(),
        };
        return data == null ? null : t.Decode(data);
    }

    byte[]? Plp()
    {
        if (BitConverter.ToUInt64(buf, pos) == ulong.MaxValue) { pos += 8; return null; }
        pos += 8;
        var all = new List<byte>();
        for (int n; (n = Int()) > 0;) all.AddRange(Bytes(n));
        return [.. all];
    }
}

/// <summary>Builds a server response and sends it in packets of the negotiated size.</summary>
class TdsWriter() : BinaryWriter(new MemoryStream())
{
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attention = 0x20;
    MemoryStream Buffer => (MemoryStream)OutStream;
    byte packetId;

    public long Mark => Buffer.Length;
    public void Rewind(long mark) => Buffer.SetLength(mark);

    public void Ucs2(string s) => Write(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { Write((byte)s.Length); Ucs2(s); }

    /// <summary>Writes a token whose body is preceded by its length as a USHORT.</summary>
    void Token(byte type, Action body)
    {
        Write(type);
        long at = Buffer.Position;
        Write((ushort)0);
        body();
        long end = Buffer.Position;
        Buffer.Position = at;
        Write((ushort)(end - at - 2));
        Buffer.Position = end;
    }

    public void EnvChange(byte type, string newValue, string oldValue) =>
        Token(0xE3, () => { Write(type); BVarChar(newValue); BVarChar(oldValue); });

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
        Token(0xE3, () => { Write(type); Write((byte)newValue.Length); Write(newValue); Write((byte)oldValue.Length); Write(oldValue); });

    /// <summary>
    /// This stub always reports TDS 7.4 and server version 13.0.5000, whatever the client sent at
    /// login; SQL Server reports its own build and the TDS version it settled on with the client.
    /// </summary>
    public void LoginAck() => Token(0xAD, () =>
    {
        Write((byte)1);
        Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        BVarChar("Microsoft SQL Server");
        Write(new byte[] { 13, 0, 0x13, 0x88 });     // 13.0.5000
    });

    public void ErrorToken(int number, byte cls, string message) => Token(0xAA, () =>
    {
        Write(number);
        // State and line number are always 1 and the procedure name is empty here, unlike SQL
        // Server, which fills them from the statement that raised the error; cls is passed on as
        // the severity.
        Write((byte)1);
        Write(cls);
        Write((ushort)message.Length);
        Ucs2(message);
        BVarChar(Environment.MachineName);
        BVarChar("");
        Write(1);
    });

    public void DoneToken(byte type, ushort status, long count = 0, ushort curCmd = 0)
    {
        Write(type);
        Write(status);
        Write(curCmd);
        Write(count);
    }

    public void ColMetadata(IReadOnlyList<(string Name, SqlType Type)> cols)
    {
        Write((byte)0x81);
        Write((ushort)cols.Count);
        // Every column is flagged nullable and given user type 0 whatever its source, while SQL
        // Server sends each column's declared nullability in these flags.
        foreach (var (name, type) in cols)
        {
            Write(0);              // user type
            Write((ushort)0x0001); // nullable
            type.WriteTypeInfo(this);
            BVarChar(name);
        }
    }

    public void Row(IReadOnlyList<(string Name, SqlType Type)> cols, object[] values)
    {
        Write((byte)0xD1);
        for (int i = 0; i < cols.Count; i++) cols[i].Type.WriteValue(this, values[i]);
    }

    public void ReturnStatus(int value) { Write((byte)0x79); Write(value); }

    public void ReturnValue(int ordinal, string name, SqlType type, object? value)
    {
        Write((byte)0xAC);
        Write((ushort)ordinal);
        BVarChar(name);
        Write((byte)0x01); // output parameter
        Write(0);          // user type
        Write((ushort)0);  // flags
        type.WriteTypeInfo(this);
        type.WriteValue(this, value);
    }

    /// <summary>Sends everything written so far as one message (type 4, tabular result) and clears the buffer.</summary>
    public async Task SendAsync(Stream s, int packetSize, byte messageType = 4)
    {
        var data = Buffer.ToArray();
        Rewind(0);
        int chunk = packetSize - 8;
        for (int at = 0; at == 0 || at < data.Length; at += chunk)
        {
            int n = Math.Min(chunk, data.Length - at);
            var packet = new byte[n + 8];
            packet[0] = messageType;
            packet[1] = (byte)(at + n >= data.Length ? 1 : 0); // EOM on the last packet
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            // Header bytes 4 and 5, the SPID, stay zero in this stub; SQL Server puts the
            // session's process id there in each packet it sends.
            packet[6] = ++packetId;
            data.AsSpan(at, n).CopyTo(packet.AsSpan(8));
            await s.WriteAsync(packet);
        }
    }

    /// <summary>Reads one client message, which may span several packets; null at end of stream.</summary>
    public static async Task<(byte Type, byte Status, byte[] Payload)?> ReceiveAsync(Stream s)
    {
        var payload = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        bool first = true;
        while (true)
        {
            if (!await ReadFully(s, header)) return null;
            if (first) { type = header[0]; status = header[1]; first = false; }
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!await ReadFully(s, body)) return null;
            payload.Write(body);
            if ((header[1] & 1) != 0) return (type, status, payload.ToArray());
        }
    }

    static async Task<bool> ReadFully(Stream s, byte[] buf)
    {
        try { await s.ReadExactlyAsync(buf); return true; }
        catch (EndOfStreamException) { return false; }
    }
}
