/*
 * Defines the Entity Framework entity that pairs one product with another product serving as its
 * accessory, with an optional description and price. Each scalar setter writes a private field
 * through StructuralObject.SetValidValue, between ReportPropertyChanging and
 * ReportPropertyChanged, so an owning ObjectContext sees every edit. Navigation properties read
 * and write through the RelationshipManager by association and role name instead of holding
 * fields. Three static factories give a new row a fresh ID and an empty Description and add it to
 * a data context, while the key-only factory builds a detached instance. The save hooks report
 * every save as valid and successful.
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
    /// Entity type mapped to the Callator model that links one product to another product acting
    /// as its accessory, with an optional description and price. It reports every scalar change
    /// through the ObjectContext change-tracking calls, so edits are only persisted while it is
    /// attached to a context.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProductAccessory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProductAccessory : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the mapped columns; in this class each is read and written only
        /// through its matching property below.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Description;
        private Nullable<decimal> _Price;
        private System.Guid _ProductID;
        private System.Guid _AccessoryID;

        /// <summary>
        /// Builds a detached instance carrying the four non-nullable columns. The object
        /// initializer runs the property setters, so each assignment raises change notifications,
        /// while Description, Price and ModifiedByID stay null. Nothing is added to a context, so
        /// the caller must attach or add it before it can be saved.
        /// </summary>
        public static ProductAccessory CreateProductAccessory(global::System.Guid id, global::System.DateTime modified, global::System.Guid productID, global::System.Guid accessoryID)
        {
            return new ProductAccessory() { ID = id, Modified = modified, ProductID = productID, AccessoryID = accessoryID };
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips an equal value; every other setter below reports a
                // change even when the new value matches the old one.
                if (_ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so an
                    // attached context can take the original value first; writing the field
                    // outside this pair would leave the edit untracked.
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reported on every assignment, even with the same timestamp.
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
                this.ReportPropertyChanging("ModifiedByID");
                // Null is accepted here, matching IsNullable = true on the mapping.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // The true argument lets SetValidValue accept null, so clearing Description stores
                // null; the factories below store string.Empty instead.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> Price
        {
            get
            {
                return _Price;
            }
            set
            {
                this.ReportPropertyChanging("Price");
                // Null means no price is set, and the factories leave it null; no range check is
                // made, so zero or negative amounts are stored as given.
                _Price = StructuralObject.SetValidValue(value, "Price");
                this.ReportPropertyChanged("Price");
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
                this.ReportPropertyChanging("ProductID");
                // Written independently of the Product navigation property; the factories set the
                // navigation, not this field.
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid AccessoryID
        {
            get
            {
                return _AccessoryID;
            }
            set
            {
                this.ReportPropertyChanging("AccessoryID");
                // Likewise independent of the Accessory navigation, which CreateProductAccessoryOf
                // sets instead of this field.
                _AccessoryID = StructuralObject.SetValidValue(value, "AccessoryID");
                this.ReportPropertyChanged("AccessoryID");
            }
        }

        /// <summary>
        /// Navigation to the owning product over FK_ProductRelatedProducts_Products; the getter
        /// returns the reference's current Value, which is null until the product is loaded or
        /// assigned. XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while DataMember
        /// keeps it in DataContract serialization, where IsReference=true lets product and
        /// accessory refer back to each other without looping.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductRelatedProducts_Products", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductRelatedProducts_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductRelatedProducts_Products", "Product").Value = value;
            }
        }

        
        /// <summary>
        /// The setter ignores null and otherwise passes the reference to InitializeRelatedReference
        /// rather than assigning a product.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProductRelatedProducts_Products", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProductRelatedProducts_Products", "Product", value);
                }
            }
        }

        
        /// <summary>
        /// Second navigation to Product, over ProductProductAccessory; both navigations use the
        /// role name Product, so only the association name tells them apart, and swapping it would
        /// read the other side of the pairing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "ProductProductAccessory", "Product")]
        public Product Accessory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductAccessory", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductAccessory", "Product").Value = value;
            }
        }

        
        /// <summary>
        /// Same null-ignoring setter as ProductReference, but for the accessory association.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Product> AccessoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductAccessory", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductProductAccessory", "Product", value);
                }
            }
        }

        
        /// <summary>
        /// ProductLocalizedAccessory rows linked to this pairing; the getter returns the live
        /// collection from the RelationshipManager and assigning null is ignored.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductDivisionInfoRelatedProduct")]
        public EntityCollection<ProductLocalizedAccessory> ProductDivisionInfoRelatedProducts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalizedAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductDivisionInfoRelatedProduct");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalizedAccessory>("Callator.FK_ProductDivisionInfoRelatedProducts_ProductRelatedProducts", "ProductDivisionInfoRelatedProduct", value);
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
        /// Reports success unconditionally; there is no post-save step for this entity.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

       
        /// <summary>
        /// Returns Valid without inspecting any property, so a pairing with null Price or
        /// Description passes.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// Creates a pairing in which the given product is the owner: a fresh ID from
        /// Database.NewGuid, the Product navigation set, and Description started as an empty string
        /// rather than null. It is added through the product's own DataContext, so both share one
        /// context. A null product gets as far as assigning the navigation, then fails with a
        /// NullReferenceException at Product.DataContext.
        /// </summary>
        public static ProductAccessory CreateProductAccessory(Product Product)
        {
            ProductAccessory ProductAccessory = new ProductAccessory();
            ProductAccessory.ID = Database.NewGuid();
            ProductAccessory.Product = Product;
            ProductAccessory.Description = string.Empty;
            Product.DataContext.AddToProductAccessorySet(ProductAccessory);
            // The inherited _Updating flag is cleared only after the entity has been added to the
            // context; the other two context-adding factories end the same way.
            ProductAccessory._Updating = false;
            return ProductAccessory;
        }

        /// <summary>
        /// Mirror of the factory above: the given product becomes the Accessory side and Product
        /// stays unset. For example, passing a cable product yields a row whose Accessory is that
        /// cable and whose Product is still null until the caller assigns it.
        /// </summary>
        public static ProductAccessory CreateProductAccessoryOf(Product Product)
        {
            ProductAccessory ProductAccessory = new ProductAccessory();
            ProductAccessory.ID = Database.NewGuid();
            ProductAccessory.Accessory = Product;
            ProductAccessory.Description = string.Empty;
            Product.DataContext.AddToProductAccessorySet(ProductAccessory);
            ProductAccessory._Updating = false;
            return ProductAccessory;
        }

        /// <summary>
        /// Creates an unlinked pairing in the given context; neither navigation nor ProductID or
        /// AccessoryID is set, so both sides are left for the caller to fill in.
        /// </summary>
        public static ProductAccessory CreateProductAccessory(CallatorContainer DataContext)
        {
            ProductAccessory ProductAccessory = new ProductAccessory();
            ProductAccessory.ID = Database.NewGuid();
            ProductAccessory.Description = string.Empty;
            DataContext.AddToProductAccessorySet(ProductAccessory);
            ProductAccessory._Updating = false;
            return ProductAccessory;
        }
    }
}
