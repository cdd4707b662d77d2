/*
 * Entity Framework entity for one line of a shipment, recording how many units of a product or
 * package moved, at what cost, and which order detail, warehouse and inventory locations it
 * touches. Scalar setters raise change notifications around each assignment, and setting Units
 * also copies the new value to a lone inventory location and refreshes the owning shipment. Saving
 * checks the product's accounting rules, serial numbers and location totals, using the sales-order
 * rules when the shipment has a sales order and the purchase-order rules otherwise. The static
 * CreateShipmentManifest overloads build new rows from a shipment and an order detail. They raise
 * the _Updating flags on the shipment and the new manifest so that the Units side effects stay off
 * while fields are filled in.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

using Caltanex;
using System.Linq.Expressions;
using Evolution.API.Accounting;

namespace Evolution.API
{
    /// <summary>
    /// Persistent shipment line. It exposes its own properties and also an IARObjectDetail view of
    /// itself, through which Cost, Units, product and tax can be read as a generic accounting
    /// detail.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "ShipmentManifest")]
    public class ShipmentManifest : CallatorObject, ICallatorObject, IARObjectDetail, IEntityWithRelationships
    {
        #region Factory Method

        /// <summary>
        /// Builds an unattached instance from the key and required columns. Every value goes
        /// through its public setter, so change notifications fire, and the Units setter runs
        /// OnUnitsChanged unless _Updating is already set.
        /// </summary>
        public static ShipmentManifest CreateShipmentManifest(Guid id, DateTime modified, double units, bool dropShipped, Guid shipmentID)
        {
            return new ShipmentManifest { ID = id, Modified = modified, Units = units, DropShipped = dropShipped, ShipmentID = shipmentID };
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Backing fields for the scalar columns; nullable types here match the IsNullable flags on
        /// the properties below. _Cost, Tax1 and Tax2 are declared further down.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private double _Units;
        private string _SerialNo;
        private DateTime? _ReceivedOn;
        private Guid? _ItemID;
        private Guid? _WarehouseID;
        private Guid? _ProductID;
        private bool _DropShipped;
        private Guid? _PurchaseOrderDetailID;
        private Guid? _PackageID;
        private Guid _ShipmentID;
        private string _Notes;
        private Guid? _ProductUOMID;

        /// <summary>
        /// Entity key. Changing it on an entity already tracked by a context is rejected by Entity
        /// Framework's state manager.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // ID is the only setter that skips the notifications when the value is unchanged;
                // the other setters report even same-value assignments.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// Quantity in the product's default unit; DisplayUnits converts it to the unit chosen by
        /// ProductUOMID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public double Units
        {
            get { return _Units; }
            set
            {
                ReportPropertyChanging("Units");
                _Units = StructuralObject.SetValidValue(value, "Units");
                ReportPropertyChanged("Units");
                // Runs after the change notifications, so OnUnitsChanged and anything it refreshes
                // already see the new value.
                OnUnitsChanged();
            }
        }

        /// <summary>
        /// Per-unit cost. IARObjectDetail.Total multiplies it by Units, and the factories fill
        /// _Cost directly to avoid these notifications.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
            }
        }

        /// <summary>
        /// The true argument allows null, matching IsNullable = true; the non-nullable string
        /// properties would pass false instead.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string SerialNo
        {
            get { return _SerialNo; }
            set
            {
                ReportPropertyChanging("SerialNo");
                _SerialNo = StructuralObject.SetValidValue(value, true, "SerialNo");
                ReportPropertyChanged("SerialNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ReceivedOn
        {
            get { return _ReceivedOn; }
            set
            {
                ReportPropertyChanging("ReceivedOn");
                _ReceivedOn = StructuralObject.SetValidValue(value, "ReceivedOn");
                ReportPropertyChanged("ReceivedOn");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ItemID
        {
            get { return _ItemID; }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WarehouseID
        {
            get { return _WarehouseID; }
            set
            {
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ProductID
        {
            get { return _ProductID; }
            set
            {
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
            }
        }

        /// <summary>
        /// When true, Saving skips the check that location quantities add up to Units.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool DropShipped
        {
            get { return _DropShipped; }
            set
            {
                ReportPropertyChanging("DropShipped");
                _DropShipped = StructuralObject.SetValidValue(value, "DropShipped");
                ReportPropertyChanged("DropShipped");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set
            {
                ReportPropertyChanging("PurchaseOrderDetailID");
                _PurchaseOrderDetailID = StructuralObject.SetValidValue(value, "PurchaseOrderDetailID");
                ReportPropertyChanged("PurchaseOrderDetailID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PackageID
        {
            get { return _PackageID; }
            set
            {
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                ReportPropertyChanged("PackageID");
            }
        }

        /// <summary>
        /// Foreign key to the owning shipment. It is non-nullable, so a manifest row always needs a
        /// shipment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid ShipmentID
        {
            get { return _ShipmentID; }
            set
            {
                ReportPropertyChanging("ShipmentID");
                _ShipmentID = StructuralObject.SetValidValue(value, "ShipmentID");
                ReportPropertyChanged("ShipmentID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Notes
        {
            get { return _Notes; }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true, "Notes");
                ReportPropertyChanged("Notes");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ProductUOMID
        {
            get { return _ProductUOMID; }
            set
            {
                ReportPropertyChanging("ProductUOMID");
                _ProductUOMID = StructuralObject.SetValidValue(value, "ProductUOMID");
                ReportPropertyChanged("ProductUOMID");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reads or sets the related Shipment through the relationship manager. The getter returns
        /// null when no shipment is attached or loaded. XmlIgnore and SoapIgnore leave it out of
        /// XML and SOAP serialization, while DataMember keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_ShipmentManifest_Shipments", "Shipments")]
        [DataMember]
        public Shipment Shipment
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentManifest_Shipments", "Shipments").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentManifest_Shipments", "Shipments").Value = value; }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for loading or attaching. The setter ignores null
        /// and otherwise initializes the relationship from the given reference, which is how a
        /// deserialized reference is reconnected.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Shipment> ShipmentReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Shipment>("Callator.FK_ShipmentManifest_Shipments", "Shipments"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Shipment>("Callator.FK_ShipmentManifest_Shipments", "Shipments", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "WarehouseShipmentManifest", "Warehouse")]
        [DataMember]
        public Warehouse Warehouse
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipmentManifest", "Warehouse").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipmentManifest", "Warehouse").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Warehouse> WarehouseReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipmentManifest", "Warehouse"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseShipmentManifest", "Warehouse", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "ProductShipmentManifest", "Product")]
        [DataMember]
        public Product Product
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductShipmentManifest", "Product").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductShipmentManifest", "Product").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Product> ProductReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductShipmentManifest", "Product"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductShipmentManifest", "Product", value);
            }
        }

        /// <summary>
        /// Bill details linked to this manifest line. As with the other collections, assigning null
        /// is ignored rather than clearing the relationship.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "ShipmentManifestBillDetail", "BillDetail")]
        [DataMember]
        public EntityCollection<BillDetail> Bills
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.ShipmentManifestBillDetail", "BillDetail"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.ShipmentManifestBillDetail", "BillDetail", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "PurchaseOrderDetailShipmentManifest", "PurchaseOrderDetail")]
        [DataMember]
        public PurchaseOrderDetail PurchaseOrderDetail
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderDetail>("Callator.PurchaseOrderDetailShipmentManifest", "PurchaseOrderDetail").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderDetail>("Callator.PurchaseOrderDetailShipmentManifest", "PurchaseOrderDetail").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<PurchaseOrderDetail> PurchaseOrderDetailReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrderDetail>("Callator.PurchaseOrderDetailShipmentManifest", "PurchaseOrderDetail"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrderDetail>("Callator.PurchaseOrderDetailShipmentManifest", "PurchaseOrderDetail", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "ShipmentManifestShipmentPackageContent", "ShipmentPackageContent")]
        [DataMember]
        public EntityCollection<ShipmentPackageContent> IncludedInPackages
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentPackageContent>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentPackageContent"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentPackageContent>("Callator.ShipmentManifestShipmentPackageContent", "ShipmentPackageContent", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingShipmentManifest", "ProductPackaging")]
        [DataMember]
        public ProductPackaging Package
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingShipmentManifest", "ProductPackaging").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingShipmentManifest", "ProductPackaging").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ProductPackaging> PackageReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingShipmentManifest", "ProductPackaging"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingShipmentManifest", "ProductPackaging", value);
            }
        }

        /// <summary>
        /// Per-location quantities for this line. OnUnitsChanged keeps a single entry in step with
        /// Units, and Saving compares their sum to Units.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifestInventoryLocation")]
        [DataMember]
        public EntityCollection<ShipmentManifestInventoryLocation> InventoryLocations
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentManifestInventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifestInventoryLocation"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentManifestInventoryLocation>("Callator.FK_ShipmentManifestInventoryLocations_ShipmentManifest", "ShipmentManifestInventoryLocation", value);
            }
        }

        #endregion

        /// <summary>
        /// Units expressed in the unit of measure named by ProductUOMID, looked up through
        /// DataContext. For example, with Units 24 and a unit whose QuantityOfDefault is 12, the
        /// getter returns 2, and assigning 3 stores Units = 36.
        /// </summary>
        public double DisplayUnits
        {
            get
            {
                // First() throws if ProductUOMID names no row in ProductUnitOfMeasureSet. Without
                // a unit id the value passes through unchanged.
                return ProductUOMID.HasValue ? Units / DataContext.ProductUnitOfMeasureSet.Where(uom => uom.ID == ProductUOMID.Value).Select(uom => uom.QuantityOfDefault).First() : Units;
            }
            set
            {
                // Writes through the Units setter, so OnUnitsChanged runs for display edits as
                // well.
                if (ProductUOMID.HasValue)
                    Units = value * DataContext.ProductUnitOfMeasureSet.Where(uom => uom.ID == ProductUOMID.Value).Select(uom => uom.QuantityOfDefault).First();
                else
                    Units = value;
            }
        }

        #region IARObjectDetail Members

        /// <summary>
        /// The interface id is read-only in practice; assignments are discarded so the entity key
        /// cannot be changed through this view.
        /// </summary>
        Guid IARObjectDetail.ID
        {
            get { return ID; }
            set { }
        }

        Product IARObjectDetail.Product
        {
            get { return Product; }
            set { Product = value; }
        }

        Guid IARObjectDetail.ProductID
        {
            // Unwraps the nullable ProductID, so reading it through the interface throws
            // InvalidOperationException while ProductID is null.
            get { return ProductID.Value; }
            set { ProductID = value; }
        }

        ProductPackaging IARObjectDetail.Package
        {
            get { return Package ; }
            set { Package = value; }
        }

        Guid? IARObjectDetail.PackageID
        {
            get { return PackageID; }
            set { PackageID = value; }
        }

        double IARObjectDetail.Units
        {
            get { return Units; }
            set { Units = value; }
        }

        decimal IARObjectDetail.Cost
        {
            get { return Cost; }
            set { Cost = value; }
        }

        /// <summary>
        /// Manifest lines carry no discount: the getter is always 0 and assignments are dropped.
        /// </summary>
        decimal IARObjectDetail.Discount
        {
            get { return 0; }
            set { }
        }

        decimal IARObjectDetail.Total 
        {
            // Line total is Cost times Units converted to decimal. For example, Cost 2.50 and
            // Units 4 give 10.00. Discount and taxes are not included.
            get { return Cost * Units.ToDecimal(); }
        }

        decimal? IARObjectDetail.Tax1 
        {
            get { return Tax1; }
            set { Tax1 = value; }
        }

        decimal? IARObjectDetail.Tax2 
        {
            get { return Tax2; }
            set { Tax2 = value; }
        }

        /// <summary>
        /// Always reports the price as modified; assignments are ignored.
        /// </summary>
        bool IARObjectDetail.PriceModified
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Unlike the public DisplayUnits, this returns raw Units without unit-of-measure
        /// conversion, and it ignores writes.
        /// </summary>
        double IARObjectDetail.DisplayUnits
        {
            get { return Units; }
            set { }
        }

        decimal IARObjectDetail.DisplayCost
        {
            get { return Cost; }
            set { }
        }

        decimal IARObjectDetail.DisplayDiscount
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// No unit of measure is exposed through the interface, even when ProductUOMID is set.
        /// </summary>
        ProductUnitOfMeasure IARObjectDetail.UnitOfMeasure
        {
            get { return null; }
            set { }
        }

        double IARObjectDetail.InventoryRemoved
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Reports false regardless of the DropShipped column, and discards assignments.
        /// </summary>
        bool IARObjectDetail.DropShip
        {
            get { return false; }
            set {  }
        }

        Guid? IARObjectDetail.ParentDetailID
        {
            get { return null; }
            set { }
        }
        #endregion        

        /// <summary>
        /// Backing field for Cost, starting at zero so a new line has no cost until a factory or
        /// setter fills it.
        /// </summary>
        private decimal _Cost = 0;

        /// <summary>
        /// Tax amounts exist only in memory. They are private, carry no mapping attributes, start
        /// at zero and are reachable only through IARObjectDetail.Tax1 and Tax2.
        /// </summary>
        private decimal? Tax1 = 0;
        private decimal? Tax2 = 0;

        public ShipmentManifest()
        {
        }

        #region Save methods

        /// <summary>
        /// Side effect of the Units setter that keeps dependent data in step with the new quantity.
        /// </summary>
        private void OnUnitsChanged ()
        {
            // The factories raise _Updating while they fill fields, so location syncing and the
            // shipment refresh are skipped during construction.
            if (_Updating) return ;

            var inventorylocations = InventoryLocations.Count();

            // Only a single location is updated, since its quantity must equal Units. With none
            // there is nothing to sync, and with two or more the split is left to the user, with
            // Saving checking the total.
            if (inventorylocations == 1)
            {
                InventoryLocations.First().Quantity = Units ;
            }
            // Lets the shipment recompute whatever it derives from its lines. This is skipped
            // while the manifest is not yet attached to a shipment.
            if (this.Shipment != null)
                this.Shipment.Refresh();
        }

        /// <summary>
        /// Nothing derived is held on a manifest line, so there is nothing to recompute.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// No post-save work; every save is reported as successful.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Pre-save validation. It reads Shipment, Product and DataContext, so the line must be
        /// attached to a shipment and have its product loaded. Errors are gathered through
        /// AddError, and the result becomes Invalid only where validationResults is explicitly set.
        /// </summary>
        public override ValidationResults Saving()
        {
            var validationResults = ValidationResults.Valid;

            // Sales-order shipments are checked for both inventory and COGS accounts;
            // purchase-order shipments in the branch below need only the inventory account plus a
            // division liability account. A shipment with neither order skips validation and stays
            // Valid.
            if (this.Shipment.SalesOrder != null)
            {
                // Takes the first accounting rule whose division matches the order's division, and
                // projects only the account ids that are checked below.
                var accounting = Product.AccountingRules.Where(ar => ar.CompanyDivisionID == this.Shipment.SalesOrder.CompanyDivisionID).Select(ar => new
                {
                    ar.InventoryAccountID, ar.COGSAccountID
                }).FirstOrDefault();
                // No rule for the division at all is reported once, instead of reporting each
                // missing account.
                if (accounting == null)
                {
                    AddError("Please ensure that the product has proper accounting rules for this division configured.");
                    validationResults = ValidationResults.Invalid;
                }
                else
                {                    
                    if (!accounting.InventoryAccountID.HasValue)
                    {                        
                        AddError(string.Format("Please ensure that the there is an inventory asset account assigned for {0}", Product.Name));
                        validationResults = ValidationResults.Invalid;
                    }

                    if (!accounting.COGSAccountID.HasValue)
                    {
                        AddError(string.Format("Please ensure that the there is an COGS account assigned for {0}", Product.Name));
                        validationResults = ValidationResults.Invalid;
                    }
                }

                // A serial number is demanded when the product's rule is Required or ShippingOnly.
                // This error is attached to the SerialNo field and does not by itself set the
                // result to Invalid.
                if (SerialNo.Empty() && Product != null && (Product.SerialNumberRule == SerialNumberRules.Required || Product.SerialNumberRule == SerialNumberRules.ShippingOnly))
                {                    
                    AddError("SerialNo", "Please enter a serial # for this item.");
                }
                // Drop-shipped lines do not come out of a warehouse, so location totals are not
                // compared.
                if(!DropShipped)
                {
                    // Checks whether the product already has any inventory location in the
                    // shipment's warehouse for the same package. The explicit both-null test is
                    // needed because a SQL comparison between two nulls is not true, so unpackaged
                    // stock would otherwise never match.
                    var locations = DataContext.InventoryLocationSet.Where(il => il.Inventory.ProductID == this.ProductID && il.Inventory.WarehouseID == Shipment.WarehouseID 
                        && ((il.Inventory.PackageID == null && PackageID == null) || il.Inventory.PackageID == PackageID)).Any() ;

                    // A mismatch only counts when such locations exist. For example, Units 5 with
                    // locations of 3 and 2 passes, while 3 and 1 fails.
                    if (locations && InventoryLocations.Sum(il => il.Quantity).ToDouble() != Units)
                    {
                        AddError("The totals for the locations specified does not match the number of items received. Please verify that the number of items received is correct and ensure that the total of the locations equals the items received.");
                        validationResults = ValidationResults.Invalid;
                    }
                }
                       
            }
            else if (this.Shipment.PurchaseOrder != null)
            {
                // Receiving against a purchase order needs only the inventory asset account from
                // the product's rule for the order's division.
                var accounting = Product.AccountingRules.Where(ar => ar.CompanyDivisionID == this.Shipment.PurchaseOrder.CompanyDivisionID).Select(ar => new
                {
                    ar.InventoryAccountID
                }).FirstOrDefault();
                if (accounting == null)
                {
                    AddError("Please ensure that the product has proper accounting rules for this division configured.");
                    validationResults = ValidationResults.Invalid;
                }
                else
                {
                    if (!accounting.InventoryAccountID.HasValue)
                    {
                        AddError(string.Format("Please ensure that the there is an inventory asset account assigned for {0}", Product.Name));
                        validationResults = ValidationResults.Invalid;
                    }
                }

                // A missing division liability account adds an error but leaves the returned
                // result unchanged.
                if (!Shipment.PurchaseOrder.CompanyDivision.InventoryLiabilityAccountID.HasValue)
                    AddError("Please ensure that you have an inventory liability account configured for the current division.");

                // Same serial-number check as on the sales side, except that ReceivingOnly is the
                // rule that applies here.
                if (SerialNo.Empty() && Product != null && (Product.SerialNumberRule == SerialNumberRules.Required || Product.SerialNumberRule == SerialNumberRules.ReceivingOnly))
                {
                    AddError("SerialNo", "Please enter a serial # for this item.");
                }

                // Same location-total check as the sales branch, comparing the summed quantities
                // with Units.
                if (!DropShipped)
                {
                    var locations = DataContext.InventoryLocationSet.Where(il => il.Inventory.ProductID == this.ProductID && il.Inventory.WarehouseID == Shipment.WarehouseID
                       && ((il.Inventory.PackageID == null && PackageID == null) || il.Inventory.PackageID == PackageID)).Any();

                    var sum = InventoryLocations.Sum(il => il.Quantity).ToDouble();
                    if (locations && sum != Units)
                    {
                        AddError("The totals for the locations specified does not match the number of items received. Please verify that the number of items received is correct and ensure that the total of the locations equals the items received.");
                        validationResults = ValidationResults.Invalid;
                    }
                }
            }

            return validationResults;
        }

        #endregion

        #region Static constructors

        /// <summary>
        /// Creates a manifest line with one unit and zero cost, links it to the shipment and
        /// registers it in the shipment's context. The caller's context then tracks it for
        /// insertion.
        /// </summary>
        public static ShipmentManifest CreateShipmentManifest(Shipment shipment)
        {
            var sm = new ShipmentManifest();
            // Keeps OnUnitsChanged quiet while the new object is not yet attached.
            sm._Updating = true;
            sm.ID = Database.NewGuid();
            // Writes the backing fields directly, so no change notifications or Units side effects
            // fire for these defaults.
            sm._Units = 1;
            sm._Cost = 0;
            // The relationship is set before the object is added to the context, so it enters the
            // context already joined to its shipment.
            sm.Shipment = shipment;
            shipment.DataContext.AddToShipmentManifest(sm);
            // Cleared before returning, so later edits by the caller trigger the normal Units side
            // effects.
            sm._Updating = false;

            return sm;
        }

        /// <summary>
        /// Creates a line for an order detail and a shipped quantity, copying product, package,
        /// unit, cost and note from the detail. When the detail names an inventory location, it
        /// also adds a location entry for the full quantity. A null detail gives a bare line
        /// carrying only UnitsShipped.
        /// </summary>
        public static ShipmentManifest CreateShipmentManifest (Shipment shipment, OrderDetail detail, double UnitsShipped)
        {
            ShipmentManifestInventoryLocation newLocation = null;
            try
            {
                // Suppresses the shipment's own update handling while the line is built. The
                // finally block restores it even if creation throws.
                shipment._Updating = true;
                var sm = CreateShipmentManifest(shipment);
                // Raised again because the inner CreateShipmentManifest cleared it before
                // returning.
                sm._Updating = true;
                if (detail != null)
                {
                    sm.ItemID = detail.ID;

                    sm.ProductID = detail.ProductID;
                    sm.PackageID = detail.PackageID;
                    if (detail.UnitOfMeasureID.HasValue)
                    {
                        sm.ProductUOMID = detail.UnitOfMeasureID;
                    }
                    // A child detail (one with ParentDetailID) priced at zero gets its cost from
                    // the product's valuation. Any other detail keeps its own Cost.
                    if (detail.ParentDetailID.HasValue && detail.Cost == 0)
                    {
                        // Picks the first valuation for the order's division, or one with no
                        // division, that is active today (StartDate on or before today, and
                        // EndDate null or on or after today), and falls back to the product's Cost
                        // when none matches. For example, with no active valuation and a product
                        // Cost of 7.50, _Cost becomes 7.50.
                        sm._Cost = shipment.DataContext.ProductSet.Where(v => v.ID == sm.ProductID).Select(v => v.Valuations.Where(val => (val.CompanyDivisionID == null || val.CompanyDivisionID == detail.Order.CompanyDivisionID) && val.StartDate <= DateTime.Today && (val.EndDate == null || val.EndDate >= DateTime.Today)).Select(val => (decimal?)val.Total).FirstOrDefault() ?? v.Cost).First();
                    }
                    else
                    {
                        sm._Cost = detail.Cost;
                    }
                    sm.Notes = detail.Note;
                }

                // Set while _Updating is still true, so OnUnitsChanged returns early and the new
                // line neither syncs locations nor refreshes the shipment here.
                sm.Units = UnitsShipped;
                sm._Updating = false;

                // The location entry is built after _Updating is cleared on the manifest, but it
                // carries its own _Updating flag while its fields are filled.
                if (detail != null && detail.InventoryLocationID.HasValue)
                {
                    newLocation = new ShipmentManifestInventoryLocation();
                    newLocation._Updating = true;
                    newLocation.ID = Guid.NewGuid();
                    newLocation.InventoryLocationID = detail.InventoryLocationID.Value;
                    // Stamps the entry with the current employee's id, so a signed-in user with an
                    // employee record is needed whenever a location is created.
                    newLocation.ModifiedByID = CurrentUser.Employee.ID;
                    newLocation.Quantity = UnitsShipped;
                    newLocation.ShipmentManifestID = sm.ID;
                    newLocation._Updating = false;

                    // Adding to the collection joins the entry to the manifest's relationship,
                    // alongside the ShipmentManifestID set above.
                    sm.InventoryLocations.Add(newLocation);
                }


                return sm;
            }
            finally
            {
                // Runs on both the normal return and an exception, so the shipment is never left
                // with updates suppressed.
                shipment._Updating = false;
            }
        }

        /// <summary>
        /// Creates a one-unit line for a single serialized item. Unlike the quantity overload, it
        /// requires a non-null detail, copies no unit of measure and creates no inventory location
        /// entry.
        /// </summary>
        public static ShipmentManifest CreateShipmentManifest(Shipment shipment, OrderDetail detail, string SerialNo)
        {
            try
            {
                shipment._Updating = true ;
                var sm = CreateShipmentManifest(shipment);
                sm._Updating = true;
                // detail is dereferenced without a null check, so a null detail throws here. The
                // finally block still resets the shipment flag.
                sm.ItemID = detail.ID;

                sm.ProductID = detail.ProductID;
                sm.PackageID = detail.PackageID;
                // Serialized items are shipped one per line, so Units is fixed at 1. Because
                // _Updating is set, OnUnitsChanged does nothing here.
                sm.Units = 1;
                if (detail.ParentDetailID.HasValue && detail.Cost == 0)
                {                        
                    sm._Cost = shipment.DataContext.ProductSet.Where(v => v.ID == sm.ProductID).Select(v => v.Valuations.Where(val => (val.CompanyDivisionID == null || val.CompanyDivisionID == detail.Order.CompanyDivisionID) && val.StartDate <= DateTime.Today && (val.EndDate == null || val.EndDate >= DateTime.Today)).Select(val => (decimal?)val.Total).FirstOrDefault() ?? v.Cost).First();
                }
                else
                {
                    sm._Cost = detail.Cost;
                }
                sm.Notes = detail.Note;
                // Goes through the public setter, so a null serial is allowed at this point and is
                // only caught later by Saving when the product's serial rule requires one.
                sm.SerialNo = SerialNo;
                sm._Updating = false;

                return sm;
            }
            finally
            {
                shipment._Updating = false;
            }
        }
        #endregion
    }
}
