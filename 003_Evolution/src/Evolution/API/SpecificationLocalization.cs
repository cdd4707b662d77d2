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
    /// There are no comments for SpecificationLocalization in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="SpecificationLocalization")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class SpecificationLocalization : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new SpecificationLocalization object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        public static SpecificationLocalization CreateSpecificationLocalization(global::System.Guid id, global::System.DateTime modified, global::System.String description, global::System.Int32 regionID)
        {
            // Description is required here because its setter rejects null; Name stays null until
            // assigned.
            SpecificationLocalization specificationLocalization = new SpecificationLocalization();
            specificationLocalization.ID = id;
            specificationLocalization.Modified = modified;
            // A null description throws from the setter, so callers must pass at least an empty
            // string.
            specificationLocalization.Description = description;
            specificationLocalization.RegionID = regionID;
            return specificationLocalization;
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
                // The guard suppresses change events when the same key is assigned again.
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
                // Every assignment reports a change, even an equal value.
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
        /// There are no comments for Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The false flag makes null throw, matching IsNullable=false.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Name may be null here, unlike Description.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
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
                // Any Int32 is accepted as a region; nothing here checks it against known regions.
                _RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
                ReportPropertyChanged("RegionID");
            }
        }
        private global::System.Int32 _RegionID;

        #endregion
        #region Navigation Properties

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Specification in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_SpecificationsLocalized_Specifications", "Specifications")]
        [DataMemberAttribute()]
        public Specification Specification
        {
            get
            {
                // Returns null when the owning specification is not related or not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationsLocalized_Specifications", "Specifications").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationsLocalized_Specifications", "Specifications").Value = value;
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
                // The role name Specifications must match the
                // FK_SpecificationsLocalized_Specifications association, paired with
                // Specification.Localizations.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationsLocalized_Specifications", "Specifications");
            }
            set
            {
                // Null is ignored so deserialization cannot detach the specification.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Specification>("Callator.FK_SpecificationsLocalized_Specifications", "Specifications", value);
                }
            }
        }

        #endregion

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
            // Nothing runs after saving; success is always reported.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Called before the object is saved.
        /// </summary>
        /// <returns></returns>
        public override ValidationResults Saving()
        {
            // No checks run before saving; every translation reports valid.
            return ValidationResults.Valid;
        }

        #endregion
    }
}
