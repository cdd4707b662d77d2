// Stand-in for FedEx's web services, version 5 (SOAP at /web-services): getRates (rate v5),
// processShipment and deleteShipment (ship v5). The key, password, account and meter number must
// be given. Rates and the shipment's charge come from the weights and sizes of the requested
// packages and the service type; a shipment gets a tracking number and a PNG label a package; a
// delete takes back a tracking number that was issued and is not deleted yet.
using System.Xml.Linq;

namespace CarrierServers;

static class FedEx
{
    public static Reply Handle(Request request)
    {
        XElement body = Soap.Body(request);
        XNamespace ns = body.Name.Namespace;
        // Only the presence of the key, password, account number and meter number is checked, so
        // any non-empty values pass; FedEx's service authenticates them.
        string missing = new[] { "WebAuthenticationDetail/UserCredential/Key", "WebAuthenticationDetail/UserCredential/Password", "ClientDetail/AccountNumber", "ClientDetail/MeterNumber" }
            .FirstOrDefault(p => body.Text(p) == "");
        switch (body.Name.LocalName)
        {
            case "RateRequest":
                return Soap.Reply(missing != null ? Refused(ns, "RateReply", missing) : Rate(body, ns));
            case "ProcessShipmentRequest":
                return Soap.Reply(missing != null ? Refused(ns, "ProcessShipmentReply", missing) : Ship(body, ns));
            case "DeleteShipmentRequest":
                return Soap.Reply(missing != null ? Refused(ns, "ShipmentReply", missing) : Delete(body, ns));
            default:
                return Soap.Fault("The operation " + body.Name.LocalName + " is not known.");
        }
    }

    static XElement Notification(string severity, string code, string message)
        => new XElement("Notifications", new XElement("Severity", severity), new XElement("Source", "stand-in"),
            new XElement("Code", code), new XElement("Message", message));

    static XElement Version(XElement body) => new XElement("Version", new XElement("ServiceId", body.Text("Version/ServiceId")),
        new XElement("Major", body.Text("Version/Major")), new XElement("Intermediate", "0"), new XElement("Minor", "0"));

    static XElement Refused(XNamespace ns, string reply, string missing)
        => Soap.E(ns, reply, new XElement("HighestSeverity", "ERROR"), Notification("ERROR", "1000", "Authentication failed: " + missing + " is missing."));

    static List<Parcel> Parcels(XElement shipment)
        => shipment.All("RequestedPackages").Select(p => new Parcel
        {
            Pounds = Parcel.ToPounds(p.Number("Weight/Value"), p.Text("Weight/Units")),
            LengthIn = Parcel.ToInches(p.Number("Dimensions/Length"), p.Text("Dimensions/Units")),
            WidthIn = Parcel.ToInches(p.Number("Dimensions/Width"), p.Text("Dimensions/Units")),
            HeightIn = Parcel.ToInches(p.Number("Dimensions/Height"), p.Text("Dimensions/Units"))
        }).ToList();

    /// <summary>The shipment's problem, or null.</summary>
    static string Check(XElement shipment, List<Parcel> parcels)
    {
        if (shipment.Text("ServiceType") == "") return "The service type is missing.";
        if (parcels.Count == 0 || parcels.Any(p => p.Pounds <= 0)) return "The package weight must be more than 0.";
        if (shipment.Text("Recipient/Address/CountryCode") == "") return "The recipient's country is missing.";
        if (shipment.Text("Recipient/Address/CountryCode") == "US" && shipment.Text("Recipient/Address/PostalCode") == "") return "The recipient's postal code is missing.";
        return null;
    }

    static bool International(XElement shipment)
        => shipment.Text("Shipper/Address/CountryCode") != shipment.Text("Recipient/Address/CountryCode");

    static XElement Money(decimal amount) => new XElement("TotalNetCharge", new XElement("Currency", "USD"), new XElement("Amount", Xml.Money(amount)));

    static XElement Rate(XElement body, XNamespace ns)
    {
        XElement shipment = body.At("RequestedShipment");
        List<Parcel> parcels = Parcels(shipment);
        string problem = Check(shipment, parcels);
        if (problem != null) return Soap.E(ns, "RateReply", new XElement("HighestSeverity", "ERROR"), Notification("ERROR", "521", problem), Version(body));
        // The rate comes from Tariff.Rate's hash of the service type, not from FedEx's rate
        // tables.
        decimal rate = Tariff.Rate("FedEx", shipment.Text("ServiceType"), parcels, International(shipment));
        return Soap.E(ns, "RateReply", new XElement("HighestSeverity", "SUCCESS"), Notification("SUCCESS", "0000", "Request was successfully processed."),
            Version(body), new XElement("RateReplyDetails", new XElement("RatedShipmentDetails", new XElement("ShipmentRateDetail", Money(rate)))));
    }

    static XElement Ship(XElement body, XNamespace ns)
    {
        XElement shipment = body.At("RequestedShipment");
        List<Parcel> parcels = Parcels(shipment);
        string problem = Check(shipment, parcels);
        if (problem != null) return Soap.E(ns, "ProcessShipmentReply", new XElement("HighestSeverity", "ERROR"), Notification("ERROR", "521", problem), Version(body));
        string service = shipment.Text("ServiceType");
        decimal charge = Tariff.Rate("FedEx", service, parcels, International(shipment));
        string master = shipment.Text("MasterTrackingId/TrackingNumber");
        string number = "79" + Shipments.Next(10);
        Shipments.Issue("FedEx", number, service, charge, body.Text("ClientDetail/AccountNumber"));
        XElement recipient = shipment.At("Recipient");
        byte[] label = Label.Png("FedEx", number, service.Replace('_', ' '), "SHIP TO:", recipient.Text("Contact/PersonName"),
            recipient.Text("Address/City") + " " + recipient.Text("Address/PostalCode"), recipient.Text("Address/CountryCode"),
            master == "" ? "" : "MASTER " + master);
        return Soap.E(ns, "ProcessShipmentReply", new XElement("HighestSeverity", "SUCCESS"), Notification("SUCCESS", "0000", "Request was successfully processed."),
            Version(body), new XElement("CompletedShipmentDetail",
                new XElement("ShipmentRating", new XElement("ShipmentRateDetails", Money(charge))),
                new XElement("CompletedPackageDetails", new XElement("TrackingId", new XElement("TrackingNumber", number)),
                    new XElement("Label", new XElement("Parts", new XElement("Image", Convert.ToBase64String(label)))))));
    }

    static XElement Delete(XElement body, XNamespace ns)
    {
        string error = Shipments.Void("FedEx", body.Text("TrackingNumber"));
        return error == null
            ? Soap.E(ns, "ShipmentReply", new XElement("HighestSeverity", "SUCCESS"), Notification("SUCCESS", "0000", "Shipment deleted."))
            : Soap.E(ns, "ShipmentReply", new XElement("HighestSeverity", "ERROR"), Notification("ERROR", "6530", error));
    }
}
