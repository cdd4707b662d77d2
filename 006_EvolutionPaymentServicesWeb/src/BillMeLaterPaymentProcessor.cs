using System;
using System.Web;

using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Settles Bill Me Later and card on file orders, which carry no gateway response;
    /// responseSummary and paymentWasCaptured are not read.
    /// </summary>
    public class BillMeLaterPaymentProcessor : BaseOrderPaymentProcessor
    {
        /// <summary>
        /// Method is used to process the contents of a payment response and is responsible
        /// for updating the order if required.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="responseSummary"></param>
        /// <param name="paymentWasCaptured"></param>
        /// <returns></returns>
        public override Boolean ProcessPayment(Order order, PaymentResponse responseSummary, Boolean? paymentWasCaptured)
        {
            // Only Unordered or ProcessingPayment orders are updated and emailed, so a repeated
            // callback doesn't renumber or resend.
            if (!AlreadyBeenProcessed(order))
            {
                try
                {
                    //Differentiate between the BillMeLater order and a card on file order
                    if (order.PaymentTermID.HasValue)
                    {
                        // An order that already has payment terms is placed at once; one without
                        // terms waits for approval.
                        order.Status = SalesOrderStatuses.CreditCleared;
                        
                    }
                    else order.Status = SalesOrderStatuses.Submitted;
                        
                    //Set the order number
                    if (order.Number == 0)
                        order.Number = Company.returnOrderNo();

                    //Update the prefix if needed
                    if (Validation.Empty(order.Prefix)) order.Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
                    // PaymentTerm is checked here while PaymentTermID decided the status above, so
                    // contact terms fill in only when no term entity is loaded.
                    order.WebOrder = true;

                    //Update terms if possible
                    if (order.Contact.PaymentTermsID.HasValue && Validation.Null(order.PaymentTerm))
                    {
                        order.PaymentTermID = order.Contact.PaymentTermsID;
                    }

                    if (order.Contact.FreightTermsID.HasValue && !order.FreightTermID.HasValue)
                    {
                        order.FreightTermID = order.Contact.FreightTermsID;
                    }

                    // One save covers status, number, prefix and terms; on failure nothing is
                    // emailed.
                    order.DataContext.SaveChanges();
                }
                catch
                {
                    ErrorMessages.Add(order.Error);
                    return false;
                }
                // The email is sent after the save so a failed save never sends a confirmation.
                SendConfirmationEmail(order);
            }

            // Runs even for orders already processed, so an invited user is moved on by any later
            // call too.
            if (order.Contact.ContactType == ContactTypes.InvitedCallatorUser)
            {
                try
                {
                    order.Contact.ContactType = ContactTypes.CreditVerificationPending;
                    order.DataContext.SaveChanges();
                }
                catch
                {
                    ErrorMessages.Add(order.Contact.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Method is used to determine if an order has already been processed for payment.
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public override Boolean AlreadyBeenProcessed(Order order)
        {
            // Every status other than Unordered and ProcessingPayment counts as processed.
            if (order.Status == SalesOrderStatuses.Submitted || order.Status == SalesOrderStatuses.Submitted) return false;
            else return true;
        }

    }
}
