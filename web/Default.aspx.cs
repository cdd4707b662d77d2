/*
 * Lists the active, undeleted products that are shown and sold on the web site, sorted by name,
 * each with its price for the web site's company division and the units available at its
 * warehouse. The product list is read through the data context first, and then one connection is
 * opened for all the per-product price and stock queries.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Callator.Enterprise.Web;
using Evolution.API;
using Evolution.API.Accounting;

namespace Store
{
	/// <summary>The products the web site sells, with their price and the units in stock at its warehouse.</summary>
	public class ProductsPage : PageEx
	{
		protected Repeater Products;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Guid division = ApplicationSettings.WebSite.CompanyDivision.ID;
			// A web site with no warehouse passes Guid.Empty to InventoryStatus.
			Guid warehouse = ApplicationSettings.WebSite.WarehouseID ?? Guid.Empty;
			var products = GetDataContext().ProductSet
				.Where(p => p.Active && !p.Deleted && p.ShowOnWebSite && p.AllowSaleOnWebSite)
				.OrderBy(p => p.Name).Select(p => new { p.ID, p.Name, p.Model }).ToList();
			using (IDbConnection con = ApplicationSettings.Connection)
				Products.DataSource = products.Select(p => new {
					p.ID, p.Name, p.Model,
					Price = Product.Price(division, p.ID, false, con),
					InStock = new InventoryStatus(Guid.Empty, p.ID, null, warehouse, false, con).Available }).ToList();
			Products.DataBind();
		}
	}
}
