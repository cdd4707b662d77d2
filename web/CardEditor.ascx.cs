/*
 * Pays the session's order by card. InitializePaymentType stores the payment type account's ID in
 * ViewState, and a later PayClick postback reads it back and builds that account's payment
 * service. PayClick fills the service with the order, the billing and shipping details and the
 * card fields, then either charges or only authorizes depending on the account's AuthorizeTrxOnly.
 * The service's response goes to a DefaultOrderProcessor: on success the cart is emptied and saved
 * and the visitor is redirected to the placed order on Checkout.aspx; otherwise the processor's
 * messages are shown, HTML-encoded, in Errors.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using Evolution.API;
using Evolution.PaymentServices;
using Evolution.PaymentServices.Web;
using Evolution.PaymentServices.Web.WebCtrls;

namespace Store
{
	/// <summary>
	/// The card editor that a payment type account's WebCtrlSrc names: charges the order of the session
	/// through the account's payment service and hands the answer to the order processor.
	/// </summary>
	public class CardEditor : BasePaymentEditor, IPaymentMethodControl
	{
		protected TextBox Holder, Number, Expiry, Cvv;
		protected Literal Errors;

		public void InitializePaymentType(Guid paymentTypeAccountId)
		{
			// PayClick unboxes this value, so InitializePaymentType must have run on an earlier
			// request of the page; if it has not, the cast throws.
			ViewState["Account"] = paymentTypeAccountId;
		}

		protected void PayClick(object sender, EventArgs e)
		{
			Order order = LoadOrder();
			Guid account = (Guid)ViewState["Account"];
			Evolution.PaymentServices.PaymentService service = PaymentServiceFactory.CreatePaymentService(account, DataContext);
			if (order == null || service == null)
			{
				Errors.Text = Server.HtmlEncode(order == null ? "No order to pay." : "The payment type has no payment service.");
				return;
			}
			service.RefreshQueryProperties(PaymentDefinitionCustomArgs);
			// The "N" format writes the order ID as 32 hex digits without hyphens.
			service.SetTrxIdentifierNumber(order.ID.ToString("N"));
			Contact contact = order.Contact;
			SetBillingAndShippingInformation(service, contact.Name, contact.Individual, order.BillToAddress, order.ShipToAddress, contact.Email, contact.Phone1);
			service.SetCreditCardPayment(order.GrandTotal, GetCreditCardType(account, DataContext), Holder.Text, Number.Text, Expiry.Text, Cvv.Text);
			// This flag picks ExecuteDeferredPayment over ExecutePayment, and its negation is
			// passed to ProcessPayment; First throws if no account has this ID.
			bool authorizeOnly = DataContext.PaymentTypeAccountSet.Where(a => a.ID == account).Select(a => a.AuthorizeTrxOnly).First();
			PaymentResponse response = authorizeOnly ? service.ExecuteDeferredPayment() : service.ExecutePayment();

			DefaultOrderProcessor processor = new DefaultOrderProcessor { SuccessUrl = SuccessUrl, FailureUrl = FailureUrl };
			SetOrderProcessor(processor);
			if (processor.ProcessPayment(order, response, !authorizeOnly))
			{
				// The cart is cleared and saved before Response.Redirect, which ends the response.
				User.ShoppingCart.Clear();
				User.ShoppingCart.Save();
				Response.Redirect("~/Checkout.aspx?placed=" + order.ID);
			}
			else
			{
				SetPaymentFailureReason(string.Join(" ", processor.ErrorMessages));
				Errors.Text = Server.HtmlEncode(GetPaymentFailureReason());
			}
		}
	}
}
