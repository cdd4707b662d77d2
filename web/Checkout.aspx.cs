using System;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Callator.Enterprise.Web;
using Callator.Enterprise.Web.Security;
using Evolution.API;

namespace Store
{
	/// <summary>
	/// Checkout for a visitor who has logged in: the cart becomes an order (ShoppingCart.CreateOrder), which
	/// the payment manager offers the web site's payment types for; their editors (CardEditor.ascx) pay it.
	/// With ?placed=ID it shows the order that was placed.
	/// </summary>
	public class CheckoutPage : SecurePageEx
	{
		protected PlaceHolder Summary, Placed, Empty;
		protected Repeater Lines;
		protected Literal SubTotal, ShippingCost, Taxes, GrandTotal, OrderNumber;
		protected HtmlForm PaymentForm;

		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			// before the payment manager's OnInit, which offers the payment types for the order's currency
			ShoppingCart cart = Context.User.Identity.IsAuthenticated ? ((WebUser)Context.User).Identity.ShoppingCart : null;
			if (cart == null || Request.HttpMethod != "GET" || Request.QueryString["placed"] != null || cart.Count == 0) return;
			Order order = CartPage.CreateOrder(cart, GetDataContext());
			order.Refresh();
			GetDataContext().SaveChanges();
			Session["OrderID"] = order.ID;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WebIdentity user = ((WebUser)Context.User).Identity;
			if (Request.QueryString["placed"] != null)
			{
				Guid id = new Guid(Request.QueryString["placed"]);
				Order placed = GetDataContext().OrderSet.FirstOrDefault(o => o.ID == id && o.ContactID == user.ContactID);
				Summary.Visible = PaymentForm.Visible = false;
				Placed.Visible = placed != null;
				if (placed != null) OrderNumber.Text = placed.Prefix + placed.Number + " (" + placed.Status + ", " + (placed.PaymentAmountCleared ?? 0m).ToString("0.00") + ")";
				return;
			}
			Guid orderID = Session["OrderID"] as Guid? ?? Guid.Empty;
			Order order = GetDataContext().OrderSet.FirstOrDefault(o => o.ID == orderID && o.PaymentCleared == null);
			if (order == null)
			{
				Summary.Visible = PaymentForm.Visible = false;
				Empty.Visible = true;
				return;
			}
			Lines.DataSource = order.Details.ToList();
			Lines.DataBind();
			SubTotal.Text = order.SubTotal.ToString("0.00");
			ShippingCost.Text = order.ShippingCost.ToString("0.00");
			Taxes.Text = (order.Tax1 + order.Tax2).ToString("0.00");
			GrandTotal.Text = order.GrandTotal.ToString("0.00");
		}
	}
}
