using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Net.Mail;
using System.Net.Mime;

using Caltanex;
using Caltanex.Text;
using Evolution.API;

namespace Evolution.PaymentServices.Web
{
    /// <summary>
    /// Base for processors that settle orders; invoice entry points throw NotSupportedException so
    /// an order processor is never used for an invoice.
    /// </summary>
    [Serializable]
    public abstract class BaseOrderPaymentProcessor : BasePaymentProcessor, IPaymentProcessor
    {
        /// <summary>
        /// Method is used to process the contents of a payment response and is responsible
        /// for updating the order if required.
        /// </summary>
        /// <param name="order"></param>
        /// <param name="responseSummary"></param>
        /// <param name="paymentWasCaptured"></param>
        /// <returns></returns>
        public abstract Boolean ProcessPayment(Order order, PaymentResponse responseSummary, Boolean? paymentWasCaptured);

        /// <summary>
        /// Default constructor for an Order payment processor.  
        /// </summary>
        public BaseOrderPaymentProcessor() : base(PaymentProcessorType.Order) { }

        /// <summary>
        /// Invoice payments belong to invoice processors; this always throws.
        /// </summary>
        public virtual Boolean ProcessPayment(Invoice invoice, PaymentResponse responseSummary)
        {
            throw new NotSupportedException("Invoice payments cannot be processed by an Order payment processor.");
        }
        /// <summary>
        /// Always throws; order processors build confirmation mail only for orders.
        /// </summary>
        public override void SendConfirmationEmail(Invoice invoice)
        {
            throw new NotSupportedException("Building a confirmation email for an Invoice is not support by an Order processor.");
        }

        /// <summary>
        /// /// Default method for sending a confirmation email, can be overridden in any child classes.
        /// </summary>
        /// <param name="order"></param>
        public override void SendConfirmationEmail(Order order)
        {
            //Get the email parameters to build the email ... mostly to, from, subject and body (HTML valid!)
            Guid customerGuid = Guid.Empty;
            // Default pairs hold null keys and values until CanSendStatusEmail fills them through
            // out.
            KeyValuePair<String, String> fromEmailInfo = new KeyValuePair<String, String>();
            KeyValuePair<String, String> toEmailInfo = new KeyValuePair<String, String>();
            KeyValuePair<String, String> parsedEmailBody = new KeyValuePair<String, String>();

            // The connection is disposed before the mail is built, so every later database step
            // goes through order.DataContext.
            using (IDbConnection cn = ApplicationSettings.Connection)
                if (Order.CanSendStatusEmail(order.ID, cn, out customerGuid, out fromEmailInfo, out toEmailInfo))
                    parsedEmailBody = Order.BuildOrderEmail(order.ID, customerGuid, cn);

            // Mail is built only when a body came back and a customer was found; otherwise the
            // method returns quietly with nothing sent.
            MailMessage emailMessage = null;
            if (!Validation.Empty(parsedEmailBody.Value) && customerGuid != Guid.Empty)
            {
                //Create the mail message
                emailMessage = new MailMessage(new MailAddress(fromEmailInfo.Key, fromEmailInfo.Value), new MailAddress(toEmailInfo.Key, toEmailInfo.Value));
                // BuildOrderEmail returns the subject as the key and the HTML body as the value.
                emailMessage.Subject = parsedEmailBody.Key;
                //Create the Text Only Part, first!
                emailMessage.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(HTML.PlainText(parsedEmailBody.Value), new ContentType("text/plain")));
                // The plain text view is added first so index 0 is the text part; mail clients
                // prefer the last alternative, which is the HTML.
                emailMessage.AlternateViews[0].TransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable;

                //Now stuff the Html into another AlternateView
                String bodyAsHtml = parsedEmailBody.Value.Trim();
                // A bare fragment is wrapped so the HTML view is a full document; a body that
                // already starts with an html or doctype tag is left unopened.
                if (!bodyAsHtml.StartsWith("<html", StringComparison.OrdinalIgnoreCase) &&
                    !bodyAsHtml.StartsWith("<!doctype", StringComparison.OrdinalIgnoreCase))
                    bodyAsHtml = "<html><body>" + bodyAsHtml;
                // The closing tags are added only when the body doesn't already end with
                // "</html>", which avoids doubling the ending.
                if (!bodyAsHtml.EndsWith("</html>", StringComparison.OrdinalIgnoreCase))
                    bodyAsHtml += "</body></html>";
                emailMessage.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(bodyAsHtml, new ContentType("text/html")));
                // Index 1 is the HTML view added just above.
                emailMessage.AlternateViews[1].TransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable;


                //Update the Html version to include our linked resources
                String bodyHtml = null;
                // bodyHtml gets the HTML with image references rewritten for linked resources; the
                // stored Email keeps that version, not bodyAsHtml.
                var linkedResources = Email.ParseMessageForImages(bodyAsHtml, out bodyHtml);

                //Finish building the email
                Email email = Email.CreateEmail(order.ContactID, fromEmailInfo.Key, fromEmailInfo.Value, parsedEmailBody.Key, bodyHtml, order.DataContext);

                // Location type 1 is assigned as given.
                email.LocationType = (Byte)1;
                //Create the "Reply-To" email address from the Vendor's record
                EmailAddress.CreateEmailAddress(email, toEmailInfo.Key, toEmailInfo.Value, EmailAddressTypes.ReplyTo);
                //Create the "Cc Recepient" address to store a copy of the email
                EmailAddress.CreateEmailAddress(email, fromEmailInfo.Key, fromEmailInfo.Value, EmailAddressTypes.CC);

                // A null return from CreateEmailAttachment means the image is skipped without
                // error.
                EmailAttachment add = null;
                //Iterate the collection of images and add them to the Email as attachments.
                foreach (System.Collections.Generic.KeyValuePair<String, String> emailImg in linkedResources)
                {
                    add = EmailAttachment.CreateEmailAttachment(email, emailImg.Value);
                    if (add != null)
                    {
                        add.HTMLAttachment = true;
                        // Strips "New" from the parsed key to form the Content-ID the HTML refers
                        // to.
                        add.ContentID = emailImg.Key.Replace("New", String.Empty);
                    }
                }

                //Save the email and associated email addresses and attachments
                order.DataContext.SaveChanges();


                //Now setup the email server data!
                var webSite = order.DataContext.CompanyDivisionWebSiteSet.Where(w => w.ID == ApplicationSettings.WebSite.ID).Select(w => new { w.SendMailServer, w.SendMailPort, w.SendMailLogin, w.SendMailPassword, w.SendMailSSL }).FirstOrDefault();
                // With no matching web site record the email stays saved in the database but no
                // SMTP send is tried.
                if (Validation.Null(webSite)) return;
                // A stored port of 0 counts as unset and passes null so the sender uses its
                // default port.
                Int32? port = null;
                if (webSite.SendMailPort != 0) port = webSite.SendMailPort;

                // Null server settings become empty strings before they reach SendEmailMessage.
                SendEmailMessage(emailMessage, webSite.SendMailServer ?? String.Empty, port, webSite.SendMailLogin ?? String.Empty, 
                    webSite.SendMailPassword ?? String.Empty, webSite.SendMailSSL);
            }
        }
    }
}
