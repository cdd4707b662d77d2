/*
 * Defines the Entity Framework entity for a text entry on a website page in one language: a
 * ValueKey naming the entry, an optional Value holding the text, and PageID and LanguageID scalars
 * alongside Page and Language navigation properties that go through the RelationshipManager. Two
 * static factories build instances. The scalar one fills the required fields and leaves the object
 * detached. The page-based one gives the record a new ID from Database.NewGuid, a ValueKey of
 * "New" and the given language ID, then adds it to the page's DataContext. Saving runs the checks
 * before a save, records an error for each failing field, and returns Invalid if any check failed.
 */
namespace Evolution.API { using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePageText")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePageText : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionWebSitePageText object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="valueKey">Initial value of the ValueKey property.</param>
        /// <param name="pageID">Initial value of the PageID property.</param>
        /// <param name="languageID">Initial value of the LanguageID property.</param>
        public static CompanyDivisionWebSitePageText CreateCompanyDivisionWebSitePageText(global::System.Guid id, global::System.DateTime modified, global::System.String valueKey, global::System.Guid pageID, global::System.Guid languageID)
        {
            // Each argument goes through its property setter, so each write is change-reported;
            // Value, ModifiedByID, Page and Language stay unset, and the object is not added to a
            // context.
            CompanyDivisionWebSitePageText companyDivisionWebSitePageText = new CompanyDivisionWebSitePageText();
            companyDivisionWebSitePageText.ID = id;
            companyDivisionWebSitePageText.Modified = modified;
            companyDivisionWebSitePageText.ValueKey = valueKey;
            companyDivisionWebSitePageText.PageID = pageID;
            companyDivisionWebSitePageText.LanguageID = languageID;
            return companyDivisionWebSitePageText;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the same key is a no-op with no notifications; only a different
                // value is reported as a key change.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // There is no equality check here, so setting the same timestamp again still
                // raises both notifications.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Nullable, and neither factory sets it, so it stays null on a new record until a
                // caller assigns it.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ValueKey
        {
            get
            {
                return _ValueKey;
            }
            set
            {
                ReportPropertyChanging("ValueKey");
                // False makes ValueKey non-nullable, so SetValidValue throws a ConstraintException
                // on null; Saving then adds its own check on ValueKey before a save.
                _ValueKey = StructuralObject.SetValidValue(value, false, "ValueKey");
                ReportPropertyChanged("ValueKey");
            }
        }
        private global::System.String _ValueKey;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                // True lets Value be set to null without an exception; the check on Value runs in
                // Saving, not in this setter.
                _Value = StructuralObject.SetValidValue(value, true, "Value");
                ReportPropertyChanged("Value");
            }
        }
        private global::System.String _Value;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PageID
        {
            get
            {
                return _PageID;
            }
            set
            {
                ReportPropertyChanging("PageID");
                // PageID is a plain scalar: this setter does not touch Page, and the page-based
                // factory links the page through Page rather than through PageID.
                _PageID = StructuralObject.SetValidValue(value, "PageID");
                ReportPropertyChanged("PageID");
            }
        }
        private global::System.Guid _PageID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LanguageID
        {
            get
            {
                return _LanguageID;
            }
            set
            {
                ReportPropertyChanging("LanguageID");
                // The page-based factory writes the language through this scalar rather than
                // through the Language navigation property.
                _LanguageID = StructuralObject.SetValidValue(value, "LanguageID");
                ReportPropertyChanged("LanguageID");
            }
        }
        private global::System.Guid _LanguageID;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePage")]
        public CompanyDivisionWebSitePage Page
        {
            get
            {
                // Looks up the related page through the RelationshipManager on each call; the
                // result is null when no page is related. The association and role strings must
                // match PageReference and the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePage").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSitePage> PageReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load on it or inspect
                // the relationship instead of using Page.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePage");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept; only a non-null
                // reference is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSitePage>("Callator.CompanyDivisionWebSitePageCompanyDivisionWebSitePageText", "CompanyDivisionWebSitePage", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSiteLanguage")]
        public CompanyDivisionWebSiteLanguage Language
        {
            get
            {
                // Looks up the related language on each call through the same association and role
                // names that LanguageReference and the attribute use; the result is null when none
                // is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSiteLanguage").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSiteLanguage").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSiteLanguage> LanguageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSiteLanguage");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is passed on to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSiteLanguage>("Callator.CompanyDivisionWebSiteLanguageCompanyDivisionWebSitePageText", "CompanyDivisionWebSiteLanguage", value);
                }
            }
        }

        #endregion

        #region ICallatorObject
        /// <summary>
        /// Refresh this instance.
        /// </summary>
        /// <remarks>Call this method to refresh to current value .</remarks>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// Saving this instance.
        /// </summary>
        /// <returns>Enumerated constant with the saving response. Use this method to verify the object.</returns>
        public override ValidationResults Saving()
        {
            // The result starts as Valid and can only be lowered to Invalid, so any single failing
            // check makes the whole result Invalid.
            ValidationResults result = ValidationResults.Valid;
            // Both checks run even if the first fails, so one call can record errors for ValueKey
            // and for Value, each filed under its property name through AddError.
            if (Caltanex.Validation.Empty(this.ValueKey)) { AddError("ValueKey", "Please enter a valid key."); result = ValidationResults.Invalid; }
            // The Value setter accepts null, so this check is where the text itself is looked at;
            // a record from the page-based factory reaches it with Value still null, and with
            // ValueKey "New" for the check above.
            if (Caltanex.Validation.Null(this.Value)) { AddError("Value", "Please enter a valid value."); result = ValidationResults.Invalid; }
            return result;
        }
        
        /// <summary>
        /// Saved this instance.
        /// </summary>
        /// <returns>Enumerated constant with the updating response. Use this method to proceed with additional updates once the basic update has been saved.</returns>
        public override UpdateResults Saved()
        {
            // Nothing further is done after a save of this type, so success is always reported.
            return UpdateResults.Successfull;
        }


        #region Developer

        /// <summary>
        /// Creates a new page text record.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="LanguageID">The default language.</param>
        /// <returns></returns>
        public static CompanyDivisionWebSitePageText CreateCompanyDivisionWebSitePageText(CompanyDivisionWebSitePage page, Guid LanguageID)
        {
            // Unlike the scalar factory, this overload attaches the new record to the DataContext
            // reached through page; Modified, ModifiedByID and Value are not set here.
            CompanyDivisionWebSitePageText pageText = new CompanyDivisionWebSitePageText();
            // The key is assigned first, through the ID setter, so the record already holds its
            // final key when it is added to the context below.
            pageText.ID = Database.NewGuid();
            // The page is linked through the navigation property, not PageID; page must not be
            // null, because its DataContext is read a few lines below.
            pageText.Page = page;
            pageText.LanguageID = LanguageID;
            // "New" gives the record a non-null key, which the ValueKey setter requires, until a
            // caller replaces it.
            pageText.ValueKey = "New";
            // Adds the finished record to the page's DataContext, so the record is now held by
            // that context.
            page.DataContext.AddToCompanyDivisionWebSitePageText(pageText);
            // Clears the inherited _Updating flag on the new record just before handing it back.
            pageText._Updating = false;
            return pageText;
        }
        #endregion

        #endregion
    }

    #endregion

}
