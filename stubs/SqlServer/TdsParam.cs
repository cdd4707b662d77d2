// SQL Server stand-in: reads the typed parameters of an RPC call (TYPE_INFO and value) into
// variables that the session binds as PostgreSQL parameters.
using System;
using System.Data.SqlTypes;
using System.IO;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    /// <summary>A T-SQL variable or parameter. PgType null means a string sent untyped, so that
    /// PostgreSQL takes the type its context asks for (as SQL Server converts strings implicitly).</summary>
    sealed class Variable
    {
        public string Name;
        public object Value;
        public NpgsqlDbType? PgType;
        public string PgTypeName;
        public bool Output;
    }

    static class TdsParam
    {
        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
        static Encoding ansi;
        static Encoding Ansi => ansi ??= Encoding.GetEncoding(1252);

        public static Variable Read(byte[] d, ref int p)
        {
            var v = new Variable();
            int nameLen = d[p++];
            v.Name = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2;
            v.Output = (d[p++] & 0x01) != 0;
            byte type = d[p++];
            object value = null;
            NpgsqlDbType? pg = null;
            switch (type)
            {
                case 0x1F: break;
                case 0x30: value = (short)d[p]; p += 1; pg = NpgsqlDbType.Smallint; break;
                case 0x32: value = d[p] != 0; p += 1; pg = NpgsqlDbType.Boolean; break;
                case 0x34: value = BitConverter.ToInt16(d, p); p += 2; pg = NpgsqlDbType.Smallint; break;
                case 0x38: value = BitConverter.ToInt32(d, p); p += 4; pg = NpgsqlDbType.Integer; break;
                case 0x7F: value = BitConverter.ToInt64(d, p); p += 8; pg = NpgsqlDbType.Bigint; break;
                case 0x3B: value = BitConverter.ToSingle(d, p); p += 4; pg = NpgsqlDbType.Real; break;
                case 0x3E: value = BitConverter.ToDouble(d, p); p += 8; pg = NpgsqlDbType.Double; break;
                case 0x3D: value = DateTime8(d, p); p += 8; pg = NpgsqlDbType.Timestamp; break;
                case 0x3A: value = DateTime4(d, p); p += 4; pg = NpgsqlDbType.Timestamp; break;
                case 0x3C: value = Money8(d, p); p += 8; pg = NpgsqlDbType.Numeric; break;
                case 0x7A: value = BitConverter.ToInt32(d, p) / 10000m; p += 4; pg = NpgsqlDbType.Numeric; break;
                case 0x24: // GUID
                    {
                        p++; int len = d[p++];
                        if (len == 16) value = new Guid(new ReadOnlySpan<byte>(d, p, 16));
                        p += len; pg = NpgsqlDbType.Uuid; break;
                    }
                case 0x26: // INTN
                    {
                        p++; int len = d[p++];
                        if (len == 1) { value = (short)d[p]; pg = NpgsqlDbType.Smallint; }
                        else if (len == 2) { value = BitConverter.ToInt16(d, p); pg = NpgsqlDbType.Smallint; }
                        else if (len == 4) { value = BitConverter.ToInt32(d, p); pg = NpgsqlDbType.Integer; }
                        else if (len == 8) { value = BitConverter.ToInt64(d, p); pg = NpgsqlDbType.Bigint; }
                        else pg = d[p - 2] == 8 ? NpgsqlDbType.Bigint : d[p - 2] == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                        p += len; break;
                    }
                case 0x68: { p++; int len = d[p++]; if (len > 0) value = d[p] != 0; p += len; pg = NpgsqlDbType.Boolean; break; }
                case 0x6D:
                    {
                        int max = d[p++]; int len = d[p++];
                        if (len == 4) value = BitConverter.ToSingle(d, p); else if (len == 8) value = BitConverter.ToDouble(d, p);
                        pg = (len == 0 ? max : len) == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                        p += len; break;
                    }
                case 0x6E:
                    {
                        p++; int len = d[p++];
                        if (len == 8) value = Money8(d, p); else if (len == 4) value = BitConverter.ToInt32(d, p) / 10000m;
                        p += len; pg = NpgsqlDbType.Numeric; break;
                    }
                case 0x6F:
                    {
                        p++; int len = d[p++];
                        if (len == 8) value = DateTime8(d, p); else if (len == 4) value = DateTime4(d, p);
                        p += len; pg = NpgsqlDbType.Timestamp; break;
                    }
                case 0x6A:
                case 0x6C:
                    {
                        p++; byte prec = d[p++], scale = d[p++]; int len = d[p++];
                        if (len > 0)
                        {
                            bool positive = d[p] == 1;
                            var data = new int[4];
                            for (int i = 0; i < (len - 1) / 4; i++) data[i] = BitConverter.ToInt32(d, p + 1 + i * 4);
                            value = new SqlDecimal(prec, scale, positive, data).Value;
                        }
                        p += len; pg = NpgsqlDbType.Numeric; break;
                    }
                case 0x28: // DATE
                    {
                        int len = d[p++];
                        if (len == 3) value = new DateTime(Date3(d, p) * TimeSpan.TicksPerDay);
                        p += len; pg = NpgsqlDbType.Date; break;
                    }
                case 0x29: // TIME
                    {
                        int scale = d[p++]; int len = d[p++];
                        if (len > 0) value = new TimeSpan(Time(d, p, len, scale));
                        p += len; pg = NpgsqlDbType.Time; break;
                    }
                case 0x2A: // DATETIME2
                    {
                        int scale = d[p++]; int len = d[p++];
                        if (len > 0) value = new DateTime(Date3(d, p + len - 3) * TimeSpan.TicksPerDay + Time(d, p, len - 3, scale));
                        p += len; pg = NpgsqlDbType.Timestamp; break;
                    }
                case 0x2B: // DATETIMEOFFSET
                    {
                        int scale = d[p++]; int len = d[p++];
                        if (len > 0)
                            value = new DateTime(Date3(d, p + len - 5) * TimeSpan.TicksPerDay + Time(d, p, len - 5, scale), DateTimeKind.Utc);
                        // The offset bytes are skipped and the value is kept as a UTC time only.
                        // SQL Server keeps the offset the client sent.
                        p += len; pg = NpgsqlDbType.TimestampTz; break;
                    }
                case 0xA5:
                case 0xAD:
                    {
                        int max = BitConverter.ToUInt16(d, p); p += 2;
                        value = max == 0xFFFF ? Plp(d, ref p) : Short(d, ref p);
                        pg = NpgsqlDbType.Bytea; break;
                    }
                case 0xA7:
                case 0xAF:
                case 0xE7:
                case 0xEF:
                    {
                        int max = BitConverter.ToUInt16(d, p); p += 2 + 5;
                        byte[] b = max == 0xFFFF ? Plp(d, ref p) : Short(d, ref p);
                        // The five collation bytes were skipped above, so text that is not Unicode
                        // is always decoded as code page 1252. SQL Server decodes it with the code
                        // page of the collation sent.
                        if (b != null) value = type >= 0xE7 ? Encoding.Unicode.GetString(b) : Ansi.GetString(b);
                        break;
                    }
                case 0x23:
                case 0x63:
                case 0x22:
                    {
                        p += 4;
                        if (type != 0x22) p += 5;
                        int len = BitConverter.ToInt32(d, p); p += 4;
                        if (len >= 0)
                        {
                            if (type == 0x22) value = d.AsSpan(p, len).ToArray();
                            else value = type == 0x63 ? Encoding.Unicode.GetString(d, p, len) : Ansi.GetString(d, p, len);
                            p += len;
                        }
                        if (type == 0x22) pg = NpgsqlDbType.Bytea;
                        break;
                    }
                case 0xF1: // XML
                    {
                        if (d[p++] != 0)
                        {
                            p += 1 + d[p] * 2; p += 1 + d[p] * 2; p += 2 + BitConverter.ToUInt16(d, p) * 2;
                        }
                        byte[] b = Plp(d, ref p);
                        if (b != null) value = Encoding.Unicode.GetString(b);
                        break;
                    }
                default:
                    // Table-valued parameters, sql_variant and other types without a case here
                    // fail the whole call. SQL Server accepts them.
                    throw new NotSupportedException($"Parameter {v.Name}: TDS type 0x{type:X2} is not supported by this server.");
            }
            v.Value = value;
            v.PgType = pg;
            return v;
        }

        static byte[] Short(byte[] d, ref int p)
        {
            int len = BitConverter.ToUInt16(d, p); p += 2;
            if (len == 0xFFFF) return null;
            var b = d.AsSpan(p, len).ToArray(); p += len;
            return b;
        }

        static byte[] Plp(byte[] d, ref int p)
        {
            ulong total = BitConverter.ToUInt64(d, p); p += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int len = BitConverter.ToInt32(d, p); p += 4;
                if (len == 0) break;
                ms.Write(d, p, len); p += len;
            }
            return ms.ToArray();
        }

        static decimal Money8(byte[] d, int p)
        {
            long v = ((long)BitConverter.ToInt32(d, p) << 32) | BitConverter.ToUInt32(d, p + 4);
            return v / 10000m;
        }

        static DateTime DateTime8(byte[] d, int p) =>
            Epoch1900.AddDays(BitConverter.ToInt32(d, p)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, p + 4) * (TimeSpan.TicksPerSecond / 300.0)));

        static DateTime DateTime4(byte[] d, int p) =>
            Epoch1900.AddDays(BitConverter.ToUInt16(d, p)).AddMinutes(BitConverter.ToUInt16(d, p + 2));

        static long Date3(byte[] d, int p) => d[p] | (d[p + 1] << 8) | (d[p + 2] << 16);

        static long Time(byte[] d, int p, int len, int scale)
        {
            long v = 0;
            for (int i = len - 1; i >= 0; i--) v = (v << 8) | d[p + i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }
    }
}
