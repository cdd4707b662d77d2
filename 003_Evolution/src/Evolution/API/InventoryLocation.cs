/*
 * Represents one named stock location of an inventory record, holding a quantity and an optional
 * expiry, as an Entity Framework entity of the Callator model. Scalar properties store values in
 * private fields and wrap each write in changing and changed notifications. A single reference
 * leads back to the owning Inventory. Collections, resolved by relationship name through the
 * relationship manager, lead to the stock count, shipment, order, bill, purchase order and invoice
 * detail rows that point at this location. The factory taking an Inventory registers the new
 * location with that inventory's data context before linking it, then gives it an empty name and
 * clears _Updating. Saving reports every location as valid.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// With IsReference on the data contract, the many back references from detail rows to this
    /// location serialize as shared references instead of copies.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InventoryLocation")]
    public class InventoryLocation : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InventoryLocation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        public static InventoryLocation CreateInventoryLocation(global::System.Guid id, global::System.DateTime modified, global::System.String name, global::System.Double quantity)
        {
            // Uses the public setters, so notifications fire and Name is checked against null. The
            // object is not attached to any data context.
            InventoryLocation inventoryLocation = new InventoryLocation();
            inventoryLocation.ID = id;
            inventoryLocation.Modified = modified;
            inventoryLocation.Name = name;
            inventoryLocation.Quantity = quantity;
            return inventoryLocation;
        }

        #endregion
        #region Primitive Properties
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the current key does nothing, so no notifications are raised for
                // that no-op write.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue reject a null name. String.Empty, which
                // the Inventory factory uses, is accepted.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Double Quantity
        {
            // Quantity is a double, so fractional amounts such as 2.5 can be held. Rounding
            // follows floating-point rules, not decimal ones.
            get
            {
                return _Quantity;
            }
            set
            {
                ReportPropertyChanging("Quantity");
                _Quantity = StructuralObject.SetValidValue(value, "Quantity");
                ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Double _Quantity;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> ExpiresOn
        {
            // Null means no expiry is recorded. The factory below never sets it, so new locations
            // start with no expiry.
            get
            {
                return _ExpiresOn;
            }
            set
            {
                ReportPropertyChanging("ExpiresOn");
                _ExpiresOn = StructuralObject.SetValidValue(value, "ExpiresOn");
                ReportPropertyChanged("ExpiresOn");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ExpiresOn;

        #endregion

        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // No checks are made, so any location state, including an empty name or a zero
            // quantity, passes this hook.
            return ValidationResults.Valid;
        }

        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Inventory out of XML and SOAP output.
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryLocations_Inventory", "Inventory")]
        public global::Evolution.API.Inventory Inventory
        {
            get
            {
                // Looks up the reference by relationship name and role, then returns its Value.
                // The result is null when no Inventory is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Inventory>("Callator.FK_InventoryLocations_Inventory", "Inventory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Inventory>("Callator.FK_InventoryLocations_Inventory", "Inventory").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<global::Evolution.API.Inventory> InventoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Inventory>("Callator.FK_InventoryLocations_Inventory", "Inventory");
            }
            set
            {
                // A null assignment is skipped, so the reference already held by the relationship
                // manager is left unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Inventory>("Callator.FK_InventoryLocations_Inventory", "Inventory", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryLocationStockCountDetail", "StockCountDetail")]
        public EntityCollection<global::Evolution.API.StockCountDetail> StockCountDetails
        {
            get
            {
                // Returns the live collection the relationship manager keeps for this
                // relationship. Adding a detail to it relates that detail to this location.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.StockCountDetail>("Callator.InventoryLocationStockCountDetail", "StockCountDetail");
            }
            set
            {
                // Null is ignored here, so the collection cannot be replaced by null. Only a
                // non-null collection is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.StockCountDetail>("Callator.InventoryLocationStockCountDetail", "StockCountDetail", value);
                }
            }
        }
        /// <summary>
        /// The property name Shipments differs from the role name
        /// ShipmentManifestInventoryLocation. Code must use the property name, while the strings
        /// below must match the model.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShipmentManifestInventoryLocations_InventoryLocations", "ShipmentManifestInventoryLocation")]
        public EntityCollection<global::Evolution.API.ShipmentManifestInventoryLocation> Shipments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ShipmentManifestInventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "ShipmentManifestInventoryLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ShipmentManifestInventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_InventoryLocations", "ShipmentManifestInventoryLocation", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryLocationOrderDetail", "OrderDetail")]
        public EntityCollection<global::Evolution.API.OrderDetail> OrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.OrderDetail>("Callator.InventoryLocationOrderDetail", "OrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.OrderDetail>("Callator.InventoryLocationOrderDetail", "OrderDetail", value);
                }
            }
        }
        /// <summary>
        /// The relationship name string must match the model exactly. A mismatch with the model's
        /// association name fails only when the collection is looked up at run time.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_InventoryLocations", "BillDetail")]
        public EntityCollection<global::Evolution.API.BillDetail> BillDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.BillDetail>("Callator.FK_MemberBillDetails_InventoryLocations", "BillDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.BillDetail>("Callator.FK_MemberBillDetails_InventoryLocations", "BillDetail", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPurchaseOrderDetails_InventoryLocations", "PurchaseOrderDetail")]
        public EntityCollection<global::Evolution.API.PurchaseOrderDetail> PurchaseOrderDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.PurchaseOrderDetail>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "PurchaseOrderDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.PurchaseOrderDetail>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "PurchaseOrderDetail", value);
                }
            }
        }
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryLocationInvoiceDetail", "InvoiceDetail")]
        public EntityCollection<global::Evolution.API.InvoiceDetail> InvoiceDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InvoiceDetail>("Callator.InventoryLocationInvoiceDetail", "InvoiceDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InvoiceDetail>("Callator.InventoryLocationInvoiceDetail", "InvoiceDetail", value);
                }
            }
        }

        /// <summary>
        /// Builds a location attached to Inventory i. Modified and Quantity keep their defaults,
        /// DateTime.MinValue and 0.0, and ExpiresOn stays null.
        /// </summary>
        public static InventoryLocation CreateInventoryLocation(Inventory i)
        {
            InventoryLocation ret = new InventoryLocation();
            ret.ID = Database.NewGuid();
            // Registration with i's data context happens before the Inventory link, the reverse of
            // the order in the serial number factory. If i is null, this line throws a
            // NullReferenceException before anything is linked.
            i.DataContext.AddToInventoryLocationSet(ret);
            ret.Inventory = i;
            // Goes through the setter, so notifications fire for Name. The empty string satisfies
            // the non-null rule.
            ret.Name = String.Empty;            
            // _Updating is cleared last, once key, context registration, Inventory link and name
            // are set.
            ret._Updating = false;
            return ret;
        }
        #endregion
    }
}
