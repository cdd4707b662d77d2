/*
 * Maps one detail row to its entity data: a child of one Specification through
 * FK_SpecificationDetails_Specifications, and the parent of a set of
 * SpecificationDetailLocalization rows. Each scalar setter calls ReportPropertyChanging before
 * storing and ReportPropertyChanged after, so the owning object context's change tracker sees
 * every edit. Navigation properties hold no fields of their own and read and write through the
 * RelationshipManager, so they reflect whatever graph the context tracks. The CallatorObject save
 * and refresh hooks are overridden to do nothing and report success.
 */
namespace Evolution.API
{
    using System;
    using System.Runtime.Serialization;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// There are no comments for SpecificationDetail in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="SpecificationDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SpecificationDetail : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SpecificationDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static SpecificationDetail CreateSpecificationDetail(global::System.Guid id, global::System.DateTime modified)
        {
            // Assigning through the public setters rather than the backing fields makes ID and
            // Modified raise change notifications; ModifiedByID and ValueItem are left null.
            SpecificationDetail specificationDetail = new SpecificationDetail();
            specificationDetail.ID = id;
            specificationDetail.Modified = modified;
            return specificationDetail;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the key it already holds raises no notifications, so a new instance
                // given Guid.Empty records no change for ID.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // The value passes through StructuralObject.SetValidValue before it is stored,
                    // between the changing and changed reports.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// There are no comments for Property Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, there is no equality check, so assigning the same timestamp still
                // reports a change.
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // Null is allowed here, matching IsNullable=true on the attribute.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for ValueItem in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ValueItem
        {
            get
            {
                return _ValueItem;
            }
            set
            {
                ReportPropertyChanging("ValueItem");
                // The true argument marks the string as nullable, matching IsNullable=true, so
                // null is stored rather than rejected as it would be with false.
                _ValueItem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ValueItem");
                ReportPropertyChanged("ValueItem");
            }
        }
        private global::System.String _ValueItem;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// There are no comments for Specification in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_SpecificationDetails_Specifications", "Specifications")]
        [DataMemberAttribute()]
        public Specification Specification
        {
            get
            {
                // The "Specifications" role name must match the one used by SpecificationReference
                // and the navigation attribute; Value is null when no related Specification is
                // present in the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationDetails_Specifications", "Specifications").Value;
            }
            // Setting Value changes the relationship in the context, and assigning null removes
            // the link to the parent Specification.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationDetails_Specifications", "Specifications").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for SpecificationReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.Specification> SpecificationReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, which gives callers
                // Load and EntityKey access to the parent link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationDetails_Specifications", "Specifications");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept; a non-null one
                // is wired into this entity's RelationshipManager, as happens when a serialized
                // DataMember is restored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationDetails_Specifications", "Specifications", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for SpecificationDetailsLocalized in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetailsLocalized")]
        [DataMemberAttribute()]
        public EntityCollection<global::Evolution.API.SpecificationDetailLocalization> Localizations
        {
            get
            {
                // Uses the same relationship name as SpecificationDetailLocalization.Detail, from
                // the opposite end, so adding a localization here and setting its Detail describe
                // the same link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.SpecificationDetailLocalization>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetailsLocalized");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.SpecificationDetailLocalization>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetailsLocalized", value);
                }
            }
        }

        #endregion

        #region ICallatorObject

        /// <summary>
        /// Retreive latest data into this object from the data store.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Called after the object has been saved.
        /// </summary>
        /// <returns></returns>
        public override UpdateResults Saved()
        {
            // No post-save work is done, so every save of a detail is reported as successful.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Called before the object is saved.
        /// </summary>
        /// <returns></returns>
        public override ValidationResults Saving()
        {
            // No checks are made, so a detail passes even with a null ValueItem or no parent
            // Specification.
            return ValidationResults.Valid;
        }

        #endregion
    }
}
