/*
 * Schedules shipments with a carrier by exchanging files. ScheduleShipment writes one delimited
 * request line into a drop folder, polls a result folder until a file named after the request
 * appears, and reads back either an error text or a reference number into a ShipmentResult.
 * Settings live in a configuration DataTable that ValidateConfiguration fills with defaults, and
 * Initialize loads them into _configurationSettings; validation, file building and result parsing
 * all read that field, so Initialize must run before them. Each service type carries a
 * pipe-separated code that supplies the request's contract, handling code and instruction, and
 * whose leading letters decide which account numbers ValidateServiceTypeToAddresses accepts.
 * Static tables of postcode districts and country availability limit three service types, and a
 * private country lookup turns codes into names for the request line.
 */
using Caltanex.Text;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Caltanex;
using Evolution.API.Design;
using System.Linq;
using Evolution.API.ShippingServices.Shipments;
using System.IO;
using System.Threading;
using System.Text;
using Caltanex.Text;
using Evolution.API.ShippingServices.Shipments.DHLEasyShip;
using Evolution.API.ShippingServices.ResourceFiles;
        
namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// Offers scheduling, printables and tracking on top of ShippingServiceBase. Labels and voids
	/// are not offered: the members further down return null or false for labels, and VoidShipment
	/// always reports an error.
	/// </summary>
	public class DHLEasyShip_v52_AutoTransfer_ShippingService : ShippingServiceBase, IScheduleShipmentService, IShippingPrintablesService, IShipmentTrackingService
	{
		/// <summary>
		/// Passes the service name from the resource file to the base and creates the packaging
		/// provider bound to this instance. The drop-folder override starts empty, so
		/// ScheduleShipment falls back to the print-document setting until a caller sets a path.
		/// </summary>
		public DHLEasyShip_v52_AutoTransfer_ShippingService() : base(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SeviceName)
		{ 
			_packagingProvider = new DHLEasyShipPackagingProvider(this);
			DropFileLocationOverride = string.Empty;
		}

		/// <summary>
		/// When non-empty, ScheduleShipment writes request files to this path instead of reading
		/// the drop folder from the print-document setting. Empty or null means that setting is
		/// used.
		/// </summary>
		public string DropFileLocationOverride { get; set; }

		#region File Extension Constants
		/// <summary>
		/// Requests are written as .txt after a .temp stage. In the result folder, a match ending
		/// in "err" is read as an error, and any other single match is read as a success, whatever
		/// its extension.
		/// </summary>
		public const string RequestFileExtension = "txt";
		public const string SuccessfulResultFileExtension = "out";
		public const string ErrorResultFileExtension = "err";
		#endregion

		#region Service Parameter / Option Settings
		/// <summary>
		/// Keys of the configuration rows. ValidateConfiguration adds each one with a default when
		/// it is missing and passes the same set to the removal step. A new key must be added in
		/// both places there.
		/// </summary>
		public const string ConfigKey_ResultLocation = "DHLEasyShip.ResultLocation";		
		public const string ConfigKey_RequestTimeout = "DHLEasyShip.RequestTimeout";
		public const string ConfigKey_DeleteResultFileOnSuccess = "DHLEasyShip.DeleteResultOnSuccess";
		public const string ConfigKey_DeleteResultFileOnError = "DHLEasyShip.DeleteResultFileOnError";
		public const string ConfigKey_AllowScheduleShipments = "DHLEasyShip.AllowScheduleShipments";
		public const string ConfigKey_ShipperID = "DHLEasyShip.ShipperID";
		public const string ConfigKey_AirportCode = "DHLEasyShip.AirportCode";		
		public const string ConfigKey_ShipperAccountNo = "DHLEasyShip.ShipperAccountNo";
		public const string ConfigKey_ScheduleNumber = "DHLEasyShip.ScheduleNumber";
		public const string ConfigKey_CurrencyCode = "DHLEasyShip.CurrencyCode";
		public const string ConfigKey_FileDelimiter = "DHLEasyShip.Delimiter";
		public const string ConfigKey_DefaultAttentionToValue = "DHLEasyShip.DefaultAttenTo";
		public const string ConfigKey_DefaultSenderName = "DHLEasyShip.DefaultSenderName";
		#endregion

		#region ShippingServiceType Primary Keys
		/// <summary>
		/// Fixed primary keys of the service types. Each one is registered in
		/// ProvideShippingServiceTypes and compared against ServiceTypeConfiguration.Id in
		/// validation and file building, so a value here must stay the same in all of those places.
		/// </summary>
		public static class ServiceTypes
		{
			public static readonly Guid EuropackUK_NexDay = new Guid("{8B3F6778-3106-419c-8FD2-176B89242A38}");
			public static readonly Guid EuropackUK_12noon = new Guid("{E5B11ED8-8663-46a6-B43C-76AFF5BF0512}");
			public static readonly Guid EuropackUK_Economy = new Guid("{DF023794-5797-4afe-9D2A-2E927A15F890}");
			public static readonly Guid EuropackUK_SaturdayAM = new Guid("{354D2932-F9B9-4a7d-B3EA-9428FDF84D4A}");
			public static readonly Guid EuropackUK_NIrelandAir = new Guid("{B3313BCF-05E4-4163-A672-AD324E6A3660}");
			public static readonly Guid EuropackUK_NIrelandSurface = new Guid("{03840BC6-3F10-40ae-A73C-9C1D85C877AD}");
			public static readonly Guid EuropackUK_OffshoreIslesAndHighlands = new Guid("{F7F3FF0B-D73B-4d84-9AFF-BEA3BF2BE357}");
			public static readonly Guid EuropackUK_Catalogue = new Guid("{492E472B-420D-4c71-94B7-86AC179F6683}");
			public static readonly Guid EuropackUK_ReturnService = new Guid("{2222C861-B8A0-4166-B241-1B3788001B39}");
			public static readonly Guid DHL_At_Home_24hr = new Guid("{9348204D-C8DD-4fc0-8153-0119DF895CA2}");
			public static readonly Guid DHL_At_Home_48hr = new Guid("{FE300D59-4556-48a1-A78C-D2737CFA7902}");
			public static readonly Guid Diamond_By10am = new Guid("{537DCC95-60C7-4ee0-AFA1-93BA671824EF}");
			public static readonly Guid Diamond_Air = new Guid("{C731EC56-7171-4539-913B-8A843AA8F41A}");
			public static readonly Guid EuropremiumUK_SelectNextday = new Guid("{4EF0F016-B15F-4288-A33E-EB668958807C}");
			public static readonly Guid EuropremiumUK_SelectSaturday = new Guid("{D9B0CE9C-216F-4e39-8731-3C5EBC3590AF}");
			public static readonly Guid EuropremiumUK_Select10am = new Guid("{CA8DA3E2-E525-444c-9667-FC734CB2E573}");
			public static readonly Guid EuropremiumUK_Select12noon = new Guid("{40344E91-F60E-4655-AB95-8E338BE50B6E}");
			public static readonly Guid DHLEuropack = new Guid("0BC38294-B084-4486-84FD-D56E03D009C3");
			public static readonly Guid DHLEuroplus = new Guid("2EAD8AE2-887F-4F8C-8ADC-8B6EC871FE43");
			public static readonly Guid Express_Domestic = new Guid("{B4E3E8FD-A71F-428f-BF31-D6EED030A870}");
			public static readonly Guid Express_Worldwide_Europe = new Guid("{4DAA50AA-4391-4668-8C9C-866437196E71}");
			public static readonly Guid Express_Worldwide_OutsideEurope = new Guid("{02C9E976-2620-42d1-A2CC-2900D44C7F0C}");					
			public static readonly Guid Express_Worldwide_OutsideEurope_DutyPaid = new Guid("{61BBAA89-0C81-43d7-8B56-E92F59161AEA}");
			public static readonly Guid Express_9AM_NextDay = new Guid("{F9A3B60B-56ED-42c4-B21D-9E7238837BB7}");
			public static readonly Guid Express_12PM_NextDay = new Guid("{DFF2BBFD-699F-4dbd-9D52-FBBD93C1A0B1}");	
		}//------------------------------------------------------------------------------------------------------
		#endregion

		#region Base Overrides...
		/// <summary>
		/// Brings a settings table to the known set of keys. Each missing key gets a row with its
		/// default: 30 for the timeout, "|" for the delimiter, "NA" for attention-to, "Despatch"
		/// for the sender name, scheduling on, delete-on-success on, delete-on-error off, and empty
		/// strings for the rest. Rows with any other key are then handed to the removal step.
		/// </summary>
		public override void ValidateConfiguration(DataTable settings)
		{
			// Commits pending changes first, so afterwards the rows added below are the only ones
			// in the Added state.
			settings.AcceptChanges();
			// The key snapshot is taken before anything is added. The checks below read this
			// snapshot, not the table.
			Dictionary<string, string> lookUp = GetConfigurationAsLookup(settings);

			if (!lookUp.ContainsKey(ConfigKey_ResultLocation))
				AddNewConfigurationRow(settings, ConfigKey_ResultLocation, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_ResultLocation, string.Empty, CustomDataTypes.String, true);

			// The default is stored as the string "30". ScheduleShipment reads it back as an
			// integer number of seconds.
			if (!lookUp.ContainsKey(ConfigKey_RequestTimeout))
				AddNewConfigurationRow(settings, ConfigKey_RequestTimeout, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_RequestTimeoutValue, (30).ToString(), CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_AllowScheduleShipments))
				AddNewConfigurationRow(settings, ConfigKey_AllowScheduleShipments, ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments, true.ToString(), CustomDataTypes.YesNo, true);

			if (!lookUp.ContainsKey(ConfigKey_DeleteResultFileOnError))
				AddNewConfigurationRow(settings, ConfigKey_DeleteResultFileOnError, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_DeleteResultOnError, false.ToString(), CustomDataTypes.YesNo, true);

			if (!lookUp.ContainsKey(ConfigKey_DeleteResultFileOnSuccess))
				AddNewConfigurationRow(settings, ConfigKey_DeleteResultFileOnSuccess, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_DeleteResultOnSuccess, true.ToString(), CustomDataTypes.YesNo, true);

			if (!lookUp.ContainsKey(ConfigKey_ShipperID))
				AddNewConfigurationRow(settings, ConfigKey_ShipperID, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_ShipperID, string.Empty, CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_AirportCode))
				AddNewConfigurationRow(settings, ConfigKey_AirportCode, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_ShipperAirportCode, string.Empty, CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_ShipperAccountNo))
				AddNewConfigurationRow(settings, ConfigKey_ShipperAccountNo, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_ShipperAccountNumber, string.Empty, CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_ScheduleNumber))
				AddNewConfigurationRow(settings, ConfigKey_ScheduleNumber, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_ScheduleNumber, string.Empty, CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_CurrencyCode))
				AddNewConfigurationRow(settings, ConfigKey_CurrencyCode, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_CurrencyCodeForCharges, string.Empty, CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_FileDelimiter))
				AddNewConfigurationRow(settings, ConfigKey_FileDelimiter, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_FileDelimiter, "|", CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_DefaultAttentionToValue))
				AddNewConfigurationRow(settings, ConfigKey_DefaultAttentionToValue, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_DefaultAttentionToValue, "NA", CustomDataTypes.String, true);

			if (!lookUp.ContainsKey(ConfigKey_DefaultSenderName))
				AddNewConfigurationRow(settings, ConfigKey_DefaultSenderName, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.SettingName_DefaultSenderName, "Despatch", CustomDataTypes.String, true);

			// Runs after the additions and lists exactly the keys added above. A key added above
			// but left out of this list would be handed to the removal step as not valid.
			RemoveInvalidConfigurationSettings(settings, new List<string>()
				{
					ConfigKey_ResultLocation
					, ConfigKey_RequestTimeout
					, ConfigKey_DeleteResultFileOnSuccess
					, ConfigKey_DeleteResultFileOnError
					, ConfigKey_AllowScheduleShipments
					, ConfigKey_ShipperID
					, ConfigKey_AirportCode
					, ConfigKey_ShipperAccountNo
					, ConfigKey_ScheduleNumber
					, ConfigKey_CurrencyCode
					, ConfigKey_FileDelimiter
					, ConfigKey_DefaultAttentionToValue
					, ConfigKey_DefaultSenderName
				});
		}

		public override IPackagingProvider PackagingProvider { get { return _packagingProvider; } }
		/// <summary>
		/// Created once in the constructor and returned by PackagingProvider on every call.
		/// </summary>
		private readonly DHLEasyShipPackagingProvider _packagingProvider;				

		/// <summary>
		/// Scheduling is offered for domestic and international shipments alike. Voiding is not,
		/// which matches VoidShipment, and no label comes back from scheduling.
		/// </summary>
		public bool ProvidesDomesticShipmentScheduling { get { return true; } }
		public bool ProvidesInternationalShipmentScheduling { get { return true; } }		
		public bool AllowsVoidOfScheduledShipment { get { return false; } }
		public bool LabelProvidedByShipmentScheduling { get { return false; } }

		/// <summary>
		/// Registers every service type with its GUID, display name and a pipe-separated code.
		/// CreateShipmentDataFile splits the code on '|' into three parts and drops the first three
		/// characters of the first part. For example, "PAD01|02|OTH" becomes contract "01",
		/// handling code "02" and instruction "OTH". The leading letters also drive the account
		/// checks in ValidateServiceTypeToAddresses.
		/// </summary>
		protected override void ProvideShippingServiceTypes(DataTable dt)
		{		
			RegisterServiceType(dt, ServiceTypes.EuropackUK_NexDay, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_NextDay, "PAD01|02|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_12noon, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_12Noon, "PAD01|01|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_Economy, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_Economy, "PAD01|03|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_SaturdayAM, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_SaturdayAM, "PAD01|04|SAT", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_NIrelandAir, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_NIrelandAir, "PAD01|05|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_NIrelandSurface, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_NIrelandSurface, "PAD01|35|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_OffshoreIslesAndHighlands, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_OffshoreIslesAndHighlands, "PAD01|06|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_Catalogue, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_Catalogue, "PAD99|33|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropackUK_ReturnService, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropackUK_ReturnService, "PAD01|76|RTN", true, true);
			RegisterServiceType(dt, ServiceTypes.DHL_At_Home_24hr, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_DHL_At_Home_24hr, "HDE99|71|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.DHL_At_Home_48hr, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_DHL_At_Home_48hr, "HDE99|75|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.Diamond_By10am, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Diamond_By10am, "DIA80|10|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.Diamond_Air, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Diamond_Air, "DIA80|09|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropremiumUK_SelectNextday, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropremiumUK_SelectNextday, "PRS02|36|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropremiumUK_SelectSaturday, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropremiumUK_SelectSaturday, "PRS02|37|SAT", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropremiumUK_Select10am, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropremiumUK_Select10am, "PRS02|38|OTH", true, true);
			RegisterServiceType(dt, ServiceTypes.EuropremiumUK_Select12noon, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_EuropremiumUK_Select12noon, "PRS02|39|OTH", true, true);
			// These two have fixed display names and empty handling parts. "EPS03||" splits into
			// "EPS03", "" and "", which gives contract "03" and, with both handling parts empty,
			// the no-special-handling branch of the request line.
			RegisterServiceType(dt, ServiceTypes.DHLEuropack, Name, "DHL Europack", "EPS03||", true, true);
			RegisterServiceType(dt, ServiceTypes.DHLEuroplus, Name, "DHL Europlus", "EPL04||", true, true);
			RegisterServiceType(dt, ServiceTypes.Express_Domestic, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_Domestic, "DOMC||", true, true);
			RegisterServiceType(dt, ServiceTypes.Express_Worldwide_Europe, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_Worldwide_Europe, "ECXU||", true, true);
			// The middle part need not be two digits. Whatever sits between the bars is written as
			// the handling code and instruction, so here they are "I" and "SVP", and the contract
			// from "WPXS" is "S".
			RegisterServiceType(dt, ServiceTypes.Express_Worldwide_OutsideEurope, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_Worldwide_OutsideEurope, "WPXS|I|SVP", true, true);
			RegisterServiceType(dt, ServiceTypes.Express_Worldwide_OutsideEurope_DutyPaid, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_Worldwide_OutsideEurope_DutyPaid, "WPXS|D|DDP", true, true);
			// For these two types, CreateShipmentDataFile clears the handling code and instruction
			// unless the receiver's country is "US".
			RegisterServiceType(dt, ServiceTypes.Express_9AM_NextDay, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_9AM_NextDay, "TDEK|Q|SND", true, true);
			RegisterServiceType(dt, ServiceTypes.Express_12PM_NextDay, Name, ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceType_Express_12PM_NextDay, "TDYY|Q|SND", true, true);
		}

		/// <summary>
		/// Builds the default settings for a new service. ValidateConfiguration fills an empty
		/// configuration table with every default it adds, and each resulting row is stamped with
		/// serviceId.
		/// </summary>
		public override DataTable CreateDefaultConfiguration(Guid serviceId)
		{
			DataTable config = CreateEmptyConfigurationTable();
			ValidateConfiguration(config);

			foreach (DataRow row in config.Rows)
			{
				row["ShippingServiceID"] = serviceId;
			}
			return config;
		}

		/// <summary>
		/// Returns an empty string when the service type suits the destination, otherwise the
		/// message of the first failing check. The checks run in this order: destination postcode
		/// present, account number configured, account prefix matching the code prefix, then
		/// postcode or country availability for three specific types. Reads _configurationSettings,
		/// so Initialize must have run first. The sender address is not consulted.
		/// </summary>
		public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
		{
			if (Validation.Empty(destination.PostalCode))
				return "The destination's postal code is empty!";

			// An unset account number fails here, before any prefix check.
			string accountNo = GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperAccountNo, string.Empty);
			if (Validation.Empty(accountNo))
				return ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ShippersAccountNumberMissing;

			// Prefix rules pair code families with leading account digits. With account "912345",
			// code "PAD01|02|OTH" passes this rule, but "PRS02|36|OTH" fails the "7" rule below.
			if ((serviceTypeConfig.ServiceTypeCode.StartsWith("PAD") || serviceTypeConfig.ServiceTypeCode.StartsWith("HDE") || serviceTypeConfig.ServiceTypeCode.StartsWith("DIA")) && !accountNo.StartsWith("9"))
				return ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidAccountNoForServiceType;

			if (serviceTypeConfig.ServiceTypeCode.StartsWith("PRS") && !accountNo.StartsWith("7"))
				return ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidAccountNoForServiceType;

			if ((serviceTypeConfig.ServiceTypeCode.StartsWith("EPS") || serviceTypeConfig.ServiceTypeCode.StartsWith("EPL")) && !accountNo.StartsWith("5"))
				return ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidAccountNoForServiceType;

			// Two leading pairs are accepted for these families, so an account starting "14" is
			// rejected. A code matching none of the listed prefixes passes without any account
			// check.
			if ((serviceTypeConfig.ServiceTypeCode.StartsWith("DOM") || serviceTypeConfig.ServiceTypeCode.StartsWith("ECX") || serviceTypeConfig.ServiceTypeCode.StartsWith("WPX") || serviceTypeConfig.ServiceTypeCode.StartsWith("TDE") || serviceTypeConfig.ServiceTypeCode.StartsWith("TDY")) && !(accountNo.StartsWith("13") || accountNo.StartsWith("18")))
				return ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidAccountNoForServiceType;

			
			// Only the offshore type limits destinations by postcode district.
			if (serviceTypeConfig.Id== ServiceTypes.EuropackUK_OffshoreIslesAndHighlands)
			{
				// Trimmed so that surrounding spaces do not upset the space-appended comparison. A
				// postcode written without its inner space, such as "IV12AB", matches no district
				// and fails.
				var postal = destination.PostalCode.Trim();
				// The postcode's district, the part before the space, must be a listed one. For
				// example, "IV1 2AB" passes and "IV35 1AA" does not.
				if (!HighlandsAndIslesPostals().Any(eq => (postal + " ").StartsWith(eq + " ", StringComparison.OrdinalIgnoreCase)))
				{
					return "The postal code for the destination is not available for the selected service: " + serviceTypeConfig.ServiceTypeName;
				}
			}
			if (serviceTypeConfig.Id == ServiceTypes.DHLEuropack)
			{
				// Looks up the destination's country code as given, with quotes doubled for the
				// filter expression. The table holds "GB" and no "UK", so a country stored as "UK"
				// finds no row. A null country becomes an empty string and also finds no row.
				var availableDestinations = EuropremiumAndEuroplusAvailability().Select("CountryCode = '" + (destination.Country ?? string.Empty).Replace("'", "''") + "'");
				// No row means the country is not in the table at all. A row whose EuroPack flag
				// is false means the country is listed but this type is not offered there.
				if (availableDestinations.Length == 0)
					return "The service is not available for the destination's postal code.";
				if (!ConvertEx.ToBool(availableDestinations[0]["EuroPack"]))
				{
					return "This service is not available for the destination's postal code.";
				}
			}
			if (serviceTypeConfig.Id == ServiceTypes.DHLEuroplus)
			{
				// Same lookup as above, but tested against the EuroPlus column. Every row in the
				// table has EuroPlus set to true, so only unlisted countries fail here.
				var availableDestinations = EuropremiumAndEuroplusAvailability().Select("CountryCode = '" + (destination.Country ?? string.Empty).Replace("'", "''") + "'");
				if (availableDestinations.Length == 0)
					return "The service is not available for the destination's postal code.";
				if (!ConvertEx.ToBool(availableDestinations[0]["EuroPlus"]))
				{
					return "This service is not available for the destination's postal code.";
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Accepts every weight; no limit is applied for any service type.
		/// </summary>
		public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
		{
			return true;
		}
		#endregion

		#region IShippingService
		/// <summary>
		/// Stores the service id, which ScheduleShipment uses to find the drop-folder print
		/// setting, and loads the settings that every GetConfigurationSetting call in this class
		/// reads. It must be called before scheduling or validation. Returns this instance, so
		/// calls can be chained.
		/// </summary>
		public IShippingService Initialize(Guid serviceId, IDbConnection con)
		{
			_serviceId = serviceId;
			_configurationSettings = GetConfigurationSettings(serviceId, con);
			return this;
		}	
		#endregion
				
		#region IScheduleShipmentService
		public bool ServiceIsSetToScheduleShipment
		{
			get
			{
				// Reports false until Initialize has loaded settings. After that the
				// AllowScheduleShipments setting decides, and an absent key counts as true here.
				// ScheduleShipment reads the same key with a default of false.
				return (_configurationSettings != null ? GetConfigurationSetting(_configurationSettings, ConfigKey_AllowScheduleShipments, true) : false);
			}
		}
			
		/// <summary>
		/// Appends a message for each missing receiver field, for a country mismatch on the
		/// domestic express type, and for package-count problems. It returns true only when the
		/// list is empty at the end, so messages already in the list on entry also make it return
		/// false.
		/// </summary>
		public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages)
		{
			if (Validation.Empty(shipment.ReceiverName)) errorMessages.Add(Common.Missing_DestinationReceiversName);

			Address receiver = shipment.ReceiverAddress;
			if (Validation.Null(receiver)) errorMessages.Add(Common.Missing_DestinationAddress);
			if (Validation.Empty(receiver.Street)) errorMessages.Add(Common.Missing_DestinationStreetAddress);
			if (Validation.Empty(receiver.City)) errorMessages.Add(Common.Missing_DestinationCity);
			if (Validation.Empty(receiver.Country)) errorMessages.Add(Common.Missing_DestinationCountryCode);
			if (Validation.Empty(receiver.PostalCode)) errorMessages.Add(Common.Missing_DestinationPostalCode);

			// "UK" is treated as "GB" on both sides, so a "UK" sender and a "GB" receiver count as
			// the same country for the domestic check.
			var senderCountry = shipment.SenderAddress.Country;
			var receiverCountry = shipment.ReceiverAddress.Country;
			if (StringEx.Equals(senderCountry, "UK"))
			{
				senderCountry = "GB";
			}
			if (StringEx.Equals(receiverCountry, "UK"))
			{
				receiverCountry = "GB";
			}

			if(		(shipment.ServiceTypeConfiguration.Id == ServiceTypes.Express_Domestic) 
						&& (!StringEx.Equals(senderCountry, receiverCountry)))
			{
				errorMessages.Add(shipment.ServiceTypeConfiguration.ServiceTypeName + " is only available for domestic shipments. (Sender's country code does not match the destination's country code.");
			}

			// The same package rule runs again in ScheduleShipment, against that method's own
			// result.
			ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errorMessages);
			
			return errorMessages.Count == 0;
		}





		/// <summary>
		/// Always true: the request line writes one description field for each line-item row.
		/// </summary>
		public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig) { return true; }

		/// <summary>
		/// Runs one file round trip. It resolves and checks the drop and result folders, writes the
		/// request file, polls the result folder until a file named after the request appears or
		/// the timeout passes, and then reads that file. Returns null when there is no shipment, no
		/// package, or scheduling is not enabled; an absent setting counts as disabled here. Any
		/// exception inside the try, including the timeout, becomes a message on the result.
		/// </summary>
		public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
		{
			if (Validation.Null(shipment) || shipment.PackageCount == 0 || !GetConfigurationSetting(_configurationSettings, ConfigKey_AllowScheduleShipments, false))
				return null;
			
			ShipmentResult result = new ShipmentResult();
			if (!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result)) 
				return result;

			// An override set on the instance wins. Otherwise the folder path is stored as the
			// printer name of this service's drop-folder print document. A missing setting gives
			// an empty path, which fails the check below.
			var dropLocation = DropFileLocationOverride;
			var resultLocation = GetConfigurationSetting(_configurationSettings, ConfigKey_ResultLocation, string.Empty);			
			try
			{
				if (Validation.Empty(dropLocation))
				{
					ShipmentPrintManager printManager = new ShipmentPrintManager(true);
					PrintSettingsCollection.PrintDocumentSetting setting = printManager.FindPrintDocumentSetting(_serviceId, EasyshipDropFolderSettingPrintDocument.documentId);
					if (Validation.Null(setting))
						setting = new PrintSettingsCollection.PrintDocumentSetting(EasyshipDropFolderSettingPrintDocument.documentId, string.Empty);
					dropLocation = setting.PrinterName;
				}

				// Both missing-folder messages are collected before returning, so the caller sees
				// every configuration gap at once.
				if (Validation.Empty(dropLocation)) { result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_DropFolderSettingMissing); }
				if (Validation.Empty(resultLocation)) { result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ResultFolderSettingMissing); }
				if (result.HasErrors) return result;

				if (!Directory.Exists(dropLocation))
				{
					result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_DropDirectoryDoesNotExisit);
					return result;
				}

				if (!Directory.Exists(resultLocation))
				{
					result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ResultDirectoryDoesNotExist);
					return result;
				}

				// Names both the request and the result file. The suffix is minutes, seconds and
				// hundredths of a second, so order "A100" at 10:42:07.35 gives "A100_420735". The
				// hour and date are not part of the name.
				string fileName = shipment.OrderNo + "_" + DateTime.Now.ToString("mmssff");
				CreateShipmentDataFile(dropLocation, fileName, shipment);

				// Deadline taken from the configured timeout in seconds. Math.Abs turns a setting
				// of -45 into 45, and a missing setting gives 30.
				var timeoutForSchedulingFinalTime = DateTime.Now.AddSeconds(Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_RequestTimeout, 30)));

				string[] resultSuccessNames;
				string[] resultErrorNames;
				// Polls every half second, so a 30-second timeout allows about 60 directory scans.
				// The exception thrown at the deadline is caught below and becomes an error
				// message.
				while (ResultFileDoesNotExist(resultLocation, fileName, out resultSuccessNames, out resultErrorNames))
				{
					if (DateTime.Now > timeoutForSchedulingFinalTime)
						throw new TimeoutException(string.Format(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_TimeoutErrorScheduling, Environment.NewLine, Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_RequestTimeout, 30))));
					Thread.Sleep(TimeSpan.FromMilliseconds(500));
				}

				if (resultErrorNames.Length == 0 && resultSuccessNames.Length == 0)
				{
					result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ErrorAndSuccessFilesMissing);
				}

				// An error file takes precedence and ends the method. ResultFileDoesNotExist fills
				// at most one of the two arrays, so the success branch runs only when no error
				// file was found.
				if(resultErrorNames.Length > 0)
				{					
					// Deleting the error file is off by default, which leaves it in the result
					// folder.
					ReadErrorSchedulingResult(resultErrorNames[0], result, GetConfigurationSetting(_configurationSettings, ConfigKey_DeleteResultFileOnError, false));
					return result;
				}

				if (resultSuccessNames.Length > 0)
				{
					// Deleting the success file defaults to on.
					ReadSuccessfulSchedulingResult(resultSuccessNames[0], result, GetConfigurationSetting(_configurationSettings, ConfigKey_DeleteResultFileOnSuccess, true));
				}
			}
			catch(Exception ex)
			{
				result.ErrorMessages.Add(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Searches only the top level of the result folder for names that contain the request name
		/// followed by a dot. For "A100_420735", that matches "A100_420735.out" and also
		/// "XA100_420735.err". Only exactly one match counts. Zero or several matches leave both
		/// arrays empty and return true, so the caller keeps polling. A single match ending in
		/// "err" is an error result; any other single match is a success.
		/// </summary>
		private static bool ResultFileDoesNotExist(string resultFileDirectory, string fileName, out string[] successFileNames, out string[] errorFileNames)
		{
			var files = Directory.GetFiles(resultFileDirectory, string.Format("*{0}.*", fileName), SearchOption.TopDirectoryOnly);
			if (files.Length != 1 || files.Length == 0)
			{
				successFileNames = new string[0];
				errorFileNames = new string[0];
			}
			else if (files[0].EndsWith(ErrorResultFileExtension))
			{
				errorFileNames = files;
				successFileNames = new string[0];
			}
			else
			{
				errorFileNames = new string[0];
				successFileNames = files;
			}
			return successFileNames.Length == 0 && errorFileNames.Length == 0;
		}

		/// <summary>
		/// Writes the request as one delimited line of positional fields. In order, they are:
		/// shipper id and airport code, order number, sender block, account and schedule number,
		/// receiver block, contract code, package count, weight, line-item descriptions, customs
		/// value, and special-handling fields. Adding or removing a field shifts all the later
		/// ones. The line goes to a .temp file first and is then renamed to .txt, so the file
		/// carries its request name only once it is complete.
		/// </summary>
		private void CreateShipmentDataFile(string dropLocation, string dataFileName, ShipmentInformation shipment)
		{
			// Every registered code has two bars, so indexes 1 and 2 exist for those codes. The
			// contract comes from dropping three characters, so "DOMC||" gives contract "C" and
			// both handling parts empty.
			string[] serviceTypeItems = shipment.ServiceTypeConfiguration.ServiceTypeCode.Split('|');
			string contractCode = serviceTypeItems[0].Remove(0, 3); //Assumes first 3 chars are Service Type... see ProvideShippingServiceTypes
			string handlingCode = serviceTypeItems[1];
			string handlingInstruction = serviceTypeItems[2];

			if ((shipment.ServiceTypeConfiguration.Id == ServiceTypes.Express_9AM_NextDay)
				|| (shipment.ServiceTypeConfiguration.Id == ServiceTypes.Express_12PM_NextDay))
			{				
					//DHL Express 9AM Sprint and DHL Express 12PM Sprint handling only offered for US destinations;				
				if (!StringEx.Equals(shipment.ReceiverAddress.Country, "US"))
				{
					handlingCode = string.Empty;
					handlingInstruction = string.Empty;					
				}
			}

			// The return type replaces the registered contract and handling codes based on the
			// destination. A residential destination gives contract "99" with handling "76"; any
			// other gives contract "01" with handling "08". The instruction "RTN" from the
			// registered code is kept.
			if (shipment.ServiceTypeConfiguration.Id == ServiceTypes.EuropackUK_ReturnService)
			{
				if (shipment.IsResidentialDestination)
				{
					handlingCode = "76";
					contractCode = "99";
				}
				else
				{
					handlingCode = "08";
					contractCode = "01";
				}
			}

			// The capacity of 80 only presizes the list; orders with more line items simply grow
			// it.
			List<string> details = new List<string>(80);
			details.Add(GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperID, string.Empty));
			details.Add(GetConfigurationSetting(_configurationSettings, ConfigKey_AirportCode, string.Empty));
						
			bool hasSendAs = shipment.HasSendAsInformation;
			details.Add(shipment.OrderNo);
			// When send-as details exist, the company, contact name and phone all come from them
			// instead of from the sender.
			details.Add(hasSendAs ? shipment.SendAsCompanyName : shipment.SenderCompanyName);
			
			string senderName = hasSendAs ? shipment.SendAsName : shipment.SenderName;
			// An empty name falls back to the configured default, and to "Despatch" if that is
			// empty too.
			if (Validation.Empty(senderName))
			{
				senderName = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultSenderName, string.Empty);
				if(Validation.Empty(senderName))
					senderName = "Despatch";
			}

			details.Add(senderName);
			details.Add(shipment.SenderAddress.Street);
			details.Add(shipment.SenderAddress.Street2);
			// Empty placeholders keep the later fields in their positions.
			details.Add(string.Empty);
			details.Add(shipment.SenderAddress.City);
			details.Add(string.Empty); //Hong Kong Reference
			details.Add(shipment.SenderAddress.PostalCode);
			// "UK" is written as "GB". The country name comes from CountryLookup, which returns
			// the code itself when it has no entry, so "XX" is written as both the name and the
			// code.
			string senderCountryCode = StringEx.Equals(shipment.SenderAddress.Country, "UK") ? "GB" : shipment.SenderAddress.Country;
			details.Add(CountryLookup.FindCountryName(senderCountryCode));
			details.Add(senderCountryCode);
			details.Add(hasSendAs ? ConvertEx.ToNumbersOnly(shipment.SendAsPhone, false) : ConvertEx.ToNumbersOnly(shipment.SenderPhone, false));
			details.Add(GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperAccountNo, string.Empty));
			string schedNumber = GetConfigurationSetting(_configurationSettings, ConfigKey_ScheduleNumber, string.Empty);
			// Left-pads with zeros to four characters. "12" becomes "0012", an empty setting
			// becomes "0000", and "12345" stays as it is.
			for (; schedNumber.Length < 4; schedNumber = "0" + schedNumber) { } //pad number to be at least 4 chars
			details.Add(schedNumber);
			details.Add(shipment.ReceiverName);
			string attenTo = shipment.AttentionToName;

			// An empty attention-to falls back to the configured value, or to "NA" when the key is
			// absent.
			if (Validation.Empty(attenTo))
			{
				attenTo = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultAttentionToValue, "NA");
			}
			details.Add(attenTo);
			details.Add(shipment.ReceiverAddress.Street);
			details.Add(shipment.ReceiverAddress.Street2);
			details.Add(string.Empty); //receiver telew			
			details.Add(shipment.ReceiverAddress.City);
			details.Add(shipment.ReceiverAddress.State);
			details.Add(shipment.ReceiverAddress.PostalCode);
			string receiverCountryCode = StringEx.Equals(shipment.ReceiverAddress.Country, "UK") ? "GB" : shipment.ReceiverAddress.Country;
			details.Add(CountryLookup.FindCountryName(receiverCountryCode));
			details.Add(receiverCountryCode);
			details.Add(ConvertEx.ToNumbersOnly(shipment.ReceiverPhone, false));
			details.Add(contractCode);
			// Formatted with no decimal places.
			details.Add(shipment.PackageCount.ToString("F0")); //1 packages
			// Total weight in kilograms, rounded to a whole number by "F0". For example, 2.6 kg is
			// written as "3" and 0.4 kg as "0".
			details.Add(shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Kilograms).ToString("F0"));		
			// The count of item rows is written first, then one description per row, so the number
			// of fields varies with the order. Without an items table, a single "0" is written
			// instead.
			if(!Validation.Null(shipment.ShipmentItems) && !Validation.Null(shipment.ShipmentItems.Items))
			{
				details.Add(shipment.ShipmentItems.Items.Rows.Count.ToString());
				foreach (DataRow dr in shipment.ShipmentItems.Items.Rows)
				{
					details.Add(ConvertEx.ToStringEx(dr[shipment.ShipmentItems.DescriptionColumnName]));
				}
			}
			else
			{
				details.Add("0"); //no shipment items for this order
			}
			// Adds up each package's customs value and writes it with two decimals; for example,
			// 100.5 and 58.07 give "158.57".
			details.Add(shipment.Packages.Sum(p => p.CustomsPackageValue).ToString("F2")); //158.57
			// Special handling is on when either the handling code or the instruction is
			// non-empty. Without it, two fields follow: "0" and an empty one. With it, a "1"
			// follows, then the code, the instruction, the configured currency and four more fixed
			// fields, so the two line shapes differ in length.
			if (Validation.Empty(handlingCode) && Validation.Empty(handlingInstruction))
			{ 
				//no special handling:
				details.Add("0");
				details.Add(string.Empty);
			}
			else
			{ 
				//with special handling:
				details.Add("1");
				details.Add(handlingCode);
				details.Add(handlingInstruction);				
				details.Add(GetConfigurationSetting(_configurationSettings, ConfigKey_CurrencyCode, string.Empty));

				details.Add(string.Empty);//SD/RD cost
				details.Add(string.Empty);// TD type. SD code (symbol and currency) cost
				details.Add("0");//TD cost
				details.Add(string.Empty); //ToRD cost.or AD type
			}

			// While it is being written, the request carries the .temp extension instead of .txt.
			string tempLocationPath = Path.Combine(dropLocation, string.Format("{0}.{1}", dataFileName, "temp"));
			// The text is encoded with code page 1252; characters outside that code page are
			// written as replacement characters.
			using (StreamWriter sw = new StreamWriter(tempLocationPath, false, Encoding.GetEncoding(1252)))// "temp"
			{
				// Joined with the configured delimiter, or "|" when the key is absent. Values are
				// joined as they are, so a delimiter character inside an address adds a field
				// boundary.
				sw.WriteLine(string.Join(GetConfigurationSetting(_configurationSettings, ConfigKey_FileDelimiter, "|"), details.ToArray()));
				sw.Flush();
				sw.Close();
			}

			string fullLocationPath = Path.Combine(dropLocation, string.Format("{0}.{1}", dataFileName, RequestFileExtension));
			// File.Move throws if a .txt file of the same name already exists; ScheduleShipment
			// turns that into an error message.
			File.Move(tempLocationPath, fullLocationPath);
		}

		/// <summary>
		/// Reads the error file into RawResponse, splits it on the configured delimiter, and
		/// reports field 2 as the message with field 1 as its code. For example, "X|E12|Bad
		/// postcode" adds "Bad postcode (code: E12)". The file is deleted only when requested and
		/// only after a non-empty read, and any failure to delete is ignored.
		/// </summary>
		private void ReadErrorSchedulingResult(string path, ShipmentResult result, bool deleteResultFile)
		{
			// When the read fails, ReadResultFile has already added its messages to the result.
			if (!ReadResultFile(path, result))
				return;

			if (Validation.Empty(result.RawResponse))
			{
				result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ResultReturnedWasEmpty);				
			}			
			else
			{
				var fields = result.RawResponse.Split(new[] { GetConfigurationSetting(_configurationSettings, ConfigKey_FileDelimiter, "|") }, StringSplitOptions.None);	
				if (fields.Length == 0)
				{
					result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidResultFileFormat);
				}
				if(!Validation.Empty(fields[1]) || !Validation.Empty(fields[2]))
				{
					result.ErrorMessages.Add(string.Format("{0} (code: {1})", fields[2], fields[1]));
				}
				if (deleteResultFile)
				{
					try
					{
						File.Delete(path);
					}
					catch { } //silent fail. just a temp result after all...
				}
			}
		}

		/// <summary>
		/// Fails at once with two messages when the file is missing. Otherwise it retries while the
		/// read throws, such as when the file is still held open elsewhere, sleeping 3 seconds
		/// between tries. After the ninth failed try, about 24 seconds in, it records the path and
		/// the last exception and returns false.
		/// </summary>
		private static bool ReadResultFile(string path, ShipmentResult result)
		{
			if (!File.Exists(path))
			{
				result.ErrorMessages.Add("Unable to read result file: " + path);
				result.ErrorMessages.Add("The file does not exist.");
				return false;
			}
			int attempts = 0;
			bool success = false;
			while (!success)
			{
				try
				{
					// Opened read-only. The whole file, including any line break at its end,
					// becomes RawResponse, so the last split field can carry that line break.
					using (StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read)))
					{
						result.RawResponse = sr.ReadToEnd();
						sr.Close();
					}
					success = true;
				}
				catch (Exception ex) 
				{
					// attempts counts the sleeps already taken, so the ninth failure is the one
					// that stops the loop.
					if (attempts == 8)
					{
						result.ErrorMessages.Add("Unable to process result file: " + path);
						result.ErrorMessages.Add("Exception: " + ex.Message);
						break;
					}
					Thread.Sleep(TimeSpan.FromSeconds(3));
					attempts++;
				}
			}
			return success;
		}

		/// <summary>
		/// Same read and split as the error path, and non-empty fields 1 or 2 still add a message.
		/// Field 21 becomes the reference number. The raw text is then wrapped in a small XML
		/// document inside a CDATA section and stored back in RawResponse, replacing the plain
		/// text.
		/// </summary>
		private void ReadSuccessfulSchedulingResult(string path, ShipmentResult result, bool deleteResultFile)
		{
			if (!ReadResultFile(path, result))
				return;

			if (Validation.Empty(result.RawResponse))
			{
				result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_ResultReturnedWasEmpty);
			}
			else
			{

				var fields = result.RawResponse.Split(new[] { GetConfigurationSetting(_configurationSettings, ConfigKey_FileDelimiter, "|") }, StringSplitOptions.None);
				if (fields.Length == 0)
				{
					result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidResultFileFormat);
				}
				if (!Validation.Empty(fields[1]) || !Validation.Empty(fields[2]))
				{
					result.ErrorMessages.Add(string.Format("{0} (code: {1})", fields[2], fields[1]));
				}
				// At least 22 fields are needed before field 21 is accepted as the reference.
				if (fields.Length > 21)
					result.ReferenceNo = fields[21];
				else result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_InvalidResultFileFormat_NotEnoughFields);

				// The wrapping happens even when messages were added above, so RawResponse holds
				// XML whenever the file had content.
				string rawResult = "<?xml version=\"1.0\" ?><EvolutionShipping><SchedulingResult serviceType=\"DHLEasyShip_v52\">";
				rawResult += "<![CDATA[" + result.RawResponse + "]]>";
				rawResult += "</SchedulingResult></EvolutionShipping>";
				result.RawResponse = rawResult;

				if (deleteResultFile)
				{
					try
					{
						File.Delete(path);
					}
					catch { } //silent fail. just a temp result after all...
				}
			}
		}

		/// <summary>
		/// Voiding is not offered: the result always carries a single not-supported message, and
		/// shipmentResult is not read.
		/// </summary>
		public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
		{
			VoidShipmentResult result = new VoidShipmentResult();
			result.ErrorMessages.Add(ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService.Exception_VoidNotSupported);
			return result; //void failed - not supported
		}
		#endregion

		#region Isle Availability
		/// <summary>
		/// Postcode districts accepted by the offshore type. ValidateServiceTypeToAddresses matches
		/// them against the part of the postcode before its space. A new list is built on every
		/// call.
		/// </summary>
		private static IEnumerable<string> HighlandsAndIslesPostals()
		{
			return new List<string>(350) { "IM1", "IM2", "IM3", "IM4", "IM5", "IM6", "IM7", "IM8", "IM86", "IM87", "IM9", "IM98", "IM99", "IOM", "IV1", "IV10", "IV11", "IV12", "IV13", "IV14", "IV15", "IV16", "IV17", "IV18", "IV19", "IV2", "IV20", "IV21", "IV22", "IV23", "IV24", "IV25", "IV26", "IV27", "IV28", "IV3", "IV30", "IV31", "IV32", "IV36", "IV4", "IV40", "IV41", "IV42", "IV43", "IV44", "IV45", "IV46", "IV47", "IV48", "IV49", "IV5", "IV51", "IV52", "IV53", "IV54", "IV55", "IV56", "IV6", "IV63", "IV7", "IV8", "IV9", "KA27", "KA28", "KW1", "KW10", "KW11", "KW12", "KW13", "KW14", "KW15", "KW16", "KW17", "KW2", "KW3", "KW4", "KW5", "KW6", "KW7", "KW8", "KW9", "FK18", "FK19", "HS1", "HS2", "HS3", "HS4", "HS5", "HS6", "HS7", "HS8", "HS9", "PH17", "PH18", "PH19", "PH20", "PH21", "PH22", "PH23", "PH24", "PH25", "PH26", "PH30", "PH31", "PH32", "PH33", "PH34", "PH35", "PH36", "PH37", "PH38", "PH39", "PH40", "PH41", "PH42", "PH43", "PH44", "PA20", "PA21", "PA22", "PA23", "PA24", "PA25", "PA26", "PA27", "PA28", "PA29", "PA30", "PA31", "PA32", "PA33", "PA34", "PA35", "PA36", "PA37", "PA38", "PA40", "PA41", "PA42", "PA43", "PA44", "PA45", "PA46", "PA47", "PA48", "PA49", "PA60", "PA61", "PA62", "PA63", "PA64", "PA65", "PA66", "PA67", "PA68", "PA69", "PA70", "PA71", "PA72", "PA73", "PA74", "PA75", "PA76", "PA77", "PA78", "PA87", "PA88", "PH49", "PH50", "PO30", "PO31", "PO32", "PO33", "PO34", "PO35", "PO36", "PO37", "PO38", "PO39", "PO40", "PO41", "ZE1", "ZE2", "ZE3", "TR21", "TR22", "TR23", "TR24", "TR25" };
		}
		#endregion

		#region Europremium and Europlus Availabilty
		/// <summary>
		/// DataTable has four columns - Country Name, CountryCode, EuroPack, EuroPlus
		/// </summary>
		/// <returns></returns>
		public static DataTable EuropremiumAndEuroplusAvailability()
		{
			// A new table is built on every call, so a caller can filter or change it without
			// affecting other callers. ValidateServiceTypeToAddresses checks both flags by country
			// code.
			var dt = new DataTable();
			dt.Columns.Add("Country", typeof(string));
			dt.Columns.Add("CountryCode", typeof(string));
			dt.Columns.Add("EuroPack", typeof(bool));
			dt.Columns.Add("EuroPlus", typeof(bool));
			dt.Rows.Add("Andorra","AD", false, true);
			dt.Rows.Add("Austria","AT", true, true);
			dt.Rows.Add("Belgium","BE", true, true);
			dt.Rows.Add("Bulgaria","BG", false, true);
			dt.Rows.Add("Canary Islands","IC", false, true);
			dt.Rows.Add("Czech Republic","CZ", true, true);
			dt.Rows.Add("Croatia","HR", false, true);
			dt.Rows.Add("Denmark","DK", true, true);
			dt.Rows.Add("Estonia","EE", true, true);
			dt.Rows.Add("Finland", "FI", true, true);
			dt.Rows.Add("France", "FR",true, true);
			dt.Rows.Add("Germany", "DE",true, true);
			dt.Rows.Add("Gibraltar","GI", false, true);
			dt.Rows.Add("Greece","GR", false, true);
			dt.Rows.Add("Guernsey","GG", true, true);
			dt.Rows.Add("Hungary", "HU",true, true);
			dt.Rows.Add("Ireland","IE", true, true);
			dt.Rows.Add("Italy", "IT",true, true);
			dt.Rows.Add("Jersey","JE", true, true);
			dt.Rows.Add("Latvia","LV", true, true);
			dt.Rows.Add("Liechtenstein","LI", false, true);
			dt.Rows.Add("Lithuania", "LT",true, true);
			dt.Rows.Add("Luxembourg", "LU",true, true);
			dt.Rows.Add("Netherlands","NL", true, true);
			dt.Rows.Add("Norway", "NO",true, true);
			dt.Rows.Add("Poland", "PL",true, true);
			dt.Rows.Add("Portugal", "PT",true, true);
			dt.Rows.Add("Romania", "RO",false, true);
			dt.Rows.Add("Russia","RU", false, true);
			dt.Rows.Add("Slovakia", "SK",true, true);
			dt.Rows.Add("Slovenia", "SI",true, true);
			dt.Rows.Add("Spain","ES", true, true);
			dt.Rows.Add("Sweden", "SE",true, true);
			dt.Rows.Add("Switzerland", "CH",true, true);
			dt.Rows.Add("Turkey", "TR",false, true);
			dt.Rows.Add("United Kingdom", "GB",true, true);
			return dt;
		}

		#region ICountryLookup
		/// <summary>
		/// Maps two-letter codes to names for the request line, and is filled once by the static
		/// constructor. "GB" and "UK" both map to the same name, and some names repeat for
		/// different codes, such as "Congo" and "Korea".
		/// </summary>
		private static class CountryLookup
		{
			private static readonly Dictionary<string, string> countriesByAbbrev;
			static CountryLookup()
			{
				countriesByAbbrev = new Dictionary<string, string>(250);
				// Dictionary.Add throws on a duplicate key, so adding a code that is already
				// present makes the type initializer fail and every later use of CountryLookup
				// throw.
				countriesByAbbrev.Add("AD", "Andorra");countriesByAbbrev.Add("AE", "United Arab Emirates");countriesByAbbrev.Add("AF", "Afghanistan");countriesByAbbrev.Add("AG", "Antigua");countriesByAbbrev.Add("AI", "Anguilla");countriesByAbbrev.Add("AL", "Albania");countriesByAbbrev.Add("AM", "Armenia");countriesByAbbrev.Add("AN", "Netherlands Antilles");countriesByAbbrev.Add("AO", "Angola");countriesByAbbrev.Add("AR", "Argentina");countriesByAbbrev.Add("AS", "American Samoa");countriesByAbbrev.Add("AT", "Austria");countriesByAbbrev.Add("AU", "Australia");countriesByAbbrev.Add("AW", "Aruba");countriesByAbbrev.Add("AZ", "Azerbaijan");countriesByAbbrev.Add("BA", "Bosnia and Herzegovina");countriesByAbbrev.Add("BB", "Barbados");countriesByAbbrev.Add("BD", "Bangladesh");countriesByAbbrev.Add("BE", "Belgium");countriesByAbbrev.Add("BF", "Burkina Faso");countriesByAbbrev.Add("BG", "Bulgaria");countriesByAbbrev.Add("BH", "Bahrain");countriesByAbbrev.Add("BI", "Burundi");countriesByAbbrev.Add("BJ", "Benin");countriesByAbbrev.Add("BM", "Bermuda");countriesByAbbrev.Add("BN", "Brunei");countriesByAbbrev.Add("BO", "Bolivia");countriesByAbbrev.Add("BR", "Brazil");countriesByAbbrev.Add("BS", "Bahamas");countriesByAbbrev.Add("BT", "Bhutan");countriesByAbbrev.Add("BW", "Botswana");countriesByAbbrev.Add("BY", "Belarus");countriesByAbbrev.Add("BZ", "Belize");countriesByAbbrev.Add("CA", "Canada");countriesByAbbrev.Add("CD", "Congo");countriesByAbbrev.Add("CF", "Central African Republic");countriesByAbbrev.Add("CG", "Congo");countriesByAbbrev.Add("CH", "Switzerland");countriesByAbbrev.Add("CI", "Cote d'Ivoire");countriesByAbbrev.Add("CK", "Cook Islands");countriesByAbbrev.Add("CL", "Chile");countriesByAbbrev.Add("CM", "Cameroon");countriesByAbbrev.Add("CN", "China");countriesByAbbrev.Add("CO", "Colombia");countriesByAbbrev.Add("CR", "Costa Rica");countriesByAbbrev.Add("CU", "Cuba");countriesByAbbrev.Add("CV", "Cape Verde");countriesByAbbrev.Add("CY", "Cyprus");countriesByAbbrev.Add("CZ", "Czech Republic");countriesByAbbrev.Add("DE", "Germany");countriesByAbbrev.Add("DJ", "Djibouti");countriesByAbbrev.Add("DK", "Denmark");countriesByAbbrev.Add("DM", "Dominica");countriesByAbbrev.Add("DO", "Dominican Republic");countriesByAbbrev.Add("DZ", "Algeria");countriesByAbbrev.Add("EC", "Ecuador");countriesByAbbrev.Add("EE", "Estonia");countriesByAbbrev.Add("EG", "Egypt");countriesByAbbrev.Add("ER", "Eritrea");countriesByAbbrev.Add("ES", "Spain");countriesByAbbrev.Add("ET", "Ethiopia");countriesByAbbrev.Add("FI", "Finland");countriesByAbbrev.Add("FJ", "Fiji");countriesByAbbrev.Add("FK", "Falkland Islands");countriesByAbbrev.Add("FO", "Faroe Islands");countriesByAbbrev.Add("FR", "France");countriesByAbbrev.Add("GA", "Gabon");countriesByAbbrev.Add("GB", "United Kingdom");countriesByAbbrev.Add("UK", "United Kingdom");countriesByAbbrev.Add("GD", "Grenada");countriesByAbbrev.Add("GE", "Georgia");countriesByAbbrev.Add("GF", "French Guiana");countriesByAbbrev.Add("GG", "Guernsey");countriesByAbbrev.Add("GH", "Ghana");countriesByAbbrev.Add("GI", "Gibraltar");countriesByAbbrev.Add("GL", "Greenland");countriesByAbbrev.Add("GM", "Gambia");countriesByAbbrev.Add("GN", "Guinea Republic");countriesByAbbrev.Add("GP", "Guadeloupe");countriesByAbbrev.Add("GQ", "Guinea-Equatorial");countriesByAbbrev.Add("GR", "Greece");countriesByAbbrev.Add("GT", "Guatemala");countriesByAbbrev.Add("GU", "Guam");countriesByAbbrev.Add("GW", "Guinea-Bissau");countriesByAbbrev.Add("GY", "Guyana (British)");countriesByAbbrev.Add("HK", "Hong Kong");countriesByAbbrev.Add("HN", "Honduras");countriesByAbbrev.Add("HR", "Croatia");countriesByAbbrev.Add("HT", "Haiti");countriesByAbbrev.Add("HU", "Hungary");countriesByAbbrev.Add("IC", "Canary Islands");countriesByAbbrev.Add("ID", "Indonesia");countriesByAbbrev.Add("IE", "Ireland");countriesByAbbrev.Add("IL", "Israel");countriesByAbbrev.Add("IN", "India");countriesByAbbrev.Add("IQ", "Iraq");countriesByAbbrev.Add("IR", "Iran (Islamic Republic of)");countriesByAbbrev.Add("IS", "Iceland");countriesByAbbrev.Add("IT", "Italy");countriesByAbbrev.Add("JE", "Jersey");countriesByAbbrev.Add("JM", "Jamaica");countriesByAbbrev.Add("JO", "Jordan");countriesByAbbrev.Add("JP", "Japan");countriesByAbbrev.Add("KE", "Kenya");countriesByAbbrev.Add("KG", "Kyrgyzstan");countriesByAbbrev.Add("KH", "Cambodia");countriesByAbbrev.Add("KI", "Kiribati");countriesByAbbrev.Add("KM", "Comoros");countriesByAbbrev.Add("KN", "St. Kitts");countriesByAbbrev.Add("KP", "Korea");countriesByAbbrev.Add("KR", "Korea");countriesByAbbrev.Add("KW", "Kuwait");countriesByAbbrev.Add("KY", "Cayman Islands");countriesByAbbrev.Add("KZ", "Kazakhstan");countriesByAbbrev.Add("LA", "Lao People's Democratic Republic");countriesByAbbrev.Add("LB", "Lebanon");countriesByAbbrev.Add("LC", "St. Lucia");countriesByAbbrev.Add("LI", "Liechtenstein");countriesByAbbrev.Add("LK", "Sri Lanka");countriesByAbbrev.Add("LR", "Liberia");countriesByAbbrev.Add("LS", "Lesotho");countriesByAbbrev.Add("LT", "Lithuania");countriesByAbbrev.Add("LU", "Luxembourg");countriesByAbbrev.Add("LV", "Latvia");countriesByAbbrev.Add("LY", "Libya");countriesByAbbrev.Add("MA", "Morocco");countriesByAbbrev.Add("MC", "Monaco");countriesByAbbrev.Add("MD", "Moldova");countriesByAbbrev.Add("ME", "Montenegro");countriesByAbbrev.Add("MG", "Madagascar");countriesByAbbrev.Add("MH", "Marshall Islands");countriesByAbbrev.Add("MK", "Macedonia");countriesByAbbrev.Add("ML", "Mali");countriesByAbbrev.Add("MM", "Myanmar");countriesByAbbrev.Add("MN", "Mongolia");countriesByAbbrev.Add("MO", "Macau");countriesByAbbrev.Add("MP", "Saipan");countriesByAbbrev.Add("MQ", "Martinique");countriesByAbbrev.Add("MR", "Mauritania");countriesByAbbrev.Add("MS", "Montserrat");countriesByAbbrev.Add("MT", "Malta");countriesByAbbrev.Add("MU", "Mauritius");countriesByAbbrev.Add("MV", "Maldives");countriesByAbbrev.Add("MW", "Malawi");countriesByAbbrev.Add("MX", "Mexico");countriesByAbbrev.Add("MY", "Malaysia");countriesByAbbrev.Add("MZ", "Mozambique");countriesByAbbrev.Add("NA", "Namibia");countriesByAbbrev.Add("NC", "New Caledonia");countriesByAbbrev.Add("NE", "Niger");countriesByAbbrev.Add("NG", "Nigeria");countriesByAbbrev.Add("NI", "Nicaragua");countriesByAbbrev.Add("NL", "Netherlands");countriesByAbbrev.Add("NO", "Norway");countriesByAbbrev.Add("NP", "Nepal");countriesByAbbrev.Add("NR", "Nauru");countriesByAbbrev.Add("NU", "Niue");countriesByAbbrev.Add("NZ", "New Zealand");countriesByAbbrev.Add("OM", "Oman");countriesByAbbrev.Add("PA", "Panama");countriesByAbbrev.Add("PE", "Peru");countriesByAbbrev.Add("PF", "Tahiti");countriesByAbbrev.Add("PG", "Papua New Guinea");countriesByAbbrev.Add("PH", "Philippines");countriesByAbbrev.Add("PK", "Pakistan");countriesByAbbrev.Add("PL", "Poland");countriesByAbbrev.Add("PR", "Puerto Rico");countriesByAbbrev.Add("PT", "Portugal");countriesByAbbrev.Add("PY", "Paraguay");countriesByAbbrev.Add("QA", "Qatar");countriesByAbbrev.Add("RE", "Reunion");countriesByAbbrev.Add("RO", "Romania");countriesByAbbrev.Add("RS", "Serbia");countriesByAbbrev.Add("RU", "Russian Federation");countriesByAbbrev.Add("RW", "Rwanda");countriesByAbbrev.Add("SA", "Saudi Arabia");countriesByAbbrev.Add("SB", "Solomon Islands");countriesByAbbrev.Add("SC", "Seychelles");countriesByAbbrev.Add("SD", "Sudan");countriesByAbbrev.Add("SE", "Sweden");countriesByAbbrev.Add("SG", "Singapore");countriesByAbbrev.Add("SI", "Slovenia");countriesByAbbrev.Add("SK", "Slovakia");countriesByAbbrev.Add("SL", "Sierra Leone");countriesByAbbrev.Add("SN", "Senegal");countriesByAbbrev.Add("SO", "Somalia");countriesByAbbrev.Add("SR", "Suriname");countriesByAbbrev.Add("ST", "Sao Tome and Principe");countriesByAbbrev.Add("SV", "El Salvador");countriesByAbbrev.Add("SY", "Syria");countriesByAbbrev.Add("SZ", "Swaziland");countriesByAbbrev.Add("TC", "Turks and Caicos Islands");countriesByAbbrev.Add("TD", "Chad");countriesByAbbrev.Add("TG", "Togo");countriesByAbbrev.Add("TH", "Thailand");countriesByAbbrev.Add("TJ", "Tajikistan");countriesByAbbrev.Add("TM", "Turkmenistan");countriesByAbbrev.Add("TN", "Tunisia");countriesByAbbrev.Add("TO", "Tonga");countriesByAbbrev.Add("TP", "East Timor");countriesByAbbrev.Add("TR", "Turkey");countriesByAbbrev.Add("TT", "Trinidad and Tobago");countriesByAbbrev.Add("TV", "Tuvalu");countriesByAbbrev.Add("TW", "Taiwan");countriesByAbbrev.Add("TZ", "Tanzania");countriesByAbbrev.Add("UA", "Ukraine");countriesByAbbrev.Add("UG", "Uganda");countriesByAbbrev.Add("US", "United States Of America");countriesByAbbrev.Add("UY", "Uruguay");countriesByAbbrev.Add("UZ", "Uzbekistan");countriesByAbbrev.Add("VC", "St. Vincent");countriesByAbbrev.Add("VE", "Venezuela");countriesByAbbrev.Add("VG", "Virgin Islands (British)");countriesByAbbrev.Add("VI", "Virgin Islands (US)");countriesByAbbrev.Add("VN", "Vietnam");countriesByAbbrev.Add("VU", "Vanuatu");countriesByAbbrev.Add("WS", "Samoa");countriesByAbbrev.Add("XB", "Bonaire");countriesByAbbrev.Add("XC", "Curacao");countriesByAbbrev.Add("XE", "St. Eustatius");countriesByAbbrev.Add("XM", "St. Maarten");countriesByAbbrev.Add("XN", "Nevis");countriesByAbbrev.Add("XS", "Somaliland");countriesByAbbrev.Add("XY", "St. Barthelemy");countriesByAbbrev.Add("YE", "Yemen");countriesByAbbrev.Add("YT", "Mayotte");countriesByAbbrev.Add("ZA", "South Africa");countriesByAbbrev.Add("ZM", "Zambia");countriesByAbbrev.Add("ZW", "Zimbabwe");
			}
			/// <summary>
			/// Returns the name for a known code and otherwise the code unchanged. Lookups are
			/// case-sensitive, so "gb" comes back as "gb".
			/// </summary>
			internal static string FindCountryName(string countryCode)
			{
				var countryName = String.Empty;
				if (countriesByAbbrev.TryGetValue(countryCode, out countryName))
					return countryName;
				return countryCode;
			}
		}
		#endregion
		#endregion

		#region Scanning
		/// <summary>
		/// No label provider and no labels, consistent with LabelProvidedByShipmentScheduling being
		/// false.
		/// </summary>
		public ILabelProvider ProvideLabelProvider() { return null; }
		public bool ProvidesShippingLabels { get { return false; } }
		#endregion

		#region IShippingPrintablesService
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
		{
			// Exposes the single print document whose printer-name setting ScheduleShipment reads
			// as the drop-folder path.
			return new Dictionary<Guid, IShippingPrintDocument>() { { EasyshipDropFolderSettingPrintDocument.documentId, new EasyshipDropFolderSettingPrintDocument() } };
		}

		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
		{
			// The country-specific overload returns no documents, whatever countries it is given.
			return new Dictionary<Guid, IShippingPrintDocument>();
		}
		#endregion

		#region IShipmentTrackingService
		public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con)
		{
			// Reads the shipment's ReferenceNo from the Shipments table by its ID and passes it,
			// with a template holding a {TrackingNumber} placeholder, to
			// ShipmentStatusEmailBuilder to build the link.
			return ShipmentStatusEmailBuilder.BuildTrackingUrl("http://track.dhl-usa.com/TrackByNbr.asp?ShipmentNumber={TrackingNumber}"
				, Database.StringValue(("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'"), (IDbConnection)con));
		}
		#endregion
	}
}
