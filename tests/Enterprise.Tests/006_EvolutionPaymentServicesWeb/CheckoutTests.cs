using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;
using Caltanex.Text;
using Enterprise.Tests.PaymentServices;
using Enterprise.Tests.Web;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices.Web;
using Evolution.PaymentServices.Web.WebCtrls;
using Xunit;

namespace Enterprise.Tests.PaymentServicesWeb
{
	/// <summary>
	/// The web store's checkout side on its database, the SQL Server stand-in (stubs/SqlServer, which
	/// .ci/run starts). One hosted web site (its own AppDomain, since ApplicationSettings is static)
	/// serves every case: its web.config names the web site, the Google Checkout payment type and
	/// the Google Checkout handler; the web site's mail server is a catcher on this machine, and
	/// Google's order API answers through FakeWeb.
	/// </summary>
	public class CheckoutTests
	{
		static readonly Lazy<Store> Site = new Lazy<Store>(() => Store.Open());
		static readonly Lazy<Store> StoreData = new Lazy<Store>(() => Store.OpenOnStoreData());

		static IEnumerable<string> Pick(string[] state, params string[] names)
		{
			return names.Select(n => state.First(v => v.StartsWith(n + " ")));
		}

		[Fact]
		public void FactoryGatesGatewaysByMapType()
		{
			// Google Checkout takes cards but no cheques: Discover (3) and other cards (4) are cards.
			Assert.Equal(new[] { "GoogleCheckoutService", "GoogleCheckoutService", "GoogleCheckoutService", "null" },
				Site.Value.CreateServices(PaymentMapTypes.Visa, PaymentMapTypes.Discover, PaymentMapTypes.OtherCreditCard, PaymentMapTypes.Check));
		}

		[Fact]
		public void GoogleNewOrderNotificationBecomesAnOrder()
		{
			string[] r = Site.Value.GoogleNewOrder(null, "Ground");
			string address = StringEx.Address("1 Main St", "", "Springfield", "IL", "62701", "US");
			// The handler answers 200 with the notification's serial number. The order is Google's
			// buyer as a new customer, Google's shipping and currency; its Google order number is kept
			// encrypted, and Google is told the store's order number. The cart's item is the store's
			// lamp, at the store's price (dbo.ProductPrice). Its warehouse comes from Order.CreateOrder
			// (the signed-in division's, else the first division's), so it is not compared here.
			Assert.Equal(new[] {
				"200", "serial-number=\"" + r[0] + "\"",
				"Status 0", "AuthorizationCode REVIEWING", "PaymentTypeID " + Store.GooglePaymentTypeID, "CreditCardNo " + r[1],
				"BillToAddress " + address, "ShipToAddress " + address, "ShippingAddressIdentifier Ann " + r[2], "Currency USD",
				"SubTotal 20.0000", "ShippingCharges 5.0000", "GrandTotal 25.0000", "Note ",
				"Lines 2 x 10.0000", "Customer " + r[2] + ", Ann, Individual True, MemberType 4, ann@example.com",
				"Google add-merchant-order-number " + r[3] + " for " + r[1] }, r.Skip(4).Where(v => !v.StartsWith("WarehouseID ")));
		}

		[Fact]
		public void GoogleNewOrderNotificationForAProductOfTheStoresDataIsNotHeld()
		{
			// web/store.sql's desk lamp, which Google's cart names by its model number: the product is
			// found through its accounting rule for the division, priced and not held.
			string[] r = StoreData.Value.GoogleNewOrder(null, "Pick-up in Toronto", "DL-100", "54.00");
			Assert.Equal(new[] { "Status 0", "Note ", "Lines 2 x 24.5000" }, Pick(r, "Status", "Note", "Lines"));
		}

