/*
 * Provides a WSE 3.0 policy assertion that signs messages with a UsernameToken, encrypts selected
 * headers, and passes the token from request to response through the operation's RequestState. On
 * the client, the output filter attaches the assertion's token, signs the message and encrypts
 * header elements in the services namespace, then records the token; the input filter later
 * requires that the response was signed and encrypted with that recorded token. On the service,
 * the input filter requires a complete signature by a UsernameToken plus some encrypted data and
 * records the signer; the output filter then signs and encrypts the reply with that recorded
 * token. Each output or input filter therefore depends on its partner having run first in the same
 * operation. ClientTokenManager supplies the value the WSE token manager checks each incoming
 * UsernameToken against, looked up from a static user-to-password table.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

using System.Xml;
using System.Security;

namespace Evolution.Web.Services
{
    /// <summary>
    /// Each filter receives this assertion so it can reach the shared Token field.
    /// </summary>
    public class UsernameAssertion : SecurityPolicyAssertion
    {
        /// <summary>
        /// Used by the client filters; on the service side the token comes from the incoming
        /// signature through RequestState instead.
        /// </summary>
        internal UsernameToken Token = null;

        public UsernameAssertion()
        {
        }

        /// <summary>
        /// PasswordOption.SendNone keeps the password out of the token's XML while the token still
        /// signs and encrypts the message.
        /// </summary>
        public UsernameAssertion(string username, string password)
            : base()
        {
            Token = new UsernameToken(username, password, PasswordOption.SendNone);
        }

        /// <summary>
        /// The four factory overrides give each message direction its own filter, each holding this
        /// assertion and the creation context.
        /// </summary>
        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new ClientOutputFilter(this, context);
        }
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            return new ClientInputFilter(this, context);
        }
        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return new ServiceInputFilter(this, context);
        }
        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return new ServiceOutputFilter(this, context);
        }
        /// <summary>
        /// Finds the namespace key that the extensions map binds to this type and consumes that
        /// start element; the assertion has no attributes or children to read.
        /// </summary>
        public override void ReadXml(XmlReader reader, IDictionary<string, Type> extensions)
        {
            if (reader == null)
                throw new ArgumentNullException("reader");
            if (extensions == null)
                throw new ArgumentNullException("extensions");

            // If several keys map to this type, the first one found is used; if none does, ns
            // stays null.
            string ns = null;
            foreach (string key in extensions.Keys)
                if (extensions[key] == typeof(UsernameAssertion))
                {
                    ns = key;
                    break;
                }

            reader.ReadStartElement(ns);
        }
        /// <summary>
        /// Registers the element name under which policy files refer to this assertion.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, Type>> GetExtensions()
        {
            List<KeyValuePair<string, Type>> extensions = new List<KeyValuePair<string, Type>>();
            extensions.Add(new KeyValuePair<string, Type>("UsernameAssertion", this.GetType()));
            return extensions;
        }
        /// <summary>
        /// Writes nothing, so policy serialized from code omits this assertion's element.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        { }

        /// <summary>
        /// Signs and encrypts the service's reply with the token the service input filter stored
        /// for this operation.
        /// </summary>
        public class ServiceOutputFilter : SecureConversationServiceSendSecurityFilter
        {
            UsernameAssertion parentAssertion;
            FilterCreationContext filterContext;

            public ServiceOutputFilter(UsernameAssertion parentAssertion, FilterCreationContext filterContext)
                : base(parentAssertion)
            {
                this.parentAssertion = parentAssertion;
                this.filterContext = filterContext;
            }

            /// <summary>
            /// Relies on ServiceInputFilter having set RequestState in the operation state; that
            /// filter only sets it after a signature check passes.
            /// </summary>
            public override void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements response)
            {
                // The signer token of the request is reused, so the reply is protected by the same
                // credentials the client used.
                RequestState state = envelope.Context.OperationState.Get<RequestState>();
                security.Tokens.Add(state.Token);

                MessageSignature sig = new MessageSignature(state.Token);
                security.Elements.Add(sig);

                // Each header element in the services namespace gets a fresh GUID as its wsu:Id
                // and is listed in one EncryptedData element.
                EncryptedData data = new EncryptedData(state.Token);
                for (int i = 0; i < envelope.Header.ChildNodes.Count; i++)
                {
                    XmlElement bodyNode = envelope.Header.ChildNodes[i] as XmlElement;
                    if (bodyNode != null && bodyNode.NamespaceURI == "http://www.vendor.example/services/")
                    {
                        string dataID = System.Guid.NewGuid().ToString();
                        // The Id goes in the WS-Security utility namespace so the "#" reference
                        // below can resolve to this element.
                        bodyNode.SetAttribute("Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd", dataID);
                        data.AddReference(new EncryptionReference("#" + dataID));
                    }
                }

                security.Elements.Add(data);
            }
        }


        /// <summary>
        /// Accepts a request only when it carries a signature by a UsernameToken covering the
        /// required parts, plus encrypted data, and records the signer token for the reply.
        /// </summary>
        public class ServiceInputFilter : SecureConversationServiceReceiveSecurityFilter
        {
            UsernameAssertion parentAssertion;
            FilterCreationContext filterContext;

            public ServiceInputFilter(UsernameAssertion parentAssertion, FilterCreationContext filterContext)
                : base(parentAssertion)
            {
                this.parentAssertion = parentAssertion;
                this.filterContext = filterContext;
            }

            /// <summary>
            /// Walks every security element; if several valid UsernameToken signatures appear, the
            /// last one becomes the recorded signer.
            /// </summary>
            public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements request)
            {
                bool gotSignature = false;
                bool gotData = false;
                UsernameToken signerToken = null;

                if (security != null)
                    foreach (ISecurityElement element in security.Elements)
                    {
                        if (element is MessageSignature)
                        {
                            MessageSignature sig = element as MessageSignature;
                            // Only a signature that passes CheckSignature counts, and then only if
                            // it was made with a UsernameToken.
                            if (CheckSignature(envelope, security, sig))
                                if (sig.SigningToken is UsernameToken)
                                    {
                                        if (sig.SigningToken != null)
                                            signerToken = (UsernameToken)sig.SigningToken;

                                        gotSignature = true;
                                    }
                        }

                        // Any EncryptedData element counts here, whatever token it used.
                        if (element is EncryptedData)
                            gotData = true;
                    }

                // The three checks give a distinct message for missing both, missing the
                // signature, or missing the encryption.
                if (!gotSignature && !gotData)
                    throw new SecurityException("The message must be signed and encrypted.");

                if (!gotSignature)
                    throw new SecurityException("The message must be signed");

                if (!gotData)
                    throw new SecurityException("The message must be encrypted");

                // Stored only after all checks pass, so ServiceOutputFilter finds state only for
                // accepted requests.
                RequestState state = new RequestState(signerToken);
                envelope.Context.OperationState.Set<RequestState>(state);
            }

            /// <summary>
            /// Builds the set of parts the signature must cover and returns true only when the
            /// signature's options include every one of them.
            /// </summary>
            private bool CheckSignature(SoapEnvelope envelope, Security security, MessageSignature signature)
            {
                SignatureOptions options = signature.SignatureOptions;
                // Body, all SOAP headers and the addressing Action are always required; timestamp
                // and each other addressing header are added only when present in the message.
                SignatureOptions reqOptions = SignatureOptions.IncludeSoapBody;
                if (security != null && security.Timestamp != null)
                    reqOptions |= SignatureOptions.IncludeTimestamp;
                reqOptions |= SignatureOptions.IncludeAddressingAction;
                reqOptions |= SignatureOptions.IncludeSoapHeaders;
                // Example: a message with a timestamp and a MessageID but no FaultTo, From,
                // RelatesTo or ReplyTo needs Body, Timestamp, Action, Headers and MessageId.
                if (envelope.Context.Addressing.FaultTo != null &&
                    envelope.Context.Addressing.FaultTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingFaultTo;
                if (envelope.Context.Addressing.From != null &&
                    envelope.Context.Addressing.From.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingFrom;
                if (envelope.Context.Addressing.MessageID != null &&
                    envelope.Context.Addressing.MessageID.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingMessageId;
                if (envelope.Context.Addressing.RelatesTo != null &&
                    envelope.Context.Addressing.RelatesTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingRelatesTo;
                if (envelope.Context.Addressing.ReplyTo != null &&
                    envelope.Context.Addressing.ReplyTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingReplyTo;

                // Extra coverage is allowed; any missing required bit makes the signature not
                // count.
                return ((signature.SignatureOptions & reqOptions) == reqOptions);
            }

        }

        /// <summary>
        /// Checks the service's reply against the token the client output filter recorded for this
        /// operation.
        /// </summary>
        private class ClientInputFilter : SecureConversationClientReceiveSecurityFilter
        {
            UsernameAssertion parentAssertion;
            FilterCreationContext filterContext;

            public ClientInputFilter(UsernameAssertion parentAssertion, FilterCreationContext filterContext)
                : base(parentAssertion)
            {
                this.parentAssertion = parentAssertion;
                this.filterContext = filterContext;
            }

            /// <summary>
            /// Offers the assertion's token so WSE can match a reply that refers to it without
            /// carrying the token; both slots hold that same token.
            /// </summary>
            public override IEnumerable<SecurityToken> GetUnattachedTokensCore(SoapContext context)
            {
                SecurityToken[] tokens = new SecurityToken[2];
                tokens[0] = parentAssertion.Token;
                tokens[1] = parentAssertion.Token;
                return tokens;
            }

            /// <summary>
            /// Unlike the service side, both the signature and the encrypted data must use exactly
            /// the recorded token.
            /// </summary>
            public override void ValidateMessageSecurity(SoapEnvelope envelope, Security security, Microsoft.Web.Services3.Design.MessageProtectionRequirements response)
            {
                bool gotSignature = false;
                bool gotData = false;
                // Set by ClientOutputFilter when the request was sent; the reply is read in the
                // same operation context.
                RequestState state = envelope.Context.OperationState.Get<RequestState>();

                if (security != null)
                    foreach (ISecurityElement element in security.Elements)
                    {
                        if (element is MessageSignature)
                        {
                            MessageSignature signature = element as MessageSignature;
                            // The signature counts only if it covers the required parts and its
                            // token equals the one the request was sent with.
                            if (CheckSignature(envelope, security, signature))
                                if (signature.SigningToken.Equals(state.Token))
                                    gotSignature = true;
                        }
                        if (element is EncryptedData)
                        {
                            EncryptedData data = (EncryptedData)element;
                            // Encrypted data made with any other token is ignored and leaves
                            // gotData false.
                            if (data.SecurityToken.Equals(state.Token))
                                gotData = true;
                        }
                    }

                if (!gotSignature && !gotData)
                {
                    throw new SecurityException("Message must be signed and encrypted.");
                }

                if (!gotSignature)
                {
                    throw new SecurityException("Message must be signed.");
                }

                if (!gotData)
                {
                    throw new SecurityException("Message must be encrypted.");
                }
            }

            /// <summary>
            /// Applies the same coverage rule as the service-side CheckSignature, using the reply's
            /// timestamp and addressing headers.
            /// </summary>
            private bool CheckSignature(SoapEnvelope envelope, Security security, MessageSignature signature)
            {
                SignatureOptions options = signature.SignatureOptions;
                SignatureOptions reqOptions = SignatureOptions.IncludeSoapBody;
                if (security != null && security.Timestamp != null)
                    reqOptions |= SignatureOptions.IncludeTimestamp;
                reqOptions |= SignatureOptions.IncludeAddressingAction;
                reqOptions |= SignatureOptions.IncludeSoapHeaders;
                if (envelope.Context.Addressing.FaultTo != null &&
                    envelope.Context.Addressing.FaultTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingFaultTo;
                if (envelope.Context.Addressing.From != null &&
                    envelope.Context.Addressing.From.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingFrom;
                if (envelope.Context.Addressing.MessageID != null &&
                    envelope.Context.Addressing.MessageID.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingMessageId;
                if (envelope.Context.Addressing.RelatesTo != null &&
                    envelope.Context.Addressing.RelatesTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingRelatesTo;
                if (envelope.Context.Addressing.ReplyTo != null &&
                    envelope.Context.Addressing.ReplyTo.TargetElement != null)
                    reqOptions |= SignatureOptions.IncludeAddressingReplyTo;

                return ((signature.SignatureOptions & reqOptions) == reqOptions);
            }
        }

        /// <summary>
        /// Attaches, signs with and encrypts using the assertion's token, then records that token
        /// for ClientInputFilter.
        /// </summary>
        private class ClientOutputFilter : SecureConversationClientSendSecurityFilter
        {
            UsernameAssertion parentAssertion;
            FilterCreationContext filterContext;

            public ClientOutputFilter(UsernameAssertion parentAssertion, FilterCreationContext filterContext)
                : base(parentAssertion)
            {
                this.parentAssertion = parentAssertion;
                this.filterContext = filterContext;
            }

            /// <summary>
            /// All three arguments are required; a null one throws ArgumentNullException before the
            /// message is changed.
            /// </summary>
            public override void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements request)
            {
                if (envelope == null)
                    throw new ArgumentNullException("envelope");
                if (security == null)
                    throw new ArgumentNullException("security");
                if (request == null)
                    throw new ArgumentNullException("request");

                // The token is added to the security header so the service can read the username
                // and check it against its token manager.
                security.Tokens.Add(parentAssertion.Token);

                MessageSignature sig = new MessageSignature(parentAssertion.Token);
                security.Elements.Add(sig);

                // Headers in the services namespace are marked and referenced the same way as in
                // ServiceOutputFilter.
                EncryptedData data = new EncryptedData(parentAssertion.Token);
                for (int i = 0; i < envelope.Header.ChildNodes.Count; i++)
                {
                    XmlElement bodyNode = envelope.Header.ChildNodes[i] as XmlElement;
                    if (bodyNode != null && bodyNode.NamespaceURI == "http://www.vendor.example/services/")
                    {
                        string dataID = System.Guid.NewGuid().ToString();
                        bodyNode.SetAttribute("Id", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd", dataID);
                        data.AddReference(new EncryptionReference("#" + dataID));
                    }
                }

                security.Elements.Add(data);

                // Recorded last so the matching reply can be checked against the token used here.
                RequestState state = new RequestState(parentAssertion.Token);
                envelope.Context.OperationState.Set<RequestState>(state);
            }
        }
    }

    /// <summary>
    /// Carries one SecurityToken through the operation state, from an input filter to the output
    /// filter (service) or from the output filter to the input filter (client).
    /// </summary>
    public class RequestState
    {
        private SecurityToken m_Token;

        public RequestState(SecurityToken Token)
        {
            m_Token = Token;
        }

        public SecurityToken Token
        {
            get
            {
                return m_Token;
            }
        }
    }

    //Client Side Manager
    public class ClientTokenManager : UsernameTokenManager
    {
        /// <summary>
        /// Static, so every instance shares one table mapping usernames to passwords.
        /// </summary>
        static Dictionary<string, string> Keys = new Dictionary<string, string>();

        /// <summary>
        /// Returns null for an unknown username; otherwise returns the Hash helper's result for the
        /// stored password, which the base verification compares against the token.
        /// </summary>
        protected override string AuthenticateToken(UsernameToken token)
        {
            if (Keys.ContainsKey(token.Username) == false)
                return null;

            return Caltanex.Text.StringEx.Hash(Keys[token.Username]);
        }

        /// <summary>
        /// The three Verify overrides only call the base class.
        /// </summary>
        protected override void VerifyPlainTextPassword(UsernameToken token, string authenticatedPassword)
        {
            base.VerifyPlainTextPassword(token, authenticatedPassword);
        }

        protected override void VerifyPassword(UsernameToken token, string authenticatedPassword)
        {
            base.VerifyPassword(token, authenticatedPassword);
        }

        protected override void VerifyHashedPassword(UsernameToken token, string authenticatedPassword)
        {
            base.VerifyHashedPassword(token, authenticatedPassword);
        }

        /// <summary>
        /// Adding a login that already exists replaces its password.
        /// </summary>
        public static void AddKey(string Login, string Password)
        {
            if (Keys.ContainsKey(Login))
                Keys.Remove(Login);

            Keys.Add(Login, Password);
        }

        /// <summary>
        /// Removing a login that is absent does nothing.
        /// </summary>
        internal static void DeleteKey(string Login)
        {
            if (Keys.ContainsKey(Login))
                Keys.Remove(Login);
        }
    }
}
