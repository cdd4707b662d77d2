// Stand-in for Authorize.Net: AIM (/gateway/transact.dll, form fields x_*, answered with one
// delimited line: response code, reason, authorization code, AVS, transaction id, ...) and CIM
// (/xml/v1/request.api, XML in the AnetApi namespace): customer profiles and their payment
// profiles are kept per login, and a profile transaction charges the stored card through the same
// rules as AIM (its directResponse is an AIM line).
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace GatewayServers;

static class AuthorizeNet
{
    const string Gateway = "authorize.net";
    static readonly XNamespace Api = "AnetApi/xml/v1/schema/AnetApiSchema.xsd";

    // ---------------------------------------------------------------- AIM

    public static Reply Aim(Request request)
    {
        var f = Form.Parse(request.Body);
        string delimiter = f.Get("x_delim_char");
        return Reply.Text(Line(Transact(f), f, delimiter == "" ? "," : delimiter));
    }

    /// <summary>An answer: response code (1 approved, 2 declined, 3 error), reason code and text, and the transaction.</summary>
    sealed class Result
    {
        public string Code, Reason, Text;
        public Txn Txn;
        public string TransId = "0";
    }

    static Result Error(string reason, string text) => new Result { Code = "3", Reason = reason, Text = text };
    static Result Declined(string text = "This transaction has been declined.") => new Result { Code = "2", Reason = "2", Text = text };
    static Result Approved(Txn t, string transId) => new Result { Code = "1", Reason = "1", Text = "This transaction has been approved.", Txn = t, TransId = transId };

    /// <summary>Carries out the x_type the fields ask for.</summary>
    static Result Transact(Dictionary<string, string> f)
    {
        string login = f.Get("x_login");
        // Any non-empty login and transaction key pass in this stub; Authorize.Net checks them
        // against the merchant account and answers reason 13 when they do not match.
        if (login == "" || f.Get("x_tran_key") == "") return Error("13", "The merchant login ID or password is invalid or the account is inactive.");
        // Only version 3.1 is taken in this stub, while AIM also accepts version 3.0.
        if (f.Get("x_version") != "3.1") return Error("68", "The version parameter is invalid.");
        string type = f.Get("x_type").ToUpperInvariant();
        decimal amount = Xml.Num(f.Get("x_amount"));
        switch (type)
        {
            case "":
            case "AUTH_CAPTURE":
            case "AUTH_ONLY":
                return Charge(f, login, type == "AUTH_ONLY" ? "auth" : "sale", amount);
            case "PRIOR_AUTH_CAPTURE":
            {
                Txn t = Find(f, login);
                if (t == null) return Error("16", "The transaction cannot be found.");
                string refused = Ledger.Capture(t, amount);
                return refused == null ? Approved(t, t.Id) : Error(t.Captured > 0 ? "311" : "47", refused);
            }
            case "VOID":
            {
                Txn t = Find(f, login);
                if (t == null) return Error("16", "The transaction cannot be found.");
                string refused = Ledger.Void(t);
                return refused == null ? Approved(t, t.Id) : Error(t.Voided ? "310" : "16", refused);
            }
            case "CREDIT":
            {
                string card = Card.Digits(f.Get("x_card_num"));
                if (card == "") return Error("6", "The credit card number is invalid.");
                if (f.Get("x_trans_id") == "")
                {
                    // an unlinked credit: to a card with no earlier transaction
                    if (f.Get("x_exp_date") == "") return Error("7", "Credit card expiration date is invalid.");
                    Decline d = Card.Check(card, amount);
                    if (d != Decline.None) return DeclineResult(d);
                    Txn credit = Ledger.Add(Gateway, Ids.Number(10), "credit", card, amount, f.Get("x_invoice_num"));
                    credit.Merchant = login;
                    return Approved(credit, credit.Id);
                }
                Txn t = Find(f, login);
                if (t == null) return Error("16", "The transaction cannot be found.");
                // the card named must be the one charged (its whole number or its last four digits)
                if (card != t.Card && card != Card.Last4(t.Card)) return Error("54", "The referenced transaction does not meet the criteria for issuing a credit.");
                string refused = Ledger.Refund(t, amount);
                if (refused != null) return Error("55", refused);
                Txn refund = Ledger.Add(Gateway, Ids.Number(10), "credit", t.Card, amount > 0 ? amount : t.Amount, t.Order);
                refund.Merchant = login;
                return Approved(refund, refund.Id);
            }
            default:
                return Error("3", "The transaction type " + type + " is invalid.");
        }
    }

