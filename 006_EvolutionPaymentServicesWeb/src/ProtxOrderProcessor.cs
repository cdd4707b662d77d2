/*
 * Applies a gateway response to a web order, clearing it for credit and converting the ordering
 * contact into a customer. The record-and-email block runs only while the order is not yet
 * CreditCleared, so a repeated call on a cleared order skips straight to the contact step.
 * Failures add to ErrorMessages and return false; a successful pass returns true.
 */
using System;
using System.Net;
using System.Web;
using System.Xml.Serialization;

using Caltanex;
using Caltanex.Text;

using Evolution.API;

namespace Evolution.PaymentServices.Web 
{
	[Serializable]
	public class ProtxOrderProcessor: BaseOrderPaymentProcessor
	{
		public override bool ProcessPayment( Order order, PaymentResponse responseSummary, bool? paymentWasCaptured )
		{
			if( AlreadyBeenProcessed( order ) ) return true;
			
			if( !responseSummary.IsSuccess )
			{
				this.ErrorMessages.Add( @"The payment transaction was cancelled or not correctly verified." );
				this.ErrorMessages.Add( string.Format("Error Reason: {0}", responseSummary.ReasonText) );
				
				string threeDSecureStatus = string.Empty;
				// On failure, the 3D Secure status is added as a third message when the response
				// has properties and the value is not empty.
				if( responseSummary.ResponseProperties != null) threeDSecureStatus = responseSummary.ResponseProperties.GetProperty("3DSecureStatus");
				if( !Validation.Empty( threeDSecureStatus ) )
				{
					this.ErrorMessages.Add( threeDSecureStatus );
				}
				
				return false;
			}

			if( order.Status != SalesOrderStatuses.CreditCleared )
			{
				order.AuthorizationCode = responseSummary.ApprovalCode;
				order.Status = SalesOrderStatuses.CreditCleared;
				// A null capture flag also leaves the capture or authorization heading out of the
				// note below.
				order.PaymentCleared = paymentWasCaptured;  //null if payment was authorized only
				order.PaymentAmountCleared = order.GrandTotal;
				
				string note = order.Note;
				
				if( paymentWasCaptured != null ) StringEx.Append( ref note, paymentWasCaptured.Value ? "Payment Capture Details:" : "Payment Authorization Details:", "<br/><br/>" );
				
				StringEx.Append( ref note, "Approval Code:" + responseSummary.ApprovalCode, "<br/>" );
				StringEx.Append( ref note, "TransactionId:" + responseSummary.TransactionId, "<br/>" );
				StringEx.Append( ref note, "AVSCV2:" + responseSummary.ResponseProperties["AVSCV2"], "<br/>" );
				StringEx.Append( ref note, "Address Result:" + responseSummary.ResponseProperties["AddressResult"], "<br/>" );
				StringEx.Append( ref note, "Postal Code Result:" + responseSummary.ResponseProperties["PostCodeResult"], "<br/>" );
				StringEx.Append( ref note, "CV2 Result:" + responseSummary.ResponseProperties["CV2Result"], "<br/>" );
				StringEx.Append( ref note, "3D Secure Status:" + responseSummary.ResponseProperties["3DSecureStatus"], "<br/>" );
				order.Note = note;
				
				order.PaymentTrxResponse = responseSummary.SerializeResponseProperties();
				
				// A zero number means none was assigned yet, so a new one is drawn; an empty
				// prefix is filled from the database setting.
				if( order.Number == 0 )
				{
					//assign new one
					order.Number = Company.returnOrderNo();
				}
				if( Validation.Empty( order.Prefix ) ) order.Prefix = ApplicationSettings.Settings[ API.Design.ConfigLocation.Database, "Prefix", string.Empty, false ];
				
				//save order or else email data is lost, receiving error
				try
				{
					// Card data is encrypted with the "~" marker unless already marked, and the
					// verification number is cleared before the save.
					if( !Validation.Empty( order.CreditCardNo ) && !order.CreditCardNo.StartsWith("~") ) order.CreditCardNo = order.CreditCardNo.EncryptString("~");
					if( !Validation.Empty( order.CardVerificationNo ) ) order.CardVerificationNo = string.Empty;
					order.WebOrder = true;
					
					order.DataContext.SaveChanges();
				}
				catch
				{
					this.ErrorMessages.Add( "Error Saving Order: " + order.Error );
					return false;
				}
				
				// Only reached after the save succeeds; a failed save returns before any email is
				// sent.
				SendConfirmationEmail(order);
			}
			
			//now turn an emailed customer into a regular customer
			if( order.Contact.ContactType == ContactTypes.EmailedCustomer )
			{
				// This runs on every successful call, including ones where the order was already
				// cleared, and saves again only when the contact type changes.
				order.Contact.ContactType = ContactTypes.Customer; 
				try
				{
					order.DataContext.SaveChanges();
				}
				catch
				{
					this.ErrorMessages.Add( order.Error );
					return false;
				}
			}
			
			return true;
		}
	}
}
