/*
 * Serves as the base for payment results: it keeps the raw reply text, formats a short summary,
 * and turns a PropertyBag into a flat XML string and back. SerializePropertyBag writes one
 * responseProperty element per entry under a paymentResponse root. DeserializePropertyBag reads
 * those elements back into a new bag, so the two must agree on element names, on the key attribute
 * and on the HTML encoding of values.
 */
namespace Evolution.PaymentServices
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Xml;
    using Caltanex;
    using Caltanex.Text;

    public abstract class PaymentResponse : Evolution.API.IPaymentResponse
    {
        public abstract bool IsSuccess { get; }
        public abstract string ReasonCode { get; }
        public abstract string ReasonText { get; }
        public abstract string ApprovalCode { get; }
        public abstract string TransactionId { get; }
        public abstract string TrxIdentifierNo { get; set; }
        public abstract PropertyBag ResponseProperties { get; }
        public abstract string SerializeResponseProperties();
        public abstract void DeserializeResponseProperties(string data);

        protected PaymentResponse()
            : base()
        {
        }

        private string _responseString;
        /// <summary>
        /// The raw response received from the back-end secure server.
        /// </summary>
        public virtual string ResponseString
        {
            get { return _responseString; }
            set { _responseString = value; }
        }

        /// <summary>
        /// Primary response data for user display.
        /// </summary>
        public virtual string ResponseSummary()
        {
            // Produces three lines, each ending in a newline, such as "Description: Approved
            // [code: 1]", "Authorization Code: A1B2" and "Transaction Id: 123". Null parts print
            // as empty text, because string concatenation treats null as empty.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Description: " + ReasonText + " [code: " + ReasonCode + "]");
            sb.AppendLine("Authorization Code: " + ApprovalCode);
            sb.AppendLine("Transaction Id: " + TransactionId);
            return sb.ToString();
        }

        /// <summary>
        /// Empty input gives an empty bag. Any parse error is caught and written to Debug output,
        /// and the bag comes back holding whatever entries were read before the error, so malformed
        /// data never throws here.
        /// </summary>
        public static PropertyBag DeserializePropertyBag(string data)
        {
            if (Validation.Empty(data))
                return new PropertyBag();
            PropertyBag bag = new PropertyBag();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(XmlReader.Create(new StringReader(data)));
                // "//responseProperty" matches at any depth, so the root name and its
                // paymentServiceType attribute are never checked.
                XmlNodeList list = doc.DocumentElement.SelectNodes("//responseProperty");
                foreach (XmlNode node in list)
                {
                    // Elements with a missing or empty key attribute are skipped.
                    string key = XMLEx.NodeAttribute(node, "key") ?? string.Empty;
                    if (!string.IsNullOrEmpty(key))
                        bag.SetProperty(key, HttpUtility.HtmlDecode(XMLEx.GetNodeInnerText(node, string.Empty)));
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

            return bag;
        }

        /// <summary>
        /// A null or empty bag gives an empty string, which DeserializePropertyBag turns back into
        /// an empty bag.
        /// </summary>
        public static string SerializePropertyBag(string paymentServiceType, PropertyBag properties)
        {
            if (properties == null || properties.Count == 0)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            // With no indentation and no newline characters, the whole payload comes out as one
            // line of text.
            settings.Indent = false;
            settings.NewLineHandling = NewLineHandling.None;
            settings.NewLineChars = string.Empty;
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                // WriteStartDocument adds an XML declaration, and because the writer targets a
                // StringBuilder, that declaration names utf-16 as the encoding.
                writer.WriteStartDocument();
                writer.WriteStartElement("paymentResponse");
                writer.WriteAttributeString("paymentServiceType", paymentServiceType);
                foreach (KeyValuePair<string, string> oPair in properties.Properties)
                {
                    writer.WriteStartElement("responseProperty");
                    writer.WriteAttributeString("key", oPair.Key);
                    // Values are HTML-encoded before the XmlWriter applies its own escaping, so
                    // "&" is stored as "&amp;amp;". DeserializePropertyBag depends on this double
                    // encoding to get the value back.
                    writer.WriteValue(HttpUtility.HtmlEncode(oPair.Value ?? string.Empty));
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.Close();
            }

            return sb.ToString();
        }
    }
}
