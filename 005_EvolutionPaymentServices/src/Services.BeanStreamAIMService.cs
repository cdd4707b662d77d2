/*
 * Adapts a card-payment gateway to the PaymentService base by building each request as a
 * PropertyBag of form fields. RefreshQueryProperties starts a bag from the stored merchant
 * settings, the Set* methods add customer, card, order-number and comment fields to it, and an
 * Execute* method posts it and parses the reply into a BeanStreamResponse. The shared
 * _queryPropertyBag carries state between these calls, so a refresh must come first and each
 * request sends whatever the bag holds at that moment. ProcessPayment runs that whole sequence
 * from a stored payment profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;

using Evolution.API;
using Evolution.API.Design;
using Caltanex;
using Caltanex.Text;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	public class BeanStreamAIMService : PaymentService
	{
		#region Constants
		private const string SUBMIT_URL_Test = "https://www.beanstream.com/scripts/process_transaction.asp";
		private const string SUBMIT_URL_Live = "https://www.beanstream.com/scripts/process_transaction.asp";
		#endregion

		#region Constructor
		public BeanStreamAIMService() : base(Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.ServiceName)
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Only credit cards and deferred authorize-then-capture payments are reported as
		/// supported, which matches the not-supported responses returned for voids and credits
		/// further down.
		/// </summary>
		public override Boolean AcceptsCreditCard { get { return true; } }
		public override Boolean AcceptsChecking { get { return false; } }
		public override Boolean AcceptsCardWithIssueNo { get { return false; } }
		public override Boolean SupportsDeferredPayments { get { return true; } }
		public override Boolean SupportsPaymentCredit { get { return false; } }
		public override Boolean SupportsUnlinkedCredit { get { return false; } }
		public override Boolean SupportsPaymentVoid { get { return false; } }
		#endregion

		#region Overrides 
		#region Configuration
		/// <summary>
		/// Builds five setting rows. The three credential values start empty, the note row is not
		/// user-editable and holds resource text, and payment profiles default to the text "False"
		/// from bool.FalseString, stored as a YesNo value.
		/// </summary>
		public override System.Data.DataTable CreateDefaultConfiguration()
		{
			DataTable table = CreateEmptyConfigurationTable();

			AddNewConfigurationRow(_paymentServiceId, table, "merchant_id", Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingName_MerchantId, String.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, table, "username", Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingName_Username, String.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, table, "password", Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingName_Password, String.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, table, "note", Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingName_Notes, Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingValue_Notes, CustomDataTypes.String, false);
			AddNewConfigurationRow(_paymentServiceId, table, ConfigKey_EnablePaymentProfiles, Evolution.PaymentServices.ResourceFiles.Common.SettingName_EnablePaymentProfiles, bool.FalseString, CustomDataTypes.YesNo, true);

			return table;
		}

		/// <summary>
		/// Every entry is a Confirm action that stamps this service's ID onto the row. The note
		/// entry also overwrites Value with the resource text, so the note is reset to that text
		/// whenever its action executes.
		/// </summary>
		protected override Dictionary<String, ConfigurationActionItem> ProvideValidationItems()
		{
			return new Dictionary<String, ConfigurationActionItem> {
					{ "merchant_id", new ConfigurationActionItem("merchant_id", ConfigurationAction.Confirm, (row) => { row["PaymentServiceID"] = _paymentServiceId;}) },
					{ "username", new ConfigurationActionItem("username", ConfigurationAction.Confirm, (row) => { row["PaymentServiceID"] = _paymentServiceId;}) },
					{ "password", new ConfigurationActionItem("password", ConfigurationAction.Confirm, (row) => { row["PaymentServiceID"] = _paymentServiceId;}) },
					{ "note", new ConfigurationActionItem("note", ConfigurationAction.Confirm, (row) => { row["PaymentServiceID"] = _paymentServiceId; row["Value"] = Evolution.PaymentServices.ResourceFiles.BeanStreamAIMService.SettingValue_Notes; }) },
					{ ConfigKey_EnablePaymentProfiles, new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm, (row) => { row["PaymentServiceID"] = _paymentServiceId; }) }
				};
		}


		#endregion

		#region Service Invokation Properties
		public override PaymentService RefreshQueryProperties(String customArgs)
		{
			// Replacing the bag clears every field set by earlier Set* calls, including any
			// trnType left by a deferred payment. The Set* methods all write into this bag, so it
			// must exist before they are called.
			_queryPropertyBag = CreateNewQuery();
			_customArgs = customArgs ?? String.Empty;
			return this;
		}

		/// <summary>
		/// ExecuteReleaseTransaction also uses this to start a separate request, so it reads only
		/// from _settings and never from the current bag. Credentials missing from settings become
		/// empty strings.
		/// </summary>
		private PropertyBag CreateNewQuery()
		{
			PropertyBag query = new PropertyBag();
			query.SetProperty("merchant_id", PaymentService.GetConfigurationSetting(_settings, "merchant_id", String.Empty));
			query.SetProperty("requestType", "BACKEND");
			query.SetProperty("errorPage", String.Empty);
			query.SetProperty("username", PaymentService.GetConfigurationSetting(_settings, "username", String.Empty));
			query.SetProperty("password", PaymentService.GetConfigurationSetting(_settings, "password", String.Empty));

			return query;
		}

		public override PaymentService SetCustomerInformation(String firstName, String lastName, String street, String street2, String city, String state, String country, String postal, String email, String phoneNumber)
		{
			// Trim drops the separating space when either name is empty, so "" and "Smith" give
			// "Smith".
			_queryPropertyBag.SetProperty("ordName", String.Format("{0} {1}", firstName, lastName).Trim());
			if (!String.IsNullOrEmpty(email))
			{
				_queryPropertyBag.SetProperty("ordEmailAddress", email);
			}
			// street must not be null. A street over 64 characters spills into the second line:
			// with 70 characters, the first 64 go to ordAddress1 and the last 6 to ordAddress2.
			// When street2 is given, those 6 are joined to it by a space and the result is
			// truncated to 64.
			if (street.Length > 64)
			{
				_queryPropertyBag.SetProperty("ordAddress1", street.Substring(0, 64));
				String tempString = street.Substring(64);
				if (String.IsNullOrEmpty(street2))
				{
					_queryPropertyBag.SetProperty("ordAddress2", tempString);
				}
				else
				{
					_queryPropertyBag.SetProperty("ordAddress2", StringEx.Truncate(String.Format("{0} {1}", tempString, street2), 64));
				}
			}
			else
			{
				_queryPropertyBag.SetProperty("ordAddress1", street);
				if (!String.IsNullOrEmpty(street2))
				{
					_queryPropertyBag.SetProperty("ordAddress2", StringEx.Truncate(street2, 64));
				}
			}
			_queryPropertyBag.SetProperty("ordCity", city);
			_queryPropertyBag.SetProperty("ordProvince", state);
			_queryPropertyBag.SetProperty("ordPostalCode", postal);
			_queryPropertyBag.SetProperty("ordCountry", country);
			_queryPropertyBag.SetProperty("ordPhoneNumber", "not applicable");

			return this;
		}

		public override PaymentService SetCreditCardPayment(Decimal amount, CardTypes cardType, String cardHolder, String cardNumber, String expDate, string verificationCode)
		{
			// The amount is formatted with the base class's DecimalAmountFormatString before it is
			// stored as text.
			_queryPropertyBag.SetProperty("trnAmount", amount.ToString(DecimalAmountFormatString));
			_queryPropertyBag.SetProperty("trnCardOwner", cardHolder);
			_queryPropertyBag.SetProperty("trnCardNumber", cardNumber);

			// The expiry text is split on '/', ',', '|' or space, so "12/2025" gives trnExpMonth
			// "12" and trnExpYear "2025". Extra parts are ignored, fewer than two parts throw, and
			// an empty value leaves both fields unset.
			if (!Validation.Empty(expDate))
			{
				string[] dateParts = expDate.Split(new char[] { '/', ',', '|', ' ' });
				if (dateParts.Length < 2) throw new ArgumentException(ResourceFiles.BeanStreamAIMService.Exception_InvalidExpiryDate, "expDate");

				_queryPropertyBag.SetProperty("trnExpMonth", dateParts[0]);
				_queryPropertyBag.SetProperty("trnExpYear", dateParts[1]);
			}

			return this;
		}

		public override PaymentService SetChequingPayment(Decimal amount, BankAccountType accountType, String bankName, String bankRoutingNo, String bankAccountNo, String accountHolderName)
		{
			return this;
		}

		public override PaymentService SetCardWithIssueNoPayment(Decimal amount, String cardHolder, String cardNumber, String expDate, string verificationCode, String startDate, String issueNumber)
		{
			return this;
		}

		public override PaymentService SetTrxIdentifierNumber(Int32 value)
		{
			// Converts the number to text and reuses the string overload, so both overloads share
			// the 30-character limit.
			return SetTrxIdentifierNumber(value.ToString());
		}

		public override PaymentService SetTrxIdentifierNumber(String value)
		{
			// Truncating comes before trimming, so a 35-character value keeps its first 30
			// characters and then loses any spaces at either end.
			_queryPropertyBag.SetProperty("trnOrderNumber", StringEx.Truncate(value, 30).Trim());
			return this;
		}

		public override PaymentService SetCustomData(String value)
		{
			// An empty value leaves any existing trnComments in place rather than clearing it.
			if (!Validation.Empty(value))
			{
				_queryPropertyBag.SetProperty("trnComments", StringEx.Truncate(value, 8000));
			}
			return this;
		}

		public override PaymentService AppendCustomData(String value)
		{
			// Reads the current comments back from the bag and adds the new text on a new line, so
			// "A" then "B" gives "A", a newline, then "B". The combined text passes through
			// SetCustomData and its 8000-character limit.
			String currentValue = _queryPropertyBag["trnComments"];
			if (Validation.Empty(currentValue))
				return SetCustomData(value);
			else
				return SetCustomData(String.Format("{0}{1}{2}", currentValue, Environment.NewLine, value));
		}
		#endregion

		#region Payment Methods
		///<summary>
		///Executes a AIM Capture payment invokation.
		///</summary>
		///<returns>The transaction response.</returns>
		public override PaymentResponse ExecutePayment()
		{
			// No trnType is set here, so any trnType already in the bag, such as "PA" from
			// ExecuteDeferredPayment, stays until RefreshQueryProperties rebuilds the bag. The
			// endpoint comes from OnServer, given the server_url setting (empty when unset) and
			// the submit constant.
			return ExecuteQueryStringRequest(OnServer(PaymentService.GetConfigurationSetting(_settings, "server_url", String.Empty), SUBMIT_URL_Live));
		}

		///<summary>
		///Executes a deferred payment (AIM Authorization transaction).
		///</summary>
		///<returns>The authorization transaction's response.</returns>
		public override PaymentResponse ExecuteDeferredPayment()
		{
			// Writes trnType "PA" into the shared bag, so it is posted together with the fields
			// from the earlier Set* calls.
			_queryPropertyBag.SetProperty("trnType", "PA");
			return ExecuteQueryStringRequest(OnServer(PaymentService.GetConfigurationSetting(_settings, "server_url", String.Empty), SUBMIT_URL_Live));
		}

		///<summary>
		///Executes the payment release (AIM Capture) of a pre-authorized transaction.
		///</summary>
		///<returns>The responses of the capture.</returns>
		public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
		{
			// Starts a new bag from settings instead of the current one. The capture therefore
			// carries only the credentials, trnType "PAC" and the original TransactionId as adjId,
			// plus the amount and order number below when they are present.
			PropertyBag pb = CreateNewQuery().SetProperty("trnType", "PAC")
				.SetProperty("adjId", originalTrxResponse.TransactionId);

			// The amount is copied only when the current bag has one; otherwise no trnAmount is
			// sent.
			if (!Validation.Empty(_queryPropertyBag["trnAmount"])) pb.SetProperty("trnAmount", _queryPropertyBag["trnAmount"]);
			if (!Validation.Empty(originalTrxResponse.TrxIdentifierNo)) pb.SetProperty("trnOrderNumber", originalTrxResponse.TrxIdentifierNo);

			// The new bag's query string is passed explicitly instead of the shared bag's.
			return ExecuteQueryStringRequest(OnServer(PaymentService.GetConfigurationSetting(_settings, "server_url", String.Empty), SUBMIT_URL_Live), pb.ToQueryString());
		}

		///<summary>
		///Voiding a transaction is not supported by this service.
		///</summary>
		///<returns>A not-supported response.</returns>
		public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_VoidNotSupported);
		}

		///<summary>
		///Voiding a pre-authorization is not supported by this service.
		///</summary>
		///<returns>A not-supported response.</returns>
		public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_VoidPreAuthNotSupported);
		}
		#endregion

		#region Refund Methods
		///<summary>
		///Credits (refunds) are not supported by this service.
		///</summary>
		///<returns>A not-supported response.</returns>
		public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_CreditTransactionNotSupported);
		}
		#endregion

		protected override String ProvideQueryStringPostData()
		{
			return _queryPropertyBag.ToQueryString(true);
		}

		protected override PaymentResponse ParseServiceResponseString(String responseString)
		{
			// The raw reply text is parsed straight into a PropertyBag, and the response
			// properties read its fields by name.
			return new BeanStreamResponse(new PropertyBag(responseString));
		}
		#endregion

		#region Payment Profile Methods
		public override IPaymentResponse ProcessPayment(Evolution.API.Order order, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
		{
			// get the specified payment profile.
			ContactPaymentProfile profile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if (profile == null)
			{
				// A missing profile yields a failure response instead of an exception, and no
				// request is sent.
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}

			NewCreditCardProfile ccProfile = DeserializeDefaultPaymentProfileInformation(profile);
			Address billAddress = new Address(ccProfile.BillingAddress);

			// always use recalculating queries.
			this.RefreshQueryProperties(String.Empty);

			SetTrxIdentifierNumber(order.Identifier);
			SetCustomerInformation(ccProfile.FirstName, ccProfile.LastOrCompanyName, billAddress.Street, billAddress.Street2, billAddress.City, billAddress.State, billAddress.Country, billAddress.PostalCode, ccProfile.EmailAddress, String.Empty);
			// The total is rounded to cents with halves going away from zero, so 10.005 becomes
			// 10.01. The expiry is rebuilt as "month/year" so that SetCreditCardPayment can split
			// it back apart.
			SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, ccProfile.FullNameForwards, ccProfile.CardNumber, String.Format("{0}/{1}", ccProfile.ExpiryMonth.ToString(), ccProfile.ExpiryYear.ToString()), ccv);

			// authorizeOnly selects the "PA" deferred request; otherwise a plain payment is
			// posted.
			if (authorizeOnly)
				return (IPaymentResponse)this.ExecuteDeferredPayment();
			else
				return (IPaymentResponse)this.ExecutePayment();
		}

		public override IPaymentResponse ProcessPayment(Evolution.API.Payment payment, Guid profileID, String ccv, Guid paymentTypeID, Boolean authorizeOnly)
		{
			// get the specified payment profile.
			ContactPaymentProfile profile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if (profile == null)
			{
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}

			NewCreditCardProfile ccProfile = DeserializeDefaultPaymentProfileInformation(profile);
			Address billAddress = new Address(ccProfile.BillingAddress);

			// always use recalculating queries.
			this.RefreshQueryProperties(String.Empty);

			// The payment's ID is hashed with StringEx.Hash to form the order number, which
			// SetTrxIdentifierNumber then cuts to 30 characters.
			SetTrxIdentifierNumber(StringEx.Hash(payment.ID));
			SetCustomerInformation(ccProfile.FirstName, ccProfile.LastOrCompanyName, billAddress.Street, billAddress.Street2, billAddress.City, billAddress.State, billAddress.Country, billAddress.PostalCode, ccProfile.EmailAddress, String.Empty);
			SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), CardTypes.Visa, ccProfile.FullNameForwards, ccProfile.CardNumber, String.Format("{0}/{1}", ccProfile.ExpiryMonth.ToString(), ccProfile.ExpiryYear.ToString()), ccv);

			if (authorizeOnly)
				return (IPaymentResponse)this.ExecuteDeferredPayment();
			else
				return (IPaymentResponse)this.ExecutePayment();
		}
		#endregion

		#region Response Class Definition
		/// <summary>
		/// Reads the gateway's reply fields by name from a PropertyBag. TrxIdentifierNo is kept in
		/// the same bag, so it is serialized together with the reply.
		/// </summary>
		public class BeanStreamResponse : PaymentResponse, IPaymentResponse
		{
			private PropertyBag _responseProperties = null;

			public BeanStreamResponse(PropertyBag responseProperties)
			{
				// A null bag is replaced with an empty one so every property getter has a bag to
				// read from.
				_responseProperties = responseProperties ?? new PropertyBag();
			}

			#region Properties
			/// <summary>
			/// Success requires trnApproved to equal the string "1"; a missing field or any other
			/// value counts as failure.
			/// </summary>
			public override Boolean IsSuccess { get { return Object.Equals(_responseProperties["trnApproved"], "1"); } }
			public override String ReasonCode { get { return _responseProperties["messageId"]; } }
			public override String ReasonText { get { return _responseProperties["messageText"]; } }
			public override String ApprovalCode { get { return _responseProperties["authCode"]; } }
			public override String TransactionId { get { return _responseProperties["trnId"]; } }
			public override String TrxIdentifierNo
			{
				get { return _responseProperties.GetProperty("TrxIdentifierNo"); }
				// Null is stored as an empty string.
				set { _responseProperties.SetProperty("TrxIdentifierNo", value ?? String.Empty); }
			}
			public override PropertyBag ResponseProperties { get { return _responseProperties; } }
			#endregion

			#region Serialization Methods
			public override String SerializeResponseProperties()
			{
				// The bag is serialized under a fixed type-name string.
				// DeserializeResponseProperties replaces the whole bag, TrxIdentifierNo included.
				return PaymentResponse.SerializePropertyBag("Evolution.PaymentServices.BeanStreamAIMService,Evolution.PaymentServices", _responseProperties);
			}

			public override void DeserializeResponseProperties(string data)
			{
				_responseProperties = PaymentResponse.DeserializePropertyBag(data);
			}
			#endregion
		}
		#endregion
	}
}
