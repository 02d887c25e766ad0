// Stand-in for Microsoft SQL Server: the TDS 7.4 protocol that System.Data.SqlClient speaks, without TLS.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>A TDS type: its type byte, length, precision and scale.</summary>
class SqlType
{
    public byte Tds;
    public int Len;
    public byte Prec, Scale;
    public bool Plp => Len == 0xFFFF && Tds is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD;
    public bool Fixed => Tds is 0x1F or 0x30 or 0x32 or 0x34 or 0x38 or 0x3A or 0x3B or 0x3C or 0x3D or 0x3E or 0x7A or 0x7F;
    public bool Unicode => Tds is 0xE7 or 0xEF or 0x63;
    public bool Text => Tds is 0xA7 or 0xAF or 0x23 || Unicode;
}

class Reader
{
    readonly byte[] b;
    public int Pos;
    public Reader(byte[] bytes, int pos = 0) { b = bytes; Pos = pos; }
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { Pos += 2; return BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos - 2)); }
    public int I32() { Pos += 4; return BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos - 4)); }
    public ulong U64() { Pos += 8; return BinaryPrimitives.ReadUInt64LittleEndian(b.AsSpan(Pos - 8)); }
    public byte[] Bytes(int n) { Pos += n; return b.AsSpan(Pos - n, n).ToArray(); }
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarchar() => Ucs2(U8());
}

