// Stand-in for UPS's XML online tools (ups.app/xml/Rate, ShipConfirm, ShipAccept, Void). A request
// is an AccessRequest document followed by the request document in the same body; the access
// licence number, user id and password must all be given. Ship confirm prices the shipment and
// hands back a digest that ship accept turns into a shipment number with a label a package; void
// takes back a shipment number that was issued and is not void yet.
using System.Collections.Concurrent;
using System.Text;
using System.Xml.Linq;

namespace CarrierServers;

static class Ups
{
    sealed class Confirmed
    {
        public string Account, Service, ShipTo;
        public decimal Charge;
        public int Packages;
    }

    static readonly ConcurrentDictionary<string, Confirmed> Digests = new ConcurrentDictionary<string, Confirmed>();

    public static Reply Handle(Request request)
    {
        // the two documents: split where the second one starts
        string body = request.Body;
        int second = body.IndexOf("<?xml", 5, StringComparison.Ordinal);
        if (second < 0) second = body.IndexOf("</AccessRequest>", StringComparison.Ordinal) + "</AccessRequest>".Length;
        XElement access, doc;
        try
        {
            access = XDocument.Parse(body.Substring(0, second)).Root;
            doc = XDocument.Parse(body.Substring(second)).Root;
        }
        catch (Exception e)
        {
            return Error("Response", "10001", "The XML document is not well formed: " + e.Message);
        }
        string root = doc.Name.LocalName.Replace("Request", "Response");
        // Any non-empty licence number, user id and password are accepted, while UPS checks them
        // against its registered accounts.
        if (access.Name.LocalName != "AccessRequest" || access.Text("AccessLicenseNumber") == "" || access.Text("UserId") == "" || access.Text("Password") == "")
            return Error(root, "250003", "Invalid Access License number");

        switch (doc.Name.LocalName)
        {
            case "RatingServiceSelectionRequest": return Rate(doc);
            case "ShipmentConfirmRequest": return Confirm(doc);
            case "ShipmentAcceptRequest": return Accept(doc);
            case "VoidShipmentRequest": return VoidShipment(doc);
            default: return Error(root, "10002", "The request " + doc.Name.LocalName + " is not known.");
        }
    }

    static Reply Error(string root, string code, string description)
        => Reply.Xml(new XElement(root,
            new XElement("Response", new XElement("ResponseStatusCode", "0"), new XElement("ResponseStatusDescription", "Failure"),
                new XElement("Error", new XElement("ErrorSeverity", "Hard"), new XElement("ErrorCode", code), new XElement("ErrorDescription", description)))));

    static XElement Success() => new XElement("Response", new XElement("ResponseStatusCode", "1"), new XElement("ResponseStatusDescription", "Success"));

    static List<Parcel> Parcels(XElement shipment)
    {
        var parcels = new List<Parcel>();
        foreach (XElement p in shipment.All("Package"))
        {
            string sizeUnit = p.Text("Dimensions/UnitOfMeasurement/Code");
            parcels.Add(new Parcel
            {
                Pounds = Parcel.ToPounds(p.Number("PackageWeight/Weight"), p.Text("PackageWeight/UnitOfMeasurement/Code")),
                LengthIn = Parcel.ToInches(p.Number("Dimensions/Length"), sizeUnit),
                WidthIn = Parcel.ToInches(p.Number("Dimensions/Width"), sizeUnit),
                HeightIn = Parcel.ToInches(p.Number("Dimensions/Height"), sizeUnit)
            });
        }
        return parcels;
    }

    static bool International(XElement shipment)
    {
        string from = shipment.Text("ShipFrom/Address/CountryCode");
        if (from == "") from = shipment.Text("Shipper/Address/CountryCode");
        return from != shipment.Text("ShipTo/Address/CountryCode");
    }

    static XElement Charges(string name, decimal amount)
        => new XElement(name, new XElement("CurrencyCode", "USD"), new XElement("MonetaryValue", Xml.Money(amount)));

