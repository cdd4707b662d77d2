// Stand-in for the PayPal Payflow Pro .NET SDK (PayPal.Payments.Transactions and
// PayPal.Payments.Common.Utility): each transaction posts its parameters to the host and port of its
// PayflowConnectionData and hands back the reply unchanged. Parameters go as Payflow name-value
// pairs, each value with its length in brackets (NAME[5]=Smith) so that '&' and '=' inside a value
// need no escaping; the request id travels in the X-VPS-REQUEST-ID header.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using PayPal.Payments.DataObjects;

namespace PayPal.Payments.Common.Utility
{
    public static class PayflowUtility
    {
        /// <summary>A new id on each read; the gateway treats a repeated id as a resent request.</summary>
        public static string RequestId
        {
            get { return Guid.NewGuid().ToString("N"); }
        }
    }
}

namespace PayPal.Payments.Transactions
{
    public abstract class BaseTransaction
    {
        private readonly string _trxType, _origId, _requestId;
        private readonly UserInfo _user;
        private readonly PayflowConnectionData _connection;
        private readonly Invoice _invoice;
        private readonly BaseTender _tender;

        protected BaseTransaction(string trxType, string origId, UserInfo user, PayflowConnectionData connection, Invoice invoice, BaseTender tender, string requestId)
        {
            _trxType = trxType; _origId = origId; _user = user; _connection = connection;
            _invoice = invoice; _tender = tender; _requestId = requestId;
        }

        internal virtual void AddFields(IList<KeyValuePair<string, string>> fields)
        {
        }

        /// <summary>The parameters as sent: TRXTYPE, the credentials, ORIGID, the tender and the invoice.</summary>
        private string RequestString
        {
            get
            {
                List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
                Param.Add(fields, "TRXTYPE", _trxType);
                Param.Add(fields, "USER", _user.User); Param.Add(fields, "VENDOR", _user.Vendor);
                Param.Add(fields, "PARTNER", _user.Partner); Param.Add(fields, "PWD", _user.Password);
                Param.Add(fields, "ORIGID", _origId);
                if (_tender != null) _tender.AddFields(fields);
                if (_invoice != null) _invoice.AddFields(fields);
                AddFields(fields);

                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> pair in fields)
                    sb.Append(sb.Length == 0 ? "" : "&").Append(pair.Key).Append('[').Append(pair.Value.Length).Append("]=").Append(pair.Value);
                return sb.ToString();
            }
        }

        /// <summary>Posts the request and returns the reply; a failed connection throws.</summary>
        public Response SubmitTransaction()
        {
            byte[] body = Encoding.UTF8.GetBytes(RequestString);
            WebRequest request = WebRequest.Create(_connection.Uri);
            request.Method = "POST";
            request.ContentType = "text/namevalue";
            request.Timeout = _connection.TimeOut * 1000;
            request.Headers.Add("X-VPS-REQUEST-ID", _requestId);
            request.Headers.Add("X-VPS-CLIENT-TIMEOUT", _connection.TimeOut.ToString());
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);

            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return new Response(reader.ReadToEnd());
        }
    }

    /// <summary>TRXTYPE=S: authorize and capture at once.</summary>
    public class SaleTransaction : BaseTransaction
    {
        public SaleTransaction(UserInfo user, PayflowConnectionData connection, Invoice invoice, BaseTender tender, string requestId)
            : base("S", null, user, connection, invoice, tender, requestId) { }
    }

    /// <summary>TRXTYPE=A: authorize only.</summary>
    public class AuthorizationTransaction : BaseTransaction
    {
        public AuthorizationTransaction(UserInfo user, PayflowConnectionData connection, Invoice invoice, BaseTender tender, string requestId)
            : base("A", null, user, connection, invoice, tender, requestId) { }
    }

    /// <summary>TRXTYPE=D: capture the authorization ORIGID, the whole of it when the invoice has no amount.</summary>
    public class CaptureTransaction : BaseTransaction
    {
        public CaptureTransaction(string origId, UserInfo user, PayflowConnectionData connection, Invoice invoice, string requestId)
            : base("D", origId, user, connection, invoice, null, requestId) { }

        /// <summary>"Y" when no further capture may follow.</summary>
        public string CaptureComplete { get; set; }

        internal override void AddFields(IList<KeyValuePair<string, string>> fields)
        {
            Param.Add(fields, "CAPTURECOMPLETE", CaptureComplete);
        }
    }

    /// <summary>TRXTYPE=V: void ORIGID.</summary>
    public class VoidTransaction : BaseTransaction
    {
        public VoidTransaction(string origId, UserInfo user, PayflowConnectionData connection, string requestId)
            : base("V", origId, user, connection, null, null, requestId) { }
    }

    /// <summary>TRXTYPE=C: refund ORIGID, or (with a tender) refund a card with no earlier transaction.</summary>
    public class CreditTransaction : BaseTransaction
    {
        public CreditTransaction(string origId, UserInfo user, PayflowConnectionData connection, Invoice invoice, string requestId)
            : base("C", origId, user, connection, invoice, null, requestId) { }

        public CreditTransaction(UserInfo user, PayflowConnectionData connection, Invoice invoice, BaseTender tender, string requestId)
            : base("C", null, user, connection, invoice, tender, requestId) { }
    }

    /// <summary>TRXTYPE=I: the status of ORIGID.</summary>
    public class InquiryTransaction : BaseTransaction
    {
        public InquiryTransaction(string origId, UserInfo user, PayflowConnectionData connection, string requestId)
            : base("I", origId, user, connection, null, null, requestId) { }
    }
}
