// Stand-in for PayPal: Website Payments Pro's NVP API (/nvp: DoDirectPayment, DoCapture, DoVoid,
// RefundTransaction, GetTransactionDetails, GetBalance, TransactionSearch; replies ACK, TRANSACTIONID,
// L_ERRORCODE0, ...), the check of a payment notification posted back (/cgi-bin/webscr,
// cmd=_notify-validate; replies VERIFIED or INVALID) and the Payflow Pro gateway (posted to the root of its host and port by the
// Payflow SDK stand-in: TRXTYPE S, A, D, V, C, I with values tagged by their length, NAME[5]=Smith;
// replies RESULT, PNREF, RESPMSG, AUTHCODE). A Payflow request id seen before gets its first reply
// again, marked DUPLICATE=1, and is not carried out twice.
using System.Collections.Concurrent;
using System.Globalization;

namespace GatewayServers;

/// <summary>
/// Answers PayPal's NVP, notification and Payflow calls from the transactions it records through
/// Ledger. Unlike PayPal, it knows only the ids it handed out itself, and NVP and Payflow lookups
/// also require the same merchant: the NVP USER, or Payflow's VENDOR/USER.
/// </summary>
static class PayPal
{
    const string Gateway = "paypal";
    const string PayflowGateway = "payflow";

    // ---------------------------------------------------------------- NVP

