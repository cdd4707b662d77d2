/*
 * Defines three entity classes, ProductLocalizedSpecification, ProductPhoto and ProductReview, for
 * an Entity Framework object model built on CallatorObject. Each scalar value lives in a private
 * field. Its setter stores the value through StructuralObject.SetValidValue, between
 * ReportPropertyChanging and ReportPropertyChanged calls that carry the property name. Navigation
 * properties keep no fields of their own: they read and write related entities through the
 * RelationshipManager, keyed by relationship and role strings that match the EDM attributes. Each
 * class overrides the Refresh, Saving and Saved hooks. ProductPhoto uses these hooks and a setter
 * callback to keep a single default photo per product, and ProductPhoto and ProductReview add
 * factories that attach a new entity to a product's DataContext.
 */
using System;
using System.Linq;
using Caltanex;

namespace Evolution.API
{
    #region Entities

    #region ProductLocalizedSpecification

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductLocalizedSpecification")]
    public class ProductLocalizedSpecification : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ProductLocalizedSpecification object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        public static ProductLocalizedSpecification CreateProductLocalizedSpecification(global::System.Guid id, global::System.DateTime modified, int regionID)
        {
            // The object initializer runs each public setter, so the initial values also pass
            // through SetValidValue and raise change reports. ModifiedByID, SpecDescID, Value and
            // Label are not set here and stay null.
            return new ProductLocalizedSpecification { ID = id, Modified = modified, RegionID = regionID };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Backing field for the entity key, marked EntityKeyProperty=true on the property below.
        /// On an object built with new rather than the factory it holds Guid.Empty.
        /// </summary>
        private global::System.Guid _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares before storing. Assigning the Guid it already holds
                // raises no change reports, whereas every other setter in these classes reports a
                // change on each assignment, even of an equal value.
                if (_ID != value)
                {
                    // The changing report goes before the store and the changed report after it,
                    // both with the EDM property name. A misspelt name would report a property
                    // that does not exist.
                    this.ReportPropertyChanging("ID");
                    // For a non-nullable value type, SetValidValue returns its argument unchanged,
                    // so the Guid is stored as given.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// Required in the model (IsNullable=false); it holds DateTime.MinValue until a value is
        /// assigned.
        /// </summary>
        private global::System.DateTime _Modified;
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // No equality check: assigning the current Modified value still raises both change
                // reports.
                this.ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
    
        /// <summary>
        /// Nullable Guid matching IsNullable=true, so null is accepted and stored as is.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
    
        /// <summary>
        /// Same nullable rule as ModifiedByID: null passes SetValidValue and is stored.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _SpecDescID;
        /// <summary>
        /// There are no comments for SpecDescID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> SpecDescID
        {
            get
            {
                return _SpecDescID;
            }
            set
            {
                this.ReportPropertyChanging("SpecDescID");
                _SpecDescID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SpecDescID");
                this.ReportPropertyChanged("SpecDescID");
            }
        }
    
        private string _Value;
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                // The true argument is the nullability flag, so null is accepted for Value.
                // ProductReview.Review passes false and so refuses null.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Value");
                this.ReportPropertyChanged("Value");
            }
        }
    
