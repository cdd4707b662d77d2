using System;
using System.Linq;
using Callator.Enterprise.Web;
using Callator.Enterprise.Web.Security;
using Xunit;

namespace Enterprise.Tests.Web
{
	/// <summary>
	/// The cart kept in the visitor's cookie. Every change to the cart re-prices it through the
	/// database, so the site's appSettings point at the SQL Server stand-in (stubs/SqlServer, which
	/// .ci/run starts); the lines here have locked prices.
	/// </summary>
	public class ShoppingCartTests
	{
		public class Site : MarshalByRefObject
		{
			/// <summary>Saves a cart in one request and loads it from the cookie sent back in the next.</summary>
			public string[] SaveAndLoad(Guid lamp, Guid shade, Guid box)
			{
				TestRequest first = new TestRequest("Cart.aspx", false, null);
				first.Context().User = new WebUser();
				ShoppingCart cart = new ShoppingCart();
				cart.Add(new ShoppingCartItem(cart, lamp, "Lamp", "L-1", 2, 10.5m, "/Products/Lamp/", true));
				cart.Add(new ShoppingCartItem(cart, shade, "Shade", "S-1", box, "Box of 6", 3, 4m, "/Products/Shade/", true));
				cart.Save();
				HttpContextFlush();

				new TestRequest("Cart.aspx", false, first.SetCookie.Split(';')[0]).Context().User = new WebUser();
				return ShoppingCart.Load().Items.Select(i => i.ToString() + "|" + i.ProductID + "|" + i.PackageID + "|" + i.Units + "|" + i.UnitPrice + "|" + i.LockPrice).ToArray();
			}

			static void HttpContextFlush() { System.Web.HttpContext.Current.Response.Flush(); }
		}

		[Fact]
		public void CartComesBackFromItsCookie()
		{
			Guid lamp = Guid.NewGuid(), shade = Guid.NewGuid(), box = Guid.NewGuid();
			string[] items = WebSite.Host<Site>(WebSite.StandInSettings()).SaveAndLoad(lamp, shade, box);
			Assert.Equal(new[] {
				"Lamp|" + lamp + "|" + Guid.Empty + "|2|10.5|True",
				"Shade - Box of 6|" + shade + "|" + box + "|3|4|True" }, items);
		}
	}
}
