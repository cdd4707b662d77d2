/*
 * Settles an invoice from a PayPal form post. The posted "invoice" field, split on '|', names the
 * invoice, and a different number there replaces the passed invoice with one looked up in its data
 * context. Once the post is completed and verified with PayPal, the invoice is marked cleared and
 * complete, and its note gets the transaction id. A payment with one detail is then built, card
 * fields are reworked, both contexts are saved and a confirmation email is sent. Failures add to
 * ErrorMessages and return false.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;

using Caltanex;
using Caltanex.Text;

using Evolution.API;

namespace Evolution.PaymentServices.Web 
{
	[Serializable]
	public class PayPalInvoicePaymentProcessor : BaseInvoicePaymentProcessor
	{
		public override bool ProcessPayment( Invoice invoice, PaymentResponse responseSummary )
		{
			// An invoice already processed returns true at once, so a repeated notification
			// creates no second payment.
			if( AlreadyBeenProcessed( invoice ) ) return true;

			PropertyBag postValues = FillPostValues();
		
			// Exactly two '|'-separated parts are required; only the second is compared with
			// prefix plus number, e.g. "x|INV1001" names "INV1001".
			string[] invoiceValues = postValues["invoice"].Split(new char[] {'|'});
			if( invoiceValues.Length != 2 )
			{
				this.ErrorMessages.Add( "The PayPal payment transaction was cancelled or not correctly verified." );
				return false;
			}			
			
			Invoice postedInvoice = invoice;
			string invoiceNumber = invoice.Prefix + invoice.Number;
			if( invoice == null || invoiceNumber != invoiceValues[1] )
			{
				invoiceNumber = invoiceValues[1];
				try
				{
					// A query exception is reported the same way as a missing invoice.
					postedInvoice = invoice.DataContext.InvoiceSet.Where( i => (i.Prefix + i.Number.ToString())==invoiceNumber ).FirstOrDefault();
				}
				catch
				{
					ErrorMessages.Add(string.Format("The Invoice number:{0} does not exist.",invoiceNumber));
					return false;
				}				
				if( postedInvoice == null )
				{
					ErrorMessages.Add(string.Format("The Invoice number:{0} does not exist.",invoiceNumber));
					return false;
				}
			}

			if( !IsCompleteAndVerified( postValues, postedInvoice ) )
			{
				this.ErrorMessages.Add( "The PayPal payment transaction was cancelled or not correctly verified." );
				return false;
			}
			
			// The whole post is kept on the invoice as a query string, as the transaction record.
			postedInvoice.PaymentTrxResponse = postValues.ToQueryString( true );
			postedInvoice.PaymentCleared = true;
			postedInvoice.AuthorizationCode = postValues["txn_id"];
			
			string note = postedInvoice.Note ?? string.Empty;
			StringEx.Append( ref note, "** Completed Online **", "<br/><br/>" );
			StringEx.Append( ref note, "TransactionId:" + postedInvoice.AuthorizationCode, "<br/>" );
			postedInvoice.Note = note;

			postedInvoice.Complete = true;

			// create the payment and detail
			Payment payment = CreatePayment( postedInvoice );
			PaymentDetail detail = CreatePaymentDetail( payment, postedInvoice );
			payment.PaymentDetails.Add( detail );
			payment.Note = note;

			// try to save and message the error along the way if any.
			try
			{
				// Values already starting with "~" are left as they are, so a card number is not
				// encrypted twice.
				if( !Validation.Empty( postedInvoice.CreditCardNo ) && !postedInvoice.CreditCardNo.StartsWith("~") ) postedInvoice.CreditCardNo = postedInvoice.CreditCardNo.EncryptString("~");
				if( !Validation.Empty( postedInvoice.CardVerificationNo ) ) postedInvoice.CardVerificationNo = string.Empty;

				if( !Validation.Empty( payment.Identifier ) && !payment.Identifier.StartsWith("~") ) payment.Identifier = payment.Identifier.EncryptString("~");
				string ccNoEncrypted = postedInvoice.CreditCardNo.DecryptString("~").ToNumbersOnly();
				// The digits-only number keeps its last four digits; shorter values stay whole,
				// e.g. "12-34" gives "1234".
				payment.CCLast4 = ccNoEncrypted.Length > 4 ? ccNoEncrypted.Substring( ccNoEncrypted.Length - 4 ) : ccNoEncrypted;
				
				// Any exception in this block returns false with the invoice's Error text.
				postedInvoice.DataContext.SaveChanges();
				payment.DataContext.SaveChanges();
			}
			catch( Exception )
			{
				this.ErrorMessages.Add( string.Format( "Error updating Invoice:<br/>{0}", postedInvoice.Error ) );
				return false;
			}
			
			// The email goes out only after both saves succeed.
			SendConfirmationEmail( postedInvoice );
			
			return true;
		}

		private PropertyBag FillPostValues()
		{
			PropertyBag pb = new PropertyBag();
			foreach( string key in HttpContext.Current.Request.Form.AllKeys )
			{					
				pb.SetProperty( key, HttpUtility.UrlDecode( HttpContext.Current.Request.Form[key] ) );
			}			
			return pb;
		}

		private bool IsCompleteAndVerified( PropertyBag postValues, Invoice invoice )
		{
			// Any status other than "completed", in any case, fails before PayPal is contacted.
			if( postValues["payment_status"].ToLower() != "completed" ) return false;
			
			// PayPal is asked whether it sent the notification, through the invoice's payment type account.
			PayPalProService payPal = PaymentServiceFactory.CreatePaymentService( invoice.PaymentTypeID.Value, invoice.CompanyDivisionID ) as PayPalProService;
			// The raw form, not the decoded values, is sent for verification.
			return payPal != null && payPal.VerifyNotification( HttpContext.Current.Request.Form );
		}
	}
}
