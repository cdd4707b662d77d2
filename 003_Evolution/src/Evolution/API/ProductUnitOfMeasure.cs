/*
 * Defines the Entity Framework entity for a product's unit of measure: a required Name and
 * QuantityOfDefault, optional Weight, Length, Width, Height and BarCode, plus the key and
 * modification stamp. Two factories build instances: CreateProductUnitOfMeasure with explicit
 * values goes through the notifying setters, while the overload taking a Product writes backing
 * fields directly, links the unit to that product and adds it to the product's DataContext.
 * Navigation properties reach the owning Product and the order, quote, invoice, credit memo, bill,
 * purchase order, bar code and AR template detail rows through the relationship manager, each
 * keyed by an association name and role. Saving, Saved and Refresh add no logic of their own.
 */
using System;

namespace Evolution.API
{
	#region ProductUnitOfMeasure

	/// <summary>
	/// IsReference = true lets the data contract serializer preserve shared references, which
	/// matters because this unit, its Product and its many detail collections can point back at
	/// each other.
	/// </summary>
	[Serializable()]
	[global::System.Runtime.Serialization.DataContract(IsReference = true)]
	[global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName = "Callator", Name = "ProductUnitOfMeasure")]
	public class ProductUnitOfMeasure : CallatorObject, ICallatorObject
	{
        /// <summary>
        /// Create a new ProductUnitOfMeasure object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="quantityOfDefault">Initial value of the QuantityOfDefault property.</param>
        public static ProductUnitOfMeasure CreateProductUnitOfMeasure(System.Guid id, System.DateTime modified, string name, double quantityOfDefault)
        {
            // The setters run in order, so ID, Modified, Name and QuantityOfDefault each raise
            // change notifications; a null name makes the Name setter throw before the object is
            // returned. The optional dimensions, Weight and BarCode stay null.
            ProductUnitOfMeasure productUnitOfMeasure = new ProductUnitOfMeasure();
            productUnitOfMeasure.ID = id;
            productUnitOfMeasure.Modified = modified;
            productUnitOfMeasure.Name = name;
            productUnitOfMeasure.QuantityOfDefault = quantityOfDefault;
            return productUnitOfMeasure;
        }

        #region Primitive Properties

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first; assigning the same Guid again raises no
                // events. The other scalar setters report a change on every assignment, even for
                // an equal value.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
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
        private global::System.DateTime _Modified;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, so SetValidValue throws on null;
                // an empty string passes, which is why the Product-based factory seeds _Name with
                // string.Empty.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMember()]
        public double QuantityOfDefault
        {
            get
            {
                return _QuantityOfDefault;
            }
            set
            {
                // SetValidValue returns a double unchanged, so no range is enforced here: zero,
                // negative or NaN values are stored as given.
                this.ReportPropertyChanging("QuantityOfDefault");
                _QuantityOfDefault = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "QuantityOfDefault");
                this.ReportPropertyChanged("QuantityOfDefault");
            }
        }
        private double _QuantityOfDefault;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Weight
        {
            get
            {
                return _Weight;
            }
            set
            {
                // Weight and the three dimensions below are nullable doubles; null is stored as is
                // and no unit or range is checked.
                this.ReportPropertyChanging("Weight");
                _Weight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Weight");
                this.ReportPropertyChanged("Weight");
            }
        }
        private global::System.Nullable<double> _Weight;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Length
        {
            get
            {
                return _Length;
            }
            set
            {
                this.ReportPropertyChanging("Length");
                _Length = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Length");
                this.ReportPropertyChanged("Length");
            }
        }
        private global::System.Nullable<double> _Length;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Width
        {
            get
            {
                return _Width;
            }
            set
            {
                this.ReportPropertyChanging("Width");
                _Width = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Width");
                this.ReportPropertyChanged("Width");
            }
        }
        private global::System.Nullable<double> _Width;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> Height
        {
            get
            {
                return _Height;
            }
            set
            {
                this.ReportPropertyChanging("Height");
                _Height = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Height");
                this.ReportPropertyChanged("Height");
            }
        }
        private global::System.Nullable<double> _Height;

        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMember()]
        public string BarCode
        {
            get
            {
                return _BarCode;
            }
            set
            {
                this.ReportPropertyChanging("BarCode");
                // The true argument allows BarCode to be null, unlike Name; the related
                // ProductBarCodes collection below is a separate store of bar codes.
                _BarCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "BarCode");
                this.ReportPropertyChanged("BarCode");
            }
        }
        private string _BarCode;

        #endregion

        #region Navigation Properties

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "FK_ProductUOMs_Products", "Product")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public Product Product
        {
            get
            {
                // Uses the FK_ProductUOMs_Products association with the Product role;
                // ProductReference below must use the same strings, since both read the same
                // relationship end. Returns null when no product is related.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductUOMs_Products", "Product").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductUOMs_Products", "Product").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Product> ProductReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductUOMs_Products", "Product");
            }
            set
            {
                // A null value is ignored and the existing reference is kept, so a payload that
                // carries no reference cannot clear the link through this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductUOMs_Products", "Product", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureOrderDetail", "OrderDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<OrderDetail> Orders
        {
            get
            {
                // Returns the live EntityCollection for the association, so adding or removing
                // OrderDetail items here changes the relationship itself rather than a copy; the
                // setter, like the others below, skips null and otherwise hands the collection to
                // InitializeRelatedCollection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.ProductUnitOfMeasureOrderDetail", "OrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.ProductUnitOfMeasureOrderDetail", "OrderDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureQuoteDetail", "QuoteDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<QuoteDetail> Quotes
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteDetail>("Callator.ProductUnitOfMeasureQuoteDetail", "QuoteDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteDetail>("Callator.ProductUnitOfMeasureQuoteDetail", "QuoteDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureInvoiceDetail", "InvoiceDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InvoiceDetail> Invoices
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.ProductUnitOfMeasureInvoiceDetail", "InvoiceDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.ProductUnitOfMeasureInvoiceDetail", "InvoiceDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureCreditMemoDetail", "CreditMemoDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CreditMemoDetail> CreditMemos
        {
            get
            {
                // CreditMemos and CreditMemoExchanges both hold CreditMemoDetail rows but through
                // two different associations, ProductUnitOfMeasureCreditMemoDetail and
                // ProductUnitOfMeasureCreditMemoDetail1, so one detail row can point at one unit
                // by each relationship independently.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductUnitOfMeasureCreditMemoDetail", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductUnitOfMeasureCreditMemoDetail", "CreditMemoDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureCreditMemoDetail1", "CreditMemoDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CreditMemoDetail> CreditMemoExchanges
        {
            get
            {
                // Keyed by the association ending in 1; swapping its name with the one on
                // CreditMemos would silently exchange the two collections.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemoDetail>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "CreditMemoDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemoDetail>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "CreditMemoDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureProductBarCode", "ProductBarCode")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ProductBarCode> ProductBarCodes
        {
            get
            {
                // XmlIgnore and SoapIgnore keep these collections out of XML and SOAP output,
                // while DataMember still includes them in data contract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductBarCode>("Callator.ProductUnitOfMeasureProductBarCode", "ProductBarCode");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductBarCode>("Callator.ProductUnitOfMeasureProductBarCode", "ProductBarCode", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureBillDetail", "BillDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<BillDetail> Bills
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.ProductUnitOfMeasureBillDetail", "BillDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.ProductUnitOfMeasureBillDetail", "BillDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasurePurchaseOrderDetail", "PurchaseOrderDetail")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseOrderDetail> PurchaseOrders
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "PurchaseOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "PurchaseOrderDetail", value);
                }
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureARTransactionTemplateDetail", "ARTransactionTemplateDetail")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ARTransactionTemplateDetail> ARTransactionTemplateDetails
        {
            get
            {
                // Same pattern as the other collections: the string pair must match the
                // EdmRelationshipNavigationProperty above the property, or the relationship
                // manager resolves a different or unknown end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplateDetail>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ARTransactionTemplateDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplateDetail>("Callator.ProductUnitOfMeasureARTransactionTemplateDetail", "ARTransactionTemplateDetail", value);
                }
            }
        }

        #endregion

		/// <summary>
		/// Empty, so refreshing a unit of measure performs no work in this class.
		/// </summary>
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			// Reports success after every save without inspecting the entity.
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			// Accepts every unit as valid before saving; QuantityOfDefault and the dimensions are
			// not checked here.
			return ValidationResults.Valid;
		}

		/// <summary>
		/// Builds a unit already attached to a product and its data context. Because the backing
		/// fields are written directly, no property change events fire for Name, QuantityOfDefault
		/// or ID. A null product is not guarded: the Product assignment accepts it, but
		/// product.DataContext then throws NullReferenceException.
		/// </summary>
		public static ProductUnitOfMeasure CreateProductUnitOfMeasure(Product product)
		{
			var p = new ProductUnitOfMeasure();
			// An empty name avoids null, which the Name setter's non-nullable rule would reject if
			// the value were later assigned back through it.
			p._Name = string.Empty;
			// A new unit starts as one of the product's default unit; for example
			// QuantityOfDefault = 1 leaves quantities expressed in this unit equal to the same
			// count in the default unit.
			p._QuantityOfDefault = 1;

			// The key comes from Database.NewGuid and is written straight to the field, bypassing
			// the ID setter's comparison and notifications.
			p._ID = Database.NewGuid();
			// Linking through the navigation property sets both ends of the
			// FK_ProductUOMs_Products relationship before the unit is added to the context.
			p.Product = product;
			// Registers the unit in the product's DataContext through
			// AddToProductUnitOfMeasureSet, after the key, name, quantity and product link are all
			// in place.
			product.DataContext.AddToProductUnitOfMeasureSet(p);
			// _Updating is a base-class field; this factory sets it to false as its last step
			// before returning the unit.
			p._Updating = false;

			return p;
		}
	}

	#endregion
}