    static Reply Rate(XElement doc)
    {
        XElement shipment = doc.At("Shipment");
        List<Parcel> parcels = Parcels(shipment);
        if (parcels.Count == 0 || parcels.Any(p => p.Pounds <= 0))
            return Error("RatingServiceSelectionResponse", "111035", "The package weight is missing.");
        // "Shop" rates the usual services; "Rate" the one asked for
        string[] services = doc.Text("Request/RequestOption") == "Shop" || shipment.Text("Service/Code") == ""
            ? new[] { "01", "02", "03" } : new[] { shipment.Text("Service/Code") };
        var reply = new XElement("RatingServiceSelectionResponse", Success());
        // A shop request is rated only for the service codes 01, 02 and 03, where UPS returns
        // every service it offers between the two addresses.
        foreach (string service in services)
        {
            decimal rate = Tariff.Rate("UPS", service, parcels, International(shipment));
            // ServiceOptionsCharges is always zero and the total equals the transportation charge,
            // whatever options the shipment asks for. UPS prices those options and adds them to
            // the total.
            reply.Add(new XElement("RatedShipment", new XElement("Service", new XElement("Code", service)),
                new XElement("BillingWeight", new XElement("UnitOfMeasurement", new XElement("Code", "LBS")),
                    new XElement("Weight", Xml.Money(Math.Ceiling(parcels.Sum(p => p.Billable))))),
                Charges("TransportationCharges", rate), Charges("ServiceOptionsCharges", 0m), Charges("TotalCharges", rate)));
        }
        return Reply.Xml(reply);
    }

    static Reply Confirm(XElement doc)
    {
        XElement shipment = doc.At("Shipment");
        List<Parcel> parcels = Parcels(shipment);
        string account = shipment.Text("Shipper/ShipperNumber");
        if (account == "") return Error("ShipmentConfirmResponse", "120100", "Missing shipper number.");
        if (parcels.Count == 0 || parcels.Any(p => p.Pounds <= 0)) return Error("ShipmentConfirmResponse", "120802", "The package weight is missing.");
        if (shipment.Text("ShipTo/Address/PostalCode") == "" && shipment.Text("ShipTo/Address/CountryCode") == "US")
            return Error("ShipmentConfirmResponse", "120208", "Missing or invalid ship to postal code.");
        string service = shipment.Text("Service/Code");
        var confirmed = new Confirmed
        {
            Account = account, Service = service, Packages = parcels.Count,
            Charge = Tariff.Rate("UPS", service, parcels, International(shipment)),
            ShipTo = shipment.Text("ShipTo/CompanyName") + "|" + shipment.Text("ShipTo/Address/City") + " " + shipment.Text("ShipTo/Address/PostalCode")
        };
        string digest = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=');
        Digests[digest] = confirmed;
        return Reply.Xml(new XElement("ShipmentConfirmResponse", Success(),
            new XElement("ShipmentCharges", Charges("TransportationCharges", confirmed.Charge), Charges("TotalCharges", confirmed.Charge)),
            new XElement("ShipmentIdentificationNumber", ""), new XElement("ShipmentDigest", digest)));
    }

    static Reply Accept(XElement doc)
    {
        if (!Digests.TryRemove(doc.Text("ShipmentDigest"), out Confirmed c))
            return Error("ShipmentAcceptResponse", "120601", "The shipment digest is not valid or was already accepted.");
        string account = (c.Account.ToUpperInvariant() + "000000").Substring(0, 6);
        string service = (c.Service + "00").Substring(0, 2);
        string number = "1Z" + account + service + Shipments.Next(8);
        Shipments.Issue("UPS", number, c.Service, c.Charge, c.Account);
        var results = new XElement("ShipmentResults",
            new XElement("ShipmentCharges", Charges("TransportationCharges", c.Charge), Charges("TotalCharges", c.Charge)),
            new XElement("ShipmentIdentificationNumber", number));
        string[] shipTo = c.ShipTo.Split('|');
        for (int i = 1; i <= c.Packages; i++)
        {
            string tracking = c.Packages == 1 ? number : number.Substring(0, 16) + i.ToString("00");
            // Every label comes back as a PNG image, whatever label specification the confirm
            // request gave. UPS returns the format that specification asks for.
            results.Add(new XElement("PackageResults", new XElement("TrackingNumber", tracking),
                new XElement("LabelImage", new XElement("LabelImageFormat", new XElement("Code", "PNG")),
                    new XElement("GraphicImage", Convert.ToBase64String(Label.Png("UPS", tracking, "SERVICE " + c.Service, "SHIP TO:", shipTo[0], shipTo.Length > 1 ? shipTo[1] : "", "PACKAGE " + i + " OF " + c.Packages))))));
        }
        return Reply.Xml(new XElement("ShipmentAcceptResponse", Success(), results));
    }

    static Reply VoidShipment(XElement doc)
    {
        string number = doc.Text("ExpandedVoidShipment/ShipmentIdentificationNumber");
        if (number == "") number = doc.Text("ShipmentIdentificationNumber");
        string error = Shipments.Void("UPS", number);
        if (error != null) return Error("VoidShipmentResponse", "190117", error);
        return Reply.Xml(new XElement("VoidShipmentResponse", Success(), new XElement("Status", new XElement("StatusType", new XElement("Code", "1")))));
    }
}
