// Stand-in for Protx / Sage Pay VSP Direct, protocol 2.23: PAYMENT and DEFERRED posted to
// /gateway/service/vspdirect-register.vsp (or the simulator's /Simulator/VSPDirectGateway.asp),
// RELEASE, VOID, ABORT and REFUND to release.vsp, void.vsp, abort.vsp and refund.vsp (or
// /Simulator/VSPServerGateway.asp?Service=VendorReleaseTx, ...). Each follow-up must quote the
// original's VendorTxCode, VPSTxId, SecurityKey and TxAuthNo. Replies are CRLF lines of Name=Value:
// Status (OK, NOTAUTHED, INVALID, MALFORMED), StatusDetail, VPSTxId, SecurityKey, TxAuthNo, ...
// No 3-D Secure authentication is asked for (3DSecureStatus=NOTCHECKED).
namespace GatewayServers;

static class Protx
{
    const string Gateway = "protx";

    static Reply Answer(params (string Name, string Value)[] lines)
        => Reply.Text(string.Join("\r\n", new[] { ("VPSProtocol", "2.23") }.Concat(lines).Where(l => l.Item2 != null).Select(l => l.Item1 + "=" + l.Item2)) + "\r\n");

    static Reply Refused(string status, string detail) => Answer(("Status", status), ("StatusDetail", detail));

    /// <summary>The TxType each page takes.</summary>
    static string[] Accepted(Request request)
    {
        string page = request.Path.Substring(request.Path.LastIndexOf('/') + 1).ToLowerInvariant();
        string service = request.Query.StartsWith("Service=", StringComparison.OrdinalIgnoreCase) ? request.Query.Substring(8) : "";
        switch (page == "vspservergateway.asp" ? service : page)
        {
            case "vspdirect-register.vsp": case "vspdirectgateway.asp": return new[] { "PAYMENT", "DEFERRED" };
            case "release.vsp": case "VendorReleaseTx": return new[] { "RELEASE" };
            case "void.vsp": case "VendorVoidTx": return new[] { "VOID" };
            case "abort.vsp": case "VendorAbortTx": return new[] { "ABORT" };
            case "refund.vsp": case "VendorRefundTx": return new[] { "REFUND" };
            default: return new string[0];
        }
    }

