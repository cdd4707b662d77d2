using System;
using System.Collections.Generic;
using System.Data;
using Evolution.API.Design;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.Shipments;
using AustraliaPostShippingService_SL = Evolution.API.ShippingServices.ResourceFiles.AustraliaPostShippingService;
using Common_SL = Evolution.API.ShippingServices.ResourceFiles.Common;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// The Australia Posting shipping service.
    /// </summary>
    public class AustraliaPostShippingService : ShippingServiceBase, IScheduleShipmentService, IShipmentTrackingService
    {
        public const string ConfigKey_AccountNo = "australiaPost.AccountNo";
        public const string ConfigKey_PrintPhoneNoOnLabel = "australiaPost.PrintPhoneNoOnLabel";
        public const string ConfigKey_PrintReferenceOnLabel = "australiaPost.PrintReferenceOnLabel";
        public const string ConfigKey_AddConsigneeToAddressBook = "australiaPost.AddConsigneeToAddressBook";
        public const string ConfigKey_ServiceSchedulesShipments = "australiaPost.ServiceSchedulesShipments";

        private readonly AustraliaPostPackagingProvider _packagingProvider;

        /// <summary>
        /// Constructor
        /// </summary>
        public AustraliaPostShippingService()
            : base(AustraliaPostShippingService_SL.ServiceName)
        {
            // Passing this from the constructor lets the provider register its packaging while the
            // service is still being built; the provider must not rely on configuration, which is
            // only loaded in Initialize.
            _packagingProvider = new AustraliaPostPackagingProvider(this);
        }

        /// <summary>
        /// Initializes the login settings.
        /// </summary>
        /// <param name="serviceId">Service identifier</param>
        /// <param name="con">Database connection</param>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            _serviceId = serviceId;
            // Settings are loaded per call, so ServiceIsSetToScheduleShipment reflects only the
            // last Initialize; before any Initialize it reads the unset field.
            _configurationSettings = GetConfigurationSettings(serviceId, con);
            return this;
        }

        #region Abstract methods
        /// <summary>
        /// Indicates if the shipping service provides shipment scheduling for domestic shipments.
        /// </summary>
        public bool ProvidesDomesticShipmentScheduling { get { return true; } }

        /// <summary>
        /// Indicates if the shipping service provides shipment scheduling for International shipments.
        /// </summary>
        public bool ProvidesInternationalShipmentScheduling { get { return true; } }

        /// <summary>
        /// Indicates if the shipping service allows void of scheduled shipment
        /// </summary>
        public bool AllowsVoidOfScheduledShipment { get { return true; } }

        /// <summary>
        /// Indicates if the shipping service provides a label/docket for printing as part of shipment scheduling
        /// </summary>
        public bool LabelProvidedByShipmentScheduling { get { return false; } }

        /// <summary>
        /// Creates the DataTable for the configuration/setttings of the shipping service
        /// </summary>
        /// <param name="serviceId">Service identifier</param>
        public override DataTable CreateDefaultConfiguration(Guid serviceId)
        {
            // Each row's final argument is true for every setting here; ValidateConfiguration
            // repeats the same keys, names, defaults and types, so a change to one list must be
            // made in the other.
            DataTable configTable = ShippingServiceBase.CreateEmptyConfigurationTable();
            AddNewConfigurationRow(configTable, ConfigKey_AccountNo, AustraliaPostShippingService_SL.SettingName_AccountNo,
                string.Empty, CustomDataTypes.EnumeratedList, true);
            AddNewConfigurationRow(configTable, ConfigKey_AddConsigneeToAddressBook, AustraliaPostShippingService_SL.SettingName_AddConsigneeToAddressBook,
                Boolean.FalseString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(configTable, ConfigKey_ServiceSchedulesShipments, Common_SL.SettingName_AllowServiceToScheduleShipments, 
                Boolean.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(configTable, ConfigKey_PrintPhoneNoOnLabel, AustraliaPostShippingService_SL.SettingName_PrintPhoneNoOnLabel,
                Boolean.TrueString, CustomDataTypes.YesNo, true);
            AddNewConfigurationRow(configTable, ConfigKey_PrintReferenceOnLabel, AustraliaPostShippingService_SL.SettingName_PrintReferenceOnLabel,
                Boolean.TrueString, CustomDataTypes.YesNo, true);
            return configTable;
        }

        /// <summary>
        /// Validates the given settings. If invalid, there will be a reason in the 'error' field
        /// </summary>
        /// <param name="settings">Settings to be validated</param>
        public override void ValidateConfiguration(DataTable settings)
        {
            // Accepting first means rows added below are the only ones left in an Added state, and
            // earlier edits no longer show as changes.
            settings.AcceptChanges(); // make sure any new rows which have been added do not have a 'Changed' status
            // The lookup is taken before any row is added, so it only tells which keys were
            // already present.
            Dictionary<string, string> currentSettings = GetConfigurationAsLookup(settings);

            // Each missing key is filled with the same default CreateDefaultConfiguration uses, so
            // older saved settings gain new keys without losing existing values; nothing is ever
            // reported as an error.
            if (!currentSettings.ContainsKey(ConfigKey_AccountNo))
                AddNewConfigurationRow(settings, ConfigKey_AccountNo, AustraliaPostShippingService_SL.SettingName_AccountNo,
                    string.Empty, CustomDataTypes.EnumeratedList, true);
            if (!currentSettings.ContainsKey(ConfigKey_AddConsigneeToAddressBook))
                AddNewConfigurationRow(settings, ConfigKey_AddConsigneeToAddressBook, AustraliaPostShippingService_SL.SettingName_AddConsigneeToAddressBook,
                    Boolean.FalseString, CustomDataTypes.YesNo, true);
            if (!currentSettings.ContainsKey(ConfigKey_PrintPhoneNoOnLabel))
                AddNewConfigurationRow(settings, ConfigKey_PrintPhoneNoOnLabel, AustraliaPostShippingService_SL.SettingName_PrintPhoneNoOnLabel, 
                    Boolean.TrueString, CustomDataTypes.YesNo, true);
            if (!currentSettings.ContainsKey(ConfigKey_PrintReferenceOnLabel))
                AddNewConfigurationRow(settings, ConfigKey_PrintReferenceOnLabel, AustraliaPostShippingService_SL.SettingName_PrintReferenceOnLabel, 
                    Boolean.TrueString, CustomDataTypes.YesNo, true);
            if (!currentSettings.ContainsKey(ConfigKey_ServiceSchedulesShipments))
                AddNewConfigurationRow(settings, ConfigKey_ServiceSchedulesShipments, Common_SL.SettingName_AllowServiceToScheduleShipments, 
                    Boolean.TrueString, CustomDataTypes.YesNo, true);
        }

        /// <summary>
        /// The shipping service's packaging provider, this will be null if the shipping
        /// service has no packaging available
        /// </summary>
        public override IPackagingProvider PackagingProvider { get { return _packagingProvider; } }

        /// <summary>
        /// There are some Id's for the Auspost that need to be constant instead of pulled from the database
        /// </summary>
        public static class ServiceTypes
        {
            /// <summary>
            /// These ids are fixed so saved configurations and shipments keep pointing at the same
            /// service type; changing one orphans existing records.
            /// </summary>
            public static readonly Guid Standard_Letter = new Guid("{7DD72C08-71E5-43D4-8F78-57C16CDAE92A}");
            public static readonly Guid ExpressPost_Letter = new Guid("{3E88A596-9F37-49C7-BF57-B5493EAD2841}");
            public static readonly Guid ExpressPostPlatinum_Letter = new Guid("{DF90F6AB-E074-4BEB-9F5D-F3584F673C00}");
            public static readonly Guid RegularParcel = new Guid("{EDDE08C8-3F0E-48CB-B9C3-681A05975F75}");
            public static readonly Guid ExpressParcel = new Guid("{FBB33F7F-C3AD-49C6-B850-CC44F0F05627}");

            public static readonly Guid ExpressCourierIntl = new Guid("{1345790B-DCA6-4F7C-9FC2-766ED662315C}");
            public static readonly Guid ExpressPostIntl_Letters = new Guid("{6F4E9475-78F8-48B2-BF13-EAB87D3522D9}");
            public static readonly Guid ExpressPostIntl_Parcels = new Guid("{D1C70870-DCC8-4355-94FC-7BFD16E03CF7}");
            public static readonly Guid AirMailIntl = new Guid("{5B9CA51E-160A-4437-B8B6-BDCAF85DC911}");
            public static readonly Guid RegisteredPostIntl = new Guid("{946071C2-CE9B-4CFE-AED5-F1AF31DC7135}");
            public static readonly Guid SeaMailParcelsIntl = new Guid("{709480A1-847D-4F60-873F-5BED965628BE}");
            public static readonly Guid ReplyPaidIntl = new Guid("{26FFCD30-80F3-4C85-83E2-42EDF01437B4}");

            public static List<Guid> GetDomesticServiceTypes()
            {
                // A new list is built on each call, so callers may change it without affecting
                // later calls.
                return new List<Guid>(new[] { Standard_Letter, ExpressPost_Letter, ExpressPostPlatinum_Letter, RegularParcel, ExpressParcel });
            }

            public static List<Guid> GetIntlServiceTypes()
            {
                return new List<Guid>(new[] { ExpressCourierIntl, ExpressPostIntl_Letters, ExpressPostIntl_Parcels, 
                    AirMailIntl, RegisteredPostIntl, SeaMailParcelsIntl, ReplyPaidIntl });
            }
        }

        /// <summary>
        /// Register for this service type
        /// </summary>
        /// <param name="dt">A DataTable to store the returned shipping service types</param>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        {
            // The last two flags mark domestic (true, false) and international (false, true); each
            // code is registered once and must stay unique within its group, DOM-001 to DOM-005
            // and INTL-001 to INTL-007.
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Standard_Letter, this.Name, AustraliaPostShippingService_SL.ServiceType_Standard_Letter, "DOM-001", true, false);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressPost_Letter, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressPost_Letter, "DOM-002", true, false);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressPostPlatinum_Letter, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressPostPlatinum_Letter, "DOM-003", true, false);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.RegularParcel, this.Name, AustraliaPostShippingService_SL.ServiceType_RegularParcel, "DOM-004", true, false);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressParcel, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressParcel, "DOM-005", true, false);

            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressCourierIntl, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressCourierIntl, "INTL-001", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressPostIntl_Letters, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressPostIntl_Letters, "INTL-002", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ExpressPostIntl_Parcels, this.Name, AustraliaPostShippingService_SL.ServiceType_ExpressPostIntl_Parcels, "INTL-003", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.AirMailIntl, this.Name, AustraliaPostShippingService_SL.ServiceType_AirMailIntl, "INTL-004", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.RegisteredPostIntl, this.Name, AustraliaPostShippingService_SL.ServiceType_RegisteredPostIntl, "INTL-005", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.SeaMailParcelsIntl, this.Name, AustraliaPostShippingService_SL.ServiceType_SeaMailParcelsIntl, "INTL-006", false, true);
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.ReplyPaidIntl, this.Name, AustraliaPostShippingService_SL.ServiceType_ReplyPaidIntl, "INTL-007", false, true);
        }

        /// <summary>
        /// Validates that the to/from addresses fit the constraints on the given service type
        /// </summary>
        /// <param name="serviceTypeConfig">Shipping service type configuration</param>
        /// <param name="sender">Sender address</param>
        /// <param name="destination">Destination address</param>
        /// <returns>Empty string if everything is OK, else the validation error message</returns>
        public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
        {
            // Every address pair is accepted for every service type.
            return string.Empty;
        }

        /// <summary>
        /// Validates if the given weight is valid within the shipping service type's constraints
        /// </summary>
        /// <param name="totalWeight">The total weight of the shipment</param>
        /// <param name="serviceTypeConfig">Shipping service type configuration</param>
        /// <returns>True if the total weight is valid</returns>
        public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Targeted methods only, no automatic shipment scheduling will be done so this method will not be useful
            return true;
        }

        /// <summary>
        /// A common method to test the shipping service for errors. Should be used by some other
        /// methods just prior to form submission. Boolean return value indicates pass or fail.
        /// </summary>
        /// <param name="shipment">The shipment</param>
        /// <param name="errorMessages">The list to store the error messages.</param>
        /// <returns>True iff the input is valid.</returns>
        public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages)
        {
            // Targeted methods only, no automatic shipment scheduling will be done so this method will not be useful
            return true;
        }

        /// <summary>
        /// Indicates if the service is configured to schedule a shipment
        /// </summary>
        public bool ServiceIsSetToScheduleShipment
        {
            // A missing setting reads as true, matching the default written to the configuration
            // table.
            get { return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true); }
        }

        /// <summary>
        /// Indicates if the selected service type requires the shipment line items to be completed 
        /// before the shipment is scheduled
        /// </summary>
        /// <param name="serviceTypeConfig">Shipping service type configuration</param>
        public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Scheduling may go ahead before line items are filled in, for any service type.
            return false; // line items not required for scheduling
        }

        /// <summary>
        /// Creates a booking/shipment with the shipping service 
        /// </summary>
        /// <param name="shipment">The shipment information</param>
        /// <returns>Shipping result</returns>
        public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
        {
            ShipmentResult result = new ShipmentResult();

            // A null shipment yields a result with one error message rather than an exception, and
            // no addresses are set.
            if (shipment == null)
            {
                result.ErrorMessages.Add("The shipment information is missing!");
                return result;
            }

            // Return the addresses
            result.SenderAddress = shipment.SenderAddress;
            // The result only echoes the shipment's addresses; nothing is sent to the carrier and
            // no reference number is set here.
            result.DestinationAddress = shipment.ReceiverAddress;

            // No printables will be returned
            result.HasPrintables = false;
            // LabelProvidedByShipmentScheduling is false, so no label or docket comes back with
            // the result.
            return result;
        }

        /// <summary>
        /// Voids the specified shipment with the shipping service
        /// </summary>
        /// <param name="shipmentResult">Shipment which was scheduled</param>
        public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
        {
            // No void here
            return new VoidShipmentResult();
        }

        /// <summary>
        /// Generates a shipment tracking url for the webpage
        /// </summary>
        /// <param name="shipmentId">The shipment record id</param>
        /// <param name="con">A database connection</param>
        public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con)
        {
            // BuildTrackingUrl fills the {TrackingNumber} placeholder with the shipment's
            // ReferenceNo.
            string webTrackingFormat = "http://auspost.com.au/track/display.asp?id={TrackingNumber}&type=consignment";
            // The id is a Guid, so its string form holds only hex digits and hyphens when placed
            // in the query text.
            string trackingNumber = Database.StringValue(string.Format("SELECT ReferenceNo FROM Shipments WHERE ID='{0}'", shipmentId), con);
            return ShipmentStatusEmailBuilder.BuildTrackingUrl(webTrackingFormat, trackingNumber);
        }

        #endregion
    }
}
