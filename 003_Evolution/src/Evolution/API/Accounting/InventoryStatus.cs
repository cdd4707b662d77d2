/*
 * Builds a stock snapshot for a product package: units in stock, units allocated to open orders,
 * units due on open purchase orders, and an expected wait in days. The database-backed constructor
 * runs all its SQL through the given connection and takes one of three query paths: kit, single
 * inventory location, or whole warehouse. The figures-only constructor stores supplied numbers and
 * leaves ETA at zero. Callers can only read the values; Available is derived on each read, and
 * ToString formats the snapshot.
 */
using System;
using System.Linq;
using System.Data;

namespace Evolution.API.Accounting {
	public class InventoryStatus
	{
		#region Member Variables
		private double quantity;
		private double allocated;
		private double onOrder;
		/// <summary>
		/// Expected wait in days; stays 0 unless a path with something on order assigns it.
		/// </summary>
		private int eta;
		#endregion
		
		#region Constructors
		/// <summary>
		/// A true Kit takes precedence over InventoryLocationID. In every path the order detail
		/// whose ID equals ItemID is left out of Allocated, so only other order lines count against
		/// stock.
		/// </summary>
		public InventoryStatus(Guid ItemID, Guid ProductID, Guid? PackageID, Guid WarehouseID, Boolean Kit, IDbConnection con, Guid? InventoryLocationID = null) {
			// For a kit, Quantity is the minimum over components of component stock divided by
			// units per kit. For example, A has 10 in stock at 2 per kit (5) and B has 12 at 3 per
			// kit (4), so Quantity is 4. Allocated is the largest per-kit share of any component's
			// outstanding units on orders with status 1 to 5. ETA is not assigned here.
			if (Kit) {
				// Determine Quantity Available
				Quantity = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT Min(dbo.InventoryQuantity(Inventory.ID, GETUTCDATE()) / CASE WHEN   ProductAssemblies.Units = 0 THEN 1.00 ELSE ProductAssemblies.Units END)  FROM ProductAssemblies INNER JOIN Inventory ON ProductAssemblies.AssemblyProductID = Inventory.ProductID AND ((ProductAssemblies.AssemblyPackageID IS NULL AND Inventory.PackageID IS NULL) OR ProductAssemblies.AssemblyPackageID = Inventory.PackageID) WHERE ProductAssemblies.Units > 0 AND Inventory.WarehouseID = @WarehouseID AND ProductAssemblies.ProductID = @ProductID AND ProductAssemblies.PackageID = @PackageID", con,
					new DBParam("WarehouseID", WarehouseID),
					new DBParam("ProductID", ProductID),
					new DBParam("PackageID", PackageID, true)));

