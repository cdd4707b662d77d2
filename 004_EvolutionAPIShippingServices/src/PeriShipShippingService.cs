/*
 * Prices packages with a carrier by writing one XML rate request per package, posting it as a form
 * field over HTTP and reading a fee or error items from the XML reply. Initialize must run first:
 * it loads the service's settings into _configurationSettings, which the request header and the
 * OnServer endpoint override both read. CreateDefaultConfiguration and ValidateConfiguration keep
 * three required keys plus an optional server key. ProvideShippingServiceTypes registers seven
 * service types with short codes; each package's ServiceType travels as that code and is mapped
 * back to a display name through the registered table.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Xml;
using Caltanex;
using Evolution.API.Design;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.RateRequest;

#endregion

namespace Evolution.API.ShippingServices
{ /// <summary>
  /// ShippingService for PeriShip.
  /// </summary>
    public class PeriShipShippingService : ShippingServiceBase, Evolution.API.ShippingServices.IShippingQuoteService
    { /// <summary>
        /// Defines global service type ids for reference by the application.
        /// </summary>
        public static class ServiceTypes
        {
            /// <summary>
            /// Application-wide ids for the seven service types. Each is registered in
            /// ProvideShippingServiceTypes together with the code that goes into the request, so an
            /// id and its code are changed together there.
            /// </summary>
            public static readonly Guid PriorityOvernight = new Guid("{E009C275-8710-467B-9DF5-B8772D85B328}");

            public static readonly Guid FedEx2Day = new Guid("{CA3B94AA-2AAD-4506-892F-1D713022F07C}");

            public static readonly Guid StandardOvernight = new Guid("{58763EDA-BB8F-4858-B12F-692D4D7E4616}");

            public static readonly Guid FedExFirstOvernight = new Guid("{76137404-C012-4FDC-8AA1-A8160127296D}");

            public static readonly Guid ExpressSaver = new Guid("{0265391B-36F5-4E55-B141-90AE0DFF1CAE}");

            public static readonly Guid FedExHomeDelivery = new Guid("{0DF070FF-E591-43D6-8CDF-4767C8B799C5}");

            public static readonly Guid FedExGround = new Guid("{0D412458-CE4E-4A81-B8E8-AAA8DE506092}");
        }

        /// <summary>
        /// The config key names
        /// </summary>
        public const string ConfigKey_ShipperID = "PeriShip.ShipperID",
                            ConfigKey_Password = "PeriShip.Password",
                            ConfigKey_ShipperZip = "PeriShip.ShipperZipCode";

        /// <summary>Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.</summary>
        public const string ConfigKey_ServerUrl = "PeriShip.ServerUrl";

        /// <summary>
        /// Endpoint for every rate request; OnServer may replace its scheme, host and port with
        /// those of the ServerUrl setting while keeping the path.
        /// </summary>
        public const string ServiceUrl = "https://www.periship.com/invoicing/controller/PeriShip.php";

        /// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
        private string OnServer(string url)
        {
            // An absent or empty ServerUrl setting leaves the carrier's URL untouched.
            string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, string.Empty);
            // Only the PathAndQuery of the given URL survives, resolved against the configured
            // server, so the setting supplies scheme, host and port while the path stays the same.
            // A server value that is not an absolute URI makes the Uri constructor throw.
            return Validation.Empty(server) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
        }

        /// <summary>
        /// Created once per service instance and returned by PackagingProvider; it holds a
        /// reference back to this service.
        /// </summary>
        private readonly PeriShipPackagingProvider _packagingProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="PeriShipShippingService"/> class.
        /// </summary>
        public PeriShipShippingService()
            : base(Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceName)
        { // ReSharper restore RedundantNameQualifier
            // The provider receives this instance, so its packaging belongs to the service that
            // created it.
            _packagingProvider = new PeriShipPackagingProvider(this);
        }

        /// <summary>Initialize an instance of this IShippingService</summary>
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Base calls dispose on connection.")]
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        { // ReSharper restore RedundantNameQualifier
            // Must be called before any quote: GetDomesticRateQuote and OnServer read
            // _configurationSettings, which is only set here. Returns this so the call can be
            // chained after construction.
            _serviceId = serviceId;

            _configurationSettings = GetConfigurationSettings(serviceId, con);
            return this;
        }

        /// <summary>
        /// Creates the default this shipping service's configuration settings.
        /// </summary>
        /// <param name="serviceId">The service id.</param>
        /// <returns>
        /// Datatable that represents the structure for a default shipper settings.
        /// </returns>
        public override DataTable CreateDefaultConfiguration(Guid serviceId)
        { // ReSharper restore RedundantNameQualifier
            // Starts from the base class's empty table and adds one row per required key, each
            // with an empty value and the String data type.
            var dt = CreateEmptyConfigurationTable();

            // Username
            AddNewConfigurationRow(serviceId, dt, ConfigKey_ShipperID,
                                   Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_ShipperID,
                                   string.Empty, CustomDataTypes.String, true);

            // Password
            AddNewConfigurationRow(serviceId, dt, ConfigKey_Password,
                                   Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_Password,
                                   string.Empty, CustomDataTypes.String, true);

            // Shipper zip code
            AddNewConfigurationRow(serviceId, dt, ConfigKey_ShipperZip,
                                   Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_ShipperZipCode,
                                   string.Empty, CustomDataTypes.String, true);

            return dt;
        }

        /// <summary>
        /// Makes any necessary additions or modifications to configuration data.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public override void ValidateConfiguration(DataTable settings)
        { // ReSharper restore RedundantNameQualifier
            // Commits the table's pending edits first, so the rows this method adds are the only
            // pending changes afterwards.
            settings.AcceptChanges();

            // The lookup is a snapshot taken before any rows are added; it is only used to see
            // which keys already exist.
            var nvc = GetConfigurationAsLookup(settings);

            // Each required key missing from the stored settings is added with an empty value, as
            // in CreateDefaultConfiguration, so an older stored configuration gains new keys
            // without losing the values it already has.
            if (!nvc.ContainsKey(ConfigKey_ShipperID))
            {
                AddNewConfigurationRow(settings, ConfigKey_ShipperID,
                                        Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_ShipperID,
                                        string.Empty, CustomDataTypes.String, true);
            }
            if (!nvc.ContainsKey(ConfigKey_Password))
            {
                AddNewConfigurationRow(settings, ConfigKey_Password,
                                        Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_Password,
                                        string.Empty, CustomDataTypes.String, true);
            }
            if (!nvc.ContainsKey(ConfigKey_ShipperZip))
            {
                AddNewConfigurationRow(settings, ConfigKey_ShipperZip,
                                        Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.SettingName_ShipperZipCode,
                                        string.Empty, CustomDataTypes.String, true);
            }


            // Get rid of any unused settings.
            var keepers = new List<string>(new[]
											{
												ConfigKey_ShipperID,
                                                ConfigKey_Password,
												ConfigKey_ShipperZip,
												ConfigKey_ServerUrl
											});
            // Every row whose key is not in keepers is dropped. ServerUrl is kept when present but
            // never added, so the server override stays opt-in.
            RemoveInvalidConfigurationSettings(settings, keepers);
        }

        /// <summary>
        /// Gets the packaging provider.
        /// </summary>
        /// <value>The packaging provider.</value>
        public override IPackagingProvider PackagingProvider
        {
            get { return _packagingProvider; }
        }

        /// <summary>
        /// Defines the services that this shipping provider service provides.
        /// </summary>
        /// <param name="dt">The dt.</param>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        { // ReSharper restore RedundantNameQualifier
            // Each call registers one service type: its GUID, this service's Name, a resource
            // display name and the code that becomes the Service element of the rate request and
            // the ServiceTypeCode matched in LookupServiceNameBasedOnServiceCode. The codes are
            // sent to the carrier exactly as written.
            RegisterServiceType(dt, ServiceTypes.PriorityOvernight,
                                Name,
                                Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_PriorityOvernight,
                                "1", true, false);

            RegisterServiceType(dt, ServiceTypes.FedEx2Day,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServicetType_FedEx2Day,
                               "3", true, false);

            RegisterServiceType(dt, ServiceTypes.StandardOvernight,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_StandardOvernight,
                               "5", true, false);

            RegisterServiceType(dt, ServiceTypes.FedExFirstOvernight,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_FedExFirstOvernight,
                               "6", true, false);

            RegisterServiceType(dt, ServiceTypes.ExpressSaver,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_ExpressSaver,
                               "20", true, false);

            RegisterServiceType(dt, ServiceTypes.FedExHomeDelivery,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_FedExHomeDelivery,
                               "90", true, false);

            RegisterServiceType(dt, ServiceTypes.FedExGround,
                               Name,
                               Evolution.API.ShippingServices.ResourceFiles.PeriShipShippingService.ServiceType_FedExGround,
                               "92", true, false);
        }

        /// <summary>
        /// Gets a value indicating whether [provides USA rates].
        /// </summary>
        /// <value><c>true</c> if [provides USA rates]; otherwise, <c>false</c>.</value>
        public bool ProvidesDomesticRateRequest
        {
            // Domestic quoting is offered; callers can pair this with IsDomesticRateRequest.
            get { return true; }
        }
        /// <summary>
        /// Gets a value indicating whether [provides international rates].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [provides international rates]; otherwise, <c>false</c>.
        /// </value>
        public bool ProvidesInternationalRateRequest
        {
            // International quoting is reported as unavailable, though GetInternationalRateQuote
            // runs the same request path as the domestic quote.
            get { return false; }
        }

        /// <summary>
        /// Determines if the request is for a domestic rate
        /// </summary>
        public bool IsDomesticRateRequest(Address senderAddress, Address destinationAddress)
        {
            // Compares the two country values ignoring case, so us and US count as domestic; both
            // addresses must be non-null.
            return (string.Compare(senderAddress.Country, destinationAddress.Country, true) == 0);
        }

        /// <summary>
        /// Validates the service type to addresses.
        /// </summary>
        /// <param name="serviceTypeConfig">The service type config.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="destination">The destination.</param>
        /// <returns>An error message, or an empty string if this service type can use the specified addresses.</returns>
        public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Address sender,
                                                     Address destination)
        {
            // Checks run in order and stop at the first failure, returning a resource message. The
            // sender needs a country and postal code, while the destination needs only a country;
            // the request itself sends no sender address fields.
            if (Validation.Null(sender))
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SendersAddress;
            if (Validation.Empty(sender.Country))
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SenderCountryCode;
            if (Validation.Empty(sender.PostalCode))
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_SendersPostalCode;
            if (Validation.Empty(destination))
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_DestinationAddress;
            if (Validation.Empty(destination.Country))
                return Evolution.API.ShippingServices.ResourceFiles.Common.Missing_DestinationCountryCode;

            // An empty string means the addresses are acceptable. serviceTypeConfig is not
            // consulted, so every service type gets the same checks.
            return string.Empty;
        }

        /// <summary>
        /// Gets the rate quote.
        /// </summary>
        /// <returns>
        /// The rate estimate results.
        /// </returns>
        public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
        { // ReSharper restore RedundantNameQualifier
            // A null or empty package list gives null rather than an empty result, so callers must
            // check for null.
            if (Validation.Null(packages) || packages.Count == 0) return null;

            // One result collects the rates and errors of all packages; a failure on one package
            // is recorded and the loop moves on to the next.
            var r = new RateEstimateResult();

            foreach (Package p in packages)
            {
                // A fresh builder and writer per package: each package is quoted with its own
                // request and its own HTTP call.
                var sb = new StringBuilder();

                var writerSetting = new XmlWriterSettings();
                writerSetting.CloseOutput = true;
                // The payload is the bare request element with no XML declaration in front of it.
                writerSetting.OmitXmlDeclaration = true;

                // Disposing the writer at the end of this using block flushes every element into
                // sb, which is why sb is only read after the block.
                using (var w = XmlWriter.Create(sb, writerSetting))
                {
                    // The request has four sections in this order: RequestHeader with the account
                    // settings, RecipientInfo, PackageInfo and ReturnType.
                    w.WriteStartElement("PeriShipRateRequest");

                    w.WriteStartElement("RequestHeader");
                    // Shipper id and password are always written, as empty elements when the
                    // settings are blank.
                    w.WriteElementString("ShipperID",
                                         GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperID,
                                                                 string.Empty));
                    w.WriteElementString("ShipperPassword",
                                         GetConfigurationSetting(_configurationSettings, ConfigKey_Password,
                                                                 string.Empty));
                    string shipperZip = GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperZip,
                                                                string.Empty);
                    // The zip element is optional: a blank setting leaves it out of the header
                    // altogether.
                    if (!Validation.Empty(shipperZip))
                    {
                        w.WriteElementString("ShipperZIPCode",
                                             GetConfigurationSetting(_configurationSettings, ConfigKey_ShipperZip,
                                                                     string.Empty));
                    }

                    w.WriteEndElement(); //RequestHeader 

                    
                    w.WriteStartElement("RecipientInfo");

                    // Street, city and state are each written only when non-empty.
                    if (!Validation.Empty(p.DestinationAddress.Street))
                        w.WriteElementString("RecipientStreet", p.DestinationAddress.Street);
                    if (!Validation.Empty(p.DestinationAddress.City))
                        w.WriteElementString("RecipientCity", p.DestinationAddress.City);
                    if (!Validation.Empty(p.DestinationAddress.State))
                        w.WriteElementString("RecipientState", p.DestinationAddress.State);

                    // The postal code is always written, trimmed of surrounding spaces, so the
                    // destination must carry one.
                    w.WriteElementString("RecipientZip", p.DestinationAddress.PostalCode.Trim());
                     
                    w.WriteEndElement(); // RecipientInfo


                    w.WriteStartElement("PackageInfo");

                    // Total weight in pounds is rounded up to a whole number: 2.1 lb is sent as 3
                    // and 0.2 lb as 1. F0 formats it with no decimals.
                    w.WriteElementString("Weight", Math.Ceiling(p.Weight.GetTotalWeight(WeightUnits.Pounds)).ToString("F0"));
                    // The package's ServiceType goes out as the service code; it needs to be one
                    // of the codes registered in ProvideShippingServiceTypes for the name lookup
                    // after the reply to find a match.
                    w.WriteElementString("Service", p.ServiceType);
                    // R marks a residential destination and C anything else.
                    w.WriteElementString("RecipientType", ((p.IsResidentialDestination)? "R":"C"));

                    // A signature element with value D is added only when the package asks for a
                    // delivery signature; otherwise no signature element is sent.
                    if (p.RequiresDeliverySignature)                    
                        w.WriteElementString("SignatureType", "D");

                    // The ship date is today by the server clock, moved off the weekend: Sunday
                    // becomes Monday (+1), and Saturday becomes Monday (+2) unless the package
                    // wants Saturday delivery, in which case it stays Saturday and a
                    // SaturdayDelivery Y element is added. Monday to Friday is sent unchanged.
                    System.DateTime ShipDate = DateTime.Now;
                    if (ShipDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        ShipDate = ShipDate.AddDays(1);
                    }
                    // This test runs after the Sunday shift, which can only produce a Monday, so
                    // it only fires on an actual Saturday. A package shipped on a weekday
                    // therefore never gets the SaturdayDelivery element, whatever its flag says.
                    if (ShipDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        if (p.SaturdayDelivery)
                        {
                            w.WriteElementString("SaturdayDelivery", "Y");
                        }
                        else
                        {
                            ShipDate = ShipDate.AddDays(2);
                        }
                    }
                    
                    // Sent as year-month-day.
                    w.WriteElementString("ShipDate", ShipDate.ToString("yyyy-MM-dd"));

                    w.WriteEndElement(); // PackageInfo

                    w.WriteStartElement("ReturnType");
                    // FeeDetail S is the only return option sent; the reply is then read for a
                    // single TotalFee value.
                    w.WriteElementString("FeeDetail", "S");
                    w.WriteEndElement(); //ReturnType

                    w.WriteEndElement();
                }

                
                // The whole XML goes as the value of one form field named shipment;
                // Uri.EscapeDataString percent-encodes its angle brackets, ampersands and spaces
                // so the body stays valid form data. The endpoint passes through OnServer, so the
                // ServerUrl override applies here.
                var response = PerformHttpRequest(OnServer(ServiceUrl),
                    "shipment=" + Uri.EscapeDataString(sb.ToString()));

                // A null reply, or one without a root element, becomes a generic message for this
                // package and no rate is added for it.
                if (response == null || response.DocumentElement == null)
                {
                    r.ErrorMessages.Add("No response from rate service.");
                }
                else
                {
                    // Check if we got an error
                    XmlNodeList errorNodes = response.DocumentElement.SelectNodes("//ErrorItem");
                    // //ErrorItem matches error items anywhere in the reply, not only under the
                    // root. Any match turns the whole package into errors, even if a fee is also
                    // present.
                    if (errorNodes != null && errorNodes.Count > 0)
                    {
                        foreach (XmlNode errorNode in errorNodes)
                        {
                            // Each error becomes "description [code: code]"; a missing
                            // ErrorDescription or ErrorCode child is written as an empty string,
                            // e.g. " [code: 12]".
                            r.ErrorMessages.Add(string.Format("{0} [code: {1}]",
                                                            XMLEx.GetNodeInnerText(errorNode.SelectSingleNode(
                                                                                       "ErrorDescription"),
                                                                                   string.Empty),
                                                            XMLEx.GetNodeInnerText(errorNode.SelectSingleNode(
                                                                                       "ErrorCode"), string.Empty)));
                        }
                    }
                    else
                    {
                        // On success exactly one PostageResult is made for the package, named
                        // after its service type.
                        var pr = new PostageResult();

                        // The display name comes from the registered service types, so an
                        // unregistered code gives an empty name rather than an error.
                        pr.MailServiceName = LookupServiceNameBasedOnServiceCode(p.ServiceType);
                        // The first TotalFee anywhere in the reply is the rate; with no TotalFee
                        // node the default 0.00 is used, so a reply lacking both errors and a fee
                        // yields a zero rate.
                        pr.SetRateFromString(XMLEx.GetNodeInnerText(
                                response.DocumentElement.SelectSingleNode("//TotalFee"), "0.00"));

                        r.AddPackageResult(p, new List<PostageResult> { pr });
                    }
                }
            }
            // Can hold both rates and errors when some packages succeed and others fail.
            return r;
        }

        /// <summary>
        /// Gets the international rate quote.
        /// </summary>
        public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
        {
            // International requests take the same path as domestic ones: same endpoint, same
            // request shape and no extra international fields.
            return GetDomesticRateQuote(packages);
        }

        /// <summary>
        /// Lookups the name of the service based on service code.
        /// </summary>
        /// <param name="serviceCode">The service code.</param>
        private string LookupServiceNameBasedOnServiceCode(string serviceCode)
        {
            // Stays empty when no registered service type has this code.
            string serviceName = string.Empty;
            // Single quotes are doubled because the code is embedded in a DataTable.Select string
            // literal: O'X becomes 'O''X'. A null code is treated as empty.
            string escapedCode = (serviceCode ?? string.Empty).Replace("'", "''");
            // Select filters the table from GetShippingServiceTypes on its ServiceTypeCode column;
            // if several rows share a code, the first one wins.
            DataRow[] match = GetShippingServiceTypes().Select("ServiceTypeCode='" + escapedCode + "'");
            if (!Validation.Null(match) && match.Length > 0)
            {
                serviceName = ConvertEx.ToStringEx(match[0]["ServiceTypeName"]);
            }
            return serviceName;
        }
    }
}
