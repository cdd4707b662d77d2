// Stand-in for GlobalCollect WebCollect (/wdl/wdl): XML <XML><REQUEST><ACTION/><META/><PARAMS/>
// answered with the request echoed and a RESPONSE (RESULT OK or NOK, ERROR, ROW, STATUS). An order
// paid by card (INSERT_ORDERWITHPAYMENT) is authorized and waits at status 600 until SET_PAYMENT
// readies it (800); the daily batch (POST /batch/close) pays it out (1000), after which it can be
// refunded (DO_REFUND) but no longer cancelled (CANCEL_PAYMENT, 99999). GET_ORDERSTATUS reports an
// order's status; TEST_CONNECTION and GET_PAYMENTPRODUCTS answer too. Amounts are in cents.
using System.Xml.Linq;

namespace GatewayServers;

static class GlobalCollect
{
    const string Gateway = "globalcollect";

    /// <summary>The card products: id and name.</summary>
    static readonly (string Id, string Name)[] Products = { ("1", "Visa"), ("2", "American Express"), ("3", "MasterCard"), ("128", "Discover") };

    static Reply Answer(XElement request, params object[] response)
    {
        var echo = new XElement(request);
        echo.Add(new XElement("RESPONSE", response));
        return Reply.Xml(new XElement("XML", echo));
    }

    static Reply Ok(XElement request, params object[] content)
        => Answer(request, new XElement("RESULT", "OK"), new XElement("META", new XElement("REQUESTID", Ids.Number(7)), new XElement("RESPONSEDATETIME", DateTime.Now.ToString("yyyyMMddHHmmss"))), content);

    static Reply Nok(XElement request, string code, string message, params object[] content)
        => Answer(request, new XElement("RESULT", "NOK"), new XElement("ERROR", new XElement("CODE", code), new XElement("MESSAGE", message)), content);

    /// <summary>100 rejected, 600 pending at merchant, 800 ready, 1000 paid, 1800 refunded, 99999 cancelled.</summary>
    static string Status(Txn t)
        => t.Voided ? "99999" : t.Refunded > 0 && t.Open == 0 ? "1800" : t.Settled ? "1000" : t.Captured > 0 ? "800" : "600";

    static XElement[] Fields(Txn t) => new[]
    {
        new XElement("MERCHANTID", t.Merchant), new XElement("ORDERID", t.Order), new XElement("EFFORTID", "1"), new XElement("ATTEMPTID", "1"),
        new XElement("STATUSID", Status(t)), new XElement("STATUSDATE", DateTime.Now.ToString("yyyyMMddHHmmss")),
        new XElement("PAYMENTREFERENCE", t.Id), new XElement("MERCHANTREFERENCE", t.Data["MERCHANTREFERENCE"]),
        new XElement("EXTERNALREFERENCE", t.Data["MERCHANTREFERENCE"]), new XElement("PAYMENTPRODUCTID", t.Data["PAYMENTPRODUCTID"]),
        new XElement("AMOUNT", ((long)(t.Amount * 100)).ToString()), new XElement("CURRENCYCODE", t.Currency), new XElement("AUTHORISATIONCODE", t.AuthCode)
    };

