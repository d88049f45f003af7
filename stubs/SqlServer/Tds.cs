// Stand-in for SQL Server: the TDS listener that Mono's System.Data.SqlClient talks to.
// Usage: SqlServer <port> <database-file> <sql-folder>; T-SQL runs on SQLite (see TSql.cs).
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

static class Program
{
    static void Main(string[] a)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        bool isNew = !File.Exists(a[1]);
        var db = new Db(a[1]);
        if (isNew)
            try
            {
                foreach (var f in new[] { "schema.sql", "data.sql" })
                    db.Run(File.ReadAllText(Path.Combine(a[2], f)), null, new List<Res>());
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                db.Close();
                File.Delete(a[1]);
                Environment.Exit(1);
            }
        var l = new TcpListener(IPAddress.Loopback, int.Parse(a[0]));
        l.Start();
        Console.WriteLine("listening on 127.0.0.1:" + a[0]);
        while (true)
        {
            var c = l.AcceptTcpClient();
            new Thread(() => new Tds(c, db).Run()) { IsBackground = true }.Start();
        }
    }
}

// Little-endian writer for TDS packets and tokens.
class W : MemoryStream
{
    public W B(int v) { WriteByte((byte)v); return this; }
    public W U16(int v) { Write(BitConverter.GetBytes((ushort)v)); return this; }
    public W I32(int v) { Write(BitConverter.GetBytes(v)); return this; }
    public W I64(long v) { Write(BitConverter.GetBytes(v)); return this; }
    public W Be(int tok, int off, int len) => B(tok).B(off >> 8).B(off).B(len >> 8).B(len);
    public W Bv(string s) { B(s.Length); Write(Encoding.Unicode.GetBytes(s)); return this; }
    public W Us(string s) { U16(s.Length); Write(Encoding.Unicode.GetBytes(s)); return this; }
    public W Tok(int tok, Action<W> body) { var w = new W(); body(w); B(tok).U16((int)w.Length); w.WriteTo(this); return this; }
    public W Done(int tok, int status, int cmd, long count) => B(tok).U16(status).U16(cmd).I64(count);
    public W Plp(byte[] d)
    {
        if (d == null) return I64(-1);
        I64(d.Length);
        if (d.Length > 0) { I32(d.Length); Write(d); }
        return I32(0);
    }
}

class R(byte[] d, int p = 0)
{
    public int P = p;
    public byte U8() => d[P++];
    public int U16() { P += 2; return BitConverter.ToUInt16(d, P - 2); }
    public int I32() { P += 4; return BitConverter.ToInt32(d, P - 4); }
    public long I64() { P += 8; return BitConverter.ToInt64(d, P - 8); }
    public byte[] Bytes(int n) { P += n; return d[(P - n)..P]; }
    public bool End => P >= d.Length;
}

class Tds(TcpClient c, Db db)
{
    static readonly byte[] Coll = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS, code page 936
    static long txSeq;
    readonly NetworkStream s = c.GetStream();
    int psize = 4096;
    long tx;

    public void Run()
    {
        try
        {
            while (Read() is var (t, d) && d != null)
                switch (t)
                {
                    case 0x12: // PRELOGIN: version, encryption not supported, instance, MARS off
                        Send(new W().Be(0, 21, 6).Be(1, 27, 1).Be(2, 28, 1).Be(4, 29, 1).B(0xFF).B(16).B(0).U16(0).U16(0).B(2).B(0).B(0)); break;
                    // Any login is accepted, because the user name and password in the login
                    // record are never read; SQL Server checks them and can refuse the login.
                    case 0x10: Login(d); break;
                    case 0x01: Batch(d); break;
                    case 0x03: Rpc(d); break;
                    case 0x0E: Tran(d); break;
                    // An attention is answered at once with a DONE carrying the attention flag and
                    // cancels nothing, since a request on this connection has already run to
                    // completion before the next packet is read; SQL Server stops the running
                    // request.
                    case 0x06: Send(new W().Done(0xFD, 0x20, 0, 0)); break;
                }
        }
        catch (Exception e) { if (e is not IOException) Console.Error.WriteLine(e); }
        finally
        {
            if (tx != 0) { db.Exec("ROLLBACK"); Monitor.Exit(db); }
            c.Close();
        }
    }

