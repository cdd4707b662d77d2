using System;
using System.Linq;
using System.Net.Mail;

using Evolution.API;
using Evolution.API.Design;
using Caltanex;
using Caltanex.Text;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Settles gateway paid orders: records the authorization, numbers the order, protects card
    /// data and sends the confirmation.
    /// </summary>
    [Serializable]
    public class DefaultOrderProcessor : BaseOrderPaymentProcessor
    {
        /// <summary>
        /// Method is used to process the contents of a payment response and is responsible
        /// for updating the order if required.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="responseSummary"></param>
        /// <param name="paymentWasCaptured"></param>
        /// <returns></returns>
        override public Boolean ProcessPayment(Order order, PaymentResponse responseSummary, Boolean? paymentWasCaptured)
        {
            // A processed order returns true without touching the payment fields again.
            if (AlreadyBeenProcessed(order)) return true;

            // A failed response leaves the order as it was.
            if (!responseSummary.IsSuccess)
            {
                ErrorMessages.Add("The payment transaction was cancelled or not correctly verified.");
                ErrorMessages.Add(String.Format("Error Reason: {0}", responseSummary.ReasonText));
                return false;
            }
            
            // An order already Ordered skips the update and the email but still gets the contact
            // check below.
            if (order.Status != SalesOrderStatuses.CreditCleared)
            {
                order.AuthorizationCode = responseSummary.ApprovalCode;
                order.Status = SalesOrderStatuses.CreditCleared;
                // Null capture state is stored as it is, marking the payment as not known to be
                // cleared.
                order.PaymentCleared = paymentWasCaptured;
                // The cleared amount is the full grand total at this point.
                order.PaymentAmountCleared = order.GrandTotal;

                //If we're still here, add the note!
                String note = order.Note ?? String.Empty;
                StringEx.Append(ref note, "Completed Online:", "<br/>");

                //Build up the common information and append to the comments!
                StringEx.Append(ref note, responseSummary.ResponseSummary().Replace(Environment.NewLine, "<br/>"), "<br/>");
                order.Note = note;

                //Save the original Response Properties from the processor ... in case we ever need them.
                order.PaymentTrxResponse = responseSummary.SerializeResponseProperties();

                //Set the order number
                if (order.Number == 0)
                {
                    // A number is drawn only once, so a retried save keeps the first one.
                    order.Number = Company.returnOrderNo();
                }


                //Update prefix if needed
                if (Validation.Empty(order.Prefix)) order.Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
                
                // Card encryption and CVV clearing share a save with the status change, so a
                // failed save leaves no half-updated order.
                try
                {
                    //Make sure the credit card isn't already encrypted!
                    if (!Validation.Empty(order.CreditCardNo) && !order.CreditCardNo.StartsWith("~"))
                        order.CreditCardNo = order.CreditCardNo.EncryptString("~");

                    //Clear the CVV NO!
                    if (!Validation.Empty(order.CardVerificationNo))
                        order.CardVerificationNo = String.Empty;

                    // Marks the order as placed online.
                    order.WebOrder = true;

                    // Save everything if nothing has gone wrong ...
                    order.DataContext.SaveChanges();
                }
                catch
                {
                    ErrorMessages.Add(order.Error);
                    return false;
                }
                SendConfirmationEmail(order);
            }
            
            //Just in case ... make sure the contact type is always set from "Invited" to "Credit Verification Pending" when the
            //first order is placed.
            if (order.Contact.ContactType == ContactTypes.InvitedCallatorUser)
            {
                // The contact is changed before the try, so on a save failure it stays changed in
                // memory.
                order.Contact.ContactType = ContactTypes.CreditVerificationPending;

                try
                {
                    // The save also keeps any change still pending on the context.
                    order.DataContext.SaveChanges();
                }
                catch
                {
                    ErrorMessages.Add(order.Contact.Error);
                    return false;
                }
            }

            // True also when the order was already Ordered.
            return true;
        }
    }
}
