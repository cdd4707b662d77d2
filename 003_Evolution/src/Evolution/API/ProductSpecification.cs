/*
 * Maps a link between a product and a specification for Entity Framework, and stores that
 * specification's value for the product as text in DBValue. Each scalar setter wraps its write in
 * ReportPropertyChanging and ReportPropertyChanged so the object context can track the change. The
 * navigation properties read and write the relationship manager under the named associations.
 * Value converts between a typed object and the stored string, picking the conversion from the
 * DataType of the related Specification, so that relation must be reachable before Value is read
 * or written. The Product overload of CreateProductSpecification builds a new row, links it to the
 * product and registers it in that product's data context.
 */
namespace Evolution.API {
	using Caltanex;
	using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductSpecification")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProductSpecification : CallatorObject, ICallatorObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProductSpecification object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="specificationID">Initial value of the SpecificationID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        public static ProductSpecification CreateProductSpecification(global::System.Guid id, global::System.DateTime modified, global::System.Guid specificationID, global::System.Guid productID) {
            // Goes through the public setters, so each assignment raises change notifications;
            // unlike the Product overload near the end of the class, this overload does not add
            // the object to any context.
            ProductSpecification productSpecification = new ProductSpecification();
            productSpecification.ID = id;
            productSpecification.Modified = modified;
            productSpecification.SpecificationID = specificationID;
            productSpecification.ProductID = productID;
            return productSpecification;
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
                // Skips the notifications when the key is unchanged, so reassigning the same ID
                // does not report a key change; the other scalar setters report every write, even
                // of an equal value.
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
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DBValue
        {
            get
            {
                return _DBValue;
            }
            // Private, so the stored text changes only through the Value setter, which formats it
            // for the specification's data type; the true argument to SetValidValue lets the
            // column hold null.
            private set
            {
                ReportPropertyChanging("DBValue");
                _DBValue = StructuralObject.SetValidValue(value, true, "DBValue");
                ReportPropertyChanged("DBValue");
            }
        }
        private global::System.String _DBValue;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid SpecificationID
        {
            get
            {
                return _SpecificationID;
            }
            set
            {
                ReportPropertyChanging("SpecificationID");
                // Held separately from the Specification navigation property; Value reads DataType
                // through the navigation, not through this ID.
                _SpecificationID = StructuralObject.SetValidValue(value, "SpecificationID");
                ReportPropertyChanged("SpecificationID");
            }
        }
        private global::System.Guid _SpecificationID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductSpecs_Products", "Product")]
        public Product Product
        {
            get
            {
                // Returns the Value of the EntityReference for FK_ProductSpecs_Products, which is
                // null when no product is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSpecs_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSpecs_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSpecs_Products", "Product");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays; a non-null one is
                // installed through InitializeRelatedReference under the same association and role
                // names as the Product property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductSpecs_Products", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductSpecs_Specifications", "Specifications")]
        public Specification Specification
        {
            get
            {
                // Value and ToString both depend on this returning a loaded Specification, because
                // they switch on its DataType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Specification>("Callator.FK_ProductSpecs_Specifications", "Specifications").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Specification>("Callator.FK_ProductSpecs_Specifications", "Specifications").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Specification> SpecificationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Specification>("Callator.FK_ProductSpecs_Specifications", "Specifications");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Specification>("Callator.FK_ProductSpecs_Specifications", "Specifications", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductDivisionInfoSpecs")]
        public EntityCollection<ProductLocalizedSpecification> ProductDivisionInfoSpecs
        {
            get
            {
                // Returns the live EntityCollection of ProductLocalizedSpecification rows, so
                // callers add and remove through it; the setter only initializes the relationship
                // when given a non-null collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductDivisionInfoSpecs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedSpecification>("Callator.FK_ProductDivisionInfoSpecs_ProductSpecs", "ProductDivisionInfoSpecs", value);
                }
            }
        }

		#endregion

	/// <summary>
	/// Refresh, Saved and Saving override CallatorObject hooks with no work: nothing is reloaded,
	/// Saved always reports success and Saving always returns Valid.
	/// </summary>
	public override void Refresh() {}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			return ValidationResults.Valid;
		}

		public override string ToString()
		{
			// Formats the typed Value rather than DBValue, so the text passes through the DataType
			// conversion and also needs Specification to be loaded.
			return ConvertEx.ToStringEx(Value);
		}

		public object Value {
			get 
			{
				// The branch comes from the related Specification's DataType, so a missing
				// Specification makes this line throw; each branch reads back the text the
				// matching setter branch writes.
				switch (Specification.DataType) {
					case CustomDataDataTypes.DateNoTime:
				// Parses with the same exact pattern the setter writes, so stored text laid out
				// any other way does not match it.
				return ConvertEx.ToDateExact(DBValue, "yyyy-MM-dd");
				
				case CustomDataDataTypes.DateTime: 
				return ConvertEx.ToDateExact(DBValue, "yyyy-MM-dd HH:mm:ss");

				case CustomDataDataTypes.YesNo: 
				// The setter stores bool.ToString(), which is "True" or "False", and this converts
				// that text back.
				return ConvertEx.ToBool(DBValue);

				case CustomDataDataTypes.Percentage:
				// A percentage set as 0.25 is stored as "0.25" and comes back here as a
				// single-precision number.
				return ConvertEx.ToSingle(DBValue);

				case CustomDataDataTypes.List:
				// List values, like the measurement kinds below, are returned as the raw stored
				// string with no parsing.
				return DBValue;

				case CustomDataDataTypes.Currency: 
				return ConvertEx.ToDecimal(DBValue);
	
				case CustomDataDataTypes.Number:
				return ConvertEx.ToInt(DBValue);

				case CustomDataDataTypes.Measurement:
				case CustomDataDataTypes.Volume:		
 				case CustomDataDataTypes.Mass:
				case CustomDataDataTypes.Temperature:
				return DBValue;

				case CustomDataDataTypes.Decimal: 
				return ConvertEx.ToDecimal(DBValue);
				
				// Any DataType not listed falls back to the raw string, mirroring the setter's
				// default branch.
				default: return DBValue;
				}
			}

			set {
				// Converts the incoming object to the kind of value the specification expects and
				// writes it as text; the numeric branches format with InvariantCulture, so a
				// decimal 3.25 is stored as "3.25" even where the current culture would write
				// "3,25".
				switch (Specification.DataType) {
					case CustomDataDataTypes.DateNoTime:
					// Only year, month and day survive this format, so any time of day in the
					// value is dropped before storing.
					DBValue = ConvertEx.ToDate(value).ToString("yyyy-MM-dd");
					break;
				
				case CustomDataDataTypes.DateTime: 
					DBValue = ConvertEx.ToDate(value).ToString("yyyy-MM-dd HH:mm:ss");
					break;

				case CustomDataDataTypes.YesNo: 
					DBValue = ConvertEx.ToBool(value).ToString();
					break;

				case CustomDataDataTypes.Percentage:
					DBValue = ConvertEx.ToSingle(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
					break;

				case CustomDataDataTypes.List:
					DBValue = ConvertEx.ToStringEx(value);
					break;

				case CustomDataDataTypes.Currency: 
					DBValue = ConvertEx.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
					break;
	
				case CustomDataDataTypes.Number:
					// The value goes through ConvertEx.ToInt before formatting, so what is stored
					// is that converted integer, not the original input.
					DBValue = ConvertEx.ToInt(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
					break;

				case CustomDataDataTypes.Measurement:
				case CustomDataDataTypes.Volume:		
 				case CustomDataDataTypes.Mass:
				case CustomDataDataTypes.Temperature:
					DBValue = ConvertEx.ToStringEx(value);
					break;

				case CustomDataDataTypes.Decimal: 
					DBValue = ConvertEx.ToDecimal(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
					break;
				
				default: 
					DBValue = ConvertEx.ToStringEx(value);
					break;

				}
			}
		}

		/// <summary>
		/// Sets _ID directly, bypassing the ID setter and its notifications, then links the product
		/// before adding the row to product.DataContext; product must be non-null because its
		/// DataContext is dereferenced.
		/// </summary>
		public static ProductSpecification CreateProductSpecification(Product product) {
			ProductSpecification ps = new ProductSpecification();
			ps._ID = Database.NewGuid();

			ps.Product = product;

			product.DataContext.AddToProductSpecificationSet(ps);
			// _Updating, inherited from CallatorObject, is cleared only after the object is in the
			// context; the ProductSupplier factories end the same way.
			ps._Updating = false;
			return ps;
		}
	}
}
