/*
 * Maps one language row of a company division web site for the Entity Framework object context.
 * Scalar properties are kept in private fields, and navigation properties fetch the owning web
 * site and the child text and page-info collections through the relationship manager. Every scalar
 * setter wraps its assignment in ReportPropertyChanging and ReportPropertyChanged so the context's
 * change tracking sees the edit. Region builds a CultureInfo from RegionID and keeps it in
 * _region. The two factories differ: the first only fills the required scalars on a detached
 * object, while the second assigns a fresh key, links the web site and registers the object with
 * that site's DataContext.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
	
	
	[global::System.Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSiteLanguage")]
    [DataContract(IsReference = true)]
    public partial class CompanyDivisionWebSiteLanguage : CallatorObject, ICallatorObject
	{
		#region Factory Method
		/// <summary>
		/// Fills exactly the four non-nullable scalars and returns a detached entity. Nothing is
		/// added to a context and no relationship is set, so WebSite stays unlinked until the
		/// caller sets it.
		/// </summary>
		public static CompanyDivisionWebSiteLanguage CreateCompanyDivisionWebSiteLanguage(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID, global::System.Guid webSiteID)
		{
			Evolution.API.CompanyDivisionWebSiteLanguage companyDivisionWebSiteLanguage = new Evolution.API.CompanyDivisionWebSiteLanguage();
			companyDivisionWebSiteLanguage.ID = id;
			companyDivisionWebSiteLanguage.Modified = modified;
			companyDivisionWebSiteLanguage.RegionID = regionID;
			companyDivisionWebSiteLanguage.WebSiteID = webSiteID;
			return companyDivisionWebSiteLanguage;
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
				// This is the key property, so notifications are raised only when the value
				// actually differs; reassigning the same Guid leaves the tracked entity untouched.
				// The setters below raise them unconditionally.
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
				// Modified is not stamped automatically here; whatever the caller assigns,
				// including default(DateTime), is what gets tracked.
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
		
		private global::System.Int32 _RegionID;
		
        /// <summary>
        /// Region is not an EDM property and not a DataMember, so it is neither stored nor
        /// serialized. The first read calls CultureInfo.GetCultureInfo with RegionID as a culture
        /// identifier, so RegionID 1033 yields the en-US culture. Later reads return the instance
        /// held in _region. An identifier with no matching culture makes GetCultureInfo throw.
        /// </summary>
        public global::System.Globalization.CultureInfo Region
        {
            get { if (_region == null) _region = global::System.Globalization.CultureInfo.GetCultureInfo(RegionID); return _region; }
        }

        /// <summary>
        /// Holds the Region result; null means it has not been built yet.
        /// </summary>
        private global::System.Globalization.CultureInfo _region = null;

	    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 RegionID
		{
			get
			{
				return _RegionID;
			}
			set
			{
				ReportPropertyChanging("RegionID");
				_RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
				ReportPropertyChanged("RegionID");
			}
		}
		
		private global::System.Nullable<global::System.Guid> _ContactUsEmailTemplateID;
		
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ContactUsEmailTemplateID
		{
			get
			{
				return _ContactUsEmailTemplateID;
			}
			set
			{
				ReportPropertyChanging("ContactUsEmailTemplateID");
				_ContactUsEmailTemplateID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ContactUsEmailTemplateID");
				ReportPropertyChanged("ContactUsEmailTemplateID");
			}
		}
		
		private global::System.Guid _WebSiteID;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid WebSiteID
		{
			get
			{
				return _WebSiteID;
			}
			set
			{
				ReportPropertyChanging("WebSiteID");
				_WebSiteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WebSiteID");
				ReportPropertyChanged("WebSiteID");
			}
		}

		#endregion
        #region Navigation Properties
        /// <summary>
        /// Child text rows reached through the relationship manager. XmlIgnore and SoapIgnore keep
        /// the XML and SOAP serializers from walking into the collection, while DataMember still
        /// includes it in data-contract serialization.
        /// </summary>
        [System.Xml.Serialization.SoapIgnore()]
        [System.Xml.Serialization.XmlIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText")]
		public EntityCollection<CompanyDivisionWebSitePageText> TextEntries
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePageText>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText");
			}
			set
			{
				// A null assignment is ignored and leaves the existing collection in place; a
				// non-null one initializes this relationship end with the given collection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageText>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText", value);
				}
			}
		}

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSite")]
        [XmlIgnore, SoapIgnore]
        public CompanyDivisionWebSite WebSite
        {
            get
            {
                // Returns Value of the related reference, which is null while the web site has not
                // been loaded or linked; call Load on WebSiteReference to fetch it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSite").Value = value;
            }
        }

        /// <summary>
        /// Exposes the reference object itself for loading or key work; Browsable(false) hides it
        /// from designers.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSite");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteLanguage", "CompanyDivisionWebSite", value);
                }
            }
        }

        /// <summary>
        /// Page-info rows for this language, with the same null-ignoring setter as TextEntries.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo")]
        public EntityCollection<CompanyDivisionWebSitePageLanguageInfo> CompanyDivisionWebSitePageLanguageInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePageLanguageInfo>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageLanguageInfo>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo", value);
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
        /// Adds no checks, so every save of this entity is reported valid.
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
        /// Builds a new language bound to website in this order: a new key from Database.NewGuid,
        /// the WebSite link, registration in website.DataContext, and only then _Updating set to
        /// false. RegionID remains 0 and Modified remains default(DateTime) until the caller sets
        /// them. A null website passes the WebSite assignment but throws NullReferenceException at
        /// the DataContext access.
        /// </summary>
        public static CompanyDivisionWebSiteLanguage CreateCompanyDivisionWebSiteLanguage(CompanyDivisionWebSite website)
        {
            Evolution.API.CompanyDivisionWebSiteLanguage language = new Evolution.API.CompanyDivisionWebSiteLanguage();
            language.ID = Database.NewGuid();
            language.WebSite = website;
            website.DataContext.AddToCompanyDivisionWebSiteLanguageSet(language);
            language._Updating = false;
            return language;
        }

        #endregion
    }
}
