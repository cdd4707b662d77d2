using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Caltanex;
namespace Evolution.API
{
    /// <summary>
    /// A class that represents a new url a website should redirect too if the original URL is matched.
    /// </summary>
    [Serializable()]
	  [EdmEntityType(NamespaceName = "Callator", Name = "CompanyDivisionWebSiteRedirect")]
    [DataContractAttribute(IsReference = true)]
    public class CompanyDivisionWebSiteRedirect: CallatorObject , Evolution.API.ICallatorObject {
        #region Factory Method
        /// <summary>
        /// Create a new CompanyDivisionWebSiteRedirect object.
        /// </summary>
        /// <param name="id">Unique identifier</param>
        /// <param name="modified">Date and time the item was last modified</param>
        /// <param name="companyDivisionWebSiteID">Unique website identifier</param>
        /// <param name="originalURL">The URL that will be redirected</param>
        /// <param name="newURL">Ths URL the user will be redirected too</param>
        public static CompanyDivisionWebSiteRedirect CreateCompanyDivisionWebSiteRedirect(System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionWebSiteID, global::System.String originalURL, global::System.String newURL) {
            // Assigns through the public setters, so each value passes the property's change
            // reporting and SetValidValue checks; a null originalURL or newURL is refused here
            // rather than waiting for Saving.
            CompanyDivisionWebSiteRedirect companyDivisionWebSiteRedirect = new CompanyDivisionWebSiteRedirect();
            companyDivisionWebSiteRedirect.ID = id;
            companyDivisionWebSiteRedirect.Modified = modified;
            companyDivisionWebSiteRedirect.CompanyDivisionWebSiteID = companyDivisionWebSiteID;
            companyDivisionWebSiteRedirect.OriginalURL = originalURL;
            companyDivisionWebSiteRedirect.NewURL = newURL;
            return companyDivisionWebSiteRedirect;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Entity key. The setter reports a change only when the value really differs, so assigning
        /// the same Guid again raises no changing or changed notification.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skipping equal values keeps the key from being marked as modified when nothing
                // changed.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this setter reports a change on every assignment, even when the value
                // is the same.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CompanyDivisionWebSiteID
        {
            get
            {
                return _CompanyDivisionWebSiteID;
            }
            // Setting this Guid alone does not load or attach the WebSite navigation property; the
            // two are kept separately, and Saving accepts either one.
            set
            {
                this.ReportPropertyChanging("CompanyDivisionWebSiteID");
                this._CompanyDivisionWebSiteID = StructuralObject.SetValidValue(value, "CompanyDivisionWebSiteID");
                this.ReportPropertyChanged("CompanyDivisionWebSiteID");
            }
        }
        private global::System.Guid _CompanyDivisionWebSiteID;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String OriginalURL
        {
            get
            {
                return _OriginalURL;
            }
            // The false argument makes SetValidValue reject null, so an unset redirect should hold
            // an empty string rather than null.
            set
            {
                this.ReportPropertyChanging("OriginalURL");
                this._OriginalURL = StructuralObject.SetValidValue(value, false, "OriginalURL");
                this.ReportPropertyChanged("OriginalURL");
            }
        }
        private global::System.String _OriginalURL;
        
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String NewURL
        {
            get
            {
                return _NewURL;
            }
            set
            {
                this.ReportPropertyChanging("NewURL");
                this._NewURL = StructuralObject.SetValidValue(value, false, "NewURL");
                this.ReportPropertyChanged("NewURL");
            }
        }
        private global::System.String _NewURL;

        #endregion
        #region Navigation Properties
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSite")]
        public Evolution.API.CompanyDivisionWebSite WebSite
        {
            get
            {
                // Goes through the relationship manager, so the value is null until the related
                // website is attached or loaded in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSite").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSite");
            }
            set
            {
                // A null assignment is ignored, so a deserializer can never clear the reference
                // object; only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteRedirect", "CompanyDivisionWebSite", value);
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
          //No Implementation
        }

        /// <summary>
		    /// When implemented, is called to determine if the object can be saved
		    /// If Invalid, should add an item to ErrorList detailing the issue
		    /// </summary>
        /// <returns>True if the object is valid for save</returns>
        public override ValidationResults Saving()
        {
            // Every check runs even after an earlier one fails, so one call records an error for
            // each bad field instead of stopping at the first.
            var result = ValidationResults.Valid;
            // The empty check comes first so the pattern test never runs on an empty value and the
            // user sees one message per field.
            if (Caltanex.Validation.Empty(OriginalURL))
            {
                this.AddError("OriginalURL", "Please enter an original URL to redirect.");
                result = ValidationResults.Invalid;
            }
            else if (!Regex.IsMatch(OriginalURL, @"^/.*", RegexOptions.IgnoreCase))
            {
                this.AddError("OriginalURL", "Please enter a valid URL relative to the root path (i.e. /examplefolder/examplepage.aspx)");
                result = ValidationResults.Invalid;
            }

            if (Caltanex.Validation.Empty(NewURL))
            {
                this.AddError("NewURL", "Please enter a new URL");
                result = ValidationResults.Invalid;
            }
            else if (!Regex.IsMatch(NewURL, @"^/.*", RegexOptions.IgnoreCase))
            {
                this.AddError("NewURL", "Please enter a valid URL relative to the root path (i.e. /examplefolder/examplepage.aspx)");
                result = ValidationResults.Invalid;
            }

            // Reads the backing field and the WebSite reference, so a redirect tied only through
            // WebSite, with the Guid left as Guid.Empty, still passes.
            if (_CompanyDivisionWebSiteID == System.Guid.Empty && WebSite == null)
            {
                this.AddError("CompanyDivisionWebSiteID", "Please select a website.");
                result = ValidationResults.Invalid;
            }

            return result;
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
        /// Create a new CompanyDivisionWebSiteRedirect object.
        /// </summary>
        public static CompanyDivisionWebSiteRedirect CreateCompanyDivisionWebSiteRedirect(CallatorContainer DataContext, Guid WebsiteID)
        {
            CompanyDivisionWebSiteRedirect redirect = new CompanyDivisionWebSiteRedirect();
                // Fields are written directly, bypassing change reporting and SetValidValue, so
                // the new entity starts with no pending property notifications.
                redirect._ID = Database.NewGuid();
                redirect._CompanyDivisionWebSiteID = WebsiteID;
                // Both paths start as empty strings rather than null so the non-null rule holds;
                // Saving then flags them until the user fills them in.
                redirect._NewURL = string.Empty;
                redirect._OriginalURL = string.Empty;
            // The entity is added to the context before _Updating is cleared, so it is tracked as
            // added by the time it leaves this method.
            DataContext.AddToCompanyDivisionWebSiteRedirects(redirect);
            redirect._Updating = false;
            
            return redirect;
        }
      
        /// <summary>
        /// Links through the navigation property instead of setting the Guid, and website must be
        /// non-null because its DataContext is used. The paths are left null here, unlike the Guid
        /// overload.
        /// </summary>
        public static CompanyDivisionWebSiteRedirect CreateCompanyDivisionWebSiteRedirect(CompanyDivisionWebSite website)
        {
            CompanyDivisionWebSiteRedirect redirect = new CompanyDivisionWebSiteRedirect();
                redirect._ID = Database.NewGuid();
                redirect.WebSite = website;
            website.DataContext.AddToCompanyDivisionWebSiteRedirects(redirect);
            redirect._Updating = false;

            return redirect;
        }

        #endregion
    }
}
