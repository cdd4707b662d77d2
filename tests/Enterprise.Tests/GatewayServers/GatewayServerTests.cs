/*
 * Runs each payment plug-in's jobs against the gateway servers at the StandIn address, inside a
 * web site hosted once per test run, and checks the answers as text. Each test calls Run or a
 * Store method with the plug-in's settings. WithPlugIn writes the rows that PaymentServiceFactory
 * needs for a new division's Visa payment type, builds the plug-in inside a request to the site,
 * hands it to the job, and always deletes those rows afterwards. Jobs gather one string per
 * gateway call, in call order, so the tests can assert each step by its index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices;
using Evolution.PaymentServices.Web;
using Enterprise.Tests.PaymentServicesWeb;
using Enterprise.Tests.Web;
using Xunit;
using PaymentService = Evolution.PaymentServices.PaymentService;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.GatewayServers
{
	/// <summary>
	/// The payment plug-ins against their stand-ins (stubs/GatewayServers, which its start.sh starts;
	/// .ci/run runs it first). Each plug-in is made as the store makes it, by PaymentServiceFactory
	/// from its PaymentServices and PaymentTypeAccounts rows, and reads its settings rows from the
	/// database (the SQL Server stand-in): its credentials and the setting that points it at the
	/// stand-in. The jobs run in a web site hosted by Mono's ASP.NET whose settings point at the
	/// database stand-in.
	/// </summary>
	public class GatewayServerTests
	{
		/// <summary>
		/// The port comes from GATEWAY_STANDIN_PORT and falls back to 8790, so the settings rows
		/// and the direct posts from the tests reach the same server.
		/// </summary>
		static readonly string StandIn = "http://127.0.0.1:" + Env("GATEWAY_STANDIN_PORT", "8790");

		/// <summary>
		/// The tests rely on the first number passing the Luhn check and the second failing it. The
		/// two differ only in the last digit.
		/// </summary>
		const string ValidCard = "4111111111111111", LuhnFails = "4111111111111112";

		/// <summary>The settings rows of each plug-in: its credentials and the stand-in's address.</summary>
		static string[] Settings(string plugIn)
		{
			// Each array holds name and value pairs, name first. WithPlugIn stores every pair as
			// one PaymentServiceSettings row. An unlisted plug-in throws, which is why the Google
			// Checkout test passes its own settings.
			switch (plugIn)
			{
				case "AuthorizeNetAIMService": return new[] { "loginId", "shop-login", "transactionKey", "shop-key", "authorize.net.serverUrl", StandIn };
				case "PayPalProService": return new[] { "PaypalPro.Username", "shop_api1.example.com", "PaypalPro.Password", "pw", "PaypalPro.APISignature", "sig", "PaypalPro.ServerURL", StandIn };
				case "PayflowProService": return new[] { "PayflowPro.User", "shop", "PayflowPro.Vendor", "shop", "PayflowPro.Partner", "PayPal", "PayflowPro.Password", "pw",
					"PayflowPro.Host", "127.0.0.1", "PayflowPro.HttpsPort", new Uri(StandIn).Port.ToString() };
				case "MonerisDirectService":
				case "MonerisUSDirectService": return new[] { "monerisdirect.host", new Uri(StandIn).Authority, "monerisdirect.store_id", "store1", "monerisdirect.api_token", "yesguy" };
				case "SkipJackService": return new[] { "SerialNumber", "000111222333", "ServerURL", StandIn };
				case "eWayPaymentService": return new[] { "eWay.CustomerID", "87654321", "eWay.RefundPassword", "refund-pw", "eWay.ServerURL", StandIn };
				case "ProtxDirectService": return new[] { "Vendor", "shopvendor", "Currency", "GBP", "UseTestServer", "True", "ServerURL", StandIn };
				// Unlike the other URL settings, YesPay's post URL gets a path appended to the
				// server address.
				case "YesPayService": return new[] { "YesPay.MerchantID", "4455", "YesPay.MerchantPassword", "pw", "YesPay.CurrencyCode", "826", "YesPay.AlternatePostURL", StandIn + "/embossServlet/" };
				case "LinkPointConnectService": return new[] { "storename", "1909123456", "serverUrl", StandIn };
				case "GlobalCollectWebCollectService": return new[] { "GCWM.MerchantID", "5678", "GCWM.DefaultCurrencyCode", "EUR", "GCWM.DefaultLanguageCode", "en", "GCWM.ServerURL", StandIn };
				case "BeanStreamAIMService": return new[] { "merchant_id", "300200100", "username", "shop", "password", "pw", "server_url", StandIn };
				default: throw new ArgumentException(plugIn);
			}
		}

		/// <summary>A response as "approved|reason code|reason text|transaction id".</summary>
		static string Result(IPaymentResponse r)
		{
			// Example: a success with code "1", text " OK " and id "77" becomes
			// "approved|1|OK|77". A null response gives "null", and a null reason text becomes an
			// empty field.
			return r == null ? "null" : string.Join("|", r.IsSuccess ? "approved" : "refused", r.ReasonCode, (r.ReasonText ?? "").Trim(), r.TransactionId);
		}

		/// <summary>
		/// The plug-in the store would use for a Visa payment type of a new division: its rows written,
		/// made by PaymentServiceFactory in a request to the site, then the rows removed.
		/// </summary>
		static T WithPlugIn<T>(string plugIn, string[] settings, Func<PaymentService, Guid, Guid, T> use)
		{
			// Fresh ids on every call keep concurrent runs from sharing rows, and the finally
			// block deletes exactly these ids.
			Guid service = Guid.NewGuid(), paymentType = Guid.NewGuid(), division = Guid.NewGuid(), account = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("PaymentServices", service, con, Field("ServiceName", plugIn), Field("CompanyDivisionID", division),
					Field("ServiceObjectType", "Evolution.PaymentServices." + plugIn + ",Evolution.PaymentServices"));
				Database.SaveRecordToDB("PaymentTypes", paymentType, con, Field("Name", "Visa"), Field("MapType", (byte)PaymentMapTypes.Visa));
				Database.SaveRecordToDB("PaymentTypeAccounts", account, con, Field("CompanyDivisionID", division), Field("PaymentServiceID", service),
					Field("PaymentTypeID", paymentType), Field("WebsiteEnabled", true));
				// Steps by two through the name and value pairs, so an odd-length array throws at
				// settings[i + 1] before any setting row is written for the last name.
				for (int i = 0; i < settings.Length; i += 2)
					Database.SaveRecordToDB("PaymentServiceSettings", Guid.NewGuid(), con, Field("PaymentServiceID", service), Field("Name", settings[i]),
						Field("FriendlyName", settings[i]), Field("Value", settings[i + 1]), Field("UserEditable", true));
			}
			try
			{
				// The request context is set up before the factory is called, so the plug-in is
				// created inside a request to the site, as at checkout.
				new TestRequest("Checkout.aspx", true, null).Context();
				PaymentService s = PaymentServiceFactory.CreatePaymentService(paymentType, division);
				// A null result fails with the plug-in's name instead of a NullReferenceException
				// later inside the job.
				if (s == null) throw new InvalidOperationException("PaymentServiceFactory made no " + plugIn);
				// Returns the job's value. The finally block runs whether the job returns or
				// throws.
				return use(s, division, paymentType);
			}
			finally
			{
				using (IDbConnection con = ApplicationSettings.Connection)
				{
					// Rows that point at the service or the payment type are deleted before the
					// rows they point at.
					Database.ExecuteCmd("DELETE FROM PaymentServiceSettings WHERE PaymentServiceID = @ID", con, new DBParam("ID", service));
					Database.ExecuteCmd("DELETE FROM PaymentTypeAccounts WHERE ID = @ID", con, new DBParam("ID", account));
					Database.ExecuteCmd("DELETE FROM PaymentTypes WHERE ID = @ID", con, new DBParam("ID", paymentType));
					Database.ExecuteCmd("DELETE FROM PaymentServices WHERE ID = @ID", con, new DBParam("ID", service));
				}
			}
		}

		/// <summary>A new request for a card payment, as the store's checkout sets one up.</summary>
		static PaymentService Card(PaymentService s, string order, decimal amount, string card)
		{
			// Resets the plug-in, then sets the order number, the customer and the card, in that
			// order. The credit job later calls only SetCreditCardPayment, so the order and
			// customer from the sale stay set on the plug-in.
			s.RefreshQueryProperties(string.Empty);
			s.SetTrxIdentifierNumber(order);
			s.SetCustomerInformation("Ann", "Lee", "12 King St", "", "Toronto", "ON", "CA", "M5V 1A1", "ann@example.com", "416-555-0100");
			s.SetCreditCardPayment(amount, CardTypes.Visa, "Ann Lee", card, "12/30", "123");
			return s;
		}

		/// <summary>The store's web site, where the jobs run.</summary>
		public class Store : MarshalByRefObject
		{
			/// <summary>
			/// A null lifetime lease keeps this remoting object alive for as long as the test run
			/// holds its proxy across the application domain.
			/// </summary>
			public override object InitializeLifetimeService() { return null; }

			/// <summary>
			/// A job of a plug-in: each response as Result gives it, or the exception a call threw.
			/// </summary>
			public string[] Job(string plugIn, string job, string order, string card, string standIn, string[] settings)
			{
				// Results follow call order, so index 0 is always the first gateway call. An
				// unknown job name returns an empty array.
				return WithPlugIn(plugIn, settings, (s, division, paymentType) =>
				{
					var results = new List<string>();
					// Records the call's Result, or "threw" with the exception's type and message,
					// and returns null on a throw. A later step then gets null and its own failure
					// is recorded too, instead of ending the job.
					Func<Func<IPaymentResponse>, IPaymentResponse> run = call =>
					{
						try { IPaymentResponse r = call(); results.Add(Result(r)); return r; }
						catch (Exception e) { results.Add("threw " + e.GetType().Name + ": " + e.Message); return null; }
					};
					switch (job)
					{
						case "sale":
							run(() => Card(s, order, 25m, card).ExecutePayment());
							break;
						case "capture":
						{
							// The cast sits outside run, so a response of another IPaymentResponse
							// type throws out of Job rather than being recorded.
							var auth = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecuteDeferredPayment());
							run(() => s.ExecuteReleaseTransaction(auth));
							break;
						}
						case "credit":
						{
							var sale = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecutePayment());
							// the day's batch settles the sale
							using (WebClient web = new WebClient()) web.UploadString(standIn + "/batch/close", string.Empty);
							// 25 is sold and 10 is credited, leaving 15. The next credit of 20 is
							// more than that.
							run(() => { s.SetCreditCardPayment(10m, CardTypes.Visa, "Ann Lee", card, "12/30", "123"); return s.ExecuteCredit(sale); });
							run(() => { s.SetCreditCardPayment(20m, CardTypes.Visa, "Ann Lee", card, "12/30", "123"); return s.ExecuteCredit(sale); });
							break;
						}
						case "void":
						{
							var sale = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecutePayment());
							run(() => s.ExecuteVoidTransaction(sale));
							// The same sale is voided twice. The second answer records what the
							// gateway says about a sale that is already voided.
							run(() => s.ExecuteVoidTransaction(sale));
							break;
						}
					}
					return results.ToArray();
				});
			}

			/// <summary>
			/// A card stored at Authorize.Net (CIM) for a member, charged through its profile, then
			/// deleted; and a card failing the Luhn check, which is not stored, then the card again,
			/// which is.
			/// </summary>
			public string[] StoredCard(string order, string[] settings)
			{
				return WithPlugIn("AuthorizeNetAIMService", settings, (s, division, paymentType) =>
				{
					// A new member id scopes the profile rows, so the checks and the cleanup only
					// see this run's cards.
					Guid member = Guid.NewGuid();
					var card = new NewCreditCardProfile { FirstName = "Ann", LastOrCompanyName = "Lee", IsIndividual = true, EmailAddress = "ann@example.com",
						BillingAddress = StringEx.Address("12 King St", "", "Toronto", "ON", "M5V 1A1", "CA"), MapType = PaymentTypeMapType.Visa,
						CardNumber = ValidCard, ExpiryMonth = 12, ExpiryYear = 2030, CCV = "123" };
					var results = new List<string>();
					try
					{
						s.RegisterNewProfile(member, card);
						using (IDbConnection con = ApplicationSettings.Connection)
						using (DataTable rows = Database.DataTable("SELECT ID, Custom1, Custom2 FROM MemberPaymentProfiles WHERE MemberID = @ID", con, new DBParam("ID", member)))
						{
							// Both ids must be digit strings for the text to read "from the
							// gateway". Otherwise the raw values appear, so a failing assert shows
							// them. With no stored row, Rows[0] throws.
							results.Add(rows.Rows.Count + " stored, ids " + (Regex.IsMatch(rows.Rows[0]["Custom1"] + "/" + rows.Rows[0]["Custom2"], @"^\d+/\d+$") ? "from the gateway" : rows.Rows[0]["Custom1"] + "/" + rows.Rows[0]["Custom2"]));
							Guid profile = (Guid)rows.Rows[0]["ID"];
							var payment = new Payment { Identifier = order, ExchangeRate = 1, Amount = 25m };
							// Charges the stored profile with only the CCV given, not the card
							// number. ProcessPayment fills the Payment object, and CCLast4 is read
							// from it on the next line.
							results.Add(Result(s.ProcessPayment(payment, profile, "123", paymentType, false)));
							results.Add("last four " + payment.CCLast4);
							s.DeleteProfile(profile);
							results.Add(Database.IntValue("SELECT COUNT(*) FROM MemberPaymentProfiles WHERE MemberID = @ID", con, new DBParam("ID", member)) + " stored after the delete");
						}
						// The same profile object is reused with only its number changed. The
						// failing number goes first, so the valid one is stored after a refusal.
						foreach (string number in new[] { LuhnFails, ValidCard })
						{
							card.CardNumber = number;
							// Only the last line of the exception message is kept, so the test can
							// match the gateway's error text alone.
							try { s.RegisterNewProfile(member, card); results.Add("stored"); }
							catch (Exception e) { results.Add(e.Message.Split('\n').Last().Trim()); }
						}
					}
					finally
					{
						using (IDbConnection con = ApplicationSettings.Connection)
						{
							Database.ExecuteCmd("DELETE FROM MemberPaymentProfiles WHERE MemberID = @ID", con, new DBParam("ID", member));
							// RegisterNewProfile and DeleteProfile can leave History rows keyed by
							// the member, so those rows go too.
							Database.ExecuteCmd("DELETE FROM History WHERE ItemID = @ID", con, new DBParam("ID", member));
						}
					}
					return results.ToArray();
				});
			}

			/// <summary>
			/// An invoice of 25.00 paid at PayPal (a sale at the stand-in), and PayPal's payment return
			/// for it posted to the invoice processor: first naming a transaction PayPal has no record
			/// of, then PayPal's sale. Each result with its errors, and whether the invoice is paid.
			/// </summary>
			public string[] PayPalInvoiceReturn(string order, string[] settings)
			{
				return WithPlugIn("PayPalProService", settings, (s, division, paymentType) =>
				{
					// A real sale at the gateway gives a transaction id it knows, for the second
					// return.
					string sale = Card(s, order, 25m, ValidCard).ExecutePayment().TransactionId;
					Guid invoice = Guid.NewGuid(), member = Guid.NewGuid(), account = Guid.NewGuid(), company = Guid.NewGuid(), product = Guid.NewGuid();
					using (IDbConnection con = ApplicationSettings.Connection)
					{
						Database.SaveRecordToDB("Companies", company, con, Field("Name", "Web company"));
						Database.SaveRecordToDB("CompanyDivisionAccounts", account, con, Field("CompanyDivisionID", division), Field("Name", "Bank"));
						// The division row reuses the id that WithPlugIn gave the plug-in's
						// account, so the invoice's payment type resolves to this plug-in.
						Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("Name", "Web division"), Field("DefaultAccountID", account),
							Field("ARAccountID", account));
						Database.SaveRecordToDB("Members", member, con, Field("Name", "Lee, Ann"), Field("Individual", true), Field("MemberType", (byte)ContactTypes.Customer),
							Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", division));
						// Prefix "PP" and number 7 make the "PP7" that the return's invoice field
						// names.
						Database.SaveRecordToDB("Invoices", invoice, con, Field("CompanyDivisionID", division), Field("BillToMemberID", member), Field("UserID", Guid.Empty),
							Field("InvoiceNoPrefix", "PP"), Field("Invoice#", 7L), Field("SubTotal", 25m), Field("GrandTotal", 25m), Field("PaymentTypeID", paymentType),
							Field("ExchangeRate", 1), Field("Currency", "USD"));
						Database.SaveRecordToDB("Products", product, con, Field("CompanyID", company), Field("Name", "Lamp"), Field("Model", "L-" + order), Field("CanSellWithoutInventory", true));
						Database.SaveRecordToDB("ProductAccounting", Guid.NewGuid(), con, Field("ProductID", product), Field("CompanyDivisionID", division), Field("IncomeAccountID", Guid.NewGuid()));
						Database.SaveRecordToDB("InvoiceDetails", Guid.NewGuid(), con, Field("InvoiceID", invoice), Field("ProductID", product), Field("Units", 1.0), Field("Cost", 25m));
					}
					var results = new List<string>();
					try
					{
						// First an id the gateway has no record of, then the sale's id. Each pass
						// adds the processor's answer and then the invoice's PaymentCleared value.
						foreach (string txn in new[] { "9AB12345CD6789012", sale })
						{
							// The invoice field is the invoice id's 32 hex digits, an encoded "|"
							// (%7C) and "PP7", for example "0f3a…9c|PP7". The amount and currency
							// match the invoice's 25.00 USD.
							new PostRequest("PayPalReturn.aspx", "txn_id=" + txn + "&payment_status=Completed&mc_gross=25.00&mc_currency=USD&invoice=" + invoice.ToString("N") + "%7CPP7", null, "application/x-www-form-urlencoded").Context();
							// A new processor for each return keeps the first return's
							// ErrorMessages out of the second.
							var processor = new PayPalInvoicePaymentProcessor();
							// A new data context reads the invoice fresh, after any payment that
							// the first return recorded.
							using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
								results.Add(processor.ProcessPayment(ctx.InvoiceSet.First(i => i.ID == invoice), null) + " " + string.Join(" ", processor.ErrorMessages));
							using (IDbConnection con = ApplicationSettings.Connection)
								results.Add("paid " + Database.Value("SELECT PaymentCleared FROM Invoices WHERE ID = @ID", con, new DBParam("ID", invoice)));
						}
					}
					finally
					{
						using (IDbConnection con = ApplicationSettings.Connection)
						{
							// Removes the payments the processor recorded and their journal
							// entries before the invoice, product, member, division, account and
							// company rows they point at.
							Database.ExecuteCmd("DELETE FROM PaymentDetails WHERE ItemID = @ID", con, new DBParam("ID", invoice));
							Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID IN (SELECT ID FROM Payments WHERE CompanyDivisionID = @ID)", con, new DBParam("ID", division));
							Database.ExecuteCmd("DELETE FROM Payments WHERE CompanyDivisionID = @ID", con, new DBParam("ID", division));
							Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID = @ID", con, new DBParam("ID", invoice));
							Database.ExecuteCmd("DELETE FROM InvoiceDetails WHERE InvoiceID = @ID", con, new DBParam("ID", invoice));
							Database.ExecuteCmd("DELETE FROM Invoices WHERE ID = @ID", con, new DBParam("ID", invoice));
							Database.ExecuteCmd("DELETE FROM ProductAccounting WHERE ProductID = @ID", con, new DBParam("ID", product));
							Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", con, new DBParam("ID", product));
							Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", member));
							Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", member));
							Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
							Database.ExecuteCmd("DELETE FROM CompanyDivisionAccounts WHERE ID = @ID", con, new DBParam("ID", account));
							Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
						}
					}
					return results.ToArray();
				});
			}

			/// <summary>
			/// An order sent to Google Checkout (ExecuteCheckout), paid by the buyer on Google's page,
			/// charged (capture) and partly refunded (credit) by its Google order number; then the tax
			/// rules of the order's request, with a tax of its division and one of another division.
			/// </summary>
			public string[] GoogleCheckout(string standIn, string[] settings)
			{
				// Google Checkout is not in Settings, so the test's own settings array reaches
				// WithPlugIn directly.
				return WithPlugIn("GoogleCheckoutService", settings, (s, division, paymentType) =>
				{
					var google = (GoogleCheckoutService)s;
					Guid product = Guid.NewGuid(), order = Guid.NewGuid(), member = Guid.NewGuid(), otherDivision = Guid.NewGuid();
					var results = new List<string>();
					using (IDbConnection con = ApplicationSettings.Connection)
					{
						// Gives the plug-in's division an Illinois, US address for the tax rules
						// built at the end.
						Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", Guid.NewGuid()), Field("Name", "Web division"),
							Field("Address", StringEx.Address("1 Main St", "", "Springfield", "IL", "62701", "US")));
						Database.SaveRecordToDB("Products", product, con, Field("CompanyID", Guid.Empty), Field("Name", "Lamp"), Field("Model", "L-" + order.ToString("N")),
							Field("Active", true), Field("ListPrice", 10m), Field("CanSellWithoutInventory", true));
						// The grand total of 20 is the detail's 2 units at 10 each.
						Database.SaveRecordToDB("MemberOrders", order, con, Field("CompanyDivisionID", division), Field("MemberID", member), Field("PaymentTypeID", paymentType),
							Field("ExchangeRate", 1), Field("Currency", "USD"), Field("GrandTotal", 20m));
						Database.SaveRecordToDB("MemberOrderDetails", Guid.NewGuid(), con, Field("MemberOrderID", order), Field("ProductID", product), Field("Units", 2.0), Field("Cost", 10m));
					}
					try
					{
						// The notification window opens a minute back and closes a minute ahead,
						// so a clock skew of less than a minute still finds the order.
						DateTime start = DateTime.UtcNow.AddMinutes(-1);
						string redirect;
						using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
						{
							var checkout = google.ExecuteCheckout(ctx.OrderSet.First(o => o.ID == order), false);
							// Only the start of the redirect is checked against the StandIn
							// address. Any other URL is reported in full.
							results.Add(checkout.Success + " " + (checkout.RedirectUrl.StartsWith(standIn) ? "to the buyer's page" : checkout.RedirectUrl));
							redirect = checkout.RedirectUrl;
						}
						// the buyer pays on Google's page
						using (WebClient buyer = new WebClient())
						{
							buyer.DownloadString(redirect);
							// The content type is set after the GET so that the form post carries
							// it.
							buyer.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
							buyer.UploadString(redirect, "card-number=" + ValidCard + "&expiration=12%2F30&buyer-name=Ann+Lee&buyer-email=ann%40example.com");
						}
						// Google's order for this one, from the notification history
						var history = google.GetOrderNotificationHistory(start, DateTime.UtcNow.AddMinutes(1));
						var ns = new XmlNamespaceManager(history.NameTable);
						ns.AddNamespace("gc", GoogleCheckoutService.CheckoutSchemaNamespace);
						// Picks the new-order notification whose private order ID is this order's
						// id in "N" form, and takes its Google order number. If there is no match,
						// InnerText throws.
						string number = history.SelectSingleNode("//gc:new-order-notification[gc:shopping-cart/gc:merchant-private-data/gc:orderID='" + order.ToString("N") + "']/gc:google-order-number", ns).InnerText;
						// The response is built only from the order number, in the
						// "GoogleOrderNo=" form, so capture and credits name the order the way the
						// gateway does.
						var placed = new GoogleCheckoutService.GoogleTransactionResponse("GoogleOrderNo=" + number);
						// The financial state is read before and after the capture, and the test
						// expects CHARGEABLE and then CHARGED.
						results.Add(google.GetCurrentOrderFinancialState(number));
						results.Add(Result(google.ExecuteReleaseTransaction(placed)));
						results.Add(google.GetCurrentOrderFinancialState(number));
						// Resets the plug-in before the refunds. Without the reset, each later
						// call would set only the amount.
						google.RefreshQueryProperties(string.Empty);
						google.SetCreditCardPayment(5m, CardTypes.Visa, "Ann Lee", ValidCard, "12/30", "123");
						results.Add(Result(google.ExecuteCredit(placed)));
						// 5 of the 20 are refunded, leaving 15. This request for 20 is more than
						// that.
						google.SetCreditCardPayment(20m, CardTypes.Visa, "Ann Lee", ValidCard, "12/30", "123");
						results.Add(Result(google.ExecuteCredit(placed)));
						using (IDbConnection con = ApplicationSettings.Connection)
						{
							// One tax belongs to the order's division and one to another division.
							// Only the first should become a rule, at rate 0.08 for all of the US.
							Database.SaveRecordToDB("CompanyDivisionTaxes", Guid.NewGuid(), con, Field("CompanyDivisionID", division), Field("Name", "Sales tax"),
								Field("Amount", 0.08f), Field("Country", "US"), Field("CountrySpecific", true));
							Database.SaveRecordToDB("CompanyDivisionTaxes", Guid.NewGuid(), con, Field("CompanyDivisionID", otherDivision), Field("Name", "Other sales tax"),
								Field("Amount", 0.5f), Field("Country", "US"), Field("CountrySpecific", true));
						}
						using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
						{
							// Builds the request again after the taxes are written, in a new
							// context, so it reads them.
							XmlDocument request = new GoogleCheckoutOrderRequestBuilder().BuildRequest(ctx.OrderSet.First(o => o.ID == order), 0m, "USD", "https://shop.example.com/GoogleCheckout.ashx", false);
							var gc = new XmlNamespaceManager(request.NameTable);
							gc.AddNamespace("gc", GoogleCheckoutService.CheckoutSchemaNamespace);
							// Each default tax rule becomes its rate and its area's country-area
							// attribute. The rules are joined with ", ", so two rules would show
							// as two items.
							results.Add(string.Join(", ", request.SelectNodes("//gc:default-tax-rule", gc).Cast<XmlElement>()
								.Select(r => r["rate"].InnerText + " " + ((XmlElement)r.SelectSingleNode("gc:tax-areas/gc:us-country-area", gc)).GetAttribute("country-area"))));
						}
					}
					finally
					{
						using (IDbConnection con = ApplicationSettings.Connection)
						{
							// Deletes the other division's tax as well, which is the one row here
							// that the order's division does not own.
							Database.ExecuteCmd("DELETE FROM CompanyDivisionTaxes WHERE CompanyDivisionID = @ID OR CompanyDivisionID = @Other", con, new DBParam("ID", division), new DBParam("Other", otherDivision));
							Database.ExecuteCmd("DELETE FROM MemberOrderDetails WHERE MemberOrderID = @ID", con, new DBParam("ID", order));
							Database.ExecuteCmd("DELETE FROM MemberOrders WHERE ID = @ID", con, new DBParam("ID", order));
							Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", con, new DBParam("ID", product));
							Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
						}
					}
					return results.ToArray();
				});
			}
		}

		/// <summary>
		/// The site is hosted on first use and shared by every test in this class, with settings
		/// that point at the database.
		/// </summary>
		static readonly Lazy<Store> Site = new Lazy<Store>(() => WebSite.Host<Store>(WebSite.StandInSettings()));

		/// <summary>
		/// Shared by concurrent tests, so it is only changed through Interlocked.
		/// </summary>
		static int _orders;

		/// <summary>The job's results; every run has a new order number (digits only, as GlobalCollect takes).</summary>
		static string[] Run(string plugIn, string job, string card = ValidCard)
		{
			// The first part is milliseconds kept to eight digits, and a two-digit counter
			// follows. For example, ms 123456789012 and count 7 give "56789012" plus "07" =
			// "5678901207". Leading zeros of the first part are dropped, so the length can vary.
			string order = (DateTime.UtcNow.Ticks / 10000 % 100000000).ToString() + (System.Threading.Interlocked.Increment(ref _orders) % 100).ToString("00");
			return Site.Value.Job(plugIn, job, order, card, StandIn, Settings(plugIn));
		}

		/// <summary>
		/// Needs both an approval and a non-empty transaction id, which is the fourth field of
		/// Result.
		/// </summary>
		static void Approved(string result)
		{
			Assert.StartsWith("approved|", result);
			Assert.NotEqual("", result.Split('|')[3]);
		}

		// the other plug-ins' sales are approved first in their void and credit cases
		[Theory]
		[InlineData("LinkPointConnectService")]
		[InlineData("BeanStreamAIMService")]
		public void SaleIsApproved(string plugIn)
		{
			string[] got = Run(plugIn, "sale");
			Approved(got[0]);
		}

		[Theory]
		[InlineData("AuthorizeNetAIMService")]
		[InlineData("PayPalProService")]
		[InlineData("PayflowProService")]
		[InlineData("MonerisDirectService")]
		[InlineData("MonerisUSDirectService")]
		[InlineData("SkipJackService")]
		[InlineData("eWayPaymentService")]
		[InlineData("ProtxDirectService")]
		[InlineData("YesPayService")]
		[InlineData("LinkPointConnectService")]
		[InlineData("GlobalCollectWebCollectService")]
		[InlineData("BeanStreamAIMService")]
		public void CardFailingTheLuhnCheckIsDeclined(string plugIn)
		{
			// Only the first answer is checked. A refusal of the sale is all that is needed.
			string[] got = Run(plugIn, "sale", LuhnFails);
			Assert.StartsWith("refused|", got[0]);
		}

		[Theory]
		[InlineData("AuthorizeNetAIMService")]
		[InlineData("PayPalProService")]
		[InlineData("PayflowProService")]
		[InlineData("MonerisDirectService")]
		[InlineData("MonerisUSDirectService")]
		[InlineData("ProtxDirectService")]
		[InlineData("YesPayService")]
		[InlineData("GlobalCollectWebCollectService")]
		[InlineData("BeanStreamAIMService")]
		public void AuthorizationIsCapturedWithTheIdItReturned(string plugIn)
		{
			// Index 0 is the authorisation and index 1 the capture that names the authorisation's
			// response.
			string[] got = Run(plugIn, "capture");
			Approved(got[0]);
			Approved(got[1]);
		}

		[Theory]
		[InlineData("AuthorizeNetAIMService")]
		[InlineData("PayPalProService")]
		[InlineData("PayflowProService")]
		[InlineData("MonerisDirectService")]
		[InlineData("eWayPaymentService")]
		[InlineData("ProtxDirectService")]
		[InlineData("YesPayService")]
		[InlineData("GlobalCollectWebCollectService")]
		public void SaleIsCredited(string plugIn)
		{
			string[] got = Run(plugIn, "credit");
			Approved(got[0]);
			// The first credit is checked only for approval. A credit need not return a
			// transaction id.
			Assert.StartsWith("approved|", got[1]);
			// 10 of the 25 are credited, so 20 more is more than is left
			Assert.StartsWith("refused|", got[2]);
		}

		[Theory]
		[InlineData("AuthorizeNetAIMService")]
		[InlineData("PayPalProService")]
		[InlineData("PayflowProService")]
		[InlineData("MonerisDirectService")]
		[InlineData("SkipJackService")]
		[InlineData("eWayPaymentService")]
		[InlineData("ProtxDirectService")]
		[InlineData("YesPayService")]
		[InlineData("GlobalCollectWebCollectService")]
		public void SaleIsVoided(string plugIn)
		{
			string[] got = Run(plugIn, "void");
			Approved(got[0]);
			// The first void must be approved and the repeat of it refused.
			Assert.StartsWith("approved|", got[1]);
			Assert.StartsWith("refused|", got[2]);
		}
		[Fact]
		public void StoredCardIsChargedThroughItsProfileAtTheGateway()
		{
			// Keeps up to ten digits of milliseconds. There is no counter because this test runs
			// once.
			string order = (DateTime.UtcNow.Ticks / 10000 % 10000000000).ToString();
			string[] got = Site.Value.StoredCard(order, Settings("AuthorizeNetAIMService"));
			Assert.Equal("1 stored, ids from the gateway", got[0]);
			Approved(got[1]);
			// The card ends in 1111. The delete leaves no rows, the failing number is refused with
			// the gateway's E00013 text, and the valid number is stored again.
			Assert.Equal(new[] { "last four 1111", "0 stored after the delete", "Card Number is invalid. (code: E00013)", "stored" }, got.Skip(2));
		}

		[Fact]
		public void PayPalInvoiceReturnIsPaidOnlyWhenPayPalVerifiesIt()
		{
			string order = (DateTime.UtcNow.Ticks / 10000 % 10000000000).ToString();
			string[] got = Site.Value.PayPalInvoiceReturn(order, Settings("PayPalProService"));
			// The unknown transaction is refused and leaves PaymentCleared empty. The sale's
			// transaction is accepted with no errors and marks the invoice paid.
			Assert.Equal(new[] { "False The PayPal payment transaction was cancelled or not correctly verified.", "paid ", "True ", "paid True" }, got);
		}

		[Fact]
		public void GoogleCheckoutOrderIsChargedAndRefunded()
		{
			// Passes the name and value pairs here because Settings has no Google Checkout entry.
			string[] got = Site.Value.GoogleCheckout(StandIn, new[] { "GoogleCheckout.MerchantID", "123456789012345", "GoogleCheckout.MerchantKey", "key",
				"GoogleCheckout.DefaultCurrencyCode", "USD", "GoogleCheckout.MerchantCalculationUrl", "https://shop.example.com/GoogleCheckout.ashx", "GoogleCheckout.ServerURL", StandIn });
			// The checkout succeeds and redirects to the buyer's page. Before the capture, the
			// order is CHARGEABLE.
			Assert.Equal(new[] { "True to the buyer's page", "CHARGEABLE" }, got.Take(2));
			Approved(got[2]);
			Assert.Equal("CHARGED", got[3]);
			Approved(got[4]);
			// 5 of the 20 are refunded, so 20 more is more than is left
			Assert.StartsWith("refused|", got[5]);
			// only the order's division's tax, for all of the US
			Assert.Equal("0.0800 ALL", got[6]);
		}
	}
}
