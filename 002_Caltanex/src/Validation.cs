using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Caltanex
{
    /// <summary>
    /// Tests on values read from forms, settings and the database.
    /// </summary>
    public static class Validation
    {
        public enum CardTypes { Visa = 1, MasterCard, Amex, SwitchSolo }

        /// <summary>
        /// True for null and DBNull.
        /// </summary>
        public static bool Null(object value)
        {
            return value == null || value == DBNull.Value;
        }

        /// <summary>
        /// True for null, DBNull and a value whose text is of no characters ("", an empty
        /// StringBuilder).
        /// </summary>
        public static bool Empty(object value)
        {
            return Empty(value, false);
        }

        /// <summary>
        /// As Empty(value); with Trim, a string of only white space is empty too.
        /// </summary>
        public static bool Empty(object value, bool Trim)
        {
            if (Null(value)) return true;
            string s = value as string ?? value.ToString() ?? string.Empty;
            return (Trim ? s.Trim() : s).Length == 0;
        }

        /// <summary>
        /// Equality of a database value and another value: null and DBNull are equal to each other,
        /// and values of different types are equal when their invariant text is the same (5 and 5L).
        /// </summary>
        public static bool Compare(object value1, object value2)
        {
            if (Null(value1) || Null(value2)) return Null(value1) && Null(value2);
            if (value1.Equals(value2)) return true;
            return string.Equals(Convert.ToString(value1, System.Globalization.CultureInfo.InvariantCulture),
                Convert.ToString(value2, System.Globalization.CultureInfo.InvariantCulture));
        }

        public static bool Email(string value)
        {
            if (Empty(value, true)) return false;
            return Regex.IsMatch(value.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// True when every character is a digit 0-9 (and there is at least one).
        /// </summary>
        public static bool Numeric(string value)
        {
            return !Empty(value) && value.All(c => c >= '0' && c <= '9');
        }

        public static bool Odd(int value)
        {
            return value % 2 != 0;
        }

        /// <summary>
        /// Whether a network connection is up.
        /// </summary>
        public static bool Internet()
        {
            return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
        }

        /// <summary>
        /// True when version NewVersion is newer than CurrentVersion ("1.2.10" is newer than "1.2.9").
        /// Text that is no version counts as 0.
        /// </summary>
        public static bool VersionNewer(string CurrentVersion, string NewVersion)
        {
            return ParseVersion(NewVersion) > ParseVersion(CurrentVersion);
        }

        private static Version ParseVersion(string value)
        {
            Version v;
            return Version.TryParse(ConvertEx.ToStringEx(value).Trim(), out v) ? v : new Version(0, 0);
        }

        /// <summary>
        /// The name with every character that a file name may not hold removed.
        /// </summary>
        public static string ReturnValidFileName(string FileName)
        {
            char[] invalid = Path.GetInvalidFileNameChars().Concat(new[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }).ToArray();
            return new string(ConvertEx.ToStringEx(FileName).Where(c => !invalid.Contains(c)).ToArray());
        }

        /// <summary>
        /// The card type its number's prefix and length show, or null when none matches.
        /// Spaces and dashes in the number are ignored.
        /// </summary>
        public static CardTypes? DetermineCreditCardType(string CardNo)
        {
            string n = ConvertEx.ToNumbersOnly(CardNo, false);
            if (n.Length == 0) return null;
            // Solo and Switch/Maestro ranges first: some of them start with 4 like Visa.
            if ((n.StartsWith("6334") || n.StartsWith("6767") || n.StartsWith("4903") || n.StartsWith("4905") || n.StartsWith("4911")
                || n.StartsWith("4936") || n.StartsWith("564182") || n.StartsWith("633110") || n.StartsWith("6759"))
                && (n.Length == 16 || n.Length == 18 || n.Length == 19))
                return CardTypes.SwitchSolo;
            if (n.StartsWith("4") && (n.Length == 13 || n.Length == 16 || n.Length == 19)) return CardTypes.Visa;
            if (n.Length == 16)
            {
                int p2 = int.Parse(n.Substring(0, 2)), p4 = int.Parse(n.Substring(0, 4));
                if ((p2 >= 51 && p2 <= 55) || (p4 >= 2221 && p4 <= 2720)) return CardTypes.MasterCard;
            }
            if ((n.StartsWith("34") || n.StartsWith("37")) && n.Length == 15) return CardTypes.Amex;
            return null;
        }

        /// <summary>
        /// True when the number is of the given card type and passes the Luhn check.
        /// </summary>
        public static bool CreditCardNo(string CardNo, CardTypes CardType)
        {
            string n = ConvertEx.ToNumbersOnly(CardNo, false);
            return DetermineCreditCardType(n) == CardType && Luhn(n);
        }

        private static bool Luhn(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return digits.Length > 0 && sum % 10 == 0;
        }
    }

    /// <summary>
    /// The tests of Validation as extension methods (value.Empty()). They stand in a class of their
    /// own so that "using static Caltanex.Validation" still gives Empty(value) and Null(value).
    /// </summary>
    public static class ValidationExtensions
    {
        public static bool Null(this object value)
        {
            return Validation.Null(value);
        }

        public static bool Empty(this object value)
        {
            return Validation.Empty(value);
        }

        public static bool Empty(this object value, bool Trim)
        {
            return Validation.Empty(value, Trim);
        }
    }
}
