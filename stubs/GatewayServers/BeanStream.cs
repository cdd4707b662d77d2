// Stand-in for Beanstream's process_transaction.asp (requestType BACKEND): a purchase (trnType P,
// the default), pre-authorization (PA) and its completion (PAC with adjId), return (R) and void
// (VP) as form fields, answered name-value: trnApproved, trnId, messageId, messageText, authCode,
// errorType, errorFields.
namespace GatewayServers;

static class BeanStream
{
    const string Gateway = "beanstream";

    static Reply Answer(Dictionary<string, string> f, Txn t, string type, string messageId, string messageText, string errorType = "N", string errorFields = "")
        => Reply.Text(Form.Nvp(("trnApproved", t == null ? "0" : "1"), ("trnId", t?.Id ?? "0"), ("messageId", messageId), ("messageText", messageText),
            ("trnOrderNumber", f.Get("trnOrderNumber")), ("authCode", t?.AuthCode ?? ""), ("errorType", errorType), ("errorFields", errorFields),
            ("responseType", "T"), ("trnAmount", f.Get("trnAmount")), ("trnDate", DateTime.Now.ToString("M/d/yyyy h:mm:ss tt")), ("trnType", type),
            ("cardType", t == null ? "" : Card.Brand(t.Card) == "Visa" ? "VI" : Card.Brand(t.Card) == "MasterCard" ? "MC" : "AM")));

    public static Reply Handle(Request request)
    {
        var f = Form.Parse(request.Body);
        string merchant = f.Get("merchant_id"), type = f.Get("trnType") == "" ? "P" : f.Get("trnType").ToUpperInvariant();
        if (merchant.Length != 9 || !merchant.All(char.IsDigit)) return Answer(f, null, type, "0", "Invalid merchant id", "S", "merchant_id");
        // The stub accepts any non-empty user name and password, while the real gateway checks
        // them against the merchant's account and refuses ones that do not match.
        if (f.Get("username") == "" || f.Get("password") == "") return Answer(f, null, type, "0", "Authorization failed: the API user name and password are required", "S", "username,password");
        decimal amount = Xml.Num(f.Get("trnAmount"));
        switch (type)
        {
            case "P":
            case "PA":
            {
                if (f.Get("trnOrderNumber") == "") return Answer(f, null, type, "0", "Order number is required", "U", "trnOrderNumber");
                int month = (int)Xml.Num(f.Get("trnExpMonth"));
                if (month < 1 || month > 12 || f.Get("trnExpYear").Length != 2) return Answer(f, null, type, "0", "Invalid expiry date", "U", "trnExpMonth,trnExpYear");
                switch (Card.Check(f.Get("trnCardNumber"), amount))
                {
                    case Decline.InvalidCard: return Answer(f, null, type, "0", "Invalid card number", "U", "trnCardNumber");
                    case Decline.InvalidAmount: return Answer(f, null, type, "0", "Invalid transaction amount", "U", "trnAmount");
                    case Decline.OverLimit: return Answer(f, null, type, "7", "DECLINE");
                }
                Txn t = Ledger.Add(Gateway, Ids.Number(8), type == "P" ? "sale" : "auth", f.Get("trnCardNumber"), amount, f.Get("trnOrderNumber"));
                t.Merchant = merchant;
                return Answer(f, t, type, "1", "Approved");
            }
            case "PAC":
            case "R":
            case "VP":
            {
                Txn t = Ledger.Find(Gateway, f.Get("adjId"));
                if (t == null || t.Merchant != merchant) return Answer(f, null, type, "0", "Adjustment id " + f.Get("adjId") + " not found", "U", "adjId");
                string refused = type == "PAC" ? Ledger.Capture(t, amount) : type == "R" ? Ledger.Refund(t, amount) : Ledger.Void(t);
                if (refused != null) return Answer(f, null, type, "0", refused, "U", "adjId");
                Txn adjustment = Ledger.Add(Gateway, Ids.Number(8), type == "PAC" ? "capture" : type == "R" ? "credit" : "void", t.Card, amount > 0 ? amount : t.Amount, t.Order);
                adjustment.Merchant = merchant;
                return Answer(f, adjustment, type, "1", "Approved");
            }
            default:
                return Answer(f, null, type, "0", "Invalid transaction type " + type, "U", "trnType");
        }
    }
}
