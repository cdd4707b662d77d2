// Stand-in for Canada Post's Sell Online rate server: plain TCP, the client writes an eparcel
// document (ratesAndServicesRequest) and reads lines until one holds END_OF_EPARCEL. The reply
// lists the products for the destination (in Canada, to the US, elsewhere), each priced from the
// line items' weights (kg) and sizes (cm), and the merchant's handling charge, 1.50 a line item.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;

namespace CarrierServers;

static class CanadaPost
{
    static readonly (string Id, string Name)[] Domestic = { ("1010", "Regular"), ("1020", "Expedited"), ("1030", "Xpresspost"), ("1040", "Priority Courier") };
    static readonly (string Id, string Name)[] ToUS =
    {
        ("2005", "Small Packets Surface USA"), ("2015", "Small Packets Air USA"), ("2020", "Expedited US Business Contract"),
        ("2025", "Expedited US Commercial"), ("2030", "Xpresspost USA"), ("2040", "Purolator International"), ("2050", "PuroPak USA"),
    };
    static readonly (string Id, string Name)[] Abroad =
    {
        ("3005", "Small Packets Surface International"), ("3010", "Surface International"), ("3015", "Small Packets Air International"),
        ("3020", "Air International"), ("3025", "Xpresspost International"), ("3040", "Purolator International"), ("3050", "PuroPak International"),
    };

    public static async Task Listen(int port)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => Serve(client));
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                client.ReceiveTimeout = 30000;
                // the client does not close its side: read until the document ends
                var text = new StringBuilder();
                var buffer = new byte[8192];
                while (!text.ToString().Contains("</eparcel>"))
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    if (n == 0) break;
                    text.Append(Encoding.UTF8.GetString(buffer, 0, n));
                }
                string reply = Answer(text.ToString()).ToString(SaveOptions.DisableFormatting);
                byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" ?>\n" + reply + "\n<!--END_OF_EPARCEL-->\n");
                stream.Write(bytes, 0, bytes.Length);
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + "Canada Post rate request");
            }
            catch (Exception e)
            {
                Console.WriteLine("Canada Post: " + e.Message);
            }
        }
    }

    static XElement Error(string code, string message)
        => new XElement("eparcel", new XElement("error", new XElement("statusCode", code), new XElement("statusMessage", message)));

    static XElement Answer(string text)
    {
        XElement request;
        try
        {
            request = XDocument.Parse(text).Root.At("ratesAndServicesRequest");
        }
        catch (Exception)
        {
            return Error("-1", "The request is not a well formed eparcel document.");
        }
        if (request == null) return Error("-1", "The request has no ratesAndServicesRequest.");
        // Only the presence of the merchant CPC id is checked, so any non-empty id is accepted;
        // Canada Post's server accepts only the ids of registered merchants.
        if (request.Text("merchantCPCID") == "") return Error("-2", "The merchant CPC id is missing.");
        if (request.Text("fromPostalCode") == "") return Error("-3", "The origin postal code is missing.");
        string country = request.Text("country");
        if (country == "" || country == "CA" && request.Text("postalCode") == "") return Error("-4", "The destination postal code is missing.");

        var items = request.At("lineItems").All("item").ToList();
        if (items.Count == 0) return Error("-5", "There are no line items.");
        var parcels = new List<Parcel>();
        foreach (XElement item in items)
            for (int q = 0; q < Math.Max(1, (int)item.Number("quantity")); q++)
                parcels.Add(new Parcel
                {
                    Pounds = Parcel.ToPounds(item.Number("weight"), "KG"),
                    LengthIn = Parcel.ToInches(item.Number("length"), "CM"),
                    WidthIn = Parcel.ToInches(item.Number("width"), "CM"),
                    HeightIn = Parcel.ToInches(item.Number("height"), "CM")
                });
        if (parcels.Any(p => p.Pounds <= 0)) return Error("-6", "Each line item needs a weight above 0.");

        var products = country == "CA" ? Domestic : country == "US" ? ToUS : Abroad;
        var response = new XElement("ratesAndServicesResponse", new XElement("statusCode", "1"), new XElement("statusMessage", "OK"),
            new XElement("requestID", Shipments.Next(8)), new XElement("handling", Xml.Money(1.5m * items.Count)),
            new XElement("language", request.Parent.Text("language")));
        int sequence = 1;
        // Each product's rate comes from Tariff.Rate, which works out its charges from a hash of
        // the carrier and product id rather than from Canada Post's rate tables. The delivery date
        // is a fixed count of days from today: sequence has already been raised for sequenceNo, so
        // the first product gets today plus 4 days, the second plus 5, and so on.
        foreach (var product in products)
            response.Add(new XElement("product", new XAttribute("id", product.Id), new XAttribute("sequenceNo", sequence++),
                new XElement("name", product.Name), new XElement("rate", Xml.Money(Tariff.Rate("CanadaPost", product.Id, parcels, country != "CA"))),
                new XElement("shippingDate", DateTime.Today.ToString("yyyy-MM-dd")),
                new XElement("deliveryDate", DateTime.Today.AddDays(2 + sequence).ToString("yyyy-MM-dd"))));
        return new XElement("eparcel", response);
    }
}
