/*
 * Builds database access and reads settings for the localization code. A null IServiceProvider
 * means the running site's ApplicationSettings are used; a non-null one means the web
 * application's web.config app settings, reached through the IWebApplication service.
 * GetConnection and GetContext build the same SQL Server connection string from those settings,
 * and GetContext wraps it in an entity connection string. GetResources loads the page text for one
 * virtual path and language into a key-to-text dictionary through
 * ApplicationSettings.CreateDataContext, and keeps it in the ASP.NET cache while a request is
 * running.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections;
using Evolution.API;
using Evolution.API.Design;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.Globalization;
using Caltanex.Text;
using System.Data.SqlClient;
using System.Web;
using Caltanex;

namespace Callator.Enterprise.Web.Localization
{
    internal static class CallatorResourceHelper
    {

        #region Public Methods
        /// <summary>
        /// The SqlConnection built from web.config is returned unopened, so the caller must open
        /// and dispose it.
        /// </summary>
        public static IDbConnection GetConnection(IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                return ApplicationSettings.Connection;
            else
            {
                IWebApplication webApplication = (IWebApplication)serviceProvider.GetService(typeof(IWebApplication));

                // ServerName and DatabaseName must exist in appSettings, because a missing key
                // yields null and reading Value on it throws NullReferenceException.
                string serverName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["ServerName"].Value;
                string databaseName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["DatabaseName"].Value;
                // UserName and Password are optional: when present their stored values are
                // decrypted with DecryptString, and when absent fixed defaults are used.
                string userName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["UserName"] != null ? webApplication.OpenWebConfiguration(true).AppSettings.Settings["UserName"].Value.DecryptString() : "EvolutionUser";
                string password = webApplication.OpenWebConfiguration(true).AppSettings.Settings["Password"] != null ? webApplication.OpenWebConfiguration(true).AppSettings.Settings["Password"].Value.DecryptString() : "PASSWORD_PLACEHOLDER";

                // With ServerName "db1" and DatabaseName "Shop" this gives "data
                // source=db1;initial catalog=Shop;password=…;user id=…;packet
                // size=4096;TimeOut=150".
                string connectionString = "data source=" + serverName + ";initial catalog=" + databaseName + ";password=" + password + ";user id=" + userName + ";packet size=4096;TimeOut=150";

                return new SqlConnection(connectionString);
            }
        }

        public static CallatorContainer GetContext(IServiceProvider serviceProvider)
        {

            if (serviceProvider == null)
                return ApplicationSettings.CreateDataContext();
            else
            {
                IWebApplication webApplication = (IWebApplication)serviceProvider.GetService(typeof(IWebApplication));

                string serverName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["ServerName"].Value;
                string databaseName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["DatabaseName"].Value;
                string userName = webApplication.OpenWebConfiguration(true).AppSettings.Settings["UserName"] != null ? webApplication.OpenWebConfiguration(true).AppSettings.Settings["UserName"].Value.DecryptString() : "EvolutionUser";
                string password = webApplication.OpenWebConfiguration(true).AppSettings.Settings["Password"] != null ? webApplication.OpenWebConfiguration(true).AppSettings.Settings["Password"].Value.DecryptString() : "PASSWORD_PLACEHOLDER";

                string connectionString = "data source=" + serverName + ";initial catalog=" + databaseName + ";password=" + password + ";user id=" + userName + ";packet size=4096;TimeOut=150";
                               return new CallatorContainer(String.Format(@"metadata=res://*;provider=System.Data.SqlClient;provider connection string=""{0}""", connectionString));
                
            }
        }

        /// <summary>
        /// A key missing from web.config throws NullReferenceException when Value is read.
        /// </summary>
        public static string GetSetting(string Setting, IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
                return ApplicationSettings.Settings[ConfigLocation.Instance, Setting];
            else
            {
                IWebApplication webApplication = (IWebApplication)serviceProvider.GetService(typeof(IWebApplication));
                return webApplication.OpenWebConfiguration(true).AppSettings.Settings[Setting].Value;
            }
        }

        public static IDictionary GetResources(string virtualPath, Guid? LanguageID, IServiceProvider serviceProvider)
        {
            IDictionary resources = null; 
            // A null LanguageID concatenates as an empty string, so "/Default.aspx" with no
            // language gives the key "ResourceCache/Default.aspx".
            string cacheKey = "ResourceCache" + virtualPath + LanguageID;

            if (HttpContext.Current != null)
            {
                //Get the resources from the cache
                resources = (IDictionary)HttpContext.Current.Cache[cacheKey];

                // An empty cached dictionary counts as a miss, so a page with no text is queried
                // again on every call.
                if (resources != null)
                    if (resources.Count > 0) return resources; 
            }

                //Get the resourses from the database

                using (Evolution.API.CallatorContainer context = ApplicationSettings.CreateDataContext())
                {

                    // A missing or empty language id falls back to the first website language with
                    // RegionID 0, the one the error below calls "Any".
                    if (!LanguageID.HasValue || LanguageID == Guid.Empty)
                        LanguageID = context.CompanyDivisionWebSiteLanguageSet
                            .Where(l => l.WebSiteID == ApplicationSettings.WebSiteID && l.RegionID == 0)
                            .Select(l => (Guid?)l.ID)
                            .FirstOrDefault();

                    if (!LanguageID.HasValue)
                        throw new ArgumentOutOfRangeException(String.Format("Please ensure that you have the \"Any\" language setup under your website settings.", System.Globalization.CultureInfo.CurrentUICulture.DisplayName));

                    // ToList runs the query first, and then duplicate ValueKeys are removed in
                    // memory so that ToDictionary does not throw on a repeated key.
                    resources = context.CompanyDivisionWebSitePageText
                        .Where(te => te.Page.URL == virtualPath && te.Language.ID == LanguageID.Value)
                        .Select(te => new { te.ValueKey, te.Value }).ToList()
                        .DistinctBy(kv => kv.ValueKey)
                        .ToDictionary(k => k.ValueKey, v => v.Value);

                    // The entry is stored under the id passed in, which the next read uses. The
                    // absolute expiry defaults to 5 minutes through StaticTextCache, so a value of
                    // 10 keeps the text for ten minutes after it loads.
                    if (HttpContext.Current != null)
                        HttpContext.Current.Cache.Insert(
                            cacheKey,
                            resources,
                            null,
                            DateTime.UtcNow.AddMinutes(
                                ConvertEx.ToInt(
                                    ApplicationSettings.Settings[
                                        ConfigLocation.Instance,
                                        "StaticTextCache", "5"])),
                            System.Web.Caching.Cache.NoSlidingExpiration);

                    // The dictionary is fully built before the using block disposes the context,
                    // so it stays valid for callers and for the cache. Without an HttpContext
                    // nothing is cached, and every call reads the database.
                    return resources;
                }

        }
        
        #endregion
    }
}
