/*
 * Connects the program to the carrier's XML rating, shipping and void endpoints, and adds that
 * carrier's service types, stored settings, printable documents and tracking links. Initialize
 * loads the stored settings, and every later call reads them to pick endpoint URLs and
 * credentials. GetServiceUrl chooses the test or production URL, and OnServer can move it onto
 * another host. Rating and scheduling each build an XML request that starts with an AccessRequest
 * header holding the credentials. They send it through PerformHttpRequest and then read status,
 * error and result nodes out of the XmlDocument that comes back. Scheduling takes two calls in
 * order: a confirm request whose ShipmentDigest is then sent in an accept request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using Caltanex;

using Evolution.API;
using Evolution.API.Design;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.RateRequest.UPS;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.UPS;

using ResourceFiles = Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// A new instance has no settings. Initialize must run before quoting, scheduling or voiding,
    /// because each of those reads _configurationSettings for URLs and credentials.
    /// </summary>
    public class UPSShippingService : ShippingServiceBase, 
        IShippingQuoteService, 
        IScheduleShipmentService,
        IShippingPrintablesService,
        IShipmentTrackingService, 
        IShippingServiceProvidesCertificationWizard
    {
		
		#region Public Types            

        /// <summary>
        /// Returns an empty string when the route is allowed, or a formatted message naming the
        /// service type when it is not. Some rules look only at the sender, and others join sender
        /// and destination.
        /// </summary>
        internal delegate string ValidateServiceType(string serviceTypeName, string senderCountry, string destinationCountry);
		
		/// <summary>
		/// Holds the fixed identifiers of this carrier's service types and a route rule for each.
		/// ProvideShippingServiceTypes registers these same IDs, and ValidateServiceTypeToAddresses
		/// looks the rules up by them.
		/// </summary>
		public static class ServiceTypes
        {
            #region Service Type list

            /// <summary>
            /// These IDs are the keys both of the registered service type rows and of the
            /// Validation table. Changing one detaches that service type from its stored row and
            /// from its route rule.
            /// </summary>
            public static readonly Guid NextDayAir              = new Guid("{A9EE0E05-FFA7-4ed0-919A-0F70EF9E4ABF}");
            public static readonly Guid Express_CanadaOnly      = new Guid("{1BBD8207-4AE2-4348-BB2D-F7FC5696FC10}");
            public static readonly Guid SecondDayAir            = new Guid("{1B0CF309-1E0D-47b6-9FFA-43D5397244B5}");
            public static readonly Guid Ground                  = new Guid("{D501E278-9D37-41d8-A172-7F3AF4445706}");
            public static readonly Guid WorldWideExpress        = new Guid("{50631EEE-18E1-4285-A849-E161DFB0F0D9}");
            public static readonly Guid Express_EUandMexOnly    = new Guid("{7C17AD88-D096-4b2d-A9BA-A9A35AF2C339}");
            public static readonly Guid WorldWideExpedited      = new Guid("{9CC44C41-D6F6-45a7-A545-29B700217528}");
            public static readonly Guid Expedited_MexOnly       = new Guid("{341EEB8C-58DB-47d6-AA7C-F429E778C232}");
            public static readonly Guid Standard                = new Guid("{D5E41A85-1002-48b7-98A4-931CD7EC451C}");
            public static readonly Guid ThreeDaySelect          = new Guid("{FB823934-4631-4451-ACF1-A917961A791D}");
            public static readonly Guid NextDayAirSaver         = new Guid("{CDEE5DB6-5E6C-4a51-81F7-DBF217B76E34}");
            public static readonly Guid Saver_Can               = new Guid("{47CE1101-5C24-4682-872E-3AF0B0FA0992}");
            public static readonly Guid NextDayAirEarlyAM       = new Guid("{3E63B94C-6BB5-4a14-B022-4FD4A784FC52}");
            public static readonly Guid ExpressEarlyAM          = new Guid("{852AAB3E-0BC8-43f0-81B4-5096D7421587}");
            public static readonly Guid WorldWideExpressPlus    = new Guid("{C6B36D43-8209-4b0d-B74E-995A43F2B490}");
            public static readonly Guid ExpressPlus_Mex         = new Guid("{D5567221-201B-4ef0-AC21-D81FB3FC4057}");
            public static readonly Guid SecondDayAirAM          = new Guid("{28240E47-B687-47ce-BD01-7CEA85F8218F}");
            public static readonly Guid Saver                   = new Guid("{C840314D-5050-4018-A111-C0AD6D93A730}");

            #endregion

            #region Service Type Validation

            /// <summary>
            /// Stays null until Validation is first read, which builds all the delegates at once.
            /// </summary>
            internal static Dictionary<Guid, ValidateServiceType> _validation = null;
            /// <summary>
            /// Lazily built map from service type ID to its route rule. An ID missing from this map
            /// makes ValidateServiceTypeToAddresses return its "unable to determine service type"
            /// message.
            /// </summary>
            internal static Dictionary<Guid, ValidateServiceType> Validation
            {
                get
                {
                    if (_validation == null)
                    {
                        InitializeValidationDelegates();
                    }

                    return _validation;
                }
            }

            private static void InitializeValidationDelegates()
            {
                // The number is only an initial capacity. The map holds the eighteen rules added
                // below.
                _validation = new Dictionary<Guid, ValidateServiceType>(22);

                // Country codes are compared exactly and case-sensitively.
                // ValidateServiceTypeToAddresses upper-cases them first, so a sender of "us"
                // passes here as "US".
                _validation.Add(NextDayAir,             delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "US") && !Object.Equals(senderCountry, "PR")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_PRandUS_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                // Only a "CA" origin passes. Any other origin, including an empty one, gets the
                // Canada-only message.
                _validation.Add(Express_CanadaOnly,     delegate(String serviceTypeName, String senderCountry, String destinationCountry)
                {
                    if (!Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_Canada_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(SecondDayAir,           delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "US") && !Object.Equals(senderCountry, "PR")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_PRandUS_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(Ground,                 delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "US") && !Object.Equals(senderCountry, "PR")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_PRandUS_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                // Allows the three origins US, PR and CA. For example an MX sender returns the
                // CA/US/PR-only message.
                _validation.Add(WorldWideExpress,       delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry,"US") && !Object.Equals(senderCountry, "PR") && !Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_CAandUSandPR_Origins_Only, serviceTypeName);
                    } 
                    return string.Empty;
                });
                // The inverse rule: the US, PR and CA origins are rejected and every other origin
                // passes, including an empty string.
                _validation.Add(Express_EUandMexOnly,   delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (Object.Equals(senderCountry, "US") || Object.Equals(senderCountry, "PR") || Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_MXandEU_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                // Rejects only an MX origin. Every other origin is allowed.
                _validation.Add(WorldWideExpedited,     delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (Object.Equals(senderCountry, "MX")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceDoesNotSupport_MX_Origins, serviceTypeName);
                    }
                    return string.Empty;
                });
                // The opposite of WorldWideExpedited: only an MX origin is allowed.
                _validation.Add(Expedited_MexOnly,      delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "MX")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_MX_Origins_Only, serviceTypeName);
                    } 
                    return string.Empty;
                });
                // Rejects MX and PR origins, so US, CA and all others pass.
                _validation.Add(Standard,               delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (Object.Equals(senderCountry, "MX") || Object.Equals(senderCountry, "PR")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceDoesNotSupport_MXandPR_Origins, serviceTypeName);
                    }
                    return string.Empty;
                });
                // Unlike the Next Day rules above, PR is not an allowed origin here.
                _validation.Add(ThreeDaySelect,         delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "US") && !Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_USandCA_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(NextDayAirSaver,        delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    // The two codes are joined before comparing. For example sender "US" and
                    // destination "CA" give "USCA", which is not "USUS", so the domestic-only
                    // message comes back.
                    if (!Object.Equals(senderCountry+destinationCountry, "USUS")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_USDomestic_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(Saver_Can,              delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    // The same joined check as NextDayAirSaver. Only "CA" to "CA" gives "CACA" and
                    // passes.
                    if (!Object.Equals(senderCountry+destinationCountry, "CACA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_CADomestic_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(NextDayAirEarlyAM,      delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "US") && !Object.Equals(senderCountry, "PR") && !Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_CAandUSandPR_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(ExpressEarlyAM,         delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "CA")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_Canada_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(WorldWideExpressPlus,   delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    // The origin check runs first, so a CA or MX sender gets that message even for
                    // a domestic destination. Then "US" to "US" is rejected because the service is
                    // international only.
                    if (Object.Equals(senderCountry, "CA") || Object.Equals(senderCountry, "MX")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceDoesNotSupport_CAorMX_Origins, serviceTypeName);
                    } else if (Object.Equals(senderCountry+destinationCountry, "USUS")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_IntlFromUS, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(ExpressPlus_Mex,        delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    if (!Object.Equals(senderCountry, "MX")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_MX_Origins_Only, serviceTypeName);
                    } 
                    return string.Empty;
                });
                _validation.Add(SecondDayAirAM,         delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    // Only US; unlike most US rules here, PR is not accepted as an origin.
                    if (!Object.Equals(senderCountry, "US")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_US_Origins_Only, serviceTypeName);
                    }
                    return string.Empty;
                });
                _validation.Add(Saver,                  delegate(String serviceTypeName, String senderCountry, String destinationCountry) {
                    // Rejects only a US-to-US route. For example "US" to "PR" gives "USPR" and
                    // passes.
                    if (Object.Equals(senderCountry+destinationCountry, "USUS")) {
                        return String.Format(ResourceFiles.UPSShippingService.Validation_ServiceSupports_IntlFromUS, serviceTypeName);
                    }
                    return string.Empty;
                });
            }

            #endregion
        }

        #endregion

        #region Local vars and properties

        /// <summary>
        /// Made once in the constructor and handed this service, so every packaging lookup goes
        /// through the same provider.
        /// </summary>
        private readonly UPSPackagingProvider _packagingProvider;

        /// <summary>
        /// Built-in endpoints. ValidateConfiguration writes the stored URL settings back to these
        /// constants whenever they differ, so changes made to those stored rows do not last.
        /// </summary>
        internal const string RatingServiceTestUrl      = "https://wwwcie.ups.com/ups.app/xml/Rate";
        private const string RatingServiceProductionUrl = "https://www.ups.com/ups.app/xml/Rate";

        internal const string ShipmentConfirmTestUrl    = "https://wwwcie.ups.com/ups.app/xml/ShipConfirm";
        private const string ShipmentConfirmProductionUrl = "https://www.ups.com/ups.app/xml/ShipConfirm";

        internal const string ShipmentAcceptTestUrl     = "https://wwwcie.ups.com/ups.app/xml/ShipAccept";
        private const string ShipmentAcceptProductionUrl = "https://www.ups.com/ups.app/xml/ShipAccept";

        internal const string ShipmentVoidTestUrl     = "https://wwwcie.ups.com/ups.app/xml/Void";
        private const string ShipmentVoidProductionUrl = "https://www.ups.com/ups.app/xml/Void";

        #endregion

        #region Setting Key

        /// <summary>
        /// These strings are the keys of the stored setting rows. ValidateConfiguration deletes any
        /// row whose key is not in its validKeys list, so renaming a constant drops the old stored
        /// value and re-adds the default.
        /// </summary>
        public const string ConfigKey_AccountNo                      = "AccountNo";
        public const string ConfigKey_XMLAccessKey                   = "XMLAccessKey";
        public const string ConfigKey_UserId                         = "UserId";
        public const string ConfigKey_Password                       = "Password";
        public const string ConfigKey_ServiceSchedulesShipments      = "UPS.ServiceSchedulesShipments";

        /// <summary>
        /// When true, GetServiceUrl reads the *TestUrl settings, and otherwise it reads the
        /// *ProductionUrl settings, for every endpoint.
        /// </summary>
        public const string ConfigKey_UseTestServer                  = "UseTestServer";

        public const string ConfigKey_RatingServiceTestUrl           = "RatingService.TestUrl";
        public const string ConfigKey_RatingServiceProductionUrl     = "RatingService.ProductionUrl";
        public const string ConfigKey_ShipmentConfirmTestUrl         = "ShipmentConfirm.TestUrl";
        public const string ConfigKey_ShipmentConfirmProductionUrl   = "ShipmentConfirm.ProductionUrl";
        public const string ConfigKey_ShipmentAcceptTestUrl          = "ShipmentAccept.TestUrl";
        public const string ConfigKey_ShipmentAcceptProdutionUrl     = "ShipmentAccept.ProductionUrl";
        public const string ConfigKey_ShipmentVoidTestUrl            = "ShipmentVoid.TestUrl";
        public const string ConfigKey_ShipmentVoidProductionUrl      = "ShipmentVoid.ProductionUrl";

        /// <summary>
        /// When true, rate requests carry the account number, and it is also passed to the shipment
        /// confirm builder.
        /// </summary>
        public const string ConfigKey_EnableNegotiatedRates          = "UPS.EnableNegotiatedRates";
        public const string ConfigKey_UseMetricUnits                 = "UPS.UseMetricUnits";

        /// <summary>
        /// Used only to fill in the currency of a COD package that has none, in both
        /// GetRateEstimate and ScheduleShipment.
        /// </summary>
        public const string ConfigKey_DefaultCurrency                = "UPS.DefaultCurrency";
        public const string ConfigKey_IncludeReferrerNameAsReference2 ="UPS.IncludeReferrerNameAsReference2";

        /// <summary>Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.</summary>
        public const string ConfigKey_ServerUrl                      = "UPS.ServerUrl";

        #endregion

		/// <summary>
		/// The display name comes from the resources. ToString returns it.
		/// </summary>
		public UPSShippingService() : base(ResourceFiles.UPSShippingService.ServiceName)
        {
            _packagingProvider = new UPSPackagingProvider(this);
        }

        /// <summary>Convenience method to return the type as a string.</summary>
        public override string ToString()
        {
            return Name;
        }

        #region ShippingServiceBase Abstract Implementation

        public override bool SupportsCOD
        {
            get { return true; }
        }

        /// <summary>
        /// Stores the service ID and loads its settings from the database. It returns this instance
        /// so the call can be chained.
        /// </summary>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            _serviceId = serviceId;
            _configurationSettings = GetConfigurationSettings(serviceId, con);

            return this;
        }

        /// <summary>Create a data table with the default configuration of a service.</summary>
        /// <param name="shippingServiceId">The if of the Shipping service.</param>
        /// <returns>A data table with the configuration for a shipping service.</returns>
        public override DataTable CreateDefaultConfiguration(Guid shippingServiceId)
        {
            // Creates one row per setting. The URL rows get the built-in constants and the
            // credential and currency rows start empty. ServerUrl is not created here, so it
            // exists only if it is added separately.
            DataTable dt = ShippingServiceBase.CreateEmptyConfigurationTable();

            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_AccountNo,                        Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_AccountNumber,         String.Empty,           CustomDataTypes.String, true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_XMLAccessKey,                     Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_XmlAccessKey,           String.Empty,           CustomDataTypes.String, true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_UserId,                           Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_UserId,                 String.Empty,           CustomDataTypes.String, true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_Password,                         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_Password,               String.Empty,           CustomDataTypes.String, true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ServiceSchedulesShipments,        Evolution.API.ShippingServices.ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments,    Boolean.TrueString,      CustomDataTypes.YesNo,      true);


            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_UseTestServer,                  Evolution.API.ShippingServices.ResourceFiles.Common.SettingName_UseTestService,                     Boolean.FalseString,    CustomDataTypes.YesNo,      true);

            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_RatingServiceTestUrl,            Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_RatingTestUrl,          RatingServiceTestUrl,   CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_RatingServiceProductionUrl,      Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_RatingProductionUrl,    RatingServiceProductionUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentConfirmTestUrl,          Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentConfirmTestUrl,  ShipmentConfirmTestUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentConfirmProductionUrl,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentConfirmProductionUrl,      ShipmentConfirmProductionUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentAcceptTestUrl,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentAcceptTestUrl,  ShipmentAcceptTestUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentAcceptProdutionUrl,     Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentConfirmProductionUrl,      ShipmentAcceptProductionUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentVoidTestUrl,           Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentVoidTestUrl,    ShipmentVoidTestUrl, CustomDataTypes.String, false);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_ShipmentVoidProductionUrl,       Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentVoidProductionUrl,      ShipmentVoidProductionUrl, CustomDataTypes.String, false);
            
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_EnableNegotiatedRates,           Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_EnableNegotiatedRates,     Boolean.FalseString,    CustomDataTypes.YesNo,      true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_UseMetricUnits,                  Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_UseMetricUnits,            Boolean.FalseString,    CustomDataTypes.YesNo,      true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_DefaultCurrency,                 Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_DefaultCurrency,           String.Empty,           CustomDataTypes.String, true);
            AddNewConfigurationRow(shippingServiceId, dt, UPSShippingService.ConfigKey_IncludeReferrerNameAsReference2, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_IncludeReferrerNameAsReference2, Boolean.FalseString, CustomDataTypes.YesNo, true);

            return dt;
        }

        /// <summary>
        /// A missing test flag counts as false, so production is used. A missing URL key gives an
        /// empty string, which each caller checks for or passes on.
        /// </summary>
        private string GetServiceUrl(string useTestServerKey, string testServerUrlConfigKey, string productionServerUrlCongfigKey)
        {
            if (GetConfigurationSetting(_configurationSettings, useTestServerKey, false)) {
                return OnServer(GetConfigurationSetting(_configurationSettings, testServerUrlConfigKey, String.Empty));
            } else {
                return OnServer(GetConfigurationSetting(_configurationSettings, productionServerUrlCongfigKey, String.Empty));
            }
        }

        /// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
        private string OnServer(string url)
        {
            // With no ServerUrl set, the URL passes through unchanged.
            string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, String.Empty);
            // Keeps the path and query of the configured URL and takes scheme, host and port from
            // ServerUrl. For example a rating URL ending in /ups.app/xml/Rate becomes ServerUrl
            // plus that same path. Either value that is not an absolute URI makes the Uri
            // constructor throw.
            return Validation.Empty(server) || Validation.Empty(url) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
        }
        
        //* Added the following changes to maintain backward comaptibility with built in defaults
        //* Important to note that a lot of checks have to be made here for contingency, but more changes 
        //* made to the "CreateDefaultConfiguration" have removed the need except for defaults added in the middle
        //* if the configuration isn't loaded. When reseting the configuration this saves the latest default values.
        public override void ValidateConfiguration(DataTable settings)
        {
            // Debug.Assert only runs in debug builds. In a release build a null table fails at the
            // next line instead.
            Debug.Assert(Validation.Null(settings) == false, Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ServiceConfigurationNull);
            
            // Commits the rows already in the table. After this, the rows added or changed below
            // are the only pending changes.
            settings.AcceptChanges();

            // A snapshot of key to value. Rows added later are not in it, which is why each URL
            // block below also adds its key before the value is read by index.
            Dictionary<string, string> settingsLookup = GetConfigurationAsLookup(settings);

            // Credential, flag and currency settings are only created when missing. A value
            // already stored is left as it is.
            if (!settingsLookup.ContainsKey(ConfigKey_AccountNo)) { 
                AddNewConfigurationRow(settings, ConfigKey_AccountNo,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_AccountNumber,     String.Empty,         CustomDataTypes.String, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_XMLAccessKey)) {
                AddNewConfigurationRow(settings, ConfigKey_XMLAccessKey,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_XmlAccessKey,     String.Empty,         CustomDataTypes.String, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_UserId)) { 
                AddNewConfigurationRow(settings, ConfigKey_UserId,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_UserId,             String.Empty,         CustomDataTypes.String, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_Password)) { 
                AddNewConfigurationRow(settings, ConfigKey_Password,         Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_Password,             String.Empty,         CustomDataTypes.String, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_ServiceSchedulesShipments)) { 
                AddNewConfigurationRow(settings, ConfigKey_ServiceSchedulesShipments, Evolution.API.ShippingServices.ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments,    Boolean.TrueString,    CustomDataTypes.YesNo, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_UseTestServer)) { 
                AddNewConfigurationRow(settings, ConfigKey_UseTestServer,     Evolution.API.ShippingServices.ResourceFiles.Common.SettingName_UseTestService,        Boolean.FalseString,   CustomDataTypes.YesNo, true); 
            }
            
            // Each endpoint URL follows the same two steps: add the row if it is missing, then
            // force the stored value back to the built-in constant. So a changed URL is reset
            // every time this runs, and ServerUrl is the only way to redirect requests.
            if (!settingsLookup.ContainsKey(ConfigKey_RatingServiceTestUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_RatingServiceTestUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_RatingTestUrl, RatingServiceTestUrl, CustomDataTypes.String, false); 
                // Without this entry the indexer on the next check would throw
                // KeyNotFoundException for a key that was just added to the table.
                settingsLookup.Add(ConfigKey_RatingServiceTestUrl, RatingServiceTestUrl);
            }
            // An ordinal string comparison, so even a difference in letter case or a trailing
            // slash triggers a reset.
            if (!Object.Equals(settingsLookup[ConfigKey_RatingServiceTestUrl], RatingServiceTestUrl)) {
                SetConfigurationSetting(settings, ConfigKey_RatingServiceTestUrl, RatingServiceTestUrl);
            }
            
            if (!settingsLookup.ContainsKey(ConfigKey_RatingServiceProductionUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_RatingServiceProductionUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_RatingProductionUrl, RatingServiceProductionUrl, CustomDataTypes.String, false); 
                settingsLookup.Add(ConfigKey_RatingServiceProductionUrl, RatingServiceProductionUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_RatingServiceProductionUrl], RatingServiceProductionUrl)) {
                SetConfigurationSetting(settings, ConfigKey_RatingServiceProductionUrl, RatingServiceProductionUrl);
            }

            if (!settingsLookup.ContainsKey(ConfigKey_ShipmentConfirmTestUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_ShipmentConfirmTestUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentConfirmTestUrl, ShipmentConfirmTestUrl, CustomDataTypes.String, false);
                settingsLookup.Add(ConfigKey_ShipmentConfirmTestUrl, ShipmentConfirmTestUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_ShipmentConfirmTestUrl], ShipmentConfirmTestUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentConfirmTestUrl, ShipmentConfirmTestUrl);
            }
            
            if (!settingsLookup.ContainsKey(ConfigKey_ShipmentConfirmProductionUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_ShipmentConfirmProductionUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentConfirmProductionUrl, ShipmentConfirmProductionUrl, CustomDataTypes.String, false);
                settingsLookup.Add(ConfigKey_ShipmentConfirmProductionUrl, ShipmentConfirmProductionUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_ShipmentConfirmProductionUrl], ShipmentConfirmProductionUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentConfirmProductionUrl, ShipmentConfirmProductionUrl);
            }

            if (!settingsLookup.ContainsKey(ConfigKey_ShipmentAcceptTestUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_ShipmentAcceptTestUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentAcceptTestUrl, ShipmentAcceptTestUrl, CustomDataTypes.String, false);
                settingsLookup.Add(ConfigKey_ShipmentAcceptTestUrl, ShipmentAcceptTestUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_ShipmentAcceptTestUrl], ShipmentAcceptTestUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentAcceptTestUrl, ShipmentAcceptTestUrl);
            }

            if (!settingsLookup.ContainsKey(ConfigKey_ShipmentAcceptProdutionUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_ShipmentAcceptProdutionUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentAcceptProductionUrl, ShipmentAcceptProductionUrl, CustomDataTypes.String, false);
                settingsLookup.Add(ConfigKey_ShipmentAcceptProdutionUrl, ShipmentAcceptProductionUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_ShipmentAcceptProdutionUrl], ShipmentAcceptProductionUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentAcceptProdutionUrl, ShipmentAcceptProductionUrl);
            }

            if (!settingsLookup.ContainsKey(UPSShippingService.ConfigKey_ShipmentVoidTestUrl)) { 
                AddNewConfigurationRow(settings, UPSShippingService.ConfigKey_ShipmentVoidTestUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentVoidTestUrl, ShipmentVoidTestUrl, CustomDataTypes.String, false); 
                settingsLookup.Add(ConfigKey_ShipmentVoidTestUrl, ShipmentVoidTestUrl);
            }
            if (!Object.Equals(settingsLookup[UPSShippingService.ConfigKey_ShipmentVoidTestUrl], ShipmentVoidTestUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentVoidTestUrl, ShipmentVoidTestUrl);
            }
                
            if (!settingsLookup.ContainsKey(ConfigKey_ShipmentVoidProductionUrl)) { 
                AddNewConfigurationRow(settings, ConfigKey_ShipmentVoidProductionUrl, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_ShipmentVoidProductionUrl, ShipmentVoidProductionUrl, CustomDataTypes.String, false);
                settingsLookup.Add(ConfigKey_ShipmentVoidProductionUrl, ShipmentVoidProductionUrl);
            }
            if (!Object.Equals(settingsLookup[ConfigKey_ShipmentVoidProductionUrl], ShipmentVoidProductionUrl)) {
                SetConfigurationSetting(settings, ConfigKey_ShipmentVoidProductionUrl, ShipmentVoidProductionUrl);
            }

            if (!settingsLookup.ContainsKey(ConfigKey_EnableNegotiatedRates)) { 
                AddNewConfigurationRow(settings, ConfigKey_EnableNegotiatedRates, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_EnableNegotiatedRates, Boolean.FalseString, CustomDataTypes.YesNo, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_UseMetricUnits)) {
                AddNewConfigurationRow(settings, ConfigKey_UseMetricUnits, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_UseMetricUnits, Boolean.FalseString, CustomDataTypes.YesNo, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_DefaultCurrency)) { 
                AddNewConfigurationRow(settings, ConfigKey_DefaultCurrency, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_DefaultCurrency, String.Empty, CustomDataTypes.String, true); 
            }
            if (!settingsLookup.ContainsKey(ConfigKey_IncludeReferrerNameAsReference2)) { 
                AddNewConfigurationRow(settings, ConfigKey_IncludeReferrerNameAsReference2, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.SettingName_IncludeReferrerNameAsReference2, Boolean.FalseString, CustomDataTypes.YesNo, true); 
            }

            // The full set of keys allowed to stay. ServerUrl is listed so a row added by hand
            // survives, even though no default row is ever created for it.
            List<String> validKeys = new List<string>(new string[] {
                ConfigKey_AccountNo,
                ConfigKey_XMLAccessKey,
                ConfigKey_UserId,
                ConfigKey_Password,
                ConfigKey_ServiceSchedulesShipments,
                ConfigKey_UseTestServer,
                ConfigKey_RatingServiceTestUrl,
                ConfigKey_RatingServiceProductionUrl,
                ConfigKey_ShipmentConfirmTestUrl, 
                ConfigKey_ShipmentConfirmProductionUrl,
                ConfigKey_ShipmentAcceptTestUrl, 
                ConfigKey_ShipmentAcceptProdutionUrl, 
                ConfigKey_ShipmentVoidTestUrl, 
                ConfigKey_ShipmentVoidProductionUrl,
                ConfigKey_EnableNegotiatedRates, 
                ConfigKey_UseMetricUnits,
                ConfigKey_DefaultCurrency, 
                ConfigKey_IncludeReferrerNameAsReference2,
                ConfigKey_ServerUrl
            });

            // Any row whose key is not in validKeys is removed from the table.
            RemoveInvalidConfigurationSettings(settings, validKeys);
        }

        public override IPackagingProvider PackagingProvider
        {
            get { return _packagingProvider; }
        }
        
        /// <summary>This tells the service to designate the shipping service types in the db naming them appropriately.</summary>
        /// <param name="dt">The data table to update with the service types.</param>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        {
            // The string is the carrier's service code. Several pairs share a code: 01, 07, 08,
            // 13, 14 and 54 each belong to two service types, and the route rules in ServiceTypes
            // decide which one fits a given origin.
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.NextDayAir,             Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_NextDayAir_US,             "01", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Express_CanadaOnly,     Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Express_CAN,               "01", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.SecondDayAir,           Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_2dayAir_US,                "02", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Ground,                 Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Ground,                   "03", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.WorldWideExpress,       Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_WorldwideExpress,         "07", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Express_EUandMexOnly,   Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Express_EU_MX,           "07", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.WorldWideExpedited,     Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_WorldwideExpedited,       "08", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Expedited_MexOnly,      Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Expedited_MX,              "08", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Standard,               Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Standard,                  "11", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.ThreeDaySelect,         Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_3daySelect,                "12", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.NextDayAirSaver,        Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_NextDayAirSaver_US,        "13", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Saver_Can,              Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Save_CA,                   "13", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.NextDayAirEarlyAM,      Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_NextDayAirEarlyAM_US,      "14", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.ExpressEarlyAM,         Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_ExpressEarlyAM,            "14", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.WorldWideExpressPlus,   Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_WorldwideExpressPlus,      "54", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.ExpressPlus_Mex,        Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_ExpressPlus_MX,            "54", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.SecondDayAirAM,         Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_2dayAirAM_US,              "59", true, true);
            ShippingServiceBase.RegisterServiceType(dt, UPSShippingService.ServiceTypes.Saver,                  Name, Evolution.API.ShippingServices.ResourceFiles.UPSShippingService.ServiceType_Saver,                     "65", true, true);
        }


        #endregion

        #region IShippingQuoteService

        public bool ProvidesDomesticRateRequest
        {
            get { return true; }
        }

        public bool ProvidesInternationalRateRequest
        {
            get { return true; }
        }

        /// <summary>
        /// Reports every address pair as domestic, whatever the countries. The international quote
        /// goes through the same code path anyway.
        /// </summary>
        public bool IsDomesticRateRequest(Address senderAddress, Address destinationAddress)
        {
            return true;
        }

        /// <summary>
        /// Checks run in order, and the first failure is returned as the message. The order is:
        /// sender present, sender country, sender postal code for US/CA, destination present,
        /// destination country, destination postal code for US/CA/PR, and finally the service
        /// type's route rule. An empty string means the route is allowed.
        /// </summary>
        public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
        {
            if (Validation.Null(sender)) {
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SendersAddress;
            } else if (Validation.Empty(sender.Country)) {
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SenderCountryCode;
            } else {
                // Only US and CA senders need a postal code. A PR sender with no postal code still
                // passes this step.
                if (Object.Equals(sender.Country.ToUpper(), "US") || Object.Equals(sender.Country.ToUpper(), "CA")) {
                    if (Validation.Empty(sender.PostalCode)) {
                        return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SendersPostalCode;
                    }
                }
            }

            if (Validation.Empty(destination)) {
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_DestinationAddress;
            } else if (Validation.Empty(destination.Country)) {
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_DestinationCountryCode;
            } else {
	            // PR is added for destinations because a PR destination still needs a postal code.
	            if (Object.Equals(destination.Country.ToUpper(), "US") || Object.Equals(destination.Country.ToUpper(), "CA") || Object.Equals(destination.Country.ToUpper(), "PR")) {
                    if (Validation.Empty(destination.PostalCode)) {
                        return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_DestinationPostalCode;
                    }
                }
            }

            ValidateServiceType validation = null;
            // A type ID that is not in the table returns the "unable to determine" message. A null
            // rule stored against an ID counts as valid.
            if (ServiceTypes.Validation.TryGetValue(serviceTypeConfig.Id, out validation)) {
                if (!Validation.Null(validation)) {
                    string destCountry = destination.Country;
                    // An address with state "PR" and country "US" joins to "PRUS", so the rule
                    // sees "PR" as the destination. The sender is not remapped this way.
                    if ((destination.State+destination.Country).ToUpper() == "PRUS") destCountry = "PR";

                    // Both codes are upper-cased because the rules compare exact uppercase
                    // literals.
                    return validation(serviceTypeConfig.ServiceTypeName, sender.Country.ToUpper(), destCountry.ToUpper());
                } else {
                    return String.Empty;
                }
            }
            else 
            {
                return Evolution.API.ShippingServices.ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode;
            }

        }

        /// <summary>
        /// Adds every problem to errors instead of stopping at the first one, and returns true only
        /// when the list ends up empty. A null shipment adds one message and returns false at once.
        /// </summary>
        public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errors)
        {
			if(Validation.Null(shipment)) {
				errors.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ShipmentInformationIsNull);
				return false;
			}
			
    		if(Validation.Null(errors)) errors = new List<string>();

			// The sender, receiver and attention names are each limited to 35 characters.
			ShipmentValidationRules.ValidateSenderNameLength(shipment, 35, errors);
			ShipmentValidationRules.ValidateReceiversNameLength(shipment, 35, errors);
			ShipmentValidationRules.ValidateAttentionToNameLength(shipment, 35, errors);

            // A receiver phone is required for Next Day Air Early AM, or when sender and receiver
            // countries differ. The country comparison ignores case, so "us" and "US" count as the
            // same country.
            if (shipment.ServiceTypeConfiguration.Id == ServiceTypes.NextDayAirEarlyAM || String.Compare(shipment.SenderAddress.Country, shipment.ReceiverAddress.Country, true) != 0) 
			    ShipmentValidationRules.ValidateReceiversPhoneNotMissing(shipment, errors);
			ShipmentValidationRules.ValidateInternationalShipmentHasDescription(shipment, errors);

			// A shipment that needs a signature cannot have a COD package. One such package is
			// enough to add the error.
			if( shipment.RequireSignature && shipment.Packages.Any(p => p.CODInformation != null) ) {
                errors.Add(ResourceFiles.UPSShippingService.Exception_Shipment_CODandSignatureNotSupportedTogether);
			}
			
            // validate the number of packages allowed in the shipment
            ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errors);
			
						
			return errors.Count == 0;
        }

        /// <summary>
        /// Rates each package as its own one-package shipment, because GetRateEstimate only reads
        /// the first package. It returns null for a null or empty list.
        /// </summary>
        public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
        {
            if (Validation.Null(packages) || packages.Count == 0) return null;

            RateEstimateResult shippingEstimateResult = new RateEstimateResult();

            foreach (Package pkg in packages) {
                Package p = pkg;

                // Route and delivery options are copied from the package itself, so packages in
                // one list may have different senders and destinations.
                ShipmentInformation shipment = new ShipmentInformation();
                shipment.SenderAddress = p.SenderAddress;
                shipment.ReceiverAddress = p.DestinationAddress;
                shipment.SaturdayDelivery = p.SaturdayDelivery;
                shipment.RequireSignature = p.RequiresDeliverySignature;
                shipment.IsResidentialDestination = p.IsResidentialDestination;

                // Finds the service type row by carrier code. Codes shared by two types match two
                // rows, and the first row in the result is used.
                DataRow[] rows = GetShippingServiceTypes().Select("ServiceTypeCode = '" + p.ServiceType + "'");
                if (rows.Length == 0) {
                    shippingEstimateResult.ErrorMessages.Add(String.Format(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, p.ServiceType));
                    continue;
                } else {
                    shipment.ServiceTypeConfiguration = LoadShippingServiceTypeConfiguration((Guid)rows[0]["ID"]);
                    // p points to the caller's Package, so a default packaging type set here stays
                    // on the caller's object.
                    if (p.PackageType == null) {
                        p.PackageType = PackagingProvider.DefaultPackaging;
                    }

                    shipment.AddPackage(p);
                }

                RateEstimateResult result = GetRateEstimate(shipment);
                // With one package the estimate is returned as it is, error messages included.
                if (packages.Count == 1) {
                    shippingEstimateResult = result;
                } else {
                    // With several packages, errors are added together and postage lists are
                    // merged under matching keys. Whether two results share a key depends on how
                    // Package compares, since each estimate builds its own key.
                    shippingEstimateResult.ErrorMessages.AddRange(result.ErrorMessages);
                    foreach (KeyValuePair<Package, List<PostageResult>> kvp in result.Results) {
                        List<PostageResult> postage = null;
                        if (shippingEstimateResult.Results.TryGetValue(kvp.Key, out postage)) {
                            postage.AddRange(kvp.Value);
                        } else {
                            shippingEstimateResult.AddPackageResult(kvp.Key, kvp.Value);
                        }
                    }
                }
            }

            return shippingEstimateResult;
        }

        /// <summary>
        /// Same path as the domestic quote. Route rules and service codes already cover
        /// international service types.
        /// </summary>
        public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
        {
            return GetDomesticRateQuote(packages);
        }

        /// <summary>
        /// Sends one rate request for the first package of the shipment. It always returns a result
        /// object: problems are reported in ErrorMessages, never as a null return.
        /// </summary>
        public RateEstimateResult GetRateEstimate(ShipmentInformation shipment)
        {
            if (Validation.Null(shipment)) {
                RateEstimateResult res = new RateEstimateResult();
                res.ErrorMessages.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ShipmentInformationIsNull);
                return res;
            }

            if (shipment.PackageCount == 0) {
                RateEstimateResult res1 = new RateEstimateResult();
                res1.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_RateRequest_ShipmentInfoRequiresPackage);
                return res1;
            }

            // NOTE - Since UPS requires a current ssl tls version, we can't locally test
            //  there is an issue reported with distributors using Windows 2003
            //  https://kb.ups.com/app?sysparm_article=KB0013244&sysparm_topic_id=2c9a855a4dab4a4ca69b68e0651cfdbb&sysparm_category=d9af2479db2002006fb9a0973f96191c&sysparm_source=chat
            String rateRequestUrl = GetServiceUrl(ConfigKey_UseTestServer, ConfigKey_RatingServiceTestUrl, ConfigKey_RatingServiceProductionUrl);
            // An empty URL means the chosen test or production setting is missing or empty.
            if (Validation.Empty(rateRequestUrl)) {
                RateEstimateResult res2 = new RateEstimateResult();
                res2.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_RateRequest_MissingServiceUrl);
                return res2;
            }

            // Fills in a COD package's missing currency from the DefaultCurrency setting. The
            // caller's package object is changed.
            if (!Validation.Null(shipment.Packages[0].CODInformation) && Validation.Empty(shipment.Packages[0].CODInformation.CurrencyCode)) {
                shipment.Packages[0].CODInformation.CurrencyCode = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultCurrency, string.Empty);
            }

            RateRequestBuilder builder = new RateRequestBuilder();
            bool useMetrics = GetConfigurationSetting(_configurationSettings, ConfigKey_UseMetricUnits, false);
            bool useNegotiatedRates = GetConfigurationSetting(_configurationSettings, ConfigKey_EnableNegotiatedRates, false);

            // The account number goes into the request only when negotiated rates are on.
            // Otherwise an empty string is passed.
            builder.StartRequest(GetConfigurationSetting(_configurationSettings, ConfigKey_XMLAccessKey, string.Empty),
                                GetConfigurationSetting(_configurationSettings, ConfigKey_UserId, string.Empty),
                                GetConfigurationSetting(_configurationSettings, ConfigKey_Password, string.Empty),
                                useNegotiatedRates,
                                useNegotiatedRates ? GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty) : string.Empty,
                                shipment, 
                                useMetrics);

            // converted Package based methods to PackageType related methods
            if (Validation.Null(shipment.Packages[0].PackageType) && Validation.Empty(shipment.Packages[0].PackageTypeCode)) {
                // The default packaging is used only when the package has neither a packaging type
                // nor a packaging type code.
                shipment.Packages[0].PackageType = PackagingProvider.DefaultPackaging;
            }
            // Only the first package is added to the request.
            builder.AddPackage(shipment.Packages[0]);

            // Generate Request XML and make request
            String request = builder.BuildRequest();
            XmlDocument doc = PerformHttpRequest(rateRequestUrl, request);

            RateEstimateResult result = new RateEstimateResult();

            // Parse Response
            if (!Validation.Null(doc)) {
                // A status of "1" is the only value treated as success. A missing or empty status
                // node falls through to the error branch.
                String responseStatus = XMLEx.NodeValue(doc.DocumentElement.SelectSingleNode("Response/ResponseStatusCode"));
                bool success = !Validation.Empty(responseStatus) && responseStatus.Equals("1");

                if (success) {
                    // this is a temporary fix that is needed until the rate estimate result can accomodate multiple packages
                    //  it isnt possible with UPS rates, since you can rate multiple packages at once, but only get back the total cost.
                    //  to fix this feature enhancement we need the postage results to be more descriptive with a package list supported in the service.
                    List<PostageResult> responsePostage = new List<PostageResult>();
                    // Each RatedShipment node is parsed into a throwaway result keyed by a fresh
                    // package, and all the postage lines it holds are collected into one list.
                    foreach (XmlNode node in doc.DocumentElement.SelectNodes("RatedShipment")) {
                        RateEstimateResult pkgResult = new RateEstimateResult();
                        // The key exists only so ParseShipmentNode has a package to attach postage
                        // to, and it is discarded after its postage is copied out.
                        Package pkg = new Package(ResourceFiles.Common.DefaultPackageIdentifierPrefix + 1);
                        pkgResult.AddPackageResult(pkg, new List<PostageResult>());

                        RateResponseParser.ParseShipmentNode(node, pkgResult);
                        pkgResult.Results[pkg].ForEach(delegate(PostageResult postage) { responsePostage.Add(postage); } );
                    }

                    // The rates are added into one total. For example rates of 12.50 and 3.25 give
                    // one postage line of 15.75, with currency and service name taken from the
                    // first line.
                    if (responsePostage.Count > 0) {
                        // Build the rest of the response
                        decimal totalPostageCost = 0;
                        responsePostage.ForEach(delegate(PostageResult pstResult) { totalPostageCost = pstResult.Rate + totalPostageCost; });

                        PostageResult postageResult = new PostageResult();
                        postageResult.CurrencyCode = responsePostage[0].CurrencyCode;
                        postageResult.MailServiceName = responsePostage[0].MailServiceName;
                        postageResult.Rate = totalPostageCost;

                        // A total of zero or less adds no result and no error, so the caller gets
                        // an empty result.
                        if (totalPostageCost > 0) {
                            result.AddPackageResult(new Package("Package1"), new List<PostageResult>(new PostageResult[] { postageResult }));
                        }
                    }
                } else {
                    // When the reply has an error description it is appended to the generic
                    // rate-request message. Otherwise the generic "description not available"
                    // message is used.
                    String err = XMLEx.NodeValue(doc.DocumentElement.SelectSingleNode("Response/Error/ErrorDescription"));
                    if (!Validation.Empty(err)) {
                        result.ErrorMessages.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ErrorsMakingRateRequest + err);
                    }
                    else
                    {
                        result.ErrorMessages.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ErrorParsingResponseAndDescriptionNotAvailable);
                    }
                }
                
            } else {
                // PerformHttpRequest returned no document, so there is nothing to parse.
                result.ErrorMessages.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ErrorParsingResponseAndDescriptionNotAvailable);
            }

            return result;
        }

        #endregion

        #region IScheduleShipmentService Members
        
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

        public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Converts to pounds and allows up to and including 150. For example 150 lb passes and
            // 150.1 lb fails, whatever the service type.
            return (totalWeight.GetTotalWeight(WeightUnits.Pounds) <= 150);  //Max Weight Allowed for UPS is 150 pounds
        }

        public bool ServiceIsSetToScheduleShipment
        {
            get
            {
                // Before Initialize has loaded settings this reports false. Once settings are
                // loaded, a missing key defaults to true.
                if (!Validation.Null(_configurationSettings)) {
                    return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true);
                }

                return false;
            }
        }

        /// <summary>
        /// Some shipping service types require that line items listed with the shipment, workaround for ups issue 7/14/2015
        /// </summary>
        public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig)
        {    
            // No service type requires line items here.
            return false;
        }

        /// <summary>
        /// Runs the two-step exchange: a confirm request that returns a ShipmentDigest, then an
        /// accept request carrying that digest, whose reply holds the tracking number, charges and
        /// labels. It returns null for a null or packageless shipment. Every other failure comes
        /// back as a result with ErrorMessages filled in.
        /// </summary>
        public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
        {
            if (Validation.Null(shipment) || shipment.PackageCount == 0) return null;

            ShipmentResult result = new ShipmentResult();

            // Only single-package shipments can be scheduled. Anything else returns early with the
            // rule's error in result.
            if (!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result)) {
                return result;
            }

            String confirmUrl = GetServiceUrl(ConfigKey_UseTestServer, ConfigKey_ShipmentConfirmTestUrl, ConfigKey_ShipmentConfirmProductionUrl);
            if (Validation.Empty(confirmUrl)) {
                result.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_Shipment_MissingConfirmUrl);
                return result;
            }

            // The account number is required for scheduling, even though rating only sends it when
            // negotiated rates are on.
            String accountNo = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);
            if (Validation.Empty(accountNo)) {
                result.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_Shipment_MissingAccountNumber);
                return result;
            }

            // convert PR/US to PR/PR for international shipment validation
            if ((shipment.ReceiverAddress.State+shipment.ReceiverAddress.Country).ToUpper() == "PRUS") {
                // A "PR"/"US" receiver becomes country "PR" with no state. This changes the
                // caller's address object, and the changed address is copied into
                // result.DestinationAddress later.
                shipment.ReceiverAddress.Country = "PR";
                shipment.ReceiverAddress.State = string.Empty;
            }

            if (!Validation.Null(shipment.Packages[0].CODInformation) && Validation.Empty(shipment.Packages[0].CODInformation.CurrencyCode)) {
                shipment.Packages[0].CODInformation.CurrencyCode = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultCurrency, string.Empty);
            }

            StringBuilder sb = new StringBuilder();
            // The AccessRequest credentials are written first. Every request body starts with that
            // XML, followed by the request document.
            WriteAccessRequest(sb);
            
            // Kept so the accept request can start from the same credentials header without
            // writing it again.
            string accessRequestHeader = sb.ToString();
            XmlWriter xw = null;
            try
            {
                ShipmentConfirmRequestBuilder requestBuilder = new ShipmentConfirmRequestBuilder();
                XmlDocument doc = requestBuilder.BuildRequest(accountNo, GetConfigurationSetting(_configurationSettings, ConfigKey_EnableNegotiatedRates, false), shipment,
                                                                GetConfigurationSetting(_configurationSettings, ConfigKey_UseMetricUnits, false),
                                                                GetConfigurationSetting(_configurationSettings, ConfigKey_IncludeReferrerNameAsReference2, false));
                // The writer appends to the builder that already holds the header, so the body
                // sent is the header document followed by the confirm document.
                xw = XmlWriter.Create(sb);
                doc.Save(xw);
                xw.Flush();

                DebugSaveToDisk("UPSConfirmRequest.xml", sb.ToString());

                XmlDocument resp = PerformHttpRequest(confirmUrl, sb.ToString());
                if (Validation.Null(resp)) {
                    result.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_Shipment_ConfirmResponseMissing);
                    return result;
                }

                DebugSaveToDisk("USPConfirmResponse.xml", resp.OuterXml);

                // Any non-warning Error node in the confirm reply stops the process before accept
                // is attempted.
                ParseScheduleShipmentErrors(resp, result);
                if (result.HasErrors) return result;

                // Without a digest the accept step cannot be built, so a missing or empty digest
                // ends the process with an error.
                String digestCode = XMLEx.NodeValue(resp.DocumentElement.SelectSingleNode("ShipmentDigest")) ?? String.Empty;
                if (Validation.Empty(digestCode)) {
                    result.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_Shipment_DigestCodeMissing);
                    return result;
                }

                String acceptUrl = GetServiceUrl(ConfigKey_UseTestServer, ConfigKey_ShipmentAcceptTestUrl, ConfigKey_ShipmentAcceptProdutionUrl);

                // A fresh builder starts with the saved header, so the confirm XML is not resent
                // with the accept request.
                sb = new StringBuilder(accessRequestHeader);
                xw = XmlWriter.Create(sb);

                ShipmentAcceptRequestBuilder acceptBuilder = new ShipmentAcceptRequestBuilder();
                acceptBuilder.BuildRequest(digestCode, xw);

                // Ends any open elements and closes the writer, so the builder holds the complete
                // accept XML before it is read.
                xw.WriteEndDocument();
                xw.Close();

                DebugSaveToDisk("UPSAcceptRequest.xml", sb.ToString());

                XmlDocument shipmentDoc = PerformHttpRequest(acceptUrl, sb.ToString());
                // A null reply here adds the generic parse error, and the method returns before
                // reading shipmentDoc.
                ParseScheduleShipmentErrors(shipmentDoc, result);
                if (result.HasErrors) return result;

                result.RawResponse = shipmentDoc.OuterXml;

                result.SetLabelProvider(ProvideLabelProvider());
                result.ShipDate = shipment.ShipmentDate;
                result.DestinationAddress = shipment.ReceiverAddress;
                result.SenderAddress = shipment.SenderAddress;
                // The shipment identification number is stored as ReferenceNo, and VoidShipment
                // and the tracking link both read it later.
                result.ReferenceNo = XMLEx.NodeValue(shipmentDoc.DocumentElement.SelectSingleNode("ShipmentResults/ShipmentIdentificationNumber"));
                // A missing total charge node parses as "0" instead of failing.
                result.TotalCharge = ConvertEx.ToDecimal(XMLEx.NodeValue(shipmentDoc.DocumentElement.SelectSingleNode("ShipmentResults/ShipmentCharges/TotalCharges/MonetaryValue")) ?? "0");
                // Searches the whole reply for LabelImage nodes. One or more sets HasPrintables.
                result.HasPrintables = shipmentDoc.DocumentElement.SelectNodes("//LabelImage").Count > 0;

                return result;
          }
          finally
          {
                // Closes whichever writer is still open when a request fails or the method returns
                // early. In the finished path the accept writer is already closed at this point.
                if (!Validation.Null(xw))
                {
                    xw.Close();
                    xw = null;
                }
          }
        }

        private void DebugSaveToDisk(String filename, String content)
        {
        }

        /// <summary>
        /// Returns null when there is no result or no ReferenceNo to void. Otherwise it always
        /// returns a result, with errors added when the reply is missing or its status is not "1".
        /// </summary>
        public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
        {
            if (Validation.Null(shipmentResult) || Validation.Empty(shipmentResult.ReferenceNo)) return null;

            // NOTE - Since UPS requires a current ssl tls version, we can't locally test
            //  there is an issue reported with distributors using Windows 2003
            //  https://kb.ups.com/app?sysparm_article=KB0013244&sysparm_topic_id=2c9a855a4dab4a4ca69b68e0651cfdbb&sysparm_category=d9af2479db2002006fb9a0973f96191c&sysparm_source=chat
            String url = GetServiceUrl(ConfigKey_UseTestServer, ConfigKey_ShipmentVoidTestUrl, ConfigKey_ShipmentVoidProductionUrl);

            StringBuilder sbAccessRequest = new StringBuilder();
            WriteAccessRequest(sbAccessRequest);

            ShipmentVoidRequestBuilder voidRequestBldr = new ShipmentVoidRequestBuilder();
            // Disposing the writer flushes the void request into the builder after the credentials
            // header, before the builder is read below.
            using(XmlWriter xw = XmlWriter.Create(sbAccessRequest))
            {
                voidRequestBldr.BuildRequest(shipmentResult.ReferenceNo, null, xw);
            }

            XmlDocument doc = PerformHttpRequest(url, sbAccessRequest.ToString());
            VoidShipmentResult result = new VoidShipmentResult();
            if (Validation.Null(doc))
            {
                result.ErrorMessages.Add(ResourceFiles.UPSShippingService.Exception_Void_ResponseIsNull);
                return result;
            }
            else
            {
                XmlNode responseStatusCodeNode = doc.DocumentElement.SelectSingleNode("Response/ResponseStatusCode");
                String responseStatusCode = XMLEx.NodeValue(responseStatusCodeNode);
                // A status of "1" leaves ErrorMessages empty, and that is how success is reported.
                if (!object.Equals(responseStatusCode, "1"))
                {
                    ParseScheduleShipmentErrors(doc, result);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds one formatted message for each Error node whose severity is not "warning". A null
        /// document or a document without a root adds the generic parse error.
        /// </summary>
        private void ParseScheduleShipmentErrors(XmlDocument doc, ShippingServiceResult result)
        {
            if (Validation.Null(doc) || Validation.Null(doc.DocumentElement) ) {
                result.ErrorMessages.Add(Evolution.API.ShippingServices.ResourceFiles.Common.Exception_ErrorParsingResponseAndDescriptionNotAvailable);
                return;
            }

            // The // path finds Error elements at any depth in the reply, not only under Response.
            XmlNodeList nodes = doc.DocumentElement.SelectNodes("//Error");
            if (!Validation.Null(nodes)) {
                foreach (XmlNode node in nodes) {
                    string severity = XMLEx.NodeValue(node.SelectSingleNode("ErrorSeverity"));
                    //Hard error
                    if (!object.Equals("warning", severity.ToLower())) {
                        result.ErrorMessages.Add(string.Format(ResourceFiles.UPSShippingService.Exception_SchedulingErrorLine,
                                                               XMLEx.NodeValue(node.SelectSingleNode("ErrorDescription")),
                                                               severity,
                                                               XMLEx.NodeValue(node.SelectSingleNode("ErrorCode"))));
                        continue;
                    }
                }//foreach 
            }
    
        }

        public ILabelProvider ProvideLabelProvider()
        {
            // Returns a new label provider on every call. ScheduleShipment attaches one to each
            // result.
            return new UPSLabelProvider();
        }

        #endregion

        #region IShippingPrintablesService

        public bool ProvidesShippingLabels
        {
            get { return true; }
        }

        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
        {
            // Lists every document this service can print, whatever the route. The overload below
            // chooses documents for a given route.
            return new Dictionary<Guid, IShippingPrintDocument>{
                {UPSLabelPrintDocument.LabelDocumentId, new UPSLabelPrintDocument()},
                {DefaultCanadianDOCandSLI.DefaultCanadianDOCandSLIDocumentId, new DefaultCanadianDOCandSLI()}
            };
        }

        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
        {
            Dictionary<Guid, IShippingPrintDocument> docs = new Dictionary<Guid, IShippingPrintDocument>();
            // An empty sender or destination country gives an empty set.
            if (Validation.Empty(senderCountry) || Validation.Empty(destinationCountry)) return docs;

            // The Canadian document is added only for shipments from Canada to another country,
            // with case ignored. For example "ca" to "US" adds it, and "CA" to "CA" adds nothing.
            if (senderCountry.Equals("CA", StringComparison.OrdinalIgnoreCase) && !destinationCountry.Equals("CA", StringComparison.OrdinalIgnoreCase)) {
                docs.Add(DefaultCanadianDOCandSLI.DefaultCanadianDOCandSLIDocumentId, new DefaultCanadianDOCandSLI());
            }

            return docs;
        }

        #endregion

        #region UPS Helper Methods

        private void WriteAccessRequest(StringBuilder sb)
        {
            // The writer wraps a StringWriter over the caller's builder. Closing it closes the
            // StringWriter, but the text already written stays in the builder.
            using (XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb))) {
                // The header gets its own XML declaration, because it is sent as a separate
                // document ahead of the request document.
                writer.WriteProcessingInstruction("xml", "version=\"1.0\"");
                writer.WriteStartElement("AccessRequest");
                writer.WriteAttributeString("xml:lang", "en-US");
                writer.WriteElementString("AccessLicenseNumber", GetConfigurationSetting(_configurationSettings, ConfigKey_XMLAccessKey, string.Empty));
                writer.WriteElementString("UserId", GetConfigurationSetting(_configurationSettings, ConfigKey_UserId, string.Empty));
                writer.WriteElementString("Password", GetConfigurationSetting(_configurationSettings, ConfigKey_Password, string.Empty));
                writer.Close();
            }
        }

        #endregion

        #region IShipmentTrackingService Members

        public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con)
        {
            // The template's {TrackingNumber} placeholder and the ReferenceNo stored in Shipments
            // for this ID are both handed to BuildTrackingUrl.
            return ShipmentStatusEmailBuilder.BuildTrackingUrl("http://wwwapps.ups.com/WebTracking/processInputRequest?HTMLVersion=5.0&loc=en&Requester=UPSHome&tracknum={TrackingNumber}&AgreeToTermsAndConditions=yes&ignore=&track.x=22&track.y=6 ",
                                                                Database.StringValue("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'", con));
        }

        #endregion

        #region IShippingServiceProvidesCertificationWizard Members

        /// <summary>
        /// Return the type name (Namespace.ClassName) for the wizard associated with this shipping service.
        /// </summary>
        public string GetCertificationWizardTypeName()
        {
            // An assembly-qualified type name: the type's full name, a comma, then the assembly
            // name. It lets the wizard type be loaded by name.
            return "Evolution.API.ShippingServices.Windows.UPS.wizCertification,Evolution.API.ShippingServices.Windows";
        }

        public bool HasPermissionToUseCertificationWizard()
        {
            // Access depends on the current user's permission named by this key.
            return CurrentUser.ReturnSecurityPermission("CallatorShippingUPSCertification");
        }

        #endregion
    }
}