    static Reply Answer(Dictionary<string, string> f, bool success, params (string, string)[] pairs)
    {
        var all = new List<(string, string)>
        {
            ("TIMESTAMP", DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")), ("CORRELATIONID", Ids.Code(13).ToLowerInvariant()),
            ("ACK", success ? "Success" : "Failure"), ("VERSION", f.Get("VERSION")), ("BUILD", "1")
        };
        all.AddRange(pairs);
        return Reply.Text(Form.Nvp(all.ToArray()));
    }

    static Reply Failure(Dictionary<string, string> f, string code, string shortMessage, string longMessage)
        => Answer(f, false, ("L_ERRORCODE0", code), ("L_SHORTMESSAGE0", shortMessage), ("L_LONGMESSAGE0", longMessage), ("L_SEVERITYCODE0", "Error"));

    public static Reply Nvp(Request request)
    {
        var f = Form.Parse(request.Body);
        string user = f.Get("USER");
        // Only non-empty credentials are required here, whereas PayPal rejects a USER, PWD and
        // SIGNATURE that do not belong to an API account.
        if (user == "" || f.Get("PWD") == "" || f.Get("SIGNATURE") == "")
            return Failure(f, "10002", "Security error", "Security header is not valid");
        Txn Find(string id)
        {
            Txn t = Ledger.Find(Gateway, id);
            return t != null && t.Merchant == user ? t : null;
        }
        decimal amount = Xml.Num(f.Get("AMT"));
        string method = f.Get("METHOD");
        switch (method)
        {
            case "DoDirectPayment":
            {
                string action = f.Get("PAYMENTACTION") == "" ? "Sale" : f.Get("PAYMENTACTION");
                if (action != "Sale" && action != "Authorization") return Failure(f, "10004", "Transaction refused because of an invalid argument.", "The PaymentAction is invalid.");
                if (Card.Digits(f.Get("EXPDATE")).Length != 6) return Failure(f, "10562", "Invalid Data", "This transaction cannot be processed. Please enter a valid credit card expiration year.");
                switch (Card.Check(f.Get("ACCT"), amount))
                {
                    case Decline.InvalidCard: return Failure(f, "10759", "Gateway Decline", "This transaction cannot be processed. Please enter a valid credit card number and type.");
                    case Decline.InvalidAmount: return Failure(f, "10401", "Transaction refused because of an invalid argument.", "Order total is invalid.");
                    case Decline.OverLimit: return Failure(f, "10417", "Transaction cannot complete.", "The transaction cannot complete successfully. Instruct the customer to use an alternative payment method.");
                }
                Txn t = Ledger.Add(Gateway, Ids.Code(17), action == "Sale" ? "sale" : "auth", f.Get("ACCT"), amount, f.Get("INVNUM"));
                t.Merchant = user;
                t.Currency = f.Get("CURRENCYCODE") == "" ? "USD" : f.Get("CURRENCYCODE");
                // AVSCODE and CVV2MATCH depend only on whether ZIP and CVV2 were sent, so any CVV2
                // gives M; PayPal reports the issuer's checks.
                return Answer(f, true, ("AMT", Xml.Money(amount)), ("CURRENCYCODE", t.Currency), ("AVSCODE", f.Get("ZIP") == "" ? "U" : "X"),
                    ("CVV2MATCH", f.Get("CVV2") == "" ? "" : "M"), ("TRANSACTIONID", t.Id));
            }
            case "DoCapture":
            {
                Txn t = Find(f.Get("AUTHORIZATIONID"));
                if (t == null || t.Kind != "auth") return Failure(f, "10609", "Transaction id is invalid.", "Transaction id is invalid.");
                if (amount <= 0) return Failure(f, "10610", "Amount specified exceeds allowable limit.", "The amount to capture is missing.");
                string refused = Ledger.Capture(t, amount);
                if (refused != null) return Failure(f, t.Voided ? "10600" : t.Captured > 0 ? "10602" : "10610", "Authorization cannot be captured.", refused);
                string capture = Ids.Code(17);
                Ledger.Also(Gateway, capture, t);
                return Answer(f, true, ("AUTHORIZATIONID", t.Id), ("TRANSACTIONID", capture), ("PARENTTRANSACTIONID", t.Id), ("AMT", Xml.Money(t.Captured)),
                    ("CURRENCYCODE", t.Currency), ("PAYMENTSTATUS", "Completed"), ("INVNUM", f.Get("INVNUM")));
            }
            case "DoVoid":
            {
                Txn t = Find(f.Get("AUTHORIZATIONID"));
                if (t == null || t.Kind != "auth") return Failure(f, "10609", "Transaction id is invalid.", "Transaction id is invalid.");
                if (t.Captured > 0) return Failure(f, "10602", "Authorization has already been completed.", "The authorization has been captured.");
                string refused = Ledger.Void(t);
                if (refused != null) return Failure(f, "10600", "Authorization is voided.", refused);
                return Answer(f, true, ("AUTHORIZATIONID", t.Id));
            }
            case "RefundTransaction":
            {
                Txn t = Find(f.Get("TRANSACTIONID"));
                if (t == null) return Failure(f, "10004", "Transaction refused because of an invalid argument.", "The transaction id is not valid");
                string type = f.Get("REFUNDTYPE") == "" ? "Full" : f.Get("REFUNDTYPE");
                if (type == "Partial" && amount <= 0) return Failure(f, "10009", "Transaction refused", "The partial refund amount must be a positive amount");
                if (type == "Full" && amount > 0) return Failure(f, "10009", "Transaction refused", "You can not specify a partial amount with a full refund");
                if (type == "Full" && t.Refunded > 0) return Failure(f, "10009", "Transaction refused", "Can not do a full refund after a partial refund");
                decimal refund = type == "Full" ? t.Open : amount;
                string refused = Ledger.Refund(t, refund);
                if (refused != null) return Failure(f, "10009", "Transaction refused", refused);
                // The fee is fixed at 0.00 here and net equals gross, whereas PayPal reports the
                // fee actually returned.
                return Answer(f, true, ("REFUNDTRANSACTIONID", Ids.Code(17)), ("FEEREFUNDAMT", "0.00"), ("GROSSREFUNDAMT", Xml.Money(refund)),
                    ("NETREFUNDAMT", Xml.Money(refund)), ("CURRENCYCODE", t.Currency), ("TOTALREFUNDEDAMOUNT", Xml.Money(t.Refunded)));
            }
            case "GetTransactionDetails":
            {
                Txn t = Find(f.Get("TRANSACTIONID"));
                if (t == null) return Failure(f, "10004", "Transaction refused because of an invalid argument.", "The transaction id is not valid");
                // TRANSACTIONTYPE and PAYMENTTYPE are fixed here, whereas PayPal reports the kind
                // and method of the actual payment.
                return Answer(f, true, ("TRANSACTIONID", t.Id), ("TRANSACTIONTYPE", "webaccept"), ("PAYMENTTYPE", "instant"),
                    ("ORDERTIME", t.Time.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")), ("AMT", Xml.Money(t.Amount)), ("CURRENCYCODE", t.Currency),
                    ("PAYMENTSTATUS", Status(t)), ("INVNUM", t.Order));
            }
            case "GetBalance":
            {
                // Unlike PayPal's account balance, this sums the open amounts of this user's
                // non-voided transactions per currency, or gives one zero USD line when there are
                // none.
                var balances = Ledger.All(Gateway).Where(t => t.Merchant == user).GroupBy(t => t.Currency).Select((g, i) => (i, g.Key, g.Sum(t => t.Voided ? 0 : t.Open))).ToList();
                var pairs = new List<(string, string)>();
                if (balances.Count == 0) balances.Add((0, "USD", 0m));
                foreach (var (i, currency, sum) in balances) { pairs.Add(("L_AMT" + i, Xml.Money(sum))); pairs.Add(("L_CURRENCYCODE" + i, currency)); }
                return Answer(f, true, pairs.ToArray());
            }
            case "TransactionSearch":
            {
                if (!Date(f.Get("STARTDATE"), out DateTime start))
                    return Failure(f, "10004", "Transaction refused because of an invalid argument.", "Start date is a required parameter");
                DateTime end = Date(f.Get("ENDDATE"), out DateTime e) ? e : DateTime.MaxValue;
                var found = Ledger.All(Gateway).Distinct().Where(t => t.Merchant == user && t.Time >= start && t.Time <= end
                    && (f.Get("TRANSACTIONID") == "" || t.Id == f.Get("TRANSACTIONID")) && (f.Get("INVNUM") == "" || t.Order == f.Get("INVNUM"))
                    && (f.Get("ACCT") == "" || t.Card == Card.Digits(f.Get("ACCT")))).ToList();
                var pairs = new List<(string, string)>();
                for (int i = 0; i < found.Count; i++)
                {
                    Txn t = found[i];
                    // Fees are 0.00 and net equals gross here, whereas PayPal deducts its fee.
                    pairs.AddRange(new[] { ("L_TIMESTAMP" + i, t.Time.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")), ("L_TIMEZONE" + i, "GMT"), ("L_TYPE" + i, t.Kind == "auth" ? "Authorization" : "Payment"),
                        ("L_NAME" + i, "Card ending " + Card.Last4(t.Card)), ("L_TRANSACTIONID" + i, t.Id), ("L_STATUS" + i, Status(t)),
                        ("L_AMT" + i, Xml.Money(t.Amount)), ("L_FEEAMT" + i, "0.00"), ("L_NETAMT" + i, Xml.Money(t.Amount)) });
                }
                return Answer(f, true, pairs.ToArray());
            }
            default:
                // PayPal's API also has methods such as SetExpressCheckout, which this stub
                // answers with 81002.
                return Failure(f, "81002", "Unspecified Method", "Method Specified is not Supported");
        }
    }

    /// <summary>
    /// A payment notification posted back with cmd=_notify-validate: VERIFIED when it tells of a
    /// transaction of this stand-in as it stands (its txn_id, payment_status and, when given,
    /// mc_gross), else INVALID.
    /// </summary>
    public static Reply Webscr(Request request)
    {
        var f = Form.Parse(request.Body);
        // Any other cmd gives null and so a 404 here, though PayPal's webscr also serves payment
        // pages such as _xclick.
        if (f.Get("cmd") != "_notify-validate") return null;
        Txn t = Ledger.Find(Gateway, f.Get("txn_id"));
        bool verified = t != null && f.Get("payment_status") == Status(t) && (f.Get("mc_gross") == "" || Xml.Num(f.Get("mc_gross")) == t.Amount);
        return Reply.Text(verified ? "VERIFIED" : "INVALID");
    }

    /// <summary>A date as the API takes it, in UTC: 2024-1-31T0:0:0 or with two digits and a Z.</summary>
    static bool Date(string s, out DateTime date)
        => DateTime.TryParseExact(s.TrimEnd('Z'), new[] { "yyyy-M-d'T'H:m:s", "yyyy-MM-dd'T'HH:mm:ss" }, CultureInfo.InvariantCulture,
            DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date);

    static string Status(Txn t)
        => t.Voided ? "Voided" : t.Refunded > 0 ? (t.Open > 0 ? "Partially-Refunded" : "Refunded") : t.Captured > 0 ? "Completed" : "Pending";

    // ---------------------------------------------------------------- Payflow

    static readonly ConcurrentDictionary<string, string> Replies = new ConcurrentDictionary<string, string>();

    /// <summary>The Payflow parameters: NAME[length]=value (the value exactly that long) or NAME=value, joined by '&amp;'.</summary>
    static Dictionary<string, string> Parameters(string body)
    {
        var p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int i = 0;
        while (i < body.Length)
        {
            int eq = body.IndexOf('=', i);
            if (eq < 0) break;
            string name = body.Substring(i, eq - i);
            int bracket = name.IndexOf('[');
            string value;
            if (bracket > 0 && name.EndsWith("]") && int.TryParse(name.Substring(bracket + 1, name.Length - bracket - 2), out int length))
            {
                name = name.Substring(0, bracket);
                value = body.Substring(eq + 1, Math.Min(length, body.Length - eq - 1));
                i = eq + 1 + value.Length + 1;
            }
            else
            {
                int amp = body.IndexOf('&', eq);
                value = amp < 0 ? body.Substring(eq + 1) : body.Substring(eq + 1, amp - eq - 1);
                i = amp < 0 ? body.Length : amp + 1;
            }
            p[name] = value;
        }
        return p;
    }

    public static Reply Payflow(Request request)
    {
        string requestId = request.Headers["X-VPS-REQUEST-ID"];
        if (string.IsNullOrEmpty(requestId)) return null;
        if (Replies.TryGetValue(requestId, out string earlier)) return Reply.Text(earlier + "&DUPLICATE=1");
        string reply = PayflowTransaction(Parameters(request.Body));
        Replies[requestId] = reply;
        return Reply.Text(reply);
    }

    static string Result(string code, string message, params (string, string)[] pairs)
        => Form.Nvp(new[] { ("RESULT", code), ("RESPMSG", message) }.Concat(pairs).ToArray());

    static string PayflowTransaction(Dictionary<string, string> p)
    {
        string user = p.Get("USER"), vendor = p.Get("VENDOR");
        // Any non-empty credentials pass here, whereas Payflow checks them against the merchant
        // account.
        if (user == "" || vendor == "" || p.Get("PARTNER") == "" || p.Get("PWD") == "") return Result("1", "User authentication failed");
        string merchant = vendor + "/" + user;
        decimal amount = Xml.Num(p.Get("AMT"));
        string type = p.Get("TRXTYPE");
        Txn original = null;
        if (p.Get("ORIGID") != "")
        {
            original = Ledger.Find(PayflowGateway, p.Get("ORIGID"));
            if (original == null || original.Merchant != merchant) return Result("19", "Original transaction ID not found: " + p.Get("ORIGID"));
        }
        switch (type)
        {
            case "S":
            case "A":
            case "C" when original == null:
            {
                // Only card tender is taken here; Payflow also accepts tenders such as ACH (A) and
                // PayPal (P).
                if (p.Get("TENDER") != "C") return Result("2", "Invalid tender");
                if (Card.Digits(p.Get("EXPDATE")).Length != 4) return Result("24", "Invalid expiration date: " + p.Get("EXPDATE"));
                switch (Card.Check(p.Get("ACCT"), amount))
                {
                    case Decline.InvalidCard: return Result("23", "Invalid account number");
                    case Decline.InvalidAmount: return Result("4", "Invalid amount");
                    case Decline.OverLimit: return Result("12", "Declined");
                }
                Txn t = Ledger.Add(PayflowGateway, Ids.Code(12, "V"), type == "S" ? "sale" : type == "A" ? "auth" : "credit", p.Get("ACCT"), amount, p.Get("INVNUM"));
                t.Merchant = merchant;
                // The AVS and CVV2 results depend only on whether STREET, ZIP and CVV2 were sent,
                // not on an issuer's check.
                return Result("0", "Approved", ("PNREF", t.Id), ("AUTHCODE", type == "C" ? "" : t.AuthCode),
                    ("AVSADDR", p.Get("STREET") == "" ? "X" : "Y"), ("AVSZIP", p.Get("ZIP") == "" ? "X" : "Y"), ("CVV2MATCH", p.Get("CVV2") == "" ? "" : "Y"));
            }
            case "D":
            {
                if (original == null) return Result("19", "Original transaction ID not found");
                string refused = Ledger.Capture(original, amount);
                if (refused != null) return Result(original.Captured > 0 ? "111" : "4", refused);
                string pnref = Ids.Code(12, "V");
                Ledger.Also(PayflowGateway, pnref, original);
                return Result("0", "Approved", ("PNREF", pnref), ("AUTHCODE", original.AuthCode));
            }
            case "V":
            {
                if (original == null) return Result("19", "Original transaction ID not found");
                string refused = Ledger.Void(original);
                if (refused != null) return Result("108", "Void error: " + refused);
                return Result("0", "Approved", ("PNREF", Ids.Code(12, "V")));
            }
            case "C":
            {
                string refused = Ledger.Refund(original, amount);
                if (refused != null) return Result("105", "Credit error: " + refused);
                Txn credit = Ledger.Add(PayflowGateway, Ids.Code(12, "V"), "credit", original.Card, amount > 0 ? amount : original.Captured, original.Order);
                credit.Merchant = merchant;
                return Result("0", "Approved", ("PNREF", credit.Id));
            }
            case "I":
            {
                if (original == null) return Result("19", "Original transaction ID not found");
                // TRANSSTATE: 3 authorized, 6 settlement pending, 8 settled, 11 voided
                string state = original.Voided ? "11" : original.Settled ? "8" : original.Captured > 0 ? "6" : "3";
                return Result("0", "Approved", ("ORIGRESULT", "0"), ("ORIGPNREF", original.Id), ("TRANSSTATE", state), ("AMT", Xml.Money(original.Amount)));
            }
            default:
                return Result("3", "Invalid transaction type: " + type);
        }
    }
}
