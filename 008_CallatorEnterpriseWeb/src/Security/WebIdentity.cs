using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Web;
using System.Xml.Serialization;
using Caltanex;
using Caltanex.Text;
using Evolution.API;

namespace Callator.Enterprise.Web.Security
{
    /// <summary>
    /// Identity of a web visitor: anonymous (new WebIdentity()) or the employee or contact person
    /// that WebUser.GetUser found. Carries the visitor's cart, language, country and referrer.
    /// </summary>
    [Serializable()]
    [XmlRoot("WebIdentity")]
    public class WebIdentity : IIdentity
    {
        #region Constructors
        public WebIdentity() { }

        /// <summary>
        /// Reads the user name, name, contact, price list and web access of the employee or
        /// contact person with this ID.
        /// </summary>
        public WebIdentity(Guid ID, ContactTypes ContactType)
        {
            this.ID = ID;
            this.ContactType = ContactType;
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                if (ContactType == ContactTypes.ContactPerson)
                {
                    var person = DataContext.ContactPersonSet.Where(p => p.ID == ID)
                        .Select(p => new { p.UserName, p.Name, p.ContactID, p.Contact.PriceListID, BillLater = (bool?)p.WebAccessType.CanRequestBillLater }).First();
                    UserName = person.UserName;
                    FullName = person.Name;
                    ContactID = person.ContactID;
                    PriceListID = person.PriceListID;
                    CanRequestBillLater = person.BillLater ?? false;
                }
                else
                {
                    var employee = DataContext.EmployeeSet.Where(e => e.ID == ID)
                        .Select(e => new { e.UserName, e.Name, BillLater = (bool?)e.WebAccessType.CanRequestBillLater }).First();
                    UserName = employee.UserName;
                    FullName = employee.Name;
                    CanRequestBillLater = employee.BillLater ?? false;
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>The employee or contact person; Guid.Empty for an anonymous visitor.</summary>
        public Guid ID { get; set; }
        public ContactTypes ContactType { get; set; }
        public string UserName { get; set; }
        /// <summary>The stored name ("Last, First, ...").</summary>
        public string FullName { get; set; }
        public string FirstName { get { return Parse.Name(FullName, NameParts.FirstName); } }
        public string LastName { get { return Parse.Name(FullName, NameParts.LastName); } }
        /// <summary>The contact (company) of a contact person; null for employees and visitors.</summary>
        public Guid? ContactID { get; set; }
        public Guid? PriceListID { get; set; }
        public bool CanRequestBillLater { get; set; }
        public Guid LanguageID { get; set; }
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public Guid? ReferedByID { get; set; }
        public string ReferringURL { get; set; }

        [NonSerialized()]
        private ShoppingCart _ShoppingCart = null;
        /// <summary>The visitor's cart, read from the cart cookie on first use.</summary>
        [XmlIgnore()]
        public ShoppingCart ShoppingCart
        {
            get
            {
                if (_ShoppingCart == null) _ShoppingCart = ShoppingCart.Load();
                return _ShoppingCart;
            }
            set { _ShoppingCart = value; }
        }
        #endregion

        #region IIdentity Members
        public string AuthenticationType { get { return "Forms"; } }
        public bool IsAuthenticated { get { return ID != Guid.Empty; } }
        public string Name { get { return UserName ?? string.Empty; } }
        #endregion

        #region Methods
        /// <summary>The identity as XML (the cart aside), kept in the forms ticket's user data.</summary>
        public string Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(WebIdentity));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>Records a site visit with these details for a contact person.</summary>
        public void UpdateLoginStatistics(string Details)
        {
            if (ContactType != ContactTypes.ContactPerson || !IsAuthenticated) return;
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                WebStatistic statistic = WebStatistic.CreateWebStatistic(Database.NewGuid(), Database.UTCDate, ID, WebStatisticTypes.SiteVisit, Database.UTCDate);
                statistic.Details = Details;
                DataContext.AddToWebStatistics(statistic);
                DataContext.SaveChanges();
            }
        }

        /// <summary>Writes a web-site log row for this visitor and the current request.</summary>
        public void Log(WebSiteLogTypes LogType, string Note)
        {
            using (CallatorContainer DataContext = ApplicationSettings.CreateDataContext())
            {
                CompanyDivisionWebSiteLog log = CompanyDivisionWebSiteLog.CreateCompanyDivisionWebSiteLog(DataContext, ApplicationSettings.WebSiteID);
                log.Modified = Database.UTCDate;
                log.LogType = LogType;
                log.Note = Note;
                if (IsAuthenticated) log.PersonID = ID;
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    if (context.Session != null) log.SessionID = context.Session.SessionID;
                    log.HostName = context.Request.UserHostName;
                    if (context.Request.UrlReferrer != null) log.Referrer = context.Request.UrlReferrer.ToString();
                    IPAddress address;
                    if (IPAddress.TryParse(context.Request.UserHostAddress, out address)) log.IPAddress = address.GetAddressBytes();
                }
                DataContext.SaveChanges();
            }
        }
        #endregion
    }
}
