// Stand-in for Purolator's E-Ship web services, version 1 (SOAP under /EWS/V1/, HTTP Basic
// credentials: the developer key and password): GetFullEstimate, ValidateShipment, CreateShipment,
// VoidShipment and GetDocuments. A shipment is checked (addresses, a weight), priced from its
// pieces' weights and sizes and the service, and gets a PIN a piece; its documents are PNG labels
// served from /purolator/documents/PIN.png; a void takes back a PIN that was issued.
using System.Xml.Linq;

namespace CarrierServers;

static class Purolator
{
    public static Reply Handle(Request request)
    {
        // Any non-empty key and password pass here, while Purolator checks them against the
        // account and refuses credentials it does not know.
        if (string.IsNullOrEmpty(request.User) || string.IsNullOrEmpty(request.Password))
            return Reply.Text("The developer key and password are required.", "text/plain", 401);
        XElement body = Soap.Body(request);
        XNamespace ns = body.Name.Namespace;
        string operation = body.Name.LocalName.Replace("Request", string.Empty);
        XElement shipment = body.At("Shipment");
        var errors = new List<(string Code, string Text)>();
        var content = new List<object>();
        switch (operation)
        {
            case "GetFullEstimate":
                errors.AddRange(Check(shipment));
                if (errors.Count == 0)
                {
                    decimal price = Price(shipment);
                    // The estimate holds a single price as both base and total, with no taxes,
                    // fuel surcharge or option charges. Purolator's own estimates itemise those
                    // and add them to the total.
                    content.Add(new XElement("ShipmentEstimates", new XElement("ShipmentEstimate",
                        new XElement("ServiceID", shipment.Text("PackageInformation/ServiceID")),
                        new XElement("BasePrice", Xml.Money(price)), new XElement("TotalPrice", Xml.Money(price)))));
                }
                break;
            case "ValidateShipment":
                errors.AddRange(Check(shipment));
                content.Add(new XElement("ValidShipment", errors.Count == 0 ? "true" : "false"));
                break;
            case "CreateShipment":
                errors.AddRange(Check(shipment));
                if (errors.Count == 0)
                {
                    decimal price = Price(shipment);
                    var pins = new XElement("PiecePINs");
                    int pieces = Math.Max(1, shipment.At("PackageInformation/PiecesInformation").All("Piece").Count());
                    for (int i = 0; i < pieces; i++)
                    {
                        string pin = "329" + Shipments.Next(9);
                        Shipments.Issue("Purolator", pin, shipment.Text("PackageInformation/ServiceID"), price / pieces,
                            shipment.Text("ReceiverInformation/Address/Name") + "|" + shipment.Text("ReceiverInformation/Address/City") + " " + shipment.Text("ReceiverInformation/Address/PostalCode"));
                        pins.Add(new XElement("PIN", new XElement("Value", pin)));
                    }
                    content.Add(pins);
                }
                break;
            case "VoidShipment":
                // The reply carries only the errors list. It lacks the ShipmentVoided flag that
                // Purolator's void response gives.
                string error = Shipments.Void("Purolator", body.Text("PIN/Value"));
                if (error != null) errors.Add(("3001000", error));
                break;
            case "GetDocuments":
                var documents = new XElement("Documents");
                foreach (XElement criteria in body.At("DocumentCriterium").All("DocumentCriteria"))
                {
                    string pin = criteria.Text("PIN/Value");
                    if (Shipments.Find("Purolator", pin) == null) { errors.Add(("3100000", "No shipment has the PIN " + pin + ".")); continue; }
                    // The document URL leads to a PNG label drawn here, whereas Purolator serves
                    // its shipping documents as PDF files.
                    documents.Add(new XElement("Document", new XElement("PIN", new XElement("Value", pin)),
                        new XElement("DocumentDetails", new XElement("DocumentDetail", new XElement("Description", "Shipping label"),
                            new XElement("DocumentStatus", "Completed"),
                            new XElement("URL", new UriBuilder(request.Url) { Path = "/purolator/documents/" + pin + ".png", Query = "" }.Uri.ToString())))));
                }
                content.Add(documents);
                break;
            default:
                return Soap.Fault("The operation " + body.Name.LocalName + " is not known.");
        }
        content.Insert(0, new XElement("ResponseInformation", new XElement("Errors",
            errors.Select(e => new XElement("Error", new XElement("Code", e.Code), new XElement("Description", e.Text))))));
        return Soap.Reply(Soap.E(ns, operation + "Response", content.ToArray()));
    }

    static IEnumerable<(string, string)> Check(XElement shipment)
    {
        if (shipment == null) { yield return ("1100000", "The shipment is missing."); yield break; }
        foreach (string party in new[] { "SenderInformation", "ReceiverInformation" })
        {
            if (shipment.Text(party + "/Address/PostalCode") == "") yield return ("1100001", party + ": the postal code is missing.");
            if (shipment.Text(party + "/Address/Country") == "") yield return ("1100002", party + ": the country is missing.");
        }
        if (shipment.Text("PackageInformation/ServiceID") == "") yield return ("1100003", "The service ID is missing.");
        if (Pieces(shipment).Sum(p => p.Pounds) <= 0) yield return ("1100004", "The shipment's weight must be more than 0.");
    }

    static List<Parcel> Pieces(XElement shipment)
    {
        XElement info = shipment.At("PackageInformation");
        var pieces = info.At("PiecesInformation").All("Piece").Select(p => new Parcel
        {
            Pounds = Parcel.ToPounds(p.Number("Weight/Value"), p.Text("Weight/WeightUnit")),
            LengthIn = Parcel.ToInches(p.Number("Length/Value"), p.Text("Length/DimensionUnit")),
            WidthIn = Parcel.ToInches(p.Number("Width/Value"), p.Text("Width/DimensionUnit")),
            HeightIn = Parcel.ToInches(p.Number("Height/Value"), p.Text("Height/DimensionUnit"))
        }).ToList();
        if (pieces.Count == 0) pieces.Add(new Parcel { Pounds = Parcel.ToPounds(info.Number("TotalWeight/Value"), info.Text("TotalWeight/WeightUnit")) });
        return pieces;
    }

    static decimal Price(XElement shipment)
        => Tariff.Rate("Purolator", shipment.Text("PackageInformation/ServiceID"), Pieces(shipment),
            shipment.Text("SenderInformation/Address/Country") != shipment.Text("ReceiverInformation/Address/Country"));

    /// <summary>A shipment's label, at the URL its documents give.</summary>
    public static Reply Document(Request request)
    {
        string pin = Path.GetFileNameWithoutExtension(request.Path);
        Shipment shipment = Shipments.Find("Purolator", pin);
        if (shipment == null) return Reply.Text("No shipment has the PIN " + pin + ".", "text/plain", 404);
        string[] to = (shipment.Account ?? "").Split('|');
        return new Reply { ContentType = "image/png", Body = Label.Png("PUROLATOR", pin, shipment.Service, "SHIP TO:", to[0], to.Length > 1 ? to[1] : "", shipment.Voided ? "VOID" : "") };
    }
}
