/*
 * Builds a shipping status label for each line of one sales order, keyed by the line's ID. One
 * query loads every line with its order's warehouse and status, a count of shipment manifest rows,
 * the warehouse stock for the same product and package, and the stock still owed to other open
 * orders. The rows are then classified in memory: stock shortage first, then shipment progress. An
 * order with no lines gets a single entry under Guid.Empty.
 */
namespace Evolution.API
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Caltanex;
    using Evolution.API.Accounting;

    public partial class Order : CallatorObject, IARObject, IEntityWithRelationships, ICallatorObject
    {
        /// <summary>
        /// Runs the whole lookup on the given context and returns a new dictionary each call.
        /// </summary>
        public static IDictionary<Guid, string> DetermineShippedStatusForOrderDetails(Guid orderID, CallatorContainer dataContext)
        {
            var status = new Dictionary<Guid, string>(15);
            // The stock and allocation subqueries match packages so that a null package pairs only
            // with a null package. Casting to nullable before Sum makes an empty set give null,
            // which ?? turns into zero.
            var details = (from od in dataContext.OrderDetailSet
                           where od.Order.ID == orderID
                           select new
                           {
                               // The allocation counts only other lines whose orders are in the
                               // same warehouse, have a status above zero and below Complete, and
                               // still have units outstanding.
                               od.ID,
                               od.ProductID,
                               PackageID = od.PackageID,
                               od.Units,
                               od.InventoryRemoved,
                               od.DropShip,
                               od.Product.CanSellWithoutInventory,
                               od.Order.WarehouseID,
                               OrderStatus = od.Order.Status,
                               HasPurchaseOrder = od.PurchaseOrderDetails.Count > 0,
                               ShippedUnits = dataContext.ShipmentManifest.Where(m => m.ItemID == od.ID).Count(),
                               InventoryQuantity = dataContext.InventoryItemSet
                                                                 .Join(dataContext.Inventory,
                                                                 ii => ii.Inventory.ID,
                                                                 i => i.ID,
                                                                 (ii, i) => new { ii, i })
                                                                 .Where(q => q.i.WarehouseID == od.Order.WarehouseID
                                                                     && q.i.ProductID == od.ProductID
                                                                     && (q.i.PackageID == (Guid?)null && od.PackageID == (Guid?)null
                                                                         || q.i.PackageID == od.PackageID))
                                                                 .Select(q => (float?)q.ii.Quantity).Sum() ?? 0F,
                               InventoryAllocated = dataContext.OrderDetailSet
                                                                 .Where(ood => ood.ProductID == od.ProductID
                                                                        && (ood.PackageID == (Guid?)null && od.PackageID == (Guid?)null || ood.PackageID == od.PackageID)
                                                                        && ood.ID != od.ID)
                                                                 .Join(dataContext.OrderSet,
                                                                 ood => ood.Order.ID,
                                                                 oo => oo.ID,
                                                                 (ood, oo) => new { ood, oo })
                                                                 .Where(q => q.oo.WarehouseID == od.Order.WarehouseID
                                                                             && (int)q.oo.Status > 0 && (int)q.oo.Status < (int)SalesOrderStatuses.Complete
                                                                             && q.ood.Units - q.ood.InventoryRemoved > 0)
                                                                 .Select(u => (double?)(u.ood.Units - u.ood.InventoryRemoved))
                                                                 .Sum() ?? 0D
                           }).ToArray();

            // Every row carries the same order fields, so the first row stands for the order.
            var order = details.FirstOrDefault();
            // An existing order with no lines also reaches this branch, because the query starts
            // from the lines.
            if (order == null)
            {
                status.Add(Guid.Empty, "Order Not Found");
                return status; // tried to load the details of a non-existent order
            }
            if (order.OrderStatus == SalesOrderStatuses.Cancelled)
            {
                // Every line is labelled, product or not, and no stock check is made.
                details.ForEach(d => status[d.ID] = "Cancelled");
                return status; // observe the Business rules, return no shipping status for cancelled orders.
            }

            foreach (var d in details)
            {
                // A line with an empty product ID is not stock, so it gets no shipping status.
                if (Guid.Empty == d.ProductID)
                {
                    status[d.ID] = "N/A";
                }
                else
                {
                    // Example: Units 5 and InventoryRemoved 2 give needed 3.
                    var needed = d.Units - d.InventoryRemoved;
                    if (needed > 0 && !d.DropShip)
                    {
                        // Example: stock 10 and 8 units owed to other orders give 2 available,
                        // which is less than 3. The line is then out of stock, or on order if a
                        // purchase order line exists.
                        var availableForShipment = d.InventoryQuantity - d.InventoryAllocated;
                        if (availableForShipment < needed)
                        {
                            status[d.ID] = d.HasPurchaseOrder ? "On Order" : "Out of Stock";
                        }
                        else if (d.Units == 0 || d.Units > 0 && d.ShippedUnits == 0)
                        {
                            // Each manifest row counts as one shipped unit, so with no rows for a
                            // line that has units, nothing has shipped.
                            status[d.ID] = "Not Shipped";
                        }
                        else if (d.ShippedUnits < d.Units)
                        {
                            // Example: 2 manifest rows against 5 units is a partial shipment.
                            status[d.ID] = "Partially Shipped";
                        }
                        else
                        {
                            status[d.ID] = "Shipped";
                        }
                    }
                    else
                    {
                        // Reached when nothing is left to remove from inventory, or when the line
                        // is drop-shipped. A drop-ship flag takes priority over the shipped label.
                        status[d.ID] = d.DropShip ? "Drop-Shipped Separately" : "Shipped";
                    }
                }
            }

            // The indexer assigns each line's status, so a repeated line ID would keep only its
            // last label.
            return status;
        }
    }
}
