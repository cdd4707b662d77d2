/*
 * Maps the link between a product and a supplier contact for Entity Framework, carrying the
 * supplier's cost, reorder timing, quality, drop-ship settings, order quantities and optional
 * packaging. Each scalar property keeps its value in a private field and reports the change to the
 * object context around the write. The navigation properties resolve the Supplier, Product and
 * Package references and the DiscountSchedule collection through the relationship manager by
 * association name. Two CreateProductSupplier overloads build a new row with preset defaults and
 * register it in a CallatorContainer, either given directly or reached through a product. The
 * parameterized overload only builds the object, and the save hooks run no checks.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using Caltanex;
    using System.Xml.Serialization;
   	
	/// <summary>
	/// EDM Entity Type "ProductSupplier".
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductSupplier")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class ProductSupplier : CallatorObject, ICallatorObject
	{
	        #region Factory Method
	    
	        /// <summary>
	        /// Create a new ProductSupplier object.
	        /// </summary>
	        /// <param name="id">Initial value of the ID property.</param>
	        /// <param name="modified">Initial value of the Modified property.</param>
	        /// <param name="cost">Initial value of the Cost property.</param>
	        /// <param name="daysToReorder">Initial value of the DaysToReorder property.</param>
	        /// <param name="quality">Initial value of the Quality property.</param>
	        /// <param name="description">Initial value of the Description property.</param>
	        /// <param name="dropShip">Initial value of the DropShip property.</param>
	        /// <param name="requireAuthOnDropShip">Initial value of the RequireAuthOnDropShip property.</param>
	        /// <param name="productID">Initial value of the ProductID property.</param>
	        /// <param name="supplierID">Initial value of the SupplierID property.</param>
	        public static ProductSupplier CreateProductSupplier(global::System.Guid id, global::System.DateTime modified, global::System.Decimal cost, global::System.Int32 daysToReorder, global::System.Byte quality, global::System.String description, global::System.Byte dropShip, global::System.Boolean requireAuthOnDropShip, global::System.Guid productID, global::System.Guid supplierID)
	        {
	            // Each value goes through its public setter, so all ten assignments raise change
	            // notifications; members not passed in, such as Model, Inventory and PackageID,
	            // keep their type defaults, and the object is not added to any context.
	            ProductSupplier productSupplier = new ProductSupplier();
	            productSupplier.ID = id;
	            productSupplier.Modified = modified;
	            productSupplier.Cost = cost;
	            productSupplier.DaysToReorder = daysToReorder;
	            productSupplier.Quality = quality;
	            productSupplier.Description = description;
	            productSupplier.DropShip = dropShip;
	            productSupplier.RequireAuthOnDropShip = requireAuthOnDropShip;
	            productSupplier.ProductID = productID;
	            productSupplier.SupplierID = supplierID;
	            return productSupplier;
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
	                // Skips the notifications when the key is unchanged, so reassigning the same
	                // ID reports nothing; every other scalar setter here reports each write, even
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
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Decimal Cost
	        {
	            get
	            {
	                return _Cost;
	            }
	            set
	            {
	                ReportPropertyChanging("Cost");
	                // Any decimal is accepted with no range check here; the container and product
	                // factories start it at 0.
	                _Cost = StructuralObject.SetValidValue(value, "Cost");
	                ReportPropertyChanged("Cost");
	            }
	        }
	        private global::System.Decimal _Cost;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public global::System.String Model
	        {
	            get
	            {
	                return _Model;
	            }
	            set
	            {
	                ReportPropertyChanging("Model");
	                // The true argument lets Model hold null, but the factories start it as an
	                // empty string instead.
	                _Model = StructuralObject.SetValidValue(value, true, "Model");
	                ReportPropertyChanged("Model");
	            }
	        }
	        private global::System.String _Model;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Int32 DaysToReorder
	        {
	            get
	            {
	                return _DaysToReorder;
	            }
	            set
	            {
	                ReportPropertyChanging("DaysToReorder");
	                // Not nullable; the factories start it at 1 rather than the type default of 0.
	                _DaysToReorder = StructuralObject.SetValidValue(value, "DaysToReorder");
	                ReportPropertyChanged("DaysToReorder");
	            }
	        }
	        private global::System.Int32 _DaysToReorder;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Byte Quality
	        {
	            get
	            {
	                return _Quality;
	            }
	            set
	            {
	                ReportPropertyChanging("Quality");
	                // Quality is a byte, so it holds 0 to 255, and a wider integer has to be
	                // converted before assignment.
	                _Quality = StructuralObject.SetValidValue(value, "Quality");
	                ReportPropertyChanged("Quality");
	            }
	        }
	        private global::System.Byte _Quality;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Int32> Inventory
	        {
	            get
	            {
	                return _Inventory;
	            }
	            set
	            {
	                ReportPropertyChanging("Inventory");
	                // Nullable, so a row can carry no inventory figure at all, which is distinct
	                // from a stored 0.
	                _Inventory = StructuralObject.SetValidValue(value, "Inventory");
	                ReportPropertyChanged("Inventory");
	            }
	        }
	        private Nullable<global::System.Int32> _Inventory;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Single> CostingRatio
	        {
	            get
	            {
	                return _CostingRatio;
	            }
	            set
	            {
	                ReportPropertyChanging("CostingRatio");
	                _CostingRatio = StructuralObject.SetValidValue(value, "CostingRatio");
	                ReportPropertyChanged("CostingRatio");
	            }
	        }
	        private Nullable<global::System.Single> _CostingRatio;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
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
	                // The false argument makes SetValidValue reject null with a
	                // ConstraintException, in line with IsNullable=false; the factories set the
	                // field to an empty string so a new row does not start as null.
	                _Description = StructuralObject.SetValidValue(value, false, "Description");
	                ReportPropertyChanged("Description");
	            }
	        }
	        private global::System.String _Description;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Int32> MinOrderUnits
	        {
	            get
	            {
	                return _MinOrderUnits;
	            }
	            set
	            {
	                ReportPropertyChanging("MinOrderUnits");
	                // Nullable and left null by every factory, so no minimum order is stored until
	                // a caller sets one.
	                _MinOrderUnits = StructuralObject.SetValidValue(value, "MinOrderUnits");
	                ReportPropertyChanged("MinOrderUnits");
	            }
	        }
	        private Nullable<global::System.Int32> _MinOrderUnits;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Int32> OrderUnitIncrement
	        {
	            get
	            {
	                return _OrderUnitIncrement;
	            }
	            set
	            {
	                ReportPropertyChanging("OrderUnitIncrement");
	                // Nullable, but the factories start it at 1 rather than null.
	                _OrderUnitIncrement = StructuralObject.SetValidValue(value, "OrderUnitIncrement");
	                ReportPropertyChanged("OrderUnitIncrement");
	            }
	        }
	        private Nullable<global::System.Int32> _OrderUnitIncrement;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Byte DropShip
	        {
	            get
	            {
	                return _DropShip;
	            }
	            set
	            {
	                ReportPropertyChanging("DropShip");
	                // Held as a byte rather than a bool, unlike RequireAuthOnDropShip; the
	                // factories start it at 0.
	                _DropShip = StructuralObject.SetValidValue(value, "DropShip");
	                ReportPropertyChanged("DropShip");
	            }
	        }
	        private global::System.Byte _DropShip;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Int32> MinQuantity
	        {
	            get
	            {
	                return _MinQuantity;
	            }
	            set
	            {
	                ReportPropertyChanging("MinQuantity");
	                // Nullable, like MinWeight below; neither is given a value by the factories.
	                _MinQuantity = StructuralObject.SetValidValue(value, "MinQuantity");
	                ReportPropertyChanged("MinQuantity");
	            }
	        }
	        private Nullable<global::System.Int32> _MinQuantity;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Single> MinWeight
	        {
	            get
	            {
	                return _MinWeight;
	            }
	            set
	            {
	                ReportPropertyChanging("MinWeight");
	                _MinWeight = StructuralObject.SetValidValue(value, "MinWeight");
	                ReportPropertyChanged("MinWeight");
	            }
	        }
	        private Nullable<global::System.Single> _MinWeight;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Boolean RequireAuthOnDropShip
	        {
	            get
	            {
	                return _RequireAuthOnDropShip;
	            }
	            set
	            {
	                // A plain bool, so unlike DropShip it stores only true or false; the factories
	                // start it false.
	                ReportPropertyChanging("RequireAuthOnDropShip");
	                _RequireAuthOnDropShip = StructuralObject.SetValidValue(value, "RequireAuthOnDropShip");
	                ReportPropertyChanged("RequireAuthOnDropShip");
	            }
	        }
	        private global::System.Boolean _RequireAuthOnDropShip;
	    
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
	                // Kept separately from the Product navigation property; the Product factory
	                // assigns the navigation and never writes this field directly.
	                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
	                ReportPropertyChanged("ProductID");
	            }
	        }
	        private global::System.Guid _ProductID;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
	        [DataMemberAttribute()]
	        public global::System.Guid SupplierID
	        {
	            get
	            {
	                return _SupplierID;
	            }
	            set
	            {
	                ReportPropertyChanging("SupplierID");
	                // Neither factory sets this or the Supplier navigation, so relating a supplier
	                // is left to the caller.
	                _SupplierID = StructuralObject.SetValidValue(value, "SupplierID");
	                ReportPropertyChanged("SupplierID");
	            }
	        }
	        private global::System.Guid _SupplierID;
	    
	        /// <summary>
	        /// No Metadata Documentation available.
	        /// </summary>
	        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
	        [DataMemberAttribute()]
	        public Nullable<global::System.Guid> PackageID
	        {
	            get
	            {
	                return _PackageID;
	            }
	            set
	            {
	                ReportPropertyChanging("PackageID");
	                // Nullable, so a row may have no packaging; the Package navigation resolves
	                // the related ProductPackaging.
	                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
	                ReportPropertyChanged("PackageID");
	            }
	        }
	        private Nullable<global::System.Guid> _PackageID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductSuppliers_Members", "Contact")]
        public Contact Supplier
        {
            get
            {
                // Relates to a Contact under FK_ProductSuppliers_Members with the role name
                // "Contact"; the property is called Supplier, so these strings, not the property
                // name, are what must match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_ProductSuppliers_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_ProductSuppliers_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> SupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_ProductSuppliers_Members", "Contact");
            }
            set
            {
                // A null assignment is ignored and the current reference stays; a non-null one is
                // installed through InitializeRelatedReference with the same association and role
                // as Supplier.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_ProductSuppliers_Members", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductSuppliers_Products", "Product")]
        public Product Product
        {
            get
            {
                // Returns null when no product is related or loaded; the Product factory fills
                // this before the row enters the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSuppliers_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSuppliers_Products", "Product").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductSuppliers_Products", "Product");
            }
            set
            {
                // Ignores null just as SupplierReference does, so this setter cannot clear the
                // product reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductSuppliers_Products", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "ProductSupplierProductSupplierDiscountSchedule", "ProductSupplierDiscountSchedule")]
        public EntityCollection<ProductSupplierDiscount> DiscountSchedule
        {
            get
            {
                // Returns the live collection of ProductSupplierDiscount rows, so entries are
                // added or removed through it; the setter only initializes the relationship when
                // given a non-null collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductSupplierDiscount>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplierDiscountSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductSupplierDiscount>("Callator.ProductSupplierProductSupplierDiscountSchedule", "ProductSupplierDiscountSchedule", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingProductSupplier", "ProductPackaging")]
        public ProductPackaging Package
        {
            get
            {
                // Resolves the packaging through the ProductPackagingProductSupplier association;
                // null when none is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductSupplier", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductSupplier", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProductPackaging> PackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingProductSupplier", "ProductPackaging");
            }
            set
            {
                // Ignores null, so like the other Reference setters it only installs a reference
                // and never removes one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingProductSupplier", "ProductPackaging", value);
                }
            }
        }

		#endregion

		
		/// <summary>
		/// The refresh.
		/// </summary>
		public override void Refresh(){}
	
		/// <summary>
		/// The saved.
		/// </summary>
		/// <returns>The <see cref="UpdateResults"/>.</returns>
		public override UpdateResults Saved()
		{
			// Reports success unconditionally; no work is done after saving.
			return UpdateResults.Successfull;
		}
			
		/// <summary>
		/// The saving.
		/// </summary>
		/// <returns>The <see cref="ValidationResults"/>.</returns>
		public override ValidationResults Saving()
		{
			// Returns Valid without inspecting any field, so no value is checked here before
			// saving.
			return ValidationResults.Valid;
		}

		/// <summary>
		/// The create product supplier.
		/// </summary>
		/// <param name="DataContext">
		/// The data context.
		/// </param>
		/// <returns>
		/// The <see cref="ProductSupplier"/>.
		/// </returns>
		public static ProductSupplier CreateProductSupplier(CallatorContainer DataContext) {
			
			// Builds a row with defaults and adds it to the given container, which must be
			// non-null; product and supplier are not set here and are left to the caller.
			ProductSupplier ps = new ProductSupplier();


			// Fields are written directly rather than through the setters, so these defaults raise
			// no change notifications before the object enters the context.
			ps._ID = Database.NewGuid();
			ps._Model = String.Empty;
			ps._Quality = 0;
			ps._RequireAuthOnDropShip = false;
			// OrderUnitIncrement and DaysToReorder start at 1, Cost, Quality and DropShip at 0,
			// and Model and Description as empty strings rather than null.
			ps._OrderUnitIncrement = 1;
			ps._DropShip = 0;
			ps._Description = String.Empty;
			ps._DaysToReorder = 1;
			ps._Cost = 0;
			



			// The row is registered only after every default is in place.
			DataContext.AddToProductSupplierSet(ps);
			// Cleared as the last step, after registration, as in the other factory.
			ps._Updating = false;
			return ps;
		}

		/// <summary>
		/// The create product supplier.
		/// </summary>
		/// <param name="Product">
		/// The product.
		/// </param>
		/// <returns>
		/// The <see cref="ProductSupplier"/>.
		/// </returns>
		public static ProductSupplier CreateProductSupplier(Product Product) {
			
			// Uses the same defaults as the container overload, but links the row to Product and
			// registers it in Product.DataContext, so Product must be non-null.
			ProductSupplier ps = new ProductSupplier();


			ps._ID = Database.NewGuid();
			ps._Model = String.Empty;
			ps._Quality = 0;
			ps._RequireAuthOnDropShip = false;
			ps._OrderUnitIncrement = 1;
			ps._DropShip = 0;
			ps._Description = String.Empty;
			ps._DaysToReorder = 1;
			ps._Cost = 0;
			

			// The product is related through the navigation property before the row is added to
			// the product's context; ProductID is not written directly.
			ps.Product = Product;

			Product.DataContext.AddToProductSupplierSet(ps);
			// Cleared only after the row is in the context, matching the container overload.
			ps._Updating = false;
			return ps;
		}

	}
}
