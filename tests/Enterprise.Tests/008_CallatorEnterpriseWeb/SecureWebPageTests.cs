using System;
using Xunit;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// SecureWebPageModule registered in a site's web.config with its secureWebPages section:
	/// what each request is answered with, on HTTP and on HTTPS.
	/// </summary>
	public class SecureWebPageTests
	{
		public class Site : MarshalByRefObject
		{
			/// <summary>"302 location" when the module redirected, else "status -" (404: no such page, so the request went on to its handler).</summary>
			public string Get(string page, bool https)
			{
				TestRequest request = new TestRequest(page, https, null).Process();
				return request.Status + " " + (request.Location ?? "-");
			}
		}

		static Site Host(string section)
		{
			return WebSite.Host<Site>(
				"<configSections><section name=\"secureWebPages\" type=\"Callator.Enterprise.Web.SSL.Configuration.SecureWebPageSettings, Callator.Enterprise.Web\"/></configSections>"
				+ section
				+ "<system.web><httpModules><add name=\"SecureWebPageModule\" type=\"Callator.Enterprise.Web.SSL.SecureWebPageModule, Callator.Enterprise.Web\"/></httpModules></system.web>");
		}

		static bool Redirected(string answer) { return answer.StartsWith("302 "); }

		[Fact]
		public void SecurePageGoesToHttpsInsecurePageToHttpIgnoredPageStays()
		{
			Site site = Host("<secureWebPages mode=\"On\"><files>"
				+ "<add path=\"Checkout.aspx\"/><add path=\"About.aspx\" secure=\"Insecure\"/><add path=\"Status.aspx\" secure=\"Ignore\"/>"
				+ "</files></secureWebPages>");

			Assert.Equal("302 https://127.0.0.1/Checkout.aspx?step=2", site.Get("Checkout.aspx?step=2", false));
			Assert.Equal("404 -", site.Get("Checkout.aspx", true));

			Assert.Equal("302 http://127.0.0.1/About.aspx", site.Get("About.aspx", true));
			Assert.Equal("404 -", site.Get("About.aspx", false));

			Assert.Equal("404 -", site.Get("Status.aspx", false));
			Assert.Equal("404 -", site.Get("Status.aspx", true));
		}

		[Fact]
		public void FileEntryBeatsDirectoriesAndTheDeepestDirectoryWins()
		{
			Site site = Host("<secureWebPages mode=\"On\" encryptedUri=\"https://secure.shop.test/\">"
				+ "<directories><add path=\"account/\" recurse=\"true\"/><add path=\"account/help\" secure=\"Ignore\"/></directories>"
				+ "<files><add path=\"account/Register.aspx\" secure=\"Insecure\"/></files>"
				+ "</secureWebPages>");

			// below a recursive secure directory, to the encrypted address with the whole path
			Assert.Equal("302 https://secure.shop.test/account/orders/List.aspx", site.Get("account/orders/List.aspx", false));
			// the deeper (not recursive) directory decides for its own pages only
			Assert.Equal("404 -", site.Get("account/help/Faq.aspx", false));
			Assert.True(Redirected(site.Get("account/help/more/Faq.aspx", false)));
			// a file entry overrides its directory
			Assert.Equal("302 http://127.0.0.1/account/Register.aspx", site.Get("account/Register.aspx", true));
			// a page nothing lists leaves HTTPS; the built-in handlers are left alone
			Assert.True(Redirected(site.Get("Default.aspx", true)));
			Assert.False(Redirected(site.Get("WebResource.axd", true)));
		}

		[Fact]
		public void RemoteOnlyLeavesLocalRequestsAlone()
		{
			Site site = Host("<secureWebPages mode=\"RemoteOnly\"><files><add path=\"Checkout.aspx\"/></files></secureWebPages>");
			Assert.Equal("404 -", site.Get("Checkout.aspx", false));
		}
	}
}
