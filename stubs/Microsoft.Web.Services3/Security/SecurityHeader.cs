// Part of the WSE 3.0 stand-in: writes and reads the wsse:Security header of a message (WS-Security
// element names). Sent: a timestamp, the username tokens (without their passwords), an HMAC-SHA1 signature over exclusive-canonical digests of the signed parts,
// and AES-256 encryption of the referenced elements, both keyed from the token's password.
// Received: the tokens are given their passwords (the sender's own token, or the configured
// UsernameTokenManager), the elements decrypted and the signatures checked; a failure is a
// SecurityFault.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3.Security
{
    internal static class SecurityHeader
    {
        const string ExcC14N = "http://www.w3.org/2001/10/xml-exc-c14n#";
        const string HmacSha1 = "http://www.w3.org/2000/09/xmldsig#hmac-sha1";
        const string Sha1 = "http://www.w3.org/2000/09/xmldsig#sha1";
        const string Aes256 = "http://www.w3.org/2001/04/xmlenc#aes256-cbc";
        static readonly TimeSpan TimeToLive = TimeSpan.FromMinutes(5);

        public static void Write(SoapEnvelope envelope, Security security)
        {
            // Fixes the prefixes of attributes made without one, as the receiver will read them.
            envelope.LoadXml(Encoding.UTF8.GetString(SoapXml.Serialize(envelope)));

            XmlElement header = envelope.CreateHeader();
            XmlElement sec = envelope.CreateElement("wsse", "Security", WSSecurity.SecextNamespace);
            XmlAttribute mustUnderstand = envelope.CreateAttribute(envelope.DocumentElement.Prefix, "mustUnderstand", envelope.EnvelopeNamespace);
            mustUnderstand.Value = envelope.EnvelopeNamespace == SoapEnvelope.Soap12Namespace ? "true" : "1";
            sec.Attributes.Append(mustUnderstand);
            header.PrependChild(sec);

            DateTime now = DateTime.UtcNow;
            security.Timestamp = new Timestamp(now, now + TimeToLive);
            XmlElement timestamp = Child(sec, "wsu", "Timestamp", WSSecurity.UtilityNamespace);
            SetId(timestamp, "Timestamp-" + Guid.NewGuid().ToString("D"));
            Child(timestamp, "wsu", "Created", WSSecurity.UtilityNamespace).InnerText = XmlConvert.ToString(now, XmlDateTimeSerializationMode.Utc);
            Child(timestamp, "wsu", "Expires", WSSecurity.UtilityNamespace).InnerText = XmlConvert.ToString(now + TimeToLive, XmlDateTimeSerializationMode.Utc);

            List<SecurityToken> tokens = new List<SecurityToken>(security.Tokens);
            foreach (ISecurityElement element in security.Elements)
            {
                SecurityToken token = element is MessageSignature ? ((MessageSignature)element).SigningToken : ((EncryptedData)element).SecurityToken;
                if (!tokens.Contains(token)) tokens.Add(token);
            }
            foreach (SecurityToken token in tokens)
            {
                UsernameToken username = token as UsernameToken;
                // Only username tokens are written here. WSE also writes other token types, such
                // as X.509 certificate, Kerberos and security context tokens, in this header.
                if (username == null) throw new NotSupportedException("Only username tokens are supported.");
                sec.AppendChild(username.GetXml(envelope));
            }

            foreach (MessageSignature signature in security.Elements.OfType<MessageSignature>())
                sec.AppendChild(Sign(envelope, sec, timestamp, signature));

            foreach (EncryptedData data in security.Elements.OfType<EncryptedData>())
            {
                XmlElement list = Child(sec, "xenc", "ReferenceList", WSSecurity.XencNamespace);
                list.AppendChild(KeyInfo(envelope, data.SecurityToken));
                byte[] key = ((UsernameToken)data.SecurityToken).DeriveKey("encryption");
                foreach (EncryptionReference reference in data.References)
                {
                    XmlElement target = FindById(envelope, reference.Reference.TrimStart('#'));
                    if (target == null) throw new ArgumentException("No element has the Id of reference " + reference.Reference);
                    Encrypt(envelope, target, key, reference.Reference.TrimStart('#'));
                    Child(list, "xenc", "DataReference", WSSecurity.XencNamespace).SetAttribute("URI", reference.Reference);
                }
            }
        }

        public static Security Read(SoapEnvelope envelope, IEnumerable<SecurityToken> unattached)
        {
            XmlElement header = envelope.Header;
            XmlElement sec = header == null ? null : header["Security", WSSecurity.SecextNamespace];
            if (sec == null)
                throw new SecurityFault(SecurityFault.NoSecurityHeaderMessage, SecurityFault.InvalidSecurityCode);

            Security security = new Security();
            Dictionary<string, SecurityToken> tokens = new Dictionary<string, SecurityToken>();
            XmlElement timestamp = null;
            foreach (XmlElement child in sec.ChildNodes.OfType<XmlElement>())
            {
                if (child.LocalName == "UsernameToken" && child.NamespaceURI == WSSecurity.SecextNamespace)
                {
                    UsernameToken token = UsernameToken.FromXml(child);
                    UsernameToken own = (unattached ?? new SecurityToken[0]).OfType<UsernameToken>().FirstOrDefault(t =>
                        t.Username == token.Username && t.Created == token.Created && t.Nonce.SequenceEqual(token.Nonce));
                    if (own == null) UsernameTokenManager.Configured.Authenticate(token);
                    tokens[token.Id] = own ?? token;
                    security.Tokens.Add(own ?? token);
                }
                else if (child.LocalName == "Timestamp" && child.NamespaceURI == WSSecurity.UtilityNamespace)
                {
                    timestamp = child;
                    security.Timestamp = new Timestamp(
                        XmlConvert.ToDateTime(child["Created", WSSecurity.UtilityNamespace].InnerText, XmlDateTimeSerializationMode.Utc),
                        XmlConvert.ToDateTime(child["Expires", WSSecurity.UtilityNamespace].InnerText, XmlDateTimeSerializationMode.Utc));
                    // Only Expires is checked, against the receiver's current UTC time, with no
                    // allowance for clock skew and no check on Created. WSE also checks Created
                    // and accepts a configurable time tolerance between the two clocks.
                    if (security.Timestamp.Expires < DateTime.UtcNow)
                        throw new SecurityFault(SecurityFault.MessageExpiredMessage, SecurityFault.MessageExpiredCode);
                }
            }

            foreach (XmlElement list in sec.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "ReferenceList" && e.NamespaceURI == WSSecurity.XencNamespace))
            {
                UsernameToken token = TokenOf(list["KeyInfo", WSSecurity.DsigNamespace], tokens);
                EncryptedData data = new EncryptedData(token);
                byte[] key = token.DeriveKey("encryption");
                foreach (XmlElement reference in list.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "DataReference"))
                {
                    Decrypt(envelope, reference.GetAttribute("URI").TrimStart('#'), key);
                    data.AddReference(new EncryptionReference(reference.GetAttribute("URI")));
                }
                security.Elements.Add(data);
            }

            foreach (XmlElement signature in sec.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Signature" && e.NamespaceURI == WSSecurity.DsigNamespace).ToList())
                security.Elements.Add(Verify(envelope, sec, timestamp, signature, tokens));

            header.RemoveChild(sec);
            return security;
        }

        static XmlElement Sign(SoapEnvelope envelope, XmlElement sec, XmlElement timestamp, MessageSignature signature)
        {
            List<XmlElement> parts = new List<XmlElement>();
            SignatureOptions options = signature.SignatureOptions;
            AddressingHeaders addressing = envelope.Context.Addressing;
            if ((options & SignatureOptions.IncludeSoapBody) != 0) parts.Add(envelope.Body);
            if ((options & SignatureOptions.IncludeTimestamp) != 0) parts.Add(timestamp);
            if ((options & SignatureOptions.IncludeSoapHeaders) != 0) parts.AddRange(HeaderElements(envelope, sec));
            AddHeader(parts, addressing.Action, options, SignatureOptions.IncludeAddressingAction);
            AddHeader(parts, addressing.FaultTo, options, SignatureOptions.IncludeAddressingFaultTo);
            AddHeader(parts, addressing.From, options, SignatureOptions.IncludeAddressingFrom);
            AddHeader(parts, addressing.MessageID, options, SignatureOptions.IncludeAddressingMessageId);
            AddHeader(parts, addressing.RelatesTo, options, SignatureOptions.IncludeAddressingRelatesTo);
            AddHeader(parts, addressing.ReplyTo, options, SignatureOptions.IncludeAddressingReplyTo);

            XmlElement element = envelope.CreateElement("ds", "Signature", WSSecurity.DsigNamespace);
            XmlElement signedInfo = Child(element, "ds", "SignedInfo", WSSecurity.DsigNamespace);
            Child(signedInfo, "ds", "CanonicalizationMethod", WSSecurity.DsigNamespace).SetAttribute("Algorithm", ExcC14N);
            Child(signedInfo, "ds", "SignatureMethod", WSSecurity.DsigNamespace).SetAttribute("Algorithm", HmacSha1);
            foreach (XmlElement part in parts.Distinct())
            {
                string id = GetId(part);
                if (id == null) SetId(part, id = "Id-" + Guid.NewGuid().ToString("D"));
                XmlElement reference = Child(signedInfo, "ds", "Reference", WSSecurity.DsigNamespace);
                reference.SetAttribute("URI", "#" + id);
                Child(Child(reference, "ds", "Transforms", WSSecurity.DsigNamespace), "ds", "Transform", WSSecurity.DsigNamespace).SetAttribute("Algorithm", ExcC14N);
                Child(reference, "ds", "DigestMethod", WSSecurity.DsigNamespace).SetAttribute("Algorithm", Sha1);
                Child(reference, "ds", "DigestValue", WSSecurity.DsigNamespace).InnerText = Convert.ToBase64String(Digest(part));
            }
            byte[] key = ((UsernameToken)signature.SigningToken).DeriveKey("signature");
            using (HMACSHA1 hmac = new HMACSHA1(key))
                Child(element, "ds", "SignatureValue", WSSecurity.DsigNamespace).InnerText = Convert.ToBase64String(hmac.ComputeHash(Canonical(signedInfo)));
            element.AppendChild(KeyInfo(envelope, signature.SigningToken));
            return element;
        }

        static MessageSignature Verify(SoapEnvelope envelope, XmlElement sec, XmlElement timestamp, XmlElement element, Dictionary<string, SecurityToken> tokens)
        {
            UsernameToken token = TokenOf(element["KeyInfo", WSSecurity.DsigNamespace], tokens);
            XmlElement signedInfo = element["SignedInfo", WSSecurity.DsigNamespace];
            XmlElement value = element["SignatureValue", WSSecurity.DsigNamespace];
            if (signedInfo == null || value == null)
                throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
            using (HMACSHA1 hmac = new HMACSHA1(token.DeriveKey("signature")))
                if (Convert.ToBase64String(hmac.ComputeHash(Canonical(signedInfo))) != value.InnerText.Trim())
                    throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);

            List<XmlElement> covered = new List<XmlElement>();
            foreach (XmlElement reference in signedInfo.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Reference"))
            {
                XmlElement part = FindById(envelope, reference.GetAttribute("URI").TrimStart('#'));
                XmlElement digest = reference["DigestValue", WSSecurity.DsigNamespace];
                if (part == null || digest == null || Convert.ToBase64String(Digest(part)) != digest.InnerText.Trim())
                    throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
                covered.Add(part);
            }

            SignatureOptions options = 0;
            AddressingHeaders addressing = envelope.Context.Addressing;
            if (covered.Contains(envelope.Body)) options |= SignatureOptions.IncludeSoapBody;
            if (timestamp != null && covered.Contains(timestamp)) options |= SignatureOptions.IncludeTimestamp;
            if (HeaderElements(envelope, sec).All(covered.Contains)) options |= SignatureOptions.IncludeSoapHeaders;
            options |= Covered(covered, addressing.Action, SignatureOptions.IncludeAddressingAction);
            options |= Covered(covered, addressing.FaultTo, SignatureOptions.IncludeAddressingFaultTo);
            options |= Covered(covered, addressing.From, SignatureOptions.IncludeAddressingFrom);
            options |= Covered(covered, addressing.MessageID, SignatureOptions.IncludeAddressingMessageId);
            options |= Covered(covered, addressing.RelatesTo, SignatureOptions.IncludeAddressingRelatesTo);
            options |= Covered(covered, addressing.ReplyTo, SignatureOptions.IncludeAddressingReplyTo);

            MessageSignature signature = new MessageSignature(token);
            signature.SignatureOptions = options;
            return signature;
        }

        static void AddHeader(List<XmlElement> parts, AddressingHeader header, SignatureOptions options, SignatureOptions option)
        {
            if (header != null && (options & option) != 0) parts.Add(header.TargetElement);
        }

        static SignatureOptions Covered(List<XmlElement> covered, AddressingHeader header, SignatureOptions option)
        {
            return header != null && covered.Contains(header.TargetElement) ? option : 0;
        }

        static IEnumerable<XmlElement> HeaderElements(SoapEnvelope envelope, XmlElement sec)
        {
            return envelope.Header.ChildNodes.OfType<XmlElement>().Where(e => e != sec).ToList();
        }

        static void Encrypt(SoapEnvelope envelope, XmlElement target, byte[] key, string id)
        {
            byte[] cipher;
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                byte[] plain = Canonical(target);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    cipher = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
            }
            XmlElement data = envelope.CreateElement("xenc", "EncryptedData", WSSecurity.XencNamespace);
            data.SetAttribute("Id", id);
            data.SetAttribute("Type", WSSecurity.XencNamespace + "Element");
            Child(data, "xenc", "EncryptionMethod", WSSecurity.XencNamespace).SetAttribute("Algorithm", Aes256);
            Child(Child(data, "xenc", "CipherData", WSSecurity.XencNamespace), "xenc", "CipherValue", WSSecurity.XencNamespace).InnerText = Convert.ToBase64String(cipher);
            target.ParentNode.ReplaceChild(data, target);
        }

        static void Decrypt(SoapEnvelope envelope, string id, byte[] key)
        {
            XmlElement data = FindById(envelope, id);
            XmlElement value = data == null ? null : data.SelectSingleNode("*[local-name()='CipherData']/*[local-name()='CipherValue']") as XmlElement;
            if (value == null || data.LocalName != "EncryptedData")
                throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
            try
            {
                byte[] cipher = Convert.FromBase64String(value.InnerText);
                XmlDocument plain = new XmlDocument { PreserveWhitespace = true };
                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    aes.IV = cipher.Take(16).ToArray();
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                        plain.LoadXml(Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 16, cipher.Length - 16)));
                }
                data.ParentNode.ReplaceChild(envelope.ImportNode(plain.DocumentElement, true), data);
            }
            catch (Exception e) when (e is CryptographicException || e is XmlException || e is FormatException || e is ArgumentException)
            {
                throw new SecurityFault(SecurityFault.FailedCheckMessage, SecurityFault.FailedCheckCode);
            }
        }

        static XmlElement KeyInfo(XmlDocument document, SecurityToken token)
        {
            XmlElement keyInfo = document.CreateElement("ds", "KeyInfo", WSSecurity.DsigNamespace);
            XmlElement reference = Child(Child(keyInfo, "wsse", "SecurityTokenReference", WSSecurity.SecextNamespace), "wsse", "Reference", WSSecurity.SecextNamespace);
            reference.SetAttribute("URI", "#" + token.Id);
            return keyInfo;
        }

        static UsernameToken TokenOf(XmlElement keyInfo, Dictionary<string, SecurityToken> tokens)
        {
            XmlElement reference = keyInfo == null ? null : keyInfo.SelectSingleNode("*[local-name()='SecurityTokenReference']/*[local-name()='Reference']") as XmlElement;
            SecurityToken token;
            if (reference == null || !tokens.TryGetValue(reference.GetAttribute("URI").TrimStart('#'), out token))
                throw new SecurityFault(SecurityFault.InvalidSecurityTokenMessage, SecurityFault.InvalidSecurityTokenCode);
            return (UsernameToken)token;
        }

        static string GetId(XmlElement element)
        {
            string id = element.GetAttribute("Id", WSSecurity.UtilityNamespace);
            if (id.Length == 0) id = element.GetAttribute("Id");
            return id.Length == 0 ? null : id;
        }

        static void SetId(XmlElement element, string id)
        {
            XmlAttribute attribute = element.OwnerDocument.CreateAttribute("wsu", "Id", WSSecurity.UtilityNamespace);
            attribute.Value = id;
            element.Attributes.Append(attribute);
        }

        static XmlElement FindById(XmlDocument document, string id)
        {
            foreach (XmlElement element in document.GetElementsByTagName("*"))
                if (GetId(element) == id) return element;
            return null;
        }

        static byte[] Digest(XmlElement element)
        {
            using (SHA1 sha = SHA1.Create()) return sha.ComputeHash(Canonical(element));
        }

        /// <summary>
        /// The element in exclusive canonical form, written on its own (with the namespace
        /// declarations its names need), so the sender and the receiver compute the same bytes.
        /// </summary>
        static byte[] Canonical(XmlElement element)
        {
            XmlDocument alone = new XmlDocument { PreserveWhitespace = true };
            alone.LoadXml(Encoding.UTF8.GetString(SoapXml.Serialize(element)));
            XmlDsigExcC14NTransform transform = new XmlDsigExcC14NTransform();
            transform.LoadInput(alone);
            using (Stream output = (Stream)transform.GetOutput(typeof(Stream)))
            using (MemoryStream bytes = new MemoryStream())
            {
                output.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        static XmlElement Child(XmlElement parent, string prefix, string localName, string ns)
        {
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, localName, ns));
        }
    }
}