		[Fact]
		public void GoogleNotificationForTheStoresOrderKeepsItsShipping()
		{
			// The store made the order (its id is in Google's private data) with the shipping
			// method Google names: it is not held.
			string[] r = Site.Value.GoogleNewOrder(true, "Ground");
			Assert.Equal(new[] { "Status 0", "AuthorizationCode REVIEWING", "PaymentTypeID " + Store.GooglePaymentTypeID, "CreditCardNo " + r[1], "Note ", "WarehouseID " + Store.WarehouseID },
				Pick(r, "Status", "AuthorizationCode", "PaymentTypeID", "CreditCardNo", "Note", "WarehouseID"));
			// With a shipping method the store does not know, it is held, though Google can charge it.
			r = Site.Value.GoogleNewOrder(true, "Pigeon post", financialState: "CHARGEABLE");
			Assert.Equal(new[] { "Status 7", "AuthorizationCode CHARGEABLE", "Note <div>A shipping method has either not been specified by Google Checkout or the shipping method could not be matched.</div>" },
				Pick(r, "Status", "AuthorizationCode", "Note"));
		}

		[Fact]
		public void GoogleNotificationForAnOrderWithoutStockedLinesLeavesItsShipping()
		{
			// Only lines that need no stock: no warehouse, and the shipping method Google names (one
			// the store does not know) is not looked at, though another order of the database holds a
			// stocked line.
			string[] r = Site.Value.GoogleNewOrder(false, "Pigeon post");
			Assert.Equal(new[] { "Status 0", "Note ", "WarehouseID " }, Pick(r, "Status", "Note", "WarehouseID"));
		}

		[Fact]
		public void CashOnDeliveryTakesTheShippingMethodsTerm()
		{
			string[] r = Site.Value.CashOnDelivery();
			Assert.Equal(new[] { "True", "Status 1", "PaymentTermsID " + r[0], "Numbered True", "Prefix " + r[1], "WebOrder True" }, r.Skip(2).Take(6));
			Assert.Equal(new[] { "False", "The selected shipping method is not configured to support C.O.D..", "Status 0", "Numbered False" }, r.Skip(8));
		}

		[Fact]
		public void BillMeLaterClearsOnlyOrdersWithTerms()
		{
			string[] r = Site.Value.BillMeLater();
			// An order with terms is placed; one without waits for approval with the contact's terms,
			// and an invited contact becomes one whose credit is being checked.
			Assert.Equal(new[] { "True", "Status 1", "PaymentTermsID " + r[0], "Numbered True", "MemberType 12",
				"True", "Status 0", "PaymentTermsID " + r[1], "Numbered True", "MemberType 12" }, r.Skip(2));
		}

		[Fact]
		public void InvoiceMailSubjectKeepsItsDollarSign()
		{
			Assert.Equal("Subject: Invoice INV7 paid: $12.50", Site.Value.InvoiceMailSubject("Invoice {invoice.invoicenumber.prefix}{invoice.invoicenumber} paid: ${invoice.grandtotal}"));
		}

		/// <summary>The payment manager as its page runs it, without OnInit (which reads the payment methods from the database).</summary>
		class PaymentManager : PaymentManger
		{
			public void PreRender(Page page) { Page = page; CreateChildControls(); OnPreRender(EventArgs.Empty); }
		}

		[Fact]
		public void PaymentManagerShowsTheEditorOfItsOnlyMethod()
		{
			// One method: no selector to choose with, so its editor is shown and the initial content is not.
			var page = new Page(); // made before the request's context, which Mono's Page would read its configuration through
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
			var manager = new PaymentManager { InitialContent = new CompiledTemplateBuilder(c => c.Controls.Add(new Literal { Text = "Choose a payment method" })) };
			manager.PaymentControls.Add(new PaymentControlDefinition("Cash", Guid.NewGuid(), 5));
			manager.PreRender(page);
			HttpContext.Current = null;
			Assert.Equal(new[] { "Panel False", "Literal True" }, manager.Controls.Cast<Control>().Select(c => c.GetType().Name + " " + c.Visible));
		}
	}

