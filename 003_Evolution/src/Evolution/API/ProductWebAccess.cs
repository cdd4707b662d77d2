/*
 * Defines an Entity Framework entity that links one product to one web access type and is keyed by
 * its own Guid. Each link exists twice: as a required Guid scalar (ProductID, WebAccessTypeID) and
 * as a navigation property resolved through the RelationshipManager by relationship name.
 * Product-based factories create the object, attach it through the product's DataContext, and can
 * set the type ID inside an _Updating window. A plain factory only fills the four required
 * scalars. The CallatorObject overrides do no refresh work and report success and validity
 * unconditionally.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "ProductWebAccess")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class ProductWebAccess : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. As in ProductValuation, the setter reports and writes only when the value
        /// differs from the current one.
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
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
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
                // Same setter order as the other scalars: changing hook, ReportPropertyChanging,
                // validated store, ReportPropertyChanged, then the changed hook. It runs even when
                // the value is equal to the current one.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// Required Guid, unlike the nullable ProductID on ProductValuation. The Product-based
        /// factories set the navigation property, not this field.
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
                OnProductIDChanging(value);
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
                OnProductIDChanged();
            }
        }
        private global::System.Guid _ProductID;
        partial void OnProductIDChanging(global::System.Guid value);
        partial void OnProductIDChanged();
    
        /// <summary>
        /// Required Guid. Among the factories, only the plain one and the two-argument Product
        /// overload assign it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid WebAccessTypeID
        {
            get
            {
                return _WebAccessTypeID;
            }
            set
            {
                OnWebAccessTypeIDChanging(value);
                ReportPropertyChanging("WebAccessTypeID");
                _WebAccessTypeID = StructuralObject.SetValidValue(value, "WebAccessTypeID");
                ReportPropertyChanged("WebAccessTypeID");
                OnWebAccessTypeIDChanged();
            }
        }
        private global::System.Guid _WebAccessTypeID;
        partial void OnWebAccessTypeIDChanging(global::System.Guid value);
        partial void OnWebAccessTypeIDChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Resolved through the FK_ProductWebAccess_Products relationship. It is excluded from XML
        /// and SOAP serialization but kept for data contracts.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductWebAccess_Products", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductWebAccess_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductWebAccess_Products", "Product").Value = value;
            }
        }

        /// <summary>
        /// The setter ignores null, so assigning null leaves the existing reference untouched.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Evolution.API.Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductWebAccess_Products", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.FK_ProductWebAccess_Products", "Product", value);
                }
            }
        }

        /// <summary>
        /// The relationship name here is WebAccessTypeProductWebAccess, not an FK_ name. The string
        /// must match the model exactly, or the lookup fails when the property is used.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "WebAccessTypeProductWebAccess", "WebAccessType")]
        public WebAccessType WebAccessType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeProductWebAccess", "WebAccessType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeProductWebAccess", "WebAccessType").Value = value;
            }
        }

        /// <summary>
        /// Same null-ignoring rule as ProductReference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Evolution.API.WebAccessType> WebAccessTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeProductWebAccess", "WebAccessType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.WebAccessType>("Callator.WebAccessTypeProductWebAccess", "WebAccessType", value);
                }
            }
        }

        #endregion

        #region CallatorObject implemetnation
        /// <summary>
        /// Override of the CallatorObject member; it performs no work for this entity.
        /// </summary>
        public override void Refresh()
        {

        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns Valid, so neither ProductID nor WebAccessTypeID is checked before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new ProductWebAccess object.
        /// </summary>
        public ProductWebAccess() : base() { }

        #endregion
        #region Factory Methods

        /// <summary>
        /// Creates a new ProductWebAccess object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="webAccessTypeID">Initial value of the WebAccessTypeID property.</param>
        public static ProductWebAccess CreateProductWebAccess(global::System.Guid id, global::System.DateTime modified, global::System.Guid productID, global::System.Guid webAccessTypeID)
        {
            // Uses the public setters, so each assignment raises change reports and hooks. The
            // result is not attached to any context.
            ProductWebAccess productWebAccess = new ProductWebAccess();
            productWebAccess.ID = id;
            productWebAccess.Modified = modified;
            productWebAccess.ProductID = productID;
            productWebAccess.WebAccessTypeID = webAccessTypeID;
            return productWebAccess;
        }

        public static ProductWebAccess CreateProductWebAccess(Product product)
        {
            ProductWebAccess result = new ProductWebAccess();
            // Unlike ProductValuation's factories, ID is set through its setter here. That setter
            // reports the change only when the new value differs from the current one.
            result.ID = Database.NewGuid();
            // Product is linked before the add, and its DataContext performs the add, so a null
            // product throws on the next line. Modified and WebAccessTypeID are not set by this
            // overload.
            result.Product = product;
            product.DataContext.AddToProductWebAccess(result);
            // The inherited flag is cleared after the object is in the context.
            result._Updating = false;
            return result;
        }

        public static ProductWebAccess CreateProductWebAccess(Product product, Guid WebAccessTypeID)
        {
            // Trace: the inner call returns with _Updating false. The flag is then set true,
            // WebAccessTypeID is assigned through its setter with hooks and change reports, and
            // the flag goes back to false. It is therefore true only around that one assignment.
            ProductWebAccess result = CreateProductWebAccess(product);
            result._Updating = true;
            // Sets the scalar only. The WebAccessType navigation property is not assigned by this
            // overload.
            result.WebAccessTypeID = WebAccessTypeID;
            result._Updating = false;
            return result;
        }


        #endregion

    }

    #endregion
}
