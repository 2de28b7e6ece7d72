// Stand-in for Microsoft SQL Server, used to run the clinic program without one; it is not part of the program.
// This file is the TDS side (written from the [MS-TDS] protocol document): packets, PRELOGIN, LOGIN7, SQL batch,
// RPC sp_executesql with its parameters, transaction manager requests, and the tokens of the answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading.Tasks;

namespace SqlServerStub
{
    /// <summary>Reads the fields of a request.</summary>
    sealed class Reader
    {
        public readonly byte[] Buf;
        public int Pos;
        public Reader(byte[] buf, int pos) { Buf = buf; Pos = pos; }
        public byte U8() { return Buf[Pos++]; }
        public int U16() { Pos += 2; return BitConverter.ToUInt16(Buf, Pos - 2); }
        public uint U32() { Pos += 4; return BitConverter.ToUInt32(Buf, Pos - 4); }
        public ulong U64() { Pos += 8; return BitConverter.ToUInt64(Buf, Pos - 8); }
        public byte[] Take(long n) { var b = new byte[n]; Array.Copy(Buf, Pos, b, 0, n); Pos += (int)n; return b; }
        public string Chars(int n) { return Encoding.Unicode.GetString(Take(2 * n)); }
    }

    /// <summary>Builds the token stream of an answer.</summary>
    sealed class Tokens
    {
        // Cyrillic_General_CI_AS: LCID 0x0419, ignore case/kana/width, code page 1251 for varchar parameters.
        public static readonly byte[] Collation = { 0x19, 0x04, 0xD0, 0x00, 0x00 };
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        readonly MemoryStream m_ms = new MemoryStream();

