using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	/// <summary>
	/// Sends card charges and refunds as XML to the gateway, picking the test or live address from
	/// settings, and parses the XML reply.
	/// </summary>
	public class eWayPaymentService : PaymentService
	{
		public const string SubmitUrl_Payments_Test = "https://www.eway.com.au/gateway/xmltest/TestPage.asp";
		public const string SubmitUrl_Payments_Live = "https://www.eway.com.au/gateway/xmlpayment.asp";
		public const string SubmitUrl_PaymentWithCCV_Test = "https://www.eway.com.au/gateway_cvn/xmltest/testpage.asp ";
		public const string SubmitUrl_PaymentWithCCV_Live = "https://www.eway.com.au/gateway_cvn/xmlpayment.asp";
		public const string SubmitUrl_Refund = "https://www.eway.com.au/gateway/xmlpaymentrefund.asp";

		// Settings keys
		internal const string ConfigKey_CustomerID = "eWay.CustomerID";
		internal const string ConfigKey_UseTestService = "eWay.TestMode";
		internal const string ConfigKey_RefundPassword = "eWay.RefundPassword";
		// Optional: a server (scheme://host:port) that takes the requests in place of eWay's.
		internal const string ConfigKey_ServerUrl = "eWay.ServerURL";

		/// <summary>
		/// Wraps a gateway XML reply as a flat property bag. Once loaded, it can also be serialised
		/// and rebuilt from that bag.
		/// </summary>
		public class eWayTransactionResponse : PaymentResponse, IPaymentResponse
		{
			private PropertyBag _responseProperties;

			public eWayTransactionResponse()
			{
				_responseProperties = new PropertyBag(24);
			}

			internal eWayTransactionResponse(XmlDocument response) : this()
			{
				ProcessResponse(response);
			}

			/// <summary>
			/// Every child element of the reply's root becomes a property keyed by its local name.
			/// The properties below read ewayTrxnStatus, ewayTrxnError, ewayAuthCode,
			/// ewayTrxnNumber and ewayTrxnReference from it.
			/// </summary>
			private void ProcessResponse(XmlDocument response)
			{
				// parse XML into the response properties
				XmlNodeList nodes = response.DocumentElement.ChildNodes;

				foreach (XmlNode node in nodes)
				{
					_responseProperties.SetProperty(node.LocalName, XMLEx.GetNodeInnerText(node, string.Empty));
				}
				_responseProperties.SetProperty("SerializedVersion", "1.0");
			}

			public override bool IsSuccess
			{
				get
				{
					// Success depends solely on the gateway's ewayTrxnStatus value as converted by
					// ConvertEx.ToBool.
					return ConvertEx.ToBool(_responseProperties["ewayTrxnStatus"]);
				}
			}

			public override string ReasonCode
			{
				get
				{
					// Response format may contain two digits delimited by a comma
					//	ie. XX, Some error/approval message
					if (_responseProperties["ewayTrxnError"].IndexOf(',') > 0)
					{
						return _responseProperties["ewayTrxnError"].Substring(0, 2);
					}
					return string.Empty;
				}
			}

			public override string ReasonText
			{
				get
				{
					// For "00,Transaction Approved" this returns "Transaction Approved". Replies
					// of five characters or fewer, or without a comma, are returned whole.
					if (_responseProperties["ewayTrxnError"].Length > 5 &&
						_responseProperties["ewayTrxnError"].IndexOf(',') > 0)
					{
						return _responseProperties["ewayTrxnError"].Substring(_responseProperties["ewayTrxnError"].IndexOf(',') + 1).Trim();
					}
					return _responseProperties["ewayTrxnError"];
				}
			}

			public override string ApprovalCode
			{
				get
				{
					return _responseProperties["ewayAuthCode"];
				}
			}

			public override string TransactionId
			{
				get
				{
					return _responseProperties["ewayTrxnNumber"];
				}
			}
			public override string TrxIdentifierNo
			{
				get
				{
					return _responseProperties["ewayTrxnReference"];
				}
				// The reference comes only from the gateway reply, so assignments are ignored.
				set
				{
					// not to set
				}
			}

			public override PropertyBag ResponseProperties
			{
				get
				{
					return _responseProperties;
				}
			}

			public override string SerializeResponseProperties()
			{
				return SerializePropertyBag("Evolution.PaymentServices.eWayPaymentService,Evolution.PaymentServices", _responseProperties);
			}

			public override void DeserializeResponseProperties(string data)
			{
				_responseProperties = DeserializePropertyBag(data);
			}
		}

		/// <summary>
		/// Each Execute call rebuilds this document, and ProvideQueryStringPostData serialises it.
		/// Building and sending must therefore happen in that order, on one request at a time per
		/// instance.
		/// </summary>
		private XmlDocument RequestDocument { set; get; }

		/// <summary>
		/// Provides the validation items for the configuration settings supported by the implementation.
		/// </summary>
		protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
		{
			return new Dictionary<string, ConfigurationActionItem>(6)
			{
				{ ConfigKey_CustomerID, new ConfigurationActionItem(ConfigKey_CustomerID, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
				{ ConfigKey_RefundPassword, new ConfigurationActionItem(ConfigKey_RefundPassword, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
				{ ConfigKey_UseTestService, new ConfigurationActionItem(ConfigKey_UseTestService, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
				{ ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; }) },
			};
		}

		/// <summary>
		/// Based on the setting definition, creates a default instance of the implementation's required configuration table.
		/// </summary>
		public override DataTable CreateDefaultConfiguration()
		{
			DataTable config = CreateEmptyConfigurationTable();

			AddNewConfigurationRow(Guid.Empty, config, ConfigKey_CustomerID, ResourceFiles.eWayPaymentService.SettingName_CustomerID, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(Guid.Empty, config, ConfigKey_RefundPassword, ResourceFiles.eWayPaymentService.SettingName_RefundPassword, string.Empty, CustomDataTypes.String, true);
			// New configurations start in test mode.
			AddNewConfigurationRow(Guid.Empty, config, ConfigKey_UseTestService, ResourceFiles.eWayPaymentService.SettingName_UseTestService, bool.TrueString, CustomDataTypes.YesNo, true);
			AddNewConfigurationRow(_paymentServiceId, config, ConfigKey_EnablePaymentProfiles, Common.SettingName_EnablePaymentProfiles, bool.FalseString, CustomDataTypes.YesNo, true);
			return config;
		}

		public eWayPaymentService()
			: base(ResourceFiles.eWayPaymentService.ServiceName)
		{
			// do nothing
		}

		#region PaymentService Members - properties

		/// <summary>
		/// Gets the accepts credit card flag.
		/// </summary>
		public override bool AcceptsCreditCard
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the accepts chcking flag.
		/// </summary>
		public override bool AcceptsChecking
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the accepts card with issue no flag.
		/// </summary>
		public override bool AcceptsCardWithIssueNo
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the supports deferred payments flag.
		/// </summary>
		public override bool SupportsDeferredPayments
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the supports payment credit.
		/// </summary>
		public override bool SupportsPaymentCredit
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the supports payment void.
		/// </summary>
		public override bool SupportsPaymentVoid
		{
			get { return true; }
		}

		#endregion

		#region PaymentService Members - functions
		/// <summary>
		/// Sets the customer information.
		/// </summary>
		/// <param name="firstName">Name of the first.</param>
		/// <param name="lastName">Name of the last.</param>
		/// <param name="street">The street.</param>
		/// <param name="street2">The street2.</param>
		/// <param name="city">The city.</param>
		/// <param name="state">The state.</param>
		/// <param name="country">The country.</param>
		/// <param name="postal">The postal.</param>
		/// <param name="email">The email.</param>
		/// <param name="phoneNumber">The phone number.</param>
		public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
		{
			_queryPropertyBag.SetProperty("FirstName", firstName)
					.SetProperty("LastName", lastName)
					.SetProperty("Street1", street)
					.SetProperty("Street2", street2)
					.SetProperty("City", city)
					.SetProperty("State", state)
					.SetProperty("Country", country)
					.SetProperty("Postal", postal)
					.SetProperty("Email", email);
			return this;
		}

		/// <summary>
		/// Sets the credit card payment.
		/// </summary>
		/// <param name="amount">The amount.</param>
		/// <param name="cardType">Type of the card.</param>
		/// <param name="cardHolder">The card holder.</param>
		/// <param name="cardNumber">The card number.</param>
		/// <param name="expDate">The exp date.</param>
		/// <param name="verificationCode">The verification code.</param>
		public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
		{
			_queryPropertyBag.SetProperty("Amount", amount.ToString())
					.SetProperty("CardNumber", ConvertEx.ToNumbersOnly(cardNumber, false))
					.SetProperty("CardHolder", cardHolder)
					.SetProperty("Expiry", expDate)
					.SetProperty("CCV", ConvertEx.ToNumbersOnly(verificationCode, false));

			// An expiry with no '/' or '-' is kept only as Expiry, and no month or year is set.
			if (!Validation.Empty(expDate))
			{
				if (expDate.IndexOf('/') >= 0 ||
					expDate.IndexOf('-') >= 0)
				{
					try
					{
						// The expiry is split on '/' or '-', e.g. "07/25" gives month "07" and
						// year "25". A separator guarantees at least two parts. Any failure in
						// conversion leaves ExpiryMonth and ExpiryYear unset.
						string[] expirationParts = expDate.Split('/', '-');

						_queryPropertyBag.SetProperty("ExpiryMonth", ConvertEx.ToNumbersOnly(expirationParts[0], false));
						_queryPropertyBag.SetProperty("ExpiryYear", ConvertEx.ToNumbersOnly(expirationParts[1], false));
					}
					catch
					{
						// move on...
					}
				}
			}
			return this;
		}

		/// <summary>
		/// Sets the chequing payment.
		/// </summary>
		/// <param name="amount">The amount.</param>
		/// <param name="accountType">Type of the account.</param>
		/// <param name="bankName">Name of the bank.</param>
		/// <param name="bankRoutingNo">The bank routing no.</param>
		/// <param name="bankAccountNo">The bank account no.</param>
		/// <param name="accountHolderName">Name of the account holder.</param>
		public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
		{
			// Cheque payments are not accepted (AcceptsChecking is false), so nothing is recorded.
			return this;
		}

		/// <summary>
		/// Sets the card with issue no payment.
		/// </summary>
		/// <param name="amount">The amount.</param>
		/// <param name="cardHolder">The card holder.</param>
		/// <param name="cardNumber">The card number.</param>
		/// <param name="expDate">The exp date.</param>
		/// <param name="verificationCode">The verification code.</param>
		/// <param name="startDate">The start date.</param>
		/// <param name="issueNumber">The issue number.</param>
		public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
		{
			return this;
		}

		/// <summary>
		/// Sets the trx identifier number.
		/// </summary>
		/// <param name="value">The value.</param>
		public override PaymentService SetTrxIdentifierNumber(int value)
		{
			return SetTrxIdentifierNumber(value.ToString());
		}

		/// <summary>
		/// Sets the trx identifier number.
		/// </summary>
		/// <param name="value">The value.</param>
		public override PaymentService SetTrxIdentifierNumber(string value)
		{
			_queryPropertyBag.SetProperty("TrxNumber", value);
			return this;
		}

		/// <summary>
		/// Sets the custom data.
		/// </summary>
		/// <param name="value">The value.</param>
		public override PaymentService SetCustomData(string value)
		{
			_queryPropertyBag.SetProperty("CustomData", value);
			return this;
		}

		/// <summary>
		/// Appends the custom data.
		/// </summary>
		/// <param name="value">The value.</param>
		public override PaymentService AppendCustomData(string value)
		{
			string customData = _queryPropertyBag.GetProperty("CustomData");
			// New text is joined to existing custom data with a single space.
			StringEx.Append(ref customData, value, " ", false);
			_queryPropertyBag.SetProperty("CustomData", customData);

			return this;
		}

		#endregion

		/// <summary>
		/// Gets the test mode flag.
		/// </summary>
		/// <value>The test mode.</value>
		private bool TestMode
		{
			get
			{
				// A missing setting counts as test mode, so payments go to the test endpoints
				// until it is set to false.
				return GetConfigurationSetting(_settings, ConfigKey_UseTestService, true);
			}
		}

		/// <summary>
		/// Serializes and returns the current XmlDocument
		/// </summary>
		protected override string ProvideQueryStringPostData()
		{
			return RequestDocument.OuterXml;
		}

		/// <summary>
		/// Executes the payment.
		/// </summary>
		public override PaymentResponse ExecutePayment()
		{
			// serialize the information to the provider format and submit to the service URL
			RequestDocument = new XmlDocument();
			XMLEx.AddElement(RequestDocument, "ewaygateway");
			// The customer ID is cut to 8 characters before sending.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerID").InnerText = StringEx.Truncate(GetConfigurationSetting(_settings, ConfigKey_CustomerID, string.Empty), 8);
			// Amount is sent in cents as a whole number, e.g. 12.34 becomes "1234". The amount was
			// stored as text by SetCreditCardPayment and is parsed back here.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayTotalAmount").InnerText = (ConvertEx.ToDecimal(_queryPropertyBag["Amount"]) * 100).ToString("F0");
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerFirstName").InnerText = StringEx.Truncate(_queryPropertyBag["FirstName"], 50);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerLastName").InnerText = StringEx.Truncate(_queryPropertyBag["LastName"], 50);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerEmail").InnerText = StringEx.Truncate(_queryPropertyBag["Email"], 50);

			string streetAddress = StringEx.Address(_queryPropertyBag["Street1"], _queryPropertyBag["Street2"], _queryPropertyBag["City"],
				_queryPropertyBag["State"], _queryPropertyBag["Postal"], _queryPropertyBag["Country"]);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerAddress").InnerText = StringEx.Truncate(streetAddress, 255);
			// Only the first 6 characters of the postal code are sent as the postcode. The full
			// value is still part of the address line.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerPostcode").InnerText = StringEx.Truncate(_queryPropertyBag["Postal"], 6);

			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerInvoiceDescription");
			// The transaction identifier fills both the invoice reference (up to 50 characters)
			// and the transaction number (up to 16 characters).
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerInvoiceRef").InnerText = StringEx.Truncate(_queryPropertyBag["TrxNumber"], 50);

			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardHoldersName").InnerText = StringEx.Truncate(_queryPropertyBag["CardHolder"], 50);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardNumber").InnerText = StringEx.Truncate(_queryPropertyBag["CardNumber"], 20);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardExpiryMonth").InnerText = StringEx.Truncate(_queryPropertyBag["ExpiryMonth"], 2);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardExpiryYear").InnerText = StringEx.Truncate(_queryPropertyBag["ExpiryYear"], 2);

			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayTrxnNumber").InnerText = StringEx.Truncate(_queryPropertyBag["TrxNumber"], 16);

			string customData = _queryPropertyBag["CustomData"];

			// Custom data is spread across three option fields of 255 characters each. For
			// example, 600 characters split as 255, 255 and 90. Anything past 765 characters is
			// not sent.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption1").InnerText = StringEx.Truncate(customData, 255);
			if (customData.Length > 255) customData = customData.Substring(255);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption2").InnerText = StringEx.Truncate(customData, 255);
			if (customData.Length > 255) customData = customData.Substring(255);
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption3").InnerText = StringEx.Truncate(customData, 255);

			PaymentResponse response;
			// Without a CCV the request goes to the non-CVN endpoint and no ewayCVN element is
			// added. With one, the element must be appended before the request, because the post
			// data is RequestDocument's XML at the moment of sending.
			if (Validation.Empty(_queryPropertyBag["CCV"]))
			{
				response = ExecuteQueryStringRequest(OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), TestMode ? SubmitUrl_Payments_Test : SubmitUrl_Payments_Live));
			}
			else
			{
				XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCVN").InnerText = StringEx.Truncate(_queryPropertyBag["CCV"], 4);
				response = ExecuteQueryStringRequest(OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), TestMode ? SubmitUrl_PaymentWithCCV_Test : SubmitUrl_PaymentWithCCV_Live));
			}
			// Expiry month and year are copied onto a successful response because ExecuteCredit
			// reads them from the original response's properties. A refund built from a stored
			// response depends on this.
			if (response.IsSuccess)
			{
				response.ResponseProperties.SetProperty("ExpiryMonth", StringEx.Truncate(_queryPropertyBag["ExpiryMonth"], 2));
				response.ResponseProperties.SetProperty("ExpiryYear", StringEx.Truncate(_queryPropertyBag["ExpiryYear"], 2));
			}
			return response;
		}

		/// <summary>
		/// Executes the deferred payment.
		/// </summary>
		public override PaymentResponse ExecuteDeferredPayment()
		{
			// not supported
			return new NotSupportedPaymentResponse("Deferred payments are not supported by this payment service.");
		}

		/// <summary>
		/// Executes the release transaction.
		/// </summary>
		/// <param name="originalTrxResponse">The original TRX response.</param>
		public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
		{
			// not supported
			return new NotSupportedPaymentResponse("Deferred payments are not supported by this payment service.");
		}

		/// <summary>
		/// Executes the void transaction.
		/// </summary>
		/// <param name="originalTrxResponse">The original TRX response.</param>
		public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
		{
			// void and credit are the same for eWay
			_queryPropertyBag["Amount"] = string.Empty;
			// A void is sent as a credit for the original response's ewayReturnAmount. Clearing
			// Amount first makes ExecuteCredit use that fallback instead of an amount set before.
			return ExecuteCredit(originalTrxResponse);
		}

		/// <summary>
		/// Executes the void pre authorization.
		/// </summary>
		/// <param name="originalTrxResponse">The original TRX response.</param>
		public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
		{
			// not supported
			return new NotSupportedPaymentResponse("Deferred payments are not supported by this payment service.");
		}

		/// <summary>
		/// Executes the credit.
		/// </summary>
		public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
		{
			// serialize the information to the provider format and submit to the service URL
			decimal totalAmount;
			// An amount already in the query bag takes precedence, which is how a partial credit
			// is set. Otherwise (and on the void path) the original response's ewayReturnAmount,
			// which is in cents, is used. Either way the dollars are scaled by 100 before sending.
			if (Validation.Empty(_queryPropertyBag["Amount"]))
			{
				totalAmount = ConvertEx.ToDecimal(originalTrxResponse.ResponseProperties["ewayReturnAmount"]) / 100;
			}
			else
			{
				totalAmount = ConvertEx.ToDecimal(_queryPropertyBag["Amount"]);
			}
			totalAmount = totalAmount * 100;

			RequestDocument = new XmlDocument();
			XMLEx.AddElement(RequestDocument, "ewaygateway");
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCustomerID").InnerText = StringEx.Truncate(GetConfigurationSetting(_settings, ConfigKey_CustomerID, string.Empty), 8);
			// The refund names the gateway's transaction number from the original response
			// (ewayTrxnNumber), not the invoice reference.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOriginalTrxnNumber").InnerText = originalTrxResponse.TransactionId;
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayTotalAmount").InnerText = totalAmount.ToString("F0");
			// These values are only present if ExecutePayment stored them on the original
			// successful response.
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardExpiryMonth").InnerText = originalTrxResponse.ResponseProperties["ExpiryMonth"];
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayCardExpiryYear").InnerText = originalTrxResponse.ResponseProperties["ExpiryYear"];
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption1");
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption2");
			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayOption3");

			XMLEx.AddElement(RequestDocument.DocumentElement, "ewayRefundPassword").InnerText = StringEx.Truncate(GetConfigurationSetting(_settings, ConfigKey_RefundPassword, string.Empty), 20);

			// Refunds always post to the single refund address, whatever the test mode setting.
			return ExecuteQueryStringRequest(OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), SubmitUrl_Refund));
		}

		protected override PaymentResponse ParseServiceResponseString(string responseString)
		{
			try
			{
				// parse the eWay service response content
				XmlDocument responseDocument = new XmlDocument();
				// With no resolver, DTDs or external entities named in the gateway's reply are not
				// fetched while loading.
				responseDocument.XmlResolver = null;
				responseDocument.LoadXml(responseString);
				return new eWayTransactionResponse(responseDocument);
			}
			catch (Exception ex)
			{
				// A malformed or empty reply becomes a failure response rather than an exception,
				// so callers always get a PaymentResponse.
				return new BaseFailurePaymentResponse("Error parsing message from service: " + ex.Message);
			}
		}

		#region Custom Functions
		/// <summary>
		/// Processes the payment.
		/// </summary>
		/// <param name="order">The order.</param>
		/// <param name="profileID">The profile ID.</param>
		/// <param name="ccv">The card verification code.</param>
		/// <param name="paymentTypeID">The payment type ID.</param>
		/// <param name="authorizeOnly">if set to <c>true</c> [authorize only].</param>
		public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			// must be a valid profile
			ContactPaymentProfile pp = order.DataContext.ContactPaymentProfiles.FirstOrDefault(p => p.ID == profileID);

			// No gateway call is made when the profile ID does not match a stored profile.
			if (pp == null)
				return new BaseFailurePaymentResponse("Specified payment profile not found.");

			// get the profile details
			NewCreditCardProfile profile = DeserializeDefaultPaymentProfileInformation(pp);
			// The query bag is reset before the profile's billing and card details fill it, so no
			// values carry over from an earlier request. The total is rounded to cents away from
			// zero, e.g. 10.005 becomes 10.01, and the order identifier becomes the transaction
			// number.
			Address address = new Address(profile.BillingAddress);

			// reset the query properties
			RefreshQueryProperties(string.Empty);

			// assume the order.Identifier is unique for the purchase.
			SetTrxIdentifierNumber(order.Identifier);

			// set the customer information
			SetCustomerInformation(profile.FirstName, profile.LastOrCompanyName, address.Street, address.Street2, address.City, address.State, address.Country, 
				address.PostalCode, profile.EmailAddress, string.Empty);

			// set the credit card details
			SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, profile.FullNameForwards, 
				profile.CardNumber, string.Format("{0:00}/{1:00}", profile.ExpiryMonth, profile.ExpiryYear % 100), ccv);

			// Authorise-only requests go to ExecuteDeferredPayment, which returns a not-supported
			// response, so no charge is made.
			if (authorizeOnly) return this.ExecuteDeferredPayment();

			return this.ExecutePayment();
		}

		public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			// must be a valid profile
			ContactPaymentProfile pp = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(p => p.ID == profileID);

			if (pp == null)
				return new BaseFailurePaymentResponse("Specified payment profile not found.");

			// get the profile details
			NewCreditCardProfile profile = DeserializeDefaultPaymentProfileInformation(pp);
			// Same flow as the order overload, but the transaction number is the hash of the
			// payment ID and the amount is the payment's display amount.
			Address address = new Address(profile.BillingAddress);

			// reset the query properties
			RefreshQueryProperties(string.Empty);

			// assume the hash of the payment ID is unique for the purchase.
			SetTrxIdentifierNumber(StringEx.Hash(payment.ID));

			// set the customer information
			SetCustomerInformation(profile.FirstName, profile.LastOrCompanyName, address.Street, address.Street2, address.City, address.State, address.Country, 
				address.PostalCode, profile.EmailAddress, string.Empty);

			// set the credit card details
			SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, profile.FullNameForwards, 
				profile.CardNumber, string.Format("{0:00}/{1:00}", profile.ExpiryMonth, profile.ExpiryYear % 100), ccv);

			if (authorizeOnly) return this.ExecuteDeferredPayment();

			return this.ExecutePayment();
		}
		#endregion
	}
}
