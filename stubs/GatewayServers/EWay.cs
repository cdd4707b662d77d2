// Stand-in for eWay Australia's XML gateway: a payment (<ewaygateway> posted to
// /gateway/xmlpayment.asp, /gateway_cvn/xmlpayment.asp with the card's CVN, or the xmltest pages)
// and a refund (/gateway/xmlpaymentrefund.asp: the original transaction number, the amount, the
// card's expiry and the merchant's refund password), answered with <ewayResponse>: ewayTrxnStatus,
// ewayTrxnError ("00,Transaction Approved"), ewayTrxnNumber, ewayAuthCode, ewayReturnAmount. All
// amounts are in cents.
using System.Xml.Linq;

namespace GatewayServers;

static class EWay
{
    const string Gateway = "eway";

    static Reply Answer(XElement request, bool approved, string error, Txn t, long cents)
        => Reply.Xml(new XElement("ewayResponse",
            new XElement("ewayTrxnStatus", approved ? "True" : "False"),
            new XElement("ewayTrxnNumber", t?.Id ?? ""),
            new XElement("ewayTrxnReference", request?.Text("ewayCustomerInvoiceRef") ?? ""),
            new XElement("ewayTrxnOption1", request?.Text("ewayOption1") ?? ""),
            new XElement("ewayTrxnOption2", request?.Text("ewayOption2") ?? ""),
            new XElement("ewayTrxnOption3", request?.Text("ewayOption3") ?? ""),
            new XElement("ewayAuthCode", approved ? t.AuthCode : ""),
            new XElement("ewayReturnAmount", cents),
            new XElement("ewayTrxnError", error)));

    static string Customer(XElement r)
    {
        // Any eight-digit customer ID is accepted here, while eWay only accepts the ID of a
        // registered merchant account.
        string id = r?.Text("ewayCustomerID") ?? "";
        return id.Length == 8 && id.All(char.IsDigit) ? id : null;
    }

    public static Reply Payment(Request request)
    {
        XElement r = Xml.Parse(request.Body);
        if (r == null || r.Name.LocalName != "ewaygateway") return Answer(null, false, "Error: The request is not a well formed ewaygateway document.", null, 0);
        string customer = Customer(r);
        if (customer == null) return Answer(r, false, "Error: Invalid eWAYCustomerID. You have not been billed for this transaction.", null, 0);
        bool cvn = request.Path.StartsWith("/gateway_cvn/", StringComparison.OrdinalIgnoreCase);
        if (cvn && r.Text("ewayCVN") == "") return Answer(r, false, "Error: The CVN is required. You have not been billed for this transaction.", null, 0);
        long cents = (long)Xml.Num(r.Text("ewayTotalAmount"));
        int month = (int)Xml.Num(r.Text("ewayCardExpiryMonth")), year = (int)Xml.Num(r.Text("ewayCardExpiryYear"));
        if (month < 1 || month > 12 || r.Text("ewayCardExpiryYear").Length != 2)
            return Answer(r, false, "Error: Invalid Expiry Date. You have not been billed for this transaction.", null, cents);
        switch (Card.Check(r.Text("ewayCardNumber"), cents / 100m))
        {
            case Decline.InvalidCard: return Answer(r, false, "14,Invalid Card Number", null, cents);
            case Decline.InvalidAmount: return Answer(r, false, "Error: Invalid Amount. You have not been billed for this transaction.", null, cents);
            case Decline.OverLimit: return Answer(r, false, "51,Insufficient Funds", null, cents);
        }
        Txn t = Ledger.Add(Gateway, Ids.Number(7), "sale", r.Text("ewayCardNumber"), cents / 100m, r.Text("ewayCustomerInvoiceRef"));
        t.Merchant = customer;
        t.Expiry = month.ToString("00") + year.ToString("00");
        return Answer(r, true, "00,Transaction Approved", t, cents);
    }

    public static Reply Refund(Request request)
    {
        XElement r = Xml.Parse(request.Body);
        if (r == null || r.Name.LocalName != "ewaygateway") return Answer(null, false, "Error: The request is not a well formed ewaygateway document.", null, 0);
        string customer = Customer(r);
        if (customer == null) return Answer(r, false, "Error: Invalid eWAYCustomerID. You have not been billed for this transaction.", null, 0);
        // Any non-empty refund password passes here, while eWay checks it against the refund
        // password set for the merchant's account.
        if (r.Text("ewayRefundPassword") == "") return Answer(r, false, "Error: Invalid Refund Password.", null, 0);
        long cents = (long)Xml.Num(r.Text("ewayTotalAmount"));
        Txn t = Ledger.Find(Gateway, r.Text("ewayOriginalTrxnNumber"));
        if (t == null || t.Merchant != customer) return Answer(r, false, "Error: Original transaction not found.", null, cents);
        // the card's expiry must be given as on the original payment
        if (Xml.Num(r.Text("ewayCardExpiryMonth")).ToString("00") + Xml.Num(r.Text("ewayCardExpiryYear")).ToString("00") != t.Expiry)
            return Answer(r, false, "Error: The card expiry does not match the original transaction.", null, cents);
        if (cents <= 0) return Answer(r, false, "Error: Invalid Amount.", null, cents);
        string refused = Ledger.Refund(t, cents / 100m);
        if (refused != null) return Answer(r, false, "Error: " + refused, null, cents);
        Txn credit = Ledger.Add(Gateway, Ids.Number(7), "credit", t.Card, cents / 100m, t.Order);
        credit.Merchant = customer;
        return Answer(r, true, "00,Transaction Approved", credit, cents);
    }
}
