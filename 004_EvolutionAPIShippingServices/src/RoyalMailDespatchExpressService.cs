/*
 * Exchanges shipment requests with an external client through files in a configured drop folder,
 * and registers the service types, weight limits and settings that this exchange uses. Initialize
 * loads the settings for one service id, and the scheduling, void and reprint methods read them
 * afterwards. Scheduling, voiding and reprinting follow one protocol. Each waits until no data,
 * lock or result file is present, writes a line-based data file and then a lock file, and polls
 * every 500 ms until the lock file disappears or a timeout passes. It then reads the result file's
 * status code, reference and message lines. The nested ServiceTypes class turns recorded and
 * Airsure variants into the enhancement code written into the data file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;

using Caltanex;
using Caltanex.Text;

using Evolution.API.Design;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.RoyalMail;

using ExR = Evolution.API.ShippingServices.ResourceFiles.RoyalMailDespatchExpressService;

namespace Evolution.API.ShippingServices
{
	/// <summary/>
	public class RoyalMailDespatchExpressService : ShippingServiceBase, 
		IScheduleShipmentService, IShipmentTrackingService, IShippingPrintablesService
	{
		/// <summary/>
		public static class ServiceTypes
		{
			// platform service
			/// <summary/>
			public static readonly Guid SpecialDeliveryNextDay_500 = new Guid("{DD853442-E57A-4ed3-92EA-8860B72BB165}");
			/// <summary/>
			public static readonly Guid SpecialDeliveryNextDay_1000 = new Guid("{49EC8F6F-28FB-42d9-998D-75DD2BE9A812}");
			/// <summary/>
			public static readonly Guid SpecialDeliveryNextDay_2500 = new Guid("{663DEDBB-3790-4d71-A85C-7BCC1C691B61}");
			/// <summary/>
			public static readonly Guid SpecialDelivery9am_50 = new Guid("{ECC7F708-7E9C-4b75-AEDE-3733ED4D56DE}");
			/// <summary/>
			public static readonly Guid SpecialDelivery9am_1000 = new Guid("{72E6718F-3813-44de-8477-D1337D77F637}");
			/// <summary/>
			public static readonly Guid SpecialDelivery9am_2500 = new Guid("{4BC1AD5B-3BAC-4213-9E7D-FB03B3D4760F}");
			/// <summary/>
			public static readonly Guid RoyalMailTracked = new Guid("{1ECADFBC-61E0-4755-B7BA-5B3799E13966}");

			/// <summary/>
			public static readonly Guid StandardTariffLetters_1 = new Guid("{348F345B-4B0A-48d1-B9EC-442FE6058161}");
			/// <summary/>
			public static readonly Guid StandardTariffLetters_2 = new Guid("{0B8CF506-1E41-4E28-99D4-68E5C27A2C9B}");
			/// <summary/>
			public static readonly Guid PacketPostDailyRate_1stClass = new Guid("{EB93ED28-644F-4f08-8549-6C7C05F03A9F}");
			/// <summary/>
			public static readonly Guid PacketPostDailyRate_2ndClass = new Guid("{1FD2EE2C-041F-4da2-BE9C-F0E302301237}");
			/// <summary/>
			public static readonly Guid Packetsort_1stClass_FlatRate_LargeLetter = new Guid("{AB9195BB-E81C-4aa4-A186-3E767C7BC817}");
			/// <summary/>
			public static readonly Guid Packetsort_2ndClass_FlatRate_LargeLetter = new Guid("{C6FA23BD-EF5C-4a6a-B8E0-D815AAD4D842}");
			/// <summary/>
			public static readonly Guid Packetsort_1stClass_FlatRate_Packets = new Guid("{8EC68BAD-FECD-4a63-9E6D-CBBBCEE6068F}");
			/// <summary/>
			public static readonly Guid Packetsort_2ndClass_FlatRate_Packets = new Guid("{BBC7D04D-DF28-4636-819B-7D37C2CF62A5}");
			/// <summary/>
			public static readonly Guid Packetsort_1stClass_DailyRate = new Guid("{DB2564FD-0C35-4fa0-80AD-AB247F1522C5}");
			/// <summary/>
			public static readonly Guid Packetsort_2ndClass_DailyRate = new Guid("{3CCD21CB-FBC6-493d-92DE-03B7511A7599}");
			/// <summary/>
			public static readonly Guid Packetpost_FlatRate_1stClass = new Guid("{8788001B-CCFC-4b09-876A-95F99EA2E33E}");
			/// <summary/>
			public static readonly Guid Packetpost_FlatRate_2ndClass = new Guid("{C14C7D38-EC7F-4692-B2E6-618119550FB9}");
			/// <summary/>
			public static readonly Guid Overseas_Letters_Airmail = new Guid("{5BE57DBC-22BD-4283-8DE1-988084F13A94}");
			/// <summary/>
			public static readonly Guid Overseas_Letters_Surface = new Guid("{C5D41794-A4F8-4026-9A16-852CB1C21D9B}");
			/// <summary/>
      public static readonly Guid IntlContractAirsure = new Guid("{663DCC14-8C04-48D2-BDA6-0E39091D39E9}");
			/// <summary/>
			public static readonly Guid IntlFormatSortPriority = new Guid("{E96E26E6-8ACC-425f-8D2D-0662170A6721}");
			/// <summary/>
			public static readonly Guid IntlFormatSortEconomy = new Guid("{242D76D4-6486-4544-9B55-733AF6D61BD6}");
			/// <summary/>
			public static readonly Guid IntlZoneSortPriority = new Guid("{194F5488-7B63-476f-BC2D-519358432A19}");
			/// <summary/>
			public static readonly Guid IntlZoneSortEconomy = new Guid("{A2F24A3D-1538-4141-99EC-BCFEFF9994E3}");

      /// <summary>
      /// Each _Recorded id below is registered with the same product code as its base type, so the
      /// two differ in the data file only through the "11" enhancement code that
      /// GetServiceEnhancementCode returns.
      /// </summary>
      public static readonly Guid StandardTariffLetters_1_Recorded = new Guid("{458D1DB7-F6B1-45bc-A5F1-FF494E1DD0D6}");
      /// <summary/>
      public static readonly Guid StandardTariffLetters_2_Recorded = new Guid("{3C7ADA48-5E0C-4122-9EE6-B7E0D39BA27D}");
      /// <summary/>
      public static readonly Guid PacketPostDailyRate_1stClass_Recorded = new Guid("{5CAAC330-AB1E-4c11-A0AB-54F2C9DFE774}");
      /// <summary/>
      public static readonly Guid PacketPostDailyRate_2ndClass_Recorded = new Guid("{C059C016-1750-42f8-8591-CC8BA62DFF30}");
      /// <summary/>
      public static readonly Guid Packetsort_1stClass_FlatRate_LargeLetter_Recorded = new Guid("{D10FF8A9-9DB3-4404-8A98-60D4ADF298DA}");
      /// <summary/>
      public static readonly Guid Packetsort_2ndClass_FlatRate_LargeLetter_Recorded = new Guid("{43554AD2-226C-46b7-8AFC-4D3F61C24A3E}");
      /// <summary/>
      public static readonly Guid Packetsort_1stClass_FlatRate_Packets_Recorded = new Guid("{814EEEA8-9EED-4579-883A-433B0A87E2C5}");
      /// <summary/>
      public static readonly Guid Packetsort_2ndClass_FlatRate_Packets_Recorded = new Guid("{21023CA6-566A-4a15-8D70-29E954817EE1}");
      /// <summary/>
      public static readonly Guid Packetsort_1stClass_DailyRate_Recorded = new Guid("{F3D79DA4-EC16-44ee-A474-846722A3A03D}");
      /// <summary/>
      public static readonly Guid Packetsort_2ndClass_DailyRate_Recorded = new Guid("{64D64A09-ADC7-4640-B4E6-A1D25A748006}");
      /// <summary/>
      public static readonly Guid Packetpost_FlatRate_1stClass_Recorded = new Guid("{C9993FB1-95CB-4878-8B65-C377C559590F}");
      /// <summary/>
      public static readonly Guid Packetpost_FlatRate_2ndClass_Recorded = new Guid("{51FDD19B-FCB9-4364-B971-C5586F555A71}");
      
			/// <summary/>
			public static readonly Guid Overseas_Letters_Airmail_Airsure = new Guid("{FB3FDF99-B086-4e5e-8BE0-B48D4D64185B}");
			/// <summary/>
			public static readonly Guid IntlFormatSortPriority_Airsure = new Guid("{82CDD111-23B2-43ee-A1DA-9A0931F3B9AE}");
			/// <summary/>
			public static readonly Guid IntlZoneSortPriority_Airsure = new Guid("{F8C30C23-74F9-4d76-84E2-E0865655DBCC}");

			/// <summary/>
			public static readonly Guid[] SpecialServiceIds = new Guid[] {
				SpecialDeliveryNextDay_500,
				SpecialDeliveryNextDay_1000,
				SpecialDeliveryNextDay_2500,
				SpecialDelivery9am_50,
				SpecialDelivery9am_1000,
				SpecialDelivery9am_2500
			};

			/// <summary/>
			public static readonly Guid[] ServicesWithRecordedOption = new Guid[] {
        // domestic
        StandardTariffLetters_1_Recorded,
        StandardTariffLetters_2_Recorded,
        PacketPostDailyRate_1stClass_Recorded,
        PacketPostDailyRate_2ndClass_Recorded,
        Packetsort_1stClass_FlatRate_LargeLetter_Recorded,
        Packetsort_2ndClass_FlatRate_LargeLetter_Recorded,
        Packetsort_1stClass_FlatRate_Packets_Recorded,
        Packetsort_2ndClass_FlatRate_Packets_Recorded,
        Packetsort_1stClass_DailyRate_Recorded,
        Packetsort_2ndClass_DailyRate_Recorded,
        Packetpost_FlatRate_1stClass_Recorded,
        Packetpost_FlatRate_2ndClass_Recorded,
      };
			/// <summary/>
			public static readonly Guid[] ServicesWithInternationalAirsureEnhancement = new Guid[] {
				Overseas_Letters_Airmail_Airsure,
				IntlFormatSortPriority_Airsure,
				IntlZoneSortPriority_Airsure
			};

			/// <summary/>
			public static string GetServiceEnhancementCode(Guid serviceTypeId) {
				// Array.IndexOf returns -1 for an id not in the array, so only listed ids match.
				// For example, PacketPostDailyRate_1stClass_Recorded yields "11", while the plain
				// PacketPostDailyRate_1stClass matches neither array.
				if (Array.IndexOf(RoyalMailDespatchExpressService.ServiceTypes.ServicesWithRecordedOption, serviceTypeId) >= 0)
					return "11";

				// Only the three Airsure variants get "21". The plain IntlContractAirsure type is
				// not in this array and falls through to the empty result.
				if (Array.IndexOf(RoyalMailDespatchExpressService.ServiceTypes.ServicesWithInternationalAirsureEnhancement, serviceTypeId) >= 0)
					return "21";

				// An empty code makes CreateDataFile write a blank enhancement line, because it
				// writes empty terms as empty lines.
				return string.Empty;
			}
		}

		/// <summary/>
		public const string ConfigKey_DropLocation = "DespatchExpress.DropLocation";
		/// <summary/>
		public const string ConfigKey_DataFileName = "DespatchExpress.DataFileName";
		/// <summary/>
		public const string ConfigKey_LockFileName = "DespatchExpress.LockFileName";
		/// <summary/>
		public const string ConfigKey_ResultFileName = "DespatchExpress.ResultFileName";
		/// <summary/>
		public const string ConfigKey_RequestTimeout = "DespatchExpress.RequestTimeout";
		/// <summary/>
		public const string ConfigKey_IncludeCustomerID = "DespatchExpress.IncludeCustomerID";
		/// <summary/>
		public const string ConfigKey_IncludeOrderNo = "DespatchExpress.IncludeOrderNo";
		/// <summary/>
		public const string ConfigKey_AllowScheduleShipments = "DespatchExpress.AllowScheduleShipments";
		/// <summary/>
		public const string ConfigKey_DeleteResultFileOnError = "DespatchExpress.DeleteResultFileOnError";
		/// <summary/>
		public const string ConfigKey_SatDeliveryGuaranteedForSpecialServices = "DespatchExpress.SatDelivGuaranteedForSS";
		/// <summary/>
		public const string ConfigKey_WaitForBlockingDuration = "DespatchExpress.WaitForBlockingDuration";
		/// <summary/>
    public const string ConfigKey_AccountNo = "DespatchExpress.AccountNo";

		/// <summary/>
		public RoyalMailDespatchExpressService() : base(ExR.ServiceName) {
			// The packaging provider receives this instance and is created once per service
			// object; the PackagingProvider property returns it.
			_packagingProvider = new RoyalMailDespatchExpressPackagingProvider(this);
		}

		/// <summary/>
		public IShippingService Initialize(Guid serviceId, IDbConnection con) {
			// The id is kept for CreateDataFile, which uses it to look up the network printer
			// setting for this service.
			_serviceId = serviceId;
			// The settings are loaded once here. Every later GetConfigurationSetting call reads
			// this table, so the file operations depend on Initialize having run with the right
			// connection.
			_configurationSettings = GetConfigurationSettings(serviceId, con);

			// Returning the same instance lets the caller chain the call and use the result as the
			// initialized service.
			return this;
		}

		/// <summary/>
		public override DataTable CreateDefaultConfiguration(Guid serviceId) {
			// ValidateConfiguration adds every supported key with its default, so a new service
			// starts with twelve rows, one for each key in the validSettings list.
			DataTable settings = CreateEmptyConfigurationTable();
			ValidateConfiguration(settings);
			// Rows created by AddNewConfigurationRow are stamped with the service id here, since
			// validation itself does not set it.
			foreach(DataRow r in settings.Rows) { r["ShippingServiceID"] = serviceId; }
			return settings;
		}

		/// <summary/>
		public override void ValidateConfiguration(DataTable settings) {
			// AcceptChanges commits any pending edits first, so the rows added below are the only
			// ones left in the Added state when this method returns.
			settings.AcceptChanges();

			// The lookup is taken before any rows are added. An existing key keeps its stored
			// value, and only missing keys receive the defaults below.
			Dictionary<string, string> configuration = GetConfigurationAsLookup(settings);

			if(!configuration.ContainsKey(ConfigKey_DropLocation)) {
				AddNewConfigurationRow(settings, ConfigKey_DropLocation, ExR.SettingName_DropLocation, String.Empty, CustomDataTypes.String);
			}

			if(!configuration.ContainsKey(ConfigKey_DataFileName)) {
				AddNewConfigurationRow(settings, ConfigKey_DataFileName, ExR.SettingName_DataFileName, String.Empty, CustomDataTypes.String);
			}

			if(!configuration.ContainsKey(ConfigKey_LockFileName)) {
				AddNewConfigurationRow(settings, ConfigKey_LockFileName, ExR.SettingName_LockFileName, String.Empty, CustomDataTypes.String);
			}

			if(!configuration.ContainsKey(ConfigKey_ResultFileName)) {
				AddNewConfigurationRow(settings, ConfigKey_ResultFileName, ExR.SettingName_ResultFileName, String.Empty, CustomDataTypes.String);
			}

			if(!configuration.ContainsKey(ConfigKey_RequestTimeout)) {
				// The timeout is read later as seconds, so the default allows 30 seconds for the
				// client to remove the lock file.
				AddNewConfigurationRow(settings, ConfigKey_RequestTimeout, ExR.SettingName_RequestTimeout, 30.ToString(), CustomDataTypes.String);
			}

			if(!configuration.ContainsKey(ConfigKey_IncludeCustomerID)) {
				AddNewConfigurationRow(settings, ConfigKey_IncludeCustomerID, ExR.SettingName_IncludeCustomerID, true.ToString(), CustomDataTypes.YesNo);
			}

			if(!configuration.ContainsKey(ConfigKey_IncludeOrderNo)) {
				AddNewConfigurationRow(settings, ConfigKey_IncludeOrderNo, ExR.SettingName_IncludeOrderNo, true.ToString(), CustomDataTypes.YesNo);
			}

			if(!configuration.ContainsKey(ConfigKey_AllowScheduleShipments)) {
				AddNewConfigurationRow(settings, ConfigKey_AllowScheduleShipments, ExR.Common.SettingName_AllowServiceToScheduleShipments, true.ToString(), CustomDataTypes.YesNo);
			}

			if(!configuration.ContainsKey(ConfigKey_DeleteResultFileOnError)) {
				// The default false keeps a failed result file in the drop folder, where it counts
				// as a blocking file for the next request until it is removed.
				AddNewConfigurationRow(settings, ConfigKey_DeleteResultFileOnError, ExR.SettingName_DeleteResultFileOnError, false.ToString(), CustomDataTypes.YesNo);
			}

			if(!configuration.ContainsKey(ConfigKey_SatDeliveryGuaranteedForSpecialServices)) {
				AddNewConfigurationRow(settings, ConfigKey_SatDeliveryGuaranteedForSpecialServices, ExR.SettingName_SatDeliveryGuaranteed, false.ToString(), CustomDataTypes.YesNo);
			}

			if(!configuration.ContainsKey(ConfigKey_WaitForBlockingDuration)) {
				// This is read as seconds to wait for leftover data, lock or result files before a
				// new request gives up.
				AddNewConfigurationRow(settings, ConfigKey_WaitForBlockingDuration, ExR.SettingName_BlockingFileWaitDuration, "30", CustomDataTypes.String);
			}

      if (!configuration.ContainsKey(ConfigKey_AccountNo)) {
        // An empty account number means ValidateShipmentInformation skips the account check and
        // CreateDataFile leaves the account line blank.
        AddNewConfigurationRow(settings, ConfigKey_AccountNo, ExR.SettingName_AccountNo, "", CustomDataTypes.String);
      }

			// remove any configuration setting that are not supported
			List<string> validSettings = new List<string>() {
				ConfigKey_DataFileName,
				ConfigKey_DropLocation,
				ConfigKey_IncludeCustomerID,
				ConfigKey_IncludeOrderNo,
				ConfigKey_LockFileName,
				ConfigKey_RequestTimeout,
				ConfigKey_ResultFileName,
				ConfigKey_AllowScheduleShipments,
				ConfigKey_DeleteResultFileOnError,
				ConfigKey_SatDeliveryGuaranteedForSpecialServices,
				ConfigKey_WaitForBlockingDuration,
        ConfigKey_AccountNo,
			};

			// Every key not in the list is removed. A new setting must be added both as a default
			// above and to this list, or it is dropped again on every validation.
			RemoveInvalidConfigurationSettings(settings, validSettings);
		}

		/// <summary/>
		public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con) {
			// The stored ReferenceNo of the shipment, which ScheduleShipment fills from the second
			// result line, is passed with the template that holds the {TrackingNumber}
			// placeholder.
			return ShipmentStatusEmailBuilder.BuildTrackingUrl(
				"http://www.royalmail.com/portal/rm/track?trackNumber={TrackingNumber}",
				Database.StringValue("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'", con)
			);
		}

		#region IHasPackagingProvider
		/// <summary>
		/// The provider is created in the constructor and never replaced.
		/// </summary>
		private readonly RoyalMailDespatchExpressPackagingProvider _packagingProvider;
		/// <summary/>
		public override IPackagingProvider PackagingProvider {
			get { return _packagingProvider; }
		}
		#endregion

		#region ShippingServiceBase
		/// <summary/>
		protected override void ProvideShippingServiceTypes(DataTable dt) {
			// Each call passes the id, the service name, a display name, a product code and two
			// flags. All domestic-style types pass true, false, while the Intl types further down
			// pass false, true.
			RegisterServiceType(dt, ServiceTypes.SpecialDeliveryNextDay_500, this.Name, ExR.ServiceType_SpecialDeliveryNextDay_500, "SD101", true, false);
			RegisterServiceType(dt, ServiceTypes.SpecialDeliveryNextDay_1000, this.Name, ExR.ServiceType_SpecialDeliveryNextDay_1000, "SD201", true, false);
			RegisterServiceType(dt, ServiceTypes.SpecialDeliveryNextDay_2500, this.Name, ExR.ServiceType_SpecialDeliveryNextDay_2500, "SD301", true, false);
		  RegisterServiceType(dt, ServiceTypes.SpecialDelivery9am_50, this.Name, ExR.ServiceType_SpecialDelivery9am_50, "SD401", true, false);
			RegisterServiceType(dt, ServiceTypes.SpecialDelivery9am_1000, this.Name, ExR.ServiceType_SpecialDelivery9am_1000, "SD501", true, false);
			RegisterServiceType(dt, ServiceTypes.SpecialDelivery9am_2500, this.Name, ExR.ServiceType_SpecialDelivery9am_2500, "SD601", true, false);
			RegisterServiceType(dt, ServiceTypes.RoyalMailTracked, this.Name, ExR.ServiceType_RoyalMailTracked, "TP201", true, false);

      RegisterServiceType(dt, ServiceTypes.StandardTariffLetters_1, this.Name, ExR.ServiceType_StandardTariffLetters_1, "STL01", true, false);
      RegisterServiceType(dt, ServiceTypes.StandardTariffLetters_2, this.Name, ExR.ServiceType_StandardTariffLetters_2, "STL01", true, false);
      RegisterServiceType(dt, ServiceTypes.PacketPostDailyRate_1stClass, this.Name, ExR.ServiceType_PacketPostDailyRate_1stClass, "CRL01", true, false);
      RegisterServiceType(dt, ServiceTypes.PacketPostDailyRate_2ndClass, this.Name, ExR.ServiceType_PacketPostDailyRate_2ndClass, "CRL02", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_FlatRate_LargeLetter, this.Name, ExR.ServiceType_Packetsort_1stClass_FlatRate_LargeLetter, "FS101", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_FlatRate_LargeLetter, this.Name, ExR.ServiceType_Packetsort_2ndClass_FlatRate_LargeLetter, "FS201", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_FlatRate_Packets, this.Name, ExR.ServiceType_Packetsort_1stClass_FlatRate_Packets, "PK101", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_FlatRate_Packets, this.Name, ExR.ServiceType_Packetsort_2ndClass_FlatRate_Packets, "PK201", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_DailyRate, this.Name, ExR.ServiceType_Packetsort_1stClass_DailyRate, "PK301", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_DailyRate, this.Name, ExR.ServiceType_Packetsort_2ndClass_DailyRate, "PK401", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetpost_FlatRate_1stClass, this.Name, ExR.ServiceType_Packetpost_FlatRate_1stClass, "PPF01", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetpost_FlatRate_2ndClass, this.Name, ExR.ServiceType_Packetpost_FlatRate_2ndClass, "PPF02", true, false);
      RegisterServiceType(dt, ServiceTypes.Overseas_Letters_Airmail, this.Name, ExR.ServiceType_Overseas_Letters_Airmail, "OLA01", true, false);
      RegisterServiceType(dt, ServiceTypes.Overseas_Letters_Surface, this.Name, ExR.ServiceType_Overseas_Letters_Surface, "OLS01", true, false);
      // The international contract and sort types reverse the flags to false, true.
      RegisterServiceType(dt, ServiceTypes.IntlContractAirsure, this.Name, ExR.ServiceType_IntlContractAirsure, "MP101", false, true);
      RegisterServiceType(dt, ServiceTypes.IntlFormatSortPriority, this.Name, ExR.ServiceType_IntlFormatSortPriority, "OF101", false, true);
      RegisterServiceType(dt, ServiceTypes.IntlFormatSortEconomy, this.Name, ExR.ServiceType_IntlFormatSortEconomy, "OF301", false, true);
      RegisterServiceType(dt, ServiceTypes.IntlZoneSortPriority, this.Name, ExR.ServiceType_IntlZoneSortPriority, "OZ101", false, true);
      RegisterServiceType(dt, ServiceTypes.IntlZoneSortEconomy, this.Name, ExR.ServiceType_IntlZoneSortEconomy, "OZ301", false, true);
		  
      
			// The recorded and Airsure variants reuse their base type's product code and flags.
			// Overseas_Letters_Airmail_Airsure keeps true, false like Overseas_Letters_Airmail.
			RegisterServiceType(dt, ServiceTypes.StandardTariffLetters_1_Recorded, this.Name, ExR.ServiceType_StandardTariffLetters_1_Recorded, "STL01", true, false);
      RegisterServiceType(dt, ServiceTypes.StandardTariffLetters_2_Recorded, this.Name, ExR.ServiceType_StandardTariffLetters_2_Recorded, "STL01", true, false);
      RegisterServiceType(dt, ServiceTypes.PacketPostDailyRate_1stClass_Recorded, this.Name, ExR.ServiceType_PacketPostDailyRate_1stClass_Recorded, "CRL01", true, false);
      RegisterServiceType(dt, ServiceTypes.PacketPostDailyRate_2ndClass_Recorded, this.Name, ExR.ServiceType_PacketPostDailyRate_2ndClass_Recorded, "CRL02", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_FlatRate_LargeLetter_Recorded, this.Name, ExR.ServiceType_Packetsort_1stClass_FlatRate_LargeLetter_Recorded, "FS101", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_FlatRate_LargeLetter_Recorded, this.Name, ExR.ServiceType_Packetsort_2ndClass_FlatRate_LargeLetter_Recorded, "FS201", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_FlatRate_Packets_Recorded, this.Name, ExR.ServiceType_Packetsort_1stClass_FlatRate_Packets_Recorded, "PK101", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_FlatRate_Packets_Recorded, this.Name, ExR.ServiceType_Packetsort_2ndClass_FlatRate_Packets_Recorded, "PK201", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_1stClass_DailyRate_Recorded, this.Name, ExR.ServiceType_Packetsort_1stClass_DailyRate_Recorded, "PK301", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetsort_2ndClass_DailyRate_Recorded, this.Name, ExR.ServiceType_Packetsort_2ndClass_DailyRate_Recorded, "PK401", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetpost_FlatRate_1stClass_Recorded, this.Name, ExR.ServiceType_Packetpost_FlatRate_1stClass_Recorded, "PPF01", true, false);
      RegisterServiceType(dt, ServiceTypes.Packetpost_FlatRate_2ndClass_Recorded, this.Name, ExR.ServiceType_Packetpost_FlatRate_2ndClass_Recorded, "PPF02", true, false);
      RegisterServiceType(dt, ServiceTypes.Overseas_Letters_Airmail_Airsure, this.Name, ExR.ServiceType_Overseas_Letters_Airmail_Airsure, "OLA01", true, false);
      RegisterServiceType(dt, ServiceTypes.IntlFormatSortPriority_Airsure, this.Name, ExR.ServiceType_IntlFormatSortPriority_Airsure, "OF101", false, true);
      RegisterServiceType(dt, ServiceTypes.IntlZoneSortPriority_Airsure, this.Name, ExR.ServiceType_IntlZoneSortPriority_Airsure, "OZ101", false, true);
		}
		#endregion

		#region IScheduleShipmentService Members

		/// <summary/>
		public bool ProvidesDomesticShipmentScheduling {
			get { return true;}
		}

		/// <summary/>
		public bool ProvidesInternationalShipmentScheduling {
			get { return true; }
		}

		/// <summary/>
		public bool AllowsVoidOfScheduledShipment {
			get { return true; }
		}

		/// <summary/>
		public bool LabelProvidedByShipmentScheduling {
			get { return false; } // we only get back a tracking number
		}

		/// <summary/>
		public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination) {
			// The checks stop at the first missing field and return its message. An empty string
			// means the destination passed.
			if(Validation.Null(destination))
				return ExR.Common.Missing_DestinationAddress;

			if(Validation.Empty(destination.Street))
				return ExR.Common.Missing_DestinationStreetAddress;

			if(Validation.Empty(destination.City))
				return ExR.Common.Missing_DestinationCity;

			if(Validation.Empty(destination.Country))
				return ExR.Common.Missing_DestinationCountryCode;

			if(Validation.Empty(destination.PostalCode))
				return ExR.Common.Missing_DestinationPostalCode;

			return String.Empty;
		}

		/// <summary/>
		public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig) {
			// The limits are set by id: 9am types allow up to 2 kg, next-day types up to 10 kg,
			// Tracked up to 15 kg, and the two standard tariff letter types up to 750 g. For
			// example, 2.4 kg fails SpecialDelivery9am_50 but passes SpecialDeliveryNextDay_500.
			if(
				serviceTypeConfig.Id == ServiceTypes.SpecialDelivery9am_50 ||
				serviceTypeConfig.Id == ServiceTypes.SpecialDelivery9am_1000 ||
				serviceTypeConfig.Id == ServiceTypes.SpecialDelivery9am_2500
			) {
				return totalWeight.GetTotalWeight(WeightUnits.Kilograms) <= 2;
			}
			else if(
				serviceTypeConfig.Id == ServiceTypes.SpecialDeliveryNextDay_500 ||
				serviceTypeConfig.Id == ServiceTypes.SpecialDeliveryNextDay_1000 ||
				serviceTypeConfig.Id == ServiceTypes.SpecialDeliveryNextDay_2500
			) {
				return totalWeight.GetTotalWeight(WeightUnits.Kilograms) <= 10;
			}
			else if(
				serviceTypeConfig.Id == ServiceTypes.RoyalMailTracked
			) {
				return totalWeight.GetTotalWeight(WeightUnits.Kilograms) <= 15;
			}
			else if(
				serviceTypeConfig.Id == ServiceTypes.StandardTariffLetters_1 ||
				serviceTypeConfig.Id == ServiceTypes.StandardTariffLetters_2
			) {
				// This branch compares in grams, so 0.8 kg is converted to 800 and fails, while
				// 750 g exactly passes.
				return totalWeight.GetTotalWeight(WeightUnits.Grams) <= 750;
			}
			else 
				return true;
		}

		/// <summary/>
		public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages) {
			// Unlike ValidateServiceTypeToAddresses, this method collects every problem into the
			// list instead of stopping at the first one.
			if(Validation.Empty(shipment.ReceiverName))
				errorMessages.Add(ExR.Common.Missing_DestinationReceiversName);

			Address destination = shipment.ReceiverAddress;
			if(Validation.Null(destination))
				errorMessages.Add(ExR.Common.Missing_DestinationAddress);
			else {
				if(Validation.Empty(destination.Street))
					errorMessages.Add(ExR.Common.Missing_DestinationStreetAddress);

				if(Validation.Empty(destination.City))
					errorMessages.Add(ExR.Common.Missing_DestinationCity);

				if(Validation.Empty(destination.Country))
					errorMessages.Add(ExR.Common.Missing_DestinationCountryCode);

				if(Validation.Empty(destination.PostalCode))
					errorMessages.Add(ExR.Common.Missing_DestinationPostalCode);
			}

      // The account number comes from the loaded settings, not from the shipment, so the same
      // check applies to every shipment of this service.
      string accNo = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);
      if (!Validation.Empty(accNo)) {
        // After ToNumbersOnly, the value must be 9 or 10 characters long. For example, a 9-digit
        // number passes, while "12345" or a value that becomes empty adds the invalid-account
        // message.
        accNo = ConvertEx.ToNumbersOnly(accNo, allowDecimal: false);
        if (Validation.Empty(accNo) || accNo.Length < 9 || accNo.Length > 10) {
          errorMessages.Add(ExR.Exception_InvalidAccountNo);
        }
      }

			// The single-package rule adds its own message when it fails.
			ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errorMessages);

			// The result reflects the whole list, so any message the caller passed in beforehand
			// also makes this return false.
			return errorMessages.Count == 0;
		}

		/// <summary/>
		public bool ServiceIsSetToScheduleShipment {
			get { 
				// for shipments via internet, this flag will always be false since
				// this WS call is not used by the webservice version
				if(!Validation.Null(_configurationSettings))
					return GetConfigurationSetting(_configurationSettings, ConfigKey_AllowScheduleShipments, true);
				else
					return false;
			}
		}

		/// <summary>
		/// RoyalMailDespatchExpress still uses product codes
		/// </summary>
		public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig) {
			return false;
		}

		/// <summary/>
		public ShipmentResult ScheduleShipment(ShipmentInformation shipment) {
			// These cases return null rather than a result with errors, so callers must handle a
			// null return: no shipment, no packages, or scheduling not enabled (a missing key
			// counts as disabled here).
			if(
				Validation.Null(shipment) || 
				shipment.PackageCount == 0 ||
				!GetConfigurationSetting(_configurationSettings, ConfigKey_AllowScheduleShipments, false)
			)
				return null;
			
			ShipmentResult result = new ShipmentResult();
			// A shipment with more than one package is rejected with errors before the drop folder
			// is touched.
			if(!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result))
				return result;

			string dropLocation = GetConfigurationSetting(_configurationSettings, ConfigKey_DropLocation, string.Empty);
			string dataFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_DataFileName, string.Empty);
			string lockFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_LockFileName, string.Empty);
			string resultFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_ResultFileName, string.Empty);

			try {
				// A missing drop folder is reported as an error message, not thrown, so the caller
				// still receives a result.
				if(!Directory.Exists(dropLocation)) {
					result.ErrorMessages.Add(ExR.Exception_DropDirectoryDoesNotExisit);
					return result;
				}
					
				// first check for blocking files in the drop zone
				CheckForBlockingFiles(dropLocation, dataFileName, lockFileName, resultFileName, Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_WaitForBlockingDuration, 30)));

				// The data file is written completely before the lock file appears. The polling
				// below then treats the lock file's removal as the sign that the client has
				// finished and written the result file.
				CreateDataFile(Path.Combine(dropLocation, dataFileName), shipment);			
				CreateLockFile(Path.Combine(dropLocation, lockFileName));

				// wait for the server to process our shipment
				int requestTimeout = Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_RequestTimeout, 30));
				// Math.Abs turns a negative setting such as -30 into 30. With 30, the loop polls
				// about 60 times at 500 ms before throwing.
				DateTime tickOut = DateTime.Now.AddSeconds(requestTimeout);

				// A timeout throws a TimeoutException, which the catch below turns into an error
				// message on the result.
				while(FileExists(dropLocation, lockFileName)) {
					if(DateTime.Now > tickOut) {
						throw new TimeoutException(
							string.Format(ExR.Exception_TimeoutError, System.Environment.NewLine, requestTimeout)
						);
					}
					else
						Thread.Sleep(TimeSpan.FromMilliseconds(500));
				}

				// Deleting a failed result file is off unless the setting is present and true.
				ReadResultFile(Path.Combine(dropLocation, resultFileName), result, GetConfigurationSetting(_configurationSettings, ConfigKey_DeleteResultFileOnError, false));
			}
			catch(Exception ex) {
				// Every exception in the exchange, including IO failures and timeouts, becomes a
				// message, so this method does not throw once past the initial checks.
				result.ErrorMessages.Add(ex.Message);
			}

			return result;
		}

		/// <summary>
		/// Builds the request as 21 lines, where term i becomes line i+1. Unset or empty terms are
		/// written as empty lines so that each field keeps its position; terms 3, 7 and 19 are
		/// never set and are always blank.
		/// </summary>
		private void CreateDataFile(string filePath, ShipmentInformation shipment) {
			string[] terms = new string[21];
			terms[0] = "ADD";

      // Customer ID
			if(!Validation.Empty(shipment.ReceiverMembersAccountNo)) {
				// Customer 20 characters
        terms[1] = shipment.ReceiverMembersAccountNo.Truncate(20);
			}

			if (!Validation.Empty(shipment.AttentionToName)) terms[2] = shipment.ReceiverName.Truncate(30); 				//3 Forwarder Name
			terms[4] = (Validation.Empty(shipment.AttentionToName) ? shipment.ReceiverName : shipment.AttentionToName).Truncate(30); 				//5 ConsigneeName 
			terms[5] = shipment.ReceiverAddress.Street.Truncate(30); 														//6 First Address Line
			terms[6] = shipment.ReceiverAddress.Street2.Truncate(30);														//7 Second Address Line
			// Another address line is supported at #8
			terms[8] = shipment.ReceiverAddress.City.Truncate(30); 													//9 Receivers City
			// Postal codes longer than 8 characters are cut to 8.
			terms[9] = shipment.ReceiverAddress.PostalCode.Truncate(8);												//10 Receivers Postal Code
			terms[10] = (Validation.Empty(shipment.ReceiverAddress.Country) ? "UK" : shipment.ReceiverAddress.Country).Truncate(2);	//11 Receivers Country
			if(StringEx.Equals(terms[10], "GB")) {
				terms[10] = "UK";
			}

			terms[11] = shipment.ServiceTypeConfiguration.ServiceTypeCode;

	    var accNo = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);
	    if (!Validation.Empty(accNo)) {
	      terms[12] = accNo.Trim().Truncate(10);
	    }


			decimal weightInGrams = shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Grams);
			if(weightInGrams > 0) {
				terms[13] = weightInGrams.ToString("F0"); 
			}

			// A missing key counts as true, so the order number is written unless the setting is
			// explicitly off.
			if(GetConfigurationSetting(_configurationSettings, ConfigKey_IncludeOrderNo, true))
				terms[14] = shipment.OrderNo;

			terms[15] = ServiceTypes.GetServiceEnhancementCode(shipment.ServiceTypeConfiguration.Id);

			if(shipment.ServiceTypeConfiguration.Id == ServiceTypes.StandardTariffLetters_1)
				terms[16] = 1.ToString(); 
			if(shipment.ServiceTypeConfiguration.Id == ServiceTypes.StandardTariffLetters_2)
				terms[16] = 2.ToString(); 

			terms[17] = "P";
			if(Array.Exists(ServiceTypes.SpecialServiceIds, id => id.Equals(shipment.ServiceTypeConfiguration.Id))) {
				terms[18] = (GetConfigurationSetting(_configurationSettings, ConfigKey_SatDeliveryGuaranteedForSpecialServices, false) ? "Y" : "N");
			}

			ShipmentPrintManager spMan = new ShipmentPrintManager(true);
			PrintSettingsCollection.PrintDocumentSetting pd = spMan.FindPrintDocumentSetting(_serviceId, DespatchExpressNetworkPrinterSettingPrintDocument.documentId);
			if(pd != null && !Validation.Empty(pd.PrinterName)) {
				terms[20] = pd.PrinterName.Truncate(50);
			}

			// Passing false overwrites any existing data file. ASCII encoding writes characters
			// outside that range as '?'.
			using(StreamWriter sw = new StreamWriter(filePath, false, Encoding.ASCII)) {
				for(int i = 0; i < terms.Length; i++) {
					if(Validation.Empty(terms[i])) {
						sw.WriteLine();
					}
					else {
						sw.WriteLine(terms[i]);
					}
				}
				sw.Flush();
				sw.Close();
			}
		}

		/// <summary>
		/// Only the lock file's existence matters to the polling loops; its text, with the local
		/// start time, is informational.
		/// </summary>
		private static void CreateLockFile(string filePath) {
			File.WriteAllText(filePath, "Request started at: " + DateTime.Now);
		}

		private static void ReadResultFile(string filePath, ShipmentResult result, bool deleteFileOnError) {
			string[] fileLines = File.ReadAllLines(filePath);
			if(Validation.Null(fileLines) || fileLines.Length == 0) {
				result.ErrorMessages.Add(ExR.Exception_ResultReturnedWasEmpty);
			}
			else {
				// The raw response is wrapped as XML with the status, the reference and, on
				// failure, the message inside CDATA.
				string rawResponse = "<?xml version=\"1.0\" ?><EvolutionShipping><SchedulingResult serviceType=\"RoyalMail\">";
				rawResponse += "<StatusCode>" + fileLines[0] + "</StatusCode>";

				if(fileLines.Length > 1) {
					// The reference is stored whenever a second line exists, even when the status
					// reports a failure.
					result.ReferenceNo = fileLines[1];
					rawResponse += "<TrackingNo>" + fileLines[1] + "</TrackingNo>";
				}
				
				// For example, lines ["5"] give an error built from the scheduling-error text, the
				// code line with 5, and the missing-message text. Lines ["0", "ABC123"] give no
				// error and ReferenceNo "ABC123".
				if(fileLines[0] != "0") {

					string errorMessage = ExR.Common.Exception_ErrorSchedulingShipment;
					StringEx.Append(ref errorMessage, ExR.Exception_ErrorMessageResultCodeLine + fileLines[0], System.Environment.NewLine);
					if(fileLines.Length > 2) {
						StringEx.Append(ref errorMessage, fileLines[2], System.Environment.NewLine);
						rawResponse += "<StatusMessage><![CDATA[" + fileLines[2] + "]]></StatusMessage>";
					}
					else {
						StringEx.Append(ref errorMessage, ExR.Exception_ErrorMessageMissing, System.Environment.NewLine);
						rawResponse += "<StatusMessage><![CDATA[" + ExR.Exception_ErrorMessageMissing + "]]></StatusMessage>";
					}
					result.ErrorMessages.Add(errorMessage);
				}

				rawResponse += "</SchedulingResult></EvolutionShipping>";
				result.RawResponse = rawResponse;

				// This evaluates to true when there are no errors, or when there are errors and
				// deleteFileOnError is set; only an error result with the flag off keeps the file.
				// A failed delete is ignored.
				if(!(result.HasErrors && (!result.HasErrors || !deleteFileOnError))) {
					try {
						File.Delete(filePath);
					}
					catch {
					}
				}
			}
		}

		/// <summary>
		/// File names are relative to the drop folder, so each check joins them with the folder
		/// path.
		/// </summary>
		private static bool FileExists(string dropLocation, string fileName) {
			return File.Exists(Path.Combine(dropLocation, fileName));
		}

		/// <summary>
		/// Any one of the three files left over from an earlier or concurrent request blocks a new
		/// one.
		/// </summary>
		private static bool BlockingFilesExist(string dropLocation, string dataFileName, string lockFileName, string resultFileName) {
			return FileExists(dropLocation, dataFileName) ||
				FileExists(dropLocation, lockFileName) ||
				FileExists(dropLocation, resultFileName);
		}

		/// <summary>
		/// If no blocking file exists, the method returns at once. Otherwise it polls every 500 ms
		/// for up to waitDuration seconds. With 0, the first check after the deadline already
		/// throws.
		/// </summary>
		private static void CheckForBlockingFiles(string dropLocation, string dataFileName, string lockFileName, string resultFileName, int waitDuration) {
			if(BlockingFilesExist(dropLocation, dataFileName, lockFileName, resultFileName)) {
				DateTime timeout = DateTime.Now.AddSeconds(waitDuration);

				while(BlockingFilesExist(dropLocation, dataFileName, lockFileName, resultFileName)) {
					// handle timeout if we cant wait any longer
					if(DateTime.Now > timeout) {
						// The timeout message lists only the files that still exist at the moment
						// it is built, one per line.
						StringBuilder exMessage = new StringBuilder(ExR.Exception_BlockingFileExisits_Scheduling);
						if(FileExists(dropLocation, dataFileName))
							exMessage.AppendLine(dataFileName);
						if(FileExists(dropLocation, lockFileName))
							exMessage.AppendLine(lockFileName);
						if(FileExists(dropLocation, resultFileName))
							exMessage.AppendLine(resultFileName);

						throw new TimeoutException(exMessage.ToString());
					}
					else
						Thread.Sleep(TimeSpan.FromMilliseconds(500));
				}
			}
		}

		/// <summary/>
		public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult) {
			// A void needs a stored reference number. Without a result or reference the method
			// returns null instead of a result object.
			if(Validation.Null(shipmentResult) || Validation.Empty(shipmentResult.ReferenceNo))
				return null;

			VoidShipmentResult result = new VoidShipmentResult();

			string dropLocation = GetConfigurationSetting(_configurationSettings, ConfigKey_DropLocation, string.Empty);
			string dataFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_DataFileName, string.Empty);
			string lockFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_LockFileName, string.Empty);
			string resultFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_ResultFileName, string.Empty);

			try {
				if(!Directory.Exists(dropLocation)) {
					result.ErrorMessages.Add(ExR.Exception_DropDirectoryDoesNotExisit);
					return result;
				}

				// first check for blocking files in the drop zone
				CheckForBlockingFiles(dropLocation, dataFileName, lockFileName, resultFileName, Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_WaitForBlockingDuration, 30)));

				// simple file write, so no need for a custom write function
				using(StreamWriter sw = new StreamWriter(Path.Combine(dropLocation, dataFileName), false, Encoding.ASCII)) {
					sw.WriteLine("CANCEL");
					sw.WriteLine();
					sw.WriteLine(shipmentResult.ReferenceNo);
					sw.Flush();
					sw.Close();
				}

				CreateLockFile(Path.Combine(dropLocation, lockFileName));

				// wait for the server to process our shipment
				int requestTimeout = Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_RequestTimeout, 30));
				// This is the same deadline as in scheduling: Math.Abs of the timeout setting in
				// seconds, polled every 500 ms.
				DateTime tickOut = DateTime.Now.Add(TimeSpan.FromSeconds(requestTimeout));

				while(FileExists(dropLocation, lockFileName)) {
					if(DateTime.Now > tickOut)
						throw new TimeoutException(
							string.Format(ExR.Exception_TimeoutError, System.Environment.NewLine, requestTimeout)
						);
					else
						Thread.Sleep(TimeSpan.FromMilliseconds(500));
				}

				string filePath = Path.Combine(dropLocation, resultFileName);
				string[] fileLines = File.ReadAllLines(filePath);
				// Unlike scheduling, the raw response here is the result lines joined as plain
				// text, not wrapped in XML.
				result.RawResponse = string.Join(System.Environment.NewLine, fileLines);
			
				// A cancel is successful when the first result line is "10". Any other code adds
				// an error, using the client's third line or the missing-message text.
				if(fileLines[0] != "10") {
					// An empty result file makes fileLines[0] throw before this point, and the
					// catch below records that as the error message.
					if(fileLines.Length > 2)
						result.ErrorMessages.Add(fileLines[2]);
					else
						result.ErrorMessages.Add(ExR.Exception_ErrorMessageMissing);
				}

				// The file is removed after a successful void, or after a failed one only when the
				// delete-on-error setting is true. A failed delete is ignored.
				if(!result.HasErrors || (result.HasErrors && GetConfigurationSetting(_configurationSettings, ConfigKey_DeleteResultFileOnError, false))) {
					try {
						File.Delete(filePath);
					}
					catch {
					}
				}
			}
			catch(Exception ex) {
				// As in ScheduleShipment, every exception becomes a message, so VoidShipment
				// returns a result instead of throwing.
				result.ErrorMessages.Add(ex.Message);
			}

			return result;
		}
		#endregion

		#region IShipmentTrackingService Members
		/// <summary/>
		public ILabelProvider ProvideLabelProvider() {
			// Each call returns a new label provider bound to this service instance.
			return new RoyalMailDespatchExpressLabelProvider(this);
		}
		#endregion

		#region IShippingPrintablesService members
		/// <summary/>
		public bool ProvidesShippingLabels { get { return true; } }

		/// <summary/>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments() {
			// the interface requires special regsitration of documents to an ID, not just name since it has no access to the db
			return new Dictionary<Guid, IShippingPrintDocument>() { 
				{
					DespatchExpressNetworkPrinterSettingPrintDocument.documentId,
					new DespatchExpressNetworkPrinterSettingPrintDocument()
				}
			};
		}

		/// <summary/>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry) {
			// we have no international printer mechansim since the webservice handles that
			// > it should not be possible to get here, but still return an empty dictionary containing nothing
			return new Dictionary<Guid, IShippingPrintDocument>();
		}

		/// <summary/>
		public void ReprintLabel(ShipmentResult result) {
			// Unlike scheduling and voiding, a reprint reports every failure by throwing
			// ShipmentPrintableException, and it has no return value.
			string dropLocation = GetConfigurationSetting(_configurationSettings, ConfigKey_DropLocation, string.Empty);
			string dataFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_DataFileName, string.Empty);
			string lockFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_LockFileName, string.Empty);
			string resultFileName = GetConfigurationSetting(_configurationSettings, ConfigKey_ResultFileName, string.Empty);

			try {
				if(!Directory.Exists(dropLocation)) {
					// A missing drop folder is thrown here. The catch below logs it and rethrows
					// it unchanged.
					throw new ShipmentPrintableException(ExR.Exception_DropDirectoryDoesNotExisit);
				}

				// first check for blocking files in the drop zone
				CheckForBlockingFiles(dropLocation, dataFileName, lockFileName, resultFileName, Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_WaitForBlockingDuration, 30)));

				// simple file write, so no need for a custom write function
				using(StreamWriter sw = new StreamWriter(Path.Combine(dropLocation, dataFileName), false, Encoding.ASCII)) {
					// The reprint request uses the same three-line shape as a cancel: the command,
					// a blank line, and the reference number.
					sw.WriteLine("REPRINT");
					sw.WriteLine();
					sw.WriteLine(result.ReferenceNo);
					sw.Flush();
					sw.Close();
				}

				CreateLockFile(Path.Combine(dropLocation, lockFileName));

				// wait for the server to process our shipment
				int requestTimeout = Math.Abs(GetConfigurationSetting(_configurationSettings, ConfigKey_RequestTimeout, 30));
				// The same Math.Abs timeout rule applies: a setting of 30 allows about 60 polls of
				// 500 ms.
				DateTime tickOut = DateTime.Now.Add(TimeSpan.FromSeconds(requestTimeout));

				while(FileExists(dropLocation, lockFileName)) {
					if(DateTime.Now > tickOut)
						throw new TimeoutException(
							string.Format(ExR.Exception_TimeoutError, System.Environment.NewLine, requestTimeout)
						);
					else
						Thread.Sleep(TimeSpan.FromMilliseconds(500));
				}

				string filePath = Path.Combine(dropLocation, resultFileName);
				string[] fileLines = File.ReadAllLines(filePath);
				string error = string.Empty;

				if(fileLines[0] != "20") {
					if(fileLines.Length > 2) {
						error = fileLines[2];
					}
					else {
						error = ExR.Exception_ErrorMessageMissing;
					}
				}

				// The result file is removed before the error is thrown, so cleanup still happens
				// on failure when the delete-on-error setting allows it.
				if(Validation.Empty(error) || (!Validation.Empty(error) && GetConfigurationSetting(_configurationSettings, ConfigKey_DeleteResultFileOnError, false))) {
					try {
						File.Delete(filePath);
					}
					catch {
					}
				}

				if(!Validation.Empty(error)) {
					throw new ShipmentPrintableException(error);
				}
			}
			catch(TimeoutException ex) {
				// Timeouts, whether from blocking files or from the lock file, are rethrown as
				// ShipmentPrintableException carrying the timeout message.
				throw new ShipmentPrintableException(ex.Message);
			}
			catch(ShipmentPrintableException ex) {
				// Printable exceptions from this method, such as a missing folder or a client
				// error, are written to debug output and rethrown with their original stack.
				System.Diagnostics.Debug.WriteLine(ex.Message);
				throw;
			}
			catch(Exception ex) {
				// Any other failure, such as an IO error or an empty result file, is wrapped with
				// the reprint caption and the original exception as the inner exception.
				throw new ShipmentPrintableException(ExR.Exception_ErrorReprintingLabelCaption, ex);
			}
		}
		#endregion
	}
}
