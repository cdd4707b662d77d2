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
using Enterprise.Tests.Web;
using Xunit;
using PaymentService = Evolution.PaymentServices.PaymentService;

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
		static string Env(string name, string value)
		{
			string set = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(set) ? value : set;
		}

		static readonly string StandIn = "http://127.0.0.1:" + Env("GATEWAY_STANDIN_PORT", "8790");

		const string ValidCard = "4111111111111111", LuhnFails = "4111111111111112";

		/// <summary>The settings rows of each plug-in: its credentials and the stand-in's address.</summary>
		static string[] Settings(string plugIn)
		{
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
				case "YesPayService": return new[] { "YesPay.MerchantID", "4455", "YesPay.MerchantPassword", "pw", "YesPay.CurrencyCode", "826", "YesPay.AlternatePostURL", StandIn + "/embossServlet/" };
				case "LinkPointConnectService": return new[] { "storename", "1909123456", "serverUrl", StandIn };
				case "GlobalCollectWebCollectService": return new[] { "GCWM.MerchantID", "5678", "GCWM.DefaultCurrencyCode", "EUR", "GCWM.DefaultLanguageCode", "en", "GCWM.ServerURL", StandIn };
				case "BeanStreamAIMService": return new[] { "merchant_id", "300200100", "username", "shop", "password", "pw", "server_url", StandIn };
				default: throw new ArgumentException(plugIn);
			}
		}

		static KeyValuePair<string, object> Field(string Name, object Value)
		{
			return new KeyValuePair<string, object>(Name, Value);
		}

		/// <summary>A response as "approved|reason code|reason text|transaction id".</summary>
		static string Result(IPaymentResponse r)
		{
			return r == null ? "null" : string.Join("|", r.IsSuccess ? "approved" : "refused", r.ReasonCode, (r.ReasonText ?? "").Trim(), r.TransactionId);
		}

		/// <summary>
		/// The plug-in the store would use for a Visa payment type of a new division: its rows written,
		/// made by PaymentServiceFactory in a request to the site, then the rows removed.
		/// </summary>
		static T WithPlugIn<T>(string plugIn, string[] settings, Func<PaymentService, T> use)
		{
			Guid service = Guid.NewGuid(), paymentType = Guid.NewGuid(), division = Guid.NewGuid(), account = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("PaymentServices", service, con, Field("ServiceName", plugIn), Field("CompanyDivisionID", division),
					Field("ServiceObjectType", "Evolution.PaymentServices." + plugIn + ",Evolution.PaymentServices"));
				Database.SaveRecordToDB("PaymentTypes", paymentType, con, Field("Name", "Visa"), Field("MapType", (byte)PaymentMapTypes.Visa));
				Database.SaveRecordToDB("PaymentTypeAccounts", account, con, Field("CompanyDivisionID", division), Field("PaymentServiceID", service),
					Field("PaymentTypeID", paymentType), Field("WebsiteEnabled", true));
				for (int i = 0; i < settings.Length; i += 2)
					Database.SaveRecordToDB("PaymentServiceSettings", Guid.NewGuid(), con, Field("PaymentServiceID", service), Field("Name", settings[i]),
						Field("FriendlyName", settings[i]), Field("Value", settings[i + 1]), Field("UserEditable", true));
			}
			try
			{
				new TestRequest("Checkout.aspx", true, null).Context();
				PaymentService s = PaymentServiceFactory.CreatePaymentService(paymentType, division);
				if (s == null) throw new InvalidOperationException("PaymentServiceFactory made no " + plugIn);
				return use(s);
			}
			finally
			{
				using (IDbConnection con = ApplicationSettings.Connection)
				{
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
			s.RefreshQueryProperties(string.Empty);
			s.SetTrxIdentifierNumber(order);
			s.SetCustomerInformation("Ann", "Lee", "12 King St", "", "Toronto", "ON", "CA", "M5V 1A1", "ann@example.com", "416-555-0100");
			s.SetCreditCardPayment(amount, CardTypes.Visa, "Ann Lee", card, "12/30", "123");
			return s;
		}

		/// <summary>The store's web site, where the jobs run.</summary>
		public class Store : MarshalByRefObject
		{
			public override object InitializeLifetimeService() { return null; }

			/// <summary>
			/// A job of a plug-in: each response as Result gives it, or the exception a call threw.
			/// </summary>
			public string[] Job(string plugIn, string job, string order, string card, string standIn, string[] settings)
			{
				return WithPlugIn(plugIn, settings, s =>
				{
					var results = new List<string>();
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
							var auth = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecuteDeferredPayment());
							run(() => s.ExecuteReleaseTransaction(auth));
							break;
						}
						case "credit":
						{
							var sale = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecutePayment());
							// the day's batch settles the sale
							using (WebClient web = new WebClient()) web.UploadString(standIn + "/batch/close", string.Empty);
							run(() => { s.SetCreditCardPayment(10m, CardTypes.Visa, "Ann Lee", card, "12/30", "123"); return s.ExecuteCredit(sale); });
							run(() => { s.SetCreditCardPayment(20m, CardTypes.Visa, "Ann Lee", card, "12/30", "123"); return s.ExecuteCredit(sale); });
							break;
						}
						case "void":
						{
							var sale = (PaymentResponse)run(() => Card(s, order, 25m, card).ExecutePayment());
							run(() => s.ExecuteVoidTransaction(sale));
							run(() => s.ExecuteVoidTransaction(sale));
							break;
						}
					}
					return results.ToArray();
				});
			}
		}

		static readonly Lazy<Store> Site = new Lazy<Store>(() => WebSite.Host<Store>(WebSite.StandInSettings()));

		static int _orders;

		/// <summary>The job's results; every run has a new order number (digits only, as GlobalCollect takes).</summary>
		static string[] Run(string plugIn, string job, string card = ValidCard)
		{
			string order = (DateTime.UtcNow.Ticks / 10000 % 100000000).ToString() + (System.Threading.Interlocked.Increment(ref _orders) % 100).ToString("00");
			return Site.Value.Job(plugIn, job, order, card, StandIn, Settings(plugIn));
		}

		static void Approved(string result)
		{
			Assert.StartsWith("approved|", result);
			Assert.NotEqual("", result.Split('|')[3]);
		}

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
			Assert.StartsWith("approved|", got[1]);
			Assert.StartsWith("refused|", got[2]);
		}
	}
}
