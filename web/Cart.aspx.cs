using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Callator.Enterprise.Web;
using Callator.Enterprise.Web.Security;
using Caltanex;
using Evolution.API;
using Evolution.API.Accounting;
using Evolution.API.ShippingServices;

namespace Store
{
	/// <summary>
	/// The visitor's cart (the cart cookie): adds a product, changes or removes a line, and for a visitor
	/// who has logged in, the web site's shipping methods priced for the cart by their carrier plug-ins.
	/// </summary>
	public class CartPage : PageEx
	{
		protected Repeater Lines, Methods;
		protected Literal Total, GrandTotal;
		protected PlaceHolder Shipping;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WebIdentity user = ((WebUser)Context.User).Identity;
			ShoppingCart cart = user.ShoppingCart;
			if (Request.HttpMethod == "POST")
			{
				float units = ConvertEx.ToSingle(Request.Form["units"]);
				if (!Validation.Empty(Request.Form["add"]) && units > 0)
				{
					Guid id = new Guid(Request.Form["add"]);
					int line = cart.IndexOf(id);
					if (line >= 0)
					{
						cart[line].Units += units;
						cart.UpdateTotalPrice();
					}
					else
					{
						Product product = GetDataContext().ProductSet.First(p => p.ID == id);
						cart.Add(id, product.Name, product.Model, units, 0m, "Default.aspx", false);
					}
				}
				else if (!Validation.Empty(Request.Form["line"]))
				{
					ShoppingCartItem item = cart.FindByID(new Guid(Request.Form["line"]));
					if (item != null && (Request.Form["remove"] != null || units <= 0)) cart.Remove(item);
					else if (item != null)
					{
						item.Units = units;
						cart.UpdateTotalPrice();
					}
				}
				else if (!Validation.Empty(Request.Form["shipping"]))
				{
					ShippingMethodWithCost method = ShippingEstimates(cart).FirstOrDefault(m => m.ShippingMethodID == new Guid(Request.Form["shipping"]));
					if (method != null)
					{
						cart.ShippingMethodID = method.ShippingMethodID;
						cart.ShippingCost = method.PriceToCustomer;
					}
				}
				cart.Save();
				Response.Redirect("Cart.aspx");
				return;
			}

			Lines.DataSource = cart.Items;
			Lines.DataBind();
			Total.Text = cart.DisplayTotal.ToString("0.00");
			Shipping.Visible = user.ContactID.HasValue && cart.Count > 0;
			if (Shipping.Visible)
			{
				Methods.DataSource = ShippingEstimates(cart).Select(m => new {
					m.ShippingMethodID, m.ShippingMethod.Name, Chosen = m.ShippingMethodID == cart.ShippingMethodID,
					Cost = m.IsValid ? (m.PriceToCustomer / cart.ExchangeRate).ToString("0.00") : m.ErrorMessage }).ToList();
				Methods.DataBind();
				GrandTotal.Text = cart.DisplayGrandTotal.ToString("0.00");
			}
		}

		/// <summary>
		/// The web site's shipping methods priced for an order of the cart to the visitor's address, as
		/// the library prices an order; the order is not saved.
		/// </summary>
		private System.Collections.Generic.List<ShippingMethodWithCost> ShippingEstimates(ShoppingCart cart)
		{
			using (CallatorContainer context = ApplicationSettings.CreateDataContext())
			{
				Order order = CreateOrder(cart, context);
				return ARTools.GetShippingOptionsWithCost(order, order.Details.Cast<IARObjectDetail>().ToArray());
			}
		}

		/// <summary>
		/// ShoppingCart.CreateOrder, after the session's earlier entry in the cache is removed: CreateOrder
		/// replaces an entry it finds with Cache[key] = value, on which Mono's cache throws
		/// (InvalidOperationException from CacheItemLRU), so a second order in a session failed.
		/// </summary>
		public static Order CreateOrder(ShoppingCart cart, CallatorContainer context)
		{
			HttpContext.Current.Cache.Remove(HttpContext.Current.Session.SessionID);
			return cart.CreateOrder(context);
		}
	}
}
