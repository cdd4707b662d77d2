/*
 * Charges the one stored card through each gateway and checks, from what was posted, how that
 * gateway writes the March 2027 expiry and the 25.00 amount, and that its canned approval reads
 * back as success. Services with a Wire record the body directly; SkipJack and Moneris post
 * through WebRequest, so their bodies are caught by FakeWeb answers on the prefix their URLs start
 * with.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Evolution.API;
using Evolution.PaymentServices;
using PaymentService = Evolution.PaymentServices.PaymentService;
using Xunit;
using static Enterprise.Tests.PaymentServices.Gateways;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// Charging a stored card (ProcessPayment): the card is read from MemberPaymentProfiles, set on
	/// the service and sent. The card here expires in March 2027, stored as month 3 and year 2027.
	/// </summary>
	[Collection("web")]
	public class StoredCardChargeTests
	{
		/// <summary>
		/// One profile shared by every test; each Charge still builds a new payment whose container
		/// finds it by ID.
		/// </summary>
		static readonly ContactPaymentProfile Card = StoredCards.Profile("4111111111111111", 3, 2027);

		static IPaymentResponse Charge(PaymentService service)
		{
			return service.ProcessPayment(StoredCards.NewPayment(25m, Card), Card.ID, "123", Guid.Empty, false);
		}

		[Fact]
		public void ProtxSendsTheExpiryAsMonthAndYearOfTwoDigits()
		{
			var protx = Gateways.Configured(new WiredProtx(), ProtxDirectService.ConfigKey_Vendor, "shop");
			// One name=value pair per line; TxAuthNo and VPSTxId come back as ApprovalCode and
			// TransactionId.
			protx.Wire.Reply = "Status=OK\r\nStatusDetail=0000 : The Authorisation was Successful.\r\nVPSTxId={A1}\r\nSecurityKey=K1\r\nTxAuthNo=77";

			var response = Charge(protx);

			var sent = Form(protx.Wire.Body);
			Assert.Equal("PAYMENT", sent["TxType"]);
			// Month 3 padded to 03, then the last two digits of 2027: 0327.
			Assert.Equal("0327", sent["ExpiryDate"]);
			Assert.Equal("4111111111111111", sent["CardNumber"]);
			Assert.Equal("25.00", sent["Amount"]);
			Assert.True(response.IsSuccess);
			Assert.Equal("77", response.ApprovalCode);
			Assert.Equal("{A1}", response.TransactionId);
		}

		[Fact]
		public void SkipJackSendsMonthAndYearApart()
		{
			string sent = null;
			// A header row of field names and one row of values; szIsApproved 1 makes it a success
			// and AUTHCODE the approval code.
			FakeWeb.Answer("https://www.skipjackic.com/", (url, body) => { sent = body; return "\"szIsApproved\",\"szReturnCode\",\"AUTHCODE\",\"szTransactionFileName\",\"szOrderNumber\"\r\n\"1\",\"1\",\"A1\",\"F1\",\"ORD\""; });
			var skipJack = Gateways.Configured(new SkipJackService(), "SerialNumber", "000111222333");

			var response = Charge(skipJack);

			Assert.Equal("03", Form(sent)["Month"]);
			// Unlike Protx, the year keeps all four digits.
			Assert.Equal("2027", Form(sent)["Year"]);
			Assert.True(response.IsSuccess);
			Assert.Equal("A1", response.ApprovalCode);
		}

		[Fact]
		public void YesPaySendsTheExpiryAsMonthAndYearOfTwoDigits()
		{
			var yesPay = Gateways.Configured(new WiredYesPay(), YesPayService.ConfigKey_MerchantID, "M1", YesPayService.ConfigKey_MerchantPassword, "secret");
			// result=0 is the approval; amount is in cents, 2500 for 25.00.
			yesPay.Wire.Reply = "result=0&message=OK&authCode=A1&AUTHID=X&PGTR=P&MTR=M&amount=2500";

			var response = Charge(yesPay);

			Assert.Equal("0327", Form(yesPay.Wire.Body)["expiryDate"]);
			Assert.True(response.IsSuccess);
		}

		[Fact]
		public void EWaySendsTheExpiryYearAsItsLastTwoDigits()
		{
			var eWay = Gateways.Configured(new WiredEWay(), "eWay.CustomerID", "87654321");
			eWay.Wire.Reply = "<ewayResponse><ewayTrxnStatus>True</ewayTrxnStatus><ewayTrxnError>00,Transaction Approved</ewayTrxnError><ewayTrxnNumber>10001</ewayTrxnNumber><ewayAuthCode>123456</ewayAuthCode><ewayReturnAmount>2500</ewayReturnAmount></ewayResponse>";

			var response = Charge(eWay);

			var sent = new XmlDocument();
			sent.LoadXml(eWay.Wire.Body);
			Assert.Equal("03", sent.SelectSingleNode("/ewaygateway/ewayCardExpiryMonth").InnerText);
			Assert.Equal("27", sent.SelectSingleNode("/ewaygateway/ewayCardExpiryYear").InnerText);
			// The amount goes in cents: 25.00 becomes 2500.
			Assert.Equal("2500", sent.SelectSingleNode("/ewaygateway/ewayTotalAmount").InnerText);
			Assert.True(response.IsSuccess);
			Assert.Equal("123456", response.ApprovalCode);
		}

		[Fact]
		public void MonerisUSSendsTheExpiryAsYearThenMonth()
		{
			string sent = null;
			FakeWeb.Answer("https://moneris-us.test/", (url, body) => { sent = body; return Receipt("027"); });
			// The host setting becomes the URL the service posts to, which is why the FakeWeb
			// prefix above names the same host.
			var moneris = Gateways.Configured(new MonerisUSDirectService(),
				"monerisdirect.host", "moneris-us.test", "monerisdirect.store_id", "store5", "monerisdirect.api_token", "yesguy");

			var response = Charge(moneris);

			var request = new XmlDocument();
			request.LoadXml(sent);
			// Year first: 27, then 03.
			Assert.Equal("2703", request.SelectSingleNode("/request/us_purchase/expdate").InnerText);
			Assert.True(response.IsSuccess);
			// The approval code is the receipt's ReferenceNum, not its AuthCode A1.
			Assert.Equal("660021", response.ApprovalCode);
		}

		[Fact]
		public void MonerisCanadaSendsTheExpiryAsYearThenMonth()
		{
			string sent = null;
			FakeWeb.Answer("https://moneris-ca.test/", (url, body) => { sent = body; return Receipt("027"); });
			var moneris = Gateways.Configured(new MonerisDirectService(),
				"monerisdirect.host", "moneris-ca.test", "monerisdirect.store_id", "store5", "monerisdirect.api_token", "yesguy");

			var response = Charge(moneris);

			var request = new XmlDocument();
			request.LoadXml(sent);
			// Same expdate as the US service, but under purchase rather than us_purchase.
			Assert.Equal("2703", request.SelectSingleNode("/request/purchase/expdate").InnerText);
			Assert.Equal("25.00", request.SelectSingleNode("/request/purchase/amount").InnerText);
			Assert.True(response.IsSuccess);
		}

		/// <summary>An approval (response code below 50) in the receipt form the Moneris API reads.</summary>
		internal static string Receipt(string responseCode)
		{
			// Only ResponseCode varies; the other fields are fixed, so a test reads ReferenceNum
			// 660021 back as its approval code.
			return "<?xml version=\"1.0\"?><response><receipt><ReceiptId>R1</ReceiptId><ReferenceNum>660021</ReferenceNum><ResponseCode>" + responseCode
				+ "</ResponseCode><AuthCode>A1</AuthCode><Message>APPROVED</Message><TransAmount>25.00</TransAmount><TransID>T1</TransID><Complete>true</Complete></receipt></response>";
		}
	}
}
