using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Caltanex
{
    /// <summary>
    /// Conversions that never fail on null, DBNull or text that is no number: those give the
    /// type's zero (an empty string, false, DateTime.MinValue). Text is read in the invariant
    /// culture first, then in the current one.
    /// </summary>
    public static class ConvertEx
    {
        public static string ToStringEx(this object value)
        {
            return Validation.Null(value) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// The same as ToStringEx.
        /// </summary>
        public static string ToString(object value)
        {
            return ToStringEx(value);
        }

        /// <summary>
        /// The text with its single quotes doubled, for a literal inside a SQL statement (as
        /// SQL.Utils.SQLSafeString gives it).
        /// </summary>
        public static string ToSQLString(object value)
        {
            return SQL.Utils.SQLSafeString(value);
        }

        private static decimal Number(object value)
        {
            if (Validation.Null(value)) return 0;
            string s = value as string;
            if (s != null)
            {
                decimal d;
                if (decimal.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
                if (decimal.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
                return 0;
            }
            try
            {
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            catch (InvalidCastException)
            {
                return 0;
            }
        }

        public static decimal ToDecimal(this object value)
        {
            return Number(value);
        }

        public static int ToInt(this object value)
        {
            return Convert.ToInt32(Number(value));
        }

        public static long ToBigInt(this object value)
        {
            return Convert.ToInt64(Number(value));
        }

        public static byte ToByte(this object value)
        {
            return Convert.ToByte(Number(value));
        }

        public static double ToDouble(this object value)
        {
            string s = value as string;
            double d;
            if (s != null && (double.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                || double.TryParse(s.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))) return d;
            if (s == null && value is IConvertible && !Validation.Null(value))
            {
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); }
                catch (InvalidCastException) { }
            }
            return 0;
        }

        public static float ToSingle(this object value)
        {
            return (float)ToDouble(value);
        }

        /// <summary>
        /// True for true, a nonzero number and the text "true", "yes", "y", "on" or a nonzero number
        /// (any case); false for everything else.
        /// </summary>
        public static bool ToBool(this object value)
        {
            if (Validation.Null(value)) return false;
            if (value is bool) return (bool)value;
            string s = value as string;
            if (s != null)
            {
                s = s.Trim().ToLowerInvariant();
                if (s == "true" || s == "yes" || s == "y" || s == "on") return true;
                return Number(s) != 0;
            }
            return Number(value) != 0;
        }

        public static DateTime ToDate(this object value)
        {
            if (Validation.Null(value)) return DateTime.MinValue;
            if (value is DateTime) return (DateTime)value;
            if (value is DateTimeOffset) return ((DateTimeOffset)value).DateTime;
            string s = value.ToString().Trim();
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// The text read in exactly the given format ("yyyy-MM-dd"), or DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateExact(this object value, string format)
        {
            if (value is DateTime) return (DateTime)value;
            DateTime d;
            return DateTime.TryParseExact(ToStringEx(value).Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
        }

        /// <summary>
        /// A UTC time (or one of unspecified kind, as read from the database) in local time.
        /// </summary>
        public static DateTime ToLocal(DateTime value)
        {
            return value.Kind == DateTimeKind.Local ? value : DateTime.SpecifyKind(value, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// A local time (or one of unspecified kind) in UTC.
        /// </summary>
        public static DateTime ToUTC(DateTime value)
        {
            return value.Kind == DateTimeKind.Utc ? value : DateTime.SpecifyKind(value, DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>
        /// 1 for true, 0 for false (for a bit parameter or a literal in SQL).
        /// </summary>
        public static int ToZeroOne(this bool value)
        {
            return value ? 1 : 0;
        }

        public static string ToYesNo(object value)
        {
            return ToBool(value) ? "Yes" : "No";
        }

        /// <summary>
        /// Only the digits of the text, and its decimal points when allowDecimal: "(416) 555-1234"
        /// gives "4165551234".
        /// </summary>
        public static string ToNumbersOnly(this string value, bool allowDecimal = true)
        {
            if (value == null) return string.Empty;
            return new string(value.Where(c => (c >= '0' && c <= '9') || (allowDecimal && c == '.')).ToArray());
        }

        /// <summary>
        /// The 16 bytes of the Guid in base 32 (RFC 4648 alphabet, no padding): 26 characters.
        /// </summary>
        public static string ToBase32String(Guid value)
        {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            byte[] bytes = value.ToByteArray();
            StringBuilder sb = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (byte b in bytes)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    sb.Append(alphabet[(buffer >> (bits - 5)) & 31]);
                    bits -= 5;
                }
            }
            if (bits > 0) sb.Append(alphabet[(buffer << (5 - bits)) & 31]);
            return sb.ToString();
        }
    }
}
