using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Store
{
	/// <summary>
	/// The web store (web/) as a visitor meets it: started by `web/start.sh site` in Mono's ASP.NET host
	/// (fastcgi-mono-server4 behind nginx) on the SQL Server stand-in that .ci/run starts, with the data of
	/// web/store.sql, and asked over plain HTTP with the session and cart cookies carried.
	/// </summary>
	public class StoreTests
	{
		static string Web([CallerFilePath] string test = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(test), "..", "..", "..", "web"));
		}

		static string Request(CookieContainer cookies, string url, string form = null)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.CookieContainer = cookies;
			request.Timeout = 120000;
			if (form != null)
			{
				byte[] body = Encoding.UTF8.GetBytes(form);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
			}
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				return reader.ReadToEnd();
		}

		/// <summary>The store's address: port 8089, or STORE_PORT where a checkout of its own runs beside others.</summary>
		static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("STORE_PORT") ?? "8089") + "/";

		/// <summary>Runs web/start.sh in the given mode for the store at Site (its files in STORE_DIR if set); its output if it fails.</summary>
		internal static string Start(string mode)
		{
			ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Web(), "start.sh") + "\" " + mode) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			start.EnvironmentVariables["STORE_PORT"] = new Uri(Site).Port.ToString();
			start.EnvironmentVariables["STORE_DIR"] = Environment.GetEnvironmentVariable("STORE_DIR") ?? Path.Combine(Path.GetTempPath(), "enterprise-store-test");
			using (Process script = Process.Start(start))
			{
				string output = script.StandardOutput.ReadToEnd() + script.StandardError.ReadToEnd();
				script.WaitForExit();
				return script.ExitCode == 0 ? null : output;
			}
		}

		[Fact]
		public void ProductPageAddToCartAndTheCartWithItsTotal()
		{
			try
			{
				Assert.Null(Start("site"));
				CookieContainer cookies = new CookieContainer();

				string products = Request(cookies, Site + "Default.aspx");
				// the product, its price, and the page's own text from the resource provider
				Assert.Matches(new Regex("<td>Desk lamp</td>\\s*<td>DL-100</td>\\s*<td class=\"price\">24.50</td>"), products);
				Assert.Contains("<h1>Our lamps</h1>", products);

				Request(cookies, Site + "Cart.aspx", "add=50000000-0000-0000-0000-000000000001&units=2");
				string cart = Request(cookies, Site + "Cart.aspx");
				Assert.Contains("<td>Desk lamp</td>", cart);
				Assert.Contains("<span id=\"total\">49.00</span>", cart);
				Assert.NotNull(cookies.GetCookies(new Uri(Site))["ASP.NET_SessionId"]);
			}
			finally
			{
				Start("stop");
			}
		}
	}
}
