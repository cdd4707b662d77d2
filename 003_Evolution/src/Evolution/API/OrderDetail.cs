/*
 * Models one sales order line as an Entity Framework entity. Scalar properties report changes,
 * navigation properties go through the relationship manager, and several setters call handlers
 * that keep the line and its order consistent. A change of product, package, units or warehouse
 * resets defaults, picks an inventory location again, asks the order to update costs and refresh
 * totals, and for kit and bill-of-materials products rebuilds the component lines through
 * UpdateKit. The inherited _Updating flag is the shared guard: factories and handlers set it to
 * write several fields without setting off each other's handlers, then clear it so later edits run
 * the full chain. Display properties convert stored values through the order's exchange rate and
 * the line's unit of measure, Saving validates the line, and defining DEBUG keeps the Debug.Write
 * calls compiled in.
 */
#define DEBUG
using System;
using System.Xml.Serialization;
using Caltanex;
using Evolution.API.Accounting;
using System.Data.Objects.DataClasses;
using System.Diagnostics;
using System.Data.Objects;
using System.Linq;
using ConvertEx=Caltanex.ConvertEx;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Evolution.API
{
	/// <summary>
	/// A single line of a sales order.
	/// </summary>
	[Serializable]
	[DataContract(IsReference = true)]
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="OrderDetail")]
	public class OrderDetail: CallatorObject, ICallatorObject, IEntityWithRelationships, Evolution.API.Accounting.IARObjectDetail
	{
		#region Factory Method

		/// <summary>
		/// Creates a new OrderDetail object.
		/// </summary>
		public static OrderDetail CreateOrderDetail(System.Guid id, System.DateTime modified, double units, decimal discount, decimal cost, System.DateTime date, double inventoryRemoved, bool isLabour, bool dropShip, bool priceModified, bool printLine, System.Guid productID, decimal importerSourceCommission, System.Guid orderID)
		{
			// Builds a line from explicit values by assigning the public properties. The Units,
			// Cost, DropShip and ProductID setters therefore report changes and call their
			// handlers, which act only as far as _Updating and an attached Order allow. Only the
			// OrderID scalar is set: the Order navigation is not assigned, and the line is not
			// added to any context.
			OrderDetail orderDetail = new OrderDetail();
			orderDetail.ID = id;
			orderDetail.Modified = modified;
			orderDetail.Units = units;
			orderDetail.Discount = discount;
			orderDetail.Cost = cost;
			orderDetail.Date = date;
			orderDetail.InventoryRemoved = inventoryRemoved;
			orderDetail.isLabour = isLabour;
			orderDetail.DropShip = dropShip;
			orderDetail.PriceModified = priceModified;
			orderDetail.PrintLine = printLine;
			// ProductID comes after PriceModified and DropShip. When OnProductIDChanged runs, it
			// clears PriceModified and may overwrite DropShip with the product's setting, so the
			// values passed in for those two may not survive.
			orderDetail.ProductID = productID;
			orderDetail.ImporterSourceCommission = importerSourceCommission;
			orderDetail.OrderID = orderID;
			return orderDetail;
		}

		#endregion
		#region Primitive Properties
		/// <summary>
		/// There are no comments for ID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public System.Guid ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Only the key setter compares first, so assigning the current ID reports nothing.
				// The other scalar setters report a change on every assignment, even of an
				// unchanged value, and those with a handler call it every time.
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private System.Guid _ID;
		/// <summary>
		/// There are no comments for Modified in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public System.DateTime Modified
		{
			get
			{
				return _Modified;
			}
			set
			{
					// Among the factories here, only the explicit-value one sets Modified; the
					// others leave it at its default.
					ReportPropertyChanging("Modified");
					_Modified = StructuralObject.SetValidValue(value, "Modified");
					ReportPropertyChanged("Modified");
			}
		}
		private System.DateTime _Modified;
		/// <summary>
		/// There are no comments for ModifiedByID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ModifiedByID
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
		private Nullable<System.Guid> _ModifiedByID;
		/// <summary>
		/// There are no comments for Units in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public double Units
		{
			get
			{
				return _Units;
			}
			set
			{
					ReportPropertyChanging("Units");
					// OnUnitsChanged runs after the change is reported. Listeners therefore see
					// the new Units before costs, inventory location and kit components are
					// updated. The handler returns at once while _Updating is set.
					_Units = StructuralObject.SetValidValue(value, "Units");
					ReportPropertyChanged("Units");
					OnUnitsChanged();
			}
		}
		private double _Units;
		/// <summary>
		/// There are no comments for Discount in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal Discount
		{
			get
			{
				return _Discount;
			}
			set
			{
					ReportPropertyChanging("Discount");
					_Discount = StructuralObject.SetValidValue(value, "Discount");
					ReportPropertyChanged("Discount");
			}
		}
		private decimal _Discount;
		/// <summary>
		/// There are no comments for Cost in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal Cost
		{
			get
			{
				return _Cost;
			}
			set
			{
					ReportPropertyChanging("Cost");
					// OnCostChanged may round _Cost afterwards without another report, so the
					// value reported here can differ from the one that ends up stored.
					_Cost = StructuralObject.SetValidValue(value, "Cost");
					ReportPropertyChanged("Cost");
					OnCostChanged();
			}
		}
		private decimal _Cost;
		/// <summary>
		/// There are no comments for Date in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public System.DateTime Date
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
		private System.DateTime _Date;
		/// <summary>
		/// There are no comments for ShipmentID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ShipmentID
		{
			get
			{
				return _ShipmentID;
			}
			set
			{
					ReportPropertyChanging("ShipmentID");
					_ShipmentID = StructuralObject.SetValidValue(value, "ShipmentID");
					ReportPropertyChanged("ShipmentID");
			}
		}
		private Nullable<System.Guid> _ShipmentID;
		/// <summary>
		/// There are no comments for QuoteID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> QuoteID
		{
			get
			{
				return _QuoteID;
			}
			set
			{
					ReportPropertyChanging("QuoteID");
					_QuoteID = StructuralObject.SetValidValue(value, "QuoteID");
					ReportPropertyChanged("QuoteID");
			}
		}
		private Nullable<System.Guid> _QuoteID;
		/// <summary>
		/// There are no comments for FulFilledByID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> FulFilledByID
		{
			get
			{
				return _FulFilledByID;
			}
			set
			{
					ReportPropertyChanging("FulFilledByID");
					_FulFilledByID = StructuralObject.SetValidValue(value, "FulFilledByID");
					ReportPropertyChanged("FulFilledByID");
			}
		}
		private Nullable<System.Guid> _FulFilledByID;
		/// <summary>
		/// There are no comments for InventoryRemoved in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public double InventoryRemoved
		{
			get
			{
				return _InventoryRemoved;
			}
			set
			{
					ReportPropertyChanging("InventoryRemoved");
					_InventoryRemoved = StructuralObject.SetValidValue(value, "InventoryRemoved");
					ReportPropertyChanged("InventoryRemoved");
			}
		}
		private double _InventoryRemoved;
		/// <summary>
		/// There are no comments for Note in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string Note
		{
			get
			{
				return _Note;
			}
			set
			{
					ReportPropertyChanging("Note");
					// Passing true lets SetValidValue accept null for this string, matching
					// IsNullable = true on the attribute.
					_Note = StructuralObject.SetValidValue(value, true, "Note");
					ReportPropertyChanged("Note");
			}
		}
		private string _Note;
		/// <summary>
		/// There are no comments for isLabour in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool isLabour
		{
			get
			{
				return _isLabour;
			}
			set
			{
					ReportPropertyChanging("isLabour");
					_isLabour = StructuralObject.SetValidValue(value, "isLabour");
					ReportPropertyChanged("isLabour");
			}
		}
		private bool _isLabour;
		/// <summary>
		/// There are no comments for DropShip in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool DropShip
		{
			get
			{
				return _DropShip;
			}
			set
			{
					ReportPropertyChanging("DropShip");
					_DropShip = StructuralObject.SetValidValue(value, "DropShip");
					ReportPropertyChanged("DropShip");
					// OnDropShipChanged passes the change on to the order unless the line has no
					// order or _Updating is set.
					OnDropShipChanged();
			}
		}
		private bool _DropShip;
		/// <summary>
		/// There are no comments for ResponsibleID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ResponsibleID
		{
			get
			{
				return _ResponsibleID;
			}
			set
			{
					ReportPropertyChanging("ResponsibleID");
					_ResponsibleID = StructuralObject.SetValidValue(value, "ResponsibleID");
					ReportPropertyChanged("ResponsibleID");
			}
		}
		private Nullable<System.Guid> _ResponsibleID;
		/// <summary>
		/// There are no comments for ProjectID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ProjectID
		{
			get
			{
				return _ProjectID;
			}
			set
			{
					ReportPropertyChanging("ProjectID");
					_ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
					ReportPropertyChanged("ProjectID");
			}
		}
		private Nullable<System.Guid> _ProjectID;
		/// <summary>
		/// There are no comments for ServiceProductID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ServiceProductID
		{
			get
			{
				return _ServiceProductID;
			}
			set
			{
					ReportPropertyChanging("ServiceProductID");
					_ServiceProductID = StructuralObject.SetValidValue(value, "ServiceProductID");
					ReportPropertyChanged("ServiceProductID");
			}
		}
		private Nullable<System.Guid> _ServiceProductID;
		/// <summary>
		/// There are no comments for Tax1 in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> Tax1
		{
			get
			{
				return _Tax1;
			}
			set
			{
					ReportPropertyChanging("Tax1");
					_Tax1 = StructuralObject.SetValidValue(value, "Tax1");
					ReportPropertyChanged("Tax1");
			}
		}
		private Nullable<decimal> _Tax1;
		/// <summary>
		/// There are no comments for Tax2 in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> Tax2
		{
			get
			{
				return _Tax2;
			}
			set
			{
					ReportPropertyChanging("Tax2");
					_Tax2 = StructuralObject.SetValidValue(value, "Tax2");
					ReportPropertyChanged("Tax2");
			}
		}
		private Nullable<decimal> _Tax2;
		/// <summary>
		/// There are no comments for Printed in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<bool> Printed
		{
			get
			{
				return _Printed;
			}
			set
			{
					ReportPropertyChanging("Printed");
					_Printed = StructuralObject.SetValidValue(value, "Printed");
					ReportPropertyChanged("Printed");
			}
		}
		private Nullable<bool> _Printed;
		/// <summary>
		/// There are no comments for CustomerModelNo in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string CustomerModelNo
		{
			get
			{
				return _CustomerModelNo;
			}
			set
			{
					ReportPropertyChanging("CustomerModelNo");
					_CustomerModelNo = StructuralObject.SetValidValue(value, true, "CustomerModelNo");
					ReportPropertyChanged("CustomerModelNo");
			}
		}
		private string _CustomerModelNo;
		/// <summary>
		/// There are no comments for PriceModified in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool PriceModified
		{
			get
			{
				return _PriceModified;
			}
			set
			{
					ReportPropertyChanging("PriceModified");
					_PriceModified = StructuralObject.SetValidValue(value, "PriceModified");
					ReportPropertyChanged("PriceModified");
			}
		}
		private bool _PriceModified;
		/// <summary>
		/// There are no comments for PrintLine in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public bool PrintLine
		{
			get
			{
				return _PrintLine;
			}
			set
			{
					ReportPropertyChanging("PrintLine");
					_PrintLine = StructuralObject.SetValidValue(value, "PrintLine");
					ReportPropertyChanged("PrintLine");
			}
		}
		private bool _PrintLine;
		/// <summary>
		/// There are no comments for ImporterSourcePurchaseRef in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string ImporterSourcePurchaseRef
		{
			get
			{
				return _ImporterSourcePurchaseRef;
			}
			set
			{
					ReportPropertyChanging("ImporterSourcePurchaseRef");
					_ImporterSourcePurchaseRef = StructuralObject.SetValidValue(value, true, "ImporterSourcePurchaseRef");
					ReportPropertyChanged("ImporterSourcePurchaseRef");
			}
		}
		private string _ImporterSourcePurchaseRef;
		/// <summary>
		/// There are no comments for ParentDetailID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> ParentDetailID
		{
			get
			{
				return _ParentDetailID;
			}
			set
			{
					ReportPropertyChanging("ParentDetailID");
					_ParentDetailID = StructuralObject.SetValidValue(value, "ParentDetailID");
					ReportPropertyChanged("ParentDetailID");
			}
		}
		private Nullable<System.Guid> _ParentDetailID;
		/// <summary>
		/// There are no comments for WarehouseID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> WarehouseID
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
					// OnWarehouseIDChanged picks the inventory location again, because the
					// location lookup uses the line's warehouse, and then notifies the order.
					OnWarehouseIDChanged();
			}
		}
		private Nullable<System.Guid> _WarehouseID;
		/// <summary>
		/// There are no comments for ProductID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
					ReportPropertyChanging("ProductID");
					_ProductID = StructuralObject.SetValidValue(value, "ProductID");
					ReportPropertyChanged("ProductID");
					// OnProductIDChanged resets PackageID and UnitOfMeasureID. Code that needs a
					// particular package or unit must assign it after ProductID, as UpdateKit and
					// the template factory do.
					OnProductIDChanged();
			}
		}
		private System.Guid _ProductID;
		/// <summary>
		/// There are no comments for UnitOfMeasureID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> UnitOfMeasureID
		{
			get
			{
				return _UnitOfMeasureID;
			}
			set
			{
					ReportPropertyChanging("UnitOfMeasureID");
					_UnitOfMeasureID = StructuralObject.SetValidValue(value, "UnitOfMeasureID");
					ReportPropertyChanged("UnitOfMeasureID");
					// OnUnitOfMeasureIDChanged only asks the order to update costs. Units keeps
					// its stored value, so DisplayUnits changes with the new unit's
					// QuantityOfDefault.
					OnUnitOfMeasureIDChanged();
			}
		}
		private Nullable<System.Guid> _UnitOfMeasureID;
		/// <summary>
		/// There are no comments for ImporterSourceCommission in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal ImporterSourceCommission
		{
			get
			{
				return _ImporterSourceCommission;
			}
			set
			{
					ReportPropertyChanging("ImporterSourceCommission");
					_ImporterSourceCommission = StructuralObject.SetValidValue(value, "ImporterSourceCommission");
					ReportPropertyChanged("ImporterSourceCommission");
			}
		}
		private decimal _ImporterSourceCommission;
		/// <summary>
		/// There are no comments for POSTableSeatID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> POSTableSeatID
		{
			get
			{
				return _POSTableSeatID;
			}
			set
			{
					ReportPropertyChanging("POSTableSeatID");
					_POSTableSeatID = StructuralObject.SetValidValue(value, "POSTableSeatID");
					ReportPropertyChanged("POSTableSeatID");
			}
		}
		private Nullable<System.Guid> _POSTableSeatID;
		/// <summary>
		/// There are no comments for PackageID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.Guid> PackageID
		{
			get
			{
				return _PackageID;
			}
			set
			{
					ReportPropertyChanging("PackageID");
					_PackageID = StructuralObject.SetValidValue(value, "PackageID");
					ReportPropertyChanged("PackageID");
					// OnPackageIDChanged clears PriceModified before calling Order.UpdateCosts,
					// then redoes the inventory location and kit components for the new package.
					OnPackageIDChanged();
			}
		}
		private Nullable<System.Guid> _PackageID;
		/// <summary>
		/// There are no comments for OrderID in the schema.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public System.Guid OrderID
		{
			get
			{
				return _OrderID;
			}
			set
			{
					ReportPropertyChanging("OrderID");
					_OrderID = StructuralObject.SetValidValue(value, "OrderID");
					ReportPropertyChanged("OrderID");
			}
		}
		private System.Guid _OrderID;

    /// <summary>
    /// Holds the location chosen by AutoAssignInventoryLocation. This setter calls no handler, so
    /// that method can write it while _Updating is set without anything happening beyond the change
    /// reports.
    /// </summary>
    [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
    [DataMember()]
    public Nullable<System.Guid> InventoryLocationID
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
    private Nullable<System.Guid> _InventoryLocationID;
		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// There are no comments for Order in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberOrderDetails_MemberOrders", "MemberOrders")]
		public Order Order
		{
			get
			{
				// Reads the Order end of the association through the relationship manager. Value
				// is null while no order is related, which is why most handlers below test Order
				// before calling into it.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrders").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrders").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for OrderReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Order> OrderReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrders");
			}
			set
			{
				// Assigning null is ignored and keeps the current reference. A non-null
				// EntityReference is passed to InitializeRelatedReference, which ties it to this
				// entity's relationship manager; the other Reference and collection setters below
				// follow the same rule.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Order>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrders", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for Product in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberOrderDetails_Products", "Product")]
		public Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOrderDetails_Products", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOrderDetails_Products", "Product").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for ProductReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOrderDetails_Products", "Product");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_MemberOrderDetails_Products", "Product", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for MemberOrderDetailSerialNos in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetailSerialNos")]
		public EntityCollection<OrderDetailSerialNo> SerialNumbers
		{
			get
			{
				// Saving counts this collection and requires at least one serial number for a
				// gift-card line on a complete order.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetailSerialNo>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetailSerialNos");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetailSerialNo>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetailSerialNos", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for InvoiceDetail in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ContactOrderDetailInvoiceDetail", "InvoiceDetail")]
		public EntityCollection<InvoiceDetail> InvoiceDetail
		{
			get
			{
				// The invoice lines related to this line; CreditMemoDetails starts from this
				// collection.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.ContactOrderDetailInvoiceDetail", "InvoiceDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.ContactOrderDetailInvoiceDetail", "InvoiceDetail", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for ProductUnitOfMeasure in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureOrderDetail", "ProductUnitOfMeasure")]
		public ProductUnitOfMeasure UnitOfMeasure
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureOrderDetail", "ProductUnitOfMeasure").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureOrderDetail", "ProductUnitOfMeasure").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for UnitOfMeasureReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<ProductUnitOfMeasure> UnitOfMeasureReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureOrderDetail", "ProductUnitOfMeasure");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureOrderDetail", "ProductUnitOfMeasure", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for MemberOrderDetails1 in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail1")]
		public EntityCollection<OrderDetail> ChildDetails
		{
			get
			{
				// ChildDetails and ParentDetail are the two ends of the
				// FK_MemberOrderDetails_MemberOrderDetails association. Setting a line's
				// ParentDetail therefore places it in the parent's ChildDetails. UpdateKit keeps
				// this collection in step with the product's assembly items.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail1");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail1", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for MemberOrderDetail in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail")]
		public OrderDetail ParentDetail
		{
			get
			{
				// Unlike the ParentDetailID scalar, this navigation relates the line to a parent
				// entity directly. CreateOrderDetail(OrderDetail) and the quote overload that
				// takes a parent OrderDetail use it.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for ParentDetailReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<OrderDetail> ParentDetailReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrderDetails", "OrderDetail", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for MemberPurchaseOrderDetail in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "OrderDetailPurchaseOrderDetail", "PurchaseOrderDetail")]
		public EntityCollection<PurchaseOrderDetail> PurchaseOrderDetails
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "PurchaseOrderDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "PurchaseOrderDetail", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for POSTableSeat in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "POSTableSeatOrderDetail", "POSTableSeat")]
		public POSTableSeat POSTableSeat
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatOrderDetail", "POSTableSeat").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatOrderDetail", "POSTableSeat").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for POSTableSeatReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<POSTableSeat> POSTableSeatReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatOrderDetail", "POSTableSeat");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POSTableSeat>("Callator.POSTableSeatOrderDetail", "POSTableSeat", value);
				}
			}
		}
		/// <summary>
		/// There are no comments for Package in the schema.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductPackagingOrderDetail", "ProductPackaging")]
		public ProductPackaging Package
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOrderDetail", "ProductPackaging").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOrderDetail", "ProductPackaging").Value = value;
			}
		}
		/// <summary>
		/// There are no comments for PackageReference in the schema.
		/// </summary>
		[Browsable(false)]
		[DataMember()]
		public EntityReference<ProductPackaging> PackageReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOrderDetail", "ProductPackaging");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingOrderDetail", "ProductPackaging", value);
				}
			}
		}

    /// <summary>
    /// The location picked by AutoAssignInventoryLocation, as a navigation. As with the other
    /// navigation properties, XmlIgnore and SoapIgnore keep it out of XML and SOAP serialization,
    /// while DataMember keeps it in the data contract, where IsReference on the class lets parent
    /// and child lines refer to each other.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMember()]
    [EdmRelationshipNavigationProperty("Callator", "InventoryLocationOrderDetail", "InventoryLocation")]
    public InventoryLocation InventoryLocation
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationOrderDetail", "InventoryLocation").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationOrderDetail", "InventoryLocation").Value = value;
      }
    }
    /// <summary>
    /// There are no comments for InventoryLocationReference in the schema.
    /// </summary>
    [Browsable(false)]
    [DataMember()]
    public EntityReference<InventoryLocation> InventoryLocationReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationOrderDetail", "InventoryLocation");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.InventoryLocationOrderDetail", "InventoryLocation", value);
        }
      }
    }

		#endregion

        /// <summary>
        /// Builds a line from a transaction template. No field is written under _Updating, so each
        /// setter runs its handler, and the order of the assignments decides which values survive.
        /// </summary>
        public static OrderDetail CreateOrderDetail(Order _Order, ARTransactionTemplateDetail TemplateDetail, Guid? ParentDetailID = null)
        {
            // The base factory clears _Updating before returning, so every setter below runs its
            // handler.
            OrderDetail od = CreateOrderDetail(_Order);
            // ProductID goes first because its handler resets PackageID and the unit of measure,
            // fills the product defaults, picks a location and builds kit children; the later
            // assignments then overwrite the unit of measure with the template's.
            od.ProductID = TemplateDetail.ProductID;
            // Setting Units after ProductID lets OnUnitsChanged rescale any kit children just
            // created. For example, an assembly item with Units 2 and template Units 5 leaves that
            // child at 10.
            od.Units = TemplateDetail.Units;

            // A template cost goes through OnCostChanged, which rounds it to the division's
            // decimal places and sets _PriceModified. With no template cost, PriceModified stays
            // false, as OnProductIDChanged left it.
            if (TemplateDetail.Cost.HasValue) od.Cost = TemplateDetail.Cost.Value;
            od.CustomerModelNo = ConvertEx.ToStringEx(TemplateDetail.CustomerModelNo);
            if (TemplateDetail.Discount.HasValue) od.Discount = TemplateDetail.Discount.Value;
            if (TemplateDetail.DropShip.HasValue) od.DropShip = TemplateDetail.DropShip.Value;
            od.Note = ConvertEx.ToStringEx(TemplateDetail.Note);
            // Assigned after ProductID, so the product's default selling unit is replaced by the
            // template's value, even when that value is null.
            od.UnitOfMeasureID = TemplateDetail.ProductUOMID;
            // Only the scalar is set here; the ParentDetail navigation is not assigned.
            od.ParentDetailID = ParentDetailID;
            _Order.DataContext.AddToOrderDetailSet(od);
            od._Updating = false;
            return od;
        }

        /// <summary>
        /// Creates a blank line attached to an order, with one unit, no drop ship, an empty note
        /// and no inventory removed. The object initializer writes fields directly, so ID,
        /// ModifiedByID, Date, PrintLine and Printed raise no change reports. Date is taken in UTC.
        /// </summary>
        public static OrderDetail CreateOrderDetail(Order order)
        {
            OrderDetail orderdetail = new OrderDetail
            {
                _ID = Database.NewGuid(),
                _ModifiedByID = CurrentUser.Employee == null ? System.Guid.Empty : CurrentUser.Employee.ID,
                _Date = DateTime.UtcNow,
                _PrintLine = true,
                _Printed = false,
            };
            // The order is attached before Units and DropShip are set, so their handlers, when
            // _Updating lets them run, can reach it.
            orderdetail.Order = order; 
            orderdetail.Units = 1;
            orderdetail.DropShip = false;
            orderdetail._Note = string.Empty;
            orderdetail._InventoryRemoved = 0;
            order.DataContext.AddToOrderDetailSet(orderdetail);
            // Clearing _Updating last hands the line to the caller with handlers enabled. Before
            // this point, the flag holds whatever value a new instance starts with.
            orderdetail._Updating = false;
            return orderdetail;
        }

        /// <summary>
        /// Copies a quote line onto a new order line. With _Updating set, the ProductID, PackageID,
        /// UnitOfMeasureID and DropShip setters report changes but skip their handlers. The
        /// product's defaults therefore do not overwrite the quoted package and unit, no kit
        /// children are generated, and the order is not asked to update costs. The other values go
        /// straight to the fields.
        /// </summary>
        public static OrderDetail CreateOrderDetail(Order order, QuoteDetail qd)
        {
            OrderDetail od = CreateOrderDetail(order);
            od._Updating = true;
            od.ProductID = qd.ProductID;
            od.PackageID = qd.PackageID;
            od.UnitOfMeasureID = qd.UnitOfMeasureID;
            od._Units = qd.Units;
            od._Date = DateTime.UtcNow;
            od._Cost = qd.Cost;
            od._Tax1 = qd.Tax1;
            od._Tax2 = qd.Tax2;
            od.DropShip = qd.DropShip;
            od._InventoryRemoved = 0;
            od._Discount = qd.Discount;
            od._Note = qd.Note;
            // Marks the copied cost with the same flag that OnCostChanged sets when a cost is
            // entered on the line.
            od._PriceModified = true;
            // qd.Quote must be loaded, since both the quote ID here and the project ID below are
            // read from it.
            od._QuoteID = qd.Quote.ID;
            od._Updating = false;
            // Written after _Updating is cleared, but directly to the field, so it neither reports
            // a change nor runs a handler.
            od._ProjectID = qd.Quote.ProjectID;
            return od;
        }

        /// <summary>
        /// Same as the quote factory, plus setting the ParentDetailID scalar under _Updating. The
        /// ParentDetail navigation is not assigned.
        /// </summary>
        public static OrderDetail CreateOrderDetail(Order order, QuoteDetail qd, Guid? ParentOrderDetailID)
        {
            OrderDetail od = CreateOrderDetail(order, qd);
            od._Updating = true;
            od.ParentDetailID = ParentOrderDetailID;
            od._Updating = false;
            return od;
        }

        /// <summary>
        /// Same as the quote factory, but relates the new line to ParentOrderDetail through the
        /// navigation, which places it in that line's ChildDetails.
        /// </summary>
        public static OrderDetail CreateOrderDetail(Order order, QuoteDetail qd, OrderDetail ParentOrderDetail)
        {
            OrderDetail od = CreateOrderDetail(order, qd);
            od._Updating = true;
            od.ParentDetail = ParentOrderDetail;
            od._Updating = false;
            return od;
        }

        /// <summary>
        /// Creates a component line under orderdetail, in the same order and context, with one
        /// unit. UpdateKit calls this and then sets the component's units, product and package.
        /// </summary>
        public static OrderDetail CreateOrderDetail(OrderDetail orderdetail)
        {
            OrderDetail newdetail = new OrderDetail
            {
                _ID = Database.NewGuid(),
                _ModifiedByID = CurrentUser.Employee == null ? Guid.Empty : CurrentUser.Employee.ID,
                _Date = DateTime.UtcNow,
                _PrintLine = true,
                _Printed = false,
            };

            newdetail.Order = orderdetail.Order; // must be set before setting package.
            newdetail.Units = 1;
            newdetail.Note = string.Empty;
            // Relating the parent puts the new line into orderdetail.ChildDetails, which UpdateKit
            // searches to decide whether a component still needs a line.
            newdetail.ParentDetail = orderdetail;
            // Written to the field, so OnDropShipChanged is not called for the new component.
            newdetail._DropShip = false;
            newdetail._InventoryRemoved = 0;
            orderdetail.DataContext.AddToOrderDetailSet(newdetail);
            newdetail._Updating = false;
            return newdetail;
        }

        // Update the kit if it has one
        private void UpdateKit()
        {
          // Only Kit and BillOfMaterials products have component lines. For other products, and
          // for a null product, any existing component lines are removed.
          if (Product == null || (Product.Type != ProductTypes.Kit && Product.Type != ProductTypes.BillOfMaterials))
          {
            foreach (var child in ChildDetails.ToList())
              this.DataContext.DeleteObject(child);
            return;
          }
          try
            {
                // The component changes are bracketed by Order.BeginEdit here and Order.EndEdit in
                // the finally block.
                if (Order != null) Order.BeginEdit();
                // A deferred query: each Where, Count and First below, and the foreach, runs it
                // again against the context. It selects this product's assembly items that have a
                // component product, filtered by package as the condition states.
                var assitems = (from pa in DataContext.ProductAssemblyItems
                                where pa.AssemblyProduct != null && pa.Product.ID == Product.ID && (pa.PackageID == Guid.Empty || ((pa.PackageID == null && this.PackageID == null) || pa.PackageID == PackageID))
                                select pa);

                // Walking a snapshot lets children be deleted without changing the list being
                // walked.
                var childs = ChildDetails.ToList();
                for (int i = childs.Count - 1; i >= 0; i--)
                {
                    var od = childs[i];
                    // A child with no assembly item of the same product and package is deleted. A
                    // matching child gets the item's units times this line's units; for example,
                    // item Units 2 and line Units 3 give 6. Setting a child's Units runs that
                    // child's own OnUnitsChanged.
                    if (assitems.Where(a => a.AssemblyProduct.ID == od.ProductID && ((a.AssemblyPackageID == null && od.PackageID == null) || a.AssemblyPackageID == od.PackageID)).Count() == 0)
                        this.DataContext.DeleteObject(od);

                    else if (assitems.Where(a => a.AssemblyProduct.ID == od.ProductID && ((a.AssemblyPackageID == null && od.PackageID == null) || a.AssemblyPackageID == od.PackageID)).Count() > 0)
                        od.Units = assitems.Where(a => a.AssemblyProduct.ID == od.ProductID && ((a.AssemblyPackageID == null && od.PackageID == null) || a.AssemblyPackageID == od.PackageID)).First().Units * Units;
                }

                foreach (var ass in assitems)
                {
                    // Assembly items that already have a child with the same product and package
                    // were handled in the loop above and are skipped.
                    if (ChildDetails.Where(cd => cd.ProductID == ass.AssemblyProduct.ID && ((ass.AssemblyPackageID == null && cd.PackageID == null) || cd.PackageID == ass.AssemblyPackageID)).Count() > 0)
                        continue;

                    // Assignment order for a new component is Units, then ProductID, then
                    // PackageID. PackageID must come after ProductID, because the child's
                    // OnProductIDChanged clears PackageID.
                    var od = CreateOrderDetail(this);
                    od.Units = ass.Units * Units;
                    od.ProductID = ass.AssemblyProduct.ID;
                    od.PackageID = ass.AssemblyPackage == null ? (Nullable<Guid>)null : ass.AssemblyPackage.ID;
                }
            }
            finally
            {
                // Runs even if the query or a child update throws, so the BeginEdit above is
                // always matched.
                if (Order != null) Order.EndEdit();
            }
        }

        private void OnDropShipChanged()
        {
            if (Order == null || _Updating) return;
            Order.RaiseDropShipChanged();
        }

	#region ARCalculation derivatives!
        /// <summary>
        /// Converts the stored Cost by the order's exchange rate and the line's unit of measure;
        /// the setter applies the inverse. For example, Cost 10, ExchangeRate 2 and
        /// QuantityOfDefault 12 give 10 / 2 * 12 = 60, and setting 60 stores 60 * 2 / 12 = 10. A
        /// line with no order returns Cost unchanged.
        /// </summary>
        public decimal DisplayCost
        {
            get
            {
                if (Order == null) return Cost;

                if (UnitOfMeasure != null)
                {
                    return Cost / ConvertEx.ToDecimal(Order.ExchangeRate) * ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
                }
                else
                {
                    return Cost / ConvertEx.ToDecimal(Order.ExchangeRate);
                }

            }
            // Unlike the getter, the setter reads Order.ExchangeRate without a null check, so it
            // requires the line to be attached to an order. Assigning Cost runs OnCostChanged,
            // which may round the result.
            set
            {
                if (UnitOfMeasure != null)
                {
                    Cost = value * ConvertEx.ToDecimal(Order.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
                }
                else
                {
                    Cost = value * ConvertEx.ToDecimal(Order.ExchangeRate);
                }
            }
        }

        /// <summary>
        /// Converts Discount by the exchange rate only, not by the unit of measure; a line with no
        /// order reads and writes Discount as it is. For example, Discount 4 at ExchangeRate 2
        /// displays as 2.
        /// </summary>
        public decimal DisplayDiscount
        {
            get
            {
                if (Order == null)
                {
                    return Discount;
                }

                return Discount / ConvertEx.ToDecimal(Order.ExchangeRate);
            }
            set
            {
                if (Order == null)
                {
                    Discount = value;
                }
                else
                {
                    Discount = value * ConvertEx.ToDecimal(Order.ExchangeRate);
                }
            }
        }

        /// <summary>
        /// Multiplies display cost by display units, so the unit-of-measure factors cancel. With
        /// Cost 10, rate 2, QuantityOfDefault 12 and Units 24, DisplayCost 60 times DisplayUnits 2
        /// gives 120, which equals Total 240 divided by the rate.
        /// </summary>
        public decimal DisplayTotal
        {
            get
            {
                return DisplayCost * ConvertEx.ToDecimal(DisplayUnits);
            }
        }

        /// <summary>
        /// A null tax counts as zero. Order is read without a check, so the line must be attached
        /// to an order.
        /// </summary>
        public decimal DisplayTax1
        {
            get
            {
                return (Tax1 ?? 0) / ConvertEx.ToDecimal(Order.ExchangeRate);
            }
        }

        public decimal DisplayTax2
        {
            get
            {
                return (Tax2 ?? 0) / ConvertEx.ToDecimal(Order.ExchangeRate);
            }
        }

        public decimal DisplayInclusiveTotal
        {
            get
            {
                return DisplayTotal + DisplayTax1 + DisplayTax2;
            }
        }

        /// <summary>
        /// Units is kept in the product's default unit, and this divides it by the selected unit's
        /// QuantityOfDefault. For example, Units 24 with QuantityOfDefault 12 displays 2, and
        /// setting 2 stores 24 through the Units setter, which runs OnUnitsChanged.
        /// </summary>
        public double DisplayUnits
        {
            get
            {
                if (UnitOfMeasure != null)
                {
                    return Units / UnitOfMeasure.QuantityOfDefault;
                }

                return Units;
            }
            set
            {
                if (UnitOfMeasure != null)
                {
                    Units = value * UnitOfMeasure.QuantityOfDefault;
                }
                else
                {
                    Units = value;
                }
            }
        }

        /// <summary>
        /// Uses the stored values with no exchange-rate or unit conversion. Converting Units from
        /// double to decimal throws OverflowException for values outside decimal's range.
        /// </summary>
        public decimal Total
        {
            get { return Convert.ToDecimal(Units) * Cost; }
        }

        /// <summary>
        /// Adds both taxes to Total, counting null as zero, all in stored terms.
        /// </summary>
        public decimal InclusiveTotal
        {
            get { return Total + (Tax1 ?? 0) + (Tax2 ?? 0); }
        }

        /// <summary>
        /// The credit memo lines that return this line's product and package against an invoice
        /// that billed this line. Each memo is counted once, however many of its invoice's lines
        /// come from this line.
        /// </summary>
        public System.Collections.Generic.IEnumerable<CreditMemoDetail> CreditMemoDetails
        {
            get
            {
                // InvoiceDetail is an in-memory entity collection, so these lambdas run as LINQ to
                // Objects, where two null PackageID values compare equal. Invoice lines without an
                // invoice are skipped before their credit memos are read.
                return InvoiceDetail.Where(id => id.Invoice != null).SelectMany(id => id.Invoice.CreditMemoes).Distinct()
                    .SelectMany(cm => cm.Details).Where(cmd => cmd.ProductID == ProductID && cmd.PackageID == PackageID);
            }
        }
    #endregion

        /// <summary>
        /// Picks a stock location from the inventory of this line's product, package and warehouse,
        /// using the line's WarehouseID or the order's when the line has none. It sets _Updating
        /// for the whole run and returns at once if the flag is already set, so a handler triggered
        /// from here cannot call it again. The outer finally clears the flag on every path,
        /// including the early return for a line with no product.
        /// </summary>
        internal void AutoAssignInventoryLocation()
        {
          if (_Updating)
            return;
          try
          {
            _Updating = true;
            if (this.Product == null)
              return;
            try
            {
              Guid? locId = null;
              Guid? InventoryID = (from inv in this.DataContext.Inventory where inv.ProductID == this.ProductID && inv.WarehouseID == (!WarehouseID.HasValue ? Order.WarehouseID : WarehouseID.Value) && ((inv.PackageID == null && this.PackageID == null) || inv.PackageID == PackageID) select inv.ID).FirstOrDefault();
              if (InventoryID != null && InventoryID.HasValue)
              {
                // First checks whether any unexpired location exists; a location with no expiry
                // date counts as unexpired.
                var locs = (from loc in this.DataContext.InventoryLocationSet
                            where (loc.Inventory.ID == InventoryID.Value && (loc.ExpiresOn == null || loc.ExpiresOn.Value > DateTime.UtcNow))
                            select loc.ID).Any();
                if (locs)
                {
                  // Each candidate carries its quantity, then gets the units already on order
                  // there from Order.GetOnOrderUnits, which is passed this line's ID.
                  var locations = (from loc in this.DataContext.InventoryLocationSet
                                   where (loc.Inventory.ID == InventoryID.Value && (loc.ExpiresOn == null || loc.ExpiresOn.Value > DateTime.UtcNow))
                                   select new InventoryLocationQuantityOnOrder { ExpiryDate = loc.ExpiresOn, LocationID = loc.ID, Quantity = loc.Quantity }).OrderBy(p => p.ExpiryDate).ToList();

                  foreach (var location in locations)
                  {
                    location.OnOrder = Order.GetOnOrderUnits(ProductID, PackageID, location.LocationID, ID);
                  }
                  if (InventoryLocationID != null)
                  {
                    // The current location is kept when its free quantity covers this line. For
                    // example, Quantity 10 with OnOrder 4 leaves 6, which is enough for Units 5
                    // but not for Units 7.
                    if (locations.Where(loc => (loc.Quantity - loc.OnOrder) >= this.Units && loc.LocationID == InventoryLocationID).Any())
                      locId = InventoryLocationID;
                  }
                  if (locId == null)
                  {
                    // Otherwise the first location, by expiry, whose free quantity covers Units is
                    // chosen. If none has enough, FirstOrDefault on a Guid? result gives null,
                    // and the location is cleared below.
                    locId = locations.Where(loc => (loc.Quantity - loc.OnOrder) >= this.Units).OrderBy(p => p.ExpiryDate).Select(p => (Guid?)p.LocationID).FirstOrDefault();
                  }
                }
              }
              // When no location qualifies, the line's location is cleared rather than left as it
              // was.
              if (locId == null || !locId.HasValue)
                InventoryLocationID = null;
              else
                InventoryLocationID = locId;
            }
            catch (Exception e)
            {
              // The exception is written to debug output and otherwise swallowed. If the failure
              // comes before the assignment above, the location is left unchanged.
              Debug.Write(e.Message);
            }
          }
          finally
          {
            _Updating = false;
          }
        }

        /// <summary>
        /// Resets the line for a new product and passes the change on to the location, costs, kit
        /// components and order totals.
        /// </summary>
        private void OnProductIDChanged()
        {
            if (_Updating)
                return;
            try
            {
                // With _Updating set, clearing PackageID and setting the unit of measure skip
                // their own handlers, so the order's costs are updated once below rather than once
                // per field.
                _Updating = true;
                PackageID = null;
                if (Product != null && Product.DefaultSellingProductUOMID.HasValue)
                {

                    // Takes the product's default selling unit when it has one. Otherwise the line
                    // has no unit, and DisplayUnits equals Units.
                    UnitOfMeasureID = Product.DefaultSellingProductUOMID;

                }
                else
                {
                    UnitOfMeasureID = null;
                }
            }
            finally
            {
                _Updating = false;
            }
            // Called after the finally has cleared _Updating, because the method does nothing
            // while the flag is set.
            AutoAssignInventoryLocation();
            // Assigning DropShip runs OnDropShipChanged, so an attached order is told of the
            // product's drop-ship setting.
            if (Product != null) 
                DropShip = Product.DropShip;
            // PriceModified is cleared through the setter, which reports the change, before
            // Order.UpdateCosts is called.
            PriceModified = false;

            if (Order != null)
                Order.UpdateCosts();

            // UpdateKit runs after the cost update and before the order refresh, so the refresh
            // includes any component lines added or removed.
            UpdateKit();

            if (Order != null)
                Order.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }

        private void OnUnitOfMeasureIDChanged()
        {
            if (_Updating || Order == null) return;
            Order.UpdateCosts();
        }

        /// <summary>
        /// Follows the same steps as a product change but leaves the unit of measure and drop ship
        /// alone. The package is part of the inventory and assembly-item lookups, so the location
        /// and kit components are redone.
        /// </summary>
        private void OnPackageIDChanged()
        {
            if (_Updating)
                return;

            PriceModified = false;

            if (Order != null)
                Order.UpdateCosts();

            AutoAssignInventoryLocation();
            UpdateKit();

            if (Order != null)
                Order.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }

        /// <summary>
        /// A quantity change updates costs and picks a location that can hold the new quantity. It
        /// also rescales kit components: going from 1 to 3 units turns a component with 2 per kit
        /// from 2 into 6. Finally it refreshes the order totals.
        /// </summary>
        private void OnUnitsChanged()
        {
            if (_Updating) return;
            if (Order != null)
                Order.UpdateCosts();
            AutoAssignInventoryLocation();
            UpdateKit();
            if (Order != null)
                Order.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }

        /// <summary>
        /// Rounds a newly set cost to the division's display decimal places, with halves going away
        /// from zero: with 2 places, 1.005 becomes 1.01 and -1.005 becomes -1.01. The rounded value
        /// goes straight to _Cost, so the setter is not entered again and no second change report
        /// is made.
        /// </summary>
        private void OnCostChanged()
        {
            if (_Updating) return;
            if (Order != null && Order.CompanyDivision != null && _Cost != Math.Round(_Cost, Order.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero))
                _Cost = Math.Round(_Cost, Order.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            // Set even for a line with no order, and written to the field, so no change report for
            // PriceModified is made.
            _PriceModified = true;

            if (Order != null)
                Order.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }


        /// <summary>
        /// Both paths return without doing anything, so refreshing the line itself has no effect.
        /// </summary>
        public override void Refresh()
        {
            if (_Updating)
                return;
        }

        /// <summary>
        /// Validates the line before save, adding an error through AddError for each failed rule
        /// and returning Invalid if any rule fails. A missing product ends the check at once, since
        /// every later rule reads Product. Otherwise the gift-card, bill-of-materials and kit
        /// checks exclude one another, while the remaining checks all run, so one call can record
        /// several errors.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults results = ValidationResults.Valid;

            if (Product == null)
            {
                AddError("ProductID", "Please select a product.");
                results = ValidationResults.Invalid;
                return results;
            }
            else
            {
                if (Product.Type == ProductTypes.GiftCard && !Product.GiftCardPaymentTypeID.HasValue)
                {
                    AddError("ProductID", "The Product is specified as a Gift Card, however the Gift card Payment Type is not specified.");
                    results = ValidationResults.Invalid;
                }
                else if (Product.Type == ProductTypes.BillOfMaterials && ChildDetails.Count == 0)
                {
                    AddError("ProductID", "The selected product is a bill of materials however there are no line items for the bill of materials.");
                    results = ValidationResults.Invalid;
                }
                else if (Product.Type == ProductTypes.Kit && ChildDetails.Count == 0)
                {
                    AddError("ProductID", "The selected product is a kit, however there are no parts to the kit.");
                    results = ValidationResults.Invalid;
                }
                // The error is added under both field names, so the message shows against each
                // field.
                if (Product.RequireServiceType && !(ServiceProductID.HasValue))
                {
                    AddError("ProductID", "The selected product requires that a service type be selected.");
                    AddError("ServiceProductID", "The selected product requires that a service type be selected.");
                    results = ValidationResults.Invalid;
                }
                // Reads Order.Status, so a line being saved must be attached to an order.
                if (this.Order.Status == SalesOrderStatuses.Complete && Product.Type == ProductTypes.GiftCard && SerialNumbers.Count() == 0)
                {
                    AddError("ProductID", "The Gift Card must have the serial # specified.");
                    results = ValidationResults.Invalid;
                }
                // Zero units and zero cost are allowed; only negative values fail.
                if (Units < 0)
                {
                    AddError("Units", "Please ensure that the number of units is >= 0");
                    results = ValidationResults.Invalid;
                }

                if (Cost < 0)
                {
                    AddError("Cost", "Please ensure that the cost is >= 0");
                    results = ValidationResults.Invalid;

                }

                // Fails when the product has a matrix whose MinProducts and MaxProducts are both
                // zero and the line has no PackageID.
                if (Product.Matricies.Any(m => m.MinProducts == 0 && m.MaxProducts == 0) && !PackageID.HasValue)
                {
                    AddError("PackageID", "The selected product requires that a Matrix Type be selected.");
                    results = ValidationResults.Invalid;
                }
            }
            return results;
        }

        /// <summary>
        /// Reports success unconditionally, with no work after save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Picks the location again for the new warehouse, then notifies the order. It reads Order
        /// without a null check, so it expects the line to be attached to an order.
        /// </summary>
        private void OnWarehouseIDChanged()
        {
            if (_Updating) return;
            AutoAssignInventoryLocation();
            Order.OnDetailWarehouseIDChanged();
        }
    }
}
