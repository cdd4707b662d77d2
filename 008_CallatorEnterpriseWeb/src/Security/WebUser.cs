/*
 * Resolves web principals from the database and signs them in. Each lookup checks employee records
 * first and contact-person records second, and wraps the first ID found in a WebIdentity tagged
 * with its contact type. A lookup that matches neither returns null. Login then takes over details
 * from the request's current principal, installs this principal on the HTTP context and session,
 * and writes a forms-authentication cookie.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Evolution.API;
using System.Security.Principal;
using System.Data.Objects;
using System.Web.Security;
using System.Web;
using Caltanex;

namespace Callator.Enterprise.Web.Security
{
    [Serializable()]
    public class WebUser:MarshalByRefObject, IPrincipal
    {
        #region Fields
        [XmlAttribute()]
        private WebIdentity _webidentity = null;
        #endregion

        #region Constructors
        public WebUser() { _webidentity = new WebIdentity(); }
        public WebUser(WebIdentity WebIdentity) {
            _webidentity = WebIdentity;
        }
        #endregion
        #region Static Methods
        /// <summary>
        /// Finds a user by name alone. An employee qualifies only if they have a web access type
        /// and are active today: activation on or before today, and no deactivation date or one on
        /// or after today. For example, an employee deactivated today still matches. A contact
        /// person needs only a web access type.
        /// </summary>
        internal static WebUser GetUser(string UserName)
        {
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                Guid? EmployeeID = DataContext.EmployeeSet.Where(e => e.UserName == UserName && e.WebAccessType != null && e.ActivationDate <= DateTime.Today && (e.DeactivationDate == default(DateTime?) || e.DeactivationDate >= DateTime.Today)).Select(e => (Guid?)e.ID).FirstOrDefault();
                if (EmployeeID.HasValue) return new WebUser(new WebIdentity(EmployeeID.Value, ContactTypes.Employee));
                Guid? ContactID = DataContext.ContactPersonSet.Where(p => p.UserName == UserName && p.WebAccessType != null).Select(p => (Guid?)p.ID).FirstOrDefault();
                if (ContactID.HasValue) return new WebUser(new WebIdentity(ContactID.Value, ContactTypes.ContactPerson));
            }
            return default(WebUser);
        }
        /// <summary>
        /// Uses the same employee and contact-person filters as the name-only lookup, but the
        /// stored password must also equal the given one.
        /// </summary>
        public static WebUser GetUser(string UserName, string Password)
        {
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                Guid? EmployeeID = DataContext.EmployeeSet.Where(e => e.UserName == UserName && e.Password == Password && e.WebAccessType != null && e.ActivationDate <= DateTime.Today && (e.DeactivationDate == default(DateTime?) || e.DeactivationDate >= DateTime.Today)).Select(e => (Guid?)e.ID).FirstOrDefault();
                if (EmployeeID.HasValue) return new WebUser(new WebIdentity(EmployeeID.Value, ContactTypes.Employee));
                Guid? ContactID = DataContext.ContactPersonSet.Where(p => p.UserName == UserName && p.Password == Password && p.WebAccessType != null).Select(p => (Guid?)p.ID).FirstOrDefault();
                if (ContactID.HasValue) return new WebUser(new WebIdentity(ContactID.Value, ContactTypes.ContactPerson));
            }
            return default(WebUser);
        }
        /// <summary>
        /// Looks a user up by ID with the same active and web-access filters. If the ID appears in
        /// both sets, the employee record wins because it is checked first.
        /// </summary>
        public static WebUser GetUser(Guid WebUserID)
        {
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                Guid? EmployeeID = DataContext.EmployeeSet.Where(e => e.ID == WebUserID && e.WebAccessType != null && e.ActivationDate <= DateTime.Today && (e.DeactivationDate == default(DateTime?) || e.DeactivationDate >= DateTime.Today)).Select(e => (Guid?)e.ID).FirstOrDefault();
                if (EmployeeID.HasValue) return new WebUser(new WebIdentity(EmployeeID.Value, ContactTypes.Employee));
                Guid? ContactID = DataContext.ContactPersonSet.Where(p => p.ID == WebUserID && p.WebAccessType != null).Select(p => (Guid?)p.ID).FirstOrDefault();
                if (ContactID.HasValue) return new WebUser(new WebIdentity(ContactID.Value, ContactTypes.ContactPerson));
            }
            return default(WebUser);
        }
        /// <summary>
        /// Maps an already authenticated principal to a WebUser through its identity name. This
        /// lookup applies no web-access or activation-date filters. It uses the caller's data
        /// context and does not dispose it.
        /// </summary>
        internal static WebUser GetUser(IPrincipal User, CallatorContainer DataContext)
        {
            if (!User.Identity.IsAuthenticated) return null;
            Guid? EmployeeID = DataContext.EmployeeSet.Where(e => e.UserName == User.Identity.Name).Select(e => (Guid?)e.ID).FirstOrDefault();
            if (EmployeeID.HasValue) return new WebUser(new WebIdentity(EmployeeID.Value, ContactTypes.Employee));
            Guid? ContactID = DataContext.ContactPersonSet.Where(p => p.UserName == User.Identity.Name).Select(p => (Guid?)p.ID).FirstOrDefault();
            if (ContactID.HasValue) return new WebUser(new WebIdentity(ContactID.Value, ContactTypes.ContactPerson));
            return default(WebUser);
        }
        /// <summary>
        /// The current principal must be a WebUser, or the cast throws. Its language is always
        /// copied over. Its country is copied only when this identity has no country code.
        /// </summary>
        public string Login(string Login, bool Remember)
        {
            WebUser CurrentUser = (WebUser)HttpContext.Current.User;
            this.Identity.LanguageID = CurrentUser.Identity.LanguageID;
            if (Validation.Empty(Identity.CountryCode))
            {
                Identity.CountryCode = CurrentUser.Identity.CountryCode;
                Identity.CountryName = CurrentUser.Identity.CountryName;
            }
            HttpContext.Current.User = (IPrincipal)this;
            // The session keeps the same principal object that was just put on the context, and
            // the cached payment-profile flag is cleared so no value from the previous principal
            // remains.
            HttpContext.Current.Session["WebUser"] = HttpContext.Current.User;
            HttpContext.Current.Session["HasPaymentProfiles"] = null;
            // The ticket is valid for one year from now. Its user data is whatever Identity.Save()
            // returns, so the identity's state travels in the encrypted cookie.
            FormsAuthenticationTicket Ticket = new FormsAuthenticationTicket(1, Login, DateTime.Now, DateTime.Now.AddYears(1), Remember, Identity.Save());
            String EncryptedTicket = FormsAuthentication.Encrypt(Ticket);
            HttpCookie Cookie = new HttpCookie(FormsAuthentication.FormsCookieName, EncryptedTicket);
            HttpContext.Current.Response.Cookies.Add(Cookie);
            String RedirectUrl = FormsAuthentication.GetRedirectUrl(Login, Remember);
            // The cookie gets an expiry date only when Remember is set. Otherwise it carries no
            // expiry.
            if (Remember) Cookie.Expires = DateTime.Now.AddYears(1);
            Identity.UpdateLoginStatistics("Logged into the Site using the login page. Redirecting to: "+RedirectUrl);
            Identity.Log(WebSiteLogTypes.Login, RedirectUrl);
            return RedirectUrl;
        }
        #endregion

        #region Instance Properties
        public WebIdentity Identity
        {
            get { return _webidentity; }
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Compares the role name, ignoring case, with the name of the identity's contact type. For
        /// example, "employee" matches an authenticated Employee. A null or unauthenticated
        /// identity has no roles.
        /// </summary>
        public bool IsInRole(string role)
        {
            if (_webidentity == null) return false;
            return _webidentity.IsAuthenticated && string.Equals(role, _webidentity.ContactType.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        #region IPrincipal Members
        /// <summary>
        /// The explicit interface members return the same identity and role check as the public
        /// ones.
        /// </summary>
        IIdentity IPrincipal.Identity
        {
            get { return _webidentity; }
        }

        bool IPrincipal.IsInRole(string role)
        {
            return IsInRole(role);
        }
        #endregion
        #endregion
    }
}
