/*
 * Represents a transfer of stock between two warehouses, as an Entity Framework entity of the
 * Callator model. It holds a date, a total value, and sent and received flags, each stored in a
 * private field behind notifying setters. It links to its detail rows through one collection. It
 * links to a source and a destination warehouse through two separate relationships that share the
 * role name Warehouse and differ only by relationship name. The factory that takes a data context
 * fills the date with the current UTC time, starts both flags false and the total at zero,
 * registers the transfer with the context, then clears _Updating. Saving performs no checks.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// IsReference keeps object identity during data contract serialization, so the detail rows and
    /// warehouses that refer back to this transfer serialize as shared references.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InventoryTransfer")]
    public class InventoryTransfer : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InventoryTransfer object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="totalValue">Initial value of the TotalValue property.</param>
        /// <param name="sent">Initial value of the Sent property.</param>
        /// <param name="received">Initial value of the Received property.</param>
        public static InventoryTransfer CreateInventoryTransfer(global::System.Guid id, global::System.DateTime modified, global::System.DateTime date, global::System.Decimal totalValue, global::System.Boolean sent, global::System.Boolean received)
        {
            // Every value goes through a public setter, so each raises notifications. The object
            // is not registered with any data context.
            InventoryTransfer inventoryTransfer = new InventoryTransfer();
            inventoryTransfer.ID = id;
            inventoryTransfer.Modified = modified;
            inventoryTransfer.Date = date;
            inventoryTransfer.TotalValue = totalValue;
            inventoryTransfer.Sent = sent;
            inventoryTransfer.Received = received;
            return inventoryTransfer;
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
                // Writing the key it already holds is skipped, so no notifications fire for that
                // no-op write.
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
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal TotalValue
        {
            get
            {
                return _TotalValue;
            }
            set
            {
                ReportPropertyChanging("TotalValue");
                _TotalValue = StructuralObject.SetValidValue(value, "TotalValue");
                ReportPropertyChanged("TotalValue");
            }
        }
        private global::System.Decimal _TotalValue;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> SourceWarehouseID
        {
            // Nullable scalar holding a warehouse key alongside the SourceWarehouse navigation
            // property. Null means no key value is stored in this field.
            get
            {
                return _SourceWarehouseID;
            }
            set
            {
                ReportPropertyChanging("SourceWarehouseID");
                _SourceWarehouseID = StructuralObject.SetValidValue(value, "SourceWarehouseID");
                ReportPropertyChanged("SourceWarehouseID");
            }
        }
        private global::System.Nullable<global::System.Guid> _SourceWarehouseID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> DestinationWarehouseID
        {
            get
            {
                return _DestinationWarehouseID;
            }
            set
            {
                ReportPropertyChanging("DestinationWarehouseID");
                _DestinationWarehouseID = StructuralObject.SetValidValue(value, "DestinationWarehouseID");
                ReportPropertyChanged("DestinationWarehouseID");
            }
        }
        private global::System.Nullable<global::System.Guid> _DestinationWarehouseID;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Sent
        {
            get
            {
                return _Sent;
            }
            set
            {
                ReportPropertyChanging("Sent");
                _Sent = StructuralObject.SetValidValue(value, "Sent");
                ReportPropertyChanged("Sent");
            }
        }
        private global::System.Boolean _Sent;
        
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Received
        {
            get
            {
                return _Received;
            }
            set
            {
                ReportPropertyChanging("Received");
                _Received = StructuralObject.SetValidValue(value, "Received");
                ReportPropertyChanged("Received");
            }
        }
        private global::System.Boolean _Received;

        #endregion

        #region Navigation Properties
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransferDetail")]
        public EntityCollection<global::Evolution.API.InventoryTransferDetail> Details
        {
            get
            {
                // Returns the live collection of transfer detail rows for this transfer, looked up
                // by relationship name and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.InventoryTransferDetail>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransferDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.InventoryTransferDetail>("Callator.FK_InventoryTransferDetails_InventoryTransfers", "InventoryTransferDetail", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryTransfers_Warehouses", "Warehouse")]
        public global::Evolution.API.Warehouse SourceWarehouse
        {
            get
            {
                // Reads through FK_InventoryTransfers_Warehouses. DestinationWarehouse uses the
                // same role name Warehouse, so only this relationship string decides which
                // warehouse is returned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.FK_InventoryTransfers_Warehouses", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.FK_InventoryTransfers_Warehouses", "Warehouse").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.Warehouse> SourceWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.FK_InventoryTransfers_Warehouses", "Warehouse");
            }
            set
            {
                // Null is skipped, so assigning null leaves the current source reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Warehouse>("Callator.FK_InventoryTransfers_Warehouses", "Warehouse", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WarehouseInventoryTransfer", "Warehouse")]
        public global::Evolution.API.Warehouse DestinationWarehouse
        {
            get
            {
                // Reads through WarehouseInventoryTransfer. Swapping this string with the source
                // one would swap which warehouse each property returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseInventoryTransfer", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseInventoryTransfer", "Warehouse").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.Warehouse> DestinationWarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseInventoryTransfer", "Warehouse");
            }
            set
            {
                // A null assignment is ignored here as well, keeping the existing destination
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Warehouse>("Callator.WarehouseInventoryTransfer", "Warehouse", value);
                }
            }
        }

        #endregion

        public override void Refresh()
        {
        }

        public override ValidationResults Saving()
        {
            // No rules are checked, so a transfer without warehouses, details or a non-zero total
            // passes this hook.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Builds a transfer inside DataContext. Modified keeps DateTime.MinValue, ModifiedByID
        /// stays null, and no warehouses or details are linked.
        /// </summary>
        public static InventoryTransfer CreateInventoryTransfer(CallatorContainer DataContext)
        {
            InventoryTransfer ret = new InventoryTransfer();
            ret.ID = Database.NewGuid();
            // Uses UTC, not local time. A transfer created at 09:00 local in a UTC+2 zone gets a
            // Date of 07:00.
            ret._Date = DateTime.UtcNow;
            // These fields are written directly, so none of these defaults raise change
            // notifications.
            ret._Sent = false;
            ret._Received = false;
            ret._TotalValue = decimal.Zero;
            // DataContext must not be null. It is dereferenced here, and a null value throws a
            // NullReferenceException after the fields are already set.
            DataContext.AddToInventoryTransfers(ret);
            // _Updating is cleared only once the transfer is registered with the context.
            ret._Updating = false;
            return ret;
        }
    }
}
