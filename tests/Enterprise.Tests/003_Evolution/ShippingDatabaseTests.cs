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
	/// Packaging on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class ShippingDatabaseTests
	{
		static void PackThreeItems()
		{
			Guid division = Guid.NewGuid(), lamp = Guid.NewGuid(), bulb = Guid.NewGuid(), large = new Guid(In[0]), small = new Guid(In[1]);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Products", lamp, con, Field("CompanyID", Guid.Empty), Field("Name", "Lamp"),
					Field("StockLength", 8f), Field("StockWidth", 8f), Field("StockHeight", 8f), Field("StockWeight", 3f));
				Database.SaveRecordToDB("Products", bulb, con, Field("CompanyID", Guid.Empty), Field("Name", "Bulb"),
					Field("StockLength", 2f), Field("StockWidth", 2f), Field("StockHeight", 2f), Field("StockWeight", 0.5f));
				Database.SaveRecordToDB("ShippingCustomPackaging", large, con, Field("CompanyDivisionID", division), Field("Title", "Large"), Field("Length", 10f), Field("Width", 10f), Field("Height", 10f));
				Database.SaveRecordToDB("ShippingCustomPackaging", small, con, Field("CompanyDivisionID", division), Field("Title", "Small"), Field("Length", 3f), Field("Width", 3f), Field("Height", 3f));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var boxes = Shipment.CalculatePackaging(ctx, new[] { new ProductInfo { ProductID = lamp, Units = 1 }, new ProductInfo { ProductID = bulb, Units = 2 } }, Guid.Empty, division);
						Out(boxes.Select(b => b.PackageID + " " + string.Join(" ", b.Products.OrderBy(p => p.Units).Select(p => (p.ProductID == lamp ? "lamp" : "bulb") + "x" + p.Units))).ToArray());
					}
				}
				finally
				{
					Database.ExecuteCmd("DELETE FROM ShippingCustomPackaging WHERE CompanyDivisionID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Products WHERE ID IN (@L, @B)", con, new DBParam("L", lamp), new DBParam("B", bulb));
				}
			}
		}

		// Job (issue 7): a lamp and two bulbs packed into the division's custom boxes: the smallest
		// box that still holds the lamp takes all three.
		[Fact]
		public void ThreeItemsPackedIntoTheSmallestBoxThatHoldsThem()
		{
			Guid large = Guid.NewGuid(), small = Guid.NewGuid();
			Assert.Equal(new[] { large + " lampx1 bulbx2" }, RunInDomain(StandIn, PackThreeItems, large.ToString(), small.ToString()));
		}
	}
}
