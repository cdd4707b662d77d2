using System;
using System.Collections.Generic;
using Caltanex;
using System.Net.Mail;
using System.Data;

namespace Evolution.API.Accounting
{
    /// <summary>
    /// Represents an InventoryManager.
    /// </summary>
    public class InventoryManager
    {
        List<string> errors = null;

        /// <summary>
        /// Returns whether or not the InventoryManager has any errors.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                if (Validation.Null(errors))
                    return false;
                else
                    return (errors.Count > 0);
            }
        }

        /// <summary>
        /// Returns a list of errors on the InventoryManager.
        /// </summary>
        public IEnumerable<string> Errors
        {
            get
            {
                return errors != null ? errors : new string[0];
            }
        }

        /// <summary>
        /// Allocates inventory for an order.
        /// </summary>
        /// <param name="orderID">The ID of the order to allocate inventory for.</param>
        /// <param name="connection"></param>
        public void AllocateInventoryForOrder(Guid orderID, IDbConnection connection)
        {
            // The error list is reset on every call, so HasErrors reflects only the most recent
            // allocation.
            errors = new List<string>();

            // get the details of the order
            DataTable orderDetails = Database.DataTable(
                ("SELECT MemberOrderDetails.ID as ID, MemberOrderDetails.ProductID, Products.CanSellWithoutInventory, MemberOrderDetails.InventoryRemoved,\r\n" +
                "MemberOrderDetails.DropShip, MemberOrderDetails.Units, MemberOrderDetails.PackageID, MemberOrders.CompanyDivisionID, MemberOrders.WarehouseID, MemberOrderDetails.MemberOrderID \r\n" +
                "FROM MemberOrderDetails \r\n" +
                "INNER JOIN MemberOrders ON MemberOrders.ID = MemberOrderDetails.MemberOrderID\r\n" +
                "LEFT OUTER JOIN Products ON Products.ID = MemberOrderDetails.ProductID\r\n" +
                "WHERE MemberOrderDetails.MemberOrderID = @OrderID"),
                connection, new DBParam("OrderID", orderID));


            // An order with no lines needs no allocation and leaves no errors.
            if (orderDetails.Rows.Count == 0)
                return;

            // check the CompanyDivisionID of the order.  If it is not null, then all items in the order will use this CompanyDivisionID
            if (Validation.Null(orderDetails.Rows[0]["CompanyDivisionID"]))
                errors.Add("The Division has not been set for the Order.");

            // check the WarehouseID of the order.  If it is not null, then all items in the order will be allocated from this warehouse
            if (Validation.Null(orderDetails.Rows[0]["WarehouseID"]))
                errors.Add("The warehouse has not been set for the Order.");

            // won't allocate inventory if there are errors
            if (HasErrors)
                return;

            // StatusID holds each line's result: 0 covered by stock, 1 short with no usable
            // purchase order, 2 covered by a purchase order.
            orderDetails.Columns.Add("StatusID", typeof(int));

            // Accepting changes makes the new column part of the current rows, so the Select in
            // CheckStatus returns every line.
            orderDetails.AcceptChanges();

            CheckStatus(orderDetails, connection);
        }

        private static void CheckStatus(DataTable orderDetails, IDbConnection connection)
        {
            // Keys are the line ID and package joined with "|", so the same line with a different
            // package is counted separately.
            Dictionary<string, long> servedOrders = new Dictionary<string, long>(orderDetails.Rows.Count * 2);

            DataRow[] rows = orderDetails.Select("", "", DataViewRowState.CurrentRows);

            for (int x = 0; x < rows.Length; x++)
            {
                // get the item to process
                DataRow row = rows[x];

                // skip any lines that don't have a product and those that can always be sold like a fee, gift card purchase, or consulting service.
                if (Validation.Null(row["ProductID"]) || ConvertEx.ToBool(row["CanSellWithoutInventory"]))
                    continue;

                // see if there is inventory to remove from the inventory
                // changed this to check units vs. inventory removed since a record is going through this process when an inventory
                // record is used during the inventory check-in process.
                if (ConvertEx.ToBigInt(row["Units"]) > ConvertEx.ToBigInt(row["InventoryRemoved"]) && !ConvertEx.ToBool(row["DropShip"]))
                {
                    // Only units not yet removed from stock are checked; for example 10 ordered
                    // with 4 removed leaves 6 to find.
                    long Units = ConvertEx.ToBigInt(row["Units"]) - ConvertEx.ToBigInt(row["InventoryRemoved"]);

                    Guid? unitID = null;
                    if (!Validation.Null(row["PackageID"]))
                        unitID = (Guid)row["PackageID"];

                    long Availability = 0;
                    using (IDataReader reader = Database.DataReader(
                        "SELECT (SELECT ISNULL(SUM(InventoryItems.Quantity), 0) \r\n" +
                        "		FROM Inventory INNER JOIN InventoryItems ON InventoryItems.InventoryID = Inventory.ID \r\n" +
                        "		WHERE Inventory.WarehouseID = @WarehouseID AND Inventory.ProductID = Products.ID AND Inventory.PackageID = @PackageID) AS InventoryQuantity, \r\n" +
                        "	   (SELECT SUM(Units-InventoryRemoved) FROM MemberOrderDetails AS MOD \r\n" +
                        "			INNER JOIN MemberOrders ON MemberOrders.ID = MOD.MemberOrderID WHERE MOD.ProductID = Products.ID \r\n" +
                        "			AND MOD.PackageID = @PackageID AND MOD.MemberOrderID <> @OrderID AND MemberOrders.WarehouseID = @WarehouseID \r\n" +
                        "			AND MemberOrders.Status > 0 AND MemberOrders.Status < 6 AND MOD.Units - MOD.InventoryRemoved > 0) AS InventoryAllocated \r\n" +
                        "FROM Products WHERE Products.ID = @ProductID",
                        connection, new DBParam("WarehouseID", row["WarehouseID"]), new DBParam("ProductID", row["ProductID"]), new DBParam("PackageID", unitID, true), new DBParam("OrderID", row["MemberOrderID"])))
                    {
                        if (reader.Read())
                        {
                            // Free stock is the warehouse quantity minus units still owed to other
                            // open orders; for example 50 on hand and 42 allocated gives 8.
                            Availability = ConvertEx.ToInt(reader["InventoryQuantity"])
                                 - ConvertEx.ToInt(reader["InventoryAllocated"]);
                        }
                        reader.Close();
                    }
                    row["StatusID"] = 0;

                    // Short lines look for an open back-order purchase order before being marked
                    // short.
                    if (Availability < Units)
                    {
                        // check if other purchase orders check in quantities for this product during the unit are better.
                        object PurchaseOrderDetailID = Database.Value(@"SELECT MemberPurchaseOrderDetailID FROM MemberPurchaseOrderDetailsBackOrders WHERE ItemID = @ItemID AND Complete = 0", connection, new DBParam("ItemID", row["ID"]));

                        if (Validation.Null(PurchaseOrderDetailID))
                        {
                            // set the availability to the quantity in stock
                            row["StatusID"] = 1;
                        }
                        else
                        {
                            // get the units on the purchase order
                            int purchaseOrderUnits = Database.IntValue(@"SELECT Units FROM MemberPurchaseOrderDetailsBackOrders WHERE ItemID = @ItemID AND Complete = 0", connection, new DBParam("ItemID", row["ID"]));

                            // The purchase order covers this line only if its units reach the
                            // outstanding amount; otherwise it is grown if it has not been
                            // authorized yet.
                            if (purchaseOrderUnits < Units)
                            {
                                // A null AuthorizedOn means the purchase order can still be
                                // changed, so it is raised by the shortfall, for example 6 needed
                                // and 4 ordered adds 2.
                                if (Validation.Null(Database.Value(@"SELECT AuthorizedOn FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID WHERE MemberPurchaseOrderDetails.ID = @DetailID", connection, new DBParam("DetailID", PurchaseOrderDetailID))))
                                {
                                    // update the number of units for the existing purchase order
                                    Database.ExecuteCmd(
                                        "UPDATE MemberPurchaseOrderDetails SET ModifiedByID = @ModifiedByID, Units = Units + @Units WHERE ID = @ID",
                                        connection,
                                        new DBParam("ModifiedByID", (Validation.Null(CurrentUser.Employee) ? (Guid)Guid.Empty : CurrentUser.Employee.ID)),
                                        new DBParam("Units", ConvertEx.ToInt(Units - purchaseOrderUnits)),
                                        new DBParam("ID", PurchaseOrderDetailID));
                                    Database.ExecuteCmd(
                                        "UPDATE MemberPurchaseOrderDetailsBackOrders SET ModifiedByID = @ModifiedByID, Units = @Units WHERE ItemID = @ItemID",
                                        connection,
                                        new DBParam("ModifiedByID", (Validation.Null(CurrentUser.Employee) ? (Guid)Guid.Empty : CurrentUser.Employee.ID)),
                                        new DBParam("Units", Units),
                                        new DBParam("ItemID", row["ID"]));

                                    // need to start processing items again
                                    CheckStatus(orderDetails, connection);
                                }
                                else
                                {
                                    // An authorized purchase order cannot be grown, so the line is
                                    // flagged as short instead.
                                    if (Units > purchaseOrderUnits)
                                    {
                                        // set the status to processing warning
                                        row["StatusID"] = 1;
                                    }
                                }
                            }
                            else
                            {
                                // set the availability to processing warning based on the unit availability from the purchase order
                                row["StatusID"] = 2;
                            }
                        }



                    }
                    else
                    {
                        // see if the row has any records in MemberPurchaseOrderDetailsBackOrders with the row["ID"].  If so, delete those records, and any MemberPurchaseOrders if they don't have any remaining lines associated with them.
                        DeleteOrderDetailBackOrders((Guid)row["ID"], connection);

                        // Only lines fully covered by stock reach here, after their unneeded back
                        // orders have been removed.
                        string lineID = row["ID"] + "|" + ConvertEx.ToStringEx(row["PackageID"]);

                        if (servedOrders.ContainsKey(lineID))
                        {
                            servedOrders[lineID] = servedOrders[lineID] + Units;
                        }
                        else
                        {
                            servedOrders.Add(lineID, Units);
                        }
                    }
                } // if
            } // for
        }

        private static void DeleteOrderDetailBackOrders(Guid rowID, IDbConnection con)
        {
            // Only open back orders on unauthorized purchase orders are selected, so authorized
            // orders are never changed.
            using (DataTable dt = Database.DataTable(@"SELECT MemberPurchaseOrders.ID AS POID, MemberPurchaseOrderDetails.ID AS PODetailID, MemberPurchaseOrderDetailsBackOrders.Complete, MemberPurchaseOrderDetailsBackOrders.ID, (SELECT Count(Units) FROM MemberPurchaseOrderDetails PO_Details WHERE 
                PO_Details.MemberPurchaseOrderID = MemberPurchaseOrders.ID) AS itemCount FROM MemberPurchaseOrders 
                INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID 
                INNER JOIN MemberPurchaseOrderDetailsBackOrders ON MemberPurchaseOrderDetails.ID = MemberPurchaseOrderDetailsBackOrders.MemberPurchaseOrderDetailID
                WHERE MemberPurchaseOrderDetailsBackOrders.ItemID = @ItemID AND MemberPurchaseOrderDetailsBackOrders.Complete = 0 AND MemberPurchaseOrders.AuthorizedOn IS NULL",
                con, new DBParam("ItemID", rowID)))
            {
                foreach (DataRow eRow in dt.Rows)
                {
                    // When this line is the purchase order's only detail, the whole purchase order
                    // is deleted instead of just the detail.
                    if (ConvertEx.ToInt(eRow["itemCount"]) == 1)
                    {
                        Database.ExecuteCmd(@"DELETE FROM MemberPurchaseOrders WHERE ID = @ID", con, new DBParam("ID", eRow["POID"]));
                        Database.ExecuteCmd(@"DELETE FROM MemberPurchaseOrderDetailsBackOrders WHERE ID = @ID", con, new DBParam("ID", eRow["ID"]));
                    }
                    else
                    {
                        Database.ExecuteCmd(@"DELETE FROM MemberPurchaseOrderDetails WHERE ID = @ID", con, new DBParam("ID", eRow["PODetailID"]));
                        Database.ExecuteCmd(@"DELETE FROM MemberPurchaseOrderDetailsBackOrders WHERE ID = @ID", con, new DBParam("ID", eRow["ID"]));
                    }
                }
            }
        }
    }
}
