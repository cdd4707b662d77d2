/*
 * Tests the rate quotes of the UPS, Canada Post, PeriShip and USPS services. Each service is
 * subclassed to override PerformHttpRequest, so the test sees the URL and request body the service
 * built and answers with a reply it wrote itself. Each test builds a configuration table with
 * CreateDefaultConfiguration, writes its settings into it with SetConfigurationSetting, and only
 * then hands it to SetConfigurationTable before asking for a quote. The assertions check the
 * request text first and then the RateEstimateResult, whose Results map each package to its
 * postage results and whose ErrorMessages carry the carrier's errors. ShipmentTests reuses the two
 * shared addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.RateRequest.USPS;
using Xunit;

namespace Enterprise.Tests.ShippingServices
{
    // The carriers' rate jobs: each service builds its request from the caller's packages and reads a
    // reply of the shape its parser expects. The reply comes from the test, in place of the carrier.
    public class RateQuoteTests
    {
        /// <summary>
        /// Builds the one package that every quote here asks for. Its identifier is always
        /// Package1, which is the ID the USPS replies below carry. The weight goes in as pounds
        /// through UnitWeight.Add, and service is the carrier's own service code.
        /// </summary>
        internal static Package Package(string service, decimal pounds, Address from, Address to)
        {
            return new Package("Package1")
            {
                SenderAddress = from,
                DestinationAddress = to,
                Weight = new UnitWeight().Add(WeightUnits.Pounds, pounds),
                ServiceType = service
            };
        }

        /// <summary>
        /// Shared sender and destination, both in the US; ShipmentTests reuses them.
        /// </summary>
        internal static readonly Address Atlanta = new Address("55 Glenlake Pkwy", "", "Atlanta", "GA", "30328", "US");
        internal static readonly Address Denver = new Address("1 Broadway", "", "Denver", "CO", "80203", "US");

        // UPS rate quote: access request and rating request in one body, the rated shipments summed.
        [Fact]
        public void UpsRateQuoteSumsTheRatedShipments()
        {
            var ups = new ShipmentTests.OfflineUps();
            var config = ups.CreateDefaultConfiguration(Guid.NewGuid());
            // The access key is written into the table before SetConfigurationTable, and the
            // request is then checked for it as AccessLicenseNumber.
            ShippingServiceBase.SetConfigurationSetting(config, UPSShippingService.ConfigKey_XMLAccessKey, "ACCESSKEY");
            ups.SetConfigurationTable(config);
            // One reply for the one request the quote makes. Its two TotalCharges, 12.50 and 3.25,
            // sum to the 15.75 asserted below, and the currency is taken from those charges.
            ups.Replies.Enqueue("<RatingServiceSelectionResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response>"
                + "<RatedShipment><TotalCharges><CurrencyCode>USD</CurrencyCode><MonetaryValue>12.50</MonetaryValue></TotalCharges></RatedShipment>"
                + "<RatedShipment><TotalCharges><CurrencyCode>USD</CurrencyCode><MonetaryValue>3.25</MonetaryValue></TotalCharges></RatedShipment>"
                + "</RatingServiceSelectionResponse>");

            // A 60 x 30 x 20 cm box is 63 in of length plus girth, far under UPS's 130 in: no large-package mark.
            Package box = Package("03", 5, Atlanta, Denver);
            // Setting Dimensions is what puts a Dimensions element into the request checked below.
            box.Dimensions = new PackageDimensions(SizeUnits.Centimeters, 60, 30, 20);
            RateEstimateResult result = ups.GetDomesticRateQuote(new List<Package> { box });

            // Single shows that the quote made exactly one HTTP request.
            Assert.Equal("https://www.ups.com/ups.app/xml/Rate", ups.Urls.Single());
            Assert.Contains("<Dimensions>", ups.Requests[0]);
            Assert.DoesNotContain("LargePackageIndicator", ups.Requests[0]);
            Assert.Contains("<AccessLicenseNumber>ACCESSKEY</AccessLicenseNumber>", ups.Requests[0]);
            Assert.Contains("<Service><Code>03</Code>", ups.Requests[0]);
            Assert.Empty(result.ErrorMessages);
            // The two rated shipments come back summed into one PostageResult for the one package,
            // not as two results.
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal(15.75m, rate.Rate);
            Assert.Equal("USD", rate.CurrencyCode);
        }
        // Under a culture with a decimal comma the weight went as "5,50", which UPS cannot read.
        [Fact]
        public void UpsRateRequestWritesTheWeightWithADecimalPoint()
        {
            var ups = new ShipmentTests.OfflineUps();
            ups.SetConfigurationTable(ups.CreateDefaultConfiguration(Guid.NewGuid()));
            // A success reply with no rated shipment, because only the request text matters in
            // this test.
            ups.Replies.Enqueue("<RatingServiceSelectionResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response></RatingServiceSelectionResponse>");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE formats decimals with a comma, so running under it shows whether the request
            // writer formats numbers with the thread culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                ups.GetDomesticRateQuote(new List<Package> { Package("03", 5.5m, Atlanta, Denver) });
            }
            finally
            {
                // Restored in finally so the German culture does not carry over to later tests on
                // this thread, even when the quote throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            // The 5.5 lb weight is written with a point and two decimals, as 5.50.
            Assert.Contains("<Weight>5.50</Weight>", ups.Requests.Single());
        }
        class OfflineCanadaPost : CanadaPostShippingService
        {
            public string Url, Request, Reply;
            /// <summary>
            /// Records the URL and body and parses Reply. Reply must hold well-formed XML before
            /// the quote is asked for, since LoadXml throws otherwise.
            /// </summary>
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Url = url; Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        // Canada Post rate quote: the eParcel request, and the product of the requested service with
        // the merchant's handling charge added (the reply's handling was read and dropped).
        [Fact]
        public void CanadaPostRateQuoteAddsTheHandlingCharge()
        {
            var cp = new OfflineCanadaPost();
            var config = cp.CreateDefaultConfiguration(Guid.NewGuid());
            // MerchantId is set by its literal key name and shows up in the request as
            // merchantCPCID.
            ShippingServiceBase.SetConfigurationSetting(config, "MerchantId", "CPC_DEMO_XML");
            cp.SetConfigurationTable(config);
            // Two products answer the request, and the requested service 1020 selects Expedited by
            // its id.
            cp.Reply = "<eparcel><ratesAndServicesResponse><statusCode>1</statusCode><handling>2.50</handling>"
                + "<product id=\"1010\" sequenceNo=\"1\"><name>Regular</name><rate>8.00</rate></product>"
                + "<product id=\"1020\" sequenceNo=\"2\"><name>Expedited</name><rate>10.00</rate></product>"
                + "</ratesAndServicesResponse></eparcel>";
            var toronto = new Address("100 Queen St W", "", "Toronto", "ON", "M5H 2N2", "CA");
            var ottawa = new Address("111 Wellington St", "", "Ottawa", "ON", "K1A 0A9", "CA");

            // 2.2046226 lb is one kilogram, and the request weight reads 1 below, so the item
            // weight is sent in kilograms.
            RateEstimateResult result = cp.GetDomesticRateQuote(new List<Package> { Package("1020", 2.2046226m, toronto, ottawa) });

            Assert.Equal("http://sellonline.canadapost.ca:30000", cp.Url);
            var request = new XmlDocument();
            request.LoadXml(cp.Request);
            Assert.Equal("CPC_DEMO_XML", request.SelectSingleNode("/eparcel/ratesAndServicesRequest/merchantCPCID").InnerText);
            // The space inside the postal code is removed for both the origin and the destination.
            Assert.Equal("M5H2N2", request.SelectSingleNode("//fromPostalCode").InnerText);
            Assert.Equal("1", request.SelectSingleNode("//lineItems/item/weight").InnerText);
            Assert.Equal("K1A0A9", request.SelectSingleNode("//ratesAndServicesRequest/postalCode").InnerText);
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal("Expedited", rate.MailServiceName);
            // The asserted 12.50 is the Expedited rate of 10.00 plus 2.50.
            Assert.Equal(12.50m, rate.Rate);
        }

        /// <summary>
        /// In this reply an error element takes the place of ratesAndServicesResponse. No rate is
        /// returned, and its statusMessage becomes the single error message.
        /// </summary>
        [Fact]
        public void CanadaPostErrorReplyGivesItsMessage()
        {
            var cp = new OfflineCanadaPost();
            cp.SetConfigurationTable(cp.CreateDefaultConfiguration(Guid.NewGuid()));
            cp.Reply = "<eparcel><error><statusCode>-2</statusCode><statusMessage>Merchant CPC id unknown</statusMessage></error></eparcel>";

            RateEstimateResult result = cp.GetDomesticRateQuote(new List<Package> { Package("1020", 1, Atlanta, Denver) });

            Assert.Empty(result.Results);
            Assert.Contains("Merchant CPC id unknown", Assert.Single(result.ErrorMessages));
        }

        /// <summary>
        /// Unlike the other subclasses, this one keeps only the body and not the URL.
        /// </summary>
        class OfflinePeriShip : PeriShipShippingService
        {
            public string Request, Reply;
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        // PeriShip rate quote: the request goes as the form field "shipment"; a street or password with
        // '&' or '+' reached the carrier cut or changed while the XML went unencoded in the form body.
        [Fact]
        public void PeriShipRateQuoteSendsTheRequestAsAFormField()
        {
            var peri = new OfflinePeriShip();
            var config = peri.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, PeriShipShippingService.ConfigKey_ShipperID, "SHIP1");
            // A password holding + and & checks the form encoding: sent unencoded, + decodes to a
            // space and & splits the field.
            ShippingServiceBase.SetConfigurationSetting(config, PeriShipShippingService.ConfigKey_Password, "p+ss&word");
            peri.SetConfigurationTable(config);
            peri.Reply = "<PeriShipRateResponse><FeeDetail><TotalFee>23.40</TotalFee></FeeDetail></PeriShipRateResponse>";
            var to = new Address("12 Smith & Sons Rd", "", "Denver", "CO", "80203", "US");

            RateEstimateResult result = peri.GetDomesticRateQuote(new List<Package> { Package("20", 2.1m, Atlanta, to) });

            // ParseQueryString decodes the body as a form. Having shipment as the only key shows
            // that no & inside the XML split off another field.
            var form = System.Web.HttpUtility.ParseQueryString(peri.Request);
            Assert.Equal(new[] { "shipment" }, form.AllKeys);
            var request = new XmlDocument();
            request.LoadXml(form["shipment"]);
            Assert.Equal("p+ss&word", request.SelectSingleNode("//ShipperPassword").InnerText);
            Assert.Equal("12 Smith & Sons Rd", request.SelectSingleNode("//RecipientStreet").InnerText);
            // 2.1 lb is sent as 3, a whole number above the nearest pound, which would be 2.
            Assert.Equal("3", request.SelectSingleNode("//PackageInfo/Weight").InnerText);
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal(23.40m, rate.Rate);
            // Service 20 comes back under this name, and the rate is the reply's TotalFee.
            Assert.Equal("PeriShip FedEx Express Saver", rate.MailServiceName);
        }
        class OfflineUsps : USPSShippingService
        {
            public string Url, Request, Reply;
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Url = url; Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        /// <summary>
        /// Builds a USPS service that answers with reply and has user id USER1, which the request
        /// carries as the USERID attribute.
        /// </summary>
        static OfflineUsps Usps(string reply)
        {
            var usps = new OfflineUsps { Reply = reply };
            var config = usps.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, USPSShippingService.ConfigKey_UserId, "USER1");
            usps.SetConfigurationTable(config);
            return usps;
        }

        // USPS domestic rate quote: RateV3 request, the postage of each reply package.
        [Fact]
        public void UspsDomesticRateQuote()
        {
            // The reply's Package ID matches the Package1 that the helper gives, and its 5 lb 8 oz
            // equals the 5.5 lb sent.
            var usps = Usps("<RateV3Response><Package ID=\"Package1\"><ZipOrigination>30328</ZipOrigination><ZipDestination>80203</ZipDestination>"
                + "<Pounds>5</Pounds><Ounces>8</Ounces><Postage CLASSID=\"1\"><MailService>Priority Mail</MailService><Rate>11.30</Rate></Postage></Package></RateV3Response>");

            RateEstimateResult result = usps.GetDomesticRateQuote(new List<Package> { Package("PRIORITY", 5.5m, Atlanta, Denver) });

            Assert.Equal("http://production.shippingapis.com/ShippingAPI.dll", usps.Url);
            Assert.StartsWith("API=RateV3&XML=<RateV3Request USERID=\"USER1\"><Package ID=\"Package1\"><Service>PRIORITY</Service>", usps.Request);
            // 5.5 lb is split into 5 whole pounds and 0.5 × 16 = 8 ounces, with the ounces written
            // as 8.0.
            Assert.Contains("<ZipOrigination>30328</ZipOrigination><ZipDestination>80203</ZipDestination><Pounds>5</Pounds><Ounces>8.0</Ounces>", usps.Request);
            var rated = result.Results.Single();
            // The result key is the package itself, carrying its identifier and weight.
            Assert.Equal("Package1", rated.Key.Identifier);
            Assert.Equal(5.5m, rated.Key.Weight.GetTotalWeight(WeightUnits.Pounds));
            Assert.Equal(11.30m, rated.Value.Single().Rate);
            Assert.Equal("Priority Mail", rated.Value.Single().MailServiceName);

            // Reading the reply package again into the same result keeps the reply's weight.
            var reply = new XmlDocument();
            reply.LoadXml(usps.Reply);
            RateResponseParser.ParsePackageNode(reply.SelectSingleNode("//Package"), result);
            // Results.Single still holds after the second read, so the read updates the one entry
            // instead of adding another.
            Assert.Equal(5.5m, result.Results.Single().Key.Weight.GetTotalWeight(WeightUnits.Pounds));
        }

        // USPS international rate quote: IntlRate request with the country's name, only the requested
        // service kept from the reply.
        [Fact]
        public void UspsInternationalRateQuoteKeepsTheRequestedService()
        {
            // Two services are priced, and only ID 2, the requested service type, is kept, at
            // 40.25.
            var usps = Usps("<IntlRateResponse><Package ID=\"Package1\"><Pounds>3</Pounds><Ounces>4</Ounces><Service ID=\"1\"><Postage>55.10</Postage></Service>"
                + "<Service ID=\"2\"><Postage>40.25</Postage></Service></Package></IntlRateResponse>");
            var paris = new Address("5 Avenue Anatole France", "", "Paris", "", "75007", "FR");

            RateEstimateResult result = usps.GetInternationalRateQuote(new List<Package> { Package("2", 3.25m, Atlanta, paris) });

            // The whole request is fixed text. 3.25 lb becomes 3 lb and 0.25 × 16 = 4 oz, with no
            // decimal on the ounces. The FR country code is written as the country's name, and no
            // service is named.
            Assert.Equal("API=IntlRate&XML=<IntlRateRequest USERID=\"USER1\"><Package ID=\"Package1\"><Pounds>3</Pounds><Ounces>4</Ounces><MailType>Package</MailType><Country>France</Country></Package></IntlRateRequest>", usps.Request);
            PostageResult rate = result.Results.Single().Value.Single();
            // The kept result is named by its service ID, 2.
            Assert.Equal("2", rate.MailServiceName);
            Assert.Equal(40.25m, rate.Rate);

            // Reading the reply package again into the same result keeps the reply's weight.
            var reply = new XmlDocument();
            reply.LoadXml(usps.Reply);
            InternationalRateResponseParser.ParsePackageNode(reply.SelectSingleNode("//Package"), result);
            Assert.Equal(3.25m, result.Results.Single().Key.Weight.GetTotalWeight(WeightUnits.Pounds));
        }

        /// <summary>
        /// An Error root stands in the place of RateV3Response.
        /// </summary>
        [Fact]
        public void UspsErrorReplyGivesDescriptionAndNumber()
        {
            var usps = Usps("<Error><Number>-2147219040</Number><Description>Invalid User ID</Description></Error>");

            RateEstimateResult result = usps.GetDomesticRateQuote(new List<Package> { Package("PRIORITY", 1, Atlanta, Denver) });

            // The message is the Description followed by the Number in the form [code: n].
            Assert.Equal("Invalid User ID [code: -2147219040]", Assert.Single(result.ErrorMessages));
            Assert.Empty(result.Results);
        }
    }
}
