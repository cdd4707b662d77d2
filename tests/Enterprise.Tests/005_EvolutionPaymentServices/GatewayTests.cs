/*
 * Drives each gateway service through the program's own setup: Gateways.Configured applies
 * settings and starts a fresh request, and Sale sets the customer, card and order number. The
 * service then posts either to its Wire, where the Wired subclasses override
 * ExecuteQueryStringRequest, or through FakeWeb, whose Answer callbacks record the body and return
 * a canned reply. Each test reads the posted body back with Form, the Payflow parser or XPath,
 * then checks the PaymentResponse the service parsed from the reply. When one service makes
 * several calls, Wire keeps every body in order, so later requests are read through Bodies[1] or
 * Bodies.Last(). The "web" collection stops xUnit from running these tests in parallel with each
 * other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices;
using Xunit;
using static Enterprise.Tests.PaymentServices.Gateways;
using PaymentService = Evolution.PaymentServices.PaymentService;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// Each gateway's request, built from one customer and card as the program sets them, with the
	/// field names and values the gateway reads, and its reply parsed from a body in the gateway's
	/// form. Nothing leaves the process: the services post to a Wire or to FakeWeb.
	/// </summary>
	[Collection("web")]
	public class GatewayTests
	{
		/// <summary>
		/// The card number that every Sale sends, asserted back in each gateway's card field.
		/// </summary>
		const string Visa = "4111111111111111";

		/// <summary>Ann Smith of Toronto pays 25.00 by Visa, expiring March 2027, for order 1042.</summary>
		static T Sale<T>(T service) where T : PaymentService
		{
			// The second address line, "Suite 4", is joined to the first with a space by
			// Authorize.Net, while Payflow sends it alone as BILLTOSTREET2.
			service.SetCustomerInformation("Ann", "Smith", "12 King St", "Suite 4", "Toronto", "ON", "CA", "M5V 1A1", "ann@example.com", "416-555-0100");
			// Comes back as Payflow's INVNUM and GlobalCollect's ORDERID.
			service.SetTrxIdentifierNumber("1042");
			// Each gateway reformats "03/27": Authorize.Net sends it as is, PayPal as "032027",
			// Payflow and GlobalCollect as "0327", and BeanStream splits it into "03" and "27".
			// The amount 25m becomes "25.00" for most gateways and 2500 minor units for
			// GlobalCollect.
			service.SetCreditCardPayment(25m, CardTypes.Visa, "Ann Smith", Visa, "03/27", "123");
			return service;
		}

		/// <summary>
		/// Parses a request or reply body; LoadXml throws XmlException when the text is not
		/// well-formed XML.
		/// </summary>
		static XmlDocument Xml(string text)
		{
			var doc = new XmlDocument();
			doc.LoadXml(text);
			return doc;
		}

		[Fact]
		public void AuthorizeNetSaleIsAnAuthCaptureAndItsDelimitedReplyIsRead()
		{
			// Settings come in key/value pairs, so loginId and transactionKey surface as x_login
			// and x_tran_key.
			var aim = Sale(Gateways.Configured(new WiredAuthorizeNet(), "loginId", "api-login", "transactionKey", "tx-key"));
			// The reply is comma-delimited: the approval code AUTH01 is read from the fifth field
			// and the transaction id from the seventh.
			aim.Wire.Reply = "1,1,1,This transaction has been approved.,AUTH01,Y,2149186775,,,25.00";

			PaymentResponse sale = aim.ExecutePayment();

			// Form splits the first posted body into its name=value fields.
			var sent = Form(aim.Wire.Body);
			Assert.Equal("https://secure.authorize.net/gateway/transact.dll", aim.Wire.Url);
			Assert.Equal("AUTH_CAPTURE", sent["x_type"]);
			Assert.Equal("api-login", sent["x_login"]);
			Assert.Equal("tx-key", sent["x_tran_key"]);
			Assert.Equal(Visa, sent["x_card_num"]);
			Assert.Equal("03/27", sent["x_exp_date"]);
			Assert.Equal("25.00", sent["x_amount"]);
			// The two address lines are sent joined with one space.
			Assert.Equal("12 King St Suite 4", sent["x_address"]);
			Assert.True(sale.IsSuccess);
			Assert.Equal("AUTH01", sale.ApprovalCode);
			Assert.Equal("2149186775", sale.TransactionId);
		}

		[Fact]
		public void AuthorizeNetStoredProfileChargeAndItsReplyStatus()
		{
			string sent = null;
			// The callback stores the posted body for the asserts that follow. The reply's
			// directResponse carries a comma-delimited result of the same shape as the AIM reply.
			FakeWeb.Answer("https://apitest.authorize.net/", (url, body) => { sent = body; return
				"<?xml version=\"1.0\" encoding=\"utf-8\"?><createCustomerProfileTransactionResponse xmlns=\"AnetApi/xml/v1/schema/AnetApiSchema.xsd\">"
				+ "<messages><resultCode>Ok</resultCode><message><code>I00001</code><text>Successful.</text></message></messages>"
				+ "<directResponse>1,1,1,This transaction has been approved.,AUTH02,Y,2149186776</directResponse></createCustomerProfileTransactionResponse>"; });
			var cim = new AuthorizeNetCIMHelper("api-login", "tx-key", true, false);

			XmlDocument reply = cim.ExecutePayment("10001", "20002", 25m, "1042", "123", false);

			// Strips a leading byte-order mark so the body parses as XML.
			var request = Xml(sent.TrimStart('\uFEFF'));
			// Request elements sit in the API's default namespace, so XPath can match them only
			// through the "d" prefix this manager maps.
			var ns = AuthorizeNetCIMHelper.GetNamespaceManager(request);
			// Amounts go out with four decimals here: 25m becomes "25.0000".
			Assert.Equal("25.0000", request.SelectSingleNode("//d:profileTransAuthCapture/d:amount", ns).InnerText);
			Assert.Equal("20002", request.SelectSingleNode("//d:profileTransAuthCapture/d:customerPaymentProfileId", ns).InnerText);
			IEnumerable<string> errors;
			Assert.True(AuthorizeNetCIMHelper.ResponseIsSuccess(reply, out errors));

			// Reloading the same document replaces its content with an Error result, so the second
			// check reuses the reply variable.
			reply.LoadXml("<createCustomerProfileTransactionResponse xmlns=\"AnetApi/xml/v1/schema/AnetApiSchema.xsd\"><messages><resultCode>Error</resultCode>"
				+ "<message><code>E00040</code><text>The record cannot be found.</text></message></messages></createCustomerProfileTransactionResponse>");
			Assert.False(AuthorizeNetCIMHelper.ResponseIsSuccess(reply, out errors));
			// Each error message is formatted as its text followed by "(code: ...)".
			Assert.Equal("The record cannot be found. (code: E00040)", errors.Single());
		}

		[Fact]
		public void PayPalSaleIsADirectPaymentAndItsReplyIsRead()
		{
			// The PaypalPro.Username setting is sent as USER.
			var payPal = Sale(Gateways.Configured(new WiredPayPal(), "PaypalPro.Username", "api-user"));
			// AMT is URL-encoded ("%2e" is a dot), so the reply has to be decoded to read it.
			payPal.Wire.Reply = "ACK=Success&CORRELATIONID=c0ffee&TRANSACTIONID=8AB12345&AMT=25%2e00&CURRENCYCODE=USD";

			PaymentResponse sale = payPal.ExecutePayment();

			var sent = Form(payPal.Wire.Body);
			// The URL is compared with surrounding whitespace trimmed.
			Assert.Equal("https://api-3t.sandbox.paypal.com/nvp", payPal.Wire.Url.Trim());
			Assert.Equal("DoDirectPayment", sent["METHOD"]);
			Assert.Equal("Sale", sent["PAYMENTACTION"]);
			Assert.Equal(Visa, sent["ACCT"]);
			// PayPal wants MMYYYY, so "03/27" becomes "032027".
			Assert.Equal("032027", sent["EXPDATE"]);
			Assert.Equal("25.00", sent["AMT"]);
			Assert.Equal("api-user", sent["USER"]);
			Assert.True(sale.IsSuccess);
			Assert.Equal("8AB12345", sale.TransactionId);
		}

		[Fact]
		public void PayPalReplyKeepsEncodedAmpersandsAndEqualsInsideValues()
		{
			// Runs with the default settings only.
			var payPal = Sale(Gateways.Configured(new WiredPayPal()));
			// The long message holds %3a, %3d, %26 and '+', which decode to ':', '=', '&' and a
			// space. Pairs must therefore be split at the literal '&' and '=' before decoding. The
			// trailing '&' leaves an empty last pair, which must not fail the parse.
			payPal.Wire.Reply = "ACK=Failure&L_ERRORCODE0=10004&L_LONGMESSAGE0=Invalid+amount%3a+AMT%3d0%26CURRENCYCODE+missing&CORRELATIONID=c1&";

			PaymentResponse sale = payPal.ExecutePayment();

			Assert.False(sale.IsSuccess);
			Assert.Equal("10004", sale.ReasonCode);
			// Decoding after splitting keeps the '=' and '&' inside one value.
			Assert.Equal("Invalid amount: AMT=0&CURRENCYCODE missing", sale.ReasonText);
			Assert.Equal("c1", sale.ResponseProperties["CORRELATIONID"]);

			// a bag read from an empty reply holds no pair at any position
			Assert.Equal(new KeyValuePair<string, string>(string.Empty, string.Empty), new PropertyBag(string.Empty)[0]);
		}

		[Fact]
		public void PayPalExpressCheckoutDetailsNamesItsMethod()
		{
			// Only the request body is checked; the reply just has to parse.
			var payPal = Gateways.Configured(new WiredPayPal());
			payPal.Wire.Reply = "ACK=Success&TOKEN=EC-1";

			payPal.GetExpressCheckoutDetails("EC-1");

			Assert.Equal("GetExpressCheckoutDetails", Form(payPal.Wire.Body)["METHOD"]);
		}

		[Fact]
		public void PayPalExpressCheckoutSendsTheShipToCountryByItsCode()
		{
			var payPal = Gateways.Configured(new WiredPayPal());
			payPal.Wire.Reply = "ACK=Failure";
			// The ship-to address names its country in full ("United States"), while the gateway
			// is expected to receive the code "US".
			var order = new Order { _Updating = true, ExchangeRate = 1, SubTotal = 25m, GrandTotal = 25m,
				ShipToAddress = StringEx.Address("1 Main St", "", "Springfield", "IL", "62701", "United States") };

			// Both calls still post and record their bodies even though the reply is a Failure.
			payPal.SetExpressCheckout(order, null, true, "https://shop.example.com/paid", "https://shop.example.com/cancelled");
			payPal.DoExpressCheckoutPayment(order, "EC-1", "PAYER1", true);

			// Bodies come in posting order, so the set call's country code precedes the do call's.
			Assert.Equal(new[] { "SetExpressCheckout US", "DoExpressCheckoutPayment US" },
				payPal.Wire.Bodies.Select(b => Form(b)["METHOD"] + " " + Form(b)["PAYMENTREQUEST_0_SHIPTOCOUNTRYCODE"]));
		}

		/// <summary>Payflow name-value pairs, each value with its length in brackets.</summary>
		static Dictionary<string, string> Payflow(string body)
		{
			// Each field is NAME[n]=value: n gives the value's length, so values may hold '&' or
			// '='.
			var fields = new Dictionary<string, string>();
			for (int i = 0; i < body.Length;)
			{
				// Finds the bracketed length after position i; a name without brackets makes
				// IndexOf return -1 and Substring throw.
				int open = body.IndexOf('[', i), close = body.IndexOf("]=", open);
				int length = int.Parse(body.Substring(open + 1, close - open - 1));
				// For "TRXTYPE[1]=S&TENDER[1]=C": open is 7 and close is 9, so the length is 1,
				// the name is "TRXTYPE" and the value is "S" at index 11.
				fields[body.Substring(i, open - i)] = body.Substring(close + 2, length);
				// Skips the value and its '&' separator: 11 + 1 + 1 = 13, the start of "TENDER". A
				// last pair with no '&' still ends the loop because i passes Length.
				i = close + 2 + length + 1;
			}
			return fields;
		}

		[Fact]
		public void PayflowSaleIsSentToThePilotHostAndItsReplyRead()
		{
			string url = null, sent = null;
			// Each Payflow call overwrites url and sent, so after the void they hold the void
			// request.
			FakeWeb.Answer("https://pilot-payflowpro.paypal.com/", (u, body) => { url = u; sent = body; return "RESULT=0&PNREF=V19A0A&RESPMSG=Approved&AUTHCODE=010101"; });
			// The password contains '=' and '&' to show that the length-prefixed form carries it
			// whole.
			var payflow = Sale(Gateways.Configured(new PayflowProService(), "PayflowPro.User", "shop", "PayflowPro.Vendor", "shop", "PayflowPro.Partner", "PayPal", "PayflowPro.Password", "p=w&d"));

			PaymentResponse sale = payflow.ExecutePayment();

			var fields = Payflow(sent);
			Assert.Equal("https://pilot-payflowpro.paypal.com/", url);
			Assert.Equal("S", fields["TRXTYPE"]);
			Assert.Equal("C", fields["TENDER"]);
			Assert.Equal("p=w&d", fields["PWD"]);
			Assert.Equal(Visa, fields["ACCT"]);
			// Payflow wants MMYY, so "03/27" becomes "0327".
			Assert.Equal("0327", fields["EXPDATE"]);
			Assert.Equal("25.00", fields["AMT"]);
			Assert.Equal("1042", fields["INVNUM"]);
			Assert.Equal("Suite 4", fields["BILLTOSTREET2"]);
			Assert.True(sale.IsSuccess);
			Assert.Equal("010101", sale.ApprovalCode);

			// Starts a fresh request, as Configured does, before the second transaction on the
			// same service.
			payflow.RefreshQueryProperties(string.Empty);
			Assert.True(payflow.ExecuteVoidTransaction(sale).IsSuccess);
			fields = Payflow(sent);
			Assert.Equal("V", fields["TRXTYPE"]);
			// The void names the sale by its PNREF, V19A0A.
			Assert.Equal("V19A0A", fields["ORIGID"]);
		}

		[Fact]
		public void LinkPointSaleIsAFormAndItsHtmlReplyIsRead()
		{
			string sent = null;
			// LinkPoint replies with an HTML form, and the service reads the values of its hidden
			// status and approval_code inputs.
			FakeWeb.Answer("https://www.linkpointcentral.com/", (url, body) => { sent = body; return
				"<html><body><FORM><INPUT type=\"hidden\" name=\"status\" value=\"APPROVED\"><INPUT type=\"hidden\" name=\"approval_code\" value=\"0097820000019564:YYYM:12345678:\">"
				+ "<INPUT type=\"hidden\" name=\"oid\" value=\"1042-A\"></FORM></body></html>"; });
			var linkPoint = Sale(Gateways.Configured(new LinkPointConnectService(), "storename", "1909000000"));

			PaymentResponse sale = linkPoint.ExecutePayment();

			var fields = Form(sent);
			Assert.Equal("1909000000", fields["storename"]);
			Assert.Equal("25.00", fields["chargetotal"]);
			// The card type goes out as the letter "V".
			Assert.Equal("V", fields["cctype"]);
			Assert.Equal(Visa, fields["cardnumber"]);
			Assert.True(sale.IsSuccess);
			Assert.Equal("0097820000019564:YYYM:12345678:", sale.ApprovalCode);
		}

		[Fact]
		public void BeanStreamSaleAndPreAuthorizationAndTheirReplies()
		{
			var beanStream = Sale(Gateways.Configured(new WiredBeanStream(), "merchant_id", "109040000"));
			beanStream.Wire.Reply = "trnApproved=1&trnId=10000001&messageId=1&messageText=Approved&authCode=TEST&trnOrderNumber=1042";

			PaymentResponse sale = beanStream.ExecutePayment();

			var sent = Form(beanStream.Wire.Body);
			Assert.Equal("109040000", sent["merchant_id"]);
			// A sale sends an empty trnType, while a pre-authorization sends "PA".
			Assert.Equal("", sent["trnType"]);
			Assert.Equal("25.00", sent["trnAmount"]);
			Assert.Equal("03", sent["trnExpMonth"]);
			Assert.Equal("27", sent["trnExpYear"]);
			Assert.True(sale.IsSuccess);
			Assert.Equal("TEST", sale.ApprovalCode);
			Assert.Equal("10000001", sale.TransactionId);

			beanStream.Wire.Reply = "trnApproved=0&trnId=10000002&messageId=7&messageText=DECLINE";
			// Sale runs again on the same service without a refresh, so the pre-authorization is
			// the second body the Wire records.
			PaymentResponse authorization = Sale(beanStream).ExecuteDeferredPayment();
			Assert.Equal("PA", Form(beanStream.Wire.Bodies[1])["trnType"]);
			Assert.False(authorization.IsSuccess);
			Assert.Equal("DECLINE", authorization.ReasonText);
		}

		/// <summary>GlobalCollect's reply: the request's PARAMS echoed, then the RESPONSE given.</summary>
		static string GlobalCollectReply(string request, string response)
		{
			// Echoes the request's PARAMS element, so the reply always matches what was sent. A
			// request that is not XML, or that has no PARAMS, makes this throw.
			return "<XML><REQUEST>" + Xml(request).SelectSingleNode("/XML/REQUEST/PARAMS").OuterXml + "<RESPONSE><RESULT>OK</RESULT>" + response + "</RESPONSE></REQUEST></XML>";
		}

		[Fact]
		public void GlobalCollectSaleInsertsTheOrderWithItsPayment()
		{
			// The service looks up its public address here, and the answer appears as
			// META/IPADDRESS.
			FakeWeb.Answer("http://www.whatismyip.com/", (url, body) => "203.0.113.5");
			var globalCollect = Sale(Gateways.Configured(new WiredGlobalCollect(), "GCWM.MerchantID", "9999", "GCWM.DefaultCurrencyCode", "CAD"));
			globalCollect.Wire.Answer = body => GlobalCollectReply(body, "<ROW><STATUSID>800</STATUSID><ORDERID>1042</ORDERID><PAYMENTREFERENCE>0</PAYMENTREFERENCE><EXTERNALREFERENCE>1042</EXTERNALREFERENCE></ROW>");

			PaymentResponse sale = globalCollect.ExecutePayment();

			var request = Xml(globalCollect.Wire.Body);
			Assert.Equal("INSERT_ORDERWITHPAYMENT", request.SelectSingleNode("/XML/REQUEST/ACTION").InnerText);
			Assert.Equal("9999", request.SelectSingleNode("/XML/REQUEST/META/MERCHANTID").InnerText);
			Assert.Equal("203.0.113.5", request.SelectSingleNode("/XML/REQUEST/META/IPADDRESS").InnerText);
			Assert.Equal("1042", request.SelectSingleNode("/XML/REQUEST/PARAMS/ORDER/ORDERID").InnerText);
			// GlobalCollect counts in minor units: 25m becomes "2500".
			Assert.Equal("2500", request.SelectSingleNode("/XML/REQUEST/PARAMS/ORDER/AMOUNT").InnerText);
			Assert.Equal("CAD", request.SelectSingleNode("/XML/REQUEST/PARAMS/ORDER/CURRENCYCODE").InnerText);
			// The card type is sent as payment product 1.
			Assert.Equal("1", request.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/PAYMENTPRODUCTID").InnerText);
			Assert.Equal(Visa, request.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/CREDITCARDNUMBER").InnerText);
			Assert.Equal("0327", request.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/EXPIRYDATE").InnerText);
			// A sale takes exactly one post; the product request made below becomes the second.
			Assert.Single(globalCollect.Wire.Bodies);
			Assert.True(sale.IsSuccess);
			// ApprovalCode is 1042, which the reply gives as both ORDERID and EXTERNALREFERENCE.
			Assert.Equal("1042", sale.ApprovalCode);

			// the product list is asked for in the configured currency
			globalCollect.GetPaymentProducts();
			var products = Xml(globalCollect.Wire.Bodies[1]);
			Assert.Equal("CAD", products.SelectSingleNode("/XML/REQUEST/PARAMS/GENERAL/CURRENCYCODE")?.InnerText);
			// The product request is expected to carry a currency but no country code.
			Assert.Null(products.SelectSingleNode("/XML/REQUEST/PARAMS/GENERAL/COUNTRYCODE"));
		}

		[Fact]
		public void GlobalCollectCreditRefundsTheOriginalAmountOfASettledOrder()
		{
			FakeWeb.Answer("http://www.whatismyip.com/", (url, body) => "203.0.113.5");
			var globalCollect = Sale(Gateways.Configured(new WiredGlobalCollect(), "GCWM.MerchantID", "9999"));
			globalCollect.Wire.Answer = body => GlobalCollectReply(body, "<ROW><STATUSID>800</STATUSID><ORDERID>1042</ORDERID></ROW>");
			PaymentResponse sale = globalCollect.ExecutePayment();

			globalCollect.RefreshQueryProperties(string.Empty);
			// Replies by action: GET_ORDERSTATUS reports status 1000, and any other request gets a
			// ROW with status 1800.
			globalCollect.Wire.Answer = body => Xml(body).SelectSingleNode("/XML/REQUEST/ACTION").InnerText == "GET_ORDERSTATUS"
				? GlobalCollectReply(body, "<STATUS><STATUSID>1000</STATUSID><MERCHANTREFERENCE>1042</MERCHANTREFERENCE></STATUS>")
				: GlobalCollectReply(body, "<ROW><STATUSID>1800</STATUSID></ROW>");
			PaymentResponse credit = globalCollect.ExecuteCredit(sale);

			// ReasonText is passed as the failure message, so a failed credit shows the gateway's
			// reason.
			Assert.True(credit.IsSuccess, credit.ReasonText);
			var refund = Xml(globalCollect.Wire.Bodies.Last());
			Assert.Equal("DO_REFUND", refund.SelectSingleNode("/XML/REQUEST/ACTION").InnerText);
			// The status reply carries no amount, so the refunded 2500 does not come from that
			// reply.
			Assert.Equal("2500", refund.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/AMOUNT").InnerText);
			Assert.Equal("1042", refund.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/MERCHANTREFERENCE").InnerText);
		}

		[Fact]
		public void GlobalCollectCaptureSetsThePaymentOfAPendingOrder()
		{
			FakeWeb.Answer("http://www.whatismyip.com/", (url, body) => "203.0.113.5");
			var globalCollect = Sale(Gateways.Configured(new WiredGlobalCollect(), "GCWM.MerchantID", "9999"));
			globalCollect.Wire.Answer = body => GlobalCollectReply(body, "<ROW><STATUSID>600</STATUSID><ORDERID>1042</ORDERID></ROW>");
			// Status 600 marks the order as pending, ready for a later capture.
			PaymentResponse authorization = globalCollect.ExecuteDeferredPayment();

			// the order's status reply holds its status in STATUS
			globalCollect.Wire.Answer = body => Xml(body).SelectSingleNode("/XML/REQUEST/ACTION").InnerText == "GET_ORDERSTATUS"
				? GlobalCollectReply(body, "<STATUS><STATUSID>600</STATUSID><ORDERID>1042</ORDERID><PAYMENTPRODUCTID>1</PAYMENTPRODUCTID></STATUS>")
				: GlobalCollectReply(body, "<ROW><STATUSID>800</STATUSID></ROW>");
			// The release first asks for the order's status and then posts SET_PAYMENT with the
			// order and payment product.
			PaymentResponse capture = globalCollect.ExecuteReleaseTransaction(authorization);

			Assert.True(capture.IsSuccess, capture.ReasonText);
			var set = Xml(globalCollect.Wire.Bodies.Last());
			Assert.Equal("SET_PAYMENT", set.SelectSingleNode("/XML/REQUEST/ACTION").InnerText);
			Assert.Equal("1042", set.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/ORDERID").InnerText);
			Assert.Equal("1", set.SelectSingleNode("/XML/REQUEST/PARAMS/PAYMENT/PAYMENTPRODUCTID").InnerText);
		}

		/// <summary>Google's notification history holding one state change of order G1 to state.</summary>
		static string GoogleHistory(string state)
		{
			// Builds a history with a single state-change notification for order G1. The state
			// given becomes its new-financial-order-state.
			return "<notification-history-response xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"h1\"><notifications>"
				+ "<order-state-change-notification serial-number=\"n1\"><google-order-number>G1</google-order-number><new-financial-order-state>" + state
				+ "</new-financial-order-state><timestamp>2011-05-01T10:00:00</timestamp></order-state-change-notification></notifications></notification-history-response>";
		}

		static GoogleCheckoutService GoogleOrder(string state, List<string> sent)
		{
			// History requests get that history, and any other request gets request-received with
			// serial r1. Every body is appended to sent in posting order.
			FakeWeb.Answer("https://sandbox.google.com/checkout/", (url, body) => { sent.Add(body); return body.Contains("notification-history-request")
				? GoogleHistory(state) : "<request-received xmlns=\"http://checkout.google.com/schema/2\" serial-number=\"r1\"/>"; });
			var google = Gateways.Configured(new GoogleCheckoutService(), "GoogleCheckout.MerchantID", "1234567890", "GoogleCheckout.DefaultCurrencyCode", "USD");
			// Only the amount matters to these calls: 10m is later sent as "10.00".
			google.SetCreditCardPayment(10m, CardTypes.Visa, "Ann Smith", "", "", "");
			return google;
		}

		[Fact]
		public void GoogleCaptureChargesTheAmountSet()
		{
			var sent = new List<string>();
			var google = GoogleOrder("CHARGEABLE", sent);

			// The earlier transaction is rebuilt from name=value text naming Google order G1.
			PaymentResponse capture = google.ExecuteReleaseTransaction(new GoogleCheckoutService.GoogleTransactionResponse("GoogleOrderNo=G1&IsSuccess=true"));

			Assert.True(capture.IsSuccess);
			// The capture's TransactionId is the serial-number of the request-received reply.
			Assert.Equal("r1", capture.TransactionId);
			var charge = Xml(sent.Last());
			Assert.Equal("charge-order", charge.DocumentElement.LocalName);
			Assert.Equal("G1", charge.DocumentElement.GetAttribute("google-order-number"));
			// The charge-order root holds the order number as an attribute and the amount as its
			// text.
			Assert.Equal("10.00", charge.DocumentElement.InnerText);
		}

		[Fact]
		public void GoogleCreditRefundsTheAmountSetOfAChargedOrderOnly()
		{
			var sent = new List<string>();
			PaymentResponse credit = GoogleOrder("CHARGED", sent).ExecuteCredit(new GoogleCheckoutService.GoogleTransactionResponse("GoogleOrderNo=G1&IsSuccess=true"));

			Assert.True(credit.IsSuccess);
			var refund = Xml(sent.Last());
			Assert.Equal("refund-order", refund.DocumentElement.LocalName);
			Assert.Equal("10.00", refund.DocumentElement.FirstChild.InnerText);

			// A second GoogleOrder registers a new FakeWeb answer for the same host that reports
			// CHARGEABLE. It keeps appending to the same sent list.
			PaymentResponse early = GoogleOrder("CHARGEABLE", sent).ExecuteCredit(new GoogleCheckoutService.GoogleTransactionResponse("GoogleOrderNo=G1&IsSuccess=true"));
			Assert.False(early.IsSuccess);
			// The state CHARGEABLE is quoted in the reason as "Chargeable".
			Assert.Equal("The Google order cannot be refunded while its financial state is \"Chargeable\".", early.ReasonText);
		}
	}
}
