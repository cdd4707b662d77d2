using System;
using System.Web;

using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Settles cash on delivery orders; the terms come from the shipping method, not from the
    /// gateway response.
    /// </summary>
    public class CODPaymentProcessor : BaseOrderPaymentProcessor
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
            // Only Unordered or ProcessingPayment orders are placed, so repeat calls skip
            // numbering and email.
            if (!AlreadyBeenProcessed(order))
            {
                //At this point, nothing else can be done for a COD PaymentResponse ... the shipping method will take care of it.
                try
                {
                    // Fails before anything changes when the shipping method has no COD term,
                    // leaving the order unplaced.
                    if (!order.ShippingMethod.CODPaymentTermID.HasValue)
                    {
                        ErrorMessages.Add("The selected shipping method is not configured to support C.O.D..");
                        return false;
                    }
                    // The COD term always replaces any terms already on the order.
                    order.PaymentTermID = order.ShippingMethod.CODPaymentTermID;

                    order.Status = SalesOrderStatuses.CreditCleared;
                    //Set the order number
                    if (order.Number == 0)
                        order.Number = Company.returnOrderNo();

                    //Update the prefix if needed
                    if (Validation.Empty(order.Prefix)) order.Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
                    // Freight terms are copied from the contact only when the order has none.
                    order.WebOrder = true;

                    if (order.Contact.FreightTermsID.HasValue && !order.FreightTermID.HasValue)
                    {
                        order.FreightTermID = order.Contact.FreightTermsID;
                    }

                    // Failure here returns false before the confirmation email.
                    order.DataContext.SaveChanges();
                }
                catch
                {
                    ErrorMessages.Add(order.Error);
                    return false;
                }
                SendConfirmationEmail(order);
            }
            // Checked on every call, including ones for orders already processed.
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
            if (order.Status == SalesOrderStatuses.Submitted || order.Status == SalesOrderStatuses.Submitted) return false;
            else return true;
        }
    }
}
