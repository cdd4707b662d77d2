/*
 * Represents one inventory movement row in the object context: a signed quantity, a per-unit
 * valuation, a date, a batch number, the inventory record it belongs to and the transaction that
 * ItemID points to. Each scalar setter wraps its write in changing and changed notifications so
 * the context can track edits. Saving checks that the item has a transaction and that the accounts
 * needed for its sign and ItemType exist. Saved relies on those checks: for newly added non-zero
 * rows it fills in a missing valuation, then posts a debit and a credit of equal amount to
 * accounts chosen by ItemType. ItemType is worked out by looking up ItemID among tracked entities
 * and database sets.
 */
namespace Evolution.API
{
    using System;
    using System.Linq;
    
    
    ///<summary>
    /// No Metadata Documentation available.
    ///</summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="InventoryItem")]
    public class InventoryItem : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InventoryItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="valuation">Initial value of the Valuation property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="batchNo">Initial value of the BatchNo property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="quality">Initial value of the Quality property.</param>
        /// <param name="inventoryID">Initial value of the InventoryID property.</param>
        public static InventoryItem CreateInventoryItem(global::System.Guid id, global::System.DateTime modified, global::System.Decimal valuation, global::System.DateTime date, global::System.String batchNo, global::System.Double quantity, global::System.Byte quality, global::System.Guid inventoryID)
        {
            // Sets every non-nullable scalar. ItemID, ModifiedByID and both adjustment links stay
            // null, so an item built only this way fails the ItemID check in Saving until it is
            // linked to a transaction.
            InventoryItem inventoryItem = new InventoryItem();
            inventoryItem.ID = id;
            inventoryItem.Modified = modified;
            inventoryItem.Valuation = valuation;
            inventoryItem.Date = date;
            inventoryItem.BatchNo = batchNo;
            inventoryItem.Quantity = quantity;
            inventoryItem.Quality = quality;
            inventoryItem.InventoryID = inventoryID;
            return inventoryItem;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips the notifications when the value is unchanged; every
                // other setter below reports a change on each assignment, even of the same value.
                if (_ID != value)
                {
                    // The changing notice must come before the field write and the changed notice
                    // after it, so the change tracker sees the old value and then the new one.
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Valuation
        {
            get
            {
                return _Valuation;
            }
            set
            {
                this.ReportPropertyChanging("Valuation");
                _Valuation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Valuation");
                this.ReportPropertyChanged("Valuation");
            }
        }
        private global::System.Decimal _Valuation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                _ItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }
        private Nullable<global::System.Guid> _ItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BatchNo
        {
            get
            {
                return _BatchNo;
            }
            set
            {
                this.ReportPropertyChanging("BatchNo");
                // The false argument marks BatchNo as non-nullable, so SetValidValue throws a
                // ConstraintException on null; the factories below set it to an empty string
                // instead.
                _BatchNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "BatchNo");
                this.ReportPropertyChanged("BatchNo");
            }
        }
        private global::System.String _BatchNo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> InventoryAdjustmentInID
        {
            get
            {
                return _InventoryAdjustmentInID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryAdjustmentInID");
                _InventoryAdjustmentInID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryAdjustmentInID");
                this.ReportPropertyChanged("InventoryAdjustmentInID");
            }
        }
        private Nullable<global::System.Guid> _InventoryAdjustmentInID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> InventoryAdjustmentOutID
        {
            get
            {
                return _InventoryAdjustmentOutID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryAdjustmentOutID");
                _InventoryAdjustmentOutID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryAdjustmentOutID");
                this.ReportPropertyChanged("InventoryAdjustmentOutID");
            }
        }
        private Nullable<global::System.Guid> _InventoryAdjustmentOutID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private Nullable<global::System.Guid> OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                this.ReportPropertyChanging("OrderID");
                _OrderID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderID");
                this.ReportPropertyChanged("OrderID");
            }
        }
        private Nullable<global::System.Guid> _OrderID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                this.ReportPropertyChanging("Quantity");
                _Quantity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Quantity");
                this.ReportPropertyChanged("Quantity");
            }
        }
        private global::System.Double _Quantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                this.ReportPropertyChanging("Quality");
                _Quality = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Quality");
                this.ReportPropertyChanged("Quality");
            }
        }
        private global::System.Byte _Quality;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid InventoryID
        {
            get
            {
                return _InventoryID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryID");
                _InventoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "InventoryID");
                this.ReportPropertyChanged("InventoryID");
            }
        }
        private global::System.Guid _InventoryID;

        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InventoryItems_Inventory", "Inventory")]
        [System.Xml.Serialization.SoapIgnore]
        public Inventory Inventory
        {
            get
            {
                // Reads through the FK_InventoryItems_Inventory reference. Saving and Saved go on
                // from here to Warehouse, Product and AccountingRules, so that chain must be
                // reachable for any item being saved.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.FK_InventoryItems_Inventory", "Inventory").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.FK_InventoryItems_Inventory", "Inventory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Inventory> InventoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inventory>("Callator.FK_InventoryItems_Inventory", "Inventory");
            }
            set
            {
                // Only a non-null reference is attached; assigning null leaves the current
                // reference as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inventory>("Callator.FK_InventoryItems_Inventory", "Inventory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "InventoryItemInventoryItemSerialNos", "InventoryItemSerialNos")]
        [System.Xml.Serialization.XmlIgnoreAttribute]
        [System.Xml.Serialization.SoapIgnore]
        public global::System.Data.Objects.DataClasses.EntityCollection<InventoryItemSerialNo> SerialNumbers
        {
            get
            {
                // The serial numbers attached to this movement. For outgoing items, Saving checks
                // that each serial is in stock and Saved uses them to price the item.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InventoryItemSerialNo>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItemSerialNos");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InventoryItemSerialNo>("Callator.InventoryItemInventoryItemSerialNos", "InventoryItemSerialNos", value);
                }
            }
        }
        #endregion

        public override void Refresh()
        {
        }

        /// <summary>
        /// Has no EDM or data member attribute, so it is neither stored nor serialized and starts
        /// at 0 on each new object. A value of 1 makes Saved skip journal entries for stock count
        /// items; the last factory overload sets it.
        /// </summary>
        private int _AccountingStyle = 0;
        public int AccountingStyle
        {
            get
            {
                return _AccountingStyle;
            }
            set
            {
                _AccountingStyle = value;
            }
        }
        /// <summary>
        /// Posts the accounting for a newly added movement. It may change Valuation first and then
        /// creates two journal entries of equal amount in DataContext. Failures surface as
        /// exceptions rather than as a failed UpdateResults.
        /// </summary>
        public override UpdateResults Saved()
        {
            UpdateResults iResult = UpdateResults.Successfull;

            // Only rows in the Added state with a non-zero quantity are processed; modified,
            // unchanged or zero-quantity rows post nothing.
            if (this.Quantity != 0 && this.EntityState == System.Data.EntityState.Added)
            {
                // The division that owns the warehouse if there is one, otherwise the current
                // user's division. Saving picks its accounting rule with the same choice.
                Guid DivisionID = this.Inventory.Warehouse.OwnerID ?? CurrentUser.Division.ID;
                // Valuation is only derived when it is still zero; a caller-supplied valuation is
                // kept as it is.
                if (this.Valuation == 0.0M)
                {
                    // A negative quantity takes stock out, so its cost is looked up from existing
                    // stock.
                    if (this.Quantity < 0)
                    {
                        // Serial pricing is used only when serials are attached and the product
                        // requires them; otherwise the database functions below are used.
                        if (this.SerialNumbers.Any() && this.Inventory.Product.SerialNumberRule == SerialNumberRules.Required)
                        {
                            foreach (string sn in (from sn in this.SerialNumbers select sn.SerialNo))
                            {
                                // For each serial, takes the valuation of the most recent incoming
                                // item, with a positive quantity, in the same warehouse, product
                                // and package (both packages null or equal) that carries that
                                // serial. First throws if no such item exists, which Saving's
                                // serial check is meant to prevent.
                                var ii = this.DataContext.InventoryItemSet.Where(v => v.Inventory.WarehouseID == this.Inventory.WarehouseID 
                                                                                    && v.Inventory.ProductID == this.Inventory.ProductID 
                                                                                    && ((v.Inventory.PackageID == null && this.Inventory.PackageID == null)
                                                                                            || this.Inventory.PackageID == v.Inventory.PackageID)
                                                                                    && v.Quantity > 0
                                                                                    &&  v.SerialNumbers.Any(w => w.SerialNo == sn))
                                                           .OrderByDescending(v => v.Date)
                                                           .Select(v => v.Valuation).First();

                                this.Valuation += ii;
                            }

                            // Valuation started at zero, so it now holds the sum of the serials'
                            // unit costs, and dividing by the units taken out gives a per-unit
                            // average. Example: serials valued 10, 12 and 14 with Quantity -3 sum
                            // to 36, and 36 / 3 gives 12.
                            this.Valuation /= Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                        }
                        else
                        {
                            // The connection lives only for the two lookups and is disposed when
                            // the using block ends.
                            using (System.Data.IDbConnection conn = ApplicationSettings.Connection)
                            {
                                // Asks for the cost of taking this many units (passed as a
                                // positive number) from the inventory record in the division. A
                                // non-null result is a total, divided by the units further down:
                                // 50 for Units 4 gives a per-unit valuation of 12.5.
                                object val = Database.Value("SELECT dbo.InventoryValuation(@InventoryID, @Units, @Division)", conn, new DBParam[]
                                {
                                    new DBParam("InventoryID", this.Inventory.ID),
                                    new DBParam("Units", this.Quantity * -1),
                                    new DBParam("Division", DivisionID)
                                });

                                // With no inventory-level result, the product-level valuation is
                                // used instead and taken as a per-unit value without division. If
                                // that is also null, an ArgumentException naming the product model
                                // and warehouse stops the save.
                                if (Caltanex.Validation.Null(val))
                                {
                                    val = Database.Value("SELECT dbo.ProductValuation(@ProductID, @PackageID, @DivisionID, 0, GETUTCDATE(), NULL)", conn, new DBParam[]
                                    {
                                        new DBParam("ProductID", this.Inventory.ProductID),
                                        new DBParam("PackageID", this.Inventory.PackageID, true),
                                        new DBParam("DivisionID", DivisionID)
                                    });

                                    if (Caltanex.Validation.Null(val))
                                        throw new ArgumentException(String.Format("A valuation could not be found on item {0} in warehouse {1}. Please review your settings and correct your inventory as applicable.", this.Inventory.Product.Model, this.Inventory.Warehouse.Name));
                                    else
                                        this.Valuation = Caltanex.ConvertEx.ToDecimal(val);
                                }
                                else
                                    this.Valuation = Caltanex.ConvertEx.ToDecimal(val) / Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                            }
                        }
                    }
                    else
                    {
                        if (this.ItemType == InventoryItem.ItemTypes.CreditMemo)
                        {
                            switch (this.Inventory.Product.CostingModel)
                            {
                                case CostingModels.Valuation:
                                    break;
                                case CostingModels.Average:
                                    break;
                                case CostingModels.PurchaseOrder:
                                    break;
                            }
                        }
                    }
                }

                // Entries are posted only for a non-zero valuation, and never for a transfer in a
                // warehouse without an owning division. That second rule means the transfer
                // branches below only run when the warehouse has an OwningDivision.
                if (this.Valuation != 0.0M && !(this.ItemType == InventoryItem.ItemTypes.Transfer && this.Inventory.Warehouse.OwnerID == null))
                {
                    // First throws if the product has no rule for the division. Saving reports
                    // that case as a validation error.
                    var AccountingRule = (from ar in this.Inventory.Product.AccountingRules
                                          where ar.CompanyDivisionID == DivisionID
                                          select new { ar.InventoryAccountID, ar.COGSAccountID }).First();

                    JournalEntryTypes jeType;

                    // None and Shipment both fall to the default, so they post with the Shipment
                    // journal type.
                    switch (this.ItemType)
                    {
                        case InventoryItem.ItemTypes.Transfer:
                            jeType = JournalEntryTypes.InventoryTransfer;
                            break;
                        case InventoryItem.ItemTypes.Adjustment:
                            jeType = JournalEntryTypes.InventoryAdjustment;
                            break;
                        case InventoryItem.ItemTypes.Invoice:
                            jeType = JournalEntryTypes.Invoice;
                            break;
                        case InventoryItem.ItemTypes.CreditMemo:
                            jeType = JournalEntryTypes.ARCreditMemo;
                            break;
                        case InventoryItem.ItemTypes.StockCount:
                            jeType = JournalEntryTypes.StockCount;
                            break;
                        default:
                            jeType = JournalEntryTypes.Shipment;
                            break;
                    }

                    // A stock count under accounting style 1 returns at this point. Any valuation
                    // derived above has already been stored on the item, but no entries are
                    // created.
                    if (ItemType == InventoryItem.ItemTypes.StockCount && AccountingStyle == 1)
                        return UpdateResults.Successfull;

                    // Outgoing stock credits the inventory asset account and debits a counterpart
                    // chosen by ItemType. Both amounts equal the unit valuation times the units
                    // removed: Valuation 12 and Quantity -3 give a 36 credit and a 36 debit.
                    if (this.Quantity < 0)
                    {
                        var JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        // .Value throws if the rule has no inventory account. Saving adds an error
                        // for that case when the quantity is non-zero.
                        JE.CompanyDivisionAccountID = AccountingRule.InventoryAccountID.Value;
                        JE.ItemID = this.ItemID;
                        JE.Credit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                        JE.ItemType = jeType;

                        switch (this.ItemType)
                        {
                            // Transfers debit the owning division's transfer account.
                            // OwningDivision is used without a fallback here because the condition
                            // above rules out warehouses with no owner.
                            case InventoryItem.ItemTypes.Transfer:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = this.Inventory.Warehouse.OwningDivision.InventoryTransferAccountID.Value;
                                JE.ItemID = this.ItemID;
                                JE.Debit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                                JE.ItemType = jeType;
                                break;
                            // Stock counts debit the inventory liability account of the owning
                            // division, or of the current user's division if the warehouse has
                            // none.
                            case InventoryItem.ItemTypes.StockCount:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = (this.Inventory.Warehouse.OwningDivision ?? CurrentUser.Division).InventoryLiabilityAccountID;
                                JE.ItemID = this.ItemID;
                                JE.Debit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                                JE.ItemType = jeType;
                                break;
                            // All other outgoing types, such as invoices and shipments, debit the
                            // product's COGS account for the division.
                            default:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = AccountingRule.COGSAccountID.Value;
                                JE.ItemID = this.ItemID;
                                JE.Debit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity * -1);
                                JE.ItemType = jeType;
                                break;
                        }
                    }
                    else
                    {
                        // Incoming stock mirrors the outgoing case: it debits the inventory asset
                        // account and credits a counterpart. Valuation 5 with Quantity 4 gives a
                        // 20 debit and a 20 credit.
                        var JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        JE.CompanyDivisionAccountID = AccountingRule.InventoryAccountID.Value;
                        JE.ItemID = this.ItemID;
                        JE.Debit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity);
                        JE.ItemType = jeType;

                        switch (this.ItemType)
                        {
                            case InventoryItem.ItemTypes.Transfer:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = this.Inventory.Warehouse.OwningDivision.InventoryTransferAccountID.Value;
                                JE.ItemID = this.ItemID;
                                JE.Credit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity);
                                JE.ItemType = jeType;
                                break;
                            // A credit memo credits COGS back, the reverse of the COGS debit an
                            // outgoing sale makes.
                            case InventoryItem.ItemTypes.CreditMemo:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = AccountingRule.COGSAccountID.Value;
                                JE.ItemID = this.ItemID;
                                JE.Credit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity);
                                JE.ItemType = jeType;
                                break;
                            case InventoryItem.ItemTypes.StockCount:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                JE.CompanyDivisionAccountID = (this.Inventory.Warehouse.OwningDivision ?? CurrentUser.Division).InventoryLiabilityAccountID;
                                JE.ItemID = this.ItemID;
                                JE.Credit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity);
                                JE.ItemType = jeType;
                                break;
                            default:
                                JE = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                                // Without an owning division the current user's division is used,
                                // matching the DivisionID choice above.
                                JE.CompanyDivisionAccountID = (this.Inventory.Warehouse.OwningDivision ?? CurrentUser.Division).InventoryLiabilityAccountID.Value;
                                JE.ItemID = this.ItemID;
                                JE.Credit = this.Valuation * Caltanex.ConvertEx.ToDecimal(this.Quantity);
                                JE.ItemType = jeType;
                                break;
                        }
                    }
                }
            }

            // Every path that returns gives Successfull; missing data shows up as a thrown
            // exception instead.
            return iResult;
        }

        /// <summary>
        /// Classifies the movement by where its link points. Both adjustment links are checked
        /// first, then ItemID is looked up among transaction types in a fixed order, and the first
        /// match wins.
        /// </summary>
        public ItemTypes ItemType
        {
            get
            {
                // With no ItemID there is nothing to classify. Saving adds an error for this case.
                if (!this.ItemID.HasValue)
                    return ItemTypes.None;

                // Covers tracked entities that are unchanged, added or modified, so a transaction
                // added in the same unit of work is found before it reaches the database. Deleted
                // entities are left out.
                var Ctx = this.DataContext.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Modified);

                // Either adjustment link makes the item an adjustment, whatever ItemID points to.
                if (this.InventoryAdjustmentInID.HasValue || this.InventoryAdjustmentOutID.HasValue)
                {
                    return ItemTypes.Adjustment;
                }
                else if (Ctx.Any(e => e.Entity != null
                                && e.Entity.GetType() == typeof(Evolution.API.Shipment)
                                && ((Evolution.API.Shipment)e.Entity).ID == this.ItemID)
                        || this.DataContext.ShipmentSet.Any(s => s.ID == this.ItemID))
                {
                    // Each check below first looks for a tracked entity of that exact type with a
                    // matching ID, then queries the matching database set. A match costs at most
                    // one query per type, while a miss queries every set in turn.
                    return ItemTypes.Shipment;
                }
                else if (Ctx.Any(e => e.Entity != null
                                && e.Entity.GetType() == typeof(Evolution.API.PurchaseOrder)
                                && ((Evolution.API.PurchaseOrder)e.Entity).ID == this.ItemID)
                        || this.DataContext.PurchaseOrders.Any(s => s.ID == this.ItemID))
                {
                    // A purchase order match also yields Shipment, so Saved posts it with the
                    // Shipment journal type and the default accounts.
                    return ItemTypes.Shipment;
                }
                else if (Ctx.Any(e => e.Entity != null
                                && e.Entity.GetType() == typeof(Evolution.API.Invoice)
                                && ((Evolution.API.Invoice)e.Entity).ID == this.ItemID)
                        || this.DataContext.InvoiceSet.Any(i => i.ID == this.ItemID))
                {
                    return ItemTypes.Invoice;
                }
                else if (Ctx.Any(e => e.Entity != null
                                && e.Entity.GetType() == typeof(Evolution.API.CreditMemo)
                                && ((Evolution.API.CreditMemo)e.Entity).ID == this.ItemID)
                        || this.DataContext.CreditMemoes.Any(i => i.ID == this.ItemID))
                {
                    return ItemTypes.CreditMemo;
                }
                else if (Ctx.Any(e => e.Entity != null
                                && e.Entity.GetType() == typeof(Evolution.API.StockCount)
                                && ((Evolution.API.StockCount)e.Entity).ID == this.ItemID)
                        || this.DataContext.StockCounts.Any(i => i.ID == this.ItemID))
                {
                    return ItemTypes.StockCount;
                }
                else
                {
                    // An ItemID found in none of the sets, for example one pointing at a
                    // transaction of some other type, is treated as a transfer.
                    return ItemTypes.Transfer;
                }
            }
        }

        /// <summary>
        /// Collects every problem through AddError instead of stopping at the first one, so one
        /// save can report several missing settings at once.
        /// </summary>
        public override ValidationResults Saving()
        {
            var Ret = ValidationResults.Valid;

            // A missing ItemID is recorded, but the account checks still run, which lets the user
            // see all errors together.
            if (this.ItemID == null)
            {
                this.AddError("ItemID", "Please assign this inventory item to a transaction");
                Ret = ValidationResults.Invalid;
            }

            // Uses the same division choice as Saved. FirstOrDefault lets a missing rule become an
            // error message here instead of the exception that First would throw in Saved.
            var AccountingRule = (from ar in this.Inventory.Product.AccountingRules
                                  where ar.CompanyDivisionID == (this.Inventory.Warehouse.OwnerID ?? CurrentUser.Division.ID)
                                  select new { ar.InventoryAccountID, ar.COGSAccountID }).FirstOrDefault();

            // A zero quantity makes Saved post nothing, so none of the account checks apply to it.
            if (this.Quantity != 0)
            {
                if (AccountingRule == null)
                {
                    this.AddError("Please ensure that the product has proper accounting rules for this division configured.");
                    Ret = ValidationResults.Invalid;
                }
                else
                {
                    // Both signs post to the inventory asset account, so it is required whatever
                    // the direction.
                    if (AccountingRule.InventoryAccountID == null)
                    {
                        this.AddError(String.Format("Please ensure that the there is an inventory asset account assigned for {0}", this.Inventory.Product.Name));
                        Ret = ValidationResults.Invalid;
                    }

                    if (this.Quantity < 0)
                    {
                        // An outgoing transfer needs the owning division's transfer account.
                        // Warehouses without an owner are skipped, matching Saved, which posts no
                        // transfer entries for them.
                        if (this.ItemType == ItemTypes.Transfer)
                        {
                            if (this.Inventory.Warehouse.OwnerID != null && this.Inventory.Warehouse.OwningDivision.InventoryTransferAccountID == null)
                            {
                                this.AddError(String.Format("Please ensure that you have an inventory transfer account configured for division '{0}'.", this.Inventory.Warehouse.OwningDivision.Name));
                                Ret = ValidationResults.Invalid;
                            }
                        }
                        else
                        {
                            // Every other outgoing type is checked for a COGS account, which the
                            // outgoing branch of Saved debits.
                            if (AccountingRule.COGSAccountID == null)
                            {
                                this.AddError(String.Format("Please ensure that the there is an COGS account assigned for {0}", this.Inventory.Product.Name));
                                Ret = ValidationResults.Invalid;
                            }
                        }
                    }
                    else
                    {
                        // Incoming transfers need the same transfer account. Every other incoming
                        // type needs the liability account of the owning division or, with no
                        // owner, of the current user's division.
                        if (this.ItemType == ItemTypes.Transfer)
                        {
                            if (this.Inventory.Warehouse.OwnerID != null && this.Inventory.Warehouse.OwningDivision.InventoryTransferAccountID == null)
                            {
                                this.AddError(String.Format("Please ensure that you have an inventory transfer account configured for division '{0}'.", this.Inventory.Warehouse.OwningDivision.Name));
                                Ret = ValidationResults.Invalid;
                            }
                        }
                        else if ((this.Inventory.Warehouse.OwningDivision ?? CurrentUser.Division).InventoryLiabilityAccountID == null)
                        {
                            this.AddError(String.Format("Please ensure that you have an inventory liability account configured for division '{0}'.", (this.Inventory.Warehouse.OwningDivision ?? CurrentUser.Division).Name));
                            Ret = ValidationResults.Invalid;
                        }
                    }
                    
                    // Serial number validation
                    if (this.Quantity < 0 && this.SerialNumbers.Any())
                    {          
                        // Make sure the serial number(s) are valid for the warehouse
                        string[] SerialNumbers = (from sn in this.SerialNumbers
                                                    where !(from iis in this.DataContext.InventoryItemSerialNoSet
                                                            where iis.InventoryItem.Inventory.WarehouseID == this.Inventory.WarehouseID
                                                                    && iis.InventoryItem.Inventory.ProductID == this.Inventory.ProductID
                                                                    && ((iis.InventoryItem.Inventory.PackageID == null && this.Inventory.PackageID == null)
                                                                            || this.Inventory.PackageID == iis.InventoryItem.Inventory.PackageID)
                                                                    && iis.InventoryItem.Quantity > 0
                                                                    && iis.SerialNo == sn.SerialNo
                                                            select iis.SerialNo).Any()
                                                    select sn.SerialNo).ToArray();

                        // An empty array means every serial was found. Otherwise the message lists
                        // the warehouse, product, optional package name and the serials that are
                        // not in stock.
                        if (SerialNumbers.Length > 0)
                        {
                            this.AddError("The following Serial #s are not valid for this Warehouse and Product (" + this.Inventory.Warehouse.Name + " - " + this.Inventory.Product + " " 
                                    + (this.Inventory.Package == null ? "" : this.Inventory.Package.Name + " ") + ": " + string.Join(", ", SerialNumbers));
                            Ret = ValidationResults.Invalid;
                        }
                    }
                }
            }

            return Ret;
        }

        /// <summary>
        /// Builds an item with a new ID, zero quantity and valuation, the current UTC date and an
        /// empty batch number, linked to the given inventory record and added to that record's
        /// context.
        /// </summary>
        public static InventoryItem CreateInventoryItem(Inventory Inventory)
        {
            //because of cascade deletes to the items table we have to create the item first
            InventoryItem _Item = new Evolution.API.InventoryItem();

            _Item.ID = Database.NewGuid();
            _Item.Inventory = Inventory;
            // Quantity and BatchNo are written straight to their fields, so no change
            // notifications are raised for them. ID, Inventory, Valuation and Date go through
            // their setters.
            _Item._Quantity = 0;
            _Item.Valuation = 0;
            _Item.Date = DateTime.UtcNow;
            _Item._BatchNo = string.Empty;
            // Adding the item puts it in the Added state, the only state in which Saved posts
            // journal entries.
            Inventory.DataContext.AddToInventoryItemSet(_Item);

            // Sets the _Updating field to false only after the item has been added to the context.
            _Item._Updating = false;

            return _Item;
        }

        /// <summary>
        /// Same as the overload above, but it links the item by InventoryID and adds it to an
        /// explicit context. The Inventory navigation is not set here, so it stays unresolved until
        /// the context relates the two.
        /// </summary>
        public static InventoryItem CreateInventoryItem(System.Guid InventoryID, CallatorContainer DataContext)
        {
            //because of cascade deletes to the items table we have to create the item first
            InventoryItem _Item = new Evolution.API.InventoryItem();

            _Item.ID = Database.NewGuid();
            _Item.InventoryID = InventoryID;
            _Item._Quantity = 0;
            _Item.Valuation = 0;
            _Item.Date = DateTime.UtcNow;
            _Item._BatchNo = string.Empty;
            DataContext.AddToInventoryItemSet(_Item);

            _Item._Updating = false;

            return _Item;
        }

        /// <summary>
        /// Carries AccountStyle onto the new item. Since AccountingStyle is not stored, it has to
        /// be set on each new item that needs it.
        /// </summary>
        public static InventoryItem CreateInventoryItem(Inventory Inventory, int AccountStyle)
        {
            InventoryItem Ret = CreateInventoryItem(Inventory);
            Ret.AccountingStyle = AccountStyle;
            return Ret;
        }
        /// <summary>
        /// The movement kinds ItemType can return. None is returned only when ItemID is empty, and
        /// Transfer is returned when no other match is found.
        /// </summary>
        public enum ItemTypes
        {
            None,
            Shipment,
            Adjustment,
            Transfer,
            Invoice,
            CreditMemo,
            StockCount
        }
    }
}
