// What the carrier stand-ins share: reading request XML by element names, SOAP envelopes, the
// tariff that prices a parcel, and the register of the tracking numbers each carrier has issued.
using System.Collections.Concurrent;
using System.Globalization;
using System.Web;
using System.Xml.Linq;

namespace CarrierServers;

static class Xml
{
    /// <summary>The first element down a path of local names ("Shipment/Package"), namespaces ignored.</summary>
    public static XElement At(this XElement e, string path)
    {
        foreach (string name in path.Split('/'))
        {
            e = e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
        }
        return e;
    }

    public static IEnumerable<XElement> All(this XElement e, string name)
        => e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(c => c.Name.LocalName == name);

    public static string Text(this XElement e, string path) => e.At(path)?.Value.Trim() ?? string.Empty;

    public static decimal Number(this XElement e, string path) => Num(e.Text(path));

    /// <summary>A number as the clients write it: invariant, perhaps with group separators.</summary>
    public static decimal Num(string s)
        => decimal.TryParse((s ?? string.Empty).Replace(",", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d) ? d : 0m;

    public static string Money(decimal d) => d.ToString("F2", CultureInfo.InvariantCulture);

    /// <summary>The fields of a form body; a field that is not URL-encoded XML is taken as it stands.</summary>
    public static Dictionary<string, string> Form(string body)
    {
        var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int xml = body.IndexOf("XML=<", StringComparison.OrdinalIgnoreCase);
        foreach (string pair in (xml > 0 ? body.Substring(0, xml) : body).Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0) fields[HttpUtility.UrlDecode(pair.Substring(0, eq))] = HttpUtility.UrlDecode(pair.Substring(eq + 1));
        }
        if (xml >= 0) fields["XML"] = body.Substring(xml + 4);
        return fields;
    }
}

static class Soap
{
    public static readonly XNamespace Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

    /// <summary>The first element of the request's SOAP body.</summary>
    public static XElement Body(Request request)
        => XDocument.Parse(request.Body).Root.Element(Envelope + "Body").Elements().First();

    public static Reply Reply(params XElement[] content)
        => CarrierServers.Reply.Xml(new XElement(Envelope + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Envelope),
            new XElement(Envelope + "Body", content)));

    public static Reply Fault(string message)
    {
        Reply reply = Reply(new XElement(Envelope + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", message)));
        reply.Status = 500;
        return reply;
    }

    /// <summary>An element and its children, all in one namespace (as the proxies' data classes are).</summary>
    public static XElement E(XNamespace ns, string name, params object[] content)
    {
        var e = new XElement(ns + name);
        foreach (object c in content)
        {
            e.Add(c is XElement child && child.Name.Namespace == XNamespace.None ? InNamespace(child, ns) : c);
        }
        return e;
    }

    static XElement InNamespace(XElement e, XNamespace ns)
    {
        e.Name = ns + e.Name.LocalName;
        foreach (XElement child in e.Elements().Where(c => c.Name.Namespace == XNamespace.None)) InNamespace(child, ns);
        return e;
    }
}

/// <summary>A parcel as a carrier prices it.</summary>
sealed class Parcel
{
    public decimal Pounds, LengthIn, WidthIn, HeightIn;

    public static decimal ToPounds(decimal value, string unit)
    {
        switch ((unit ?? string.Empty).ToUpperInvariant())
        {
            case "KG": case "KGS": return value * 2.20462m;
            case "OZ": return value / 16m;
            case "G": return value / 453.592m;
            default: return value;
        }
    }

    public static decimal ToInches(decimal value, string unit)
        => (unit ?? string.Empty).ToUpperInvariant() == "CM" ? value / 2.54m : value;

    /// <summary>The weight charged for: the actual weight, or the dimensional weight (cubic inches over 139) when larger.</summary>
    public decimal Billable => Math.Max(Pounds, LengthIn * WidthIn * HeightIn / 139m);
}

static class Tariff
{
    /// <summary>
    /// The charge for parcels by a carrier's service: each service has its own base charge and
    /// price a pound, worked out from its code; each parcel pays for its billable weight, rounded
    /// up to the pound; a shipment to another country costs two and a half times as much plus 15.
    /// </summary>
    public static decimal Rate(string carrier, string service, IEnumerable<Parcel> parcels, bool international)
    {
        int h = 17;
        foreach (char c in carrier + "/" + (service ?? string.Empty).ToUpperInvariant()) h = (h * 31 + c) & 0x7fffffff;
        decimal baseCharge = 6m + h % 900 / 100m;
        decimal perPound = 0.6m + h / 900 % 90 / 100m;
        decimal rate = 0m;
        foreach (Parcel p in parcels) rate += baseCharge + perPound * Math.Ceiling(Math.Max(p.Billable, 0.1m));
        if (international) rate = rate * 2.5m + 15m;
        return Math.Round(rate, 2);
    }
}

/// <summary>A shipment a carrier has made a label for.</summary>
sealed class Shipment
{
    public string Carrier, Number, Service, Account;
    public decimal Charge;
    public bool Voided;
}

/// <summary>The tracking numbers each carrier has issued, for the voids that name them.</summary>
static class Shipments
{
    static readonly ConcurrentDictionary<string, Shipment> Issued = new ConcurrentDictionary<string, Shipment>();
    static long _sequence = DateTime.UtcNow.Ticks / 10000 % 1000000000;

    /// <summary>The next number of the carrier's series, as many digits as asked.</summary>
    public static string Next(int digits)
    {
        long n = Interlocked.Increment(ref _sequence);
        return (n % (long)Math.Pow(10, Math.Min(digits, 18))).ToString(new string('0', digits));
    }

    public static Shipment Issue(string carrier, string number, string service, decimal charge, string account = null)
    {
        var shipment = new Shipment { Carrier = carrier, Number = number, Service = service, Charge = charge, Account = account };
        Issued[carrier + "/" + number] = shipment;
        return shipment;
    }

    public static Shipment Find(string carrier, string number)
        => Issued.TryGetValue(carrier + "/" + (number ?? string.Empty).Trim(), out Shipment s) ? s : null;

    /// <summary>Voids an issued shipment; the error when the number was never issued or is already void, else null.</summary>
    public static string Void(string carrier, string number)
    {
        Shipment s = Find(carrier, number);
        lock (Issued)
        {
            if (s == null) return "No shipment " + number + " was issued.";
            if (s.Voided) return "Shipment " + number + " is already void.";
            s.Voided = true;
        }
        return null;
    }
}
