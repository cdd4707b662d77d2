// Stand-in for the Moneris eSELECTplus .NET API, US gateway (namespace USMoneris): the same XML
// exchange as the Canadian one (Moneris.cs), posted to https://HOST/gateway_us/servlet/MpgRequest,
// with the US request names (us_purchase, us_preauth, ...).

namespace USMoneris
{
    public class CustInfo : Moneris.CustInfo
    {
    }

    public class USPurchase : Moneris.Transaction
    {
        public USPurchase(string order_id, string amount, string pan, string expdate, string crypt, string commcard_invoice, string commcard_tax_amount)
            : base("us_purchase", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt,
                  "commcard_invoice", commcard_invoice, "commcard_tax_amount", commcard_tax_amount) { }
    }

    public class USPreAuth : Moneris.Transaction
    {
        public USPreAuth(string order_id, string amount, string pan, string expdate, string crypt)
            : base("us_preauth", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt) { }
    }

    public class USCompletion : Moneris.Transaction
    {
        public USCompletion(string order_id, string comp_amount, string txn_number, string crypt, string commcard_invoice, string commcard_tax_amount)
            : base("us_completion", "order_id", order_id, "comp_amount", comp_amount, "txn_number", txn_number, "crypt_type", crypt,
                  "commcard_invoice", commcard_invoice, "commcard_tax_amount", commcard_tax_amount) { }
    }

    public class USPurchaseCorrection : Moneris.Transaction
    {
        public USPurchaseCorrection(string order_id, string txn_number, string crypt)
            : base("us_purchasecorrection", "order_id", order_id, "txn_number", txn_number, "crypt_type", crypt) { }
    }

    public class USRefund : Moneris.Transaction
    {
        public USRefund(string order_id, string amount, string txn_number, string crypt)
            : base("us_refund", "order_id", order_id, "amount", amount, "txn_number", txn_number, "crypt_type", crypt) { }
    }

    public class USIndependentRefund : Moneris.Transaction
    {
        public USIndependentRefund(string order_id, string amount, string pan, string expdate, string crypt)
            : base("us_ind_refund", "order_id", order_id, "amount", amount, "pan", pan, "expdate", expdate, "crypt_type", crypt) { }
    }

    public class HttpsPostRequest
    {
        private readonly Moneris.HttpsPostRequest _request;

        public HttpsPostRequest(string host, string store, string apiTok, Moneris.Transaction transaction)
        {
            _request = new Moneris.HttpsPostRequest("/gateway_us/servlet/MpgRequest", host, store, apiTok, transaction, false);
        }

        public Receipt GetReceipt()
        {
            return new Receipt(_request.Post());
        }
    }

    public class Receipt : Moneris.Receipt
    {
        internal Receipt(System.Xml.Linq.XElement receipt) : base(receipt) { }
    }
}
