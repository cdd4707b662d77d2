/*
 * Extends the Inventory entity with figures computed from related data: stock on hand from its
 * items, outstanding purchase order units, units allocated to open sales orders, and a suggested
 * reorder quantity built from these. Reorder and ReorderSupplierID are in-memory values that
 * Saving checks against each other. A second CreateInventory overload builds a row for a
 * warehouse, product and package, adds it to the given context, and clears the updating flag.
 */
using Caltanex;
using System;
using System.Linq;
using System.Data.Objects;

namespace Evolution.API
{
	public partial class Inventory : CallatorObject
	{
		#region Calculated

		/// <summary>
		/// Sums Quantity over every item in the Items collection.
		/// </summary>
		public double CurrentInventory
		{
			get
			{
				return ConvertEx.ToDouble(Items.Select(ii => new { ii.Quantity }).Sum(ii => ii.Quantity));
			}
		}

		/// <summary>
		/// Returns the first result of the InventoryValuation store function for this ID, the given
		/// units and the current user's division, or null when no InventoryItemSet row has this ID.
		/// </summary>
		public decimal? Valuation(double Units)
		{
			return (from v in DataContext.InventoryItemSet where v.ID == ID select DataContext.InventoryValuation(ID, Units, CurrentUser.Division.ID)).FirstOrDefault();
		}

		public double CurrentOnOrder
		{
			get
			{
				// Lines match on warehouse, product and package (both null or equal), with units
				// still outstanding on a purchase order that has no CompletedOn. The count check
				// returns 0 when nothing matches, so Sum only runs on a non-empty set.
				if (DataContext.PurchaseOrderDetails.Where(details => ((details.WarehouseID == WarehouseID && details.ProductID == ProductID && ((details.PackageID == null && PackageID == null) || details.PackageID == PackageID)) && ((details.Units - details.UnitsReceived) > 0d) && details.PurchaseOrder.CompletedOn == default(DateTime?))).Count() == 0)
				{
					return 0d;
				}
				else
				{
					return ConvertEx.ToDouble(DataContext.PurchaseOrderDetails.Where(details => ((details.WarehouseID == WarehouseID && details.ProductID == ProductID && ((details.PackageID == null && PackageID == null) || details.PackageID == PackageID)) && ((details.Units - details.UnitsReceived) > 0d) && details.PurchaseOrder.CompletedOn == default(DateTime?))).Select(details => new { Outstanding = (details.Units - details.UnitsReceived) }).Sum(details => details.Outstanding));
				}
			}
		}

		public double Allocated
		{
			get
			{
				// Counts sales order lines for this product and package on orders in this
				// warehouse whose status is above 0 and below Complete; matching lines contribute
				// Units minus InventoryRemoved.
				if (DataContext.OrderDetailSet.Where(od => ((((od.ProductID == ProductID && ((od.PackageID == null && PackageID == null) || od.PackageID == PackageID)) && od.Order.WarehouseID == WarehouseID) && (od.Order.Status < SalesOrderStatuses.Complete)) && (od.Order.Status > 0))).Count() == 0)
				{
					return 0d;
				}
				else
				{
					return Caltanex.ConvertEx.ToDouble(DataContext.OrderDetailSet.Where(od => ((((od.ProductID == ProductID && ((od.PackageID == null && PackageID == null) || od.PackageID == PackageID)) && od.Order.WarehouseID == WarehouseID) && (od.Order.Status < SalesOrderStatuses.Complete)) && (od.Order.Status > 0))).Sum(od => od.Units - od.InventoryRemoved));
				}
			}
		}
		/// <summary>
		/// Cached after the first read and never reset on this instance.
		/// </summary>
		private double? _SuggestedReorder = null;

		public double SuggestedReorder
		{
			get
			{
				// Example: Max 100, current 30, on order 20, allocated 10, Min 15 gives 100 - 30 -
				// 20 + 10 - 15 = 45.
				if (!_SuggestedReorder.HasValue)
					_SuggestedReorder = (MaxQuantity - CurrentInventory - CurrentOnOrder + Allocated - MinQuantity);

				return _SuggestedReorder.Value;
			}
		}
		#endregion
		#region NonStorageProperties
		#region ReorderProperties
		public double Reorder
		{
			get;
			set;
		}

		public Guid? ReorderSupplierID
		{
			get;
			set;
		}
		#endregion
		#endregion
		#region Methods

		public Guid CreateReorderPO()
		{
			Guid gdReturn = Database.NewGuid();

			return gdReturn;
		}
		#endregion
		#region Overridden Methods
		public override void Refresh()
		{
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

		public override ValidationResults Saving()
		{
			ValidationResults vrReturn = ValidationResults.Valid;

			// A positive reorder quantity needs a supplier.
			if (Reorder > 0.0d && !ReorderSupplierID.HasValue)
			{
				AddError("ReorderSupplierID", "Please select a supplier to reorder from.");
				vrReturn = ValidationResults.Invalid;
			}
			return vrReturn;
		}
		#endregion
		#region CreateInventory
		public static Inventory CreateInventory(CallatorContainer DataContext, Guid WarehouseID, Guid ProductID, Guid? PackageID)
		{
			Inventory nwInventory = new Inventory();
			// Assigns the backing field, so no change notification is raised for the key.
			nwInventory._ID = Database.NewGuid();
			nwInventory.WarehouseID = WarehouseID;
			nwInventory.ProductID = ProductID;
			nwInventory.PackageID = PackageID;
			// Location is non-nullable, so an empty string stands in.
			nwInventory.Location = string.Empty;
			DataContext.AddToInventory(nwInventory);

			nwInventory._Updating = false; // We haven't really made a change so turn off modified

			return nwInventory;
		}
		#endregion
	}
}
