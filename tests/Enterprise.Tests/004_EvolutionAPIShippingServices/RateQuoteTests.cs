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
    }
}
