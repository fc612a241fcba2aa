// Stand-in for SQL Server: a small TDS server on 127.0.0.1 over SQLite databases.
// Program: command line, databases, and TDS (prelogin, login, SQL batch, RPC sp_executesql, tokens).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>An error answered as an ERROR token, with SQL Server's number, class and text.</summary>
    class SqlError : Exception
    {
        public int Number, Class;
        public SqlError(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>A result column: SQL Server type name ("int", "nvarchar" ...), precision and scale for decimal.</summary>
    class Col { public string Name, Type; public byte Prec = 38, Scale; }

    static class Program
    {
        static string user = "sa", password = "";
        public static readonly Dictionary<string, Db> Dbs = new Dictionary<string, Db>(StringComparer.OrdinalIgnoreCase);

        static void Main(string[] args)
        {
            int port = 1433;
            string dir = AppContext.BaseDirectory;
            for (int i = 0; i + 1 < args.Length; i += 2)
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--data": dir = args[i + 1]; break;
                }
            string catalog = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "catalog.sql"));
            var names = new List<string> { "master", "tempdb", "model", "msdb" };
            names.AddRange(Directory.GetFiles(dir, "*.sql").Select(Path.GetFileNameWithoutExtension)
                .Where(n => !n.Equals("catalog", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n));
            for (int i = 0; i < names.Count; i++)
            {
                string seed = i < 4 ? null : File.ReadAllText(Path.Combine(dir, names[i] + ".sql"));
                Dbs[names[i]] = new Db(names[i], i + 1, catalog, names, seed);
            }
            // Listens only on the loopback address, unlike SQL Server, which can also accept
            // connections on other addresses.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + " (" + string.Join(", ", names.Skip(4)) + ")");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => { try { Serve(client); } catch (Exception e) { Console.Error.WriteLine(e.Message); } finally { client.Close(); } }) { IsBackground = true }.Start();
            }
        }

        #region TDS

        static byte[] ReadMessage(Stream s, out byte type)
        {
            var ms = new MemoryStream();
            type = 0;
            byte[] h = new byte[8];
            do
            {
                if (!ReadAll(s, h, 8)) return null;
                type = h[0];
                int len = (h[2] << 8 | h[3]) - 8;
                byte[] b = new byte[len];
                if (!ReadAll(s, b, len)) return null;
                ms.Write(b, 0, len);
            } while ((h[1] & 1) == 0);
            return ms.ToArray();
        }

        static bool ReadAll(Stream s, byte[] b, int n)
        {
            for (int o = 0, r; o < n; o += r)
                if ((r = s.Read(b, o, n - o)) <= 0) return false;
            return true;
        }

        static void Send(Stream s, byte[] data, int packetSize)
        {
            int max = packetSize - 8, id = 1;
            for (int o = 0; o == 0 || o < data.Length; o += max)
            {
                int n = Math.Min(max, data.Length - o);
                bool last = o + n >= data.Length;
                byte[] p = new byte[n + 8];
                p[0] = 4; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                // Every packet carries session id 51 on every connection, whereas SQL Server gives
                // each session its own id.
                p[5] = 51; p[6] = (byte)id++;
                Array.Copy(data, o, p, 8, n);
                s.Write(p, 0, p.Length);
                if (last) break;
            }
        }

        static void Serve(TcpClient client)
        {
            var s = client.GetStream();
            int packetSize = 4096;
            Session session = null;
            while (true)
            {
                byte[] m = ReadMessage(s, out byte type);
                if (m == null) return;
                var w = new Tds();
                if (type == 0x12)
                {   // PRELOGIN: VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS
                    // Prelogin answers that encryption is not supported, so the client must
                    // connect without TLS; SQL Server itself can negotiate encrypted connections.
                    w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                        16, 0, 7, 208, 0, 0, 2, 0, 0 });
                }
                else if (type == 0x10)
                {
                    packetSize = Math.Max(512, BitConverter.ToInt32(m, 8));
                    Func<int, string> field = o => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, o), 2 * BitConverter.ToUInt16(m, o + 2));
                    string u = field(40), db = field(68);
                    byte[] pw = new byte[2 * BitConverter.ToUInt16(m, 46)];
                    Array.Copy(m, BitConverter.ToUInt16(m, 44), pw, 0, pw.Length);
                    for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
                    // An empty database name falls back to master here, where SQL Server would
                    // open the login's default database.
                    if (db == "") db = "master";
                    // Only the single user and password given on the command line are accepted,
                    // unlike SQL Server, which checks each login it holds.
                    if (u != user || Encoding.Unicode.GetString(pw) != password)
                        w.Error(new SqlError(18456, "Login failed for user '" + u + "'.", 14));
                    else if (!Dbs.ContainsKey(db))
                        w.Error(new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11));
                    else
                    {
                        session = new Session(Dbs[db]);
                        w.EnvChange(1, Dbs[db].Name, "master");
                        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });  // collation SQL_Latin1_General_CP1_CI_AS
                        string prog = "Microsoft SQL Server";
                        w.Byte(0xAD); w.U16(10 + 2 * prog.Length); w.Byte(1);
                        w.Write(BitConverter.GetBytes(BitConverter.ToUInt32(m, 4)).Reverse().ToArray());
                        w.BStr(prog); w.Write(new byte[] { 16, 0, 7, 208 });
                        w.EnvChange(4, packetSize.ToString(), "4096");
                        w.Done(0xFD, 0, 0, 0);
                        Send(s, w.ToArray(), packetSize);
                        continue;
                    }
                    w.Done(0xFD, 2, 0, 0);
                    Send(s, w.ToArray(), packetSize);
                    return;
                }
                else if (type == 6) w.Done(0xFD, 0x20, 0, 0);  // attention
                else if (session != null && (type == 1 || type == 3))
                {
                    int p = BitConverter.ToInt32(m, 0);  // ALL_HEADERS
                    if (type == 1) session.Run(w, Encoding.Unicode.GetString(m, p, m.Length - p), null);
                    else Rpc(session, w, m, p);
                }
                Send(s, w.ToArray(), packetSize);
            }
        }

        static void Rpc(Session session, Tds w, byte[] m, int p)
        {
            var r = new BinaryReader(new MemoryStream(m, p, m.Length - p), Encoding.Unicode);
            int n = r.ReadUInt16();
            string proc = n == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(r.ReadChars(n));
            r.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            // Only sp_executesql is run; SQL Server would run any existing stored procedure, while
            // here every other name fails with error 2812.
            if (proc != "sp_executesql" || values.Count == 0)
            {
                w.Error(new SqlError(2812, "Could not find stored procedure '" + proc + "'."));
                w.Done(0xFD, 2, 0, 0);
                return;
            }
            session.Run(w, (string)values[0].Value, values.Skip(2).ToDictionary(v => v.Key, v => v.Value, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>Reads a parameter's TYPE_INFO and value as SqlClient sends them.</summary>
        static object ReadValue(BinaryReader r)
        {
            byte t = r.ReadByte();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:  // INTN BITN FLTN DATETIMN
                    {
                        r.ReadByte();
                        int len = r.ReadByte();
                        if (len == 0) return null;
                        byte[] b = r.ReadBytes(len);
                        if (t == 0x6D) return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        if (t == 0x6F)
                            return len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
                        long v = 0;
                        for (int i = len - 1; i >= 0; i--) v = v << 8 | b[i];
                        return len == 1 ? v : len == 2 ? (short)v : len == 4 ? (int)v : v;
                    }
                case 0x63: case 0x23:  // NTEXT TEXT
                    {
                        r.ReadInt32(); r.ReadBytes(5);
                        int len = r.ReadInt32();
                        return len == -1 ? null : Text(t, r.ReadBytes(len));
                    }
                default:  // NVARCHAR NCHAR VARCHAR CHAR, incl. (max) as PLP
                    {
                        int max = r.ReadUInt16();
                        r.ReadBytes(5);
                        if (max == 0xFFFF)
                        {
                            if (r.ReadUInt64() == ulong.MaxValue) return null;
                            var ms = new MemoryStream();
                            for (int c; (c = r.ReadInt32()) > 0;) ms.Write(r.ReadBytes(c), 0, c);
                            return Text(t, ms.ToArray());
                        }
                        int len = r.ReadUInt16();
                        return len == 0xFFFF ? null : Text(t, r.ReadBytes(len));
                    }
            }
        }

        static object Text(byte t, byte[] b) =>
            t == 0xE7 || t == 0xEF || t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);

        #endregion
    }

    /// <summary>Writes TDS tokens (little-endian).</summary>
    class Tds : BinaryWriter
    {
        public Tds() : base(new MemoryStream(), Encoding.Unicode) { }
        public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();
        public void Byte(int b) => Write((byte)b);
        public void U16(int v) => Write((ushort)v);
        public void BStr(string s) { Byte(s.Length); Write(Encoding.Unicode.GetBytes(s)); }
        public void UsStr(string s) { U16(s.Length); Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string value, string old)
        {
            Byte(0xE3); U16(3 + 2 * (value.Length + old.Length)); Byte(type); BStr(value); BStr(old);
        }

        public void Done(int token, int status, int cmd, long count) { Byte(token); U16(status); U16(cmd); Write(count); }

        public void Error(SqlError e)
        {
            // Errors always name the server STANDIN and report the first line of the batch, where
            // SQL Server gives its own name and the line that failed.
            string srv = "STANDIN";
            Byte(0xAA); U16(4 + 1 + 1 + 2 + 2 * e.Message.Length + 1 + 2 * srv.Length + 1 + 4);
            Write(e.Number); Byte(1); Byte(e.Class); UsStr(e.Message); BStr(srv); Byte(0); Write(1);
        }

        static readonly byte[] collation = { 9, 4, 0xD0, 0, 0x34 };

        /// <summary>COLMETADATA, ROWs; a string column is nvarchar(4000), or nvarchar(max) when a value is longer.</summary>
        public void Result(List<Col> cols, List<object[]> rows)
        {
            Byte(0x81); U16(cols.Count);
            var plp = new bool[cols.Count];
            for (int c = 0; c < cols.Count; c++)
            {
                // Every column is flagged nullable whatever its data, unlike SQL Server, which
                // reports each column's real nullability.
                Write(0); U16(1);  // user type, flags: nullable
                switch (cols[c].Type)
                {
                    case "tinyint": Byte(0x26); Byte(1); break;
                    case "smallint": Byte(0x26); Byte(2); break;
                    case "int": Byte(0x26); Byte(4); break;
                    case "bigint": Byte(0x26); Byte(8); break;
                    case "bit": Byte(0x68); Byte(1); break;
                    case "float": Byte(0x6D); Byte(8); break;
                    case "decimal": Byte(0x6A); Byte(17); Byte(cols[c].Prec); Byte(cols[c].Scale); break;
                    case "datetime": Byte(0x6F); Byte(8); break;
                    default:
                        // Any column outside the listed numeric and datetime types goes out as
                        // nvarchar, sized 4000 or max, instead of the column's declared type as
                        // SQL Server would send it.
                        plp[c] = rows.Any(r => r[c] is string s && s.Length > 4000);
                        Byte(0xE7); U16(plp[c] ? 0xFFFF : 8000); Write(collation); break;
                }
                BStr(cols[c].Name);
            }
            foreach (var row in rows)
            {
                Byte(0xD1);
                for (int c = 0; c < cols.Count; c++)
                {
                    object v = row[c];
                    switch (cols[c].Type)
                    {
                        case "tinyint": case "smallint": case "int": case "bigint": case "bit": case "float": case "datetime":
                            if (v == null) { Byte(0); break; }
                            switch (cols[c].Type)
                            {
                                case "tinyint": Byte(1); Byte((byte)(long)v); break;
                                case "smallint": Byte(2); Write((short)(long)v); break;
                                case "int": Byte(4); Write((int)(long)v); break;
                                case "bigint": Byte(8); Write((long)v); break;
                                case "bit": Byte(1); Byte((long)v != 0 ? 1 : 0); break;
                                case "float": Byte(8); Write((double)v); break;
                                default:
                                    var d = (DateTime)v;
                                    Byte(8); Write((d.Date - new DateTime(1900, 1, 1)).Days); Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)); break;
                            }
                            break;
                        case "decimal":
                            if (v == null) { Byte(0); break; }
                            var dv = (decimal)v;
                            byte[] b = new System.Numerics.BigInteger(Math.Abs(Math.Round(dv, cols[c].Scale)) * (decimal)Math.Pow(10, cols[c].Scale)).ToByteArray();
                            Byte(17); Byte(dv < 0 ? 0 : 1); Write(b); Write(new byte[16 - b.Length]); break;
                        default:
                            byte[] t = v == null ? null : Encoding.Unicode.GetBytes((string)v);
                            if (!plp[c]) { U16(t == null ? 0xFFFF : t.Length); if (t != null) Write(t); }
                            else if (t == null) Write(ulong.MaxValue);
                            else { Write((long)t.Length); if (t.Length > 0) { Write(t.Length); Write(t); } Write(0); }
                            break;
                    }
                }
            }
        }
    }
}
