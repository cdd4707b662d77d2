// Stand-in for Moneris eSELECTplus (/gateway2/servlet/MpgRequest, Canada, and
// /gateway_us/servlet/MpgRequest, US, whose request names carry "us_"): the XML <request> with
// store_id, api_token and one transaction (purchase, preauth, completion, purchasecorrection,
// refund, ind_refund), answered with <response><receipt>. A response code below 50 is an approval;
// a request the gateway does not pass to the bank (duplicate order id, bad card number or expiry,
// unknown original) gets no response code.
using System.Xml.Linq;

namespace GatewayServers;

static class Moneris
{
    const string Gateway = "moneris";

    static Reply Receipt(params (string Name, string Value)[] fields)
        => Reply.Xml(new XElement("response", new XElement("receipt", fields.Where(f => f.Value != null).Select(f => new XElement(f.Name, f.Value)))));

    /// <summary>A request the gateway does not carry out: no response code, only the message.</summary>
    static Reply NotSent(string orderId, string message)
        => Receipt(("ReceiptId", orderId), ("Message", message), ("Complete", "false"), ("TimedOut", "false"));

    static Reply Done(Txn t, string transId, string transType, decimal amount, string code, string message)
    {
        DateTime now = DateTime.Now;
        return Receipt(("ReceiptId", t.Order), ("ReferenceNum", "66" + Ids.Number(16)), ("ResponseCode", code), ("ISO", code == "027" ? "01" : "05"),
            ("AuthCode", code == "027" ? t.AuthCode : ""), ("TransTime", now.ToString("HH:mm:ss")), ("TransDate", now.ToString("yyyy-MM-dd")),
            ("TransType", transType), ("Complete", "true"), ("Message", code == "027" ? "APPROVED           *                    =" : message),
            ("TransAmount", Xml.Money(amount)), ("CardType", Brand(t.Card)), ("TransID", transId), ("TimedOut", "false"));
    }

    static string Brand(string card)
    {
        switch (GatewayServers.Card.Brand(card))
        {
            case "Visa": return "V";
            case "MasterCard": return "M";
            case "AmericanExpress": return "AX";
            default: return "NO";
        }
    }

    public static Reply Handle(Request request)
    {
        XElement r = Xml.Parse(request.Body);
        if (r == null || r.Name.LocalName != "request") return Receipt(("ReceiptId", "Global Error Receipt"), ("Message", "The request is not a well formed <request>."));
        string store = r.Text("store_id");
        // Any non-empty store_id and api_token pass in this stub, whereas Moneris rejects a token
        // that does not belong to the named store.
        if (store == "" || r.Text("api_token") == "") return Receipt(("ReceiptId", "Global Error Receipt"), ("Message", "API token mismatch"));
        XElement t = r.Elements().FirstOrDefault(e => e.Name.LocalName != "store_id" && e.Name.LocalName != "api_token" && e.Name.LocalName != "status_check");
        bool us = request.Path.StartsWith("/gateway_us/", StringComparison.OrdinalIgnoreCase);
        string type = t?.Name.LocalName ?? "";
        if (t == null || us != type.StartsWith("us_")) return Receipt(("ReceiptId", "Global Error Receipt"), ("Message", "Transaction type " + type + " not allowed here."));
        if (us) type = type.Substring(3);

        string orderId = t.Text("order_id");
        if (orderId == "") return NotSent("null", "The order id is required.");
        string gateway = Gateway + "/" + store;
        switch (type)
        {
            case "purchase":
            case "preauth":
            case "ind_refund":
            {
                decimal amount = Xml.Num(t.Text("amount"));
                if (Ledger.All(gateway).Any(x => x.Order == orderId))
                    return NotSent(orderId, "The transaction was not sent to the host because of a duplicate order id");
                string expiry = t.Text("expdate");
                if (expiry.Length != 4 || !int.TryParse(expiry.Substring(2), out int month) || month < 1 || month > 12)
                    return NotSent(orderId, "Invalid expiry date (YYMM): " + expiry);
                switch (Card.Check(t.Text("pan"), amount))
                {
                    case Decline.InvalidCard: return NotSent(orderId, "Invalid card number");
                    case Decline.InvalidAmount: return NotSent(orderId, "Invalid amount");
                }
                string kind = type == "purchase" ? "sale" : type == "preauth" ? "auth" : "credit";
                var txn = new Txn { Card = Card.Digits(t.Text("pan")), Order = orderId, AuthCode = "" };
                string transType = type == "purchase" ? "00" : type == "preauth" ? "01" : "04";
                if (amount > Card.Limit) return Done(txn, Ids.Number(6) + "-0_10", transType, amount, "481", "DECLINED           *                    =");
                txn = Ledger.Add(gateway, Ids.Number(6) + "-0_10", kind, t.Text("pan"), amount, orderId);
                return Done(txn, txn.Id, transType, amount, "027", null);
            }
            case "completion":
            case "purchasecorrection":
            case "refund":
            {
                Txn original = Ledger.Find(gateway, t.Text("txn_number"));
                if (original == null || original.Order != orderId)
                    return NotSent(orderId, "The original transaction (order id " + orderId + ", txn number " + t.Text("txn_number") + ") was not found.");
                decimal amount = Xml.Num(t.Text(type == "completion" ? "comp_amount" : "amount"));
                string refused = type == "completion" ? Ledger.Capture(original, amount) : type == "refund" ? Ledger.Refund(original, amount) : Ledger.Void(original);
                string transType = type == "completion" ? "02" : type == "refund" ? "04" : "11";
                if (type == "purchasecorrection") amount = original.Captured > 0 ? original.Captured : original.Amount;
                if (refused != null) return Done(original, original.Id, transType, amount, "476", "DECLINED: " + refused);
                string transId = Ids.Number(6) + "-0_10";
                Ledger.Also(gateway, transId, original);
                return Done(original, transId, transType, amount, "027", null);
            }
            default:
                return Receipt(("ReceiptId", "Global Error Receipt"), ("Message", "Transaction type " + type + " is not supported."));
        }
    }
}
