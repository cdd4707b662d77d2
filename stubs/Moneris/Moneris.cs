// Stand-in for the Moneris eSELECTplus .NET API, Canadian gateway (namespace Moneris): each
// transaction is posted as XML
//   <request><store_id/><api_token/><purchase><order_id/>...<cust_info/></purchase></request>
// to https://HOST/gateway2/servlet/MpgRequest (HOST may carry a port; any port but 443 is spoken
// to in plain HTTP), and the reply <response><receipt><ReceiptId/><ResponseCode/>...</receipt>
// </response> is read into a Receipt. A reply that does not come (or is not XML) gives the
// "Global Error Receipt" with the failure as its message.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Moneris
{
    /// <summary>Billing, shipping and e-mail details sent in cust_info.</summary>
    public class CustInfo
    {
        private readonly List<XElement> _elements = new List<XElement>();

        public void SetBilling(string first_name, string last_name, string company_name, string address, string city,
            string province, string postal_code, string country, string phone_number, string fax, string tax1, string tax2,
            string tax3, string shipping_cost)
        {
            _elements.Add(new XElement("billing",
                new XElement("first_name", first_name), new XElement("last_name", last_name),
                new XElement("company_name", company_name), new XElement("address", address), new XElement("city", city),
                new XElement("province", province), new XElement("postal_code", postal_code), new XElement("country", country),
                new XElement("phone_number", phone_number), new XElement("fax", fax), new XElement("tax1", tax1),
                new XElement("tax2", tax2), new XElement("tax3", tax3), new XElement("shipping_cost", shipping_cost)));
        }

        public void SetEmail(string email)
        {
            _elements.Add(new XElement("email", email));
        }

        /// <summary>The shipping address, one element per entry (first_name, address, city, ...).</summary>
        public void SetShipping(Hashtable shipping)
        {
            XElement element = new XElement("shipping");
            foreach (DictionaryEntry entry in shipping)
                element.Add(new XElement(entry.Key.ToString(), entry.Value));
            _elements.Add(element);
        }

        internal XElement ToXml(string instructions)
        {
            XElement element = new XElement("cust_info", _elements);
            if (!string.IsNullOrEmpty(instructions))
                element.Add(new XElement("instructions", instructions));
            return element;
        }
    }

    /// <summary>One request: its element name and its fields in order.</summary>
    public abstract class Transaction
    {
        private readonly string _type;
        private readonly string[] _fields;
        private CustInfo _custInfo;
        private string _instructions;

        protected Transaction(string type, params string[] namesAndValues)
        {
            _type = type;
            _fields = namesAndValues;
        }

        public void SetCustInfo(CustInfo custInfo)
        {
            _custInfo = custInfo;
        }

        public void SetInstructions(string instructions)
        {
            _instructions = instructions;
        }

        internal XElement ToXml()
        {
            XElement element = new XElement(_type);
            for (int i = 0; i < _fields.Length; i += 2)
                element.Add(new XElement(_fields[i], _fields[i + 1] ?? string.Empty));
            if (_custInfo != null || !string.IsNullOrEmpty(_instructions))
                element.Add((_custInfo ?? new CustInfo()).ToXml(_instructions));
            return element;
        }
    }

    public class Purchase : Transaction
    {
        public Purchase(string order_id, string amount, string pan, string expdate, string crypt)
            : base("purchase", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt) { }
    }

    public class PreAuth : Transaction
    {
        public PreAuth(string order_id, string amount, string pan, string expdate, string crypt)
            : base("preauth", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt) { }
    }

    public class Completion : Transaction
    {
        public Completion(string order_id, string comp_amount, string txn_number, string crypt)
            : base("completion", "order_id", order_id, "comp_amount", comp_amount, "txn_number", txn_number, "crypt_type", crypt) { }
    }

    public class PurchaseCorrection : Transaction
    {
        public PurchaseCorrection(string order_id, string txn_number, string crypt)
            : base("purchasecorrection", "order_id", order_id, "txn_number", txn_number, "crypt_type", crypt) { }
    }

    public class Refund : Transaction
    {
        public Refund(string order_id, string amount, string txn_number, string crypt)
            : base("refund", "order_id", order_id, "amount", amount, "txn_number", txn_number, "crypt_type", crypt) { }
    }

    public class IndependentRefund : Transaction
    {
        public IndependentRefund(string order_id, string amount, string pan, string expdate, string crypt)
            : base("ind_refund", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt) { }
    }

    /// <summary>Sends one transaction to the gateway.</summary>
    public class HttpsPostRequest
    {
        internal const string GlobalErrorReceipt = "Global Error Receipt";

        private readonly Uri _uri;
        private readonly XDocument _request;

        public HttpsPostRequest(string host, string store, string apiTok, Transaction transaction)
            : this(host, store, apiTok, transaction, false) { }

        /// <summary>statusCheck asks the gateway to answer with the transaction's status as well.</summary>
        public HttpsPostRequest(string host, string store, string apiTok, Transaction transaction, bool statusCheck)
            : this("/gateway2/servlet/MpgRequest", host, store, apiTok, transaction, statusCheck) { }

        internal HttpsPostRequest(string path, string host, string store, string apiTok, Transaction transaction, bool statusCheck)
        {
            UriBuilder uri = new UriBuilder("https://" + host + path);
            if (!uri.Uri.IsDefaultPort && uri.Port != 443) uri.Scheme = "http";
            _uri = uri.Uri;
            _request = new XDocument(new XElement("request",
                new XElement("store_id", store), new XElement("api_token", apiTok), transaction.ToXml()));
            if (statusCheck) _request.Root.Add(new XElement("status_check", "true"));
        }

        public Receipt GetReceipt()
        {
            return new Receipt(Post());
        }

        internal XElement Post()
        {
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(_request.Declaration + _request.ToString(SaveOptions.DisableFormatting));
                WebRequest request = WebRequest.Create(_uri);
                request.Method = "POST";
                request.ContentType = "text/xml";
                request.Timeout = 60000;
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);

                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    XElement receipt = XDocument.Parse(reader.ReadToEnd()).Root.Element("receipt");
                    if (receipt == null) throw new FormatException("The reply holds no receipt.");
                    return receipt;
                }
            }
            catch (Exception ex)
            {
                bool timedOut = ex is WebException && ((WebException)ex).Status == WebExceptionStatus.Timeout;
                return new XElement("receipt", new XElement("ReceiptId", GlobalErrorReceipt),
                    new XElement("Message", ex.Message), new XElement("TimedOut", timedOut ? "true" : "false"));
            }
        }
    }

    /// <summary>The gateway's answer; a field the reply lacks reads as an empty string.</summary>
    public class Receipt
    {
        private readonly XElement _receipt;

        internal Receipt(XElement receipt)
        {
            _receipt = receipt;
        }

        private string Get(string name)
        {
            XElement element = _receipt.Element(name);
            return element == null ? string.Empty : element.Value;
        }

        public string GetAuthCode() { return Get("AuthCode"); }
        public string GetAvsResultCode() { return Get("AvsResultCode"); }
        public string GetCardType() { return Get("CardType"); }
        public string GetComplete() { return Get("Complete"); }
        public string GetCvdResultCode() { return Get("CvdResultCode"); }
        public string GetISO() { return Get("ISO"); }
        public string GetMessage() { return Get("Message"); }
        public string GetReceiptId() { return Get("ReceiptId"); }
        public string GetReferenceNum() { return Get("ReferenceNum"); }
        public string GetResponseCode() { return Get("ResponseCode"); }
        public string GetTicket() { return Get("Ticket"); }
        public string GetTimedOut() { return Get("TimedOut"); }
        public string GetTransAmount() { return Get("TransAmount"); }
        public string GetTransDate() { return Get("TransDate"); }
        public string GetTransTime() { return Get("TransTime"); }
        public string GetTransType() { return Get("TransType"); }
        public string GetTxnNumber() { return Get("TransID"); }
    }
}
