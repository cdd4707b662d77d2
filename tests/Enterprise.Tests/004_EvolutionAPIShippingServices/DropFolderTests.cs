/*
 * Tests the carriers that exchange files with a desktop program: the service call writes a request
 * into a drop folder and blocks until a result file shows up. Each test starts Answer on a
 * background task before calling the service. The task spots the request, captures it and writes
 * the result that the service then parses. The test then waits for the task and asserts on both
 * the captured request and the returned result. xUnit builds a new instance per test, so every
 * test gets its own folder, created in the constructor and removed with its contents in Dispose.
 * The booking test runs in a separate AppDomain, receiving the folder through In and handing back
 * its findings through Out.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.Shipments;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.ShippingServices
{
    // The drop-folder carriers: the service writes a request file and waits for the carrier's desktop
    // program to answer with a result file. The test plays that program.
    public class DropFolderTests : IDisposable
    {
        /// <summary>
        /// The GUID makes the folder name unique, so tests running side by side never see each
        /// other's request or result files.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), "shipdrop-" + Guid.NewGuid().ToString("N"));

        public DropFolderTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Recursive, since result files left in the folder, as in the refused-cancel test, are
            // still there.
            Directory.Delete(_folder, true);
        }

        static readonly Address London = new Address("1 Poultry", "", "London", "", "EC2R 8EJ", "GB");
        static readonly Address Inverness = new Address("2 High St", "", "Inverness", "", "IV1 1JQ", "GB");

        // Waits for a file of the pattern to appear and hands its path to the answer.
        static Task Answer(string folder, string pattern, Action<string> answer)
        {
            return Task.Run(() =>
            {
                // Polls at most 200 times with a 50 ms pause, about 10 seconds in all. If no file
                // matches by then, the task ends without answering and the captured request stays
                // null.
                for (int i = 0; i < 200; i++)
                {
                    string found = Directory.GetFiles(folder, pattern).FirstOrDefault();
                    // Only the first match is answered, and only once: the task returns right
                    // after the answer runs.
                    if (found != null) { Thread.Sleep(100); answer(found); return; }
                    Thread.Sleep(50);
                }
            });
        }

        // Royal Mail Despatch Express: the 21-line ADD request, the lock file, then the result file.
        // The service reads the client's print settings, so it runs in a domain configured as the
        // desktop client.
        [Fact]
        public void RoyalMailWritesTheRequestAndReadsTheResult()
        {
            // The folder goes in as In[0]. The array that comes back holds the reference number
            // with any error messages appended to it, followed by every line of the captured
            // request file.
            string[] lines = RunInDomain("<add key=\"ApplicationType\" value=\"0\"/>", RoyalMailBooking, _folder);

            // ErrorMessages are joined onto the reference, so this equality also proves there were
            // none: a single message would make lines[0] longer than the reference.
            Assert.Equal("TT123456789GB", lines[0]);
            Assert.Equal(new[] { "ADD", "", "", "", "Bob Receiver", "2 High St", "", "", "Inverness", "IV1 1JQ", "UK", "TP201", "0123456789", "1814", "A100" }, lines.Skip(1).Take(15));
            // 22 is the reference entry plus the 21 request lines; a request that was never
            // captured would give a length of 1.
            Assert.Equal(22, lines.Length);
            // The service removes the result file once it has read it.
            Assert.False(File.Exists(Path.Combine(_folder, "result.txt")));

            // Surface letters and the international Airsure contract service each book their own code.
            var royalMail = new RoyalMailDespatchExpressService();
            // These lookups run on an instance that never had SetConfigurationTable called; each
            // service type's configuration carries its own code.
            Assert.Equal("OLS01", royalMail.LoadShippingServiceTypeConfiguration(RoyalMailDespatchExpressService.ServiceTypes.Overseas_Letters_Surface).ServiceTypeCode);
            Assert.Equal("MP101", royalMail.LoadShippingServiceTypeConfiguration(RoyalMailDespatchExpressService.ServiceTypes.IntlContractAirsure).ServiceTypeCode);
        }

        static void RoyalMailBooking()
        {
            string folder = In[0];
            var royalMail = new RoyalMailDespatchExpressService();
            // Starts from the default configuration for a new GUID and overrides only the drop
            // folder, the three file names and the account number before SetConfigurationTable
            // applies them.
            var config = royalMail.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_DropLocation, folder);
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_DataFileName, "request.txt");
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_LockFileName, "request.lck");
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_ResultFileName, "result.txt");
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_AccountNo, "0123456789");
            royalMail.SetConfigurationTable(config);
            var shipment = ShipmentTests.Shipment(royalMail, RoyalMailDespatchExpressService.ServiceTypes.RoyalMailTracked, London, Inverness);
            string[] request = null;
            // The answer waits for the lock file. It then reads the request, writes a three-line
            // result with the reference on its second line, and removes the request and lock
            // files.
            Task station = Answer(folder, "request.lck", lockFile =>
            {
                request = File.ReadAllLines(Path.Combine(folder, "request.txt"));
                File.WriteAllLines(Path.Combine(folder, "result.txt"), new[] { "0", "TT123456789GB", "OK" });
                File.Delete(Path.Combine(folder, "request.txt"));
                File.Delete(lockFile);
            });

            ShipmentResult result = royalMail.ScheduleShipment(shipment);
            // Waiting on the task before Out makes sure the captured request has been assigned.
            station.Wait();

            // If the answer never ran, only the result line is sent back.
            Out(new[] { result.ReferenceNo + string.Join("\n", result.ErrorMessages) }.Concat(request ?? new string[0]).ToArray());
        }

        // A cancel the client refuses with a code and no message line went through as voided, and
        // its result file was deleted.
        [Fact]
        public async Task RoyalMailRefusedCancelWithoutMessageIsAnError()
        {
            // Same drop folder and file names as the booking, but no account number.
            var royalMail = new RoyalMailDespatchExpressService();
            var config = royalMail.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_DropLocation, _folder);
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_DataFileName, "request.txt");
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_LockFileName, "request.lck");
            ShippingServiceBase.SetConfigurationSetting(config, RoyalMailDespatchExpressService.ConfigKey_ResultFileName, "result.txt");
            royalMail.SetConfigurationTable(config);
            Task station = Answer(_folder, "request.lck", lockFile =>
            {
                // A result made of one code line, with no message line after it.
                File.WriteAllLines(Path.Combine(_folder, "result.txt"), new[] { "11" });
                File.Delete(Path.Combine(_folder, "request.txt"));
                File.Delete(lockFile);
            });

            VoidShipmentResult result = royalMail.VoidShipment(new ShipmentResult { ReferenceNo = "TT123456789GB" });
            await station;

            // The refusal must come back as an error, and the result file it arrived in is still
            // in the folder afterwards.
            Assert.True(result.HasErrors);
            Assert.True(File.Exists(Path.Combine(_folder, "result.txt")));
        }

        /// <summary>
        /// Sets the result folder, shipper account number, shipper ID and request timeout on a
        /// default configuration. The request drop folder is not set here; the airbill test sets it
        /// through DropFileLocationOverride, and the destination test never writes a request.
        /// </summary>
        static DHLEasyShip_v52_AutoTransfer_ShippingService EasyShip(string resultFolder)
        {
            var easyShip = new DHLEasyShip_v52_AutoTransfer_ShippingService();
            var config = easyShip.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, DHLEasyShip_v52_AutoTransfer_ShippingService.ConfigKey_ResultLocation, resultFolder);
            ShippingServiceBase.SetConfigurationSetting(config, DHLEasyShip_v52_AutoTransfer_ShippingService.ConfigKey_ShipperAccountNo, "912345");
            ShippingServiceBase.SetConfigurationSetting(config, DHLEasyShip_v52_AutoTransfer_ShippingService.ConfigKey_ShipperID, "SHIPPER7");
            ShippingServiceBase.SetConfigurationSetting(config, DHLEasyShip_v52_AutoTransfer_ShippingService.ConfigKey_RequestTimeout, "10");
            easyShip.SetConfigurationTable(config);
            return easyShip;
        }

        // DHL EasyShip: the pipe-delimited request file, and the airbill number from field 22 of a
        // 22-field result (one field short was asked for, so a complete result read as too short).
        [Fact]
        public async Task DhlEasyShipWritesTheRequestAndReadsTheAirbill()
        {
            // Results go to a subfolder of their own, apart from the drop folder where the request
            // is written, so the answer's search of the drop folder sees only requests.
            string results = Directory.CreateDirectory(Path.Combine(_folder, "results")).FullName;
            var easyShip = EasyShip(results);
            easyShip.DropFileLocationOverride = _folder;
            var shipment = ShipmentTests.Shipment(easyShip, DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceTypes.EuropackUK_NexDay, London, Inverness);
            string[] request = null;
            // The request file name starts with A100, the same value that sits in the third
            // request field and the first result field.
            Task station = Answer(_folder, "A100_*.txt", requestFile =>
            {
                // The request is read as code page 1252 and its trailing newline is trimmed before
                // splitting on pipes, so the last field carries no line ending.
                request = File.ReadAllText(requestFile, Encoding.GetEncoding(1252)).TrimEnd().Split('|');
                // Of the 22 fields, only four are set. The unset entries are null and join as
                // empty, giving 21 pipes, and the airbill number sits in the last field, index 21.
                // The result keeps the request's file name with an .out extension.
                var fields = new string[22];
                fields[0] = "A100"; fields[1] = ""; fields[2] = ""; fields[21] = "1234567890";
                File.WriteAllText(Path.Combine(results, Path.GetFileNameWithoutExtension(requestFile) + ".out"), string.Join("|", fields));
                File.Delete(requestFile);
            });

            ShipmentResult result = easyShip.ScheduleShipment(shipment);
            await station;

            // An empty ErrorMessages array means the 22-field result was accepted as complete.
            Assert.Equal(new string[0], result.ErrorMessages);
            Assert.Equal("1234567890", result.ReferenceNo);
            // The request starts with the shipper ID, an empty field, A100, then the sender's
            // company, contact and first address line. Indices 16, 23 and 25 hold the receiver's
            // name, postcode and country code.
            Assert.Equal(new[] { "SHIPPER7", "", "A100", "Sender Ltd", "Ann Sender", "1 Poultry" }, request.Take(6));
            Assert.Equal("Bob Receiver", request[16]);
            Assert.Equal("IV1 1JQ", request[23]);
            Assert.Equal("GB", request[25]);
            Assert.Equal("01", request[27]);
            Assert.Equal("2", request[29]);
        }

        // The offshore isles and highlands service took only bare districts ("IV1"), never a full
        // postcode; Europack was refused for Guernsey and Jersey (listed as GY and JY).
        [Fact]
        public void DhlEasyShipDestinationRules()
        {
            // The service is configured here only so the service-type configurations can be
            // loaded; no request is written.
            var easyShip = EasyShip(_folder);
            var highlands = easyShip.LoadShippingServiceTypeConfiguration(DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceTypes.EuropackUK_OffshoreIslesAndHighlands);
            var europack = easyShip.LoadShippingServiceTypeConfiguration(DHLEasyShip_v52_AutoTransfer_ShippingService.ServiceTypes.DHLEuropack);

            // An empty string means the addresses pass, and any message means the service type is
            // refused. Of the three destinations, only the one in district IV1 passes; district
            // IV35 and the destination equal to the origin are refused.
            Assert.Equal(string.Empty, easyShip.ValidateServiceTypeToAddresses(highlands, London, Inverness));
            Assert.NotEqual(string.Empty, easyShip.ValidateServiceTypeToAddresses(highlands, London, new Address("1 Bridge St", "", "Kyle", "", "IV35 1AA", "GB")));
            Assert.NotEqual(string.Empty, easyShip.ValidateServiceTypeToAddresses(highlands, London, London));

            // A fresh configuration holding only a different shipper account number replaces the
            // one set up by EasyShip, so the DHLEuropack checks run under that account.
            var config = easyShip.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, DHLEasyShip_v52_AutoTransfer_ShippingService.ConfigKey_ShipperAccountNo, "512345");
            easyShip.SetConfigurationTable(config);
            // Destinations with country codes JE and GG both pass under this account.
            Assert.Equal(string.Empty, easyShip.ValidateServiceTypeToAddresses(europack, London, new Address("1 Rue", "", "St Helier", "", "JE2 3AB", "JE")));
            Assert.Equal(string.Empty, easyShip.ValidateServiceTypeToAddresses(europack, London, new Address("1 Rue", "", "St Peter Port", "", "GY1 1AA", "GG")));
        }

        // UPS WorldShip: the OpenShipments request file (it said utf-16 in a UTF-8 file, so no XML
        // reader could open it; the C.O.D. amount was rounded to whole units), then the tracking
        // number from the .out file of the same name.
        [Fact]
        public async Task UpsWorldShipWritesTheRequestAndReadsTheTrackingNumber()
        {
            // Only the shipper account number is configured; the drop folder comes from
            // DropFileLocationOverride.
            var worldShip = new UPSWorldShip_AutoTransfer_ShippingService();
            var config = worldShip.CreateDefaultConfiguration(Guid.NewGuid());
            ShippingServiceBase.SetConfigurationSetting(config, UPSWorldShip_AutoTransfer_ShippingService.ConfigKey_ShipperAccountNumber, "A1B2C3");
            worldShip.SetConfigurationTable(config);
            worldShip.DropFileLocationOverride = _folder;
            var shipment = ShipmentTests.Shipment(worldShip, UPSWorldShip_AutoTransfer_ShippingService.ServiceTypes.ExpeditedMailInnovations, RateQuoteTests.Atlanta, RateQuoteTests.Denver);
            // A C.O.D. amount with a trailing zero in its cents, which must keep both decimal
            // places in the request.
            shipment.Packages[0].CODInformation = new CODInformation { Amount = 25.60m, CurrencyCode = "USD" };
            XmlDocument request = null;
            // Load throws on a file that does not parse as XML, including one whose declared
            // encoding does not match its bytes. No reply is then written, and the test fails when
            // the task is awaited.
            Task station = Answer(_folder, "SHIP-*.xml", requestFile =>
            {
                request = new XmlDocument();
                request.Load(requestFile);
                // The reply takes the request's name with .xml replaced by .out and carries the
                // tracking number in the OpenShipments namespace.
                File.WriteAllText(Path.ChangeExtension(requestFile, "out"),
                    "<OpenShipments xmlns=\"x-schema:OpenShipments.xdr\"><OpenShipment><ProcessMessage><TrackingNumbers><TrackingNumber>1Z999AA10123456784</TrackingNumber></TrackingNumbers></ProcessMessage></OpenShipment></OpenShipments>");
            });

            ShipmentResult result = worldShip.ScheduleShipment(shipment);
            await station;

            Assert.Equal(new string[0], result.ErrorMessages);
            Assert.Equal("1Z999AA10123456784", result.ReferenceNo);
            // The request elements are in the x-schema:OpenShipments.xdr namespace, so XPath needs
            // a prefix bound to it.
            var ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("o", "x-schema:OpenShipments.xdr");
            Assert.Equal("A1B2C3", request.SelectSingleNode("//o:Shipper/o:UpsAccountNumber", ns).InnerText);
            // The amount keeps two decimals as written: 25.60, not 26 or 25.6.
            Assert.Equal("25.60", request.SelectSingleNode("//o:COD/o:Amount", ns).InnerText);
        }

        // UPS WorldShip's void request: like the ship request, it said utf-16 in a UTF-8 file, so no
        // XML reader could open it. A shipment of several packages keeps their tracking numbers
        // comma joined in ReferenceNo; each is voided in a package of its own.
        [Theory]
        [InlineData("1Z999AA10123456784")]
        [InlineData("1Z999AA10123456784", "1ZB27D19201A231FCE")]
        public async Task UpsWorldShipVoidRequestIsReadAsXml(params string[] trackingNumbers)
        {
            var worldShip = new UPSWorldShip_AutoTransfer_ShippingService();
            worldShip.SetConfigurationTable(worldShip.CreateDefaultConfiguration(Guid.NewGuid()));
            worldShip.DropFileLocationOverride = _folder;
            XmlDocument request = null;
            Task station = Answer(_folder, "VOID-*.xml", requestFile =>
            {
                request = new XmlDocument();
                request.Load(requestFile);
                // A reply that marks the OpenShipment as Processed; the test expects no error
                // messages once the service reads it.
                File.WriteAllText(Path.ChangeExtension(requestFile, "out"), "<OpenShipments xmlns=\"x-schema:OpenShipments.xdr\"><OpenShipment ProcessStatus=\"Processed\"/></OpenShipments>");
            });

            // The theory's numbers are joined with commas into one ReferenceNo, the form in which
            // a shipment of several packages holds them.
            VoidShipmentResult result = worldShip.VoidShipment(new ShipmentResult { ReferenceNo = string.Join(",", trackingNumbers) });
            await station;

            Assert.Equal(new string[0], result.ErrorMessages);
            var ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("o", "x-schema:OpenShipments.xdr");
            // Each tracking number must appear as its own Package under an OpenShipment whose
            // ProcessAction is Void, in the order the numbers were joined. The sequence comparison
            // fails on a missing, extra or reordered package.
            Assert.Equal(trackingNumbers, request.SelectNodes("//o:OpenShipment[@ProcessAction='Void']/o:Package", ns).Cast<XmlNode>().Select(p => p.SelectSingleNode("o:TrackingNumber", ns).InnerText));
        }
    }
}
