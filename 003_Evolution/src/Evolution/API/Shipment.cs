/*
 * Shipment entity for an Entity Framework object context, together with the totals logic,
 * inventory posting and packing calculations that go with it. Scalar setters report each change to
 * the change tracker, and some also call hooks: ShippingCost runs UpdateTotal; the tax references,
 * and any add or remove on the manifest or package collections, run Refresh; the purchase order,
 * shipping method and warehouse IDs raise events. The inherited _Updating flag silences those
 * hooks while Refresh runs and while the factory methods copy values in from a sales order. After
 * a save, Saved turns the manifest into InventoryItem rows and location quantity changes, negative
 * for a sales order and positive for a purchase order or a plain receipt, and it can mark the
 * purchase order complete. The shipment also serves as an IARObject, mostly by reading its sales
 * order, and two static CalculatePackaging overloads plan how products fit into custom boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.Data.Objects;
using System.Data.OleDb;
using System.Data.SqlClient;
using Evolution.API.Accounting;
using Caltanex;
using System.Data.EntityClient;

namespace Evolution.API
{
    /// <summary>
    /// Entity type mapped to the Callator conceptual model. DataContract with IsReference = true
    /// lets a graph that reaches the same shipment twice serialize it once, as a reference.
    /// _Updating, DataContext and the Refresh, Saving and Saved hooks overridden below are not
    /// declared in this class, so they come from CallatorObject.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "Shipment")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class Shipment : CallatorObject, ICallatorObject, IARObject
    {
        /// <summary>
        /// Builds a detached shipment from every non-nullable column value. Each value goes through
        /// its public setter, so each one reports its change. Unlike
        /// CreateShipment(CallatorContainer), this overload generates no ID, applies no defaults
        /// and adds the object to no context, and nullable columns stay null. The ShippingCost and
        /// ShippingMethodID setters can run their hooks here. grandTotal is assigned after
        /// ShippingCost, so it replaces whatever total that hook computed.
        /// </summary>
        public static Shipment CreateShipment(global::System.Guid id, global::System.DateTime modified, decimal customsFinalCost, string notes, decimal dutiesEstCost, decimal currencyFinalCost, byte status, global::System.DateTime creationDate, string referenceNo, decimal shippingCost, decimal grandTotal, string description, decimal tax1, decimal tax2, global::System.Guid shippingMethodID, bool requireSignature, bool channelConfirmed)
        {
            Shipment shipment = new Shipment();
            shipment.ID = id;
            shipment.Modified = modified;
            shipment.CustomsFinalCost = customsFinalCost;
            shipment.Notes = notes;
            shipment.DutiesEstCost = dutiesEstCost;
            shipment.CurrencyFinalCost = currencyFinalCost;
            shipment.Status = status;
            shipment.CreationDate = creationDate;
            shipment.ReferenceNo = referenceNo;
            shipment.ShippingCost = shippingCost;
            shipment.GrandTotal = grandTotal;
            shipment.Description = description;
            shipment.Tax1 = tax1;
            shipment.Tax2 = tax2;
            shipment.ShippingMethodID = shippingMethodID;
            shipment.RequireSignature = requireSignature;
            shipment.ChannelConfirmed = channelConfirmed;
            return shipment;
        }

        /// <summary>
        /// Entity key. Unlike the other scalar setters, this one skips both change notifications
        /// when the assigned value equals the current one, so re-assigning the same key does
        /// nothing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private System.Guid _ID;

        /// <summary>
        /// This setter reports a change even when the new value equals the old one. Every scalar
        /// setter below except ID does the same, so assigning an unchanged value still notifies the
        /// change tracker.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private System.DateTime _Modified;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal CustomsFinalCost
        {
            get
            {
                return _CustomsFinalCost;
            }
            set
            {
                this.ReportPropertyChanging("CustomsFinalCost");
                _CustomsFinalCost = StructuralObject.SetValidValue(value, "CustomsFinalCost");
                this.ReportPropertyChanged("CustomsFinalCost");
            }
        }
        private decimal _CustomsFinalCost;

        /// <summary>
        /// Non-nullable string. The false passed to SetValidValue makes a null assignment throw a
        /// ConstraintException, which is why CreateShipment(CallatorContainer) seeds it with
        /// string.Empty. ReferenceNo and Description follow the same rule.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal DutiesEstCost
        {
            get
            {
                return _DutiesEstCost;
            }
            set
            {
                this.ReportPropertyChanging("DutiesEstCost");
                _DutiesEstCost = StructuralObject.SetValidValue(value, "DutiesEstCost");
                this.ReportPropertyChanged("DutiesEstCost");
            }
        }
        private decimal _DutiesEstCost;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal CurrencyFinalCost
        {
            get
            {
                return _CurrencyFinalCost;
            }
            set
            {
                this.ReportPropertyChanging("CurrencyFinalCost");
                _CurrencyFinalCost = StructuralObject.SetValidValue(value, "CurrencyFinalCost");
                this.ReportPropertyChanged("CurrencyFinalCost");
            }
        }
        private decimal _CurrencyFinalCost;

        /// <summary>
        /// Held as a byte, so only 0 to 255 can be stored. CreateShipment(CallatorContainer) starts
        /// it at 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
            }
        }
        private byte _Status;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value, "CreationDate");
                this.ReportPropertyChanged("CreationDate");
            }
        }
        private System.DateTime _CreationDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateOrdered
        {
            get
            {
                return _DateOrdered;
            }
            set
            {
                this.ReportPropertyChanging("DateOrdered");
                _DateOrdered = StructuralObject.SetValidValue(value, "DateOrdered");
                this.ReportPropertyChanged("DateOrdered");
            }
        }
        private Nullable<global::System.DateTime> _DateOrdered;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReceivedOn
        {
            get
            {
                return _ReceivedOn;
            }
            set
            {
                this.ReportPropertyChanging("ReceivedOn");
                _ReceivedOn = StructuralObject.SetValidValue(value, "ReceivedOn");
                this.ReportPropertyChanged("ReceivedOn");
            }
        }
        private Nullable<global::System.DateTime> _ReceivedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        private Nullable<global::System.DateTime> _DueDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string ReferenceNo
        {
            get
            {
                return _ReferenceNo;
            }
            set
            {
                this.ReportPropertyChanging("ReferenceNo");
                _ReferenceNo = StructuralObject.SetValidValue(value, false, "ReferenceNo");
                this.ReportPropertyChanged("ReferenceNo");
            }
        }
        private string _ReferenceNo;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> InvoicedOn
        {
            get
            {
                return _InvoicedOn;
            }
            set
            {
                this.ReportPropertyChanging("InvoicedOn");
                _InvoicedOn = StructuralObject.SetValidValue(value, "InvoicedOn");
                this.ReportPropertyChanged("InvoicedOn");
            }
        }
        private Nullable<global::System.DateTime> _InvoicedOn;

        /// <summary>
        /// After the change is reported, this setter runs OnShippingCostChanged, which recomputes
        /// GrandTotal through UpdateTotal unless _Updating is set. The sales order factories set
        /// _Updating before copying the order's shipping cost, so no recalculation runs while they
        /// build the shipment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal ShippingCost
        {
            get
            {
                return _ShippingCost;
            }
            set
            {
                this.ReportPropertyChanging("ShippingCost");
                _ShippingCost = StructuralObject.SetValidValue(value, "ShippingCost");
                this.ReportPropertyChanged("ShippingCost");
                OnShippingCostChanged();
            }
        }
        private decimal _ShippingCost;

        /// <summary>
        /// Changing the purchase order link runs OnPurchaseOrderIDChanged. That hook may copy the
        /// purchase order's shipping method and shipping cost onto the shipment and then raises
        /// PurchaseOrderChanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PurchaseOrderID
        {
            get
            {
                return _PurchaseOrderID;
            }
            set
            {
                this.ReportPropertyChanging("PurchaseOrderID");
                _PurchaseOrderID = StructuralObject.SetValidValue(value, "PurchaseOrderID");
                this.ReportPropertyChanged("PurchaseOrderID");
                OnPurchaseOrderIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PurchaseOrderID;

        /// <summary>
        /// UpdateTotal and Refresh overwrite this each time they run, so a value assigned directly
        /// lasts only until the next recalculation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal GrandTotal
        {
            get
            {
                return _GrandTotal;
            }
            set
            {
                this.ReportPropertyChanging("GrandTotal");
                _GrandTotal = StructuralObject.SetValidValue(value, "GrandTotal");
                this.ReportPropertyChanged("GrandTotal");
            }
        }
        private decimal _GrandTotal;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ProcessedOn
        {
            get
            {
                return _ProcessedOn;
            }
            set
            {
                this.ReportPropertyChanging("ProcessedOn");
                _ProcessedOn = StructuralObject.SetValidValue(value, "ProcessedOn");
                this.ReportPropertyChanged("ProcessedOn");
            }
        }
        private Nullable<global::System.DateTime> _ProcessedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <summary>
        /// UpdateTotal and Refresh recompute this from the SalesTax1 reference. When SalesTax1 is
        /// null they leave the stored amount untouched, and it still counts toward GrandTotal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal Tax1
        {
            get
            {
                return _Tax1;
            }
            set
            {
                this.ReportPropertyChanging("Tax1");
                _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                this.ReportPropertyChanged("Tax1");
            }
        }
        private decimal _Tax1;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal Tax2
        {
            get
            {
                return _Tax2;
            }
            set
            {
                this.ReportPropertyChanging("Tax2");
                _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                this.ReportPropertyChanged("Tax2");
            }
        }
        private decimal _Tax2;

        /// <summary>
        /// Changing the first tax reference calls Refresh unless _Updating is set, which
        /// recalculates both taxes and the total.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesTax1ID
        {
            get
            {
                return _SalesTax1ID;
            }
            set
            {
                this.ReportPropertyChanging("SalesTax1ID");
                _SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
                this.ReportPropertyChanged("SalesTax1ID");
                OnSalesTax1IDChanged();
            }
        }
        private Nullable<global::System.Guid> _SalesTax1ID;

        /// <summary>
        /// Same as SalesTax1ID: a change runs the full Refresh, not just UpdateTotal.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesTax2ID
        {
            get
            {
                return _SalesTax2ID;
            }
            set
            {
                this.ReportPropertyChanging("SalesTax2ID");
                _SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
                this.ReportPropertyChanged("SalesTax2ID");
                OnSalesTax2IDChanged();
            }
        }
        private Nullable<global::System.Guid> _SalesTax2ID;

        /// <summary>
        /// Refresh sets this to the number of ShipmentPackages, replacing the initial 1 that
        /// CreateShipment(CallatorContainer) writes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BoxCount
        {
            get
            {
                return _BoxCount;
            }
            set
            {
                this.ReportPropertyChanging("BoxCount");
                _BoxCount = StructuralObject.SetValidValue(value, "BoxCount");
                this.ReportPropertyChanged("BoxCount");
            }
        }
        private Nullable<global::System.Int32> _BoxCount;

        /// <summary>
        /// Nullable string: the true passed to SetValidValue accepts null, unlike Notes,
        /// ReferenceNo and Description.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ShippingServiceTrxResponse
        {
            get
            {
                return _ShippingServiceTrxResponse;
            }
            set
            {
                this.ReportPropertyChanging("ShippingServiceTrxResponse");
                _ShippingServiceTrxResponse = StructuralObject.SetValidValue(value, true, "ShippingServiceTrxResponse");
                this.ReportPropertyChanged("ShippingServiceTrxResponse");
            }
        }
        private string _ShippingServiceTrxResponse;

        /// <summary>
        /// Refresh fills this with the sum of package weights, converted to float. On a shipment
        /// made by either factory it remains null until Refresh runs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Single> ShipmentWeight
        {
            get
            {
                return _ShipmentWeight;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentWeight");
                _ShipmentWeight = StructuralObject.SetValidValue(value, "ShipmentWeight");
                this.ReportPropertyChanged("ShipmentWeight");
            }
        }
        private Nullable<global::System.Single> _ShipmentWeight;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ShipmentWeightUnits
        {
            get
            {
                return _ShipmentWeightUnits;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentWeightUnits");
                _ShipmentWeightUnits = StructuralObject.SetValidValue(value, true, "ShipmentWeightUnits");
                this.ReportPropertyChanged("ShipmentWeightUnits");
            }
        }
        private string _ShipmentWeightUnits;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ThirdPartyBillingAccountNo
        {
            get
            {
                return _ThirdPartyBillingAccountNo;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingAccountNo");
                _ThirdPartyBillingAccountNo = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAccountNo");
                this.ReportPropertyChanged("ThirdPartyBillingAccountNo");
            }
        }
        private string _ThirdPartyBillingAccountNo;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ThirdPartyBillingMemberID
        {
            get
            {
                return _ThirdPartyBillingMemberID;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingMemberID");
                _ThirdPartyBillingMemberID = StructuralObject.SetValidValue(value, "ThirdPartyBillingMemberID");
                this.ReportPropertyChanged("ThirdPartyBillingMemberID");
            }
        }
        private Nullable<global::System.Guid> _ThirdPartyBillingMemberID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesOrderID
        {
            get
            {
                return _SalesOrderID;
            }
            set
            {
                this.ReportPropertyChanging("SalesOrderID");
                _SalesOrderID = StructuralObject.SetValidValue(value, "SalesOrderID");
                this.ReportPropertyChanged("SalesOrderID");
            }
        }
        private Nullable<global::System.Guid> _SalesOrderID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ProcessedByID
        {
            get
            {
                return _ProcessedByID;
            }
            set
            {
                this.ReportPropertyChanging("ProcessedByID");
                _ProcessedByID = StructuralObject.SetValidValue(value, "ProcessedByID");
                this.ReportPropertyChanged("ProcessedByID");
            }
        }
        private Nullable<global::System.Guid> _ProcessedByID;

        /// <summary>
        /// Non-nullable Guid. The setter raises ShippingMethodChanged through
        /// OnShippingMethodIDChanged, but only when _Updating is clear and someone has subscribed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                this.ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
                OnShippingMethodIDChanged();
            }
        }
        private global::System.Guid _ShippingMethodID;

        /// <summary>
        /// The setter raises WarehouseChanged through its hook. Saved depends on this value: the
        /// purchase order and receiving branches read WarehouseID.Value in their inventory lookups,
        /// and every branch reads it when it has to create an Inventory row. A null warehouse there
        /// throws InvalidOperationException.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }
        private Nullable<global::System.Guid> _WarehouseID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool RequireSignature
        {
            get
            {
                return _RequireSignature;
            }
            set
            {
                this.ReportPropertyChanging("RequireSignature");
                _RequireSignature = StructuralObject.SetValidValue(value, "RequireSignature");
                this.ReportPropertyChanged("RequireSignature");
            }
        }
        private bool _RequireSignature;

        /// <summary>
        /// UpdateTotal and Refresh can also write the backing field directly, and those writes
        /// raise no change notification for this property. GrandTotal subtracts the value after
        /// ConvertEx.ToDecimal converts the nullable.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Discount
        {
            get
            {
                return _Discount;
            }
            set
            {
                this.ReportPropertyChanging("Discount");
                _Discount = StructuralObject.SetValidValue(value, "Discount");
                this.ReportPropertyChanged("Discount");
            }
        }
        private Nullable<global::System.Decimal> _Discount;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string ChannelRefNo
        {
            get
            {
                return _ChannelRefNo;
            }
            set
            {
                this.ReportPropertyChanging("ChannelRefNo");
                _ChannelRefNo = StructuralObject.SetValidValue(value, true, "ChannelRefNo");
                this.ReportPropertyChanged("ChannelRefNo");
            }
        }
        private string _ChannelRefNo;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ChannelPostDate
        {
            get
            {
                return _ChannelPostDate;
            }
            set
            {
                this.ReportPropertyChanging("ChannelPostDate");
                _ChannelPostDate = StructuralObject.SetValidValue(value, "ChannelPostDate");
                this.ReportPropertyChanged("ChannelPostDate");
            }
        }
        private Nullable<global::System.DateTime> _ChannelPostDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool ChannelConfirmed
        {
            get
            {
                return _ChannelConfirmed;
            }
            set
            {
                this.ReportPropertyChanging("ChannelConfirmed");
                _ChannelConfirmed = StructuralObject.SetValidValue(value, "ChannelConfirmed");
                this.ReportPropertyChanged("ChannelConfirmed");
            }
        }
        private bool _ChannelConfirmed;

        /// <summary>
        /// Manifest lines related through FK_ShipmentManifest_Shipments. The getter returns the
        /// collection kept by the RelationshipManager, and the constructor subscribes to its
        /// AssociationChanged event. The setter ignores a null assignment.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShipmentManifest_Shipments", "ShipmentManifest")]
        public EntityCollection<ShipmentManifest> Manifest
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentManifest>("Callator.FK_ShipmentManifest_Shipments", "ShipmentManifest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentManifest>("Callator.FK_ShipmentManifest_Shipments", "ShipmentManifest", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the Value of the WarehouseShipment reference, creating no query of its own.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WarehouseShipment", "Warehouse")]
        [XmlIgnore()]
        [SoapIgnore()]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipment", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipment", "Warehouse").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can Load it or read its EntityKey.
        /// Browsable(false) hides it from property grids. A null assignment is ignored.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseShipment", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseShipment", "Warehouse", value);
                }
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodShipment", "ShippingMethod")]
        [XmlIgnore()]
        [SoapIgnore()]
        public ShippingMethod ShippingMethod
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodShipment", "ShippingMethod").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodShipment", "ShippingMethod").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodShipment", "ShippingMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodShipment", "ShippingMethod", value);
                }
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeShipment", "Employee")]
        [XmlIgnore()]
        [SoapIgnore()]
        public Employee ProcessedBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeShipment", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeShipment", "Employee").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Employee> ProcessedByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeShipment", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeShipment", "Employee", value);
                }
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "OrderShipment", "Order")]
        [XmlIgnore()]
        [SoapIgnore()]
        public Order SalesOrder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.OrderShipment", "Order").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.OrderShipment", "Order").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Order> SalesOrderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.OrderShipment", "Order");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Order>("Callator.OrderShipment", "Order", value);
                }
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PurchaseOrderShipment", "PurchaseOrder")]
        [XmlIgnore()]
        [SoapIgnore()]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.PurchaseOrderShipment", "PurchaseOrder").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.PurchaseOrderShipment", "PurchaseOrder").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<PurchaseOrder> PurchaseOrderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.PurchaseOrderShipment", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrder>("Callator.PurchaseOrderShipment", "PurchaseOrder", value);
                }
            }
        }

        /// <summary>
        /// The shipment's own first tax, used by UpdateTotal and Refresh. IARObject.SalesTax1 below
        /// returns the sales order's tax instead, so code that sees the shipment through the
        /// interface gets a different reference.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxShipment", "CompanyDivisionSalesTax")]
        [XmlIgnore()]
        [SoapIgnore()]
        public CompanyDivisionSalesTax SalesTax1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment", "CompanyDivisionSalesTax").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivisionSalesTax> SalesTax1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// Uses its own association, CompanyDivisionSalesTaxShipment1, separate from SalesTax1's,
        /// so the two tax references can point at different tax rows.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxShipment1", "CompanyDivisionSalesTax")]
        [XmlIgnore()]
        [SoapIgnore()]
        public CompanyDivisionSalesTax SalesTax2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment1", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment1", "CompanyDivisionSalesTax").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivisionSalesTax> SalesTax2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment1", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxShipment1", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// Package rows for this shipment. Each add or remove triggers Refresh through
        /// ShipmentPackages_AssociationChanged, which recounts BoxCount and re-sums ShipmentWeight.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ShipmentPackages_Shipments", "ShipmentPackage")]
        public EntityCollection<ShipmentPackage> ShipmentPackages
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentPackage>("Callator.FK_ShipmentPackages_Shipments", "ShipmentPackage");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentPackage>("Callator.FK_ShipmentPackages_Shipments", "ShipmentPackage", value);
                }
            }
        }

        /// <summary>
        /// The ID-change hooks raise these only when _Updating is false, so subscribers hear
        /// nothing about values the sales order factories copy in.
        /// </summary>
        public event EventHandler<EventArgs> ShippingMethodChanged;
        public event EventHandler<EventArgs> PurchaseOrderChanged;
        public event EventHandler<EventArgs> WarehouseChanged;
        /// <summary>
        /// Plain public field, not a DataMember. Saved checks it only when the shipment has neither
        /// a sales order nor a purchase order; when it is true, the manifest is posted to stock as
        /// a receipt.
        /// </summary>
        public bool IsReceivingInventory = false;

        /// <summary>
        /// Subscribes to both related collections, so later additions and removals recalculate the
        /// shipment. Reading ShipmentPackages and Manifest here also makes the RelationshipManager
        /// create both collections right away.
        /// </summary>
        public Shipment()
            : base()
        {
            ShipmentPackages.AssociationChanged += new CollectionChangeEventHandler(ShipmentPackages_AssociationChanged);
            Manifest.AssociationChanged += new CollectionChangeEventHandler(Manifest_AssociationChanged);
        }
        /// <summary>
        /// Uses UpdateTotal rather than Refresh, so a shipping cost change leaves BoxCount and
        /// ShipmentWeight alone and does not set _Updating during the recalculation.
        /// </summary>
        private void OnShippingCostChanged()
        {
            if (_Updating) return;
            UpdateTotal();
        }

        /// <summary>
        /// Recalculates the taxes, this shipment's share of the sales order discount, and
        /// GrandTotal from the current Manifest. It repeats the money steps of Refresh without the
        /// package count, the weight and the _Updating guard. The Tax1, Tax2 and GrandTotal setters
        /// have no hooks, so these writes start no further recalculation.
        /// </summary>
        public void UpdateTotal()
        {
            // ARTools.GetTaxAmount receives the tax, this shipment as the IARObject and a snapshot
            // array of the manifest lines. A null tax reference keeps the previous amount.
            if (SalesTax1 != null) Tax1 = ARTools.GetTaxAmount(SalesTax1, this, Manifest.ToArray());
            if (SalesTax2 != null) Tax2 = ARTools.GetTaxAmount(SalesTax2, this, Manifest.ToArray());

            // Merchandise subtotal: Cost times Units for each manifest line, with Units converted
            // to decimal by ConvertEx. Example: 3 units at 4.00 plus 2 units at 10.00 gives 12.00
            // + 20.00 = 32.00. An empty manifest gives 0.
            var subTotal = (from d in Manifest
                            select d.Cost * Caltanex.ConvertEx.ToDecimal(d.Units)).Sum();
            // Only a linked sales order brings coupons or an order-level discount. The test is
            // SalesOrderID, but the SalesOrder navigation property is then dereferenced, so it
            // must yield the order.
            if (SalesOrderID.HasValue)
            {
                SalesOrder.BeginEdit();
                ARTools.ApplyCoupons(this, Manifest.ToArray(), SalesOrder.Coupons.ToArray());
                // With no coupons, the order-level discount is shared out by this shipment's part
                // of the order subtotal and rounded to cents, halves away from zero. Example: a
                // shipment subtotal of 50.00 against an order subtotal of 200.00 with a 10.00
                // discount gives 50 / 200 × 10 = 2.50, and 2.505 would become 2.51. When the order
                // has coupons, or its discount is missing or zero, Discount keeps the value it
                // already held.
                if (SalesOrder.Coupons.Count == 0 && SalesOrder.Discount.HasValue && SalesOrder.Discount.Value > 0)
                {
                    _Discount = Math.Round(subTotal / SalesOrder.SubTotal * SalesOrder.Discount.Value, 2, MidpointRounding.AwayFromZero);
                }
                SalesOrder.EndEdit();
            }

            // Example: subtotal 32.00 + shipping 5.00 + Tax1 2.56 + Tax2 0 − Discount 2.50 =
            // 37.06.
            GrandTotal = subTotal + ShippingCost + Tax1 + Tax2 - Caltanex.ConvertEx.ToDecimal(Discount);
        }
        private void Manifest_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            // Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == CollectionChangeAction.Refresh) return;
            // Every non-Refresh add or remove of a manifest line reruns the full recalculation,
            // package count included.
            Refresh();
        }

        /// <summary>
        /// Package additions and removals go through Refresh, so BoxCount and ShipmentWeight follow
        /// the collection. Refresh actions are skipped here for the same reason as in the manifest
        /// handler.
        /// </summary>
        private void ShipmentPackages_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            if (_Updating || e.Action == CollectionChangeAction.Refresh) return;
            Refresh();
        }

        /// <summary>
        /// Raises WarehouseChanged only when someone has subscribed and no recalculation or factory
        /// setup is under way. The totals are not touched.
        /// </summary>
        private void OnWarehouseIDChanged()
        {
            if (_Updating || WarehouseChanged == null) return;
            WarehouseChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Copies delivery terms from the newly linked purchase order. Assigning ShippingMethodID
        /// can raise ShippingMethodChanged, and assigning ShippingCost runs UpdateTotal through its
        /// hook. Both happen before PurchaseOrderChanged is raised, so its subscribers see the
        /// updated method and total. If the PurchaseOrder navigation property yields null, only the
        /// event is raised.
        /// </summary>
        private void OnPurchaseOrderIDChanged()
        {
            if (_Updating) return;
            if (PurchaseOrder != null) 
            {
                // A purchase order without a shipping method leaves the shipment's current method
                // in place.
                if (PurchaseOrder.ShippingMethodID.HasValue) ShippingMethodID = PurchaseOrder.ShippingMethodID.Value;
                ShippingCost = PurchaseOrder.ShippingCost;
            }
            if (PurchaseOrderChanged != null) PurchaseOrderChanged(this, EventArgs.Empty); 
            
        }

        /// <summary>
        /// Tax reference changes use the full Refresh, so package counts are recomputed along with
        /// the taxes.
        /// </summary>
        private void OnSalesTax1IDChanged()
        {
            if (_Updating) return;
            Refresh();
        }
        private void OnSalesTax2IDChanged()
        {
            if (_Updating) return;
            Refresh();
        }
        public void RaisePriceBreakApplied()
        {
        }
        /// <summary>
        /// Full recalculation of the package count, the weight, both taxes, the sales order
        /// discount share and GrandTotal. A call made while _Updating is already set returns
        /// without touching anything. Otherwise the flag is held for the whole body, so association
        /// events raised meanwhile return at once instead of nesting. The finally block clears it
        /// even when a tax or coupon call throws.
        /// </summary>
        public override void Refresh()
        {
            if (_Updating) return;
            try
            {
                _Updating = true;
                
                BoxCount = ShipmentPackages.Count;
                // Sums the package weights first and converts to float afterwards. With no
                // packages, the sum is 0 and BoxCount is 0.
                ShipmentWeight = Caltanex.ConvertEx.ToSingle(ShipmentPackages.Sum(sp => sp.Weight));
                if (SalesTax1 != null) Tax1 = ARTools.GetTaxAmount(SalesTax1, this, Manifest.ToArray());
                if (SalesTax2 != null) Tax2 = ARTools.GetTaxAmount(SalesTax2, this, Manifest.ToArray());
                var subTotal = (from d in Manifest
                                select d.Cost * Caltanex.ConvertEx.ToDecimal(d.Units)).Sum();
                if (SalesOrderID.HasValue)
                {
                    SalesOrder.BeginEdit();
                    // Runs with _Updating set, so any AssociationChanged raised while coupons are
                    // applied returns early instead of starting a nested Refresh. The discount
                    // sharing that follows matches UpdateTotal's.
                    ARTools.ApplyCoupons(this, Manifest.ToArray(), SalesOrder.Coupons.ToArray());
                    if (SalesOrder.Coupons.Count == 0 && SalesOrder.Discount.HasValue && SalesOrder.Discount.Value > 0)
                    {
                        _Discount = Math.Round(subTotal / SalesOrder.SubTotal * SalesOrder.Discount.Value, 2, MidpointRounding.AwayFromZero);
                    }
                    SalesOrder.EndEdit();
                }
                
                GrandTotal = subTotal + ShippingCost + Tax1 + Tax2 - Caltanex.ConvertEx.ToDecimal(Discount);
                
            }
            finally
            {
                _Updating = false;
            }
        }

        /// <summary>
        /// Only raises ShippingMethodChanged. Neither the shipping cost nor the total is
        /// recalculated when the method changes.
        /// </summary>
        private void OnShippingMethodIDChanged()
        {
            if (_Updating) return;
            if (ShippingMethodChanged != null) ShippingMethodChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the saved shipment to stock only once: if any InventoryItem already has ItemID
        /// equal to this shipment's ID, nothing is posted again. Exactly one branch runs, chosen in
        /// this order: sales order, purchase order, then IsReceivingInventory.
        /// </summary>
        public override UpdateResults Saved()
        {
            // This is a LINQ to Entities query against the store, so it finds only inventory items
            // already saved, not ones added to the context but not yet saved.
            if (!DataContext.InventoryItemSet.Any(Items => Items.ItemID == ID))
            {

                if (SalesOrder != null)
                {
                    // Only lines that have an ItemID and a ProductID, whose product cannot be sold
                    // without inventory, that were not drop shipped and whose Units are non-zero
                    // move stock. The lines are grouped by product and package, and each line's
                    // InventoryLocations are carried along for the location adjustment below.
                    var withInventory = from list in Manifest
                                        where list.ItemID.HasValue && list.ProductID.HasValue && !list.Product.CanSellWithoutInventory && !list.DropShipped
                                        where list.Units != 0
                                        group new { list.ProductID, list.PackageID, list.InventoryLocations } by new { list.ProductID, list.PackageID };


                    // For each product and package group, finds the warehouse's Inventory row or
                    // creates one, then adds a single InventoryItem for the whole group. The
                    // explicit both-null test is needed because LINQ to Entities turns == on a
                    // nullable column into SQL equality, which never matches two NULLs.
                    foreach (var line in withInventory)
                    {
                        //Apply inventory
                        var inventory = DataContext.Inventory.FirstOrDefault(inv => inv.WarehouseID == WarehouseID &&
                            inv.ProductID == line.Key.ProductID &&
                        ((inv.PackageID == null && line.Key.PackageID == null) || (inv.PackageID == line.Key.PackageID)));
                        if (inventory == null)
                        {
                            // Creating a missing inventory row reads WarehouseID.Value and
                            // ProductID.Value. The filter above guarantees ProductID, but the
                            // warehouse must be set.
                            inventory = Inventory.CreateInventory(DataContext, WarehouseID.Value, line.Key.ProductID.Value, line.Key.PackageID);
                        }
                        var item = InventoryItem.CreateInventoryItem(inventory);
                        item.ItemID = ID;
                        // The quantity is the negated total of Units over every manifest line with
                        // this product and package, taken from the whole Manifest rather than from
                        // the filtered group. Example: lines of 2 and 3 units give −5.
                        item.Quantity = (from m in Manifest
                                         where m.ProductID == line.Key.ProductID &&
                                         ((m.PackageID == null && line.Key.PackageID == null) || (m.PackageID == line.Key.PackageID))
                                         select m.Units).Sum() * -1;

                        // Each group member brings its line's InventoryLocations, and each
                        // allocation is subtracted from its location's stock. Example: an
                        // allocation of 2 against a location holding 7 leaves 5.
                        foreach (var gb in line)
                        {
                            foreach (var il in gb.InventoryLocations)
                            {
                                il.InventoryLocation.Quantity -= il.Quantity;
                            }
                        }

                        // Adds one serial-number row per manifest line with a non-empty SerialNo,
                        // attached to the item just created. Like the quantity, these lines are
                        // drawn from the whole Manifest for this product and package.
                        foreach (var itemSerialNo in
                            from m in Manifest
                            where m.ProductID == line.Key.ProductID &&
                            ((m.PackageID == null && line.Key.PackageID == null) || (m.PackageID == line.Key.PackageID))
                            where !Caltanex.Validation.Empty(m.SerialNo)
                            select m.SerialNo)
                        {
                            var sn = InventoryItemSerialNo.CreateInventoryItemSerialNo(item);
                            sn.SerialNo = itemSerialNo;
                        }
                    }
                }
                else if (PurchaseOrder != null)
                {
                    // Stock comes in. Every line that was not drop shipped counts, grouped by
                    // product and package. Unlike the sales branch, nothing filters on ItemID,
                    // ProductID or Units, and the lookup below reads both WarehouseID.Value and
                    // ProductID.Value inside the query, so both must be set on every grouped line.
                    var withInventory = from list in Manifest
                                        where !list.DropShipped
                                        group list by new { list.ProductID, list.PackageID };

                    foreach (var line in withInventory)
                    {
                        //Apply inventory
                        var inventory = DataContext.Inventory.FirstOrDefault(inv => inv.WarehouseID == WarehouseID.Value &&
                            inv.ProductID == line.Key.ProductID.Value &&
                        ((inv.PackageID == null && line.Key.PackageID == null) || (inv.PackageID == line.Key.PackageID)));
                        if (inventory == null)
                        {
                            inventory = Inventory.CreateInventory(DataContext, WarehouseID.Value, line.Key.ProductID.Value, line.Key.PackageID);
                        }
                        var item = InventoryItem.CreateInventoryItem(inventory);
                        // The item is keyed to the shipment, so the guard at the top of Saved
                        // sees the receipt and a later save does not post it again.
                        item.ItemID = ID;
                        // The receipt quantity is the group's unit total, positive.
                        item.Quantity = line.Sum(l => l.Units);
                        // The valuation is the group's weighted average unit cost. Example: 4
                        // units at 2.00 and 6 units at 3.00 give (8.00 + 18.00) / 10 = 2.60. A
                        // group whose units sum to zero makes this decimal division throw
                        // DivideByZeroException.
                        item.Valuation = line.Sum(l => l.Cost * Caltanex.ConvertEx.ToDecimal(l.Units)) / Caltanex.ConvertEx.ToDecimal(item.Quantity);
                        // For each line, the purchase order detail's UnitsReceived grows by the
                        // line's Units, each location allocation is added to stock, and a
                        // serial-number row is created when the line has one. Every line therefore
                        // needs its PurchaseOrderDetail.
                        foreach (var mI in line)
                        {
                            var m = mI;
                            m.PurchaseOrderDetail.UnitsReceived += m.Units;
                            foreach (var il in m.InventoryLocations)
                            {
                                il.InventoryLocation.Quantity += il.Quantity;
                            }
                            if (!Caltanex.Validation.Empty(m.SerialNo))
                            {
                                var sn = InventoryItemSerialNo.CreateInventoryItemSerialNo(item);
                                sn.SerialNo = m.SerialNo;
                            }

                        }


                    }

                    //business rules...check if drop shipped
                    if (!PurchaseOrder.Details.Where(pd=>!pd.DropShip).Any(d => (d.Units - d.UnitsReceived) > 0))
                    {
                        // Reached when no non-drop-ship detail still has units outstanding.
                        // Example: details at 10 ordered / 10 received and 5 ordered / 6 received
                        // both give zero or less, so the order is stamped complete with the
                        // current UTC time and, when there is a current employee, that employee's
                        // ID. Over-receipt counts as complete.
                        PurchaseOrder.CompletedOn = DateTime.UtcNow;
                        if (CurrentUser.Employee != null) PurchaseOrder.CompletedByID = CurrentUser.Employee.ID;

                    }

                } 
                else if (IsReceivingInventory)
                {

                    // Receipt without a purchase order: the grouping, quantity and average
                    // valuation match the purchase order branch, but no ItemID is assigned to the
                    // new item, no purchase order detail is updated and no completion check runs.
                    var withInventory = from list in Manifest
                                        where !list.DropShipped
                                        group list by new { list.ProductID, list.PackageID };

                    foreach (var line in withInventory)
                    {
                        //Apply inventory
                        var inventory = DataContext.Inventory.FirstOrDefault(inv => inv.WarehouseID == WarehouseID.Value &&
                            inv.ProductID == line.Key.ProductID.Value &&
                        ((inv.PackageID == null && line.Key.PackageID == null) || (inv.PackageID == line.Key.PackageID)));
                        if (inventory == null)
                        {
                            inventory = Inventory.CreateInventory(DataContext, WarehouseID.Value, line.Key.ProductID.Value, line.Key.PackageID);
                        }
                        var item = InventoryItem.CreateInventoryItem(inventory);
                        item.Quantity = line.Sum(l => l.Units);
                        item.Valuation = line.Sum(l => l.Cost * Caltanex.ConvertEx.ToDecimal(l.Units)) / Caltanex.ConvertEx.ToDecimal(item.Quantity);
                        foreach (var m in line)
                        {
                            foreach (var il in m.InventoryLocations)
                            {
                                il.InventoryLocation.Quantity += il.Quantity;
                            }
                            if (!Caltanex.Validation.Empty(m.SerialNo))
                            {
                                var sn = InventoryItemSerialNo.CreateInventoryItemSerialNo(item);
                                sn.SerialNo = m.SerialNo;
                            }
                        }


                    }

                }

            
            }
            // Successfull is returned on every path; failures show up only as exceptions.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Accepts every shipment: no field is checked before the save.
        /// </summary>
        public override ValidationResults Saving()
        {

            return ValidationResults.Valid;
        }

        /// <summary>
        /// Starts from the defaults of CreateShipment(CallatorContainer) in the order's context. It
        /// then copies the order's shipping method when there is one, its warehouse, its signature
        /// flag and its shipping cost. _Updating stays set across these copies, so
        /// ShippingMethodChanged, WarehouseChanged and the UpdateTotal behind ShippingCost do not
        /// run, and GrandTotal remains 0 until a later recalculation.
        /// </summary>
        public static Shipment CreateShipment(Order SalesOrder)
        {
            Shipment newShipment = CreateShipment(SalesOrder.DataContext);

            newShipment._Updating = true;

            newShipment.SalesOrder = SalesOrder;
            if (SalesOrder.ShippingMethodID.HasValue) newShipment.ShippingMethodID = SalesOrder.ShippingMethodID.Value;
            newShipment.WarehouseID = SalesOrder.WarehouseID;
            newShipment.RequireSignature = SalesOrder.RequireSignature;
            // The shipment was already added to the set inside
            // CreateShipment(CallatorContainer), and it is added again here.
            SalesOrder.DataContext.AddToShipmentSet(newShipment);
            newShipment.ShippingCost = SalesOrder.ShippingCost;
            
            newShipment._Updating = false;

            return newShipment;
        }

        /// <summary>
        /// Same steps and the same _Updating bracket as CreateShipment(Order), except that the
        /// warehouse comes from the argument rather than from the order.
        /// </summary>
        public static Shipment CreateShipment(Order SalesOrder, Guid WarehouseID)
        {
            Shipment newShipment = CreateShipment(SalesOrder.DataContext);

            newShipment._Updating = true;

            newShipment.SalesOrder = SalesOrder;
            if (SalesOrder.ShippingMethodID.HasValue) newShipment.ShippingMethodID = SalesOrder.ShippingMethodID.Value;
            newShipment.WarehouseID = WarehouseID;
            newShipment.RequireSignature = SalesOrder.RequireSignature;
            SalesOrder.DataContext.AddToShipmentSet(newShipment);
            newShipment.ShippingCost = SalesOrder.ShippingCost;

            newShipment._Updating = false;

            return newShipment;
        }

        /// <summary>
        /// Base factory. It takes a new ID from Database.NewGuid and writes the defaults straight
        /// to the backing fields, so those writes raise no change notifications: one box, the
        /// current UTC time for creation and processing, zero money amounts, empty strings for the
        /// non-nullable text columns and status 0. ProcessedByID is set to the current employee's
        /// ID when there is one, and the shipment is added to the context's shipment set before it
        /// is returned.
        /// </summary>
        public static Shipment CreateShipment(CallatorContainer DataContext)
        {
            Shipment newShipment = new Shipment();
            newShipment.ID = Database.NewGuid();
            newShipment._BoxCount = 1;
            newShipment._CreationDate = DateTime.UtcNow;
            // Assigned through the setter from the already written CreationDate, so both hold the
            // same instant.
            newShipment.DueDate = newShipment.CreationDate;
            newShipment._CurrencyFinalCost = new Decimal(0);
            newShipment._CustomsFinalCost = new Decimal(0);
            newShipment._Description = string.Empty;
            newShipment._DutiesEstCost = new Decimal(0);
            newShipment._Notes = string.Empty;
            newShipment._ShippingCost = new Decimal(0);
            newShipment._Status = 0;
            newShipment._GrandTotal = new Decimal(0);
            newShipment._ProcessedOn = DateTime.UtcNow;
            newShipment._ReferenceNo = string.Empty;
            if (CurrentUser.Employee != null) newShipment.ProcessedByID = CurrentUser.Employee.ID;
            DataContext.AddToShipmentSet(newShipment);
            // Cleared once the shipment is in the set, so changes the caller makes afterwards
            // trigger the hooks.
            newShipment._Updating = false;

            return newShipment;
        }

        #region IARObject Members

        /// <summary>
        /// Returns GrandTotal as the subtotal. The setter discards writes, as do the setters of
        /// most members below.
        /// </summary>
        decimal IARObject.SubTotal
        {
            get
            {
                return GrandTotal;
            }
            set
            {
                //do nothing
            }
        }

        decimal IARObject.ShippingCost
        {
            get
            {
                return ShippingCost;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Read through SalesOrder, so it needs a linked sales order. The same holds for Contact,
        /// BillToAddress, ShipToAddress, ShippingAddressIsResidential, SalesTax1 and SalesTax2
        /// below.
        /// </summary>
        CompanyDivision IARObject.CompanyDivision
        {
            get
            {
                return SalesOrder.CompanyDivision;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Returns Guid.Empty whatever the sales order holds; the division is available only
        /// through CompanyDivision.
        /// </summary>
        Guid IARObject.CompanyDivisionID
        {
            get
            {
                return Guid.Empty;
            }
            set
            {
                //do nothing
            }
        }

        Contact IARObject.Contact
        {
            get
            {
                return SalesOrder.Contact;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Null unless this shipment is linked to a sales order whose ContactID is not Guid.Empty.
        /// Checking _SalesOrderID first means SalesOrder is never read when no order is linked.
        /// </summary>
        Guid? IARObject.ContactID
        {
            get
            {
                if (_SalesOrderID.HasValue && SalesOrder.ContactID != default(Guid)) return SalesOrder.ContactID;
                else return null;
            }
        }

        string IARObject.BillToAddress
        {
            get
            {
                return SalesOrder.BillToAddress;
            }
            set
            {
                //do nothing
            }
        }

        string IARObject.ShipToAddress
        {
            get
            {
                return SalesOrder.ShipToAddress;
            }
            set
            {
                //do nothing
            }
        }

        bool? IARObject.ShippingAddressIsResidential
        {
            get
            {
                return SalesOrder.ShippingAddressIsResidential;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Returns the sales order's first tax, not the shipment's own SalesTax1 reference that
        /// UpdateTotal uses.
        /// </summary>
        CompanyDivisionSalesTax IARObject.SalesTax1
        {
            get
            {
                return SalesOrder.SalesTax1;
            }
            set
            {
                //do nothing
            }
        }

        CompanyDivisionSalesTax IARObject.SalesTax2
        {
            get
            {
                return SalesOrder.SalesTax2;
            }
            set
            {
                //do nothing
            }
        }

        /// <summary>
        /// Unlike most members here, the tax setters write through to the shipment's Tax1 and Tax2
        /// properties.
        /// </summary>
        decimal IARObject.Tax1
        {
            get
            {
                return Tax1;
            }
            set
            {
                Tax1 = value;
            }
        }

        decimal IARObject.Tax2
        {
            get
            {
                return Tax2;
            }
            set
            {
                Tax2 = value;
            }
        }

        /// <summary>
        /// Warehouse and ShippingMethod forward both reads and writes to the shipment's navigation
        /// properties.
        /// </summary>
        Warehouse IARObject.Warehouse
        {
            get
            {
                return Warehouse;
            }
            set
            {
                Warehouse = value;
            }
        }

        ShippingMethod IARObject.ShippingMethod
        {
            get
            {
                return ShippingMethod;
            }
            set
            {
                ShippingMethod = value;
            }
        }

        CallatorContainer IARObject.DataContext
        {
            get
            {
                return DataContext;
            }
        }

        /// <summary>
        /// The sales order's currency wins over the purchase order's. With neither linked, the
        /// result is an empty string.
        /// </summary>
        string IARObject.Currency
        {
            get
            {
                if (_SalesOrderID.HasValue) return SalesOrder.Currency;
                else if (_PurchaseOrderID.HasValue) return PurchaseOrder.Currency;
                else return string.Empty;
                  
            }
        }

        public event EventHandler<EventArgs> TaxesChanged;

        /// <summary>
        /// The only place in this class that raises TaxesChanged, and it is reached only through
        /// the interface.
        /// </summary>
        void IARObject.OnTaxesChanged()
        {
            if (TaxesChanged != null) TaxesChanged(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Builds the Cartesian product of every product's width, height and length, yielding n³
        /// Dimensions for n products. Example: widths {2, 3}, heights {1, 4} and lengths {5, 6}
        /// give 8 combinations, among them (3, 4, 6). Because each maximum appears, "every
        /// combination fits" is the same as "the largest width, the largest height and the largest
        /// length each fit", even when those come from different products. Nothing is rotated.
        /// </summary>
        private static Dimensions[] ReturnSizeCombinations(List<ProductList> Products)
        {
            var widths = from w in Products
                            select w.Width;
                var lengths = from l in Products
                                select l.Length;

                var heights = from h in Products
                              select h.Height;


                // The result grows with the cube of the list length; 20 products give 8,000
                // entries for each box test.
                var widthCombined = (from w in widths
                                     from h in heights
                                     select new { w = w, h = h }); 
                var sizeCombined = (from as1 in widthCombined
                                        from l in lengths
                                    select new Dimensions()
                                    {
                                        Width = as1.w,
                                        Height = as1.h,
                                        Length = l
                                    });

                return sizeCombined.ToArray();
        }
        /// <summary>
        /// A greedy fit across the division's custom boxes, taken largest volume first. A box is
        /// kept while every size combination still fits it, so the last box that fits before the
        /// first one that fails is chosen. When no box fits, the last product moves to a carry-over
        /// list and the rest are tried again. Each chosen box takes every product still in the
        /// working list.
        /// </summary>
        public static List<CalculatedPackagingInfo> CalculatePackaging(CallatorContainer Context, ProductInfo[] Products, Guid ShippingMethodID, Guid CompanyDivisionID)
        {
            var values = new List<CalculatedPackagingInfo>();
            // An empty request yields an empty list before any query runs.
            if (!Products.Any()) return values;
            var defProductIDs = Products.Select(p => p.ProductID).Distinct().ToArray();

            var spreadProducts = new List<ProductInfo>();
            foreach (var product in Products)
            {
                // Expands a line into one entry per whole unit, each with Units = 1, as the
                // overload below does.
                for (var i = 0; Caltanex.ConvertEx.ToInt(product.Units) > i; i++)
                {
                    spreadProducts.Add(new ProductInfo()
                    {
                        ProductID = product.ProductID,
                        PackageID = product.PackageID,
                        Units = 1,
                        SerialNo = product.SerialNo
                    });
                }

            }
            // Reads stock dimensions and weight from the product catalog, only for the requested
            // products. Volume is computed inside the query as length × height × width.
            var productsToBox = (from p in Context.ProductSet
                                 let product = new { p, Volume = (p.StockLength * p.StockHeight) * p.StockWidth }
                                 where defProductIDs.Contains(product.p.ID)
                                 select new
                                 {
                                     ProductID = product.p.ID,
                                     Weight = product.p.StockWeight,
                                     Width = product.p.StockWidth,
                                     Height = product.p.StockHeight,
                                     Length = product.p.StockLength,
                                     Volume = product.Volume
                                 }).ToList();

            // Joins each one-unit entry to its catalog size, largest volume first. Multiplying by
            // Units scales by 1, so each entry carries the size of one unit. Entries whose product
            // has no catalog row drop out of this inner join.
            var sizeProductCombined = from p in productsToBox
                                      join pr in spreadProducts on p.ProductID equals pr.ProductID
                                      orderby p.Volume descending
                                      select new ProductList()
                                      {
                                          ProductID = pr.ProductID,
                                          PackageID = pr.PackageID,
                                          Volume = p.Volume * pr.Units,
                                          Height = p.Height * pr.Units,
                                          Length = p.Length * pr.Units,
                                          Weight = p.Weight * pr.Units,
                                          Width = p.Width * pr.Units,
                                          SerialNo = pr.SerialNo,
                                          Units = pr.Units
                                      };



            // Custom packaging defined for the company division, projected to its sizes and
            // volume.
            var preparedChargeSet = from p in Context.ShippingCustomPackagings
                                    where p.CompanyDivisionID == CompanyDivisionID
                                    select new PackageList 
                                    {
                                        ID = p.ID,
                                        Height = p.Height,
                                        Length = p.Length,
                                        Width = p.Width,
                                        Volume = ((p.Height * p.Length) * p.Width)
                                    };
            var sizeProducts = sizeProductCombined.ToList();
            var chargeSet = preparedChargeSet.ToList();
            // Boxes are tried from largest volume down; with none defined, the result is empty.
            chargeSet = chargeSet.OrderByDescending(p => p.Volume).ToList();
            if (!chargeSet.Any()) return values;
            var products = new List<ProductList>(sizeProducts);
            var productsRemaning = new List<ProductList>();
            // Each pass either moves one item to the carry-over list or packs the whole working
            // list into one box and makes the carry-over list the new working list. Either way the
            // working list shrinks or empties, so the loop ends.
            while (products.Any())
            {
                var sizeCombinations = ReturnSizeCombinations(products);
                PackageList selectedBox = null;
                for (var boxIndex = 0; boxIndex < chargeSet.Count; boxIndex++)
                {
                    var box = chargeSet[boxIndex];
                    // Example: boxes of volume 1000, 500 and 200, where the largest product sizes
                    // fit the first two but not the third. The 1000 box is taken, then 500
                    // replaces it, then 200 fails and the scan stops with the 500 box. A failing
                    // box ends the scan even if a smaller one further down would fit.
                    if (sizeCombinations.AsParallel().All(c => c.Width <= box.Width && c.Height <= box.Height && c.Length <= box.Length))
                    {
                        selectedBox = box;
                    }
                    else
                    {
                        break;
                    }
                }
                if (selectedBox == null)
                {
                    // In the first round the working list is in descending volume order, so the
                    // item set aside is the smallest. Carried-over items are appended in removal
                    // order, which reverses that order for the next round.
                    var lastProduct = products[products.Count - 1];
                    products.Remove(lastProduct);
                    productsRemaning.Add(lastProduct);
                }
                else
                {
                    // The box's contents are regrouped by product, package and serial number,
                    // summing Units. Example: three one-unit entries of the same product and
                    // package without serial numbers come back as one ProductInfo with Units 3.
                    values.Add(new CalculatedPackagingInfo()
                    {
                        PackageID = selectedBox.ID,
                        Products = (from pb in products
                                    group pb by new { pb.ProductID, pb.PackageID, pb.SerialNo } into p
                                    select new ProductInfo()
                                    {
                                        ProductID = p.Key.ProductID,
                                        SerialNo = p.Key.SerialNo,
                                        PackageID = p.Key.PackageID,
                                        Units = p.Sum(ps => ps.Units)
                                    }).ToList()
                    });
                    // Clearing before reloading from the carry-over list keeps an item from being
                    // packed twice.
                    products.Clear();
                    if (productsRemaning.Any())
                    {
                        products = new List<ProductList>(productsRemaning);
                        productsRemaning.Clear();
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Packs products into one chosen custom box, CustomPakagingID within the division, by
        /// marking a grid of unit cells, and opens further copies of the same box for whatever does
        /// not fit. The result lists the first box, then a Guid.Empty entry only when some item is
        /// larger than the box in a dimension, then at most 11 extra boxes filled by
        /// CalculatePackagingAdditionalBoxes. Items are placed one unit at a time, without
        /// rotation.
        /// </summary>
        public static List<CalculatedPackagingInfo> CalculatePackaging(CallatorContainer Context, Guid CustomPakagingID, ProductInfo[] Products, Guid ShippingMethodID, Guid CompanyDivisionID)
        {
            var values = new List<CalculatedPackagingInfo>();
            if (!Products.Any()) return values;
            var defProductIDs = Products.Select(p => p.ProductID).Distinct().ToArray();
            // Converts units of measure into units of the default: Units is divided by the
            // measure's QuantityOfDefault when that is positive. Example: 12 with a
            // QuantityOfDefault of 6 becomes 2. This rewrites Units on the caller's ProductInfo
            // objects, and First() throws InvalidOperationException when the ID has no row.
            foreach (var p in Products)
            {
                if (p.ProductUOMID.HasValue && p.ProductUOMID.Value != Guid.Empty)
                {

                    var packaging = (from puom in Context.ProductUnitOfMeasureSet
                                     where puom.ID == p.ProductUOMID.Value
                                     select puom.QuantityOfDefault).First();
                    if (packaging > 0)
                    {
                        p.Units = p.Units / (float)packaging;
                    }

                }
            }
            
            var spreadProducts = new List<ProductInfo>();
            foreach (var product in Products)
            {
                // Spreads each line into one-unit entries as the other overload does, but keeps
                // ProductUOMID so the size lookup below can find the unit of measure.
                for (var i = 0; Caltanex.ConvertEx.ToInt(product.Units) > i; i++)
                {
                    spreadProducts.Add(new ProductInfo()
                    {
                        ProductID = product.ProductID,
                        PackageID = product.PackageID,
                        Units = 1,
                        SerialNo = product.SerialNo,
                        ProductUOMID = product.ProductUOMID
                    });
                }

            }
            var productsToBox = (from p in Context.ProductSet
                                 let product = new { p, Volume = (p.StockLength * p.StockHeight) * p.StockWidth }
                                 where defProductIDs.Contains(product.p.ID)
                                 select new
                                 {
                                     ProductID = product.p.ID,
                                     Weight = product.p.StockWeight,
                                     Width = product.p.StockWidth,
                                     Height = product.p.StockHeight,
                                     Length = product.p.StockLength,
                                     Volume = product.Volume
                                 }).ToList();

            var sizeProductCombined = from p in productsToBox
                                      join pr in spreadProducts on p.ProductID equals pr.ProductID
                                      orderby p.Volume descending
                                      select new ProductList()
                                      {
                                          ProductID = pr.ProductID,
                                          PackageID = pr.PackageID,
                                          Volume = p.Volume * pr.Units,
                                          Height = p.Height * pr.Units,
                                          Length = p.Length * pr.Units,
                                          Weight = p.Weight * pr.Units,
                                          Width = p.Width * pr.Units,
                                          SerialNo = pr.SerialNo,
                                          Units = pr.Units,
                                          ProductUOMID = pr.ProductUOMID
                                      };



            var preparedChargeSet = from p in Context.ShippingCustomPackagings
                                    where p.CompanyDivisionID == CompanyDivisionID &&
                                    p.ID == CustomPakagingID
                                    select new PackageList
                                    {
                                        ID = p.ID,
                                        Height = p.Height,
                                        Length = p.Length,
                                        Width = p.Width,
                                        Volume = ((p.Height * p.Length) * p.Width)
                                    };
            var sizeProducts = sizeProductCombined.ToList();
            // First() throws InvalidOperationException when the division has no custom packaging
            // with this ID.
            var sizeProduct = preparedChargeSet.First();
            if (sizeProduct == null) return values;

            // Sets each item's size in this order of priority: the unit of measure's dimensions;
            // else the product packaging's dimensions, with the weight falling back to the
            // product's stock weight when the packaging weight is missing or not positive; else
            // the catalog size cast to int, dropping any fraction. Each lookup is a separate
            // query, and .Value throws when the chosen column is null. Whole numbers matter
            // because the grid below indexes cells by them.
            foreach (var productTransform in sizeProducts)
            {
                var product = productTransform;
                if (product.ProductUOMID.HasValue && product.ProductUOMID.Value != Guid.Empty)
                {

                    product.Height = (int)((from puom in Context.ProductUnitOfMeasureSet
                                            where puom.ID == product.ProductUOMID.Value
                                            select puom.Height).First().Value);

                    product.Width = (int)((from puom in Context.ProductUnitOfMeasureSet
                                           where puom.ID == product.ProductUOMID.Value
                                           select puom.Width).First().Value);

                    product.Length = (int)((from puom in Context.ProductUnitOfMeasureSet
                                            where puom.ID == product.ProductUOMID.Value
                                            select puom.Length).First().Value);
                    
                    product.Volume = product.Height * product.Width * product.Length;

                }
                else if (product.PackageID.HasValue && product.PackageID.Value != Guid.Empty)
                {
                    product.Height = (int)((from pp in Context.ProductPackagings
                                            where pp.ID == product.PackageID.Value
                                            select pp.Height).First().Value);

                    product.Width = (int)((from pp in Context.ProductPackagings
                                           where pp.ID == product.PackageID.Value
                                           select pp.Width).First().Value);

                    product.Length = (int)((from pp in Context.ProductPackagings
                                            where pp.ID == product.PackageID.Value
                                            select pp.Length).First().Value);
                    product.Weight = (int)((from pp in Context.ProductPackagings
                                            where pp.ID == product.PackageID.Value
                                            select pp.Weight.HasValue ? (pp.Weight.Value > 0 ? pp.Weight.Value : (double)pp.Product.StockWeight) : (double)pp.Product.StockWeight).First());

                    product.Volume = product.Height * product.Width * product.Length;
                }
                else
                {
                    product.Height = (int)product.Height;
                    product.Width = (int)product.Width;
                    product.Length = (int)product.Length;
                    product.Volume = product.Height * product.Width * product.Length;
                }
            }

            // The largest items are placed first.
            sizeProducts = sizeProducts.OrderByDescending(p => p.Volume).ToList();
            // Occupancy grid of unit cells indexed [width, length, height]; each cell holds the
            // item occupying it, or null. Each axis gets one cell more than the box size. Example:
            // a box 10 wide, 12 long and 8 high gives an 11 × 13 × 9 grid and a totalVolume of
            // 960.
            var productBin = new ProductList[Caltanex.ConvertEx.ToInt(sizeProduct.Width) + 1, Caltanex.ConvertEx.ToInt(sizeProduct.Length) + 1, Caltanex.ConvertEx.ToInt(sizeProduct.Height) + 1];
            var totalVolume = Caltanex.ConvertEx.ToInt(sizeProduct.Height) * Caltanex.ConvertEx.ToInt(sizeProduct.Width) * Caltanex.ConvertEx.ToInt(sizeProduct.Length);
            decimal usedVolume = 0;

            var products = new List<ProductList>(sizeProducts);
            var productsRemaning = new List<ProductList>();
            
            // The first box's record. Every item placed in the grid, on any layer, is listed here
            // with Units 1.
            var currentBin = new CalculatedPackagingInfo();
            currentBin.PackageID = sizeProduct.ID;
            currentBin.Products = new List<ProductInfo>();
            currentBin.PercentageFull = new Decimal(0.0);
            // Collects items that exceed the box in some dimension; PackageID Guid.Empty marks
            // this entry as not a box.
            var itemsThatCantFit = new CalculatedPackagingInfo();
            itemsThatCantFit.PackageID = Guid.Empty;
            itemsThatCantFit.Products = new List<ProductInfo>();
            // First pass, on the floor layer only (height index 0). The loop variable named height
            // walks the length axis (dimension 1) and width walks dimension 0. An item occupies a
            // width × length footprint, and its own height is not marked in the grid.
            foreach (var singleProduct in products)
            {
                var product = singleProduct;
                var productCouldNotFit = false;
                // An item larger than the box on any axis can never be placed, so it is reported
                // in the separate entry rather than carried to another copy of the same box.
                if (product.Width > sizeProduct.Width ||
                    product.Height > sizeProduct.Height ||
                    product.Length > sizeProduct.Length)
                {
                    var productinfo = new ProductInfo()
                    {
                        ProductID = product.ProductID,
                        PackageID = product.PackageID,
                        SerialNo = product.SerialNo,
                        Units = 1
                    };
                    itemsThatCantFit.Products.Add(productinfo);
                    continue;
                }

                for (var height = 0; height < productBin.GetLength(1); height++)
                {
                    var wasLimitExceeded = false;
                    for (var width = 0; width < productBin.GetLength(0); width++)
                    {
                        if (productBin[width, height, 0] == null)
                        {
                            // Bounds test on the width axis. On an 11-cell axis (box width 10), an
                            // item 4 wide is accepted at x = 6 (6 + 4 = 10 < 11, cells 6 to 9) and
                            // rejected at x = 7. A rejection ends this row and moves the scan to
                            // the next row.
                            if (width + product.Width >= productBin.GetLength(0))
                            {
                                break;
                            }
                            // If the footprint would run past the length axis from this row, later
                            // rows cannot do better, so the item is marked for the second pass.
                            if (height + product.Length >= productBin.GetLength(1))
                            {
                                wasLimitExceeded = true;
                                productCouldNotFit = false;
                                break;
                            }
                            // Checks every cell of the footprint. One occupied cell abandons this
                            // row, not just this starting column.
                            var locationTaken = false;
                            
                            for (var lengthCheck = height; lengthCheck < height + product.Length; lengthCheck++)
                            {
                                for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                {
                                    if (productBin[widthCheck, lengthCheck, 0] != null
                                        )
                                    {
                                        locationTaken = true;
                                        break;
                                    }
                                }
                                if (locationTaken)
                                {
                                    break;
                                }
                            }
                            if (locationTaken) break;
                            // Marks the footprint with the same item reference in every cell.
                            for (var lengthCheck = height; lengthCheck < height + product.Length; lengthCheck++)
                            {
                                for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                {
                                    
                                        productBin[widthCheck, lengthCheck, 0] = product;
                                    
                                }
                            }
                            // productCouldNotFit set to true here means the item was placed; the
                            // checks below read it that way.
                            productCouldNotFit = true;
                        }

                        if (productCouldNotFit) 
                        {
                            
                            break;
                        }
                    }
                    // An item that hit the length limit goes to the second pass, which tries
                    // higher layers.
                    if (wasLimitExceeded && !productCouldNotFit)
                    {
                        
                        productsRemaning.Add(product);
                        break;
                    }
                    if (productCouldNotFit)
                    {
                        var productinfo = new ProductInfo()
                        {
                            ProductID = product.ProductID,
                            PackageID = product.PackageID,
                            SerialNo = product.SerialNo,
                            Units = 1
                        };
                        // Adds the item's full volume, height included, to PercentageFull, even
                        // though only floor cells were marked.
                        usedVolume += Caltanex.ConvertEx.ToDecimal(product.Length * product.Height * product.Width);
                        currentBin.Products.Add(productinfo);
                        break;
                    }
                }
            }
            products.Clear();
            // Second pass for items that hit the length limit on the floor. They are tried layer
            // by layer, from the smallest item height among all items up to the top of the grid,
            // over the whole length × width area of each layer. Example: item heights {3, 5} start
            // the search at layer 3. Items that exceed the length axis again return to the
            // carry-over list.
            if (productsRemaning.Any())
            {
                products = new List<ProductList>(productsRemaning);
                productsRemaning.Clear();

                var listsHeights = sizeProducts.Select(p => p.Height).Distinct();
                var minimumStartingPoint = listsHeights.OrderBy(p => p);
                var sortedheights = minimumStartingPoint.ToList();

                foreach (var singleProduct in products)
                {
                    var product = singleProduct;
                    var productCouldNotFit = false;
                    // Within a layer, length rows and width columns are scanned as on the floor.
                    // The first free footprint is taken, and only that layer's cells are marked.
                    for (var height = Caltanex.ConvertEx.ToInt(sortedheights.First()); height < productBin.GetLength(2); height++)
                    {
                        var wasLimitExceeded = false;
                        for (var length = 0; length < productBin.GetLength(1); length++)
                        {
                            for (var width = 0; width < productBin.GetLength(0); width++)
                            {
                                if (productBin[width, length, height] == null)
                                {
                                    if (width + product.Width >= productBin.GetLength(0))
                                    {
                                        break;
                                    }
                                    if (length + product.Length >= productBin.GetLength(1))
                                    {
                                        wasLimitExceeded = true;
                                        productCouldNotFit = false;
                                        break;
                                    }
                                    var locationTaken = false;
                                    for (var lengthCheck = length; lengthCheck < length + product.Length; lengthCheck++)
                                    {
                                        for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                        {
                                            if (productBin[widthCheck, lengthCheck, height] != null)
                                            {
                                                locationTaken = true;
                                                break;
                                            }
                                        }
                                        if (locationTaken)
                                        {
                                            break;
                                        }
                                    }
                                    if (locationTaken) break;
                                    for (var lengthCheck = length; lengthCheck < length + product.Length; lengthCheck++)
                                    {
                                        for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                        {
                                            productBin[widthCheck, lengthCheck, height] = product;
                                        }
                                    }
                                    productCouldNotFit = true;

                                }

                                if (wasLimitExceeded && !productCouldNotFit) break;
                                if (productCouldNotFit) break;
                            }
                            if (wasLimitExceeded && !productCouldNotFit) break;
                            if (productCouldNotFit) break;
                        }
                        // Placed items join the first box's list; items still over the length
                        // limit wait for an additional box.
                        if (wasLimitExceeded && !productCouldNotFit)
                        {
                            
                            productsRemaning.Add(product);
                            break;
                        }
                        else if (productCouldNotFit)
                        {

                            var productinfo = new ProductInfo()
                            {
                                ProductID = product.ProductID,
                                PackageID = product.PackageID,
                                SerialNo = product.SerialNo,
                                Units = 1
                            };

                            usedVolume += Caltanex.ConvertEx.ToDecimal(product.Length * product.Height * product.Width);
                            currentBin.Products.Add(productinfo);
                            break;
                        }


                    }
                }
            }
            products.Clear();
            // Whatever is still carried over becomes the working list for the extra boxes.
            if (productsRemaning.Any())
            {
                products = new List<ProductList>(productsRemaning);
                productsRemaning.Clear();
            }
            
            // PercentageFull is used volume divided by box volume, times 100, and anything above
            // 99 is reported as 100. Example: 480 of 960 gives 50; 955 of 960 gives 99.48, which
            // becomes 100. Zero used volume gives 0.
            if (totalVolume == new Decimal(0) || usedVolume == new Decimal(0))
            {
                currentBin.PercentageFull = new Decimal(0);
            }
            else
            {
                currentBin.PercentageFull = (Decimal)usedVolume / totalVolume * new Decimal(100);
                if (currentBin.PercentageFull > new Decimal(99))
                {
                    currentBin.PercentageFull = new Decimal(100);
                } 
            }
            // Order of the result: the first box, the oversize entry if it has anything, then the
            // extra boxes.
            values.Add(currentBin);
            if (itemsThatCantFit.Products.Count > 0)
            {
                values.Add(itemsThatCantFit);
            }
            // Opens further copies of the same box while items remain. The loop stops when a new
            // box takes nothing, or right after the box added while boxCount is 11, which caps the
            // extra boxes at 11.
            var boxCount = 1;
            while (products.Any())
            {
                var cB = new CalculatedPackagingInfo();
                cB.PackageID = sizeProduct.ID;
                cB.Products = new List<ProductInfo>();
                // Passed by ref: the helper fills cB and rebinds products to the items it could
                // not place, so each iteration sees only what is left.
                CalculatePackagingAdditionalBoxes(Context, ref cB, ref products, ref productsRemaning, sizeProduct);
                if (cB.Products.Count > 0)
                {
                    values.Add(cB);
                    if (boxCount > 10) break; else boxCount++;
                }
                else break;
            }
            return values;
        }

        /// <summary>
        /// Fills one more copy of the box with the same two passes used for the first box: floor
        /// footprints first, then higher layers for items that ran past the length axis. It works
        /// on the caller's lists through ref. On return, ProductsToBox holds the items this box
        /// could not take, ProductsRemaining is empty, and CurrentBin has gained one Units-1 entry
        /// per placed item plus its PercentageFull.
        /// </summary>
        private static void CalculatePackagingAdditionalBoxes(CallatorContainer Context, ref CalculatedPackagingInfo CurrentBin, ref  List<ProductList> ProductsToBox, ref List<ProductList> ProductsRemaining, PackageList Boxes)
        {
            // Snapshot of the incoming list. Its heights set the starting layer for the second
            // pass, because ProductsToBox is replaced midway.
            var products = new List<ProductList>(ProductsToBox);
            // This grid is sized exactly width × length × height, without the extra cell per axis
            // that the first box's grid has. Example: a box 10 wide, 12 long and 8 high gives a 10
            // × 12 × 8 grid.
            var productBin = new ProductList[Caltanex.ConvertEx.ToInt(Boxes.Width), Caltanex.ConvertEx.ToInt(Boxes.Length), Caltanex.ConvertEx.ToInt(Boxes.Height)];
            var totalVolume = Caltanex.ConvertEx.ToInt(Boxes.Width) * Caltanex.ConvertEx.ToInt(Boxes.Length) * Caltanex.ConvertEx.ToInt(Boxes.Height);
            decimal usedVolume = 0;
            foreach (var p in ProductsToBox.ToList())
            {
                var product = p;
                var productCouldNotFit = false;
                // Oversize items go back through ProductsRemaining and so reappear in the caller's
                // next working list. A box that receives nothing ends the caller's loop.
                if (product.Width > Boxes.Width ||
                    product.Height > Boxes.Height ||
                    product.Length > Boxes.Length)
                {
                    ProductsRemaining.Add(product);
                    continue;
                }
                for (var height = 0; height < productBin.GetLength(1); height++)
                {
                    var wasLimitExceeded = false;
                    for (var width = 0; width < productBin.GetLength(0); width++)
                    {
                        if (productBin[width, height, 0] == null)
                        {
                            // The same width test as for the first box, now on a 10-cell axis for
                            // a box 10 wide: an item 4 wide is accepted at x = 5 (5 + 4 = 9 < 10,
                            // cells 5 to 8) and rejected at x = 6.
                            if (width + product.Width >= productBin.GetLength(0))
                            {
                                break;
                            }
                            if (height + product.Length >= productBin.GetLength(1))
                            {
                                wasLimitExceeded = true;
                                productCouldNotFit = false;
                                break;
                            }
                            var locationTaken = false;
                            for (var lengthCheck = height; lengthCheck < height + product.Length; lengthCheck++)
                            {
                                for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                {
                                    if (productBin[widthCheck, lengthCheck, 0] != null)
                                    {
                                        locationTaken = true;
                                        break;
                                    }
                                }
                                if (locationTaken)
                                {
                                    break;
                                }
                            }
                            if (locationTaken) break;
                            for (var lengthCheck = height; lengthCheck < height + product.Length; lengthCheck++)
                            {
                                for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                {
                                    productBin[widthCheck, lengthCheck, 0] = product;
                                }
                            }
                            productCouldNotFit = true;
                        }
                        if (productCouldNotFit) break;
                    }
                    // Items over the length limit are kept for the layer pass below.
                    if (wasLimitExceeded && !productCouldNotFit)
                    {
                        ProductsRemaining.Add(product);
                        break;
                    }
                    else if (productCouldNotFit)
                    {
                        var productinfo = new ProductInfo()
                        {
                            ProductID = product.ProductID,
                            PackageID = product.PackageID,
                            SerialNo = product.SerialNo,
                            Units = 1
                        };
                        usedVolume += Caltanex.ConvertEx.ToDecimal(product.Length * product.Height * product.Width);
                        CurrentBin.Products.Add(productinfo);
                        break;
                    }
                }
            }
            // Empties the caller's list object, then rebinds the caller's working list to the
            // items left after the floor pass.
            ProductsToBox.Clear();
            if (ProductsRemaining.Any())
            {
                ProductsToBox = new List<ProductList>(ProductsRemaining);
                ProductsRemaining.Clear();

                var listsHeights = from p in products
                                   select p.Height;
                var finalListsHeights = from p in listsHeights
                                        select p;

                // The starting layer is the smallest height among the items this call received.
                // Example: heights {2, 6} start at layer 2, so a grid 8 high then offers layers 2
                // to 7.
                var sortedheights = finalListsHeights.Distinct().OrderBy(p => p).ToList();

                foreach (var p in ProductsToBox)
                {
                    var product = p;
                    var productCouldNotFit = false;
                    for (var height = Caltanex.ConvertEx.ToInt(sortedheights.First()); height < productBin.GetLength(2); height++)
                    {
                        var wasLimitExceeded = false;
                        for (var length = 0; length < productBin.GetLength(1); length++)
                        {
                            for (var width = 0; width < productBin.GetLength(0); width++)
                            {
                                if (productBin[width, length, height] == null)
                                {
                                    if (width + product.Width >= productBin.GetLength(0))
                                    {
                                        break;
                                    }
                                    if (length + product.Length >= productBin.GetLength(1))
                                    {
                                        wasLimitExceeded = true;
                                        productCouldNotFit = false;
                                        break;
                                    }
                                    var locationTaken = false;
                                    for (var lengthCheck = length; lengthCheck < length + product.Length; lengthCheck++)
                                    {
                                        for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                        {
                                            if (productBin[widthCheck, lengthCheck, height] != null)
                                            {
                                                locationTaken = true;
                                                break;
                                            }
                                        }
                                        if (locationTaken)
                                        {
                                            break;
                                        }
                                    }
                                    if (locationTaken) break;

                                    for (var lengthCheck = length; lengthCheck < length + product.Length; lengthCheck++)
                                    {
                                        for (var widthCheck = width; widthCheck < width + product.Width; widthCheck++)
                                        {
                                            productBin[widthCheck, lengthCheck, height] = product;
                                        }
                                    }
                                    productCouldNotFit = true;

                                }
                                if (wasLimitExceeded && !productCouldNotFit) break;
                                if (productCouldNotFit) break;
                            }
                            if (wasLimitExceeded && !productCouldNotFit) break;
                            if (productCouldNotFit) break;
                        }
                        if (wasLimitExceeded && !productCouldNotFit)
                        {
                            ProductsRemaining.Add(product);
                            break;
                        }
                        else if (productCouldNotFit)
                        {
                            var productinfo = new ProductInfo()
                            {
                                ProductID = product.ProductID,
                                PackageID = product.PackageID,
                                SerialNo = product.SerialNo,
                                Units = 1
                            };

                            usedVolume += Caltanex.ConvertEx.ToDecimal(product.Length * product.Height * product.Width);
                            CurrentBin.Products.Add(productinfo);
                            break;
                        }


                    }
                }    
            }
            // Same percentage rule as the first box, but totalVolume here comes from the exact
            // grid size.
            if (totalVolume == new Decimal(0) || usedVolume == new Decimal(0))
            {
                CurrentBin.PercentageFull = new Decimal(0);
            }
            else
            {
                CurrentBin.PercentageFull = (Decimal)usedVolume / totalVolume * new Decimal(100);
                if (CurrentBin.PercentageFull > new Decimal(99))
                {
                    CurrentBin.PercentageFull = new Decimal(100);
                } 
            }
            
            // Hands the caller whatever is still unplaced after both passes; an empty list ends
            // the caller's loop.
            ProductsToBox.Clear();
            if (ProductsRemaining.Any())
            {
                ProductsToBox = new List<ProductList>(ProductsRemaining);
                ProductsRemaining.Clear();
            }
        }
 
    }
}
