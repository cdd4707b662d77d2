/*
 * Drives FakePaymentService through its payment, deferral, capture, void, credit and
 * unlinked-credit calls, and checks the reason codes and response properties each one returns.
 * Most tests start from WithCard, which loads a fresh service and fills in the customer,
 * transaction number and card. A response from one call is then passed back into the follow-up
 * call on the same service.
 */
using System;
using Evolution.API.Design;
using Evolution.PaymentServices;
using Xunit;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// The offline Fake service with its default settings: it checks the request as a gateway would
	/// (card number by the Luhn rule, bank fields present, amount above zero) and invents the ids.
	/// </summary>
	public class FakeServiceTests
	{
		/// <summary>
		/// The two numbers differ only in their last digit, and the service gives them different
		/// results.
		/// </summary>
		const string GoodVisa = "4111111111111111", BadVisa = "4111111111111112";

		static FakePaymentService WithCard(string cardNumber, decimal amount)
		{
			var fake = new FakePaymentService();
			// Every test calls this before any payment setter.
			fake.RefreshQueryProperties(string.Empty);
			fake.SetCustomerInformation("Ann", "Smith", "12 King St", "", "Toronto", "ON", "CA", "M5V 1A1", "ann@example.com", "416-555-0100");
			// This number comes back on the response as TrxIdentifierNo "1042".
			fake.SetTrxIdentifierNumber(1042);
			fake.SetCreditCardPayment(amount, CardTypes.Visa, "Ann Smith", cardNumber, "03/27", "123");
			return fake;
		}

		[Fact]
		public void SaleOfAGoodCardIsApprovedWithNewIds()
		{
			PaymentResponse sale = WithCard(GoodVisa, 25m).ExecutePayment();

			Assert.True(sale.IsSuccess);
			Assert.Equal("0", sale.ReasonCode);
			Assert.Equal("This transaction has been approved.", sale.ReasonText);
			Assert.NotEmpty(sale.ApprovalCode);
			// The invented transaction id is always 32 characters long here.
			Assert.Equal(32, sale.TransactionId.Length);
			Assert.Equal("1042", sale.TrxIdentifierNo);
			Assert.Equal("Capture", sale.ResponseProperties["Action"]);
			// The card itself is not kept in the response.
			Assert.Equal(string.Empty, sale.ResponseProperties["t_cardNumber"]);
		}

		[Fact]
		public void SaleOfABadCardNumberOrNoAmountIsDeclined()
		{
			PaymentResponse badCard = WithCard(BadVisa, 25m).ExecutePayment();
			Assert.False(badCard.IsSuccess);
			Assert.Equal("4", badCard.ReasonCode);
			Assert.Equal("The credit card number is not valid.", badCard.ReasonText);

			// A number starting with 9 gets reason 5 rather than 4. A zero amount with a good card
			// gets reason 200.
			Assert.Equal("5", WithCard("9111111111111111", 25m).ExecutePayment().ReasonCode);
			Assert.Equal("200", WithCard(GoodVisa, 0m).ExecutePayment().ReasonCode);
		}

		[Fact]
		public void AuthorizationIsDeferredAndItsCaptureApproved()
		{
			var fake = WithCard(GoodVisa, 25m);
			PaymentResponse authorization = fake.ExecuteDeferredPayment();

			Assert.True(authorization.IsSuccess);
			Assert.Equal("True", authorization.ResponseProperties["IsDeferred"]);
			Assert.Equal("Authorize", authorization.ResponseProperties["Action"]);

			// The capture reuses the same service and takes the authorization's response as its
			// input.
			PaymentResponse capture = fake.ExecuteReleaseTransaction(authorization);
			Assert.True(capture.IsSuccess);
			Assert.Equal("ReleaseTransaction", capture.ResponseProperties["Action"]);
		}

		[Fact]
		public void DeclinedAuthorizationIsNeitherCapturedNorCredited()
		{
			var fake = WithCard(BadVisa, 25m);
			PaymentResponse authorization = fake.ExecuteDeferredPayment();

			Assert.False(authorization.IsSuccess);
			// Once the authorization is declined, both capture and credit refuse it with reason
			// 500.
			Assert.Equal("500", fake.ExecuteReleaseTransaction(authorization).ReasonCode);
			Assert.Equal("500", fake.ExecuteCredit(authorization).ReasonCode);
		}

		[Fact]
		public void VoidOfARecentSaleIsApproved()
		{
			var fake = WithCard(GoodVisa, 25m);
			PaymentResponse sale = fake.ExecutePayment();

			PaymentResponse voided = fake.ExecuteVoidTransaction(sale);

			Assert.True(voided.IsSuccess);
			Assert.Equal("Void", voided.ResponseProperties["Action"]);
		}

		[Fact]
		public void VoidNeedsTheSaleDateIdAndApprovalAndAnAgeWithinTheLimit()
		{
			var fake = WithCard(GoodVisa, 25m);
			PaymentResponse declined = WithCard(BadVisa, 25m).ExecutePayment();
			// A void of a declined sale is refused with 553.
			Assert.Equal("553", fake.ExecuteVoidTransaction(declined).ReasonCode);

			PaymentResponse old = fake.ExecutePayment();
			// A sale dated 45 days back is past the void limit and gets 554. A date that cannot be
			// parsed gets 551 instead.
			old.ResponseProperties["TransactionDate"] = DateTime.UtcNow.AddDays(-45).ToString();
			Assert.Equal("554", fake.ExecuteVoidTransaction(old).ReasonCode);

			old.ResponseProperties["TransactionDate"] = "not a date";
			Assert.Equal("551", fake.ExecuteVoidTransaction(old).ReasonCode);
		}

		[Fact]
		public void CreditOfASaleAndUnlinkedCreditToAGoodCardAreApproved()
		{
			var fake = WithCard(GoodVisa, 25m);
			PaymentResponse sale = fake.ExecutePayment();

			Assert.True(fake.ExecuteCredit(sale).IsSuccess);

			// The unlinked credit runs on a new service with a 10.00 amount and no earlier sale.
			// The bad card is still refused with reason 4.
			PaymentResponse unlinked = WithCard(GoodVisa, 10m).ExecuteUnlinkedCredit();
			Assert.True(unlinked.IsSuccess);
			Assert.Equal("UnlinkedCredit", unlinked.ResponseProperties["Action"]);
			Assert.Equal("4", WithCard(BadVisa, 10m).ExecuteUnlinkedCredit().ReasonCode);
		}

		[Fact]
		public void ChequeNeedsEveryBankField()
		{
			var fake = new FakePaymentService();
			fake.RefreshQueryProperties(string.Empty);
			// The empty bank name alone makes the cheque fail with 101. The same cheque with a
			// bank name passes.
			fake.SetChequingPayment(25m, BankAccountType.PersonalChecking, "", "021000021", "12345678", "Ann Smith");
			PaymentResponse noBank = fake.ExecutePayment();
			Assert.False(noBank.IsSuccess);
			Assert.Equal("101", noBank.ReasonCode);

			fake.SetChequingPayment(25m, BankAccountType.PersonalChecking, "First Bank", "021000021", "12345678", "Ann Smith");
			Assert.True(fake.ExecutePayment().IsSuccess);
		}

		[Fact]
		public void CardWithIssueNumberAfterAChequeIsCheckedAsACard()
		{
			var fake = new FakePaymentService();
			fake.RefreshQueryProperties(string.Empty);
			fake.SetChequingPayment(25m, BankAccountType.PersonalChecking, "First Bank", "021000021", "12345678", "Ann Smith");
			// This card replaces the earlier cheque. The bad number then gets the card reason 4.
			fake.SetCardWithIssueNoPayment(25m, "Ann Smith", BadVisa, "03/27", "123", "01/24", "2");

			Assert.Equal("4", fake.ExecutePayment().ReasonCode);
		}

		[Fact]
		public void ResponseSurvivesItsStoredForm()
		{
			PaymentResponse sale = WithCard(GoodVisa, 25m).ExecutePayment();
			// The ampersand and angle brackets test that the stored form keeps special characters
			// intact.
			sale.ResponseProperties["t_custom"] = "a&b <c>";

			var stored = new FakePaymentService.FakePaymentResponse();
			// The response is read back into a new FakePaymentResponse, not into the original
			// object.
			stored.DeserializeResponseProperties(sale.SerializeResponseProperties());

			Assert.True(stored.IsSuccess);
			Assert.Equal(sale.ApprovalCode, stored.ApprovalCode);
			Assert.Equal("a&b <c>", stored.ResponseProperties["t_custom"]);
		}
	}
}
