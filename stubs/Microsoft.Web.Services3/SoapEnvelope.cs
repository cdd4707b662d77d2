// Stand-in for WSE 3.0's Microsoft.Web.Services3.SoapEnvelope: a SOAP 1.1 or 1.2 envelope as an
// XmlDocument, with its Header and Body and the SoapContext of the operation it belongs to.
using System.Xml;

namespace Microsoft.Web.Services3
{
    public class SoapEnvelope : XmlDocument
    {
        public const string Soap11Namespace = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Soap12Namespace = "http://www.w3.org/2003/05/soap-envelope";

        SoapContext _context;

        public SoapEnvelope()
            : this(new OperationState())
        {
        }

        /// <summary>
        /// An envelope of the operation that the given state belongs to: a request and its reply
        /// share one OperationState.
        /// </summary>
        public SoapEnvelope(OperationState operationState)
        {
            PreserveWhitespace = true;
            _context = new SoapContext(this, operationState);
        }

        public SoapContext Context { get { return _context; } }

        /// <summary>
        /// The SOAP namespace of the document element (SOAP 1.1 when there is none yet).
        /// </summary>
        internal string EnvelopeNamespace
        {
            get { return DocumentElement == null ? Soap11Namespace : DocumentElement.NamespaceURI; }
        }

        public XmlElement Header { get { return Child("Header"); } }

        public XmlElement Body { get { return Child("Body"); } }

        /// <summary>
        /// The Header element, created before the Body if the envelope has none.
        /// </summary>
        public XmlElement CreateHeader()
        {
            XmlElement header = Header;
            if (header != null) return header;
            header = CreateElement(DocumentElement.Prefix, "Header", EnvelopeNamespace);
            DocumentElement.InsertBefore(header, Body);
            return header;
        }

        XmlElement Child(string localName)
        {
            if (DocumentElement == null) return null;
            foreach (XmlNode node in DocumentElement.ChildNodes)
                if (node is XmlElement && node.LocalName == localName && node.NamespaceURI == EnvelopeNamespace)
                    return (XmlElement)node;
            return null;
        }
    }
}