    (int, byte[]) Read()
    {
        var all = new MemoryStream();
        var h = new byte[8];
        int type;
        do
        {
            if (!Fill(h)) return (0, null);
            type = h[0];
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(p)) return (0, null);
            all.Write(p);
        } while ((h[1] & 1) == 0);
        return (type, all.ToArray());
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = s.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    void Send(W w)
    {
        var d = w.ToArray();
        int max = psize - 8, id = 1, off = 0;
        do
        {
            int n = Math.Min(max, d.Length - off);
            var h = new byte[] { 4, (byte)(off + n == d.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
            s.Write(h);
            s.Write(d, off, n);
            off += n;
        } while (off < d.Length);
    }

    void Login(byte[] d)
    {
        int want = BitConverter.ToInt32(d, 8);
        var w = new W()
            .Tok(0xE3, t => t.B(1).Bv("WMS").Bv("master"))
            .Tok(0xE3, t => { t.B(7).B(5); t.Write(Coll); t.B(0); })
            .Tok(0xE3, t => t.B(4).Bv(want.ToString()).Bv("4096"))
            .Tok(0xAD, t => t.B(1).B(0x74).B(0).B(0).B(4).Bv("Microsoft SQL Server").B(16).B(0).B(0x0F).B(0xA0))
            .Done(0xFD, 0, 0, 0);
        Send(w);
        psize = want;
    }

    static string Text(R r, byte[] d) => Encoding.Unicode.GetString(d, r.P, d.Length - r.P);

    static R Body(byte[] d) => new(d, BitConverter.ToInt32(d, 0)); // skips ALL_HEADERS

    void Batch(byte[] d)
    {
        var r = Body(d);
        Answer(Text(r, d), null, false);
    }

    void Rpc(byte[] d)
    {
        var r = Body(d);
        int nl = r.U16();
        // The procedure id or name is skipped and the first parameter is always run as the SQL
        // text, as sp_executesql does; SQL Server would run whichever procedure the request names.
        r.Bytes(nl == 0xFFFF ? 2 : nl * 2); // proc id 10 or the name sp_executesql
        r.U16(); // option flags
        var vals = new List<(string, object)>();
        string err = null;
        while (!r.End && d[r.P] != 0x80 && d[r.P] != 0xFF)
        {
            var name = Encoding.Unicode.GetString(r.Bytes(r.U8() * 2));
            if ((r.U8() & 2) != 0 && vals.Count >= 2) // status flag "default value": sent without a value
                err ??= $"The parameterized query '({vals[1].Item2})' expects the parameter '{name}', which was not supplied.";
            vals.Add((name, Val(r)));
        }
        var prm = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        for (int i = 2; i < vals.Count; i++) prm[vals[i].Item1] = vals[i].Item2;
        Answer((string)vals[0].Item2, prm, true, err);
    }

    void Answer(string sql, Dictionary<string, object> prm, bool rpc, string err = null)
    {
        var res = new List<Res>();
        if (err == null)
            lock (db)
                try { db.Run(sql, prm, res); }
                catch (Exception e) { err = e.Message; }
        var w = new W();
        foreach (var x in res)
        {
            if (x.Kinds != null) Rows(w, x);
            w.Done(rpc ? 0xFF : 0xFD, 0x01 | (x.Cmd != 0 ? 0x10 : 0), x.Cmd, x.Count);
        }
        if (err != null)
            w.Tok(0xAA, t => t.I32(50000).B(1).B(16).Us(err).Bv("SQLSTANDIN").Bv("").I32(1));
        if (rpc) w.B(0x79).I32(0).Done(0xFE, err != null ? 2 : 0, 0, 0);
        else w.Done(0xFD, err != null ? 2 : 0, 0, 0);
        Send(w);
    }

    static void Rows(W w, Res x)
    {
        w.B(0x81).U16(x.Kinds.Length);
        for (int i = 0; i < x.Kinds.Length; i++)
        {
            w.I32(0).U16(1);
            switch (x.Kinds[i])
            {
                case 'i': w.B(0x26).B(4); break;
                case 'l': w.B(0x26).B(8); break;
                case 'f': w.B(0x6D).B(8); break;
                case 'b': w.B(0x68).B(1); break;
                case 't': w.B(0x6F).B(8); break;
                case 'd': w.B(0x6A).B(17).B(38).B(x.Scales[i]); break;
                case 's': w.B(0xE7).U16(0xFFFF).Write(Coll); break;
                default: w.B(0xA5).U16(0xFFFF); break;
            }
            w.Bv(x.Names[i]);
        }
        foreach (var row in x.Rows)
        {
            w.B(0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                var v = row[i];
                char k = x.Kinds[i];
                if (v == null && k != 's' && k != 'x') { w.B(0); continue; }
                switch (k)
                {
                    case 'i': w.B(4).I32((int)v); break;
                    case 'l': w.B(8).I64((long)v); break;
                    case 'f': w.B(8).I64(BitConverter.DoubleToInt64Bits((double)v)); break;
                    case 'b': w.B(1).B((bool)v ? 1 : 0); break;
                    case 't':
                        var t = (DateTime)v;
                        w.B(8).I32((t.Date - new DateTime(1900, 1, 1)).Days).I32((int)Math.Min(25919999, Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    case 'd':
                        var m = decimal.Truncate(Math.Abs((decimal)v) * (decimal)Math.Pow(10, x.Scales[i]));
                        var bits = decimal.GetBits(m);
                        w.B(17).B((decimal)v < 0 ? 0 : 1).I32(bits[0]).I32(bits[1]).I32(bits[2]).I32(0);
                        break;
                    case 's': w.Plp(v == null ? null : Encoding.Unicode.GetBytes((string)v)); break;
                    default: w.Plp((byte[])v); break;
                }
            }
        }
    }

    static object Val(R r)
    {
        int t = r.U8(), n;
        switch (t)
        {
            case 0x30: case 0x32: return (long)r.U8();
            case 0x34: return (long)(short)r.U16();
            case 0x38: return (long)r.I32();
            case 0x7F: return r.I64();
            case 0x3E: return BitConverter.Int64BitsToDouble(r.I64());
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(r.I32());
            case 0x3D: return Date(r, 8);
            case 0x3A: return Date(r, 4);
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                r.U8();
                if ((n = r.U8()) == 0) return null;
                if (t == 0x6F) return Date(r, n);
                if (t == 0x6D) return n == 8 ? BitConverter.Int64BitsToDouble(r.I64()) : BitConverter.Int32BitsToSingle(r.I32());
                return n == 1 ? r.U8() : n == 2 ? (short)r.U16() : n == 4 ? r.I32() : r.I64();
            case 0x6A: case 0x6C:
                r.U8(); r.U8();
                int sc = r.U8();
                if ((n = r.U8()) == 0) return null;
                int sign = r.U8();
                var mag = new BigInteger(r.Bytes(n - 1), true);
                return (double)mag / Math.Pow(10, sc) * (sign == 1 ? 1 : -1);
            case 0x28: case 0x2A:
                int scale = t == 0x2A ? r.U8() : 0;
                if ((n = r.U8()) == 0) return null;
                long ticks = 0;
                for (int i = 0; i < n - 3; i++) ticks |= (long)r.U8() << (8 * i);
                int days = r.U8() | r.U8() << 8 | r.U8() << 16;
                return Db.Text(new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks * (long)Math.Pow(10, 7 - scale)));
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD: case 0x22: case 0x23: case 0x63:
                bool isLong = t == 0x22 || t == 0x23 || t == 0x63;
                int max = isLong ? r.I32() : r.U16();
                if (t != 0xA5 && t != 0xAD && t != 0x22) r.Bytes(5);
                byte[] d;
                if (max == 0xFFFF && !isLong)
                {
                    if (r.I64() == -1) return null;
                    var ms = new MemoryStream();
                    while ((n = r.I32()) != 0) ms.Write(r.Bytes(n));
                    d = ms.ToArray();
                }
                else
                {
                    n = isLong ? r.I32() : r.U16();
                    if (n == (isLong ? -1 : 0xFFFF)) return null;
                    d = r.Bytes(n);
                }
                return t == 0xA5 || t == 0xAD || t == 0x22 ? d
                    : (t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode : Encoding.GetEncoding(936)).GetString(d);
        }
        throw new NotSupportedException("TDS type " + t);
    }

    static string Date(R r, int n)
    {
        var b = new DateTime(1900, 1, 1);
        return Db.Text(n == 4 ? b.AddDays(r.U16()).AddMinutes(r.U16()) : b.AddDays(r.I32()).AddMilliseconds(Math.Round((uint)r.I32() / 0.3)));
    }

    void Tran(byte[] d)
    {
        int kind = Body(d).U16();
        var w = new W();
        lock (db)
        {
            // Only begin (5), commit (7) and rollback (8) requests act here; any other request
            // type, such as a save point, gets a bare DONE and changes nothing, while SQL Server
            // carries it out.
            if (kind == 5 && tx == 0)
            {
                // The lock on db is held until commit or rollback, so while one connection has a
                // transaction open, every other connection waits for its whole batch; SQL Server
                // lets transactions on different connections overlap.
                Monitor.Enter(db);
                db.Exec("BEGIN");
                tx = Interlocked.Increment(ref txSeq);
                w.Tok(0xE3, t => t.B(8).B(8).I64(tx).B(0));
            }
            else if ((kind == 7 || kind == 8) && tx != 0)
            {
                db.Exec(kind == 7 ? "COMMIT" : "ROLLBACK");
                w.Tok(0xE3, t => t.B(kind == 7 ? 9 : 10).B(0).B(8).I64(tx));
                tx = 0;
                Monitor.Exit(db);
            }
        }
        Send(w.Done(0xFD, 0, 0, 0));
    }
}
