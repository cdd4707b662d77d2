// Stand-in for WSE 3.0's Microsoft.Web.Services3.Security.Tokens.UsernameTokenManager: gives the
// receiver of a message the password of the user its username token names. The program picks its
// manager in its configuration file, as with WSE:
//   <configSections><section name="microsoft.web.services3"
//     type="Microsoft.Web.Services3.Configuration.WebServicesConfiguration, Microsoft.Web.Services3"/></configSections>
//   <microsoft.web.services3><security><securityTokenManager>
//     <add type="Namespace.Manager, Assembly" localName="UsernameToken"
//          namespace="http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"/>
//   </securityTokenManager></security></microsoft.web.services3>
// Without one, no token is authenticated (WSE's own default checks Windows accounts, which this
// stand-in has none of).
using System;
using System.Configuration;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public class UsernameTokenManager
    {
        static readonly object Sync = new object();
        static UsernameTokenManager _configured;

        /// <summary>
        /// The password of the token's user, or null when the user is unknown.
        /// </summary>
        protected virtual string AuthenticateToken(UsernameToken token)
        {
            return null;
        }

        /// <summary>
        /// Compares a password the token carried with the authenticated one. The tokens here carry
        /// none (PasswordOption.SendNone): the signature their password keys is what is checked, so
        /// there is nothing to compare, in plain text or hashed.
        /// </summary>
        protected virtual void VerifyPassword(UsernameToken token, string authenticatedPassword)
        {
        }

        protected virtual void VerifyPlainTextPassword(UsernameToken token, string authenticatedPassword)
        {
        }

        protected virtual void VerifyHashedPassword(UsernameToken token, string authenticatedPassword)
        {
        }

        /// <summary>
        /// Gives a received token its user's password, or throws when the user is unknown.
        /// </summary>
        internal void Authenticate(UsernameToken token)
        {
            string password = AuthenticateToken(token);
            if (password == null)
                throw new SecurityFault(SecurityFault.FailedAuthenticationMessage, SecurityFault.FailedAuthenticationCode);
            VerifyPassword(token, password);
            token.Password = password;
        }

        /// <summary>
        /// The manager the configuration file names for username tokens (one per application domain).
        /// </summary>
        internal static UsernameTokenManager Configured
        {
            get
            {
                lock (Sync)
                {
                    if (_configured == null)
                    {
                        string typeName = null;
                        XmlNode section = ConfigurationManager.GetSection("microsoft.web.services3") as XmlNode;
                        if (section != null)
                            foreach (XmlElement add in section.SelectNodes("security/securityTokenManager/add"))
                                if (add.GetAttribute("localName") == "UsernameToken")
                                    typeName = add.GetAttribute("type");
                        _configured = typeName == null ? new UsernameTokenManager()
                            : (UsernameTokenManager)Activator.CreateInstance(Type.GetType(typeName, true));
                    }
                    return _configured;
                }
            }
        }
    }
}
