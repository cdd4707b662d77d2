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
    /// There are no comments for Specification in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Specification")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class Specification : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new Specification object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="dataType">Initial value of the DataType property.</param>
        /// <param name="rank">Initial value of the Rank property.</param>
        /// <param name="showInProductComparison">Initial value of the ShowInProductComparison property.</param>
        /// <param name="showOnWebSite">Initial value of the ShowOnWebSite property.</param>
        /// <param name="showInGuidedSearch">Initial value of the ShowInGuidedSearch property.</param>
        public static Specification CreateSpecification(global::System.Guid id, global::System.DateTime modified, global::System.String description, CustomDataDataTypes dataType, global::System.Int32 rank, global::System.Boolean showInProductComparison, global::System.Boolean showOnWebSite, global::System.Boolean showInGuidedSearch)
        {
            // The parameterless factory sets each listed property through its public setter, so
            // every assignment raises change notifications; none of this attaches the object to a
            // context.
            Specification specification = new Specification();
            specification.ID = id;
            specification.Modified = modified;
            specification.Description = description;
            specification.DataType = dataType;
            specification.Rank = rank;
            specification.ShowInProductComparison = showInProductComparison;
            specification.ShowOnWebSite = showOnWebSite;
            specification.ShowInGuidedSearch = showInGuidedSearch;
            return specification;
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
                // The equality guard skips change notification when the same key is assigned
                // again, so re-setting an unchanged key is a no-op while a different key still
                // reports a key change.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // SetValidValue on a non-nullable Guid passes the value through, so an empty
                    // Guid is accepted here and only the data store can reject it.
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
                // Unlike the key, this setter reports a change even when the value is the same, so
                // assigning the current time again still marks the property as modified.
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
                // The true flag allows null here, matching IsNullable=true on the attribute; Name
                // may therefore be null and ToString then returns null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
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
                // The false flag makes SetValidValue throw on null, so Description must be given a
                // string, even an empty one, before this setter is called.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// There are no comments for Property DataType in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public CustomDataDataTypes DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                ReportPropertyChanging("DataType");
                // The enum is stored without SetValidValue, so any integer cast to
                // CustomDataDataTypes is accepted here unchecked.
                _DataType = value;
                ReportPropertyChanged("DataType");
            }
        }
        private CustomDataDataTypes _DataType;
    
        /// <summary>
        /// There are no comments for Format in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Format
        {
            get
            {
                return _Format;
            }
            set
            {
                ReportPropertyChanging("Format");
                // Format accepts null through the true flag, while the context-based factory
                // starts it as an empty string.
                _Format = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Format");
                ReportPropertyChanged("Format");
            }
        }
        private global::System.String _Format;
    
        /// <summary>
        /// There are no comments for Property Rank in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Rank
        {
            get
            {
                return _Rank;
            }
            set
            {
                // Rank takes any Int32, negative or zero included; the context-based factory
                // starts it at 0.
                ReportPropertyChanging("Rank");
                _Rank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rank");
                ReportPropertyChanged("Rank");
            }
        }
        private global::System.Int32 _Rank;
    
        /// <summary>
        /// There are no comments for Column ShowInProductComparison in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowInProductComparison
        {
            get
            {
                return _ShowInProductComparison;
            }
            set
            {
                ReportPropertyChanging("ShowInProductComparison");
                _ShowInProductComparison = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowInProductComparison");
                ReportPropertyChanged("ShowInProductComparison");
            }
        }
        private global::System.Boolean _ShowInProductComparison;
    
        /// <summary>
        /// There are no comments for Column ShowOnWebSite in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowOnWebSite
        {
            get
            {
                return _ShowOnWebSite;
            }
            set
            {
                ReportPropertyChanging("ShowOnWebSite");
                _ShowOnWebSite = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowOnWebSite");
                ReportPropertyChanged("ShowOnWebSite");
            }
        }
        private global::System.Boolean _ShowOnWebSite;
    
        /// <summary>
        /// There are no comments for Column ShowInGuidedSearch in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowInGuidedSearch
        {
            get
            {
                return _ShowInGuidedSearch;
            }
            set
            {
                ReportPropertyChanging("ShowInGuidedSearch");
                _ShowInGuidedSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShowInGuidedSearch");
                ReportPropertyChanged("ShowInGuidedSearch");
            }
        }
        private global::System.Boolean _ShowInGuidedSearch;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// There are no comments for ProductSpec in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductSpecs_Specifications", "ProductSpecs")]
        [DataMemberAttribute()]
        public EntityCollection<global::Evolution.API.ProductSpecification> Products
        {
            get
            {
                // The relationship manager owns this collection; the getter returns the live
                // related set, and the pair of names must match the model's relationship and role
                // exactly or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProductSpecification>("Callator.FK_ProductSpecs_Specifications", "ProductSpecs");
            }
            set
            {
                // A null assignment is ignored so that serializers restoring the object cannot
                // clear the relationship; a non-null collection is attached as the related set.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProductSpecification>("Callator.FK_ProductSpecs_Specifications", "ProductSpecs", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for Details in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_SpecificationDetails_Specifications", "SpecificationDetails")]
        [DataMemberAttribute()]
        public EntityCollection<global::Evolution.API.SpecificationDetail> Details
        {
            get
            {
                // Values come from the relationship manager under the
                // FK_SpecificationDetails_Specifications association; the role name must match the
                // one on SpecificationDetail's side.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.SpecificationDetail>("Callator.FK_SpecificationDetails_Specifications", "SpecificationDetails");
            }
            set
            {
                // Null is ignored; only a non-null collection is attached to this specification's
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.SpecificationDetail>("Callator.FK_SpecificationDetails_Specifications", "SpecificationDetails", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for SpecificationsLocalization in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_SpecificationsLocalized_Specifications", "SpecificationsLocalized")]
        [DataMemberAttribute()]
        public EntityCollection<global::Evolution.API.SpecificationLocalization> Localizations
        {
            get
            {
                // Per-region translations of this specification come from the
                // FK_SpecificationsLocalized_Specifications association, paired with
                // SpecificationLocalization.Specification.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.SpecificationLocalization>("Callator.FK_SpecificationsLocalized_Specifications", "SpecificationsLocalized");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.SpecificationLocalization>("Callator.FK_SpecificationsLocalized_Specifications", "SpecificationsLocalized", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Category in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategorySpecification", "Category")]
        [DataMemberAttribute()]
        public Category Category
        {
            get
            {
                // Value is null when no category is related or the reference has not been loaded;
                // this getter does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategorySpecification", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategorySpecification", "Category").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for CategoryReference in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.Category> CategoryReference
        {
            get
            {
                // Exposes the reference itself so callers can load it or read its key without
                // going through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Category>("Callator.CategorySpecification", "Category");
            }
            set
            {
                // Null is ignored so deserialization cannot detach the category reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Category>("Callator.CategorySpecification", "Category", value);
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
            // No post-save work is done, so every save reports success.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Called before the object is saved.
        /// </summary>
        /// <returns></returns>
        public override ValidationResults Saving()
        {
            // No checks run before saving; every specification reports valid, leaving nullability
            // rules to the setters and the store.
            return ValidationResults.Valid;
        }

        #endregion

        public override string ToString()
        {
            // Returns Name as stored, so a specification with a null name returns null rather than
            // an empty string.
            return Name;
        }


        /// <summary>
        /// Creates a new instance of a specification and adds it to the
        /// specified data context. The new specification is not saved
        /// until the SubmitChanges method is called on the data context.
        /// </summary>
        /// <param name="DataContext">The context the new instance is added to.</param>
        /// <returns>A new instance of Specification.</returns>
        public static Specification CreateSpecification(Evolution.API.CallatorContainer DataContext)
        {
            // This overload writes the backing fields directly so that setting defaults raises no
            // change notifications before the object joins the context.
            Specification specification = new Specification();
            // The key comes from Database.NewGuid rather than being left empty, so each new
            // specification is distinct before it is added.
            specification._ID = Database.NewGuid();
            specification._Format = "";
            // Description must be non-null to pass its setter later, so it starts as an empty
            // string.
            specification._Description = "";
            specification._Name = "";
            specification._Rank = 0;
            specification._ShowInGuidedSearch = false;
            specification._ShowInProductComparison = false;
            specification._ShowOnWebSite = false;
            // DataType is the only default set through its property, so it raises change
            // notifications, which go to an object not yet in the context.
            specification.DataType = CustomDataDataTypes.Text;
            // The object must be added after its key is set; it stays pending until the context
            // saves changes.
            DataContext.AddToSpecificationSet(specification);
            // _Updating is cleared only after the object has been added to the context.
            specification._Updating = false;
            return specification;
        }
    }
}
