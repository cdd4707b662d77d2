/*
 * Connects the program's shipping-service interfaces to a carrier's label web service, covering
 * rate quotes, label scheduling, voiding, account status, postage purchase and passphrase changes.
 * Initialize has to run first: it loads the settings table into _configurationSettings, and every
 * later call reads account credentials, the test/live choice, entry facility and an optional
 * replacement server from that table. Each web operation builds a request object and points a
 * fresh generated client at the live or test endpoint through OnServer. SOAP and other exceptions
 * raised by the web call are turned into error text or a status-101 response. ScheduleShipment
 * stores the tracking number and a serialized response, and VoidShipment and GetWebTrackingUrl
 * later read them back to find the shipment again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Security;
using System.Text;
using System.Xml;
using System.IO;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Design;
using Evolution.API.ShippingServices.RateRequest;
using EndiciaShippingService_ResourceKeys = Evolution.API.ShippingServices.ResourceFiles.EndiciaShippingService;
using Common_ResourceKeys = Evolution.API.ShippingServices.ResourceFiles.Common;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.Endicia;
using Evolution.API.ShippingServices.Endicia;
using System.Web.Services.Protocols;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// Shipping service for one carrier account, whose behaviour depends on the settings loaded by
	/// Initialize; most members return false, null or error text instead of throwing when input is
	/// missing.
	/// </summary>
	public class EndiciaShippingService : ShippingServiceBase, IShippingQuoteService, IScheduleShipmentService, IShippingPrintablesService, IShipmentTrackingService, IShippingServiceCanPurchasePostage, IShippingServiceCanChangePassphrase
	{
		/// <summary>
		/// Sent unchanged as RequesterID on every label-service request built in this class, and
		/// kept out of the per-service settings.
		/// </summary>
		internal const string PartnerId = "ldar";
		/// <summary>
		/// Resource text used both as the service name passed to the base class and as the name
		/// shown in formatted error messages.
		/// </summary>
		internal readonly static string Endicia_ServiceName = EndiciaShippingService_ResourceKeys.ServiceName;

		/// <summary>
		/// The packaging provider is created once per instance and given this service, so it shares
		/// the same instance and settings.
		/// </summary>
		public EndiciaShippingService() : base(Endicia_ServiceName)
		{
			_packagingProvider = new EndiciaPackagingProvider(this);
		}

		#region Implementation of IShippingService members
		/// <summary>
		/// Stores the service id and loads its saved settings through con; returns this so the call
		/// can be chained. Every request method below reads _configurationSettings, so none of them
		/// should be called before this.
		/// </summary>
		public IShippingService Initialize(Guid serviceId, IDbConnection con)
		{
			_serviceId = serviceId;
			_configurationSettings = GetConfigurationSettings(serviceId, con);

			return this;
		}

		/// <summary>
		/// Builds the settings table for a new service with eight rows: empty credentials, entry
		/// facility and post office code, with scheduling on, test server on and
		/// referrer-as-reference off. ServerUrl gets no row here; OnServer reads it with an empty
		/// default.
		/// </summary>
		public override DataTable CreateDefaultConfiguration(Guid serviceId)
		{
			var dt = CreateEmptyConfigurationTable();

			// The integrator ID is always "ldar" for any Endicia Partner API.

			AddNewConfigurationRow(serviceId, dt, ConfigKey_PartnerCustomerID, EndiciaShippingService_ResourceKeys.SettingName_CustomerIdentifier, string.Empty, CustomDataTypes.String, true);
			// Account id and passphrase rows start empty; CreateCertifiedIntermediary,
			// ScheduleShipment and VoidShipment send whatever they hold.
			AddNewConfigurationRow(serviceId, dt, ConfigKey_AccountId, EndiciaShippingService_ResourceKeys.SettingName_AccountId, string.Empty, CustomDataTypes.String);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_Passphrase, EndiciaShippingService_ResourceKeys.SettingName_Passphrase, string.Empty, CustomDataTypes.String);
			// Default "True" means a fresh configuration lets this service schedule shipments;
			// ServiceIsSetToScheduleShipment reads it.
			AddNewConfigurationRow(serviceId, dt, ConfigKey_ServiceSchedulesShipments, Common_ResourceKeys.SettingName_AllowServiceToScheduleShipments, bool.TrueString, CustomDataTypes.YesNo);
			// Default "True" means a new configuration talks to the test endpoint until the
			// setting is switched off.
			AddNewConfigurationRow(serviceId, dt, ConfigKey_UseTestServer, Common_ResourceKeys.SettingName_UseTestService, bool.TrueString, CustomDataTypes.YesNo);
			// Default "False" keeps ScheduleShipment using a generated GUID as ReferenceID.
			AddNewConfigurationRow(serviceId, dt, ConfigKey_IncludeReferrerNameAsReferenceID, EndiciaShippingService_ResourceKeys.SettingName_IncludeReferrerNameAsReferenceID, bool.FalseString, CustomDataTypes.YesNo);
			// An empty entry facility becomes "Other" for ParcelSelect and StandardMail mail
			// classes when rating and scheduling.
			AddNewConfigurationRow(serviceId, dt, ConfigKey_EntryFacility, EndiciaShippingService_ResourceKeys.SettingName_EntryFacility, string.Empty, CustomDataTypes.String);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_POZipCode, EndiciaShippingService_ResourceKeys.SettingName_PostOfficePostalCode, string.Empty, CustomDataTypes.String);

			// The caller owns the returned table; nothing is stored on this instance.
			return dt;
		}

		/// <summary>
		/// Upgrades an existing settings table in place: each of the eight keys that is missing
		/// gets a new row with the same default CreateDefaultConfiguration uses, and values already
		/// present are left as they are. Calling it twice adds nothing the second time, because the
		/// lookup then contains every key.
		/// </summary>
		public override void ValidateConfiguration(DataTable settings)
		{
			// Only a debug assertion; in release builds a null table fails on the next line
			// instead.
			Debug.Assert(!settings.Null(), Common_ResourceKeys.Exception_ServiceConfigurationNull);

			// AcceptChanges commits all pending edits and drops rows marked deleted before the key
			// lookup is built, so the lookup matches the rows that actually remain.
			settings.AcceptChanges();
			// Keys are matched by exact string, so renaming a ConfigKey constant would orphan the
			// saved row and cause a fresh default row to be added here.
			var existingSetting = GetConfigurationAsLookup(settings);

			// 5-6-2009 - We must enforce these settings
			if (!existingSetting.ContainsKey(ConfigKey_PartnerCustomerID))
			{
				// The trailing true repeats the flag CreateDefaultConfiguration gives this same
				// row, so upgraded and new tables agree.
				AddNewConfigurationRow(settings, ConfigKey_PartnerCustomerID, EndiciaShippingService_ResourceKeys.SettingName_CustomerIdentifier, string.Empty, CustomDataTypes.String, true);
			}

			if (!existingSetting.ContainsKey(ConfigKey_AccountId))
			{
				AddNewConfigurationRow(settings, ConfigKey_AccountId, EndiciaShippingService_ResourceKeys.SettingName_AccountId, string.Empty, CustomDataTypes.String);
			}

			if (!existingSetting.ContainsKey(ConfigKey_Passphrase))
			{
				AddNewConfigurationRow(settings, ConfigKey_Passphrase, EndiciaShippingService_ResourceKeys.SettingName_Passphrase, string.Empty, CustomDataTypes.String);
			}

			// 6-16-09 added this setting
			if (!existingSetting.ContainsKey(ConfigKey_ServiceSchedulesShipments))
			{
				// Added with "True", so older configurations start letting the service schedule
				// shipments after this upgrade.
				AddNewConfigurationRow(settings, ConfigKey_ServiceSchedulesShipments, Common_ResourceKeys.SettingName_AllowServiceToScheduleShipments, bool.TrueString, CustomDataTypes.YesNo);
			}

			if (!existingSetting.ContainsKey(ConfigKey_UseTestServer))
			{
				// Added with "True", so an older configuration without this key is moved to the
				// test endpoint.
				AddNewConfigurationRow(settings, ConfigKey_UseTestServer, Common_ResourceKeys.SettingName_UseTestService, bool.TrueString, CustomDataTypes.YesNo);
			}

			// 2-7-2011 - New setting
			if (!existingSetting.ContainsKey(ConfigKey_IncludeReferrerNameAsReferenceID))
			{
				// Added with "False" so upgraded configurations keep the GUID reference behaviour.
				AddNewConfigurationRow(settings, ConfigKey_IncludeReferrerNameAsReferenceID, EndiciaShippingService_ResourceKeys.SettingName_IncludeReferrerNameAsReferenceID, bool.FalseString, CustomDataTypes.YesNo);
			}

			// 6-8-2011 - New settings
			if (!existingSetting.ContainsKey(ConfigKey_EntryFacility))
			{
				// Left empty so that rating and scheduling keep their "Other" fallback for
				// ParcelSelect and StandardMail.
				AddNewConfigurationRow(settings, ConfigKey_EntryFacility, EndiciaShippingService_ResourceKeys.SettingName_EntryFacility, string.Empty, CustomDataTypes.String);
			}

			if (!existingSetting.ContainsKey(ConfigKey_POZipCode))
			{
				// Left empty; ScheduleShipment copies it to POZipCode as is.
				AddNewConfigurationRow(settings, ConfigKey_POZipCode, EndiciaShippingService_ResourceKeys.SettingName_PostOfficePostalCode, string.Empty, CustomDataTypes.String);
			}
		}

		/// <summary>
		/// Looks up the tracking number saved for the shipment and substitutes it for the
		/// {TrackingNumber} placeholder in the template. ScheduleShipment puts the carrier's
		/// tracking number into ShipmentResult.ReferenceNo, which is what the ReferenceNo column is
		/// expected to hold.
		/// </summary>
		public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con)
		{
			// 4-22-08 - The ReferenceNo column stores the tracking no for an Endicia shipment

			const string customsTrackingUrl = "http://trkcnfrm1.smi.usps.com/PTSInternetWeb/InterLabelInquiry.do?origTrackNum={TrackingNumber}";

			// Database.StringValue returns the single value of the query through the caller's
			// connection; BuildTrackingUrl performs the substitution.
			return ShipmentStatusEmailBuilder.BuildTrackingUrl(
				customsTrackingUrl,
				Database.StringValue("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'", con));
		}
		#endregion

		#region OVERRIDE: PackagingProvider
		/// <summary>
		/// Created in the constructor and never replaced, so every caller gets the same provider
		/// for the lifetime of this service.
		/// </summary>
		readonly EndiciaPackagingProvider _packagingProvider;
		/// <summary>
		/// Exposes the provider whose package type ids (such as FlatId or LetterId)
		/// ScheduleShipment compares against when it chooses the label size.
		/// </summary>
		public override IPackagingProvider PackagingProvider
		{
			get { return _packagingProvider; }
		}
		#endregion

		#region OVERRIDE: ProvideShippingServiceTypes
		/// <summary>
		/// Registers 16 domestic and 3 international service types. The text code is what
		/// ProcessRateRequest and ScheduleShipment send as the mail class; a code with a hyphen is
		/// split, so "ParcelSelect-BMC" becomes MailClass "ParcelSelect" and SortType "BMC". The
		/// two flags are true/false for every domestic type and false/true for the international
		/// ones.
		/// </summary>
		protected override void ProvideShippingServiceTypes(DataTable dt)
		{
			// The domestic registrations must stay in step with GetUSDomesticServiceTypes, which
			// lists the same 16 ids.
			RegisterServiceType(dt, ServiceTypes.Express, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ExpressMail, "Express", true, false);
			RegisterServiceType(dt, ServiceTypes.First, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_FirstClassMail, "First", true, false);
			RegisterServiceType(dt, ServiceTypes.Priority, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_PriorityMail, "Priority", true, false);
			RegisterServiceType(dt, ServiceTypes.LibraryMail, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_LibraryMail, "LibraryMail", true, false);
			RegisterServiceType(dt, ServiceTypes.MediaMail, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_MediaMail, "MediaMail", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelPost, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelPost, "ParcelPost", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_BMC, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_BMC, "ParcelSelect-BMC", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_FiveDigit, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_FiveDigit, "ParcelSelect-FiveDigit", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_MixedBMC, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_MixedBMC, "ParcelSelect-MixedBMC", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_Nonpresorted, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_Nonpresorted, "ParcelSelect-Nonpresorted", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_Presorted, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_Presorted, "ParcelSelect-Presorted", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_SCF, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_SCF, "ParcelSelect-SCF", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_SinglePiece, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_SinglePiece, "ParcelSelect-SinglePiece", true, false);
			RegisterServiceType(dt, ServiceTypes.ParcelSelect_ThreeDigit, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ParcelSelect_ThreeDigit, "ParcelSelect-ThreeDigit", true, false);
			RegisterServiceType(dt, ServiceTypes.CriticalMail, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_CriticalMail, "CriticalMail", true, false);
			RegisterServiceType(dt, ServiceTypes.StandardMail, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_StandardMail, "StandardMail", true, false);

			// Ids registered here are the ones ValidateServiceTypeToAddresses treats as
			// international and requires a non-US destination for.
			RegisterServiceType(dt, ServiceTypes.ExpressMailIntl, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_ExpressMailIntl, "ExpressMailInternational", false, true);
			RegisterServiceType(dt, ServiceTypes.FirstClassMailIntl, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_FirstClassMailIntl, "FirstClassMailInternational", false, true);
			RegisterServiceType(dt, ServiceTypes.PriorityMailIntl, this.Name, EndiciaShippingService_ResourceKeys.ServiceType_PriorityMailIntl, "PriorityMailInternational", false, true);
		}

		/// <summary>
		/// Fixed ids for every service type this carrier offers. Configuration ids are compared
		/// with these in ValidateServiceTypeToAddresses, IsValidShipmentWeight and
		/// ScheduleShipment, so changing a value breaks those matches for stored configurations.
		/// </summary>
		public static class ServiceTypes
		{
                public static readonly Guid Express                   = new Guid("5e07cb8a-e27e-4bb4-9709-0839a7c74b08");
                public static readonly Guid First                     = new Guid("c2afe10d-9cf1-42e9-a123-a8479ff2c04b");
                public static readonly Guid LibraryMail               = new Guid("e1e4f0be-72f5-4711-bf1b-566a1783ce5c");
                public static readonly Guid MediaMail                 = new Guid("3dd4f89a-3597-4aa5-9499-165002764606");
                public static readonly Guid ParcelPost                = new Guid("6b22bcd6-264e-428c-a7e2-ef8d06ff1435");
                public static readonly Guid Priority                  = new Guid("55ba0045-5fa7-43e2-93ef-faddf8f75eca");
                /// <summary>
                /// Guid accepts the braced and the plain forms, and parsing ignores letter case, so
                /// the mixed formats below all parse the same way.
                /// </summary>
                public static readonly Guid ParcelSelect_BMC          = new Guid("{D7BA4694-7ED2-4C26-98E0-44C49E4CCE08}");
                public static readonly Guid ParcelSelect_FiveDigit    = new Guid("774EA14D-0DAC-4B9A-8964-134B753FD6DF");
                public static readonly Guid ParcelSelect_MixedBMC     = new Guid("F5E2ADB4-523C-460B-B1F3-325B22C6A3C0");
                public static readonly Guid ParcelSelect_Nonpresorted = new Guid("24E81554-C81F-4760-81BC-6B416838CD2A");
                public static readonly Guid ParcelSelect_Presorted    = new Guid("ABB78BCD-F7D7-40CD-9232-48B1E5F9BDDF");
                public static readonly Guid ParcelSelect_SCF          = new Guid("441E2601-63F3-4F95-810E-FECDBA259D93");
                public static readonly Guid ParcelSelect_SinglePiece  = new Guid("2975DA3B-00E7-4C69-97A4-11FCC8DD46FB");
                public static readonly Guid ParcelSelect_ThreeDigit   = new Guid("9A319CF5-5B49-4B62-BFC9-875F7683E07A");
				public static readonly Guid StandardMail              = new Guid("6B8B3C8A-E94B-481A-9C4D-5072A20E22DB");
                public static readonly Guid CriticalMail              = new Guid("967ECDEC-E939-43A1-8927-D59BC7B7F46B");

			#region International service types
			public static readonly Guid ExpressMailIntl = new Guid("8e15a33c-700d-41a2-8625-8cb1d423808e");
			public static readonly Guid PriorityMailIntl = new Guid("62bfae40-05a7-41dd-8d33-4f00a52fab07");
			public static readonly Guid FirstClassMailIntl = new Guid("4196D577-E6A3-476c-B1B3-AF0C81BBD708");
			#endregion


			/// <summary>
			/// Returns a new list on each call with the 16 domestic ids, so callers may modify it
			/// without affecting other callers.
			/// </summary>
			internal static List<Guid> GetUSDomesticServiceTypes()
			{
                return new List<Guid>(new[] { 
                    Express,
                    First,
                    LibraryMail,
                    MediaMail,
                    ParcelPost,
                    ParcelSelect_BMC,
                    ParcelSelect_FiveDigit,
                    ParcelSelect_MixedBMC,
                    ParcelSelect_Nonpresorted,
                    ParcelSelect_Presorted,
                    ParcelSelect_SCF,
                    ParcelSelect_SinglePiece,
                    ParcelSelect_ThreeDigit,
                    Priority,
					StandardMail,
                    CriticalMail
                });
			}

			/// <summary>
			/// Returns a new list with the three international ids, matching the registrations that
			/// carry the false/true flags.
			/// </summary>
			internal static List<Guid> GetIntlServiceTypes()
			{
                return new List<Guid>(new[] { 
					ExpressMailIntl,
					FirstClassMailIntl,
					PriorityMailIntl
                });
			}

		}
		#endregion

		#region Public Endicia configuration key names
		/// <summary>
		/// Key under which the partner customer id row is stored; ScheduleShipment sends its value
		/// as PartnerCustomerID.
		/// </summary>
		public const string ConfigKey_PartnerCustomerID = "Endicia.PartnerCustomerID";
		/// <summary>
		/// Key for the account id, which is sent in every request's credentials and in the refund
		/// XML.
		/// </summary>
		public const string ConfigKey_AccountId = "Endicia.AccountId";
		/// <summary>
		/// The stored key text is used as is; ValidateConfiguration and every lookup use this same
		/// constant, so they stay consistent.
		/// </summary>
		public const string ConfigKey_Passphrase = "Endicia.Passphase";
		/// <summary>
		/// Read with a default of true when choosing the endpoint URL, but with a default of false
		/// when ScheduleShipment and VoidShipment set their test flags.
		/// </summary>
		public const string ConfigKey_UseTestServer = "Endicia.UseTestServer";
		// 6-16-2009 - Added this configuration value
		public const string ConfigKey_ServiceSchedulesShipments = "Endicia.ServiceSchedulesShipments";
		/// <summary>
		/// Key that, when set and a referrer name exists, makes ScheduleShipment use that name as
		/// the ReferenceID.
		/// </summary>
		public const string ConfigKey_IncludeReferrerNameAsReferenceID = "Endicia.IncludeReferrerNameAsReferenceID";
		// 6-8-2011 - New settings
		public const string ConfigKey_EntryFacility = "Endicia.EntryFacility";
		/// <summary>
		/// Key for the post office postal code that ScheduleShipment sends as POZipCode.
		/// </summary>
		public const string ConfigKey_POZipCode = "Endicia.POZipCode";		
		/// <summary>Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.</summary>
		public const string ConfigKey_ServerUrl = "Endicia.ServerUrl";
		#endregion

		#region Implementation of IPurchasePostageService and IShippingServiceCanChangePassphrase
		/// <summary>
		/// Every SOAP operation selects this endpoint only when UseTestServer reads as false; if
		/// the setting is missing the test endpoint is used.
		/// </summary>
		private const string LiveServiceUrl = "https://labelserver.endicia.com/LabelService/EwsLabelService.asmx";
		private const string TestServiceUrl = "https://www.envmgr.com/LabelService/EwsLabelService.asmx";

		/// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
		private string OnServer(string url)
		{
			// Reads the optional server setting, with an empty default; neither
			// CreateDefaultConfiguration nor ValidateConfiguration adds this key.
			string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, string.Empty);
			// With a server set, the scheme, host and port come from the setting and the path and
			// query come from url; because PathAndQuery starts with '/', any path in the setting
			// is dropped. A query such as "?wsdl" on the void endpoint is kept.
			return server.Empty() ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
		}

		/// <summary>
		/// Returns an empty string on success and user-facing text otherwise; it never throws for
		/// service failures. The stored passphrase in _configurationSettings is not changed here.
		/// </summary>
		public string ChangePassphrase(string newPassphrase)
		{
			// An empty new passphrase is rejected before any network traffic.
			if (newPassphrase.Empty()) return EndiciaShippingService_ResourceKeys.Exception_NewPassphraseEmpty;

			var existingPassphrase = GetConfigurationSetting(_configurationSettings, ConfigKey_Passphrase, String.Empty);

			// Plain Equals is ordinal and case-sensitive, so "Abc" after "abc" counts as a
			// different passphrase and is sent.
			if (existingPassphrase.Equals(newPassphrase)) return EndiciaShippingService_ResourceKeys.Exception_NewPassphraseNotDifferent;

			var request = new Endicia.LabelService.ChangePassPhraseRequest();
			request.RequesterID = PartnerId;
			request.CertifiedIntermediary = CreateCertifiedIntermediary();
			// "N" gives 32 hexadecimal digits with no hyphens; a fresh value each call keeps
			// request ids unique.
			request.RequestID = Guid.NewGuid().ToString("N");
			request.NewPassPhrase = newPassphrase;

			var ws = new Evolution.API.ShippingServices.Endicia.LabelService.EwsLabelService();

			// A missing UseTestServer setting counts as true here, so only an explicit false
			// reaches the live endpoint.
			if (!GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true))
			{
				ws.Url = OnServer(LiveServiceUrl);
			}
			else
			{				
				ws.Url = OnServer(TestServiceUrl);
			}

			Evolution.API.ShippingServices.Endicia.LabelService.ChangePassPhraseRequestResponse response;

			try
			{
				response = ws.ChangePassPhrase(request);

				// Status 0 is the service's success code; any other status is formatted with the
				// service name, numeric status and the returned message.
				if (response.Status == 0)
				{
					return string.Empty;
				}

				return string.Format(Common_ResourceKeys.Exception_ServiceErrorMessageAndCode, Endicia_ServiceName, response.Status, response.ErrorMessage);
			}
			catch (SoapException s)
			{
				// SoapException is caught before Exception because it derives from it; both
				// branches give the same prefix followed by the full exception text.
				return EndiciaShippingService_ResourceKeys.Exception_ErrorProcessingChangingPassphrase + Environment.NewLine + s.ToString();
			}
			catch (Exception ex)
			{
				return EndiciaShippingService_ResourceKeys.Exception_ErrorProcessingChangingPassphrase + Environment.NewLine + ex.ToString();
			}
		}


		/// <summary>
		/// Never throws from the web call: a failure becomes a locally built response with Status
		/// 101 and the exception text in ErrorMessage, so callers only need to check Status.
		/// </summary>
		public Evolution.API.ShippingServices.Endicia.LabelService.AccountStatusResponse GetAccountStatus()
		{
			var request = new Evolution.API.ShippingServices.Endicia.LabelService.AccountStatusRequest();
			request.RequesterID = PartnerId;
			request.CertifiedIntermediary =
				CreateCertifiedIntermediary();
			// 11-23-09 - Added the RequestID (forces each request to be unique)
			request.RequestID = Guid.NewGuid().ToString("N");

			var ws = new Evolution.API.ShippingServices.Endicia.LabelService.EwsLabelService();

			if (!GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true))
			{
				ws.Url = OnServer(LiveServiceUrl);
			}
			else
			{
				ws.Url = OnServer(TestServiceUrl);
			}

			Evolution.API.ShippingServices.Endicia.LabelService.AccountStatusResponse response = null;

			try
			{
				response = ws.GetAccountStatus(request);
			}
			catch (SoapException s)
			{
				response = new Evolution.API.ShippingServices.Endicia.LabelService.AccountStatusResponse();
				// Status 101 marks a locally built failure, using the same code PurchasePostage
				// uses for its failures.
				response.Status = 101; // General error
				response.ErrorMessage = EndiciaShippingService_ResourceKeys.Exception_ErrorGettingAccountStatus + Environment.NewLine + s.ToString();
			}
			catch (Exception ex)
			{
				response = new Evolution.API.ShippingServices.Endicia.LabelService.AccountStatusResponse();
				response.Status = 101; // General error
				response.ErrorMessage = EndiciaShippingService_ResourceKeys.Exception_ErrorGettingAccountStatus + Environment.NewLine + ex.ToString();
			}

			return response;
		}


		/// <summary>
		/// Buys postage for the configured account and returns the service response, or on any
		/// exception a locally built response with Status 101 and the exception text.
		/// </summary>
		public Endicia.LabelService.RecreditRequestResponse PurchasePostage(decimal amount)
		{
			var request = new Endicia.LabelService.RecreditRequest();
			request.RequesterID = PartnerId;
			// The request ID can be absolutely anything up to 50 digits in length, but the responsibility is
			// upon you to keep them unique.
			request.RequestID = Guid.NewGuid().ToString("N");

			// A new credentials object built from the current settings on every call.
			request.CertifiedIntermediary = CreateCertifiedIntermediary();

			// "F2" gives two decimals without group separators in the invariant culture, for example
			// 1234.5 becomes "1234.50".
			request.RecreditAmount = amount.ToString("F2", CultureInfo.InvariantCulture);

			var ws = new Evolution.API.ShippingServices.Endicia.LabelService.EwsLabelService();

			if (!GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true))
			{
				ws.Url = OnServer(LiveServiceUrl);
			}
			else
			{
				ws.Url = OnServer(TestServiceUrl);
			}

			Endicia.LabelService.RecreditRequestResponse response = null;

			try
			{
				// The operation called is BuyPostage even though the request type is a recredit
				// request.
				response = ws.BuyPostage(request);
			}
			catch (SoapException s)
			{
				response = new Endicia.LabelService.RecreditRequestResponse();
				response.Status = 101;  // General error
				response.ErrorMessage = EndiciaShippingService_ResourceKeys.Exception_ErrorPurchasingPostage + Environment.NewLine + s.ToString();
			}
			catch (Exception ex)
			{
				response = new Endicia.LabelService.RecreditRequestResponse();
				response.Status = 101;  // General error
				response.ErrorMessage = EndiciaShippingService_ResourceKeys.Exception_ErrorPurchasingPostage + Environment.NewLine + ex.ToString();
			}

			return response;
		}

		#endregion

		#region Implementation of IDomesticRateQuote
		/// <summary>
		/// Domestic and international quotes both go through ProcessRateRequest, which decides per
		/// package from the destination country.
		/// </summary>
		public bool ProvidesDomesticRateRequest
		{
			get { return true; }
		}

		public bool ProvidesInternationalRateRequest
		{
			get { return true; }
		}

		/// <summary>
		/// Joins the two upper-cased country codes and compares the result with "USUS": "us" and
		/// "US" give true, while "US" and "CA" give "USCA" and false.
		/// </summary>
		public bool IsDomesticRateRequest(Address senderAddress, Address destinationAddress)
		{
            return Equals(senderAddress.Country.ToUpper() + destinationAddress.Country.ToUpper(), "USUS"); 
		}

		/// <summary>
		/// Returns an empty string when the addresses suit the service type, otherwise the text for
		/// the first failing check, in this order: sender present, sender country, sender postal
		/// code for US or CA, sender is US, destination present, destination country, destination
		/// postal code for US or CA, then the domestic or international rule.
		/// </summary>
		public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
		{
			if (Caltanex.Validation.Null(sender)) return Common_ResourceKeys.Missing_SendersAddress;

			if (sender.Country.Empty()) return Common_ResourceKeys.Missing_SenderCountryCode;

			// A postal code is required only for US and Canadian addresses; other countries may
			// leave it empty.
			if (sender.Country.ToUpper().Equals("US") || sender.Country.ToUpper().Equals("CA"))
			{
				if (sender.PostalCode.Empty()) return Common_ResourceKeys.Missing_SendersPostalCode;
			}

			// Any non-US sender fails here, including a Canadian sender that passed the postal
			// code check above.
			if (!sender.Country.ToUpper().Equals("US")) return Common_ResourceKeys.Exception_OriginMustBeUS;

			if (destination.Empty()) return Common_ResourceKeys.Missing_DestinationAddress;

			if (destination.Country.Empty()) return Common_ResourceKeys.Missing_DestinationCountryCode;

			if (destination.Country.ToUpper().Equals("US") || destination.Country.ToUpper().Equals("CA"))
			{
				if (destination.PostalCode.Empty()) return Common_ResourceKeys.Missing_DestinationPostalCode;
			}

			// The three international types require a non-US destination; every other type
			// requires a US one.
			if (serviceTypeConfig.Id.Equals(ServiceTypes.ExpressMailIntl) ||
				serviceTypeConfig.Id.Equals(ServiceTypes.PriorityMailIntl) ||
				serviceTypeConfig.Id.Equals(ServiceTypes.FirstClassMailIntl))
			{
				if (destination.Country.ToUpper().Equals("US"))
				{
					return Common_ResourceKeys.Exception_InternationalShipmentsOnly;
				}
			}
			else
			{
				if (!destination.Country.ToUpper().Equals("US"))
				{
					return Common_ResourceKeys.Exception_DestinationMustBeUS;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Collects every problem instead of stopping at the first and returns true only when the
		/// list ends up empty. When errors is null a local list collects the messages and only the
		/// boolean reaches the caller.
		/// </summary>
		public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errors)
		{
			if (shipment.Null())
			{
				// When shipment is null the message is added to the caller's list, so a null list
				// at this point fails on this Add.
				errors.Add(Common_ResourceKeys.Exception_ShipmentInformationIsNull);
				return false;
			}

			if (errors.Null()) errors = new List<string>();

			// 47 chars per spec
			ShipmentValidationRules.ValidateSenderNameLength(shipment, 47, errors);
			// The same 47-character limit applies to sender, receiver and attention names.
			ShipmentValidationRules.ValidateReceiversNameLength(shipment, 47, errors);
			ShipmentValidationRules.ValidateAttentionToNameLength(shipment, 47, errors);

			// Do not send an empty string for Receipient Phone number
			if (!shipment.ReceiverPhone.Empty())
			{
				// 10-19-09 - Only provide digits (even region at this point)
				int lenghtThreshold = 50;

				// 6-9-2009 - If the domestic sender and receier are the same, then a length of 10 is the 
				// threshold (no placing 1 in front)
				if (shipment.SenderAddress.Country == shipment.ReceiverAddress.Country)
				{
					// Same sender and receiver country allows 10 digits; different countries allow
					// up to 50.
					lenghtThreshold = 10;
				}

				// Only the digits are checked, so punctuation and spaces do not count towards the
				// limit.
				string receiverPhone = Caltanex.ConvertEx.ToNumbersOnly(shipment.ReceiverPhone, false);

				// 10-27-09 - for a domestic to domestic shipment, if there is a '1' at the beginning of the number, 
				// it will cause a problem for this carrier
				if (lenghtThreshold == 10 && receiverPhone.StartsWith("1") && receiverPhone.Length > 10)
				{
					// Same-country example: "1 234 567 8901" gives "12345678901", 11 digits
					// starting with 1, so it becomes "2345678901" and passes the 10-digit limit.
					receiverPhone = receiverPhone.Substring(1);
				}

				// The formatted message receives the limit, either 10 or 50.
				if (receiverPhone.Length > lenghtThreshold)
				{
					errors.Add(String.Format(Common_ResourceKeys.Exception_ReceiverPhoneNumberTooLong, lenghtThreshold));
				}
			}

			// Sender phone is checked regardless of country: "12345678901" loses its leading 1 and
			// passes, while "123456789012" becomes 11 digits and fails.
			string senderPhone = Caltanex.ConvertEx.ToNumbersOnly(shipment.SenderPhone, false);

			if (!senderPhone.Empty() && senderPhone.Length > 10)
			{
				if (senderPhone.StartsWith("1")) senderPhone = senderPhone.Substring(1);

				if (senderPhone.Length > 10) errors.Add(Common_ResourceKeys.Exception_SenderPhoneNumberGreaterThan10Digits);
			}

			if (shipment.ReceiverAddress.Country.Equals("US", StringComparison.InvariantCultureIgnoreCase))
			{
				// A US destination needs at least five digits once non-digits are removed:
				// "12345-6789" passes with nine, "1234" fails.
				if (Caltanex.ConvertEx.ToNumbersOnly(shipment.ReceiverAddress.PostalCode, false).Length < 5)
				{
					errors.Add(EndiciaShippingService_ResourceKeys.Exception_InvalidDestinationUSPostalCode);
				}
			}

			// 11-9-09 - If the shipment has items, validate the values and weights
			if (shipment.ShipmentItems != null && shipment.ShipmentItems.Items != null && shipment.ShipmentItems.Items.Rows.Count > 0)
			{
				// A row is flagged only when both the unit value and the unit weight columns exist
				// and both read as zero; one non-zero value is enough.
				foreach (DataRow r in shipment.ShipmentItems.Items.Rows)
				{
					if (shipment.ShipmentItems.UnitValueColumnDefined && shipment.ShipmentItems.UnitWeightColumnDefined)
					{
						if (Caltanex.ConvertEx.ToDecimal(r[shipment.ShipmentItems.UnitValueColumnName]) == 0 &&
							Caltanex.ConvertEx.ToDecimal(r[shipment.ShipmentItems.UnitWeightColumnName]) == 0)
						{
							errors.Add(String.Format(Common_ResourceKeys.Exception_ValueAndWeightOfItemMissing, Caltanex.ConvertEx.ToStringEx(r[shipment.ShipmentItems.DescriptionColumnName])));
						}
					}
				}

				// Five matches the number of customs slots ScheduleShipment fills; a sixth row
				// there throws. This count is checked for any shipment with items, though the
				// slots are used only for international service types.
				if (shipment.ShipmentItems.Items.Rows.Count > 5)
				{
					errors.Add(EndiciaShippingService_ResourceKeys.Exception_MoreThan5ItemsInIntlShipment_ValidationMessage);
				}
			}

			// Dates up to seven days ahead pass, for example today plus 7; ScheduleShipment sends
			// the gap in days as DateAdvance.
			if (shipment.ShipmentDate.Date > DateTime.Today.AddDays(7))
				errors.Add(EndiciaShippingService_ResourceKeys.Exception_ShipDateIsInvalid);

			// This overload adds its message to errors, so the result also reflects the
			// single-package rule that ScheduleShipment enforces.
			ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errors);

			return errors.Count == 0;
		}

		/// <summary>
		/// Both quote entry points share one routine; domestic and international handling is chosen
		/// per package from its destination country.
		/// </summary>
		public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
		{
			return ProcessRateRequest(packages);
		}

		public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
		{
			return ProcessRateRequest(packages);
		}

		/// <summary>
		/// Sends one rate request per package through a single client and gathers all rates and
		/// errors into one result. A failing package adds an error and the loop moves on, so the
		/// result can mix successful packages with errors. A null or empty list returns null rather
		/// than an empty result.
		/// </summary>
		private RateEstimateResult ProcessRateRequest(List<Package> packages)
		{
			if (packages.Null() || packages.Count == 0) return null;

			var quoteResult = new RateEstimateResult();

			var ws = new Evolution.API.ShippingServices.Endicia.LabelService.EwsLabelService();

			if (!GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true))
			{
				ws.Url = OnServer(LiveServiceUrl);
			}
			else
			{

				ws.Url = OnServer(TestServiceUrl);
			}

			foreach (var rateRequest in packages)
			{
				Endicia.LabelService.PostageRateRequest request = new Endicia.LabelService.PostageRateRequest();
				request.RequesterID = PartnerId;
				request.CertifiedIntermediary = CreateCertifiedIntermediary();

				// Only the first five characters are sent, so "12345-6789" becomes "12345"; the
				// text is not filtered to digits.
				request.FromPostalCode = rateRequest.SenderAddress.PostalCode.Truncate(5);

				if (rateRequest.DestinationAddress.Country.Equals("US", StringComparison.InvariantCultureIgnoreCase))
				{
					// US destinations send five characters; other countries keep up to 15 to allow
					// longer postal formats.
					request.ToPostalCode = rateRequest.DestinationAddress.PostalCode.Truncate(5);
				}
				else
				{
					request.ToPostalCode = rateRequest.DestinationAddress.PostalCode.Truncate(15);
				}

				if (!rateRequest.DestinationAddress.Country.Equals("US", StringComparison.CurrentCultureIgnoreCase))
				{
					// The service expects a country name, not a code.
					request.ToCountry = TranslateCountryCodeToName(rateRequest.DestinationAddress.Country);

					if (request.ToCountry.Empty())
					{
						// An untranslatable code adds an error and skips the package; no request
						// is sent for it.
						quoteResult.ErrorMessages.Add(string.Format(EndiciaShippingService_ResourceKeys.Exception_CannotTranslateCountryCodeToName, rateRequest.DestinationAddress.Country));
						continue;
					}

					// A customs value is sent only for non-US destinations.
					request.Value = rateRequest.CustomsPackageValue.ToSingle(); 
				}

				// Must split this value, e.g. ParcelSelect-Nonpresorted
				if (rateRequest.ServiceType.Contains("-"))
				{
					// Only the first two hyphen-separated parts are used:
					// "ParcelSelect-Nonpresorted" gives MailClass "ParcelSelect" and SortType
					// "Nonpresorted".
					string[] splitServiceTypes = rateRequest.ServiceType.Split('-');

					request.MailClass = splitServiceTypes[0];
					request.SortType = splitServiceTypes[1];
				}
				else
				{
					request.MailClass = rateRequest.ServiceType;
				}

				// 6-8-2011 - Setting this entry facility value impacts the quote rates we receive
				// 3-5-2012 - The carrier's quote service allows the Entry Facility to be set as OTHER
				request.EntryFacility = GetConfigurationSetting(_configurationSettings, ConfigKey_EntryFacility, string.Empty); ;
					
				// 11-9-09 - Suggestion by Endicia for Match Bug on ParcelSelect-SinglePiece and ParcelSelect-Nonpresorted
				if (request.EntryFacility.Empty() && (request.MailClass.Equals("ParcelSelect")
				      || request.MailClass.Equals("StandardMail")))
				{
				    // 11-23-09 - Changed per suggestion of Endicia for dealing w Match Bug -> "OTHER"
				    request.EntryFacility = "Other";
				}

				// Sent as the upper-cased text form of the package's Machinable value.
				request.Machinable = rateRequest.Machinable.ToString().ToUpper();

				// 6-16-09 - Rounding in this manner was suggested by Endicia in order to obtain the correct rates
				request.WeightOz = Math.Round(rateRequest.Weight.GetTotalWeight(WeightUnits.Ounces), 1, MidpointRounding.AwayFromZero).ToDouble();
				
				// 12-2-09 - Not sure why/when it started to happen, but something causes a NULL dimensions pointer here
				if (rateRequest.Dimensions != null && !rateRequest.Dimensions.IsEmpty())
				{
					// Dimensions are sent in inches rounded to three decimals; at 2.54 cm per
					// inch, 10 cm would go out as 3.937.
					request.MailpieceDimensions = new Endicia.LabelService.Dimensions();
					request.MailpieceDimensions.Width = Math.Round(PackageDimensions.Convert(rateRequest.Dimensions.SizeUnits, SizeUnits.Inches, rateRequest.Dimensions.Width), 3, MidpointRounding.AwayFromZero).ToDouble();
					request.MailpieceDimensions.Height = Math.Round(PackageDimensions.Convert(rateRequest.Dimensions.SizeUnits, SizeUnits.Inches, rateRequest.Dimensions.Height), 3, MidpointRounding.AwayFromZero).ToDouble();
					request.MailpieceDimensions.Length = Math.Round(PackageDimensions.Convert(rateRequest.Dimensions.SizeUnits, SizeUnits.Inches, rateRequest.Dimensions.Length), 3, MidpointRounding.AwayFromZero).ToDouble();
				}

				if (rateRequest.PackageType != null)
				{
					// Without a package type no shape is sent, whereas ScheduleShipment falls back
					// to "Parcel".
					request.MailpieceShape = rateRequest.PackageType.ContainerCode;
				}

				if (rateRequest.RequiresDeliverySignature)
				{
					// Services stays null unless a signature is required, so no special services
					// are sent by default.
					request.Services = new Endicia.LabelService.SpecialServices();
					request.Services.SignatureConfirmation = "ON";
				}

				try
				{
					var response = ws.CalculatePostageRate(request);

					// Each returned rate becomes a PostageResult priced in USD, and the whole set
					// is attached to the package that produced it.
					if (response.Status == 0)
					{
						List<PostageResult> results = new List<PostageResult>();

						foreach (var rates in response.Postage)
						{
							var postageResult = new PostageResult();
							postageResult.CurrencyCode = "USD";
							postageResult.MailServiceName = rates.MailService;
							postageResult.Rate = rates.Rate;
							results.Add(postageResult);
						}

						quoteResult.AddPackageResult(rateRequest, results);
					}
					else
					{
						// A non-zero status adds only the service's message; that package gets no
						// results.
						quoteResult.ErrorMessages.Add(response.ErrorMessage);
					}
				}
				catch (SoapException s)
				{
					// The exception text is appended to the prefix so the full details reach the
					// user.
					quoteResult.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_ErrorGettingRateRequest + Environment.NewLine + s.ToString());
				}
				catch (Exception ex)
				{
					quoteResult.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_ErrorGettingRateRequest + Environment.NewLine + ex.ToString());
				}
			}

			return quoteResult;
		}

		#region Private helper functions

		/// <summary>
		/// Returns the name used by the service; an empty result means the code is unknown, which
		/// only ProcessRateRequest checks.
		/// </summary>
		private static string TranslateCountryCodeToName(string countryCode)
		{
			return Utilities.LookupCountryNameByAbbreviation(countryCode);
		}

		/// <summary>
		/// Builds fresh credentials from the current account id and passphrase, defaulting each to
		/// empty, for every request that carries them.
		/// </summary>
		private Evolution.API.ShippingServices.Endicia.LabelService.CertifiedIntermediary CreateCertifiedIntermediary()
		{
			return new Evolution.API.ShippingServices.Endicia.LabelService.CertifiedIntermediary
			{
				AccountID = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountId, string.Empty),
				PassPhrase = GetConfigurationSetting(_configurationSettings, ConfigKey_Passphrase, string.Empty)
			};
		}
		#endregion

		#endregion

		#region Implementation of IRateScheduleService
		// 4-21-2009 - Update, built into this library.
		public bool ProvidesDomesticShipmentScheduling
		{
			get { return true; }
		}

		public bool ProvidesInternationalShipmentScheduling
		{
			get { return true; }
		}

		/// <summary>
		/// VoidShipment implements the void through a separate refund request.
		/// </summary>
		public bool AllowsVoidOfScheduledShipment
		{
			get { return true; }
		}

		public bool LabelProvidedByShipmentScheduling
		{
			get { return true; }
		}

		/// <summary>
		/// First-class mail must weigh 13 oz or less, so 13.0 passes and 13.1 fails; every other
		/// type allows up to 70 lb inclusive.
		/// </summary>
		public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
		{
			// Endicia FirstClassMail must remain at or under 13 oz
			if (serviceTypeConfig.Id == ServiceTypes.First)
			{
				return (totalWeight.GetTotalWeight(WeightUnits.Ounces) <= 13);
			}

			// Endicia can ship up to 70 lbs
			return totalWeight.GetTotalWeight(WeightUnits.Pounds) <= 70;
		}

		/// <summary>
		/// False before Initialize has loaded settings; afterwards a missing key counts as true.
		/// </summary>
		public bool ServiceIsSetToScheduleShipment
		{
			get
			{
				if (!_configurationSettings.Null())
				{
					return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true);
				}
				return false;
			}
		}

		#endregion

		#region Implementation of IScheduleShipmentService
		/// <summary>
		/// Only international types need line items, since ScheduleShipment fills customs slots
		/// from them.
		/// </summary>
		public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig)
		{
			if (serviceTypeConfig.IsInternationalServiceType)
				return true;

			return false;
		}

		/// <summary>
		/// Builds one label request from the settings and the single package, adds customs slots
		/// for international types, picks label attributes, then calls GetVersion and
		/// GetPostageLabel. Success fills addresses, tracking number, ship date, charge and a
		/// serialized response that VoidShipment reads later. Web failures become error messages,
		/// but more than five customs items throws before any network call.
		/// </summary>
		public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
		{
			// A null shipment or one with no packages returns null rather than a result with
			// errors.
			if (shipment.Null() || shipment.PackageCount == 0) return null;

			var result = new ShipmentResult();

			// More than one package returns early with the rule's message in the result.
			if (!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result))
			{
				return result;
			}

			Endicia.LabelService.LabelRequest request = new Endicia.LabelService.LabelRequest();
			// Leave this constant
			request.RequesterID = PartnerId;
			// Label requests carry the credentials as flat fields, not as a CertifiedIntermediary.
			request.AccountID = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountId, string.Empty);
			request.PassPhrase = GetConfigurationSetting(_configurationSettings, ConfigKey_Passphrase, string.Empty);
			// 11-2-09 - Added this value to the configuration settings
			if (GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, false))
			{
				// Here a missing UseTestServer setting counts as false, so Test is sent only when
				// the setting is explicitly true.
				request.Test = "YES";
			}

			if (GetConfigurationSetting(_configurationSettings, ConfigKey_IncludeReferrerNameAsReferenceID, false) &&
				!shipment.ReferrerName.Empty())
			{
				// The referrer name is sent only when the setting is on and the name is not empty,
				// cut to 50 characters; otherwise a 32-digit GUID is used.
				request.ReferenceID = shipment.ReferrerName.Truncate(50);
			}
			else
			{
				request.ReferenceID = Guid.NewGuid().ToString("N");
			}
			request.PartnerCustomerID = GetConfigurationSetting(_configurationSettings, ConfigKey_PartnerCustomerID, string.Empty);
			// The shipment identifier is sent with at most 25 characters.
			request.PartnerTransactionID = shipment.ShipmentIdentifier.Length > 25 ? shipment.ShipmentIdentifier.Truncate(25) : shipment.ShipmentIdentifier;

			if (shipment.ServiceTypeConfiguration.ServiceTypeCode.Contains("-"))
			{
				// Split the same way as in ProcessRateRequest: the part before the hyphen is the
				// mail class, the part after is the sort type.
				string[] splitServiceTypes = shipment.ServiceTypeConfiguration.ServiceTypeCode.Split('-');

				request.MailClass = splitServiceTypes[0];
				request.SortType = splitServiceTypes[1];
			}
			else
			{
				request.MailClass = shipment.ServiceTypeConfiguration.ServiceTypeCode;
			}

			// 6-8-2011 - See comment above concerning this value and the impact on quote results
			request.EntryFacility = GetConfigurationSetting(_configurationSettings, ConfigKey_EntryFacility, string.Empty);
			
			// 11-9-09 - Suggestion by Endicia for Match Bug on ParcelSelect-SinglePiece and ParcelSelect-Nonpresorted
			if (request.EntryFacility.Empty() && (request.MailClass.Equals("ParcelSelect")
				  || request.MailClass.Equals("StandardMail")))
			{
				// 11-23-09 - Changed per suggestion of Endicia for dealing w Match Bug -> "OTHER"
				request.EntryFacility = "Other";
			}

			// 6-8-2011 - New settings
			request.POZipCode = GetConfigurationSetting(_configurationSettings, ConfigKey_POZipCode, string.Empty);
			
			// 6-26-2009 - Update this to reflect the ship date in the UI
			var timeSpan = shipment.ShipmentDate.Date - DateTime.Now.Date;
			// Whole days from today to the ship date: a shipment dated three days ahead gives 3,
			// and a past date gives a negative number.
			request.DateAdvance = timeSpan.TotalDays.ToInt();

			request.Services = new Endicia.LabelService.SpecialServices();
			// Unlike the rate request, the signature setting is always sent, as "ON" or "OFF".
			request.Services.SignatureConfirmation = (shipment.RequireSignature ? "ON" : "OFF");

			// 4-24-09 - 6-19-09 - Determined that a shipment must consist of a single package
			var package = shipment.Packages[0];
			
			// 6-16-09 - Rounding in this manner is suggested by Endicia in order to get the correct rates
			request.WeightOz = Math.Round(shipment.Packages[0].Weight.GetTotalWeight(WeightUnits.Ounces), 1, MidpointRounding.AwayFromZero).ToDouble();
			// A package without a type code is sent as "Parcel".
			request.MailpieceShape = shipment.Packages[0].PackageTypeCode.Empty() ? "Parcel" : shipment.Packages[0].PackageTypeCode;

			// 12-2-09 - Not sure why/when it started to happen, but something causes a NULL dimensions pointer here
			if (package.Dimensions != null && !package.Dimensions.IsEmpty())
			{
				// Same inch conversion and three-decimal rounding as the rate request.
				request.MailpieceDimensions = new Endicia.LabelService.Dimensions();
				request.MailpieceDimensions.Width = Math.Round(PackageDimensions.Convert(package.Dimensions.SizeUnits, SizeUnits.Inches, package.Dimensions.Width), 3, MidpointRounding.AwayFromZero).ToDouble();
				request.MailpieceDimensions.Height = Math.Round(PackageDimensions.Convert(package.Dimensions.SizeUnits, SizeUnits.Inches, package.Dimensions.Height), 3, MidpointRounding.AwayFromZero).ToDouble();
				request.MailpieceDimensions.Length = Math.Round(PackageDimensions.Convert(package.Dimensions.SizeUnits, SizeUnits.Inches, package.Dimensions.Length), 3, MidpointRounding.AwayFromZero).ToDouble();
			}

			// - 8-12-2011 - Confirmed with the carrier that we do not have to provide a description for nonintl shipments 
			//				they will use the previously generated contents description
			if (!shipment.ServiceTypeConfiguration.IsInternationalServiceType)
				request.Description = package.ContentsDescription;

			// International labels carry customs data: origin country name, a fixed contents type,
			// an explanation of at most 25 characters and the package value.
			if (shipment.ServiceTypeConfiguration.IsInternationalServiceType)
			{
				request.OriginCountry = TranslateCountryCodeToName(shipment.SenderAddress.Country);
				request.ContentsType = "Other";
				request.ContentsExplanation = package.ContentsDescription.Truncate(25);
				// Currency varies
				request.Value = package.CustomsPackageValue.ToSingle();

				if (shipment.ShipmentItems != null && shipment.ShipmentItems.Items != null && shipment.ShipmentItems.Items.Rows.Count > 0)
				{
					string itemDescription = string.Empty;
					uint itemQuantity = 0;
					float itemValue = 0;
					decimal itemWeight = 0;
					WeightUnits itemWeightUnits = WeightUnits.Ounces;
					UnitWeight cumulativeItemWeight = new UnitWeight();
					string itemCountryOfOrigin = string.Empty;
					// Whole ounces summed over the customs slots, compared with WeightOz after the
					// loop.
					int totalPackageWeight = 0;

					// Row index 0 fills slot 1, and so on through slot 5.
					for (int counter = 0; counter < shipment.ShipmentItems.Items.Rows.Count; counter++)
					{
						var itemRow = shipment.ShipmentItems.Items.Rows[counter];

						itemDescription = Caltanex.Text.StringEx.Truncate(Caltanex.ConvertEx.ToStringEx(itemRow[shipment.ShipmentItems.DescriptionColumnName]), 50);
						// Convert.ToUInt32 throws OverflowException for a negative quantity, and
						// nothing here catches it.
						itemQuantity = Convert.ToUInt32(Caltanex.ConvertEx.ToInt(itemRow[shipment.ShipmentItems.QuantityColumnName]));
						// Unit value X quantity (alwayes in US dollars)
						itemValue = (float)Math.Round((Caltanex.ConvertEx.ToSingle(itemRow[shipment.ShipmentItems.UnitValueColumnName]) * itemQuantity), 2);
						// This is the weight of one unit, in the units read from the row below.
						itemWeight = Caltanex.ConvertEx.ToDecimal(itemRow[shipment.ShipmentItems.UnitWeightColumnName]);

						// 12-2-09 - Apparently, these two are optional
						if (shipment.ShipmentItems.CountryOfOriginColumnDefined)
						{
							// When the column exists each row gets its own origin country name,
							// cut to 50 characters; otherwise the value carries over from the
							// previous row.
							itemCountryOfOrigin = Caltanex.Text.StringEx.Truncate(TranslateCountryCodeToName(Caltanex.ConvertEx.ToStringEx(itemRow[shipment.ShipmentItems.CountryOfOriginColumnName])), 50);
						}

						// An empty origin falls back to the sender's country name.
						if (itemCountryOfOrigin.Empty()) Caltanex.Text.StringEx.Truncate(itemCountryOfOrigin = TranslateCountryCodeToName(shipment.SenderAddress.Country), 50);

						// 5-12-09 - Must consider that each item may have different weight units being utilized
						itemWeightUnits = UnitWeight.ConvertToWeightUnits(Caltanex.ConvertEx.ToStringEx(itemRow[shipment.ShipmentItems.WeightUnitsColumnName]));
						// Reset for every row, so the value is the weight of this row only: a unit
						// weight of 2 lb with quantity 3 gives 6 lb, which is 96 oz.
						cumulativeItemWeight.ResetTotalWeight();
						cumulativeItemWeight.Add(itemWeightUnits, itemWeight * itemQuantity);

						// A zero or negative item weight is raised by 1 oz, so a missing weight is
						// sent as 1.
						if (cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces) <= 0)
						{
							cumulativeItemWeight.Add(WeightUnits.Ounces, 1);
						}

                        // A sixth row reaches default and throws ShippingServiceException;
                        // ValidateShipmentInformation reports the same limit in advance.
                        switch (counter + 1)
                        {
                            case 1:
                                request.CustomsDescription1 = itemDescription;
                                request.CustomsQuantity1 = itemQuantity;
                                request.CustomsValue1 = itemValue;
                                // The ounce total is converted to int and then to uint for the
                                // slot.
                                request.CustomsWeight1 = Convert.ToUInt32(cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces).ToInt());
                                request.CustomsCountry1 = itemCountryOfOrigin;
                                totalPackageWeight += request.CustomsWeight1.ToInt();
                                break;
                            case 2:
                                request.CustomsDescription2 = itemDescription;
                                request.CustomsQuantity2 = itemQuantity;
                                request.CustomsValue2 = itemValue;
                                request.CustomsWeight2 = Convert.ToUInt32(cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces).ToInt());
                                request.CustomsCountry2 = itemCountryOfOrigin;
                                totalPackageWeight += request.CustomsWeight2.ToInt();
                                break;
                            case 3:
                                request.CustomsDescription3 = itemDescription;
                                request.CustomsQuantity3 = itemQuantity;
                                request.CustomsValue3 = itemValue;
                                request.CustomsWeight3 = Convert.ToUInt32(cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces).ToInt());
                                request.CustomsCountry3 = itemCountryOfOrigin;
                                totalPackageWeight += request.CustomsWeight3.ToInt();
                                break;
                            case 4:
                                request.CustomsDescription4 = itemDescription;
                                request.CustomsQuantity4 = itemQuantity;
                                request.CustomsValue4 = itemValue;
                                request.CustomsWeight4 = Convert.ToUInt32(cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces).ToInt());
                                request.CustomsCountry4 = itemCountryOfOrigin;
                                totalPackageWeight += request.CustomsWeight4.ToInt();
                                break;
                            case 5:
                                request.CustomsDescription5 = itemDescription;
                                request.CustomsQuantity5 = itemQuantity;
                                request.CustomsValue5 = itemValue;
                                request.CustomsWeight5 = Convert.ToUInt32(cumulativeItemWeight.GetTotalWeight(WeightUnits.Ounces).ToInt());
                                request.CustomsCountry5 = itemCountryOfOrigin;
                                totalPackageWeight += request.CustomsWeight5.ToInt();
                                break;
                            default:
                                throw new ShippingServiceException(Endicia_ServiceName, EndiciaShippingService_ResourceKeys.Exception_MoreThan5ItemsInIntlShipment);
                        }
					}

					// Weights need to match; ensure the package weight is not below the sum of the customs item weights
					if (totalPackageWeight > request.WeightOz)
						request.WeightOz = totalPackageWeight;
				}

				// Fixed value which defines intl rate calculation
				request.LabelType = "International";
			}

			// Send-as information replaces the sender company, name, phone and email, but the
			// return address always comes from the sender.
			var declaredAsInformation = shipment.HasSendAsInformation;

			request.FromCompany = declaredAsInformation ? shipment.SendAsCompanyName : shipment.SenderCompanyName;
			request.FromName = declaredAsInformation ? shipment.SendAsName : shipment.SenderName;
			request.ReturnAddress1 = shipment.SenderAddress.Street;

			if (!shipment.SenderAddress.Street2.Empty())
			{
				request.ReturnAddress2 = shipment.SenderAddress.Street2;
			}

			request.FromCity = shipment.SenderAddress.City;
			request.FromState = shipment.SenderAddress.State;

			// US sender postal codes are reduced to digits: "12345-6789" becomes "123456789", sent
			// as "12345" with ZIP4 "6789". Other countries send the code unchanged.
			if (shipment.SenderAddress.Country.Equals("US", StringComparison.InvariantCultureIgnoreCase))
			{
				var senderPostalCode = Caltanex.ConvertEx.ToNumbersOnly(shipment.SenderAddress.PostalCode, false);

				if (senderPostalCode.Length > 5)
				{
					request.FromPostalCode = senderPostalCode.Substring(0, 5);
					request.FromZIP4 = senderPostalCode.Substring(5).Truncate(4);
				}
				else
				{
					request.FromPostalCode = senderPostalCode;

				}
			}
			else
			{
				request.FromPostalCode = shipment.SenderAddress.PostalCode;
			}

			if (!shipment.SenderAddress.Country.Equals("US")) request.FromCountry = TranslateCountryCodeToName(shipment.SenderAddress.Country);

			string senderPhone = declaredAsInformation ? shipment.SendAsPhone : shipment.SenderPhone;

			if (!senderPhone.Empty())
			{
				request.FromPhone = Caltanex.ConvertEx.ToNumbersOnly(senderPhone, false);

				// A leading 1 is removed only when more than 10 digits remain, matching the sender
				// check in ValidateShipmentInformation.
				if (request.FromPhone.Length > 10)
				{
					if (request.FromPhone.StartsWith("1")) request.FromPhone = request.FromPhone.Substring(1);
				}
			}

			string senderEmail = declaredAsInformation ? shipment.SendAsEmail : shipment.SenderEmail;

			if (!senderEmail.Empty())
			{
				request.FromEMail = senderEmail;
			}

			// With an attention name, the receiver name moves to ToCompany and the attention name
			// becomes ToName.
			if (shipment.AttentionToName.Empty())
			{
				request.ToName = shipment.ReceiverName;
			}
			else
			{
				request.ToCompany = shipment.ReceiverName;
				request.ToName = shipment.AttentionToName;
			}

			request.ToAddress1 = shipment.ReceiverAddress.Street;

			if (!shipment.ReceiverAddress.Street2.Empty())
			{
				request.ToAddress2 = shipment.ReceiverAddress.Street2;
			}

			request.ToCity = shipment.ReceiverAddress.City;
			request.ToState = shipment.ReceiverAddress.State;

			// Same digit-only five plus four split as the sender postal code.
			if (shipment.ReceiverAddress.Country.Equals("US", StringComparison.InvariantCultureIgnoreCase))
			{
				var receiverPostalCode = Caltanex.ConvertEx.ToNumbersOnly(shipment.ReceiverAddress.PostalCode, false);

				if (receiverPostalCode.Length > 5)
				{
					request.ToPostalCode = receiverPostalCode.Substring(0, 5);
					request.ToZIP4 = receiverPostalCode.Substring(5).Truncate(4);
				}
				else
				{
					request.ToPostalCode = receiverPostalCode;

				}
			}
			else
			{
				request.ToPostalCode = shipment.ReceiverAddress.PostalCode;
			}

			if (!shipment.ReceiverAddress.Country.Equals("US")) request.ToCountry = TranslateCountryCodeToName(shipment.ReceiverAddress.Country);
			if (!shipment.ReceiverPhone.Empty())
			{
				// 11-5-09 - It appears that if the number is longer than 10 digits, we need to escape the number
				// It is best to only provide 10 digits (no region)
				var receiverPhone = Caltanex.ConvertEx.ToNumbersOnly(shipment.ReceiverPhone, false);

				// The leading 1 is removed only for domestic service types; international numbers
				// are sent with all their digits.
				if (shipment.ServiceTypeConfiguration.IsDomesticServiceType)
				{
					if (receiverPhone.Length > 10 && receiverPhone.StartsWith("1")) receiverPhone = receiverPhone.Substring(1);
				}
				
				request.ToPhone = receiverPhone;
			}

				// Domestic labels default to 4x6 and others to 8x11, both PNG at 300; these
				// attributes go to the response serializer.
				LabelImageAttributes labelProperties = shipment.ServiceTypeConfiguration.IsDomesticServiceType
				? new LabelImageAttributes("4x6", "PNG", 300, 0)
				: new LabelImageAttributes("8x11", "PNG", 300, 0);

			// Marked on the attributes themselves so the serializer can tell international labels
			// apart.
			labelProperties.IsInternationalLabel = shipment.ServiceTypeConfiguration.IsInternationalServiceType;

			// 11-25-2009 - Not sure when these values changed
			if (!shipment.ServiceTypeConfiguration.IsInternationalServiceType)
				request.LabelSize = labelProperties.LabelSize;

			// 2-11-2011 - For these service types: First Class Intl, Priority Intl, First Class Intl with flat envelope and flat rate,
			//				 request the 6x4 labels.
			if (((shipment.ServiceTypeConfiguration.Id == ServiceTypes.FirstClassMailIntl) ||
				(shipment.ServiceTypeConfiguration.Id == ServiceTypes.PriorityMailIntl &&
					(package.PackageType != null && ((package.PackageType.Id == EndiciaPackagingProvider.SmallFlatRateBoxId) || (package.PackageType.Id == EndiciaPackagingProvider.FlatRateEnvelopeId))))) ||
					(shipment.ServiceTypeConfiguration.Id == ServiceTypes.First && (package.PackageType != null && ((package.PackageType.Id == EndiciaPackagingProvider.FlatId) || (package.PackageType.Id == EndiciaPackagingProvider.LetterId)))))
			{
				// Picked for first-class international labels, priority international labels in a
				// small flat-rate box or flat-rate envelope, and first-class labels on Flat or
				// Letter packaging. For the international types only the serializer attributes
				// change, and the request keeps LabelType "International".
				labelProperties = new LabelImageAttributes("6x4-DestinationConfirm", "PNG", 300, 90);

				// Only domestic first-class labels also change the request's label type and size.
				if (shipment.ServiceTypeConfiguration.Id == ServiceTypes.First)
				{
					// For custom various service types
					request.LabelType = "DestinationConfirm";
					request.LabelSize = "6x4";
				}
			}

			// A fresh client for each call, pointed at the endpoint by the same rule as the other
			// operations.
			var ws = new Evolution.API.ShippingServices.Endicia.LabelService.EwsLabelService();

			if (!GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true))
			{
				ws.Url = OnServer(LiveServiceUrl);
			}
			else
			{
				ws.Url = OnServer(TestServiceUrl);
			}

			Endicia.LabelService.LabelRequestResponse response = null;

			try
			{
				// The version result is passed to the serializer with the label response; if this
				// call throws, no label is requested.
				var versionResult = ws.GetVersion();

				response = ws.GetPostageLabel(request);

				// Only status 0 fills the result; any other status leaves an error message and no
				// tracking number.
				if (response.Status == 0)
				{
					//Transfer properties of the response to the registrant's result object

					// 11-9-2009 - Please ensure that you are sure you want customers sending labels to a different address.
					result.DestinationAddress = shipment.ReceiverAddress;
					result.SenderAddress = shipment.SenderAddress;
					// The tracking number is kept as ReferenceNo, which GetWebTrackingUrl reads
					// from storage and VoidShipment uses when RawResponse gives no tracking
					// number.
					result.ReferenceNo = response.TrackingNumber;

					DateTime shipDate;
					// The parse uses the current culture; if it fails the requested ship date is
					// kept.
					if (DateTime.TryParse(response.PostmarkDate, out shipDate))
					{
						result.ShipDate = shipDate;
					}
					else
					{
						result.ShipDate = shipment.ShipmentDate;
					}

					result.TotalCharge = response.FinalPostage;

					// 10-6-09 - The label can be pulled from the stream or from the carrier's server
					if (!response.Base64LabelImage.Empty() || (!response.Label.Empty() && !response.Label.Image.Null() && response.Label.Image.Length > 0))
					{
						// Printables are reported when either a base64 image or a non-empty label
						// image came back.
						result.HasPrintables = true;

						// This enables the registrant to obtain an object capable of providing information
						// about the printable documents made available by the shipping service
						result.SetLabelProvider(ProvideLabelProvider());
					}
					else
					{
						result.HasPrintables = false;
					}

					EndiciaResponseSerializer es = new EndiciaResponseSerializer();

					// The serialized document is what VoidShipment later parses for a
					// SchedulingResult element and its namespaced tracking number.
					XmlDocument responseDoc = es.SerializeShipmentSchedulingResponse(versionResult, response, labelProperties);

					if (responseDoc.Null())
					{
						// The label has already been created at this point, so the result keeps
						// its tracking number while also carrying this error.
						result.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_ErrorSerializingResponse);
					}
					else
					{
						result.RawResponse = @"<?xml version=""1.0"" ?>" + responseDoc.OuterXml;
					}
				}
				else
				{
					result.ErrorMessages.Add(response.ErrorMessage);
				}
			}
			catch (SoapException s)
			{
                result.ErrorMessages.Add(Common_ResourceKeys.Exception_ErrorSchedulingShipment + Environment.NewLine + s.ToString());
			}
			catch (Exception ex)
			{
                result.ErrorMessages.Add(Common_ResourceKeys.Exception_ErrorSchedulingShipment + Environment.NewLine + ex.ToString());
			}

			return result;
		}

		/// <summary>
		/// Requests a refund for a scheduled label. The tracking number comes first from the saved
		/// RawResponse, otherwise from ReferenceNo. The refund XML is sent as a form post, and each
		/// returned entry not approved adds an error; success is shown only by an empty error list.
		/// </summary>
		public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
		{
			var result = new VoidShipmentResult();

			if (shipmentResult.Null())
			{
				result.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_OriginalShipmentResponseRequired);
				return result;
			}
			// At least one of the saved response or the reference number is needed to find the
			// tracking number.
			if (shipmentResult.RawResponse.Empty() && shipmentResult.ReferenceNo.Empty())
			{
				result.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_ReferenceNoRequiredForVoid);
				return result;
			}

			var sb = new StringBuilder();

			sb.Append("<RefundRequest>");
			// SecurityElement.Escape replaces &, <, >, quotes and apostrophes, so credentials
			// containing them do not break the XML.
			sb.Append("<AccountID>" + SecurityElement.Escape(GetConfigurationSetting(_configurationSettings, ConfigKey_AccountId, string.Empty)) + "</AccountID>");
			sb.Append("<PassPhrase>" + SecurityElement.Escape(GetConfigurationSetting(_configurationSettings, ConfigKey_Passphrase, string.Empty)) + "</PassPhrase>");
			// Read with a default of false, so the test flag goes out only when the setting is
			// explicitly true.
			if (GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, false)) sb.Append("<Test>Y</Test>");

			string referenceNo = string.Empty;

			if (!shipmentResult.RawResponse.Empty())
			{
				try
				{
					// Wrap xml reader in a using statement to ensure it is disposed (as it will not dispose itself)
					var responseDoc = new XmlDocument();
					// A null resolver stops the loader from fetching external entities or DTDs
					// that the saved text refers to.
					responseDoc.XmlResolver = null;

					using (var sr = new StringReader(shipmentResult.RawResponse))
					{
						responseDoc.Load(sr);
					}

					// Any failure here, such as a missing SchedulingResult node, is only written
					// to debug output, and the code falls back to ReferenceNo.
					var schedulingResult = responseDoc.DocumentElement.SelectSingleNode("SchedulingResult");
					XmlNamespaceManager xnm = new XmlNamespaceManager(responseDoc.NameTable);
					// The "end" prefix is bound to the namespace recorded in the defaultNamespace
					// attribute so the XPath below can reach the namespaced label response.
					xnm.AddNamespace("end", schedulingResult.AttributeValue("defaultNamespace"));

					referenceNo = schedulingResult.SelectSingleNode("end:LabelRequestResponse/end:TrackingNumber", xnm).GetNodeInnerText(string.Empty);
				}
				catch (Exception ep)
				{
					Debug.WriteLine(ep.ToString());
					// Do not re-throw, this terminates the function.
				}
			}

			if (referenceNo.Empty()) referenceNo = shipmentResult.ReferenceNo;

			if (referenceNo.Empty())
			{
                result.ErrorMessages.Add(Common_ResourceKeys.Exception_CantDetermineTrackingNoForVoidResult);
				return result;
			}

			sb.Append("<RefundList>");
			// The refund list holds this one tracking number.
			sb.AppendFormat("<PICNumber>{0}</PICNumber>", referenceNo);
			sb.Append("</RefundList>");
			sb.Append("</RefundRequest>");

			try
			{
				// The XML is percent-encoded with Uri.EscapeDataString so its characters survive
				// the form body; OnServer keeps the "?wsdl" query if the request is redirected.
				XmlDocument responseDoc = PerformHttpRequest(OnServer("https://www.endicia.com/ELS/ELSServices.cfc?wsdl"), "method=RefundRequest&XMLInput=" + Uri.EscapeDataString(sb.ToString()));

				result.RawResponse = responseDoc.OuterXml;

				// A top-level error message is recorded, but the per-entry results are still
				// checked.
				var genericErrorMessage = responseDoc.DocumentElement.SelectSingleNode("ErrorMsg").GetNodeInnerText(string.Empty);

				if (!genericErrorMessage.Empty()) result.ErrorMessages.Add(genericErrorMessage);

				var refunds = responseDoc.DocumentElement.SelectNodes("RefundList/PICNumber");

				foreach (XmlNode refunded in refunds)
				{
					var trackingNumber = string.Empty;

					try
					{
						// Tabs and line breaks are stripped because the number only appears in the
						// error message.
						if (refunded.FirstChild != null) trackingNumber =
							refunded.FirstChild.GetNodeInnerText(string.Empty).Replace("\t", "").Replace("\r", "").Replace("\n", "");
					}
					catch
					{
						// Don't have to do anything, itwill retain the default value here, string.Empty
					}

					var approved = refunded.SelectSingleNode("IsApproved").GetNodeInnerText(string.Empty);
					var error = refunded.SelectSingleNode("ErrorMsg").GetNodeInnerText(string.Empty);

					// Any value other than "YES", ignoring case, counts as a refusal, including an
					// empty one.
					if (approved.ToUpper() != "YES")
					{
						result.ErrorMessages.Add(String.Format(EndiciaShippingService_ResourceKeys.Exception_VoidError_2,
							trackingNumber, Environment.NewLine, error));
					}
				}
			}
			catch (Exception ex)
			{
				// A transport or parse failure adds one error with the full exception text,
				// keeping whatever messages were already added.
				result.ErrorMessages.Add(EndiciaShippingService_ResourceKeys.Exception_VoidError_1 + Environment.NewLine + ex.ToString());
			}

			return result;
		}


		/// <summary>
		/// A new label provider on each call; ScheduleShipment attaches one only when the response
		/// held a label image.
		/// </summary>
		public ILabelProvider ProvideLabelProvider()
		{
			return new EndiciaLabelProvider();
		}

		#endregion

		#region Implementation of IShippingPrintablesService
		public bool ProvidesShippingLabels
		{
			get { return true; }
		}

		/// <summary>
		/// Offers the two PNG label documents, keyed by each document's own identifier.
		/// </summary>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
		{
			return new Dictionary<Guid, IShippingPrintDocument>
			{
				{ PngShippingLabelPrintDocument.DocumentIdentifier, new PngShippingLabelPrintDocument() },
				{ PngIntlShippingLabelPrintDocument.DocumentIdentifier, new PngIntlShippingLabelPrintDocument() }
			};
		}

		#endregion

		#region Implementation of IShippingPrintablesService
		/// <summary>
		/// Returns an empty dictionary unless the sender is Canadian and the destination is not,
		/// ignoring case; empty country codes also give an empty dictionary.
		/// </summary>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
		{
			var requiredDocs = new Dictionary<Guid, IShippingPrintDocument>();

			if (senderCountry.Empty() || destinationCountry.Empty()) return requiredDocs;

			// 9-16-09 - The logic for Customs documents was changed
			if (senderCountry.Equals("CA", StringComparison.OrdinalIgnoreCase) && !destinationCountry.Equals("CA", StringComparison.OrdinalIgnoreCase))
			{
				requiredDocs.Add(DefaultCanadianDOCandSLI.DefaultCanadianDOCandSLIDocumentId, new DefaultCanadianDOCandSLI());
			}

			return requiredDocs;
		}
		#endregion

		#region IShippingServiceCanPurchasePostage Members

		/// <summary>
		/// Returns the form's type in the "Type,Assembly" form that Type.GetType accepts, so the
		/// form's namespace and assembly names must keep matching this string.
		/// </summary>
		public string GetPurchasePostageWizardTypeName()
		{
			return "Evolution.API.ShippingServices.Windows.Endicia.frmPurchasePostage,Evolution.API.ShippingServices.Windows";
		}

		#endregion


		#region IShippingServiceCanChangePassphrase Members

		/// <summary>
		/// Same "Type,Assembly" form as the postage wizard name.
		/// </summary>
		public string GetChangePassphraseWizardTypeName()
		{
			return "Evolution.API.ShippingServices.Windows.Endicia.frmChangePassphrase,Evolution.API.ShippingServices.Windows";
		}

		#endregion

		#region IShippingServiceCanChangePassphrase Members

		/// <summary>
		/// Asks the current user for the named permission; the key text must match the one defined
		/// in the security setup.
		/// </summary>
		public bool HasPermissionToChangePassphrase()
		{
			return Evolution.API.CurrentUser.ReturnSecurityPermission("CallatorShippingEndiciaChangePassword");
		}

		#endregion

		#region IShippingServiceCanPurchasePostage Members

		/// <summary>
		/// Same permission check as above, using the postage purchase key.
		/// </summary>
		public bool HasPermissionToPurchasePostage()
		{
			return Evolution.API.CurrentUser.ReturnSecurityPermission("CallatorShippingEndiciaBuyPostage");
		}

		#endregion
	}
}
