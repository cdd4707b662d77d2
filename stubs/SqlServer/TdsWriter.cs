// SQL Server stand-in: writes the TDS 7.4 tokens of a server response (login, result sets, DONE,
// ERROR, ENVCHANGE) and encodes PostgreSQL values as the TDS types SqlClient reads.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>TDS type of one result column, chosen from the PostgreSQL column.</summary>
    enum ColKind { Int1, Int2, Int4, Int8, Bit, Real, Float, Decimal, Guid, DateTime, DateTime2, Date, Time, DateTimeOffset, NVarChar, VarBinary }

    sealed class ResultColumn
    {
        public string Name;
        public ColKind Kind;
        public byte Precision = 38, Scale;
    }

    sealed class TdsWriter
    {
        // SQL_Latin1_General_CP1_CI_AS
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOther = 0xC0;

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;

        public TdsWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }

        public long Length => ms.Length;
        public byte[] ToArray() => ms.ToArray();
        public void Byte(byte b) => w.Write(b);
        public void UShort(int v) => w.Write((ushort)v);
        public void Int(int v) => w.Write(v);
        public void Long(long v) => w.Write(v);
        public void Bytes(byte[] b) => w.Write(b);

        public void BVarChar(string s)
        {
            s ??= "";
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        public void USVarChar(string s)
        {
            s ??= "";
            if (s.Length > 32767) s = s.Substring(0, 32767);
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token whose body starts with a 2-byte length.</summary>
        void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] b = inner.ToArray();
            w.Write(token);
            w.Write((ushort)b.Length);
            w.Write(b);
        }

        public void EnvChange(byte type, string newValue, string oldValue) =>
            Sized(0xE3, t => { t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue) =>
            Sized(0xE3, t =>
            {
                t.Byte(type);
                t.Byte((byte)newValue.Length); t.Bytes(newValue);
                t.Byte((byte)oldValue.Length); t.Bytes(oldValue);
            });

        public void LoginAck(string progName, byte major, byte minor, ushort build) =>
            Sized(0xAD, t =>
            {
                t.Byte(1);                                   // SQL_TSQL
                t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                t.BVarChar(progName);
                t.Byte(major); t.Byte(minor); t.Byte((byte)(build >> 8)); t.Byte((byte)build);
            });

        public void Message(bool error, int number, byte state, byte cls, string text, string server, int line) =>
            Sized(error ? (byte)0xAA : (byte)0xAB, t =>
            {
                t.Int(number); t.Byte(state); t.Byte(cls);
                t.USVarChar(text); t.BVarChar(server); t.BVarChar(""); t.Int(line);
            });

        int lastDoneStatus = -1;

        public void Done(byte token, ushort status, ushort curCmd, long rowCount)
        {
            w.Write(token);
            w.Flush();
            lastDoneStatus = (int)ms.Position;
            w.Write(status); w.Write(curCmd); w.Write(rowCount);
        }

        /// <summary>Marks the last DONE written as the end of the answer.</summary>
        public void ClearDoneMore()
        {
            if (lastDoneStatus < 0) return;
            w.Flush();
            ms.GetBuffer()[lastDoneStatus] &= 0xFE;
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ColMetadata(IList<ResultColumn> cols)
        {
            w.Write((byte)0x81);
            w.Write((ushort)cols.Count);
            foreach (var c in cols)
            {
                w.Write(0);              // user type
                // Every column is reported as nullable. SQL Server reports each column's actual
                // nullability.
                w.Write((ushort)0x0001); // nullable
                switch (c.Kind)
                {
                    case ColKind.Int1: w.Write((byte)0x26); w.Write((byte)1); break;
                    case ColKind.Int2: w.Write((byte)0x26); w.Write((byte)2); break;
                    case ColKind.Int4: w.Write((byte)0x26); w.Write((byte)4); break;
                    case ColKind.Int8: w.Write((byte)0x26); w.Write((byte)8); break;
                    case ColKind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case ColKind.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                    case ColKind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case ColKind.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                    case ColKind.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                    case ColKind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    case ColKind.DateTime2: w.Write((byte)0x2A); w.Write((byte)7); break;
                    case ColKind.Date: w.Write((byte)0x28); break;
                    case ColKind.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                    case ColKind.DateTimeOffset: w.Write((byte)0x2B); w.Write((byte)7); break;
                    // Every text column goes out as nvarchar(max) and every binary column as
                    // varbinary(max), whatever length PostgreSQL declares. SQL Server reports the
                    // declared type and length.
                    case ColKind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                    case ColKind.VarBinary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                }
                BVarChar(c.Name);
            }
        }

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public void Row(IList<ResultColumn> cols, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
        }

        void Value(ResultColumn c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Kind)
            {
                case ColKind.NVarChar:
                    if (isNull) { w.Write(ulong.MaxValue); return; }
                    Plp(Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                    return;
                case ColKind.VarBinary:
                    if (isNull) { w.Write(ulong.MaxValue); return; }
                    Plp((byte[])v);
                    return;
            }
            if (isNull) { w.Write((byte)0); return; }
            switch (c.Kind)
            {
                case ColKind.Int1: w.Write((byte)1); w.Write((byte)Convert.ToInt32(v)); break;
                case ColKind.Int2: w.Write((byte)2); w.Write(Convert.ToInt16(v)); break;
                case ColKind.Int4: w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
                case ColKind.Int8: w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
                case ColKind.Bit: w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case ColKind.Real: w.Write((byte)4); w.Write(Convert.ToSingle(v)); break;
                case ColKind.Float: w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
                case ColKind.Guid: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
                case ColKind.Decimal:
                    {
                        var d = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v)), c.Precision, c.Scale);
                        w.Write((byte)17);
                        w.Write((byte)(d.IsPositive ? 1 : 0));
                        foreach (int part in d.Data) w.Write(part);
                        break;
                    }
                case ColKind.DateTime:
                    {
                        var dt = (DateTime)v;
                        int days = (dt.Date - Epoch1900).Days;
                        long ticks300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks300 >= 25920000) { days++; ticks300 = 0; }
                        w.Write((byte)8); w.Write(days); w.Write((uint)ticks300);
                        break;
                    }
                case ColKind.DateTime2:
                    {
                        var dt = (DateTime)v;
                        w.Write((byte)8); Time7(dt.TimeOfDay.Ticks); Date3(dt);
                        break;
                    }
                case ColKind.Date: w.Write((byte)3); Date3((DateTime)v); break;
                case ColKind.Time: w.Write((byte)5); Time7(((TimeSpan)v).Ticks); break;
                case ColKind.DateTimeOffset:
                    {
                        var dt = v is DateTimeOffset o ? o.UtcDateTime : ((DateTime)v).ToUniversalTime();
                        // The time is converted to UTC and always sent with a zero offset. SQL
                        // Server sends the offset that is stored with the value.
                        w.Write((byte)10); Time7(dt.TimeOfDay.Ticks); Date3(dt); w.Write((short)0);
                        break;
                    }
            }
        }

        void Time7(long ticks)
        {
            for (int i = 0; i < 5; i++) { w.Write((byte)(ticks & 0xFF)); ticks >>= 8; }
        }

        void Date3(DateTime dt)
        {
            int days = (int)(dt.Date.Ticks / TimeSpan.TicksPerDay);
            w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
        }

        void Plp(byte[] data)
        {
            w.Write((ulong)data.Length);
            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
            w.Write(0);
        }
    }
}
