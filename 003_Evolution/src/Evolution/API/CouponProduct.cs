/*
 * Coupon-to-product link entity in the "Callator" model, optionally narrowed to one product
 * packaging through a nullable PackageID and the Package navigation. The Coupon-based factories
 * give the object a key from Database.NewGuid, set its Coupon navigation and add it to that
 * coupon's DataContext. The two-argument form then also sets the Product. The four-value factory
 * only fills scalars and attaches nothing. Scalar writes are reported to change tracking, while
 * the Coupon, Product and Package navigations read and write through the RelationshipManager using
 * fixed relationship and role names.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// IsReference = true keeps object identity during data contract serialization, so the coupon,
    /// product and packaging graph can be written without duplicating shared objects.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "CouponProduct")]
    [DataContract(IsReference = true)]
    public class CouponProduct : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Entity key backing field; the Coupon-based factory sets it directly, bypassing the ID
        /// setter and its change notification.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        /// <summary>
        /// Apart from ModifiedByID, the only nullable key here: a link can exist with no packaging,
        /// while ProductID and CouponID are always non-null Guids.
        /// </summary>
        private Nullable<System.Guid> _PackageID;
        private System.Guid _ProductID;
        private System.Guid _CouponID;
        /// <summary>
        /// No-op hooks: Refresh is empty, Saved always returns Successfull and Saving always
        /// returns Valid, so this class adds no save-time validation.
        /// </summary>
        public override void Refresh()
        {
        }
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// Sets the Coupon navigation before adding the object to c.DataContext, so c must be
        /// non-null and have a context or the call throws. CouponID and ProductID are not written
        /// directly, and PackageID stays null. _Updating is false on return.
        /// </summary>
        public static CouponProduct CreateCouponProduct(Coupon c)
        {
            CouponProduct obj = new CouponProduct();
            obj._ID = Database.NewGuid();
            obj.Coupon = c;
            c.DataContext.AddToCouponProductSet(obj);
            obj._Updating = false;
            return obj;
        }
        /// <summary>
        /// Calls the one-argument factory first, then raises _Updating only while Product is
        /// assigned and clears it again, so the result always leaves with _Updating false.
        /// </summary>
        public static CouponProduct CreateCouponProduct(Coupon coupon, Product product)
        {
            CouponProduct obj = CreateCouponProduct(coupon);
            obj._Updating = true;
            obj.Product = product;
            obj._Updating = false;
            return obj;
        }
        /// <summary>
        /// Create a new CouponProduct object.
        /// 
        /// @param id Initial value of the ID property.
        /// 
        /// @param modified Initial value of the Modified property.
        /// 
        /// @param productID Initial value of the ProductID property.
        /// 
        /// @param couponID Initial value of the CouponID property.
        /// 
        /// </summary>
        public static CouponProduct CreateCouponProduct(global::System.Guid id, global::System.DateTime modified, global::System.Guid productID, global::System.Guid couponID)
        {
            // Parameter order here is productID before couponID, the reverse of the coupon-first
            // order in CouponContact, so positional calls must be checked. Values pass through the
            // setters and are reported as changes; PackageID is left null, no navigation is set
            // and no context is involved.
            CouponProduct couponProduct = new CouponProduct();
            couponProduct.ID = id;
            couponProduct.Modified = modified;
            couponProduct.ProductID = productID;
            couponProduct.CouponID = couponID;
            return couponProduct;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the same key is a no-op with no events; the setters below report a
                // change on every assignment, even for an equal value.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Modified and ModifiedByID are plain stored values; nothing in this class sets
                // them automatically on save.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                // Null is allowed, matching IsNullable = true, and means the link is not tied to
                // any packaging.
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                ReportPropertyChanged("PackageID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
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
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid CouponID
        {
            get
            {
                return _CouponID;
            }
            set
            {
                ReportPropertyChanging("CouponID");
                _CouponID = StructuralObject.SetValidValue(value, "CouponID");
                ReportPropertyChanged("CouponID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CouponProducts_Coupons", "Coupons")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public Coupon Coupon
        {
            get
            {
                // Reads the coupon held by relationship "Callator.FK_CouponProducts_Coupons" under
                // role "Coupons"; these names must match the attribute above and CouponReference.
                // Value is null when nothing is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponProducts_Coupons", "Coupons").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponProducts_Coupons", "Coupons").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [BrowsableAttribute(false)]
        public EntityReference<Coupon> CouponReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponProducts_Coupons", "Coupons");
            }
            set
            {
                // A null value is skipped, so assigning null leaves the existing reference in
                // place instead of clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Coupon>("Callator.FK_CouponProducts_Coupons", "Coupons", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_CouponProducts_Products", "Product")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember()]
        public Product Product
        {
            get
            {
                // Same pattern as Coupon, with relationship "Callator.FK_CouponProducts_Products"
                // and role "Product"; setting Value links or replaces the product.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_CouponProducts_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_CouponProducts_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_CouponProducts_Products", "Product");
            }
            set
            {
                // Null is ignored here too; only a non-null reference is initialized into the
                // product relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_CouponProducts_Products", "Product", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingCouponProduct", "ProductPackaging")]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember()]
        public ProductPackaging Package
        {
            get
            {
                // The property is named Package, but lookup uses relationship
                // "Callator.ProductPackagingCouponProduct" and role "ProductPackaging", so
                // renaming the property does not affect the mapping, while changing these strings
                // does. Value is null when the link has no packaging.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingCouponProduct", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingCouponProduct", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ProductPackaging> PackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingCouponProduct", "ProductPackaging");
            }
            set
            {
                // As with the other reference setters, null is skipped and only a non-null
                // reference is initialized into the packaging relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingCouponProduct", "ProductPackaging", value);
                }
            }
        }
    }
}
