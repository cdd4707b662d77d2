/*
 * Gets shipping rate quotes from the carrier's rate server and checks whether a chosen service
 * type suits the sender and destination addresses. Callers construct the service and then call
 * Initialize to load the configuration settings for a service id. After that they ask for domestic
 * or international quotes, and both kinds go through GetDomesticRateQuote. That method builds a
 * request from the configured merchant id, the language and each package, and sends it in
 * PerformHttpRequest. It then turns the XML reply into rates with the handling fee added. Service
 * types are registered with string codes, and ValidateServiceTypeToAddresses later matches on
 * those codes to choose its address rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Caltanex;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.RateRequest.CanadaPost;
using Evolution.API.ShippingServices.ResourceFiles;
using CanadaPostShippingService_LocalizableResources = Evolution.API.ShippingServices.ResourceFiles.CanadaPostShippingService;
using Common_LocalizableResources = Evolution.API.ShippingServices.ResourceFiles.Common;

namespace Evolution.API.ShippingServices
{
    public class CanadaPostShippingService : ShippingServiceBase, IShippingQuoteService
    {
        /// <summary>
        /// Fixed ids for each service type, in three groups: domestic, Canada to USA, and outside
        /// the USA. ProvideShippingServiceTypes pairs each id with a display name and a numeric
        /// code.
        /// </summary>
        public static class ServiceTypes
        {
            // domestic
            public static readonly Guid Regular = new Guid("{81399A0C-F765-4c2f-B679-EAC8EFDF35F4}");
            public static readonly Guid Expedited = new Guid("{788B09BC-3216-4d51-BDA3-8FC8CD9C51AE}");
            public static readonly Guid XpressPost = new Guid("{6A509E57-74C6-4c3d-B564-3D07B3F9892F}");
            public static readonly Guid PriorityCourier = new Guid("{4C7C6FEE-F16B-452d-9996-B166DF4270B5}");

            // international canada to usa
            public static readonly Guid SmallPacketsSurface_US = new Guid("{F1A64AD2-2689-4a20-80DB-B5E7F27DA194}");
            public static readonly Guid SmallPacketsAir_US = new Guid("{0B47E20D-8D2F-41c1-A7C2-90B35FAFB987}");
            public static readonly Guid ExpeditedUSBusinessContract_US = new Guid("{A57756B5-DC32-44b2-A116-EB6940B01996}");
            public static readonly Guid ExpeditedUSCommercial_US = new Guid("{8F465F10-849D-4225-BFE7-2F1D4BCB0B36}");
            public static readonly Guid XpressPostUSA = new Guid("{5FFAFE43-162C-488d-9209-7B2216D21CC1}");
            public static readonly Guid PurolatorInternational_US = new Guid("{C52E5E62-D09A-4b3e-87BB-4C6E0C43E6F7}");
            public static readonly Guid PuropakInternational_US = new Guid("{9F67547D-3A13-447d-905D-7CBB374E584C}");

            // international outside usa
            public static readonly Guid SmallPacketsSurface_Intl = new Guid("{F36579DD-5957-4bdb-B4FE-E97E00117CAA}");
            public static readonly Guid SurfaceInternational_Intl = new Guid("{7D033C41-FB5F-4fa2-924B-AADDC35250A1}");
            public static readonly Guid SmallPacketsAir_Intl = new Guid("{082021ED-A7ED-4975-ACCC-725FEC7054FB}");
            public static readonly Guid AirInternational_Intl = new Guid("{70B2F852-AE59-4d7f-A909-08D9414FD37C}");
            public static readonly Guid XpressPostInternational_Intl = new Guid("{1780CB92-5167-472d-859C-E57CE63FDACB}");
            public static readonly Guid PurolatorInternational_Intl = new Guid("{E0CFECF9-F509-4d94-B958-236E25578E44}");
            public static readonly Guid PuropakInternational_Intl = new Guid("{171D3DBE-BBB0-44c3-A307-CF30697F3A9A}");
        }

        private readonly CanadaPostPackagingProvider _packagingProvider;

        public CanadaPostShippingService() : base(CanadaPostShippingService_LocalizableResources.ServiceName)
        {
            // The packaging provider is given a reference back to this instance, so each service
            // object owns its own provider.
            _packagingProvider = new CanadaPostPackagingProvider(this);
        }

        /// <summary>
        /// Must run before any rate quote, because GetDomesticRateQuote reads MerchantId, Language
        /// and ProductionUrl from the settings stored here. Returns this instance so the call can
        /// be chained.
        /// </summary>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            _serviceId = serviceId;
            _configurationSettings = GetConfigurationSettings(serviceId, con);

            return this;
        }

        /// <summary>
        /// The keys added here are the same ones GetDomesticRateQuote reads. The merchant id starts
        /// empty. The default URL carries port 30000, and PerformHttpRequest connects straight to
        /// that host and port.
        /// </summary>
        public override DataTable CreateDefaultConfiguration(Guid shippingServiceId)
        {
            DataTable dt = CreateEmptyConfigurationTable();
            AddNewConfigurationRow(shippingServiceId, dt, "MerchantId", CanadaPostShippingService_LocalizableResources.SettingName_MerchantID, String.Empty);
            AddNewConfigurationRow(shippingServiceId, dt, "Language", CanadaPostShippingService_LocalizableResources.SettingName_LanguageCode, "en");
            AddNewConfigurationRow(shippingServiceId, dt, "ProductionUrl", CanadaPostShippingService_LocalizableResources.SettingName_ProductionServiceUrl, "http://sellonline.canadapost.ca:30000", Design.CustomDataTypes.String, false);

            return dt;
        }

        public override void ValidateConfiguration(DataTable settings)
        {
        }

        /// <summary>
        /// The codes registered here are the values ValidateServiceTypeToAddresses switches on.
        /// 1xxx codes are the domestic group, 2xxx codes are Canada to USA, and 3xxx codes are
        /// outside the USA.
        /// </summary>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        {
            RegisterServiceType(dt, ServiceTypes.Regular, Name, CanadaPostShippingService_LocalizableResources.ServiceType_RegularCanDom, "1010");
            RegisterServiceType(dt, ServiceTypes.Expedited, Name, CanadaPostShippingService_LocalizableResources.ServiceType_ExpeditedCanDom, "1020");
            RegisterServiceType(dt, ServiceTypes.XpressPost, Name, CanadaPostShippingService_LocalizableResources.ServiceType_XpressPostCanDom, "1030");
            RegisterServiceType(dt, ServiceTypes.PriorityCourier, Name, CanadaPostShippingService_LocalizableResources.ServiceType_PriorityCourier, "1040");
            
            // international canada to usa
            RegisterServiceType(dt, ServiceTypes.SmallPacketsSurface_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_SmallPacketsSurfaceUS, "2005", false, true);
            RegisterServiceType(dt, ServiceTypes.SmallPacketsAir_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_SmallPacketsAirUS, "2015", false, true);
            RegisterServiceType(dt, ServiceTypes.ExpeditedUSBusinessContract_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_ExpeditedUSBusinessContract, "2020", false, true);
            RegisterServiceType(dt, ServiceTypes.ExpeditedUSCommercial_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_ExpeditedUSCommercial, "2025", false, true);
            RegisterServiceType(dt, ServiceTypes.XpressPostUSA, Name, CanadaPostShippingService_LocalizableResources.ServiceType_XpressPostUSA, "2030", false, true);
            RegisterServiceType(dt, ServiceTypes.PurolatorInternational_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_PurolatorIntl_US, "2040", false, true);
            RegisterServiceType(dt, ServiceTypes.PuropakInternational_US, Name, CanadaPostShippingService_LocalizableResources.ServiceType_PuropakIntl_US, "2050", false, true);
            
            // international outside usa
            RegisterServiceType(dt, ServiceTypes.SmallPacketsSurface_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_SmallPacketsSurfaceIntl, "3005", false, true);
            RegisterServiceType(dt, ServiceTypes.SurfaceInternational_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_SurfaceIntl, "3010", false, true);
            RegisterServiceType(dt, ServiceTypes.SmallPacketsAir_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_SmallPacketsAirIntl, "3015", false, true);
            RegisterServiceType(dt, ServiceTypes.AirInternational_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_AirIntl, "3020", false, true);
            RegisterServiceType(dt, ServiceTypes.XpressPostInternational_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_XpressPostIntl, "3025", false, true);
            RegisterServiceType(dt, ServiceTypes.PurolatorInternational_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_PurolatorIntl, "3040", false, true);
            RegisterServiceType(dt, ServiceTypes.PuropakInternational_Intl, Name, CanadaPostShippingService_LocalizableResources.ServiceType_PuropakIntl, "3050", false, true);
        }

        public override IPackagingProvider PackagingProvider
        {
            get { return _packagingProvider; }
        }

        public bool ProvidesDomesticRateRequest
        {
            get { return true; }
        }

        public bool ProvidesInternationalRateRequest
        {
            get { return true; }
        }

        public bool IsDomesticRateRequest(Design.Address senderAddress, Design.Address destinationAddress)
        {
            // Joins the upper-cased country codes so one comparison covers both ends. For example,
            // "ca" and "CA" give "CACA", which is domestic, while "CA" and "US" give "CAUS", which
            // is not.
            return Equals(senderAddress.Country.ToUpper() + destinationAddress.Country.ToUpper(), "CACA");
        }

        /// <summary>
        /// Returns an empty string when the service type fits the addresses. Otherwise it returns
        /// the localized message of the first check that fails. Sender checks run before
        /// destination checks, so a missing sender is reported even when the destination is also
        /// incomplete.
        /// </summary>
        public string ValidateServiceTypeToAddresses(ShippingServiceTypeConfiguration serviceTypeConfig, Design.Address sender, Design.Address destination)
        {
            if (Validation.Null(sender)) return Common_LocalizableResources.Missing_SendersAddress;
            if (Validation.Empty(sender.Country)) return Common_LocalizableResources.Missing_SenderCountryCode;
            if (Validation.Empty(sender.PostalCode)) return Common_LocalizableResources.Missing_SendersPostalCode;
            if (!Equals(sender.Country.ToUpper(), "CA")) return CanadaPostShippingService_LocalizableResources.Exception_SenderCountryNotCanada;
            if (Validation.Empty(destination)) return Common_LocalizableResources.Missing_DestinationAddress;
            if (Validation.Empty(destination.Country)) return Common_LocalizableResources.Missing_DestinationCountryCode;

            // Domestic types need both ends in Canada and a destination postal code.
            if (serviceTypeConfig.IsDomesticServiceType)
            {
                // domestic checks

                // verify both canada
                if (!Equals(sender.Country.ToUpper() + destination.Country.ToUpper(), "CACA"))
                    return String.Format(CanadaPostShippingService_LocalizableResources.Exception_DomesticShipmentsOnly, serviceTypeConfig.ServiceTypeName);

                // verify full valid destination address
                if (Validation.Empty(destination.PostalCode)) return Common_LocalizableResources.Missing_DestinationPostalCode;
            }
            else
            {
                // international checks

                switch (serviceTypeConfig.ServiceTypeCode)
                {
                    // Canada-to-USA codes reject a Canadian destination and require a destination
                    // state code.
                    case "2005":
                    case "2015":
                    case "2020":
                    case "2025":
                    case "2030":
                    case "2040":
                    case "2050":
                        // international canada to usa shipments (sender is verified canada)

                        // verify not canada->canada
                        if (Equals(sender.Country.ToUpper() + destination.Country.ToUpper(), "CACA"))
                            return String.Format(CanadaPostShippingService_LocalizableResources.Exception_InternationalShipmentsOnly, serviceTypeConfig.ServiceTypeName);

                        // verify united states has state code
                        if (Validation.Empty(destination.State))
                            return String.Format(CanadaPostShippingService_LocalizableResources.Exception_StateCodeMissing, serviceTypeConfig.ServiceTypeName);

                        break;
                    // Outside-USA codes only reject a Canadian destination.
                    case "3005":
                    case "3010":
                    case "3015":
                    case "3020":
                    case "3025":
                    case "3040":
                    case "3050":
                        // international outside usa shipments

                        // verify not canada->canada
                        if (Equals(sender.Country.ToUpper() + destination.Country.ToUpper(), "CACA"))
                            return String.Format(CanadaPostShippingService_LocalizableResources.Exception_InternationalShipmentsOnly, serviceTypeConfig.ServiceTypeName);

                        break;
                    // Any code outside both groups is reported as unknown, with the type's name
                    // and code put into the message.
                    default:
                        return String.Format(CanadaPostShippingService_LocalizableResources.Exception_UnknownServiceType, serviceTypeConfig.ServiceTypeName, serviceTypeConfig.ServiceTypeCode);
                }
            }
            
            return String.Empty;
        }

        /// <summary>
        /// Returns null for a null or empty package list, a missing ProductionUrl, no usable reply,
        /// or a reply with no parsed rates. Returns a result holding error messages when the reply
        /// reports errors or has no rates node.
        /// </summary>
        public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
        {
            if (Validation.Null(packages) || packages.Count == 0) return null;
            
            var rateRequestBuilder = new RateRequestBuilder();
            rateRequestBuilder.StartRequest(GetConfigurationSetting(_configurationSettings, "MerchantId", String.Empty),
                                            GetConfigurationSetting(_configurationSettings, "Language", "en"));
            
            string url;
            url = url = GetConfigurationSetting(_configurationSettings, "ProductionUrl", String.Empty);
            
            // verify a url was provided in the configuration settings
            if (Validation.Empty(url)) return null;
            
            // add a packages
            packages.ForEach(p => rateRequestBuilder.AddPackage(p));

            // All packages go into a single request, so one round trip covers the whole shipment.
            var result = PerformHttpRequest(url, rateRequestBuilder.BuildRequest());
            if (!Validation.Null(result))
            {
                // quotes
                var quoteResults = new RateEstimateResult();

                // check for errors if anything comes back goofy/with errors
                if (RateResponseParser.HasErrors(result, quoteResults)) return quoteResults;
                
                // find rate node
                var rateNode = result.DocumentElement.SelectSingleNode("ratesAndServicesResponse");
                if (Validation.Null(rateNode))
                {
                    quoteResults.ErrorMessages.Add(CanadaPostShippingService_LocalizableResources.Exception_RateEstimatesNotDetermined);
                    return quoteResults;
                }

                // load handling fees
                decimal handlingFees = ConvertEx.ToDecimal(XMLEx.NodeValue(rateNode.SelectSingleNode("handling")));

                // The first package's service type is used to parse the rates for the whole
                // shipment.
                var rates = RateResponseParser.ParseRates(rateNode, packages[0].ServiceType);
                // The handling fee is added to every rate. For example, a handling value of 2.50
                // and a rate of 10.00 give 12.50.
                rates.ForEach(r => r.Rate += handlingFees);
                if (rates.Count > 0)
                {
                    // All rates are attached to one package named "Package1" rather than to each
                    // input package.
                    quoteResults.AddPackageResult(new Package("Package1"), rates);
                    return quoteResults;
                }
            }

            return null;
        }

        /// <summary>
        /// International quotes follow exactly the same request and parsing path as domestic
        /// quotes.
        /// </summary>
        public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
        {
            return GetDomesticRateQuote(packages);
        }

        /// <summary>
        /// Sends the request over a plain TCP connection to the URL's host and port, then reads
        /// text lines back. Returns null for an empty URL or request, for no data received, or for
        /// data that is not valid XML. Exceptions are written to debug output and not rethrown.
        /// </summary>
        protected override XmlDocument PerformHttpRequest(string url, string requestString)
        {
            if (Validation.Empty(url) || Validation.Empty(requestString)) return null;

            XmlDocument xmlResponse = null;

            // form the response
            var responseData = new StringBuilder();

            try
            {
                // get the uri
                Uri uri = new Uri(url, UriKind.Absolute);
                var tcp = new TcpClient(uri.DnsSafeHost, uri.Port);
                // 120000 ms means each read waits up to two minutes for the server.
                tcp.ReceiveTimeout = 120000;
                if (tcp == null)
                    throw new ShippingServiceException(CanadaPostShippingService_LocalizableResources.ServiceName,
                                                       CanadaPostShippingService_LocalizableResources.Exception_TCPClientWasNull);

                var ns = tcp.GetStream();
                
                // The request is sent as UTF-8 and flushed so the server has all of it before the
                // reply is read.
                var requestData = Encoding.UTF8.GetBytes(requestString);
                ns.Write(requestData, 0, requestData.Length);
                ns.Flush();

                // read the data back
                using (var sr = new StreamReader(ns))
                {
                    try
                    {
                        // Lines are read until one contains END_OF_EPARCEL or the stream ends. The
                        // marker line itself is dropped, so with the lines "<a>", "</a>" and
                        // "END_OF_EPARCEL", only the first two are kept for parsing.
                        bool retrieving = true;
                        while (retrieving && !sr.EndOfStream)
                        {
                            string dataResult = sr.ReadLine();
                            retrieving = !dataResult.Contains("END_OF_EPARCEL");
                            if (retrieving) responseData.AppendLine(dataResult);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If a read fails, the lines already gathered are kept and still parsed
                        // below.
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                    }
                    finally
                    {
                        sr.Close();
                    }
                }

                ns.Close();
                ns.Dispose();
                ns = null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

            try
            {
                // When nothing was received, the method returns null.
                if (responseData.Length > 0)
                {
                    xmlResponse = new XmlDocument();
                    xmlResponse.Load(new MemoryStream(Encoding.UTF8.GetBytes(responseData.ToString())));
                }
            }
            catch (Exception ex)
            {
                // Partial or malformed XML also yields null, which GetDomesticRateQuote handles
                // the same as no reply.
                xmlResponse = null;
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

            return xmlResponse;
        }
    }
}
