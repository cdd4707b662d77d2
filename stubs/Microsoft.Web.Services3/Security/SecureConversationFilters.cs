// Stand-in for WSE 3.0's secure-conversation security filters
// (Microsoft.Web.Services3.Security.SecureConversation{Client,Service}{Send,Receive}SecurityFilter):
// the send filters let the assertion fill a Security and write it into the message's wsse:Security
// header (tokens, signatures, encryption), a reply first given the addressing headers of one; the
// receive filters read and check that header, undo the encryption, and hand what they found to
// the assertion to judge.
using System;
using System.Collections.Generic;
using Microsoft.Web.Services3.Addressing;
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
            // A reply carries the addressing headers of one: its action, and the request it answers.
            RequestAddressing request = envelope.Context.OperationState.Get<RequestAddressing>();
            if (envelope.Context.Addressing.Action == null)
            {
                envelope.Context.Addressing.SetValue("Action", (request == null ? string.Empty : request.Action) + "Response");
                envelope.Context.Addressing.SetValue("MessageID", "uuid:" + Guid.NewGuid().ToString("D"));
                if (request != null && request.MessageID != null) envelope.Context.Addressing.SetValue("RelatesTo", request.MessageID);
            }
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
            envelope.Context.OperationState.Set(new RequestAddressing(envelope.Context.Addressing));
            ValidateMessageSecurity(envelope, security, new MessageProtectionRequirements());
            return SoapFilterResult.Continue;
        }
    }

    /// <summary>
    /// The action and message id of the request a service answers, for the reply's headers.
    /// </summary>
    internal class RequestAddressing
    {
        public RequestAddressing(AddressingHeaders addressing)
        {
            Action = addressing.Action == null ? null : addressing.Action.TargetElement.InnerText;
            MessageID = addressing.MessageID == null ? null : addressing.MessageID.TargetElement.InnerText;
        }

        public string Action { get; private set; }
        public string MessageID { get; private set; }
    }
}