	/// <summary>The hosted web store: one division, its web site and warehouse, seeded once.</summary>
	public class Store : MarshalByRefObject
	{
		public static readonly Guid WebSiteID = Guid.NewGuid(), DivisionID = Guid.NewGuid(), WarehouseID = Guid.NewGuid(), GooglePaymentTypeID = Guid.NewGuid();

		public static Store Open()
		{
			Store store = WebSite.Host<Store>(WebSite.StandInSettings("<add key=\"WebSiteID\" value=\"" + WebSiteID + "\"/>"
				+ "<add key=\"GoogleCheckoutPaymentTypeID\" value=\"" + GooglePaymentTypeID + "\"/>")
				+ "<system.web><httpHandlers>"
				+ "<add verb=\"POST\" path=\"GoogleCheckout.ashx\" type=\"Evolution.PaymentServices.Web.GoogleCheckoutHandler, Evolution.PaymentServices.Web\"/>"
				+ "</httpHandlers></system.web>");
			store.Seed(WebSiteID, DivisionID, WarehouseID);
			return store;
		}

		/// <summary>
		/// The hosted site on the web store's own data (web/store.sql, written anew by `web/start.sh data`):
		/// its web site, division and Google Checkout payment type, as web/web.config names them.
		/// </summary>
		public static Store OpenOnStoreData()
		{
			Assert.Null(Enterprise.Tests.Store.StoreTests.Start("data"));
			Store store = WebSite.Host<Store>(WebSite.StandInSettings("<add key=\"WebSiteID\" value=\"40000000-0000-0000-0000-000000000001\"/>"
				+ "<add key=\"GoogleCheckoutPaymentTypeID\" value=\"70000000-0000-0000-0000-000000000003\"/>")
				+ "<system.web><httpHandlers>"
				+ "<add verb=\"POST\" path=\"GoogleCheckout.ashx\" type=\"Evolution.PaymentServices.Web.GoogleCheckoutHandler, Evolution.PaymentServices.Web\"/>"
				+ "</httpHandlers></system.web>");
			store.Use(new Guid("20000000-0000-0000-0000-000000000001"));
			return store;
		}

		public void Use(Guid division)
		{
			this.division = division;
		}

		Guid division, warehouse, ground;

		static Guid Row(IDbConnection con, string table, params object[] fields)
		{
			return Row(con, table, Guid.NewGuid(), fields);
		}

		static Guid Row(IDbConnection con, string table, Guid id, params object[] fields)
		{
			var pairs = new List<KeyValuePair<string, object>>();
			for (int i = 0; i < fields.Length; i += 2) pairs.Add(new KeyValuePair<string, object>((string)fields[i], fields[i + 1]));
			return Database.SaveRecordToDB(table, id, con, pairs.ToArray());
		}

		public void Seed(Guid webSite, Guid division, Guid warehouse)
		{
			this.division = division;
			this.warehouse = warehouse;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Row(con, "Warehouses", warehouse, "Name", "Web warehouse", "Active", true);
				Row(con, "CompanyDivisions", division, "CompanyID", Row(con, "Companies", "Name", "Web company"), "Name", "Web division", "DefaultWebwarehouse", warehouse,
					"ContactUsFormEmail", "shop@example.com", "Email", "shop@example.com");
				Row(con, "CompanyDivisionWebSites", webSite, "CompanyDivisionID", division, "Name", "Web store", "SendMailServer", "127.0.0.1");
				ground = Row(con, "ShippingMethods", "CompanyDivisionID", division, "Name", "Ground");
			}
		}

		static string Value(IDbConnection con, string table, string column, Guid id)
		{
			object value = Database.Value("SELECT " + column + " FROM " + table + " WHERE ID = @ID", con, new DBParam("ID", id));
			return column + " " + (value is decimal ? ((decimal)value).ToString("F4") : Convert.ToString(value));
		}

		static string[] Values(Guid order, params string[] columns)
		{
			using (IDbConnection con = ApplicationSettings.Connection)
				return columns.Select(c => Value(con, "MemberOrders", c, order)).ToArray();
		}

