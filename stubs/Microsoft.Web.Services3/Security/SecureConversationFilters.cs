// Stand-in for WSE 3.0's secure-conversation security filters
// (Microsoft.Web.Services3.Security.SecureConversation{Client,Service}{Send,Receive}SecurityFilter):
// the send filters let the assertion fill a Security and write it into the message's wsse:Security
// header (tokens, signatures, encryption); the receive filters read and check that header, undo
// the encryption, and hand what they found to the assertion to judge.
using System.Collections.Generic;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    public abstract class SecureConversationClientSendSecurityFilter : SoapFilter
    {
        protected SecureConversationClientSendSecurityFilter(SecurityPolicyAssertion parentAssertion)
        {
        }

        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            Security security = new Security();
            envelope.CreateHeader();
            SecureMessage(envelope, security, new MessageProtectionRequirements());
            SecurityHeader.Write(envelope, security);
            return SoapFilterResult.Continue;
        }
    }

    public abstract class SecureConversationServiceSendSecurityFilter : SoapFilter
    {
        protected SecureConversationServiceSendSecurityFilter(SecurityPolicyAssertion parentAssertion)
        {
        }

        public abstract void SecureMessage(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            Security security = new Security();
            envelope.CreateHeader();
            SecureMessage(envelope, security, new MessageProtectionRequirements());
            SecurityHeader.Write(envelope, security);
            return SoapFilterResult.Continue;
        }
    }

    public abstract class SecureConversationClientReceiveSecurityFilter : SoapFilter
    {
        protected SecureConversationClientReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion)
        {
        }

        /// <summary>
        /// Tokens the client holds that a reply may name without their password (the reply is then
        /// checked with the password of the client's own token).
        /// </summary>
        public virtual IEnumerable<SecurityToken> GetUnattachedTokensCore(SoapContext context)
        {
            return new SecurityToken[0];
        }

        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements response);

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            Security security = SecurityHeader.Read(envelope, GetUnattachedTokensCore(envelope.Context));
            ValidateMessageSecurity(envelope, security, new MessageProtectionRequirements());
            return SoapFilterResult.Continue;
        }
    }

    public abstract class SecureConversationServiceReceiveSecurityFilter : SoapFilter
    {
        protected SecureConversationServiceReceiveSecurityFilter(SecurityPolicyAssertion parentAssertion)
        {
        }

        public abstract void ValidateMessageSecurity(SoapEnvelope envelope, Security security, MessageProtectionRequirements request);

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            Security security = SecurityHeader.Read(envelope, new SecurityToken[0]);
            ValidateMessageSecurity(envelope, security, new MessageProtectionRequirements());
            return SoapFilterResult.Continue;
        }
    }
}
