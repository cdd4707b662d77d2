// Stand-in for YesPay (/embossServlet/ + action, the address the YesPay.AlternatePostURL setting
// names): "payment" registers a card payment under the merchant's transaction reference (MTR) and
// hands back an AUTHID; "authorise" (MTR, AUTHID) authorises it, at once as a sale or, with
// confirm=true, as a hold that "paymentConfirm" captures; "cancel" (MTR, PGTR) voids and "refund"
// (MTR, PGTR, refundAmount) credits. Amounts are in pence; every call carries a SHA-1 digest (the
// merchant's password is not known here, so only its form is checked). Replies are name-value:
// result (0 success), message, authCode, AUTHID, PGTR, MTR, amount.
using System.Collections.Concurrent;

namespace GatewayServers;

static class YesPay
{
    const string Gateway = "yespay";

    sealed class Pending
    {
        public string Merchant, Mtr, AuthId, Card;
        public long Amount;
    }

    static readonly ConcurrentDictionary<string, Pending> Registered = new ConcurrentDictionary<string, Pending>();

    static Reply Answer(string result, string message, params (string, string)[] pairs)
        => Reply.Text(Form.Nvp(new[] { ("result", result), ("message", message) }.Concat(pairs).ToArray()));

    public static Reply Handle(Request request)
    {
        var f = Form.Parse(request.Body);
        string action = request.Path.Substring("/embossServlet/".Length).Trim('/');
        string merchant = f.Get("merchantID"), mtr = f.Get("MTR");
        if (merchant.Length != 15 || !merchant.All(char.IsDigit)) return Answer("1", "Invalid merchant ID");
        string digest = f.Get("digest");
        if (digest.Length != 40 || !digest.All(Uri.IsHexDigit)) return Answer("2", "Invalid digest");
        if (mtr == "") return Answer("4", "The MTR is missing");
        long amount = (long)Xml.Num(f.Get(action == "refund" ? "refundAmount" : "amount"));

        switch (action)
        {
            case "payment":
            {
                if (Registered.ContainsKey(merchant + "/" + mtr)) return Answer("7", "Duplicate MTR " + mtr);
                if (Card.Digits(f.Get("expiryDate")).Length != 4) return Answer("9", "Invalid expiry date");
                switch (Card.Check(f.Get("cardNumber"), amount / 100m))
                {
                    case Decline.InvalidCard: return Answer("3", "Invalid card number");
                    case Decline.InvalidAmount: return Answer("4", "Invalid amount");
                }
                var p = new Pending { Merchant = merchant, Mtr = mtr, AuthId = Ids.Code(12, "A"), Card = f.Get("cardNumber"), Amount = amount };
                Registered[merchant + "/" + mtr] = p;
                return Answer("0", "Payment registered", ("MTR", mtr), ("AUTHID", p.AuthId), ("amount", amount.ToString()));
            }
            case "authorise":
            {
                if (!Registered.TryGetValue(merchant + "/" + mtr, out Pending p) || p.AuthId != f.Get("AUTHID"))
                    return Answer("6", "No payment " + mtr + " with AUTHID " + f.Get("AUTHID"));
                if (amount != p.Amount) return Answer("4", "The amount differs from the payment's " + p.Amount);
                if (Ledger.All(Gateway).Any(t => t.Merchant == merchant && t.Order == mtr)) return Answer("7", "Payment " + mtr + " has already been authorised");
                if (Card.Check(p.Card, amount / 100m) == Decline.OverLimit) return Answer("5", "Declined: over the card's limit", ("MTR", mtr), ("AUTHID", p.AuthId));
                // The authorisation is granted here by local checks alone, with no card issuer or
                // acquirer consulted as in YesPay's service.
                Txn t = Ledger.Add(Gateway, Ids.Code(16, "P"), f.Get("confirm").ToLowerInvariant() == "true" ? "auth" : "sale", p.Card, amount / 100m, mtr);
                t.Merchant = merchant;
                t.Data["AUTHID"] = p.AuthId;
                return Answer("0", "Authorised", ("authCode", t.AuthCode), ("AUTHID", p.AuthId), ("PGTR", t.Id), ("MTR", mtr), ("amount", amount.ToString()));
            }
            case "paymentConfirm":
            {
                Txn t = Ledger.All(Gateway).FirstOrDefault(x => x.Merchant == merchant && x.Order == mtr && x.Data.GetValueOrDefault("AUTHID") == f.Get("AUTHID"));
                if (t == null) return Answer("6", "No authorisation " + mtr + " with AUTHID " + f.Get("AUTHID"));
                string refused = Ledger.Capture(t, amount / 100m);
                if (refused != null) return Answer("8", refused);
                return Answer("0", "Payment confirmed", ("AUTHID", f.Get("AUTHID")), ("PGTR", t.Id), ("MTR", mtr), ("amount", amount.ToString()));
            }
            case "cancel":
            case "refund":
            {
                Txn t = Ledger.Find(Gateway, f.Get("PGTR"));
                if (t == null || t.Merchant != merchant || t.Order != mtr) return Answer("6", "No transaction " + f.Get("PGTR") + " for MTR " + mtr);
                string refused = action == "cancel" ? Ledger.Void(t) : Ledger.Refund(t, amount / 100m);
                if (refused != null) return Answer("8", refused);
                return Answer("0", action == "cancel" ? "Cancelled" : "Refunded", ("PGTR", t.Id), ("MTR", mtr), ("amount", action == "cancel" ? "" : amount.ToString()));
            }
            default:
                return null;
        }
    }
}