		Guid Contact(IDbConnection con, ContactTypes type, object paymentTerms)
		{
			return Row(con, "Members", "Name", "Lee, Ann", "Individual", true, "MemberType", (byte)type, "EnteredBy", Guid.Empty,
				"CompanyDivisionID", division, "PaymentTermsID", paymentTerms ?? DBNull.Value);
		}

		Guid Order(IDbConnection con, Guid contact, Guid? shippingMethod, Guid? paymentTerms)
		{
			return Row(con, "MemberOrders", "CompanyDivisionID", division, "MemberID", contact, "Status", (byte)SalesOrderStatuses.Submitted,
				"ShippingMethodID", (object)shippingMethod ?? DBNull.Value, "PaymentTermsID", (object)paymentTerms ?? DBNull.Value,
				"ExchangeRate", 1, "Currency", "USD");
		}

		static string ContactType(Guid order)
		{
			using (IDbConnection con = ApplicationSettings.Connection)
				return Value(con, "Members", "MemberType", (Guid)Database.Value("SELECT MemberID FROM MemberOrders WHERE ID = @ID", con, new DBParam("ID", order)));
		}

		/// <summary>A processor's decision on the order as the checkout page loads it: its result, first error and the order's state.</summary>
		static IEnumerable<string> Process(BaseOrderPaymentProcessor processor, CallatorContainer ctx, Guid id)
		{
			bool result = processor.ProcessPayment(ctx.OrderSet.First(o => o.ID == id), null, null);
			var state = new List<string> { result.ToString() };
			state.AddRange(processor.ErrorMessages.Take(1));
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				state.Add(Value(con, "MemberOrders", "Status", id));
				if (result) state.Add(Value(con, "MemberOrders", "PaymentTermsID", id));
				state.Add("Numbered " + (Database.Int64Value("SELECT OrderNo FROM MemberOrders WHERE ID = @ID", con, new DBParam("ID", id)) > 0));
			}
			return state;
		}

		public string[] CreateServices(params PaymentMapTypes[] mapTypes)
		{
			HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
			var names = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid google = Row(con, "PaymentServices", "CompanyDivisionID", division, "ServiceName", "Google Checkout",
					"ServiceObjectType", "Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices");
				foreach (PaymentMapTypes mapType in mapTypes)
				{
					Guid type = Row(con, "PaymentTypes", "Name", mapType.ToString(), "ItemType", 1, "MapType", (byte)mapType);
					Row(con, "PaymentTypeAccounts", "CompanyDivisionID", division, "PaymentTypeID", type, "PaymentServiceID", google);
					var service = PaymentServiceFactory.CreatePaymentService(type, division);
					names.Add(service == null ? "null" : service.GetType().Name);
				}
			}
			return names.ToArray();
		}

		/// <summary>
		/// Google's new-order notification posted to the handler: for the store's own order (whose
		/// only line is stocked or not) or, with none, for a cart Google took, of 2 units of a lamp made
		/// for the case or of a product the database holds (by its model number), for Google's total
		/// (with its 5.00 shipping), in a financial state (REVIEWING unless given). Gives the serial and
		/// Google order numbers, the buyer's surname and the store's order number, then what was
		/// answered, the order's state and what the store told Google.
		/// </summary>
		public string[] GoogleNewOrder(bool? storeOrderStocked, string shippingName, string model = null, string total = "25.00", string financialState = "REVIEWING")
		{
			string serial = Guid.NewGuid().ToString(), googleNo = DateTime.Now.Ticks.ToString(), surname = "Lee" + googleNo.Substring(googleNo.Length - 6);
			string address = StringEx.Address("1 Main St", "", "Springfield", "IL", "62701", "US");
			Guid? order = null;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid service = Row(con, "PaymentServices", "CompanyDivisionID", division, "ServiceName", "Google Checkout",
					"ServiceObjectType", "Evolution.PaymentServices.GoogleCheckoutService,Evolution.PaymentServices");
				Row(con, "PaymentServiceSettings", "PaymentServiceID", service, "Name", "GoogleCheckout.MerchantID", "Value", "M" + serial);
				Row(con, "PaymentServiceSettings", "PaymentServiceID", service, "Name", "GoogleCheckout.MerchantKey", "Value", "K" + serial);
				Guid product = Guid.Empty;
				if (model == null)
				{
					model = "L-" + serial;
					product = Row(con, "Products", "CompanyID", Guid.Empty, "Name", "Lamp", "Model", model, "Active", true, "ListPrice", 10m,
						"CanSellWithoutInventory", storeOrderStocked == false);
					Row(con, "ProductAccounting", "ProductID", product, "CompanyDivisionID", division, "ListPrice", 10m);
				}
				if (storeOrderStocked.HasValue)
				{
					order = Row(con, "MemberOrders", "CompanyDivisionID", division, "MemberID", Contact(con, ContactTypes.Lead, null), "Status", (byte)SalesOrderStatuses.Submitted,
						"ShippingMethodID", ground, "WarehouseID", storeOrderStocked.Value ? (object)warehouse : DBNull.Value, "OrderNoPrefix", "G", "OrderNo", 5001L,
						"BillToAddress", address, "ShipToAddress", address, "SubTotal", 20m, "ShippingCharges", 5m, "GrandTotal", 25m, "ExchangeRate", 1, "Currency", "USD");
					Row(con, "MemberOrderDetails", "MemberOrderID", order.Value, "ProductID", product, "Units", 2.0, "Cost", 10m);
					if (!storeOrderStocked.Value)
					{
						// another order of the database, with a stocked line
						Guid stocked = Row(con, "Products", "CompanyID", Guid.Empty, "Name", "Shade", "Model", "S-" + serial, "Active", true);
						Guid other = Row(con, "MemberOrders", "CompanyDivisionID", division, "MemberID", Guid.NewGuid(), "ShippingMethodID", ground, "WarehouseID", warehouse);
						Row(con, "MemberOrderDetails", "MemberOrderID", other, "ProductID", stocked, "Units", 1.0, "Cost", 4m);
					}
				}
			}
			string buyer = "<address1>1 Main St</address1><city>Springfield</city><region>IL</region><postal-code>62701</postal-code><country-code>US</country-code>"
				+ "<contact-name>Ann " + surname + "</contact-name><email>ann@example.com</email><phone>217-555-0100</phone>"
				+ "<structured-name><first-name>Ann</first-name><last-name>" + surname + "</last-name></structured-name>";
			string notification = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><new-order-notification xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"" + serial + "\">"
				+ "<google-order-number>" + googleNo + "</google-order-number>"
				+ "<buyer-billing-address>" + buyer + "</buyer-billing-address><buyer-shipping-address>" + buyer + "</buyer-shipping-address>"
				+ "<order-total currency=\"USD\">" + total + "</order-total>"
				+ "<order-adjustment><shipping><flat-rate-shipping-adjustment><shipping-name>" + shippingName + "</shipping-name><shipping-cost>5.00</shipping-cost></flat-rate-shipping-adjustment></shipping></order-adjustment>"
				+ "<shopping-cart>" + (order.HasValue ? "<merchant-private-data><orderID>" + order + "</orderID></merchant-private-data>" : "")
				+ "<items><item><merchant-item-id>" + model + "</merchant-item-id><item-name>Lamp</item-name><unit-price currency=\"USD\">10.00</unit-price><quantity>2</quantity></item></items></shopping-cart>"
				+ "<financial-order-state>" + financialState + "</financial-order-state><fulfillment-order-state>NEW</fulfillment-order-state></new-order-notification>";

			string toGoogle = null;
			FakeWeb.Answer("https://sandbox.google.com/", (url, body) =>
			{
				var sent = new System.Xml.XmlDocument();
				sent.LoadXml(body);
				toGoogle = "Google " + sent.DocumentElement.LocalName + " " + sent.DocumentElement.InnerText + " for " + sent.DocumentElement.GetAttribute("google-order-number");
				return "<request-received xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"" + Guid.NewGuid() + "\"/>";
			});
			var post = new PostRequest("GoogleCheckout.ashx", notification, Convert.ToBase64String(Encoding.UTF8.GetBytes("M" + serial + ":K" + serial))).Process();

			var result = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				object found = order ?? Database.Value("SELECT ID FROM MemberOrders WHERE CreditCardNo = @No", con, new DBParam("No", googleNo.EncryptString("~")));
				if (found == null) return new[] { serial, googleNo, surname, "", post.Status.ToString(), post.Output };
				Guid id = (Guid)found;
				result.AddRange(new[] { serial, googleNo, surname, Database.StringValue("SELECT OrderNoPrefix + CAST(OrderNo AS NVARCHAR(40)) FROM MemberOrders WHERE ID = @ID", con, new DBParam("ID", id)),
					post.Status.ToString(), post.Output.Contains("serial-number=\"" + serial + "\"") ? "serial-number=\"" + serial + "\"" : post.Output });
				result.AddRange(new[] { "Status", "AuthorizationCode", "PaymentTypeID", "CreditCardNo", "BillToAddress", "ShipToAddress", "ShippingAddressIdentifier", "Currency",
					"SubTotal", "ShippingCharges", "GrandTotal", "Note", "WarehouseID" }.Select(c => Value(con, "MemberOrders", c, id)));
				result[9] = "CreditCardNo " + result[9].Substring("CreditCardNo ".Length).DecryptString("~");
				using (DataTable lines = Database.DataTable("SELECT Units, Cost FROM MemberOrderDetails WHERE MemberOrderID = @ID", con, new DBParam("ID", id)))
					result.Add("Lines " + string.Join(", ", lines.Rows.Cast<DataRow>().Select(l => l["Units"] + " x " + ((decimal)l["Cost"]).ToString("F4"))));
				using (DataTable customer = Database.DataTable("SELECT Name, Individual, MemberType, Email FROM Members WHERE ID = (SELECT MemberID FROM MemberOrders WHERE ID = @ID)", con, new DBParam("ID", id)))
					result.Add("Customer " + string.Join(", ", customer.Rows[0]["Name"], "Individual " + customer.Rows[0]["Individual"], "MemberType " + customer.Rows[0]["MemberType"], customer.Rows[0]["Email"]));
			}
			result.Add(toGoogle);
			return result.ToArray();
		}

		public string[] CashOnDelivery()
		{
			Guid cod, placed, refused;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				cod = Row(con, "PaymentTerms", "Name", "C.O.D.");
				Guid codShipping = Row(con, "ShippingMethods", "CompanyDivisionID", division, "Name", "Courier C.O.D.", "CODPaymentTermID", cod);
				Guid plainShipping = Row(con, "ShippingMethods", "CompanyDivisionID", division, "Name", "Courier");
				Guid contact = Contact(con, ContactTypes.Customer, null);
				placed = Order(con, contact, codShipping, null);
				refused = Order(con, contact, plainShipping, null);
			}
			var r = new List<string> { cod.ToString(), ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", ""] };
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				r.AddRange(Process(new CODPaymentProcessor(), ctx, placed));
				r.AddRange(Values(placed, "OrderNoPrefix", "WebOrder").Select(v => v.Replace("OrderNoPrefix", "Prefix")));
				r.AddRange(Process(new CODPaymentProcessor(), ctx, refused));
			}
			return r.ToArray();
		}

		public string[] BillMeLater()
		{
			Guid orderTerms, contactTerms, withTerms, withoutTerms;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				orderTerms = Row(con, "PaymentTerms", "Name", "Net 15", "NoDays", 15);
				contactTerms = Row(con, "PaymentTerms", "Name", "Net 30", "NoDays", 30);
				withTerms = Order(con, Contact(con, ContactTypes.InvitedCallatorUser, contactTerms), null, orderTerms);
				withoutTerms = Order(con, Contact(con, ContactTypes.InvitedCallatorUser, contactTerms), null, null);
			}
			var r = new List<string> { orderTerms.ToString(), contactTerms.ToString() };
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				r.AddRange(Process(new BillMeLaterPaymentProcessor(), ctx, withTerms));
				r.Add(ContactType(withTerms));
				r.AddRange(Process(new BillMeLaterPaymentProcessor(), ctx, withoutTerms));
				r.Add(ContactType(withoutTerms));
			}
			return r.ToArray();
		}

		public string InvoiceMailSubject(string subject)
		{
			Guid invoice;
			var catcher = new MailCatcher();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.ExecuteCmd("UPDATE CompanyDivisionWebSites SET SendMailPort = @Port WHERE CompanyDivisionID = @ID", con, new DBParam("Port", catcher.Port), new DBParam("ID", division));
				Guid template = Row(con, "EmailTemplates", "Subject", subject, "Email", "<p>Thank you, {customer.name}.</p>");
				Database.ExecuteCmd("UPDATE CompanyDivisions SET SuccessfulInvoiceEmailTemplateID = @T WHERE ID = @ID", con, new DBParam("T", template), new DBParam("ID", division));
				Guid contact = Row(con, "Members", "Name", "Acme Ltd", "Individual", false, "MemberType", (byte)ContactTypes.Customer, "EnteredBy", Guid.Empty, "Email", "acme@example.com");
				invoice = Row(con, "Invoices", "CompanyDivisionID", division, "BillToMemberID", contact, "UserID", Guid.Empty, "InvoiceNoPrefix", "INV", "Invoice#", 7L,
					"SubTotal", 12.5m, "GrandTotal", 12.5m, "ExchangeRate", 1, "Currency", "USD");
			}
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				new DefaultInvoiceProcessor().SendConfirmationEmail(ctx.InvoiceSet.First(i => i.ID == invoice));
			return catcher.Message().Split(new[] { "\r\n" }, StringSplitOptions.None).First(l => l.StartsWith("Subject:"));
		}
	}

	/// <summary>An SMTP server on a free loopback port that takes one message and keeps its text.</summary>
	class MailCatcher
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly Thread thread;
		string message;
		public readonly int Port;

		public MailCatcher()
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			thread = new Thread(Serve) { IsBackground = true };
			thread.Start();
		}

		void Serve()
		{
			using (TcpClient client = listener.AcceptTcpClient())
			using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
			using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
			{
				writer.WriteLine("220 localhost");
				for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
				{
					if (!line.StartsWith("DATA")) { writer.WriteLine("250 OK"); continue; }
					writer.WriteLine("354 Go on");
					var text = new StringBuilder();
					for (line = reader.ReadLine(); line != "."; line = reader.ReadLine()) text.Append(line + "\r\n");
					message = text.ToString();
					writer.WriteLine("250 OK");
				}
				writer.WriteLine("221 Bye");
			}
			listener.Stop();
		}

		public string Message()
		{
			thread.Join(TimeSpan.FromSeconds(30));
			return message ?? "";
		}
	}

	/// <summary>A POST of a body (XML unless another type is given) to the hosted site, with HTTP Basic credentials when given.</summary>
	public class PostRequest : TestRequest
	{
		readonly string authorization;
		readonly string contentType;
		readonly byte[] body;

		public PostRequest(string page, string body, string credentials, string contentType = "application/xml; charset=UTF-8") : base(page, false, null)
		{
			this.body = Encoding.UTF8.GetBytes(body);
			this.authorization = credentials == null ? null : "Basic " + credentials;
			this.contentType = contentType;
		}

		public override string GetHttpVerbName() { return "POST"; }
		public override byte[] GetPreloadedEntityBody() { return body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override string GetKnownRequestHeader(int index)
		{
			if (index == HeaderContentType) return contentType;
			if (index == HeaderContentLength) return body.Length.ToString();
			if (index == HeaderAuthorization) return authorization;
			return base.GetKnownRequestHeader(index);
		}
	}
}
