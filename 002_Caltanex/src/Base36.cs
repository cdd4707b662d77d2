using System;
using System.Text;

namespace Caltanex
{
    /// <summary>
    /// Numbers written in base 36 (digits 0-9 then A-Z).
    /// </summary>
    public static class Base36
    {
        private const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// The number in base 36; a negative number starts with "-" (-35 gives "-Z").
        /// </summary>
        public static string NumberToBase36(long value)
        {
            if (value == 0) return "0";
            bool negative = value < 0;
            StringBuilder sb = new StringBuilder();
            // Works on the negative side so that long.MinValue does not overflow.
            long v = negative ? value : -value;
            while (v != 0)
            {
                sb.Insert(0, Digits[(int)-(v % 36)]);
                v /= 36;
            }
            if (negative) sb.Insert(0, '-');
            return sb.ToString();
        }
    }
}
