/*
 * Defines an Entity Framework entity that holds one ValueKey string under a Guid ID and links to a
 * single CompanyDivisionWebSitePageTemplate through a named association. The static factory fills
 * the required scalars through their property setters, so those first values go through the same
 * change reporting that later edits use. Each scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so that the ObjectContext tracking the object
 * is told of the change. The two navigation properties keep no field of their own and read and
 * write the template through the RelationshipManager. The save hooks run no checks: Saving returns
 * Valid and Saved returns Successfull.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionWebSitePageTemplateKey")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionWebSitePageTemplateKey : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionWebSitePageTemplateKey object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="valueKey">Initial value of the ValueKey property.</param>
        public static CompanyDivisionWebSitePageTemplateKey CreateCompanyDivisionWebSitePageTemplateKey(global::System.Guid id, global::System.DateTime modified, global::System.String valueKey)
        {
            // Builds a detached instance that is not added to any context here, so the caller
            // decides whether it is attached and saved; ModifiedByID and Template are left unset.
            CompanyDivisionWebSitePageTemplateKey companyDivisionWebSitePageTemplateKey = new CompanyDivisionWebSitePageTemplateKey();
            companyDivisionWebSitePageTemplateKey.ID = id;
            companyDivisionWebSitePageTemplateKey.Modified = modified;
            companyDivisionWebSitePageTemplateKey.ValueKey = valueKey;
            return companyDivisionWebSitePageTemplateKey;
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
                // Reassigning the key it already holds is a no-op and raises no change
                // notifications; only a different value is reported as a change to the entity key.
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
                // Unlike ID there is no equality check, so assigning the same timestamp again
                // still raises both change notifications.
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
                // ModifiedByID is nullable and the factory never sets it, so a new instance holds
                // null until a caller assigns it.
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
                // The false argument marks ValueKey as non-nullable, so Entity Framework's
                // SetValidValue throws a ConstraintException for null; an empty string passes this
                // check.
                _ValueKey = StructuralObject.SetValidValue(value, false, "ValueKey");
                ReportPropertyChanged("ValueKey");
            }
        }
        private global::System.String _ValueKey;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplate")]
        public CompanyDivisionWebSitePageTemplate Template
        {
            get
            {
                // Looks up the related template on each call, using the association and role
                // names; the result is null when no template is related. These strings must match
                // the ones in TemplateReference and in the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplate").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplate").Value = value;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionWebSitePageTemplate> TemplateReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can call Load on it or inspect
                // the relationship instead of going through Template.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplate");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place; a
                // non-null one, such as one set during data contract deserialization, is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSitePageTemplate>("Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", "CompanyDivisionWebSitePageTemplate", value);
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
            // No checks are made for this type, so every instance is accepted as it stands,
            // including one with an empty ValueKey.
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
        #endregion
    }

    #endregion

}
