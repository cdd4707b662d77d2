// Stand-in for WSE 3.0's security tokens (Microsoft.Web.Services3.Security.Tokens.SecurityToken,
// UsernameToken, PasswordOption): a user name and password that sign and encrypt messages. Each
// token carries a random nonce and its creation time; the keys are derived from the password with
// them, so a message made with another password fails the receiver's checks. The password itself
// is never sent (PasswordOption.SendNone, the one option 007 uses).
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
        SendNone
    }

    public class UsernameToken : SecurityToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            if (string.IsNullOrEmpty(username)) throw new ArgumentNullException("username");
            Username = username;
            Password = password;
            Nonce = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(Nonce);
            Created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }

        UsernameToken(string username, byte[] nonce, string created)
        {
            Username = username;
            Nonce = nonce;
            Created = created;
        }

        public string Username { get; private set; }

        /// <summary>
        /// The password; for a received token, the one its token manager (or the sender's own token)
        /// gave for the user.
        /// </summary>
        internal string Password { get; set; }

        internal byte[] Nonce { get; private set; }
        internal string Created { get; private set; }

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
            XmlElement created = element["Created", WSSecurity.UtilityNamespace];
            if (username == null || nonce == null || created == null)
                throw new SecurityFault(SecurityFault.InvalidSecurityTokenMessage, SecurityFault.InvalidSecurityTokenCode);

            UsernameToken token = new UsernameToken(username.InnerText, Convert.FromBase64String(nonce.InnerText), created.InnerText);
            token.Id = element.GetAttribute("Id", WSSecurity.UtilityNamespace);
            return token;
        }

        static XmlElement Child(XmlElement parent, string prefix, string localName, string ns)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, localName, ns));
        }
    }
}
