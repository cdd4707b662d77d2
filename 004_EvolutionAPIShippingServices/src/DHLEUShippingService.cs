/*
 * Describes the DHL Europe carrier to the shared ShippingServiceBase framework: the settings it
 * stores, the service types it offers and the packaging provider it hands out.
 * CreateDefaultConfiguration builds the three empty account settings a new service starts with,
 * and ValidateConfiguration brings a stored settings table back to those same three keys.
 * ProvideShippingServiceTypes writes one row for each id in ServiceTypes, twenty-seven in all,
 * with the type's name as its code. Initialize stores the service id and the settings read through
 * the given connection, then returns the same instance so it can be chained after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// DHL (Europe): the account settings, the service types and the DHL packaging. No rate,
	/// shipment or label exchange with DHL exists for it in this code; the service types are
	/// offered for shipping methods priced by the rate tables.
	/// </summary>
	public class DHLEUShippingService : ShippingServiceBase, IShippingService
	{
		/// <summary>
		/// Service type ids; ShippingMethods rows refer to them.
		/// </summary>
		public static class ServiceTypes
		{
			/// <summary>
			/// Each id is a fixed value that stored rows point at, so changing one strands those
			/// rows. Every field here has exactly one matching RegisterServiceType call in
			/// ProvideShippingServiceTypes, and a type added here without that call is never
			/// offered.
			/// </summary>
			public static readonly Guid ExpressWorldwide = new Guid("{2C7E5A19-4D8B-4F36-A0E2-91B6D3F4C870}");
			/// <summary>
			/// WorldWide is capitalised here, unlike ExpressWorldwide above, and the code
			/// registered for this type repeats that spelling as written, so the two codes differ
			/// in more than their suffix.
			/// </summary>
			public static readonly Guid ExpressWorldWide_Documents = new Guid("{9F1B4D62-7E3A-4C05-B8D9-36A2E1C75F04}");
			public static readonly Guid Express9am = new Guid("{E4A83C05-1B6F-4D97-9C2E-7A0D58F3B621}");
			public static readonly Guid Express9am_Documents = new Guid("{50D26F8A-C93E-4A1B-8E74-B1F2096DC3A5}");
			public static readonly Guid Express1030 = new Guid("{B3F6A1D8-2E5C-4B09-A7D3-C84E61F095B2}");
			public static readonly Guid Express1030_Documents = new Guid("{71C9E4B3-5A0D-4E62-9B18-F6D3A82C04E7}");
			public static readonly Guid Express1200 = new Guid("{0A5D8E27-F614-4C3B-BE92-4D71C5A6E83F}");
			public static readonly Guid Express1200_Documents = new Guid("{D6B2F940-3C87-4A5E-81F0-2E9B7D4C1A68}");
			public static readonly Guid ExpressEasy = new Guid("{8E4C1A76-B05D-4F29-9A3E-E7D61F2B4C90}");
			public static readonly Guid ExpressEasy_Documents = new Guid("{3B97D0E5-6A2F-4C81-B4D6-09E5C3A7F812}");
			public static readonly Guid ExpressEnvelope = new Guid("{C1E6F83A-9D4B-4075-A2C8-5B3F70D96E14}");
			public static readonly Guid EconomySelect = new Guid("{6F02B5C9-E78D-4A36-9E1F-A4C82D05B7E3}");
			public static readonly Guid EconomySelect_Documents = new Guid("{A9D3E164-0F5B-4C72-8D6A-31B7E9F2C058}");
			public static readonly Guid EuroPack = new Guid("{17F84C2E-D6A9-4B03-B5E1-8C0D4A73F926}");
			public static readonly Guid EuroPack_Documents = new Guid("{E2B06D79-4A1C-4F85-9C37-D5E8F1A60B4C}");
			public static readonly Guid EasyShop = new Guid("{5C3A9E08-B72F-4D16-A8E4-0F6B2D91C7A5}");
			public static readonly Guid EasyShop_Documents = new Guid("{F87D1B4A-25E6-4C9F-B0A3-7E4C59D2F168}");
			public static readonly Guid DomesticExpress_Documents = new Guid("{2D6E0F93-A84B-4E51-9F7C-C3A1B58E6D27}");
			public static readonly Guid DomesticEconomySelect_Documents = new Guid("{94A7C2D5-1E3F-4B68-A0D9-6F5E8B17C43A}");
			public static readonly Guid BreakBulkExpress_Documents = new Guid("{0E58B3F1-7C9A-4D24-8B6E-D2F4A07C91E5}");
			public static readonly Guid BreakBulkEconomy_Documents = new Guid("{C6F1A48D-3B0E-4A97-95D2-1E7C6B3F80A9}");
			public static readonly Guid SameDay_Documents = new Guid("{7B2D9E60-F41C-4385-A6E8-B9C05D2A4F17}");
			public static readonly Guid SecureLine_Documents = new Guid("{41E8C7A3-0D6F-4B92-BE15-7A3D9F60C2E8}");
			public static readonly Guid SprintLine_Documents = new Guid("{D03F6B2C-8E91-4A57-9D4C-E6B18A5F7023}");
			public static readonly Guid JetLine = new Guid("{8A61E5D4-C27B-4F30-A9E6-03D7F4B1C85E}");
			public static readonly Guid JumboBox = new Guid("{F5C04A9B-1D83-4E6C-B72A-9E0D36F5A1C8}");
			public static readonly Guid FreightWorldwide = new Guid("{3E9D72B1-6F4A-4C08-8D5B-A1C7E20F694D}");
		}

		/// <summary>
		/// These strings are the names under which the settings are stored and looked up.
		/// ValidateConfiguration keeps only these three, so renaming one drops the value stored
		/// under the old name and adds the new name with an empty value.
		/// </summary>
		public const string ConfigKey_AccountNumber = "DHLEU.AccountNumber";
		public const string ConfigKey_Password = "DHLEU.Password";
		public const string ConfigKey_SiteID = "DHLEU.SiteID";

		/// <summary>
		/// Created once in the constructor and returned by PackagingProvider, so every caller gets
		/// the same provider instance for this service.
		/// </summary>
		private readonly DHLEUPackagingProvider _packagingProvider;

		/// <summary>
		/// The base receives the localised service name from the resource file. The provider is
		/// built with a reference to this service, so it exists as soon as the object does, even
		/// before Initialize has run.
		/// </summary>
		public DHLEUShippingService() : base(ResourceFiles.DHLEUShippingService.ServiceName)
		{
			_packagingProvider = new DHLEUPackagingProvider(this);
		}

		/// <summary>
		/// Copies the id into the inherited _serviceId and replaces _configurationSettings with
		/// what GetConfigurationSettings reads for that id. It returns this same object rather than
		/// a new one.
		/// </summary>
		public IShippingService Initialize(Guid serviceId, IDbConnection con)
		{
			_serviceId = serviceId;
			_configurationSettings = GetConfigurationSettings(serviceId, con);
			return this;
		}

		/// <summary>
		/// Each of the three rows gets its resource caption and an empty value, so a new service
		/// has no account details until they are entered. These rows carry serviceId, unlike the
		/// rows ValidateConfiguration adds.
		/// </summary>
		public override DataTable CreateDefaultConfiguration(Guid serviceId)
		{
			DataTable dt = CreateEmptyConfigurationTable();
			AddNewConfigurationRow(serviceId, dt, ConfigKey_AccountNumber, ResourceFiles.DHLEUShippingService.SettingName_AccountNumber, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_Password, ResourceFiles.DHLEUShippingService.SettingName_Password, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_SiteID, ResourceFiles.DHLEUShippingService.SettingName_SiteID, string.Empty);
			return dt;
		}

		/// <summary>
		/// Adds the settings a stored configuration lacks and drops the ones this service does not
		/// know.
		/// </summary>
		public override void ValidateConfiguration(DataTable settings)
		{
			// Committing pending edits first marks every existing row as unchanged, so any row
			// states shown after this method reflect only the additions and removals made below.
			settings.AcceptChanges();
			// Built once, before any row is added, so the three checks below test only the keys
			// that were already stored.
			Dictionary<string, string> stored = GetConfigurationAsLookup(settings);
			// Only presence is tested: a key stored with an empty or stale value keeps that value
			// and is not reset.
			if (!stored.ContainsKey(ConfigKey_AccountNumber))
				AddNewConfigurationRow(settings, ConfigKey_AccountNumber, ResourceFiles.DHLEUShippingService.SettingName_AccountNumber, string.Empty);
			if (!stored.ContainsKey(ConfigKey_Password))
				AddNewConfigurationRow(settings, ConfigKey_Password, ResourceFiles.DHLEUShippingService.SettingName_Password, string.Empty);
			if (!stored.ContainsKey(ConfigKey_SiteID))
				AddNewConfigurationRow(settings, ConfigKey_SiteID, ResourceFiles.DHLEUShippingService.SettingName_SiteID, string.Empty);
			// The keep list holds the same three keys as the checks above. Example: a table with a
			// filled AccountNumber and one unknown key gets Password and SiteID added empty, loses
			// the unknown key, and keeps its AccountNumber value untouched.
			RemoveInvalidConfigurationSettings(settings, new List<string> { ConfigKey_AccountNumber, ConfigKey_Password, ConfigKey_SiteID });
		}

		/// <summary>
		/// A type's code is its name; the "_Documents" types carry documents only.
		/// </summary>
		protected override void ProvideShippingServiceTypes(DataTable dt)
		{
			// Each call passes the type id, this service's Name, the localised caption, a code
			// equal to the type's name, and two flags. The flags are true, true for every type
			// except the two Domestic ones.
			RegisterServiceType(dt, ServiceTypes.ExpressWorldwide, Name, ResourceFiles.DHLEUShippingService.ServiceType_ExpressWorldwide, "ExpressWorldwide", true, true);
			RegisterServiceType(dt, ServiceTypes.ExpressWorldWide_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_ExpressWorldWide_Documents, "ExpressWorldWide_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.Express9am, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express9am, "Express9am", true, true);
			RegisterServiceType(dt, ServiceTypes.Express9am_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express9am_Documents, "Express9am_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.Express1030, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express1030, "Express1030", true, true);
			RegisterServiceType(dt, ServiceTypes.Express1030_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express1030_Documents, "Express1030_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.Express1200, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express1200, "Express1200", true, true);
			RegisterServiceType(dt, ServiceTypes.Express1200_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_Express1200_Documents, "Express1200_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.ExpressEasy, Name, ResourceFiles.DHLEUShippingService.ServiceType_ExpressEasy, "ExpressEasy", true, true);
			RegisterServiceType(dt, ServiceTypes.ExpressEasy_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_ExpressEasy_Documents, "ExpressEasy_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.ExpressEnvelope, Name, ResourceFiles.DHLEUShippingService.ServiceType_ExpressEnvelope, "ExpressEnvelope", true, true);
			RegisterServiceType(dt, ServiceTypes.EconomySelect, Name, ResourceFiles.DHLEUShippingService.ServiceType_EconomySelect, "EconomySelect", true, true);
			RegisterServiceType(dt, ServiceTypes.EconomySelect_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_EconomySelect_Documents, "EconomySelect_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.EuroPack, Name, ResourceFiles.DHLEUShippingService.ServiceType_EuroPack, "EuroPack", true, true);
			RegisterServiceType(dt, ServiceTypes.EuroPack_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_EuroPack_Documents, "EuroPack_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.EasyShop, Name, ResourceFiles.DHLEUShippingService.ServiceType_EasyShop, "EasyShop", true, true);
			RegisterServiceType(dt, ServiceTypes.EasyShop_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_EasyShop_Documents, "EasyShop_Documents", true, true);
			// The two Domestic document types are the only registrations that pass false as the
			// last flag.
			RegisterServiceType(dt, ServiceTypes.DomesticExpress_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_DomesticExpress_Documents, "DomesticExpress_Documents", true, false);
			RegisterServiceType(dt, ServiceTypes.DomesticEconomySelect_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_DomesticEconomySelect_Documents, "DomesticEconomySelect_Documents", true, false);
			RegisterServiceType(dt, ServiceTypes.BreakBulkExpress_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_BreakBulkExpress_Documents, "BreakBulkExpress_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.BreakBulkEconomy_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_BreakBulkEconomy_Documents, "BreakBulkEconomy_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.SameDay_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_SameDay_Documents, "SameDay_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.SecureLine_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_SecureLine_Documents, "SecureLine_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.SprintLine_Documents, Name, ResourceFiles.DHLEUShippingService.ServiceType_SprintLine_Documents, "SprintLine_Documents", true, true);
			RegisterServiceType(dt, ServiceTypes.JetLine, Name, ResourceFiles.DHLEUShippingService.ServiceType_JetLine, "JetLine", true, true);
			RegisterServiceType(dt, ServiceTypes.JumboBox, Name, ResourceFiles.DHLEUShippingService.ServiceType_JumboBox, "JumboBox", true, true);
			RegisterServiceType(dt, ServiceTypes.FreightWorldwide, Name, ResourceFiles.DHLEUShippingService.ServiceType_FreightWorldwide, "FreightWorldwide", true, true);
		}

		/// <summary>
		/// Returns the provider built in the constructor, which never changes for the life of the
		/// object.
		/// </summary>
		public override IPackagingProvider PackagingProvider
		{
			get { return _packagingProvider; }
		}
	}
}
