using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// A web site for one test: a folder with the given web.config and a bin/ that is the test
	/// output folder, hosted by Mono's ASP.NET in an AppDomain of its own (ApplicationHost), where
	/// T runs the requests.
	/// </summary>
	static class WebSite
	{
		public static T Host<T>(string webConfig) where T : MarshalByRefObject
		{
			string site = Path.Combine(Path.GetTempPath(), "enterprise-web-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(site);
			File.WriteAllText(Path.Combine(site, "web.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration>" + webConfig + "</configuration>");
			using (Process link = Process.Start("ln", "-s \"" + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\" \"" + Path.Combine(site, "bin") + "\""))
				link.WaitForExit();
			// Mono's AppDomain.DefaultDomain is set up lazily without a lock: two domains created at
			// once by tests running in parallel can fail with a NullReferenceException
			lock (typeof(WebSite))
				return (T)ApplicationHost.CreateApplicationHost(typeof(T), "/", site);
		}

		/// <summary>appSettings of a web site whose database is the SQL Server stand-in (stubs/SqlServer).</summary>
		public static string StandInSettings(string more = "")
		{
			return "<appSettings>" + Enterprise.Tests.Evolution.Domains.StandIn + more + "</appSettings>";
		}
	}

	/// <summary>
	/// One request to the hosted site: page (with query), HTTP or HTTPS, an old browser's user
	/// agent (Mono's browser definitions know it accepts cookies) and an optional Cookie header.
	/// Keeps the status, the Location and the Set-Cookie the site answers.
	/// </summary>
	public class TestRequest : SimpleWorkerRequest
	{
		private readonly string _page;
		private readonly bool _secure;
		private readonly string _cookie;
		private readonly ManualResetEvent _done = new ManualResetEvent(false);
		private readonly StringWriter _output;
		public int Status;
		public string Location, SetCookie;

		public TestRequest(string page, bool secure, string cookie)
			: this(page, secure, cookie, new StringWriter()) { }

		private TestRequest(string page, bool secure, string cookie, StringWriter output)
			: base(page.Split('?')[0], page.Contains("?") ? page.Split('?')[1] : "", output)
		{
			_output = output;
			_page = page.Split('?')[0];
			_secure = secure;
			_cookie = cookie;
		}

		// the whole page path is the file path (SimpleWorkerRequest makes "dir/x.aspx" "/dir" + path info)
		public override string GetFilePath() { return "/" + _page; }
		public override string GetPathInfo() { return ""; }
		public override bool IsSecure() { return _secure; }
		public override string GetKnownRequestHeader(int index)
		{
			if (index == HeaderUserAgent) return "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1)";
			if (index == HeaderCookie) return _cookie;
			return base.GetKnownRequestHeader(index);
		}
		public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
		public override void SendKnownResponseHeader(int index, string value)
		{
			if (index == HeaderLocation) Location = value;
			if (index == HeaderSetCookie) SetCookie = value;
		}
		public override void SendUnknownResponseHeader(string name, string value)
		{
			if (name == "Location") Location = value;
			if (name == "Set-Cookie") SetCookie = value;
		}
		public override void EndOfRequest() { _done.Set(); }
		public string Output { get { return _output.ToString(); } }

		/// <summary>Runs the request through the site's pipeline (its modules) and waits for the end.</summary>
		public TestRequest Process()
		{
			HttpRuntime.ProcessRequest(this);
			_done.WaitOne(TimeSpan.FromSeconds(60));
			return this;
		}

		/// <summary>A context for this request, made current, for code that reads HttpContext.Current.</summary>
		public HttpContext Context()
		{
			HttpContext.Current = new HttpContext(this);
			return HttpContext.Current;
		}
	}
}