				// Determine Quantity Allocated
				Allocated = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT Max((MemberOrderDetails.Units - MemberOrderDetails.InventoryRemoved) / CASE WHEN   ProductAssemblies.Units = 0 THEN 1.00 ELSE ProductAssemblies.Units END)  FROM MemberOrderDetails INNER JOIN ProductAssemblies ON MemberOrderDetails.ProductID = ProductAssemblies.ProductID AND ((MemberOrderDetails.PackageID IS NULL AND ProductAssemblies.AssemblyPackageID IS NULL) OR MemberOrderDetails.PackageID = ProductAssemblies.AssemblyPackageID) INNER JOIN MemberOrders ON MemberOrderDetails.MemberOrderID = MemberOrders.ID WHERE MemberOrders.WarehouseID = @WarehouseID AND ProductAssemblies.ProductID = @ProductID AND ProductAssemblies.PackageID = @PackageID AND MemberOrders.Status > 0 AND MemberOrders.Status < 6 AND MemberOrderDetails.ID <> @ItemID", con,
					new DBParam("WarehouseID", WarehouseID),
					new DBParam("ProductID", ProductID),
					new DBParam("PackageID", PackageID, true),
					new DBParam("ItemID", ItemID)));

				// Assume On Order is 0 for KITS (ignore On Order)
				OnOrder = 0d;
			
			}
			else
			if (InventoryLocationID != null) {
				// Get the Quantity for the specific location;
				Quantity = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT Quantity FROM InventoryLocations WHERE ID = @ID", con, new DBParam("ID", InventoryLocationID.Value)));

				// Get the number of units allocated to this product package in this location
				Allocated = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT SUM(Units - InventoryRemoved) FROM MemberOrderDetails INNER JOIN MemberOrders ON MemberOrderDetails.MemberOrderID = MemberOrders.ID WHERE MemberOrderDetails.InventoryLocationID = @InventoryLocationID AND MemberOrderDetails.ID <> @ItemID AND MemberOrders.Status > 0 AND MemberOrders.Status < 6", con,
					new DBParam("InventoryLocationID", InventoryLocationID.Value),
					new DBParam("ItemID", ItemID)));

				// Determine the units on order for the this product package from PO's for this location
				OnOrder = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT SUM(Units - UnitsReceived) FROM MemberPurchaseOrderDetails INNER JOIN MemberPurchaseOrders ON MemberPurchaseOrderDetails.MemberPurchaseOrderID = MemberPurchaseOrders.ID WHERE MemberPurchaseOrders.CompletedOn IS NULL AND MemberPurchaseOrders.CancelledOn IS NULL AND NOT MemberPurchaseOrders.OrderedOn IS NULL AND MemberPurchaseOrderDetails.InventoryLocationID = @LocationID", con,
					new DBParam("LocationID", InventoryLocationID.Value)));

				// Get the ETA from the product supplier setup
				if (OnOrder > 0d) {
					// ETA here comes straight from the supplier setup's DaysToReOrder, with no
					// purchase-order history used.
					ETA = Database.IntValue("SELECT TOP 1 DaysToReOrder FROM ProductSuppliers WHERE ProductSuppliers.ProductID = @ProductID AND ProductSuppliers.PackageID = @PackageID", con,
						new DBParam("ProductID", ProductID),
						new DBParam("PackageID", PackageID, true));
				}
				else {
					// No ETA
					ETA = 0;
				}
			} else {
				// Determine Quantity In Stock
				Quantity = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT SUM(Quantity) FROM InventoryItems INNER JOIN Inventory ON Inventory.ID = InventoryItems.InventoryID WHERE WarehouseID = @WarehouseID AND ProductID = @ProductID AND PackageID = @PackageID", con,
					new DBParam("WarehouseID", WarehouseID),
					new DBParam("ProductID", ProductID),
					new DBParam("PackageID", PackageID, true)));

				// Determine Quantity Allocated
				Allocated = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT SUM(Units - InventoryRemoved) FROM MemberOrderDetails INNER JOIN MemberOrders ON MemberOrders.ID = MemberOrderDetails.MemberOrderID WHERE ISNULL(MemberOrderDetails.WarehouseID, MemberOrders.WarehouseID) = @WarehouseID AND MemberOrderDetails.ProductID = @ProductID AND MemberOrderDetails.PackageID = @PackageID AND MemberOrders.Status > 0 AND MemberOrders.Status < 6 AND MemberOrderDetails.DropShip = 0 AND MemberOrderDetails.ID <> @ItemID", con,
					new DBParam("WarehouseID", WarehouseID),
					new DBParam("ProductID", ProductID),
					new DBParam("PackageID", PackageID, true),
					new DBParam("ItemID", ItemID)));

				// Determine Quantity On Order
				OnOrder = Caltanex.ConvertEx.ToDouble(Database.DecimalValue("SELECT SUM(Units - UnitsReceived) FROM MemberPurchaseOrderDetails INNER JOIN MemberPurchaseOrders ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrderDetails.WarehouseID = @WarehouseID AND MemberPurchaseOrderDetails.ProductID = @ProductID AND MemberPurchaseOrderDetails.PackageID = @PackageID AND MemberPurchaseOrders.CompletedOn IS NULL AND MemberPurchaseOrders.CancelledOn IS NULL", con,
					new DBParam("WarehouseID", WarehouseID),
					new DBParam("ProductID", ProductID),
					new DBParam("PackageID", PackageID, true)));

				// ETA is the average number of days from OrderedOn to CompletedOn on past purchase
				// orders for this product, package and warehouse ordered up to now. Orders without
				// CompletedOn give a null DateDiff, which AVG skips. Two completed orders taking
				// 10 and 14 days give 12.
				if (OnOrder > 0d) {
					// Determine ETA (Days)
					ETA = Database.IntValue("SELECT AVG(DateDiff(d, MemberPurchaseOrders.OrderedOn, MemberPurchaseOrders.CompletedOn)) FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrderDetails.ProductID = @ProductID AND MemberPurchaseOrderDetails.PackageID = @PackageID AND MemberPurchaseOrderDetails.WarehouseID = @WarehouseID AND MemberPurchaseOrders.OrderedOn <= @FromDate", con,
						new DBParam("FromDate", DateTime.UtcNow),
						new DBParam("WarehouseID", WarehouseID),
						new DBParam("PackageID", PackageID, true),
						new DBParam("ProductID", ProductID));
					// A zero average, such as when no completed history exists or orders completed
					// the same day, falls back to the supplier's DaysToReOrder.
					if (ETA == 0) {
						// Get the ETA from the product supplier setup as no single previous target is available
						ETA = Database.IntValue("SELECT TOP 1 DaysToReOrder FROM ProductSuppliers WHERE ProductSuppliers.ProductID = @ProductID AND ProductSuppliers.PackageID = @PackageID", con,
							new DBParam("ProductID", ProductID),
							new DBParam("PackageID", PackageID, true));
					}
				}
				else {
					// No ETA
					ETA = 0;
				}
			}
		}

		/// <summary>
		/// Makes no database calls; ETA keeps its default of 0, so ToString shows "ETA: 0 Days"
		/// whenever OnOrder is positive.
		/// </summary>
		public InventoryStatus(Double Quantity, Double Allocated, Double OnOrder) {
			this.Quantity = Quantity;
			this.Allocated = Allocated;
			this.OnOrder = OnOrder;
		}
		#endregion Constructor

		#region Properties
		public Double Quantity {
			get { return quantity; }
			private set { quantity = value; }
		}

		public Double Allocated {
			get { return allocated; }
			private set { allocated = value; }
		}

		public Double OnOrder {
			get { return onOrder; }
			private set { onOrder = value; }
		}

		public Int32 ETA {
			get { return eta; }
			private set { eta = value; }
		}

		/// <summary>
		/// Computed on every read and never stored. It goes negative when allocations exceed stock,
		/// for example 8 in stock with 10 allocated gives -2.
		/// </summary>
		public Double Available {
			get { return Quantity - Allocated; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// The ETA clause is appended only when OnOrder is positive; otherwise the text ends at the
		/// On Order figure.
		/// </summary>
		public override String ToString() {
			if (OnOrder > 0)
				return String.Format("{0} In Stock, {1} Allocated = {2} Available, {3} On Order, ETA: {4} Days", Quantity, Allocated, Available, OnOrder, ETA);
			else
				return String.Format("{0} In Stock, {1} Allocated = {2} Available, {3} On Order", Quantity, Allocated, Available, OnOrder);
		}
		#endregion
	}
}
