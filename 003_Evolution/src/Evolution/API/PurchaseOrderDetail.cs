/*
 * Represents one purchase order line as an Entity Framework entity. Every scalar setter raises
 * change notifications and calls a partial hook. The hooks for Product, Package, Units and Cost
 * reprice or round the line and then refresh the parent order. UpdatePrice picks a cost from the
 * supplier's quantity tiers, then the supplier's base cost, then the product's own cost, and
 * converts it through the order's exchange rate and the line's unit of measure. The Display
 * properties undo that conversion for editing. The _Updating flag silences the hooks until
 * CreatePurchaseOrderDetail(po) clears it, and _PriceModified stops automatic repricing once a
 * cost has been entered by hand.
 */
using System;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using EdmEntityTypeAttribute = System.Data.Objects.DataClasses.EdmEntityTypeAttribute;
using EdmRelationshipAttribute = System.Data.Objects.DataClasses.EdmRelationshipAttribute;
using EdmRelationshipNavigationPropertyAttribute = System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute;
using EdmScalarPropertyAttribute = System.Data.Objects.DataClasses.EdmScalarPropertyAttribute;
using EdmFunctionAttribute = System.Data.Objects.DataClasses.EdmFunctionAttribute;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API
{
	[EdmEntityTypeAttribute(NamespaceName="Callator", Name="PurchaseOrderDetail")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class PurchaseOrderDetail : CallatorObject, IObjectWarnings, ICallatorObject
	{
		/// <summary>
		/// Backing delegate for Warning. The accessors below replace it atomically, and
		/// ProcessWarnings checks it for null to decide whether any handler is listening.
		/// </summary>
		private EventHandler<WarningEventArgs> WarningEvent;

		/// <summary>
		/// Raised by ProcessWarnings with the combined supplier messages. A handler that sets
		/// Cancel on the event args makes ProcessWarnings return false.
		/// </summary>
		public event EventHandler<WarningEventArgs> Warning
		{
			// Lock-free subscribe: read the current delegate, build the combined one, and store it
			// only if the field still holds what was read. If another thread changed it in
			// between, CompareExchange returns the newer value and the loop tries again, so
			// concurrent subscribers never overwrite each other.
			add
			{
				EventHandler<WarningEventArgs> WarningHandler;

				do
				{
					WarningHandler = WarningEvent;
				}
				while (Interlocked.CompareExchange<EventHandler<WarningEventArgs>>(ref WarningEvent, WarningHandler + value, WarningHandler) != WarningHandler);
			}
			// Same retry loop for unsubscribing. Delegate subtraction returns the list unchanged
			// when the handler was never added, and returns null when the last handler is removed.
			remove
			{
				EventHandler<WarningEventArgs> WarningHandler;

				do
				{
					WarningHandler = WarningEvent;
				}
				while (Interlocked.CompareExchange<EventHandler<WarningEventArgs>>(ref WarningEvent, WarningHandler - value, WarningHandler) != WarningHandler);
			}
		}
		
		/// <summary>
		/// Returns false only when a Warning handler cancels, and true in every other case.
		/// Warnings receives the messages, joined by CRLF, or an empty string. If the line has no
		/// order, the order has no AuthorizedOn value, there is no Product, or the order has no
		/// Contact, the checks are skipped and true is returned at once.
		/// </summary>
		public bool ProcessWarnings(out String Warnings)
		{
			// An out parameter must be assigned on every path, including the early returns below,
			// so it is set before anything else.
			Warnings = String.Empty;
			ProductSupplier ps;
			WarningEventArgs e;

			if(PurchaseOrder==null || PurchaseOrder.AuthorizedOn==null || Product==null || PurchaseOrder.Contact==null)
				return true;

			// The order's Contact is treated as the supplier. The query finds the ProductSupplier
			// row that pairs this product with PurchaseOrder.ContactID, and if several rows match,
			// the first one returned is used.
			ps = DataContext.ProductSupplierSet.Where(s=>s.ProductID==this.ProductID && s.SupplierID==this.PurchaseOrder.ContactID).FirstOrDefault();

			// Without supplier terms for this product there are no ordering rules to check.
			if(ps==null)
				return true;

			// Units divided by the increment must be a whole number. With an increment of 10,
			// Units 30 gives 3, which equals Math.Round(3), so there is no warning. Units 25 gives
			// 2.5, while Math.Round rounds to even and gives 2, so a warning is added. A null
			// increment skips the check.
			if (ps.OrderUnitIncrement!=null && Units / ps.OrderUnitIncrement != Math.Round(Units / ps.OrderUnitIncrement.Value))
				StringEx.Append(ref Warnings, "This supplier requires that " + Product.Name + " be ordered in increments of " + ps.OrderUnitIncrement + ".", "\r\n");

			// Units equal to the minimum pass. With a minimum of 12, ordering 5 units adds a
			// warning.
			if (ps.MinOrderUnits!=null && Units < ps.MinOrderUnits)
				StringEx.Append(ref Warnings, "This supplier requires that " + Product.Name + " have a minimum of " + ps.MinOrderUnits + " units ordered.", "\r\n");

			// Total weight is StockWeight times Units. For example, 0.5 per unit times 40 units is
			// 20, which is below a MinWeight of 25, so the message reports 20 as the amount
			// currently ordered.
			if (ps.MinWeight!=null && this.Product.StockWeight*Units < ps.MinWeight)
				StringEx.Append(ref Warnings, "This supplier requires that " + Product.Name + " have a minimum of " + ps.MinWeight + " weight ordered. You currently have " + this.Product.StockWeight * Units + " ordered.", "\r\n");

			// The event fires only when there are messages and at least one subscriber. Otherwise
			// true is returned and the text stays in Warnings for the caller.
			if(!Warnings.Empty() && WarningEvent != null)
			{
				e = new WarningEventArgs(Warnings);

				WarningEvent(this, e);

				// The caller still receives the warning text when the result is false.
				if (e.Cancel)
					return false;
			}

			return true;
		}
		
		/// <summary>
		/// Fills the line's Address only while it is blank. A contact with exactly one shipping
		/// address supplies that address; with zero or several, the contact's main Address is used.
		/// Writing _Address directly bypasses the Address setter, so no Address change notification
		/// or OnAddressChanged call happens.
		/// </summary>
		partial void OnDropShipContactIDChanged()
		{
			if (DropShipContactID != null && DropShipContact != null && Address.Empty())
			{
				if (DropShipContact.ShippingAddresses.Count == 1)
					_Address = DropShipContact.ShippingAddresses.First().Address;
				else
					_Address = DropShipContact.Address;
			}
		}

		/// <summary>
		/// Shows the cost in the supplier's terms per selected unit of measure, undoing the
		/// conversion UpdatePrice applies. For example, a stored Cost of 0.45 with exchange rate
		/// 1.2 and QuantityOfDefault 12 gives 0.45 / 1.2 * 12 = 4.50.
		/// </summary>
		public decimal DisplayCost
		{
			get
			{
				// The unit-of-measure factor is applied only when a unit of measure is set and the
				// rate is non-zero. Every other case only divides by the rate.
				if (UnitOfMeasure != null && PurchaseOrder.ExchangeRate != 0)
					return ConvertEx.ToDecimal(Cost) / ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate) * ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
				else
					return ConvertEx.ToDecimal(Cost) / ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate);
			}
			// The inverse conversion: 4.50 * 1.2 / 12 = 0.45. Because it goes through the Cost
			// setter, OnCostChanged rounds the value and marks the price as modified, so
			// UpdatePrice stops replacing a cost the user typed.
			set
			{
				if (UnitOfMeasure != null)
					Cost = value * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
				else
					Cost = value * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate);
			}
		}

		/// <summary>
		/// Units are stored in the product's default unit and shown in the selected unit of
		/// measure. Units 24 with QuantityOfDefault 12 displays as 2, and setting 2 stores 24. The
		/// set goes through the Units setter, so OnUnitsChanged reprices the line.
		/// </summary>
		public double DisplayUnits
		{
			get
			{
				if (UnitOfMeasure != null)
					return Units / UnitOfMeasure.QuantityOfDefault;
				else
					return Units;
			}
			set
			{
				if (UnitOfMeasure != null)
					Units = value * UnitOfMeasure.QuantityOfDefault;
				else
					Units = value;
			}
		}

		/// <summary>
		/// With the numbers above, this gives 4.50 * 2 = 9.00, while Total gives 24 * 0.45 = 10.80,
		/// which is 9.00 times the exchange rate of 1.2.
		/// </summary>
		public decimal DisplayTotal
		{
			get
			{
				return DisplayCost * ConvertEx.ToDecimal(DisplayUnits);
			}
		}

		/// <summary>
		/// Runs after every Cost assignment, because the Cost setter has no equality check, except
		/// while _Updating is set. Rounding happens only when the order has a CompanyDivision. With
		/// 2 display places, 2.345 becomes 2.35 (away from zero), where rounding to even would give
		/// 2.34. Writing _Cost directly keeps this hook from running again.
		/// </summary>
		partial void OnCostChanged()
		{
			if (_Updating)
				return;

			if (PurchaseOrder.CompanyDivision != null && _Cost != Math.Round(_Cost, PurchaseOrder.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero))
				_Cost = Math.Round(_Cost, PurchaseOrder.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);

			// From now on UpdatePrice leaves this line's cost alone. Since the field is written,
			// the PriceModified property raises no notification here.
			_PriceModified = true;
			// PurchaseOrder is dereferenced without a null check, so the line must belong to an
			// order before Cost is set while _Updating is clear.
			PurchaseOrder.Refresh();
		}

		/// <summary>
		/// Quantity can move the line into a different discount tier, so it is repriced before the
		/// parent is refreshed.
		/// </summary>
		partial void OnUnitsChanged()
		{
			if (_Updating)
				return;

			UpdatePrice();
			PurchaseOrder.Refresh();
		}

		/// <summary>
		/// Stored-terms total: Units converted to decimal, times the stored Cost.
		/// </summary>
		public decimal Total
		{
			get
			{
				return ConvertEx.ToDecimal(Units) * Cost;
			}
		}

		/// <summary>
		/// Overrides the base with no action, so calling Refresh on a line does nothing. The hooks
		/// refresh the parent order instead.
		/// </summary>
		public override void Refresh()
		{
		}

		/// <summary>
		/// Resets the unit of measure to the product's default purchase unit, or null when there is
		/// no Product or it has no default. This must happen before UpdatePrice, which divides by
		/// that unit's QuantityOfDefault. The assignment goes through the UnitOfMeasureID setter.
		/// </summary>
		partial void OnProductIDChanged()
		{
			if (_Updating)
				return;

			UnitOfMeasureID = Product != null && Product.DefaultPurchaseProductUOMID != null ? Product.DefaultPurchaseProductUOMID : null;

			UpdatePrice();
			PurchaseOrder.Refresh();
		}

		/// <summary>
		/// Tier and supplier prices are matched per package, so a new package needs a new price.
		/// </summary>
		partial void OnPackageIDChanged()
		{
			if (_Updating)
				return;

			UpdatePrice();
			PurchaseOrder.Refresh();
		}

		/// <summary>
		/// Chooses the line cost in this order: a matching discount tier, then the supplier's base
		/// cost, then the product's own cost. It does nothing while _Updating is set, after the
		/// cost was entered by hand, or with no Product. The result is written to _Cost, so
		/// OnCostChanged does not run, PriceModified stays false, and no Cost change notification
		/// is raised.
		/// </summary>
		public void UpdatePrice()
		{
			if (_Updating || _PriceModified || Product == null)
				return;

			// Tiers are based on the combined quantity of every line on this order with the same
			// product and package. For example, lines of 60 and 50 units give 110.
			double TotalUnits = PurchaseOrder.Details.Where(pd => pd.ProductID == ProductID && pd.PackageID == PackageID).Sum(pd => pd.Units);

			// A tier matches on the product, on the order's ContactID as supplier, and on the
			// package, where two null packages count as equal. The bounds are inclusive: FromUnits
			// <= total <= ToUnits. With tiers 1–99 at 5.00 and 100–499 at 4.50, a total of 110
			// picks 4.50. Only the Cost column is projected.
			var PriceMatrix = DataContext.ProductSupplierDiscounts.Where(psd => psd.ProductSupplier.Product.ID == ProductID && (psd.ProductSupplier.PackageID == null && PackageID == null || psd.ProductSupplier.PackageID == PackageID || psd.ProductSupplier.PackageID == PackageID) && psd.ProductSupplier.SupplierID == PurchaseOrder.ContactID && psd.FromUnits <= TotalUnits && psd.ToUnits >= TotalUnits).Select(psd => new { psd.Cost }).FirstOrDefault();
				
			if (PriceMatrix != null)
			{
				// Converts the supplier price into the stored cost: 4.50 * 1.2 / 12 = 0.45 with a
				// unit of measure, or 4.50 * 1.2 = 5.40 without one.
				if (UnitOfMeasure != null)
					_Cost = PriceMatrix.Cost * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
				else
					_Cost = PriceMatrix.Cost * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate);
			}
			else
			{
				// With no matching tier, the supplier's base Cost for this product and package is
				// used, with the same conversion.
				var SupplierPrice = DataContext.ProductSupplierSet.Where(ps => ps.Product.ID == this.ProductID && (ps.PackageID == null && PackageID == null || ps.PackageID == PackageID || ps.PackageID == PackageID) && ps.Supplier.ID == PurchaseOrder.ContactID).Select(ps => new { ps.Cost }).FirstOrDefault();

				// If the supplier has no row either, Product.Cost is used as it is, with no
				// exchange rate or unit-of-measure conversion.
				if (SupplierPrice != null)
				{
					if (UnitOfMeasure != null)
						_Cost = SupplierPrice.Cost * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
					else
						_Cost = SupplierPrice.Cost * ConvertEx.ToDecimal(PurchaseOrder.ExchangeRate);
				}
				else
					_Cost = Product.Cost;
			}

			// Rounds only when the order carries a non-empty CompanyDivisionID, using the same
			// away-from-zero rule as OnCostChanged. For example, 0.4567 at 2 places becomes 0.46.
			if (PurchaseOrder.CompanyDivisionID != default(Guid))
				_Cost = Math.Round(_Cost, PurchaseOrder.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Has no post-save work and reports success every time.
		/// </summary>
		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		/// <summary>
		/// Runs every check and records each failure through AddError instead of stopping at the
		/// first, so all problems are shown together. The result is Invalid if any check failed.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults Valid = ValidationResults.Valid;

			// A warehouse is required only when the line is not drop-shipped.
			if (!DropShip && WarehouseID == null)
			{
				AddError("WarehouseID", "Please select a warehouse.");
				Valid = ValidationResults.Invalid;
			}

			// Guid.Empty means no product was chosen. Product is read only in the else branch,
			// once an ID is present.
			if (ProductID == Guid.Empty)
			{
				AddError("ProductID", "Please select a product");
				Valid = ValidationResults.Invalid;
			}
			else
			{
				// If the product has any matrix whose MinProducts and MaxProducts are both 0, a
				// package must be chosen.
				if (Product.Matricies.Any(m => m.MinProducts == 0 && m.MaxProducts == 0) && PackageID == null)
				{
					AddError("PackageID", "The selected product requires that a Matrix Type be selected.");
					Valid = ValidationResults.Invalid;
				}
			}

			// The error is keyed to DisplayUnits, the edited property, rather than Units. Zero and
			// negative quantities are rejected.
			if (Units <= 0)
			{
				AddError("DisplayUnits", "Please enter a valid number of units.");
				Valid = ValidationResults.Invalid;
			}

			// A zero cost is accepted. Only a negative cost fails, keyed to DisplayCost.
			if (Cost < 0)
			{
				AddError("DisplayCost", "Please enter a valid cost.");
				Valid = ValidationResults.Invalid;
			}

			return Valid;
		}

		/// <summary>
		/// Creates a new line on the given order. Setup writes the backing fields directly, so no
		/// property notifications or hooks fire. The line starts with 1 unit, cost 0, EntryDate in
		/// UTC now and empty Notes, which satisfies the non-null rule on Notes.
		/// </summary>
		public static PurchaseOrderDetail CreatePurchaseOrderDetail(PurchaseOrder po)
		{
			PurchaseOrderDetail pod = new PurchaseOrderDetail();

			// The key comes from Database.NewGuid.
			pod._ID = Database.NewGuid();
			// Set through the navigation property so the relationship to the order is established.
			pod.PurchaseOrder = po;
			pod._Units = 0;
			pod._EntryDate = DateTime.UtcNow;
			pod._Notes = String.Empty;
			pod._Cost = 0;
			pod._Units = 1;

			// Uses the division's DefaultWebwarehouseID when the order has a division. Otherwise
			// the warehouse stays null, and Saving will demand one unless the line is
			// drop-shipped.
			if (po.CompanyDivision != null)
				pod.WarehouseID = po.CompanyDivision.DefaultWebwarehouseID;

			// Adding the line to the order's context makes it tracked and included when that
			// context saves.
			po.DataContext.AddToPurchaseOrderDetails(pod);

			// Cleared last. From here on, the Cost, Units, Product, Package and DropShipContact
			// setters run their hooks (repricing, rounding, refreshing the order).
			pod._Updating = false;

			return pod;
		}

		/// <summary>
		/// Create a new PurchaseOrderDetail object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		/// <param name="modified">Initial value of the Modified property.</param>
		/// <param name="purchaseOrderID">Initial value of the PurchaseOrderID property.</param>
		/// <param name="productID">Initial value of the ProductID property.</param>
		/// <param name="units">Initial value of the Units property.</param>
		/// <param name="cost">Initial value of the Cost property.</param>
		/// <param name="unitsReceived">Initial value of the UnitsReceived property.</param>
		/// <param name="notes">Initial value of the Notes property.</param>
		/// <param name="dropShip">Initial value of the DropShip property.</param>
		/// <param name="entryDate">Initial value of the EntryDate property.</param>
		/// <param name="priceModified">Initial value of the PriceModified property.</param>
		public static PurchaseOrderDetail CreatePurchaseOrderDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid purchaseOrderID, global::System.Guid productID, global::System.Double units, global::System.Decimal cost, global::System.Double unitsReceived, global::System.String notes, global::System.Boolean dropShip, global::System.DateTime entryDate, global::System.Boolean priceModified)
		{
			// Takes a value for every non-nullable column and assigns each through its public
			// setter, so each property's Changing and Changed hooks run, subject to _Updating.
			PurchaseOrderDetail purchaseOrderDetail = new PurchaseOrderDetail();
			purchaseOrderDetail.ID = id;
			purchaseOrderDetail.Modified = modified;
			purchaseOrderDetail.PurchaseOrderID = purchaseOrderID;
			purchaseOrderDetail.ProductID = productID;
			purchaseOrderDetail.Units = units;
			purchaseOrderDetail.Cost = cost;
			purchaseOrderDetail.UnitsReceived = unitsReceived;
			purchaseOrderDetail.Notes = notes;
			purchaseOrderDetail.DropShip = dropShip;
			purchaseOrderDetail.EntryDate = entryDate;
			purchaseOrderDetail.PriceModified = priceModified;
			return purchaseOrderDetail;
		}
		#region Primitive Properties
		
		/// <summary>
		/// Entity key. Unlike the other setters, this one raises notifications and calls its hooks
		/// only when the value actually differs.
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
				if (_ID != value)
				{
					OnIDChanging(value);
					ReportPropertyChanging("ID");
					// SetValidValue applies the scalar rules of the framework before the value is
					// stored.
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
					OnIDChanged();
				}
			}
		}
		private global::System.Guid _ID;
		partial void OnIDChanging(global::System.Guid value);
		partial void OnIDChanged();
		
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
				// No equality check, so assigning the same value still raises notifications and
				// calls both hooks, as with every setter below.
				OnModifiedChanging(value);
				ReportPropertyChanging("Modified");
				_Modified = StructuralObject.SetValidValue(value, "Modified");
				ReportPropertyChanged("Modified");
				OnModifiedChanged();
			}
		}
		private global::System.DateTime _Modified;
		partial void OnModifiedChanging(global::System.DateTime value);
		partial void OnModifiedChanged();
		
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
				OnModifiedByIDChanging(value);
				ReportPropertyChanging("ModifiedByID");
				_ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				ReportPropertyChanged("ModifiedByID");
				OnModifiedByIDChanged();
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;
		partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
		partial void OnModifiedByIDChanged();
		
		/// <summary>
		/// Foreign key of the PurchaseOrder navigation property.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid PurchaseOrderID
		{
			get
			{
				return _PurchaseOrderID;
			}
			set
			{
				OnPurchaseOrderIDChanging(value);
				ReportPropertyChanging("PurchaseOrderID");
				_PurchaseOrderID = StructuralObject.SetValidValue(value, "PurchaseOrderID");
				ReportPropertyChanged("PurchaseOrderID");
				OnPurchaseOrderIDChanged();
			}
		}
		private global::System.Guid _PurchaseOrderID;
		partial void OnPurchaseOrderIDChanging(global::System.Guid value);
		partial void OnPurchaseOrderIDChanged();
		
		/// <summary>
		/// Nullable. Saving requires it only for lines that are not drop-shipped.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				OnWarehouseIDChanging(value);
				ReportPropertyChanging("WarehouseID");
				_WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
				ReportPropertyChanged("WarehouseID");
				OnWarehouseIDChanged();
			}
		}
		private Nullable<global::System.Guid> _WarehouseID;
		partial void OnWarehouseIDChanging(Nullable<global::System.Guid> value);
		partial void OnWarehouseIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				OnProductIDChanging(value);
				ReportPropertyChanging("ProductID");
				_ProductID = StructuralObject.SetValidValue(value, "ProductID");
				ReportPropertyChanged("ProductID");
				OnProductIDChanged();
			}
		}
		private global::System.Guid _ProductID;
		partial void OnProductIDChanging(global::System.Guid value);
		partial void OnProductIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Double Units
		{
			get
			{
				return _Units;
			}
			set
			{
				OnUnitsChanging(value);
				ReportPropertyChanging("Units");
				_Units = StructuralObject.SetValidValue(value, "Units");
				ReportPropertyChanged("Units");
				OnUnitsChanged();
			}
		}
		private global::System.Double _Units;
		partial void OnUnitsChanging(global::System.Double value);
		partial void OnUnitsChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal Cost
		{
			get
			{
				return _Cost;
			}
			set
			{
				OnCostChanging(value);
				ReportPropertyChanging("Cost");
				_Cost = StructuralObject.SetValidValue(value, "Cost");
				ReportPropertyChanged("Cost");
				OnCostChanged();
			}
		}
		private global::System.Decimal _Cost;
		partial void OnCostChanging(global::System.Decimal value);
		partial void OnCostChanged();
		
		/// <summary>
		/// Not read by the pricing or validation code of this class.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Double UnitsReceived
		{
			get
			{
				return _UnitsReceived;
			}
			set
			{
				OnUnitsReceivedChanging(value);
				ReportPropertyChanging("UnitsReceived");
				_UnitsReceived = StructuralObject.SetValidValue(value, "UnitsReceived");
				ReportPropertyChanged("UnitsReceived");
				OnUnitsReceivedChanged();
			}
		}
		private global::System.Double _UnitsReceived;
		partial void OnUnitsReceivedChanging(global::System.Double value);
		partial void OnUnitsReceivedChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				OnNotesChanging(value);
				ReportPropertyChanging("Notes");
				// Passing false as isNullable makes SetValidValue reject null with an exception,
				// so Notes always holds a string.
				_Notes = StructuralObject.SetValidValue(value, false, "Notes");
				ReportPropertyChanged("Notes");
				OnNotesChanged();
			}
		}
		private global::System.String _Notes;
		partial void OnNotesChanging(global::System.String value);
		partial void OnNotesChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Address
		{
			get
			{
				return _Address;
			}
			set
			{
				OnAddressChanging(value);
				ReportPropertyChanging("Address");
				// Null is allowed. OnDropShipContactIDChanged fills this field only while it is
				// blank.
				_Address = StructuralObject.SetValidValue(value, true, "Address");
				ReportPropertyChanged("Address");
				OnAddressChanged();
			}
		}
		private global::System.String _Address;
		partial void OnAddressChanging(global::System.String value);
		partial void OnAddressChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean DropShip
		{
			get
			{
				return _DropShip;
			}
			set
			{
				OnDropShipChanging(value);
				ReportPropertyChanging("DropShip");
				_DropShip = StructuralObject.SetValidValue(value, "DropShip");
				ReportPropertyChanged("DropShip");
				OnDropShipChanged();
			}
		}
		private global::System.Boolean _DropShip;
		partial void OnDropShipChanging(global::System.Boolean value);
		partial void OnDropShipChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> DropShipContactID
		{
			get
			{
				return _DropShipContactID;
			}
			set
			{
				// Reaches OnDropShipContactIDChanged, which may fill a blank Address from the
				// contact.
				OnDropShipContactIDChanging(value);
				ReportPropertyChanging("DropShipContactID");
				_DropShipContactID = StructuralObject.SetValidValue(value, "DropShipContactID");
				ReportPropertyChanged("DropShipContactID");
				OnDropShipContactIDChanged();
			}
		}
		private Nullable<global::System.Guid> _DropShipContactID;
		partial void OnDropShipContactIDChanging(Nullable<global::System.Guid> value);
		partial void OnDropShipContactIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> SalesOrderDetailID
		{
			get
			{
				return _SalesOrderDetailID;
			}
			set
			{
				OnSalesOrderDetailIDChanging(value);
				ReportPropertyChanging("SalesOrderDetailID");
				_SalesOrderDetailID = StructuralObject.SetValidValue(value, "SalesOrderDetailID");
				ReportPropertyChanged("SalesOrderDetailID");
				OnSalesOrderDetailIDChanged();
			}
		}
		private Nullable<global::System.Guid> _SalesOrderDetailID;
		partial void OnSalesOrderDetailIDChanging(Nullable<global::System.Guid> value);
		partial void OnSalesOrderDetailIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> CaseID
		{
			get
			{
				return _CaseID;
			}
			set
			{
				OnCaseIDChanging(value);
				ReportPropertyChanging("CaseID");
				_CaseID = StructuralObject.SetValidValue(value, "CaseID");
				ReportPropertyChanged("CaseID");
				OnCaseIDChanged();
			}
		}
		private Nullable<global::System.Guid> _CaseID;
		partial void OnCaseIDChanging(Nullable<global::System.Guid> value);
		partial void OnCaseIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> ExpectedDate
		{
			get
			{
				return _ExpectedDate;
			}
			set
			{
				OnExpectedDateChanging(value);
				ReportPropertyChanging("ExpectedDate");
				_ExpectedDate = StructuralObject.SetValidValue(value, "ExpectedDate");
				ReportPropertyChanged("ExpectedDate");
				OnExpectedDateChanged();
			}
		}
		private Nullable<global::System.DateTime> _ExpectedDate;
		partial void OnExpectedDateChanging(Nullable<global::System.DateTime> value);
		partial void OnExpectedDateChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.DateTime EntryDate
		{
			get
			{
				return _EntryDate;
			}
			set
			{
				OnEntryDateChanging(value);
				ReportPropertyChanging("EntryDate");
				_EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
				ReportPropertyChanged("EntryDate");
				OnEntryDateChanged();
			}
		}
		private global::System.DateTime _EntryDate;
		partial void OnEntryDateChanging(global::System.DateTime value);
		partial void OnEntryDateChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean PriceModified
		{
			get
			{
				return _PriceModified;
			}
			set
			{
				OnPriceModifiedChanging(value);
				ReportPropertyChanging("PriceModified");
				_PriceModified = StructuralObject.SetValidValue(value, "PriceModified");
				ReportPropertyChanged("PriceModified");
				OnPriceModifiedChanged();
			}
		}
		private global::System.Boolean _PriceModified;
		partial void OnPriceModifiedChanging(global::System.Boolean value);
		partial void OnPriceModifiedChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> UnitOfMeasureID
		{
			get
			{
				return _UnitOfMeasureID;
			}
			set
			{
				OnUnitOfMeasureIDChanging(value);
				ReportPropertyChanging("UnitOfMeasureID");
				_UnitOfMeasureID = StructuralObject.SetValidValue(value, "UnitOfMeasureID");
				ReportPropertyChanged("UnitOfMeasureID");
				OnUnitOfMeasureIDChanged();
			}
		}
		private Nullable<global::System.Guid> _UnitOfMeasureID;
		partial void OnUnitOfMeasureIDChanging(Nullable<global::System.Guid> value);
		partial void OnUnitOfMeasureIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> PackageID
		{
			get
			{
				return _PackageID;
			}
			set
			{
				OnPackageIDChanging(value);
				ReportPropertyChanging("PackageID");
				_PackageID = StructuralObject.SetValidValue(value, "PackageID");
				ReportPropertyChanged("PackageID");
				OnPackageIDChanged();
			}
		}
		private Nullable<global::System.Guid> _PackageID;
		partial void OnPackageIDChanging(Nullable<global::System.Guid> value);
		partial void OnPackageIDChanged();
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> InventoryLocationID
		{
			get
			{
				return _InventoryLocationID;
			}
			set
			{
				OnInventoryLocationIDChanging(value);
				ReportPropertyChanging("InventoryLocationID");
				_InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
				ReportPropertyChanged("InventoryLocationID");
				OnInventoryLocationIDChanged();
			}
		}
		private Nullable<global::System.Guid> _InventoryLocationID;
		partial void OnInventoryLocationIDChanging(Nullable<global::System.Guid> value);
		partial void OnInventoryLocationIDChanged();

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Guid> DropShipContactPersonID
		{
			get
			{
				return _DropShipContactPersonID;
			}
			set
			{
				OnDropShipContactPersonIDChanging(value);
				ReportPropertyChanging("DropShipContactPersonID");
				_DropShipContactPersonID = StructuralObject.SetValidValue(value, "DropShipContactPersonID");
				ReportPropertyChanged("DropShipContactPersonID");
				OnDropShipContactPersonIDChanged();
			}
		}
		private Nullable<global::System.Guid> _DropShipContactPersonID;
		partial void OnDropShipContactPersonIDChanging(Nullable<global::System.Guid> value);
		partial void OnDropShipContactPersonIDChanged();
		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// Resolves the parent order through the RelationshipManager by relationship and role name.
		/// Value is null while no related entity is attached or loaded. Excluded from XML and SOAP
		/// serialization but kept in the data contract.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrder")]
		public PurchaseOrder PurchaseOrder
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrder").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrder").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself, for example to load the parent or read its key. The
		/// setter ignores null and otherwise initializes the relationship from the given reference.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<PurchaseOrder> PurchaseOrderReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PurchaseOrder>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PurchaseOrder>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrder", value);
				}
			}
		}
		
		/// <summary>
		/// Navigation property matching WarehouseID.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "WarehousePurchaseOrderDetail", "Warehouse")]
		public Warehouse Warehouse
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehousePurchaseOrderDetail", "Warehouse").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehousePurchaseOrderDetail", "Warehouse").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Warehouse> WarehouseReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehousePurchaseOrderDetail", "Warehouse");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehousePurchaseOrderDetail", "Warehouse", value);
				}
			}
		}
		
		/// <summary>
		/// Links this line to an OrderDetail through its own relationship.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "OrderDetailPurchaseOrderDetail", "OrderDetail")]
		public OrderDetail OrderDetail
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "OrderDetail").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "OrderDetail").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<OrderDetail> OrderDetailReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "OrderDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OrderDetail>("Callator.OrderDetailPurchaseOrderDetail", "OrderDetail", value);
				}
			}
		}
		
		/// <summary>
		/// Read by UpdatePrice, ProcessWarnings and Saving. Each of them requires it to be loaded
		/// to see the product's cost, weight, name or matrices.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPurchaseOrderDetail", "Product")]
		public Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPurchaseOrderDetail", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPurchaseOrderDetail", "Product").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductPurchaseOrderDetail", "Product");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductPurchaseOrderDetail", "Product", value);
				}
			}
		}
		
		/// <summary>
		/// Supplies QuantityOfDefault for DisplayCost, DisplayUnits and UpdatePrice. Null means no
		/// unit conversion is applied.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ProductUnitOfMeasurePurchaseOrderDetail", "ProductUnitOfMeasure")]
		public ProductUnitOfMeasure UnitOfMeasure
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "ProductUnitOfMeasure").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "ProductUnitOfMeasure").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<ProductUnitOfMeasure> UnitOfMeasureReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "ProductUnitOfMeasure");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasurePurchaseOrderDetail", "ProductUnitOfMeasure", value);
				}
			}
		}
		
		/// <summary>
		/// OnDropShipContactIDChanged reads this contact's ShippingAddresses and Address.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPurchaseOrderDetail", "Contact")]
		public Contact DropShipContact
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactPurchaseOrderDetail", "Contact").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactPurchaseOrderDetail", "Contact").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Contact> DropShipContactReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactPurchaseOrderDetail", "Contact");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactPurchaseOrderDetail", "Contact", value);
				}
			}
		}
		
		/// <summary>
		/// A collection rather than a single reference. Its setter ignores null and otherwise
		/// initializes the relationship from the given collection.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "PurchaseOrderDetailShipmentManifest", "ShipmentManifest")]
		public EntityCollection<ShipmentManifest> ShipmentManifests
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ShipmentManifest>("Callator.PurchaseOrderDetailShipmentManifest", "ShipmentManifest");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ShipmentManifest>("Callator.PurchaseOrderDetailShipmentManifest", "ShipmentManifest", value);
				}
			}
		}
		
		/// <summary>
		/// Navigation property matching PackageID.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPackagingPurchaseOrderDetail", "ProductPackaging")]
		public ProductPackaging Package
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingPurchaseOrderDetail", "ProductPackaging").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingPurchaseOrderDetail", "ProductPackaging").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<ProductPackaging> PackageReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingPurchaseOrderDetail", "ProductPackaging");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingPurchaseOrderDetail", "ProductPackaging", value);
				}
			}
		}
		
		/// <summary>
		/// Navigation property matching InventoryLocationID.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPurchaseOrderDetails_InventoryLocations", "InventoryLocation")]
		public InventoryLocation InventoryLocation
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "InventoryLocation").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "InventoryLocation").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<InventoryLocation> InventoryLocationReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "InventoryLocation");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.FK_MemberPurchaseOrderDetails_InventoryLocations", "InventoryLocation", value);
				}
			}
		}
		
		/// <summary>
		/// Navigation property matching DropShipContactPersonID.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "PurchaseOrderDetailContactPerson", "ContactPerson")]
		public ContactPerson DropShipContactPerson
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.PurchaseOrderDetailContactPerson", "ContactPerson").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.PurchaseOrderDetailContactPerson", "ContactPerson").Value = value;
			}
		}
		/// <summary>
		/// Same pattern as the other reference properties: the getter returns the EntityReference,
		/// and the setter ignores null.
		/// </summary>
		[DataMemberAttribute()]
		[BrowsableAttribute(false)]
		public EntityReference<ContactPerson> DropShipContactPersonReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.PurchaseOrderDetailContactPerson", "ContactPerson");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.PurchaseOrderDetailContactPerson", "ContactPerson", value);
				}
			}
		}
		#endregion
	}
}
