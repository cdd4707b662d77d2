using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
	  [EdmEntityType(NamespaceName = "Callator", Name = "CompanyDivisionWebSiteURL")]
    [DataContractAttribute(IsReference = true)]
    public class CompanyDivisionWebSiteURL: CallatorObject , Evolution.API.ICallatorObject {
        #region Factory Method
        /// <summary>
        /// Create a new CompanyDivisionWebSiteURL object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="uRL">Initial value of the URL property.</param>  
        public static CompanyDivisionWebSiteURL CreateCompanyDivisionWebSiteURL(System.Guid id, global::System.DateTime modified, global::System.String uRL)
        {
            CompanyDivisionWebSiteURL companyDivisionWebSiteURL = new CompanyDivisionWebSiteURL();
            // Goes through the public setters, so URL null is rejected at once and ID raises
            // change notifications only when it differs from the default.
            companyDivisionWebSiteURL.ID = id;
            companyDivisionWebSiteURL.Modified = modified;
            companyDivisionWebSiteURL.URL = uRL;
            return companyDivisionWebSiteURL;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Notifications fire only when the key really changes, so assigning the current
                // value again leaves the entity unmarked.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Every assignment reports a change, even when the value is the same.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                // Passing false to SetValidValue forbids null; use an empty string for a URL that
                // is not yet known.
                this.ReportPropertyChanging("URL");
                this._URL = StructuralObject.SetValidValue(value, false, "URL");
                this.ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;

        #endregion
        #region Navigation Properties
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		[XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSite")]
        public Evolution.API.CompanyDivisionWebSite CompanyDivisionWebSite
        {
            get
            {
                // Reads through the relationship manager, so the result is null until a website is
                // attached or loaded in the same context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSite").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.CompanyDivisionWebSite> CompanyDivisionWebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSite");
            }
            set
            {
                // A null value is ignored, so the reference itself can never be cleared through
                // this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", "CompanyDivisionWebSite", value);
                }
            }
        }

        #endregion

		#region Methods

        /// <summary>
        /// Refresh the data in this item. Useful for when an item has been changed elsewhere and we need the new data.
        /// </summary>
        public override void Refresh()
        {
          
        }

        /// <summary>
		    /// When implemented, is called to determine if the object can be saved
		    /// If Invalid, should add an item to ErrorList detailing the issue
		    /// </summary>
        /// <returns>True if the object is valid for save</returns>
        public override ValidationResults Saving()
        {
            // No rules are checked, so a blank URL or a URL with no website still passes; only the
            // null check in the URL setter applies.
            return ValidationResults.Valid;
        }

        /// <summary>
        /// When implemented, is called after the Object has been saved, allowing for other operations to occur
        /// </summary>
        /// <returns>A result indicating if save operation has completed with any errors.</returns>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion 

        #region Create...
        /// <summary>
        /// Create a new CompanyDivisionWebSiteURL object.
        /// </summary>
        public static CompanyDivisionWebSiteURL CreateCompanyDivisionWebSiteURL(CompanyDivisionWebSite website)
        {
            CompanyDivisionWebSiteURL url = new CompanyDivisionWebSiteURL();
                // Uses the public setter, unlike the redirect factory, so assigning the new Guid
                // raises change notifications before the entity is tracked.
                url.ID = Database.NewGuid();
                // The website must be non-null, since its DataContext is needed on the next line;
                // the URL itself stays null.
                url.CompanyDivisionWebSite = website;
            // The entity is added to the website's own context, so the URL and its website are
            // tracked by the same container.
            website.DataContext.AddToCompanyDivisionWebSiteURLSet(url);
            url._Updating = false;

            return url;
        }
        #endregion
    }
}
