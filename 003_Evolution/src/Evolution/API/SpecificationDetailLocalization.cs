namespace Evolution.API
{
    using System;
    using System.Runtime.Serialization;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data.SqlClient;

    /// <summary>
    /// There are no comments for SpecificationDetailLocalization in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="SpecificationDetailLocalization")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class SpecificationDetailLocalization : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SpecificationDetailLocalization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        /// <param name="specID">Initial value of the SpecID property.</param>
        public static SpecificationDetailLocalization CreateSpecificationDetailLocalization(global::System.Guid id, global::System.DateTime modified, global::System.Int32 regionID, global::System.Guid specID)
        {
            // RegionID and SpecID are required here because both are non-nullable; ValueItem and
            // the related detail are left unset.
            SpecificationDetailLocalization specificationDetailLocalization = new SpecificationDetailLocalization();
            specificationDetailLocalization.ID = id;
            specificationDetailLocalization.Modified = modified;
            // Any Int32 is accepted as a region; no range is checked in this class.
            specificationDetailLocalization.RegionID = regionID;
            specificationDetailLocalization.SpecID = specID;
            return specificationDetailLocalization;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property ID in the schema.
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
                // Only a changed key raises change events.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// There are no comments for Property Modified in the schema.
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
                // Modified reports a change on every assignment, even of an equal value.
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for RegionID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RegionID
        {
            get
            {
                return _RegionID;
            }
            set
            {
                ReportPropertyChanging("RegionID");
                // RegionID is stored unchecked; zero and negative values pass.
                _RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
                ReportPropertyChanged("RegionID");
            }
        }
        private global::System.Int32 _RegionID;
    
        /// <summary>
        /// There are no comments for Property ValueItem in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // ValueItem accepts null through the true flag, so a translation may hold no text.
                _ValueItem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ValueItem");
                ReportPropertyChanged("ValueItem");
            }
        }
        private global::System.String _ValueItem;
    
        /// <summary>
        /// There are no comments for Property SpecID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid SpecID
        {
            get
            {
                return _SpecID;
            }
            set
            {
                ReportPropertyChanging("SpecID");
                // SpecID is a plain scalar set separately from Detail; nothing in this class keeps
                // the two in step.
                _SpecID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SpecID");
                ReportPropertyChanged("SpecID");
            }
        }
        private global::System.Guid _SpecID;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// There are no comments for SpecificationDetail in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetail")]
        [DataMemberAttribute()]
        public SpecificationDetail Detail
        {
            get
            {
                // Returns null when the parent detail is unrelated or not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.SpecificationDetail>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetail").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.SpecificationDetail>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetail").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for SpecificationDetailReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.SpecificationDetail> DetailReference
        {
            get
            {
                // Exposes the reference for explicit loading; the role name SpecificationDetail
                // must match the association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.SpecificationDetail>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetail");
            }
            set
            {
                // A null reference is ignored rather than clearing the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.SpecificationDetail>("Callator.SpecificationDetailSpecificationDetailsLocalized", "SpecificationDetail", value);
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
            // The post-save hook does nothing and always reports success.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Called before the object is saved.
        /// </summary>
        /// <returns></returns>
        public override ValidationResults Saving()
        {
            // No validation runs before saving.
            return ValidationResults.Valid;
        }

        #endregion
    }
}