        private string _Label;
        /// <summary>
        /// There are no comments for Label in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                this.ReportPropertyChanging("Label");
                // Label is optional like Value: null is accepted because the flag is true.
                _Label = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Label");
                this.ReportPropertyChanged("Label");
            }
        }
    
        /// <summary>
        /// Required int; a new object holds 0 until RegionID is set through the factory or the
        /// setter.
        /// </summary>
        private int _RegionID;
        /// <summary>
        /// There are no comments for RegionID in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int RegionID
        {
            get
            {
                return _RegionID;
            }
            set
            {
                this.ReportPropertyChanging("RegionID");
                _RegionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RegionID");
                this.ReportPropertyChanged("RegionID");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoSpecs_CompanyDivisions", "CompanyDivision")]
        public Evolution.API.CompanyDivision CompanyDivision
        {
            get
            {
                // Reads the related CompanyDivision from the relationship manager, using the
                // relationship name "Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions" and
                // the role "CompanyDivision". Both must match the attribute above. Value is null
                // when nothing is related or the reference has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "CompanyDivision").Value;
            }
            // Writing Value replaces the related entity through the same reference; writing null
            // removes the relation.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, so callers can use
                // Load, IsLoaded or the entity key without going through the navigation getter.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                // A null reference is ignored and the existing one stays in place. A non-null
                // reference is handed to InitializeRelatedReference for this relationship and
                // role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductDivisionInfoSpecs_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductSpecification")]
        public Evolution.API.ProductSpecification ProductSpecification
        {
            get
            {
                // Same pattern as CompanyDivision, on the relationship
                // "Callator.FK_ProductDivisionInfoSpecs_ProductSpecs" with the role
                // "ProductSpecification".
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductSpecification").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductSpecification").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.ProductSpecification> ProductSpecificationReference
        {
            get
            {
                // Gives direct access to the ProductSpecification reference, under the same name
                // strings as the navigation property above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductSpecification");
            }
            set
            {
                // Null is skipped here too, so assigning null never clears the
                // ProductSpecification link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductSpecification", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductLocationDataProductDivisionInfoSpecs", "ProductLocationData")]
        public Evolution.API.ProductLocalized ProductLocationData
        {
            get
            {
                // The property is named ProductLocationData but is typed ProductLocalized. It
                // reads the relationship "Callator.ProductLocationDataProductDivisionInfoSpecs"
                // under the role "ProductLocationData".
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductLocalized>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductLocationData").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductLocalized>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductLocationData").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.ProductLocalized> ProductLocationDataReference
        {
            get
            {
                // Returns the reference object for the ProductLocationData role, under the same
                // strings as the getter above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductLocalized>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductLocationData");
            }
            set
            {
                // As with the other reference setters, a null assignment has no effect.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductLocalized>("Callator.ProductLocationDataProductDivisionInfoSpecs", "ProductLocationData", value);
                }
            }
        }

        #endregion
    
        /// <summary>
        /// Refresh has no work to do for this entity.
        /// </summary>
        public override void Refresh()
        {
        }
    
        /// <summary>
        /// Saved does no follow-up work and always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    
        /// <summary>
        /// Saving accepts any state: nothing is checked, even though the model marks Modified and
        /// RegionID as required.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }

    #endregion

    #region ProductPhoto

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductPhoto")]
    public class ProductPhoto : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ProductPhoto object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="defaultImage">Initial value of the DefaultImage property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        public static ProductPhoto CreateProductPhoto(global::System.Guid id, global::System.DateTime modified, bool defaultImage, global::System.Guid productID)
        {
            // The initializer calls the DefaultImage setter, so passing true runs
            // OnDefaultImageChanged. A new object has no related Product yet, so the handler
            // returns before it touches other photos.
            return new ProductPhoto { ID = id, Modified = modified, DefaultImage = defaultImage, ProductID = productID };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Key field of the photo; it holds Guid.Empty unless a factory or the setter assigns one.
        /// </summary>
        private global::System.Guid _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Like the other key setters, it reports a change only when the new Guid differs
                // from the stored one.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// The field is declared after its property, which C# allows; it holds DateTime.MinValue
        /// until a value is assigned.
        /// </summary>
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// Optional Guid; null is a valid stored value.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for Caption in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public string Caption
        {
            get
            {
                return _Caption;
            }
            set
            {
                this.ReportPropertyChanging("Caption");
                // Caption accepts null because the flag is true. The Product-based factory writes
                // string.Empty straight into the field instead.
                _Caption = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Caption");
                this.ReportPropertyChanged("Caption");
            }
        }
        private string _Caption;
    
        /// <summary>
        /// There are no comments for Photo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public byte[] Photo
        {
            get
            {
                // Reads pass the stored array through StructuralObject.GetValidValue instead of
                // returning _Photo directly.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_Photo);
            }
            set
            {
                this.ReportPropertyChanging("Photo");
                // Passing true allows a null photo to be stored, which matches IsNullable=true on
                // the attribute.
                _Photo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Photo");
                this.ReportPropertyChanged("Photo");
            }
        }
        private byte[] _Photo;
    
        /// <summary>
        /// There are no comments for FileName in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                this.ReportPropertyChanging("FileName");
                // FileName is optional, so null passes the check.
                _FileName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FileName");
                this.ReportPropertyChanged("FileName");
            }
        }
        private string _FileName;
    
        /// <summary>
        /// There are no comments for Thumbnail in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public byte[] Thumbnail
        {
            get
            {
                // Same read path as Photo: the array goes through GetValidValue.
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_Thumbnail);
            }
            set
            {
                this.ReportPropertyChanging("Thumbnail");
                // A null thumbnail is allowed; the array is stored through SetValidValue.
                _Thumbnail = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Thumbnail");
                this.ReportPropertyChanged("Thumbnail");
            }
        }
        private byte[] _Thumbnail;
    
        /// <summary>
        /// There are no comments for DefaultImage in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public bool DefaultImage
        {
            get
            {
                return _DefaultImage;
            }
            set
            {
                this.ReportPropertyChanging("DefaultImage");
                _DefaultImage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DefaultImage");
                this.ReportPropertyChanged("DefaultImage");
                // The handler runs after the changed report on every assignment, including false
                // and repeats of the same value. For false it returns at once.
                OnDefaultImageChanged();
            }
        }
        /// <summary>
        /// The Product-based factory writes this field directly, so that initialisation skips both
        /// the change reports and OnDefaultImageChanged.
        /// </summary>
        private bool _DefaultImage;
    
        /// <summary>
        /// There are no comments for ProductID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                // ProductID is the value Saving tests for Guid.Empty before allowing a save.
                _ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductPhoto", "Product")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public Evolution.API.Product Product
        {
            get
            {
                // Related Product, through the relationship "Callator.ProductProductPhoto".
                // OnDefaultImageChanged and Saved reach the sibling photos through it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductProductPhoto", "Product").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductProductPhoto", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Product> ProductReference
        {
            get
            {
                // Exposes the Product reference for explicit loading or key access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductProductPhoto", "Product");
            }
            set
            {
                // Assigning null is ignored, so it cannot detach the photo from its product.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.ProductProductPhoto", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPhotoProductLocalizedPhotos", "ProductLocalizedPhotos")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        public global::System.Data.Objects.DataClasses.EntityCollection<Evolution.API.ProductLocalizedPhoto> ProductLocalizedPhotos
        {
            get
            {
                // Returns the tracked EntityCollection of localized photos, so adding to it or
                // removing from it changes the relationship itself.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ProductLocalizedPhoto>("Callator.ProductPhotoProductLocalizedPhotos", "ProductLocalizedPhotos");
            }
            set
            {
                // Only a non-null collection is passed on to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ProductLocalizedPhoto>("Callator.ProductPhotoProductLocalizedPhotos", "ProductLocalizedPhotos", value);
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Keeps one default photo per product: when this photo becomes the default, every other
        /// photo of the same Product loses the flag. For example, with photos A (default), B and C,
        /// setting B.DefaultImage to true clears A and leaves C as it is.
        /// </summary>
        private void OnDefaultImageChanged()
        {
            // Returns early in three cases: while _Updating is set, when the flag has just been
            // turned off, and when no Product is related, since there are then no siblings to
            // reach.
            if (this._Updating || DefaultImage != true || this.Product == null) return;
            Action<ProductPhoto> act = (pp) => pp.DefaultImage = false;
            // Siblings are matched by ID rather than by reference. Each cleared photo runs its own
            // setter and handler, but that handler returns at the DefaultImage test, so the
            // clearing goes only one level deep.
            this.Product.Photos.Where((pp) => pp.ID != this.ID && pp.DefaultImage).ForEach(act);
        }
        
        /// <summary>
        /// Refresh has nothing to reload for a photo.
        /// </summary>
        public override void Refresh()
        {
        }
    
        public override UpdateResults Saved()
        {
            // Same action as in OnDefaultImageChanged: it sets a photo's DefaultImage to false.
            Action<ProductPhoto> act = (pp) => pp.DefaultImage = false;
            // Repeats the clearing without checking _Updating, so a default set while the setter
            // handler was suppressed is still made unique here. It needs a related Product
            // whenever DefaultImage is true; otherwise reading Photos throws
            // NullReferenceException.
            if (DefaultImage) this.Product.Photos.Where((pp) => pp.ID != this.ID && pp.DefaultImage).ForEach(act);
            return UpdateResults.Successfull;
        }
    
        public override ValidationResults Saving()
        {
            // Starts as Valid and is changed only when a check fails, so further checks can be
            // added in the same way.
            ValidationResults result = ValidationResults.Valid;
            // Guid.Empty means no product was chosen. AddError records the message under the
            // ProductID property name, and the result becomes Invalid.
            if (this.ProductID == Guid.Empty)
            {
                AddError("ProductID", "Please select a product before continuing.");   
                result = ValidationResults.Invalid;
            }
            return result;
        }
        
        /// <summary>
        /// Builds a photo tied to the given product and adds it to that product's data context. A
        /// null product fails with a NullReferenceException when DataContext is read.
        /// </summary>
        public static ProductPhoto CreateProductPhoto(Product Product)
        {
            ProductPhoto productPhoto = new ProductPhoto();
            // The key is set through the setter before the photo is added, so it is in place when
            // the context receives the object.
            productPhoto.ID = Database.NewGuid();
            // The Product is set before the call to AddToProductPhotoSet, which is reached through
            // the product's own DataContext.
            productPhoto.Product = Product;
            Product.DataContext.AddToProductPhotoSet(productPhoto);
            // These writes go to the fields directly, after the add, so they raise no change
            // reports and do not run OnDefaultImageChanged.
            productPhoto._DefaultImage = false;
            productPhoto._Caption = string.Empty;
            // Clearing _Updating last means later DefaultImage assignments run the one-default
            // rule in the setter.
            productPhoto._Updating = false;
            return productPhoto;
        }
    }

    #endregion

    #region ProductReview

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductReview")]
    public class ProductReview : CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ProductReview object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="authorized">Initial value of the Authorized property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="rating">Initial value of the Rating property.</param>
        /// <param name="review">Initial value of the Review property.</param>
        /// <param name="contactPersonID">Initial value of the ContactPersonID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        public static ProductReview CreateProductReview(global::System.Guid id, global::System.DateTime modified, bool authorized, global::System.DateTime date, byte rating, string review, global::System.Guid contactPersonID, global::System.Guid productID)
        {
            // The initializer goes through every setter, so a null review makes the Review setter
            // throw, because that field is not nullable.
            return new ProductReview { ID = id, Modified = modified, Authorized = authorized, Date = date, Rating = rating, Review = review, ContactPersonID = contactPersonID, ProductID = productID };
        }
        #endregion
        #region Primitive Properties
        private global::System.Guid _ID;
        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality check suppresses change reports when the same key is assigned
                // again.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // The timestamp is stored exactly as given; SetValidValue does not alter a
                // DateTime.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // Null is a valid value for this optional id.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// There are no comments for Authorized in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public bool Authorized
        {
            get
            {
                return _Authorized;
            }
            set
            {
                this.ReportPropertyChanging("Authorized");
                // Required bool; the Product-based factory sets it to false, so new reviews start
                // unauthorized.
                _Authorized = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Authorized");
                this.ReportPropertyChanged("Authorized");
            }
        }
        private bool _Authorized;
    
        /// <summary>
        /// There are no comments for Date in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                // The Product-based factory fills this with DateTime.Today, which is midnight of
                // the current local day.
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// There are no comments for Rating in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public byte Rating
        {
            get
            {
                return _Rating;
            }
            set
            {
                this.ReportPropertyChanging("Rating");
                // The byte type bounds Rating to 0 through 255, and SetValidValue adds no narrower
                // range. An unchecked cast of 300 would store 44.
                _Rating = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rating");
                this.ReportPropertyChanged("Rating");
            }
        }
        private byte _Rating;
    
        /// <summary>
        /// There are no comments for Review in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public string Review
        {
            get
            {
                return _Review;
            }
            set
            {
                this.ReportPropertyChanging("Review");
                // The false flag makes SetValidValue reject null with an exception, which matches
                // IsNullable=false. An empty string is accepted, and the factory uses one.
                _Review = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Review");
                this.ReportPropertyChanged("Review");
            }
        }
        private string _Review;
    
        /// <summary>
        /// There are no comments for ContactPersonID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                // Required Guid of the related contact person; 0-filled Guid.Empty until set.
                _ContactPersonID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private global::System.Guid _ContactPersonID;
    
        /// <summary>
        /// There are no comments for ProductID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                _ProductID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductReviews_MemberPersons", "ContactPerson")]
        [global::System.Runtime.Serialization.DataMember()]
        public Evolution.API.ContactPerson ContactPerson
        {
            get
            {
                // Related ContactPerson, through the relationship
                // "Callator.FK_ProductReviews_MemberPersons" under the role "ContactPerson".
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.FK_ProductReviews_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.FK_ProductReviews_MemberPersons", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.ContactPerson> ContactPersonReference
        {
            get
            {
                // Exposes the ContactPerson reference object, under the same strings as the getter
                // above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ContactPerson>("Callator.FK_ProductReviews_MemberPersons", "ContactPerson");
            }
            set
            {
                // A null assignment leaves the current reference as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ContactPerson>("Callator.FK_ProductReviews_MemberPersons", "ContactPerson", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProductReviews_Products", "Product")]
        [global::System.Runtime.Serialization.DataMember()]
        public Evolution.API.Product Product
        {
            get
            {
                // Related Product, through the relationship "Callator.FK_ProductReviews_Products".
                // This is a different relationship from the one ProductPhoto uses.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductReviews_Products", "Product").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductReviews_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
		[global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Product> ProductReference
        {
            get
            {
                // Returns the Product reference for explicit loading or key access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductReviews_Products", "Product");
            }
            set
            {
                // Only a non-null reference is initialised; null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.FK_ProductReviews_Products", "Product", value);
                }
            }
        }

        #endregion
    
        /// <summary>
        /// Refresh is empty for reviews.
        /// </summary>
        public override void Refresh()
        {
        }
    
        public override UpdateResults Saved()
        {
            // Saved has no follow-up work and always reports success.
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // No validation is done, so a review with Rating 0 and empty text passes Saving.
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// Creates a review for the given product with neutral defaults and adds it to that
        /// product's data context. Unlike the photo factory, it does not assign an ID.
        /// </summary>
        public static ProductReview CreateProductReview(Product product)
        {
            ProductReview productReview = new ProductReview();
            // Setting the Product first relates the review before it enters the context. A null
            // product gets as far as the DataContext read below, where it throws.
            productReview.Product = product;
            // DateTime.Today has no time part, so the stored Date is midnight of the local day of
            // creation.
            productReview.Date = DateTime.Today;
            productReview.Authorized = false;
            productReview.Rating = 0;
            // string.Empty rather than null, because the Review setter refuses null.
            productReview.Review = string.Empty;
            // The review is added only after all defaults are assigned through their setters,
            // which is the opposite order to the photo factory.
            product.DataContext.AddToProductReviewSet(productReview);
            // _Updating is cleared last, as in the photo factory.
            productReview._Updating = false;
            return productReview;
        }
    }

    #endregion

    #endregion
}
