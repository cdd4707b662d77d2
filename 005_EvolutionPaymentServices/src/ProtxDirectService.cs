/*
 * Sends card payments, deferred authorisations and their follow-up release, void, abort, refund
 * and 3-D Secure callback requests to the Sage Pay gateway, and parses its line-based replies. A
 * transaction is built in the shared _queryPropertyBag: RefreshQueryProperties resets it, then the
 * Set* methods fill billing, delivery, card, identifier and description fields, and ExecutePayment
 * or ExecuteDeferredPayment posts it to a URL chosen from the simulator, test and live settings.
 * Follow-up requests build their own bag from CreateCleanProperyBag and take gateway IDs from an
 * earlier ProtxTransactionResponse. ProcessPayment runs the whole sequence from a stored payment
 * profile for an order or a payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.PaymentServices.ResourceFiles;
using System.Data;

namespace Evolution.PaymentServices
{
	/// <summary>
	///	Implements Sagepay's VSP Direct version 2.23 (Sage Pay Reporting version 1.7 or later)
	/// </summary>
	public class ProtxDirectService : PaymentService
	{
		#region Properties

		/*
		 * https://support.sagepay.com/support/payment_switches/card_types.asp
		 * 
		 * Card Abbrev	Card Name															Payment Cycle	Card Number Range			CV2 Present	Issue Number Present	Start Date Present
		 * AMEX			American Express													3 day			34,37						Yes			No						No
		 * DINERS		Diner's Card														5 day			300-305, 2014, 2149, 36,	Yes			No						No
		 * DISCOVER		Discover Card (US Only)												5 day			6011, 622126-622925, 65		Yes			No						No
		 * INTELLECT	Intelect Debit Card													2 day							Yes			Maybe					No
		 * JCB			JCB Credit Card														3 day			35, 1800, 2131				Yes			No						No
		 * LASER		Laser Debit Card													5 day			6304, 6706, 6771, 6709		Yes			No						No
		 * MAESTRO		Maestro (Cards supporting chip and pin. Not available in the US.)	2 day			5018, 5020, 5038, 6304,
		 *						NOTE: The following card numbers are for specific cards			6759, 6761, 6763, 6799
		 *						issued by specific banks currently supporting the Maestro product.	4903, 4905, 4900, 4936,
		 *						If a card is issued by a bank that is not listed below, it will not	564182, 633110, 6333, 6759
		 *						be accepted by Maestro even if it bears a Maestro logo.
		 * MC			MasterCard Credit Card												3 day			51-55						Yes			No						No
		 * SOLO			Solo Debit Card														2 day			6334, 6767					Yes			Only some				Yes
		 * UKE			Visa Electron Debit Card											3 day			417500, 4917, 4913,			Yes			No						No
		 *						NOTE: The following card numbers are for specific cards			4508, 4844, 4026
		 *						issued by specific banks currently supporting the Visa Electron
		 *						product.
		 *						If a card is issued by a bank that is not listed below, it will
		 *						not be accepted by Visa Electron even if it bears a Visa Electron logo
		 * VISA			Visa Credit Card													3 day			4							Yes			No						No
		 * DELTA		Visa Delta Debit Card												3 day			4							Yes			No						No
		 */

		public const string VisaCardTypeAbbrev			= "VISA";
		/// <summary>
		/// These abbreviations are the values sent in the CardType field, returned by
		/// DetermineCardType and matched by the switch in ValidateCardNumber, so changing one
		/// changes all three.
		/// </summary>
		public const string VisaDeltaCardTypeAbbrev		= "DELTA";
		public const string VisaElectronCardTypeAbbrev	= "UKE";
		public const string MasterCardTypeAbbrev		= "MC";
		public const string SoloCardTypeAbbrev			= "SOLO";
		public const string MaestroCardTypeAbbrev		= "MAESTRO";
		public const string LaserCardTypeAbbrev			= "LASER";
		public const string JCBCardTypeAbbrev			= "JCB";
		public const string DinersClubCardTypeAbbrev	= "DC";
		public const string AmexCardTypeAbbrev			= "AMEX";

		#endregion

		#region Const Members

		/// <summary>
		/// Keys of the rows in _settings; CreateDefaultConfiguration and ProvideValidationItems
		/// create these rows, and GetConfigurationSetting reads them by the same names.
		/// </summary>
		public const string ConfigKey_Vendor			= "Vendor";
		public const string ConfigKey_Currency			= "Currency";
		public const string ConfigKey_3DAuthEnabled		= "3DAuthEnabled";
		public const string ConfigKey_3DAuthLevel		= "3DAuthLevel";
		public const string ConfigKey_UseTestServer		= "UseTestServer";
		public const string ConfigKey_UseSimulator		= "UseSimulator";
		/// <summary>Optional: a server (scheme://host:port) that takes the requests in place of Sage Pay's.</summary>
		public const string ConfigKey_ServerUrl			= "ServerURL";

		// Simulator
		private const string Simulator_VspDirectUrl	= "https://test.sagepay.com/Simulator/VSPDirectGateway.asp";
		/// <summary>
		/// Ends in "Service=" so that GetSubmitUrl can append a servlet name such as VendorRefundTx
		/// as the query value.
		/// </summary>
		private const string Simulator_VspServerUrl	= "https://test.sagepay.com/Simulator/VSPServerGateway.asp?Service=";
		private const string Simulator_3DCallback	= "https://test.sagepay.com/Simulator/VSPDirectCallback.asp";

		// Test System
		private const string Test_VspDirectURL		= "https://test.sagepay.com/gateway/service/vspdirect-register.vsp";
		/// <summary>
		/// Test and live service bases end in a slash so that GetSubmitUrl can append a file name
		/// such as refund.vsp.
		/// </summary>
		private const string Test_VspServerURL		= "https://test.sagepay.com/gateway/service/";
		private const string Test_3DCallback		= "https://test.sagepay.com/gateway/service/direct3dcallback.vsp";

		// Live System
		private const string Live_VspDirectURL		= "https://live.sagepay.com/gateway/service/vspdirect-register.vsp";
		private const string Live_VspServerURL		= "https://live.sagepay.com/gateway/service/";
		private const string Live_3DCallback		= "https://live.sagepay.com/gateway/service/direct3dcallback.vsp";

		#endregion

		#region Nested Class ProtxTransactionResponse

		/// <summary>
		///	Encapsulates the response object from a transaction request.
		/// </summary>
		public class ProtxTransactionResponse : PaymentResponse
		{
			/// <summary>
			/// Name/value pairs parsed from the gateway reply; every property below reads from it,
			/// and DeserializeResponseProperties replaces it wholesale.
			/// </summary>
			private PropertyBag _responseValues;
			/// <summary>
			/// Raw reply text as received, kept unchanged even after DeserializeResponseProperties
			/// swaps the parsed values.
			/// </summary>
			public readonly string OriginalResponseString;

			/// <summary>
			/// Empty response with no values, so every lookup property starts out empty.
			/// </summary>
			public ProtxTransactionResponse()
			{
				_responseValues			= new PropertyBag();
				OriginalResponseString		= string.Empty;
			}

			/// <summary>
			/// Parses a reply made of name=value lines into _responseValues; for example the line
			/// "Status=OK" stores Status as "OK", which makes IsSuccess true.
			/// </summary>
			public ProtxTransactionResponse(string responseString)
			{
				_responseValues			= new PropertyBag();
				OriginalResponseString		= responseString;

				if(!string.IsNullOrEmpty(responseString))
				{
					System.IO.StringReader sr	= new System.IO.StringReader(responseString);
					// Only this first line goes through UrlDecode; the lines read inside the loop
					// are stored as read.
					string line		= System.Web.HttpUtility.UrlDecode(sr.ReadLine());
					// Parsing ends at the first empty line or at the end of the text, where
					// ReadLine returns null; anything after a blank line is ignored.
					while(!string.IsNullOrEmpty(line))
					{
						// Splits on the first '=' only, so "A=b=c" stores A with the value "b=c".
						int equalPos	= line.IndexOf('=');
						if(equalPos > 0 && equalPos < line.Length)
						{
							string propName	= line.Substring(0, equalPos).Trim();
							if(!string.IsNullOrEmpty(propName)) _responseValues.SetProperty(propName, line.Substring(equalPos + 1).Trim());
						}
						else
						{
							// Reached for a line with no '=' or one that starts with '=': the
							// whole trimmed line becomes a key with an empty value.
							_responseValues.SetProperty(line.Trim(), string.Empty);
						}
						line		= sr.ReadLine();
					}
				}
			}

			public override bool IsSuccess
			{
				// Success means exactly a Status of "OK"; any other status, or a reply without
				// Status, counts as failure.
				get { return StringEx.Equals(_responseValues["Status"], "OK"); }
			}

			public override string ReasonCode
			{
				get { return _responseValues["Status"]; }
			}

			public override string ReasonText
			{
				get { return _responseValues["StatusDetail"]; }
			}

			public override string ApprovalCode
			{
				get { return _responseValues["TxAuthNo"]; }
			}

			public override string TransactionId
			{
				get { return _responseValues["VPSTxId"]; }
			}

			/// <summary>
			/// Kept in the same bag as the gateway values so that it is carried through
			/// SerializeResponseProperties; a null assignment is stored as an empty string.
			/// </summary>
			public override string TrxIdentifierNo
			{
				get { return _responseValues.GetProperty("TrxIdentifierNo"); }
				set { _responseValues.SetProperty("TrxIdentifierNo", value ?? string.Empty); }
			}

			/// <summary>
			/// Holds the VendorTxCode that ExecutePayment and ExecuteDeferredPayment sent; the
			/// follow-up methods look here first when they rebuild the original transaction code.
			/// </summary>
			public string OriginalTrxIdentifierNo
			{
				get { return _responseValues.GetProperty("OriginalTrxIdentifierNo"); }
				set { _responseValues.SetProperty("OriginalTrxIdentifierNo", value ?? string.Empty); }
			}

			/// <summary>
			/// Needed by release, void, abort and refund, which send it back to the gateway with
			/// the VPSTxId.
			/// </summary>
			public string SecurityKey
			{
				get { return _responseValues["SecurityKey"]; }
			}

			public override PropertyBag ResponseProperties
			{
				get { return _responseValues; }
			}

			public override string SerializeResponseProperties()
			{
				// The type tag written with the values is the outer service's full type name and
				// assembly name, not this nested class's name.
				return SerializePropertyBag(typeof(ProtxDirectService).FullName + "," + typeof(ProtxDirectService).Assembly.GetName().Name, _responseValues);
			}

			public override void DeserializeResponseProperties(string data)
			{
				_responseValues = DeserializePropertyBag(data);
			}

			/// <summary>
			/// Builds a readable multi-line summary; the description and status line is always
			/// present, while each other line appears only when its value is not empty.
			/// </summary>
			public override string ResponseSummary()
			{
				StringBuilder summary = new StringBuilder();

				summary.AppendLine("Description: " + ReasonText + " [code: " + ReasonCode + "]");
				if(!Validation.Empty(TransactionId))							summary.AppendLine("Sage Pay ID: " + TransactionId);
				if(!Validation.Empty(_responseValues.GetProperty("SecurityKey")))	summary.AppendLine("Security Key: " + _responseValues.GetProperty("SecurityKey"));
				if(!Validation.Empty(ApprovalCode))								summary.AppendLine("Authorization Code: " + ApprovalCode);
				if(!Validation.Empty(_responseValues.GetProperty("AVSCV2")))		summary.AppendLine("AVS CV2 Result: " + _responseValues.GetProperty("AVSCV2"));
				if(!Validation.Empty(_responseValues.GetProperty("AddressResult")))	summary.AppendLine("Address Result: " + _responseValues.GetProperty("AddressResult"));
				if(!Validation.Empty(_responseValues.GetProperty("PostCodeResult")))	summary.AppendLine("PostCode Result: " + _responseValues.GetProperty("PostCodeResult"));
				if(!Validation.Empty(_responseValues.GetProperty("CV2Result")))		summary.AppendLine("CV2 Result: " + _responseValues.GetProperty("CV2Result"));
				if(!Validation.Empty(_responseValues.GetProperty("3DSecureStatus")))	summary.AppendLine("3D Secure Status: " + _responseValues.GetProperty("3DSecureStatus"));
				if(!Validation.Empty(_responseValues.GetProperty("CAVV")))			summary.AppendLine("CAVV: " + _responseValues.GetProperty("CAVV"));
				if(!Validation.Empty(_responseValues.GetProperty("MD")))				summary.AppendLine("MD: " + _responseValues.GetProperty("MD"));
				if(!Validation.Empty(_responseValues.GetProperty("ACSURL")))			summary.AppendLine("3D Secure Redirect Url (ACSURL): " + _responseValues.GetProperty("ACSURL"));
				if(!Validation.Empty(_responseValues.GetProperty("PAReq")))			summary.AppendLine("PAReq: " + _responseValues.GetProperty("PAReq"));

				return summary.ToString();
			}
		}

		#endregion

		#region Enum

		/// <summary>
		/// Chooses which gateway address GetSubmitUrl returns; Direct is the registration endpoint
		/// and the rest are follow-up servlets.
		/// </summary>
		private enum VspServiceType
		{
			Direct,
			Release,
			Void,
			Abort,
			Refund
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Passes the service name from the resource file to the base PaymentService constructor.
		/// </summary>
		public ProtxDirectService()
			: base(ResourceFiles.ProtxDirectService.ServiceName) { }
		
		#endregion

		#region Members

		/// <summary>
		/// When true, payment and deferred requests add AccountType "M", and Set3DAuthentication
		/// forces the 3-D Secure level to 2 in place of the configured one.
		/// </summary>
		protected bool _transactionIsMOTO = false;

		/// <summary>
		/// Display names from the resource file, used as the friendly name of each configuration
		/// row created below.
		/// </summary>
		private readonly string FriendlyName_Vendor			= ResourceFiles.ProtxDirectService.SettingName_VendorLogin;
		private readonly string FriendlyName_Currency		= ResourceFiles.ProtxDirectService.SettingName_CurrencyCode;
		private readonly string FriendlyName_3DAuthEnabled	= ResourceFiles.ProtxDirectService.SettingName_3DAuthEnabled;
		private readonly string FriendlyName_3DAuthLevel	= ResourceFiles.ProtxDirectService.SettingName_3DAuthLevel;
		private readonly string FriendlyName_UseTestServer	= ResourceFiles.ProtxDirectService.SettingName_UseTestServer;
		private readonly string FriendlyName_UseSimulator	= ResourceFiles.ProtxDirectService.SettingName_UseSimulator;

		#endregion

		#region Protected Properties

		#region AcceptsCreditCard

		/// <summary>
		///	Determines whether the Payment Service supports the submission of a Credit Card Payment.
		/// </summary>
		public override bool AcceptsCreditCard
		{
			get { return true; }
		}
		
		#endregion

		#region AcceptsChecking

		/// <summary>
		///	Determines whether the Payment Service supports the submission of an Automated Clearing House Payment.
		/// </summary>
		public override bool AcceptsChecking
		{
			get { return false; }
		}
		
		#endregion

		#region AcceptsCardWithIssueNo

		/// <summary>
		///	Determines whether the Payment Service supports the submission of a Credit Card including the IssueNumber
		/// </summary>
		public override bool AcceptsCardWithIssueNo
		{
			get { return true; }
		}
		
		#endregion

		#region SupportsDeferredPayments

		/// <summary>
		///	Determines whether the Payment Service supports the submission of an Deferred Payment Type.
		/// </summary>
		public override bool SupportsDeferredPayments
		{
			get { return true; }
		}
		
		#endregion

		#region SupportsPaymentCredit

		public override bool SupportsPaymentCredit
		{
			get { return true; }
		}
		
		#endregion

		#region SupportsPaymentVoid

		public override bool SupportsPaymentVoid
		{
			get { return true; }
		}
		
		#endregion

		#endregion

		#region Public Properties

		#region Is3DAuthEnabled

		/// <summary>
		/// Reports false when no settings table has been loaded, and otherwise reads the
		/// 3DAuthEnabled row with false as its default.
		/// </summary>
		public bool Is3DAuthEnabled
		{
			get {
					if(Validation.Null(_settings))	return false;

					return PaymentService.GetConfigurationSetting(_settings, ConfigKey_3DAuthEnabled, false);
				}
		}
		
		#endregion

		#endregion

		#region Public Members

		#region CreateDefaultConfiguration

		/// <summary>
		/// Creates a default configuration for this payment service.
		/// </summary>
		/// <returns>Returns a <see cref="DataTable"/> object representing the collection of configuration settings required for this payment service to function, created with a default configuration.</returns>
		public override DataTable CreateDefaultConfiguration()
		{
			// Builds the seven rows this service reads: Vendor empty, Currency "USD", 3DAuthLevel
			// "0" and the remaining flags "False". ServerURL is not among them, so GetSubmitUrl
			// and Execute3DCallback read it with an empty default.
			DataTable dtConfiguration	= PaymentService.CreateEmptyConfigurationTable();
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_Vendor,			FriendlyName_Vendor, string.Empty,		CustomDataTypes.String,			true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_Currency,		FriendlyName_Currency, "USD",			CustomDataTypes.String,			true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_3DAuthEnabled,	FriendlyName_3DAuthEnabled, bool.FalseString,	CustomDataTypes.YesNo,		true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_3DAuthLevel,		FriendlyName_3DAuthLevel, ((int)0).ToString(),	CustomDataTypes.EnumeratedList,true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_UseTestServer,	FriendlyName_UseTestServer, bool.FalseString,	CustomDataTypes.YesNo,		true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_UseSimulator,	FriendlyName_UseSimulator, bool.FalseString,	CustomDataTypes.YesNo,		true);
			PaymentService.AddNewConfigurationRow(_paymentServiceId, dtConfiguration, ConfigKey_EnablePaymentProfiles, Common.SettingName_EnablePaymentProfiles, bool.FalseString,	CustomDataTypes.YesNo,		true);

			return dtConfiguration;
		}
		
		#endregion

		#region ProvideValidationItems

		/// <summary>
		/// Provides a dictionary of <see cref="ConfigurationActionItem"/> objects keyed on <see cref="ConfigurationActionItem.Key"/> value.
		/// </summary>
		/// <returns>Returns a <see cref="Dictionary&lt;TKey,TValue&gt;"/> object of <see cref="ConfigurationActionItem"/> objects keyed on <see cref="ConfigurationActionItem.Key"/> value.</returns>
		protected override Dictionary<string, ConfigurationActionItem> ProvideValidationItems()
		{
			// Each entry pairs a key with a Confirm action; its delegate gets the existing row or
			// null, creates a row with the same default as CreateDefaultConfiguration when null,
			// and then stamps the row with this service's PaymentServiceID.
			return new Dictionary<string, ConfigurationActionItem>
				{
					{
						ConfigKey_Vendor, 
						new ConfigurationActionItem(ConfigKey_Vendor,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								// A null row means the setting is missing, so a new row with an
								// empty vendor is added to _settings before the ID is set.
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_Vendor, FriendlyName_Vendor, string.Empty, (int)CustomDataTypes.String, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_Currency, 
						new ConfigurationActionItem(ConfigKey_Currency,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_Currency, FriendlyName_Currency, "USD", (int)CustomDataTypes.String, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_3DAuthEnabled, 
						new ConfigurationActionItem(ConfigKey_3DAuthEnabled,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_3DAuthEnabled, FriendlyName_3DAuthEnabled, bool.FalseString, (int)CustomDataTypes.YesNo, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_3DAuthLevel, 
						new ConfigurationActionItem(ConfigKey_3DAuthLevel,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_3DAuthLevel, FriendlyName_3DAuthLevel, ((int)0).ToString(), (int)CustomDataTypes.EnumeratedList, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_UseTestServer, 
						new ConfigurationActionItem(ConfigKey_UseTestServer,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_UseTestServer, FriendlyName_UseTestServer, bool.FalseString, (int)CustomDataTypes.YesNo, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_UseSimulator, 
						new ConfigurationActionItem(ConfigKey_UseSimulator,
							ConfigurationAction.Confirm,
							new ConfigurationSettingDelegate( delegate(DataRow row1)
							{
								if(row1 == null)
								{
									row1	= _settings.NewRow();
									PaymentService.SetRowValues(row1, ConfigKey_UseSimulator, FriendlyName_UseSimulator, bool.FalseString, (int)CustomDataTypes.YesNo, true);
									_settings.Rows.Add(row1);
								}

								row1["PaymentServiceID"]	= _paymentServiceId;
							}
						)
					)},
					{
						ConfigKey_EnablePaymentProfiles, 
						new ConfigurationActionItem(ConfigKey_EnablePaymentProfiles,
						ConfigurationAction.Confirm,
						new ConfigurationSettingDelegate( delegate(DataRow row1)
						{
							if(row1 == null)
							{
								row1	= _settings.NewRow();
								PaymentService.SetRowValues(row1, ConfigKey_EnablePaymentProfiles, Common.SettingName_EnablePaymentProfiles, bool.FalseString, (int)CustomDataTypes.YesNo, true);
								_settings.Rows.Add(row1);
							}

							row1["PaymentServiceID"]	= _paymentServiceId;
						}
					)
				)}
			};
		}
		#endregion

		#region RefreshQueryProperties

		public override PaymentService RefreshQueryProperties(string customArgs)
		{
			// Discards every field from any earlier transaction, so it must run before the Set*
			// methods for each new request; ProcessPayment calls it first for this reason.
			_queryPropertyBag	= CreateCleanProperyBag();

			// A null argument becomes an empty string, so later code that reads _customArgs as a
			// card type never sees null.
			_customArgs = customArgs ?? string.Empty;

			return this;
		}

		#region CreateCleanProperyBag

		/// <summary>
		/// Starting bag for every request, holding only the protocol version and vendor name; the
		/// main transaction and each follow-up request build on a fresh copy from here.
		/// </summary>
		private PropertyBag CreateCleanProperyBag()
		{
			return new PropertyBag()
				// Standard properties specified to Sagepay Direct
				.SetProperty("VPSProtocol",			"2.23")
				.SetProperty(ConfigKey_Vendor,		GetConfigurationSetting(_settings, ConfigKey_Vendor, string.Empty))
				;
		}
		
		#endregion

		#endregion

		#region SetCustomerInformation

		/// <summary>
		/// Writes billing fields with the gateway's length limits applied by truncation, for
		/// example a surname is cut to 20 characters and the postcode to 10.
		/// </summary>
		public override PaymentService SetCustomerInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string email, string phoneNumber)
		{
			_queryPropertyBag.SetProperty("BillingSurname",		StringEx.Truncate(lastName, 20))
							.SetProperty("BillingFirstnames",	StringEx.Truncate(firstName, 20))
							.SetProperty("BillingAddress1",		StringEx.Truncate(street, 100))
							.SetProperty("BillingCity",			StringEx.Truncate(city, 40))
							.SetProperty("BillingPostCode",		StringEx.Truncate(postal, 10))
							.SetProperty("BillingCountry",		StringEx.Truncate(country, 2));

			if(!Validation.Empty(street2))						_queryPropertyBag.SetProperty("BillingAddress2",	StringEx.Truncate(street2, 100));
			// A state is sent only for a country of "US" in any letter case; for other countries
			// BillingState is left unset.
			if(string.Compare(country, "US", true) == 0)		_queryPropertyBag.SetProperty("BillingState",		StringEx.Truncate(state, 2));
			if(!Validation.Empty(email))							_queryPropertyBag.SetProperty("CustomerEmail",		StringEx.Truncate(email, 255));
			
			if(string.Compare(StringEx.Truncate(country, 2), "UK", true) == 0)	// Particpating Protx Sagepay sites only understand GB for United Kingdom
			{
				// Overwrites the country written above, so "uk" in any case goes out as "GB".
				_queryPropertyBag.SetProperty("BillingCountry", "GB");
			}

			// Sagepay requires the Billing First Name be give even when an account does not have one such as a business that uses
			// a credit card (not the case for a sole proprietor, they have a name).
			if(Validation.Empty(_queryPropertyBag.GetProperty("BillingFirstnames")))
			{
				// Placeholder written when the first name is empty, since the gateway rejects an
				// empty BillingFirstnames.
				_queryPropertyBag.SetProperty("BillingFirstnames", "n-a");
			}

			return this;
		}
		
		#endregion

		#region SetShippingInformation

		/// <summary>
		/// Mirrors SetCustomerInformation for delivery fields and also sends an optional phone
		/// number of up to 20 characters.
		/// </summary>
		public override PaymentService SetShippingInformation(string firstName, string lastName, string street, string street2, string city, string state, string country, string postal, string phone)
		{
			_queryPropertyBag.SetProperty("DeliverySurname",	StringEx.Truncate(lastName, 20))
							.SetProperty("DeliveryFirstnames",	StringEx.Truncate(firstName, 20))
							.SetProperty("DeliveryAddress1",	StringEx.Truncate(street, 100))
							.SetProperty("DeliveryCity",		StringEx.Truncate(city, 40))
							.SetProperty("DeliveryPostCode",	StringEx.Truncate(postal, 10))
							.SetProperty("DeliveryCountry",		StringEx.Truncate(country, 2));

			if(!Validation.Empty(street2))	_queryPropertyBag.SetProperty("DeliveryAddress2",	StringEx.Truncate(street2, 100));
			if(string.Compare(country, "US", true) == 0) 	_queryPropertyBag.SetProperty("DeliveryState",		StringEx.Truncate(state, 2));
			if(!Validation.Empty(phone))						_queryPropertyBag.SetProperty("DeliveryPhone",		StringEx.Truncate(phone, 20));

			if(string.Compare(StringEx.Truncate(country, 2), "UK", true) == 0)	// Particpating Protx Sagepay sites only understand GB for United Kingdom
			{
				_queryPropertyBag.SetProperty("DeliveryCountry", "GB");
			}

			// Sagepay requires the Delivery First Name be give even when an account does not have one such as a business that uses
			// a credit card (not the case for a sole proprietor, they have a name).
			if(Validation.Empty(_queryPropertyBag.GetProperty("DeliveryFirstnames")))
			{
				// ProcessPayment always passes an empty first name, so its requests reach this
				// line and send "n-a" with the whole name in DeliverySurname.
				_queryPropertyBag.SetProperty("DeliveryFirstnames", "n-a");
			}

			return this;
		}
		
		#endregion

		#region SetCreditCardPayment

		/// <summary>
		/// Maps the four supported card enum values to gateway abbreviations; any other card type
		/// leaves the abbreviation empty and still submits.
		/// </summary>
		public override PaymentService SetCreditCardPayment(decimal amount, CardTypes cardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
		{
			string customArgs = string.Empty;

			switch (cardType)
			{
				case CardTypes.Visa:
					customArgs = VisaCardTypeAbbrev;
					break;
				case CardTypes.MasterCard:
					customArgs = MasterCardTypeAbbrev;
					break;
				case CardTypes.Amex:
					customArgs = AmexCardTypeAbbrev;
					break;
				case CardTypes.Discover:
					customArgs = "DISCOVER";
					break;
			}

			SetCreditCardPaymentCustomCardType(amount, customArgs, cardHolder, cardNumber, expDate, verificationCode);

			return this;
		}

		public PaymentService SetCreditCardPaymentCustomCardType(decimal amount, string protxCardType, string cardHolder, string cardNumber, string expDate, string verificationCode)
		{
			// Writes amount, currency, card holder, card number and expiry; the card type is
			// upper-cased, so protxCardType must not be null or ToUpper throws.
			_queryPropertyBag.SetProperty("Amount",	amount.ToString(DecimalAmountFormatString))
							.SetProperty(ConfigKey_Currency,	GetConfigurationSetting(_settings, ConfigKey_Currency, string.Empty))
							.SetProperty("CardType",	protxCardType.ToUpper())	// Best to specify the card type explicitely
							.SetProperty("CardHolder",	StringEx.Truncate(cardHolder, 50))
							.SetProperty("CardNumber",	StringEx.Truncate(ConvertEx.ToNumbersOnly(cardNumber), 20))
							.SetProperty("ExpiryDate",	ConvertEx.ToNumbersOnly(expDate));

			// The CV2 field is left out entirely when no verification code is given.
			if(!Validation.Empty(verificationCode))	_queryPropertyBag.SetProperty("CV2", verificationCode);

			return this;
		}

		/// <summary>
		/// Same as the six-argument overload, then adds start date and issue number as digits only,
		/// each only when supplied.
		/// </summary>
		public PaymentService SetCreditCardPaymentCustomCardType(decimal amount, string protxCardType, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
		{
			SetCreditCardPaymentCustomCardType(amount, protxCardType, cardHolder, cardNumber, expDate, verificationCode);

			if(!Validation.Empty(startDate))	_queryPropertyBag.SetProperty("StartDate", ConvertEx.ToNumbersOnly(startDate));
			if(!Validation.Empty(issueNumber))	_queryPropertyBag.SetProperty("IssueNumber", ConvertEx.ToNumbersOnly(issueNumber));

			return this;
		}

		/// <summary>
		/// Checks a card number against the rules for its abbreviation; non-numeric input always
		/// fails, and any abbreviation without a case below (for example MAESTRO or LASER) passes
		/// because passed starts as true.
		/// </summary>
		public static bool ValidateCardNumber(string cardTypeAbbrev, string cardNo)
		{
			if(!Validation.Numeric(cardNo)) return false;		// All cards for Protx are merely numeric

			List<string> prefixes	= null;
			bool passed				= true;

			// Determining the correctness of the credit card owner
			switch(cardTypeAbbrev)
			{
				case VisaCardTypeAbbrev:
				case VisaDeltaCardTypeAbbrev:
				case VisaElectronCardTypeAbbrev:
					passed	= Validation.CreditCardNo(cardNo, Validation.CardTypes.Visa);
					break;
				case MasterCardTypeAbbrev:
					passed	= Validation.CreditCardNo(cardNo, Validation.CardTypes.MasterCard);
					break;
				case AmexCardTypeAbbrev:
					passed	= Validation.CreditCardNo(cardNo, Validation.CardTypes.Amex);
					break;
				case SoloCardTypeAbbrev:	// 6334|6767
					// A Solo number must start with 6334 or 6767 and then pass the Luhn check; any
					// other prefix fails without checking digits.
					passed	= cardNo.StartsWith("6334") || cardNo.StartsWith("6767") ? ValidLuhnNumber(cardNo) : false;
					break;
				case DinersClubCardTypeAbbrev:	// 300-305|2014|2149|36
					prefixes = new List<string>(new string[] { "300", "301", "302", "303", "304", "305", "2014", "2149", "36", "55" });
					// Tests the first two, three and four digits against the list, so the number
					// must have at least four digits or Substring throws
					// ArgumentOutOfRangeException. Numbers starting 2014 or 2149 pass on a length
					// of 15 alone; other matches must pass the Luhn check.
					passed = prefixes.Contains(cardNo.Substring(0, 2)) || prefixes.Contains(cardNo.Substring(0, 3)) || prefixes.Contains(cardNo.Substring(0, 4))
						? (cardNo.StartsWith("2014") || cardNo.StartsWith("2149") ? cardNo.Length == 15 : ValidLuhnNumber(cardNo))
						: false;
					break;
				case JCBCardTypeAbbrev:			// 35|1800|2131
					// JCB needs a 35, 1800 or 2131 prefix followed by a passing Luhn check.
					passed = cardNo.StartsWith("35") || cardNo.StartsWith("1800") || cardNo.StartsWith("2131") ? ValidLuhnNumber(cardNo) : false;
					break;
			}

			return passed;
		}

		/// <summary>
		/// Luhn check: every second digit counted from the right (the check digit not doubled) is
		/// doubled, and the digit sum of every product is added up. For example "18" gives 2 and 8,
		/// so 2+8 = 10, which passes.
		/// </summary>
		private static bool ValidLuhnNumber(string cardNo)
		{
			string result			= string.Empty;

			for(int i = 0; i < cardNo.Length; i++)
			{
				int number			= 0;
				// cardNo.Length - i is the digit's position counted from the right starting at 1,
				// so odd positions keep their value and even ones are doubled.
				if(Validation.Odd(cardNo.Length - i))
				{
					number			= Convert.ToInt32(cardNo.Substring(i, 1));
				}
				else
				{
					number			= Convert.ToInt32(cardNo.Substring(i, 1)) * 2;
				}

				// Products are appended as text so that summing characters later adds their
				// digits: 9 doubled is "18", which counts as 1+8. For "79927398713" the digit
				// string sums to 70, which passes.
				result			+= number.ToString();
			}

			int sum				= 0;

			foreach(char c in result)
			{
				sum				+= Convert.ToInt32(c.ToString());
			}

			// The number is valid when the total digit sum ends in zero.
			return sum % 10 == 0;
		}

		#endregion

		#region SetCardWithIssueNoPayment

		/// <summary>
		/// A non-empty CustomArgs value is used as the card type; otherwise the type is inferred
		/// from the card number's prefix.
		/// </summary>
		public override PaymentService SetCardWithIssueNoPayment(decimal amount, string cardHolder, string cardNumber, string expDate, string verificationCode, string startDate, string issueNumber)
		{
			string customArgs	= this.CustomArgs;
			if(Validation.Empty(customArgs)) customArgs	= DetermineCardType(cardNumber);

			return SetCreditCardPaymentCustomCardType(amount, customArgs, cardHolder, cardNumber, expDate, verificationCode, startDate, issueNumber);
		}

		/// <summary>
		/// Returns the abbreviation for the first map key, in the dictionary's enumeration order,
		/// that prefixes the digits of the number, or an empty string when none matches or no
		/// digits remain.
		/// </summary>
		public static string DetermineCardType(string cardNumber)
		{
			string sanitizedCardNo		= ConvertEx.ToNumbersOnly(cardNumber);

			// Input with no digits at all returns empty before the map is built.
			if(Validation.Empty(sanitizedCardNo)) return string.Empty;

			Dictionary<string, string> map	= new Dictionary<string, string>(50);
			map.Add("34",				AmexCardTypeAbbrev);
			map.Add("37",				AmexCardTypeAbbrev);

			map.Add("300",				DinersClubCardTypeAbbrev);
			map.Add("301",				DinersClubCardTypeAbbrev);
			map.Add("302",				DinersClubCardTypeAbbrev);
			map.Add("303",				DinersClubCardTypeAbbrev);
			map.Add("304",				DinersClubCardTypeAbbrev);
			map.Add("305",				DinersClubCardTypeAbbrev);
			map.Add("2014",				DinersClubCardTypeAbbrev);
			map.Add("2149",				DinersClubCardTypeAbbrev);
			map.Add("36",				DinersClubCardTypeAbbrev);

			map.Add("35",				JCBCardTypeAbbrev);
			map.Add("1800",				JCBCardTypeAbbrev);
			map.Add("2131",				JCBCardTypeAbbrev);

			map.Add("6304",				LaserCardTypeAbbrev);
			map.Add("6706",				LaserCardTypeAbbrev);
			map.Add("6771",				LaserCardTypeAbbrev);
			map.Add("6709",				LaserCardTypeAbbrev);

			map.Add("5018",				MaestroCardTypeAbbrev);
			map.Add("5020",				MaestroCardTypeAbbrev);
			map.Add("5038",				MaestroCardTypeAbbrev);
			map.Add("6759",				MaestroCardTypeAbbrev);
			map.Add("6761",				MaestroCardTypeAbbrev);
			map.Add("6763",				MaestroCardTypeAbbrev);
			map.Add("4903",				MaestroCardTypeAbbrev);
			map.Add("4905",				MaestroCardTypeAbbrev);
			map.Add("4900",				MaestroCardTypeAbbrev);
			map.Add("4936",				MaestroCardTypeAbbrev);
			map.Add("564182",			MaestroCardTypeAbbrev);
			map.Add("633110",			MaestroCardTypeAbbrev);
			map.Add("6333",				MaestroCardTypeAbbrev);

			map.Add("51",				MasterCardTypeAbbrev);
			map.Add("52",				MasterCardTypeAbbrev);
			map.Add("53",				MasterCardTypeAbbrev);
			map.Add("54",				MasterCardTypeAbbrev);
			map.Add("55",				MasterCardTypeAbbrev);

			map.Add("6334",				SoloCardTypeAbbrev);
			map.Add("6767",				SoloCardTypeAbbrev);

			map.Add("417500",			VisaElectronCardTypeAbbrev);
			map.Add("4917",				VisaElectronCardTypeAbbrev);
			map.Add("4913",				VisaElectronCardTypeAbbrev);
			map.Add("4508",				VisaElectronCardTypeAbbrev);
			map.Add("4844",				VisaElectronCardTypeAbbrev);
			map.Add("4026",				VisaElectronCardTypeAbbrev);

			map.Add("4",				VisaCardTypeAbbrev);

			// Stays empty when no prefix matches, for example a number starting with 9.
			string result				= string.Empty;

			foreach(string key in map.Keys)
			{
				// Digits are compared from the start, so "5412345678901234" matches key "54" and
				// yields MC.
				if(sanitizedCardNo.StartsWith(key))
				{
					result			= map[key];
					break;
				}
			}

			return result;
		}

		#endregion

		#region SetChequingPayment

		/// <summary>
		/// Bank account payments are not accepted by this service, so this always throws
		/// NotSupportedException.
		/// </summary>
		public override PaymentService SetChequingPayment(decimal amount, BankAccountType accountType, string bankName, string bankRoutingNo, string bankAccountNo, string accountHolderName)
		{
			throw new NotSupportedException(Common.Exception_CheckingPaymentsNotSupported);
		}

		#endregion

		#region SetTrxIdentifierNumber

		/// <summary>
		/// Converts the number to text and goes through the string overload, so both forms get the
		/// same time suffix.
		/// </summary>
		public override PaymentService SetTrxIdentifierNumber(int value)
		{
			return SetTrxIdentifierNumber(value.ToString());
		}

		public override PaymentService SetTrxIdentifierNumber(string value)
		{
			// Sagepay VSP requires the identifer to be unique from each cycle completion (submitting a request and getting a response).
			_queryPropertyBag.SetProperty("VendorTxCode", StringEx.Truncate(value + DateTime.Now.ToString("_ssmmhhdmmyy"), 40).Trim());

			return this;
		}

		#endregion

		#region SetCustomData

		/// <summary>
		/// An empty value leaves any existing Description untouched; otherwise the value replaces
		/// it, cut to 100 characters.
		/// </summary>
		public override PaymentService SetCustomData(string value)
		{
			if(!Validation.Empty(value))
			{
				_queryPropertyBag.SetProperty("Description", StringEx.Truncate(value, 100));
			}

			return this;
		}

		/// <summary>
		/// Adds the new text on a new line after the current description; the 100-character cut
		/// applies to the combined text, so later additions can be dropped.
		/// </summary>
		public override PaymentService AppendCustomData(string value)
		{
			string currentDesc = _queryPropertyBag["Description"];

			if(Validation.Empty(currentDesc)) return SetCustomData(value);

			return SetCustomData(string.Format("{0}{1}{2}", currentDesc, Environment.NewLine, value));
		}

		#endregion

		#region ExecutePayment

		/// <summary>
		/// Picks the endpoint: the simulator setting wins over the test setting, which wins over
		/// live. Direct uses the registration address and other types append a servlet name; for
		/// example Refund with UseTestServer set gives the test base followed by "refund.vsp". The
		/// optional ServerURL setting is passed to OnServer with the chosen address.
		/// </summary>
		private string GetSubmitUrl(VspServiceType serviceType)
		{
			string server	= GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty);

			// Simulator
			if(GetConfigurationSetting(_settings, ConfigKey_UseSimulator, false))
			{
				// Direct returns early, so the servlet switch below only handles the follow-up
				// types.
				if(serviceType.Equals(VspServiceType.Direct)) return OnServer(server, Simulator_VspDirectUrl);

				string servletName	= string.Empty;
				switch(serviceType)
				{
					case VspServiceType.Void:		servletName = "VendorVoidTx"; break;
					case VspServiceType.Release:	servletName = "VendorReleaseTx"; break;
					case VspServiceType.Abort:		servletName = "VendorAbortTx";break;
					case VspServiceType.Refund:		servletName = "VendorRefundTx"; break;
				}

				return OnServer(server, Simulator_VspServerUrl + servletName);
			}
			// Test or Live
			else
			{
				bool useTestServer	= GetConfigurationSetting(_settings, ConfigKey_UseTestServer, false);

				if(serviceType == VspServiceType.Direct) return OnServer(server, useTestServer ? Test_VspDirectURL : Live_VspDirectURL);
				
				string servletName	= string.Empty;
				switch(serviceType)
				{
					case VspServiceType.Void:		servletName = "void.vsp"; break;
					case VspServiceType.Release:	servletName = "release.vsp"; break;
					case VspServiceType.Abort:		servletName = "abort.vsp";break;
					case VspServiceType.Refund:		servletName = "refund.vsp"; break;
				}

				return OnServer(server, (useTestServer ? Test_VspServerURL : Live_VspServerURL) + servletName);
			}
		}

		/// <summary>
		/// Sends the bag built by the Set* methods as a PAYMENT; unlike the follow-up methods it
		/// passes no second argument to ExecuteQueryStringRequest.
		/// </summary>
		public override PaymentResponse ExecutePayment()
		{

			_queryPropertyBag.SetProperty("TxType", "PAYMENT");

			// Must come after TxType is set and before the request is sent, because it adds or
			// removes Apply3DSecure in the outgoing bag.
			Set3DAuthentication();

			if(_transactionIsMOTO)
			{
				QueryProperties.SetProperty("AccountType", "M");
			}

			PaymentResponse response					= ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Direct));
			// Copies the sent VendorTxCode into the response so that release, void, abort and
			// refund can later rebuild the original transaction code from it.
			response.ResponseProperties["OriginalTrxIdentifierNo"]	= _queryPropertyBag["VendorTxCode"];

			response.ResponseProperties.SetProperty("VendorTxCode", _queryPropertyBag["VendorTxCode"]);

			return response;
		}
		
		#endregion

		#region Execute3DCallback

		/// <summary>
		/// Finishes a 3-D Secure exchange by sending back the MD and PARes values from the card
		/// issuer step; it posts only these two fields, to the simulator, test or live callback
		/// address in that order of priority.
		/// </summary>
		public PaymentResponse Execute3DCallback(string MD, string PARes)
		{
			PropertyBag bag		= new PropertyBag();
			bag.SetProperty("MD", MD).SetProperty("PARes", PARes);

			string servletUrl	= string.Empty;

			if(GetConfigurationSetting(_settings, ConfigKey_UseSimulator, false))
			{
				servletUrl	= Simulator_3DCallback;
			}
			else if(GetConfigurationSetting(_settings, ConfigKey_UseTestServer, false))
			{
				servletUrl	= Test_3DCallback;
			}
			else
			{
				servletUrl	= Live_3DCallback;
			}

			return ExecuteQueryStringRequest(OnServer(GetConfigurationSetting(_settings, ConfigKey_ServerUrl, string.Empty), servletUrl), bag.ToQueryString(true));
		}

		#endregion

		#region ExecuteDeferredPayment

		/// <summary>
		/// Same flow as ExecutePayment but with TxType DEFERRED, so funds are only authorised until
		/// ExecuteReleaseTransaction or ExecuteVoidPreAuthorization follows.
		/// </summary>
		public override PaymentResponse ExecuteDeferredPayment()
		{
			_queryPropertyBag.SetProperty("TxType", "DEFERRED");

			Set3DAuthentication();

			if(_transactionIsMOTO)
			{
				QueryProperties.SetProperty("AccountType", "M");
			}

			PaymentResponse response					= ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Direct));
			response.ResponseProperties["OriginalTrxIdentifierNo"]	= _queryPropertyBag["VendorTxCode"];

			response.ResponseProperties.SetProperty("VendorTxCode", _queryPropertyBag["VendorTxCode"]);

			return response;
		}

		#endregion

		#region Set3DAuthentication

		/// <summary>
		/// With 3-D Secure disabled it removes any Apply3DSecure field; when enabled, a MOTO
		/// transaction always sends 2, and otherwise the configured level is clamped to the 0 to 3
		/// range, so 5 becomes 3 and -1 becomes 0.
		/// </summary>
		private void Set3DAuthentication()
		{
			if(!GetConfigurationSetting(_settings, ConfigKey_3DAuthEnabled, false))
			{
				if(QueryProperties.Properties.ContainsKey("Apply3DSecure"))
				{
					QueryProperties.RemoveProperty("Apply3DSecure");
				}
			}
			else
			{
				int level	= GetConfigurationSetting(_settings, ConfigKey_3DAuthLevel, 0);

				if(_transactionIsMOTO)
				{
					level	= 2;
				}
				else
				{
					if(level > 3)		level	= 3;
					else if(level < 0)	level	= 0;
				}

				QueryProperties.SetProperty("Apply3DSecure", level.ToString());
			}
		}
		
		#endregion

		#region ExecuteReleaseTransaction

		/// <summary>
		/// Releases a deferred payment using the gateway IDs of the original; ReleaseAmount is
		/// taken from the Amount in the main bag, so a card payment must have been set first for a
		/// partial amount to be sent, and it is left out when no Amount is present.
		/// </summary>
		public PaymentResponse ExecuteReleaseTransaction(string vPSTxId, string securityKey, string txAuthNo, string originalTrxCode)
		{
			PropertyBag props	= CreateCleanProperyBag()
									.SetProperty("TxType",			"RELEASE")
									.SetProperty("VendorTxCode",	originalTrxCode)
									.SetProperty("VPSTxId",			vPSTxId)
									.SetProperty("SecurityKey",		securityKey)
									.SetProperty("TxAuthNo",		txAuthNo);

			if(!Validation.Empty(_queryPropertyBag["Amount"]))	
			{
				props.SetProperty("ReleaseAmount",	_queryPropertyBag["Amount"]);
			}

			PaymentResponse response		= ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Release), props.ToQueryString(false));
			// Fills fields the reply left empty with the values sent, so this response can itself
			// serve as the original for a later void or refund.
			if(Validation.Empty(response.ResponseProperties.GetProperty("VendorTxCode")))			response.ResponseProperties.SetProperty("VendorTxCode",			originalTrxCode);
			if(Validation.Empty(response.ResponseProperties.GetProperty("VPSTxId")))				response.ResponseProperties.SetProperty("VPSTxId",				vPSTxId);
			if(Validation.Empty(response.ResponseProperties.GetProperty("SecurityKey")))			response.ResponseProperties.SetProperty("SecurityKey",			securityKey);
			if(Validation.Empty(response.ResponseProperties.GetProperty("TxAuthNo")))			response.ResponseProperties.SetProperty("TxAuthNo",			txAuthNo);

			return response;
		}

		/// <summary>
		/// Finds the original VendorTxCode by trying OriginalTrxIdentifierNo, then VendorTxCode,
		/// then TrxIdentifierNo. The cast requires a ProtxTransactionResponse; any other
		/// PaymentResponse type throws InvalidCastException.
		/// </summary>
		public override PaymentResponse ExecuteReleaseTransaction(PaymentResponse originalTrxResponse)
		{
			string originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("OriginalTrxIdentifierNo");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("VendorTxCode");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.TrxIdentifierNo;

			return ExecuteReleaseTransaction(originalTrxResponse.TransactionId, ((ProtxTransactionResponse)originalTrxResponse).SecurityKey, originalTrxResponse.ApprovalCode, originalTrxCode);
		}

		#endregion

		#region VoidTransaction

		/// <summary>
		/// Sends a VOID for a settled payment using its gateway ID, security key, authorisation
		/// number and original vendor code; the reply is returned without backfilling.
		/// </summary>
		public PaymentResponse VoidTransaction(string vPSTxId, string securityKey, string txAuthNo, string originalTrxCode)
		{
			PropertyBag props	= CreateCleanProperyBag()
									.SetProperty("TxType",			"VOID")
									.SetProperty("VendorTxCode",	originalTrxCode)
									.SetProperty("VPSTxId",			vPSTxId)
									.SetProperty("SecurityKey",		securityKey)
									.SetProperty("TxAuthNo",		txAuthNo)
									;

			return ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Void), props.ToQueryString(false));
		}

		/// <summary>
		/// Same three-step lookup of the original vendor code and the same ProtxTransactionResponse
		/// cast as the release overload.
		/// </summary>
		public override PaymentResponse ExecuteVoidTransaction(PaymentResponse originalTrxResponse)
		{
			string originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("OriginalTrxIdentifierNo");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("VendorTxCode");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.TrxIdentifierNo;

			return VoidTransaction(originalTrxResponse.TransactionId, ((ProtxTransactionResponse)originalTrxResponse).SecurityKey, originalTrxResponse.ApprovalCode, originalTrxCode);
		}
		#endregion

		#region AbortDeferredPayment

		/// <summary>
		/// Cancels a deferred authorisation that has not been released by sending an ABORT with the
		/// original transaction's identifiers.
		/// </summary>
		public PaymentResponse AbortDeferredPayment(string vPSTxId, string securityKey, string txAuthNo, string originalTrxCode)
		{
			PropertyBag props	= CreateCleanProperyBag()
									.SetProperty("TxType",			"ABORT")
									.SetProperty("VPSTxId",			vPSTxId)
									.SetProperty("SecurityKey",		securityKey)
									.SetProperty("TxAuthNo",		txAuthNo)
									.SetProperty("VendorTxCode",	originalTrxCode)
									;

			return ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Abort), props.ToQueryString(false));
		}

		/// <summary>
		/// Voiding a pre-authorisation maps to an abort here, using the same fallback chain for the
		/// vendor code.
		/// </summary>
		public override PaymentResponse ExecuteVoidPreAuthorization(PaymentResponse originalTrxResponse)
		{
			string originalTrxCode	= originalTrxResponse.ResponseProperties["OriginalTrxIdentifierNo"];
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("VendorTxCode");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.TrxIdentifierNo;

			return AbortDeferredPayment(originalTrxResponse.TransactionId, ((ProtxTransactionResponse)originalTrxResponse).SecurityKey, originalTrxResponse.ApprovalCode, originalTrxCode);
		}
		#endregion

		#region ExecuteCredit

		/// <summary>
		/// Sends a REFUND as a new transaction linked to the original through the Related* fields;
		/// the amount comes from the main bag, so SetCreditCardPayment or an overload must set
		/// Amount before calling.
		/// </summary>
		public override PaymentResponse ExecuteCredit(PaymentResponse originalTrxResponse)
		{
			string originalTrxCode	= originalTrxResponse.ResponseProperties["OriginalTrxIdentifierNo"];
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.ResponseProperties.GetProperty("VendorTxCode");
			if(Validation.Empty(originalTrxCode))	originalTrxCode	= originalTrxResponse.TrxIdentifierNo;

			PropertyBag props	= CreateCleanProperyBag()
									.SetProperty("TxType",					"REFUND")
									.SetProperty("VendorTxCode",			Guid.NewGuid().ToString("D"))
									.SetProperty("Description",				"Description not available.")
									.SetProperty("Currency",				GetConfigurationSetting(_settings, ConfigKey_Currency, string.Empty))
									.SetProperty("Amount",					_queryPropertyBag["Amount"])
									.SetProperty("RelatedVPSTxId",			originalTrxResponse.TransactionId)
									.SetProperty("RelatedVendorTxCode",		originalTrxCode)
									.SetProperty("RelatedSecurityKey",		((ProtxTransactionResponse)originalTrxResponse).SecurityKey)
									.SetProperty("RelatedTxAuthNo",			originalTrxResponse.ApprovalCode)
									;

			return ExecuteQueryStringRequest(GetSubmitUrl(VspServiceType.Refund), props.ToQueryString(false));
		}

		#endregion

		#region ProvideQueryStringPostData

		/// <summary>
		///	Encodes the request data as form instructions to be passed to the Web Site payment processing web site.
		/// </summary>
		protected override string ProvideQueryStringPostData()
		{
			#region Hack

			// Sagepay Direct requires a description for these non-required fields. Evolution ExecutePayment doesn't assume
			// a description is available for credits and deferred payment releases, aborts and voids.
			if(string.IsNullOrEmpty(_queryPropertyBag.GetProperty("Description")))
			{
				// Written into the shared bag, so the filled description stays for any later reuse
				// of this bag until RefreshQueryProperties resets it.
				_queryPropertyBag.SetProperty("Description", "Description not available.");
			}

			#endregion

			return _queryPropertyBag.ToQueryString(true);
		}
		
		#endregion

		#region ParseServiceResponseString

		/// <summary>
		///	Parses the response string received from the payment processing web site into a <see cref="PaymentResponse"/> object
		/// </summary>
		/// <returns></returns>
		protected override PaymentResponse ParseServiceResponseString(string responseString)
		{
			// Every gateway reply is wrapped as a ProtxTransactionResponse, which is what the
			// follow-up methods' casts depend on.
			return new ProtxTransactionResponse(responseString);
		}
		#endregion

		#region ProcessPayment

		/// <summary>
		///	Executes the transaction request to process the Payment specified
		///	via the merchant account for the Web Site registered here.
		/// </summary>
		/// <param name="order">The order whose grand total is to be used for processing</param>
		/// <param name="profileID">The payment profile on the user's account</param>
		/// <param name="ccv">The credit card verification code submitted from the payment method screen</param>
		/// <param name="paymentTypeID">The PaymentType account to process against (must be related to this PaymentService)</param>
		/// <param name="authorizeOnly">True performs an authorization only, false performs a capture/sale</param>
		/// <returns>The <see cref="IPaymentResponse"/> object representing this transaction</returns>
		public override IPaymentResponse ProcessPayment(Order order, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			// Returns a failure response without contacting the gateway when the profile ID
			// matches no stored payment profile.
			ContactPaymentProfile paymentProfile	= order.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if(paymentProfile == null)				return new BaseFailurePaymentResponse("Specified payment profile not found.");
			NewCreditCardProfile creditCardInfo		= DeserializeDefaultPaymentProfileInformation(paymentProfile);
			Evolution.API.Design.Address billTo		= new Evolution.API.Design.Address(creditCardInfo.BillingAddress);

			// The custom arguments of the payment type account for this order's division become
			// _customArgs, or an empty string when no account matches; they later serve as the
			// card type for cards outside the four mapped types.
			string customArgs						= order.DataContext.PaymentTypeAccountSet.Where(pta => pta.PaymentType.ID == paymentTypeID && pta.CompanyDivisionID == order.CompanyDivisionID).Select(pta=>pta.CustomCtrlArgs).FirstOrDefault() ?? string.Empty;

			// Must run before the setters below, because it replaces the bag they write into.
			RefreshQueryProperties(customArgs);
			
			SetTrxIdentifierNumber(order.Identifier);
			SetCustomerInformation(creditCardInfo.FirstName, creditCardInfo.LastOrCompanyName, billTo.Street, billTo.Street2, billTo.City, billTo.State, billTo.Country, billTo.PostalCode, creditCardInfo.EmailAddress, string.Empty);
			          
			// The shipping name falls back to the contact name, with first and middle names joined
			// to the last name for an individual.
			string shipToName						= order.ShippingAddressIdentifier;
			if(Validation.Empty(shipToName))
			{
				if(order.Contact.Individual)	shipToName = Parse.Name(order.Contact.Name, NameParts.FirstAndMiddle) + " " + Parse.Name(order.Contact.Name, NameParts.Last);
				else							shipToName = order.Contact.Name;
			}

			// The whole shipping name goes into the surname slot, so it is cut to 20 characters
			// and the first name is sent as "n-a".
			SetShippingInformation(string.Empty, shipToName, Parse.Address(order.ShipToAddress, AddressParts.Line1), Parse.Address(order.ShipToAddress, AddressParts.Line2), Parse.Address(order.ShipToAddress, AddressParts.CityStateZIP, AddressParts.City), Parse.Address(order.ShipToAddress, AddressParts.CityStateZIP, AddressParts.State), Parse.Address(order.ShipToAddress, AddressParts.CityStateZIP, AddressParts.Country), Parse.Address(order.ShipToAddress, AddressParts.CityStateZIP, AddressParts.PostalCode), order.ShippingAddressPhoneNumber);
			

			string cardType = string.Empty;
			switch (creditCardInfo.MapType)
			{
				case PaymentTypeMapType.Visa:
					cardType = VisaCardTypeAbbrev;
					break;
				case PaymentTypeMapType.MasterCard:
					cardType = MasterCardTypeAbbrev;
					break;
				case PaymentTypeMapType.AmericanExpress:
					cardType = AmexCardTypeAbbrev;
					break;
				case PaymentTypeMapType.Discover:
					cardType = "DISCOVER";
					break;
				default:
					// Unmapped card types use the account's custom arguments as the gateway
					// abbreviation, which may be empty.
					cardType = _customArgs;
					break;
			}


			// The total is rounded to two places with halves away from zero, so 10.005 becomes
			// 10.01; the expiry is built as two-digit month and year, so month 7 of 2031 gives
			// "0731".
			SetCreditCardPaymentCustomCardType(Math.Round(order.DisplayGrandTotal, 2, MidpointRounding.AwayFromZero), 
				cardType, 
				creditCardInfo.FullNameForwards,
				creditCardInfo.CardNumber, 
				string.Format("{0:00}{1:00}", creditCardInfo.ExpiryMonth, creditCardInfo.ExpiryYear % 100), 
				ccv);

			// authorizeOnly sends a DEFERRED request that needs a later release; otherwise a
			// PAYMENT is taken at once.
			if(authorizeOnly)	return ExecuteDeferredPayment();
			return ExecutePayment();

		}

		/// <summary>
		/// Same sequence as the order overload, but the identifier comes from StringEx.Hash of the
		/// payment ID and shipping details come from the invoice or order in the payment's first
		/// detail.
		/// </summary>
		public override IPaymentResponse ProcessPayment(Payment payment, Guid profileID, string ccv, Guid paymentTypeID, bool authorizeOnly)
		{
			ContactPaymentProfile paymentProfile		= payment.DataContext.ContactPaymentProfiles.FirstOrDefault(pp => pp.ID == profileID);
			if(paymentProfile == null)					return new BaseFailurePaymentResponse("Specified payment profile not found.");
			NewCreditCardProfile creditCardInfo			= DeserializeDefaultPaymentProfileInformation(paymentProfile);
			Evolution.API.Design.Address billTo		= new Evolution.API.Design.Address(creditCardInfo.BillingAddress);

			var customArgs								= payment.DataContext.PaymentTypeAccountSet.Where(pta => pta.PaymentType.ID == paymentTypeID && pta.CompanyDivisionID == payment.CompanyDivisionID).Select(pta => pta.CustomCtrlArgs).FirstOrDefault() ?? string.Empty;

			RefreshQueryProperties(customArgs);

			SetTrxIdentifierNumber(StringEx.Hash(payment.ID));
			SetCustomerInformation(creditCardInfo.FirstName, creditCardInfo.LastOrCompanyName, billTo.Street, billTo.Street2, billTo.City, billTo.State, billTo.Country, billTo.PostalCode, creditCardInfo.EmailAddress, string.Empty);

			// Only the first payment detail is used to find the shipped item.
			Guid itemID = payment.PaymentDetails.Select(pd => pd.ItemID).FirstOrDefault();

			// An invoice with that ID is tried first and an order second; when neither matches,
			// the contact's address and name are used.
			var shipInfo = payment.DataContext.InvoiceSet.Where(i => i.ID == itemID).Select( i => new { ShippingAddress = i.ShipToAddress, i.ShippingAddressIdentifier, i.ShippingAddressAttentionTo}).FirstOrDefault();
			if(shipInfo == null)
			{
				shipInfo = payment.DataContext.OrderSet.Where(o => o.ID == itemID).Select(o => new { ShippingAddress = o.ShipToAddress, o.ShippingAddressIdentifier, o.ShippingAddressAttentionTo }).FirstOrDefault();
			}

			string address = payment.Contact.Address;
			string name = payment.Contact.Name;
			if (shipInfo != null)
			{
				address = shipInfo.ShippingAddress;
				// An attention-to name is preferred over the shipping address identifier, and the
				// contact's name stays when both are empty.
				if (!Validation.Empty(shipInfo.ShippingAddressAttentionTo))
				{
					name = shipInfo.ShippingAddressAttentionTo;
				}
				else if(!Validation.Empty(shipInfo.ShippingAddressIdentifier))
				{
					name = shipInfo.ShippingAddressIdentifier;
				}
			}
			
			// The contact's first phone number is always sent as the delivery phone, whichever
			// address was chosen.
			SetShippingInformation(string.Empty, name, Parse.Address(address, AddressParts.Line1), Parse.Address(address, AddressParts.Line2), Parse.Address(address, AddressParts.CityStateZIP, AddressParts.City), Parse.Address(address, AddressParts.CityStateZIP, AddressParts.State), Parse.Address(address, AddressParts.CityStateZIP, AddressParts.Country), Parse.Address(address, AddressParts.CityStateZIP, AddressParts.PostalCode), payment.Contact.Phone1);


			string cardType = string.Empty;
			switch (creditCardInfo.MapType)
			{
				case PaymentTypeMapType.Visa:
					cardType = VisaCardTypeAbbrev;
					break;
				case PaymentTypeMapType.MasterCard:
					cardType = MasterCardTypeAbbrev;
					break;
				case PaymentTypeMapType.AmericanExpress:
					cardType = AmexCardTypeAbbrev;
					break;
				case PaymentTypeMapType.Discover:
					cardType = "DISCOVER";
					break;
				default:
					cardType = _customArgs;
					break;
			}


			// Rounding and expiry formatting match the order overload, using the payment's display
			// amount.
			SetCreditCardPaymentCustomCardType(Math.Round(payment.DisplayAmount, 2, MidpointRounding.AwayFromZero), 
				cardType, 
				creditCardInfo.FullNameForwards, 
				creditCardInfo.CardNumber, 
				string.Format("{0:00}{1:00}", creditCardInfo.ExpiryMonth, creditCardInfo.ExpiryYear % 100), 
				ccv);

			// Chooses a deferred authorisation or an immediate payment exactly as the order
			// overload does.
			if(authorizeOnly)	return ExecuteDeferredPayment();
			return ExecutePayment();
		}
		#endregion

		#endregion
	}
}
