// Stand-in for the remote servers the shipping plug-ins (Evolution.API.ShippingServices) and the
// updater and error reporter (Evolution.Web.Services) call, none of which can be reached here. One
// HTTP listener on 127.0.0.1 serves every service under the path of its real URL (the plug-ins'
// server-URL settings swap only scheme, host and port), and the Canada Post rate protocol, which is
// plain TCP, listens on a port of its own. Every carrier answer is worked out from the request:
// rates from the weights, sizes and service asked, tracking numbers issued and remembered so that a
// void can check them, labels drawn as PNG images. The update service, a licence check, refuses.
//
//   dotnet CarrierServersStandIn.dll [--port 8780] [--canadapost-port 30000]
//   (or the variables CARRIER_STANDIN_PORT and CARRIER_STANDIN_CANADAPOST_PORT)
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace CarrierServers;

/// <summary>A request as a handler sees it.</summary>
sealed class Request
{
    public string Path, Body, SoapAction, User, Password;
    public Uri Url;
}

/// <summary>A handler's answer.</summary>
sealed class Reply
{
    public int Status = 200;
    public string ContentType = "text/xml; charset=utf-8";
    public byte[] Body = Array.Empty<byte>();

    public static Reply Text(string text, string contentType = "text/xml; charset=utf-8", int status = 200)
        => new Reply { Body = Encoding.UTF8.GetBytes(text), ContentType = contentType, Status = status };

    public static Reply Xml(XElement root) => Text(root.ToString(SaveOptions.DisableFormatting));
}

static class Program
{
    /// <summary>The services by the path their real URL has.</summary>
    static readonly (string Prefix, Func<Request, Reply> Handle)[] Routes =
    {
        ("/ups.app/xml/", Ups.Handle),
        ("/ShippingAPI", Usps.Handle),
        ("/web-services", FedEx.Handle),
        ("/LabelService/EwsLabelService.asmx", Endicia.Handle),
        ("/ELS/ELSServices.cfc", Endicia.Refund),
        ("/EWS/V1/", Purolator.Handle),
        ("/purolator/documents/", Purolator.Document),
        ("/invoicing/controller/PeriShip.php", PeriShip.Handle),
        ("/dhlus", DhlUs.Handle),
        ("/evolutionupdate.asmx", UpdateService.Handle),
    };

    static int Setting(string[] args, string option, string variable, int value)
    {
        int i = Array.IndexOf(args, option);
        if (i >= 0 && i + 1 < args.Length) return int.Parse(args[i + 1]);
        string set = Environment.GetEnvironmentVariable(variable);
        return string.IsNullOrEmpty(set) ? value : int.Parse(set);
    }

    static async Task Main(string[] args)
    {
        int port = Setting(args, "--port", "CARRIER_STANDIN_PORT", 8780);
        int canadaPostPort = Setting(args, "--canadapost-port", "CARRIER_STANDIN_CANADAPOST_PORT", 30000);

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        // Purolator's web services ask for HTTP Basic credentials (its proxies answer the challenge).
        listener.AuthenticationSchemeSelectorDelegate = r =>
            r.Url.AbsolutePath.StartsWith("/EWS/", StringComparison.OrdinalIgnoreCase) ? AuthenticationSchemes.Basic : AuthenticationSchemes.Anonymous;
        listener.Start();
        _ = CanadaPost.Listen(canadaPostPort);
        Console.WriteLine("carrier stand-ins on http://127.0.0.1:" + port + "/, Canada Post on 127.0.0.1:" + canadaPostPort);

        while (true)
        {
            HttpListenerContext context = await listener.GetContextAsync();
            _ = Task.Run(() => Serve(context));
        }
    }

    static void Serve(HttpListenerContext context)
    {
        Reply reply;
        try
        {
            var request = new Request
            {
                Url = context.Request.Url,
                Path = context.Request.Url.AbsolutePath,
                SoapAction = (context.Request.Headers["SOAPAction"] ?? string.Empty).Trim('"'),
                Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
            };
            if (context.User?.Identity is HttpListenerBasicIdentity basic)
            {
                request.User = basic.Name;
                request.Password = basic.Password;
            }
            var route = Routes.FirstOrDefault(r => request.Path.StartsWith(r.Prefix, StringComparison.OrdinalIgnoreCase));
            reply = route.Handle == null ? Reply.Text("no service at " + request.Path, "text/plain", 404) : route.Handle(request);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + request.Path + " " + reply.Status);
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            reply = Reply.Text(e.Message, "text/plain", 500);
        }
        try
        {
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            context.Response.ContentLength64 = reply.Body.Length;
            context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            context.Response.Close();
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
    }
}
