/*
 * Maps one log entry for a web site for the Entity Framework object context. An entry holds the
 * visitor's person id, IP address, session, host, referrer and search text, an error number and
 * note, an item id, and paid-search ad data. Scalars sit in private fields behind setters that
 * report each change to the context, and the owning web site is reached through one
 * relationship-manager reference. Enum columns are converted to numeric types around
 * StructuralObject.SetValidValue and then cast back. Of the three factories, one fills the
 * required scalars on a detached object; the other two create a Visit entry with a fresh key and
 * add it to a context, one linking the web site object and one only its id.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Resources;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
	
	
	[global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSiteLog")]
    [DataContract(IsReference = true)]
    public partial class CompanyDivisionWebSiteLog : CallatorObject, ICallatorObject
	{
		#region Factory Method
		/// <summary>
		/// Sets the five non-nullable scalars, including LogType and PaidSearch, which the other
		/// factories do not take as arguments. The entity is returned detached, and WebSite is not
		/// linked.
		/// </summary>
		public static CompanyDivisionWebSiteLog CreateCompanyDivisionWebSiteLog(global::System.Guid id, global::System.DateTime modified, global::System.Guid websiteID, WebSiteLogTypes logType, global::System.Boolean paidSearch)
		{
			Evolution.API.CompanyDivisionWebSiteLog companyDivisionWebSiteLog = new Evolution.API.CompanyDivisionWebSiteLog();
			companyDivisionWebSiteLog.ID = id;
			companyDivisionWebSiteLog.Modified = modified;
			companyDivisionWebSiteLog.WebsiteID = websiteID;
			companyDivisionWebSiteLog.LogType = logType;
			companyDivisionWebSiteLog.PaidSearch = paidSearch;
			return companyDivisionWebSiteLog;
		}
		#endregion
		#region Primitive Properties
		private global::System.Guid _ID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Change events fire only when the key actually changes; the other setters fire
				// them on every assignment.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		
		private global::System.DateTime _Modified;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
				// No factory in this class stamps Modified, so callers must assign it themselves.
				ReportPropertyChanging("Modified");
				_Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
			}
		}
		
		private global::System.Nullable<global::System.Guid> _ModifiedByID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return _ModifiedByID;
			}
			set
			{
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
			}
		}
		
		/// <summary>
		/// Non-nullable site id. The id-based factory fills only this field, while the object-based
		/// factory sets WebSite instead.
		/// </summary>
		private global::System.Guid _WebsiteID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid WebsiteID
		{
			get
			{
				return _WebsiteID;
			}
			set
			{
				ReportPropertyChanging("WebsiteID");
				_WebsiteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WebsiteID");
				ReportPropertyChanged("WebsiteID");
			}
		}
		
		private global::System.Nullable<global::System.Guid> _PersonID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> PersonID
		{
			get
			{
				return _PersonID;
			}
			set
			{
				ReportPropertyChanging("PersonID");
				_PersonID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PersonID");
				ReportPropertyChanged("PersonID");
			}
		}
		
		/// <summary>
		/// The IP address is kept as raw bytes, and the nullable column lets it be absent.
		/// </summary>
		private byte[] _IPAddress;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public byte[] IPAddress
		{
			get
			{
				// Reads go through StructuralObject.GetValidValue rather than returning the field
				// directly, which is the pattern used for binary properties.
				return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_IPAddress);
			}
			set
			{
				ReportPropertyChanging("IPAddress");
				// Passing isNullable as true means null is accepted and stored as null; for a
				// non-nullable column, SetValidValue would reject null.
				_IPAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "IPAddress");
				ReportPropertyChanged("IPAddress");
			}
		}
		
		private string _SessionID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SessionID
		{
			get
			{
				return _SessionID;
			}
			set
			{
				ReportPropertyChanging("SessionID");
				// Like every string property in this class, SessionID passes isNullable as true,
				// so clearing it with null is allowed.
				_SessionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SessionID");
				ReportPropertyChanged("SessionID");
			}
		}
		
		private string _HostName;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string HostName
		{
			get
			{
				return _HostName;
			}
			set
			{
				ReportPropertyChanging("HostName");
				_HostName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "HostName");
				ReportPropertyChanged("HostName");
			}
		}
		
		private string _Referrer;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Referrer
		{
			get
			{
				return _Referrer;
			}
			set
			{
				ReportPropertyChanging("Referrer");
				_Referrer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Referrer");
				ReportPropertyChanged("Referrer");
			}
		}
		
		private string _SearchString;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string SearchString
		{
			get
			{
				return _SearchString;
			}
			set
			{
				ReportPropertyChanging("SearchString");
				_SearchString = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SearchString");
				ReportPropertyChanged("SearchString");
			}
		}
		
		private WebSiteLogTypes _LogType;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public WebSiteLogTypes LogType
		{
			get
			{
				return _LogType;
			}
			set
			{
				ReportPropertyChanging("LogType");
				// The enum is passed to SetValidValue as its int value, and the result is cast
				// back to WebSiteLogTypes, so the column holds the member's integer value.
				_LogType = (WebSiteLogTypes) global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((int)value, "LogType");
				ReportPropertyChanged("LogType");
			}
		}
		
		private global::System.Nullable<global::System.Int32> _ErrorNumber;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> ErrorNumber
		{
			get
			{
				return _ErrorNumber;
			}
			set
			{
				ReportPropertyChanging("ErrorNumber");
				_ErrorNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ErrorNumber");
				ReportPropertyChanged("ErrorNumber");
			}
		}
		
		private string _Note;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Note
		{
			get
			{
				return _Note;
			}
			set
			{
				ReportPropertyChanging("Note");
				_Note = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Note");
				ReportPropertyChanged("Note");
			}
		}
		
		private global::System.Nullable<global::System.Guid> _ItemID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ItemID
		{
			get
			{
				return _ItemID;
			}
			set
			{
				ReportPropertyChanging("ItemID");
				_ItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ItemID");
				ReportPropertyChanged("ItemID");
			}
		}
		
		/// <summary>
		/// Non-nullable flag. The two web-site factories never set it, so their entries start as
		/// false.
		/// </summary>
		private global::System.Boolean _PaidSearch;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean PaidSearch
		{
			get
			{
				return _PaidSearch;
			}
			set
			{
				ReportPropertyChanging("PaidSearch");
				_PaidSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaidSearch");
				ReportPropertyChanged("PaidSearch");
			}
		}
		
		private string _AdGroup;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AdGroup
		{
			get
			{
				return _AdGroup;
			}
			set
			{
				ReportPropertyChanging("AdGroup");
				_AdGroup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "AdGroup");
				ReportPropertyChanged("AdGroup");
			}
		}
		
		private global::System.Nullable<global::System.Int32> _AdPosition;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> AdPosition
		{
			get
			{
				return _AdPosition;
			}
			set
			{
				ReportPropertyChanging("AdPosition");
				_AdPosition = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AdPosition");
				ReportPropertyChanged("AdPosition");
			}
		}
		
		/// <summary>
		/// MatchType is handled in two steps. A null value bypasses validation and is stored as
		/// null. A set value is narrowed to byte, validated as byte?, and cast back; for example, a
		/// member whose integer is 3 becomes (byte)3 and returns as that same member.
		/// </summary>
		private Evolution.API.LogMatchTypes? _MatchType;
		
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Evolution.API.LogMatchTypes? MatchType
		{
			get
			{
				return _MatchType;
			}
			set
			{
				ReportPropertyChanging("MatchType");
				_MatchType = (value.HasValue ? (Evolution.API.LogMatchTypes?)(global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((value.HasValue ? (global::System.Byte?)((byte)value.GetValueOrDefault()) : (global::System.Byte?)null), "MatchType")) : (Evolution.API.LogMatchTypes?)null);
				ReportPropertyChanged("MatchType");
			}
		}
		
		private string _Network;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Network
		{
			get
			{
				return _Network;
			}
			set
			{
				ReportPropertyChanging("Network");
				_Network = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Network");
				ReportPropertyChanged("Network");
			}
		}

		#endregion
        #region Navigation Properties
        /// <summary>
        /// Owning web site, reached through the relationship manager and null until it is loaded or
        /// linked. The XML and SOAP serializers ignore it, but data contracts keep it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSite")]
        [XmlIgnore, SoapIgnore]
        public CompanyDivisionWebSite WebSite
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSite").Value = value;
            }
        }

        /// <summary>
        /// Reference object for loading and key access. Its setter ignores null and otherwise
        /// initializes the reference with the given object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSite");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSiteLogs_CompanyDivisionWebSites", "CompanyDivisionWebSite", value);
                }
            }
        }

        #endregion
        #region Business Logic
        /// <summary>
        /// Performs no refresh work for this entity.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Adds no checks, so every save of a log entry is reported valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Adds no post-save work and always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Creates a Visit entry for a loaded web site in this order: a fresh key from
        /// Database.NewGuid, the WebSite link, LogType set to Visit, registration in
        /// website.DataContext, and then _Updating set to false. Modified, PaidSearch and the
        /// visitor fields keep their defaults until the caller fills them. A null website throws
        /// NullReferenceException at the DataContext access.
        /// </summary>
        public static CompanyDivisionWebSiteLog CreateCompanyDivisionWebSiteLog(CompanyDivisionWebSite website)
        {
            Evolution.API.CompanyDivisionWebSiteLog log = new Evolution.API.CompanyDivisionWebSiteLog();
            log.ID = Evolution.API.Database.NewGuid();
            log.WebSite = website;
            log.LogType = Evolution.API.WebSiteLogTypes.Visit;
            website.DataContext.AddToCompanyDivisionWebSiteLogs(log);
            log._Updating = false;
            return log;
        }

        /// <summary>
        /// Follows the same sequence when only the site id and a context are at hand. WebsiteID is
        /// set as a scalar and WebSite is not assigned. The log is added to the DataContext
        /// argument rather than to a context taken from a web site object. DataContext is not
        /// checked for null before AddToCompanyDivisionWebSiteLogs is called on it.
        /// </summary>
        public static CompanyDivisionWebSiteLog CreateCompanyDivisionWebSiteLog(CallatorContainer DataContext, Guid WebSiteID)
        {
            Evolution.API.CompanyDivisionWebSiteLog log = new Evolution.API.CompanyDivisionWebSiteLog();
            log.ID = Evolution.API.Database.NewGuid();
            log.WebsiteID = WebSiteID;
            log.LogType = Evolution.API.WebSiteLogTypes.Visit;
            DataContext.AddToCompanyDivisionWebSiteLogs(log);
            log._Updating = false;
            return log;
        }


        #endregion
    }
}
