/*
 * Defines the Entity Framework entity for one website's override of a payment type: the display
 * name, rank, enabled flag, control source and control arguments used on that website. Each
 * override is tied to a CompanyDivisionWebSite and a PaymentType by both Guid scalars and
 * navigation properties. Scalar setters report each change through ReportPropertyChanging and
 * ReportPropertyChanged, and the navigation properties go through the RelationshipManager. The
 * scalar factory fills the required fields through the setters. The website-based factory gives
 * the override a new ID, links the website, writes defaults straight into the backing fields and
 * adds the record to the website's DataContext. Saving and Saved accept every instance without
 * checks.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePaymentTypeOverride")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePaymentTypeOverride : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionWebSitePaymentTypeOverride object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="companyDivisionWebsiteID">Initial value of the CompanyDivisionWebsiteID property.</param>
        /// <param name="displayName">Initial value of the DisplayName property.</param>
        /// <param name="paymentTypeID">Initial value of the PaymentTypeID property.</param>
        /// <param name="websiteDisplayRank">Initial value of the WebsiteDisplayRank property.</param>
        /// <param name="websiteEnabled">Initial value of the WebsiteEnabled property.</param>
        public static CompanyDivisionWebSitePaymentTypeOverride CreateCompanyDivisionWebSitePaymentTypeOverride(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionWebsiteID, global::System.String displayName, global::System.Guid paymentTypeID, global::System.Int32 websiteDisplayRank, global::System.Boolean websiteEnabled)
        {
            // Every required argument goes through its setter and is change-reported;
            // CustomCtrlArgs, WebCtrlSrc, ModifiedByID and both navigation properties stay unset,
            // and the object is not added to a context.
            CompanyDivisionWebSitePaymentTypeOverride companyDivisionWebSitePaymentTypeOverride = new CompanyDivisionWebSitePaymentTypeOverride();
            companyDivisionWebSitePaymentTypeOverride.ID = id;
            companyDivisionWebSitePaymentTypeOverride.Modified = modified;
            companyDivisionWebSitePaymentTypeOverride.CompanyDivisionWebsiteID = companyDivisionWebsiteID;
            companyDivisionWebSitePaymentTypeOverride.DisplayName = displayName;
            companyDivisionWebSitePaymentTypeOverride.PaymentTypeID = paymentTypeID;
            companyDivisionWebSitePaymentTypeOverride.WebsiteDisplayRank = websiteDisplayRank;
            companyDivisionWebSitePaymentTypeOverride.WebsiteEnabled = websiteEnabled;
            return companyDivisionWebSitePaymentTypeOverride;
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
                // value is reported as a change to the entity key.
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
                // There is no equality check, so setting the same timestamp again still raises
                // both notifications.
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
                // Nullable, and neither factory sets it, so it stays null until a caller assigns
                // it.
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
        public global::System.Guid CompanyDivisionWebsiteID
        {
            get
            {
                return _CompanyDivisionWebsiteID;
            }
            set
            {
                // A plain scalar: this setter does not touch the CompanyDivisionWebSite navigation
                // property, and the website-based factory sets that navigation property rather
                // than this field.
                ReportPropertyChanging("CompanyDivisionWebsiteID");
                _CompanyDivisionWebsiteID = StructuralObject.SetValidValue(value, "CompanyDivisionWebsiteID");
                ReportPropertyChanged("CompanyDivisionWebsiteID");
            }
        }
        private global::System.Guid _CompanyDivisionWebsiteID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomCtrlArgs
        {
            get
            {
                return _CustomCtrlArgs;
            }
            set
            {
                ReportPropertyChanging("CustomCtrlArgs");
                // True allows null here; the website-based factory starts the field as an empty
                // string instead.
                _CustomCtrlArgs = StructuralObject.SetValidValue(value, true, "CustomCtrlArgs");
                ReportPropertyChanged("CustomCtrlArgs");
            }
        }
        private global::System.String _CustomCtrlArgs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                ReportPropertyChanging("DisplayName");
                // False makes DisplayName non-nullable, so SetValidValue throws a
                // ConstraintException on null; the website-based factory bypasses this setter and
                // writes string.Empty straight into the field.
                _DisplayName = StructuralObject.SetValidValue(value, false, "DisplayName");
                ReportPropertyChanged("DisplayName");
            }
        }
        private global::System.String _DisplayName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PaymentTypeID
        {
            get
            {
                return _PaymentTypeID;
            }
            set
            {
                ReportPropertyChanging("PaymentTypeID");
                // Neither this setter nor the website-based factory touches PaymentType, and that
                // factory does not set PaymentTypeID either, so the caller sets the payment type
                // afterwards.
                _PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
                ReportPropertyChanged("PaymentTypeID");
            }
        }
        private global::System.Guid _PaymentTypeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String WebCtrlSrc
        {
            get
            {
                return _WebCtrlSrc;
            }
            set
            {
                ReportPropertyChanging("WebCtrlSrc");
                // Nullable; the website-based factory starts it as an empty string rather than
                // null.
                _WebCtrlSrc = StructuralObject.SetValidValue(value, true, "WebCtrlSrc");
                ReportPropertyChanged("WebCtrlSrc");
            }
        }
        private global::System.String _WebCtrlSrc;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WebsiteDisplayRank
        {
            get
            {
                return _WebsiteDisplayRank;
            }
            set
            {
                ReportPropertyChanging("WebsiteDisplayRank");
                // Any Int32 is accepted, negative values included, since neither this setter nor
                // Saving checks a range; the website-based factory starts the rank at 0.
                _WebsiteDisplayRank = StructuralObject.SetValidValue(value, "WebsiteDisplayRank");
                ReportPropertyChanged("WebsiteDisplayRank");
            }
        }
        private global::System.Int32 _WebsiteDisplayRank;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean WebsiteEnabled
        {
            get
            {
                return _WebsiteEnabled;
            }
            set
            {
                ReportPropertyChanging("WebsiteEnabled");
                // The website-based factory starts this at true, so a newly created override is
                // enabled until a caller turns it off.
                _WebsiteEnabled = StructuralObject.SetValidValue(value, "WebsiteEnabled");
                ReportPropertyChanged("WebsiteEnabled");
            }
        }
        private global::System.Boolean _WebsiteEnabled;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSite")]
        public CompanyDivisionWebSite CompanyDivisionWebSite
        {
            get
            {
                // Looks up the related website through the RelationshipManager on each call; the
                // result is null when none is related. The association and role strings must match
                // CompanyDivisionWebSiteReference and the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSite").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSite> CompanyDivisionWebSiteReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load on it or inspect
                // the relationship instead of using CompanyDivisionWebSite.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSite");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept; only a non-null
                // one is passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSite>("Callator.FK_CompanyDivisionWebSitePaymentTypeOverrides_CompanyDivisionWebSites", "CompanyDivisionWebSite", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "PaymentType")]
        public PaymentType PaymentType
        {
            get
            {
                // Looks up the related payment type on each call under the same names that
                // PaymentTypeReference and the attribute use; the result is null when none is
                // related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "PaymentType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "PaymentType").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentType> PaymentTypeReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load on it or inspect
                // the relationship instead of using PaymentType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "PaymentType");
            }
            set
            {
                // A null assignment is ignored; only a non-null reference is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "PaymentType", value);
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
            // No checks are made for this type, so an override passes even with the empty
            // DisplayName that the website-based factory gives it.
            return ValidationResults.Valid;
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
        /// Creates the CompanyDivisionWebSitePayType override.
        /// </summary>
        /// <param name="website">The company division website.</param>
        /// <returns></returns>
        public static CompanyDivisionWebSitePaymentTypeOverride CreateCompanyDivisionWebSitePaymentTypeOverride(CompanyDivisionWebSite website)
        {
            // website must not be null, because its DataContext is read below; Modified,
            // ModifiedByID, PaymentTypeID, PaymentType and CompanyDivisionWebsiteID are not set in
            // this method.
            CompanyDivisionWebSitePaymentTypeOverride typeOverride = new CompanyDivisionWebSitePaymentTypeOverride();
            // The key is set first, through the ID setter, so it is already in place when the
            // record is added to the context.
            typeOverride.ID = Database.NewGuid();
            // The website is linked through the navigation property and its RelationshipManager,
            // not through the CompanyDivisionWebsiteID scalar.
            typeOverride.CompanyDivisionWebSite = website;
            // From here the defaults go straight into the backing fields, not through the
            // properties, so no change notifications or SetValidValue checks run for them; they
            // are simply the values the object holds when it is added to the context.
            typeOverride._WebCtrlSrc = string.Empty;
            // A rank of 0 is the starting display rank for every override made here.
            typeOverride._WebsiteDisplayRank = 0;
            // New overrides start enabled.
            typeOverride._WebsiteEnabled = true;
            // Empty rather than null, so the field holds a non-null value even though the
            // DisplayName setter was never called.
            typeOverride._DisplayName = string.Empty;
            typeOverride._CustomCtrlArgs = string.Empty;
            // Adds the override to the website's DataContext only after the key, the website link
            // and all the defaults are in place.
            website.DataContext.AddToCompanyDivisionWebSitePaymentTypeOverrides(typeOverride);
            // Clears the inherited _Updating flag on the new override just before returning it.
            typeOverride._Updating = false;
            return typeOverride;
        }

        #endregion

        #endregion
    }

    #endregion
}
