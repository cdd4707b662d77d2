// SQL Server stand-in: one client connection. Reads TDS packets (plain, or multiplexed by SMP when the
// client turns MARS on), answers pre-login without encryption and LOGIN7, and hands SQL batches, RPC
// calls (sp_executesql, sp_reset_connection, a procedure by name) and transaction-manager requests to the session, which
// runs them on PostgreSQL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    sealed class SmpSession
    {
        public ushort Id;
        public uint LastSeq, SendSeq;
        public MemoryStream Pending = new MemoryStream();
        public MemoryStream Message;
        public byte MessageType, MessageStatus;
    }

    sealed class TdsMessage
    {
        public byte Type, Status;
        public byte[] Data;
        public SmpSession Session;
    }

    sealed class TdsConnection
    {
        public const string ServerName = "SQLSTANDIN";
        readonly TcpClient client;
        readonly Stream net;
        readonly Options options;
        readonly object writeLock = new object();
        readonly Queue<TdsMessage> ready = new Queue<TdsMessage>();
        readonly Dictionary<ushort, SmpSession> sessions = new Dictionary<ushort, SmpSession>();
        bool smp;
        MemoryStream plainMessage;
        byte plainType, plainStatus;
        int packetSize = 4096;
        byte packetId;
        SqlSession sql;

        public TdsConnection(TcpClient client, Options options)
        {
            this.client = client;
            this.options = options;
            client.NoDelay = true;
            net = client.GetStream();
        }

        public void Run()
        {
            try
            {
                TdsMessage m;
                while ((m = Next()) != null)
                {
                    if (!Handle(m)) break;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
            finally
            {
                sql?.Dispose();
                client.Close();
            }
        }

        // ---------------------------------------------------------------- framing

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = net.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        TdsMessage Next()
        {
            while (ready.Count == 0)
            {
                byte[] h = ReadExact(8);
                if (h == null) return null;
                if (h[0] == 0x53 || smp)
                {
                    smp = true;
                    byte[] rest = ReadExact(8);
                    if (rest == null) return null;
                    var full = new byte[16];
                    Buffer.BlockCopy(h, 0, full, 0, 8);
                    Buffer.BlockCopy(rest, 0, full, 8, 8);
                    if (!ReadSmp(full)) return null;
                }
                else
                {
                    int len = (h[2] << 8) | h[3];
                    byte[] body = ReadExact(len - 8);
                    if (body == null) return null;
                    if (plainMessage == null) { plainMessage = new MemoryStream(); plainType = h[0]; plainStatus = h[1]; }
                    plainMessage.Write(body, 0, body.Length);
                    if ((h[1] & 0x01) != 0)
                    {
                        ready.Enqueue(new TdsMessage { Type = plainType, Status = plainStatus, Data = plainMessage.ToArray() });
                        plainMessage = null;
                    }
                }
            }
            return ready.Dequeue();
        }

        bool ReadSmp(byte[] h)
        {
            byte flags = h[1];
            ushort sid = BitConverter.ToUInt16(h, 2);
            uint len = BitConverter.ToUInt32(h, 4);
            uint seq = BitConverter.ToUInt32(h, 8);
            byte[] payload = len > 16 ? ReadExact((int)len - 16) : Array.Empty<byte>();
            if (payload == null) return false;
            sessions.TryGetValue(sid, out var s);
            switch (flags)
            {
                case 0x01: // SYN
                    sessions[sid] = new SmpSession { Id = sid, LastSeq = seq };
                    break;
                case 0x04: // FIN
                    sessions.Remove(sid);
                    break;
                case 0x08: // DATA
                    if (s == null) { s = new SmpSession { Id = sid }; sessions[sid] = s; }
                    s.LastSeq = seq;
                    SendSmp(s, 0x02, Array.Empty<byte>());
                    s.Pending.Write(payload, 0, payload.Length);
                    ExtractPackets(s);
                    break;
            }
            return true;
        }

        void ExtractPackets(SmpSession s)
        {
            byte[] buf = s.Pending.ToArray();
            int pos = 0;
            while (buf.Length - pos >= 8)
            {
                int len = (buf[pos + 2] << 8) | buf[pos + 3];
                if (buf.Length - pos < len) break;
                if (s.Message == null) { s.Message = new MemoryStream(); s.MessageType = buf[pos]; s.MessageStatus = buf[pos + 1]; }
                s.Message.Write(buf, pos + 8, len - 8);
                if ((buf[pos + 1] & 0x01) != 0)
                {
                    ready.Enqueue(new TdsMessage { Type = s.MessageType, Status = s.MessageStatus, Data = s.Message.ToArray(), Session = s });
                    s.Message = null;
                }
                pos += len;
            }
            s.Pending = new MemoryStream();
            s.Pending.Write(buf, pos, buf.Length - pos);
        }

        void SendSmp(SmpSession s, byte flags, byte[] data)
        {
            var h = new byte[16 + data.Length];
            h[0] = 0x53; h[1] = flags;
            BitConverter.GetBytes(s.Id).CopyTo(h, 2);
            BitConverter.GetBytes((uint)h.Length).CopyTo(h, 4);
            uint seq = flags == 0x08 ? ++s.SendSeq : s.SendSeq;
            BitConverter.GetBytes(seq).CopyTo(h, 8);
            BitConverter.GetBytes(s.LastSeq + 4).CopyTo(h, 12);
            Buffer.BlockCopy(data, 0, h, 16, data.Length);
            lock (writeLock) net.Write(h, 0, h.Length);
        }

        void Send(byte type, byte[] payload, SmpSession s)
        {
            int max = packetSize - 8;
            int pos = 0;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = ++packetId;
                Buffer.BlockCopy(payload, pos, p, 8, n);
                if (s != null) SendSmp(s, 0x08, p);
                else lock (writeLock) net.Write(p, 0, p.Length);
                pos += n;
            } while (pos < payload.Length);
        }

        // ---------------------------------------------------------------- requests

        bool Handle(TdsMessage m)
        {
            if ((m.Status & 0x02) != 0) return true; // the client told us to ignore this message
            if ((m.Status & 0x08) != 0 || (m.Status & 0x10) != 0) sql?.Reset((m.Status & 0x10) == 0);
            var w = new TdsWriter();
            switch (m.Type)
            {
                case 0x12: PreLogin(m.Data, w); break;
                case 0x10: return Login(m.Data, w, m.Session);
                case 0x01:
                    {
                        int start = SkipAllHeaders(m.Data);
                        string text = Encoding.Unicode.GetString(m.Data, start, m.Data.Length - start);
                        sql.Batch(text, null, w, false);
                        break;
                    }
                case 0x03: Rpc(m.Data, w); break;
                case 0x0E: TransactionManager(m.Data, w); break;
                case 0x06: w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                default:
                    w.Message(true, 4002, 1, 16, "The incoming tabular data stream (TDS) protocol stream is incorrect.", ServerName, 0);
                    w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                    break;
            }
            Send(0x04, w.ToArray(), m.Session);
            return true;
        }

        static int SkipAllHeaders(byte[] d)
        {
            if (d.Length < 4) return 0;
            int total = BitConverter.ToInt32(d, 0);
            return total >= 4 && total <= d.Length ? total : 0;
        }

        void PreLogin(byte[] d, TdsWriter w)
        {
            // The client's options are read only to see whether it asks for MARS.
            bool mars = false;
            for (int p = 0; p < d.Length && d[p] != 0xFF; p += 5)
            {
                int off = (d[p + 1] << 8) | d[p + 2], len = (d[p + 3] << 8) | d[p + 4];
                if (d[p] == 4 && len > 0 && off < d.Length) mars = d[off] != 0;
            }
            byte[][] values =
            {
                new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, // version 11.0.3128
                new byte[] { 2 },                       // encryption not supported
                new byte[] { 0 },                       // instance ok
                new byte[0],                            // thread id
                new byte[] { (byte)(mars ? 1 : 0) },
            };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i); w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(values[i].Length >> 8)); w.Byte((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (var v in values) w.Bytes(v);
        }

        static string LoginString(byte[] d, int at)
        {
            int off = BitConverter.ToUInt16(d, at), len = BitConverter.ToUInt16(d, at + 2);
            return len == 0 ? "" : Encoding.Unicode.GetString(d, off, len * 2);
        }

        bool Login(byte[] d, TdsWriter w, SmpSession session)
        {
            int requested = BitConverter.ToInt32(d, 8);
            string user = LoginString(d, 40);
            int pOff = BitConverter.ToUInt16(d, 44), pLen = BitConverter.ToUInt16(d, 46);
            var pw = new byte[pLen * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = d[pOff + i] ^ 0xA5;
                pw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string database = LoginString(d, 68);
            if (database.Length == 0) database = options.DefaultDatabase;
            try
            {
                sql = SqlSession.Open(options, database, user, password);
            }
            catch (PostgresException e)
            {
                string text = e.SqlState == "3D000"
                    ? $"Cannot open database \"{database}\" requested by the login. The login failed."
                    : $"Login failed for user '{user}'.";
                w.Message(true, e.SqlState == "3D000" ? 4060 : 18456, 1, 14, text, ServerName, 1);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                Send(0x04, w.ToArray(), session);
                return false;
            }
            catch (Exception e)
            {
                // A failed login here puts the exception text into the 18456 message that the
                // client sees. Real SQL Server sends the client only "Login failed for user" and
                // writes the reason to its own error log.
                w.Message(true, 18456, 1, 14, $"Login failed for user '{user}'. {e.Message}", ServerName, 1);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                Send(0x04, w.ToArray(), session);
                return false;
            }
            w.EnvChange(1, database, "master");
            w.Message(false, 5701, 2, 0, $"Changed database context to '{database}'.", ServerName, 1);
            w.EnvChangeBytes(7, TdsWriter.Collation, Array.Empty<byte>());
            w.EnvChange(2, "us_english", "");
            w.Message(false, 5703, 1, 0, "Changed language setting to us_english.", ServerName, 1);
            // The version sent is always 11.0 build 3128, the same one the pre-login answer gives,
            // whatever PostgreSQL runs behind it. A real server reports its own version here.
            w.LoginAck("Microsoft SQL Server", 11, 0, 3128);
            int size = requested < 512 || requested > 32767 ? 4096 : requested;
            w.EnvChange(4, size.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            // The login answer still goes out in the old packet size.
            Send(0x04, w.ToArray(), session);
            packetSize = size;
            return true;
        }

        void TransactionManager(byte[] d, TdsWriter w)
        {
            int p = SkipAllHeaders(d);
            int type = BitConverter.ToUInt16(d, p);
            p += 2;
            try
            {
                switch (type)
                {
                    case 5: // begin
                        sql.Begin(d[p], w);
                        break;
                    case 7: // commit
                    case 8: // rollback
                        {
                            int nameLen = d[p++];
                            p += nameLen * 2;
                            bool beginAgain = p < d.Length && (d[p++] & 0x01) != 0;
                            if (type == 7) sql.Commit(w); else sql.Rollback(w);
                            if (beginAgain) sql.Begin(p < d.Length ? d[p] : (byte)0, w);
                            break;
                        }
                    case 9: // save point
                        {
                            int nameLen = d[p++];
                            sql.Save(Encoding.Unicode.GetString(d, p, nameLen * 2));
                            break;
                        }
                    default:
                        // Any request type other than begin, commit, rollback and save point ends
                        // here. Real SQL Server also answers the DTC address, propagate and
                        // promote requests of distributed transactions.
                        throw new NotSupportedException("Distributed transactions are not supported by this server.");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                SqlSession.WriteError(w, e);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
            }
        }

        void Rpc(byte[] d, TdsWriter w)
        {
            int p = SkipAllHeaders(d);
            while (p < d.Length)
            {
                string proc;
                int nameLen = BitConverter.ToUInt16(d, p); p += 2;
                if (nameLen == 0xFFFF)
                {
                    int id = BitConverter.ToUInt16(d, p); p += 2;
                    // Only procedure id 10 is recognised. Real SQL Server also runs the other
                    // numbered procedures the protocol defines, such as sp_prepare, sp_execute and
                    // the cursor procedures. Here those become a name of the form "#" plus the id.
                    proc = id == 10 ? "sp_executesql" : "#" + id;
                }
                else
                {
                    proc = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2;
                }
                p += 2; // option flags
                var args = new List<Variable>();
                while (p < d.Length && d[p] != 0xFF && d[p] != 0x80 && d[p] != 0xFE)
                    args.Add(TdsParam.Read(d, ref p));
                bool more = p < d.Length;
                if (more) p++;
                RunProc(proc, args, w);
            }
        }

        void RunProc(string proc, List<Variable> args, TdsWriter w)
        {
            string name = proc.ToLowerInvariant();
            int at = name.LastIndexOf('.');
            if (at >= 0) name = name.Substring(at + 1);
            if (name == "sp_executesql" && args.Count > 0)
            {
                var vars = new Dictionary<string, Variable>();
                for (int i = 2; i < args.Count; i++)
                {
                    string n = args[i].Name.TrimStart('@').ToLowerInvariant();
                    vars[n] = args[i];
                }
                if (args.Count > 1) SqlSession.DeclareUnsetParameters(Convert.ToString(args[1].Value), vars);
                sql.Batch(Convert.ToString(args[0].Value), vars, w, true);
            }
            else if (name == "sp_reset_connection")
            {
                sql.Reset(true);
            }
            else
            {
                // another procedure (as Entity Framework calls a function import): EXEC with its arguments by name
                var vars = args.ToDictionary(a => a.Name.TrimStart('@').ToLowerInvariant());
                sql.Batch("EXEC " + proc + " " + string.Join(", ", vars.Values.Select(a => a.Name + " = " + a.Name)), vars, w, true);
            }
            // The return status is always 0, and no output parameter values are sent back. Real
            // SQL Server returns the procedure's own status and a RETURNVALUE token for each
            // output parameter.
            w.ReturnStatus(0);
            w.Done(0xFE, 0, 0xE0, 0);
        }
    }
}
