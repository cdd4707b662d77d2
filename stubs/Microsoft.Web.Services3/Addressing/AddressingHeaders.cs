// Stand-in for WSE 3.0's WS-Addressing view of a message (Microsoft.Web.Services3.Addressing): the
// addressing headers an envelope carries, each with the header element it stands in.
using System.Xml;

namespace Microsoft.Web.Services3.Addressing
{
    public class AddressingHeaders
    {
        public const string Namespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing";

        readonly SoapEnvelope _envelope;

        internal AddressingHeaders(SoapEnvelope envelope)
        {
            _envelope = envelope;
        }

        public AddressingHeader Action { get { return Find("Action"); } }
        public AddressingHeader FaultTo { get { return Find("FaultTo"); } }
        public AddressingHeader From { get { return Find("From"); } }
        public AddressingHeader MessageID { get { return Find("MessageID"); } }
        public AddressingHeader RelatesTo { get { return Find("RelatesTo"); } }
        public AddressingHeader ReplyTo { get { return Find("ReplyTo"); } }

        /// <summary>
        /// The header of that name, or null when the envelope carries none.
        /// </summary>
        AddressingHeader Find(string localName)
        {
            XmlElement header = _envelope.Header;
            if (header == null) return null;
            foreach (XmlNode node in header.ChildNodes)
                if (node is XmlElement && node.LocalName == localName && node.NamespaceURI == Namespace)
                    return new AddressingHeader((XmlElement)node);
            return null;
        }

        /// <summary>
        /// Sets the text of the header of that name, adding it to the envelope's Header if missing.
        /// </summary>
        internal void SetValue(string localName, string value)
        {
            AddressingHeader existing = Find(localName);
            XmlElement element = existing != null ? existing.TargetElement
                : (XmlElement)_envelope.CreateHeader().AppendChild(_envelope.CreateElement("wsa", localName, Namespace));
            element.InnerText = value;
        }
    }

    public class AddressingHeader
    {
        internal AddressingHeader(XmlElement targetElement)
        {
            TargetElement = targetElement;
        }

        /// <summary>
        /// The header element in the envelope.
        /// </summary>
        public XmlElement TargetElement { get; private set; }
    }
}
