/*
 * Represents one stock count of a warehouse as an Entity Framework entity, and when a completed
 * count is first saved it turns the counted differences into inventory adjustments. The scalar
 * properties wrap private fields and report each change to the framework, and the navigation
 * properties reach the warehouse and the per-item detail rows through the relationship manager.
 * Setting Completed while _Updating is true also records the value as OriginalCompletedOn. Saved
 * compares the two to find the first completion, then writes an inventory item per changed detail
 * with a per-unit valuation and moves the location quantity by the same difference.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caltanex;
namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="StockCount")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class StockCount : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new StockCount object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="warehouseID">Initial value of the WarehouseID property.</param>
        /// <param name="started">Initial value of the Started property.</param>
        /// <param name="startedByID">Initial value of the StartedByID property.</param>
        /// <param name="accountingStyle">Initial value of the AccountingStyle property.</param>
        public static StockCount CreateStockCount(global::System.Guid id, global::System.DateTime modified, global::System.Guid warehouseID, global::System.DateTime started, global::System.Guid startedByID, global::System.Int32 accountingStyle)
        {
            // Sets each required value through its public setter, so every assignment raises the
            // framework's change notifications; unlike the overload below, it does not add the
            // entity to a context or touch _Updating.
            StockCount stockCount = new StockCount();
            stockCount.ID = id;
            stockCount.Modified = modified;
            stockCount.WarehouseID = warehouseID;
            stockCount.Started = started;
            stockCount.StartedByID = startedByID;
            stockCount.AccountingStyle = accountingStyle;
            return stockCount;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Notifications are raised only when the key really changes; the other scalar
                // setters report a change on every assignment, even of an equal value.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID = default(global::System.Guid);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reports the change even when the new value equals the old one, so reassigning
                // the same timestamp still marks the property as changed.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified = default(global::System.DateTime);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID = default(Nullable<global::System.Guid>);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
            }
        }
        private global::System.Guid _WarehouseID = default(global::System.Guid);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Started
        {
            get
            {
                return _Started;
            }
            set
            {
                ReportPropertyChanging("Started");
                _Started = StructuralObject.SetValidValue(value, "Started");
                ReportPropertyChanged("Started");
            }
        }
        private global::System.DateTime _Started = default(global::System.DateTime);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Completed
        {
            get
            {
                return _Completed;
            }
            set
            {
                // Runs before the framework is told of the change, so OriginalCompletedOn is
                // captured from the incoming value while _Updating is set; outside that state the
                // original stays as it was and Saved can see a new completion.
                OnCompletedChanging(value);
                ReportPropertyChanging("Completed");
                _Completed = StructuralObject.SetValidValue(value, "Completed");
                ReportPropertyChanged("Completed");
            }
        }
        private Nullable<global::System.DateTime> _Completed = default(Nullable<global::System.DateTime>);
        /// <summary>
        /// Holds the completion time as it was when the entity was loaded or last saved. Saved compares against
        /// it to detect the first completion.
        /// </summary>
        private Nullable<global::System.DateTime> OriginalCompletedOn = null;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid StartedByID
        {
            get
            {
                return _StartedByID;
            }
            set
            {
                ReportPropertyChanging("StartedByID");
                _StartedByID = StructuralObject.SetValidValue(value, "StartedByID");
                ReportPropertyChanged("StartedByID");
            }
        }
        private global::System.Guid _StartedByID = default(global::System.Guid);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompletedByID
        {
            get
            {
                return _CompletedByID;
            }
            set
            {
                ReportPropertyChanging("CompletedByID");
                _CompletedByID = StructuralObject.SetValidValue(value, "CompletedByID");
                ReportPropertyChanged("CompletedByID");
            }
        }
        private Nullable<global::System.Guid> _CompletedByID = default(Nullable<global::System.Guid>);
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AccountingStyle
        {
            get
            {
                return _AccountingStyle;
            }
            set
            {
                ReportPropertyChanging("AccountingStyle");
                _AccountingStyle = StructuralObject.SetValidValue(value, "AccountingStyle");
                ReportPropertyChanged("AccountingStyle");
            }
        }
        private global::System.Int32 _AccountingStyle = default(global::System.Int32);

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_WarehouseStockCounts_Warehouses", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                // The related warehouse is read from the relationship manager, not from
                // WarehouseID, so it is null until the reference is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_WarehouseStockCounts_Warehouses", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_WarehouseStockCounts_Warehouses", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_WarehouseStockCounts_Warehouses", "Warehouse");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place instead of
                // clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_WarehouseStockCounts_Warehouses", "Warehouse", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCountDetail")]
        public EntityCollection<StockCountDetail> Details
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StockCountDetail>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCountDetail");
            }
            set
            {
                // As with WarehouseReference, assigning null leaves the current detail collection
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StockCountDetail>("Callator.FK_WarehouseStockCountDetails_WarehouseStockCounts", "WarehouseStockCountDetail", value);
                }
            }
        }

        #endregion
    
        /// <summary>
        /// Records the value being assigned to Completed as the original only while _Updating is
        /// true, so completion times set in that state are not treated as new by Saved.
        /// </summary>
        private void OnCompletedChanging(DateTime? value)
        {
            if (_Updating)
                OriginalCompletedOn = value;
        }
    
        /// <summary>
        /// Has nothing to reload for this entity, so the override is empty.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Posts the stock count's differences to inventory once, on the save that first gives it a
        /// completion time; every path returns Successfull.
        /// </summary>
        public override UpdateResults Saved()
        {
            // A first completion means Completed now has a value but OriginalCompletedOn does not;
            // saving an already completed count, or one with no completion time, skips the
            // adjustments.
            if (Completed != null && OriginalCompletedOn == null)
            {
                // The connection is disposed after the whole loop and is used only by the
                // valuation query; details whose new quantity is missing or equal to the original
                // are skipped, so each adjustment below has a non-zero quantity.
                using (var Conn = ApplicationSettings.Connection)
                    foreach (var scd in Details.Where(scd => scd.NewQuantity != null && scd.NewQuantity != scd.OriginalQuantity))
                    {
                        // The adjustment is tied to this count through ItemID and carries the
                        // count's accounting style.
                        var ii = InventoryItem.CreateInventoryItem(scd.Inventory, AccountingStyle);
                        ii.ItemID = ID;
                        // The quantity is the signed difference, e.g. an original of 10 and a new
                        // count of 7 gives -3, a removal from stock.
                        ii.Quantity = scd.NewQuantity.Value - scd.OriginalQuantity;
                        // The location's stored quantity moves by the same difference as the
                        // inventory item, e.g. 10 becomes 7 in the example above.
                        if (scd.InventoryLocation != null && scd.NewQuantity != null)
                            scd.InventoryLocation.Quantity += scd.NewQuantity.Value - scd.OriginalQuantity;

                        // Calculate the price that we will ascribe to the removed inventory

                        decimal valuation = 0;

                        // Only removals are valued through the database function, which is asked
                        // for the value of the absolute number of units (3 for a quantity of -3)
                        // in the current user's division.
                        if (ii.Quantity < 0)
                        {
                            // Get the inventory valuation of the items being removed from inventory

                            valuation = Database.DecimalValue("SELECT dbo.InventoryValuation(@InventoryID, @Units, @DivisionID)", Conn,
                              new DBParam("InventoryID", scd.InventoryID),
                              new DBParam("Units", Math.Abs(ii.Quantity)),
                              new DBParam("DivisionID", CurrentUser.Division.ID));
                        }

                        // Used for additions, and for removals when the function returned zero:
                        // the product's valuation total is taken from the first valuation that
                        // covers today and either has no division or matches the warehouse owner,
                        // falling back to the product's Cost, then multiplied by the signed
                        // quantity.
                        if (valuation == 0)
                            valuation = (from v in DataContext.ProductSet
                                   where v.ID == scd.Inventory.ProductID
                                   select
                                       (from val in v.Valuations
                                        where (val.CompanyDivisionID == null || val.CompanyDivisionID == scd.Inventory.Warehouse.OwnerID) && val.StartDate <= DateTime.Today && (val.EndDate == null || val.EndDate.Value >= DateTime.Today)
                                        select (decimal?)val.Total).FirstOrDefault() ?? v.Cost).First() * ConvertEx.ToDecimal(ii.Quantity);

                        // Converts the total to a per-unit figure, dropping the sign. For a
                        // removal of 3 units valued at -45 or 45 the result is 15; for an addition
                        // of 4 units at a total of 10 the fallback gives 40, so the result is 10.
                        ii.Valuation = Math.Abs(valuation) / Math.Abs(ConvertEx.ToDecimal(ii.Quantity));
                    }
                // Marks the completion as posted, so a later Saved call on the same instance does
                // not create the adjustments a second time.
                OriginalCompletedOn = Completed;
            }

            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Has no checks to make before saving, so every save is reported valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Creates a new count for a warehouse, adds it to the given context and leaves it ready
        /// for edits.
        /// </summary>
        public static StockCount CreateStockCount(Guid WarehouseID, CallatorContainer DataContext)
        {
            StockCount p = new StockCount();

            // ID and AccountingStyle are written to their fields directly, so no change
            // notifications are raised for them; WarehouseID and Started go through their setters.
            p._ID = Database.NewGuid();
            p.WarehouseID = WarehouseID;
            // Started is stored in UTC, while the valuation lookup in Saved compares dates against
            // local DateTime.Today.
            p.Started = DateTime.UtcNow;
            p._AccountingStyle = 1;

            // The entity is added to the context before _Updating is cleared, so only assignments
            // made after this point, such as setting Completed, escape being recorded as the
            // original completion.
            DataContext.AddToStockCounts(p);
            p._Updating = false;

            return p; 
        }
    }
}
