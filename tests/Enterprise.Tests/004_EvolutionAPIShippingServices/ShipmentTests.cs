using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.FedEx;
using Evolution.API.ShippingServices.Purolator;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.Endicia;
using Evolution.API.ShippingServices.Shipments.Purolator;
using Xunit;
using Endicia = Evolution.API.ShippingServices.Endicia.LabelService;
using FedExLabels = Evolution.API.ShippingServices.Shipments.FedEx;
using FedExShip = Evolution.API.ShippingServices.FedEx.ShipService_v5;
using PurolatorShip = Evolution.API.ShippingServices.Purolator.ShippingService_v1;

namespace Enterprise.Tests.ShippingServices
{
    // Shipment jobs: the requests a carrier gets for a shipment and a void, and the labels read back from
    // the shipment replies (the replies come from the test, in place of the carrier).
    public class ShipmentTests
    {
        /// <summary>
        /// Returns a blank PNG of the given size. Tests read the parsed label's width or height to
        /// tell which image a label came from.
        /// </summary>
        internal static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Builds a one-package shipment with identifier S-1, dated today. The service-type
        /// configuration is loaded from the service passed in, so serviceType must be one of that
        /// service's types. The single 4 lb package is added after the initializer through
        /// CreateAndAddPackage.
        /// </summary>
        internal static ShipmentInformation Shipment(ShippingServiceBase service, Guid serviceType, Address from, Address to)
        {
            var shipment = new ShipmentInformation("S-1")
            {
                OrderNo = "A100",
                ShipmentDate = DateTime.Today,
                SenderName = "Ann Sender",
                SenderCompanyName = "Sender Ltd",
                SenderPhone = "404-555-0100",
                SenderAddress = from,
                ReceiverName = "Bob Receiver",
                ReceiverPhone = "303-555-0199",
                ReceiverAddress = to,
                ServiceTypeConfiguration = service.LoadShippingServiceTypeConfiguration(serviceType)
            };
            shipment.CreateAndAddPackage().Weight = new UnitWeight().Add(WeightUnits.Pounds, 4);
            return shipment;
        }

        // UPS answering from the replies queued, keeping each request's URL and body.
        internal class OfflineUps : UPSShippingService
        {
            /// <summary>
            /// Urls and Requests each grow by one per HTTP call, so index n is the n-th call across
            /// every operation on this instance.
            /// </summary>
            public readonly List<string> Urls = new List<string>(), Requests = new List<string>();
            public readonly Queue<string> Replies = new Queue<string>();
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Urls.Add(url); Requests.Add(requestString);
                // Replies are used in the order they were queued. Queue.Dequeue throws
                // InvalidOperationException when none is left, so each call the service makes
                // needs its reply queued beforehand.
                var doc = new XmlDocument(); doc.LoadXml(Replies.Dequeue()); return doc;
            }
        }

        // UPS shipment: ship-confirm, ship-accept with the confirm's digest, the label of the accept
        // reply, then the void of the tracking number.
        [Fact]
        public void UpsShipConfirmAcceptLabelAndVoid()
        {
            var ups = new OfflineUps();
            var config = ups.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, UPSShippingService.ConfigKey_AccountNo, "A1B2C3");
            ups.SetConfigurationTable(config);
            var shipment = Shipment(ups, UPSShippingService.ServiceTypes.Ground, RateQuoteTests.Atlanta, RateQuoteTests.Denver);
            // The confirm reply's digest must come back in the accept request.
            ups.Replies.Enqueue("<ShipmentConfirmResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response><ShipmentDigest>DIGEST42</ShipmentDigest></ShipmentConfirmResponse>");
            // The accept reply supplies the tracking number, the total charge and a 40 × 20 label.
            ups.Replies.Enqueue("<ShipmentAcceptResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response><ShipmentResults>"
                + "<ShipmentCharges><TotalCharges><MonetaryValue>18.20</MonetaryValue></TotalCharges></ShipmentCharges>"
                + "<ShipmentIdentificationNumber>1Z999AA10123456784</ShipmentIdentificationNumber>"
                + "<PackageResults><LabelImage><GraphicImage>" + Convert.ToBase64String(Png(40, 20)) + "</GraphicImage></LabelImage></PackageResults>"
                + "</ShipmentResults></ShipmentAcceptResponse>");

