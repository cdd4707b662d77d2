// What the gateway stand-ins share: the card check (Luhn, card limit), the ledger of the
// transactions each gateway has issued and what may still be done with them, ids, and reading and
// writing form fields, name-value replies and XML by element names.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace GatewayServers;

/// <summary>Why a card was refused.</summary>
enum Decline { None, InvalidCard, OverLimit, InvalidAmount }

static class Card
{
    /// <summary>The most any card may be charged in one transaction; more is declined.</summary>
    public static readonly decimal Limit = 10000m;

    public static string Digits(string s) => new string((s ?? string.Empty).Where(char.IsDigit).ToArray());

    /// <summary>The Luhn check: from the right, every second digit doubled, the digit sum a multiple of ten.</summary>
    public static bool Luhn(string number)
    {
        string digits = Digits(number);
        if (digits.Length < 12 || digits.Length > 19 || digits.Length != (number ?? string.Empty).Trim().Length) return false;
        int sum = 0;
        for (int i = 0; i < digits.Length; i++)
        {
            int d = digits[digits.Length - 1 - i] - '0';
            if (i % 2 == 1) d = d * 2 > 9 ? d * 2 - 9 : d * 2;
            sum += d;
        }
        return sum % 10 == 0;
    }

    /// <summary>Whether the card may be charged the amount, and if not, why.</summary>
    public static Decline Check(string number, decimal amount)
    {
        if (!Luhn(number)) return Decline.InvalidCard;
        if (amount <= 0m) return Decline.InvalidAmount;
        return amount > Limit ? Decline.OverLimit : Decline.None;
    }

    /// <summary>A bank routing (ABA) number: nine digits whose 3-7-1 weighted sum is a multiple of ten.</summary>
    public static bool Routing(string number)
    {
        string d = Digits(number);
        if (d.Length != 9) return false;
        int sum = 0;
        for (int i = 0; i < 9; i++) sum += (d[i] - '0') * new[] { 3, 7, 1 }[i % 3];
        return sum % 10 == 0;
    }

    public static string Last4(string number)
    {
        string d = Digits(number);
        return d.Length <= 4 ? d : d.Substring(d.Length - 4);
    }

    public static string Brand(string number)
    {
        string d = Digits(number);
        if (d.StartsWith("4")) return "Visa";
        if (d.StartsWith("34") || d.StartsWith("37")) return "AmericanExpress";
        if (d.StartsWith("6011") || d.StartsWith("65")) return "Discover";
        if (d.Length > 1 && d[0] == '5' && d[1] >= '1' && d[1] <= '5') return "MasterCard";
        return "Other";
    }
}

/// <summary>A transaction a gateway has approved.</summary>
sealed class Txn
{
    public string Gateway, Id, Kind, Card, Expiry, Order, AuthCode, Currency, Merchant;
    public decimal Amount, Captured, Refunded;
    public bool Voided, Settled;
    public DateTime Time = DateTime.UtcNow;
    /// <summary>What else the gateway keeps with it (its own references, keys, status).</summary>
    public readonly Dictionary<string, string> Data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    public decimal Open => Captured - Refunded;
}

/// <summary>The transactions each gateway has approved, for the captures, voids and credits that name them.</summary>
static class Ledger
{
    static readonly ConcurrentDictionary<string, Txn> Issued = new ConcurrentDictionary<string, Txn>(StringComparer.OrdinalIgnoreCase);

    /// <summary>Records an approved sale ("sale", captured at once) or authorization ("auth").</summary>
    public static Txn Add(string gateway, string id, string kind, string card, decimal amount, string order = null)
    {
        var t = new Txn { Gateway = gateway, Id = id, Kind = kind, Card = Card.Digits(card), Amount = amount, Order = order, AuthCode = Ids.AuthCode() };
        if (kind == "sale") t.Captured = amount;
        Issued[gateway + "/" + id] = t;
        return t;
    }

    public static Txn Find(string gateway, string id)
        => Issued.TryGetValue(gateway + "/" + (id ?? string.Empty).Trim(), out Txn t) ? t : null;

    /// <summary>Files a transaction under another id as well (the id a capture was given names its authorization).</summary>
    public static void Also(string gateway, string id, Txn t) => Issued[gateway + "/" + id] = t;

    public static IEnumerable<Txn> All(string gateway) => Issued.Values.Where(t => t.Gateway == gateway).Distinct().OrderBy(t => t.Time);

