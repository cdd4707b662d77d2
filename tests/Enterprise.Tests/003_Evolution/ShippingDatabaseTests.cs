/*
 * Runs packaging and purchase receiving against the program's real data layer, each scenario
 * inside RunInDomain with StandIn. Each static scenario method writes its own rows, works through
 * a CallatorContainer, and hands its observations to Out as strings. The matching test compares
 * those strings with the expected ones. Every scenario deletes what it wrote in a finally block,
 * so rows are cleaned up even when a step throws. Cleanup is keyed on the fresh ids the scenario
 * made, so it leaves other rows alone.
 */
using System;
using System.Data;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Packaging and receiving on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class ShippingDatabaseTests
	{
		static void PackThreeItems()
		{
			// The lamp, bulb and division ids are new on each run. The two box ids are parsed from
			// strings the test passes in, so the test can build its expected output around the
			// large box's id.
			Guid division = Guid.NewGuid(), lamp = Guid.NewGuid(), bulb = Guid.NewGuid(), large = new Guid(In[0]), small = new Guid(In[1]);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// The lamp (8×8×8) is larger than the small box (3×3×3) on every side, but fits
				// the large box (10×10×10). Each bulb is 2×2×2.
				Database.SaveRecordToDB("Products", lamp, con, Field("CompanyID", Guid.Empty), Field("Name", "Lamp"),
					Field("StockLength", 8f), Field("StockWidth", 8f), Field("StockHeight", 8f), Field("StockWeight", 3f));
				Database.SaveRecordToDB("Products", bulb, con, Field("CompanyID", Guid.Empty), Field("Name", "Bulb"),
					Field("StockLength", 2f), Field("StockWidth", 2f), Field("StockHeight", 2f), Field("StockWeight", 0.5f));
				// Both boxes belong to the new division, and that same division is passed to
				// CalculatePackaging. The cleanup also finds them through it.
				Database.SaveRecordToDB("ShippingCustomPackaging", large, con, Field("CompanyDivisionID", division), Field("Title", "Large"), Field("Length", 10f), Field("Width", 10f), Field("Height", 10f));
				Database.SaveRecordToDB("ShippingCustomPackaging", small, con, Field("CompanyDivisionID", division), Field("Title", "Small"), Field("Length", 3f), Field("Width", 3f), Field("Height", 3f));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// One lamp and two bulbs go in as two ProductInfo entries: the lamp with 1
						// unit and the bulb with 2.
						var boxes = Shipment.CalculatePackaging(ctx, new[] { new ProductInfo { ProductID = lamp, Units = 1 }, new ProductInfo { ProductID = bulb, Units = 2 } }, Guid.Empty, division);
						// Each box becomes one string: its package id, then its products in
						// ascending unit count. The lamp (1) always comes before the bulbs (2), so
						// the string stays the same from run to run.
						Out(boxes.Select(b => b.PackageID + " " + string.Join(" ", b.Products.OrderBy(p => p.Units).Select(p => (p.ProductID == lamp ? "lamp" : "bulb") + "x" + p.Units))).ToArray());
					}
				}
				finally
				{
					// Runs in finally, so the boxes and products are removed even if packing
					// throws.
					Database.ExecuteCmd("DELETE FROM ShippingCustomPackaging WHERE CompanyDivisionID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Products WHERE ID IN (@L, @B)", con, new DBParam("L", lamp), new DBParam("B", bulb));
				}
			}
		}

		// A lamp and two bulbs packed into the division's custom boxes: the smallest
		// box that still holds the lamp takes all three.
		[Fact]
		public void ThreeItemsPackedIntoTheSmallestBoxThatHoldsThem()
		{
			Guid large = Guid.NewGuid(), small = Guid.NewGuid();
			// Only one string is expected, so the smallest box that holds the lamp takes all three
			// items. The small box cannot hold the lamp and is left unused.
			Assert.Equal(new[] { large + " lampx1 bulbx2" }, RunInDomain(StandIn, PackThreeItems, large.ToString(), small.ToString()));
		}

		/// <summary>
		/// Records a purchase receipt and bills it, then records a stock count and saves it twice.
		/// Stock is read back after each step so the test can check that no save posts twice.
		/// </summary>
		static void ReceiveAndBill()
		{
			Guid company = Guid.NewGuid(), division = Guid.NewGuid(), warehouse = Guid.NewGuid(), supplier = Guid.NewGuid(), lamp = Guid.NewGuid(), bulb = Guid.NewGuid();
			// These ids are declared outside the try so the finally block can reach them. Each one
			// is set as soon as its record is created.
			Guid po = Guid.Empty, shipment = Guid.Empty, bill = Guid.Empty, count = Guid.Empty;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Companies", company, con, Field("Name", "Receiving test"));
				// The division gets payable and inventory liability account ids, and each product
				// gets inventory and cost-of-goods accounts for that division. Receiving and
				// billing post against these accounts.
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("DisplayDecimalPlaces", 2),
					Field("APAccountID", Guid.NewGuid()), Field("InventoryLiabilityAccountID", Guid.NewGuid()));
				Database.SaveRecordToDB("Warehouses", warehouse, con, Field("Name", "Dock"), Field("OwnerID", division), Field("Active", true));
				Database.SaveRecordToDB("Members", supplier, con, Field("Name", "Supplier"), Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", division));
				foreach (Guid product in new[] { lamp, bulb })
				{
					Database.SaveRecordToDB("Products", product, con, Field("CompanyID", company), Field("Name", product == lamp ? "Lamp" : "Bulb"));
					Database.SaveRecordToDB("ProductAccounting", Guid.NewGuid(), con, Field("ProductID", product), Field("CompanyDivisionID", division),
						Field("InventoryAccountID", Guid.NewGuid()), Field("COGSAccountID", Guid.NewGuid()));
				}
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// The purchase order is raised to the supplier for the division. The
						// shipment is tied to it and delivers into the new warehouse.
						var order = PurchaseOrder.CreatePurchaseOrder(ctx, supplier, division);
						po = order.ID;
						var received = Shipment.CreateShipment(ctx);
						shipment = received.ID;
						received.PurchaseOrder = order;
						received.WarehouseID = warehouse;
						received.ShippingMethodID = Guid.NewGuid();
						// Each pass adds one purchase order line and a matching manifest line with
						// the same product, units and cost: 10 lamps at 20 and 20 bulbs at 2.
						foreach (var line in new[] { new { Product = lamp, Units = 10d, Cost = 20m }, new { Product = bulb, Units = 20d, Cost = 2m } })
						{
							var detail = PurchaseOrderDetail.CreatePurchaseOrderDetail(order);
							detail.ProductID = line.Product;
							detail.WarehouseID = warehouse;
							detail.Units = line.Units;
							detail.Cost = line.Cost;
							var manifest = ShipmentManifest.CreateShipmentManifest(received);
							manifest.PurchaseOrderDetail = detail;
							manifest.ProductID = line.Product;
							manifest.Units = line.Units;
							manifest.Cost = line.Cost;
						}
						ctx.SaveChanges();
						// the supplier's packing slip number, typed in after the receipt was saved
						received.ReferenceNo = "PS-1";
						// A second save of the receipt, after a later edit. If it posted again,
						// stock would read 20 lamps instead of 10.
						ctx.SaveChanges();
						// The bill is built from the saved receipt, then saved in turn.
						bill = Bill.CreateBill(received, ctx).ID;
						ctx.SaveChanges();
					}
					// Stock is the sum of item quantities for one product in the new warehouse,
					// across its inventory rows.
					string stock = "SELECT SUM(Quantity) FROM InventoryItems INNER JOIN Inventory ON Inventory.ID = InventoryItems.InventoryID WHERE WarehouseID = @W AND ProductID = @P";
					// Read after the bill is saved, so these sums show whether billing changed
					// stock. They are formatted as whole numbers.
					string lamps = Database.DecimalValue(stock, con, new DBParam("W", warehouse), new DBParam("P", lamp)).ToString("0"),
						bulbs = Database.DecimalValue(stock, con, new DBParam("W", warehouse), new DBParam("P", bulb)).ToString("0");
					// 12 lamps counted, the count completed, then saved again after a later edit
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var counting = StockCount.CreateStockCount(warehouse, ctx);
						count = counting.ID;
						var line = StockCountDetail.CreateStockCountDetail(counting);
						// The receipt created this inventory row, so First finds it.
						line.Inventory = ctx.Inventory.First(i => i.WarehouseID == warehouse && i.ProductID == lamp);
						line.OriginalQuantity = 10;
						line.NewQuantity = 12;
						// The count is completed before the first save. Setting CompletedByID and
						// saving again must not apply the change a second time: a double
						// adjustment would give 14 lamps rather than 12.
						counting.Completed = DateTime.UtcNow;
						ctx.SaveChanges();
						counting.CompletedByID = Guid.NewGuid();
						ctx.SaveChanges();
					}
					Out(lamps, bulbs, Database.DecimalValue(stock, con, new DBParam("W", warehouse), new DBParam("P", lamp)).ToString("0"));
				}
				finally
				{
					// Journal entries are removed for every document the scenario made.
					foreach (Guid item in new[] { po, shipment, bill, count })
						Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID = @ID", con, new DBParam("ID", item));
					// Each detail table is cleared before its header table, and inventory items
					// before their inventory rows.
					Database.ExecuteCmd("DELETE FROM WarehouseStockCountDetails WHERE WarehouseStockCountID = @ID", con, new DBParam("ID", count));
					Database.ExecuteCmd("DELETE FROM WarehouseStockCounts WHERE ID = @ID", con, new DBParam("ID", count));
					Database.ExecuteCmd("DELETE FROM InventoryItems WHERE InventoryID IN (SELECT ID FROM Inventory WHERE WarehouseID = @ID)", con, new DBParam("ID", warehouse));
					Database.ExecuteCmd("DELETE FROM Inventory WHERE WarehouseID = @ID", con, new DBParam("ID", warehouse));
					Database.ExecuteCmd("DELETE FROM MemberBillDetails WHERE MemberBillID = @ID", con, new DBParam("ID", bill));
					Database.ExecuteCmd("DELETE FROM MemberBills WHERE ID = @ID", con, new DBParam("ID", bill));
					Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", supplier));
					Database.ExecuteCmd("DELETE FROM ShipmentManifest WHERE ShipmentID = @ID", con, new DBParam("ID", shipment));
					Database.ExecuteCmd("DELETE FROM Shipments WHERE ID = @ID", con, new DBParam("ID", shipment));
					Database.ExecuteCmd("DELETE FROM MemberPurchaseOrderDetails WHERE MemberPurchaseOrderID = @ID", con, new DBParam("ID", po));
					Database.ExecuteCmd("DELETE FROM MemberPurchaseOrders WHERE ID = @ID", con, new DBParam("ID", po));
					Database.ExecuteCmd("DELETE FROM ProductAccounting WHERE CompanyDivisionID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Products WHERE CompanyID = @ID", con, new DBParam("ID", company));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", supplier));
					Database.ExecuteCmd("DELETE FROM Warehouses WHERE ID = @ID", con, new DBParam("ID", warehouse));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
				}
			}
		}

		// A purchase order of 10 lamps and 20 bulbs received by a shipment, which is
		// saved again, and billed from it: the receipt is posted once. A completed count of 12 of those
		// lamps, saved again, adjusts their stock once.
		[Fact]
		public void ReceivedAndBilledPurchaseOrderAddsItsUnitsOnce()
		{
			// A receipt of 10 lamps and 20 bulbs is counted once, despite the second save and the
			// bill. The count then raises the lamps from 10 to 12 once.
			Assert.Equal(new[] { "10", "20", "12" }, RunInDomain(StandIn, ReceiveAndBill));
		}
	}
}
