/*
 * Defines the persisted record for one company-division web site: its mail settings, external
 * service keys, links to categories, statuses, price list and warehouse, and its child collections
 * of pages, URLs, languages and redirects. Each scalar property stores a backing field between
 * ReportPropertyChanging and ReportPropertyChanged, so the inherited change tracker sees every
 * write. A few setters also raise a change event, but only while the inherited _Updating flag is
 * false. Navigation properties read and write through the RelationshipManager rather than fields.
 * The custom region adds a second factory that registers a new site with a data context, plus the
 * Saving validation hook.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using Caltanex;


namespace Evolution.API
{
    /// <summary>
    /// Object that deals with CompanyDivisionWebSites.
    /// </summary>
	[DataContract(IsReference=true)]
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSite")]
	public class CompanyDivisionWebSite : CallatorObject, ICallatorObject
	{
		#region Factory Method
		
        /// <summary>
        /// Create a new CompanyDivisionWebSite object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="uRL">Initial value of the URL property.</param>
        /// <param name="sendMailSSL">Initial value of the SendMailSSL property.</param>
        /// <param name="sendMailPort">Initial value of the SendMailPort property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static CompanyDivisionWebSite CreateCompanyDivisionWebSite( System.Guid id, System.DateTime modified, System.String name, System.String uRL, System.Boolean sendMailSSL, System.Int32 sendMailPort, System.Guid companyDivisionID)
        {
            // The object initializer runs each public setter in the listed order, so every value
            // passes through SetValidValue and the change notifications. A null name or uRL makes
            // the Name or URL setter throw, and the object is never returned. An id equal to
            // Guid.Empty is skipped by the ID setter's equality check, because the new object's
            // _ID already holds Guid.Empty. Unlike the context-based factory further down, this
            // one neither adds the object to a context nor touches _Updating.
            return new CompanyDivisionWebSite() { ID = id, Modified = modified, Name = name, URL = uRL, SendMailSSL = sendMailSSL, SendMailPort = sendMailPort, CompanyDivisionID = companyDivisionID };
        }

        #endregion //Factory Method
        #region Properties
        
        /// <summary>
        /// Entity key of the site, marked EntityKeyProperty=true and non-nullable. It is the only
        /// scalar property whose setter first compares the old and new values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the same Guid again returns without any notification. Every other
                // setter in this class reports a change even when the value is unchanged, so the
                // change tracker may record those writes as modifications.
                if (_ID != value)
                {
                    // The order is fixed: ReportPropertyChanging before the field is written and
                    // ReportPropertyChanged after it. The entity change-tracking API expects that
                    // pairing, and running the steps in another order breaks how the tracker
                    // records the original and current values.
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type, SetValidValue returns the value as passed.
                    // The property name given here is the name reported if validation fails.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Holds Guid.Empty until a setter or a factory assigns a key.
        /// </summary>
        private System.Guid _ID;
        
        /// <summary>
        /// Last-modified timestamp, required by the model. Nothing in this class stamps it
        /// automatically: the context factory leaves it at DateTime.MinValue, and only the first
        /// factory or a caller sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, there is no equality check, so writing the current timestamp back
                // still raises both change notifications.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private System.DateTime _Modified;
        
        /// <summary>
        /// Optional Guid of whoever last modified the record. Null is valid, and SetValidValue
        /// passes a null Nullable&lt;Guid&gt; through unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<System.Guid> _ModifiedByID;
        /// <summary>
        /// Raised after Name changes, but only when _Updating is false; see OnNameChanged.
        /// Subscribers get EventArgs.Empty and must read the new Name from the sender.
        /// </summary>
        public event EventHandler<EventArgs> NameChanged;
        
        /// <summary>
        /// Required display name of the site. Null is rejected by the setter, and Saving also flags
        /// a value that Validation.Empty reports as empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument marks the string as non-nullable, so SetValidValue throws a
                // ConstraintException on null before the field changes. The Changing notification
                // has already been sent by then, but the Changed notification is not.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                // The event fires only after ReportPropertyChanged, so a handler that reads Name
                // sees the new value and the change is already recorded.
                OnNameChanged();
            }
        }
        private System.String _Name;
        /// <summary>
        /// Shared guard for the Name event: the handler runs only when _Updating is false and at
        /// least one subscriber is attached.
        /// </summary>
        private void OnNameChanged()
        {
            // The _Updating flag is not declared in this class, so it comes from the base object.
            // The context factory clears it as its last step, which is what lets later Name
            // changes reach subscribers.
            if (!_Updating && NameChanged!= null)
                NameChanged(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Required primary URL of the site, checked the same way as Name: a null value throws in
        /// the setter. Unlike Name, Saving does not check it for emptiness, so an empty string is
        /// accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                ReportPropertyChanging("URL");
                // The false argument makes a null URL throw a ConstraintException; an empty string
                // is stored without complaint.
                _URL = StructuralObject.SetValidValue(value, false, "URL");
                ReportPropertyChanged("URL");
            }
        }
        private System.String _URL;

        /// <summary>
        /// Optional secure URL. The true argument to SetValidValue lets null through, so a site may
        /// have no SSL URL at all.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String SSLURL
        {
            get
            {
                return _SSLURL;
            }
            set
            {
                ReportPropertyChanging("SSLURL");
                _SSLURL = StructuralObject.SetValidValue(value, true, "SSLURL");
                ReportPropertyChanged("SSLURL");
            }
        }
        private System.String _SSLURL;
        
        /// <summary>
        /// Optional outgoing mail host. It is nullable, while SendMailSSL and SendMailPort below
        /// are non-nullable value types that always carry a value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String SendMailServer
        {
            get
            {
                return _SendMailServer;
            }
            set
            {
                ReportPropertyChanging("SendMailServer");
                _SendMailServer = StructuralObject.SetValidValue(value, true, "SendMailServer");
                ReportPropertyChanged("SendMailServer");
            }
        }
        private System.String _SendMailServer;
        
        /// <summary>
        /// Whether outgoing mail uses SSL. It is required and defaults to false in both the field
        /// default and the context factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Boolean SendMailSSL
        {
            get
            {
                return _SendMailSSL;
            }
            set
            {
                ReportPropertyChanging("SendMailSSL");
                _SendMailSSL = StructuralObject.SetValidValue(value, "SendMailSSL");
                ReportPropertyChanged("SendMailSSL");
            }
        }
        private System.Boolean _SendMailSSL;
        
        /// <summary>
        /// Outgoing mail port. The setter accepts any Int32, but Saving rejects 0, so a freshly
        /// constructed object fails validation until a port is set. The context factory presets 25,
        /// which passes that check; negative values are not rejected anywhere here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Int32 SendMailPort
        {
            get
            {
                return _SendMailPort;
            }
            set
            {
                ReportPropertyChanging("SendMailPort");
                // SetValidValue returns the integer unchanged, so no range check happens at this
                // point.
                _SendMailPort = StructuralObject.SetValidValue(value, "SendMailPort");
                ReportPropertyChanged("SendMailPort");
            }
        }
        private System.Int32 _SendMailPort;
        
        /// <summary>
        /// Optional mail login, stored the same way as the other nullable strings: null is allowed
        /// and nothing checks whether login and password are set together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String SendMailLogin
        {
            get
            {
                return _SendMailLogin;
            }
            set
            {
                ReportPropertyChanging("SendMailLogin");
                _SendMailLogin = StructuralObject.SetValidValue(value, true, "SendMailLogin");
                ReportPropertyChanged("SendMailLogin");
            }
        }
        private System.String _SendMailLogin;
        
        /// <summary>
        /// Optional mail password, held as a plain nullable string and serialized by DataMember
        /// like every other scalar in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String SendMailPassword
        {
            get
            {
                return _SendMailPassword;
            }
            set
            {
                ReportPropertyChanging("SendMailPassword");
                _SendMailPassword = StructuralObject.SetValidValue(value, true, "SendMailPassword");
                ReportPropertyChanged("SendMailPassword");
            }
        }
        private System.String _SendMailPassword;
        
        /// <summary>
        /// Optional category Guid for contact-us items. This is one of the few scalar setters that
        /// also raises an event; see OnContactUsCategoryIDChanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ContactUsCategoryID
        {
            get
            {
                return _ContactUsCategoryID;
            }
            set
            {
                ReportPropertyChanging("ContactUsCategoryID");
                _ContactUsCategoryID = StructuralObject.SetValidValue(value, "ContactUsCategoryID");
                ReportPropertyChanged("ContactUsCategoryID");
                // Called after ReportPropertyChanged so subscribers see the stored value. Setting
                // null raises the event too, as long as _Updating is false.
                OnContactUsCategoryIDChanged();
            }
        }
        private Nullable<System.Guid> _ContactUsCategoryID;
        /// <summary>
        /// The event is named after the category rather than the ID property. It is raised only
        /// from the ContactUsCategoryID setter.
        /// </summary>
        public event EventHandler<EventArgs> ContactUsCategoryChanged;
        /// <summary>
        /// Raises ContactUsCategoryChanged only when _Updating is false and there is a subscriber,
        /// using the same guard as the Name event.
        /// </summary>
        private void OnContactUsCategoryIDChanged()
        {
            if (!_Updating && ContactUsCategoryChanged!= null)
                ContactUsCategoryChanged(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Optional status Guid for contact-us items. Unlike the matching category ID above,
        /// changing it raises no event of its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ContactUsStatusID
        {
            get
            {
                return _ContactUsStatusID;
            }
            set
            {
                ReportPropertyChanging("ContactUsStatusID");
                _ContactUsStatusID = StructuralObject.SetValidValue(value, "ContactUsStatusID");
                ReportPropertyChanged("ContactUsStatusID");
            }
        }
        private Nullable<System.Guid> _ContactUsStatusID;
        
        /// <summary>
        /// Optional request-information category Guid. Like ContactUsCategoryID, its setter raises
        /// an event after the change is reported.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> RequestInformationCategoryID
        {
            get
            {
                return _RequestInformationCategoryID;
            }
            set
            {
                ReportPropertyChanging("RequestInformationCategoryID");
                _RequestInformationCategoryID = StructuralObject.SetValidValue(value, "RequestInformationCategoryID");
                ReportPropertyChanged("RequestInformationCategoryID");
                OnRequestInformationCategoryIDChanged();
            }
        }
        private Nullable<System.Guid> _RequestInformationCategoryID;
        /// <summary>
        /// Raised from the RequestInformationCategoryID setter only, and suppressed while _Updating
        /// is true.
        /// </summary>
        public event EventHandler<EventArgs> RequestInformationCategoryChanged;
        /// <summary>
        /// Checks _Updating and then whether there is a subscriber, in that order. With no
        /// subscribers attached, nothing runs.
        /// </summary>
        private void OnRequestInformationCategoryIDChanged()
        {
            if (!_Updating && RequestInformationCategoryChanged!= null)
                RequestInformationCategoryChanged(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Optional request-information status Guid, a plain tracked property without any event.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> RequestInformationStatusID
        {
            get
            {
                return _RequestInformationStatusID;
            }
            set
            {
                ReportPropertyChanging("RequestInformationStatusID");
                _RequestInformationStatusID = StructuralObject.SetValidValue(value, "RequestInformationStatusID");
                ReportPropertyChanged("RequestInformationStatusID");
            }
        }
        private Nullable<System.Guid> _RequestInformationStatusID;
        
        /// <summary>
        /// Optional price-list Guid. The setter only stores the Guid; it does not read or assign
        /// the PriceList navigation property further down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> PriceListID
        {
            get
            {
                return _PriceListID;
            }
            set
            {
                ReportPropertyChanging("PriceListID");
                _PriceListID = StructuralObject.SetValidValue(value, "PriceListID");
                ReportPropertyChanged("PriceListID");
            }
        }
        private Nullable<System.Guid> _PriceListID;
        
        /// <summary>
        /// Optional web-access-type Guid. It is stored independently of the WebAccessType
        /// navigation property and raises no event.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> WebAccessTypeID
        {
            get
            {
                return _WebAccessTypeID;
            }
            set
            {
                ReportPropertyChanging("WebAccessTypeID");
                _WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                ReportPropertyChanged("WebAccessTypeID");
            }
        }
        private Nullable<System.Guid> _WebAccessTypeID;
        
        /// <summary>
        /// Optional administrator e-mail address. Neither the setter nor Saving checks its format,
        /// so any string or null is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String WebSiteAdminEmail
        {
            get
            {
                return _WebSiteAdminEmail;
            }
            set
            {
                ReportPropertyChanging("WebSiteAdminEmail");
                _WebSiteAdminEmail = StructuralObject.SetValidValue(value, true, "WebSiteAdminEmail");
                ReportPropertyChanged("WebSiteAdminEmail");
            }
        }
        private System.String _WebSiteAdminEmail;
        
        /// <summary>
        /// From here through MaxMindLicenseKey, each property is an optional string written the
        /// same way: the true argument lets null through, and empty strings are kept as given.
        /// Saving checks none of them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String FacebookAppID
        {
            get
            {
                return _FacebookAppID;
            }
            set
            {
                ReportPropertyChanging("FacebookAppID");
                _FacebookAppID = StructuralObject.SetValidValue(value, true, "FacebookAppID");
                ReportPropertyChanged("FacebookAppID");
            }
        }
        private System.String _FacebookAppID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GoogleConnectID
        {
            get
            {
                return _GoogleConnectID;
            }
            set
            {
                ReportPropertyChanging("GoogleConnectID");
                _GoogleConnectID = StructuralObject.SetValidValue(value, true, "GoogleConnectID");
                ReportPropertyChanged("GoogleConnectID");
            }
        }
        private System.String _GoogleConnectID;
        
        /// <summary>
        /// Required owning-division Guid. The setter accepts Guid.Empty, but Saving then reports
        /// "Please select a division." The context factory fills it from its DivisionID argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                // No equality check here, so reassigning the same division Guid still raises the
                // change notifications.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
            }
        }
        private System.Guid _CompanyDivisionID;
        
        /// <summary>
        /// Optional warehouse Guid, stored independently of the Warehouse navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
            }
        }
        private Nullable<System.Guid> _WarehouseID;
        
        /// <summary>
        /// Optional default support category Guid. Its setter raises DefaultSupportCategoryChanged
        /// after reporting the change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> DefaultSupportCategoryID
        {
            get
            {
                return _DefaultSupportCategoryID;
            }
            set
            {
                ReportPropertyChanging("DefaultSupportCategoryID");
                _DefaultSupportCategoryID = StructuralObject.SetValidValue(value, "DefaultSupportCategoryID");
                ReportPropertyChanged("DefaultSupportCategoryID");
                // Runs after ReportPropertyChanged so handlers read the new value. Nothing is
                // raised while _Updating is true.
                OnDefaultSupportCategoryIDChanged();
            }
        }
        private Nullable<System.Guid> _DefaultSupportCategoryID;
        /// <summary>
        /// Raised only from the DefaultSupportCategoryID setter. It is not raised when the
        /// DefaultSupportCategory navigation property is assigned directly.
        /// </summary>
        public event EventHandler<EventArgs> DefaultSupportCategoryChanged;
        /// <summary>
        /// Same guard as the other change events: _Updating must be false and a subscriber must
        /// exist.
        /// </summary>
        private void OnDefaultSupportCategoryIDChanged()
        {
            if (!_Updating && DefaultSupportCategoryChanged!= null)
                DefaultSupportCategoryChanged(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Optional default support status Guid, a plain tracked property with no event.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> DefaultSupportStatusID
        {
            get
            {
                return _DefaultSupportStatusID;
            }
            set
            {
                ReportPropertyChanging("DefaultSupportStatusID");
                _DefaultSupportStatusID = StructuralObject.SetValidValue(value, "DefaultSupportStatusID");
                ReportPropertyChanged("DefaultSupportStatusID");
            }
        }
        private Nullable<System.Guid> _DefaultSupportStatusID;
        
        /// <summary>
        /// Optional support document category Guid. It raises no event, unlike
        /// DefaultSupportCategoryID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> SupportDocumentCategoryID
        {
            get
            {
                return _SupportDocumentCategoryID;
            }
            set
            {
                ReportPropertyChanging("SupportDocumentCategoryID");
                _SupportDocumentCategoryID = StructuralObject.SetValidValue(value, "SupportDocumentCategoryID");
                ReportPropertyChanged("SupportDocumentCategoryID");
            }
        }
        private Nullable<System.Guid> _SupportDocumentCategoryID;
        
        /// <summary>
        /// Optional advertising identifier string; null is allowed and the value is not checked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GoogleAdwordsID
        {
            get
            {
                return _GoogleAdwordsID;
            }
            set
            {
                ReportPropertyChanging("GoogleAdwordsID");
                _GoogleAdwordsID = StructuralObject.SetValidValue(value, true, "GoogleAdwordsID");
                ReportPropertyChanged("GoogleAdwordsID");
            }
        }
        private System.String _GoogleAdwordsID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GoogleAnalyticsID
        {
            get
            {
                return _GoogleAnalyticsID;
            }
            set
            {
                ReportPropertyChanging("GoogleAnalyticsID");
                _GoogleAnalyticsID = StructuralObject.SetValidValue(value, true, "GoogleAnalyticsID");
                ReportPropertyChanged("GoogleAnalyticsID");
            }
        }
        private System.String _GoogleAnalyticsID;
        
        /// <summary>
        /// Optional e-mail template Guid, stored as a nullable Guid with no navigation property
        /// declared in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> CartAbandonedEmailTemplateID
        {
            get
            {
                return _CartAbandonedEmailTemplateID;
            }
            set
            {
                ReportPropertyChanging("CartAbandonedEmailTemplateID");
                _CartAbandonedEmailTemplateID = StructuralObject.SetValidValue(value, "CartAbandonedEmailTemplateID");
                ReportPropertyChanged("CartAbandonedEmailTemplateID");
            }
        }
        private Nullable<System.Guid> _CartAbandonedEmailTemplateID;
        
        /// <summary>
        /// Optional sender address used for generic mail. Like WebSiteAdminEmail, its format is
        /// never checked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GenericSendEmailAddress
        {
            get
            {
                return _GenericSendEmailAddress;
            }
            set
            {
                ReportPropertyChanging("GenericSendEmailAddress");
                _GenericSendEmailAddress = StructuralObject.SetValidValue(value, true, "GenericSendEmailAddress");
                ReportPropertyChanged("GenericSendEmailAddress");
            }
        }
        private System.String _GenericSendEmailAddress;
        
        /// <summary>
        /// Optional API key string. Like the other key and secret properties below, it is tracked
        /// and serialized as a plain nullable string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String TwitterAPIKey
        {
            get
            {
                return _TwitterAPIKey;
            }
            set
            {
                ReportPropertyChanging("TwitterAPIKey");
                _TwitterAPIKey = StructuralObject.SetValidValue(value, true, "TwitterAPIKey");
                ReportPropertyChanged("TwitterAPIKey");
            }
        }
        private System.String _TwitterAPIKey;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String LinkedInAPIKey
        {
            get
            {
                return _LinkedInAPIKey;
            }
            set
            {
                ReportPropertyChanging("LinkedInAPIKey");
                _LinkedInAPIKey = StructuralObject.SetValidValue(value, true, "LinkedInAPIKey");
                ReportPropertyChanged("LinkedInAPIKey");
            }
        }
        private System.String _LinkedInAPIKey;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String TwitterAccount
        {
            get
            {
                return _TwitterAccount;
            }
            set
            {
                ReportPropertyChanging("TwitterAccount");
                _TwitterAccount = StructuralObject.SetValidValue(value, true, "TwitterAccount");
                ReportPropertyChanged("TwitterAccount");
            }
        }
        private System.String _TwitterAccount;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GoogleAPIKey
        {
            get
            {
                return _GoogleAPIKey;
            }
            set
            {
                ReportPropertyChanging("GoogleAPIKey");
                _GoogleAPIKey = StructuralObject.SetValidValue(value, true, "GoogleAPIKey");
                ReportPropertyChanged("GoogleAPIKey");
            }
        }
        private System.String _GoogleAPIKey;
        
        /// <summary>
        /// Optional API secret string. It goes through the same tracked path as the public key
        /// fields, with no extra handling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String GoogleAPISecret
        {
            get
            {
                return _GoogleAPISecret;
            }
            set
            {
                ReportPropertyChanging("GoogleAPISecret");
                _GoogleAPISecret = StructuralObject.SetValidValue(value, true, "GoogleAPISecret");
                ReportPropertyChanged("GoogleAPISecret");
            }
        }
        private System.String _GoogleAPISecret;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String LinkedInAPISecret
        {
            get
            {
                return _LinkedInAPISecret;
            }
            set
            {
                ReportPropertyChanging("LinkedInAPISecret");
                _LinkedInAPISecret = StructuralObject.SetValidValue(value, true, "LinkedInAPISecret");
                ReportPropertyChanged("LinkedInAPISecret");
            }
        }
        private System.String _LinkedInAPISecret;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String FacebookAppSecret
        {
            get
            {
                return _FacebookAppSecret;
            }
            set
            {
                ReportPropertyChanging("FacebookAppSecret");
                _FacebookAppSecret = StructuralObject.SetValidValue(value, true, "FacebookAppSecret");
                ReportPropertyChanged("FacebookAppSecret");
            }
        }
        private System.String _FacebookAppSecret;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String TwitterAPISecret
        {
            get
            {
                return _TwitterAPISecret;
            }
            set
            {
                ReportPropertyChanging("TwitterAPISecret");
                _TwitterAPISecret = StructuralObject.SetValidValue(value, true, "TwitterAPISecret");
                ReportPropertyChanged("TwitterAPISecret");
            }
        }
        private System.String _TwitterAPISecret;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String MSNAPIKey
        {
            get
            {
                return _MSNAPIKey;
            }
            set
            {
                ReportPropertyChanging("MSNAPIKey");
                _MSNAPIKey = StructuralObject.SetValidValue(value, true, "MSNAPIKey");
                ReportPropertyChanged("MSNAPIKey");
            }
        }
        private System.String _MSNAPIKey;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String MSNAPISecret
        {
            get
            {
                return _MSNAPISecret;
            }
            set
            {
                ReportPropertyChanging("MSNAPISecret");
                _MSNAPISecret = StructuralObject.SetValidValue(value, true, "MSNAPISecret");
                ReportPropertyChanged("MSNAPISecret");
            }
        }
        private System.String _MSNAPISecret;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String YahooAPIKey
        {
            get
            {
                return _YahooAPIKey;
            }
            set
            {
                ReportPropertyChanging("YahooAPIKey");
                _YahooAPIKey = StructuralObject.SetValidValue(value, true, "YahooAPIKey");
                ReportPropertyChanged("YahooAPIKey");
            }
        }
        private System.String _YahooAPIKey;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String YahooAPISecret
        {
            get
            {
                return _YahooAPISecret;
            }
            set
            {
                ReportPropertyChanging("YahooAPISecret");
                _YahooAPISecret = StructuralObject.SetValidValue(value, true, "YahooAPISecret");
                ReportPropertyChanged("YahooAPISecret");
            }
        }
        private System.String _YahooAPISecret;
        
        /// <summary>
        /// Optional license key string. A null value is stored, and nothing here requires it to be
        /// present alongside the risk score.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public System.String MaxMindLicenseKey
        {
            get
            {
                return _MaxMindLicenseKey;
            }
            set
            {
                ReportPropertyChanging("MaxMindLicenseKey");
                _MaxMindLicenseKey = StructuralObject.SetValidValue(value, true, "MaxMindLicenseKey");
                ReportPropertyChanged("MaxMindLicenseKey");
            }
        }
        private System.String _MaxMindLicenseKey;
        
        /// <summary>
        /// Optional decimal threshold. Any decimal or null is accepted; neither the setter nor
        /// Saving applies a range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Decimal> MaxMindMaximumRiskScore
        {
            get
            {
                return _MaxMindMaximumRiskScore;
            }
            set
            {
                ReportPropertyChanging("MaxMindMaximumRiskScore");
                // The nullable-value overload of SetValidValue passes null through, so clearing
                // the threshold is a valid write.
                _MaxMindMaximumRiskScore = StructuralObject.SetValidValue(value, "MaxMindMaximumRiskScore");
                ReportPropertyChanged("MaxMindMaximumRiskScore");
            }
        }
        /// <summary>
        /// Stays null until it is assigned, because the context factory does not set it.
        /// </summary>
        private Nullable<System.Decimal> _MaxMindMaximumRiskScore;

        #endregion //Properties
        #region Navigation Properties
        
        /// <summary>
        /// Owning division reached through the relationship. XmlIgnore and SoapIgnore keep it out
        /// of XML and SOAP serialization, while DataMember keeps it in data-contract serialization.
        /// With IsReference=true on the class, the serializer handles the back-reference to the
        /// same site instance rather than looping.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionCompanyDivisionWebSite", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                // Returns the Value of the EntityReference, which is null when that end of the
                // relationship holds no entity, for example when it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivision").Value;
            }
            // Assigning Value sets or replaces the related division on the relationship, and
            // assigning null clears it. This does not write CompanyDivisionID directly in this
            // class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivision").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself so callers can load or inspect the division
        /// relationship. BrowsableAttribute(false) hides it from designer property grids.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                // Uses the same relationship name and role as the CompanyDivision property, so
                // both read the same reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivision");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is handed to InitializeRelatedReference to become this end of
                // the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionCompanyDivisionWebSite", "CompanyDivision", value);
                }
            }
        }
        
        /// <summary>
        /// Languages attached to the site, exposed as the relationship's EntityCollection; the
        /// getter returns that collection itself.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSiteLanguage")]
        public EntityCollection<CompanyDivisionWebSiteLanguage> Languages
        {
            get
            {
                // Each call asks the RelationshipManager for the related collection of this
                // relationship and role, so repeated reads refer to the same relationship end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSiteLanguage");
            }
            set
            {
                // Null is ignored. A non-null collection is installed through
                // InitializeRelatedCollection instead of being stored in a field.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSiteLanguage", value);
                }
            }
        }
        
        /// <summary>
        /// Related price list, read and written through the PriceListCompanyDivisionWebSite
        /// relationship. It is excluded from XML and SOAP serialization.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListCompanyDivisionWebSite", "PriceList")]
        public PriceList PriceList
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListCompanyDivisionWebSite", "PriceList").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListCompanyDivisionWebSite", "PriceList").Value = value;
            }
        }
        
        /// <summary>
        /// The EntityReference behind PriceList, for callers that need to load or check the
        /// reference. Null assignments are ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PriceList> PriceListReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListCompanyDivisionWebSite", "PriceList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceList>("Callator.PriceListCompanyDivisionWebSite", "PriceList", value);
                }
            }
        }
        
        /// <summary>
        /// URLs attached to the site, held in a relationship collection and not in a field. The
        /// collection is excluded from XML and SOAP output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSiteURL")]
        public EntityCollection<CompanyDivisionWebSiteURL> URLs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSiteURL>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSiteURL");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSiteURL>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSiteURL", value);
                }
            }
        }
        
        /// <summary>
        /// Pages belonging to the site. The getter and the null-ignoring setter follow the same
        /// relationship pattern as Languages.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSitePage")]
        public EntityCollection<CompanyDivisionWebSitePage> Pages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSitePage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSitePage", value);
                }
            }
        }
        
        /// <summary>
        /// Page templates of the site, exposed as the property Templates although the related
        /// entity type is CompanyDivisionWebSitePageTemplate.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSitePageTemplate")]
        public EntityCollection<CompanyDivisionWebSitePageTemplate> Templates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSitePageTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSitePageTemplate", value);
                }
            }
        }
        
        /// <summary>
        /// Product links for the site. The element type is ProductWebSite, and both the
        /// relationship and the role are named ProductCompanyDivisionWebSites, so those exact
        /// strings must match the model rather than the property name.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites")]
        public EntityCollection<ProductWebSite> Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "ProductCompanyDivisionWebSites", value);
                }
            }
        }
        
        /// <summary>
        /// Related warehouse, handled through the WarehouseCompanyDivisionWebSite relationship. It
        /// returns null when no warehouse is attached or loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WarehouseCompanyDivisionWebSite", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseCompanyDivisionWebSite", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseCompanyDivisionWebSite", "Warehouse").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object behind Warehouse. The setter skips null and initializes the
        /// relationship end for a non-null value.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseCompanyDivisionWebSite", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseCompanyDivisionWebSite", "Warehouse", value);
                }
            }
        }
        
        /// <summary>
        /// Related web access type, read from and written to the relationship. It does not assign
        /// the WebAccessTypeID scalar in this class.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WebAccessTypeCompanyDivisionWebSite", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeCompanyDivisionWebSite", "WebAccessType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeCompanyDivisionWebSite", "WebAccessType").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for the web access type relationship. BrowsableAttribute(false) keeps
        /// it out of designer property grids.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<WebAccessType> WebAccessTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WebAccessType>("Callator.WebAccessTypeCompanyDivisionWebSite", "WebAccessType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WebAccessType>("Callator.WebAccessTypeCompanyDivisionWebSite", "WebAccessType", value);
                }
            }
        }
        
        /// <summary>
        /// Support category reached through the CategoryCompanyDivisionWebSite relationship with
        /// role Category. Another Category reference below uses a relationship name ending in 1, so
        /// the relationship name is the only thing that tells the two apart.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryCompanyDivisionWebSite", "Category")]
        public Category DefaultSupportCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite", "Category").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for DefaultSupportCategory. It shares its relationship name and role
        /// string with that property.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> DefaultSupportCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite", "Category", value);
                }
            }
        }
        
        /// <summary>
        /// Default support status, typed as IncidentStatus and reached through the
        /// IncidentStatusCompanyDivisionWebSite relationship.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "IncidentStatusCompanyDivisionWebSite", "IncidentStatus")]
        public IncidentStatus DefaultSupportStatus
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusCompanyDivisionWebSite", "IncidentStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusCompanyDivisionWebSite", "IncidentStatus").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object behind DefaultSupportStatus. Null assignments are ignored, like the
        /// other reference setters.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<IncidentStatus> DefaultSupportStatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusCompanyDivisionWebSite", "IncidentStatus");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IncidentStatus>("Callator.IncidentStatusCompanyDivisionWebSite", "IncidentStatus", value);
                }
            }
        }
        
        /// <summary>
        /// Second Category reference, reached through CategoryCompanyDivisionWebSite1. Swapping its
        /// relationship string with DefaultSupportCategory's would make the two properties read
        /// each other's category.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryCompanyDivisionWebSite1", "Category")]
        public Category SupportTicketDocumentCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite1", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite1", "Category").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for SupportTicketDocumentCategory, using the same relationship name
        /// ending in 1.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> SupportTicketDocumentCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite1", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryCompanyDivisionWebSite1", "Category", value);
                }
            }
        }
        
        /// <summary>
        /// Redirect entries of the site, kept in a relationship collection. The setter ignores
        /// null.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSiteRedirect")]
        public EntityCollection<CompanyDivisionWebSiteRedirect> Redirects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSiteRedirect>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSiteRedirect");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSiteRedirect>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSiteRedirect", value);
                }
            }
        }
        
        /// <summary>
        /// Payment type overrides for the site. Its relationship name starts with FK_, unlike the
        /// other relationships here, and must match the model exactly.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSitePaymentTypeOverride")]
        public EntityCollection<CompanyDivisionWebSitePaymentTypeOverride> CompanyDivisionWebSitePaymentTypeOverrides
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePaymentTypeOverride>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSitePaymentTypeOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePaymentTypeOverride>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSitePaymentTypeOverride", value);
                }
            }
        }
        
        /// <summary>
        /// Log entries of the site, exposed as a relationship collection. It is excluded from XML
        /// and SOAP serialization like the other collections.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSiteLog")]
        public EntityCollection<CompanyDivisionWebSiteLog> Logs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSiteLog>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSiteLog");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSiteLog>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSiteLog", value);
                }
            }
        }

        #endregion //Navigation Properties
        #region Custom Code

        /// <summary>
        /// Required by the base class. This override does nothing, so calling Refresh on a site
        /// neither reloads nor resets any values.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Validation hook of the base class. It checks Name, CompanyDivisionID and SendMailPort
        /// and records one error per failed field through AddError. Every check runs even after an
        /// earlier one fails, so a caller gets all three messages at once. Example: Name empty,
        /// division set, port 25 gives one Name error and Invalid; a valid name, Guid.Empty
        /// division and port 0 gives two errors.
        /// </summary>
        public override ValidationResults Saving()
        {
            // Starts as Valid, and any failed check switches it to Invalid. Later checks never set
            // it back to Valid.
            ValidationResults result = ValidationResults.Valid;

            // Emptiness here is whatever Validation.Empty decides for the Name string. A null Name
            // cannot reach this point through the setter, which throws on null.
            if (Validation.Empty(this.Name))
            {
                AddError("Name", "Please enter a name.");
                result = ValidationResults.Invalid;
            }
            // Reads the backing field directly rather than the property. Guid.Empty is what a new
            // object holds when no division has been assigned.
            if (this._CompanyDivisionID == Guid.Empty)
            {
                AddError("CompanyDivisionID", "Please select a division.");
                result = ValidationResults.Invalid;
            }
            // Only 0 is rejected. The context factory's default of 25 passes, and negative numbers
            // are not caught.
            if (this.SendMailPort == 0)
            {
                AddError("SendMailPort", "Please enter a valid Send Mail Port.");
                result = ValidationResults.Invalid;
            }

            // Returns Invalid if at least one check failed. The individual messages are reachable
            // only through whatever AddError records.
            return result;
        }

        /// <summary>
        /// Post-save hook of the base class. It does no work and always reports Successfull.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Create a CompanyDivisionWebSite object
        /// </summary>
        /// <param name="DataContext">Where is this CompanyDivisionWebSite going to be saved?</param>
        /// <returns>Returns a new CompanyDivisionWebSite</returns>
        public new static CompanyDivisionWebSite CreateCompanyDivisionWebSite(Guid DivisionID, CallatorContainer DataContext)
        {
            // The constructor runs with the base object's _Updating at its default. The Name
            // setter below can only raise an event if handlers exist, and none can be attached to
            // a brand-new instance.
            CompanyDivisionWebSite CompanyDivisionWebSite = new CompanyDivisionWebSite();
            // The key comes from Database.NewGuid. It is assigned through the property, so the ID
            // equality check sees a change from Guid.Empty and reports it.
            CompanyDivisionWebSite.ID = Database.NewGuid();
            // Name must be a non-null string, because the non-nullable setter throws on null.
            // Starting with an empty string lets the object be created before the caller supplies
            // a real name.
            CompanyDivisionWebSite.Name = string.Empty;
            // Writes the field directly, which skips the change notifications. Port 25 is
            // non-zero, so it passes the SendMailPort check in Saving.
            CompanyDivisionWebSite._SendMailPort = 25;
            // Also set through the field without notifications. It matches the field's default of
            // false.
            CompanyDivisionWebSite._SendMailSSL = false;
            // Goes through the property so the change is reported. A DivisionID of Guid.Empty is
            // accepted here and is only caught later by Saving.
            CompanyDivisionWebSite.CompanyDivisionID = DivisionID;
            // Registers the new site with the given context, so it is saved with the context's
            // next save. A null DataContext fails here, after the object's fields have already
            // been filled in.
            DataContext.AddToCompanyDivisionWebSiteSet(CompanyDivisionWebSite);
            // Cleared only after the site is fully set up and added. From then on, changes to Name
            // and the three category IDs raise their events for any subscribers.
            CompanyDivisionWebSite._Updating = false;
            return CompanyDivisionWebSite;
        }

        #endregion //Custom Code
    }
}
