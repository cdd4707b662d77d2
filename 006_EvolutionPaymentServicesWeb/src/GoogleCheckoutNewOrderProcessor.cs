/*
 * Turns one Google Checkout new-order notification into a sales order. Process reads the buyer's
 * billing and shipping fields into the shared values dictionary, reads the Google order number,
 * and looks for an order already stored under that number in plain or encrypted form. With no such
 * order, it creates one, finds or creates the customer contact and person through SQL member
 * searches, and builds lines, coupons and shipping from the cart. With a found order, it updates
 * the addresses, shipping, coupons, payment type and financial state instead. Items, coupons,
 * shipping methods, payment types or totals that cannot be reconciled mostly put the order on hold
 * with an HTML note; gift certificates throw. One data context serves every step, the work is
 * saved in Process, and Google is sent the order identifier only after that save.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.PaymentServices.Web;
using Accounting = Evolution.API.Accounting;

#endregion

namespace Evolution.PaymentServices.Web
{
    //New Order Notification
    public class GoogleCheckoutNewOrderProcessor : IDisposable
    {
        /// <summary>
        /// Trimmed billing and shipping fields keyed by names such as "BillingCity" or
        /// "ShippingAddress". LoadCustomerInformation fills it, and the contact search and
        /// order-building steps read it; FindCompany also adds "CompanyID" and "EmployeeID".
        /// Entries go in with Add, so the dictionary must be emptied before each fill.
        /// </summary>
        private readonly Dictionary<string, string> values;
        /// <summary>
        /// The notification being processed; every XPath in the class is evaluated from its
        /// document element.
        /// </summary>
        private readonly XmlDocument document;
        /// <summary>
        /// Each XPath uses the "gc" prefix, so the manager passed in must map that prefix to the
        /// notification's namespace or every lookup finds nothing.
        /// </summary>
        private readonly XmlNamespaceManager namespaceManager;
        /// <summary>
        /// Used for the raw SQL member, person and payment-type queries and for the product price
        /// lookups; this class neither opens nor closes it.
        /// </summary>
        private readonly IDbConnection connection;
        /// <summary>
        /// Division assigned to orders created here and to contacts created for new buyers.
        /// </summary>
        private readonly Guid DefaultDivisionID;
        /// <summary>
        /// Shared by every LINQ query and entity change in the class; Dispose releases it and sets
        /// it to null, after which Process cannot be used.
        /// </summary>
        private CallatorContainer DataContext;
        /// <summary>
        /// The order being worked on: the one loaded by ID, the stored one found by Google order
        /// number, or one created in Process.
        /// </summary>
        private Order Order;

        /// <summary>
        /// Empty until Process reads it from the notification; it then becomes the order's
        /// encrypted CreditCardNo, its payment response and, when configured, its PO.
        /// </summary>
        public string GoogleOrderNumber { get; private set; }

        /// <summary>
        /// A missing or unmatched orderID leaves Order null, which lets Process search by the
        /// Google order number and create a new order when none is stored.
        /// </summary>
        public GoogleCheckoutNewOrderProcessor(Guid? orderID, Guid defaultDivisionID, XmlDocument document, XmlNamespaceManager nsmgr, IDbConnection connection)
        {
            values = new Dictionary<string, string>(20);
            DataContext = null;
            Order = null;

            // The context must exist before the order lookup below, which queries through it.
            this.DataContext = Evolution.API.ApplicationSettings.CreateDataContext();
            this.connection = connection;
            if (orderID.HasValue)
                Order = DataContext.OrderSet.Where(o => o.ID == orderID.Value).FirstOrDefault();
            this.DefaultDivisionID = defaultDivisionID;
            this.document = document;
            this.namespaceManager = nsmgr;
            this.GoogleOrderNumber = string.Empty;
        }
        /// <summary>
        /// A second call does nothing, because the context is set to null after it is disposed.
        /// </summary>
        public void Dispose()
        {
            if (this.DataContext != null)
            {
                this.DataContext.Dispose();
                this.DataContext = null;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: fields must be in values before the contact search and order
        /// build, and GoogleOrderNumber must be read before a new order's CreditCardNo is set from
        /// it. A new order gets its contact before ProcessNewOrder, whose price, shipping-address
        /// and coupon queries use that contact.
        /// </summary>
        public void Process(GoogleCheckoutService googleCheckoutService)
        {
            // Needed on every call, since LoadCustomerInformation and FindCompany use
            // Dictionary.Add, which throws on a key left from an earlier notification.
            values.Clear();

            // Throws when the notification has no billing address, before any order is created or
            // changed.
            LoadCustomerInformation();
            // Besides returning an answer, this sets GoogleOrderNumber and may replace Order with
            // the stored order carrying that number. The answer only goes to debug output; the
            // branch below decides from Order itself.
            if (GoogleOrderHasAlreadyBeenRegistered())
                System.Diagnostics.Debug.WriteLine("The order has already been registered");
            if (Order == null)
            {
                Order = Order.CreateOrder(DataContext);
                Order.CompanyDivision = DataContext.CompanyDivisionSet.Where(d => d.ID == DefaultDivisionID).FirstOrDefault();
                Order.WebOrder = true;
                // Storing the encrypted Google number here is what lets a later notification for
                // the same order find it again through the CreditCardNo lookup.
                Order.CreditCardNo = GoogleOrderNumber.EncryptString("~");

                // Must run before ProcessNewOrder, which reads Order.Contact and Order.ContactID
                // for the shipping address record, line prices and coupon eligibility.
                ProcessCustomerInformation();
                ProcessNewOrder();
            }
            else
            {
                // Loads the division and contact references that UpdateExistingOrder reads, namely
                // DefaultWebwarehouseID and ContactType.
                Order.BeginEdit();
                Order.CompanyDivisionReference.Load();
                Order.ContactReference.Load();
                Order.EndEdit();

                UpdateExistingOrder();
            }

            // Runs after either path, so an updated order also has its PO replaced by the Google
            // number.
            if (googleCheckoutService.ShouldSetGoogleOrderNoAsOrderPO)
                Order.PO = GoogleOrderNumber;

            //CreateMemo
            // A history needs an employee (History.Saving refuses it without one), and Google's
            // notifications come with nobody signed in, so the memo is written only when one is.
            if (API.CurrentUser.Employee != null) API.History.CreateHistory(DataContext, Order.ID, String.Format("Order notification - {0}:{1}{1}{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm tt"), System.Environment.NewLine, document.OuterXml));

            // One save covers the new order with its contact, person, shipping address, lines and
            // coupons, or the updated order. If it throws, Google is not sent the order number
            // below.
            DataContext.SaveChanges();

            // Reports the stored order's identifier back to Google against the same Google order
            // number; reached only after the save succeeded.
            googleCheckoutService.UpdateGoogleWithOrderNumber(Order.Identifier, GoogleOrderNumber);
        }
        /// <summary>
        /// Both plain and encrypted forms are searched because CreditCardNo may hold either;
        /// UpdateExistingOrder later rewrites a plain one to the encrypted form.
        /// </summary>
        private bool GoogleOrderHasAlreadyBeenRegistered()
        {
            GoogleOrderNumber = document.DocumentElement.SelectSingleNode("gc:google-order-number", namespaceManager).GetNodeInnerText(string.Empty);
            // The search runs when no order was given, or when the given order's CreditCardNo
            // already holds this number in either form. A given order with an empty or different
            // CreditCardNo is kept as it is. A search that finds nothing leaves Order null, so
            // Process creates a new order.
            var encryptedGoogleOrderNumber = GoogleOrderNumber.EncryptString("~");
            //1.2) See if the order has allready been registered, to avoid duplicate orders overwriting the first.
            //Note: this would only happen during testing, or possibly if they were to replay an order notification.
            if (Order == null || Order != null && !Validation.Empty(Order.CreditCardNo) && (Order.CreditCardNo == GoogleOrderNumber || Order.CreditCardNo == encryptedGoogleOrderNumber))
                Order = DataContext.OrderSet.Where(o => o.CreditCardNo == GoogleOrderNumber || o.CreditCardNo == encryptedGoogleOrderNumber).FirstOrDefault();

            return Order != null;
        }
        /// <summary>
        /// Brings a stored order in line with a repeated notification: addresses, warehouse,
        /// shipping, coupons, payment type, encrypted number, financial state and contact type,
        /// then checks the total and saves. Unlike ProcessNewOrder, it adds no lines and does not
        /// read the cart items.
        /// </summary>
        private void UpdateExistingOrder()
        {
            // Counted from saved lines in the database rather than from Order.Details. A line is
            // stocked when its product cannot sell without inventory and it is not drop-shipped;
            // only orders with such lines get a warehouse or shipping changes.
            bool hasStockedItems = DataContext.OrderDetailSet.Where(od => od.OrderID == Order.ID && (!od.Product.CanSellWithoutInventory && !od.DropShip)).Any();

            // Each address is assigned only when its text differs from the notification's combined
            // address string.
            if (Order.BillToAddress != values["BillingAddress"]) Order.BillToAddress = values["BillingAddress"];
            // A warehouse already on the order is kept; the division's default web warehouse is
            // used only when one is missing and stocked lines exist.
            if (Order.WarehouseID == null && hasStockedItems) Order.WarehouseID = Order.CompanyDivision.DefaultWebwarehouseID;
            if (Order.ShipToAddress != values["ShippingAddress"]) Order.ShipToAddress = values["ShippingAddress"];

            //Shipping
            if (hasStockedItems)
            {
                decimal shippingCost = 0;
                XmlNode shippingNode;

                // The three adjustment kinds are tried in this order and the first present wins;
                // with none present, the order's shipping is left unchanged.
                shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:merchant-calculated-shipping-adjustment", namespaceManager);
                if (shippingNode == null)
                    shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:pickup-shipping-adjustment", namespaceManager);
                if (shippingNode == null)
                    shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:flat-rate-shipping-adjustment", namespaceManager);
                if (shippingNode != null)
                {
                    var shippingMethod = GetShippingMethodByName(shippingNode.SelectSingleNode("gc:shipping-name", namespaceManager).GetNodeInnerText(string.Empty));
                    // Rounded to cents with midpoints away from zero, so 4.125 becomes 4.13 and
                    // 4.124 becomes 4.12.
                    shippingCost = Math.Round(shippingNode.SelectSingleNode("gc:shipping-cost", namespaceManager).GetNodeInnerText(string.Empty).ToDecimal(), 2, MidpointRounding.AwayFromZero);
                    // The order is updated only when the matched method differs from the current
                    // one; an unmatched method puts the order on hold.
                    if (shippingMethod != null && shippingMethod.ID != Order.ShippingMethodID)
                    {
                        Order.BeginEdit();
                        Order.ShippingMethod = shippingMethod;
                        Order.ShippingCost = shippingCost;
                        //The line above will clear the Details if the ShippingMethod changes.
                        if (!Order.Details.IsLoaded) Order.Details.Load();
                        Order.EndEdit();
                        // Recomputes the subtotal and taxes for the new method and cost; coupons
                        // are not recomputed by this refresh.
                        Order.Refresh(Accounting.RefreshOptions.SubTotal | Accounting.RefreshOptions.Taxes);
                    }
                    else if (shippingMethod == null)
                    {
                        Order.Status = SalesOrderStatuses.OnHold;
                        AppendToOrderNotes("<div>A shipping method has either not been specified by Google Checkout or the shipping method could not be matched.</div>");
                    }
                }
            }

            //Coupons
            var couponNodes = document.DocumentElement.SelectNodes("gc:order-adjustment/gc:merchant-codes/gc:coupon-adjustment", namespaceManager);
            // If the coupon was applied to the order already we want to skip it.. assume that the
            // configuration is working properly.
            if (couponNodes != null && couponNodes.Count > 0)
            {
                // Details and coupons are loaded before the loop because the duplicate check reads
                // Order.Coupons and the eligibility query reads Order.Details.
                Order.BeginEdit();
                if (!Order.Details.IsLoaded) Order.Details.Load();
                if (!Order.Coupons.IsLoaded) Order.Coupons.Load();
                Order.EndEdit();

                foreach (XmlNode node in couponNodes)
                {
                    // Codes already on the order are skipped, including ones added earlier in this
                    // loop, so a code repeated in the notification is added once.
                    string couponCode = node.SelectSingleNode("gc:code", namespaceManager).GetNodeInnerText(string.Empty);

                    // if the order already has a coupon with the same code we want to skip because we don't want to duplicate coupons
                    if (Order.Coupons.Any(cp => cp.Coupon.CouponCode == couponCode))
                        continue;

                    // A coupon matches when its code is equal, EnteredOn falls between StartDate
                    // and EndDate (a null EndDate never expires), and the contact is allowed
                    // through AllContacts or a link row. The products must also be allowed through
                    // AllProducts or a coupon product equal to some line's product and package;
                    // the both-null test lets an unpackaged coupon product match an unpackaged
                    // line.
                    var coupon = DataContext.CouponSet.Where(c => c.CouponCode == couponCode && (!c.EndDate.HasValue || c.EndDate >= Order.EnteredOn) && c.StartDate <= Order.EnteredOn && (c.AllContacts || DataContext.CouponContactSet.Any(cc => cc.ContactID == Order.ContactID && cc.CouponID == c.ID)) && (c.AllProducts || DataContext.CouponProductSet.Where(cp => cp.CouponID == c.ID).Any(cp => Order.Details.Any(od => od.ProductID == cp.ProductID && ((od.PackageID == null && cp.PackageID == null) || (od.PackageID == cp.PackageID)))))).FirstOrDefault();

                    if (coupon == null)
                    {
                        Order.Status = SalesOrderStatuses.OnHold;
                        AppendToOrderNotes(String.Format("<div>Unable to determine coupon based on the coupon code specified:<br/>{0}</div>", HttpUtility.HtmlEncode(node.OuterXml)));
                    }
                    else
                    {
                        Order.BeginEdit();
                        OrderCoupon orderCoupon = OrderCoupon.CreateOrderCoupon(Order);
                        orderCoupon.Coupon = coupon;
                        Order.Coupons.Add(orderCoupon);
                        Order.EndEdit();
                        // Recalculates coupon amounts after each coupon is added, rather than once
                        // after the loop as the new-order path does.
                        Order.Refresh(Accounting.RefreshOptions.Coupons);
                    }
                }
            }

            //PaymentType
            if (Order.PaymentTypeID == null)
            {
                // Resolved only when the order has none. The GoogleCheckoutPaymentTypeID app
                // setting is used when it parses as a Guid; otherwise the payment type is queried
                // for the order's division.
                Guid paymentTypeID = Guid.Empty;
                if (!Guid.TryParse(WebConfigurationManager.AppSettings["GoogleCheckoutPaymentTypeID"] ?? string.Empty, out paymentTypeID))
                {
                    // The division goes in as a parameter and the Google Checkout service is
                    // matched by its stored ServiceObjectType text; a non-null result is cast
                    // straight to Guid.
                    var paymentType = Evolution.API.Database.Value("SELECT pt.ID FROM PaymentTypeAccounts pta LEFT OUTER JOIN PaymentServices ps ON pta.PaymentServiceID = ps.ID INNER JOIN PaymentTypes pt ON pta.PaymentTypeID = pt.ID WHERE pta.CompanyDivisionID = @CompanyDivisionID AND ps.ServiceObjectType = 'Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices' AND pt.ItemType = 1 AND pt.MapType = 9", connection, new DBParam("CompanyDivisionID", Order.CompanyDivisionID));
                    if (!Validation.Null(paymentType))
                        paymentTypeID = (Guid)paymentType;
                }

                // With neither a configured nor a queried payment type, PaymentTypeID stays null
                // and the order is held with a note.
                if (paymentTypeID != Guid.Empty)
                    Order.PaymentTypeID = paymentTypeID;
                else
                {
                    Order.Status = SalesOrderStatuses.OnHold;
                    AppendToOrderNotes("The payment type specified for google checkout in the web.config is not valid, and unable to determine GoogleCheckout payment type by query.");
                }
            }

            // A plain Google number, which the lookup also accepts, is replaced here by the
            // encrypted form.
            var googleOrderNumberEncrypted = GoogleOrderNumber.EncryptString("~");
            if (Validation.Empty(Order.CreditCardNo) || Order.CreditCardNo != googleOrderNumberEncrypted)
                Order.CreditCardNo = googleOrderNumberEncrypted;

            // A hold, set above or by the first notification, stays whatever the financial state.
            var status = Order.Status;
            // This call rewrites Status from the financial state. An order held for an unmatched
            // coupon and reported CHARGED would become CreditCleared here, but the next line puts
            // OnHold back.
            SetFinacialState();
            if (status == SalesOrderStatuses.OnHold) Order.Status = status;
            //Google lets you sell to Contact.ContactType = (Clients = 5), Set to stepChild = (Contacts = 4)
            if (Order.Contact.ContactType == ContactTypes.Lead)
                Order.Contact.ContactType = ContactTypes.Customer;

            // The order-total text, with "0.00" passed as its default, is rounded to cents like
            // the shipping cost before being compared with the computed grand total.
            decimal googleOrderTotal = Math.Round(document.DocumentElement.SelectSingleNode("gc:order-total", namespaceManager).GetNodeInnerText("0.00").ToDecimal().ToDecimal(), 2, MidpointRounding.AwayFromZero);

            VerifyOrderGrandTotal(googleOrderTotal);

            // The update is saved here, and Process saves again after setting the PO and memo.
            this.DataContext.SaveChanges();
        }
        /// <summary>
        /// Fills a newly created order inside one BeginEdit/EndEdit pair, then does one refresh and
        /// the total check. The pair covers payment type, currency, fulfillment directions,
        /// addresses, shipping address record, financial state, lines, coupons and shipping.
        /// Nothing is saved here; Process saves afterwards.
        /// </summary>
        private void ProcessNewOrder()
        {
            Order.BeginEdit();

            //PaymentType
            Guid paymentTypeID = Guid.Empty;
            // Same resolution as in UpdateExistingOrder, but it always runs because a new order
            // has no payment type yet.
            if (!Guid.TryParse(WebConfigurationManager.AppSettings["GoogleCheckoutPaymentTypeID"] ?? string.Empty, out paymentTypeID))
            {
                var paymentType = Evolution.API.Database.Value("SELECT pt.ID FROM PaymentTypeAccounts pta LEFT OUTER JOIN PaymentServices ps ON pta.PaymentServiceID = ps.ID INNER JOIN PaymentTypes pt ON pta.PaymentTypeID = pt.ID WHERE pta.CompanyDivisionID = @CompanyDivisionID AND ps.ServiceObjectType = 'Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices' AND pt.ItemType = 1 AND pt.MapType = 9", connection, new DBParam("CompanyDivisionID", (object)Order.CompanyDivisionID));
                if (!Validation.Null(paymentType))
                    paymentTypeID = (Guid)paymentType;
            }

            if (paymentTypeID != Guid.Empty)
                Order.PaymentTypeID = paymentTypeID;
            else
            {
                Order.Status = SalesOrderStatuses.OnHold;
                AppendToOrderNotes("The payment type specified for google checkout in the web.config is not valid, and unable to determine GoogleCheckout payment type by query.");
            }

            XmlNode googleOrderTotalNode = document.DocumentElement.SelectSingleNode("gc:order-total", namespaceManager);
            // The order's currency comes from the currency attribute of the order-total node.
            string orderCurrency = googleOrderTotalNode.AttributeValue("currency");
            if (Order.PaymentTypeID.HasValue)
            {
                // Reads the DefaultCurrencyCode setting of the payment service behind this
                // division's account for the payment type; a missing setting gives the empty
                // string.
                string currentCurrency = (
                                             from pta in DataContext.PaymentTypeAccountSet
                                             from pss in DataContext.PaymentServiceSettings
                                             where pta.CompanyDivisionID == Order.CompanyDivisionID &&
                                                   pta.PaymentType.ID == Order.PaymentTypeID &&
                                                   pta.PaymentServiceID == pss.PaymentServiceID &&
                                                   pss.Name == "GoogleCheckout.DefaultCurrencyCode"
                                             select pss.Value
                                         ).FirstOrDefault() ??
                                         string.Empty;

                // Currency is written only when the notification's currency differs from that
                // default. An order in the default currency keeps the Currency it was created
                // with, while with no default setting any non-empty currency is written.
                if (!StringEx.Equals(currentCurrency, orderCurrency))
                    Order.Currency = orderCurrency;
            }

            //Grab the Callator default internal comment, and copy it to the new order's FullFillmentDirections.
            //Google will print the FullFillmentDirections in the Fulfillment Instructions for the order (So makes sense here)
            Order.Description = string.Empty;
            Order.FullFillmentDirections = Order.CompanyDivision.DefaultOrderFulfillmentDirections;

            //Addresses
            Order.BillToAddress = values["BillingAddress"];
            Order.ShipToAddress = values["ShippingAddress"];

            // With a company name, the address is labelled by the company and addressed to the
            // person. Without one, it is labelled by the person; a first name alone leaves a
            // trailing space, which Trim removes.
            if (!Validation.Empty(values["ShippingCompany"]))
            {
                Order.ShippingAddressIdentifier = values["ShippingCompany"];
                Order.ShippingAddressAttentionTo = string.Concat(values["ShippingFirstName"], " ", values["ShippingLastName"]).Trim();
            }
            else
                Order.ShippingAddressIdentifier = string.Concat(values["ShippingFirstName"], " ", values["ShippingLastName"]).Trim();

            // A saved address of the contact is reused only when its text equals ShipToAddress
            // exactly; the order then takes its residential flag.
            ContactShippingAddress contactShippingAddress = DataContext.ContactShippingAddressSet.Where(sa => sa.Contact.ID == Order.Contact.ID && sa.Address == Order.ShipToAddress).FirstOrDefault();
            if (contactShippingAddress != null)
                Order.ShippingAddressIsResidential = contactShippingAddress.AddressIsResidential;
            else
            {
                // Otherwise a new address record is created for the contact and labelled with the
                // order's identifier. When that is empty, the label is the parsed first and last
                // name for an individual, or the full contact name for a company.
                contactShippingAddress = ContactShippingAddress.CreateContactShippingAddress(Order.Contact);
                contactShippingAddress.Address = Order.ShipToAddress;
                contactShippingAddress.Identifier = Order.ShippingAddressIdentifier;
                if (Validation.Empty(contactShippingAddress.Identifier))
                {
                    if (Order.Contact.Individual)
                        contactShippingAddress.Identifier = Parse.Name(Order.Contact.Name, NameParts.First) + " " + Parse.Name(Order.Contact.Name, NameParts.Last);
                    else
                        contactShippingAddress.Identifier = Order.Contact.Name;
                }
                contactShippingAddress.AttentionTo = Order.ShippingAddressAttentionTo;
            }
            // Sets Status from the financial state before the item, coupon and shipping checks, so
            // holds from those checks come after it.
            SetFinacialState();

            bool hasStockedItems = false;
            XmlNodeList cartItems = document.DocumentElement.SelectNodes("gc:shopping-cart/gc:items/gc:item", namespaceManager);
            if (cartItems != null && cartItems.Count > 0)
            {
                foreach (XmlNode node in cartItems)
                {
                    // The quantity, with "1" as the default text, is parsed as a float and later
                    // passed to the packaging price lookup.
                    float quantity = node.SelectSingleNode("gc:quantity", namespaceManager).GetNodeInnerText("1").ToSingle();
                    decimal unitCost = node.SelectSingleNode("gc:unit-price", namespaceManager).GetNodeInnerText("0.00").ToDecimal();
                    string modelNumber = node.SelectSingleNode("gc:merchant-item-id", namespaceManager).GetNodeInnerText(string.Empty);
                    decimal productPrice = 0;

                    // A model number is first matched to a product, then to a packaging whose
                    // product model plus suffix equals it. A packaging match sets both Product and
                    // Package on the line.
                    Product product = GetProductByModelNumber(modelNumber);
                    ProductPackaging productPackaging = null;
                    if (product == null)
                    {
                        productPackaging = GetProductPackagingByModelNumber(modelNumber);
                        if (productPackaging != null)
                        {
                            productPackaging.ProductReference.Load();
                            product = productPackaging.Product;
                            // Packaging prices take the contact and the quantity; product prices
                            // take the division and the contact but no quantity.
                            productPrice = ProductPackaging.Price(productPackaging.ID, Order.ContactID, false, Convert.ToDouble(quantity), connection);
                        }
                    }
                    else
                        productPrice = Product.Price(Order.CompanyDivisionID, product.ID, Order.ContactID, false, connection);

                    // An unmatched item adds no line; instead the order is held and the item's
                    // HTML-encoded XML goes into the note.
                    if (product == null)
                    {
                        Order.Status = SalesOrderStatuses.OnHold;
                        AppendToOrderNotes(String.Format("<div>Unable to determine product based on the model number specified:<br/>{0}</div>", HttpUtility.HtmlEncode(node.OuterXml)));
                    }
                    else
                    {
                        API.OrderDetail orderDetail = API.OrderDetail.CreateOrderDetail(Order);
                        orderDetail.BeginEdit();
                        orderDetail.Product = product;
                        orderDetail.Package = productPackaging;
                        orderDetail.Units = quantity;

                        //Callator uses volume pricing based on quantities and configurations set up in accounting, so we do not want to use
                        //the unitPrice from Google, but rather the unitPrice in callator.
                        orderDetail.Cost = productPrice;
                        // When the display cost is at or below the price, the difference becomes
                        // the display discount. A price of 10.00 with a display cost of 8.50 gives
                        // a discount of 1.50, while a display cost of 11.00 sets nothing.
                        if (orderDetail.DisplayCost <= productPrice) orderDetail.DisplayDiscount = productPrice - orderDetail.DisplayCost;

                        // The drop-ship flag copied from the product decides, together with
                        // CanSellWithoutInventory, whether the line counts as stocked below.
                        orderDetail.DropShip = product.DropShip;
                        orderDetail.EndEdit();
                        Order.Details.Add(orderDetail);
                    }
                }
            }
            // Computed from the lines just built in memory, whereas the update path counts saved
            // lines.
            hasStockedItems = Order.Details.Any(od => (!od.Product.CanSellWithoutInventory && !od.DropShip));
            if (hasStockedItems && !Order.WarehouseID.HasValue)
                Order.WarehouseID = Order.CompanyDivision.DefaultWebwarehouseID;

            //Coupons
            var couponNodes = document.DocumentElement.SelectNodes("gc:order-adjustment/gc:merchant-codes/gc:coupon-adjustment", namespaceManager);
            if (couponNodes != null && couponNodes.Count > 0)
            {
                foreach (XmlNode node in couponNodes)
                {
                    string couponCode = node.SelectSingleNode("gc:code", namespaceManager).GetNodeInnerText(string.Empty);
                    // Uses the same eligibility rules as UpdateExistingOrder, and Order.Details
                    // now holds the lines added above, so product-limited coupons are checked
                    // against this cart.
                    var coupon = DataContext.CouponSet.Where(c => c.CouponCode == couponCode && (!c.EndDate.HasValue || c.EndDate >= Order.EnteredOn) && c.StartDate <= Order.EnteredOn && (c.AllContacts || DataContext.CouponContactSet.Any(cc => cc.ContactID == Order.ContactID && cc.CouponID == c.ID)) && (c.AllProducts || DataContext.CouponProductSet.Where(cp => cp.CouponID == c.ID).Any(cp => Order.Details.Any(od => od.ProductID == cp.ProductID && ((od.PackageID == null && cp.PackageID == null) || (od.PackageID == cp.PackageID)))))).FirstOrDefault();
                    if (coupon == null)
                    {
                        Order.Status = SalesOrderStatuses.OnHold;
                        AppendToOrderNotes(String.Format("<div>Unable to determine coupon based on the coupon code specified:<br/>{0}</div>", HttpUtility.HtmlEncode(node.OuterXml)));
                    }
                    else
                    {
                        // No refresh per coupon here; the single refresh after EndEdit
                        // recalculates all coupons at once.
                        OrderCoupon orderCoupon = OrderCoupon.CreateOrderCoupon(Order);
                        orderCoupon.Coupon = coupon;
                        Order.Coupons.Add(orderCoupon);
                    }
                }
            }

            //Gift Cards
            var giftCertificateNodes = document.DocumentElement.SelectNodes("gc:order-adjustment/gc:merchant-codes/gc:gift-certificate-adjustment", namespaceManager);
            // Any gift certificate aborts the notification with NotSupportedException, which
            // throws before the SaveChanges in Process, so the new order is not saved.
            if (giftCertificateNodes != null && giftCertificateNodes.Count > 0)
            {
                throw new NotSupportedException("Giftcards are not supported at this time.");
            }

            //Refresh order (needs to be inside BeginEdit/EndEdit)
            decimal shippingCost = 0;
            XmlNode shippingNode;
            shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:merchant-calculated-shipping-adjustment", namespaceManager);
            if (shippingNode == null)
                shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:pickup-shipping-adjustment", namespaceManager);
            if (shippingNode == null)
                shippingNode = document.DocumentElement.SelectSingleNode("gc:order-adjustment/gc:shipping/gc:flat-rate-shipping-adjustment", namespaceManager);
            // A missing shipping node matters only when something ships from stock; an order of
            // only drop-ship or non-inventory lines passes without a shipping method.
            if (shippingNode == null && hasStockedItems)
            {
                Order.Status = SalesOrderStatuses.OnHold;
                AppendToOrderNotes("<div>A shipping method has either not been specified by Google Checkout or the shipping method could not be matched.</div>");
            }
            else if (shippingNode != null)
            {
                var shippingMethod = GetShippingMethodByName(shippingNode.SelectSingleNode("gc:shipping-name", namespaceManager).GetNodeInnerText(string.Empty));
                if (shippingMethod != null)
                {
                    Order.ShippingMethod = shippingMethod;
                    // The cost is rounded to cents with midpoints away from zero and goes to
                    // DisplayShippingCost, only when the method name matched.
                    shippingCost = Math.Round(shippingNode.SelectSingleNode("gc:shipping-cost", namespaceManager).GetNodeInnerText(string.Empty).ToDecimal(), 2, MidpointRounding.AwayFromZero);
                    Order.DisplayShippingCost = shippingCost;
                }
                else
                {
                    Order.Status = SalesOrderStatuses.OnHold;
                    AppendToOrderNotes("<div>A shipping method has been specified by Google Checkout and the shipping method could not be matched.</div>");
                }
            }

            Order.EndEdit();
            // Coupons (with the subtotal and tax totals) and taxes are recalculated; shipping is
            // not, so the cost Google charged stays, and the detail lines keep their prices.
            Order.Refresh(Accounting.RefreshOptions.Coupons | Accounting.RefreshOptions.Taxes);

            // The order-total node's value, rounded like shipping, is compared with the grand
            // total after the refresh.
            decimal googleOrderTotal = Math.Round(googleOrderTotalNode.NodeValue().ToDecimal(), 2, MidpointRounding.AwayFromZero);

            VerifyOrderGrandTotal(googleOrderTotal);
        }
        /// <summary>
        /// Only an undercharge holds the order. With Google at 49.99 and a computed 50.00, the
        /// order is held and both amounts are noted; at 50.00 or 50.01 nothing happens.
        /// </summary>
        private void VerifyOrderGrandTotal(decimal googleGrandTotal)
        {
            if (googleGrandTotal < Order.DisplayGrandTotal)
            {
                Order.Status = SalesOrderStatuses.OnHold;

                var sb = new System.Text.StringBuilder();
                sb.AppendLine("<div>The GrandTotal that was charged by Google is LESS than what was calculated by Callator for this order!<br/>");
                sb.AppendLine("Google Charged Amount: " + googleGrandTotal + "<br/>");
                sb.AppendLine("Callator Calculated Amount: " + Order.DisplayGrandTotal + "</div>");
                AppendToOrderNotes(sb.ToString());
            }
        }
        /// <summary>
        /// Does nothing while there is no order. Otherwise the message is appended to the current
        /// note with "&lt;br/&gt;" passed as the separator, so several problems in one notification
        /// each leave their own message.
        /// </summary>
        private void AppendToOrderNotes(string message)
        {
            if (Order == null)
                return;
            Order.Note = Order.Note.ToStringEx().Append(message, "<br/>");
        }
        /// <summary>
        /// Maps the financial-order-state onto Status and the payment fields. CHARGEABLE clears
        /// credit with payment not yet cleared, and CHARGING or CHARGED clear it with payment
        /// cleared. PAYMENT_DECLINED goes to review, and both cancellation states cancel; these
        /// three also null the payment fields. Any other state leaves Status and payment fields as
        /// they were.
        /// </summary>
        private void SetFinacialState()
        {
            string financialState = document.DocumentElement.SelectSingleNode("gc:financial-order-state", this.namespaceManager).GetNodeInnerText(string.Empty);
            // The raw state text is kept in AuthorizationCode whatever it is, including empty.
            Order.AuthorizationCode = financialState;
            if (StringEx.Equals("CHARGEABLE", financialState))
            {
                Order.Status = SalesOrderStatuses.CreditCleared;
                Order.PaymentCleared = new bool?(false);
                // The cleared amount is the parsed order-total text, without the cent rounding
                // used for the total check.
                Order.PaymentAmountCleared = new decimal?(document.DocumentElement.SelectSingleNode("gc:order-total", this.namespaceManager).GetNodeInnerText("0.00").ToDecimal());
            }
            else if (StringEx.Equals("CHARGING", financialState) || StringEx.Equals("CHARGED", financialState))
            {
                Order.Status = SalesOrderStatuses.CreditCleared;
                Order.PaymentCleared = new bool?(true);
                Order.PaymentAmountCleared = new decimal?(document.DocumentElement.SelectSingleNode("gc:order-total", this.namespaceManager).GetNodeInnerText("0.00").ToDecimal());
            }
            else if (StringEx.Equals("PAYMENT_DECLINED", financialState))
            {
                Order.Status = SalesOrderStatuses.UnderReview;
                Order.PaymentCleared = new bool?();
                Order.PaymentAmountCleared = new decimal?();
            }
            else if (StringEx.Equals("CANCELLED", financialState))
            {
                Order.Status = SalesOrderStatuses.Cancelled;
                Order.PaymentCleared = new bool?();
                Order.PaymentAmountCleared = new decimal?();
            }
            else if (StringEx.Equals("CANCELLED_BY_GOOGLE", financialState))
            {
                Order.Status = SalesOrderStatuses.Cancelled;
                Order.PaymentCleared = new bool?();
                Order.PaymentAmountCleared = new decimal?();
            }
            // Written for every state; the response records only the Google order number, under
            // GoogleOrderNo, for the Google Checkout service type.
            Order.PaymentTrxResponse = PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices", new PropertyBag().SetProperty("GoogleOrderNo", GoogleOrderNumber));

        }
        /// <summary>
        /// Billing fields are required, and a missing node throws before anything is added.
        /// Shipping fields are optional, and no Shipping keys are added without them. Text fields
        /// are trimmed, while phone and fax go through FixPhoneNumber instead.
        /// </summary>
        private void LoadCustomerInformation()
        {
            //billing address
            XmlNode contact = document.DocumentElement.SelectSingleNode("gc:buyer-billing-address", this.namespaceManager);
            if (Validation.Null(contact))
                throw new Exception("The billing address node for the customer is missing!");
            values.Add("BillingCompany", contact.SelectSingleNode("gc:company-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingName", contact.SelectSingleNode("gc:contact-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingFirstName", contact.SelectSingleNode("gc:structured-name/gc:first-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingLastName", contact.SelectSingleNode("gc:structured-name/gc:last-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingEmail", contact.SelectSingleNode("gc:email", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingStreet", contact.SelectSingleNode("gc:address1", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingStreet2", contact.SelectSingleNode("gc:address2", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingCity", contact.SelectSingleNode("gc:city", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingState", contact.SelectSingleNode("gc:region", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingPostal", contact.SelectSingleNode("gc:postal-code", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingCountry", contact.SelectSingleNode("gc:country-code", namespaceManager).GetNodeInnerText(string.Empty).Trim());
            values.Add("BillingPhone", Parse.FixPhoneNumber(contact.SelectSingleNode("gc:phone", namespaceManager).GetNodeInnerText(string.Empty)));
            values.Add("BillingFax", Parse.FixPhoneNumber(contact.SelectSingleNode("gc:fax", namespaceManager).GetNodeInnerText(string.Empty)));
            // The combined string is what BillToAddress is compared with and set to;
            // ProcessCustomerInformation builds the same string for a new contact's address.
            values.Add("BillingAddress", StringEx.Address(values["BillingStreet"], values["BillingStreet2"], values["BillingCity"], values["BillingState"], values["BillingPostal"], values["BillingCountry"]));

            //shipping address
            XmlNode shipping = document.DocumentElement.SelectSingleNode("gc:buyer-shipping-address", this.namespaceManager);
            if (!Validation.Null(shipping))
            {
                values.Add("ShippingCompany", shipping.SelectSingleNode("gc:company-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingName", shipping.SelectSingleNode("gc:contact-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingFirstName", shipping.SelectSingleNode("gc:structured-name/gc:first-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingLastName", shipping.SelectSingleNode("gc:structured-name/gc:last-name", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingEmail", shipping.SelectSingleNode("gc:email", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingStreet", shipping.SelectSingleNode("gc:address1", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingStreet2", shipping.SelectSingleNode("gc:address2", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingCity", shipping.SelectSingleNode("gc:city", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingState", shipping.SelectSingleNode("gc:region", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingPostal", shipping.SelectSingleNode("gc:postal-code", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingCountry", shipping.SelectSingleNode("gc:country-code", namespaceManager).GetNodeInnerText(string.Empty).Trim());
                values.Add("ShippingPhone", Parse.FixPhoneNumber(shipping.SelectSingleNode("gc:phone", namespaceManager).GetNodeInnerText(string.Empty)));
                values.Add("ShippingFax", Parse.FixPhoneNumber(shipping.SelectSingleNode("gc:fax", namespaceManager).GetNodeInnerText(string.Empty)));
                values.Add("ShippingAddress", StringEx.Address(values["ShippingStreet"], values["ShippingStreet2"], values["ShippingCity"], values["ShippingState"], values["ShippingPostal"], values["ShippingCountry"]));
            }
        }
        /// <summary>
        /// A non-empty billing company makes the buyer a company, otherwise an individual, and
        /// chooses which search runs. With no match, a new customer contact and person are built
        /// from the billing fields. With a match, the contact is reused and, for companies, a
        /// person is found or added.
        /// </summary>
        private void ProcessCustomerInformation()
        {
            bool isIndividual = Validation.Empty(values["BillingCompany"]);
            Guid? memberID = null;
            if (isIndividual)
                memberID = FindIndividual(values);
            else
                memberID = FindCompany(values);

            if (memberID.HasValue == false)
            {
                // The new contact is named by the billing first and last name for an individual,
                // or by the company name otherwise.
                Contact c = Contact.CreateContact(ContactTypes.Customer, (isIndividual) ? StringEx.FullName(values["BillingFirstName"], values["BillingLastName"]) : values["BillingCompany"], isIndividual, DataContext);
                c.Address = StringEx.Address(values["BillingStreet"], values["BillingStreet2"], values["BillingCity"], values["BillingState"], values["BillingPostal"], values["BillingCountry"]);
                c.Phone1 = values["BillingPhone"];
                c.Email = values["BillingEmail"];
                c.Fax1 = values["BillingFax"];
                c.SourceDetails = "Google Checkout";
                c.LeadDetails = "Google Checkout";
                c.CompanyDivisionID = DefaultDivisionID;
                c.ZipCode = values["BillingPostal"];
                // Both individual and company buyers get a person, but only a company's order
                // points to it as ContactPerson.
                ContactPerson cp = ContactPerson.CreateContactPerson(c, StringEx.FullName(values["BillingFirstName"], values["BillingLastName"]), true);
                cp.PersonType = (isIndividual) ? PersonTypes.Individual : PersonTypes.Personnel;
                cp.Address = c.Address;
                cp.Phone1 = c.Phone1;
                cp.Email = c.Email;
                cp.Fax1 = c.Fax1;
                Order.Contact = c;
                if (!isIndividual)
                    Order.ContactPerson = cp;
            }
            else
            {
                // Uses First rather than FirstOrDefault, since the ID came from the member search
                // and a row is expected.
                Order.Contact = DataContext.ContactSet.Where(c => c.ID == memberID).First();
                // A person is looked up or added only for company buyers who gave a first or last
                // name.
                if (!Validation.Empty(values["BillingFirstName"] + values["BillingLastName"]) && !isIndividual)
                {
                    Guid? personID = FindEmployee(values);
                    if (personID.HasValue == false)
                    {
                        // The third argument is true only when the contact has no persons yet. The
                        // person's address, phone, email and fax are copied from the contact, not
                        // from the billing fields.
                        ContactPerson cp = ContactPerson.CreateContactPerson(Order.Contact, StringEx.FullName(values["BillingFirstName"], values["BillingLastName"]), DataContext.ContactPersonSet.Where(p => p.ContactID == Order.ContactID).Any() == false);
                        cp.PersonType = (isIndividual) ? PersonTypes.Individual : PersonTypes.Personnel;
                        cp.Address = Order.Contact.Address;
                        cp.Phone1 = Order.Contact.Phone1;
                        cp.Email = Order.Contact.Email;
                        cp.Fax1 = Order.Contact.Fax1;
                        Order.ContactPerson = cp;
                    }
                }
            }

            // A found contact that is a Lead is promoted to Customer, as UpdateExistingOrder also
            // does.
            if (Order.Contact.ContactType == ContactTypes.Lead)
                Order.Contact.ContactType = ContactTypes.Customer;
        }
        /// <summary>
        /// Returns the most recently modified non-deleted individual member whose name starts with
        /// the billing last name and whose address or secondary address matches. If an email, phone
        /// or fax was given, one of them must also match. Without a last name, no search runs.
        /// </summary>
        private Guid? FindIndividual(Dictionary<string, string> values)
        {
            //find individual
            if (Validation.Empty(values["BillingLastName"]))
                return null;
            var parms = new List<DBParam>();
            var search = new System.Text.StringBuilder();
            // The parenthesis opened after the first AND closes in the ORDER BY step. With only an
            // email, the query ends "AND (Members.Email = @Email ) AND (Members.Address LIKE
            // @Address OR Members.SecondaryAddress LIKE @Address)) ORDER BY Modified DESC".
            search.Append("SELECT ID FROM Members WHERE Name LIKE @Surname AND (Members.Individual = 1 AND Members.Deleted = 0 AND (Members.MemberType = 4 OR Members.MemberType = 5)");
            // Only a trailing % is added, so the stored name must begin with the last name.
            parms.Add(new DBParam("Surname", values["BillingLastName"] + "%"));
            if (!Validation.Empty(values["BillingEmail"]) || !Validation.Empty(values["BillingPhone"]) || !Validation.Empty(values["BillingFax"]))
            {
                search.Append(" AND (");
                if (!Validation.Empty(values["BillingEmail"]))
                {
                    search.Append("Members.Email = @Email ");
                    parms.Add(new DBParam("Email", values["BillingEmail"]));
                }

                if (!Validation.Empty(values["BillingPhone"]))
                {
                    StringEx.Append(ref search, "Phone1 LIKE @Phone OR Phone2 LIKE @Phone OR Cell LIKE @Phone OR Pager LIKE @Phone ", " OR ", false);
                    parms.Add(new DBParam("Phone", values["BillingPhone"]));
                }
                if (!Validation.Empty(values["BillingFax"]))
                {
                    StringEx.Append(ref search, "Phone1 LIKE @Fax OR Phone2 LIKE @Fax OR Cell LIKE @Fax OR Pager LIKE @Fax", " OR ", false);
                    parms.Add(new DBParam("Fax", values["BillingFax"]));
                }
                search.Append(")");
            }
            // The address parameter gets no wildcard, so LIKE compares against the address's
            // ToString text as it stands.
            var address = new Evolution.API.Design.Address(values["BillingStreet"], values["BillingStreet2"], values["BillingCity"], values["BillingState"], values["BillingPostal"], values["BillingCountry"]);
            search.Append(" AND (Members.Address LIKE @Address OR Members.SecondaryAddress LIKE @Address)");
            parms.Add(new DBParam("Address", address.ToString()));
            search.Append(") ORDER BY Modified DESC");
            // Zero rows means no match; otherwise the first row, the newest by Modified, is
            // returned.
            using (DataTable t = Evolution.API.Database.DataTable(search.ToString(), connection, parms.ToArray()))
            {
                if (t.Rows.Count == 0) return null;
                return (Guid)t.Rows[0]["ID"];
            }

        }
        /// <summary>
        /// The same search as FindIndividual, but over non-individual members and matching a prefix
        /// of the billing company name.
        /// </summary>
        private Guid? FindCompany(Dictionary<string, string> values)
        {
            var parms = new List<DBParam>();
            var search = new System.Text.StringBuilder();
            search.Append("SELECT ID FROM Members WHERE Name LIKE @CompanyName AND (Members.Individual = 0 AND Members.Deleted = 0 AND (Members.MemberType = 4 OR Members.MemberType = 5)");
            parms.Add(new DBParam("CompanyName", values["BillingCompany"] + "%"));
            if (!Validation.Empty(values["BillingEmail"]) || !Validation.Empty(values["BillingPhone"]) || !Validation.Empty(values["BillingFax"]))
            {
                search.Append(" AND (");
                if (!Validation.Empty(values["BillingEmail"]))
                {
                    search.Append(" Members.Email = @Email ");
                    parms.Add(new DBParam("Email", values["BillingEmail"]));
                }

                if (!Validation.Empty(values["BillingPhone"]))
                {
                    StringEx.Append(ref search, "Phone1 LIKE @Phone OR Phone2 LIKE @Phone OR Cell LIKE @Phone OR Pager LIKE @Phone ", " OR ", false);
                    parms.Add(new DBParam("Phone", values["BillingPhone"]));
                }
                if (!Validation.Empty(values["BillingFax"]))
                {
                    StringEx.Append(ref search, "Phone1 LIKE @Fax OR Phone2 LIKE @Fax OR Cell LIKE @Fax OR Pager LIKE @Fax ", " OR ", false);
                    parms.Add(new DBParam("Fax", values["BillingFax"]));
                }
                search.Append(")");
            }
            var address = new Evolution.API.Design.Address(values["BillingStreet"], values["BillingStreet2"], values["BillingCity"], values["BillingState"], values["BillingPostal"], values["BillingCountry"]);
            search.Append(" AND (Members.Address LIKE @Address OR Members.SecondaryAddress LIKE @Address)");
            parms.Add(new DBParam("Address", address.ToString()));
            search.Append(") ORDER BY Modified DESC");
            using (DataTable t = Evolution.API.Database.DataTable(search.ToString(), connection, parms.ToArray()))
            {
                if (t.Rows.Count == 0) return null;
                // A match stores its ID as CompanyID in "N" format (32 hex digits), which
                // FindEmployee requires. It also stores the found person's ID, or an empty string,
                // as EmployeeID.
                Guid memberID = (Guid)t.Rows[0]["ID"];
                values.Add("CompanyID", memberID.ToString("N"));
                Guid? personID = FindEmployee(values);
                values.Add("EmployeeID", (personID.HasValue) ? personID.Value.ToString("N") : string.Empty);
                return memberID;
            }
        }
        /// <summary>
        /// Runs only after FindCompany has stored CompanyID and when a first or last name is
        /// present; otherwise it returns null.
        /// </summary>
        private Guid? FindEmployee(Dictionary<string, string> values)
        {
            if (values.ContainsKey("CompanyID") && !(Validation.Empty(values["BillingFirstName"]) && Validation.Empty(values["BillingLastName"])))
            {
                // Matches persons of that company whose name starts with the full billing name,
                // limited to PersonType 1 and ordered newest first.
                using (DataTable t = Evolution.API.Database.DataTable("SELECT ID, Phone1, Phone2, Fax1, Fax2, Cell, Pager, Email, PrimaryContact FROM MemberPersons WHERE Name LIKE @Name AND MemberID=@MemberID AND PersonType=1 ORDER BY Modified DESC", connection, new DBParam("Name", StringEx.FullName(values["BillingFirstName"], values["BillingLastName"]) + "%"), new DBParam("MemberID", new Guid(values["CompanyID"]))))
                {
                    // A single match wins outright. With several, each tie-break below is accepted
                    // only when exactly one row matches, and when none does, the newest row is
                    // returned.
                    if (t.Rows.Count == 1) return (Guid)t.Rows[0]["ID"];
                    else if (t.Rows.Count > 1)
                    {
                        // Single quotes are doubled because these values are placed inside quoted
                        // literals in DataTable.Select filter expressions.
                        string email = (values["BillingEmail"] ?? string.Empty).Replace("'", "''");
                        string phone = (values["BillingPhone"] ?? string.Empty).Replace("'", "''");

                        DataRow[] rows = t.Select("PrimaryContact = 1");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];

                        rows = t.Select("Email = '" + email + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];

                        // The billing phone is compared against every phone-like column, including
                        // the fax columns; the billing fax is not used in these tie-breaks.
                        rows = t.Select("Phone1 = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];
                        rows = t.Select("Phone2 = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];

                        rows = t.Select("Fax1 = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];
                        rows = t.Select("Fax2 = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];

                        rows = t.Select("Cell = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];
                        rows = t.Select("Pager = '" + phone + "'");
                        if (rows.Length == 1) return (Guid)rows[0]["ID"];

                        return (Guid)t.Rows[0]["ID"];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Exact model number among active, non-deleted products with an accounting row in the
        /// order's division, so Order and its division must be set first.
        /// </summary>
        private Product GetProductByModelNumber(string modelNumber)
        {
            return DataContext.ProductAccounting.Where(pd => pd.CompanyDivisionID == Order.CompanyDivisionID && pd.Product.Model == modelNumber && pd.Product.Active && !pd.Product.Deleted)
                .Select(pd => pd.Product).FirstOrDefault();
        }
        /// <summary>
        /// Matches when product model plus ModelSuffix equals the number, such as model "AB1" with
        /// suffix "-6" for "AB1-6". The product must be active, not deleted, and have accounting in
        /// the order's division.
        /// </summary>
        private ProductPackaging GetProductPackagingByModelNumber(string modelNumber)
        {
            return DataContext.ProductPackagings.Where(
                pk =>
                (pk.Product.Model + pk.ModelSuffix) == modelNumber &&
                DataContext.ProductAccounting.Any(pa => pa.ProductID == pk.ProductID &&
                                                        pa.CompanyDivisionID == Order.CompanyDivisionID) &&
                pk.Product.Active &&
                !pk.Product.Deleted
            ).FirstOrDefault();
        }
        /// <summary>
        /// Exact name match within the order's division; a null result sends both callers to their
        /// hold-and-note branches.
        /// </summary>
        private ShippingMethod GetShippingMethodByName(string name)
        {
            return DataContext.ShippingMethodSet.Where(sm => sm.Name == name && sm.CompanyDivisionID == Order.CompanyDivisionID).FirstOrDefault();
        }
    }
}
