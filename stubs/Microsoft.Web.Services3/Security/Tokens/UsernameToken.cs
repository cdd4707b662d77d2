// Stand-in for WSE 3.0's security tokens (Microsoft.Web.Services3.Security.Tokens.SecurityToken,
// UsernameToken, PasswordOption): a user name and password that sign and encrypt messages. Each
// token carries a random nonce and its creation time; the keys are derived from the password with
// them, so a message made with another password fails the receiver's checks.
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public abstract class SecurityToken
    {
        /// <summary>
        /// The wsu:Id of the token's element in a message.
        /// </summary>
        internal string Id { get; set; }

        protected SecurityToken()
        {
            Id = "SecurityToken-" + Guid.NewGuid().ToString("D");
        }
    }

    /// <summary>
    /// What of the password a username token puts in the message.
    /// </summary>
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }

    public class UsernameToken : SecurityToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            if (string.IsNullOrEmpty(username)) throw new ArgumentNullException("username");
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
            Nonce = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(Nonce);
            Created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }

        UsernameToken(string username, PasswordOption passwordOption, byte[] nonce, string created)
        {
            Username = username;
            PasswordOption = passwordOption;
            Nonce = nonce;
            Created = created;
        }

        public string Username { get; private set; }

        /// <summary>
        /// The password; for a received token, the one its token manager (or the sender's own token)
        /// gave for the user.
        /// </summary>
        internal string Password { get; set; }

        internal PasswordOption PasswordOption { get; private set; }
        internal byte[] Nonce { get; private set; }
        internal string Created { get; private set; }

        /// <summary>
        /// The wsse:Password text a received token carried (plain text or digest), null when none.
        /// </summary>
        internal string SentPassword { get; private set; }

        /// <summary>
        /// The password digest of the UsernameToken profile: Base64(SHA-1(nonce + created + password)).
        /// </summary>
        internal string Digest(string password)
        {
            byte[] created = Encoding.UTF8.GetBytes(Created), pwd = Encoding.UTF8.GetBytes(password ?? string.Empty);
            byte[] all = new byte[Nonce.Length + created.Length + pwd.Length];
            Nonce.CopyTo(all, 0);
            created.CopyTo(all, Nonce.Length);
            pwd.CopyTo(all, Nonce.Length + created.Length);
            using (SHA1 sha = SHA1.Create()) return Convert.ToBase64String(sha.ComputeHash(all));
        }

        /// <summary>
        /// A 256-bit key for one use ("signature", "encryption"), derived from the password, the
        /// nonce and the creation time.
        /// </summary>
        internal byte[] DeriveKey(string label)
        {
            byte[] head = Encoding.UTF8.GetBytes(label), created = Encoding.UTF8.GetBytes(Created);
            byte[] seed = new byte[head.Length + Nonce.Length + created.Length];
            head.CopyTo(seed, 0);
            Nonce.CopyTo(seed, head.Length);
            created.CopyTo(seed, head.Length + Nonce.Length);
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Password ?? string.Empty)))
                return hmac.ComputeHash(seed);
        }

        internal XmlElement GetXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("wsse", "UsernameToken", WSSecurity.SecextNamespace);
            element.SetAttribute("Id", WSSecurity.UtilityNamespace, Id);
            Child(element, "wsse", "Username", WSSecurity.SecextNamespace).InnerText = Username;
            if (PasswordOption == PasswordOption.SendPlainText || PasswordOption == PasswordOption.SendHashed)
            {
                XmlElement password = Child(element, "wsse", "Password", WSSecurity.SecextNamespace);
                password.SetAttribute("Type", PasswordOption == PasswordOption.SendPlainText ? WSSecurity.PasswordText : WSSecurity.PasswordDigest);
                password.InnerText = PasswordOption == PasswordOption.SendPlainText ? Password : Digest(Password);
            }
            Child(element, "wsse", "Nonce", WSSecurity.SecextNamespace).InnerText = Convert.ToBase64String(Nonce);
            Child(element, "wsu", "Created", WSSecurity.UtilityNamespace).InnerText = Created;
            return element;
        }

        /// <summary>
        /// The token an element of a received message describes, without its password.
        /// </summary>
        internal static UsernameToken FromXml(XmlElement element)
        {
            XmlElement username = element["Username", WSSecurity.SecextNamespace], nonce = element["Nonce", WSSecurity.SecextNamespace];
            XmlElement created = element["Created", WSSecurity.UtilityNamespace], password = element["Password", WSSecurity.SecextNamespace];
            if (username == null || nonce == null || created == null)
                throw new SecurityFault(SecurityFault.InvalidSecurityTokenMessage, SecurityFault.InvalidSecurityTokenCode);

            PasswordOption option = password == null ? PasswordOption.SendNone
                : password.GetAttribute("Type") == WSSecurity.PasswordDigest ? PasswordOption.SendHashed : PasswordOption.SendPlainText;
            UsernameToken token = new UsernameToken(username.InnerText, option, Convert.FromBase64String(nonce.InnerText), created.InnerText);
            token.Id = element.GetAttribute("Id", WSSecurity.UtilityNamespace);
            token.SentPassword = password == null ? null : password.InnerText;
            return token;
        }

        static XmlElement Child(XmlElement parent, string prefix, string localName, string ns)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, localName, ns));
        }
    }
}
