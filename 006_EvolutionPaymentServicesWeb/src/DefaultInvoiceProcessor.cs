using System;
using System.Linq;
using System.Net.Mail;

using Evolution.API;
using Caltanex;
using Caltanex.Text;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Settles invoice payments: records the gateway result, adds a payment and detail, then emails
    /// a confirmation.
    /// </summary>
    [Serializable]
    public class DefaultInvoiceProcessor : BaseInvoicePaymentProcessor
    {
        /// <summary>
        /// Method is used to process the contents of a payment response and is responsible
        /// for updating the invoice if required.
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="responseSummary"></param>
        /// <returns></returns>
        override public Boolean ProcessPayment(Invoice invoice, PaymentResponse responseSummary)
        {
            // A processed invoice returns true without a second payment record or email.
            if (AlreadyBeenProcessed(invoice)) return true;

            // A failed response leaves the invoice unchanged and returns two messages.
            if (!responseSummary.IsSuccess)
            {
                ErrorMessages.Add("The payment transaction was cancelled or not correctly verified.");
                ErrorMessages.Add(String.Format("Error Reason: {0}", responseSummary.ReasonText));
                return false;
            }

            // The raw response is kept with the invoice before any save.
            invoice.PaymentTrxResponse = responseSummary.SerializeResponseProperties();
            invoice.AuthorizationCode = responseSummary.ApprovalCode;
            invoice.PaymentCleared = true;

            //If we're still here, add the note!
            String note = invoice.Note ?? String.Empty;
            // Separators are added only between parts, so the note grows from any earlier text.
            StringEx.Append(ref note, "** Completed Online **", "<br/><br/>");
            StringEx.Append(ref note, "Approval Code:" + responseSummary.ApprovalCode, "<br/>");
            StringEx.Append(ref note, "TransactionId:" + responseSummary.TransactionId, "<br/>");
            invoice.Note = note;

            // Complete is set before CreatePayment, which may read the invoice state.
            invoice.Complete = true;

            // Account and bank fields override the payment defaults only when the gateway sent a
            // non-empty value.
            var payment = CreatePayment(invoice);
            //Was a specific name on the payment passed?
            if (!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.AccountHolder"))) payment.NameOnPayment = responseSummary.ResponseProperties.GetProperty("Callator.AccountHolder");
            if (!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.BankName"))) payment.BankName = responseSummary.ResponseProperties.GetProperty("Callator.BankName");

            if (!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.RoutingNumber"))) payment.BankRoutingNo = responseSummary.ResponseProperties.GetProperty("Callator.RoutingNumber");
            if (!Validation.Empty(responseSummary.ResponseProperties.GetProperty("Callator.BankAccountType"))) payment.BankAccountType = responseSummary.ResponseProperties.GetProperty("Callator.BankAccountType");

            // The detail links the payment to this invoice.
            var detail = CreatePaymentDetail(payment, invoice);

            payment.PaymentDetails.Add(detail);
            // The payment gets the same note as the invoice.
            payment.Note = note;

            try
            {
                //Make sure the credit card isn't already encrypted!
                if (!Validation.Empty(invoice.CreditCardNo) && !invoice.CreditCardNo.StartsWith("~"))
                {
                    // A "~" prefix marks an encrypted number, so the check keeps a number from
                    // being encrypted twice.
                    invoice.CreditCardNo = invoice.CreditCardNo.EncryptString("~");
                }

                //Clear the CVV NO!
                if (!Validation.Empty(invoice.CardVerificationNo))
                    invoice.CardVerificationNo = String.Empty;

                //Make sure the credit card isn't already encrypted!
                if (!Validation.Empty(payment.Identifier) && !payment.Identifier.StartsWith("~"))
                {
                    // The payment identifier follows the same "~" rule as the card number.
                    payment.Identifier = payment.Identifier.EncryptString("~");
                }

                //Also store up the last four digits!
                //NOTE: Decryption here forces the need for the CreditCardKey!
                var cardNoNumbersOnly = invoice.CreditCardNo.DecryptString("~").ToNumbersOnly(false);
                // Keeps the last four digits; "4111-1111-1111-1234" gives "1234", and a number of
                // four digits or fewer is kept whole.
                payment.CCLast4 = cardNoNumbersOnly.Length > 4 ? cardNoNumbersOnly.Substring(cardNoNumbersOnly.Length - 4) : cardNoNumbersOnly;
                

                // The invoice is saved before the payment; a failure in either returns false with
                // no email.
                invoice.DataContext.SaveChanges();
                payment.DataContext.SaveChanges();
            }
            catch (Exception)
            {
                ErrorMessages.Add(String.Format("Error updating Invoice:<br/>{0}", invoice.Error));
                return false;
            }

            //Send a confirmation email!
            SendConfirmationEmail(invoice);
            // True once both saves succeed.
            return true;
        }
    }
}
