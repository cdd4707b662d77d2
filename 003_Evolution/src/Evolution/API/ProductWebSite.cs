/*
 * Models the link between a product and a company division website as an Entity Framework entity,
 * holding per-link visibility, a listing multiplier, a URL and page title, description and keyword
 * text. Each scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker records the edit. The Product and WebSite navigation
 * properties resolve through the RelationshipManager using the Callator association and role
 * names. Saving reports an error when no website is selected, while Refresh and Saved are no-op
 * overrides of CallatorObject hooks. The two hand-written factories give the entity a new ID, make
 * it visible with a multiplier of 1, and add it to the context's ProductCompanyDivisionWebSiteSet.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// The EDM names here must match the conceptual model in the Callator namespace, or the
    /// entity will not map.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "ProductWebSite")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public class ProductWebSite : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProductWebSite object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="visible">Initial value of the Visible property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="webSiteID">Initial value of the WebSiteID property.</param>
        public static ProductWebSite CreateProductWebSite(global::System.Guid id, global::System.DateTime modified, global::System.Boolean visible, global::System.Guid productID, global::System.Guid webSiteID)
        {
            // Only the non-nullable scalars are set here, so ModifiedByID, ListingMultiplier, URL
            // and the page fields stay null, and the new object is not added to any context.
            ProductWebSite productWebSite = new ProductWebSite();
            productWebSite.ID = id;
            productWebSite.Modified = modified;
            productWebSite.Visible = visible;
            productWebSite.ProductID = productID;
            productWebSite.WebSiteID = webSiteID;
            return productWebSite;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Because of this equality guard, assigning the same key raises no change events.
                // Every other setter here notifies on each assignment, even when the value is
                // equal.
                if (_ID != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker sees the old value first and then the new one.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // There is no equality check, so writing the current timestamp again still marks
                // Modified as changed.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                // Null is a valid value here, meaning no modifier ID is recorded.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                ReportPropertyChanging("Visible");
                _Visible = StructuralObject.SetValidValue(value, "Visible");
                ReportPropertyChanged("Visible");
            }
        }
        private global::System.Boolean _Visible;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Single> ListingMultiplier
        {
            get
            {
                return _ListingMultiplier;
            }
            set
            {
                ReportPropertyChanging("ListingMultiplier");
                // Null means no multiplier is stored. Both factories below start it at 1f rather
                // than null.
                _ListingMultiplier = StructuralObject.SetValidValue(value, "ListingMultiplier");
                ReportPropertyChanged("ListingMultiplier");
            }
        }
        private Nullable<global::System.Single> _ListingMultiplier;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                ReportPropertyChanging("URL");
                // The true argument allows null, so SetValidValue accepts a null URL instead of
                // rejecting it. The three page text properties below pass the same flag.
                _URL = StructuralObject.SetValidValue(value, true, "URL");
                ReportPropertyChanged("URL");
            }
        }
        private global::System.String _URL;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PageTitle
        {
            get
            {
                return _PageTitle;
            }
            set
            {
                ReportPropertyChanging("PageTitle");
                _PageTitle = StructuralObject.SetValidValue(value, true, "PageTitle");
                ReportPropertyChanged("PageTitle");
            }
        }
        private global::System.String _PageTitle;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PageDescription
        {
            get
            {
                return _PageDescription;
            }
            set
            {
                ReportPropertyChanging("PageDescription");
                _PageDescription = StructuralObject.SetValidValue(value, true, "PageDescription");
                ReportPropertyChanged("PageDescription");
            }
        }
        private global::System.String _PageDescription;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PageKeywords
        {
            get
            {
                return _PageKeywords;
            }
            set
            {
                ReportPropertyChanging("PageKeywords");
                _PageKeywords = StructuralObject.SetValidValue(value, true, "PageKeywords");
                ReportPropertyChanged("PageKeywords");
            }
        }
        private global::System.String _PageKeywords;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                // This is the foreign key scalar for the Product navigation property. The second
                // factory sets it directly instead of assigning a Product.
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid WebSiteID
        {
            get
            {
                return _WebSiteID;
            }
            set
            {
                ReportPropertyChanging("WebSiteID");
                _WebSiteID = StructuralObject.SetValidValue(value, "WebSiteID");
                ReportPropertyChanged("WebSiteID");
            }
        }
        private global::System.Guid _WebSiteID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The related Product is skipped by XML and SOAP serialization but still included as a
        /// DataContract member.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ProductProductCompanyDivisionWebSites", "Product")]
        [DataMember()]
        public Product Product
        {
            get
            {
                // The association name and role used here must match the
                // EdmRelationshipNavigationProperty attribute above, or the reference cannot be
                // resolved. Value is null when no related product is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductCompanyDivisionWebSites", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductCompanyDivisionWebSites", "Product").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductProductCompanyDivisionWebSites", "Product");
            }
            set
            {
                // Assigning null is ignored and leaves the current reference in place. A non-null
                // reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductProductCompanyDivisionWebSites", "Product", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionWebSiteProductCompanyDivisionWebSites", "CompanyDivisionWebSite")]
        [DataMember()]
        public CompanyDivisionWebSite WebSite
        {
            get
            {
                // Although the property is named WebSite, it follows the CompanyDivisionWebSite
                // role of its own association, separate from the Product link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "CompanyDivisionWebSite").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "CompanyDivisionWebSite").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<CompanyDivisionWebSite> WebSiteReference
        {
            get
            {
                // Returns the EntityReference itself, not its Value, so callers can work with the
                // reference object directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "CompanyDivisionWebSite");
            }
            set
            {
                // As with ProductReference, a null assignment does nothing.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionWebSite>("Callator.CompanyDivisionWebSiteProductCompanyDivisionWebSites", "CompanyDivisionWebSite", value);
                }
            }
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// There is no state to reload for this entity, so the override is empty.
        /// </summary>
        public override void Refresh()
        {
        }
        public override UpdateResults Saved()
        {
            // Reports success unconditionally, because no post-save work is done.
            return UpdateResults.Successfull;
        }
        public override ValidationResults Saving()
        {
            // The result starts as Valid and switches to Invalid only when a check fails. AddError
            // records the message under the property name it concerns.
            ValidationResults validationResults = ValidationResults.Valid;

            // Website is required.
            if (WebSiteID == Guid.Empty)
            {
                AddError("WebSiteID", "Please select a website.");
                validationResults = ValidationResults.Invalid;
            }

            return validationResults;
        }

        public static ProductWebSite CreateProductWebSite(Product product)
        {
            // The link is made through the Product navigation property rather than ProductID. The
            // product's own DataContext is then used, so the new entity joins the same context as
            // the product.
            ProductWebSite webSite = new ProductWebSite();
            webSite.ID = Database.NewGuid();
            webSite.Product = product;
            webSite.Visible = true;
            webSite.ListingMultiplier = 1f;
            // Adding the entity to the set makes the context track it. It still has no website at
            // this point, so Saving fails until WebSiteID is set.
            product.DataContext.AddToProductCompanyDivisionWebSiteSet(webSite);
            // The base-class _Updating flag is cleared as the last step, after the entity has been
            // added to the context.
            webSite._Updating = false;
            return webSite;
        }
        public static ProductWebSite CreateProductWebSite(CallatorContainer DataContext, Guid ProductID)
        {
            ProductWebSite webSite = new ProductWebSite();
            webSite.ID = Database.NewGuid();
            // Only the product's ID is needed, so no Product object has to be loaded. The caller
            // supplies the context explicitly.
            webSite.ProductID = ProductID;
            webSite.Visible = true;
            webSite.ListingMultiplier = 1f;
            DataContext.AddToProductCompanyDivisionWebSiteSet(webSite);
            // The order matches the other factory: add to the context first, then clear _Updating.
            webSite._Updating = false;
            return webSite;
        }

        #endregion

    }
}
