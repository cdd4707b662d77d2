/*
 * Defines the Entity Framework entity that holds a product's accounting settings for one company
 * division: a list price, an optional tax line, and account IDs for income, inventory, cost of
 * goods and expenses. Scalar setters follow the pattern of SetValidValue wrapped in
 * ReportPropertyChanging and ReportPropertyChanged, so an attached ObjectContext tracks each edit.
 * The product, division, sales tax and account links go through the RelationshipManager by
 * association name rather than through fields. The product-based factory gives a new row a fresh
 * ID, ties it to the product, takes the division from CurrentUser when one is set, and adds it to
 * the product's DataContext. The save hooks accept every save.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;


namespace Evolution.API
{
    /// <summary>
    /// Entity keyed by ID, with ProductID and CompanyDivisionID as its required columns;
    /// IsReference=true on the data contract keeps shared objects such as the product and division
    /// as single references when serialized.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductAccounting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProductAccounting : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the mapped columns; the nullable account IDs sit beside the optional
        /// account navigations further down.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private Nullable<System.Guid> _TaxLineID;
        private System.Guid _CompanyDivisionID;
        private Nullable<System.Guid> _IncomeAccountID;
        private Nullable<System.Guid> _InventoryAccountID;
        private Nullable<System.Guid> _COGSAccountID;
        private Nullable<decimal> _ListPrice;
        private Nullable<System.Guid> _ExpenseAccountID;
        private System.Guid _ProductID;

        /// <summary>
        /// Builds a detached instance with only the required columns set through the property
        /// setters; the account IDs, tax line and list price stay null, and the caller must add it
        /// to a context before it can be saved.
        /// </summary>
        public static ProductAccounting CreateProductAccounting(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.Guid productID)
        {
            return new ProductAccounting() { ID = id, Modified = modified, CompanyDivisionID = companyDivisionID, ProductID = productID };
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The key setter assigns and reports only when the value differs; every other
                // setter in this class reports even an unchanged value.
                if (_ID != value)
                {
                    // Changing must come before the write and Changed after it, so an attached
                    // context can capture the original key first.
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reported on every assignment, so setting the same timestamp still raises
                // notifications.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Null is accepted, matching IsNullable = true on the mapping.
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.Guid> TaxLineID
        {
            get
            {
                return _TaxLineID;
            }
            set
            {
                // Only the raw ID is kept; this class has no TaxLine navigation property.
                this.ReportPropertyChanging("TaxLineID");
                _TaxLineID = StructuralObject.SetValidValue(value, "TaxLineID");
                this.ReportPropertyChanged("TaxLineID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                // Required column paired with the CompanyDivision navigation below; the
                // product-based factory fills it only when CurrentUser has a division.
                this.ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> IncomeAccountID
        {
            get
            {
                return _IncomeAccountID;
            }
            set
            {
                // Nullable, so a product may have no income account; the IncomeAccount navigation
                // uses the association ending in 1.
                this.ReportPropertyChanging("IncomeAccountID");
                _IncomeAccountID = StructuralObject.SetValidValue(value, "IncomeAccountID");
                this.ReportPropertyChanged("IncomeAccountID");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> InventoryAccountID
        {
            get
            {
                return _InventoryAccountID;
            }
            set
            {
                // Nullable; the InventoryAccount navigation uses the association ending in 2.
                this.ReportPropertyChanging("InventoryAccountID");
                _InventoryAccountID = StructuralObject.SetValidValue(value, "InventoryAccountID");
                this.ReportPropertyChanged("InventoryAccountID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.Guid> COGSAccountID
        {
            get
            {
                return _COGSAccountID;
            }
            set
            {
                // Nullable; the COGSAccount navigation uses the association name with no suffix.
                this.ReportPropertyChanging("COGSAccountID");
                _COGSAccountID = StructuralObject.SetValidValue(value, "COGSAccountID");
                this.ReportPropertyChanged("COGSAccountID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> ListPrice
        {
            get
            {
                return _ListPrice;
            }
            set
            {
                // Null means no list price for this division; no range check is made, so zero or
                // negative amounts are stored as given.
                this.ReportPropertyChanging("ListPrice");
                _ListPrice = StructuralObject.SetValidValue(value, "ListPrice");
                this.ReportPropertyChanged("ListPrice");
            }
        }

        /// <summary>
        /// Declared private, so only members of this class can read or write it; it still carries
        /// DataMember, which the DataContract serializer honors on private members.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        private Nullable<global::System.Guid> ExpenseAccountID
        {
            get
            {
                return _ExpenseAccountID;
            }
            set
            {
                this.ReportPropertyChanging("ExpenseAccountID");
                _ExpenseAccountID = StructuralObject.SetValidValue(value, "ExpenseAccountID");
                this.ReportPropertyChanged("ExpenseAccountID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // Set independently of the Product navigation; the factory assigns the navigation,
                // not this field.
                this.ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }

        /// <summary>
        /// Navigation to the product over FK_ProductAccounting_Products with role Products; returns
        /// null until the product is loaded or assigned. XmlIgnore and SoapIgnore keep it out of
        /// XML and SOAP output while DataMember keeps it in DataContract serialization.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductAccounting_Products", "Products")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductAccounting_Products", "Products").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductAccounting_Products", "Products").Value = value;
            }
        }

        /// <summary>
        /// The setter ignores null and otherwise passes the reference to InitializeRelatedReference
        /// rather than assigning a product.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductAccounting_Products", "Products");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductAccounting_Products", "Products", value);
                }
            }
        }

        
        /// <summary>
        /// ProductAccountTax rows for this record, read live from the RelationshipManager;
        /// assigning null is ignored, so the collection cannot be replaced by null.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductAccountTaxes_ProductAccounting", "ProductAccountTaxes")]
        public EntityCollection<ProductAccountTax> SalesTaxes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccountTax>("Callator.FK_ProductAccountTaxes_ProductAccounting", "ProductAccountTaxes");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccountTax>("Callator.FK_ProductAccountTaxes_ProductAccounting", "ProductAccountTaxes", value);
                }
            }
        }

        
        /// <summary>
        /// The three navigations to CompanyDivisionAccount share the role name
        /// CompanyDivisionAccount and differ only by association name: no suffix for cost of goods,
        /// 1 for income, 2 for inventory. A wrong suffix in a getter or setter would link the
        /// account under another role with no compile-time error.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting", "CompanyDivisionAccount")]
        public CompanyDivisionAccount COGSAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting", "CompanyDivisionAccount").Value = value;
            }
        }

        
        /// <summary>
        /// Must use the same association string as COGSAccount; the setter ignores null.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> COGSAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting", "CompanyDivisionAccount", value);
                }
            }
        }

        
        /// <summary>
        /// Income account over the association ending in 1; IncomeAccountReference must use the
        /// same string.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting1", "CompanyDivisionAccount")]
        public CompanyDivisionAccount IncomeAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting1", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting1", "CompanyDivisionAccount").Value = value;
            }
        }

        
        /// <summary>
        /// Null is ignored; otherwise the reference goes to InitializeRelatedReference.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivisionAccount> IncomeAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting1", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting1", "CompanyDivisionAccount", value);
                }
            }
        }

        
        /// <summary>
        /// Inventory account over the association ending in 2; InventoryAccountReference must use
        /// the same string.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting2", "CompanyDivisionAccount")]
        public CompanyDivisionAccount InventoryAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting2", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting2", "CompanyDivisionAccount").Value = value;
            }
        }

        
        /// <summary>
        /// Null is ignored; otherwise the reference goes to InitializeRelatedReference.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivisionAccount> InventoryAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting2", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountProductAccounting2", "CompanyDivisionAccount", value);
                }
            }
        }

        
        /// <summary>
        /// Division this record belongs to, over CompanyDivisionProductAccounting; this association
        /// is separate from the three account navigations.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionProductAccounting", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionProductAccounting", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionProductAccounting", "CompanyDivision").Value = value;
            }
        }

        
        /// <summary>
        /// Same null-ignoring setter as the other reference properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionProductAccounting", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionProductAccounting", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// Empty override, so calling Refresh has no effect on this entity.
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// Reports success unconditionally; there is no post-save step.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Returns Valid without inspecting any field, so a record with no accounts, tax line or
        /// price passes.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Creates the accounting row for a product: a fresh key from Database.NewGuid, the Product
        /// navigation, the current user's division when there is one, then registration through the
        /// product's DataContext so both share one context. A null product fails with a
        /// NullReferenceException at product.DataContext.
        /// </summary>
        public static ProductAccounting CreateProductAccounting(Product product)
        {
            ProductAccounting ProductAccounting = new ProductAccounting();
            // Writes the field directly, skipping SetValidValue and the change reports; the object
            // is new and not yet in a context at this point, whereas the ProductAccessory
            // factories go through the ID property.
            ProductAccounting._ID = Database.NewGuid();
            ProductAccounting.Product = product;
            // Sets only the scalar division ID, not the CompanyDivision navigation; when
            // CurrentUser.Division is null, CompanyDivisionID keeps its default value.
            if (CurrentUser.Division != null) ProductAccounting.CompanyDivisionID = CurrentUser.Division.ID;
            product.DataContext.AddToProductAccounting(ProductAccounting);
            // The inherited _Updating flag is cleared last, after the entity has been added to the
            // context.
            ProductAccounting._Updating = false;
            return ProductAccounting;
        }
    }
}
