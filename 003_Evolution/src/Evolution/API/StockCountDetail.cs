/*
 * An Entity Framework entity for one line of a stock count, holding an inventory item's original
 * quantity, an optional new quantity, and optional audit and location IDs. Each scalar property
 * wraps a private field and calls ReportPropertyChanging and ReportPropertyChanged around the
 * write so the object context can track the change. The navigation properties hold no fields of
 * their own; they go through the RelationshipManager to the linked StockCount, Inventory and
 * InventoryLocation. Two factories build instances: one from raw key values, and one that links a
 * new detail to a given StockCount and adds it to that count's DataContext. The save and refresh
 * hooks inherited from CallatorObject are overridden with no-op bodies that report success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Maps the class to the StockCountDetail entity in the Callator model. IsReference=true makes
    /// the data-contract serializer keep object identity, so an entity reached twice through
    /// navigation properties is written once rather than duplicated.
    /// </summary>
    [Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="StockCountDetail")]
	[DataContract(IsReference=true)]
    public class StockCountDetail : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Sets only the non-nullable scalars, through the public setters, so change notifications
        /// fire. It adds the object to no context and sets no navigation property. ModifiedByID,
        /// NewQuantity, UpdatedByID, UpdatedOn and InventoryLocationID stay null.
        /// </summary>
        public static StockCountDetail CreateStockCountDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid stockCountID, global::System.Guid inventoryID, global::System.Double originalQuantity)
        {
            StockCountDetail stockCountDetail = new StockCountDetail();
            stockCountDetail.ID = id;
            stockCountDetail.Modified = modified;
            stockCountDetail.StockCountID = stockCountID;
            stockCountDetail.InventoryID = inventoryID;
            stockCountDetail.OriginalQuantity = originalQuantity;
            return stockCountDetail;
        }
        /// <summary>
        /// EntityKeyProperty=true marks this as the entity key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
            get
            {
                return _ID;
            }
            set
            {
                // Only this setter compares first. Assigning the current ID raises no
                // notifications, while the other setters raise them on every assignment, even for
                // an unchanged value.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
		}
        private global::System.Guid _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
            get
            {
                return _Modified;
            }
            set
            {
                // No equality check, so writing the same timestamp still reports a change.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Null is accepted here, since the model declares the property nullable.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid StockCountID
        {
            get
            {
                return _StockCountID;
            }
            set
            {
                ReportPropertyChanging("StockCountID");
                _StockCountID = StructuralObject.SetValidValue(value, "StockCountID");
                ReportPropertyChanged("StockCountID");
            }
        }
        private global::System.Guid _StockCountID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                ReportPropertyChanging("InventoryID");
                _InventoryID = StructuralObject.SetValidValue(value, "InventoryID");
                ReportPropertyChanged("InventoryID");
            }
        }
        private global::System.Guid _InventoryID;
    
        /// <summary>
        /// Required in the model; the second factory leaves it at 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double OriginalQuantity
        {
            get
            {
                return _OriginalQuantity;
            }
            set
            {
                ReportPropertyChanging("OriginalQuantity");
                _OriginalQuantity = StructuralObject.SetValidValue(value, "OriginalQuantity");
                ReportPropertyChanged("OriginalQuantity");
            }
        }
        private global::System.Double _OriginalQuantity;
    
        /// <summary>
        /// Nullable, unlike OriginalQuantity, so a detail can exist before any new quantity is
        /// entered. Neither factory sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> NewQuantity
        {
            get
            {
                return _NewQuantity;
            }
            set
            {
                ReportPropertyChanging("NewQuantity");
                _NewQuantity = StructuralObject.SetValidValue(value, "NewQuantity");
                ReportPropertyChanged("NewQuantity");
            }
        }
        private Nullable<global::System.Double> _NewQuantity;

        /// <summary>
        /// Neither factory sets this; it stays null until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> UpdatedByID
        {
            get
            {
                return _UpdatedByID;
            }
            set
            {
                ReportPropertyChanging("UpdatedByID");
                _UpdatedByID = StructuralObject.SetValidValue(value, "UpdatedByID");
                ReportPropertyChanged("UpdatedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _UpdatedByID;
    
        /// <summary>
        /// Neither factory fills this either, so it is null on new details.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                ReportPropertyChanging("UpdatedOn");
                _UpdatedOn = StructuralObject.SetValidValue(value, "UpdatedOn");
                ReportPropertyChanged("UpdatedOn");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UpdatedOn;
    
        /// <summary>
        /// A scalar ID kept separately from the InventoryLocation navigation property below. The
        /// shown code does not keep the two in step.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> InventoryLocationID
        {
            get
            {
                return _InventoryLocationID;
            }
            set
            {
                ReportPropertyChanging("InventoryLocationID");
                _InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
                ReportPropertyChanged("InventoryLocationID");
            }
        }
        private global::System.Nullable<global::System.Guid> _InventoryLocationID;

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related object out of XML and SOAP serialization,
        /// while DataMember keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
    	[DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCount")]
        public StockCount StockCount
        {
            get
            {

                // Looks up the reference by relationship name and role on each call. Value is null
                // when no StockCount is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StockCount>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StockCount>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCount").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for Load or IsLoaded checks. It is hidden from
        /// designers by Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<StockCount> StockCountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StockCount>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCount");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays. A non-null one is
                // attached through InitializeRelatedReference, the path deserialization uses to
                // rebuild the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StockCount>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCount", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryStockCountDetail", "Inventory")]
        public Inventory Inventory
        {
            get
            {
                // Same pattern as StockCount, using the InventoryStockCountDetail relationship. It
                // returns null when no inventory item is linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.InventoryStockCountDetail", "Inventory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.InventoryStockCountDetail", "Inventory").Value = value;
            }
        }
        /// <summary>
        /// The DataMember above still applies to InventoryReference; the blank line does not detach
        /// it.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]

        public EntityReference<Inventory> InventoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.InventoryStockCountDetail", "Inventory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory>("Callator.InventoryStockCountDetail", "Inventory", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryLocationStockCountDetail", "InventoryLocation")]
        public InventoryLocation InventoryLocation
        {
            get
            {
                // Uses the InventoryLocationStockCountDetail relationship. The result can be null,
                // matching the nullable InventoryLocationID.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationStockCountDetail", "InventoryLocation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationStockCountDetail", "InventoryLocation").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<InventoryLocation> InventoryLocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationStockCountDetail", "InventoryLocation");
            }
            set
            {
                // As with the other references, null is ignored, and a non-null value replaces the
                // reference through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.InventoryLocationStockCountDetail", "InventoryLocation", value);
                }
            }
        }
        #endregion
        #region Methods
    
        /// <summary>
        /// Empty body, so a refresh through the base-class hook does nothing for this entity.
        /// </summary>
        public override void Refresh()
        {
        }
        /// <summary>
        /// Always reports success and does no post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Always returns Valid, so no rule in this class can block a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Creates a detail already attached to a stock count. sc and its DataContext must be
        /// non-null, because the add step dereferences both. Modified stays at DateTime's default
        /// and OriginalQuantity at 0 until the caller sets them.
        /// </summary>
        public static StockCountDetail CreateStockCountDetail(StockCount sc)
        {
            StockCountDetail detail = new StockCountDetail();
            // Writes the backing field directly, skipping the ID setter, so no change
            // notifications are raised for the new key.
            detail._ID = Database.NewGuid();
            // Links the parent through the RelationshipManager before the detail is added to the
            // parent's context.
            detail.StockCount = sc;
            sc.DataContext.AddToStockCountDetails(detail);
            // Cleared only after AddToStockCountDetails, so the add runs with the inherited flag
            // as the constructor left it.
            detail._Updating = false;

            return detail;
        }

        #endregion
    }
}
