/*
 * Chooses a language when a session starts and stores its ID on the user's identity. The region is
 * tried in this order: the RegionID cookie, the RegionID query string, the LCID of the browser's
 * first language, and finally region 0. Each region is matched against the current web site's
 * language set. If nothing matches, a site with more than one language redirects the visitor to a
 * language picker. Otherwise the site's first language is used.
 */
using System;
using System.Linq;
using System.Web;
using Callator.Enterprise.Web.Security;
using Evolution.API;
using System.Globalization;

namespace Callator.Enterprise.Web.Localization {
	public class LocalizationModule : IHttpModule {
		private HttpApplication App = null;

		public void Dispose() {
			if (App != null)
				App.Dispose();
		}

		public void Init(HttpApplication context) {
			App = context;
			if (context.Modules["Session"] != null) {
				System.Web.SessionState.SessionStateModule m = (System.Web.SessionState.SessionStateModule)context.Modules["Session"];
				m.Start += new EventHandler(session_Start);
			} else {
				// Mono fills Modules only after every module's Init: there the first request of a
				// new session, once its session is acquired, stands for the session start.
				context.PostAcquireRequestState += (sender, e) => { if (App.Context.Session != null && App.Context.Session.IsNewSession) session_Start(sender, e); };
			}
		}

		private void session_Start(object sender, EventArgs e) {
			var context = App.Context;
			// A principal that is not a WebUser is replaced by a new WebUser, so the ID set below
			// does not reach context.User.
			var user = context.User != null && context.User is WebUser ? context.User as WebUser : new WebUser();
			var identity = user.Identity;
			var regionID = 0;
			Guid? languageID = null;
			using (var ds = ApplicationSettings.CreateDataContext()) {
				if (context.Request.Browser.Cookies) {
					if (context.Request.Cookies["CallatorEnterprise"] != null) {
						if (!Caltanex.Validation.Empty(context.Request.Cookies["CallatorEnterprise"]["RegionID"])) {
							regionID = Caltanex.ConvertEx.ToInt(context.Request.Cookies["CallatorEnterprise"]["RegionID"]);
							languageID = (from l in ds.CompanyDivisionWebSiteLanguageSet
										  where l.WebSiteID == ApplicationSettings.WebSiteID
											 && l.RegionID == regionID
										  select (Guid?)l.ID).FirstOrDefault();
						}
					}
				}
				if (!languageID.HasValue) {
					try {
						if (!Caltanex.Validation.Empty(context.Request.QueryString["RegionID"])) {
							regionID = Caltanex.ConvertEx.ToInt(context.Request.QueryString["RegionID"]);
							languageID = (from langs in ds.CompanyDivisionWebSiteLanguageSet
										  where langs.WebSiteID == ApplicationSettings.WebSiteID
											 && langs.RegionID == regionID
										  select (Guid?)langs.ID).FirstOrDefault();
							// Returning inside the try still runs the finally, which copies the
							// found ID onto the identity.
							if (languageID != null) return;
						}
						if (context.Request.UserLanguages != null && context.Request.UserLanguages.Length > 0) {
							try {
								// For example, a first language of en-US gives LCID 1033, which is
								// compared with RegionID. The empty catch skips names that
								// CreateSpecificCulture rejects.
								regionID = CultureInfo.CreateSpecificCulture(context.Request.UserLanguages[0]).LCID;
								languageID = (from langs in ds.CompanyDivisionWebSiteLanguageSet
											  where langs.WebSiteID == ApplicationSettings.WebSiteID
												 && langs.RegionID == regionID
											  select (Guid?)langs.ID).FirstOrDefault();
								if (languageID != null) return;
							} catch {
							}
						}
						languageID = (from langs in ds.CompanyDivisionWebSiteLanguageSet
									  where langs.WebSiteID == ApplicationSettings.WebSiteID
										 && langs.RegionID == 0
									  select (Guid?)langs.ID).FirstOrDefault();
						if (languageID != null) return;
						if (ApplicationSettings.WebSite.Languages.Count > 1) {
							// languageID is still null at this point, so the finally leaves the
							// identity unchanged while the redirect ends the request.
							context.Response.Redirect("/language.aspx?RedirectTo=" + context.Server.UrlEncode(context.Request.Url.PathAndQuery));
						} else {
							// First throws if the site has no languages at all.
							languageID = ApplicationSettings.WebSite.Languages.Select(l => l.ID).First();
						}
					} finally {
						if (languageID.HasValue && identity != null)
							identity.LanguageID = languageID.Value;
					}
				} else if (identity != null)
					identity.LanguageID = languageID.Value;
			}
		}
	}
}