class Writer
{
    readonly MemoryStream m = new MemoryStream();
    public int LastDone = -1;
    public byte[] ToArray() => m.ToArray();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); m.Write(s); }
    public void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); m.Write(s); }
    public void U64(ulong v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(s, v); m.Write(s); }
    public void Bytes(byte[] v) => m.Write(v);
    public void BVarchar(string v) { U8(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
    public void UsVarchar(string v) { U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

    public void Token(byte type, Action<Writer> body)
    {
        var w = new Writer();
        body(w);
        var bytes = w.ToArray();
        U8(type);
        U16(bytes.Length);
        Bytes(bytes);
    }

    public void EnvChange(byte type, Action<Writer> values) => Token(0xE3, w => { w.U8(type); values(w); });

    public void Done(byte token, int status, ushort cmd, long count)
    {
        LastDone = (int)m.Length + 1;
        U8(token);
        U16(status | (count >= 0 ? 0x10 : 0));
        U16(cmd);
        U64((ulong)Math.Max(0, count));
    }

    public void Error(SqlError e) => Token(0xAA, w =>
    {
        w.I32(e.Number);
        w.U8(1);
        w.U8(16);
        w.UsVarchar(e.Message);
        w.BVarchar("MelnoLia");
        w.BVarchar("");
        w.I32(1);
    });

    /// <summary>Clears the "more" bit of the last DONE token, ending the response there.</summary>
    public byte[] Final()
    {
        var bytes = ToArray();
        if (LastDone >= 0) bytes[LastDone] &= 0xFE;
        return bytes;
    }
}

class Tds
{
    public static readonly Encoding Gbk;
    // Chinese_PRC_CI_AS: LCID 0x0804, ignore case, kana and width; code page 936
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);

    static Tds()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Gbk = Encoding.GetEncoding(936);
    }

    readonly Stream s;
    readonly Session session;
    int packetSize = 4096, loginPacketSize = 4096;
    byte packetId;

    public Tds(Stream stream, Session session) { s = stream; this.session = session; }

    public void Run()
    {
        while (true)
        {
            var payload = new MemoryStream();
            byte type = 0, status = 0, first = 0;
            var header = new byte[8];
            do
            {
                if (!ReadFully(header)) return;
                if (payload.Length == 0) { type = header[0]; first = header[1]; }
                status = header[1];
                var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
                if (!ReadFully(body)) return;
                payload.Write(body);
            } while ((status & 1) == 0);
            var w = new Writer();
            if ((first & 0x18) != 0)
            {
                if ((first & 0x10) == 0) session.Reset();
                w.EnvChange(18, x => { x.U8(0); x.U8(0); });
            }
            var data = payload.ToArray();
            switch (type)
            {
                case 0x12: Prelogin(w); break;
                case 0x10: Login(data, w); break;
                case 0x01: Batch(data, w); break;
                case 0x03: Rpc(data, w); break;
                case 0x0E: TransactionManager(data, w); break;
                case 0x06: w.Done(0xFD, 0x20, 0, -1); break;
                // Only prelogin, login, SQL batch, RPC, transaction manager and attention packets
                // are handled here; SQL Server also accepts other types, such as bulk load, which
                // this stub turns into an error.
                default: w.Error(new SqlError("The stand-in for SQL Server does not take TDS packets of type " + type + ".")); w.Done(0xFD, 2, 0, -1); break;
            }
            Send(w.Final());
            if (type == 0x10) packetSize = loginPacketSize;
        }
    }

    bool ReadFully(byte[] buffer)
    {
        for (int n = 0; n < buffer.Length;)
        {
            int r = s.Read(buffer, n, buffer.Length - n);
            if (r <= 0) return false;
            n += r;
        }
        return true;
    }

    void Send(byte[] payload)
    {
        int chunk = packetSize - 8, pos = 0;
        do
        {
            int n = Math.Min(chunk, payload.Length - pos);
            var header = new byte[8];
            header[0] = 4;
            header[1] = (byte)(pos + n >= payload.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), (ushort)(n + 8));
            header[6] = ++packetId;
            s.Write(header);
            s.Write(payload, pos, n);
            pos += n;
        } while (pos < payload.Length);
        s.Flush();
    }

    static void Prelogin(Writer w)
    {
        // options VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS, then 0xFF
        var options = new (byte token, byte[] data)[] { (0, new byte[] { 11, 0, 0, 0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.U8(token);
            w.U8(offset >> 8); w.U8(offset & 0xFF);
            w.U8(data.Length >> 8); w.U8(data.Length & 0xFF);
            offset += data.Length;
        }
        w.U8(0xFF);
        foreach (var (_, data) in options) w.Bytes(data);
    }

    void Login(byte[] data, Writer w)
    {
        // No user name or password is read or checked, so every login gets a LOGINACK. SQL Server
        // rejects bad credentials and fails the login when the named database does not exist,
        // while this stub takes the name as given.
        var r = new Reader(data, 8);
        loginPacketSize = Math.Clamp(r.I32(), 512, 32767);
        r.Pos = 68;
        int dbOffset = r.U16(), dbLength = r.U16();
        string database = dbLength > 0 ? Encoding.Unicode.GetString(data, dbOffset, dbLength * 2) : "MelnoLia";
        w.EnvChange(1, x => { x.BVarchar(database); x.BVarchar("master"); });
        w.EnvChange(7, x => { x.U8(5); x.Bytes(Collation); x.U8(0); });
        w.EnvChange(2, x => { x.BVarchar("us_english"); x.BVarchar(""); });
        w.Token(0xAD, x =>
        {
            x.U8(1);
            x.Bytes(new byte[] { 0x74, 0, 0, 4 });
            x.BVarchar("Microsoft SQL Server");
            x.Bytes(new byte[] { 11, 0, 0, 0 });
        });
        w.EnvChange(4, x => { x.BVarchar(loginPacketSize.ToString()); x.BVarchar("4096"); });
        w.Done(0xFD, 0, 0, -1);
    }

    static int SkipHeaders(byte[] data) => BinaryPrimitives.ReadInt32LittleEndian(data);

    void Batch(byte[] data, Writer w)
    {
        int h = SkipHeaders(data);
        string sql = Encoding.Unicode.GetString(data, h, data.Length - h);
        Execute(w, o => session.Batch(sql, null, o), 0xFD);
    }

    void Rpc(byte[] data, Writer w)
    {
        var r = new Reader(data, SkipHeaders(data));
        int nameLength = r.U16();
        // Of the procedures given by number, only 10 is recognised as sp_executesql. SQL Server
        // also runs the other well-known numbered procedures, such as sp_prepexec, by their
        // numbers.
        string proc = nameLength != 0xFFFF ? r.Ucs2(nameLength) : r.U16() == 10 ? "sp_executesql" : "a procedure given by number";
        // The option flags are read and dropped here, so the recompile and no-metadata options
        // have no effect, unlike on SQL Server.
        r.U16();
        var ps = new List<Param>();
        bool ok = true;
        try
        {
            while (!r.End)
            {
                var p = new Param { Name = r.BVarchar(), Status = r.U8(), Type = ReadType(r) };
                p.Value = ReadValue(r, p.Type);
                ps.Add(p);
            }
        }
        catch (SqlError e) { w.Error(e); ok = false; }
        if (ok && proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var args = ps.Skip(2).ToDictionary(p => p.Name.ToLowerInvariant(), p => p.Value);
            // The second sp_executesql parameter, the list of parameter declarations, is skipped.
            // Values keep the TDS types they arrived with instead of the types declared there, as
            // SQL Server would use.
            ok = Execute(w, o => session.Batch((string)ps[0].Value, args, o), 0xFF);
        }
        else if (ok) ok = Execute(w, o => session.Procedure(proc, ps, o), 0xFF);
        if (ok)
        {
            w.U8(0x79); // RETURNSTATUS
            // The return status is always 0, while SQL Server sends the value the procedure
            // returned.
            w.I32(0);
            for (int i = 0; i < ps.Count; i++)
            {
                if ((ps[i].Status & 1) == 0) continue;
                w.U8(0xAC); // RETURNVALUE
                w.U16(i);
                w.BVarchar(ps[i].Name);
                w.U8(1);
                w.I32(0);
                w.U16(1);
                WriteType(w, ps[i].Type);
                WriteValue(w, ps[i].Type, ps[i].Value);
            }
        }
        w.Done(0xFE, ok ? 0 : 2, 0, -1);
    }

    void TransactionManager(byte[] data, Writer w)
    {
        var r = new Reader(data, SkipHeaders(data));
        int request = r.U16();
        Execute(w, o =>
        {
            // Only begin, commit and rollback are handled. The isolation level and transaction
            // name sent with a begin are never read. SQL Server also handles save points and
            // distributed-transaction requests.
            if (request == 5) session.Begin(o);
            else if (request == 7 || request == 8)
            {
                r.BVarchar();
                bool beginNew = (r.U8() & 1) != 0;
                if (request == 7) session.Commit(o); else session.Rollback(o);
                if (beginNew) session.Begin(o);
            }
            else throw new SqlError("The stand-in for SQL Server does not take transaction request " + request + ".");
        }, 0xFD);
    }

    /// <summary>Runs one request and writes what it gives back; on an error, what came before it and the error.</summary>
    bool Execute(Writer w, Action<List<Result>> run, byte done)
    {
        var output = new List<Result>();
        SqlError error = null;
        try { run(output); }
        catch (SqlError e) { error = e; }
        catch (Exception e) when (e is not IOException) { error = new SqlError(e.Message); }
        foreach (var result in output)
        {
            if (result.Tran == 8) w.EnvChange(8, x => { x.U8(8); x.U64((ulong)session.TranId); x.U8(0); });
            if (result.Tran is 9 or 10) w.EnvChange(result.Tran, x => { x.U8(0); x.U8(8); x.U64((ulong)session.TranId); });
            if (result.Names != null)
            {
                try { w.Bytes(ResultSet(result)); }
                catch (SqlError e) { error = e; break; }
                catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException) { error = new SqlError("Conversion failed: " + e.Message, 245); break; }
            }
            w.Done(done, 1, result.Cmd, result.Count);
        }
        if (error != null)
        {
            w.Error(error);
            w.Done(done, 1 | 2, 0, -1);
        }
        if (w.LastDone < 0) w.Done(done, 0, 0, -1);
        return error == null;
    }

    static readonly Regex CanonicalDate = new Regex("^\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d\\.\\d{3}$");

    /// <summary>The TDS type of a result column, from the column's declared type or else from its values.</summary>
    static SqlType Describe(string decl, List<object[]> rows, int c)
    {
        var values = rows.Select(r => r[c]).Where(v => v is not DBNull).ToList();
        bool declared = decl != null && decl is not ("INTEGER" or "REAL" or "TEXT" or "BLOB");
        string d = declared ? decl.ToLowerInvariant() : "";
        var dec = Regex.Match(d, "^decimal_(\\d+)_(\\d+)$");
        // Precision is always reported as 38, and only the scale from the declared type is kept,
        // whereas SQL Server reports the column's declared precision.
        if (dec.Success) return new SqlType { Tds = 0x6A, Len = 17, Prec = 38, Scale = byte.Parse(dec.Groups[2].Value) };
        switch (d)
        {
            case "int": case "integer": return new SqlType { Tds = 0x26, Len = 4 };
            case "bigint": return new SqlType { Tds = 0x26, Len = 8 };
            case "smallint": return new SqlType { Tds = 0x26, Len = 2 };
            case "tinyint": return new SqlType { Tds = 0x26, Len = 1 };
            case "bit": return new SqlType { Tds = 0x68, Len = 1 };
            case "float": return new SqlType { Tds = 0x6D, Len = 8 };
            case "real": return new SqlType { Tds = 0x6D, Len = 4 };
            // date, smalldatetime and datetime2 columns all go out as 8-byte datetime. SQL Server
            // sends date and datetime2 as their own TDS types, and smalldatetime in 4 bytes.
            case "datetime": case "smalldatetime": case "date": case "datetime2": return new SqlType { Tds = 0x6F, Len = 8 };
            case "uniqueidentifier" when values.All(v => Guid.TryParse(v as string, out _)): return new SqlType { Tds = 0x24, Len = 16 };
            case "binary": case "varbinary": case "image": case "timestamp": return new SqlType { Tds = 0xA5, Len = 0xFFFF };
        }
        if (d == "" && values.Count == 0) return new SqlType { Tds = 0x26, Len = 4 };
        if (d == "" && values.All(v => v is long)) return new SqlType { Tds = 0x26, Len = values.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 4 : 8 };
        if (d == "" && values.All(v => v is long or double)) return new SqlType { Tds = 0x6D, Len = 8 };
        if (d == "" && values.Any(v => v is byte[])) return new SqlType { Tds = 0xA5, Len = 0xFFFF };
        if (d == "" && values.All(v => v is string s && CanonicalDate.IsMatch(s))) return new SqlType { Tds = 0x6F, Len = 8 };
        bool unicode = d == "" || d.StartsWith("n");
        var t = new SqlType { Tds = (byte)(unicode ? 0xE7 : 0xA7), Len = 8000 };
        if (d.Contains("text") || d.Contains("xml") || d.EndsWith("_max") || values.Any(v => Bytes(t, Convert.ToString(v, CultureInfo.InvariantCulture)).Length > 8000)) t.Len = 0xFFFF;
        return t;
    }

    static byte[] Bytes(SqlType t, string s) => (t.Unicode ? Encoding.Unicode : Gbk).GetBytes(s);

    static byte[] ResultSet(Result result)
    {
        var w = new Writer();
        var types = result.Names.Select((_, i) => Describe(result.Types[i], result.Rows, i)).ToArray();
        w.U8(0x81);
        w.U16(types.Length);
        for (int i = 0; i < types.Length; i++)
        {
            w.I32(0);
            // Every column is flagged nullable, with user type 0, whatever its definition. SQL
            // Server sends each column's actual nullability and other flags.
            w.U16(1); // nullable
            WriteType(w, types[i]);
            w.BVarchar(result.Names[i]);
        }
        foreach (var row in result.Rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < types.Length; i++) WriteValue(w, types[i], row[i]);
        }
        return w.ToArray();
    }

    static void WriteType(Writer w, SqlType t)
    {
        w.U8(t.Tds);
        if (t.Fixed) return;
        if (t.Tds is 0x6A or 0x6C) { w.U8(17); w.U8(t.Prec); w.U8(t.Scale); return; }
        // Every text column and parameter carries the one fixed collation above, where SQL Server
        // sends each column's own collation.
        if (t.Tds is 0xA7 or 0xAF or 0xE7 or 0xEF) { w.U16(t.Len); w.Bytes(Collation); return; }
        if (t.Tds is 0xA5 or 0xAD) { w.U16(t.Len); return; }
        if (t.Tds is 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24) { w.U8(t.Len); return; }
        throw new SqlError("The stand-in for SQL Server cannot return TDS type 0x" + t.Tds.ToString("X2") + ".");
    }

    static void WriteValue(Writer w, SqlType t, object v)
    {
        bool isNull = v is null or DBNull;
        if (t.Plp)
        {
            if (isNull) { w.U64(ulong.MaxValue); return; }
            var data = v as byte[] ?? Bytes(t, Convert.ToString(v, CultureInfo.InvariantCulture));
            w.U64((ulong)data.Length);
            if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); }
            w.I32(0);
            return;
        }
        if (t.Tds is 0xA7 or 0xE7 or 0xA5)
        {
            if (isNull) { w.U16(0xFFFF); return; }
            var data = v as byte[] ?? Bytes(t, Convert.ToString(v, CultureInfo.InvariantCulture));
            w.U16(data.Length);
            w.Bytes(data);
            return;
        }
        if (isNull) { w.U8(0); return; }
        switch (t.Tds)
        {
            case 0x26:
                long n = v is string ns ? (ns.Trim() == "" ? 0 : long.Parse(ns.Trim(), CultureInfo.InvariantCulture)) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                w.U8(t.Len);
                for (int i = 0; i < t.Len; i++) w.U8((int)(n >> (8 * i)));
                break;
            case 0x68:
                w.U8(1);
                w.U8(v is string bs ? (bs.Equals("true", StringComparison.OrdinalIgnoreCase) || bs.Trim() == "1" ? 1 : 0) : Convert.ToInt64(v) != 0 ? 1 : 0);
                break;
            case 0x6D:
                double f = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                w.U8(t.Len);
                if (t.Len == 4) w.I32(BitConverter.SingleToInt32Bits((float)f)); else w.U64((ulong)BitConverter.DoubleToInt64Bits(f));
                break;
            case 0x6A:
                decimal m = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), t.Scale, MidpointRounding.AwayFromZero);
                var scaled = new BigInteger(Math.Abs(m) * (decimal)Math.Pow(10, t.Scale));
                w.U8(17);
                w.U8(m < 0 ? 0 : 1);
                var mag = scaled.ToByteArray(isUnsigned: true);
                w.Bytes(mag);
                w.Bytes(new byte[16 - mag.Length]);
                break;
            case 0x6F:
                DateTime d = v is DateTime dt ? dt : Session.TryDate(Convert.ToString(v, CultureInfo.InvariantCulture), out var pd) ? pd
                    : throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
                var days = (int)Math.Floor((d - Epoch).TotalDays);
                var ticks = (long)Math.Round((d - Epoch.AddDays(days)).TotalMilliseconds * 0.3);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                w.U8(8);
                w.I32(days);
                w.I32((int)ticks);
                break;
            case 0x24:
                w.U8(16);
                w.Bytes(Guid.Parse((string)v).ToByteArray());
                break;
        }
    }

    static SqlType ReadType(Reader r)
    {
        var t = new SqlType { Tds = r.U8() };
        switch (t.Tds)
        {
            case 0x1F: break;
            case 0x30: case 0x32: t.Len = 1; break;
            case 0x34: t.Len = 2; break;
            case 0x38: case 0x3A: case 0x3B: case 0x7A: t.Len = 4; break;
            case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.Len = 8; break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.Len = r.U8(); break;
            case 0x6A: case 0x6C: t.Len = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break;
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Len = r.U16(); r.Bytes(5); break;
            case 0xA5: case 0xAD: t.Len = r.U16(); break;
            case 0x23: case 0x63: t.Len = r.I32(); r.Bytes(5); break;
            case 0x22: t.Len = r.I32(); break;
            default: throw new SqlError("The stand-in for SQL Server does not take parameters of TDS type 0x" + t.Tds.ToString("X2") + ".");
        }
        return t;
    }

    static object ReadValue(Reader r, SqlType t)
    {
        byte[] data;
        if (t.Fixed) data = t.Tds == 0x1F ? null : r.Bytes(t.Len);
        else if (t.Plp)
        {
            ulong total = r.U64();
            if (total == ulong.MaxValue) data = null;
            else
            {
                var m = new MemoryStream();
                for (int n; (n = r.I32()) != 0;) m.Write(r.Bytes(n));
                data = m.ToArray();
            }
        }
        else if (t.Tds is 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD) { int n = r.U16(); data = n == 0xFFFF ? null : r.Bytes(n); }
        else if (t.Tds is 0x23 or 0x63 or 0x22) { int n = r.I32(); data = n == -1 ? null : r.Bytes(n); }
        else { int n = r.U8(); data = n == 0 ? null : r.Bytes(n); }
        if (data == null) return DBNull.Value;
        switch (t.Tds)
        {
            case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                return data.Length switch { 1 => (long)data[0], 2 => (long)BitConverter.ToInt16(data), 4 => (long)BitConverter.ToInt32(data), _ => BitConverter.ToInt64(data) };
            case 0x32: case 0x68: return data[0] != 0;
            case 0x3B: case 0x3E: case 0x6D: return data.Length == 4 ? BitConverter.ToSingle(data) : BitConverter.ToDouble(data);
            case 0x3C: case 0x7A: case 0x6E:
                return (data.Length == 4 ? BitConverter.ToInt32(data) : ((long)BitConverter.ToInt32(data) << 32) | BitConverter.ToUInt32(data, 4)) / 10000m;
            case 0x3D: case 0x3A: case 0x6F:
                return data.Length == 4 ? Epoch.AddDays(BitConverter.ToUInt16(data)).AddMinutes(BitConverter.ToUInt16(data, 2))
                    : Epoch.AddDays(BitConverter.ToInt32(data)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(data, 4) / 0.3));
            case 0x6A: case 0x6C:
                var value = (decimal)new BigInteger(data.AsSpan(1), isUnsigned: true) / (decimal)Math.Pow(10, t.Scale);
                return data[0] == 0 ? -value : value;
            case 0x24: return new Guid(data);
            case 0xA5: case 0xAD: case 0x22: return data;
            default: return t.Text ? (t.Unicode ? Encoding.Unicode : Gbk).GetString(data) : throw new SqlError("Unsupported parameter type.");
        }
    }
}