    public static Reply Handle(Request request)
    {
        var f = Form.Parse(request.Body);
        string[] accepted = Accepted(request);
        if (accepted.Length == 0)
            return Refused("INVALID", "3-D Secure authentication was not asked for, so there is nothing to call back for (MD " + f.Get("MD") + ").");
        if (f.Get("VPSProtocol") != "2.23") return Refused("MALFORMED", "3001 : The VPSProtocol field is missing or is not 2.23.");
        string vendor = f.Get("Vendor"), type = f.Get("TxType").ToUpperInvariant(), code = f.Get("VendorTxCode");
        if (vendor == "") return Refused("MALFORMED", "3034 : The Vendor field is missing.");
        if (!accepted.Contains(type)) return Refused("MALFORMED", "3014 : The TxType " + type + " is not valid at this address.");
        if (code == "") return Refused("MALFORMED", "3002 : The VendorTxCode field is missing.");

        switch (type)
        {
            case "PAYMENT":
            case "DEFERRED":
            {
                if (Used(vendor, code)) return Refused("INVALID", "4042 : The VendorTxCode has been used before.");
                if (f.Get("Currency").Length != 3) return Refused("MALFORMED", "3036 : The Currency field is missing or invalid.");
                if (Card.Digits(f.Get("ExpiryDate")).Length != 4) return Refused("MALFORMED", "3007 : The ExpiryDate field should be in MMYY format.");
                decimal amount = Xml.Num(f.Get("Amount"));
                switch (Card.Check(f.Get("CardNumber"), amount))
                {
                    case Decline.InvalidCard: return Refused("INVALID", "4021 : The Card Range not supported by the system: the card number is not valid.");
                    case Decline.InvalidAmount: return Refused("INVALID", "3013 : The Amount field is invalid.");
                    case Decline.OverLimit: return Refused("NOTAUTHED", "2000 : The Authorisation was Declined by the bank.");
                }
                // Approval is decided here from the card number and amount alone, and VPSTxId,
                // SecurityKey and TxAuthNo are made up locally, whereas Sage Pay obtains the
                // authorisation from the card issuer through the acquiring bank.
                Txn t = Ledger.Add(Gateway, "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}", type == "PAYMENT" ? "sale" : "auth", f.Get("CardNumber"), amount, code);
                t.Merchant = vendor;
                t.Currency = f.Get("Currency");
                t.Data["SecurityKey"] = Ids.Code(10);
                t.AuthCode = Ids.Number(8).TrimStart('0');
                // AVSCV2, AddressResult and PostCodeResult are fixed as matched whatever address
                // fields were posted, and CV2Result only shows whether a CV2 was sent, whereas
                // Sage Pay reports the results of the issuer's actual checks.
                return Answer(("Status", "OK"), ("StatusDetail", "0000 : The Authorisation was Successful."), ("VPSTxId", t.Id), ("SecurityKey", t.Data["SecurityKey"]),
                    ("TxAuthNo", t.AuthCode), ("AVSCV2", "ALL MATCH"), ("AddressResult", "MATCHED"), ("PostCodeResult", "MATCHED"),
                    ("CV2Result", f.Get("CV2") == "" ? "NOTPROVIDED" : "MATCHED"), ("3DSecureStatus", "NOTCHECKED"));
            }
            case "REFUND":
            {
                if (Used(vendor, code)) return Refused("INVALID", "4042 : The VendorTxCode has been used before.");
                Txn t = Original(f, vendor, "Related", out Reply refusal);
                if (t == null) return refusal;
                decimal amount = Xml.Num(f.Get("Amount"));
                if (amount <= 0) return Refused("MALFORMED", "3013 : The Amount field is missing or invalid.");
                string refused = Ledger.Refund(t, amount);
                if (refused != null) return Refused("INVALID", "4035 : " + refused);
                Txn refund = Ledger.Add(Gateway, "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}", "credit", t.Card, amount, code);
                refund.Merchant = vendor;
                refund.AuthCode = Ids.Number(8).TrimStart('0');
                return Answer(("Status", "OK"), ("StatusDetail", "0000 : The Refund was Successful."), ("VPSTxId", refund.Id), ("TxAuthNo", refund.AuthCode));
            }
            default:
            {
                Txn t = Original(f, vendor, "", out Reply refusal);
                if (t == null) return refusal;
                string refused;
                switch (type)
                {
                    case "RELEASE":
                        refused = Ledger.Capture(t, f.ContainsKey("ReleaseAmount") ? Xml.Num(f.Get("ReleaseAmount")) : 0m);
                        break;
                    case "ABORT":
                        refused = t.Kind != "auth" || t.Captured > 0 ? "Only a DEFERRED transaction that is not released can be aborted." : Ledger.Void(t);
                        break;
                    default:
                        refused = t.Captured <= 0 ? "Only a PAYMENT or a released DEFERRED transaction can be voided." : Ledger.Void(t);
                        break;
                }
                if (refused != null) return Refused("INVALID", "4030 : " + refused);
                return Answer(("Status", "OK"), ("StatusDetail", "0000 : The " + type.Substring(0, 1) + type.Substring(1).ToLowerInvariant() + " was Successful."));
            }
        }
    }

    static bool Used(string vendor, string code) => Ledger.All(Gateway).Any(t => t.Merchant == vendor && t.Order == code);

    /// <summary>The transaction a follow-up names by VPSTxId, VendorTxCode, SecurityKey and TxAuthNo (with a prefix such as "Related").</summary>
    static Txn Original(Dictionary<string, string> f, string vendor, string prefix, out Reply refusal)
    {
        Txn t = Ledger.Find(Gateway, f.Get(prefix + "VPSTxId"));
        refusal = null;
        if (t == null || t.Merchant != vendor) refusal = Refused("INVALID", "4004 : The " + prefix + "VPSTxId was not found.");
        else if (t.Order != f.Get(prefix + "VendorTxCode")) refusal = Refused("INVALID", "4006 : The " + prefix + "VendorTxCode does not match the transaction.");
        else if (t.Data.GetValueOrDefault("SecurityKey") != f.Get(prefix + "SecurityKey")) refusal = Refused("INVALID", "4008 : The " + prefix + "SecurityKey does not match the transaction.");
        else if (t.AuthCode != f.Get(prefix + "TxAuthNo")) refusal = Refused("INVALID", "4009 : The " + prefix + "TxAuthNo does not match the transaction.");
        return refusal == null ? t : null;
    }
}
