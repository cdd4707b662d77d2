// Stand-in for Endicia's label server (SOAP at /LabelService/EwsLabelService.asmx: GetVersion,
// CalculatePostageRate, GetPostageLabel, BuyPostage, ChangePassPhrase, GetAccountStatus) and its
// refund service (form post to /ELS/ELSServices.cfc, method=RefundRequest). An account comes into
// being with the pass phrase it first calls with and no postage; later calls must give that pass
// phrase (or the one it was changed to). Bought postage is added to the account, each label's
// postage is taken from it (a label that costs more than is left is refused), and a refund gives
// the postage of an issued label back once.
using System.Collections.Concurrent;
using System.Globalization;
using System.Xml.Linq;

namespace CarrierServers;

static class Endicia
{
    sealed class Account
    {
        public string PassPhrase;
        public decimal Balance, Ascending;
        public int Labels;
    }

    static readonly ConcurrentDictionary<string, Account> Accounts = new ConcurrentDictionary<string, Account>();

    /// <summary>The account the credentials open, or the error status and message.</summary>
    static Account Open(string accountId, string passPhrase, out int status, out string message)
    {
        status = 0;
        message = string.Empty;
        if (accountId == "" || passPhrase == "")
        {
            status = 1001;
            message = "The account ID and pass phrase are required.";
            return null;
        }
        // An unknown account id is created here, with no postage and whatever pass phrase the call
        // gives. Endicia's server instead refuses account ids it has not issued.
        Account account = Accounts.GetOrAdd(accountId, _ => new Account { PassPhrase = passPhrase });
        if (account.PassPhrase != passPhrase)
        {
            status = 1002;
            message = "The pass phrase is not valid for account " + accountId + ".";
            return null;
        }
        return account;
    }

    public static Reply Handle(Request request)
    {
        XElement operation = Soap.Body(request);
        XNamespace ns = operation.Name.Namespace;
        XElement args = operation.Elements().FirstOrDefault();
        string name = operation.Name.LocalName;
        if (name == "GetVersion")
            return Soap.Reply(Soap.E(ns, "GetVersionResponse", new XElement("GetVersionResults", new XElement("Version", "6.5.0"))));
        if (args == null) return Soap.Fault("The operation " + name + " has no request.");

        string result;
        switch (name)
        {
            case "CalculatePostageRate": result = "PostageRateResponse"; break;
            case "GetPostageLabel": result = "LabelRequestResponse"; break;
            case "BuyPostage": result = "RecreditRequestResponse"; break;
            case "ChangePassPhrase": result = "ChangePassPhraseRequestResponse"; break;
            case "GetAccountStatus": result = "AccountStatusResponse"; break;
            default: return Soap.Fault("The operation " + name + " is not known.");
        }
        bool label = name == "GetPostageLabel";
        Account account = Open(args.Text(label ? "AccountID" : "CertifiedIntermediary/AccountID"), args.Text(label ? "PassPhrase" : "CertifiedIntermediary/PassPhrase"),
            out int status, out string message);
        var content = new List<object>();
        if (account != null)
        {
            lock (account)
            {
                switch (name)
                {
                    case "CalculatePostageRate": content.AddRange(Rate(args, out status, out message)); break;
                    case "GetPostageLabel": content.AddRange(Label(args, account, out status, out message)); break;
                    case "BuyPostage":
                        decimal amount = Xml.Num(args.Text("RecreditAmount"));
                        if (amount < 10m) { status = 1200; message = "The least postage that can be bought is 10.00."; }
                        else account.Balance += amount;
                        content.Add(Balances(account));
                        break;
                    case "ChangePassPhrase":
                        string changed = args.Text("NewPassPhrase");
                        if (changed.Length < 5) { status = 1003; message = "The new pass phrase must have at least 5 characters."; }
                        else account.PassPhrase = changed;
                        break;
                    case "GetAccountStatus":
                        content.Add(new XElement("AccountStatus", new XElement("AccountID", args.Text("CertifiedIntermediary/AccountID")), Balances(account).Elements()));
                        break;
                }
            }
        }
        content.Insert(0, new XElement("Status", status));
        content.Insert(1, new XElement("ErrorMessage", message));
        return Soap.Reply(Soap.E(ns, name + "Response", Soap.E(ns, result, content.ToArray())));
    }

    static XElement Balances(Account account)
        => new XElement("CertifiedIntermediary", new XElement("PostageBalance", Xml.Money(account.Balance)),
            new XElement("AscendingBalance", Xml.Money(account.Ascending)), new XElement("SerialNumber", account.Labels));

    static Parcel Parcel(XElement args)
        => new Parcel
        {
            Pounds = Xml.Num(args.Text("WeightOz")) / 16m,
            LengthIn = args.Number("MailpieceDimensions/Length"),
            WidthIn = args.Number("MailpieceDimensions/Width"),
            HeightIn = args.Number("MailpieceDimensions/Height")
        };

