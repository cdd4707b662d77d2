/*
 * Connects the framework to DHL's US ShipIT XML interface to schedule single-package shipments,
 * void them and hand out their labels. ScheduleShipment picks the test or production URL and
 * writes a domestic or international label request carrying the account number and the matching
 * shipping key. It posts the request through PerformHttpRequest and turns the reply's faults or
 * ShipmentDetail into a ShipmentResult. VoidShipment follows the same path with a void request
 * built from the stored airbill number. Every one of these calls reads _configurationSettings,
 * which Initialize fills, and ValidateConfiguration reuses CreateDefaultConfiguration as its list
 * of valid keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

using Caltanex;
using Caltanex.Text;

using Evolution.API.Design;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.DHLUS;

namespace Evolution.API.ShippingServices
{
	/// <summary>
	/// DHL (US) shipping through the ShipIT XML interface: labels are requested with the domestic or
	/// international label request builder, posted to the configured service URL, and the label
	/// image in the reply is read by DHLUSLabelProvider; a shipment is voided by its airbill number.
	/// </summary>
	public class DHLUSShippingService : ShippingServiceBase, IScheduleShipmentService, IShippingPrintablesService
	{
		/// <summary>
		/// Service type ids; ShippingMethods rows refer to them.
		/// </summary>
		public static class ServiceTypes
		{
			/// <summary>
			/// Fixed ids that stored rows point at. Each has one registration in
			/// ProvideShippingServiceTypes.
			/// </summary>
			public static readonly Guid Express = new Guid("{3A6F0D52-8C1E-4B7A-9D24-61E5B0C7F813}");
			public static readonly Guid Express1030am = new Guid("{C84E1B39-52D6-4F0A-A7E3-0B9D6F21C5A4}");
			public static readonly Guid ExpressSatPickup = new Guid("{6D2B7F80-E413-4C95-8A6B-F3C0D1942E67}");
			public static readonly Guid NextAfternoon = new Guid("{F1905C4E-3A7B-4D62-B8E0-5C2A9D17B346}");
			public static readonly Guid SecondDay = new Guid("{08E3A6D1-9F24-4B5C-A1D7-E6B42C90F358}");
			public static readonly Guid Ground = new Guid("{B7C52E94-1D0A-4E83-9F6B-2A8D04E7C159}");
			public static readonly Guid InternationalExpress = new Guid("{4E9A1C07-6B3D-4F28-8C5E-D17F60A2B934}");
		}

		/// <summary>
		/// Keys under which the settings are stored. A new key needs a default row in
		/// CreateDefaultConfiguration, because ValidateConfiguration builds its keep list from that
		/// table and would drop any stored key that is missing there.
		/// </summary>
		public const string ConfigKey_AccountNumber = "DHLUS.AccountNumber";
		public const string ConfigKey_AccountPostalCode = "DHLUS.AccountPostalCode";
		public const string ConfigKey_DomesticShippingKey = "DHLUS.DomesticShippingKey";
		public const string ConfigKey_IntlShippingKey = "DHLUS.IntlShippingKey";
		public const string ConfigKey_ProductionServiceUrl = "DHLUS.ProductionServiceUrl";
		public const string ConfigKey_TestServiceUrl = "DHLUS.TestServiceUrl";
		public const string ConfigKey_UseTestServer = "DHLUS.UseTestServer";
		public const string ConfigKey_ShipperPaysDuty = "DHLUS.ShipperPaysDuty";
		public const string ConfigKey_ServiceSchedulesShipments = "DHLUS.ServiceSchedulesShipments";

		/// <summary>
		/// The label image format asked for; DHLUSLabelProvider decodes it with Image.FromStream.
		/// </summary>
		private const string LabelImageType = "PNG";

		/// <summary>
		/// Read from the resource file once, when the class is first used. It is internal, so the
		/// rest of this assembly sees the same value.
		/// </summary>
		internal static readonly string DHLUS_ServiceName = ResourceFiles.DHLShippingService.ServiceName;

		private readonly DHLUSPackagingProvider _packagingProvider;

		public DHLUSShippingService() : base(DHLUS_ServiceName)
		{
			_packagingProvider = new DHLUSPackagingProvider(this);
		}

		/// <summary>
		/// ServiceUrl, the validation methods and both shipment calls read _configurationSettings,
		/// so they depend on this method having run first.
		/// </summary>
		public IShippingService Initialize(Guid serviceId, IDbConnection con)
		{
			_serviceId = serviceId;
			_configurationSettings = GetConfigurationSettings(serviceId, con);
			return this;
		}

		#region Configuration

		/// <summary>
		/// The Yes/No settings are stored as bool.TrueString or bool.FalseString. UseTestServer
		/// defaults to true, so a new service posts to the test URL until it is switched off. Both
		/// URLs start empty, and ScheduleShipment and VoidShipment report an empty URL as missing.
		/// </summary>
		public override DataTable CreateDefaultConfiguration(Guid serviceId)
		{
			DataTable dt = CreateEmptyConfigurationTable();
			AddNewConfigurationRow(serviceId, dt, ConfigKey_AccountNumber, ResourceFiles.DHLShippingService.SettingName_AccountNumber, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_AccountPostalCode, ResourceFiles.DHLShippingService.SettingName_AccountPostalCode, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_DomesticShippingKey, ResourceFiles.DHLShippingService.SettingName_DomesticShippingKey, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_IntlShippingKey, ResourceFiles.DHLShippingService.SettingName_IntlShippingKey, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_ProductionServiceUrl, ResourceFiles.DHLShippingService.SettingName_ProductionServiceUrl, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_TestServiceUrl, ResourceFiles.DHLShippingService.SettingName_TestServiceUrl, string.Empty);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_UseTestServer, ResourceFiles.Common.SettingName_UseTestService, bool.TrueString, CustomDataTypes.YesNo);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_ShipperPaysDuty, ResourceFiles.DHLShippingService.SettingName_ShipperPaysDuty, bool.FalseString, CustomDataTypes.YesNo);
			AddNewConfigurationRow(serviceId, dt, ConfigKey_ServiceSchedulesShipments, ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments, bool.TrueString, CustomDataTypes.YesNo);
			return dt;
		}

		/// <summary>
		/// Adds the settings a stored configuration lacks, with their default values, and drops
		/// the ones this service no longer knows.
		/// </summary>
		public override void ValidateConfiguration(DataTable settings)
		{
			// Commits pending edits so that any row states shown later reflect only this method's
			// additions and removals.
			settings.AcceptChanges();
			Dictionary<string, string> stored = GetConfigurationAsLookup(settings);
			List<string> keepers = new List<string>();
			// The default table is the single source of valid keys. Each key goes into keepers
			// and, when it is absent from storage, is added with its default caption, value and
			// type. Example: a stored table without ShipperPaysDuty gains that row with the value
			// False and the type YesNo.
			foreach (DataRow row in CreateDefaultConfiguration(_serviceId).Rows)
			{
				// DataType is unboxed as an int before the cast to CustomDataTypes, so the column
				// must hold an int.
				string key = (string)row["PropertyName"];
				keepers.Add(key);
				if (!stored.ContainsKey(key))
					AddNewConfigurationRow(settings, key, (string)row["FriendlyName"], (string)row["Value"], (CustomDataTypes)(int)row["DataType"]);
			}
			// Runs after the additions with every default key in keepers, so none of the newly
			// added rows is removed.
			RemoveInvalidConfigurationSettings(settings, keepers);
		}

		/// <summary>
		/// The first character of a code is the ShipIT service, the rest a special service
		/// (10:30 delivery, Saturday pickup); the international type goes out as "IE".
		/// </summary>
		protected override void ProvideShippingServiceTypes(DataTable dt)
		{
			// The six US types pass true, false as the last two flags, and only IE passes false,
			// true.
			RegisterServiceType(dt, ServiceTypes.Express, Name, ResourceFiles.DHLShippingService.ServiceType_Express, "E", true, false);
			RegisterServiceType(dt, ServiceTypes.Express1030am, Name, ResourceFiles.DHLShippingService.ServiceType_Express1030am, "E1030", true, false);
			RegisterServiceType(dt, ServiceTypes.ExpressSatPickup, Name, ResourceFiles.DHLShippingService.ServiceType_ExpressSatPickup, "ESAT", true, false);
			RegisterServiceType(dt, ServiceTypes.NextAfternoon, Name, ResourceFiles.DHLShippingService.ServiceType_NextAfternoon, "N", true, false);
			RegisterServiceType(dt, ServiceTypes.SecondDay, Name, ResourceFiles.DHLShippingService.ServiceType_SecondDay, "S", true, false);
			RegisterServiceType(dt, ServiceTypes.Ground, Name, ResourceFiles.DHLShippingService.ServiceType_Ground, "G", true, false);
			RegisterServiceType(dt, ServiceTypes.InternationalExpress, Name, ResourceFiles.DHLShippingService.ServiceType_InternationalExpress, "IE", false, true);
		}

		public override IPackagingProvider PackagingProvider
		{
			get { return _packagingProvider; }
		}

		/// <summary>
		/// A missing UseTestServer setting counts as true. The chosen URL may be empty. Example:
		/// UseTestServer False with no production URL gives an empty string, and ScheduleShipment
		/// then returns MissingUrlForShipping without posting anything.
		/// </summary>
		private string ServiceUrl
		{
			get
			{
				return GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, true)
					? GetConfigurationSetting(_configurationSettings, ConfigKey_TestServiceUrl, string.Empty)
					: GetConfigurationSetting(_configurationSettings, ConfigKey_ProductionServiceUrl, string.Empty);
			}
		}

		#endregion

		#region IScheduleShipmentService

		/// <summary>
		/// This flag and the next three are fixed answers that do not depend on any setting.
		/// </summary>
		public bool ProvidesDomesticShipmentScheduling
		{
			get { return true; }
		}

		public bool ProvidesInternationalShipmentScheduling
		{
			get { return true; }
		}

		public bool AllowsVoidOfScheduledShipment
		{
			get { return true; }
		}

		public bool LabelProvidedByShipmentScheduling
		{
			get { return true; }
		}

		/// <summary>
		/// Shipments leave the US; the international type goes abroad, the others stay in the US.
		/// </summary>
		public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
		{
			// Returns an empty string when the pair is valid; otherwise it returns the message of
			// the first check that fails. A null destination counts as outside the US, so a
			// domestic type with no destination gets DestinationMustBeUS, while the international
			// type passes.
			if (serviceTypeConfig == null) return ResourceFiles.Common.Exception_ServiceTypeConfigIsNull;
			if (sender == null || !StringEx.Equals("US", sender.Country)) return ResourceFiles.Common.Exception_OriginMustBeUS;
			bool toUS = destination != null && StringEx.Equals("US", destination.Country);
			if (serviceTypeConfig.IsInternationalServiceType && toUS) return ResourceFiles.Common.Exception_InternationalShipmentsOnly;
			if (!serviceTypeConfig.IsInternationalServiceType && !toUS) return ResourceFiles.Common.Exception_DestinationMustBeUS;
			return string.Empty;
		}

		/// <summary>
		/// Only null is rejected. Any weight, zero included, passes, and the service type is never
		/// consulted.
		/// </summary>
		public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
		{
			return totalWeight != null;
		}

		/// <summary>
		/// Appends to the caller's list and returns true only when the list is empty afterwards, so
		/// a message already in the list makes it return false. The account number is the only
		/// setting checked here.
		/// </summary>
		public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages)
		{
			ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errorMessages);
			if (Validation.Empty(GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNumber, string.Empty)))
				errorMessages.Add(ResourceFiles.DHLShippingService.Exception_MissingAccountNumber);
			return errorMessages.Count == 0;
		}

		/// <summary>
		/// A missing setting counts as true.
		/// </summary>
		public bool ServiceIsSetToScheduleShipment
		{
			get { return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true); }
		}

		public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig)
		{
			return false;
		}

		/// <summary>
		/// Posts one label request and reads the airbill number, the ship date, the estimated
		/// charge and the label from the reply; the reply is kept as the raw response.
		/// </summary>
		public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
		{
			// Each early return leaves ReferenceNo unset and at least one message in
			// ErrorMessages.
			ShipmentResult result = new ShipmentResult();
			if (!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result)) return result;

			string url = ServiceUrl;
			if (Validation.Empty(url))
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_MissingUrlForShipping);
				return result;
			}

			// Not checked here, so an empty account number goes into the request as it is.
			string accountNo = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNumber, string.Empty);
			bool international = shipment.ServiceTypeConfiguration.IsInternationalServiceType;
			StringBuilder request = new StringBuilder();
			// Disposing the writer at the end of the using block flushes it into the
			// StringBuilder. The request text is read only after that point, so it is complete. No
			// XML declaration is written.
			using (XmlWriter writer = XmlWriter.Create(request, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				if (international)
				{
					// Who pays the duty is this service's setting.
					foreach (Package p in shipment.Packages)
						p.ShipperPaysDuty = GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperPaysDuty, false);
					// Before this builder runs, ShipperPaysDuty has already been overwritten on
					// every package, and those packages are the caller's own objects.
					new IntlShipmentLabelRequestBuilder().BuildRequest(accountNo, GetConfigurationSetting(_configurationSettings, ConfigKey_IntlShippingKey, string.Empty), shipment, LabelImageType, writer);
				}
				else
				{
					new DomesticShipmentLabelRequestBuilder().BuildRequest(accountNo, GetConfigurationSetting(_configurationSettings, ConfigKey_DomesticShippingKey, string.Empty), shipment, LabelImageType, writer);
				}
			}

			// A null document or one without a root element is treated as an empty reply.
			XmlDocument response = PerformHttpRequest(url, request.ToString());
			if (response == null || response.DocumentElement == null)
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_RawResponseEmpty);
				return result;
			}
			// Any Fault in the reply ends the call here with one message per fault, even when the
			// reply also holds a shipment detail.
			if (AddFaults(response, result.ErrorMessages, ResourceFiles.DHLShippingService.Exception_ErrorDescriptionLine_SchedulingReponse)) return result;

			// Takes the first ShipmentDetail anywhere in the reply that has an AirbillNbr child. A
			// reply with no such node counts as no shipment.
			XmlNode detail = response.DocumentElement.SelectSingleNode("//ShipmentDetail[AirbillNbr]");
			if (detail == null)
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_ShipmentDetailsNotFound);
				return result;
			}
			// The airbill number becomes ReferenceNo, which VoidShipment needs later. The two
			// addresses are copied from the request, not read from the reply.
			result.ReferenceNo = XMLEx.NodeValue(detail.SelectSingleNode("AirbillNbr"));
			result.SenderAddress = shipment.SenderAddress;
			result.DestinationAddress = shipment.ReceiverAddress;

			// An empty ship date falls back to the requested ShipmentDate. A date that cannot be
			// parsed with the invariant culture adds a message but does not return, so ShipDate
			// stays unset while the charge, label provider and raw response are still filled in.
			string shipDate = XMLEx.NodeValue(detail.SelectSingleNode("ShipDate"));
			DateTime date;
			if (Validation.Empty(shipDate))
				result.ShipDate = shipment.ShipmentDate;
			else if (DateTime.TryParse(shipDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				result.ShipDate = date;
			else
				result.ErrorMessages.Add(string.Format(ResourceFiles.DHLShippingService.Exception_UnableToParseShipmentDateFromResponse, shipDate));

			result.TotalCharge = ConvertEx.ToDecimal(XMLEx.NodeValue(detail.SelectSingleNode("RateEstimate/TotalChargeEstimate")));
			// Only tests whether a Label/Image node exists anywhere in the reply. The image itself
			// stays in the reply that RawResponse keeps.
			result.HasPrintables = response.DocumentElement.SelectSingleNode("//Label/Image") != null;
			result.SetLabelProvider(ProvideLabelProvider());
			result.RawResponse = response.OuterXml;
			return result;
		}

		/// <summary>
		/// Voids a shipment by its airbill number; the request is a domestic one unless the
		/// shipment went abroad.
		/// </summary>
		public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
		{
			// Without the ReferenceNo that ScheduleShipment stored, nothing is posted.
			VoidShipmentResult result = new VoidShipmentResult();
			if (shipmentResult == null || Validation.Empty(shipmentResult.ReferenceNo))
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_ReferenceNoRequiredForVoid);
				return result;
			}
			string url = ServiceUrl;
			if (Validation.Empty(url))
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_MissingUrlForVoid);
				return result;
			}

			// A missing destination or an empty country counts as domestic. Example: a destination
			// country of CA gives domestic false, so the international key is used and the builder
			// is told the shipment is not domestic.
			bool domestic = shipmentResult.DestinationAddress == null || Validation.Empty(shipmentResult.DestinationAddress.Country)
				|| StringEx.Equals("US", shipmentResult.DestinationAddress.Country);
			StringBuilder request = new StringBuilder();
			using (XmlWriter writer = XmlWriter.Create(request, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				// This builder takes the key first and the account number second, the opposite
				// order from the label builders.
				new VoidShipmentRequestBuilder().BuildRequest(
					GetConfigurationSetting(_configurationSettings, domestic ? ConfigKey_DomesticShippingKey : ConfigKey_IntlShippingKey, string.Empty),
					GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNumber, string.Empty),
					shipmentResult.ReferenceNo, domestic, writer);
			}

			XmlDocument response = PerformHttpRequest(url, request.ToString());
			if (response == null || response.DocumentElement == null)
			{
				result.ErrorMessages.Add(ResourceFiles.DHLShippingService.Exception_RawResponseEmpty);
				return result;
			}
			// The return value is ignored here: faults only add messages, and the raw reply is
			// stored either way, so callers must check ErrorMessages.
			AddFaults(response, result.ErrorMessages, ResourceFiles.DHLShippingService.Exception_ErrorDescriptionLine);
			result.RawResponse = response.OuterXml;
			return result;
		}

		/// <summary>
		/// Adds one message per Fault of the reply, its description after the given caption and
		/// its code in brackets; true when there was one.
		/// </summary>
		private static bool AddFaults(XmlDocument response, IList<string> messages, string caption)
		{
			// Finds Fault elements at any depth. Example: caption "Error: " with Desc "Bad
			// account" and Code "100" gives the message "Error: Bad account [100]".
			XmlNodeList faults = response.DocumentElement.SelectNodes("//Fault");
			foreach (XmlNode fault in faults)
			{
				messages.Add(caption + XMLEx.NodeValue(fault.SelectSingleNode("Desc")) + " [" + XMLEx.NodeValue(fault.SelectSingleNode("Code")) + "]");
			}
			return faults.Count > 0;
		}

		#endregion

		#region IShippingPrintablesService

		/// <summary>
		/// Returns a new provider on every call; none is cached.
		/// </summary>
		public ILabelProvider ProvideLabelProvider()
		{
			return new DHLUSLabelProvider();
		}

		public bool ProvidesShippingLabels
		{
			get { return true; }
		}

		/// <summary>
		/// Returns a new dictionary on each call, holding one entry: the label document under its
		/// own LabelDocumentId.
		/// </summary>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
		{
			return new Dictionary<Guid, IShippingPrintDocument> { { DHLUSLabelPrintDocument.LabelDocumentId, new DHLUSLabelPrintDocument() } };
		}

		/// <summary>
		/// Both countries are ignored, so every route gets the same single label document.
		/// </summary>
		public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
		{
			return ProvidePrintableDocuments();
		}

		#endregion
	}
}
