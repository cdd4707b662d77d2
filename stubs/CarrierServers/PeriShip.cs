// Stand-in for PeriShip's rate service (/invoicing/controller/PeriShip.php): the form field
// "shipment" holds a PeriShipRateRequest. The shipper's ID, password and ZIP code must be given;
// the fee comes from the package's whole pounds and the FedEx service asked for, with surcharges
// for a residential recipient, a delivery signature and Saturday delivery.
using System.Xml.Linq;

namespace CarrierServers;

static class PeriShip
{
    static Reply Error(string code, string description)
        => Reply.Xml(new XElement("PeriShipRateResponse", new XElement("Errors",
            new XElement("ErrorItem", new XElement("ErrorCode", code), new XElement("ErrorDescription", description)))));

    public static Reply Handle(Request request)
    {
        XElement doc;
        try
        {
            doc = XDocument.Parse(Xml.Form(request.Body).GetValueOrDefault("shipment") ?? string.Empty).Root;
        }
        catch (Exception)
        {
            return Error("100", "The shipment field is not a well formed PeriShipRateRequest.");
        }
        if (doc.Text("RequestHeader/ShipperID") == "" || doc.Text("RequestHeader/ShipperPassword") == "")
            return Error("101", "The shipper ID and password are required.");
        if (doc.Text("RequestHeader/ShipperZIPCode").Length < 5 || doc.Text("RecipientInfo/RecipientZip").Length < 5)
            return Error("102", "The shipper's and the recipient's ZIP codes are required.");
        decimal pounds = doc.Number("PackageInfo/Weight");
        string service = doc.Text("PackageInfo/Service");
        if (pounds <= 0) return Error("103", "The package weight must be more than 0.");
        if (service == "") return Error("104", "The service is required.");

        decimal freight = Tariff.Rate("PeriShip", service, new[] { new Parcel { Pounds = pounds } }, false);
        decimal residential = doc.Text("PackageInfo/RecipientType") == "R" ? 2.75m : 0m;
        decimal signature = doc.Text("PackageInfo/SignatureType") != "" ? 3.25m : 0m;
        decimal saturday = doc.Text("PackageInfo/SaturdayDelivery") == "Y" ? 15m : 0m;
        return Reply.Xml(new XElement("PeriShipRateResponse", new XElement("FeeDetail",
            new XElement("FreightFee", Xml.Money(freight)), new XElement("ResidentialFee", Xml.Money(residential)),
            new XElement("SignatureFee", Xml.Money(signature)), new XElement("SaturdayFee", Xml.Money(saturday)),
            new XElement("TotalFee", Xml.Money(freight + residential + signature + saturday)))));
    }
}
