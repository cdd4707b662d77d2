#region Using Directives
using Caltanex;
using Caltanex.Text;

using Evolution.API.Design;

using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.FedEx;
using Evolution.API.ShippingServices.RateRequest;

using ShippingSvc = Evolution.API.ShippingServices.FedEx.ShipService_v5;
using RateSvc = Evolution.API.ShippingServices.FedEx.RateService_v5;

using System;
using System.Xml;
using System.Text;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Provides Web Services access to FedEx.
    /// 
    /// (!)
    /// For more information on FedEx's version of the shipping service API refer
    /// to http://www.fedex.com/us/solutions/independent/developer/help/v9/dvg/index.html?tag=shippingapi
    /// 
    /// (!)
    /// For reference information also refer to the Fedex "Developer's Guide" the portion dealing with 
    /// building a web services interface.
    /// 
    /// Also, if using a test account use the following connection string:
    /// https://gatewaybeta.fedex.com:443/web-services
    /// 
    /// and if using a real account use the following connection string:
    /// https://gateway.fedex.com:443/web-services
    /// </summary>
    public class FedExShippingService : ShippingServiceBase,
                                        IShippingQuoteService,
                                        IScheduleShipmentService,
                                        IShippingPrintablesService,
                                        IShipmentTrackingService,
                                        IShippingServiceProvidesCertificationWizard
    {
        #region Constants

        /// <summary>
        /// Identifies the FedEx shipping service.
        /// </summary>
        internal static readonly string FedEx_ServiceName = ResourceFiles.FedExShippingService.ServiceName;

        ///<summary>
        ///Identifies the configuration setting used to store
        ///this service's account number.
        ///</summary>
        public const string ConfigKey_AccountNumber = "FedEx.AccountNumber";

        ///<summary>
        ///Identifies the configuration setting used to store
        ///this service's meter number.
        ///</summary>
        public const string ConfigKey_MeterNumber = "FedEx.MeterNumber";

        ///<summary>
        ///Identifies the configuration setting used to store
        ///this service's autentication key.
        ///</summary>
        public const string ConfigKey_ServiceKey = "FedEx.ServiceKey";

        ///<summary>
        ///Identifies the configuration setting used to store
        ///this service's autentication password.
        ///</summary>
        public const string ConfigKey_ServicePassword = "FedEx.ServicePassword";

        ///<summary>
        ///Identifies the configuration setting used to store a value
        ///indicating that the service provider does not provide a means to schedule
        ///a shipment but that it is currently configured to.
        ///
        ///Primary example of this is eBay who doesn't offer a way to create
        ///and schedule a shipment but the service can accept a complete shipment record from Callator, create
        ///and print the label.  This allows us to not have to duplicate the service information
        ///when in fact it is a shipper other than eBay who is managing the package delivery.
        ///(See comments under IShippingQuoteSchedule interface spec)
        ///</summary>
        public const string ConfigKey_ServiceSchedulesShipments = "FedEx.ServiceSchedulesShipments";

        ///<summary>
        ///Default Currency to use for COD and Customs Declarations
        ///If not specified, values from the Address data will be used.
        ///</summary>
        public const string ConfigKey_DefaultCurrenceyCode = "FedEx.DefaultCurrencyCode";

        ///<summary>
        ///Identifies the configuration setting used to store
        ///an indicator to pass requests at a test service.
        ///</summary>
        public const string ConfigKey_UseTestServer = "FedEx.UseTestServer";

        ///<summary>
        ///Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.
        ///</summary>
        public const string ConfigKey_ServerUrl = "FedEx.ServerUrl";

        ///<summary>
        ///Location of the Fedex's test server.
        ///The value should be changed to the Fedex production
        ///server information once an account is validated and/or
        ///new and corrected information has been downloaded from
        ///FedEx.
        ///
        ///See http://www.fedex.com/us/solutions/independent/developer/help/v9/dvg/index.html?tag=DeveloperGuide
        /// for more information
        ///</summary>
        public const string TestServiceUrl = "https://gatewaybeta.fedex.com:443/web-services";

        /// <summary>
        /// The URL for the production environment
        /// </summary>
        public const string ProductionServiceUrl = "https://gateway.fedex.com:443/web-services";

        #endregion
        #region Member Variables

        /// <summary>
        /// Since the FedEx.PackagingProvider requires that the shipping
        /// service be initialized before calling any of its 
        /// methods, we create a private instance variable here
        /// so this isn't required, it's always done at the onset.
        /// 
        /// This way outside callers can still call the PackagingProvider
        /// as they would any other service without needing to perform
        /// one step.
        /// 
        /// If the developer doesn't call the Initialize(id, con) method 
        /// prior to calling the PackagingProvider then this instance will
        /// initialize itself by using its parent (this) object.
        /// </summary>
        private readonly FedExPackagingProvider_v5 _packagingProvider;

        #endregion
        #region Properties
        /// <summary>
        ///Provides access to the FedEx account number being used to
        ///contact the FedEx service
        ///</summary>
        private string FedExAccountNumber
        {
            get
            {
                return GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNumber, string.Empty);
            }
        }

        /// <summary>
        ///Provides access to the FedEx meter number being used to
        ///contact the FedEx service
        ///</summary>
        private string FedExMeterNumber
        {
            get
            {
                return GetConfigurationSetting(_configurationSettings, ConfigKey_MeterNumber, string.Empty);
            }
        }

        /// <summary>
        ///Provides access to the FedEx service key being used to
        ///contact the FedEx service
        ///</summary>
        private string FedExServiceKey
        {
            get
            {
                return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceKey, string.Empty);
            }
        }

        /// <summary>
        ///Provides access to the FedEx service password being used to
        ///contact the FedEx service
        ///</summary>
        private string FedExServicePassword
        {
            get
            {
                return GetConfigurationSetting(_configurationSettings, ConfigKey_ServicePassword, string.Empty);
            }
        }

        ///<summary>
        ///Provides access to the Default Currency Code to be used
        ///when requesting COD or declaring Customs values.
        ///
        ///If no code is configured to be used a value from the
        ///sender and destinations addresses will be used instead.
        ///</summary>
        private string FedExDefaultCurrencyCode
        {
            get
            {
                return GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultCurrenceyCode, "USD");
            }
        }

        /// <summary>
        /// Provides access to the value indicating whether the service should route
        /// all service requests at the FedEx test server or at the production server.
        /// Method returns true to indicate that test server should be used, or false
        /// if the production server should be used.
        /// 
        /// Note: Requests sent to a FedEx testing server are not billed... billing ony occurs
        /// for requests sent to FedEx production servers.
        ///</summary>
        private bool UseTestServer
        {
            get
            {
                // CreateDefaultConfiguration stores True here, so a new configuration sends
                // requests to the test server until the setting is changed.
                return ConvertEx.ToBool(GetConfigurationSetting(_configurationSettings, ConfigKey_UseTestServer, bool.TrueString));
            }
        }

        /// <summary>
        /// Returns the value in the UseTestServer property as a conditional statement. 
        /// The value returned is the FedEx Test Service URL if UseTestServer
        /// returns true or the value of the FedEx Production Service URL otherwise
        /// </summary>
        private string GetServiceUrl()
        {
            if (UseTestServer)
            {
                return OnServer(TestServiceUrl);
            }
            else
            {
                return OnServer(ProductionServiceUrl);
            }
        }

        /// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
        private string OnServer(string url)
        {
            string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, String.Empty);
            return Validation.Empty(server) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
        }

        #endregion
        #region Constructor(s)

        /// <summary>
        /// Instantiates aninstance of this type.
        /// </summary>
        public FedExShippingService()
            : base(FedEx_ServiceName)
        {
            /// ***********************
            /// Note:
            /// ***********************
            /// Do not call any methods/properties here in 
            /// the constructor.
            /// 
            /// Reason:
            /// When creating an instance of a class that implements
            /// this interface the host application will automatically
            /// call the Initialize(id, con) method to pass the needed
            /// values to this object to start it working.
            ///
            _packagingProvider = new FedExPackagingProvider_v5(this);
        }

        #endregion
        #region ShippingServiceBase Overrides

        /// <summary>
        /// Identifies whether or not this service provides COD support
        /// </summary>
        public override bool SupportsCOD 
        {
            get 
            { 
                return true; 
            }
        }

        /// <summary>
        /// Initializes this instance of the shipping service
        /// </summary>
        /// <param name="serviceId">Unique identifier to a service provider record that contains
        /// complete information about the provider.</param>
        /// <param name="con">An open instance of an IDbConnection derivative to be used to communicate
        /// with the database if needed.</param>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            // Sets the id and the settings that every credential, currency and server property
            // reads, so it must run before any request method. _serviceId is also used to find
            // label print settings.
            _serviceId = serviceId;
            _configurationSettings = GetConfigurationSettings(serviceId, con);                    

            return this;
        }

        ///<summary>
        ///Provides access to the configuration settings required for this service provider
        ///in its default state.
        ///</summary>
        public override DataTable CreateDefaultConfiguration(Guid shippingServiceId)
        {
            // These rows must stay in step with ValidateConfiguration, which adds missing keys and
            // removes unknown ones.
            DataTable dt = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_AccountNumber,
                ResourceFiles.FedExShippingService.SettingName_AccountNumber,
                string.Empty,
                CustomDataTypes.String,
                required: true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_MeterNumber,
                ResourceFiles.FedExShippingService.SettingName_AccountMeterNumber,
                string.Empty,
                CustomDataTypes.String,
                required: true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_ServiceKey,
                ResourceFiles.FedExShippingService.SettingName_ServiceKey,
                string.Empty,
                CustomDataTypes.String,
                required: true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_ServicePassword,
                ResourceFiles.FedExShippingService.SettingName_ServicePassword,
                string.Empty,
                CustomDataTypes.String,
                required: true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_ServiceSchedulesShipments,
                ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments,
                bool.TrueString,
                Design.CustomDataTypes.YesNo,
                required: true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_DefaultCurrenceyCode,
                ResourceFiles.FedExShippingService.SettingName_DefaultCurrencyCode,
                string.Empty,
                Design.CustomDataTypes.String,
                required:true);

            AddNewConfigurationRow(shippingServiceId,
                dt,
                ConfigKey_UseTestServer,
                ResourceFiles.Common.SettingName_UseTestService,
                bool.TrueString,
                Design.CustomDataTypes.YesNo,
                required:true);


            return dt;
        }

        ///<summary>
        ///Adds missing new settings controlled by the class to a collection
        ///used by this class and to the shippingService object
        ///based on this object.
        ///</summary>
        public override void ValidateConfiguration(DataTable settings)
        {            
            // Marks the existing rows unchanged first, so the rows added below are the only ones
            // left in the Added state.
            settings.AcceptChanges();

            Dictionary<string,string> currentSettings = GetConfigurationAsLookup(settings);

            if (!currentSettings.ContainsKey(ConfigKey_AccountNumber))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_AccountNumber,
                    ResourceFiles.FedExShippingService.SettingName_AccountNumber,
                    string.Empty,
                    CustomDataTypes.String,
                    required: true);
            }


            if (!currentSettings.ContainsKey(ConfigKey_MeterNumber))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_MeterNumber,
                    ResourceFiles.FedExShippingService.SettingName_AccountMeterNumber,
                    string.Empty,
                    CustomDataTypes.String,
                    required: true);
            }


            if (!currentSettings.ContainsKey(ConfigKey_ServiceKey))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_ServiceKey,
                    ResourceFiles.FedExShippingService.SettingName_ServiceKey,
                    string.Empty,
                    CustomDataTypes.String,
                    required: true);
            }

            if (!currentSettings.ContainsKey(ConfigKey_ServicePassword))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_ServicePassword,
                    ResourceFiles.FedExShippingService.SettingName_ServicePassword,
                    string.Empty,
                    CustomDataTypes.String,
                    required: true);
            }

            if (!currentSettings.ContainsKey(ConfigKey_ServiceSchedulesShipments))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_ServiceSchedulesShipments,
                    ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments,
                    bool.TrueString,
                    Design.CustomDataTypes.YesNo,
                    required: true);
            }

            if (!currentSettings.ContainsKey(ConfigKey_DefaultCurrenceyCode))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_DefaultCurrenceyCode,
                    ResourceFiles.FedExShippingService.SettingName_DefaultCurrencyCode,
                    string.Empty,
                    Design.CustomDataTypes.String,
                    required: true);
            }

            if (!currentSettings.ContainsKey(ConfigKey_UseTestServer))
            {
                AddNewConfigurationRow(settings,
                    ConfigKey_UseTestServer,
                    ResourceFiles.Common.SettingName_UseTestService,
                    bool.TrueString,
                    Design.CustomDataTypes.YesNo,
                    required: true);
            }

            // Any key not in this list is removed by the call below. A new ConfigKey must also
            // appear in the checks above and in CreateDefaultConfiguration, or it is deleted on
            // the next validation.
            List<string> keepers = new List<string> { ConfigKey_AccountNumber, ConfigKey_MeterNumber,
                                                      ConfigKey_ServiceKey, 
                                                      ConfigKey_ServicePassword,
                                                      ConfigKey_ServiceSchedulesShipments,
                                                      ConfigKey_DefaultCurrenceyCode,
                                                      ConfigKey_UseTestServer,
                                                      ConfigKey_ServerUrl};

            RemoveInvalidConfigurationSettings(settings, keepers);
        }

        ///<summary>
        ///Provides access to the object ised by the base class
        ///to tell it how to build packaging for rate requests
        ///and shipment scheduling requests.
        ///</summary>
        public override IPackagingProvider PackagingProvider
        {
            get 
            {
                return _packagingProvider;
            }
        }

        ///<summary>
        ///Provides the list of service types defined by this object along
        ///with the codes and information needed to request
        ///</summary>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        {
            /// NOTE:
            /// ****
            /// We call RegisterServiceType so that the service type recored in the database
            /// is not created but instead ensured to exist to maintain referential integrity.
            /// We should do this any time we need to reference a service type, ensure it exists
            /// but don't try to create it.
            /// ****

            ///Global Priority Overnight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Priority_Overnight, Name, ResourceFiles.FedExShippingService.ServiceType_PriorityOvernight, RateSvc.ServiceType.PRIORITY_OVERNIGHT.ToString(), true, true);

            ///Standard or Regular Overnight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Standard_Overnight, Name, ResourceFiles.FedExShippingService.ServiceType_StandardOvernight, RateSvc.ServiceType.STANDARD_OVERNIGHT.ToString(), true, true);

            ///FedEx 2nd Day
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_2_Day, Name, ResourceFiles.FedExShippingService.ServiceType_2Day, RateSvc.ServiceType.FEDEX_2_DAY.ToString(), true, true);

            ///FedEx Express Saver (3 Day)
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_Express_Saver, Name, ResourceFiles.FedExShippingService.ServiceType_ExpressSaver, RateSvc.ServiceType.FEDEX_EXPRESS_SAVER.ToString(), true, true);

            ///First Overnight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.First_Overnight, Name, ResourceFiles.FedExShippingService.ServiceType_FirstOvernight, RateSvc.ServiceType.FIRST_OVERNIGHT.ToString(), true, true);

            ///FedEx Ground
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_Ground, Name, ResourceFiles.FedExShippingService.ServiceType_Ground, RateSvc.ServiceType.FEDEX_GROUND.ToString(), true, true);

            ///Ground Home Delivery
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Ground_Home_Delivery, Name, ResourceFiles.FedExShippingService.ServiceType_GroundHomeDelivery, RateSvc.ServiceType.GROUND_HOME_DELIVERY.ToString(), true, true);

            ///FedEx 1 Day Freight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_1_Day_Freight, Name, ResourceFiles.FedExShippingService.ServiceType_1DayFreight, RateSvc.ServiceType.FEDEX_1_DAY_FREIGHT.ToString(), true, true);

            ///FedEx 2 Day Freight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_2_Day_Freight, Name, ResourceFiles.FedExShippingService.ServiceType_2DayFrieght, RateSvc.ServiceType.FEDEX_2_DAY_FREIGHT.ToString(), true, true);

            ///FedEx 3 Day Freight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.FedEx_3_Day_Freight, Name, ResourceFiles.FedExShippingService.ServiceType_3DayFreight, RateSvc.ServiceType.FEDEX_3_DAY_FREIGHT.ToString(), true, true);

            ///International First
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Intl_First, Name, ResourceFiles.FedExShippingService.ServiceType_InternationalFirst, RateSvc.ServiceType.INTERNATIONAL_FIRST.ToString(), true, true);

            ///International Priority
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Intl_Priority, Name, ResourceFiles.FedExShippingService.ServiceType_InternationalPriority, RateSvc.ServiceType.INTERNATIONAL_PRIORITY.ToString(), true, true);

            ///International Economy
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Intl_Economy, Name, ResourceFiles.FedExShippingService.ServiceType_InternationalEconomy, RateSvc.ServiceType.INTERNATIONAL_ECONOMY.ToString(), true, true);

            ///Europe First Intl Priority
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Europe_First_International_Priority, Name, ResourceFiles.FedExShippingService.ServiceType_FirstIntlPriorityEurope, RateSvc.ServiceType.EUROPE_FIRST_INTERNATIONAL_PRIORITY.ToString(), true, true);

            ///International Priority Freight
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Intl_Priority_Freight, Name, ResourceFiles.FedExShippingService.ServiceType_InternationalPriorityFreight, RateSvc.ServiceType.INTERNATIONAL_PRIORITY_FREIGHT.ToString(), true, true);

            ///International Economy Frightt
            ShippingServiceBase.RegisterServiceType(dt, ServiceTypes.Intl_Economy_Freight, Name, ResourceFiles.FedExShippingService.ServiceType_InternationalEconomyFreight, RateSvc.ServiceType.INTERNATIONAL_ECONOMY_FREIGHT.ToString(), true, true);

        }


        #endregion
        #region IShippingQuoteService Implementation

        /// <summary>
        /// Provides access to whether or not the service provides rate requests
        /// </summary>
        public bool ProvidesDomesticRateRequest
        {
            get
            {
                /// ***********
                /// Note:
                /// This needs to return true for this object to be eligible for inclusion in
                /// quote requests
                /// ***********
                return true;
            }
        }

        /// <summary>
        /// Provides access to whether or not the service provides rate requests
        /// </summary>
        public bool ProvidesInternationalRateRequest
        {
            get
            {
                /// ***********
                /// Note:
                /// This needs to return true for this object to be eligible for inclusion in
                /// quote requests
                /// ***********
                return true;
            }
        }

        /// <summary>
        /// Provides an easy means to know if a rate request is a domestic type.... meaning
        /// the origin and destination are the same country.
        /// </summary>
        public bool IsDomesticRateRequest(Address senderAddress, Address destinationAddress)
        {
            // Compares country codes ignoring case, so "us" and "US" match. Both addresses and
            // their Country values must be non-null, or ToUpper throws.
            return (senderAddress.Country.ToUpper() == destinationAddress.Country.ToUpper());
        }

        /// <summary>
        /// Ensures that the combinations of service type and addresses needed for a request is
        /// sound and returns an empty string if successful, or an error message of what is wrong.
        /// </summary>
        public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
        {
            // Returns the first problem found, checking the sender before the destination. An
            // empty string means the combination is accepted.
            if (sender == null) return ResourceFiles.Common.Missing_SendersAddress;
            if (Validation.Empty(sender.Country)) return ResourceFiles.Common.Missing_SenderCountryCode;
            // Postal codes are required only for US and Canadian addresses.
            if (sender.Country.ToUpper().Equals("US") ||
                sender.Country.ToUpper().Equals("CA"))
            {
                if (Validation.Empty(sender.PostalCode)) return ResourceFiles.Common.Missing_SendersPostalCode;
            }

            if (Validation.Empty(destination))
                return ResourceFiles.Common.Missing_DestinationAddress;
            if (Validation.Empty(destination.Country)) return ResourceFiles.Common.Missing_DestinationCountryCode;
            if (destination.Country.ToUpper().Equals("US") ||
                destination.Country.ToUpper().Equals("CA"))
            {
                if (Validation.Empty(destination.PostalCode)) return ResourceFiles.Common.Missing_DestinationPostalCode;
            }

            // The US domestic types include the three freight services. Every other id, including
            // the international types, skips the country-pair check.
            if (ServiceTypes.GetUSDomesticServiceTypes().Contains(serviceTypeConfig.Id))
            {
                // Two country codes joined, e.g. sender US to destination CA gives "USCA".
                string combination = sender.Country.ToUpper() + destination.Country.ToUpper();

                // Ground accepts only the six pairs listed, so "USPR" is rejected even though
                // "CAPR" is allowed. Every other US domestic type requires "USUS".
                if (serviceTypeConfig.Id == ServiceTypes.FedEx_Ground)
                {
                    //United States, CA, PR
                    if (combination != "USUS" && combination != "USCA" && combination != "CAUS" && combination != "CACA" && combination != "CAPR" && combination != "PRCA")
                    {
                        return ResourceFiles.FedExShippingService.Exception_GroundSupportOnlyNorthAmerica;
                    }
                }
                else if (combination.Equals("USUS") == false)                
                    return ResourceFiles.Common.Exception_DestinationMustBeUS;
            }
            else
            {
                // Europe First International Priority is refused only for US, CA, MX and PR
                // destinations. The sender country is not checked.
                if (serviceTypeConfig.Id == ServiceTypes.Europe_First_International_Priority)
                {
                    if ((destination.Country.ToUpper().Equals("US")) ||
                        (destination.Country.ToUpper().Equals("CA")) ||
                        (destination.Country.ToUpper().Equals("MX")) ||
                        (destination.Country.ToUpper().Equals("PR"))) 
                        return ResourceFiles.FedExShippingService.Exception_ServiceTypeIsEuropeOnly;
                }
            }

            return string.Empty;

        }

        /// <summary>
        /// Requests a rate estimate for the provided collection of packages and recipient information.        
        /// </summary>
        /// <remarks>
        /// It is up to the implementing object to translate the collection of packages in
        /// the list to their respective weight and dimensions that are matched to pre-defined
        /// package layouts and configurations used by each service provider who implements
        /// this method.
        /// 
        /// If the any of the items in the packages collection fail due to bad values
        /// for recipient information, package layout, weight, dimensions or any other
        /// provided information then an exception is thrown requiring the actual action
        /// be placed in a try/catch.
        /// 
        /// If errors occur at the provider being called, those errors would be returned
        /// as a collection of error messages in the ShippingServiceResult object found within
        /// the returned object.
        /// 
        /// The service type should be provided in the recipient address if available, otherwise
        /// the value in packages[n].ServiceType should be used to determine the best service to request.
        /// 
        /// (!) If the packages[?].ServiceType value is set, it should be the preferred value over anything
        /// set in the recipient address' ServiceType value which may be present to help only if the
        /// packages value is not set.
        /// 
        /// 
        /// USE THE PACKAGE TYPE USED IN ALL SHIPPING REQUESTS PERFORMED ACCORDING TO THIS FORMAT:
        /// Type: Fedex 0.01Lb
        /// Packaging type: FEDEX_ENVELOPE or Code 0295        
        /// </remarks>
        /// <param name="packages">Collection of packages requiring a rate plus recipient information. 
        /// 
        /// NOTES:
        /// : Cannot be null, nor can it contain 0 items
        /// : Cannot contain more than 30 items for FedEx</param>        
        public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
        {
            // A null or empty list returns null rather than an empty result.
            if (packages == null || packages.Count == 0)
                return null;

            // One request object is reused for every package. Credentials and client details are
            // set once. RequestedShipment is rebuilt on each pass, so no address, COD or signature
            // detail from one package reaches the next.
            RateSvc.RateRequest request = new RateSvc.RateRequest();

            request.WebAuthenticationDetail = new RateSvc.WebAuthenticationDetail();
            request.WebAuthenticationDetail.UserCredential = new RateSvc.WebAuthenticationCredential();
            request.WebAuthenticationDetail.UserCredential.Key = FedExServiceKey;
            request.WebAuthenticationDetail.UserCredential.Password = FedExServicePassword;
           
            request.ClientDetail = new RateSvc.ClientDetail();
            request.ClientDetail.AccountNumber = FedExAccountNumber;
            request.ClientDetail.MeterNumber = FedExMeterNumber;

            request.TransactionDetail = new RateSvc.TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = ResourceFiles.FedExShippingService.RateRequestCustomerTransactionID;

            request.Version = new RateSvc.VersionId();

            // *******************
            // RESULTS
            // *******************
            RateEstimateResult result = new RateEstimateResult();
            
            // *******************
            // PROXY
            // *******************
            using(RateSvc.RateService service = new RateSvc.RateService())
            {
                service.Url = GetServiceUrl();

                // Feeds SequenceNumber. A package skipped for a bad service type does not advance
                // it.
                int index = 1;

                foreach (Package p in packages)
                {                    
                    request.ReturnTransitAndCommit = false;
                    request.ReturnTransitAndCommitSpecified = true;

                    request.RequestedShipment = new RateSvc.RequestedShipment();

                    request.RequestedShipment.RateRequestTypes = new RateSvc.RateRequestType[1];

                    request.RequestedShipment.Shipper = new RateSvc.Party();
                    request.RequestedShipment.Shipper.Address = new RateSvc.Address();
                    if (Validation.Empty(p.SenderAddress.Street2))
                        request.RequestedShipment.Shipper.Address.StreetLines =  new string[] { p.SenderAddress.Street };
                    else
                        request.RequestedShipment.Shipper.Address.StreetLines = new string[] { p.SenderAddress.Street, p.SenderAddress.Street2 };
                    request.RequestedShipment.Shipper.Address.City = p.SenderAddress.City;
                    // State codes longer than two characters are sent empty: "ON" is kept but
                    // "Ontario" is dropped. State must be non-null.
                    if (p.SenderAddress.State.Length <=2)
                        request.RequestedShipment.Shipper.Address.StateOrProvinceCode = p.SenderAddress.State;
                    else
                        request.RequestedShipment.Shipper.Address.StateOrProvinceCode = string.Empty;
                    request.RequestedShipment.Shipper.Address.CountryCode = p.SenderAddress.Country;
                    request.RequestedShipment.Shipper.Address.PostalCode = p.SenderAddress.PostalCode;

                    request.RequestedShipment.Recipient = new RateSvc.Party();
                    request.RequestedShipment.Recipient.Address = new RateSvc.Address();
                    if (Validation.Empty(p.DestinationAddress.Street2))
                        request.RequestedShipment.Recipient.Address.StreetLines = new string[] { p.DestinationAddress.Street };
                    else
                        request.RequestedShipment.Recipient.Address.StreetLines = new string[] { p.DestinationAddress.Street, p.DestinationAddress.Street2 };
                    request.RequestedShipment.Recipient.Address.City = p.DestinationAddress.City;
                    if (p.DestinationAddress.State.Length <= 2)
                        request.RequestedShipment.Recipient.Address.StateOrProvinceCode = p.DestinationAddress.State;
                    else
                        request.RequestedShipment.Recipient.Address.StateOrProvinceCode = string.Empty;
                    request.RequestedShipment.Recipient.Address.CountryCode = p.DestinationAddress.Country;
                    request.RequestedShipment.Recipient.Address.PostalCode = p.DestinationAddress.PostalCode;

                    ///We set this to request using your FedEx account.
                    request.RequestedShipment.ShippingChargesPayment = new RateSvc.Payment();
                    request.RequestedShipment.ShippingChargesPayment.PaymentType = RateSvc.PaymentType.SENDER;
                    request.RequestedShipment.ShippingChargesPayment.PaymentTypeSpecified = true;
                    request.RequestedShipment.ShippingChargesPayment.Payor = new RateSvc.Payor();
                    request.RequestedShipment.ShippingChargesPayment.Payor.AccountNumber = FedExAccountNumber;

                    ///We set this as a default so that we request a typical FedEx pickup and
                    ///not some other weird relationship (i.e. you drop it off to FedEx, you are a FedEx shipper etc)
                    ///See the Fedex Hand-Book for more information.
                    request.RequestedShipment.DropoffType = RateSvc.DropoffType.REGULAR_PICKUP;
                    request.RequestedShipment.DropoffTypeSpecified = true;

                    string errorMessage = string.Empty;

                    try
                    {
                        // p.ServiceType must be a RateService ServiceType member name, matched
                        // case-sensitively. A null value throws inside IsDefined and is caught as
                        // the same message.
                        if (Enum.IsDefined(typeof(RateSvc.ServiceType), p.ServiceType))
                        {
                            request.RequestedShipment.ServiceType = (RateSvc.ServiceType)Enum.Parse(typeof(RateSvc.ServiceType), p.ServiceType);
                            request.RequestedShipment.ServiceTypeSpecified = true;
                        }
                        else
                        {
                            errorMessage = string.Format(ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, p.ServiceType);
                        }
                    }
                    catch
                    {
                        errorMessage = string.Format(ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, p.ServiceType);
                    }

                    if (!Validation.Empty(errorMessage))
                    {
                        // The package is skipped with an error and no rate call is made for it.
                        result.ErrorMessages.Add(errorMessage);
                        continue;
                    }

                    if(p.IsResidentialDestination)
                    {
                        request.RequestedShipment.Recipient.Address.Residential = true;
                        request.RequestedShipment.Recipient.Address.ResidentialSpecified = true;
                    }

                    ///Set this to the appropriate code based on where we are requesting a rate from
                    try
                    {
                        if (Enum.IsDefined(typeof(RateSvc.PackagingType), p.PackageTypeCode))
                        {
                            request.RequestedShipment.PackagingType = (RateSvc.PackagingType)Enum.Parse(typeof(RateSvc.PackagingType), p.PackageTypeCode);
                            request.RequestedShipment.PackagingTypeSpecified = true;
                        }
                        else
                        {
                            request.RequestedShipment.PackagingType = (RateSvc.PackagingType)Enum.Parse(typeof(RateSvc.PackagingType), p.PackageTypeCode);
                            request.RequestedShipment.PackagingTypeSpecified = true;                    
                        }
                    }
                    catch
                    {
                        // Any code Enum.Parse cannot read, including null or empty, is rated as
                        // YOUR_PACKAGING.
                        request.RequestedShipment.PackagingType = RateSvc.PackagingType.YOUR_PACKAGING;
                        request.RequestedShipment.PackagingTypeSpecified = true;
                    }
                    

                    request.RequestedShipment.RateRequestTypes = new RateSvc.RateRequestType[1];

                    // Each package is rated as a shipment of its own, one call per package.
                    request.RequestedShipment.PackageCount = "1";
                    request.RequestedShipment.PackageDetail = RateSvc.RequestedPackageDetailType.INDIVIDUAL_PACKAGES;

                    RateSvc.RequestedPackage rp = new RateSvc.RequestedPackage();

                    rp.SequenceNumber = index.ToString();
                    rp.Weight = new RateSvc.Weight();
                    // Pounds rounded to one decimal with halves away from zero, e.g. 2.25 lb
                    // becomes 2.3.
                    rp.Weight.Value = Math.Round(p.Weight.GetTotalWeight(WeightUnits.Pounds), 1, MidpointRounding.AwayFromZero);

                    // Anything that rounds below 0.1 lb is raised to 0.1. Example: 0.04 lb rounds
                    // to 0.0 and is sent as 0.1.
                    if (rp.Weight.Value < 0.10m) rp.Weight.Value = 0.10m;

                    rp.Weight.Units = RateSvc.WeightUnits.LB;

                    if ((p.Dimensions != null) && (!p.Dimensions.IsEmpty()))
                    {
                        rp.Dimensions = new RateSvc.Dimensions();

                        // Inch and centimetre inputs both go out in inches, rounded up per side.
                        // Examples: 25.4 cm becomes "10" and 10.2 in becomes "11". Other units go
                        // out in centimetres.
                        if (p.Dimensions.SizeUnits == SizeUnits.Inches || p.Dimensions.SizeUnits == SizeUnits.Centimeters) // We need to convert
                        {
                            rp.Dimensions.Height = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Height)).ToString();
                            rp.Dimensions.Width = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Width)).ToString();
                            rp.Dimensions.Length = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Length)).ToString();
                            rp.Dimensions.Units = RateSvc.LinearUnits.IN;
                        }
                        else
                        {
                            rp.Dimensions.Height = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Centimeters, p.Dimensions.Height)).ToString();
                            rp.Dimensions.Width = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Centimeters, p.Dimensions.Width)).ToString();
                            rp.Dimensions.Length = Math.Ceiling(PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Centimeters, p.Dimensions.Length)).ToString();
                            rp.Dimensions.Units = RateSvc.LinearUnits.CM;
                        }
                        
                    }
                    request.RequestedShipment.RequestedPackages = new RateSvc.RequestedPackage[] { rp };

                    // A missing COD currency is filled from the configured default and written
                    // back into the caller's package. The change persists after this call.
                    if (p.CODInformation != null)
                    {
                        if (Validation.Empty(p.CODInformation.CurrencyCode))
                            p.CODInformation.CurrencyCode = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultCurrenceyCode, string.Empty);
                        
                        request.RequestedShipment.SpecialServicesRequested = new RateSvc.ShipmentSpecialServicesRequested();
                        request.RequestedShipment.SpecialServicesRequested.SpecialServiceTypes = new RateSvc.ShipmentSpecialServiceType[] { RateSvc.ShipmentSpecialServiceType.COD };

                        // This reads RequestedPackages[0], so it must stay after the package array
                        // is assigned above.
                        if(request.RequestedShipment.ServiceType == RateSvc.ServiceType.GROUND_HOME_DELIVERY || 
                            request.RequestedShipment.ServiceType == RateSvc.ServiceType.FEDEX_GROUND)
                        {
                            request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested = new RateSvc.PackageSpecialServicesRequested();
                            request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.CodCollectionAmount = new RateSvc.Money();
                            request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.CodCollectionAmount.Amount = p.CODInformation.Amount;
                            request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.CodCollectionAmount.Currency = p.CODInformation.CurrencyCode;
                        }
                        else
                        {
                            request.RequestedShipment.SpecialServicesRequested.CodCollectionAmount = new RateSvc.Money();
                            request.RequestedShipment.SpecialServicesRequested.CodCollectionAmount.Amount = p.CODInformation.Amount;
                            request.RequestedShipment.SpecialServicesRequested.CodCollectionAmount.Currency = p.CODInformation.CurrencyCode;
                        }

                        request.RequestedShipment.SpecialServicesRequested.CodDetail = new RateSvc.CodDetail();
                        if (p.CODInformation.PaymentMethod == CODPaymentMethod.Cash)
                        {
                            request.RequestedShipment.SpecialServicesRequested.CodDetail.CollectionType = RateSvc.CodCollectionType.CASH;
                        }
                        else
                        {
                            request.RequestedShipment.SpecialServicesRequested.CodDetail.CollectionType = RateSvc.CodCollectionType.GUARANTEED_FUNDS;
                        }                        
                    }

                    if (p.RequiresDeliverySignature)
                    {
                        // Reuses the package special services when COD already created them, so a
                        // ground COD amount is not lost when a signature is also needed.
                        if (request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested == null)
                            request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested = new RateSvc.PackageSpecialServicesRequested();
                        request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.SignatureOptionDetail =
                            new RateSvc.SignatureOptionDetail();
                        request.RequestedShipment.RequestedPackages[0].SpecialServicesRequested.SignatureOptionDetail.OptionType =
                            RateSvc.SignatureOptionType.DIRECT;
                    }

                    try
                    {
                        RateSvc.RateReply rateReply = service.getRates(request);

                        // On FAILURE or ERROR, every notification in the reply is copied,
                        // including lower-severity ones, and no rates are recorded for this
                        // package.
                        if (rateReply.HighestSeverity == RateSvc.NotificationSeverityType.FAILURE || 
                            rateReply.HighestSeverity == RateSvc.NotificationSeverityType.ERROR)
                        {
                            foreach (RateSvc.Notification n in rateReply.Notifications)
                            {
                                result.ErrorMessages.Add(string.Format(ResourceFiles.FedExShippingService.Exception_RateRequest, n.Severity, n.Message, n.Source, n.Code));
                            }
                        }
                        else // If we don't have any errors...we can dump out a collection of rates and what they are for
                        {
                            List<PostageResult> prList = new List<PostageResult>();

                            // One PostageResult per reply detail, each using only its first rated
                            // shipment detail.
                            foreach (RateSvc.RateReplyDetail rd in rateReply.RateReplyDetails)
                            {
                                RateSvc.RatedShipmentDetail rsd = rd.RatedShipmentDetails[0];

                                PostageResult pr = new PostageResult();

                                pr.Rate = rsd.ShipmentRateDetail.TotalNetCharge.Amount;
                                pr.CurrencyCode = rsd.ShipmentRateDetail.TotalNetCharge.Currency;
                                // Every result is named after the requested service code, not from
                                // the reply detail. An unregistered code gives an empty name.
                                pr.MailServiceName = LookupServiceNameBasedOnServiceCode(p.ServiceType);

                                prList.Add(pr);
                            }

                            // Only successful packages get a package result; failed ones add only
                            // messages. The result can therefore hold fewer packages than were
                            // passed in.
                            result.AddPackageResult(p, prList);           
                        }
                    }
                    catch (System.Web.Services.Protocols.SoapException soapError)
                    {
                        // The exception is recorded and the loop moves on, so one failed call does
                        // not stop the remaining packages.
                        result.ErrorMessages.Add(ResourceFiles.Common.Exception_ErrorsMakingRateRequest + Environment.NewLine + soapError.ToString());
                    }
                    catch (Exception err)
                    {
                        result.ErrorMessages.Add(ResourceFiles.Common.Exception_ErrorsMakingRateRequest + Environment.NewLine + err.ToString());
                    }

                    index++;
                }

                return result;
            }
        }

        /// <summary>
        /// Provides a way to query for the rates of packages destined for international destinations.
        /// </summary>
        /// <remarks>
        /// It is up to the implementing object to translate the collection of packages in
        /// the list to their respective weight and dimensions that are matched to pre-defined
        /// package layouts and configurations used by each service provider who implements
        /// this method.
        /// </remarks>
        /// <param name="packages">Collection of packages requiring a rate plus recipient information. NOTE:
        /// Cannot be null, nor can it contain 0 items</param>        
        public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
        {
            ///The request is the same for international packages, therefore calling the Domestic Rate request works for FedEx.
            return GetDomesticRateQuote(packages);
        }

        ///<summary>
        ///Attempts to look up the service name based on a provided service code.
        ///If no match is found then an empty value is returned.
        ///</summary>
        private string LookupServiceNameBasedOnServiceCode(string serviceCode)
        {
            string serviceName = string.Empty;

            // Takes the name from the first registered service type whose code matches exactly, or
            // an empty string when none match.
            DataRow[] select = GetShippingServiceTypes().Select("ServiceTypeCode='" + serviceCode + "'");
            if (!Validation.Null(select) && (select.Length > 0))
            {
                serviceName = ConvertEx.ToStringEx(select[0]["ServiceTypeName"]);
            }

            return serviceName;
        }

        #endregion
        #region Scheduling Implementation

        /// <summary>
        /// Provides access to whether or not the service provides a means to schedule a
        /// shipment within domestic territories. Returns true if the service provides this
        /// capability, false otherwise.
        /// </summary>
        public bool ProvidesDomesticShipmentScheduling
        {
            get
            {
                /// ********
                /// Note:
                /// This needs to return true for the service results to be eligible
                /// for inclusion in packing slips.
                /// ********
                return true;
            }
        }

        /// <summary>
        /// Provides access to whether or not the service provides a means to schedule a
        /// shipment between international destinations. Returns true if the service provides this
        /// capability, false otherwise.
        /// </summary>
        public bool ProvidesInternationalShipmentScheduling
        {
            get
            {
                /// ********
                /// Note:
                /// This needs to return true for the service results to be eligible
                /// for inclusion in packing slips.
                /// ********
                return true;
            }
        }

        /// <summary>
        /// Provides access to the value indicating whether or not scheduled shipments can be voided.
        /// </summary>
        public bool AllowsVoidOfScheduledShipment
        {
            get
            {
                /// ********
                /// Note:
                /// This needs to return true for users to be able to void any scheduled shipments
                /// ********
                return true;
            }
        }

        /// <summary>
        /// Provides access to the value indicating whether or not the label is provided as part
        /// of the results of a scheduled shipment.
        /// </summary>
        public bool LabelProvidedByShipmentScheduling
        {
            get
            {
                /// ********
                /// Note:
                /// This should only return true if the shipment scheduling process also
                /// creates and returns the label.
                /// 
                /// ********
                return true;
            }
        }

        /// <summary>
        /// Provides a way for a caller to validate the service type and weight to see if they are acceptable going together.
        /// </summary>
        /// <param name="totalWeight">Weight of the shipment in question.</param>
        /// <param name="serviceTypeConfig">The service type being validated</param>
        /// <returns>Returns true if valid, false otherwise.</returns>
        public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Null arguments throw rather than return false.
            if (serviceTypeConfig == null)
            {
                throw new ShippingServiceException(FedEx_ServiceName, ResourceFiles.Common.Exception_ServiceTypeConfigIsNull);
            }

            if (totalWeight == null)
            {
                throw new ShippingServiceException(FedEx_ServiceName, ResourceFiles.Common.Exception_TotalWeightOfShipmentIsNull);
            }

            if (serviceTypeConfig.Id == ServiceTypes.FedEx_1_Day_Freight || 
                serviceTypeConfig.Id == ServiceTypes.FedEx_2_Day_Freight ||
                serviceTypeConfig.Id == ServiceTypes.FedEx_3_Day_Freight ||
                serviceTypeConfig.Id == ServiceTypes.Intl_Economy_Freight ||
                serviceTypeConfig.Id == ServiceTypes.Intl_Priority_Freight)
            {
                // Freight services accept 150.5 lb and above, while the services below accept less
                // than 150.5 lb. So 150.4 lb is valid only for non-freight, and 150.5 lb only for
                // freight.
                return (totalWeight.GetTotalWeight(WeightUnits.Pounds) >= 150.5m);
            }

            if (serviceTypeConfig.Id == ServiceTypes.Europe_First_International_Priority || 
                serviceTypeConfig.Id == ServiceTypes.FedEx_2_Day || 
                serviceTypeConfig.Id == ServiceTypes.FedEx_Express_Saver || 
                serviceTypeConfig.Id == ServiceTypes.FedEx_Ground ||
                serviceTypeConfig.Id == ServiceTypes.First_Overnight ||
                serviceTypeConfig.Id == ServiceTypes.Ground_Home_Delivery ||
                serviceTypeConfig.Id == ServiceTypes.Intl_Economy ||
                serviceTypeConfig.Id == ServiceTypes.Intl_First ||
                serviceTypeConfig.Id == ServiceTypes.Intl_Priority ||
                serviceTypeConfig.Id == ServiceTypes.Priority_Overnight ||
                serviceTypeConfig.Id == ServiceTypes.Standard_Overnight)
            {
                return (totalWeight.GetTotalWeight(WeightUnits.Pounds) < 150.5m);
            }

            // An id in neither list above throws instead of returning false.
            throw new ShippingServiceException(FedEx_ServiceName, ResourceFiles.FedExShippingService.Exception_MissingServiceTypeCannotValidateWeight);
        }

        /// <summary>
        /// Provides a way for a caller to validate the various shipment related data.
        /// Returns true if valid, false otherwise with the errors in the message array.
        /// Overriden by each service so that special rules for the shipment
        /// can be imposed by the service... no support for COD for example
        /// </summary>
        public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages)
        {
            // Appends to the caller's list. The return value counts every message in it, so a list
            // that arrived non-empty makes this return false.
            if (Validation.Empty(shipment.ReceiverPhone)) 
            {
                errorMessages.Add(ResourceFiles.Common.Missing_DestinationPhoneNumber);
            }

            // The ship date may be at most ten days after today: today plus 10 passes and today
            // plus 11 is rejected. Past dates are not checked here.
            if (shipment.ShipmentDate.Date > DateTime.Today.AddDays(10))
                errorMessages.Add(ResourceFiles.FedExShippingService.Exception_ShipDateNotValid);

            ///FedEx will NEVER allow more than one package per shipment.
            ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errorMessages);

            return (errorMessages.Count == 0); // No messages, then there are no errors.
        }

        /// <summary>
        /// Provides access to whether or not a standard service schedules shipments.
        /// In other words, does the scheduled service schedule and create a record of the package
        /// when it's requested.
        /// 
        /// Returns true if this service is configured to operate this way, false otherwise.
        /// 
        /// For example: FedEx returns a tracking number and other important information through
        /// the Scheduling API, meaning they don't need this method to return anything for them to
        /// work correctly with Callator.
        /// 
        /// Another example is the implementation of this method and ShipmentInformation.ShipmentAlreadScheduled
        /// property in the software for eBay API.  eBay can only provide us a specific set of Service provider
        /// techniques but doesn't offer scheduling.  Because of this we will schedule the shipment in Callator
        /// providing the shipment information but we won't send anything to eBay for the Scheduling.
        /// </summary>
        public bool ServiceIsSetToScheduleShipment
        {
            get
            {
                // Until Initialize has loaded settings, this always reports false.
                if (_configurationSettings != null)
                {
                    /// If this is set to true, it means the service provider does not requrie a shipment record
                    /// to be sent to it and that they don't provide a scheduling mechanism.  They will instead
                    /// recording the shipment to be sent because we're connected to their service and have placed
                    /// a record there and received a tracking number back or whatever.
                    return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true);
                }
                return false;
            }
        }
        /// <summary>
        ///Clarifies whether or not line items are required for the service being scheduled to
        ///work correctly.
        ///</summary>
        public bool SelectedServiceRequiresLineItemsForScheduling(ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Only these four non-freight international types require line items. The
            // international freight types return false.
            if (serviceTypeConfig.Id == ServiceTypes.Intl_Economy ||
                serviceTypeConfig.Id == ServiceTypes.Intl_First ||
                serviceTypeConfig.Id == ServiceTypes.Intl_Priority ||
                serviceTypeConfig.Id == ServiceTypes.Europe_First_International_Priority)
            {
                /// Here we default to just returning true... however it's feasible
                /// that in the future the rules change here and it returns false and
                /// can accept just customs values.  No reason to code this since
                /// from the users perspective, it works either way.. we 
                /// only need to alter package data spec'd by the service and
                /// not what we store here in Callator.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Provides access to a means to request shipment scheduling
        /// on a shipment that is specified within the host system's packing slip records.
        /// 
        /// If the methods support exists, this method has the capability to establish
        /// a shipment tracking number on the FedEx/UPS/USPS server and return
        /// that value for storage in the host system.
        /// 
        /// On error, the caller should inspect the Errors and ErrorDescription collections
        /// to determine the problem that was encountered.
        /// 
        /// 
        /// USE THE PACKAGE TYPE USED IN ALL SHIPPING REQUESTS PERFORMED ACCORDING TO THIS FORMAT:
        /// Type: Fedex 0.01Lb
        /// Packaging type: FEDEX_ENVELOPE or Code 0295
        /// </summary>
        /// <returns>The results of the scheduling operation.</returns>
        public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
        {
            // Returns null, not a result carrying errors, for a null shipment, zero packages or no
            // configured account number. Callers must handle null.
            if ((shipment == null) || (shipment.PackageCount == 0)) return null;

            if (Validation.Empty(this.FedExAccountNumber))
                return null;

            ShipmentResult sr = new ShipmentResult();
            // The single-package rule is checked before any network call. BuildShipmentRequest
            // reads only Packages[0].
            if(!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, sr)) return sr;

            try
            {
                using(ShippingSvc.ShipService service = new ShippingSvc.ShipService())
                {
                    service.Url = GetServiceUrl();

                    ShippingSvc.ProcessShipmentRequest request = new ShippingSvc.ProcessShipmentRequest();
                    request.WebAuthenticationDetail = new ShippingSvc.WebAuthenticationDetail();
                    request.WebAuthenticationDetail.UserCredential = new ShippingSvc.WebAuthenticationCredential();
                    request.WebAuthenticationDetail.UserCredential.Key = FedExServiceKey;
                    request.WebAuthenticationDetail.UserCredential.Password = FedExServicePassword;

                    request.ClientDetail = new ShippingSvc.ClientDetail();
                    request.ClientDetail.AccountNumber = FedExAccountNumber;
                    request.ClientDetail.MeterNumber = FedExMeterNumber;

                    request.TransactionDetail = new ShippingSvc.TransactionDetail();
                    // The order number is sent as this booking's transaction id.
                    request.TransactionDetail.CustomerTransactionId = shipment.OrderNo;

                    request.Version = new ShippingSvc.VersionId();

                    request.RequestedShipment = BuildShipmentRequest(shipment, sr);
                    // A null request means the service type could not be resolved, and the reason
                    // is already in sr.
                    if ((request.RequestedShipment == null) || (sr.HasErrors)) return sr;

                    ShippingSvc.ProcessShipmentReply processShipmentReply = service.processShipment(request);

                    // Any severity other than FAILURE and ERROR is treated as success.
                    // Notifications on a successful reply are not copied into the result.
                    if ((processShipmentReply.HighestSeverity != ShippingSvc.NotificationSeverityType.FAILURE) &&
                        (processShipmentReply.HighestSeverity != ShippingSvc.NotificationSeverityType.ERROR))
                    {                       
                        // The tracking number is taken from the first completed package, the only
                        // one under the single-package rule. It becomes ReferenceNo, which
                        // VoidShipment and GetWebTrackingUrl later read.
                        sr.SenderAddress = shipment.SenderAddress;
                        sr.DestinationAddress = shipment.ReceiverAddress;
                        //Tracking Number
                        sr.ReferenceNo = processShipmentReply.CompletedShipmentDetail.CompletedPackageDetails[0].TrackingId.TrackingNumber;
                        //Date of Ship
                        sr.ShipDate = shipment.ShipmentDate;
                        //Price
                        if (processShipmentReply.CompletedShipmentDetail.ShipmentRating != null
                            && processShipmentReply.CompletedShipmentDetail.ShipmentRating.ShipmentRateDetails.Length > 0)
                        {
                            // The charge comes from the first rate detail when rating is present,
                            // otherwise 0. Here 0 means no rating came back, not a free shipment.
                            sr.TotalCharge = processShipmentReply.CompletedShipmentDetail.ShipmentRating.ShipmentRateDetails[0].TotalNetCharge.Amount;
                        }
                        else
                        {
                            sr.TotalCharge = 0;
                        }
                    

                        //Label Type and Has Printables
                        sr.SetLabelProvider(ProvideLabelProvider());
                        // HasPrintables needs a label whose first part has a non-empty image.
                        // Later parts are not checked.
                        if (!Validation.Null(processShipmentReply.CompletedShipmentDetail.CompletedPackageDetails[0].Label) &&
                            processShipmentReply.CompletedShipmentDetail.CompletedPackageDetails[0].Label.Parts[0].Image.Length > 0)
                        {
                            sr.HasPrintables = true;
                        }    
                        else
                        {
                            sr.HasPrintables = false;
                        }

                        ///we need to serialize the data down to an xml document for storage
                        ///in the host system for later complete printing and/or record keeping needs
                        FedEx.ServiceResultSerializer_v5 rs = new FedEx.ServiceResultSerializer_v5();
                        XmlDocument xd = rs.SerializeShipmentSchedulingResult(processShipmentReply, request.RequestedShipment.LabelSpecification);

                        // A failed serialization adds an error but keeps the tracking number and
                        // charge already set. sr can then hold a booked shipment and an error at
                        // the same time.
                        if (Validation.Null(xd))
                        {
                            sr.ErrorMessages.Add(ResourceFiles.Common.Exception_ShipmentResponseSerializationFailed);
                        }
                        else
                        {
                            // The stored raw response always starts with a version-only XML
                            // declaration, followed by the document's OuterXml.
                            sr.RawResponse = "<?xml version=\"1.0\" ?>" + xd.OuterXml;
                        }
                    }
                    else
                    {
                        foreach (ShippingSvc.Notification n in processShipmentReply.Notifications)
                        {
                            sr.ErrorMessages.Add(string.Format(ResourceFiles.FedExShippingService.Exception_ShipmentRequest,
                                Environment.NewLine,
                                n.Severity, n.Message, n.Source, n.Code));
                        }
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                // For SOAP faults only the fault detail XML is kept, without the message or stack
                // trace. Other exceptions keep their full ToString.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(ResourceFiles.Common.Exception_ErrorSchedulingShipment);
                if (e.Detail != null)
                {
                    sb.AppendLine(e.Detail.InnerXml);
                }

                sr.ErrorMessages.Add(sb.ToString());
            }
            catch (Exception e)
            {
                sr.ErrorMessages.Add(ResourceFiles.Common.Exception_ErrorSchedulingShipment + Environment.NewLine + e.ToString());
            }

            return sr;
        }

        ///<summary>
        ///Prepares a shipment request for transmission to the service
        ///for domestic and international services.
        ///
        ///NOTE:
        ///If you get an error from the schema validator that says something
        ///"does not conform to minOccurs/MinItems" then it means that
        ///the current object you are populating within this request
        ///is required when it's not.
        ///
        ///(Example:  The Process Shipment Request schema says that Process.RateRequest[]
        ///is optional but when not set, causes the above error to be thrown.
        ///
        ///Another reason for this to happen is because it needs a value outside
        ///of the type it's currently populating.  (Example: The InternationalDetail
        ///needs the sender's address/zip code/country code... not the Payment.Payor object...
        ///both of which are members of ProcessShipmentRequest so setting the InternationalDetail.DutiesPayment.Payment.CountryCode
        ///to the Payor.CountryCode value should have resolved the issue but it didn't.. they BOTH needed the value
        ///
        ///Here's the error on the actual XML node from SoapUI...
        ///'Element} MinOccural/MinItems constraints are not OK with onbtained length, element = {http://fedex.com/ws/ship/v5}RateRequestType
        /// actual length=0 minOccur=1
        ///
        /// XML from SoupUI looks like this...
        /// 
        /// Name} is not an expected element
        /// RateRequestTypes}
        ///
        /// If ArgumentException add if(Caltanex.Validation.Empty(xyz)) around the node in question
        ///</summary>
        private ShippingSvc.RequestedShipment BuildShipmentRequest(ShipmentInformation shipment,
            ShipmentResult schedulingResult)
        {
            // A shipment counts as international when the two countries differ. It also counts
            // when an international service type ships from the US to a US address whose state is
            // PR. Example: sender "US", receiver "US" with state "pr", and International Priority
            // gives true. Customs detail is then built and TotalWeight is left out. The state is
            // only read when the countries match and the service type is international; the
            // countries themselves must always be non-null.
            bool isInternationalShipment = !IsDomesticRateRequest(shipment.SenderAddress, shipment.ReceiverAddress) ||
                                            ((shipment.ServiceTypeConfiguration.IsInternationalServiceType) &&
                                            (shipment.SenderAddress.Country.ToUpper() == "US" &&
                                             shipment.ReceiverAddress.Country.ToUpper() == "US" &&
                                             shipment.ReceiverAddress.State.ToUpper() == "PR" ));

            ShippingSvc.RequestedShipment requestedShipment = new ShippingSvc.RequestedShipment();            
            // Keeps the same tick count and only marks the value Local. The clock time entered is
            // sent unchanged, whatever Kind the original carried.
            requestedShipment.ShipTimestamp = new DateTime(shipment.ShipmentDate.Ticks, DateTimeKind.Local);
            requestedShipment.DropoffType = ShippingSvc.DropoffType.REGULAR_PICKUP;

            List<ShippingSvc.ShipmentSpecialServiceType> specialServicePickUps = new List<ShippingSvc.ShipmentSpecialServiceType>();

            if (shipment.ShipmentDate.DayOfWeek == DayOfWeek.Saturday)
            {
                // Saturday pickup is requested from the ship date alone. A Saturday date with no
                // other special service still creates SpecialServicesRequested further down.
                specialServicePickUps.Add(ShippingSvc.ShipmentSpecialServiceType.SATURDAY_PICKUP);
            }

            string errorMessage = string.Empty;

            try
            {
                // The code must equal a ShipService ServiceType member name exactly, case
                // included. Codes are registered from RateService enum names in
                // ProvideShippingServiceTypes, so both generated enums must keep the same member
                // names. A null code makes Enum.IsDefined throw, and the catch turns that into the
                // same message.
                if (Enum.IsDefined(typeof(ShippingSvc.ServiceType), shipment.ServiceTypeConfiguration.ServiceTypeCode))
                {
                    requestedShipment.ServiceType = (ShippingSvc.ServiceType)Enum.Parse(typeof(ShippingSvc.ServiceType), shipment.ServiceTypeConfiguration.ServiceTypeCode);
                }
                else
                {
                    errorMessage = string.Format(ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, shipment.ServiceTypeConfiguration.ServiceTypeCode);
                }
            }
            catch
            {
                errorMessage = string.Format(ResourceFiles.Common.Exception_UnableToDetermineServiceTypeCode, shipment.ServiceTypeConfiguration.ServiceTypeCode);
            }

            // On an unknown service type the builder returns null and leaves the message in
            // schedulingResult. ScheduleShipment checks for both before calling FedEx.
            if (!Validation.Empty(errorMessage))
            {
                schedulingResult.ErrorMessages.Add(errorMessage);
                return null;
            }

            ShippingSvc.PackagingType packaging = ShippingSvc.PackagingType.YOUR_PACKAGING;
            // Only these six codes select FedEx-supplied packaging, and the match is
            // case-sensitive. Any other code, including an empty one or one with different casing,
            // is sent as YOUR_PACKAGING.
            switch (shipment.Packages[0].PackageTypeCode)
            {
                case "FEDEX_BOX":
                    packaging = ShippingSvc.PackagingType.FEDEX_BOX;
                    break;

                case "FEDEX_ENVELOPE":
                    packaging = ShippingSvc.PackagingType.FEDEX_ENVELOPE;
                    break;

                case "FEDEX_PAK":
                    packaging = ShippingSvc.PackagingType.FEDEX_PAK;
                    break;

                case "FEDEX_TUBE":
                    packaging = ShippingSvc.PackagingType.FEDEX_TUBE;
                    break;

                case "FEDEX_10KG_BOX":
                    packaging = ShippingSvc.PackagingType.FEDEX_10KG_BOX;
                    break;

                case "FEDEX_25KG_BOX":
                    packaging = ShippingSvc.PackagingType.FEDEX_25KG_BOX;
                    break;
            }

            requestedShipment.PackagingType = packaging;

            // TotalWeight is set only for domestic shipments. It is in pounds rounded to one
            // decimal with halves away from zero, e.g. 12.25 lb becomes 12.3.
            if (!isInternationalShipment) //FedEx doesn't allow this to be sent for International Shipments
            {
                requestedShipment.TotalWeight = new ShippingSvc.Weight();
                requestedShipment.TotalWeight.Units = ShippingSvc.WeightUnits.LB;
                requestedShipment.TotalWeight.Value = Math.Round(shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Pounds), 1, MidpointRounding.AwayFromZero);
            }

            requestedShipment.Shipper = new ShippingSvc.Party();
            requestedShipment.Shipper.Contact = new ShippingSvc.Contact();
            requestedShipment.Shipper.Contact.PersonName = shipment.SenderName;
            requestedShipment.Shipper.Contact.CompanyName = shipment.SenderCompanyName;
            requestedShipment.Shipper.Contact.PhoneNumber = shipment.SenderPhone.ToNumbersOnly(false);
            
            requestedShipment.Shipper.Address = new ShippingSvc.Address();
            if (Validation.Empty(shipment.SenderAddress.Street2))
                requestedShipment.Shipper.Address.StreetLines = new string[] { shipment.SenderAddress.Street };
            else
                requestedShipment.Shipper.Address.StreetLines = new string[] { shipment.SenderAddress.Street, shipment.SenderAddress.Street2 };
            requestedShipment.Shipper.Address.City = shipment.SenderAddress.City;

            // Unlike the rate request, the state is sent as given, whatever its length.
            requestedShipment.Shipper.Address.StateOrProvinceCode = shipment.SenderAddress.State;
            requestedShipment.Shipper.Address.PostalCode = shipment.SenderAddress.PostalCode;
            requestedShipment.Shipper.Address.CountryCode = shipment.SenderAddress.Country;

            requestedShipment.Recipient = new ShippingSvc.Party();
            requestedShipment.Recipient.Contact = new ShippingSvc.Contact();
            // The attention-to name goes in as the recipient person, and the receiver name as the
            // company.
            requestedShipment.Recipient.Contact.PersonName = shipment.AttentionToName;
            requestedShipment.Recipient.Contact.CompanyName = shipment.ReceiverName;
            requestedShipment.Recipient.Contact.PhoneNumber = shipment.ReceiverPhone.ToNumbersOnly(false);

            requestedShipment.Recipient.Address = new ShippingSvc.Address();
            if (Validation.Empty(shipment.ReceiverAddress.Street2))
                requestedShipment.Recipient.Address.StreetLines = new string[] { shipment.ReceiverAddress.Street };
            else
                requestedShipment.Recipient.Address.StreetLines = new string[] { shipment.ReceiverAddress.Street, shipment.ReceiverAddress.Street2 };
            requestedShipment.Recipient.Address.City = shipment.ReceiverAddress.City;

            requestedShipment.Recipient.Address.StateOrProvinceCode = shipment.ReceiverAddress.State;
            requestedShipment.Recipient.Address.PostalCode = shipment.ReceiverAddress.PostalCode;
            requestedShipment.Recipient.Address.CountryCode = shipment.ReceiverAddress.Country;

            if (shipment.IsResidentialDestination)
            {
                requestedShipment.Recipient.Address.Residential = true;
                requestedShipment.Recipient.Address.ResidentialSpecified = true;
            }

            // ********** 
            // Who gets charged
            // ********** 
            requestedShipment.ShippingChargesPayment = new ShippingSvc.Payment();
            requestedShipment.ShippingChargesPayment.Payor = new ShippingSvc.Payor();

            // An empty ThirdPartyUPSAccountNo bills the configured account, using the sender's
            // country. Any non-empty value bills that account instead, with PaymentType set to
            // THIRD_PARTY.
            if (Validation.Empty(shipment.ThirdPartyUPSAccountNo))
            {
                requestedShipment.ShippingChargesPayment.PaymentType = ShippingSvc.PaymentType.SENDER;
                requestedShipment.ShippingChargesPayment.Payor.AccountNumber = FedExAccountNumber;
                
                requestedShipment.ShippingChargesPayment.Payor.CountryCode = shipment.SenderAddress.Country;
            }
            else
            {
                //************* NOTE *******
                //It was reported that the original sender of the packages was still the one to get charged
                //despite the setting of a third party with a valid FEDEX account.  We also noted that the third party account
                //in use is not unique so this could be a direct, domestic billing dispute because the other company was not
                //circumvented by this process
                //
                //Looking into it further, the PaymentTypes trumps the Payor value in this way described here:
                //http://stackoverflow.com/questions/4288146/payment-type-and-payor-for-fedex-api-or-magento
                //
                //So we're explicitly setting the payment type to THIRD_PARTY.
                requestedShipment.ShippingChargesPayment.PaymentType = ShippingSvc.PaymentType.THIRD_PARTY;
                requestedShipment.ShippingChargesPayment.Payor.AccountNumber = shipment.ThirdPartyUPSAccountNo;

                string countrCode = shipment.ThirdPartyUPSBillingAddress.Country;

                // When the billing address has no country, the payor country falls back to the
                // receiver's country, not the sender's. ThirdPartyUPSBillingAddress must be
                // non-null whenever a third-party account is set.
                if (Validation.Empty(countrCode)) countrCode = shipment.ReceiverAddress.Country;

                requestedShipment.ShippingChargesPayment.Payor.CountryCode = countrCode;
            }

            if (isInternationalShipment)
            {
                // ********** 
                // Totally arbitrary at the time of this writing.  It might not be arbitrary based on customs guidelines
                // but no information was available so we're charging the duties to the sender ... could be bad...
                // ********** 
                requestedShipment.InternationalDetail = new ShippingSvc.InternationalDetail();

                requestedShipment.InternationalDetail.DutiesPayment = new ShippingSvc.Payment();
                // Duties always go to the configured account with the sender's country, even when
                // shipping charges are billed to a third party.
                requestedShipment.InternationalDetail.DutiesPayment.PaymentType = ShippingSvc.PaymentType.SENDER;
                requestedShipment.InternationalDetail.DutiesPayment.Payor = new ShippingSvc.Payor();
                requestedShipment.InternationalDetail.DutiesPayment.Payor.AccountNumber = FedExAccountNumber;

                requestedShipment.InternationalDetail.DutiesPayment.Payor.CountryCode = shipment.SenderAddress.Country;

                requestedShipment.InternationalDetail.CustomsValue = new ShippingSvc.Money();
                // Customs value is the sum of CustomsPackageValue over every package, e.g. 40.00 +
                // 25.50 = 65.50. Under the single-package rule that ScheduleShipment enforces,
                // this is one package's value.
                requestedShipment.InternationalDetail.CustomsValue.Amount = shipment.Packages.Sum(p => p.CustomsPackageValue);
                requestedShipment.InternationalDetail.CustomsValue.Currency = FedExDefaultCurrencyCode;
                // Currency order is the configured default first, then a code derived from the
                // sender's country. A country that GetCurrencyCode does not list yields an empty
                // currency. The chosen value is reused for every commodity's unit price and
                // customs value below.
                if (Validation.Empty(requestedShipment.InternationalDetail.CustomsValue.Currency))
                {
                    requestedShipment.InternationalDetail.CustomsValue.Currency = GetCurrencyCode(shipment.SenderAddress.Country);
                }

                // Commodities are built only when ShipmentItems and its Items table are present.
                // Each field is filled only if its column is flagged as defined. A table with no
                // defined columns still yields one commodity per row, carrying only NumberOfPieces
                // "1".
                if (!Validation.Null(shipment.ShipmentItems) && !Validation.Null(shipment.ShipmentItems.Items))
                {
                    //Need to build a listing for all items shipping
                    List<Evolution.API.ShippingServices.FedEx.ShipService_v5.Commodity> commodities = 
                        new List<Evolution.API.ShippingServices.FedEx.ShipService_v5.Commodity>();

                    foreach (DataRow dr in shipment.ShipmentItems.Items.Rows)
                    {
                        Evolution.API.ShippingServices.FedEx.ShipService_v5.Commodity item = new Evolution.API.ShippingServices.FedEx.ShipService_v5.Commodity();

                        //To stay consistent with other services, we're setting this value at 1 because
                        //we are including Quantity and QuantityUnits for a fuller picture of the quantity of items of
                        //that type shipping in the package.
                        item.NumberOfPieces = "1";
                        
                        if(shipment.ShipmentItems.DescriptionColumnDefined)
                            item.Description = ConvertEx.ToStringEx(dr[shipment.ShipmentItems.DescriptionColumnName]);
                        if (shipment.ShipmentItems.CountryOfOriginColumnDefined)
                            item.CountryOfManufacture = ConvertEx.ToStringEx(dr[shipment.ShipmentItems.CountryOfOriginColumnName]);
                        if (shipment.ShipmentItems.WeightUnitsColumnDefined && shipment.ShipmentItems.UnitWeightColumnDefined)
                        {
                            UnitWeight uw = new UnitWeight();
                            // The row's weight is converted from its own units to pounds and sent
                            // unrounded, unlike the one-decimal package weight. Example: 500 grams
                            // becomes about 1.1023 lb.
                            uw.SetTotalWeight(UnitWeight.ConvertToWeightUnits(ConvertEx.ToStringEx(dr[shipment.ShipmentItems.WeightUnitsColumnName])),
                                    ConvertEx.ToDecimal(dr[shipment.ShipmentItems.UnitWeightColumnName]));

                            item.Weight = new Evolution.API.ShippingServices.FedEx.ShipService_v5.Weight();
                            item.Weight.Units = Evolution.API.ShippingServices.FedEx.ShipService_v5.WeightUnits.LB;
                            item.Weight.Value = uw.GetTotalWeight(WeightUnits.Pounds);
                        }
                        if (shipment.ShipmentItems.QuantityColumnDefined)
                        {
                            //Quantity = The number of items
                            //Quantity Units = the description of the items... i.e. EA for each etc
                            //We're using EA for each for all as a standard description that is appropriate for customs documents
                            item.Quantity = ConvertEx.ToStringEx(dr[shipment.ShipmentItems.QuantityColumnName]);
                            item.QuantityUnits = "EA";
                        }
                        if (shipment.ShipmentItems.UnitValueColumnDefined)
                        {
                            item.UnitPrice = new Evolution.API.ShippingServices.FedEx.ShipService_v5.Money();
                            item.UnitPrice.Amount = ConvertEx.ToDecimal(dr[shipment.ShipmentItems.UnitValueColumnName]);
                            item.UnitPrice.Currency = requestedShipment.InternationalDetail.CustomsValue.Currency;
                        }
                        if (shipment.ShipmentItems.UnitValueColumnDefined && shipment.ShipmentItems.QuantityColumnDefined)
                        {
                            item.CustomsValue = new Evolution.API.ShippingServices.FedEx.ShipService_v5.Money();
                            // A line's customs value is unit value times quantity, e.g. 12.50 × 4
                            // = 50.00. It needs both columns. With only the unit value, UnitPrice
                            // is sent and CustomsValue stays unset.
                            item.CustomsValue.Amount = ConvertEx.ToDecimal(dr[shipment.ShipmentItems.UnitValueColumnName]) * ConvertEx.ToDecimal(dr[shipment.ShipmentItems.QuantityColumnName]);
                            item.CustomsValue.Currency = requestedShipment.InternationalDetail.CustomsValue.Currency;
                        }
                        if (shipment.ShipmentItems.CustomsCommodityCodeColumnDefined)
                            item.HarmonizedCode = ConvertEx.ToStringEx(dr[shipment.ShipmentItems.CustomsCommodityCodeNumberColumnName]);

                        commodities.Add(item);
                    }

                    requestedShipment.InternationalDetail.Commodities = commodities.ToArray();
                }
                
            }

            ShippingSvc.RequestedPackage requestedPackage1 = new ShippingSvc.RequestedPackage();
            // The sequence is fixed at 1, matching PackageCount "1" below and the single-package
            // rule.
            requestedPackage1.SequenceNumber = "1";
            requestedPackage1.Weight = new ShippingSvc.Weight();
            requestedPackage1.Weight.Units = ShippingSvc.WeightUnits.LB;
            // Package weight is in pounds rounded to one decimal with halves away from zero, e.g.
            // 3.45 lb becomes 3.5.
            requestedPackage1.Weight.Value = Math.Round(shipment.Packages[0].Weight.GetTotalWeight(WeightUnits.Pounds), 1, MidpointRounding.AwayFromZero);
            if ((shipment.Packages[0].Dimensions != null) && (!shipment.Packages[0].Dimensions.IsEmpty()))
            {
                requestedPackage1.Dimensions = new ShippingSvc.Dimensions();
                // Inch and centimetre measurements are both sent in inches, each side rounded up
                // to a whole number. Example: 30 cm is about 11.81 in and is sent as "12". Any
                // other size unit is converted to centimetres and rounded up the same way.
                if (shipment.Packages[0].Dimensions.SizeUnits == SizeUnits.Inches 
                    || shipment.Packages[0].Dimensions.SizeUnits == SizeUnits.Centimeters) // We need to convert
                {
                    requestedPackage1.Dimensions.Units = ShippingSvc.LinearUnits.IN;
                    requestedPackage1.Dimensions.Height = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Inches, shipment.Packages[0].Dimensions.Height)).ToString();
                    requestedPackage1.Dimensions.Width = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Inches, shipment.Packages[0].Dimensions.Width)).ToString();
                    requestedPackage1.Dimensions.Length = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Inches, shipment.Packages[0].Dimensions.Length)).ToString();
                }
                else
                {
                    requestedPackage1.Dimensions.Units = ShippingSvc.LinearUnits.CM;
                    requestedPackage1.Dimensions.Height = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Centimeters, shipment.Packages[0].Dimensions.Height)).ToString();
                    requestedPackage1.Dimensions.Width = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Centimeters, shipment.Packages[0].Dimensions.Width)).ToString();
                    requestedPackage1.Dimensions.Length = Math.Ceiling(PackageDimensions.Convert(shipment.Packages[0].Dimensions.SizeUnits, SizeUnits.Centimeters, shipment.Packages[0].Dimensions.Length)).ToString();    
                }
                
            }

            // The contents description is sent as the package's customer reference. It is left out
            // when empty.
            if (!Validation.Empty(shipment.Packages[0].ContentsDescription))
            {
                requestedPackage1.CustomerReferences =
                    new ShippingSvc.CustomerReference[] { new ShippingSvc.CustomerReference() };
                requestedPackage1.CustomerReferences[0].CustomerReferenceType =
                    ShippingSvc.CustomerReferenceType.CUSTOMER_REFERENCE;
                requestedPackage1.CustomerReferences[0].Value = shipment.Packages[0].ContentsDescription;
            }

            // A one-element RateRequestTypes array is always sent. The summary above describes the
            // schema error raised when it is missing.
            requestedShipment.RateRequestTypes = new ShippingSvc.RateRequestType[1];

            requestedShipment.RequestedPackages = new ShippingSvc.RequestedPackage[] { requestedPackage1 };
            requestedShipment.PackageCount = "1";

            // A missing COD currency is filled from the configured default and written back into
            // the caller's package. The change outlives this call. Unlike
            // FedExDefaultCurrencyCode, this read passes an empty string as its default.
            if (shipment.Packages[0].CODInformation != null)
            {
                if (Validation.Empty(shipment.Packages[0].CODInformation.CurrencyCode))
                    shipment.Packages[0].CODInformation.CurrencyCode = GetConfigurationSetting(_configurationSettings, ConfigKey_DefaultCurrenceyCode, string.Empty);

                // COD is only queued here. It reaches the request when the list is copied into
                // SpecialServiceTypes further down. This block must stay above that copy, or COD
                // drops out of the service types while its amount is still sent.
                specialServicePickUps.Add(ShippingSvc.ShipmentSpecialServiceType.COD);

                if(requestedShipment.SpecialServicesRequested == null)
                    requestedShipment.SpecialServicesRequested = new ShippingSvc.ShipmentSpecialServicesRequested();

                requestedShipment.SpecialServicesRequested.CodDetail = new ShippingSvc.CodDetail();
                if (shipment.Packages[0].CODInformation.PaymentMethod == CODPaymentMethod.Cash)
                {
                    requestedShipment.SpecialServicesRequested.CodDetail.CollectionType = ShippingSvc.CodCollectionType.CASH;
                }
                else
                {
                    requestedShipment.SpecialServicesRequested.CodDetail.CollectionType = ShippingSvc.CodCollectionType.GUARANTEED_FUNDS;
                }

                // For FedEx Ground and Ground Home Delivery the COD amount goes on the package.
                // For every other service it goes on the shipment-level special services.
                // CodDetail sits on the shipment in both cases.
                if(requestedShipment.ServiceType == ShippingSvc.ServiceType.FEDEX_GROUND || 
                   requestedShipment.ServiceType == ShippingSvc.ServiceType.GROUND_HOME_DELIVERY)
                {
                    requestedPackage1.SpecialServicesRequested = new ShippingSvc.PackageSpecialServicesRequested();
                    requestedPackage1.SpecialServicesRequested.CodCollectionAmount = new ShippingSvc.Money();
                    requestedPackage1.SpecialServicesRequested.CodCollectionAmount.Amount = shipment.Packages[0].CODInformation.Amount;
                    requestedPackage1.SpecialServicesRequested.CodCollectionAmount.Currency = shipment.Packages[0].CODInformation.CurrencyCode;
                }
                else
                {
                    requestedShipment.SpecialServicesRequested.CodCollectionAmount = new ShippingSvc.Money();
                    requestedShipment.SpecialServicesRequested.CodCollectionAmount.Amount = shipment.Packages[0].CODInformation.Amount;
                    requestedShipment.SpecialServicesRequested.CodCollectionAmount.Currency = shipment.Packages[0].CODInformation.CurrencyCode;
                }
            }

            if (shipment.RequireSignature)
            {
                // Reuses the package special services object when COD already created it. This
                // keeps the ground COD amount when a signature is also required.
                if (requestedPackage1.SpecialServicesRequested == null)
                    requestedPackage1.SpecialServicesRequested = new ShippingSvc.PackageSpecialServicesRequested();
                requestedPackage1.SpecialServicesRequested.SignatureOptionDetail =
                    new ShippingSvc.SignatureOptionDetail();
                requestedPackage1.SpecialServicesRequested.SignatureOptionDetail.OptionType =
                    ShippingSvc.SignatureOptionType.DIRECT;
            }

            // One assignment carries every shipment-level service gathered above, such as Saturday
            // pickup and COD. Setting SpecialServiceTypes any earlier would miss the types added
            // after it.
            if(specialServicePickUps.Count > 0)
            {
                if (requestedShipment.SpecialServicesRequested == null)
                    requestedShipment.SpecialServicesRequested = new ShippingSvc.ShipmentSpecialServicesRequested();
                requestedShipment.SpecialServicesRequested.SpecialServiceTypes = specialServicePickUps.ToArray();
            }

            ShipmentPrintManager pp = new ShipmentPrintManager(true);

            // The label format follows the print settings. PNG portrait is tried first, then PNG
            // landscape, then PDF, stopping at the first setting that has a printer name.
            PrintSettingsCollection.PrintDocumentSetting ds = pp.FindPrintDocumentSetting(_serviceId, Shipments.FedEx.PngShippingLabelPrintDocument.DocumentIdentifier);
            if (ds == null || Validation.Empty(ds.PrinterName))
            {
                ds = pp.FindPrintDocumentSetting(_serviceId, Shipments.FedEx.PngShippingLabelLandscapePrintDocument.DocumentIdentifier);
            }

            if (ds == null || Validation.Empty(ds.PrinterName))
            {
                ds = pp.FindPrintDocumentSetting(_serviceId, Shipments.FedEx.PDFShippingLabelPrintDocument.DocumentIdentifier);
            }

            // Only a PDF setting with a printer gets a PDF label. A leftover PNG setting without a
            // printer, or no setting at all, falls to the 4x6 PNG branch.
            if (ds != null && ds.DocumentId == Shipments.FedEx.PDFShippingLabelPrintDocument.DocumentIdentifier && !Validation.Empty(ds.PrinterName))
            {
                requestedShipment.LabelSpecification = new ShippingSvc.LabelSpecification();
                // PDF labels print on the top half of a letter-size sheet. The PNG branch below
                // uses 4x6 stock.
                requestedShipment.LabelSpecification.ImageType = ShippingSvc.LabelSpecificationImageType.PDF;
                requestedShipment.LabelSpecification.ImageTypeSpecified = true;
                requestedShipment.LabelSpecification.LabelFormatType = ShippingSvc.LabelFormatType.COMMON2D;
                requestedShipment.LabelSpecification.LabelStockType = ShippingSvc.LabelStockType.PAPER_85X11_TOP_HALF_LABEL;
                requestedShipment.LabelSpecification.LabelStockTypeSpecified = true;
                requestedShipment.LabelSpecification.LabelPrintingOrientation = ShippingSvc.LabelPrintingOrientationType.BOTTOM_EDGE_OF_TEXT_FIRST;
                requestedShipment.LabelSpecification.LabelPrintingOrientationSpecified = true;
            }
            else
            {
                requestedShipment.LabelSpecification = new ShippingSvc.LabelSpecification();
                requestedShipment.LabelSpecification.ImageType = ShippingSvc.LabelSpecificationImageType.PNG;
                requestedShipment.LabelSpecification.ImageTypeSpecified = true;
                requestedShipment.LabelSpecification.LabelFormatType = ShippingSvc.LabelFormatType.COMMON2D;
                requestedShipment.LabelSpecification.LabelStockType = ShippingSvc.LabelStockType.PAPER_4X6;
                requestedShipment.LabelSpecification.LabelStockTypeSpecified = true;
                requestedShipment.LabelSpecification.LabelPrintingOrientation = ShippingSvc.LabelPrintingOrientationType.BOTTOM_EDGE_OF_TEXT_FIRST;
                requestedShipment.LabelSpecification.LabelPrintingOrientationSpecified = true;
            }

            // With send-as details, the label shows this contact and address as its origin. The
            // Shipper party above is still sent as the sender.
            if (shipment.HasSendAsInformation)
            {
                requestedShipment.LabelSpecification.PrintedLabelOrigin = new ShippingSvc.ContactAndAddress();
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Contact = new ShippingSvc.Contact();
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Contact.CompanyName = shipment.SendAsCompanyName;
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Contact.PersonName = shipment.SendAsName;
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Contact.PhoneNumber = shipment.SendAsPhone.ToNumbersOnly(false);
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Contact.EMailAddress = shipment.SendAsEmail;

                requestedShipment.LabelSpecification.PrintedLabelOrigin.Address = new ShippingSvc.Address();
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.City = shipment.SendAsAddress.City;
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.CountryCode = shipment.SendAsAddress.Country;
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.PostalCode = shipment.SendAsAddress.PostalCode;
                requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.StateOrProvinceCode = shipment.SendAsAddress.State;

                if (Validation.Empty(shipment.SendAsAddress.Street2))
                    requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.StreetLines = new string[] { shipment.SendAsAddress.Street };
                else
                    requestedShipment.LabelSpecification.PrintedLabelOrigin.Address.StreetLines =
                        new string[] { shipment.SendAsAddress.Street, shipment.SendAsAddress.Street2 };
            }

            return requestedShipment;
        }

        ///<summary>
        ///Provides a means to obtain a currency code given a country
        ///to assign to customs and COD values when global values are not provided.
        ///</summary>
        private string GetCurrencyCode(string countryCode)
        {
            string result = string.Empty;

            // Lower-cases the country first, so "US" and "us" match, and "uk" and "gb" map to the
            // same code. Unlisted countries give an empty string, and a null country throws.
            switch(countryCode.ToLower())
            {
               case "us": result = "USD"; break; 
               case "ca": result = "CAD"; break;
               case "mx": result = "NMP"; break;
               case "uk": result = "UKL"; break;
               case "gb": result = "UKL"; break;
               case "au": result = "AUD"; break;
               case "pr": result = "USD"; break;
            }

            return result;
        }

        /// <summary>
        /// Voids a previous shipment success result occuring from a call to ScheduleShipment.
        /// </summary>
        /// <param name="shipmentResult">Shipping result record used for verifying
        /// the shipment being requested to be voided.</param>
        public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
        {
            VoidShipmentResult result = new VoidShipmentResult();

            if (Validation.Null(shipmentResult) || Validation.Empty(shipmentResult.ReferenceNo))
            {
                result.ErrorMessages.Add(ResourceFiles.Common.Exception_CantDetermineTrackingNoForVoidResult);
                return result;
            }

            // Only shipments dated today or later can be voided; this is checked before FedEx is
            // called. A ship date of yesterday is rejected. Any time today passes, because today's
            // date is midnight.
            if (shipmentResult.ShipDate < DateTime.Now.Date)
            {
                result.ErrorMessages.Add(ResourceFiles.Common.Exception_ShipDateMustBeFutureForVoid);   
                return result;
            }

            ShippingSvc.DeleteShipmentRequest request = new ShippingSvc.DeleteShipmentRequest();
            request.WebAuthenticationDetail = new ShippingSvc.WebAuthenticationDetail();
            request.WebAuthenticationDetail.UserCredential = new ShippingSvc.WebAuthenticationCredential();
            request.WebAuthenticationDetail.UserCredential.Key = FedExServiceKey;
            request.WebAuthenticationDetail.UserCredential.Password = FedExServicePassword;

            request.ClientDetail = new ShippingSvc.ClientDetail();
            request.ClientDetail.AccountNumber = FedExAccountNumber;
            request.ClientDetail.MeterNumber = FedExMeterNumber;

            request.TransactionDetail = new ShippingSvc.TransactionDetail();
            request.TransactionDetail.CustomerTransactionId = "Delete Shipment"; 

            request.Version = new ShippingSvc.VersionId();

            request.TrackingNumber = shipmentResult.ReferenceNo;
            // Deletes every package under the tracking number, not just the first.
            request.DeletionControl = ShippingSvc.DeletionControlType.DELETE_ALL_PACKAGES;

            /// Send request to FedEx.
            try
            {
                using (ShippingSvc.ShipService service = new ShippingSvc.ShipService())
                {
                    service.Url = GetServiceUrl();

                    ShippingSvc.ShipmentReply reply = service.deleteShipment(request);

                    // A reply with neither FAILURE nor ERROR returns a result with no messages,
                    // which is how a successful void shows.
                    if (reply.HighestSeverity == ShippingSvc.NotificationSeverityType.ERROR || reply.HighestSeverity == ShippingSvc.NotificationSeverityType.FAILURE)
                    {
                        foreach (ShippingSvc.Notification n in reply.Notifications)
                        {
                            result.ErrorMessages.Add(string.Format(ResourceFiles.FedExShippingService.Exception_VoidRequest,
                                Environment.NewLine,
                                n.Severity, n.Message, n.Source, n.Code));
                        }
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException err)
            {
                result.ErrorMessages.Add(ResourceFiles.FedExShippingService.Exception_VoidRequest + Environment.NewLine + err.ToString());
            }
            catch (Exception err)
            {
                result.ErrorMessages.Add(ResourceFiles.FedExShippingService.Exception_VoidRequest + Environment.NewLine + err.ToString());
            }

            return result;
        }

        #endregion
        #region Printing/UI Ability Implementations

        /// <summary>
        /// Provides a label provider for the element of scheduling if applicable.
        /// </summary>
        public ILabelProvider ProvideLabelProvider()
        {
            // A new label provider on each call, bound to this service instance.
            return new FedExLabelProvider_v5(this);
        }

        /// <summary>
        /// Indicates whether or not a memo is being taken to print shipping labels for post notification.
        /// </summary>
        public bool ProvidesShippingLabels
        {
            get { return true; } // True indicates that it does meaning the Data Manger shows the print buttons
        }
        /// <summary>
        /// Provides a list of printable documents supported by this service
        /// The key is the document identifier to use to retrieve the required information
        /// and the value is the name of the document as it should show in the PrintManager
        /// and other UI components
        /// </summary>
        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
        {
            // Returns the full list regardless of countries. The three label ids here are the ones
            // BuildShipmentRequest searches print settings for.
            return new Dictionary<Guid, IShippingPrintDocument>
            {
                { Shipments.FedEx.PngShippingLabelPrintDocument.DocumentIdentifier, new Shipments.FedEx.PngShippingLabelPrintDocument() },
                { Shipments.FedEx.PngShippingLabelLandscapePrintDocument.DocumentIdentifier, new Shipments.FedEx.PngShippingLabelLandscapePrintDocument() },
                { Shipments.FedEx.PDFShippingLabelPrintDocument.DocumentIdentifier, new Shipments.FedEx.PDFShippingLabelPrintDocument() },
                { DefaultCanadianDOCandSLI.DefaultCanadianDOCandSLIDocumentId, new DefaultCanadianDOCandSLI() }
            };
        }

        /// <summary>
        /// Provides a list of printable documents supported by this service
        /// The key is the document identifier to use to retrieve the required information
        /// and the value is the name of the document as it should show in the PrintManager
        /// and other UI components
        /// 
        /// Allows the FedEx implementation to that also defines documentss for UPS to use when needed.
        /// 
        /// If the sender and country destination are not Canada, not documents are returned.  If the senders is Canda and the destination
        /// is not Canda, then the Wed bill provider documents are returned as possible documentss to print.
        /// </summary>
        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
        {
            Dictionary<Guid, IShippingPrintDocument> printableDocuments = new Dictionary<Guid, IShippingPrintDocument>();

            // If either country is missing, an empty dictionary is returned.
            if (Validation.Empty(senderCountry) || Validation.Empty(destinationCountry)) return printableDocuments;

            // Only a Canadian sender shipping outside Canada gets the Canadian document. The
            // comparison ignores case.
            if (senderCountry.Equals("CA", StringComparison.OrdinalIgnoreCase) && !destinationCountry.Equals("CA", StringComparison.OrdinalIgnoreCase))
            {
                printableDocuments.Add(DefaultCanadianDOCandSLI.DefaultCanadianDOCandSLIDocumentId, new DefaultCanadianDOCandSLI());
            }

            return printableDocuments;
        }
        #endregion
        #region IShipmentTrackingService Implementation

        /// <summary>
        /// Provides a means to retrieve a tracking URL that works within a browser
        /// to track a shipment per the instructions from the provider.
        /// </summary>
        /// <param name="shipmentId">Shipment Id to obtain Url for</param>
        public string GetWebTrackingUrl(Guid shipmentId, IDbConnection con)
        {
            // Reads the ReferenceNo that ScheduleShipment stored as the tracking number and hands
            // it to BuildTrackingUrl with the template.
            return ShipmentStatusEmailBuilder.BuildTrackingUrl("http://www.fedex.com/Tracking?tracknumbers={TrackingNumber}&action=track&language=english&cntry_code=us",
                Database.StringValue("SELECT ReferenceNo FROM Shipments WHERE ID='" + shipmentId + "'", con));
        }

        #endregion
        #region IShipmentScheduleServiceProvidesCertificationWizard Implementation

        ///<summary>
        ///Identifies the name of the wizard class that can be instantiated and told to show
        ///as a modal dialog that is used to guide a user whose service provide requires certification of their account.
        ///</summary>
        public string GetCertificationWizardTypeName()
        {
            // The assembly-qualified type name is resolved by name at run time. Renaming the
            // class, its namespace or its assembly breaks this without a build error.
            return "Evolution.API.ShippingServices.Windows.FedEx.wizCertification,Evolution.API.ShippingServices.Windows";
        }

        ///<summary>
        ///Identifies whether the current application user has permission to even use the certification wizard.
        ///This way customers can't do this if they're not allowed - we'll keep the form itself near by.
        ///</summary>
        public bool HasPermissionToUseCertificationWizard()
        {
            return CurrentUser.ReturnSecurityPermission("CallatorShippingFedExCertification");
        }

        #endregion
        #region Service Types
        
        /// <summary>
        /// These GUIDs are the ids passed to RegisterServiceType and compared with
        /// ShippingServiceTypeConfiguration.Id throughout this class. They must stay fixed once
        /// records use them.
        /// </summary>
        public static class ServiceTypes
        {
            ///Global Priority Overnight
            public static readonly Guid Priority_Overnight = new Guid("{8FAD2D74-E4D8-4d5f-B182-A83B9C0FC0AB}");

            ///Standard or Regular Overnight
            public static readonly Guid Standard_Overnight = new Guid("{30E7199F-4B52-4708-A53D-C3EEA7806AEC}");

            ///FedEx 2nd Day
            public static readonly Guid FedEx_2_Day = new Guid("{EA8E2ED1-0288-4c01-8E2D-CE4EB2AD4102}");

            ///FedEx Express Saver (3 Day)
            public static readonly Guid FedEx_Express_Saver = new Guid("{BA7D2EA9-5688-40de-9952-BEADF04CB3E5}");

            ///First Overnight
            public static readonly Guid First_Overnight = new Guid("{F8182DA6-8439-4e1c-B4FD-C288BCD29A25}");

            ///FedEx Ground
            public static readonly Guid FedEx_Ground = new Guid("{A24985A1-1064-4b78-8EFF-9E383081376C}");

            ///Ground Home Delivery
            public static readonly Guid Ground_Home_Delivery = new Guid("{708CCA04-0225-4f8e-B4DD-2FE75BBDC633}");

            ///FedEx 1 Day Freight
            public static readonly Guid FedEx_1_Day_Freight = new Guid("{3F4A8A66-2AA9-4531-BC79-8B29417AA153}");

            ///FedEx 2 Day Freight
            public static readonly Guid FedEx_2_Day_Freight = new Guid("{4CF26F86-4CF2-49fe-899E-9B9DE1744A7D}");

            ///FedEx 3 Day Freight
            public static readonly Guid FedEx_3_Day_Freight = new Guid("{FD480927-F575-4b09-A5BA-05677CDDD0D9}");

            ///International First
            public static readonly Guid Intl_First = new Guid("{8479ADC8-8C06-4216-9C71-D1AB752E4782}");

            ///International Priority
            public static readonly Guid Intl_Priority = new Guid("{EFEC2C5E-1141-446d-8D9E-16F0192B80C8}");

            ///International Economy
            public static readonly Guid Intl_Economy = new Guid("{BC85D713-7FD8-4008-A6B1-BEC13FB59FB5}");

            ///Europe First Intl Priority
            public static readonly Guid Europe_First_International_Priority = new Guid("{9A009F80-53F2-4b98-81FC-8132340C11F5}");

            ///International Priority Freight
            public static readonly Guid Intl_Priority_Freight = new Guid("{F8324D9A-6D32-4379-9DC3-2CE2D1FB3686}");

            ///International Economy Frightt
            public static readonly Guid Intl_Economy_Freight = new Guid("{8CE4D30A-90E3-45e9-B4F5-F0B8BF20030E}");

            /// <summary>
            /// These ids are treated as US domestic by ValidateServiceTypeToAddresses. An id
            /// outside both lists skips both country checks there.
            /// </summary>
            internal static List<Guid> GetUSDomesticServiceTypes()
            {
                return new List<Guid> { FedEx_1_Day_Freight, 
                    FedEx_2_Day, FedEx_2_Day_Freight, FedEx_3_Day_Freight, 
                    FedEx_Express_Saver, FedEx_Ground, First_Overnight, 
                    Ground_Home_Delivery, Priority_Overnight, Standard_Overnight };
            }

            internal static List<Guid> GetIntlServiceTypes()
            {
                return new List<Guid> { Europe_First_International_Priority, Intl_Economy, Intl_Economy_Freight, Intl_First, Intl_Priority, Intl_Priority_Freight };
            }
        }
        
        #endregion
    }
}