    /// <summary>Captures an authorization (all of it when no amount is given); the refusal, or null.</summary>
    public static string Capture(Txn t, decimal amount)
    {
        lock (t)
        {
            if (t.Kind != "auth") return "Transaction " + t.Id + " is not an authorization.";
            if (t.Voided) return "Authorization " + t.Id + " has been voided.";
            if (t.Captured > 0) return "Authorization " + t.Id + " has already been captured.";
            if (amount > t.Amount) return "The amount to capture is more than the " + Xml.Money(t.Amount) + " authorized.";
            t.Captured = amount > 0 ? amount : t.Amount;
        }
        return null;
    }

    /// <summary>Voids a transaction that is not settled, credited or voided; the refusal, or null.</summary>
    public static string Void(Txn t)
    {
        lock (t)
        {
            if (t.Voided) return "Transaction " + t.Id + " has already been voided.";
            if (t.Settled) return "Transaction " + t.Id + " has been settled and can no longer be voided.";
            if (t.Refunded > 0) return "Transaction " + t.Id + " has been credited.";
            t.Voided = true;
        }
        return null;
    }

    /// <summary>Credits part or all of what a transaction captured (all of what is left when no amount is given); the refusal, or null.</summary>
    public static string Refund(Txn t, decimal amount)
    {
        lock (t)
        {
            if (t.Voided) return "Transaction " + t.Id + " has been voided.";
            if (t.Captured <= 0) return "Transaction " + t.Id + " has captured nothing to credit.";
            if (t.Open <= 0) return "Transaction " + t.Id + " has been credited in full.";
            if (amount <= 0) amount = t.Open;
            if (amount > t.Open) return "The credit of " + Xml.Money(amount) + " is more than the " + Xml.Money(t.Open) + " left to credit.";
            t.Refunded += amount;
        }
        return null;
    }

    /// <summary>Settles every captured transaction that is not voided.</summary>
    public static int Settle()
    {
        int n = 0;
        foreach (Txn t in Issued.Values)
            lock (t)
                if (!t.Settled && !t.Voided && t.Captured > 0) { t.Settled = true; n++; }
        return n;
    }
}

static class Batch
{
    /// <summary>POST /batch/close: settles what has been captured, as a gateway's daily batch does.</summary>
    public static Reply Close(Request request) => Reply.Text("settled " + Ledger.Settle() + "\n");
}

static class Ids
{
    static long _sequence = DateTime.UtcNow.Ticks / 10000 % 100000000;
    static readonly Random Random = new Random();
    const string Letters = "ABCDEFGHJKLMNPQRSTUVWXYZ0123456789";

    /// <summary>The next number of the series, as many digits as asked.</summary>
    public static string Number(int digits)
    {
        long n = Interlocked.Increment(ref _sequence);
        return (n % (long)Math.Pow(10, Math.Min(digits, 18))).ToString(new string('0', digits));
    }

    /// <summary>Letters and digits, unique through the series number at their end.</summary>
    public static string Code(int length, string prefix = "")
    {
        string n = Number(8);
        var sb = new StringBuilder(prefix);
        lock (Random)
            while (sb.Length + n.Length < length) sb.Append(Letters[Random.Next(Letters.Length)]);
        return sb + n;
    }

    public static string AuthCode() => Number(6);
}

static class Form
{
    /// <summary>The fields of a form body (name=value&amp;..., URL-encoded), names without regard to case.</summary>
    public static Dictionary<string, string> Parse(string body)
    {
        var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string pair in (body ?? string.Empty).Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string name = HttpUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq)).Trim();
            if (name.Length > 0) fields[name] = eq < 0 ? string.Empty : HttpUtility.UrlDecode(pair.Substring(eq + 1));
        }
        return fields;
    }

    public static string Get(this Dictionary<string, string> fields, string name)
        => fields.TryGetValue(name, out string v) ? v ?? string.Empty : string.Empty;

    /// <summary>name=value pairs joined by '&amp;', each value URL-encoded; empty values left out.</summary>
    public static string Nvp(params (string Name, string Value)[] pairs)
        => string.Join("&", pairs.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Name + "=" + HttpUtility.UrlEncode(p.Value)));
}

static class Xml
{
    /// <summary>The first element down a path of local names ("ORDER/AMOUNT"), namespaces ignored.</summary>
    public static XElement At(this XElement e, string path)
    {
        foreach (string name in path.Split('/'))
        {
            e = e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
        }
        return e;
    }

    public static string Text(this XElement e, string path) => e.At(path)?.Value.Trim() ?? string.Empty;

    public static decimal Number(this XElement e, string path) => Num(e.Text(path));

    /// <summary>A number as the clients write it: invariant.</summary>
    public static decimal Num(string s)
        => decimal.TryParse((s ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d) ? d : 0m;

    public static string Money(decimal d) => d.ToString("F2", CultureInfo.InvariantCulture);

    public static XElement Parse(string body)
    {
        try { return XDocument.Parse(body ?? string.Empty).Root; }
        catch (Exception) { return null; }
    }
}