            ShipmentResult result = ups.ScheduleShipment(shipment);

            Assert.Empty(result.ErrorMessages);
            // Exactly two calls, confirm then accept, in that order.
            Assert.Equal(new[] { "https://www.ups.com/ups.app/xml/ShipConfirm", "https://www.ups.com/ups.app/xml/ShipAccept" }, ups.Urls);
            Assert.Contains("<ShipmentConfirmRequest>", ups.Requests[0]);
            Assert.Contains("<ShipperNumber>A1B2C3</ShipperNumber>", ups.Requests[0]);
            // ServiceTypes.Ground is sent as service code 03.
            Assert.Contains("<Service><Code>03</Code>", ups.Requests[0]);
            Assert.Contains("<ShipmentDigest>DIGEST42</ShipmentDigest>", ups.Requests[1]);
            Assert.Equal("1Z999AA10123456784", result.ReferenceNo);
            Assert.Equal(18.20m, result.TotalCharge);
            ShippingLabel label = Assert.Single(result.GetLabelImages());
            Assert.Equal(40, label.Image.Width);

            ups.Replies.Enqueue("<VoidShipmentResponse><Response><ResponseStatusCode>1</ResponseStatusCode></Response></VoidShipmentResponse>");
            // The void works from the ShipmentResult alone. It is the third request on this
            // instance, so its URL and body sit at index 2.
            VoidShipmentResult voided = ups.VoidShipment(result);

