// Stand-in for DHL's ShipIT XML service (US), at the URL the plug-in's service-URL settings name
// (this stand-in: /dhlus). A Shipment or IntlShipment with action GenerateLabel (shipping key and
// account number required) is priced from its weight (kg) and size (cm) and the service code, and
// gets an airbill number and a PNG label; action Void takes back an airbill that was issued.
using System.Xml.Linq;

namespace CarrierServers;

static class DhlUs
{
    static Reply Faults(XElement doc, string code, string description)
        => Reply.Xml(new XElement(doc?.Name.LocalName ?? "Shipment", new XAttribute("action", (string)doc?.Attribute("action") ?? ""),
            new XElement("Faults", new XElement("Fault", new XElement("Code", code), new XElement("Desc", description)))));

    public static Reply Handle(Request request)
    {
        XElement doc;
        try
        {
            doc = XDocument.Parse(request.Body).Root;
        }
        catch (Exception)
        {
            return Faults(null, "100", "The request is not a well formed document.");
        }
        // Only the presence of the shipping key and account number is checked, so any non-empty
        // pair passes; DHL's service checks them against its accounts.
        if (doc.Text("ShippingCredentials/ShippingKey") == "" || doc.Text("ShippingCredentials/AccountNbr") == "")
            return Faults(doc, "101", "The shipping key and account number are required.");
        XElement detail = doc.At("ShipmentDetail");
        switch ((string)doc.Attribute("action"))
        {
            case "GenerateLabel":
                string service = detail.Text("Service/Code") + detail.Text("SpecialServices/SpecialService/Code");
                if (detail.Text("Weight") == "") return Faults(doc, "102", "The shipment weight is required.");
                if (doc.Text("Receiver/Address/PostalCode") == "" && doc.Text("Receiver/Address/Country") == "US")
                    return Faults(doc, "103", "The receiver's postal code is required.");
                var parcel = new Parcel
                {
                    Pounds = Parcel.ToPounds(Math.Max(detail.Number("Weight"), 1m), "KG"),
                    LengthIn = Parcel.ToInches(detail.Number("Dimensions/Length"), "CM"),
                    WidthIn = Parcel.ToInches(detail.Number("Dimensions/Width"), "CM"),
                    HeightIn = Parcel.ToInches(detail.Number("Dimensions/Height"), "CM")
                };
                // The charge comes from Tariff.Rate's hash of the service code, not from DHL's
                // rate tables.
                decimal charge = Tariff.Rate("DHL", service, new[] { parcel }, doc.Name.LocalName == "IntlShipment");
                string airbill = Shipments.Next(10);
                Shipments.Issue("DHL", airbill, service, charge, doc.Text("ShippingCredentials/AccountNbr"));
                string shipDate = detail.Text("ShipDate");
                byte[] label = Label.Png("DHL", airbill, "SERVICE " + service, "SHIP TO:", doc.Text("Receiver/Address/CompanyName"),
                    doc.Text("Receiver/Address/City") + " " + doc.Text("Receiver/Address/PostalCode"), doc.Text("Receiver/Address/Country"), "SHIP DATE " + shipDate);
                return Reply.Xml(new XElement(doc.Name.LocalName, new XAttribute("action", "GenerateLabel"), new XAttribute("version", (string)doc.Attribute("version") ?? "1.0"),
                    new XElement("Result", new XElement("Code", "1"), new XElement("Desc", "Shipment estimate and label generated.")),
                    new XElement("ShipmentDetail", new XElement("AirbillNbr", airbill), new XElement("ShipDate", shipDate),
                        new XElement("Service", new XElement("Code", detail.Text("Service/Code"))),
                        new XElement("RateEstimate", new XElement("TotalChargeEstimate", Xml.Money(charge)))),
                    new XElement("Label", new XElement("ImageType", "PNG"), new XElement("Image", Convert.ToBase64String(label)))));
            case "Void":
                string error = Shipments.Void("DHL", detail.Text("AirbillNbr"));
                if (error != null) return Faults(doc, "200", error);
                return Reply.Xml(new XElement(doc.Name.LocalName, new XAttribute("action", "Void"),
                    new XElement("Result", new XElement("Code", "1"), new XElement("Desc", "Shipment voided.")),
                    new XElement("ShipmentDetail", new XElement("AirbillNbr", detail.Text("AirbillNbr")))));
            default:
                return Faults(doc, "104", "The action " + (string)doc.Attribute("action") + " is not known.");
        }
    }
}
