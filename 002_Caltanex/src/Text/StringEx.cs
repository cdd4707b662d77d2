using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Caltanex.Text {
    /// <summary>
    /// String helpers: joining, cutting, composing names and addresses in the layouts Parse reads,
    /// hashing and the reversible encryption of stored values.
    /// </summary>
    public static class StringEx {
        #region Joining

        /// <summary>
        /// Adds Value to Target, with Separator between them when Target already holds text. An
        /// empty Value adds nothing. With Trim, Value is trimmed first.
        /// </summary>
        public static void Append(ref string Target, string Value, string Separator, bool Trim) {
            if (Trim && Value != null) Value = Value.Trim();
            if (string.IsNullOrEmpty(Value)) return;
            Target = string.IsNullOrEmpty(Target) ? Value : Target + Separator + Value;
        }

        public static void Append(ref string Target, string Value, string Separator) {
            Append(ref Target, Value, Separator, false);
        }

        public static void Append(ref StringBuilder Target, string Value, string Separator, bool Trim) {
            if (Trim && Value != null) Value = Value.Trim();
            if (string.IsNullOrEmpty(Value)) return;
            if (Target.Length > 0) Target.Append(Separator);
            Target.Append(Value);
        }

        public static void Append(this StringBuilder Target, string Value, string Separator, bool Trim) {
            Append(ref Target, Value, Separator, Trim);
        }

        /// <summary>
        /// Target with Value added as Append(ref ...) would add it.
        /// </summary>
        public static string Append(this string Target, string Value, string Separator) {
            Append(ref Target, Value, Separator, false);
            return Target ?? string.Empty;
        }

        /// <summary>
        /// The non-empty ones of the two values, with Separator between them.
        /// </summary>
        public static string Join(string Value1, string Value2, string Separator) {
            string result = Value1;
            Append(ref result, Value2, Separator);
            return result ?? string.Empty;
        }

        #endregion

        #region Comparing and cutting

        /// <summary>
        /// Case-insensitive equality; two nulls are equal.
        /// </summary>
        public static bool Equals(string Value1, string Value2) {
            return string.Equals(Value1, Value2, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// At most Length characters of Value (null gives an empty string). With AddEllipsis a cut
        /// text ends in "...", within Length.
        /// </summary>
        public static string Truncate(this string Value, int Length, bool AddEllipsis = false) {
            if (Value == null) return string.Empty;
            if (Value.Length <= Length) return Value;
            if (AddEllipsis && Length > 3) return Value.Substring(0, Length - 3) + "...";
            return Value.Substring(0, Length);
        }

        /// <summary>
        /// Value with every OldValue, in any case, replaced by NewValue (null NewValue: removed).
        /// </summary>
        public static string ReplaceEx(this string Value, string OldValue, string NewValue) {
            if (string.IsNullOrEmpty(Value) || string.IsNullOrEmpty(OldValue)) return Value;
            return System.Text.RegularExpressions.Regex.Replace(Value, System.Text.RegularExpressions.Regex.Escape(OldValue),
                (NewValue ?? string.Empty).Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The text between the first Start and the End that follows it, or an empty string.
        /// </summary>
        public static string Between(string Value, string Start, string End) {
            if (string.IsNullOrEmpty(Value)) return string.Empty;
            int s = Value.IndexOf(Start, StringComparison.Ordinal);
            if (s < 0) return string.Empty;
            s += Start.Length;
            int e = Value.IndexOf(End, s, StringComparison.Ordinal);
            return e < 0 ? string.Empty : Value.Substring(s, e - s);
        }

        /// <summary>
        /// The digits of Value (and its decimal points with AllowDecimal).
        /// </summary>
        public static string Numbers(string Value, bool AllowDecimal) {
            return ConvertEx.ToNumbersOnly(Value, AllowDecimal);
        }

        /// <summary>
        /// A card number for display: all but the last four digits masked, in groups of four
        /// ("XXXX XXXX XXXX 1111").
        /// </summary>
        public static string FormatCardNumber(this string CardNumber) {
            string digits = ConvertEx.ToNumbersOnly(CardNumber, false);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < digits.Length; i++) {
                if (i > 0 && i % 4 == 0) sb.Append(' ');
                sb.Append(i < digits.Length - 4 ? 'X' : digits[i]);
            }
            return sb.ToString();
        }

        #endregion

        #region Names and addresses

        /// <summary>
        /// A name in the stored layout that Parse.Name reads: "Last, First".
        /// </summary>
        public static string FullName(this string FirstName, string LastName) {
            return string.Format("{0}, {1}", LastName, FirstName).TrimEnd(" ,".ToCharArray());
        }

        /// <summary>
        /// An address in the layout that Parse.Address reads: street, street 2, "city, state",
        /// postal code and country, one a line. Empty lines in the middle are kept so every part
        /// stays on its own line; empty lines at the end are dropped.
        /// </summary>
        public static string Address(string Street1, string Street2, string City, string State, string Postal, string Country) {
            string cityLine = (City ?? string.Empty).Trim();
            if (!Validation.Empty(State, true)) cityLine = cityLine + ", " + State.Trim();
            string[] lines = { Street1, Street2, cityLine, Postal, Country };
            return string.Join("\r\n", lines.Select(l => (l ?? string.Empty).Trim()).ToArray()).TrimEnd("\r\n ".ToCharArray());
        }

        /// <summary>
        /// FullAddress with one part replaced by Value.
        /// </summary>
        public static string Address(string FullAddress, string Value, AddressParts Part) {
            string[] p = {
                Parse.Address(FullAddress, AddressParts.Street), Parse.Address(FullAddress, AddressParts.Street2),
                Parse.Address(FullAddress, AddressParts.City), Parse.Address(FullAddress, AddressParts.Prov),
                Parse.Address(FullAddress, AddressParts.Postal), Parse.Address(FullAddress, AddressParts.Country) };
            switch (Part) {
                case AddressParts.Street: p[0] = Value; break;
                case AddressParts.Street2: p[1] = Value; break;
                case AddressParts.City: p[2] = Value; break;
                case AddressParts.Prov: p[3] = Value; break;
                case AddressParts.Postal: p[4] = Value; break;
                case AddressParts.Country: p[5] = Value; break;
            }
            return Address(p[0], p[1], p[2], p[3], p[4], p[5]);
        }

        #endregion

        #region Hashing and encryption

        /// <summary>
        /// A short, stable identifier made from a value (an ID, a password): the first 8 bytes of
        /// the SHA-1 of its text, in base 36, upper case.
        /// </summary>
        public static string Hash(this object Value) {
            using (SHA1 sha = SHA1.Create()) {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(ConvertEx.ToStringEx(Value)));
                return Base36.NumberToBase36(BitConverter.ToInt64(h, 0) & long.MaxValue);
            }
        }

        // AES-256 in CBC mode with a fixed key and IV, so the same text always gives the same
        // cipher text: callers look stored values up by their encrypted form.
        private static readonly byte[] CipherKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Caltanex.Text.StringEx"));
        private static readonly byte[] CipherIV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Caltanex.Text.StringEx"));

        private static SymmetricAlgorithm Cipher() {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = CipherKey;
            aes.IV = CipherIV;
            return aes;
        }

        /// <summary>
        /// The value encrypted, in base 64. Empty text stays empty.
        /// </summary>
        public static string EncryptString(this string Value) {
            return EncryptString(Value, null);
        }

        /// <summary>
        /// The value encrypted, in base 64, after Prefix: card numbers are stored as "~" and their
        /// encrypted text, so a stored value that starts with "~" is known to be encrypted. Empty
        /// text stays empty.
        /// </summary>
        public static string EncryptString(this string Value, string Prefix) {
            if (string.IsNullOrEmpty(Value)) return string.Empty;
            using (SymmetricAlgorithm aes = Cipher())
            using (ICryptoTransform t = aes.CreateEncryptor()) {
                byte[] plain = Encoding.UTF8.GetBytes(Value);
                return (Prefix ?? string.Empty) + Convert.ToBase64String(t.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// The text EncryptString encrypted, with or without the "~" prefix. Text that does not
        /// decrypt is returned as it is.
        /// </summary>
        public static string DecryptString(this object Value) {
            string s = ConvertEx.ToStringEx(Value);
            return DecryptString(s, s.StartsWith("~") ? "~" : null);
        }

        /// <summary>
        /// The text EncryptString(text, Prefix) encrypted. A value that does not start with Prefix
        /// is plain text and is returned as it is, and so is text that does not decrypt.
        /// </summary>
        public static string DecryptString(this object Value, string Prefix) {
            string s = ConvertEx.ToStringEx(Value);
            if (s.Length == 0) return s;
            string body = s;
            if (!string.IsNullOrEmpty(Prefix)) {
                if (!s.StartsWith(Prefix)) return s;
                body = s.Substring(Prefix.Length);
            }
            try {
                byte[] cipher = Convert.FromBase64String(body);
                using (SymmetricAlgorithm aes = Cipher())
                using (ICryptoTransform t = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(cipher, 0, cipher.Length));
            }
            catch (FormatException) {
                return s;
            }
            catch (CryptographicException) {
                return s;
            }
        }

        /// <summary>
        /// Base 64 text as UTF-8 (the credentials of an HTTP Basic authorization header).
        /// </summary>
        public static string DecodeString(string Value) {
            return Encoding.UTF8.GetString(Convert.FromBase64String(Value ?? string.Empty));
        }

        #endregion

        #region Addresses of machines

        private static string Usable(IPAddress ip, bool IPv4Only) {
            if (ip == null) return string.Empty;
            if (ip.AddressFamily == AddressFamily.InterNetworkV6 && ip.IsIPv4MappedToIPv6) ip = ip.MapToIPv4();
            if (IPv4Only && ip.AddressFamily != AddressFamily.InterNetwork) return string.Empty;
            return ip.ToString();
        }

        /// <summary>
        /// The address of the client of the current web request, or an empty string outside a
        /// request. With IPv4Only an IPv6 address gives an empty string too.
        /// </summary>
        public static string GetRequestIPAddress(bool IPv4Only) {
            System.Web.HttpContext context = System.Web.HttpContext.Current;
            if (context == null || context.Request == null) return string.Empty;
            IPAddress ip;
            return IPAddress.TryParse(context.Request.UserHostAddress ?? string.Empty, out ip) ? Usable(ip, IPv4Only) : string.Empty;
        }

        /// <summary>
        /// An address of this machine (IPv4 only with IPv4Only), preferring one that is not the
        /// loopback; an empty string when it has none.
        /// </summary>
        public static string GetHostIPAddress(bool IPv4Only) {
            IPAddress[] all;
            try {
                all = Dns.GetHostAddresses(Dns.GetHostName());
            }
            catch (SocketException) {
                return string.Empty;
            }
            string found = string.Empty;
            foreach (IPAddress ip in all.OrderBy(a => IPAddress.IsLoopback(a) ? 1 : 0)) {
                found = Usable(ip, IPv4Only);
                if (found.Length > 0) break;
            }
            return found;
        }

        #endregion
    }
}
