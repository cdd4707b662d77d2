// Stand-in for Google Checkout's merchant API (under /api/checkout/v2/, or /checkout/api/checkout/v2/
// as on the sandbox; HTTP Basic auth with the merchant id and key): merchantCheckout takes a
// checkout-shopping-cart and answers a checkout-redirect to the buyer's page (/checkout/buyer/...),
// where the buyer pays with a card; that places the Google order (new-order-notification,
// financial state REVIEWING, then CHARGEABLE, or PAYMENT_DECLINED over the card limit). The
// request API takes hello, charge-order (CHARGING, CHARGED), refund-order, cancel-order and
// add-merchant-order-number; the reports API answers notification-history-request by order numbers
// or by time. Everything is in the http://checkout.google.com/schema/2 namespace.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GatewayServers;

static class GoogleCheckout
{
    const string Gateway = "google";
    static readonly XNamespace Ns = "http://checkout.google.com/schema/2";

    sealed class Cart
    {
        public string Key, Merchant, Currency;
        public decimal Total;
        public XElement ShoppingCart;
        public bool Placed;
    }

    sealed class Order
    {
        public string Number, Merchant, Financial = "REVIEWING", Fulfillment = "NEW", MerchantOrderNumber;
        public Txn Txn;
        public readonly List<XElement> Notifications = new List<XElement>();
    }

    static readonly ConcurrentDictionary<string, Cart> Carts = new ConcurrentDictionary<string, Cart>();
    static readonly ConcurrentDictionary<string, Order> Orders = new ConcurrentDictionary<string, Order>();
    static DateTime _lastStamp = DateTime.MinValue;

    static XElement E(string name, params object[] content) => new XElement(Ns + name, content);

    static Reply Xml(XElement root, int status = 200)
    {
        Reply reply = Reply.Xml(root);
        reply.Status = status;
        return reply;
    }

    static Reply Error(string message, int status = 400)
        => Xml(E("error", new XAttribute("serial-number", Guid.NewGuid()), E("error-message", message)), status);

    /// <summary>Timestamps that always increase, to the millisecond, as the notifications' order.</summary>
    static string Stamp()
    {
        lock (Orders)
        {
            DateTime now = DateTime.UtcNow;
            _lastStamp = now > _lastStamp.AddMilliseconds(1) ? now : _lastStamp.AddMilliseconds(2);
            return _lastStamp.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");
        }
    }

    static void Notify(Order o, string name, params object[] content)
    {
        // Notifications are only kept here for the notification-history report; this stub posts
        // none to a merchant callback URL, whereas Google Checkout could also deliver them to one.
        lock (o.Notifications)
            o.Notifications.Add(E(name, new XAttribute("serial-number", Guid.NewGuid() + "-00001-7"), E("google-order-number", o.Number), content, E("timestamp", Stamp())));
    }

    static void ChangeState(Order o, string financial)
    {
        Notify(o, "order-state-change-notification", E("new-fulfillment-order-state", o.Fulfillment), E("new-financial-order-state", financial),
            E("previous-fulfillment-order-state", o.Fulfillment), E("previous-financial-order-state", o.Financial));
        o.Financial = financial;
    }

