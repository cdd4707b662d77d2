/*
 * Builds Authorize.Net CIM XML requests, posts them and returns the parsed XML reply. Each public
 * operation starts with CreateRequestDocument, which adds the root element and the merchant
 * credentials. It then appends its own elements through AddElement, in the order they should
 * appear. It ends with PostCIMRequest, which serializes the document, uploads it to the endpoint
 * chosen at construction and loads the response. Credentials, endpoint and the test flag are fixed
 * when the object is built, and LastRequestDocument is replaced by each post. ResponseIsSuccess
 * and GetNamespaceManager read replies, whose elements are in the CIM namespace and so must be
 * queried through a prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using Caltanex.Text;
using Caltanex;

namespace Evolution.PaymentServices
{
    public class AuthorizeNetCIMHelper
    {
        /// <summary>
        /// Every element the helper creates is put in this namespace, and GetNamespaceManager binds
        /// it to DefaultNamespacePrefix when replies are read.
        /// </summary>
        public const string CIM_xmlns = "AnetApi/xml/v1/schema/AnetApiSchema.xsd";
        /// <summary>
        /// GetNamespaceManager maps this prefix to CIM_xmlns. XPath has no default namespace, so
        /// queries on a reply must spell names as "d:messages/d:resultCode".
        /// </summary>
        public const string DefaultNamespacePrefix = "d";

        public const string CIMSubmit_URL_Dev = "https://apitest.authorize.net/xml/v1/request.api";
        public const string CIMSubmit_URL_Live = "https://api.authorize.net/xml/v1/request.api";
        /// <summary>
        /// Fixed key for the MACTripleDES in Hash, made from the GUID's 16 bytes. Because the key
        /// never changes, the same member always yields the same merchantCustomerId across runs and
        /// instances.
        /// </summary>
        private static readonly byte[] HashKey = new Guid("836679E0-9A77-4F38-863C-57929793F99A").ToByteArray();

        private XmlDocument _lastRequestDocument;

        /// <summary>
        /// Holds the most recent request passed to PostCIMRequest. It is set before the upload, so
        /// it is still available when the post throws, and it is null until the first request.
        /// </summary>
        public XmlDocument LastRequestDocument
        {
            get { return _lastRequestDocument; }
            private set { _lastRequestDocument = value; }
        }

        /// <summary>
        /// LoginId and TransactionKey go into merchantAuthentication as name and transactionKey on
        /// every request that CreateRequestDocument builds.
        /// </summary>
        private readonly string LoginId;
        private readonly string TransactionKey;
        private readonly string SubmitUrl;
        /// <summary>
        /// Read only by ExecutePayment, CaptureAuthorization, RefundTransaction and
        /// VoidTransaction; profile requests are the same in either mode.
        /// </summary>
        private readonly bool TestMode;

        /// <summary>
        /// loginId and transactionKey are trimmed here, so passing null throws
        /// NullReferenceException. useDeveloperServer picks the endpoint, while testMode only adds
        /// x_test_request to transaction requests. serverUrl, when given, is a server (scheme://host:port)
        /// that takes the requests in place of Authorize.Net's.
        /// </summary>
        public AuthorizeNetCIMHelper(string loginId, string transactionKey, bool useDeveloperServer, bool testMode, string serverUrl = null)
        {
            this.LoginId = loginId.Trim();
            this.TransactionKey = transactionKey.Trim();
            this.SubmitUrl = PaymentService.OnServer(serverUrl, useDeveloperServer ? CIMSubmit_URL_Dev : CIMSubmit_URL_Live);
            this.TestMode = testMode;
        }

        /// <summary>
        /// Posts a new customer profile. merchantCustomerId is the keyed hash of memberID rather
        /// than the GUID itself, so one member always maps to one value. Description and email are
        /// added only when they are not empty.
        /// </summary>
        public XmlDocument CreateCustomerProfile(Guid memberID, string description, string primaryEmail)
        {
            XmlDocument doc = CreateRequestDocument("createCustomerProfileRequest");
            XmlNode profile = AddElement(doc.DocumentElement, "profile", CIM_xmlns);
            AddElement(profile, "merchantCustomerId", CIM_xmlns).InnerText = Hash(memberID);
            if (!Validation.Empty(description))
            {
                AddElement(profile, "description", CIM_xmlns).InnerText = description;
            }

            if (!Validation.Empty(primaryEmail))
            {
                AddElement(profile, "email", CIM_xmlns).InnerText = primaryEmail;
            }

            return PostCIMRequest(doc);
        }

        public XmlDocument DeleteCustomerProfile(string customerProfileID)
        {
            XmlDocument doc = CreateRequestDocument("deleteCustomerProfileRequest");
            AddElement(doc.DocumentElement, "customerProfileId", CIM_xmlns).InnerText = customerProfileID;
            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Picks the validationMode text sent with a new payment profile: None becomes "none",
        /// TestMode "testMode" and LiveMode "liveMode". None also keeps the card code out of the
        /// request.
        /// </summary>
        public enum NewProfileValidationMode
        {
            None,
            TestMode,
            LiveMode
        }

        /// <summary>
        /// Adds a credit card payment profile under an existing customer profile. First and last
        /// name come from Parse.Name on contactName, and the address pieces come from Parse.Address
        /// on billingAddress. Each piece passes through Truncate with its own limit: 50 for the
        /// name fields and company, 60 for address and country, 40 for city and state, and 20 for
        /// zip.
        /// </summary>
        public XmlDocument CreatePaymentProfile(string customerProfileId, string primaryEmail, bool isIndividual, string contactName, string companyName,
            string billingAddress, string cardNumber, DateTime expirationDate, string ccv, NewProfileValidationMode validationMode)
        {

            XmlDocument doc = CreateRequestDocument("createCustomerPaymentProfileRequest");
            AddElement(doc.DocumentElement, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            XmlNode paymentProfile = AddElement(doc.DocumentElement, "paymentProfile", CIM_xmlns);

            AddElement(paymentProfile, "customerType", CIM_xmlns).InnerText = isIndividual ? "individual" : "business";

            // billTo information is from the billing address
            XmlNode billTo = AddElement(paymentProfile, "billTo", CIM_xmlns);

            AddElement(billTo, "firstName", CIM_xmlns).InnerText = Parse.Name(contactName, NameParts.First).Truncate(50);
            AddElement(billTo, "lastName", CIM_xmlns).InnerText = Parse.Name(contactName, NameParts.Last).Truncate(50);

            if (!Validation.Empty(companyName))
                AddElement(billTo, "company", CIM_xmlns).InnerText = companyName.Truncate(50);

            string address1 = Parse.Address(billingAddress, AddressParts.Address);
            string address2 = Parse.Address(billingAddress, AddressParts.Address2);
            // Builds the address line. With both parts present, "12 Main St" and "Apt 4" become
            // "12 Main St, Apt 4". An empty second part leaves the first alone, even when the
            // first is empty too, and a lone second part is used by itself. Truncate(60) is
            // applied after joining.
            if (!Validation.Empty(address2) && !Validation.Empty(address1))
            {
                AddElement(billTo, "address", CIM_xmlns).InnerText = string.Format("{0}, {1}", address1, address2).Truncate(60);
            }
            else if (Validation.Empty(address2))
            {
                AddElement(billTo, "address", CIM_xmlns).InnerText = address1.Truncate(60);
            }
            else
            {
                AddElement(billTo, "address", CIM_xmlns).InnerText = address2.Truncate(60);
            }

            AddElement(billTo, "city", CIM_xmlns).InnerText = Parse.Address(billingAddress, AddressParts.City).Truncate(40);
            AddElement(billTo, "state", CIM_xmlns).InnerText = Parse.Address(billingAddress, AddressParts.State).Truncate(40);
            AddElement(billTo, "zip", CIM_xmlns).InnerText = Parse.Address(billingAddress, AddressParts.Zip).Truncate(20);
            AddElement(billTo, "country", CIM_xmlns).InnerText = Parse.Address(billingAddress, AddressParts.Country).Truncate(60);

            // creditCard information
            XmlNode creditCard = AddElement(AddElement(paymentProfile, "payment", CIM_xmlns), "creditCard", CIM_xmlns);
            AddElement(creditCard, "cardNumber", CIM_xmlns).InnerText = cardNumber;
            // The expiration is sent as a four-digit year, a dash and a two-digit month; the day
            // and time in expirationDate are dropped.
            AddElement(creditCard, "expirationDate", CIM_xmlns).InnerText = expirationDate.ToString("yyyy-MM");
            // The card code is sent only when one is given and a validation mode other than None
            // is asked for.
            if (!Validation.Empty(ccv) && validationMode != NewProfileValidationMode.None)
                AddElement(creditCard, "cardCode", CIM_xmlns).InnerText = ccv;

            // validationMode is appended to the root after paymentProfile, so it is the last
            // element of the request.
            XmlNode validationModeNode = AddElement(doc.DocumentElement, "validationMode", CIM_xmlns);
            validationModeNode.InnerText = ((validationMode == NewProfileValidationMode.None) ? "none" : ((validationMode == NewProfileValidationMode.TestMode) ? "testMode" : "liveMode"));

            return PostCIMRequest(doc);
        }

        public XmlDocument DeletePaymentProfile(string customerProfileId, string paymentProfileId)
        {
            XmlDocument doc = CreateRequestDocument("deleteCustomerPaymentProfileRequest");
            AddElement(doc.DocumentElement, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(doc.DocumentElement, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            return PostCIMRequest(doc);
        }

        public XmlDocument GetCustomerProfileIDs()
        {
            XmlDocument doc = CreateRequestDocument("getCustomerProfileIdsRequest");
            return PostCIMRequest(doc);
        }

        public XmlDocument GetCustomerProfile(string customerProfileID)
        {
            XmlDocument doc = CreateRequestDocument("getCustomerProfileRequest");
            AddElement(doc.DocumentElement, "customerProfileId", CIM_xmlns).InnerText = customerProfileID;
            return PostCIMRequest(doc);
        }

        public XmlDocument GetPaymentProfile(string customerProfileId, string paymentProfileId)
        {
            XmlDocument doc = CreateRequestDocument("getCustomerPaymentProfileRequest");
            AddElement(doc.DocumentElement, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(doc.DocumentElement, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Charges a stored payment profile. authorizeOnly chooses the profileTransAuthOnly
        /// element, otherwise profileTransAuthCapture is used. The amount is written with four
        /// decimals, so 12.5 becomes "12.5000".
        /// </summary>
        public XmlDocument ExecutePayment(string customerProfileId, string paymentProfileId, decimal amount, string identifier, string ccv, bool authorizeOnly)
        {
            XmlDocument doc = CreateRequestDocument("createCustomerProfileTransactionRequest");
            XmlNode transaction = AddElement(doc.DocumentElement, "transaction", CIM_xmlns);
            XmlNode trxType = authorizeOnly ? AddElement(transaction, "profileTransAuthOnly", CIM_xmlns) : AddElement(transaction, "profileTransAuthCapture", CIM_xmlns);

            // Try and provide a unique id that is less than 20 characters.
            AddElement(trxType, "amount", CIM_xmlns).InnerText = amount.ToString("F4");
            AddElement(trxType, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(trxType, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            // A given identifier goes into order/invoiceNumber after Truncate(20). Without one,
            // the order element is left out entirely.
            if (!Validation.Empty(identifier))
            {
                AddElement(AddElement(trxType, "order", CIM_xmlns),
                    "invoiceNumber", CIM_xmlns).InnerText = identifier.Truncate(20);
            }

            // Here the card code is sent whenever it is present, unlike CreatePaymentProfile,
            // where it also depends on the validation mode.
            if (!Validation.Empty(ccv))
            {
                AddElement(trxType, "cardCode", CIM_xmlns).InnerText = ccv;
            }

            // In test mode an extraOptions element is added to the root after transaction. It
            // holds "x_test_request=true" as a CDATA section, so the text goes out unescaped.
            if (TestMode)
            {
                XmlNode extraNode = AddElement(doc.DocumentElement, "extraOptions", CIM_xmlns);
                extraNode.AppendChild(extraNode.OwnerDocument.CreateCDataSection("x_test_request=true"));
            }

            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Captures a prior authorization named by its transaction id. When amount is null the
        /// amount element is omitted; otherwise it is written with four decimals.
        /// </summary>
        public XmlDocument CaptureAuthorization(string customerProfileId, string paymentProfileId, string originalTrxIdentifier, decimal? amount)
        {
            XmlDocument doc = CreateRequestDocument("createCustomerProfileTransactionRequest");
            XmlNode transaction = AddElement(doc.DocumentElement, "transaction", CIM_xmlns);
            XmlNode trxType = AddElement(transaction, "profileTransPriorAuthCapture", CIM_xmlns);

            if (amount.HasValue)
            {
                AddElement(trxType, "amount", CIM_xmlns).InnerText = amount.Value.ToString("F4");
            }

            AddElement(trxType, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(trxType, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            AddElement(trxType, "transId", CIM_xmlns).InnerText = originalTrxIdentifier;

            if (TestMode)
            {
                XmlNode extraNode = AddElement(doc.DocumentElement, "extraOptions", CIM_xmlns);
                extraNode.AppendChild(extraNode.OwnerDocument.CreateCDataSection("x_test_request=true"));
            }

            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Refunds against originalTrxIdentifier. Unlike a capture, the amount is required and is
        /// always sent with four decimals.
        /// </summary>
        public XmlDocument RefundTransaction(string customerProfileId, string paymentProfileId, string originalTrxIdentifier, decimal amount)
        {
            XmlDocument doc = CreateRequestDocument("createCustomerProfileTransactionRequest");
            XmlNode transaction = AddElement(doc.DocumentElement, "transaction", CIM_xmlns);
            XmlNode trxType = AddElement(transaction, "profileTransRefund", CIM_xmlns);

            AddElement(trxType, "amount", CIM_xmlns).InnerText = amount.ToString("F4");
            AddElement(trxType, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(trxType, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            AddElement(trxType, "transId", CIM_xmlns).InnerText = originalTrxIdentifier;

            if (TestMode)
            {
                XmlNode extraNode = AddElement(doc.DocumentElement, "extraOptions", CIM_xmlns);
                extraNode.AppendChild(extraNode.OwnerDocument.CreateCDataSection("x_test_request=true"));
            }

            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Voids originalTrxIdentifier; this request carries no amount element.
        /// </summary>
        public XmlDocument VoidTransaction(string customerProfileId, string paymentProfileId, string originalTrxIdentifier)
        {
            XmlDocument doc = CreateRequestDocument("createCustomerProfileTransactionRequest");
            XmlNode transaction = AddElement(doc.DocumentElement, "transaction", CIM_xmlns);
            XmlNode trxType = AddElement(transaction, "profileTransVoid", CIM_xmlns);

            AddElement(trxType, "customerProfileId", CIM_xmlns).InnerText = customerProfileId;
            AddElement(trxType, "customerPaymentProfileId", CIM_xmlns).InnerText = paymentProfileId;
            AddElement(trxType, "transId", CIM_xmlns).InnerText = originalTrxIdentifier;

            if (TestMode)
            {
                XmlNode extraNode = AddElement(doc.DocumentElement, "extraOptions", CIM_xmlns);
                extraNode.AppendChild(extraNode.OwnerDocument.CreateCDataSection("x_test_request=true"));
            }

            return PostCIMRequest(doc);
        }

        /// <summary>
        /// Sends doc and returns the parsed reply. A failed upload or a reply that is not XML
        /// throws to the caller, and nothing is retried.
        /// </summary>
        private XmlDocument PostCIMRequest(XmlDocument doc)
        {
            this.LastRequestDocument = doc;
            byte[] response;

            // Write the XML to memory for sending.
            using (WebClient client = new WebClient())
            using (MemoryStream stream = new MemoryStream())
            {
                client.Headers.Add("Content-Type", "text/xml");
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = false;
                settings.Encoding = System.Text.Encoding.UTF8;
                // The writer is closed before stream.ToArray so that its buffered output is
                // flushed into the stream; reading earlier could send a cut-off document.
                XmlWriter writer = XmlWriter.Create(stream, settings);
                doc.WriteTo(writer);
                writer.Close();
                // WebClient.UploadData sends the bytes with POST and blocks until the whole reply
                // body has arrived.
                response = client.UploadData(this.SubmitUrl, stream.ToArray());
            }

            // Read the XML response into an XML document and return it
            XmlDocument result = new XmlDocument();
            using (MemoryStream stream = new MemoryStream(response))
            {
                // Load throws XmlException when the reply body is not well-formed XML.
                result.Load(stream);
            }

            return result;
        }

        /// <summary>
        /// Every request starts with the named root in CIM_xmlns and merchantAuthentication as its
        /// first child. Callers append after that, and each AddElement call adds its element after
        /// the existing children, so the order of the calls sets the element order in the request.
        /// </summary>
        private XmlDocument CreateRequestDocument(string rootElementName)
        {
            XmlDocument result = new XmlDocument();
            AddElement(result, rootElementName, CIM_xmlns);
            XmlNode authentication = AddElement(result.DocumentElement, "merchantAuthentication", CIM_xmlns);
            AddElement(authentication, "name", CIM_xmlns).InnerText = this.LoginId;
            AddElement(authentication, "transactionKey", CIM_xmlns).InnerText = this.TransactionKey;
            return result;
        }

        /// <summary>
        /// Creates the document element. When Validation.Null flags doc or Validation.Empty flags
        /// the name, it returns null, and an empty namespace gives an element without one.
        /// XmlDocument allows only one root element, so a second call on the same document throws
        /// InvalidOperationException.
        /// </summary>
        private static XmlNode AddElement(XmlDocument doc, string elementName, string documentNamespace)
        {
            if (Validation.Null(doc) || Validation.Empty(elementName)) return null;
            return doc.AppendChild(Validation.Empty(documentNamespace) ?
                doc.CreateElement(elementName) : doc.CreateElement(elementName, documentNamespace));
        }

        /// <summary>
        /// Appends a new last child made by the parent's owner document and returns it, which lets
        /// calls nest, as in AddElement(AddElement(p, "payment", ns), "creditCard", ns). It returns
        /// null when Validation.Null flags the parent or Validation.Empty flags the name.
        /// </summary>
        private static XmlNode AddElement(XmlNode parentNode, string elementName, string documentNamespace)
        {
            if (Validation.Null(parentNode) || Validation.Empty(elementName))
                return null;
            return parentNode.AppendChild(Validation.Empty(documentNamespace) ?
                parentNode.OwnerDocument.CreateElement(elementName) : parentNode.OwnerDocument.CreateElement(elementName, documentNamespace));
        }

        private static string Hash(Guid id)
        {
            using (MACTripleDES mac3des = new MACTripleDES(HashKey))
            {
                // MACTripleDES gives an 8-byte MAC of the GUID bytes, which becomes 16 hex digits.
                // Convert.ToInt64 with base 16 reads those digits as a two's-complement value, so
                // a MAC whose top bit is set turns into a negative number. Any "-" in the base 36
                // text is then replaced by "0".
                return Base36.NumberToBase36(Convert.ToInt64(BitConverter.ToString(mac3des.ComputeHash(id.ToByteArray())).Replace("-", ""), 16)).Replace("-", "0");
            }
        }

        /// <summary>
        /// Checks a CIM reply. Errors are collected only when messages/resultCode is not "OK",
        /// compared ignoring case. In that case each messages/message becomes "text (code: X)",
        /// built from its text and code children. The method returns true exactly when no error
        /// strings were collected.
        /// </summary>
        public static bool ResponseIsSuccess(XmlDocument doc, out IEnumerable<string> errors)
        {
            List<string> errorList = new List<string>();
            if (doc != null && doc.DocumentElement != null)
            {
                XmlNamespaceManager nsMgr = GetNamespaceManager(doc);

                // Make sure that the root namespace is associated with the appropriate Authorize.Net URI.
                // Next, grab the 'messages/resultCode' and ensure it has a value of 'OK'.
                XmlNode resultCode = doc.DocumentElement
                    .SelectSingleNode(string.Format("{0}:messages/{0}:resultCode", DefaultNamespacePrefix), nsMgr);

                if (!string.Equals(resultCode.InnerText, "OK", StringComparison.OrdinalIgnoreCase))
                {
                    // All 'message' nodes are error messages; Add these messages to the error list
                    XmlNodeList messages = doc.DocumentElement
                        .SelectNodes(string.Format("{0}:messages/{0}:message", DefaultNamespacePrefix), nsMgr);
                    foreach (XmlNode node in messages)
                    {
                        errorList.Add(string.Format("{0} (code: {1})",
                            node.SelectSingleNode(string.Format("{0}:text", DefaultNamespacePrefix), nsMgr).InnerText,
                            node.SelectSingleNode(string.Format("{0}:code", DefaultNamespacePrefix), nsMgr).InnerText));
                    }
                }
            }

            errors = errorList;

            // Return true if there aren't any error messages
            return errorList.Count == 0;
        }

        /// <summary>
        /// Binds "d" to CIM_xmlns over doc's name table. Reply elements sit in that namespace, and
        /// an unprefixed XPath name matches only elements with no namespace, so every query must
        /// use the prefix.
        /// </summary>
        public static XmlNamespaceManager GetNamespaceManager(XmlDocument doc)
        {
            XmlNamespaceManager result = new XmlNamespaceManager(doc.NameTable);
            result.AddNamespace(DefaultNamespacePrefix, CIM_xmlns);
            return result;
        }
    }
}
