using System;
using System.Data;
using System.IO;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.Web.Services;
using Evolution.Web.Services.wsUpdate;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.WebServices
{
    /// <summary>
    /// The policy filters of Evolution.Web.Services as the proxy pipeline runs them: the client's output
    /// filters over a request, the service's input filters over it as received (and back for the reply).
    /// </summary>
    public class WebServicesTests
    {
        const string Services = "http://www.vendor.example/services/";

        static SoapEnvelope Envelope(string header, string body)
        {
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.LoadXml("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Header>"
                + "<wsa:Action xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\">" + Services + "VersionNumber</wsa:Action>"
                + header + "</soap:Header><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            return envelope;
        }

        /// <summary>
        /// The envelope as the other side reads it off the wire, in the given operation.
        /// </summary>
        static SoapEnvelope Received(SoapEnvelope sent, OperationState operation)
        {
            SoapEnvelope envelope = new SoapEnvelope(operation);
            envelope.LoadXml(sent.OuterXml);
            return envelope;
        }

        [Fact]
        public void BodyIsCompressedByTheOutputFilterAndRestoredByTheInputFilter()
        {
            CompressionAssertion assertion = new CompressionAssertion(CompressionMode.BZip2, CompressionLevel.Maximum, 128);
            string body = "<ReportError xmlns=\"" + Services + "\"><ErrorMessage>" + new string('x', 150) + " &amp; Ünïcode</ErrorMessage></ReportError>";
            SoapEnvelope request = Envelope("", body);

            assertion.CreateClientOutputFilter(new FilterCreationContext()).ProcessMessage(request);
            Assert.Equal("CompressedData", request.Body.FirstChild.LocalName);
            Assert.DoesNotContain("xxxx", request.OuterXml);

            SoapEnvelope received = Received(request, new OperationState());
            assertion.CreateServiceInputFilter(new FilterCreationContext()).ProcessMessage(received);
            Assert.Equal(body, received.Body.InnerXml);
            Assert.Null(received.Header["Compression", "http://www.vendor.example/WSCompression"]);

            // A body shorter than the threshold goes as it is.
            SoapEnvelope small = Envelope("", "<VersionNumber xmlns=\"" + Services + "\" />");
            assertion.CreateClientOutputFilter(new FilterCreationContext()).ProcessMessage(small);
            Assert.Equal("VersionNumber", small.Body.FirstChild.LocalName);
        }

        /// <summary>
        /// Runs Body in an AppDomain whose configuration file names ClientTokenManager as the
        /// username-token manager (as the service's configuration does), with Input as data "in".
        /// </summary>
        static string RunAsService(CrossAppDomainDelegate Body, params string[] Input)
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>"
                + "<section name=\"microsoft.web.services3\" type=\"Microsoft.Web.Services3.Configuration.WebServicesConfiguration, Microsoft.Web.Services3\"/>"
                + "</configSections><microsoft.web.services3><security><securityTokenManager>"
                + "<add type=\"Evolution.Web.Services.ClientTokenManager, Evolution.Web.Services\" localName=\"UsernameToken\""
                + " namespace=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\"/>"
                + "</securityTokenManager></security></microsoft.web.services3></configuration>");
            AppDomain domain = AppDomain.CreateDomain("service", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                domain.SetData("in", Input);
                domain.DoCallBack(Body);
                return (string)domain.GetData("out");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// The client signs the request with its username token (and encrypts the services header);
        /// the service checks it with the password its token manager holds, and the reply it signs
        /// with the caller's token passes the client's check. Output: "accepted" or the service's error.
        /// </summary>
        static void SecuredRoundTrip()
        {
            string[] input = (string[])AppDomain.CurrentDomain.GetData("in");
            ClientTokenManager.AddKey("office1", "right");

            UsernameAssertion client = new UsernameAssertion("office1", StringEx.Hash(input[0]));
            SoapEnvelope request = Envelope("<Session xmlns=\"" + Services + "\">42</Session>", "<VersionNumber xmlns=\"" + Services + "\" />");
            client.CreateClientOutputFilter(new FilterCreationContext()).ProcessMessage(request);
            string outcome;
            if (request.OuterXml.Contains("<Session") || request.OuterXml.Contains("right"))
                outcome = "services header or password sent in clear";
            else
            {
                UsernameAssertion service = new UsernameAssertion();
                OperationState operation = new OperationState();
                SoapEnvelope received = Received(request, operation);
                try
                {
                    service.CreateServiceInputFilter(new FilterCreationContext()).ProcessMessage(received);
                    outcome = received.Header["Session", Services].InnerText == "42" ? "accepted" : "header not decrypted";

                    SoapEnvelope reply = Envelope("", "<VersionNumberResponse xmlns=\"" + Services + "\"><VersionNumberResult>2.0.0.10</VersionNumberResult></VersionNumberResponse>");
                    SoapEnvelope replyState = new SoapEnvelope(operation);
                    replyState.LoadXml(reply.OuterXml);
                    service.CreateServiceOutputFilter(new FilterCreationContext()).ProcessMessage(replyState);
                    client.CreateClientInputFilter(new FilterCreationContext()).ProcessMessage(Received(replyState, request.Context.OperationState));
                }
                catch (Exception fault)
                {
                    outcome = fault.Message;
                }
            }
            AppDomain.CurrentDomain.SetData("out", outcome);
        }

        [Fact]
        public void UsernameTokenAddedByTheClientIsCheckedByTheService()
        {
            Assert.Equal("accepted", RunAsService(SecuredRoundTrip, "right"));
            Assert.Equal("The signature or decryption was invalid", RunAsService(SecuredRoundTrip, "wrong"));
        }

        /// <summary>
        /// In: the update server's URL. The office's licence is written where the program keeps it (the
        /// Settings table's extended properties), the updater runs, and Out is what it reported.
        /// </summary>
        static void RunUpdater()
        {
            using (IDbConnection con = ApplicationSettings.Connection)
            {
                Guid server = Guid.NewGuid(), fromVendor = Guid.NewGuid(), vendorServer = Guid.NewGuid();
                Database.SaveRecordToDB("Settings", server, con, Field("Name", "UpdateServerLocation"), Field("Value", In[0]));
                Database.SaveRecordToDB("Settings", fromVendor, con, Field("Name", "UpdateFromCaltanex"), Field("Value", "False"));
                Database.SaveRecordToDB("Settings", vendorServer, con, Field("Name", "CaltanexUpdateServerURL"), Field("Value", In[0]));
                const string licence = "EXEC sp_updateextendedproperty @Name, @Value, 'user', 'dbo', 'table', 'Settings', NULL, NULL";
                Database.ExecuteCmd(licence, con, new DBParam("Name", "Licience"), new DBParam("Value", StringEx.EncryptString("office1")));
                Database.ExecuteCmd(licence, con, new DBParam("Name", "Key"), new DBParam("Value", StringEx.EncryptString("office key")));
                try
                {
                    var worker = new BackgroundWorkerEx();
                    string reported = "nothing reported";
                    worker.ErrorReported += (sender, e) => reported = e.Status + ": " + e.Description;
                    UpdateResults result = new Update(worker, UpdateType.WebServer).UpdateCallator();
                    string errorReport = "reported";
                    try { ErrorReporting.ReportWebError(new Exception("page failed"), "http://127.0.0.1/Default.aspx", string.Empty); }
                    catch (Exception e) { errorReport = e.GetType().Name + ": " + e.Message; }
                    Out(result.ToString(), reported, errorReport);
                }
                finally
                {
                    Database.ExecuteCmd("DELETE FROM Settings WHERE ID IN (@A, @B, @C)", con, new DBParam("A", server), new DBParam("B", fromVendor), new DBParam("C", vendorServer));
                    Database.ExecuteCmd(licence, con, new DBParam("Name", "Licience"), new DBParam("Value", ""));
                    Database.ExecuteCmd(licence, con, new DBParam("Name", "Key"), new DBParam("Value", ""));
                }
            }
        }

        /// <summary>
        /// The updater and the error reporter read the licence from the database and log in with it to the
        /// update service's stand-in (stubs/CarrierServers), which refuses every log-in: the updater ends
        /// there, telling that the CD key is not activated or the subscription has expired, and the error
        /// report is refused too.
        /// </summary>
        [Fact]
        public void UpdaterIsRefusedAtTheUpdateServiceLogIn()
        {
            string[] got = RunInDomain(StandIn, RunUpdater, "http://127.0.0.1:" + Env("CARRIER_STANDIN_PORT", "8780") + "/evolutionupdate.asmx");
            Assert.Equal("Failed", got[0]);
            Assert.StartsWith("Update Failed: Your CD Key is not activated or your update subscription has expired.", got[1]);
            Assert.StartsWith("ResponseProcessingException: The response message was rejected: Security requirements are not satisfied", got[2]);
        }
    }
}