    /// <summary>The merchant the request names in its path, when its Basic credentials are that merchant's.</summary>
    static string Merchant(Request request)
    {
        string id = request.Path.TrimEnd('/').Split('/').Last();
        if (!request.Authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
        string[] user = Encoding.UTF8.GetString(Convert.FromBase64String(request.Authorization.Substring(6).Trim())).Split(':', 2);
        // Any non-empty key is accepted for a numeric merchant id in this stub; Google Checkout
        // compares the key with the one it holds for that merchant and refuses the request
        // otherwise.
        return user.Length == 2 && user[0] == id && id.All(char.IsDigit) && user[1] != "" ? id : null;
    }

    public static Reply Api(Request request)
    {
        string merchant = Merchant(request);
        if (merchant == null) return Error("Bad username and/or password for API Access.", 401);
        XElement r = GatewayServers.Xml.Parse(request.Body);
        if (r == null || r.Name.Namespace != Ns) return Error("The request is not XML in the " + Ns + " namespace.");
        if (request.Path.Contains("/merchantCheckout/")) return Checkout(request, merchant, r);
        if (request.Path.Contains("/reports/")) return Reports(merchant, r);
        if (r.Name.LocalName == "hello") return Xml(E("bye", new XAttribute("serial-number", Guid.NewGuid())));

        string number = (string)r.Attribute("google-order-number") ?? "";
        if (!Orders.TryGetValue(number, out Order o) || o.Merchant != merchant) return Error("No order with the Google order number " + number + ".");
        decimal amount = r.At("amount") == null ? 0m : GatewayServers.Xml.Num(r.At("amount").Value);
        lock (o)
        {
            switch (r.Name.LocalName)
            {
                case "charge-order":
                {
                    if (o.Financial != "CHARGEABLE") return Error("The order is " + o.Financial + ", it cannot be charged.");
                    string refused = Ledger.Capture(o.Txn, amount);
                    if (refused != null) return Error(refused);
                    ChangeState(o, "CHARGING");
                    Notify(o, "charge-amount-notification", E("latest-charge-amount", new XAttribute("currency", o.Txn.Currency), GatewayServers.Xml.Money(o.Txn.Captured)),
                        E("total-charge-amount", new XAttribute("currency", o.Txn.Currency), GatewayServers.Xml.Money(o.Txn.Captured)));
                    ChangeState(o, "CHARGED");
                    break;
                }
                case "refund-order":
                {
                    if (o.Financial != "CHARGED") return Error("The order is " + o.Financial + ", it cannot be refunded.");
                    string refused = Ledger.Refund(o.Txn, amount);
                    if (refused != null) return Error(refused);
                    Notify(o, "refund-amount-notification", E("latest-refund-amount", new XAttribute("currency", o.Txn.Currency), GatewayServers.Xml.Money(amount > 0 ? amount : o.Txn.Refunded)),
                        E("total-refund-amount", new XAttribute("currency", o.Txn.Currency), GatewayServers.Xml.Money(o.Txn.Refunded)));
                    break;
                }
                case "cancel-order":
                {
                    if (o.Txn.Open > 0) return Error("The order has charges that are not refunded; it cannot be cancelled.");
                    if (o.Financial == "CANCELLED") return Error("The order is already cancelled.");
                    ChangeState(o, "CANCELLED");
                    break;
                }
                case "add-merchant-order-number":
                    o.MerchantOrderNumber = r.Text("merchant-order-number");
                    break;
                default:
                    return Error("The command " + r.Name.LocalName + " is not known.");
            }
        }
        return Xml(E("request-received", new XAttribute("serial-number", Guid.NewGuid())));
    }

    static Reply Checkout(Request request, string merchant, XElement r)
    {
        if (r.Name.LocalName != "checkout-shopping-cart") return Error("Expected a checkout-shopping-cart.");
        var items = r.At("shopping-cart/items")?.Elements(Ns + "item").ToList() ?? new List<XElement>();
        if (items.Count == 0) return Error("The shopping cart has no items.");
        var currencies = items.Select(i => (string)i.Element(Ns + "unit-price")?.Attribute("currency") ?? "").Distinct().ToList();
        if (currencies.Count != 1 || currencies[0].Length != 3) return Error("Every item needs a unit-price in one currency.");
        decimal total = 0m;
        foreach (XElement item in items)
        {
            decimal quantity = GatewayServers.Xml.Num(item.Text("quantity"));
            if (item.Text("item-name") == "" || quantity <= 0 || quantity != Math.Floor(quantity)) return Error("Each item needs a name and a whole, positive quantity.");
            total += GatewayServers.Xml.Num(item.Text("unit-price")) * quantity;
        }
        // the buyer takes the first shipping method offered
        XElement shipping = r.At("checkout-flow-support/merchant-checkout-flow-support/shipping-methods")?.Elements().FirstOrDefault();
        if (shipping != null) total += GatewayServers.Xml.Num(shipping.Text("price"));
        var cart = new Cart { Key = Guid.NewGuid().ToString("N"), Merchant = merchant, Currency = currencies[0], Total = total, ShoppingCart = r.At("shopping-cart") };
        Carts[cart.Key] = cart;
        string page = request.Url.GetLeftPart(UriPartial.Authority) + "/checkout/buyer/" + cart.Key;
        return Xml(E("checkout-redirect", new XAttribute("serial-number", Guid.NewGuid()), E("redirect-url", page)));
    }

    /// <summary>The buyer's page: GET shows the cart, POST (card-number, expiration, buyer-name, buyer-email) places the order.</summary>
    public static Reply Buyer(Request request)
    {
        // This buyer page takes the card straight from the form with no Google account sign-in,
        // unlike Google Checkout, where the buyer signs in before placing the order.
        if (!Carts.TryGetValue(request.Path.TrimEnd('/').Split('/').Last(), out Cart cart)) return Reply.Text("No such cart.", "text/plain", 404);
        string Page(string body) => "<html><head><title>Google Checkout</title></head><body>" + body + "</body></html>";
        string total = cart.Total.ToString("F2", CultureInfo.InvariantCulture) + " " + cart.Currency;
        if (request.Body == "")
            return Reply.Text(Page("<p>Total " + total + "</p><form method=\"post\"><input name=\"card-number\"/><input name=\"expiration\"/>"
                + "<input name=\"buyer-name\"/><input name=\"buyer-email\"/><input type=\"submit\" value=\"Place order\"/></form>"), "text/html");
        var f = Form.Parse(request.Body);
        lock (cart)
        {
            if (cart.Placed) return Reply.Text(Page("<p>This cart has already been ordered.</p>"), "text/html", 409);
            if (Card.Check(f.Get("card-number"), cart.Total) == Decline.InvalidCard || Card.Digits(f.Get("expiration")).Length < 4)
                return Reply.Text(Page("<p>The card number or expiration date is not valid.</p>"), "text/html", 400);
            cart.Placed = true;
        }
        var o = new Order { Number = Ids.Number(15), Merchant = cart.Merchant };
        o.Txn = Ledger.Add(Gateway, o.Number, "auth", f.Get("card-number"), cart.Total, o.Number);
        o.Txn.Currency = cart.Currency;
        Orders[o.Number] = o;
        XElement address = E("buyer-billing-address", E("contact-name", f.Get("buyer-name")), E("email", f.Get("buyer-email")));
        Notify(o, "new-order-notification", E("shopping-cart", cart.ShoppingCart.Elements()), address, new XElement(address) { Name = Ns + "buyer-shipping-address" },
            E("buyer-id", Ids.Number(12)), E("order-total", new XAttribute("currency", cart.Currency), cart.Total.ToString("F2", CultureInfo.InvariantCulture)),
            E("fulfillment-order-state", "NEW"), E("financial-order-state", "REVIEWING"));
        lock (o)
        {
            if (Card.Check(f.Get("card-number"), cart.Total) == Decline.OverLimit)
            {
                o.Txn.Voided = true;
                ChangeState(o, "PAYMENT_DECLINED");
            }
            else
            {
                Notify(o, "authorization-amount-notification", E("authorization-amount", new XAttribute("currency", cart.Currency), cart.Total.ToString("F2", CultureInfo.InvariantCulture)),
                    E("authorization-expiration-date", DateTime.UtcNow.AddDays(7).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'")));
                ChangeState(o, "CHARGEABLE");
            }
        }
        return Reply.Text(Page("<p>Google order <span id=\"google-order-number\">" + o.Number + "</span> placed: " + o.Financial + ".</p>"), "text/html");
    }

    static Reply Reports(string merchant, XElement r)
    {
        if (r.Name.LocalName != "notification-history-request") return Error("Expected a notification-history-request.");
        var types = r.At("notification-types")?.Elements().Select(e => e.Value.Trim() + "-notification").ToList();
        var numbers = r.At("order-numbers")?.Elements().Select(e => e.Value.Trim()).ToList();
        IEnumerable<XElement> found;
        var invalid = new List<string>();
        if (numbers != null)
        {
            invalid = numbers.Where(n => !Orders.TryGetValue(n, out Order o) || o.Merchant != merchant).ToList();
            found = numbers.Except(invalid).SelectMany(n => Orders[n].Notifications.ToList());
        }
        else
        {
            if (!DateTime.TryParse(r.Text("start-time"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime start)) return Error("start-time is required.");
            DateTime end = DateTime.TryParse(r.Text("end-time"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out DateTime e) ? e : DateTime.MaxValue;
            found = Orders.Values.Where(o => o.Merchant == merchant).SelectMany(o => o.Notifications.ToList()).Where(n =>
            {
                DateTime at = DateTime.Parse(n.Text("timestamp"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                return at >= start && at <= end;
            });
        }
        if (types != null && types.Count > 0) found = found.Where(n => types.Contains(n.Name.LocalName));
        return Xml(E("notification-history-response", new XAttribute("serial-number", Guid.NewGuid()),
            E("notifications", found.OrderBy(n => n.Text("timestamp")).Select(n => new XElement(n))),
            invalid.Count == 0 ? null : E("invalid-order-numbers", invalid.Select(n => E("google-order-number", n)))));
    }
}
