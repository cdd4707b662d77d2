/*
 * Checks which language a new session takes from the visitor's cookie, and which page text it then
 * gets. Host writes a web.config that ties the site to a fresh WebSiteID and maps *.lang requests
 * to LanguageHandler. Site runs inside the hosted AppDomain and seeds that site's languages and
 * page text in the database. Each test then asks for Default.lang, and the handler answers
 * "languageID|Title".
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Callator.Enterprise.Web.Security;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// A site with SecurityModule, LocalizationModule and CallatorResourceProviderFactory in its
	/// web.config and its languages and page text in the SQL Server stand-in: the language a new
	/// session takes from the visitor's cookie, and the page text in that language.
	/// </summary>
	public class LocalizationTests
	{
		/// <summary>Writes the visitor's language and the page text "Title" of /Default.aspx.</summary>
		public class LanguageHandler : IHttpHandler, IRequiresSessionState
		{
			public bool IsReusable { get { return false; } }
			public void ProcessRequest(HttpContext context)
			{
				// The cast expects context.User to be a WebUser, so every Host call in these tests
				// registers SecurityModule.
				context.Response.Write(((WebUser)context.User).Identity.LanguageID + "|" + HttpContext.GetLocalResourceObject("/Default.aspx", "Title"));
			}
		}

		/// <summary>
		/// Site is a MarshalByRefObject because WebSite.Host creates it through ApplicationHost, so
		/// its methods run in the site's own domain and read that site's ApplicationSettings.
		/// </summary>
		public class Site : MarshalByRefObject
		{
			/// <summary>An English default language and a French one (region 3084), each with its "Title" for /Default.aspx.</summary>
			public void Languages(Guid webSite, Guid english, Guid french)
			{
				// One page ID is shared by both text rows and the page row, so "Hello" and
				// "Bonjour" are the same page's Title in two languages.
				Guid page = Guid.NewGuid();
				using (IDbConnection con = ApplicationSettings.Connection)
				{
					// Each entry is a language ID, a RegionID and a Title: English has region 0,
					// French has region 3084, which the cookie in the first test names.
					foreach (object[] language in new[] { new object[] { english, 0, "Hello" }, new object[] { french, 3084, "Bonjour" } })
					{
						Database.ExecuteCmd("INSERT INTO CompanyDivisionWebSiteLanguages (ID, CompanyDivisionWebSiteID, RegionID) VALUES (@ID, @Site, @Region)", con,
							new DBParam("ID", language[0]), new DBParam("Site", webSite), new DBParam("Region", language[1]));
						Database.ExecuteCmd("INSERT INTO CompanyDivisionWebSitePageText (CompanyDivisionWebSiteLanguageID, CompanyDivisionWebSitePageID, ValueKey, Value) VALUES (@Language, @Page, 'Title', @Text)", con,
							new DBParam("Language", language[0]), new DBParam("Page", page), new DBParam("Text", language[2]));
					}
					Database.ExecuteCmd("INSERT INTO CompanyDivisionWebSitePages (ID, CompanyDivisionWebSiteID, URL) VALUES (@ID, @Site, '/Default.aspx')", con,
						new DBParam("ID", page), new DBParam("Site", webSite));
				}
			}

			public void DropText(Guid language)
			{
				using (IDbConnection con = ApplicationSettings.Connection)
					Database.ExecuteCmd("DELETE FROM CompanyDivisionWebSitePageText WHERE CompanyDivisionWebSiteLanguageID = @Language", con, new DBParam("Language", language));
			}

			public string Get(string cookie)
			{
				// "Default.lang" matches the *.lang handler mapping, and false sends it over HTTP.
				return new TestRequest("Default.lang", false, cookie).Process().Output;
			}
		}

		static Site Host(Guid webSite, string modules)
		{
			// The WebSiteID appSetting must match the webSite Guid later passed to Languages, or
			// the seeded rows belong to another site.
			return WebSite.Host<Site>(WebSite.StandInSettings("<add key=\"WebSiteID\" value=\"" + webSite + "\"/>")
				+ "<system.web><globalization resourceProviderFactoryType=\"Callator.Enterprise.Web.Localization.CallatorResourceProviderFactory, Callator.Enterprise.Web\"/>"
				+ "<httpModules>" + modules + "</httpModules>"
				+ "<httpHandlers><add verb=\"*\" path=\"*.lang\" type=\"Enterprise.Tests.Web.LocalizationTests+LanguageHandler, Enterprise.Tests\"/></httpHandlers></system.web>");
		}

		const string SecurityModule = "<add name=\"SecurityModule\" type=\"Callator.Enterprise.Web.Security.SecurityModule, Callator.Enterprise.Web\"/>";

		[Fact]
		public void NewSessionTakesTheLanguageOfTheCookie()
		{
			Guid webSite = Guid.NewGuid(), english = Guid.NewGuid(), french = Guid.NewGuid();
			Site site = Host(webSite, SecurityModule + "<add name=\"LocalizationModule\" type=\"Callator.Enterprise.Web.Localization.LocalizationModule, Callator.Enterprise.Web\"/>");
			site.Languages(webSite, english, french);
			Assert.Equal(french + "|Bonjour", site.Get("CallatorEnterprise=RegionID=3084"));
		}

		[Fact]
		public void TextOfAVisitorWithoutLanguageIsServedFromTheCache()
		{
			Guid webSite = Guid.NewGuid(), english = Guid.NewGuid(), french = Guid.NewGuid();
			// Only SecurityModule is registered, with no LocalizationModule, so no cookie language
			// is applied.
			Site site = Host(webSite, SecurityModule);
			site.Languages(webSite, english, french);
			// no language chosen: the site's default language
			Assert.Equal(Guid.Empty + "|Hello", site.Get(null));
			// The English text rows are deleted, yet the next request still gets "Hello", which
			// shows the text comes from a cache rather than a new query.
			site.DropText(english);
			Assert.Equal(Guid.Empty + "|Hello", site.Get(null));
		}

		[Fact]
		public void CountriesComeByCodeInNameOrder()
		{
			var countries = Callator.Enterprise.Web.Localization.ControlHelpers.LoadCountries();
			Assert.Equal("Canada", countries["CA"]);
			// The values, read in the dictionary's own order, must equal the same values sorted by
			// name.
			Assert.Equal(countries.Values.OrderBy(n => n).ToArray(), countries.Values.ToArray());
		}
	}
}
