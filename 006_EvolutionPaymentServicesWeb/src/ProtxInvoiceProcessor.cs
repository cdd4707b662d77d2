/*
 * Turns a gateway response for an invoice into a cleared, completed invoice plus a saved payment
 * record. ProcessPayment returns true early for invoices already processed, and returns false with
 * messages in ErrorMessages when the response is not a success. On success it copies approval data
 * onto the invoice, appends a summary to the note, builds a payment with one detail, replaces card
 * data, saves both data contexts, and only then sends the confirmation email.
 */
using System;
using System.Web;
using System.Xml.Serialization;

using Caltanex;
using Caltanex.Text;

using Evolution.API;

namespace Evolution.PaymentServices.Web 
{
	[Serializable]
	public class ProtxInvoiceProcessor: BaseInvoicePaymentProcessor
	{
		public override bool ProcessPayment( Invoice invoice, PaymentResponse responseSummary )
		{
			// Returning true here lets a repeated call for the same invoice count as success
			// without creating a second payment.
			if( AlreadyBeenProcessed( invoice ) ) return true;

			if( !responseSummary.IsSuccess )
			{
				this.ErrorMessages.Add( @"The payment transaction was cancelled or not correctly verified." );
				this.ErrorMessages.Add( string.Format("Error Reason: {0}", responseSummary.ReasonText) );
				return false;
			}
			
			//set properties on invoice
			invoice.PaymentTrxResponse = responseSummary.SerializeResponseProperties();
			invoice.AuthorizationCode = responseSummary.ApprovalCode;
			invoice.PaymentCleared = true;
			
			string note = invoice.Note ?? string.Empty;
			// Each Append call passes its own separator: a double break before the completion
			// heading, then single breaks between the result lines.
			StringEx.Append( ref note, "Completed Online:", "<br/><br/>" );
			StringEx.Append( ref note, "Approval Code:" + responseSummary.ApprovalCode, "<br/>" );
			StringEx.Append( ref note, "TransactionId:" + responseSummary.TransactionId, "<br/>" );
			StringEx.Append( ref note, "AVSCV2:" + responseSummary.ResponseProperties["AVSCV2"], "<br/>" );
			StringEx.Append( ref note, "Address Result:" + responseSummary.ResponseProperties["AddressResult"], "<br/>" );
			StringEx.Append( ref note, "Postal Code Result:" + responseSummary.ResponseProperties["PostCodeResult"], "<br/>" );
			StringEx.Append( ref note, "CV2 Result:" + responseSummary.ResponseProperties["CV2Result"], "<br/>" );
			StringEx.Append( ref note, "3D Secure Status:" + responseSummary.ResponseProperties["3DSecureStatus"], "<br/>" );
			invoice.Note = note;

			invoice.Complete = true;

			// create the payment and detail
			Payment payment = CreatePayment( invoice );
			// Bank fields are copied from the response only when present, so empty values leave
			// whatever CreatePayment set.
			if(!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.AccountHolder"))) payment.NameOnPayment = responseSummary.ResponseProperties.GetProperty("Callator.AccountHolder");
			if(!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.BankName"))) payment.BankName = responseSummary.ResponseProperties.GetProperty("Callator.BankName");
			if(!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.RoutingNumber"))) payment.BankRoutingNo = responseSummary.ResponseProperties.GetProperty("Callator.RoutingNumber");
			if(!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.BankAccountType"))) payment.BankAccountType = responseSummary.ResponseProperties.GetProperty("Callator.BankAccountType");
			PaymentDetail detail = CreatePaymentDetail( payment, invoice );
			payment.PaymentDetails.Add( detail );
			payment.Note = note;

			// try to save and message the error along the way if any.
			try
			{
				// The card number is encrypted with a "~" marker unless it already starts with
				// one, so a repeated pass does not encrypt it twice; the verification number is
				// blanked rather than stored.
				if( !Validation.Empty( invoice.CreditCardNo ) && !invoice.CreditCardNo.StartsWith("~") ) invoice.CreditCardNo = invoice.CreditCardNo.EncryptString("~");
				if( !Validation.Empty( invoice.CardVerificationNo ) ) invoice.CardVerificationNo = string.Empty;

				if( !Validation.Empty( payment.Identifier ) && !payment.Identifier.StartsWith("~") ) payment.Identifier = payment.Identifier.EncryptString("~");
				string ccNoEncrypted = invoice.CreditCardNo.DecryptString("~").ToNumbersOnly();
				// Keeps the last four characters of the decrypted, digits-only number: a 16-digit
				// number yields its final four, and one of four or fewer characters is kept whole.
				payment.CCLast4 = ccNoEncrypted.Length > 4 ? ccNoEncrypted.Substring( ccNoEncrypted.Length - 4 ) : ccNoEncrypted;
				
				// Both the invoice and payment contexts are saved; an exception from either
				// returns false and skips the confirmation email.
				invoice.DataContext.SaveChanges();
				payment.DataContext.SaveChanges();
			}
			catch( Exception x )
			{
				this.ErrorMessages.Add( string.Format( "Error updating Invoice:<br/>{0}", invoice.Error ) );
				System.Diagnostics.Debug.Write( x );
				return false;
			}
			
			SendConfirmationEmail( invoice );
			
			return true;
		}
	}
}
