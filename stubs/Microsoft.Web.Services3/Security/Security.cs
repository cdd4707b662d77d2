// Stand-in for WSE 3.0's message-security model (Microsoft.Web.Services3.Security: Security,
// ISecurityElement, MessageSignature, EncryptedData, EncryptionReference, SignatureOptions,
// Timestamp, SecurityFault): what a sender asks for and what a receiver found in the
// wsse:Security header. SecurityHeader (beside) writes and reads that header.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    internal static class WSSecurity
    {
        public const string SecextNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string UtilityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        public const string DsigNamespace = "http://www.w3.org/2000/09/xmldsig#";
        public const string XencNamespace = "http://www.w3.org/2001/04/xmlenc#";
    }

    /// <summary>
    /// The security of one message: the tokens it carries and the signatures and encryptions made
    /// with them.
    /// </summary>
    public class Security
    {
        readonly Collection<SecurityToken> _tokens = new Collection<SecurityToken>();
        readonly Collection<ISecurityElement> _elements = new Collection<ISecurityElement>();

        public Collection<SecurityToken> Tokens { get { return _tokens; } }

        public Collection<ISecurityElement> Elements { get { return _elements; } }

        /// <summary>
        /// The message's creation and expiry times (written on every message sent).
        /// </summary>
        public Timestamp Timestamp { get; internal set; }
    }

    public class Timestamp
    {
        internal Timestamp(DateTime created, DateTime expires)
        {
            Created = created;
            Expires = expires;
        }

        internal DateTime Created { get; private set; }
        internal DateTime Expires { get; private set; }
    }

    public interface ISecurityElement
    {
    }

    /// <summary>
    /// Which parts of a message a signature covers.
    /// </summary>
    [Flags]
    public enum SignatureOptions
    {
        IncludeAddressingAction = 0x1,
        IncludeAddressingFaultTo = 0x2,
        IncludeAddressingFrom = 0x4,
        IncludeAddressingMessageId = 0x8,
        IncludeAddressingRelatesTo = 0x10,
        IncludeAddressingReplyTo = 0x20,
        IncludeTimestamp = 0x80,
        IncludeSoapBody = 0x100,
        IncludeSoapHeaders = 0x200
    }

    /// <summary>
    /// A signature made with the token's key. Sent, it covers the body, the timestamp and every
    /// header; received, SignatureOptions tells what the verified signature covered.
    /// </summary>
    public class MessageSignature : ISecurityElement
    {
        public MessageSignature(SecurityToken token)
        {
            SigningToken = token;
            SignatureOptions = SignatureOptions.IncludeSoapBody | SignatureOptions.IncludeSoapHeaders | SignatureOptions.IncludeTimestamp
                | SignatureOptions.IncludeAddressingAction | SignatureOptions.IncludeAddressingFaultTo | SignatureOptions.IncludeAddressingFrom
                | SignatureOptions.IncludeAddressingMessageId | SignatureOptions.IncludeAddressingRelatesTo | SignatureOptions.IncludeAddressingReplyTo;
        }

        public SecurityToken SigningToken { get; private set; }

        public SignatureOptions SignatureOptions { get; set; }
    }

    /// <summary>
    /// Elements of the message encrypted with the token's key, each named by a reference "#id" to
    /// its wsu:Id.
    /// </summary>
    public class EncryptedData : ISecurityElement
    {
        readonly List<EncryptionReference> _references = new List<EncryptionReference>();

        public EncryptedData(SecurityToken token)
        {
            SecurityToken = token;
        }

        public SecurityToken SecurityToken { get; private set; }

        public void AddReference(EncryptionReference reference)
        {
            _references.Add(reference);
        }

        internal IList<EncryptionReference> References { get { return _references; } }
    }

    public class EncryptionReference
    {
        public EncryptionReference(string reference)
        {
            Reference = reference;
        }

        internal string Reference { get; private set; }
    }

    /// <summary>
    /// A message that fails the security checks; sent back as a SOAP fault.
    /// </summary>
    [Serializable]
    public class SecurityFault : SoapHeaderException
    {
        internal const string NoSecurityHeaderMessage = "Security requirements are not satisfied because the security header is not present in the incoming message.";
        internal const string FailedAuthenticationMessage = "The security token could not be authenticated or authorized";
        internal const string FailedCheckMessage = "The signature or decryption was invalid";
        internal const string InvalidSecurityTokenMessage = "An invalid security token was provided";
        internal const string MessageExpiredMessage = "The message has expired";

        internal static readonly XmlQualifiedName InvalidSecurityCode = new XmlQualifiedName("InvalidSecurity", WSSecurity.SecextNamespace);
        internal static readonly XmlQualifiedName FailedAuthenticationCode = new XmlQualifiedName("FailedAuthentication", WSSecurity.SecextNamespace);
        internal static readonly XmlQualifiedName FailedCheckCode = new XmlQualifiedName("FailedCheck", WSSecurity.SecextNamespace);
        internal static readonly XmlQualifiedName InvalidSecurityTokenCode = new XmlQualifiedName("InvalidSecurityToken", WSSecurity.SecextNamespace);
        internal static readonly XmlQualifiedName MessageExpiredCode = new XmlQualifiedName("MessageExpired", WSSecurity.UtilityNamespace);

        internal SecurityFault(string message, XmlQualifiedName code)
            : base(message, code)
        {
        }
    }
}
