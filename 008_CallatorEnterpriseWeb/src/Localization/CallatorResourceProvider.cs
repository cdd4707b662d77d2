/*
 * Supplies ASP.NET localized resources from the database. Each lookup first resolves a language,
 * then fetches that page's text dictionary through CallatorResourceHelper.GetResources, which may
 * serve it from the cache. It then returns either one value or the whole dictionary wrapped in a
 * CallatorResourceReader. The language comes from the signed-in WebUser when the request has a
 * session and a user, and otherwise from the website's languages matched against the current UI
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Resources;
using System.Web.Compilation;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections;
using Evolution.API;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using Caltanex.Text;
using Caltanex;
using System.Configuration.Provider;
using Evolution.API.Design;

namespace Callator.Enterprise.Web.Localization
{
    public class CallatorResourceProvider : IResourceProvider
    {
        #region Fields
        private string _virtualPath;
        #endregion

        #region Constructor
        //Depending on ASP.Net framework version, this
        //indicates the path of the assembly or .resx file
        //the resource provider deals with, so cache it.
        public CallatorResourceProvider(string virtualPath)
        {
            _virtualPath = virtualPath;
        }
        #endregion

        #region IResourceProvider Members
        /// <summary>
        /// Returns null for any key the page has no text for in the resolved language.
        /// </summary>
        public object GetObject(string resourceKey, CultureInfo culture)
        {
            System.Guid? LanguageID = GetLanguageID();

            IDictionary resources = CallatorResourceHelper.GetResources(_virtualPath, LanguageID, null);

            if (resources.Contains(resourceKey))
                return resources[resourceKey];
            else
                return null;
        }

        private Guid GetLanguageID()
        { 
            Guid? LanguageID = null;

            if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.User != null)
            {
                 // Throws InvalidCastException if the request's principal is not a WebUser.
                 Callator.Enterprise.Web.Security.WebUser u = (Callator.Enterprise.Web.Security.WebUser)HttpContext.Current.User;
                 return u.Identity.LanguageID;
            }
            else
            {
                // RegionID is matched against the UI culture's LCID, for example 2057 for en-GB.
                // Failing that, the RegionID 0 language is used, and if neither exists an
                // exception is raised.
                LanguageID = ApplicationSettings.WebSite.Languages.Where(l => l.RegionID == System.Globalization.CultureInfo.CurrentUICulture.LCID).Select(l => (Guid?)l.ID).FirstOrDefault();

                if (!LanguageID.HasValue)
                    LanguageID = ApplicationSettings.WebSite.Languages.Where(l => l.RegionID == 0).Select(l => (Guid?)l.ID).FirstOrDefault();

                if (!LanguageID.HasValue)
                    throw new ArgumentOutOfRangeException(String.Format("Please ensure that you have the following language setup \"{0}\" or \"Any\" setup as a language under your website settings.", System.Globalization.CultureInfo.CurrentUICulture.DisplayName));

                return LanguageID.Value;
            }
        }

        public IResourceReader ResourceReader
        {
            get {

                System.Guid LanguageID = GetLanguageID();

                IDictionary resources = CallatorResourceHelper.GetResources(_virtualPath, LanguageID, null);

                // The reader exposes every key and value stored for this page and language.
                return new CallatorResourceReader(resources);
            }
        }
        #endregion
    }

    public class CallatorResourceReader : IResourceReader
    {

        #region Fields
        private IDictionary _resources;
        #endregion

        #region Constructor
        public CallatorResourceReader(IDictionary resources)
        {
            _resources = resources; 
        }
        #endregion

        #region IResourceReader Members
        /// <summary>
        /// Close and Dispose have nothing to release, because the reader only holds a reference to
        /// a dictionary it did not create.
        /// </summary>
        public void Close()
        {
        }

        public System.Collections.IDictionaryEnumerator GetEnumerator()
        {
            return _resources.GetEnumerator();

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _resources.GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
        }
        #endregion
    }
}
