// Stand-in for SkipJack (/scripts/evolvcc.dll): ?AuthorizeAPI takes a sale as form fields and
// answers two CRLF lines of quoted CSV, the field names and then their values (szIsApproved,
// szReturnCode, AUTHCODE, szTransactionFileName, szOrderNumber, ...);
// ?SJAPI_TransactionStatusRequest lists the transactions of an order number (a header line, then
// one nine-field line each) and ?SJAPI_TransactionChangeStatusRequest deletes (voids) or credits
// one of them. The merchant's serial number is twelve digits.
namespace GatewayServers;

static class SkipJack
{
    const string Gateway = "skipjack";

    static string Quoted(IEnumerable<string> values) => string.Join(",", values.Select(v => "\"" + (v ?? "").Replace("\"", "'") + "\""));

    public static Reply Handle(Request request)
    {
        var f = Form.Parse(request.Body);
        switch (request.Query)
        {
            case "AuthorizeAPI": return Authorize(f);
            case "SJAPI_TransactionStatusRequest": return Status(f);
            case "SJAPI_TransactionChangeStatusRequest": return ChangeStatus(f);
            default: return null;
        }
    }

    static bool Serial(string serial) => serial.Length == 12 && serial.All(char.IsDigit);

    static Reply Authorize(Dictionary<string, string> f)
    {
        string serial = f.Get("serialnumber"), order = f.Get("OrderNumber");
        decimal amount = Xml.Num(f.Get("TransactionAmount"));
        string returnCode = "1", declined = "";
        Txn t = null;
        if (!Serial(serial)) returnCode = "-39";
        else if (order == "") returnCode = "-2";
        else if (Card.Digits(f.Get("Month")) == "" || Card.Digits(f.Get("Year")) == "") returnCode = "-53";
        else if (Ledger.All(Gateway).Any(x => x.Merchant == serial && x.Order == order)) returnCode = "-84";
        else
        {
            switch (Card.Check(f.Get("AccountNumber"), amount))
            {
                case Decline.InvalidCard: returnCode = "-35"; break;
                case Decline.InvalidAmount: returnCode = "-57"; break;
                case Decline.OverLimit: declined = "DECLINED: over the card's limit"; break;
                default:
                    t = Ledger.Add(Gateway, Ids.Number(13) + ".022", "sale", f.Get("AccountNumber"), amount, order);
                    t.Merchant = serial;
                    break;
            }
        }
        // The AVS and CVV2 codes only show whether zipcode and CVV2 were posted at all, with
        // nothing checked against the card, unlike SkipJack, whose codes come from the issuer's
        // checks.
        var reply = new (string Name, string Value)[]
        {
            ("szSerialNumber", serial), ("szTransactionAmount", Xml.Money(amount)), ("szAuthorizationDeclinedMessage", declined),
            ("szAVSResponseCode", t == null ? "" : f.Get("zipcode") == "" ? "N" : "Y"), ("szAVSResponseMessage", t == null ? "" : "Address and ZIP checked"),
            ("szOrderNumber", order), ("AUTHCODE", t?.AuthCode ?? ""), ("szAuthorizationResponseCode", t?.AuthCode ?? ""),
            ("szIsApproved", t == null ? "0" : "1"), ("szCVV2ResponseCode", t != null && f.Get("CVV2") != "" ? "M" : ""),
            ("szCVV2ResponseMessage", t != null && f.Get("CVV2") != "" ? "Match" : ""), ("szReturnCode", returnCode),
            ("szTransactionFileName", t?.Id ?? ""), ("szCAVVResponseCode", "")
        };
        return Reply.Text(Quoted(reply.Select(p => p.Name)) + "\r\n" + Quoted(reply.Select(p => p.Value)) + "\r\n");
    }

    /// <summary>The status code: the current status (1 authorized, 3 settled, 4 credited, 5 deleted), then the pending one (0 idle).</summary>
    static string StatusCode(Txn t) => t.Voided ? "50" : t.Refunded > 0 ? "40" : t.Settled ? "30" : "10";

    static string StatusText(Txn t) => t.Voided ? "Deleted" : t.Refunded > 0 ? "Credited" : t.Settled ? "Settled" : "Authorized";

    static Reply Status(Dictionary<string, string> f)
    {
        string serial = f.Get("szSerialNumber");
        if (!Serial(serial)) return Reply.Text(Quoted(new[] { serial, "-7", "0" }) + "\r\nInvalid serial number\r\n");
        if (f.Get("szOrderNumber") == "") return Reply.Text(Quoted(new[] { serial, "-2", "0" }) + "\r\nThe order number is missing\r\n");
        var found = Ledger.All(Gateway).Where(t => t.Merchant == serial && t.Order == f.Get("szOrderNumber")).ToList();
        var lines = new List<string> { Quoted(new[] { serial, "0", found.Count.ToString() }) };
        foreach (Txn t in found)
            lines.Add(Quoted(new[] { serial, Xml.Money(t.Amount), StatusCode(t), StatusText(t), t.Order, t.Time.ToString("MM/dd/yyyy hh:mm:ss"), t.Id, t.AuthCode, t.Settled ? "1" : "" }));
        return Reply.Text(string.Join("\r\n", lines) + "\r\n");
    }

    static Reply ChangeStatus(Dictionary<string, string> f)
    {
        string serial = f.Get("szSerialNumber");
        if (!Serial(serial)) return Reply.Text(Quoted(new[] { serial, "-7", "0" }) + "\r\nInvalid serial number\r\n");
        Txn t = Ledger.Find(Gateway, f.Get("szTransactionId"));
        if (t == null || t.Merchant != serial || t.Order != f.Get("szOrderNumber"))
            return Reply.Text(Quoted(new[] { serial, "-3", "0" }) + "\r\nNo transaction " + f.Get("szTransactionId") + " for order " + f.Get("szOrderNumber") + "\r\n");
        string desired = f.Get("szDesiredStatus").ToUpperInvariant(), refused;
        switch (desired)
        {
            case "DELETE": refused = Ledger.Void(t); break;
            case "CREDIT": refused = Ledger.Refund(t, Xml.Num(f.Get("szAmount"))); break;
            default: refused = "The status " + desired + " cannot be asked for."; break;
        }
        if (refused != null) return Reply.Text(Quoted(new[] { serial, "-4", "0" }) + "\r\n" + refused + "\r\n");
        return Reply.Text(Quoted(new[] { serial, "0", "1" }) + "\r\n"
            + Quoted(new[] { serial, Xml.Money(t.Amount), desired, "SUCCESSFUL", "Status change to " + desired + " accepted", t.Order, Ids.Number(10) }) + "\r\n");
    }
}
