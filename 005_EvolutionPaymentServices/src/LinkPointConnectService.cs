using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	/// <summary>
	/// LinkPointConnect is a leading global merchant account provider and payment gateway that is Visa Certified and 
	/// MasterCard SDP Certified.
	/// </summary>
	public class LinkPointConnectService : PaymentService
	{
		/// <summary>LinkPoint Test transaction submission URL.</summary>
		public const string SUBMIT_URL_Test = "https://www.staging.linkpointcentral.com/lpc/servlet/lppay";
		/// <summary>LinkPoint Production transaction submission URL.</summary>
		public const string SUBMIT_URL_Live = "https://www.linkpointcentral.com/lpc/servlet/lppay";
		/// <summary>Default transaction mode (example: payonly).</summary>
		public const string DEFAULT_mode = "payonly";
		/// <summary>Default transaction origin (example: eci).</summary>
		public const string DEFAULT_trxOrigin = "eci";
		/// <summary>Default transaction type (example: sale).</summary>
		public const string DEFAULT_trxType = "sale";
		/// <summary>Default for including debug information (e.g. debug/test mode on/off).</summary>
		public const bool DEFAULT_includeDebug = false;
		/// <summary>Default for forcing LinkPoint transaction authentication.</summary>
		public const bool DEFAULT_authenticateTrx = false;
		/// <summary>Default for using the LinkPoint Staging (Test) server.</summary>
		public const bool DEFAULT_useStagingServer = false;

		/// <summary>LinkPoint specific actual submit URL.</summary>
		protected string _submitUrl = string.Empty;

		/// <summary>LinkPoint payment response message.</summary>
		public class LinkPointAIMPaymentResponse : PaymentResponse, IPaymentResponse
		{
			#region class-level declarations

			private PropertyBag _responseProperties = null;

			#endregion

			/// <summary>
			/// LinkPoint payment response constructor.
			/// </summary>
			public LinkPointAIMPaymentResponse() : base()
			{
				_responseProperties = new PropertyBag();
			}
			/// <summary>
			/// LinkPoint payment response constructor used by ExecutePayment() method
			/// that receives the payment processing service response string.
			/// </summary>
			/// <param name="responseString">The payment processing service response string.</param>
			public LinkPointAIMPaymentResponse(string responseString)
			{
				ResponseString = responseString;

				_responseProperties = new PropertyBag();

				// An empty reply builds no properties, so every getter below reads from an empty
				// bag.
				if (!responseString.Empty())
				{
					// parse the payment service response for INPUT element name/value pairs...
					Regex regEx = new Regex("<INPUT[^>]+>", RegexOptions.IgnoreCase);
					MatchCollection matches = regEx.Matches(responseString);
					string key, value;
					foreach (Match match in matches)
					{
						// A missing name or value attribute leaves the captured group empty, so
						// the pair is stored with an empty key or value rather than skipped. A
						// value of "" also comes back empty, because the pattern needs at least
						// one character between the quotes.
						key = Regex.Match(match.Value, "name=[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase).Groups[1].Value;
						value = Regex.Match(match.Value, "value=[\"']([^\"']+)[\"']", RegexOptions.IgnoreCase).Groups[1].Value;
						_responseProperties.SetProperty(key, value);
					}
				}
			}
			/// <summary>
			/// LinkPoint payment response constructor used by ExecutePayment() method
			/// that receives the payment processing service response string.
			/// </summary>
			/// <param name="responseProperties">The payment processing service response string.</param>
			internal LinkPointAIMPaymentResponse(PropertyBag responseProperties)
			{
				// A null bag is replaced with an empty one, so the property getters always have a
				// bag to read from.
				_responseProperties = responseProperties ?? new PropertyBag();
			}

			/// <summary>
			/// Indicates whether trx was a success.
			/// </summary>
			public override bool IsSuccess
			{
				get
				{
					// Only a status of APPROVED, in any letter case, counts as success. Every
					// other status, including the failure text set for an empty reply, is treated
					// as a failure.
					return _responseProperties.GetProperty("status").Equals("APPROVED", StringComparison.OrdinalIgnoreCase);
				}
			}

			/// <summary>
			/// Gets the error code from the response.
			/// </summary>
			/// <value>The reason code string.</value>
			public override string ReasonCode
			{
				get
				{
					return _responseProperties.GetProperty("status");
				}
			}
			/// <summary>
			/// Gets the error text from the response.
			/// </summary>
			/// <value>The reason status string.</value>
			public override string ReasonText
			{
				get
				{
					// No reason text is given on success or when no raw reply string was kept.
					if (IsSuccess || ResponseString.Empty()) return string.Empty;

					string reasonText = _responseProperties.GetProperty("failReason");

					if (reasonText.Empty())
					{
						// If there is no failReason field, the whole reply page is flattened to
						// plain text and used as the reason. If even that fails, a fixed resource
						// message is used instead.
						try { reasonText = HTML.PlainText(ResponseString); }
						catch { reasonText = ResourceFiles.LinkPointConnectService.Exception_UnableToParseResponse; }
					}

					return reasonText;
				}
			}

			/// <summary>
			/// Gets the authorization code from the response.
			/// </summary>
			/// <value>The approval code string.</value>
			public override string ApprovalCode
			{
				get
				{
					return _responseProperties.GetProperty("approval_code");
				}
			}
			/// <summary>
			/// The specific Payment Service transaction ID (if successful).
			/// </summary>
			public override string TransactionId
			{
				get
				{
					// The gateway's OID field is used as the transaction id.
					return _responseProperties.GetProperty("OID");
				}
			}

			/// <summary>
			/// The Evolution trx identifier string (the order's or some other Evolution object identifier).
			/// </summary>
			/// <remarks>
			/// Gets/sets the trx identifier string (from: TrxIdentifierNo).
			/// </remarks>
			public override string TrxIdentifierNo
			{
				get
				{
					return _responseProperties.GetProperty("TrxIdentifierNo");
				}
				set
				{
					// Null is stored as an empty string, so the getter never returns null for a
					// value set through here.
					_responseProperties.SetProperty("TrxIdentifierNo", value ?? string.Empty);
				}
			}

			/// <summary>
			/// Retrieve the properties of the payment response.
			/// </summary>
			public override PropertyBag ResponseProperties { get { return _responseProperties; } }

			/// <summary>
			/// Serialize the response properties.
			/// </summary>
			/// <returns></returns>
			public override string SerializeResponseProperties()
			{
				// The type string names this service class and its assembly as written here. It
				// has to be kept in step if either is renamed.
				return SerializePropertyBag("Evolution.PaymentServices.LinkPointConnectService,Evolution.PaymentServices", _responseProperties);
			}
			/// <summary>
			/// Deserialize the parameter into the response properties and return to caller.
			/// </summary>
			/// <param name="data">Serialized string of presumed response properties.</param>
			public override void DeserializeResponseProperties(string data)
			{
				// This replaces the whole bag, so values set earlier, such as TrxIdentifierNo, are
				// discarded.
				_responseProperties = DeserializePropertyBag(data);
			}


		}


		/// <summary>
		/// LinkPointConnect PaymentService constructor.
		/// </summary>
		public LinkPointConnectService() : base(ResourceFiles.LinkPointConnectService.ServiceName)
		{
		}


		/// <summary>
		/// LinkPointConnect Payment service accepts credit card type payments.
		/// </summary>
		/// <value>Whether or not service supports payments made by Credit Card</value>  
		public override bool AcceptsCreditCard
		{
			get { return true; }
		}
		/// <summary>
		/// LinkPointConnect Payment service does not accept chequing payments.
		/// </summary>
		/// <value>Whether or not service supports payments made by Chequing</value>  
		public override bool AcceptsChecking
		{
			get { return false; }
		}
		/// <summary>
		/// LinkPointConnect Payment service does not accept CardWithIssueNo payments.
		/// </summary>
		/// <value>Whether or not service supports payments made by CardWithIssueNo</value>  
		public override bool AcceptsCardWithIssueNo
		{
			get { return false; }
		}
		/// <summary>
		/// LinkPointConnect Payment service does not support the concept of deferred payments as a separate transaction.
		/// </summary>
		/// <value>Whether or not service supports the concept of deferred payments</value>  
		public override bool SupportsDeferredPayments
		{
			get { return false; }
		}
		/// <summary>
		/// LinkPointConnect Payment service does not support the concept of payment credits as a separate transaction.
		/// </summary>
		/// <value>Whether or not service supports the concept of payment credits</value>  
		public override bool SupportsPaymentCredit
		{
			get { return false; }
		}
		/// <summary>
		/// LinkPointConnect Payment service does not support the concept of voiding payments as a separate transaction.
		/// </summary>
		/// <value>Whether or not service supports the concept of voiding payments</value>  
		public override bool SupportsPaymentVoid
		{
			get { return false; }
		}

		#region configuration methods

		/// <summary>
		/// LinkPoint configuration items supported for validation that are different than their configuration item key names.
		/// Key is the PaymentServiceSetting key name, and the Value is the actual configuration item key name, and the
		/// configuration item action.
		/// </summary>
		/// <returns>
		/// The configuration items as LinkPoint view of configruation.
		/// </returns>
		protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
		{
			// Each setting is confirmed under its own key, and each delegate stamps the row with
			// this service's id.
			return new Dictionary<string, ConfigurationActionItem>
                       {
                           {
                               "storename",
                               new ConfigurationActionItem("storename", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "linkpointUserId",
                               new ConfigurationActionItem("linkpointUserId", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "mode",
                               new ConfigurationActionItem("mode", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "trxOrigin",
                               new ConfigurationActionItem("trxOrigin", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "trxType",
                               new ConfigurationActionItem("trxType", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "submissionUrl",
                               new ConfigurationActionItem("submissionUrl", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "responseUrl",
                               new ConfigurationActionItem("responseUrl", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "successUrl",
                               new ConfigurationActionItem("successUrl", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "failureUrl",
                               new ConfigurationActionItem("failureUrl", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "includeDebug",
                               new ConfigurationActionItem("includeDebug", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           { row["PaymentServiceID"] = _paymentServiceId; })
                               },
                           {
                               "authenticateTransaction",
                               new ConfigurationActionItem("authenticateTransaction", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           {
                                                               row["PaymentServiceID"] =
                                                               _paymentServiceId;
                                                           })
                               },
                           {
                               "useStagingServer",
                               new ConfigurationActionItem("useStagingServer", ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           {
                                                               row["PaymentServiceID"] =
                                                               _paymentServiceId;
                                                           })
                               },
                           {
                               ConfigKey_EnablePaymentProfiles,
                               new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles, ConfigurationAction.Confirm,
                                                           delegate(DataRow row)
                                                           {
                                                               row["PaymentServiceID"] = _paymentServiceId;
                                                           })
                               }
                       };
		}

		/// <summary>
		/// Create (in-memory) a default set of LinkPointConnectService payment service configuration settings.
		/// </summary>
		/// <returns>
		/// The DataTable which is the payment service configuration.
		/// </returns>
		public override DataTable CreateDefaultConfiguration()
		{
			// The seeded rows use the same keys that RefreshQueryProperties and ExecutePayment
			// read. Renaming a key here means changing it in those places too.
			DataTable returnTable = CreateEmptyConfigurationTable();

			AddNewConfigurationRow(_paymentServiceId, returnTable, "storename", ResourceFiles.LinkPointConnectService.SettingName_MerchantId, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "linkpointUserId", ResourceFiles.LinkPointConnectService.SettingName_UserId, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "mode", ResourceFiles.LinkPointConnectService.SettingName_Mode, DEFAULT_mode, CustomDataTypes.String, false);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "trxOrigin", ResourceFiles.LinkPointConnectService.SettingName_TrxOrigin, DEFAULT_trxOrigin, CustomDataTypes.String, false);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "trxType", ResourceFiles.LinkPointConnectService.SettingName_TrxType, DEFAULT_trxType, CustomDataTypes.String, false);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "submissionUrl", ResourceFiles.LinkPointConnectService.SettingName_SubmissionUrl, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "responseUrl", ResourceFiles.LinkPointConnectService.SettingName_ResponseUrl, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "successUrl", ResourceFiles.LinkPointConnectService.SettingName_SuccessUrl, string.Empty, CustomDataTypes.String, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "failureUrl", ResourceFiles.LinkPointConnectService.SettingName_FailureUrl, string.Empty, CustomDataTypes.String, true);
			// Booleans are seeded as their string form, such as "False", and read back as bool by
			// GetConfigurationSetting.
			AddNewConfigurationRow(_paymentServiceId, returnTable, "includeDebug", ResourceFiles.LinkPointConnectService.SettingName_IncludeDebugInfo, false.ToString(), CustomDataTypes.YesNo, true);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "authenticateTransaction", ResourceFiles.LinkPointConnectService.SettingName_AuthenticateTrx, false.ToString(), CustomDataTypes.YesNo, false);
			AddNewConfigurationRow(_paymentServiceId, returnTable, "useStagingServer", ResourceFiles.LinkPointConnectService.SettingName_UseStagingServer, false.ToString(), CustomDataTypes.YesNo, true);

            AddNewConfigurationRow(_paymentServiceId, returnTable, ConfigKey_EnablePaymentProfiles, ResourceFiles.Common.SettingName_EnablePaymentProfiles, bool.FalseString, CustomDataTypes.YesNo, true);

			// return the seeded configuration data table...
			return returnTable;
		}

		#endregion

		#region query building methods

		/// <summary>
		/// Ensure the query string properties supplied by the merchant's configuration are added into the query string property bag.
		/// </summary>
		/// <param name="customArgs">From PaymentProcessor PaymentService specific options (Authentication='true', LogIP='true', LogUserAgent='true', etc.)..</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCustomerInformation()).
		/// </returns>
		/// <remarks>
		/// _queryPropertyBag will be the updated variable that all other methods need references to.
		/// </remarks>
		public override PaymentService RefreshQueryProperties(string customArgs)
		{
			// A fresh bag is created on every call, and anything set before it is lost. Call this
			// first, then the Set methods, then ExecutePayment.
			_queryPropertyBag = new PropertyBag();

			_queryPropertyBag.SetProperty("storename", GetConfigurationSetting(_settings, "storename", string.Empty));
			string linkpointUserId = GetConfigurationSetting(_settings, "linkpointUserId", string.Empty);
			// userid is only sent when one is configured, so the gateway never receives an empty
			// userid field.
			if (!string.IsNullOrEmpty(linkpointUserId))
			{
				_queryPropertyBag.SetProperty("userid", linkpointUserId);
			}

			_queryPropertyBag.SetProperty("mode", GetConfigurationSetting(_settings, "mode", DEFAULT_mode));
			_queryPropertyBag.SetProperty("txnorg", GetConfigurationSetting(_settings, "trxOrigin", DEFAULT_trxOrigin));
			_queryPropertyBag.SetProperty("txntype", GetConfigurationSetting(_settings, "trxType", DEFAULT_trxType));

			string responseUrl = GetConfigurationSetting(_settings, "responseUrl", string.Empty);
			// Blank or whitespace-only URLs are left out of the request instead of being sent
			// empty.
			if (!string.IsNullOrWhiteSpace(responseUrl))
				_queryPropertyBag.SetProperty("responseURL", responseUrl);

			string failureUrl = GetConfigurationSetting(_settings, "failureUrl", string.Empty);
			if (!string.IsNullOrWhiteSpace(failureUrl))
				_queryPropertyBag.SetProperty("responseFailURL", failureUrl);

			string successUrl = GetConfigurationSetting(_settings, "successUrl", string.Empty);
			if (!string.IsNullOrWhiteSpace(successUrl))
				_queryPropertyBag.SetProperty("responseSuccessURL", successUrl);

			// The staging server is chosen here, and the debug flag is only sent to staging. A
			// live request never carries a debug field, whatever includeDebug says.
			if (GetConfigurationSetting(_settings, "useStagingServer", DEFAULT_useStagingServer))
			{
				_submitUrl = SUBMIT_URL_Test;
				_queryPropertyBag.SetProperty("debug", GetConfigurationSetting(_settings, "includeDebug", DEFAULT_includeDebug).ToString());
			}
			else
			{
				_submitUrl = SUBMIT_URL_Live;
			}

			// save off the custom args until needed...
			_customArgs = customArgs ?? string.Empty;

			return this;
		}

		/// <summary>
		/// Set the customer's information to be sent to the payment processing service.
		/// </summary>
		/// <param name="firstName">Customer's First name.</param>
		/// <param name="lastName">Customer's Last name.</param>
		/// <param name="street">Customer's Billing Address Street line #1.</param>
		/// <param name="street2">Customer's Billing Address Street line #2.</param>
		/// <param name="city">Customer's Billing Address City.</param>
		/// <param name="state">Customer's Billing Address State.</param>
		/// <param name="country">Customer's Billing Address Country.</param>
		/// <param name="postal">Customer's Billing Address Postal Code.</param>
		/// <param name="email">Customer's Email Address.</param>
		/// <param name="phoneNumber">Customer's Phone Number.</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCreditCardPayment()).
		/// </returns>
		public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
		{
			// First and last name are joined and trimmed, so a missing part leaves no stray space.
			// SetCreditCardPayment may later replace this value with the card holder name.
			_queryPropertyBag.SetProperty("bname", string.Format("{0} {1}", firstName, lastName).Trim() );
			_queryPropertyBag.SetProperty("email", email);

			// baddr1 holds at most 30 characters, and the rest of a longer street is carried into
			// baddr2. For example, a 40-character street with street2 "Apt 5" gives the first 30
			// characters in baddr1, and the remaining 10 characters plus " Apt 5" in baddr2, cut
			// to 30.
			if (street.Length > 30)
			{
				_queryPropertyBag.SetProperty("baddr1", street.Substring(0, 30));
				string overage = street.Substring(30);
				if (string.IsNullOrEmpty(street2))
				{
					// With no street2, the overage is stored exactly as it is and is not
					// truncated.
					_queryPropertyBag.SetProperty("baddr2", overage);
				}
				else
				{
					_queryPropertyBag.SetProperty("baddr2", string.Format("{0} {1}", overage, street2).Truncate(30));
				}
			}
			else
			{
				_queryPropertyBag.SetProperty("baddr1", street);
				if (! string.IsNullOrEmpty(street2))
				{
					// street2 is cut to 30 characters to match the baddr1 limit.
					_queryPropertyBag.SetProperty("baddr2", street2.Truncate(30));
				}
			}
			
			_queryPropertyBag.SetProperty("bcity", city);
			_queryPropertyBag.SetProperty("bstate", state);
			_queryPropertyBag.SetProperty("bcountry", country);
			_queryPropertyBag.SetProperty("bzip", postal);

			return this;
		}

		/// <summary>
		/// Set specific payment information in the query for a 'sale' using Credit Card payment.
		/// </summary>
		/// <param name="amount">Payment amount.</param>
		/// <param name="cardType">Credit Card Type.</param>
		/// <param name="cardHolder">Card Holder name.</param>
		/// <param name="cardNumber">Credit Card Number.</param>
		/// <param name="expDate">Expiration Date (format: MM/YY  OR  MM/YYYY  OR  MM-YY  OR  MM-YYYY).</param>
		/// <param name="verificationCode">Credit Card Verification Code.</param>
		/// <returns>
		/// PaymentService to call ExecutePayment().
		/// </returns>
		/// <remarks>
		/// Please be sure the proper Set[type]Payment() method is called prior to this one.
		/// </remarks>
		public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
		{
			// amount requires two decimal places...
			_queryPropertyBag.SetProperty("chargetotal", amount.ToString(DecimalAmountFormatString));

			string lcardType = string.Empty;
			// Only these four card types map to a gateway code. Any other type sends an empty
			// cctype.
			switch (cardType)
			{
				case CardTypes.Visa:						lcardType = "V";		break;
				case CardTypes.MasterCard:					lcardType = "M";		break;
				case CardTypes.DinersClub:					lcardType = "D";		break;					
				case CardTypes.Amex:				lcardType = "A";		break;
			}
			_queryPropertyBag.SetProperty("cctype", lcardType);

			// The card holder name takes priority over the customer name for bname. It is trimmed,
			// so a holder name made only of spaces becomes an empty string.
			if (cardHolder != null && ! _queryPropertyBag.GetProperty("bname").Equals(cardHolder))
			{
				// cardHolder could be null, cut-off white space to avoid emtpy element in xml document...
				_queryPropertyBag.SetProperty("bname", cardHolder.Trim());
			}

			_queryPropertyBag.SetProperty("cardnumber", cardNumber);

			// cvmindicator not required if DinersClub...
			if (cardType != CardTypes.DinersClub && ! string.IsNullOrEmpty(verificationCode))
			{
				_queryPropertyBag.SetProperty("cvm", verificationCode);
			}
			else
			{
				if (string.IsNullOrEmpty(verificationCode))
				{
					_queryPropertyBag.SetProperty("cvmnotpres", "1");
				}
			}

			// The expiry must contain a '/' or '-', otherwise expDateParts[1] does not exist. The
			// month part is sent as given, so "07" stays "07".
			string[] expDateParts = expDate.Split(new char[] {'/','-'});

			_queryPropertyBag.SetProperty("expmonth", expDateParts[0]);
			int parsedYear = expDateParts[1].ToInt();
			// Two-digit years are taken as 2000-based: "07/25" sends expyear 2025, while "07/2025"
			// is sent unchanged as 2025.
			if (parsedYear < 100) parsedYear = 2000 + parsedYear;
			_queryPropertyBag.SetProperty("expyear", parsedYear.ToString());

			return this;
		}

		/// <summary>
		/// Set specific payment information in the query for a 'sale' using Chequing payment.
		/// </summary>
		/// <param name="amount">Payment amount.</param>
		/// <param name="accountType">Bank Account Type.</param>
		/// <param name="bankName">Bank Name.</param>
		/// <param name="bankRoutingNo">Bank Routing #.</param>
		/// <param name="bankAccountNo">Bank Account #.</param>
		/// <param name="accountHolderName">Bank Account Holder name.</param>
		/// <returns>
		/// PaymentService to call ExecutePayment().
		/// </returns>
		/// <remarks>
		/// Please be sure the proper Set[type]Payment() method is called prior to this one.
		/// </remarks>
		public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
		{
			// DOES NOT SUPPORT CHEQUING!!!

			return this;
		}

		/// <summary>
		/// Set specific payment information in the query for a 'sale' using Credit Card With Issue # payment.
		/// </summary>
		/// <param name="amount">Payment amount.</param>
		/// <param name="cardHolder">Card Holder name.</param>
		/// <param name="cardNumber">Credit Card Number.</param>
		/// <param name="expDate">Expiration Date (format: MM/YY  OR  MM/YYYY  OR  MM-YY  OR  MM-YYYY).</param>
		/// <param name="verificationCode">Credit Card Verification Code.</param>
		/// <param name="startDate">Card Start Date (format: MM/YY  OR  MM/YYYY  OR  MM-YY  OR  MM-YYYY).</param>
		/// <param name="issueNumber">Card Issue # for UK Maestro.</param>
		/// <returns>
		/// PaymentService to call ExecutePayment().
		/// </returns>
		/// <remarks>
		/// Please be sure the proper Set[type]Payment() method is called prior to this one.
		/// </remarks>
		public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
		{
			// DOES NOT SUPPORT CardWithIssueNo!!!

			return this;
		}

		/// <summary>
		/// Add the Evolution trx identifier string into the query string property bag (customer's order identifier or some other unique Id).
		/// </summary>
		/// <param name="value">The string that provides back the order identifier or some other unique Id for the transaction.</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCustomerInformation()).
		/// </returns>
		public override PaymentService SetTrxIdentifierNumber(int value)
		{
			// The int overload only forwards the value as text to the string overload.
			return SetTrxIdentifierNumber(value.ToString());
		}
		/// <summary>
		/// Add the Evolution trx identifier string into the query string property bag (customer's order identifier or some other unique Id).
		/// </summary>
		/// <param name="value">The string that provides back the order identifier or some other unique Id for the transaction.</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCustomerInformation()).
		/// </returns>
		public override PaymentService SetTrxIdentifierNumber(string value)
		{
			_queryPropertyBag.SetProperty("tp_trxIdentifier", value);

			return this;
		}

		/// <summary>
		/// Add the Evolution custom data string into the query string property bag (customer's order identifier or some other unique Id).
		/// </summary>
		/// <param name="value">The string that provides back the order identifier or some other unique Id for the transaction.</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCustomerInformation()).
		/// </returns>
		public override PaymentService SetCustomData(string value)
		{
			if (! value.Empty())
			{
				// Custom data is capped at 8000 characters. Empty input leaves any existing value
				// in place.
				_queryPropertyBag.SetProperty("custom_paymentIdentifier", value.Truncate(8000));
			}

			return this;
		}
		/// <summary>
		/// Append Evolution custom data string into the query string property bag.
		/// </summary>
		/// <param name="value">The string that provides back the order identifier or some other unique Id for the transaction.</param>
		/// <returns>
		/// PaymentService to call one or more set methods before executing this method (e.g. SetCustomerInformation()).
		/// </returns>
		public override PaymentService AppendCustomData(string value)
		{
			string current = _queryPropertyBag["custom_paymentIdentifier"];

			// Appended data goes on a new line after the current value. The combined text is still
			// cut to 8000 characters, so the oldest text is kept and the newest is lost.
			if (current.Empty()) return SetCustomData(value);
			else return SetCustomData(string.Format("{0}{1}{2}", current, Environment.NewLine, value));
		}
		#endregion

		#region payment execution methods

		/// <summary>
		/// Builds and submits a 'sale' transaction.
		/// </summary>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecutePayment()
		{
			// Every property in the bag becomes a form field, so whatever the Set methods stored
			// is sent as it is.
			NameValueCollection data = new NameValueCollection();
			foreach (KeyValuePair<string, string> item in _queryPropertyBag.Properties)
			{
				data.Add(item.Key, item.Value);
			}
			string ret = string.Empty;

			using (WebClient wc = new WebClient())
			{
				// The submissionUrl setting is used only as the Referer header. The request itself
				// always goes to _submitUrl, which is set in RefreshQueryProperties.
				string referer = GetConfigurationSetting(_settings, "submissionUrl", string.Empty);
				if (!string.IsNullOrWhiteSpace(referer))
					wc.Headers.Add("Referer", referer);

				// This posts the fields as a form. _submitUrl is empty until
				// RefreshQueryProperties has run. Network or HTTP errors are thrown from here, and
				// nothing in this method catches them.
				byte[] resp = wc.UploadValues(OnServer(GetConfigurationSetting(_settings, "serverUrl", string.Empty), _submitUrl), "post", data);
				using (MemoryStream ms = new MemoryStream(resp))
				{
					using (StreamReader sr = new StreamReader(ms))
					{
						// The reply bytes are decoded as text by StreamReader's default handling
						// before parsing.
						ret = sr.ReadToEnd();
					}
				}
			}


			// check for a good response...
			return ParseServiceResponseString(ret);
		}

		/// <summary>
		/// Builds and submits a 'pre-authorize' transaction (place a hold on credit card for undetermined amount).
		/// </summary>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecuteDeferredPayment()
		{
			// Pre-authorisation is never sent to the gateway, and callers always get a
			// not-supported response.
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_PreAuthPaymentsNotSupported);
		}

		/// <summary>
		/// Builds and submits a 'capture preauth' transaction (payment after order is processing).
		/// </summary>
		/// <param name="originalTrxResponse">The response received back indicating successful processing of the previous preauth trx.</param>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_CaptureOfPreAuthNotSupported);
		}

		/// <summary>
		/// Builds and submits a 'void' transaction (void a previously successful payment).
		/// </summary>
		/// <param name="originalTrxResponse">The response received back indicating successful processing of the previous payment.</param>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_VoidNotSupported);
		}

		/// <summary>
		/// Builds and submits a 'void preauth' transaction (void a previously successful preauth payment).
		/// </summary>
		/// <param name="originalTrxResponse">The response received back indicating successful processing of the previous preauth trx.</param>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_VoidPreAuthNotSupported);
		}

		/// <summary>
		/// Builds and submits a 'credit' transaction (credit a previously successful payment).
		/// </summary>
		/// <param name="originalTrxResponse">The response received back indicating successful processing of the previous payment.</param>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
		{
			return new NotSupportedPaymentResponse(ResourceFiles.Common.Exception_CreditTransactionNotSupported);
		}

		#endregion

		#region response parsing methods

		/// <summary>
		/// Builds a query string that is a combination of the property bag of name/value pairs built up to perform a payment.
		/// </summary>
		/// <returns>
		/// A NVP query string.
		/// </returns>
		protected override string ProvideQueryStringPostData()
		{
			return _queryPropertyBag.ToQueryString();
		}

		/// <summary>
		/// Parse the service response, adding properties to the response object available to the programmer.
		/// The transformed response is returned for processing by the processor.
		/// </summary>
		/// <param name="responseString">The string that is the reply from the service for the transaction.</param>
		/// <returns>
		/// A PaymentResponse with populated properties depending on the status of the transaction request.
		/// </returns>
		protected override PaymentResponse ParseServiceResponseString(string responseString)
		{
			if (! responseString.Empty())
			{
				return new LinkPointAIMPaymentResponse(responseString);
			}

			// An empty reply is turned into a synthetic failure. Its status is a resource message
			// rather than APPROVED, and failReason says the service gave no reply.
			PropertyBag bag = new PropertyBag();
			bag.SetProperty("status", ResourceFiles.LinkPointConnectService.TransactionFailedMessage);
			bag.SetProperty("failReason", ResourceFiles.Common.Exception_NoResponseFromService);

			return new LinkPointAIMPaymentResponse(bag);
		}
		#endregion

		#region IPaymentService Members

		public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			// The saved profile is looked up by id in the order's data context. If no profile
			// matches, a failure response is returned before any request is built.
			ContactPaymentProfile contactPaymentProfile = order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if (contactPaymentProfile == null)
			{
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}
			NewCreditCardProfile card = DeserializeDefaultPaymentProfileInformation(contactPaymentProfile);
			Address billingStreet = new Address(card.BillingAddress);

			// The bag is rebuilt with no custom args, then filled in the order
			// RefreshQueryProperties requires.
			RefreshQueryProperties(string.Empty);
			SetTrxIdentifierNumber(order.Identifier);

			// Phone is passed as empty, and it is never sent in any case, because
			// SetCustomerInformation does not use it.
			SetCustomerInformation(card.FirstName, card.LastOrCompanyName, billingStreet.Street, billingStreet.Street2, billingStreet.City, billingStreet.State, billingStreet.Country, billingStreet.PostalCode, card.EmailAddress, string.Empty);

			// MapType is shifted by one to line up with the CardTypes values. A MapType with no
			// matching card code sends an empty cctype.
			int mapType = (int)contactPaymentProfile.MapType + 1; //this is a very specific business rule in the database.

			// The total is rounded to cents with halves rounded away from zero, so 10.005 becomes
			// 10.01. The expiry is passed as "month/year" so the '/' split in SetCreditCardPayment
			// works.
			SetCreditCardPayment(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), (CardTypes)mapType, card.FullNameForwards, card.CardNumber, string.Format("{0}/{1}", card.ExpiryMonth.ToString(), card.ExpiryYear.ToString()), ccv);

			// With authorizeOnly set, the request is built but never posted, and a not-supported
			// response comes back.
			if (authorizeOnly) return ExecuteDeferredPayment();
			return ExecutePayment();
		}

		public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			ContactPaymentProfile contactPaymentProfile = payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if (contactPaymentProfile == null)
			{
				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			}
			NewCreditCardProfile card = DeserializeDefaultPaymentProfileInformation(contactPaymentProfile);
			Address billingStreet = new Address(card.BillingAddress);

			RefreshQueryProperties(string.Empty);
			// A payment has no order identifier, so the hash of its id is used as the transaction
			// identifier.
			SetTrxIdentifierNumber(payment.ID.Hash());

			SetCustomerInformation(card.FirstName, card.LastOrCompanyName, billingStreet.Street, billingStreet.Street2, billingStreet.City, billingStreet.State, billingStreet.Country, billingStreet.PostalCode, card.EmailAddress, string.Empty);

			int mapType = (int)contactPaymentProfile.MapType + 1; //this is a very specific business rule in the database.

			// The payment amount is rounded to cents the same way as the order total.
			SetCreditCardPayment(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), (CardTypes)mapType, card.FullNameForwards, card.CardNumber, string.Format("{0}/{1}", card.ExpiryMonth.ToString(), card.ExpiryYear.ToString()), ccv);

			if (authorizeOnly) return ExecuteDeferredPayment();
			return ExecutePayment();
		}

		#endregion
	}
}
