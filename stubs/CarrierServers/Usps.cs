// Stand-in for the USPS Web Tools rate API (ShippingAPI.dll and ShippingAPITest.dll): the form
// fields API (RateV3 or IntlRate) and XML. Each package is priced from its pounds and ounces (and
// its size when it is large) for the service asked, or for every service when it asks for ALL;
// abroad, every international service is priced and the caller keeps the one it wants.
using System.Xml.Linq;

namespace CarrierServers;

static class Usps
{
    static readonly Dictionary<string, string> Domestic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        { "FIRST CLASS", "First-Class Mail" }, { "PRIORITY", "Priority Mail" }, { "EXPRESS", "Express Mail" },
        { "PARCEL", "Parcel Post" }, { "MEDIA", "Media Mail" }, { "LIBRARY", "Library Mail" }, { "BPM", "Bound Printed Matter" },
    };

    static readonly Dictionary<string, string> International = new Dictionary<string, string>
    {
        { "1", "Express Mail International" }, { "2", "Priority Mail International" }, { "4", "Global Express Guaranteed" },
        { "9", "Priority Mail International Medium Flat Rate Box" }, { "13", "First-Class Mail International" },
    };

    static XElement Error(string number, string description)
        => new XElement("Error", new XElement("Number", number), new XElement("Source", "RateEngine"), new XElement("Description", description));

    public static Reply Handle(Request request)
    {
        Dictionary<string, string> form = Xml.Form(request.Body);
        XElement doc;
        try
        {
            doc = XDocument.Parse(form.GetValueOrDefault("XML") ?? string.Empty).Root;
        }
        catch (Exception)
        {
            return Reply.Xml(Error("-2147219080", "The XML field is not a well formed document."));
        }
        string api = form.GetValueOrDefault("API") ?? string.Empty;
        // Only an empty or missing USERID is refused in this stub; USPS also rejects a USERID that
        // is not registered for Web Tools.
        if ((string)doc.Attribute("USERID") is null or "") return Reply.Xml(Error("-2147219040", "The request has no USERID."));

        if (api == "RateV3" && doc.Name.LocalName == "RateV3Request") return Reply.Xml(RateV3(doc));
        if (api == "IntlRate" && doc.Name.LocalName == "IntlRateRequest") return Reply.Xml(IntlRate(doc));
        return Reply.Xml(Error("-2147219085", "The API " + api + " does not take a " + doc.Name.LocalName + "."));
    }

    static Parcel Weight(XElement package)
        => new Parcel { Pounds = package.Number("Pounds") + package.Number("Ounces") / 16m };

    static XElement Echo(XElement package, string name) => new XElement(name, package.Text(name));

    static XElement RateV3(XElement doc)
    {
        var reply = new XElement("RateV3Response");
        foreach (XElement package in doc.All("Package"))
        {
            var result = new XElement("Package", new XAttribute("ID", (string)package.Attribute("ID") ?? ""));
            reply.Add(result);
            Parcel parcel = Weight(package);
            if (package.Text("Size").ToUpperInvariant() == "LARGE")
            {
                parcel.LengthIn = package.Number("Length");
                parcel.WidthIn = package.Number("Width");
                parcel.HeightIn = package.Number("Height");
            }
            string service = package.Text("Service");
            if (parcel.Pounds <= 0) { result.Add(Error("-2147219498", "The package weight must be more than 0.")); continue; }
            if (package.Text("ZipOrigination").Length < 5 || package.Text("ZipDestination").Length < 5)
            {
                result.Add(Error("-2147219497", "Please enter valid origin and destination ZIP Codes."));
                continue;
            }
            string[] services = service.ToUpperInvariant() == "ALL" ? Domestic.Keys.ToArray() : new[] { service };
            if (!Domestic.ContainsKey(services[0])) { result.Add(Error("-2147219490", "The service " + service + " is not known.")); continue; }
            if (services.Length == 1 && services[0].ToUpperInvariant() == "FIRST CLASS" && parcel.Pounds > 13m / 16m)
            {
                result.Add(Error("-2147218046", "First-Class Mail takes packages up to 13 ounces."));
                continue;
            }
            result.Add(Echo(package, "ZipOrigination"), Echo(package, "ZipDestination"), Echo(package, "Pounds"), Echo(package, "Ounces"),
                Echo(package, "Size"), Echo(package, "Machinable"));
            int classId = 0;
            foreach (string s in services)
                result.Add(new XElement("Postage", new XAttribute("CLASSID", classId++), new XElement("MailService", Domestic[s]),
                    new XElement("Rate", Xml.Money(Tariff.Rate("USPS", s, new[] { parcel }, false)))));
        }
        return reply;
    }

    static XElement IntlRate(XElement doc)
    {
        var reply = new XElement("IntlRateResponse");
        foreach (XElement package in doc.All("Package"))
        {
            var result = new XElement("Package", new XAttribute("ID", (string)package.Attribute("ID") ?? ""));
            reply.Add(result);
            Parcel parcel = Weight(package);
            string country = package.Text("Country");
            if (country == "") { result.Add(Error("-2147218014", "The destination country is missing.")); continue; }
            if (parcel.Pounds <= 0) { result.Add(Error("-2147219498", "The package weight must be more than 0.")); continue; }
            // Both are left empty in this stub, unlike USPS, which fills them with the destination
            // country's mailing rules.
            result.Add(new XElement("Prohibitions", ""), new XElement("Restrictions", ""));
            foreach (var service in International)
            {
                // First-Class abroad takes up to four pounds
                if (service.Key == "13" && parcel.Pounds > 4) continue;
                result.Add(new XElement("Service", new XAttribute("ID", service.Key), Echo(package, "Pounds"), Echo(package, "Ounces"),
                    Echo(package, "MailType"), new XElement("Country", country),
                    new XElement("Postage", Xml.Money(Tariff.Rate("USPS-INTL", service.Key + "/" + country, new[] { parcel }, true))),
                    new XElement("SvcDescription", service.Value)));
            }
        }
        return reply;
    }
}
