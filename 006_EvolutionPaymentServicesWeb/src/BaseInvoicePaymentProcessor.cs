/*
 * Supplies the shared invoice-side behaviour for payment processors. Subclasses implement
 * ProcessPayment for an invoice and can call CreatePayment and CreatePaymentDetail to build a
 * cleared payment for the full grand total, plus the detail that links it to the invoice.
 * SendConfirmationEmail reads the division's successful-invoice template and fills a dictionary of
 * placeholder values from the invoice, its contact, a referrer or the division. It then expands
 * the repeated line-item block and sends a plain-text plus HTML message through the SMTP settings
 * of the current web site. Order-based calls throw NotSupportedException, so orders must go to
 * another kind of processor.
 */
namespace Evolution.PaymentServices.Web
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Mail;
    using System.Net.Mime;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;

    using Evolution.API;

    using Caltanex;
    using Caltanex.Text;

    /// <summary>
    /// Subclasses must supply the invoice ProcessPayment; the other members are used as shown or
    /// overridden where virtual.
    /// </summary>
    [Serializable]
    public abstract class BaseInvoicePaymentProcessor : BasePaymentProcessor, IPaymentProcessor
    {
        #region Constructors
            /// <summary>
            /// Fixes PaymentProcessorType to Invoice for every subclass through the base
            /// constructor.
            /// </summary>
            public BaseInvoicePaymentProcessor() : base(PaymentProcessorType.Invoice)
            {
            }
        #endregion

        #region IPaymentProcessors Members

        /// <summary>
        /// Each concrete processor implements this; CreatePayment and CreatePaymentDetail below are
        /// the building blocks available to it.
        /// </summary>
        public abstract Boolean ProcessPayment(Invoice invoice, PaymentResponse responseSummary);

        public virtual Boolean ProcessPayment(Order order, PaymentResponse responseSummary, bool? paymentWasCaptured)
        {
            // Orders fail here whatever the capture flag is, unless a subclass overrides this
            // virtual method.
            throw new NotSupportedException("Order payments's cannot be processed by an Invoice payment processor.");
        }
        #endregion

        #region Invoice Methods
            protected Payment CreatePayment(Invoice invoice)
            {
                // The division must be loaded before it is handed to Payment.CreatePayment and
                // read for DefaultAccountID.
                if (!invoice.CompanyDivisionReference.IsLoaded) invoice.CompanyDivisionReference.Load();
                Payment payment = Payment.CreatePayment(invoice.Contact, invoice.CompanyDivision, invoice.DataContext);
                Object depositAccountID = invoice.CompanyDivision.DefaultAccountID; 
                // A missing default account stops payment creation with a general Exception before
                // any field of the new payment is set.
                if (depositAccountID.Null())
                {
                    throw new Exception("The default company division account has not been set.");
                }
                // FirstOrDefault leaves DepositAccount null if no account row has that ID.
                payment.DepositAccount = invoice.DataContext.CompanyDivisionAccountSet.Where(da => da.ID == (Guid)depositAccountID).FirstOrDefault();
                
                // Value throws InvalidOperationException when the invoice has no payment type, so
                // PaymentTypeID must be set before this is called.
                Guid paymentTypeID = invoice.PaymentTypeID.Value;
                payment.PaymentType = invoice.DataContext.PaymentTypeSet.Where(pt => pt.ID == paymentTypeID).FirstOrDefault();

                // Card name, expiry, number, authorization code and gateway response are copied
                // from the invoice as stored.
                payment.NameOnPayment = invoice.NameOnCard;
                payment.Expiry = invoice.CreditCardExpiry;
                payment.Identifier = invoice.CreditCardNo;
                payment.Amount = invoice.GrandTotal;
                payment.Currency = invoice.Currency;
                payment.ExchangeRate = invoice.ExchangeRate;
                // The whole grand total counts as both paid and allocated, so a payment built here
                // covers exactly one invoice in full.
                payment.TotalAllocated = invoice.GrandTotal;
                // The payment is created already Cleared and dated with the UTC calendar date, so
                // 23:30 UTC records that UTC day whatever the server's zone.
                payment.Status = PaymentStatuses.Cleared;
                payment.ClearedOn = DateTime.UtcNow.Date;
                payment.AuthorizationCode = invoice.AuthorizationCode;
                payment.PaymentTrxResponse = invoice.PaymentTrxResponse;
      
                return payment;
            }

            /// <summary>
            /// Ties the payment to the invoice by ID for the full grand total. Date uses the local
            /// calendar date while EntryDate is a UTC timestamp, so the two can fall on different
            /// days near midnight.
            /// </summary>
            protected PaymentDetail CreatePaymentDetail(Payment payment, Invoice invoice)
            {
                PaymentDetail paymentDetail = PaymentDetail.CreatePaymentDetail(payment, invoice.ID);
                paymentDetail.Amount = invoice.GrandTotal;
                paymentDetail.Date = DateTime.Today;
                paymentDetail.EntryDate = DateTime.UtcNow;
                return paymentDetail;
            }

            public override void SendConfirmationEmail(Order order)
            {
                // Invoice processors can't mail order confirmations; the processor type has to be
                // checked before calling.
                throw new NotSupportedException("Building a confirmation email for an Order is not support by an Invoice processor.");
            }

            public override void SendConfirmationEmail(Invoice invoice)
            {
                // A null invoice sends nothing. The contact and division references are loaded
                // next because the rest of the method reads them.
                if (invoice.Null()) return;
                if (!invoice.ContactReference.IsLoaded) invoice.ContactReference.Load();
                if (!invoice.CompanyDivisionReference.IsLoaded) invoice.CompanyDivisionReference.Load();

                string emailSubject = String.Empty;
                string emailTemplate = String.Empty;
                
                // Only the first row of the join is used. A division without a successful-invoice
                // template leaves subject and body empty, which ends the method below without
                // sending.
                using (var connection = ApplicationSettings.Connection)
                using (var reader = Database.DataReader("select EmailTemplates.Subject, EmailTemplates.Email from EmailTemplates " +
                                                        "inner join CompanyDivisions on CompanyDivisions.SuccessfulInvoiceEmailTemplateID = EmailTemplates.ID " +
                                                        "where CompanyDivisions.ID = @ID", connection, new DBParam("ID", invoice.CompanyDivisionID)))
                {
                    if (reader.Read())
                    {
                        emailSubject = reader.GetValue(0).ToStringEx();
                        emailTemplate = reader.GetValue(1).ToStringEx();
                    }
                    reader.Close();
                }

                // Sending is skipped without error when the contact has no email address or the
                // template lacks a subject or body.
                if (invoice.Contact.Email.Empty() || emailSubject.Empty() || emailTemplate.Empty()) return;
                
                // Unlike the checks above, a missing division, contact-us address or division name
                // is an error and throws.
                if (invoice.CompanyDivision.Null() || invoice.CompanyDivision.ContactUsFormEmail.Empty() || invoice.CompanyDivision.Name.Empty())
                {
                    throw new ArgumentException("The Contact Us Email address or the name of the Division has not been set correctly.");
                }
                
                // Maps each placeholder key to its replacement text. The keys later act as
                // case-insensitive regex patterns, and most values are HTML-encoded because they
                // land in an HTML body.
                var templateValues = new Dictionary<string, string>(20);
                
                string name = invoice.Contact.Name;
                if (invoice.Contact.Individual)
                {
                    // The text NA is removed from the salutation before use; each name part comes
                    // from Parse.Name on the contact's full name.
                    templateValues.Add("{customer.name.salutation}", HtmlEncode(Parse.Name(name, NameParts.Salutation).Replace("NA", String.Empty)));
                    templateValues.Add("{customer.name.first}", HtmlEncode(Parse.Name(name, NameParts.First)));
                    templateValues.Add("{customer.name.middle}", HtmlEncode(Parse.Name(name, NameParts.Middle)));
                    templateValues.Add("{customer.name.last}", HtmlEncode(Parse.Name(name, NameParts.Last)));
                    templateValues.Add("{customer.name.suffix}", HtmlEncode(Parse.Name(name, NameParts.Suffix)));

                    // Rebuilds the name from its parsed parts joined with spaces. This replaces
                    // name for the {customer.name} value, the shipping-name fallback and the
                    // recipient's display name.
                    var fullName = Parse.Name(name, NameParts.Salutation).Replace("NA", String.Empty);
                    fullName = fullName.Append(Parse.Name(name, NameParts.First), " ");
                    fullName = fullName.Append(Parse.Name(name, NameParts.Middle), " ");
                    fullName = fullName.Append(Parse.Name(name, NameParts.Last), " ");
                    fullName = fullName.Append(Parse.Name(name, NameParts.Suffix), " ");
                    name = fullName;
                }
                else
                {
                    // Organisations get no split name; only the last-name slot carries the whole
                    // name.
                    templateValues.Add("{customer.name.salutation}", String.Empty);
                    templateValues.Add("{customer.name.first}", String.Empty);
                    templateValues.Add("{customer.name.middle}", String.Empty);
                    templateValues.Add("{customer.name.last}", HtmlEncode(name));
                    templateValues.Add("{customer.name.suffix}", String.Empty);
                }
                templateValues.Add("{customer.name}", HtmlEncode(name));

                templateValues.Add("{customer.accountno}", HtmlEncode(invoice.Contact.IdentifierNo)); 

                // The extension is appended only when present, e.g. phone P with extension 12
                // gives "P Ext:12".
                String phone = invoice.Contact.Phone1;
                if (!String.IsNullOrEmpty(invoice.Contact.Phone1Ext))
                    phone += " Ext:" + invoice.Contact.Phone1Ext;
                templateValues.Add("{customer.phone}", HtmlEncode(phone));

                templateValues.Add("{customer.email}", HtmlEncode(invoice.Contact.Email)); 

                templateValues.Add("{customer.billingaddress}", HtmlEncode(invoice.BillToAddress)); 
                
                templateValues.Add("{customer.shippingaddress}", HtmlEncode(invoice.ShipToAddress)); 

                // Defaults for the values read below. If the query fails or finds no row they stay
                // empty, and the fallbacks that follow take over.
                var items = (DataTable)null;
                var shippingAddressName = String.Empty;
                var shippingAddressAttentionTo = String.Empty;
                var invoiceNoPrefix = String.Empty;
                var invoiceNo = String.Empty;
                var creditCardNumber = String.Empty;
                var companyName = String.Empty;
                var sendersAddress = String.Empty;
                var sendersEmail = String.Empty;
                var sendersPhone = String.Empty;

                // Any exception in these two queries is caught and ignored, leaving the defaults
                // above and items null.
                try
                {
                    using (var connection = ApplicationSettings.Connection)
                    {
                        using (var reader = Database.DataReader(@"SELECT ShippingAddressIdentifier, ShippingAddressAttentionTo, InvoiceNoPrefix, [Invoice#] AS InvoiceNo, CreditCardNo, 
CompanyDivisions.Name AS CompanyDivision,
CompanyDivisions.Address AS CompanyDivisionAddress,
CompanyDivisions.Phone1 AS CompanyDivisionPhone,
CompanyDivisions.Phone1Ext AS CompanyDivisionPhoneExt,
CompanyDivisions.Email AS CompanyDivisionEmail,
CompanyDivisions.TollFree AS CompanyDivisionTollFree,
Referrer.ID AS ReferrerID,
Referrer.Individual AS ReferrerIsIndividual,
Referrer.Name AS ReferrerName,
Referrer.Address AS ReferrerAddress, 
Referrer.Phone1 AS ReferrerPhone,
Referrer.Phone1Ext As ReferrerPhoneExt,
Referrer.OrderStatusEmail AS ReferrerEmail
FROM Invoices 
LEFT OUTER JOIN Members as Referrer ON Referrer.ID = Invoices.ReferredByID
LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = Invoices.CompanyDivisionID
WHERE Invoices.ID = @ID", connection, new DBParam("ID", invoice.ID)))
                        {
                            // Only the first row is read. The card number is decrypted here so its
                            // type and last four digits can be derived later.
                            if (reader.Read())
                            {
                                shippingAddressAttentionTo = reader["ShippingAddressAttentionTo"].ToString();
                                shippingAddressName = reader["ShippingAddressIdentifier"].ToString();
                                invoiceNo = reader["InvoiceNo"].ToString();
                                invoiceNoPrefix = reader["InvoiceNoPrefix"].ToString();
                                creditCardNumber = reader["CreditCardNo"].ToString().DecryptString();

                                // When a referrer is linked, its name, address, email and phone
                                // become the sender details; an individual referrer is shown as
                                // first plus last name.
                                if (!reader["ReferrerID"].Null())
                                {
                                    if (reader["ReferrerIsIndividual"].ToBool())
                                    {
                                        var name2 = reader["ReferrerName"].ToStringEx();
                                        companyName = Parse.Name(name2, NameParts.First) + " " + Parse.Name(name2, NameParts.Last);
                                    }
                                    else
                                    {
                                        companyName = reader["ReferrerName"].ToStringEx();
                                    }
                                    sendersAddress = reader["ReferrerAddress"].ToStringEx();
                                    sendersEmail = reader["ReferrerEmail"].ToStringEx();
                                    sendersPhone = reader["ReferrerPhone"].ToStringEx();
                                        
                                    // The referrer's extension is added only to a non-empty phone.
                                    if (!sendersPhone.Empty() && !reader["ReferrerPhoneExt"].Empty())
                                        sendersPhone += " Ext:" + reader["ReferrerPhoneExt"].ToStringEx();
                                }
                                // Each sender field falls back to the company division separately,
                                // so a referrer with no email still sends from the division's
                                // address while keeping its own name.
                                if (companyName.Empty()) companyName = reader["CompanyDivision"].ToStringEx();
                                if (sendersAddress.Empty()) sendersAddress = reader["CompanyDivisionAddress"].ToStringEx();
                                if (sendersEmail.Empty()) sendersEmail = reader["CompanyDivisionEmail"].ToStringEx();
                                if (sendersPhone.Empty()) 
                                {
                                    sendersPhone = reader["CompanyDivisionPhone"].ToStringEx();
                                    if (!reader["CompanyDivisionPhoneExt"].Empty())
                                        sendersPhone += " Ext:" + reader["CompanyDivisionPhoneExt"].ToStringEx();
                                }
                            }
                        }

                        // Line items for the invoice, fetched on the same connection. Product and
                        // packaging are outer joins, so a line with no product yields empty name
                        // and model cells.
                        items = Database.DataTable(@"SELECT InvoiceDetails.Units, InvoiceDetails.Cost, Invoices.ExchangeRate, Invoices.Currency, Products.Name, Products.Model, ProductPackaging.Name AS PackageName, ProductPackaging.PackageID AS PackageIdentifier FROM InvoiceDetails
INNER JOIN Invoices ON InvoiceDetails.InvoiceID = Invoices.ID
LEFT OUTER JOIN Products ON Products.ID = InvoiceDetails.ProductID
LEFT OUTER JOIN ProductPackaging ON ProductPackaging.ID = InvoiceDetails.PackageID
where InvoiceDetails.InvoiceID = @ID", connection, new DBParam("ID", invoice.ID));
                    }
                }
                catch
                { }

                // If no shipping identifier is stored, it is derived from name: first plus last
                // for individuals, otherwise the whole name.
                if (shippingAddressName.Empty())
                {
                    if (invoice.Contact.Individual)
                    {
                        shippingAddressName = (Parse.Name(name, NameParts.First) + " " + Parse.Name(name, NameParts.Last)).Trim();
                    }
                    else
                    {
                        shippingAddressName = name;
                    }
                }
                // With no attention-to value the recipient name itself is used; otherwise the
                // shipping identifier or the derived name is used.
                templateValues.Add("{customer.shippingaddress.name}", HtmlEncode((String.IsNullOrEmpty(shippingAddressAttentionTo)) ? name : shippingAddressName)); 

                templateValues.Add("{customer.shippingaddress.attentionto}", HtmlEncode(shippingAddressAttentionTo)); 

                templateValues.Add("{invoice.invoicenumber.prefix}", HtmlEncode(invoiceNoPrefix));
                
                templateValues.Add("{invoice.invoicenumber}", HtmlEncode(invoiceNo));

                // Dates and amounts are inserted unencoded; amounts use two decimals, e.g. 12.5
                // becomes 12.50.
                templateValues.Add("{invoice.date}", invoice.Date.ToShortDateString()); 
                
                templateValues.Add("{invoice.subtotal}",invoice.DisplaySubTotal.ToString("F2")); 
                
                templateValues.Add("{invoice.shipping.method}", (invoice.ShippingMethod.Null()) ? string.Empty : HtmlEncode(invoice.ShippingMethod.Name)); 
                
                templateValues.Add("{invoice.shipping.cost}", invoice.DisplayShippingCost.ToString("F2")); 

                // Each tax reference is loaded before use; a missing tax gives an empty name and a
                // cost of 0.00.
                if (!invoice.SalesTax1Reference.IsLoaded) invoice.SalesTax1Reference.Load();
                templateValues.Add("{invoice.tax1.name}",(invoice.SalesTax1.Null()) ? String.Empty : HtmlEncode(invoice.SalesTax1.Name));
                
                templateValues.Add("{invoice.tax1.cost}",(invoice.SalesTax1.Null()) ? new Decimal().ToString("F2") : invoice.DisplayTax1.ToString("F2")); 
                
                if (!invoice.SalesTax2Reference.IsLoaded) invoice.SalesTax2Reference.Load();
                templateValues.Add("{invoice.tax2.name}",(invoice.SalesTax2.Null()) ? String.Empty : HtmlEncode(invoice.SalesTax2.Name)); 
                
                templateValues.Add("{invoice.tax2.cost}",(invoice.SalesTax2.Null()) ? new Decimal().ToString("F2") : invoice.DisplayTax2.ToString("F2")); 
                
                templateValues.Add("{invoice.grandtotal}",invoice.DisplayGrandTotal.ToString("F2")); 

                templateValues.Add("{invoice.currency}", invoice.Currency.ToStringEx()); 
                // The exchange rate keeps four decimals, e.g. 1.35 becomes 1.3500.
                templateValues.Add("{invoice.exchangerate}", invoice.ExchangeRate.ToString("F4")); 
                
                String CCCardType = String.Empty;
                // Only numbers longer than four characters are reduced. The card type is detected
                // on the full number, then only the last four digits are kept, so a 16-digit
                // number yields its final 4. A shorter value is inserted unchanged with no type.
                if (!creditCardNumber.Empty() && creditCardNumber.Length >4)
                {
                    Caltanex.Validation.CardTypes? cardType = Caltanex.Validation.DetermineCreditCardType(creditCardNumber);
                    if (cardType.HasValue) CCCardType = cardType.Value.ToString();
                    creditCardNumber = creditCardNumber.Substring(creditCardNumber.Length - 4);
                }
                
                templateValues.Add("{invoice.creditcard.number}", creditCardNumber);
                templateValues.Add("{invoice.creditcard.type}", CCCardType); 
                
                // The division name comes from the loaded division; the sender values are the
                // referrer-or-division results from the query.
                templateValues.Add("{division.name}",HtmlEncode(invoice.CompanyDivision.Name)); 
                templateValues.Add("{sender.name}", HtmlEncode(companyName));
                templateValues.Add("{sender.address}", HtmlEncode(sendersAddress));
                templateValues.Add("{sender.email}", HtmlEncode(sendersEmail));
                templateValues.Add("{sender.phone}", HtmlEncode(sendersPhone));

                // Every literal $ in the stored body and subject is turned into the HTML entity
                // before any placeholder is filled.
                var templateBody = emailTemplate.Replace("$", "&#36;");
                emailSubject = emailSubject.Replace("$", "&#36;");

                // Each key is applied to both body and subject, and a key that occurs several
                // times is replaced everywhere.
                foreach (KeyValuePair<string, string> kvp in templateValues)
                {
					if (String.IsNullOrEmpty(kvp.Key))
                	{
                    	continue;
                	}
                    templateBody = RegexReplace(templateBody, kvp.Key, kvp.Value);
                    emailSubject = RegexReplace(emailSubject, kvp.Key, kvp.Value);
                }
                
                try
                {
                    // Finds the repeated line-item block between start and end markers wrapped in
                    // HTML comments, falling back to bare markers. Singleline lets the block span
                    // lines, and the greedy middle group runs from the first start marker to the
                    // last end marker.
                    var detailTemplateRegex = new Regex("(<!--.*{item.detailtemplate.start}.*-->)(.*)(<!--.*{item.detailtemplate.end}.*-->)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    var itemReplaceTemplate = detailTemplateRegex.Match(templateBody).Groups[2].Value;
                    if (itemReplaceTemplate.Empty())
                    {
                        detailTemplateRegex = new Regex("({item.detailtemplate.start})(.*)({item.detailtemplate.end})", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        itemReplaceTemplate = detailTemplateRegex.Match(templateBody).Groups[2].Value; 
                    }
                    // When no block is found, the body is left as it is.
                    if (!itemReplaceTemplate.Empty())
                    {
                        var builder = new StringBuilder();
                        // With no line items the block still appears once, with every item
                        // placeholder emptied.
                        if (items == null || items.Rows.Count == 0)
                        {
                            var template = RegexReplace(itemReplaceTemplate, "{item.product.name}", string.Empty);
                            template = RegexReplace(template, "{item.productname}", string.Empty);
                            template = RegexReplace(template, "{item.product.model}", string.Empty);
                            template = RegexReplace(template, "{item.units}", string.Empty);
                            template = RegexReplace(template, "{item.cost}", string.Empty);
                            template = RegexReplace(template, "{item.product.type}", string.Empty);
                            template = RegexReplace(template, "{item.product.typeid}", string.Empty);
                            builder.Append(template); 
                        }
                        else
                        {
                            // One copy of the block is made per row; {item.product.name} is
                            // replaced before {item.productname}, and both take the product name.
                            foreach (DataRow row in items.Rows)
                            {
                                var template = RegexReplace(itemReplaceTemplate, "{item.product.name}", HtmlEncode(row["Name"].ToString()));
                                template = RegexReplace(template, "{item.productname}", HtmlEncode(row["Name"].ToString()));
                                template = RegexReplace(template, "{item.product.model}", HtmlEncode(row["Model"].ToString()));
                                template = RegexReplace(template, "{item.units}", row["Units"].ToDecimal().ToString());
                                // Cost is divided by the invoice exchange rate and shown with the
                                // division's decimal places, e.g. cost 13.50 at rate 1.35 with 2
                                // places gives 10.00.
                                template = RegexReplace(template, "{item.cost}", (row["Cost"].ToDecimal() / invoice.ExchangeRate.ToDecimal()).ToString("F" + invoice.CompanyDivision.DisplayDecimalPlaces));
                                template = RegexReplace(template, "{item.product.type}", HtmlEncode(row["PackageName"].ToString())); 
                                template = RegexReplace(template, "{item.product.typeid}", HtmlEncode(row["PackageIdentifier"].ToString())); 

                                builder.Append(template); 
							}
                        }
                        // The whole match, markers included, is replaced by the expanded rows. Any
                        // exception in this block leaves the body as it was after the header
                        // substitution.
                        templateBody = detailTemplateRegex.Replace(templateBody, builder.ToString());
                    }
                }
                catch 
                { }
                
                // Generate the message ...
                var message = new MailMessage(new MailAddress(sendersEmail, companyName),
                                              new MailAddress(invoice.Contact.Email, name));
                // The subject and a plain-text body are produced with PlainText. The plain view is
                // added first and the HTML view second, both quoted-printable.
                message.Subject = emailSubject.PlainText(); 
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(templateBody.PlainText(), new ContentType("text/plain")));
                message.AlternateViews[0].TransferEncoding = TransferEncoding.QuotedPrintable;

                // Wraps fragments into a document, e.g. "<p>Hi</p>" becomes
                // "<html><body><p>Hi</p></body></html>". A body starting with <html or <!doctype
                // gets no prefix, and one already ending in </html> gets no suffix.
                String htmlBody = templateBody.Trim();
                if (!htmlBody.StartsWith("<html", StringComparison.OrdinalIgnoreCase) && 
                    !htmlBody.StartsWith("<!doctype", StringComparison.OrdinalIgnoreCase))
                {
                    htmlBody = "<html><body>"+htmlBody;
                }
                if (!htmlBody.EndsWith("</html>", StringComparison.OrdinalIgnoreCase))
                {
                    htmlBody += "</body></html>";
                }
                message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(htmlBody, new ContentType("text/html")));
                message.AlternateViews[1].TransferEncoding = TransferEncoding.QuotedPrintable;

                // SMTP settings come from the division web site whose ID matches the current
                // application web site.
                var webSite = invoice.DataContext.CompanyDivisionWebSiteSet.Where(w => w.ID == ApplicationSettings.WebSite.ID)
                                                                      .Select(w => new { w.SendMailServer,
                                                                                         w.SendMailPort,
                                                                                         w.SendMailLogin,
                                                                                         w.SendMailPassword,
                                                                                         w.SendMailSSL })
                                                                      .FirstOrDefault(); 

                if (webSite.Null()) return; //No web-site found so we can't locate the SMTP server. 

                Int32? port = null;
                // A port of 0 is treated as unset, so SmtpClient uses its default port.
                if (webSite.SendMailPort != 0) port = webSite.SendMailPort;

                // Null settings become empty strings, and SendEmailMessage skips sending when the
                // server is empty.
                SendEmailMessage(message, webSite.SendMailServer ?? String.Empty, port, webSite.SendMailLogin ?? String.Empty, webSite.SendMailPassword ?? String.Empty, webSite.SendMailSSL);
           }
        #endregion
    }
}
