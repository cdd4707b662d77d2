/*
 * Stands in for the network under WebRequest. Answer ties a URL prefix to a reply function and
 * registers FakeWeb as that prefix's creator, and Create picks the reply for each request. Request
 * buffers the body, and GetResponse passes the absolute URL and the UTF-8 body to the reply,
 * returning its text as a Response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Enterprise.Tests.PaymentServices
{
	/// <summary>
	/// Answers WebRequest.Create (and so WebClient) for the URLs under a registered prefix, with no
	/// network: each request's URL and body go to the prefix's reply function, whose text is the
	/// response. Tests that use it share the "web" collection, since the prefixes are process-wide.
	/// </summary>
	class FakeWeb : IWebRequestCreate
	{
		/// <summary>
		/// Keyed by the prefix exactly as given, and shared by every test in the process.
		/// </summary>
		static readonly Dictionary<string, Func<string, string, string>> replies = new Dictionary<string, Func<string, string, string>>();

		public static void Answer(string prefix, Func<string, string, string> reply)
		{
			lock (replies)
			{
				// Registers with WebRequest only the first time a prefix is seen; later calls only
				// swap the function, which Create then finds through this table.
				if (!replies.ContainsKey(prefix)) WebRequest.RegisterPrefix(prefix, new FakeWeb());
				replies[prefix] = reply;
			}
		}

		public WebRequest Create(Uri uri)
		{
			lock (replies)
				return new Request(uri, replies.Where(r => uri.AbsoluteUri.StartsWith(r.Key, StringComparison.OrdinalIgnoreCase)).OrderByDescending(r => r.Key.Length).First().Value);
		}

		class Request : WebRequest
		{
			readonly Uri uri;
			readonly Func<string, string, string> reply;
			/// <summary>
			/// GetRequestStream hands out this same stream every time, and ToArray still reads it
			/// after the caller has closed it.
			/// </summary>
			readonly MemoryStream body = new MemoryStream();
			readonly WebHeaderCollection headers = new WebHeaderCollection();

			public Request(Uri uri, Func<string, string, string> reply) { this.uri = uri; this.reply = reply; Method = "GET"; }

			public override Uri RequestUri { get { return uri; } }
			public override string Method { get; set; }
			public override string ContentType { get; set; }
			public override long ContentLength { get; set; }
			public override WebHeaderCollection Headers { get { return headers; } set { } }
			public override int Timeout { get; set; }
			public override IWebProxy Proxy { get; set; }
			public override ICredentials Credentials { get; set; }
			public override bool UseDefaultCredentials { get; set; }
			public override bool PreAuthenticate { get; set; }
			public override string ConnectionGroupName { get; set; }
			public override Stream GetRequestStream() { return body; }
			/// <summary>
			/// The reply function runs here, once per GetResponse call.
			/// </summary>
			public override WebResponse GetResponse() { return new Response(uri, reply(uri.AbsoluteUri, Encoding.UTF8.GetString(body.ToArray()))); }
		}

		class Response : WebResponse
		{
			readonly Uri uri;
			readonly byte[] data;
			public Response(Uri uri, string text) { this.uri = uri; data = Encoding.UTF8.GetBytes(text); }
			public override long ContentLength { get { return data.Length; } set { } }
			public override string ContentType { get; set; }
			public override WebHeaderCollection Headers { get { return new WebHeaderCollection(); } }
			public override Uri ResponseUri { get { return uri; } }
			/// <summary>
			/// Each call gives a new stream over the same bytes, so the response can be read again;
			/// ContentLength counts these bytes, not characters.
			/// </summary>
			public override Stream GetResponseStream() { return new MemoryStream(data); }
			public override void Close() { }
		}
	}
}