    static string Service(XElement args) => args.Text("MailClass") + (args.Text("SortType") == "" ? "" : "-" + args.Text("SortType"));

    /// <summary>
    /// The postage comes from Tariff.Rate's hash of the mail class and sort type, not from USPS
    /// rate tables.
    /// </summary>
    static decimal Postage(XElement args, Parcel parcel)
        => Tariff.Rate("Endicia", Service(args), new[] { parcel }, args.Text("ToCountry") != "" && args.Text("ToCountry") != "United States");

    static IEnumerable<object> Rate(XElement args, out int status, out string message)
    {
        status = 0;
        message = string.Empty;
        Parcel parcel = Parcel(args);
        if (args.Text("MailClass") == "" || parcel.Pounds <= 0)
        {
            status = 1100;
            message = "The mail class and a weight above 0 are required.";
            return Enumerable.Empty<object>();
        }
        return new object[] { new XElement("Postage", new XElement("MailService", Service(args)), new XElement("Rate", Xml.Money(Postage(args, parcel)))) };
    }

    static IEnumerable<object> Label(XElement args, Account account, out int status, out string message)
    {
        status = 0;
        message = string.Empty;
        Parcel parcel = Parcel(args);
        if (args.Text("MailClass") == "" || parcel.Pounds <= 0 || args.Text("ToPostalCode") == "" && args.Text("ToCountry") == "")
        {
            status = 1100;
            message = "The mail class, a weight above 0 and the destination are required.";
            return Enumerable.Empty<object>();
        }
        decimal postage = Postage(args, parcel);
        if (postage > account.Balance)
        {
            status = 413;
            message = "Insufficient postage: the label costs " + Xml.Money(postage) + ", the account holds " + Xml.Money(account.Balance) + ".";
            return Enumerable.Empty<object>();
        }
        account.Balance -= postage;
        account.Ascending += postage;
        account.Labels++;
        string number = "9400111" + Shipments.Next(15);
        Shipments.Issue("Endicia", number, Service(args), postage, args.Text("AccountID"));
        string[] lines = { Service(args), "SHIP TO:", args.Text("ToName"), args.Text("ToCity") + " " + args.Text("ToPostalCode"), args.Text("ToCountry"), "POSTAGE " + Xml.Money(postage) };
        var reply = new List<object>();
        if (args.Attribute("LabelType")?.Value == "International")
            // an international label comes in parts: the label and the customs form
            reply.Add(new XElement("Label", new XElement("Image", Convert.ToBase64String(CarrierServers.Label.Png("USPS", number, lines))),
                new XElement("Image", Convert.ToBase64String(CarrierServers.Label.Png("CUSTOMS", number, "CUSTOMS DECLARATION", args.Text("CustomsDescription1"), "VALUE " + args.Text("CustomsValue1"))))));
        else
            reply.Add(new XElement("Base64LabelImage", Convert.ToBase64String(CarrierServers.Label.Png("USPS", number, lines))));
        reply.AddRange(new object[] { new XElement("TrackingNumber", number), new XElement("FinalPostage", Xml.Money(postage)),
            new XElement("PostmarkDate", DateTime.Today.AddDays(Xml.Num(args.Text("DateAdvance")) > 0 ? (double)Xml.Num(args.Text("DateAdvance")) : 0).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)) });
        return reply;
    }

    /// <summary>The refund request: each label's postage goes back to its account, once.</summary>
    public static Reply Refund(Request request)
    {
        Dictionary<string, string> form = Xml.Form(request.Body);
        XElement doc;
        try
        {
            doc = XDocument.Parse(form.GetValueOrDefault("XMLInput") ?? string.Empty).Root;
        }
        catch (Exception)
        {
            return Reply.Xml(new XElement("RefundResponse", new XElement("ErrorMsg", "XMLInput is not a well formed RefundRequest.")));
        }
        Account account = Open(doc.Text("AccountID"), doc.Text("PassPhrase"), out _, out string message);
        var reply = new XElement("RefundResponse", new XElement("ErrorMsg", message));
        if (account == null) return Reply.Xml(reply);
        var list = new XElement("RefundList");
        foreach (XElement pic in doc.At("RefundList").All("PICNumber"))
        {
            string number = pic.Value.Trim();
            Shipment shipment = Shipments.Find("Endicia", number);
            string error = shipment != null && shipment.Account != doc.Text("AccountID") ? "The label was not made by this account." : Shipments.Void("Endicia", number);
            if (error == null)
                lock (account)
                {
                    account.Balance += shipment.Charge;
                    account.Ascending -= shipment.Charge;
                }
            list.Add(new XElement("PICNumber", number, new XElement("IsApproved", error == null ? "YES" : "NO"), new XElement("ErrorMsg", error ?? "")));
        }
        reply.Add(list);
        return Reply.Xml(reply);
    }
}
