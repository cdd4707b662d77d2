/*
 * Defines three Entity Framework entity classes for a division web site: a page, a per-language
 * record for a page (title, description and keywords), and a page template that owns keys. Each
 * scalar property wraps a private field and brackets every write with ReportPropertyChanging and
 * ReportPropertyChanged. Each write also passes through StructuralObject.SetValidValue, which
 * applies the nullability declared for that property. Navigation properties go through the
 * RelationshipManager using fixed association and role names, and these names must match the
 * "Callator" conceptual model exactly. Each class has a factory that only fills required scalars,
 * and a second factory that assigns a new ID, links the related object, adds the entity to a
 * container and then clears _Updating.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// Entity for one page of a site. It is linked to the site by the WebSiteID scalar and the
    /// WebSite reference, owns the TextEntries and CompanyDivisionWebSitePageLanguageInfo
    /// collections, and is the only class here that raises an event when a property (URL) is
    /// written.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePage")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePage : CallatorObject, ICallatorObject
    {
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the same Guid again
                // reports nothing. Every other setter in these classes reports a change on each
                // write, even when the new value equals the old one.
                if ((this._ID != value))
                {
                    // ReportPropertyChanging must come before the field is replaced and
                    // ReportPropertyChanged after it, so that change tracking sees the old and new
                    // values in the right order.
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// This is a required timestamp. The context-based factory below does not assign it, so it
        /// holds DateTime's default value until a caller sets it.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// This is nullable, so null is a legal stored value. SetValidValue passes a
        /// Nullable&lt;Guid&gt; through unchanged.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// This is a three-state flag (null, true or false). The context factory starts it at false
        /// rather than null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> ExistingPage
        {
            get
            {
                return this._ExistingPage;
            }
            set
            {
                this.ReportPropertyChanging("ExistingPage");
                this._ExistingPage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ExistingPage");
                this.ReportPropertyChanged("ExistingPage");
            }
        }
        private Nullable<bool> _ExistingPage;
    
        /// <summary>
        /// This is a nullable string: the true argument to SetValidValue lets null through. The
        /// template class's RealPagePath passes false instead and rejects null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RealPagePath
        {
            get
            {
                return this._RealPagePath;
            }
            set
            {
                this.ReportPropertyChanging("RealPagePath");
                this._RealPagePath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "RealPagePath");
                this.ReportPropertyChanged("RealPagePath");
            }
        }
        private string _RealPagePath;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string URL
        {
            get
            {
                return this._URL;
            }
            set
            {
                // Unlike the other setters, this one also calls OnURLChanged, and it does so after
                // ReportPropertyChanged, so handlers already see the new URL stored in the field.
                this.ReportPropertyChanging("URL");
                this._URL = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "URL");
                this.ReportPropertyChanged("URL");
                OnURLChanged();
            }
        }
        private string _URL;
        /// <summary>
        /// The event has explicit add and remove accessors over the private delegate below. This
        /// lets OnURLChanged test that delegate for null and invoke it directly.
        /// </summary>
        public event EventHandler<EventArgs> URLChanged
        { add { URLChangedEvent += value; } 
    			  remove { URLChangedEvent -= value; }}
        private EventHandler<EventArgs> URLChangedEvent;
        private void OnURLChanged()
        {
            // Nothing is raised while _Updating is true or while no handler is attached. The null
            // test also keeps the invocation on the next line from throwing.
            if (_Updating || URLChangedEvent == null) return;
            URLChangedEvent(this, EventArgs.Empty);
        }
    
        /// <summary>
        /// This is the required Guid of the owning site. It is set by the scalar factory and stored
        /// apart from the WebSite navigation reference further down.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid WebSiteID
        {
            get
            {
                return this._WebSiteID;
            }
            set
            {
                this.ReportPropertyChanging("WebSiteID");
                this._WebSiteID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WebSiteID");
                this.ReportPropertyChanged("WebSiteID");
            }
        }
        private global::System.Guid _WebSiteID;
    
        /// <summary>
        /// These overrides are no-ops for a page: Refresh reloads nothing, Saving accepts any state
        /// as valid and Saved reports success, so this class adds no checks when a page is saved.
        /// </summary>
        public override void Refresh() { }

        public override ValidationResults Saving()
        { 
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        { 
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Builds a detached page with only the three required scalars set through their setters.
        /// It is not added to any container, so it is not tracked until a caller attaches or adds
        /// it.
        /// </summary>
        public static CompanyDivisionWebSitePage CreateCompanyDivisionWebSitePage(global::System.Guid id, global::System.DateTime modified, global::System.Guid webSiteID)
        {
            CompanyDivisionWebSitePage companyDivisionWebSitePage = new CompanyDivisionWebSitePage();
            companyDivisionWebSitePage.ID = id;
            companyDivisionWebSitePage.Modified = modified;
            companyDivisionWebSitePage.WebSiteID = webSiteID;
            return companyDivisionWebSitePage;
        }

        /// <summary>
        /// Use CreateCompanyDivisionWebSitePage to create new CompanyDivisionWebSitePage
        /// </summary>
        public static CompanyDivisionWebSitePage CreateCompanyDivisionWebSitePage(CallatorContainer DataContext)
        {
            // The container is passed in explicitly here, whereas the other two context factories
            // reach it through a parent object.
            CompanyDivisionWebSitePage e = new CompanyDivisionWebSitePage();
            // The key goes through the ID setter, so the new Guid is reported to change tracking
            // before the entity joins the container.
            e.ID = Database.NewGuid();
            // These fields are written directly, which skips ReportPropertyChanging and
            // ReportPropertyChanged as well as the URLChanged event. A new page therefore starts
            // with empty strings and false instead of null, and no handler fires during creation.
            e._RealPagePath = string.Empty;
			e._URL = string.Empty;
			e._ExistingPage = false;
            // Adding the page to the container's page set is what makes it tracked, so a later
            // save will insert it.
            DataContext.AddToCompanyDivisionWebSitePageSet( e );
			// Clearing _Updating only after setup means OnURLChanged stays silent for the writes
			// above but raises URLChanged for every later write to URL.
			e._Updating = false;
			return e;
        }

        /// <summary>
        /// This is the navigation to the owning site, resolved by association and role name. The
        /// getter returns the reference's Value, which is null while the site is neither set nor
        /// loaded. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while DataMember
        /// keeps it in data-contract serialization.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSite")]
        [System.Xml.Serialization.SoapIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompanyDivisionWebSite WebSite
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSite").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can Load it or read its EntityKey without
        /// fetching the site. The setter acts only on a non-null value, so assigning null leaves
        /// the relationship unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSite");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.
                            InitializeRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePage", "CompanyDivisionWebSite", value);
                }
            }
        }
        
    	/// <summary>
    	/// The getter returns the live EntityCollection, so adding or removing items here changes
    	/// the relationship itself. Assigning null is ignored, and a non-null collection is
    	/// attached through InitializeRelatedCollection.
    	/// </summary>
    	[System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CompanyDivisionWebSitePageText> TextEntries
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedCollection<CompanyDivisionWebSitePageText>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageText>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePageText", value);
                }
            }
        }

        /// <summary>
        /// This uses the same association that CompanyDivisionWebSitePageLanguageInfo.Page uses
        /// from the other side, so adding an item here and setting that item's Page describe the
        /// same link. As with TextEntries, assigning null is ignored.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CompanyDivisionWebSitePageLanguageInfo> CompanyDivisionWebSitePageLanguageInfo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePageLanguageInfo>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageLanguageInfo>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePageLanguageInfo", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for one page's metadata in one language. It ties the page (through PageID and Page)
    /// to a site language (through LanguageID and Language) and carries the title, description and
    /// keywords for that pair.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePageLanguageInfo")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePageLanguageInfo : CallatorObject, ICallatorObject
    {
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // As with the page key, a write is reported only when the Guid actually differs.
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// PageTitle, Description and Keywords are all nullable strings (SetValidValue is called
        /// with true), so null is stored as given and nothing is trimmed or checked.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PageTitle
        {
            get
            {
                return this._PageTitle;
            }
            set
            {
                this.ReportPropertyChanging("PageTitle");
                this._PageTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PageTitle");
                this.ReportPropertyChanged("PageTitle");
            }
        }
        private string _PageTitle;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Keywords
        {
            get
            {
                return this._Keywords;
            }
            set
            {
                this.ReportPropertyChanging("Keywords");
                this._Keywords = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Keywords");
                this.ReportPropertyChanged("Keywords");
            }
        }
        private string _Keywords;
    
        /// <summary>
        /// This is the required language Guid. The context factory sets it through this setter,
        /// while the Language property below is a separate navigation reference under its own
        /// association.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid LanguageID
        {
            get
            {
                return this._LanguageID;
            }
            set
            {
                this.ReportPropertyChanging("LanguageID");
                this._LanguageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "LanguageID");
                this.ReportPropertyChanged("LanguageID");
            }
        }
        private global::System.Guid _LanguageID;
    
        /// <summary>
        /// This is the required Guid of the owning page. It is filled by the scalar factory,
        /// whereas the context factory links the page through the Page property instead.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid PageID
        {
            get
            {
                return this._PageID;
            }
            set
            {
                this.ReportPropertyChanging("PageID");
                this._PageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PageID");
                this.ReportPropertyChanged("PageID");
            }
        }
        private global::System.Guid _PageID;

        /// <summary>
        /// This is the reference back to the owning page. It shares its association with the page's
        /// CompanyDivisionWebSitePageLanguageInfo collection, so setting it also makes this entry
        /// appear in that collection.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePage")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompanyDivisionWebSitePage Page
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePage").Value = value;
            }
        }
        /// <summary>
        /// This works like WebSiteReference on the page: a null assignment is ignored, and a
        /// non-null reference is attached with InitializeRelatedReference.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<CompanyDivisionWebSitePage> PageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.
                            InitializeRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSitePage", value);
                }
            }
        }

        /// <summary>
        /// This navigates to the site-level language record under a different association from
        /// Page, with the role "CompanyDivisionWebSiteLanguage".
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSiteLanguage")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CompanyDivisionWebSiteLanguage Language
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSiteLanguage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSiteLanguage").Value = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<CompanyDivisionWebSiteLanguage> LanguageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSiteLanguage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.
                            InitializeRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageLanguageInfo", "CompanyDivisionWebSiteLanguage", value);
                }
            }
        }

        /// <summary>
        /// No refresh logic, no validation and unconditional success on save, matching the page
        /// class.
        /// </summary>
        public override void Refresh() { }

        public override ValidationResults Saving()
        { 
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        { 
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Builds a detached record with its four required scalars set through their setters. Both
        /// the page and the language are identified only by Guid here, and no container is
        /// involved.
        /// </summary>
        public static CompanyDivisionWebSitePageLanguageInfo CreateCompanyDivisionWebSitePageLanguageInfo(global::System.Guid id, global::System.DateTime modified, global::System.Guid languageID, global::System.Guid pageID)
        {
            CompanyDivisionWebSitePageLanguageInfo companyDivisionWebSitePageLanguageInfo = new CompanyDivisionWebSitePageLanguageInfo();
            companyDivisionWebSitePageLanguageInfo.ID = id;
            companyDivisionWebSitePageLanguageInfo.Modified = modified;
            companyDivisionWebSitePageLanguageInfo.LanguageID = languageID;
            companyDivisionWebSitePageLanguageInfo.PageID = pageID;
            return companyDivisionWebSitePageLanguageInfo;
        }

        /// <summary>
        /// Use CreateCompanyDivisionWebSitePageLanguageInfo to create new CompanyDivisionWebSitePageLanguageInfo
        /// </summary>
        public static CompanyDivisionWebSitePageLanguageInfo CreateCompanyDivisionWebSitePageLanguageInfo(CompanyDivisionWebSitePage page, Guid LanguageID )
        {
            CompanyDivisionWebSitePageLanguageInfo e = new CompanyDivisionWebSitePageLanguageInfo();
            // The key is written straight into the field, bypassing the ID setter and its change
            // notification. The page factory, by contrast, assigns ID through its setter.
            e._ID = Database.NewGuid();
            // The page is linked through the navigation property rather than PageID, so this
            // record is connected to that page object's CompanyDivisionWebSitePageLanguageInfo
            // collection.
            e.Page = page;
    		e.LanguageID = LanguageID;
            // The container comes from page.DataContext. A null page, or a page whose DataContext
            // is null, throws a NullReferenceException here, after Page and LanguageID have
            // already been assigned.
            page.DataContext.AddToCompanyDivisionWebSitePageLanguageInfo( e );
			// Clearing _Updating last follows the same order as the page factory: set up first,
			// then leave update mode.
			e._Updating = false;
			return e;
        }
    }
    
    /// <summary>
    /// Entity for a named page template that belongs to one site through WebSite and owns a Keys
    /// collection. Unlike the page, both of its strings are required.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePageTemplate")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePageTemplate : CallatorObject, ICallatorObject
    {
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // As in the other classes, the key setter reports only a real change of value.
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// This property is required: SetValidValue with false throws a ConstraintException for
        /// null, so Name cannot be set to null. An empty string still passes.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// Follows the same rule as Name. Compare the page's RealPagePath, which passes true and so
        /// accepts null.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RealPagePath
        {
            get
            {
                return this._RealPagePath;
            }
            set
            {
                this.ReportPropertyChanging("RealPagePath");
                this._RealPagePath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "RealPagePath");
                this.ReportPropertyChanged("RealPagePath");
            }
        }
        private string _RealPagePath;

        /// <summary>
        /// Holds the template's keys as a live EntityCollection. Assigning null is ignored, and a
        /// non-null collection goes through InitializeRelatedCollection.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplateKey")]
        [System.Xml.Serialization.SoapIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CompanyDivisionWebSitePageTemplateKey> Keys
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePageTemplateKey>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplateKey");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePageTemplateKey>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplateKey", value);
                }
            }
        }

        /// <summary>
        /// This is the navigation to the owning site under the template association, which is
        /// separate from the association the page uses for its own WebSite property.
        /// </summary>
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSite")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public CompanyDivisionWebSite WebSite
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSite").Value = value;
            }
        }
        /// <summary>
        /// Setting this to null is ignored; a non-null EntityReference is attached with
        /// InitializeRelatedReference.
        /// </summary>
        [Browsable(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                        GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSite");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.
                            InitializeRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", "CompanyDivisionWebSite", value);
                }
            }
        }

        /// <summary>
        /// The template adds no refresh, validation or post-save logic.
        /// </summary>
        public override void Refresh() { }

        public override ValidationResults Saving()
        { 
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        { 
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Name and RealPagePath go through their setters, so passing null for either throws a
        /// ConstraintException before the template is returned.
        /// </summary>
        public static CompanyDivisionWebSitePageTemplate CreateCompanyDivisionWebSitePageTemplate(global::System.Guid id, global::System.DateTime modified, string name, string realPagePath)
        {
            CompanyDivisionWebSitePageTemplate companyDivisionWebSitePageTemplate = new CompanyDivisionWebSitePageTemplate();
            companyDivisionWebSitePageTemplate.ID = id;
            companyDivisionWebSitePageTemplate.Modified = modified;
            companyDivisionWebSitePageTemplate.Name = name;
            companyDivisionWebSitePageTemplate.RealPagePath = realPagePath;
            return companyDivisionWebSitePageTemplate;
        }

        /// <summary>
        /// Use CreateCompanyDivisionWebSitePageTemplate to create new CompanyDivisionWebSitePageTemplate
        /// </summary>
        public static CompanyDivisionWebSitePageTemplate CreateCompanyDivisionWebSitePageTemplate(CompanyDivisionWebSite website)
        {
            // Name and RealPagePath are not assigned here and stay null until a caller sets them
            // through their setters.
            CompanyDivisionWebSitePageTemplate e = new CompanyDivisionWebSitePageTemplate();
            e.ID = Database.NewGuid();
            // The site is linked before the container is fetched through website.DataContext. A
            // null website therefore gets through this line and throws a NullReferenceException on
            // the next one.
            e.WebSite = website;
            website.DataContext.AddToCompanyDivisionWebSitePageTemplateSet( e );
			// _Updating is cleared only after the template has been added, as in the other two
			// context factories.
			e._Updating = false;
			return e;
        }
    }
}
