// Stand-in for LinkPoint Connect (/lpc/servlet/lppay): the store's form post (storename,
// txntype sale or preauth, chargetotal, cardnumber, expmonth, expyear, ...) answered with the HTML
// page that would post the result on to the store's response URL, its hidden INPUT fields holding
// status (APPROVED, DECLINED or FAILED), failReason, approval_code and OID.
using System.Net;
using System.Text;

namespace GatewayServers;

static class LinkPoint
{
    const string Gateway = "linkpoint";

    static Reply Page(Dictionary<string, string> f, params (string Name, string Value)[] fields)
    {
        bool approved = fields[0].Value == "APPROVED";
        string action = f.Get(approved ? "responseSuccessURL" : "responseFailURL");
        if (action == "") action = f.Get("responseURL");
        var html = new StringBuilder("<html><head><title>LinkPoint Connect</title></head><body onload=\"document.forms[0].submit()\">\n");
        html.Append("<form method=\"post\" action=\"").Append(WebUtility.HtmlEncode(action)).Append("\">\n");
        foreach (var (name, value) in fields.Where(x => !string.IsNullOrEmpty(x.Value)))
            html.Append("<INPUT type=\"hidden\" name=\"").Append(name).Append("\" value=\"").Append(WebUtility.HtmlEncode(value)).Append("\">\n");
        html.Append("</form></body></html>\n");
        return Reply.Text(html.ToString(), "text/html; charset=utf-8");
    }

    public static Reply Handle(Request request)
    {
        var f = Form.Parse(request.Body);
        string store = f.Get("storename"), type = f.Get("txntype").ToLowerInvariant();
        // Any store name of six or more digits passes in this stub, whereas LinkPoint checks that
        // the store is one registered with it.
        if (store.Length < 6 || !store.All(char.IsDigit)) return Page(f, ("status", "FAILED"), ("failReason", "SGS-002000: The store name is missing or invalid."));
        if (type != "sale" && type != "preauth") return Page(f, ("status", "FAILED"), ("failReason", "SGS-002100: The transaction type " + type + " is invalid."));
        int month = (int)Xml.Num(f.Get("expmonth"));
        if (month < 1 || month > 12 || f.Get("expyear").Length != 4) return Page(f, ("status", "FAILED"), ("failReason", "SGS-002304: The credit card expiration date is invalid."));
        decimal amount = Xml.Num(f.Get("chargetotal"));
        switch (Card.Check(f.Get("cardnumber"), amount))
        {
            case Decline.InvalidCard: return Page(f, ("status", "DECLINED"), ("failReason", "SGS-002303: Invalid credit card number."));
            case Decline.InvalidAmount: return Page(f, ("status", "FAILED"), ("failReason", "SGS-002301: The charge total is invalid."));
            case Decline.OverLimit: return Page(f, ("status", "DECLINED"), ("failReason", "SGS-005003: Declined: over the card's limit."));
        }
        Txn t = Ledger.Add(Gateway, Ids.Code(20, "A-").ToLowerInvariant(), type == "sale" ? "sale" : "auth", f.Get("cardnumber"), amount, f.Get("tp_trxIdentifier"));
        t.Merchant = store;
        return Page(f, ("status", "APPROVED"), ("approval_code", "Y:" + t.AuthCode + ":" + Ids.Number(10) + ":YNAM:" + Ids.Number(9)),
            ("OID", t.Id), ("chargetotal", Xml.Money(amount)), ("tp_trxIdentifier", f.Get("tp_trxIdentifier")));
    }
}