    static Txn Find(Dictionary<string, string> f, string login)
    {
        Txn t = Ledger.Find(Gateway, f.Get("x_trans_id"));
        return t != null && t.Merchant == login ? t : null;
    }

    static Result DeclineResult(Decline d)
    {
        switch (d)
        {
            case Decline.InvalidCard: return Error("6", "The credit card number is invalid.");
            case Decline.InvalidAmount: return Error("5", "A valid amount is required.");
            default: return Declined("This transaction has been declined: the amount is over the card's limit.");
        }
    }

    /// <summary>A sale or an authorization, of a card (x_method CC) or a bank account (ECHECK).</summary>
    static Result Charge(Dictionary<string, string> f, string login, string kind, decimal amount)
    {
        string card;
        if (f.Get("x_method").ToUpperInvariant() == "ECHECK")
        {
            if (!Card.Routing(f.Get("x_bank_aba_code"))) return Error("9", "The ABA code is invalid.");
            if (Card.Digits(f.Get("x_bank_acct_num")).Length < 5) return Error("10", "The account number is invalid.");
            if (amount <= 0) return Error("5", "A valid amount is required.");
            if (amount > Card.Limit) return Declined();
            card = "0" + Card.Digits(f.Get("x_bank_acct_num"));
        }
        else
        {
            if (f.Get("x_exp_date") == "") return Error("7", "Credit card expiration date is invalid.");
            Decline d = Card.Check(f.Get("x_card_num"), amount);
            if (d != Decline.None) return DeclineResult(d);
            card = f.Get("x_card_num");
        }
        // the same charge again within the duplicate window is refused
        int window = f.ContainsKey("x_duplicate_window") ? (int)Xml.Num(f.Get("x_duplicate_window")) : 120;
        string invoice = f.Get("x_invoice_num");
        if (Ledger.All(Gateway).Any(t => t.Merchant == login && t.Kind == kind && t.Card == Card.Digits(card) && t.Amount == amount
                                         && t.Order == invoice && (DateTime.UtcNow - t.Time).TotalSeconds < window))
            return Error("11", "A duplicate transaction has been submitted.");
        Txn txn = Ledger.Add(Gateway, Ids.Number(10), kind, card, amount, invoice);
        txn.Merchant = login;
        return Approved(txn, txn.Id);
    }

    /// <summary>The delimited reply line, its fields in the places AIM gives them.</summary>
    static string Line(Result r, Dictionary<string, string> f, string delimiter)
    {
        var fields = new string[69];
        string Field(string name) => f.Get(name);
        fields[0] = r.Code;
        fields[1] = "1";
        fields[2] = r.Reason;
        fields[3] = r.Text;
        fields[4] = r.Code == "1" ? r.Txn.AuthCode : "";
        // The AVS code here depends only on whether x_zip was sent, unlike Authorize.Net, which
        // reports the card issuer's comparison of the billing address.
        fields[5] = r.Code != "1" ? "" : Field("x_zip") != "" ? "Y" : "P";
        fields[6] = r.TransId;
        fields[7] = Field("x_invoice_num");
        fields[8] = Field("x_description");
        fields[9] = Field("x_amount") != "" ? Xml.Money(Xml.Num(Field("x_amount"))) : r.Txn != null ? Xml.Money(r.Txn.Amount) : "";
        fields[10] = Field("x_method") == "" ? "CC" : Field("x_method").ToUpperInvariant();
        fields[11] = Field("x_type") == "" ? "auth_capture" : Field("x_type").ToLowerInvariant();
        string[] echoed = { "x_cust_id", "x_first_name", "x_last_name", "x_company", "x_address", "x_city", "x_state", "x_zip", "x_country", "x_phone", "x_fax", "x_email",
                            "x_ship_to_first_name", "x_ship_to_last_name", "x_ship_to_company", "x_ship_to_address", "x_ship_to_city", "x_ship_to_state", "x_ship_to_zip", "x_ship_to_country",
                            "x_tax", "x_duty", "x_freight", "x_tax_exempt", "x_po_num" };
        for (int i = 0; i < echoed.Length; i++) fields[12 + i] = Field(echoed[i]);
        // This stub hashes the login, transaction id and amount alone, unlike Authorize.Net, which
        // puts the merchant account's MD5 Hash value in front of them.
        using (MD5 md5 = MD5.Create())
            fields[37] = Convert.ToHexString(md5.ComputeHash(Encoding.ASCII.GetBytes(Field("x_login") + r.TransId + fields[9])));
        // The card code answer is M whenever x_card_code is sent on an approval in this stub,
        // unlike Authorize.Net, which reports the issuer's check of the code.
        fields[38] = r.Code == "1" && Field("x_card_code") != "" ? "M" : "";
        string card = r.Txn != null ? r.Txn.Card : Field("x_card_num");
        fields[50] = card == "" ? "" : "XXXX" + Card.Last4(card);
        fields[51] = card == "" ? "" : Card.Brand(card);
        return string.Join(delimiter, fields.Select(v => (v ?? "").Replace(delimiter, " ")));
    }

