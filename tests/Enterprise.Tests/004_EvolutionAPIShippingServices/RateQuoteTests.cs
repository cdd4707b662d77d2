using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.RateRequest;
using Xunit;

namespace Enterprise.Tests.ShippingServices
{
    // The carriers' rate jobs: each service builds its request from the caller's packages and reads a
    // reply of the shape its parser expects. The reply comes from the test, in place of the carrier.
    public class RateQuoteTests
    {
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

        internal static readonly Address Atlanta = new Address("55 Glenlake Pkwy", "", "Atlanta", "GA", "30328", "US");
        internal static readonly Address Denver = new Address("1 Broadway", "", "Denver", "CO", "80203", "US");

        class OfflineUps : UPSShippingService
        {
            public string Url, Request, Reply;
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Url = url; Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        // UPS rate quote: access request and rating request in one body, the rated shipments summed.
        [Fact]
        public void UpsRateQuoteSumsTheRatedShipments()
        {
            var ups = new OfflineUps();
            var config = ups.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, UPSShippingService.ConfigKey_XMLAccessKey, "ACCESSKEY");
            ups.SetConfigurationTable(config);
            ups.Reply = "<RatingServiceSelectionResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response>"
                + "<RatedShipment><TotalCharges><CurrencyCode>USD</CurrencyCode><MonetaryValue>12.50</MonetaryValue></TotalCharges></RatedShipment>"
                + "<RatedShipment><TotalCharges><CurrencyCode>USD</CurrencyCode><MonetaryValue>3.25</MonetaryValue></TotalCharges></RatedShipment>"
                + "</RatingServiceSelectionResponse>";

            RateEstimateResult result = ups.GetDomesticRateQuote(new List<Package> { Package("03", 5, Atlanta, Denver) });

            Assert.Equal("https://www.ups.com/ups.app/xml/Rate", ups.Url);
            Assert.Contains("<AccessLicenseNumber>ACCESSKEY</AccessLicenseNumber>", ups.Request);
            Assert.Contains("<Service><Code>03</Code>", ups.Request);
            Assert.Empty(result.ErrorMessages);
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal(15.75m, rate.Rate);
            Assert.Equal("USD", rate.CurrencyCode);
        }
        class OfflineCanadaPost : CanadaPostShippingService
        {
            public string Url, Request, Reply;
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
            ShippingServiceBase.SetConfigurationSetting(config, "MerchantId", "CPC_DEMO_XML");
            cp.SetConfigurationTable(config);
            cp.Reply = "<eparcel><ratesAndServicesResponse><statusCode>1</statusCode><handling>2.50</handling>"
                + "<product id=\"1010\" sequenceNo=\"1\"><name>Regular</name><rate>8.00</rate></product>"
                + "<product id=\"1020\" sequenceNo=\"2\"><name>Expedited</name><rate>10.00</rate></product>"
                + "</ratesAndServicesResponse></eparcel>";
            var toronto = new Address("100 Queen St W", "", "Toronto", "ON", "M5H 2N2", "CA");
            var ottawa = new Address("111 Wellington St", "", "Ottawa", "ON", "K1A 0A9", "CA");

            RateEstimateResult result = cp.GetDomesticRateQuote(new List<Package> { Package("1020", 2.2046226m, toronto, ottawa) });

            Assert.Equal("http://sellonline.canadapost.ca:30000", cp.Url);
            var request = new XmlDocument();
            request.LoadXml(cp.Request);
            Assert.Equal("CPC_DEMO_XML", request.SelectSingleNode("/eparcel/ratesAndServicesRequest/merchantCPCID").InnerText);
            Assert.Equal("M5H2N2", request.SelectSingleNode("//fromPostalCode").InnerText);
            Assert.Equal("1", request.SelectSingleNode("//lineItems/item/weight").InnerText);
            Assert.Equal("K1A0A9", request.SelectSingleNode("//ratesAndServicesRequest/postalCode").InnerText);
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal("Expedited", rate.MailServiceName);
            Assert.Equal(12.50m, rate.Rate);
        }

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
            ShippingServiceBase.SetConfigurationSetting(config, PeriShipShippingService.ConfigKey_Password, "p+ss&word");
            peri.SetConfigurationTable(config);
            peri.Reply = "<PeriShipRateResponse><FeeDetail><TotalFee>23.40</TotalFee></FeeDetail></PeriShipRateResponse>";
            var to = new Address("12 Smith & Sons Rd", "", "Denver", "CO", "80203", "US");

            RateEstimateResult result = peri.GetDomesticRateQuote(new List<Package> { Package("20", 2.1m, Atlanta, to) });

            var form = System.Web.HttpUtility.ParseQueryString(peri.Request);
            Assert.Equal(new[] { "shipment" }, form.AllKeys);
            var request = new XmlDocument();
            request.LoadXml(form["shipment"]);
            Assert.Equal("p+ss&word", request.SelectSingleNode("//ShipperPassword").InnerText);
            Assert.Equal("12 Smith & Sons Rd", request.SelectSingleNode("//RecipientStreet").InnerText);
            Assert.Equal("3", request.SelectSingleNode("//PackageInfo/Weight").InnerText);
            PostageResult rate = result.Results.Single().Value.Single();
            Assert.Equal(23.40m, rate.Rate);
            Assert.Equal("PeriShip FedEx Express Saver", rate.MailServiceName);
        }
    }
}