            Assert.Empty(voided.ErrorMessages);
            Assert.Equal("https://www.ups.com/ups.app/xml/Void", ups.Urls[2]);
            Assert.Contains("<VoidShipmentRequest>", ups.Requests[2]);
            Assert.Contains("<ShipmentIdentificationNumber>1Z999AA10123456784</ShipmentIdentificationNumber>", ups.Requests[2]);
        }

        // UPS ship-confirm abroad without an attention-to name: the receiver's name goes as the
        // AttentionName element of the ship-to and sold-to parties.
        [Fact]
        public void UpsShipConfirmAbroadNamesTheReceiverForAttention()
        {
            var ups = new OfflineUps();
            var config = ups.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, UPSShippingService.ConfigKey_AccountNo, "A1B2C3");
            ups.SetConfigurationTable(config);
            var shipment = Shipment(ups, UPSShippingService.ServiceTypes.Ground, RateQuoteTests.Atlanta, new Address("1 Rue Sainte-Catherine", "", "Montreal", "QC", "H2X 1K4", "CA"));
            // A confirm reply with status 0 and an error. Only one reply is queued for each
            // ScheduleShipment, and the assertions look only at the confirm request.
            ups.Replies.Enqueue("<ShipmentConfirmResponse><Response><ResponseStatusCode>0</ResponseStatusCode><Error><ErrorDescription>stop</ErrorDescription></Error></Response></ShipmentConfirmResponse>");

            ups.ScheduleShipment(shipment);

            // The helper sets no attention name, so the receiver's name fills both CompanyName and
            // AttentionName under ShipTo and SoldTo.
            Assert.Contains("<ShipTo><CompanyName>Bob Receiver</CompanyName><AttentionName>Bob Receiver</AttentionName>", ups.Requests[0]);
            Assert.Contains("<SoldTo><Option>01</Option><CompanyName>Bob Receiver</CompanyName><AttentionName>Bob Receiver</AttentionName>", ups.Requests[0]);

            // A 60 x 30 x 20 cm box is 63 in of length plus girth, far under UPS's 130 in: no large-package mark.
            shipment.Packages[0].Dimensions = new PackageDimensions(SizeUnits.Centimeters, 60, 30, 20);
            ups.Replies.Enqueue("<ShipmentConfirmResponse><Response><ResponseStatusCode>0</ResponseStatusCode><Error><ErrorDescription>stop</ErrorDescription></Error></Response></ShipmentConfirmResponse>");
            // The same shipment is scheduled again, now with dimensions, and its confirm request
            // is the second request, Requests[1].
            ups.ScheduleShipment(shipment);
            // 60 cm is about 23.6 in, which is written as the whole number 24.
            Assert.Contains("<Length>24</Length>", ups.Requests[1]);
            Assert.DoesNotContain("LargePackageIndicator", ups.Requests[1]);
        }

        // FedEx label: the ship reply is stored as its XmlSerializer text and the label provider reads
        // the PNG label, and the C.O.D. return label, back from it.
        [Fact]
        public void FedExLabelsFromTheStoredShipReply()
        {
            // One completed package with a 60 × 30 label and a C.O.D. return label of 50 × 25; the
            // widths tell the two labels apart below.
            var reply = new FedExShip.ProcessShipmentReply
            {
                HighestSeverity = FedExShip.NotificationSeverityType.SUCCESS,
                Version = new FedExShip.VersionId(),
                CompletedShipmentDetail = new FedExShip.CompletedShipmentDetail
                {
                    CompletedPackageDetails = new[] { new FedExShip.CompletedPackageDetail {
                        TrackingId = new FedExShip.TrackingId { TrackingNumber = "794644790132" },
                        Label = new FedExShip.ShippingDocument { Parts = new[] { new FedExShip.ShippingDocumentPart { Image = Png(60, 30) } } },
                        CodReturnDetail = new FedExShip.CodReturnPackageDetail { Label = new FedExShip.ShippingDocument { Parts = new[] { new FedExShip.ShippingDocumentPart { Image = Png(50, 25) } } } } } }
                }
            };
            // ImageTypeSpecified has to accompany ImageType, because XmlSerializer writes an
            // optional member only when its Specified flag is true.
            var spec = new FedExShip.LabelSpecification { ImageType = FedExShip.LabelSpecificationImageType.PNG, ImageTypeSpecified = true };

            XmlDocument stored = new ServiceResultSerializer_v5().SerializeShipmentSchedulingResult(reply, spec);
            var raw = new XmlDocument();
            // The serialized document's OuterXml is reloaded with an XML declaration in front, and
            // the provider parses that copy rather than the serializer's own document.
            raw.LoadXml("<?xml version=\"1.0\" ?>" + stored.OuterXml);
            ShippingLabel[] labels = new FedExLabels.FedExLabelProvider_v5().ParseImage(raw);

            // The stored wrapper records the web-service version as an attribute of
            // EvolutionShipping/SchedulingResult.
            Assert.Equal("5.0.0", stored.SelectSingleNode("EvolutionShipping/SchedulingResult/@webserviceVersion").Value);
            // The package label comes first, then the return label.
            Assert.Equal(2, labels.Length);
            Assert.Equal(60, labels[0].Image.Width);
            Assert.Equal(50, labels[1].Image.Width);
            Assert.IsType<FedExLabels.PngShippingLabelPrintDocument>(labels[0].PrintDocument);
        }

        /// <summary>
        /// Serializes an Endicia label reply together with a version result and label attributes,
        /// then reloads it with a declaration in front for the label provider and VoidShipment to
        /// read. The international flag selects the international label form.
        /// </summary>
        static XmlDocument EndiciaStored(Endicia.LabelRequestResponse response, bool international)
        {
            var attributes = new LabelImageAttributes("4x6", "PNG", 300, 0) { IsInternationalLabel = international };
            XmlDocument stored = new EndiciaResponseSerializer().SerializeShipmentSchedulingResponse(new Endicia.GetVersionResults { Version = "6.5" }, response, attributes);
            var raw = new XmlDocument();
            raw.LoadXml("<?xml version=\"1.0\" ?>" + stored.OuterXml);
            return raw;
        }

        // Endicia label: the stored label reply holds one base64 image.
        [Fact]
        public void EndiciaLabelFromTheStoredLabelReply()
        {
            // Status 0 with a tracking number and one 30 × 45 image in Base64LabelImage.
            var response = new Endicia.LabelRequestResponse { Status = 0, TrackingNumber = "9400110200881234567890", Base64LabelImage = Convert.ToBase64String(Png(30, 45)) };

            ShippingLabel label = Assert.Single(new EndiciaLabelProvider().ParseImage(EndiciaStored(response, false)));

            Assert.Empty(label.ErrorMessages);
            Assert.Equal(45, label.Image.Height);
            Assert.IsType<PngShippingLabelPrintDocument>(label.PrintDocument);
        }

        // An international label of three parts: the first two make the label; the third no longer
        // makes the provider read a fourth part that is not there (it threw).
        [Fact]
        public void EndiciaInternationalLabelOfThreeParts()
        {
            // Three parts of heights 10, 15 and 12, all 20 wide.
            var parts = new[] { Png(20, 10), Png(20, 15), Png(20, 12) }.Select(p => new Endicia.ImageData { Value = Convert.ToBase64String(p) }).ToArray();
            var response = new Endicia.LabelRequestResponse { Status = 0, Label = new Endicia.ImageArray { Image = parts } };

            ShippingLabel label = Assert.Single(new EndiciaLabelProvider().ParseImage(EndiciaStored(response, true)));

            // 10 + 15 = 25: the label is the first two parts stacked, and the third adds nothing
            // to the height.
            Assert.Equal(25, label.Image.Height);
            Assert.IsType<PngIntlShippingLabelPrintDocument>(label.PrintDocument);
        }

        class OfflineEndicia : EndiciaShippingService
        {
            public string Url, Request, Reply;
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Url = url; Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        // Endicia void: the refund request for the tracking number of the stored label reply goes as
        // the form field XMLInput; a '+' in the passphrase reached the carrier as a space while the
        // XML went unencoded in the form body; a '&' or '<' in it was not escaped in the XML.
        [Theory]
        [InlineData("pass+phrase")]
        [InlineData("pass&phrase<1>")]
        public void EndiciaVoidSendsTheRefundRequestAsAFormField(string passphrase)
        {
            // The refund reply approves the tracking number, so the result carries no errors.
            var endicia = new OfflineEndicia { Reply = "<RefundResponse><RefundList><PICNumber>9400110200881234567890<IsApproved>YES</IsApproved><ErrorMsg/></PICNumber></RefundList></RefundResponse>" };
            var config = endicia.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, EndiciaShippingService.ConfigKey_AccountId, "700123");
            ShippingServiceBase.SetConfigurationSetting(config, EndiciaShippingService.ConfigKey_Passphrase, passphrase);
            endicia.SetConfigurationTable(config);
            // The void takes its tracking number from RawResponse, so it needs only a stored label
            // reply with a tracking number and no image.
            XmlDocument stored = EndiciaStored(new Endicia.LabelRequestResponse { Status = 0, TrackingNumber = "9400110200881234567890" }, false);

            VoidShipmentResult result = endicia.VoidShipment(new ShipmentResult { RawResponse = stored.OuterXml });

            Assert.Empty(result.ErrorMessages);
            // ParseQueryString decodes the body. An unencoded + would come back as a space, and an
            // unescaped & or < would make XMLInput fail to load.
            var form = System.Web.HttpUtility.ParseQueryString(endicia.Request);
            Assert.Equal("RefundRequest", form["method"]);
            var request = new XmlDocument();
            request.LoadXml(form["XMLInput"]);
            // The passphrase must come back exactly as it was configured.
            Assert.Equal(passphrase, request.SelectSingleNode("/RefundRequest/PassPhrase").InnerText);
            Assert.Equal("9400110200881234567890", request.SelectSingleNode("/RefundRequest/RefundList/PICNumber").InnerText);
        }

        class OfflineDhlUs : DHLUSShippingService
        {
            public string Url, Request, Reply;
            protected override XmlDocument PerformHttpRequest(string url, string requestString)
            {
                Url = url; Request = requestString;
                var doc = new XmlDocument(); doc.LoadXml(Reply); return doc;
            }
        }

        // DHL (US) label: the ShipIT label request with the domestic shipping key goes to the test
        // URL; the airbill and the label come from the reply.
        [Fact]
        public void DhlUsLabelRequestAndLabel()
        {
            var dhl = new OfflineDhlUs();
            var config = dhl.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, DHLUSShippingService.ConfigKey_AccountNumber, "800000000");
            ShippingServiceBase.SetConfigurationSetting(config, DHLUSShippingService.ConfigKey_DomesticShippingKey, "KEY-DOM");
            // The request goes to this configured test URL.
            ShippingServiceBase.SetConfigurationSetting(config, DHLUSShippingService.ConfigKey_TestServiceUrl, "http://127.0.0.1:8080/ApiLanding");
            dhl.SetConfigurationTable(config);
            dhl.Reply = "<Shipment action=\"GenerateLabel\" version=\"1.0\"><ShipmentDetail><ShipDate>2026-03-02</ShipDate><AirbillNbr>12345678901</AirbillNbr>"
                + "<RateEstimate><TotalChargeEstimate>21.75</TotalChargeEstimate></RateEstimate></ShipmentDetail>"
                + "<Label><ImageType>PNG</ImageType><Image>" + Convert.ToBase64String(Png(35, 20)) + "</Image></Label></Shipment>";
            // Express1030am becomes service code E plus special service 1030 in the request.
            var shipment = Shipment(dhl, DHLUSShippingService.ServiceTypes.Express1030am, RateQuoteTests.Atlanta, RateQuoteTests.Denver);

            ShipmentResult result = dhl.ScheduleShipment(shipment);

            Assert.Empty(result.ErrorMessages);
            Assert.Equal("http://127.0.0.1:8080/ApiLanding", dhl.Url);
            var request = new XmlDocument();
            request.LoadXml(dhl.Request);
            Assert.Equal("KEY-DOM", request.SelectSingleNode("/Shipment/ShippingCredentials/ShippingKey").InnerText);
            Assert.Equal("E", request.SelectSingleNode("//ShipmentDetail/Service/Code").InnerText);
            Assert.Equal("1030", request.SelectSingleNode("//SpecialServices/SpecialService/Code").InnerText);
            // The reference number, ship date and total charge are read from the reply's
            // AirbillNbr, ShipDate and TotalChargeEstimate.
            Assert.Equal("12345678901", result.ReferenceNo);
            Assert.Equal(new DateTime(2026, 3, 2), result.ShipDate);
            Assert.Equal(21.75m, result.TotalCharge);
            ShippingLabel label = Assert.Single(result.GetLabelImages());
            Assert.Equal(35, label.Image.Width);
        }

        // A pass-phrase change the carrier refuses came back as a FormatException dump: the message
        // text has three places (service, code, message) and was given two values. Runs against the
        // carrier stand-in (stubs/CarrierServers).
        [Fact]
        public void EndiciaRefusedPassphraseChangeGivesTheCarriersMessage()
        {
            // This service is not subclassed, so the call below goes over HTTP to the local server
            // configured here.
            var endicia = new EndiciaShippingService();
            var config = endicia.CreateDefaultConfiguration(Guid.NewGuid());
            // 704 followed by six hex digits of a new GUID gives a different account id on each
            // run.
            ShippingServiceBase.SetConfigurationSetting(config, EndiciaShippingService.ConfigKey_AccountId, "704" + Guid.NewGuid().ToString("N").Substring(0, 6));
            ShippingServiceBase.SetConfigurationSetting(config, EndiciaShippingService.ConfigKey_Passphrase, "first phrase");
            // The server URL is added as a new PropertyName and Value row of the configuration
            // table.
            var server = config.NewRow();
            server["PropertyName"] = EndiciaShippingService.ConfigKey_ServerUrl;
            server["Value"] = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("CARRIER_STANDIN_PORT") ?? "8780");
            config.Rows.Add(server);
            endicia.SetConfigurationTable(config);

            // abc has three characters, fewer than the five that the expected message names.
            string message = endicia.ChangePassphrase("abc");

            // The message is passed as the assertion text, so a failure shows what came back.
            Assert.True(message.StartsWith("Here's what the USPS service responded with. (Error Code: 1003): ```The new pass phrase must have at least 5 characters."), message);
        }

        // Purolator label: the stored create reply gives one document that fetches the labels itself.
        [Fact]
        public void PurolatorLabelFromTheStoredShipmentReply()
        {
            // A create reply with an empty error list and one piece PIN.
            var reply = new PurolatorShip.CreateShipmentResponseContainer
            {
                ResponseInformation = new PurolatorShip.ResponseInformation { Errors = new PurolatorShip.Error[0] },
                PiecePINs = new[] { new PurolatorShip.PIN { Value = "329014521622" } }
            };
            XmlDocument stored = new PurolatorServiceResultSerializer().SerializePurolatorShipmentSchedulingResult(reply);
            // The stored XML is in the serializer's namespace, so XPath needs a prefix bound to
            // it.
            var ns = new XmlNamespaceManager(stored.NameTable);
            ns.AddNamespace("p", PurolatorServiceResultSerializer.ScheduledShipmentSerializationNamespace);

            // The image class is given an unconfigured PurolatorShippingService, and the test
            // checks only the document kind, never an image.
            ShippingLabel label = Assert.Single(new PurolatorShippingLabelImage(new PurolatorShippingService()).ParseImage(stored));

            Assert.Equal("329014521622", stored.SelectSingleNode("//p:CreateShipmentResponseContainer/p:PiecePINs/p:PIN/p:Value", ns).InnerText);
            Assert.True(label.DoesNotRequirePrinterSettings);
            Assert.Equal(PDFShippingLabelPrintDocument.DocumentIdentifier, label.PrintDocument.DocumentId);
        }

        // A sender street without a space failed the address check with an exception instead of the
        // street-number message.
        [Fact]
        public void PurolatorSenderStreetMustStartWithANumber()
        {
            var purolator = new PurolatorShippingService();
            var type = purolator.LoadShippingServiceTypeConfiguration(PurolatorShippingService.ServiceTypes.purolatorExpress);
            var toronto = new Address("100 Queen St W", "", "Toronto", "ON", "M5H 2N2", "CA");

            // An empty string means the addresses pass, and 12-14 King St passes, so a hyphenated
            // number counts as a street number.
            Assert.Equal(string.Empty, purolator.ValidateServiceTypeToAddresses(type, new Address("12-14 King St", "", "Ottawa", "ON", "K1A 0A9", "CA"), toronto));
            string noNumber = purolator.ValidateServiceTypeToAddresses(type, new Address("Broadway", "", "Ottawa", "ON", "K1A 0A9", "CA"), toronto);
            // A street with no number and one starting with 12B both give the same non-empty
            // message.
            Assert.Equal(purolator.ValidateServiceTypeToAddresses(type, new Address("12B King St", "", "Ottawa", "ON", "K1A 0A9", "CA"), toronto), noNumber);
            Assert.NotEqual(string.Empty, noNumber);

            // A sender street that is only its number passes the check, and the shipment built from
            // it validates at the carrier stand-in (stubs/CarrierServers).
            var numberOnly = new Address("111", "", "Ottawa", "ON", "K1A 0A9", "CA");
            Assert.Equal(string.Empty, purolator.ValidateServiceTypeToAddresses(type, numberOnly, toronto));
            var config = purolator.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, PurolatorShippingService.ConfigKey_AccountNo, "9999999999");
            ShippingServiceBase.SetConfigurationSetting(config, PurolatorShippingService.ConfigKey_developerKey, "devkey");
            ShippingServiceBase.SetConfigurationSetting(config, PurolatorShippingService.ConfigKey_Password, "secret");
            var server = config.NewRow();
            server["PropertyName"] = PurolatorShippingService.ConfigKey_ServerUrl;
            server["Value"] = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("CARRIER_STANDIN_PORT") ?? "8780");
            config.Rows.Add(server);
            purolator.SetConfigurationTable(config);
            var errors = new List<string>();
            // The errors list is joined into the assertion message, so a failed validation shows
            // its reasons.
            Assert.True(purolator.ValidateShipmentInformation(Shipment(purolator, PurolatorShippingService.ServiceTypes.purolatorExpress, numberOnly, toronto), errors), string.Join("; ", errors));
        }

        // Australia Post scheduling hands back the shipment's addresses; the sender was the (empty)
        // send-as address.
        [Fact]
        public void AustraliaPostSchedulingEchoesTheAddresses()
        {
            // No configuration table is set on this service before scheduling.
            var post = new AustraliaPostShippingService();
            var sydney = new Address("1 Martin Pl", "", "Sydney", "NSW", "2000", "AU");
            var perth = new Address("3 Murray St", "", "Perth", "WA", "6000", "AU");

            ShipmentResult result = post.ScheduleShipment(Shipment(post, AustraliaPostShippingService.ServiceTypes.RegularParcel, sydney, perth));

            Assert.Empty(result.ErrorMessages);
            Assert.Equal("Sydney", result.SenderAddress.City);
            Assert.Equal("Perth", result.DestinationAddress.City);
            // The result has nothing printable, so there is no label.
            Assert.False(result.HasPrintables);
        }
    }
}