        public byte[] ToArray() { return m_ms.ToArray(); }
        public void U8(int v) { m_ms.WriteByte((byte)v); }
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void I64(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void Bytes(byte[] b) { m_ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            // Only the type and the new and old values are written, exactly as given; nothing is
            // checked against session state, unlike SQL Server, which reports its actual
            // environment.
            U8(0xE3); U16(3 + newValue.Length + oldValue.Length); U8(type);
            U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            U8(0xE3); U16(3 + 2 * (newValue.Length + oldValue.Length)); U8(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void Transaction(byte env, long id)
        {
            byte[] d = BitConverter.GetBytes(id), none = new byte[0];
            if (env == 8) EnvChange(8, d, none); else EnvChange(env, none, d);
        }

        public void LoginAck()
        {
            const string name = "SqlServer stand-in";
            U8(0xAD); U16(10 + 2 * name.Length); U8(1);
            // The version and server name in LOGINACK are fixed values whatever the client asks
            // for, whereas SQL Server reports its own name and build.
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
            BVarChar(name);
            Bytes(new byte[] { 11, 0, 0x0B, 0xB8 });        // 11.0.3000
        }

        public void Done(int token, int status, int curCmd, long count)
        {
            U8(token); U16(status); U16(curCmd); I64(count);
        }

        public void Error(int number, string message)
        {
            if (message.Length > 4000) message = message.Substring(0, 4000);
            const string server = "stub";
            U8(0xAA); U16(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
            I32(number); U8(1); U8(16);
            U16(message.Length); Bytes(Encoding.Unicode.GetBytes(message));
            BVarChar(server); BVarChar(""); I32(1);
        }

        public void ResultSet(ResultSet rs)
        {
            int n = rs.Names.Length;
            var max = new bool[n];
            foreach (var row in rs.Rows)
                for (int i = 0; i < n; i++)
                    max[i] |= (row[i] is string && ((string)row[i]).Length > 4000) || (row[i] is byte[] && ((byte[])row[i]).Length > 8000);
            U8(0x81); U16(n);
            for (int i = 0; i < n; i++)
            {
                // Every column is declared nullable, with user type 0, whatever its data; SQL
                // Server reports each column's declared nullability.
                I32(0); U16(0x0009);   // nullable, updatable unknown
                switch (rs.Kinds[i])
                {
                    case Kind.Int: U8(0x26); U8(4); break;
                    case Kind.BigInt: U8(0x26); U8(8); break;
                    case Kind.Bit: U8(0x68); U8(1); break;
                    case Kind.Float: U8(0x6D); U8(8); break;
                    // Decimal columns always claim precision 38, while SQL Server reports the
                    // column's declared precision.
                    case Kind.Decimal: U8(0x6A); U8(17); U8(38); U8(rs.Scales[i]); break;
                    case Kind.DateTime: U8(0x6F); U8(8); break;
                    case Kind.NVarChar: U8(0xE7); U16(max[i] ? 0xFFFF : 8000); Bytes(Collation); break;
                    case Kind.VarBinary: U8(0xA5); U16(max[i] ? 0xFFFF : 8000); break;
                }
                string name = rs.Names[i].Length > 128 ? rs.Names[i].Substring(0, 128) : rs.Names[i];
                BVarChar(name);
            }
            foreach (var row in rs.Rows)
            {
                U8(0xD1);
                for (int i = 0; i < n; i++) Value(rs.Kinds[i], rs.Scales[i], max[i], row[i]);
            }
        }

        void Value(Kind k, byte scale, bool max, object v)
        {
            if (v == null && k != Kind.NVarChar && k != Kind.VarBinary) { U8(0); return; }
            switch (k)
            {
                case Kind.Int: U8(4); I32((int)v); break;
                case Kind.BigInt: U8(8); I64((long)v); break;
                case Kind.Bit: U8(1); U8((bool)v ? 1 : 0); break;
                case Kind.Float: U8(8); Bytes(BitConverter.GetBytes((double)v)); break;
                case Kind.Decimal:
                    decimal d = decimal.Truncate(Math.Round((decimal)v, scale, MidpointRounding.AwayFromZero) * Pow10(scale));
                    int[] bits = decimal.GetBits(d);
                    U8(17); U8(d < 0 ? 0 : 1); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                    break;
                case Kind.DateTime:
                    var dt = (DateTime)v;
                    int days = (dt.Date - Base1900).Days;
                    long t300 = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                    if (t300 >= 25920000) { days++; t300 = 0; }
                    U8(8); I32(days); I32((int)t300);
                    break;
                default:
                    byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (!max) { U16(b == null ? 0xFFFF : b.Length); if (b != null) Bytes(b); }
                    else if (b == null) I64(-1);
                    else { I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0); }
                    break;
            }
        }

        static decimal Pow10(int n) { decimal p = 1; while (n-- > 0) p *= 10; return p; }
    }

    /// <summary>One client connection: reads request messages and answers them.</summary>
    sealed class TdsConnection
    {
        readonly TcpClient m_client;
        readonly NetworkStream m_stream;
        readonly Db m_db;
        Session m_session;
        int m_packetSize = 4096;
        byte m_packetId;

        public TdsConnection(TcpClient client, Db db)
        {
            m_client = client;
            m_stream = client.GetStream();
            m_db = db;
        }

        public void Serve()
        {
            try
            {
                byte type, status;
                byte[] msg;
                while ((msg = ReadMessage(out type, out status)) != null) Handle(type, status, msg);
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection failed: " + e); }
            finally
            {
                if (m_session != null) m_session.Dispose();
                m_client.Close();
            }
        }

        byte[] ReadMessage(out byte type, out byte status)
        {
            type = status = 0;
            var body = new MemoryStream();
            for (bool first = true; ; first = false)
            {
                byte[] header = (m_pending ?? ReadAsync(8)).GetAwaiter().GetResult(), data;
                m_pending = null;
                if (header == null || (data = ReadAsync(((header[2] << 8) | header[3]) - 8).GetAwaiter().GetResult()) == null) return null;
                if (first) { type = header[0]; status = header[1]; }
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        // The header of the next message, read while a request runs so that an attention (cancel) is seen at once.
        Task<byte[]> m_pending;

        async Task<byte[]> ReadAsync(int n)
        {
            var b = new byte[Math.Max(0, n)];
            for (int got = 0, r; got < b.Length; got += r)
                if ((r = await m_stream.ReadAsync(b, got, b.Length - got).ConfigureAwait(false)) <= 0) return null;
            return b;
        }

        void Send(byte type, byte[] payload)
        {
            var o = new MemoryStream();
            int chunk = m_packetSize - 8, off = 0;
            do
            {
                int n = Math.Min(chunk, payload.Length - off);
                bool last = off + n >= payload.Length;
                o.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++m_packetId, 0 }, 0, 8);
                o.Write(payload, off, n);
                off += n;
            } while (off < payload.Length);
            o.WriteTo(m_stream);
            m_stream.Flush();
        }

        void Handle(byte type, byte status, byte[] msg)
        {
            var t = new Tokens();
            if ((status & 0x08) != 0 && m_session != null)
            {
                m_session.Reset((status & 0x10) != 0);
                t.EnvChange(18, new byte[0], new byte[0]);
            }
            switch (type)
            {
                // The client's PRELOGIN body is not read, and the same fixed answer goes back
                // every time, whereas SQL Server negotiates the options the client sends.
                case 18: Send(4, PreLogin()); return;
                case 16: Login(msg); return;
                case 6: t.Done(0xFD, 0x20, 0, 0); break;   // attention: the answer was already sent
                case 1:
                    {
                        int off = SkipHeaders(msg);
                        Execute(t, false, s => s.Run(Encoding.Unicode.GetString(msg, off, msg.Length - off), null, m_outs));
                        break;
                    }
                case 3: Rpc(t, msg); break;
                case 14: Tm(t, msg); break;
                // Message types with no case here, such as bulk load, only get error 50000, while
                // SQL Server processes them.
                default: t.Error(50000, "TDS message type " + type + " is not supported by the SQL Server stand-in."); t.Done(0xFD, 2, 0, 0); break;
            }
            Send(4, t.ToArray());
        }

        // Outcomes collected by the running request (one request at a time on a connection).
        List<Outcome> m_outs;

        /// <summary>Runs a request and writes its outcomes; rpc answers use DONEINPROC and end with DONEPROC.</summary>
        void Execute(Tokens t, bool rpc, Action<Session> run, List<byte[]> returnValues = null)
        {
            m_outs = new List<Outcome>();
            SqlError error = null;
            m_pending = ReadAsync(8);
            Session session = m_session;
            m_pending.ContinueWith(h => { if ((h.Result == null || h.Result[0] == 6) && session != null) session.Interrupt(); }, TaskContinuationOptions.OnlyOnRanToCompletion);
            try
            {
                if (m_session == null) throw new SqlError(50000, "Not logged in.");
                run(m_session);
            }
            catch (SqlError e) { error = e; }
            catch (Exception e) { error = new SqlError(50000, e.Message); }
            if (m_pending.IsCompletedSuccessfully && m_pending.Result != null && m_pending.Result[0] == 6)
            {
                // Attention (or the client gone) while the request ran: the statement was interrupted; only acknowledge it.
                ReadAsync(((m_pending.Result[2] << 8) | m_pending.Result[3]) - 8).Wait();
                m_pending = null;
                t.Done(0xFD, 0x20, 0, 0);
                return;
            }
            for (int i = 0; i < m_outs.Count; i++)
            {
                var o = m_outs[i];
                if (o.Rs != null) t.ResultSet(o.Rs);
                if (o.TxEnv != 0) t.Transaction(o.TxEnv, o.TxId);
                bool last = !rpc && error == null && i == m_outs.Count - 1;
                t.Done(rpc ? 0xFF : 0xFD, (last ? 0 : 1) | (o.Count >= 0 ? 0x10 : 0), o.CurCmd, Math.Max(0, o.Count));
            }
            if (error != null) t.Error(error.Number, error.Message);
            if (rpc)
            {
                t.U8(0x79); t.I32(error == null ? 0 : 1);   // RETURNSTATUS
                if (returnValues != null) foreach (var rv in returnValues) t.Bytes(rv);
                t.Done(0xFE, error == null ? 0 : 2, 0, 0);
            }
            else if (error != null) t.Done(0xFD, 2, 0, 0);
            else if (m_outs.Count == 0) t.Done(0xFD, 0, 0, 0);
        }

        /// <summary>ALL_HEADERS (TDS 7.2+) before a batch, RPC or transaction request: skipped.</summary>
        static int SkipHeaders(byte[] msg)
        {
            if (msg.Length < 4) return 0;
            int total = BitConverter.ToInt32(msg, 0);
            return total >= 4 && total <= msg.Length ? total : 0;
        }

        static byte[] PreLogin()
        {
            // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; then 0xFF.
            byte[][] values = { new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var t = new Tokens();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                t.U8(i); t.U8(offset >> 8); t.U8(offset); t.U8(0); t.U8(values[i].Length);
                offset += values[i].Length;
            }
            t.U8(0xFF);
            foreach (var v in values) t.Bytes(v);
            return t.ToArray();
        }

        void Login(byte[] msg)
        {
            var t = new Tokens();
            int requested = BitConverter.ToInt32(msg, 8);
            int ib = BitConverter.ToUInt16(msg, 68), cch = BitConverter.ToUInt16(msg, 70);
            // The user name and password are never read, so any login succeeds, unlike SQL Server,
            // which authenticates it. The database name is only echoed in ENVCHANGE, since the
            // session always opens the same Db.
            string database = cch > 0 ? Encoding.Unicode.GetString(msg, ib, 2 * cch) : "clinic";
            try { m_session = new Session(m_db); }
            catch (Exception e)
            {
                t.Error(4060, "Cannot open the database: " + e.Message);
                t.Done(0xFD, 2, 0, 0);
                Send(4, t.ToArray());
                return;
            }
            int size = requested < 512 || requested > 32767 ? 4096 : requested;
            t.EnvChange(1, database, "master");
            t.EnvChange(7, Tokens.Collation, new byte[0]);
            t.EnvChange(2, "us_english", "");
            t.LoginAck();
            t.EnvChange(4, size.ToString(), m_packetSize.ToString());
            t.Done(0xFD, 0, 0, 0);
            Send(4, t.ToArray());
            m_packetSize = size;
        }

        void Tm(Tokens t, byte[] msg)
        {
            var r = new Reader(msg, SkipHeaders(msg));
            int request = r.U16();
            string name = "";
            if (request == 5) r.U8();   // isolation level
            if (request >= 5 && request <= 9 && r.Pos < msg.Length) name = Encoding.Unicode.GetString(r.Take(r.U8()));   // length in bytes
            bool beginAfter = (request == 7 || request == 8) && r.Pos < msg.Length && (r.U8() & 1) != 0;
            Execute(t, false, s =>
            {
                s.Tm(request == 5 || request == 7 || request == 8 || request == 9 ? request : 0, name, m_outs);
                if (beginAfter) s.Tm(5, "", m_outs);
            });
        }

        void Rpc(Tokens t, byte[] msg)
        {
            var r = new Reader(msg, SkipHeaders(msg));
            while (r.Pos < msg.Length)
            {
                int nameLen = r.U16(), procId = 0;
                string proc = nameLen == 0xFFFF ? null : r.Chars(nameLen);
                if (proc == null) procId = r.U16();
                r.U16();   // option flags
                var names = new List<string>();
                var values = new List<object>();
                var returnValues = new List<byte[]>();
                SqlError bad = null;
                while (r.Pos < msg.Length && msg[r.Pos] != 0x80 && msg[r.Pos] != 0xFF && msg[r.Pos] != 0xFE)
                {
                    string name = r.Chars(r.U8());
                    byte flags = r.U8();
                    int typeStart = r.Pos, valueStart;
                    object v;
                    try { v = ReadValue(r, out valueStart); }
                    catch (SqlError e) { bad = e; r.Pos = msg.Length; break; }
                    names.Add(name);
                    values.Add(v);
                    if ((flags & 1) != 0)
                    {
                        // RETURNVALUE of an OUTPUT parameter: the value it was sent with (T-SQL cannot assign here).
                        var rv = new Tokens();
                        rv.U8(0xAC); rv.U16(names.Count - 1); rv.BVarChar(name); rv.U8(1); rv.I32(0); rv.U16(0);
                        rv.Bytes(r.Buf.AsSpan(typeStart, r.Pos - typeStart).ToArray());
                        returnValues.Add(rv.ToArray());
                    }
                }
                bool executeSql = procId == 10 || string.Equals(proc, "sp_executesql", StringComparison.OrdinalIgnoreCase);
                Execute(t, true, s =>
                {
                    if (bad != null) throw bad;
                    // Only sp_executesql (by name or by ProcID 10) runs, and any other procedure
                    // name gets error 2812, whereas SQL Server runs both system and user
                    // procedures.
                    if (!executeSql) throw new SqlError(2812, "Could not find stored procedure '" + (proc ?? "#" + procId) + "'.");
                    var prm = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 2; i < names.Count; i++) prm[names[i]] = values[i];
                    s.Run(values.Count > 0 ? TSql.Str(values[0]) : "", prm, m_outs);
                }, returnValues);
                if (r.Pos < msg.Length) r.Pos++;   // batch separator
            }
        }

        // Types without a length in TYPE_INFO: null, tinyint, bit, smallint, int, smalldatetime, real, smallmoney, money, datetime, float, bigint.
        static readonly Dictionary<byte, int> FixedLengths = new Dictionary<byte, int>
        {
            { 0x1F, 0 }, { 0x30, 1 }, { 0x32, 1 }, { 0x34, 2 }, { 0x38, 4 }, { 0x3A, 4 }, { 0x3B, 4 }, { 0x7A, 4 }, { 0x3C, 8 }, { 0x3D, 8 }, { 0x3E, 8 }, { 0x7F, 8 },
        };

        /// <summary>Reads TYPE_INFO and value of a parameter; gives what SQLite binds (long, double, text, blob or null).</summary>
        static object ReadValue(Reader r, out int valueStart)
        {
            byte type = r.U8();
            byte scale = 0;
            byte[] collation = null;
            int lengthSize;
            int fixedLength;
            if (!FixedLengths.TryGetValue(type, out fixedLength)) fixedLength = -1;
            switch (type)
            {
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x25: case 0x2D: case 0x27: case 0x2F:
                    r.U8(); lengthSize = 1; break;
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    r.U8(); r.U8(); scale = r.U8(); lengthSize = 1; break;
                case 0x28: lengthSize = 1; break;
                case 0x29: case 0x2A: case 0x2B: scale = r.U8(); lengthSize = 1; break;
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int max = r.U16();
                        if (type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF) collation = r.Take(5);
                        lengthSize = max == 0xFFFF ? 8 : 2;
                        break;
                    }
                case 0x22: case 0x23: case 0x63:
                    r.U32();
                    if (type != 0x22) collation = r.Take(5);
                    lengthSize = 4;
                    break;
                default:
                    if (fixedLength < 0) throw new SqlError(8009, "Parameter type 0x" + type.ToString("X2") + " is not supported by the SQL Server stand-in.");
                    lengthSize = 0;
                    break;
            }
            valueStart = r.Pos;
            byte[] data;
            if (lengthSize == 0) data = r.Take(fixedLength);
            else if (lengthSize == 1) { int n = r.U8(); if (n == 0) return null; data = r.Take(n); }
            else if (lengthSize == 2) { int n = r.U16(); if (n == 0xFFFF) return null; data = r.Take(n); }
            else if (lengthSize == 4) { uint n = r.U32(); if (n == 0xFFFFFFFF) return null; data = r.Take(n); }
            else
            {
                ulong total = r.U64();
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                for (uint n; (n = r.U32()) != 0;) ms.Write(r.Take(n));
                data = ms.ToArray();
            }
            return Decode(type, data, scale, collation);
        }

        static object Decode(byte type, byte[] d, byte scale, byte[] collation)
        {
            switch (type)
            {
                case 0x1F: return null;
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0);
                case 0x32: case 0x68: return d[0] != 0 ? 1L : 0L;
                case 0x3B: case 0x3E: case 0x6D: return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return (d.Length == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4)) / 10000.0;
                case 0x3D: case 0x3A: case 0x6F:
                    if (d.Length == 4) return TSql.Fmt(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2)));
                    return TSql.Fmt(new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) * 10 / 3.0)));
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    {
                        var magnitude = new BigInteger(d.AsSpan(1), true);
                        // Decimal and money-like parameters become doubles here, so digits beyond
                        // double precision are rounded, while SQL Server keeps the exact decimal
                        // value.
                        return (d[0] == 1 ? 1 : -1) * (double)magnitude / Math.Pow(10, scale);
                    }
                case 0x28: return TSql.Fmt(Date3(d, 0));
                case 0x29: return new DateTime(Time(d, d.Length, scale)).ToString("HH:mm:ss.fffffff", TSql.Inv);
                case 0x2A: case 0x2B:
                    {
                        int timeLength = d.Length - 3 - (type == 0x2B ? 2 : 0);
                        return TSql.Fmt(Date3(d, timeLength).AddTicks(Time(d, timeLength, scale)));
                    }
                case 0x24: return new Guid(d).ToString().ToUpperInvariant();
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(d);
                case 0xA7: case 0xAF: case 0x23: case 0x27: case 0x2F: return CodePage(collation).GetString(d);
                default: return d;
            }
        }

        static DateTime Date3(byte[] d, int at) { return new DateTime(1, 1, 1).AddDays(d[at] | d[at + 1] << 8 | d[at + 2] << 16); }

        static long Time(byte[] d, int length, byte scale)
        {
            long v = 0;
            for (int i = length - 1; i >= 0; i--) v = (v << 8) | d[i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }

        /// <summary>Code page of varchar data from its collation: Cyrillic languages 1251, others 1252.</summary>
        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation == null ? 0x419 : collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
            int sortId = collation == null ? 0 : collation[4];
            int lang = lcid & 0x3FF;
            bool cyrillic = sortId == 0 ? Array.IndexOf(new[] { 0x19, 0x22, 0x23, 0x02, 0x2F, 0x3F, 0x44, 0x50 }, lang) >= 0 : sortId >= 104 && sortId <= 108;
            return Encoding.GetEncoding(cyrillic ? 1251 : 1252);
        }
    }
}
