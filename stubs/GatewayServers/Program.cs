// Stand-in for the payment gateways the payment plug-ins (Evolution.PaymentServices) call, none of
// which can be reached here. One HTTP listener on 127.0.0.1 serves every gateway under the path of
// its real URL (the plug-ins' server-URL settings swap only scheme, host and port). Every answer is
// worked out from the request: a card number that fails the Luhn check, or an amount over the card
// limit, is declined; the transaction ids handed out are remembered, and a capture, void or credit
// must name one (and may not take more than it holds); stored customer profiles are kept for later
// calls. POST /batch/close settles every captured transaction, as a gateway's daily batch does.
//
//   dotnet GatewayServersStandIn.dll [--port 8790]   (or the variable GATEWAY_STANDIN_PORT)
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace GatewayServers;

/// <summary>A request as a handler sees it.</summary>
sealed class Request
{
    public string Path, Query, Body, ContentType, Authorization;
    public Uri Url;
    public System.Collections.Specialized.NameValueCollection Headers;
}

/// <summary>A handler's answer.</summary>
sealed class Reply
{
    public int Status = 200;
    public string ContentType = "text/xml; charset=utf-8";
    public byte[] Body = Array.Empty<byte>();

    public static Reply Text(string text, string contentType = "text/plain; charset=utf-8", int status = 200)
        => new Reply { Body = Encoding.UTF8.GetBytes(text), ContentType = contentType, Status = status };

    public static Reply Xml(XElement root) => Text(root.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
}

static class Program
{
    /// <summary>The gateways by the path their real URL has (the sandbox's and the live one's).</summary>
    static readonly (string Prefix, Func<Request, Reply> Handle)[] Routes =
    {
        ("/gateway/transact.dll", AuthorizeNet.Aim),
        ("/xml/v1/request.api", AuthorizeNet.Cim),
        ("/nvp", PayPal.Nvp),
        ("/cgi-bin/webscr", PayPal.Webscr),
        ("/gateway2/servlet/MpgRequest", Moneris.Handle),
        ("/gateway_us/servlet/MpgRequest", Moneris.Handle),
        ("/scripts/evolvcc.dll", SkipJack.Handle),
        ("/gateway/xmlpaymentrefund.asp", EWay.Refund),
        ("/gateway/xmltest/", EWay.Payment),
        ("/gateway/xmlpayment.asp", EWay.Payment),
        ("/gateway_cvn/", EWay.Payment),
        ("/gateway/service/", Protx.Handle),
        ("/Simulator/", Protx.Handle),
        ("/embossServlet/", YesPay.Handle),
        ("/lpc/servlet/lppay", LinkPoint.Handle),
        ("/wdl/wdl", GlobalCollect.Handle),
        ("/checkout/api/checkout/v2/", GoogleCheckout.Api),
        ("/api/checkout/v2/", GoogleCheckout.Api),
        ("/checkout/buyer/", GoogleCheckout.Buyer),
        ("/scripts/process_transaction.asp", BeanStream.Handle),
        ("/batch/close", Batch.Close),
        // Payflow posts to the root of its host and port
        ("/", PayPal.Payflow),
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
        int port = Setting(args, "--port", "GATEWAY_STANDIN_PORT", 8790);

        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("payment gateway stand-ins on http://127.0.0.1:" + port + "/");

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
                Query = Uri.UnescapeDataString(context.Request.Url.Query.TrimStart('?')).Trim(),
                ContentType = context.Request.ContentType ?? string.Empty,
                Authorization = context.Request.Headers["Authorization"] ?? string.Empty,
                Headers = context.Request.Headers,
                Body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd()
            };
            var route = Routes.FirstOrDefault(r => request.Path.StartsWith(r.Prefix, StringComparison.OrdinalIgnoreCase));
            reply = route.Handle == null ? null : route.Handle(request);
            reply ??= Reply.Text("no gateway at " + request.Path, "text/plain", 404);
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