    // ---------------------------------------------------------------- CIM

    sealed class PaymentProfile
    {
        public string Id, Card, Expiry, CustomerType;
        public XElement BillTo;
    }

    sealed class Profile
    {
        public string Id, Login, MerchantCustomerId, Description, Email;
        public readonly ConcurrentDictionary<string, PaymentProfile> Payments = new ConcurrentDictionary<string, PaymentProfile>();
    }

    static readonly ConcurrentDictionary<string, Profile> Profiles = new ConcurrentDictionary<string, Profile>();

    static XElement E(string name, params object[] content) => new XElement(Api + name, content);

    static Reply CimReply(XElement request, string code, string text, params object[] content)
    {
        string name = request == null ? "ErrorResponse" : request.Name.LocalName.Replace("Request", "Response");
        return Reply.Xml(E(name, E("messages", E("resultCode", code.StartsWith("I") ? "Ok" : "Error"), E("message", E("code", code), E("text", text))), content));
    }

    static Reply Ok(XElement request, params object[] content) => CimReply(request, "I00001", "Successful.", content);

    public static Reply Cim(Request request)
    {
        XElement r = Xml.Parse(request.Body);
        if (r == null || r.Name.Namespace != Api) return CimReply(null, "E00003", "The request is not valid XML in the AnetApi namespace.");
        string login = r.Text("merchantAuthentication/name");
        if (login == "" || r.Text("merchantAuthentication/transactionKey") == "")
            return CimReply(r, "E00007", "User authentication failed due to invalid authentication values.");

        Profile Owned(string id) => Profiles.TryGetValue(id ?? "", out Profile p) && p.Login == login ? p : null;

        switch (r.Name.LocalName)
        {
            case "createCustomerProfileRequest":
            {
                string merchantId = r.Text("profile/merchantCustomerId");
                if (merchantId == "" && r.Text("profile/description") == "" && r.Text("profile/email") == "")
                    return CimReply(r, "E00041", "One or more fields in the profile must contain a value.");
                Profile same = Profiles.Values.FirstOrDefault(p => p.Login == login && merchantId != "" && p.MerchantCustomerId == merchantId);
                if (same != null) return CimReply(r, "E00039", "A duplicate record with ID " + same.Id + " already exists.");
                var profile = new Profile { Id = Ids.Number(9), Login = login, MerchantCustomerId = merchantId, Description = r.Text("profile/description"), Email = r.Text("profile/email") };
                Profiles[profile.Id] = profile;
                return Ok(r, E("customerProfileId", profile.Id), E("customerPaymentProfileIdList"), E("customerShippingAddressIdList"), E("validationDirectResponseList"));
            }
            case "createCustomerPaymentProfileRequest":
            {
                Profile profile = Owned(r.Text("customerProfileId"));
                if (profile == null) return CimReply(r, "E00040", "The record cannot be found.");
                string card = r.Text("paymentProfile/payment/creditCard/cardNumber");
                string expiry = r.Text("paymentProfile/payment/creditCard/expirationDate");
                if (!Card.Luhn(card)) return CimReply(r, "E00013", "Card Number is invalid.");
                if (!DateTime.TryParseExact(expiry, "yyyy-MM", null, System.Globalization.DateTimeStyles.None, out _))
                    return CimReply(r, "E00013", "Expiration Date is invalid.");
                PaymentProfile same = profile.Payments.Values.FirstOrDefault(p => p.Card == card && p.Expiry == expiry);
                if (same != null) return CimReply(r, "E00039", "A duplicate customer payment profile already exists.", E("customerPaymentProfileId", same.Id));
                // validationMode is not read in this stub, so no validation transaction is run,
                // unlike CIM, which charges a test transaction when testMode or liveMode is asked.
                var payment = new PaymentProfile { Id = Ids.Number(9), Card = card, Expiry = expiry, CustomerType = r.Text("paymentProfile/customerType"), BillTo = r.At("paymentProfile/billTo") };
                profile.Payments[payment.Id] = payment;
                return Ok(r, E("customerPaymentProfileId", payment.Id));
            }
            case "getCustomerProfileIdsRequest":
                return Ok(r, E("ids", Profiles.Values.Where(p => p.Login == login).Select(p => E("numericString", p.Id))));
            case "getCustomerProfileRequest":
            {
                Profile profile = Owned(r.Text("customerProfileId"));
                if (profile == null) return CimReply(r, "E00040", "The record cannot be found.");
                // Shipping addresses are not kept in this stub, so the profile never lists any,
                // unlike CIM, which returns a profile's stored shipping addresses.
                return Ok(r, E("profile",
                    profile.MerchantCustomerId == "" ? null : E("merchantCustomerId", profile.MerchantCustomerId),
                    profile.Description == "" ? null : E("description", profile.Description),
                    profile.Email == "" ? null : E("email", profile.Email),
                    E("customerProfileId", profile.Id),
                    profile.Payments.Values.Select(PaymentProfileElement)));
            }
            case "getCustomerPaymentProfileRequest":
            {
                Profile profile = Owned(r.Text("customerProfileId"));
                if (profile == null || !profile.Payments.TryGetValue(r.Text("customerPaymentProfileId"), out PaymentProfile payment))
                    return CimReply(r, "E00040", "The record cannot be found.");
                XElement e = PaymentProfileElement(payment);
                e.Name = Api + "paymentProfile";
                return Ok(r, e);
            }
            case "deleteCustomerPaymentProfileRequest":
            {
                Profile profile = Owned(r.Text("customerProfileId"));
                if (profile == null || !profile.Payments.TryRemove(r.Text("customerPaymentProfileId"), out _))
                    return CimReply(r, "E00040", "The record cannot be found.");
                return Ok(r);
            }
            case "deleteCustomerProfileRequest":
            {
                Profile profile = Owned(r.Text("customerProfileId"));
                if (profile == null || !Profiles.TryRemove(profile.Id, out _)) return CimReply(r, "E00040", "The record cannot be found.");
                return Ok(r);
            }
            case "createCustomerProfileTransactionRequest":
                return ProfileTransaction(r, login, Owned);
            default:
                return CimReply(r, "E00045", "The root node " + r.Name.LocalName + " does not reference a valid XML namespace or method.");
        }
    }

