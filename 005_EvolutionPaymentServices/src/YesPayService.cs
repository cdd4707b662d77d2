/*
 * Builds card payment requests for a remote payment gateway, sends them as query strings and turns
 * the replies into response objects. The Set* methods store trimmed input in the inherited
 * _queryPropertyBag, and each Execute* method copies what it needs into a new bag that starts with
 * the padded merchant ID. Each request also gets a SHA-1 digest of some of its fields plus the
 * merchant password, and is posted to the base or alternate URL with the action name appended.
 * ProcessPayment drives the whole chain from a stored payment profile: refresh, setters, then
 * ExecutePayment or ExecuteDeferredPayment. Replies become YesPayTransactionResponse objects,
 * which later calls read back for MTR, AUTHID, PGTR and amount.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Net;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Security.Cryptography;

using Caltanex;
using Caltanex.Text;

using Evolution.API.Design;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	/// <summary>
	/// Describes a payment service for YesPay
	/// </summary>
	public class YesPayService : PaymentService
	{
		#region Communication Configurations and Constants

		/// <summary>
		/// Used only when the alternate post URL setting is blank; the SubmitAction name is
		/// appended straight after the trailing slash.
		/// </summary>
		public const string BaseURL_Production = "https://www.yes-pay.net/embossServlet/";

		/// <summary>
		/// BuildSubmitURL appends action.ToString() to the URL, so these member names are the
		/// endpoint path segments and renaming one changes the request target.
		/// </summary>
		public enum SubmitAction { payment, authorise, paymentConfirm, refund, cancel }

		#endregion //Communication Configurations and Constants

		#region Config Keys

		/// <summary>
		/// These keys name the rows made by CreateDefaultConfiguration and the items in
		/// ProvideValidationItems, and GetConfigurationSetting reads the values back with them.
		/// </summary>
		public const string ConfigKey_MerchantID = "YesPay.MerchantID";
		public const string ConfigKey_MerchantPassword = "YesPay.MerchantPassword";
		public const string ConfigKey_CurrencyCode = "YesPay.CurrencyCode";
		/// <summary>
		/// When non-blank it replaces BaseURL_Production for every request; the action name is
		/// appended with no separator, so the value needs its own trailing separator.
		/// </summary>
		public const string ConfigKey_AlternatePostUrl = "YesPay.AlternatePostURL";

		#endregion //Config Keys

		#region Instance Members

		/// <summary>
		/// When true, payment requests send cnpIndicator=true instead of proceedToACS=false and
		/// skip the automatic authorise step that follows a successful payment.
		/// </summary>
		protected bool _transactionIsMOTO = false;

		#endregion //Instance Members

		#region Constructors

		public YesPayService()
			: base(ResourceFiles.YesPayService.ServiceName)
		{
		}

		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Capability flags: cards, including cards with issue numbers, deferred payments, credits
		/// and voids are supported; bank account payments are not, and SetChequingPayment ignores
		/// its input.
		/// </summary>
		public override bool AcceptsCreditCard
		{
			get { return true; }
		}
		public override bool AcceptsChecking
		{
			get { return false; }
		}
		public override bool AcceptsCardWithIssueNo
		{
			get { return true; }
		}
		public override bool SupportsDeferredPayments
		{
			get { return true; }
		}
		public override bool SupportsPaymentCredit
		{
			get { return true; }
		}
		public override bool SupportsPaymentVoid
		{
			get { return true; }
		}

		#endregion //Properties

		#region Methods

		/// <summary>
		/// All five settings, including the inherited EnablePaymentProfiles key, are marked
		/// Confirm, and each delegate stamps the row's PaymentServiceID with this service's id when
		/// it is applied.
		/// </summary>
		protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
		{
			Dictionary<string, ConfigurationActionItem> items =
				new Dictionary<string, ConfigurationActionItem>
					{
					    {
					        ConfigKey_MerchantID,
					        new ConfigurationActionItem(
					            ConfigKey_MerchantID,
					            ConfigurationAction.Confirm,
					            delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; })
					        },
					    {
					        ConfigKey_MerchantPassword,
					        new ConfigurationActionItem(
					            ConfigKey_MerchantPassword,
					            ConfigurationAction.Confirm,
					            delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; })
					        },
					    {
					        ConfigKey_CurrencyCode,
					        new ConfigurationActionItem(
					            ConfigKey_CurrencyCode,
					            ConfigurationAction.Confirm,
					            delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; })
					        },
					    {
					        ConfigKey_AlternatePostUrl,
					        new ConfigurationActionItem(
					            ConfigKey_AlternatePostUrl,
					            ConfigurationAction.Confirm,
					            delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; })
					        },
					    {
					        ConfigKey_EnablePaymentProfiles,
					        new ConfigurationActionItem(
					            ConfigKey_EnablePaymentProfiles,
					            ConfigurationAction.Confirm,
					            delegate(DataRow row) { row["PaymentServiceID"] = _paymentServiceId; })
					        }
					};
			return items;
		}

		/// <summary>
		/// Creates the same five keys that ProvideValidationItems confirms: four gateway strings
		/// that default to empty, and a yes/no profile flag.
		/// </summary>
		public override DataTable CreateDefaultConfiguration()
		{
			DataTable configTable = CreateEmptyConfigurationTable();

			// YesPay
			AddNewConfigurationRow(
				_paymentServiceId, configTable,
				ConfigKey_MerchantID,
				ResourceFiles.YesPayService.SettingName_MerchantID,
				string.Empty, CustomDataTypes.String, true);

			AddNewConfigurationRow(
				_paymentServiceId, configTable,
				ConfigKey_MerchantPassword,
				ResourceFiles.YesPayService.SettingName_MerchantPassword,
				string.Empty, CustomDataTypes.String, true);
			
			AddNewConfigurationRow(
				_paymentServiceId, configTable,
				ConfigKey_CurrencyCode,
				ResourceFiles.YesPayService.SettingName_CurrencyCode,
				string.Empty, CustomDataTypes.String, true);

			AddNewConfigurationRow(
				_paymentServiceId, configTable,
				ConfigKey_AlternatePostUrl,
				ResourceFiles.YesPayService.SettingName_AlternatePostURL,
				string.Empty, CustomDataTypes.String, true);

			// The profile flag defaults to bool.FalseString, which is "False".
			AddNewConfigurationRow(
				_paymentServiceId, configTable,
				ConfigKey_EnablePaymentProfiles,
				Common.SettingName_EnablePaymentProfiles,
				bool.FalseString, CustomDataTypes.YesNo, true);

			return configTable;
		}

		/// <summary>
		/// Stores only the address and email under "Billing.*" keys; the first name, last name and
		/// phone number are accepted but not kept. A null street2 becomes empty.
		/// </summary>
		public override PaymentService SetCustomerInformation(
			string firstName, string lastName, string street, string street2, string city, string state,
			string country, string postal, string email, string phoneNumber)
		{
			_queryPropertyBag
				.SetProperty("Billing.Street1", street.Trim())
                .SetProperty("Billing.Street2", (street2 ?? string.Empty).Trim())
				.SetProperty("Billing.City", city.Trim())
				.SetProperty("Billing.State", state.Trim())
				.SetProperty("Billing.Country", country.Trim())
				.SetProperty("Billing.Postal", postal.Trim())
				.SetProperty("Billing.Email",email.Trim());

			return this;
		}

		/// <summary>
		/// Stores the amount as a decimal string and the card number after ConvertEx.ToNumbersOnly;
		/// the card type parameter is not used.
		/// </summary>
		public override PaymentService SetCreditCardPayment(
			decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
		{
			_queryPropertyBag
				.SetProperty("Amount", amount.ToString())
				.SetProperty("CardHolder", (cardHolder ?? string.Empty).Trim())
				.SetProperty("CardNumber", ConvertEx.ToNumbersOnly(cardNumber ?? string.Empty, false));

			// CCV is stored only when supplied; without it the key stays unset and ExecutePayment
			// leaves out the CVV field.
			if(!Validation.Empty(verificationCode)) /* If no value is not required */
				_queryPropertyBag.SetProperty("CCV", ConvertEx.ToNumbersOnly(verificationCode ?? string.Empty, false));

			if(!Validation.Empty(expDate))
			{
				// Expiry is parsed only when it holds '/' or '-'; e.g. "07/25" gives ExpiryMonth
				// "07" and ExpiryYear "25", which the payment request joins as "0725". With no
				// separator, no expiry is stored.
				if(expDate.IndexOf('/') >= 0 || expDate.IndexOf('-') >= 0)
				{
					// Any failure while setting the parts is swallowed, which can leave the expiry
					// unset or only half set.
					try
					{
						string[] dateSplit = expDate.Split(new Char[] { '/', '-' });
						_queryPropertyBag.SetProperty("ExpiryMonth", ConvertEx.ToNumbersOnly(dateSplit[0], false));
						_queryPropertyBag.SetProperty("ExpiryYear", ConvertEx.ToNumbersOnly(dateSplit[1], false));
					}
					catch { }
				}
			}

			return this;
		}

		public override PaymentService SetCardWithIssueNoPayment(
			decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
		{
			// Reuses the card path, then adds StartDate and IssueNumber as digits only when they
			// are given.
			this.SetCreditCardPayment(amount, CardTypes.MasterCard, cardHolder, cardNumber, expDate, verificationCode);
			
			// Start Date
			if(!Validation.Empty(startDate))
				_queryPropertyBag.SetProperty("StartDate", ConvertEx.ToNumbersOnly(startDate, false));

			// Issue #
			if(!Validation.Empty(issueNumber))
				_queryPropertyBag.SetProperty("IssueNumber", ConvertEx.ToNumbersOnly(issueNumber, false));

			return this;
		}

		/// <summary>
		/// Does nothing, in line with AcceptsChecking returning false.
		/// </summary>
		public override PaymentService SetChequingPayment(
			decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
		{
			// Not Supported
			return this;
		}

		public override PaymentService SetTrxIdentifierNumber(int value)
		{
			return this.SetTrxIdentifierNumber(value.ToString());
		}
		/// <summary>
		/// The stored identifier feeds BuildMTR and the transIdData field of payment requests.
		/// </summary>
		public override PaymentService SetTrxIdentifierNumber(string value)
		{
			_queryPropertyBag.SetProperty("TrxIdentifier", value.Trim());
			return this;
		}

		/// <summary>
		/// CustomData is kept in the bag but no Execute method in this class sends it.
		/// </summary>
		public override PaymentService SetCustomData(string value)
		{
			_queryPropertyBag.SetProperty("CustomData", (value ?? string.Empty).Trim());
			return this;
		}

		/// <summary>
		/// Empty values are ignored; otherwise the value is appended after a newline to whatever
		/// CustomData already holds.
		/// </summary>
		public override PaymentService AppendCustomData(string value)
		{
			if(!Validation.Empty(value))
			{
				string existingData = _queryPropertyBag.GetProperty("CustomData");
				_queryPropertyBag.SetProperty("CustomData", string.Format("{0}{1}{2}", existingData, Environment.NewLine, value));
			}
			return this;
		}

		/// <summary>
		/// Every outgoing request starts from this fresh bag, so a field from _queryPropertyBag
		/// reaches the gateway only when an Execute method copies it in.
		/// </summary>
		private PropertyBag InitializeNewQuery()
		{
			return new PropertyBag()
				.SetProperty("merchantID", this.GetMerchantID());
		}

		/// <summary>
		/// Pads with leading zeros to 15 characters: "12345" becomes "000000000012345". An empty ID
		/// stays empty, and IDs of 15 or more characters are left as they are.
		/// </summary>
		private string GetMerchantID()
		{
			string merchID = GetConfigurationSetting(_settings, ConfigKey_MerchantID, string.Empty).Trim();
			if(!Validation.Empty(merchID) && merchID.Length < 15)
			{
				while(merchID.Length < 15) // Add Preceding Zeros
					merchID = "0" + merchID;
			}
			return merchID;
		}

		/// <summary>
		/// Returns the SHA-1 hash of the ASCII bytes as 40 uppercase hex characters. BitConverter
		/// gives "AB-CD-…" and the Replace removes the dashes. Under ASCII encoding, any non-ASCII
		/// character hashes as '?'.
		/// </summary>
		private string Encrypt(string value)
		{
			SHA1Managed SHA1 = new SHA1Managed();
			try
			{
				SHA1.Initialize();
				byte[] textBytes = System.Text.Encoding.ASCII.GetBytes(value);
                return BitConverter.ToString(SHA1.ComputeHash(textBytes)).Replace("-","");
			}
			finally
			{
				// Clear runs in finally, so the hash object is released even if hashing throws.
				SHA1.Clear();
			}
		}

		/// <summary>
		/// For action payment with no alternate URL, the result is the production base followed by
		/// "payment".
		/// </summary>
		private string BuildSubmitURL(SubmitAction action)
		{
			string altPostUrl = GetConfigurationSetting(_settings, ConfigKey_AlternatePostUrl, string.Empty).Trim();
			if(Validation.Empty(altPostUrl))
				return YesPayService.BaseURL_Production + action.ToString();
			else
				return altPostUrl + action.ToString();
		}

		/// <summary>
		/// Converts the stored decimal to whole minor units: "12.345" × 100 = 1234.5, which rounds
		/// away from zero to 1235. A result of 0 is what ExecuteReleaseTransaction and
		/// ExecuteCredit treat as having no new amount.
		/// </summary>
		private int GetAmount()
		{
			decimal amount = ConvertEx.ToDecimal(_queryPropertyBag.GetProperty("Amount")) * 100M;
			return ConvertEx.ToInt(Math.Round(amount, 0, MidpointRounding.AwayFromZero));
		}

		private int GetAmount(decimal amount)
		{
			return Convert.ToInt32(Math.Round(amount, 2, MidpointRounding.AwayFromZero)) * 100;
		}

		/// <summary>
		/// The merchant reference is TrxIdentifier followed by the current UTC time formatted as
		/// hhmmss, e.g. "ABC123" + "093015", and is limited to 20 characters.
		/// </summary>
		private string BuildMTR()
		{
			// Set max character length to 20...
			return StringEx.Truncate(_queryPropertyBag.GetProperty("TrxIdentifier") + DateTime.UtcNow.ToString("hhmmss"), 20, false);
		}

		/// <summary>
		/// Returns empty because each Execute method builds its own query string and digest.
		/// </summary>
		protected override string ProvideQueryStringPostData()
		{
			return string.Empty;
		}

		public override PaymentResponse ExecutePayment()
		{
			// The same integer goes into the amount field and the digest, so both always match.
			int amount = GetAmount();
			string mtr = this.BuildMTR();
			PropertyBag props = this.InitializeNewQuery();

			// The payment request is sent with confirm=false and the billing fields copied from
			// the query bag.
			props
				.SetProperty("MTR", mtr)
				.SetProperty("version", "2000")
				.SetProperty("confirm", "false")
				.SetProperty("amount", amount.ToString())
				.SetProperty("currency", GetConfigurationSetting(_settings, ConfigKey_CurrencyCode, string.Empty))
				.SetProperty("transIdData", StringEx.Truncate(_queryPropertyBag.GetProperty("TrxIdentifier"), 256, false))
				.SetProperty("addLine1", _queryPropertyBag.GetProperty("Billing.Street1"))
				.SetProperty("addLine2", _queryPropertyBag.GetProperty("Billing.Street2"))
				.SetProperty("city", _queryPropertyBag.GetProperty("Billing.City"))
				.SetProperty("postcode", _queryPropertyBag.GetProperty("Billing.Postal"))
				.SetProperty("state", _queryPropertyBag.GetProperty("Billing.State"));

			// The stored country abbreviation is turned into its ISO code; if the lookup finds
			// nothing, the country field is left out.
			if(!Validation.Empty(_queryPropertyBag.GetProperty("Billing.Country")))
			{
				CountriesLookup.CountryInformation countryInfo =
					new CountriesLookup().GetByAbbreviation(_queryPropertyBag.GetProperty("Billing.Country"));
				if(countryInfo != null)
					props.SetProperty("country", countryInfo.ISOCodeAsString);
			}
			
			// expiryDate is month followed by year with no separator, e.g. "07" + "25" = "0725".
			props
				.SetProperty("email", _queryPropertyBag.GetProperty("Billing.Email"))
				.SetProperty("crdHldName", _queryPropertyBag.GetProperty("CardHolder"))
				.SetProperty("cardNumber", _queryPropertyBag.GetProperty("CardNumber"))
				.SetProperty("expiryDate", _queryPropertyBag.GetProperty("ExpiryMonth") + _queryPropertyBag.GetProperty("ExpiryYear"));

			if(!Validation.Empty(_queryPropertyBag.GetProperty("CCV")))
				props.SetProperty("CVV", _queryPropertyBag.GetProperty("CCV"));
			if(!Validation.Empty(_queryPropertyBag.GetProperty("StartDate")))
				props.SetProperty("startDate", _queryPropertyBag.GetProperty("StartDate"));
			if(!Validation.Empty(_queryPropertyBag.GetProperty("IssueNumber")))
				props.SetProperty("issueNumber", _queryPropertyBag.GetProperty("IssueNumber"));

			// MOTO requests flag card-not-present; other requests send proceedToACS=false.
			if(_transactionIsMOTO)
			{
				props.SetProperty("cnpIndicator", "true");
			}
			else
			{
				props.SetProperty("proceedToACS", "false");
			}
			
			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			// The digest hashes MTR, amount and password joined with no separators, e.g.
			// "ABC1230930151235" followed by the password. The password itself is never sent.
			string digest = Encrypt(mtr + amount + merchPass);

			// The hex digest has no characters that need escaping, so it is appended to the
			// encoded query string as it is.
			PaymentResponse response = ExecuteQueryStringRequest(
				BuildSubmitURL(SubmitAction.payment), props.ToQueryString(true) + "&digest=" + digest);

			// In Response to ACS Document - Action 1... Send Confirm if 3D Secure doesn't want us to open ACS form
			if(!_transactionIsMOTO && response.IsSuccess && Validation.Empty(response.ResponseProperties.GetProperty("ACSUrl")))
			{
				// A successful reply with no ACSUrl means no 3-D Secure redirect is needed, so the
				// payment is authorised at once with an empty PaRes, using the MTR, AUTHID and
				// amount the gateway returned.
				PaymentResponse authTrx = this.ExecuteAuthoriseTransaction(response, string.Empty, false);
				// If authorisation fails, its response is returned and the payment reply is
				// dropped.
				if(!authTrx.IsSuccess) return authTrx;

				// Merge Response Properties
				foreach(KeyValuePair<string, string> field in response.ResponseProperties)
				{
					// Payment reply fields are copied with a "Payment." prefix so they can't
					// overwrite the authorise reply's own keys.
					authTrx.ResponseProperties.SetProperty("Payment." + field.Key, field.Value);
				}
				response = authTrx;
			}

			// When ACSUrl is present, this reply is returned as it is, so Requires3DAuth is true
			// on it.
			return response;
		}

		/// <summary>
		/// Follows the same flow as ExecutePayment, but sends confirm=true both in the payment
		/// request and in the automatic authorise step.
		/// </summary>
		public override PaymentResponse ExecuteDeferredPayment()
		{
			int amount = GetAmount();
			string mtr = this.BuildMTR();
			PropertyBag props = this.InitializeNewQuery();
			props
				.SetProperty("MTR", mtr)
				.SetProperty("version", "2000")
				.SetProperty("confirm", "true")
				.SetProperty("amount", amount.ToString())
				.SetProperty("currency", GetConfigurationSetting(_settings, ConfigKey_CurrencyCode, string.Empty))
				.SetProperty("transIdData", StringEx.Truncate(_queryPropertyBag.GetProperty("TrxIdentifier"), 256, false))
				.SetProperty("addLine1", _queryPropertyBag.GetProperty("Billing.Street1"))
				.SetProperty("addLine2", _queryPropertyBag.GetProperty("Billing.Street2"))
				.SetProperty("city", _queryPropertyBag.GetProperty("Billing.City"))
				.SetProperty("postcode", _queryPropertyBag.GetProperty("Billing.Postal"))
				.SetProperty("state", _queryPropertyBag.GetProperty("Billing.State"));

			if(!Validation.Empty(_queryPropertyBag.GetProperty("Billing.Country")))
			{
				CountriesLookup.CountryInformation countryInfo =
					new CountriesLookup().GetByAbbreviation(_queryPropertyBag.GetProperty("Billing.Country"));
				if(countryInfo != null)
					props.SetProperty("country", countryInfo.ISOCodeAsString);
			}
			
			props
				.SetProperty("email", _queryPropertyBag.GetProperty("Billing.Email"))
				.SetProperty("crdHldName", _queryPropertyBag.GetProperty("CardHolder"))
				.SetProperty("cardNumber", _queryPropertyBag.GetProperty("CardNumber"))
				.SetProperty("expiryDate", _queryPropertyBag.GetProperty("ExpiryMonth") + _queryPropertyBag.GetProperty("ExpiryYear"));

			if(!Validation.Empty(_queryPropertyBag.GetProperty("CCV")))
				props.SetProperty("CVV", _queryPropertyBag.GetProperty("CCV"));
			if(!Validation.Empty(_queryPropertyBag.GetProperty("StartDate")))
				props.SetProperty("startDate", _queryPropertyBag.GetProperty("StartDate"));
			if(!Validation.Empty(_queryPropertyBag.GetProperty("IssueNumber")))
				props.SetProperty("issueNumber", _queryPropertyBag.GetProperty("IssueNumber"));

			if(_transactionIsMOTO)
			{
				props.SetProperty("cnpIndicator", "true");
			}
			else
			{
				props.SetProperty("proceedToACS", "false");
			}
			
			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			string digest = Encrypt(mtr + amount + merchPass);

			PaymentResponse response = ExecuteQueryStringRequest(
				BuildSubmitURL(SubmitAction.payment), props.ToQueryString(true) + "&digest=" + digest);

			// In Response to ACS Document - Action 1... Send Confirm if 3D Secure doesn't want us to open ACS form
			if(!_transactionIsMOTO && response.IsSuccess && Validation.Empty(response.ResponseProperties.GetProperty("ACSUrl")))
			{
				// Execute Authorization with confirm=true
				PaymentResponse authTrx = this.ExecuteAuthoriseTransaction(response, string.Empty, true);
				if(!authTrx.IsSuccess) return authTrx;

				// Merge Response Properties
				foreach(KeyValuePair<string, string> field in response.ResponseProperties)
				{
					authTrx.ResponseProperties.SetProperty("Payment." + field.Key, field.Value);
				}
				response = authTrx;
			}

			return response;
		}

		/// <summary>
		/// Uses the current query amount, or the original reply's "amount" when that is 0, and
		/// posts MTR and AUTHID to paymentConfirm with a digest of MTR+AUTHID+amount+password.
		/// </summary>
		public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
		{
			int amount = this.GetAmount();
			if(amount == 0)
			{
				amount = ConvertEx.ToInt(originalTrxResponse.ResponseProperties.GetProperty("amount"));
			}

			string mtr = originalTrxResponse.ResponseProperties.GetProperty("MTR");
			string authid = originalTrxResponse.ResponseProperties.GetProperty("AUTHID");

			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			PropertyBag props = this.InitializeNewQuery();
			props
				.SetProperty("MTR", mtr)
				.SetProperty("AUTHID", authid)
				.SetProperty("amount", amount.ToString());

			string digest = Encrypt(mtr + authid + amount + merchPass);
			
			PaymentResponse response = ExecuteQueryStringRequest(
				BuildSubmitURL(SubmitAction.paymentConfirm), props.ToQueryString(true) + "&digest=" + digest);

			return response;
		}

		/// <summary>
		/// Every value except PaRes and confirm comes from the earlier reply, so the amount in the
		/// digest is the one the gateway returned. confirm.ToString() sends "True" or "False".
		/// </summary>
		public PaymentResponse ExecuteAuthoriseTransaction(
			PaymentResponse originalTrxResponse, string paRes, bool confirm)
		{
			int amount = ConvertEx.ToInt(originalTrxResponse.ResponseProperties.GetProperty("amount"));
			string mtr = originalTrxResponse.ResponseProperties.GetProperty("MTR");
			string authid = originalTrxResponse.ResponseProperties.GetProperty("AUTHID");

			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			PropertyBag props = this.InitializeNewQuery();
			props
				.SetProperty("MTR", mtr)
				.SetProperty("AUTHID", authid)
				.SetProperty("confirm", confirm.ToString())
				.SetProperty("amount", amount.ToString())
				.SetProperty("PaRes", paRes)
				.SetProperty("version","2000")
				;

			string digest = Encrypt(mtr + authid + amount + merchPass);
			
			PaymentResponse response = ExecuteQueryStringRequest(
				BuildSubmitURL(SubmitAction.authorise), props.ToQueryString(true) + "&digest=" + digest);
			
			return response;
		}

		/// <summary>
		/// A void needs only MTR and PGTR from the original reply; no amount is sent, and the
		/// digest is MTR+PGTR+password.
		/// </summary>
		public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
		{
			string mtr = originalTrxResponse.ResponseProperties.GetProperty("MTR");
			string pgtr = originalTrxResponse.ResponseProperties.GetProperty("PGTR");

			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			PropertyBag props = this.InitializeNewQuery();
			props
				.SetProperty("MTR", mtr)
				.SetProperty("PGTR", pgtr)
				;

			string digest = Encrypt(mtr + pgtr + merchPass);
			
			PaymentResponse response = ExecuteQueryStringRequest(
				BuildSubmitURL(SubmitAction.cancel), props.ToQueryString(true) + "&digest=" + digest);
			
			return response;
		}

		/// <summary>
		/// Sends no request and returns a made-up reply whose result "0" makes IsSuccess true.
		/// </summary>
		public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
		{
			// YesPay Doesn't Provide Pre-Authorization records, just perform the payment...
			return new YesPayTransactionResponse("result=0");
		}

		public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
		{
			// The refund amount falls back to the original reply's "amount" when no amount is set
			// now; the digest is MTR+PGTR+amount+password.
			int amount = this.GetAmount();
			if(amount == 0)
			{
				amount = ConvertEx.ToInt(originalTrxResponse.ResponseProperties.GetProperty("amount"));
			}

			string mtr = originalTrxResponse.ResponseProperties.GetProperty("MTR");
			string PGTR = originalTrxResponse.ResponseProperties.GetProperty("PGTR");

			string merchPass = GetConfigurationSetting(_settings, ConfigKey_MerchantPassword, string.Empty);
			PropertyBag props = this.InitializeNewQuery();
			props
				.SetProperty("MTR", mtr)
				.SetProperty("PGTR", PGTR)
				.SetProperty("refundAmount", amount.ToString())
				;

			string digest = Encrypt(mtr + PGTR + amount + merchPass);

			return ExecuteQueryStringRequest(BuildSubmitURL(SubmitAction.refund),
				props.ToQueryString(true) + "&digest=" + digest);
		}

		/// <summary>
		/// When the gateway gives no message, the text comes from the resource "ServiceCode_" plus
		/// the result, e.g. result "5" looks up "ServiceCode_5". A failed or empty lookup falls
		/// back to generic text, which is saved as "message" so ReasonText returns it.
		/// </summary>
		protected override PaymentResponse ParseServiceResponseString(string responseString)
		{
			YesPayTransactionResponse response = new YesPayTransactionResponse(responseString);
			if(Validation.Empty(response.ReasonText)) // Find response string in the resource file
			{
				string value = string.Empty;
				try
				{
					value = ResourceFiles.YesPayService.ResourceManager.GetString("ServiceCode_" + response.ReasonCode) ?? string.Empty;
				}
				catch{}

				if(Validation.Empty(value))
					value = "An unknow problem occured with the service, an error response was not provided.";

				response.ResponseProperties.SetProperty("message", value);
			}

			return response;
		}

		#endregion //Methods

		#region ICommercePaymentProvider Implementation

		/// <summary>
		/// Finds the profile in the order's data context and returns a failure response if it is
		/// missing. Otherwise it fills the query bag from the card profile and runs a deferred
		/// payment when authorizeOnly is set, or a full payment when it isn't.
		/// </summary>
		public override Evolution.API.IPaymentResponse ProcessPayment(
			Evolution.API.Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			Evolution.API.ContactPaymentProfile profile =
				order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if(profile == null)
			{
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}
			else
			{
				Evolution.API.NewCreditCardProfile creditCard =
					this.DeserializeDefaultPaymentProfileInformation(profile);
				Evolution.API.Design.Address address =
					new Evolution.API.Design.Address(creditCard.BillingAddress);

				// Runs before the setters, which all write into _queryPropertyBag.
				this.RefreshQueryProperties(string.Empty);
				// The hashed order ID becomes TrxIdentifier, which is the start of the MTR and the
				// value of transIdData.
				this.SetTrxIdentifierNumber(Caltanex.Text.StringEx.Hash(order.ID)); // Track Order Info with CrossRef
				this.SetCustomerInformation( // Address Verification System Fields
					creditCard.FirstName, creditCard.LastOrCompanyName,
					address.Street, address.Street2, address.City, address.State, address.Country, address.PostalCode,
					creditCard.EmailAddress, string.Empty);
				// The amount is rounded to 2 places away from zero, and expiry is formatted so
				// SetCreditCardPayment can split it: month 7, year 2025 gives "07/25".
				this.SetCreditCardPayment(
					Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero),
					CardTypes.MasterCard, creditCard.FullNameForwards, creditCard.CardNumber,
					string.Format("{0:00}/{1:00}", creditCard.ExpiryMonth, creditCard.ExpiryYear % 100), ccv);

				if(authorizeOnly)
					return (Evolution.API.IPaymentResponse)this.ExecuteDeferredPayment();
				else
					return (Evolution.API.IPaymentResponse)this.ExecutePayment();
			}
		}
		/// <summary>
		/// Works like the order overload, but uses the payment's data context, ID and
		/// DisplayAmount.
		/// </summary>
		public override Evolution.API.IPaymentResponse ProcessPayment(
			Evolution.API.Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			Evolution.API.ContactPaymentProfile profile =
				payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if(profile == null)
			{
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}
			else
			{
				Evolution.API.NewCreditCardProfile creditCard =
					this.DeserializeDefaultPaymentProfileInformation(profile);
				Evolution.API.Design.Address address =
					new Evolution.API.Design.Address(creditCard.BillingAddress);

				this.RefreshQueryProperties(string.Empty);
				this.SetTrxIdentifierNumber(Caltanex.Text.StringEx.Hash(payment.ID)); // Track Order Info with CrossRef
				this.SetCustomerInformation( // Address Verification System Fields
					creditCard.FirstName, creditCard.LastOrCompanyName,
					address.Street, address.Street2, address.City, address.State, address.Country, address.PostalCode,
					creditCard.EmailAddress, string.Empty);
				this.SetCreditCardPayment(
					Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero),
					CardTypes.MasterCard, creditCard.FullNameForwards, creditCard.CardNumber,
					string.Format("{0:00}/{1:00}", creditCard.ExpiryMonth, creditCard.ExpiryYear % 100), ccv);

				if(authorizeOnly)
					return (Evolution.API.IPaymentResponse)this.ExecuteDeferredPayment();
				else
					return (Evolution.API.IPaymentResponse)this.ExecutePayment();
			}
		}

		#endregion //ICommercePaymentProvider Implementation
        
		#region YesPayTransactionResponse Class

		/// <summary>
		/// Wraps the gateway's query-string reply in a PropertyBag, and every property reads a key
		/// from it.
		/// </summary>
		public class YesPayTransactionResponse : PaymentResponse, Evolution.API.IPaymentResponse
		{
			private PropertyBag values;

			public YesPayTransactionResponse()
			{
				values = new PropertyBag();
			}

			public YesPayTransactionResponse(string queryString)
			{
				values = new PropertyBag(queryString);
			}

			public override bool IsSuccess
			{
				// Success only when result is exactly "0"; a missing result counts as failure.
				get { return StringEx.Equals(this.ReasonCode, "0"); }
			}

			public override string ReasonCode
			{
				get { return values.GetProperty("result"); }
			}
			public override string ReasonText
			{
				get { return values.GetProperty("message"); }
			}
			public override string ApprovalCode
			{
				get { return values.GetProperty("authCode"); }
			}
			public override string TransactionId
			{
				// Prefers AUTHID, which payment and authorise replies carry, and falls back to
				// PGTR.
				get
				{
					string authID = values.GetProperty("AUTHID");
					if(!Validation.Empty(authID)) return authID;
					return values.GetProperty("PGTR");
				}
			}

			public string ACSUrl
			{
				get { return values.GetProperty("ACSUrl"); }
			}
			public string PaReq
			{
				get { return values.GetProperty("PaReq"); }
			}
			public bool Requires3DAuth
			{
				// True whenever the reply carries an ACSUrl; that step is later completed through
				// ExecuteAuthoriseTransaction with a PaRes value.
				get { return !Validation.Empty(this.ACSUrl); }
			}

			public override string TrxIdentifierNo
			{
				// Kept inside the bag, so it is serialized with the gateway fields.
				get { return values.GetProperty("TrxIdentifierNo"); }
				set { values.SetProperty("TrxIdentifierNo", value ?? string.Empty); }
			}

			public override PropertyBag ResponseProperties
			{
				get { return values; }
			}

			public override string SerializeResponseProperties()
			{
				// The bag is tagged with the service's assembly-qualified type name when
				// serialized.
				return PaymentResponse.SerializePropertyBag(
					"Evolution.PaymentServices.YesPayService,Evolution.PaymentServices", this.values);
			}
			public override void DeserializeResponseProperties(string data)
			{
				// Replaces the whole bag, dropping any values held before.
				this.values = PaymentResponse.DeserializePropertyBag(data);
			}

			public override string ResponseSummary()
			{
				// Adds each response property after the base summary on its own line, indented by
				// four spaces.
				StringBuilder results = new StringBuilder(base.ResponseSummary());
				results.AppendLine();
				results.AppendLine("Response Properties:");
				foreach(KeyValuePair<string, string> pair in this.ResponseProperties)
				{
					results.AppendLine("    " + pair.Key + ": " + pair.Value);
				}
				return results.ToString();
			}
		}

		#endregion //YesPayTransactionResponse Class
	}
}
