// Stand-in for the vendor's update and error-report web service (SOAP at /evolutionupdate.asmx,
// namespace http://www.vendor.example/services/). Its log-in is the product's licence check: the
// updater and the error reporter both log in with the licence's user and key before anything else.
// As a stand-in for a licence server it refuses every log-in, and serves nothing behind it:
//   - a call signed with a licence's username token (as Helpers.CreateWebService sends it) gets
//     Login's refusal unsigned, since no licence key is known here to sign with, and the client
//     rejects it (the updater reports "CD Key is not activated or subscription expired");
//   - a plain Login answers false, and ExpiryDate answers today (no registration is known, so the
//     updater reports that the user could not be found).
using System.Xml.Linq;

namespace CarrierServers;

static class UpdateService
{
    static readonly XNamespace Ns = "http://www.vendor.example/services/";
    static readonly XNamespace Security = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

    public static Reply Handle(Request request)
    {
        XElement envelope = XDocument.Parse(request.Body).Root;
        bool signed = envelope.Element(Soap.Envelope + "Header")?.Element(Security + "Security") != null;
        // the operation: the SOAP action (a signed body may be compressed)
        string operation = request.SoapAction.Substring(request.SoapAction.LastIndexOf('/') + 1);
        switch (operation)
        {
            case "Login":
                return Soap.Reply(Answer("Login", "false"));
            case "ExpiryDate" when !signed:
                return Soap.Reply(Answer("ExpiryDate", DateTime.UtcNow.Date.ToString("s")));
            default:
                return Soap.Fault("Log in first: " + operation + " is offered to registered offices only.");
        }
    }

    static XElement Answer(string operation, string result)
        => new XElement(Ns + (operation + "Response"), new XElement(Ns + (operation + "Result"), result));
}