    static XElement PaymentProfileElement(PaymentProfile p)
        => E("paymentProfiles",
            p.CustomerType == "" ? null : E("customerType", p.CustomerType),
            p.BillTo == null ? null : new XElement(p.BillTo),
            E("customerPaymentProfileId", p.Id),
            E("payment", E("creditCard", E("cardNumber", "XXXX" + Card.Last4(p.Card)), E("expirationDate", "XXXX"))));

    /// <summary>createCustomerProfileTransactionRequest: the stored card charged, captured, credited or voided as in AIM.</summary>
    static Reply ProfileTransaction(XElement r, string login, Func<string, Profile> owned)
    {
        XElement t = r.At("transaction")?.Elements().FirstOrDefault();
        if (t == null) return CimReply(r, "E00003", "The transaction element is missing.");
        Profile profile = owned(t.Text("customerProfileId"));
        if (profile == null || !profile.Payments.TryGetValue(t.Text("customerPaymentProfileId"), out PaymentProfile payment))
            return CimReply(r, "E00040", "The record cannot be found.");
        string type;
        switch (t.Name.LocalName)
        {
            case "profileTransAuthCapture": type = "AUTH_CAPTURE"; break;
            case "profileTransAuthOnly": type = "AUTH_ONLY"; break;
            case "profileTransPriorAuthCapture": type = "PRIOR_AUTH_CAPTURE"; break;
            case "profileTransRefund": type = "CREDIT"; break;
            case "profileTransVoid": type = "VOID"; break;
            default: return CimReply(r, "E00003", "The transaction type " + t.Name.LocalName + " is invalid.");
        }
        var f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["x_login"] = login, ["x_tran_key"] = r.Text("merchantAuthentication/transactionKey"), ["x_version"] = "3.1", ["x_type"] = type,
            ["x_card_num"] = payment.Card, ["x_exp_date"] = payment.Expiry, ["x_amount"] = t.Text("amount"),
            ["x_invoice_num"] = t.Text("order/invoiceNumber"), ["x_card_code"] = t.Text("cardCode"), ["x_trans_id"] = t.Text("transId"),
            ["x_zip"] = payment.BillTo.Text("zip")
        };
        Result result = Transact(f);
        string line = Line(result, f, ",");
        return result.Code == "1"
            ? Ok(r, E("directResponse", line))
            : CimReply(r, "E00027", result.Text, E("directResponse", line));
    }
}