    public static Reply Handle(Request request)
    {
        XElement r = Xml.Parse(request.Body)?.At("REQUEST");
        if (r == null) return Reply.Xml(new XElement("XML", new XElement("REQUEST", new XElement("RESPONSE", new XElement("RESULT", "NOK"),
            new XElement("ERROR", new XElement("CODE", "20000000"), new XElement("MESSAGE", "PARSING ERROR"))))));
        string merchant = r.Text("META/MERCHANTID");
        // Any all-digit MERCHANTID is accepted here, while WebCollect only accepts a merchant id
        // registered with it.
        if (merchant == "" || !merchant.All(char.IsDigit)) return Nok(r, "410110", "REQUEST " + r.Text("ACTION") + " UNKNOWN MERCHANTID " + merchant);
        string gateway = Gateway + "/" + merchant;
        Txn Order(string id) => Ledger.All(gateway).FirstOrDefault(t => t.Order == id);

        switch (r.Text("ACTION"))
        {
            case "TEST_CONNECTION":
                return Ok(r);
            case "GET_PAYMENTPRODUCTS":
                return Ok(r, Products.Select(p => new XElement("ROW", new XElement("PAYMENTPRODUCTID", p.Id), new XElement("PAYMENTPRODUCTNAME", p.Name),
                    new XElement("PAYMENTMETHODID", "1"), new XElement("PAYMENTMETHODNAME", "Credit Card"))));
            case "INSERT_ORDERWITHPAYMENT":
            {
                string orderId = r.Text("PARAMS/ORDER/ORDERID"), product = r.Text("PARAMS/PAYMENT/PAYMENTPRODUCTID");
                if (orderId == "" || orderId.Length > 10 || !orderId.All(char.IsDigit)) return Nok(r, "21000120", "REQUEST " + orderId + " VALUE OF FIELD ORDERID IS NOT A NUMBER OF AT MOST 10 DIGITS");
                if (Order(orderId) != null) return Nok(r, "300620", "ORDER " + orderId + " ALREADY EXISTS");
                if (!Products.Any(p => p.Id == product)) return Nok(r, "430390", "PAYMENTPRODUCTID " + product + " IS NOT A CARD PRODUCT");
                if (r.Text("PARAMS/ORDER/CURRENCYCODE").Length != 3) return Nok(r, "21000050", "REQUEST VALUE OF FIELD CURRENCYCODE IS MISSING OR INVALID");
                // WebCollect answers HOSTEDINDICATOR 1 by setting up a hosted payment page for the
                // order, while this stub refuses it and only takes card details sent in the
                // request.
                if (r.Text("PARAMS/PAYMENT/HOSTEDINDICATOR") == "1")
                    return Nok(r, "430400", "HOSTED PAYMENT PAGES ARE NOT OFFERED BY THIS GATEWAY");
                if (Card.Digits(r.Text("PARAMS/PAYMENT/EXPIRYDATE")).Length != 4) return Nok(r, "21000140", "REQUEST VALUE OF FIELD EXPIRYDATE IS INVALID");
                decimal amount = Xml.Num(r.Text("PARAMS/PAYMENT/AMOUNT")) / 100m;
                var rejected = new XElement("ROW", new XElement("ORDERID", orderId), new XElement("STATUSID", "100"));
                switch (Card.Check(r.Text("PARAMS/PAYMENT/CREDITCARDNUMBER"), amount))
                {
                    case Decline.InvalidCard: return Nok(r, "430330", "INVALID CARD NUMBER", rejected);
                    case Decline.InvalidAmount: return Nok(r, "21000150", "REQUEST VALUE OF FIELD AMOUNT IS INVALID", rejected);
                    case Decline.OverLimit: return Nok(r, "430285", "NOT AUTHORISED", rejected);
                }
                Txn t = Ledger.Add(gateway, Ids.Number(12), "auth", r.Text("PARAMS/PAYMENT/CREDITCARDNUMBER"), amount, orderId);
                t.Merchant = merchant;
                t.Currency = r.Text("PARAMS/ORDER/CURRENCYCODE");
                t.Data["MERCHANTREFERENCE"] = r.Text("PARAMS/ORDER/MERCHANTREFERENCE");
                t.Data["PAYMENTPRODUCTID"] = product;
                return Ok(r, new XElement("ROW", Fields(t), new XElement("AVSRESULT", "X"), new XElement("CVVRESULT", r.Text("PARAMS/PAYMENT/CVV") == "" ? "0" : "M")));
            }
            case "GET_ORDERSTATUS":
            {
                Txn t = Order(r.Text("PARAMS/ORDER/ORDERID"));
                if (t == null) return Nok(r, "410120", "ORDER " + r.Text("PARAMS/ORDER/ORDERID") + " NOT FOUND");
                return Ok(r, new XElement("ROW", Fields(t)), new XElement("STATUS", Fields(t)));
            }
            case "SET_PAYMENT":
            case "CANCEL_PAYMENT":
            case "DO_REFUND":
            case "DO_FINISHPAYMENT":
            {
                Txn t = Order(r.Text("PARAMS/PAYMENT/ORDERID"));
                if (t == null) return Nok(r, "410120", "ORDER " + r.Text("PARAMS/PAYMENT/ORDERID") + " NOT FOUND");
                string refused;
                switch (r.Text("ACTION"))
                {
                    case "SET_PAYMENT":
                        refused = r.Text("PARAMS/PAYMENT/PAYMENTPRODUCTID") != t.Data["PAYMENTPRODUCTID"] ? "PAYMENTPRODUCTID DOES NOT MATCH THE ORDER"
                            : Status(t) != "600" ? "STATUS " + Status(t) + " DOES NOT ALLOW SET_PAYMENT" : Ledger.Capture(t, 0m);
                        break;
                    case "CANCEL_PAYMENT":
                        refused = int.Parse(Status(t)) >= 900 ? "PAYMENT IS PAID (STATUS " + Status(t) + ") AND CAN ONLY BE REFUNDED" : Ledger.Void(t);
                        break;
                    case "DO_REFUND":
                        refused = r.Text("PARAMS/PAYMENT/MERCHANTREFERENCE") != t.Data["MERCHANTREFERENCE"] ? "MERCHANTREFERENCE DOES NOT MATCH THE ORDER"
                            : !t.Settled ? "ORDER IS NOT PAID (STATUS " + Status(t) + ")" : Ledger.Refund(t, Xml.Num(r.Text("PARAMS/PAYMENT/AMOUNT")) / 100m);
                        break;
                    default:
                        refused = "DO_FINISHPAYMENT IS NOT ALLOWED FOR PAYMENT PRODUCT " + t.Data["PAYMENTPRODUCTID"];
                        break;
                }
                if (refused != null) return Nok(r, "410130", refused.ToUpperInvariant());
                return Ok(r, new XElement("ROW", Fields(t)));
            }
            default:
                return Nok(r, "20000010", "ACTION " + r.Text("ACTION") + " IS NOT SUPPORTED");
        }
    }
}
