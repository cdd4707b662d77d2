/*
 * Records one product offered on a channel, with an optional package, price, activation date and
 * deactivation date, plus a collection of per-product settings. Each scalar property reports
 * changes to Entity Framework, and the Channel, Product and Settings links are resolved through
 * the relationship manager rather than stored in fields. The channel-based factory creates a keyed
 * product, links it to the channel and registers it in that channel's data context; the other
 * factory only fills scalars. Saving requires both a product and a channel, checking the ID and
 * the resolved object for each, and reports every failure in one pass.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Evolution.API
{
    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ChannelProduct")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class ChannelProduct : CallatorObject, ICallatorObject
    {

        #region Factory Methods

        /// <summary>
        /// Unlike the map factories, this one sets the key through the ID property, so change
        /// notifications are raised for it. The channel is linked before the product is added to
        /// c.DataContext, and then _Updating is cleared. ProductID and Product are left unset, so
        /// Saving fails until a product is assigned. c must be non-null and have a DataContext.
        /// </summary>
        public static ChannelProduct CreateChannelProduct(Channel c)
        {
            ChannelProduct product = new ChannelProduct();
            product.ID = Database.NewGuid();
            product.Channel = c;
            c.DataContext.AddToChannelProducts(product);
            product._Updating = false;
            return product;
        }

        /// <summary>
        /// Sets the four required scalars through their setters and attaches nothing to a context.
        /// Channel and Product stay unlinked, so Saving reports both as missing until those
        /// references are set.
        /// </summary>
        public static ChannelProduct CreateChannelProduct(global::System.Guid id, global::System.DateTime modified, global::System.Guid channelID, global::System.Guid productID)
        {
            ChannelProduct channelProduct = new ChannelProduct();
            channelProduct.ID = id;
            channelProduct.Modified = modified;
            channelProduct.ChannelID = channelID;
            channelProduct.ProductID = productID;
            return channelProduct;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Compared before writing, so reassigning the same key raises no change events;
                // the other setters report a change on every assignment.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// Non-nullable, so a product from the channel factory keeps the default DateTime value
        /// until Modified is assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ChannelID
        {
            get
            {
                return _ChannelID;
            }
            set
            {
                this.ReportPropertyChanging("ChannelID");
                this._ChannelID = StructuralObject.SetValidValue(value, "ChannelID");
                this.ReportPropertyChanged("ChannelID");
            }
        }
        private global::System.Guid _ChannelID;
    
        /// <summary>
        /// Separate from the Product navigation property; Saving requires both a non-empty
        /// ProductID and a resolved Product.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        private global::System.Guid _ProductID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                this.ReportPropertyChanging("PackageID");
                this._PackageID = StructuralObject.SetValidValue(value, "PackageID");
                this.ReportPropertyChanged("PackageID");
            }
        }
        private global::System.Nullable<global::System.Guid> _PackageID;
    
        /// <summary>
        /// Null is a valid price here, and Saving does not check it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> Price
        {
            get
            {
                return _Price;
            }
            set
            {
                this.ReportPropertyChanging("Price");
                this._Price = StructuralObject.SetValidValue(value, "Price");
                this.ReportPropertyChanged("Price");
            }
        }
        private global::System.Nullable<global::System.Decimal> _Price;
    
        /// <summary>
        /// Both dates are nullable and Saving looks at neither, so a product with no activation or
        /// deactivation date is accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> ActivationDate
        {
            get
            {
                return _ActivationDate;
            }
            set
            {
                this.ReportPropertyChanging("ActivationDate");
                this._ActivationDate = StructuralObject.SetValidValue(value, "ActivationDate");
                this.ReportPropertyChanged("ActivationDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ActivationDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> DeactivationDate
        {
            get
            {
                return _DeactivationDate;
            }
            set
            {
                this.ReportPropertyChanging("DeactivationDate");
                this._DeactivationDate = StructuralObject.SetValidValue(value, "DeactivationDate");
                this.ReportPropertyChanged("DeactivationDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DeactivationDate;
    
        #endregion
   
        #region Navigation Properties

        /// <summary>
        /// Each read returns the collection held by the relationship manager for the
        /// ChannelProductChannelProductSetting association. XmlIgnore and SoapIgnore keep it out of
        /// XML and SOAP output, while the data contract still carries it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelProductChannelProductSetting", "ChannelProductSetting")]
        public EntityCollection<ChannelProductSetting> Settings
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.ChannelProductSetting>("Callator.ChannelProductChannelProductSetting", "ChannelProductSetting");
            }
            set
            {
                // Assigning null is ignored and the current collection is kept; a non-null
                // collection is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.ChannelProductSetting>("Callator.ChannelProductChannelProductSetting", "ChannelProductSetting", value);
                }
            }
        }

        /// <summary>
        /// Reading returns the reference's Value, which is null when no channel is linked; Saving
        /// treats that as a missing channel.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ChannelChannelProduct", "Channel")]
        public Channel Channel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.ChannelChannelProduct", "Channel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.ChannelChannelProduct", "Channel").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<Channel> ChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Channel>("Callator.ChannelChannelProduct", "Channel");
            }
            set
            {
                // Null is ignored, so the existing Channel reference survives; otherwise the
                // supplied reference is attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Channel>("Callator.ChannelChannelProduct", "Channel", value);
                }
            }
        }
    
        /// <summary>
        /// Resolved under the ProductChannelProduct association; a null result fails the product
        /// check in Saving even when ProductID is set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductChannelProduct", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductChannelProduct", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductChannelProduct", "Product").Value = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductChannelProduct", "Product");
            }
            set
            {
                // Same null rule as ChannelReference: only a non-null reference replaces the
                // current Product reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.ProductChannelProduct", "Product", value);
                }
            }
        }

        #endregion


        
        #region CallatorObject Members

        /// <summary>
        /// The empty body means a refresh leaves every value unchanged.
        /// </summary>
        public override void Refresh()
        {

        }

        public override UpdateResults Saved()
        {
            //nothing to do after save completed so far
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Checks the product before the channel and keeps going after a failure. A product with
        /// neither gets two errors, keyed ProductID and ChannelID, and the result is Invalid. With
        /// both IDs non-empty and both objects present, the result stays Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults ret = ValidationResults.Valid;

            // A non-empty ProductID is not enough on its own: a null Product also fails, so the
            // related object must be linked before saving.
            if (_ProductID == Guid.Empty || Product == null)
            {
                this.AddError("ProductID", "Please select a product");
                ret = ValidationResults.Invalid;
            }

            // The same rule applies to the channel: ChannelID must be non-empty and the Channel
            // object must be present.
            if (_ChannelID == Guid.Empty || Channel == null)
            {
                this.AddError("ChannelID", "Channel Required.");
                ret = ValidationResults.Invalid;
            }      
            
            return ret;
        }
        #endregion
    }
}
