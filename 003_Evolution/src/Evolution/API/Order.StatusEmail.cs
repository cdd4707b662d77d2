using Caltanex;
using Text = Caltanex.Text;
using Evolution.API.Accounting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

namespace Evolution.API
{
    public partial class Order : CallatorObject, IARObject, IEntityWithRelationships, ICallatorObject
    {
        #region Events

        // custom event wireup for utility classes
        public event EventHandler<EventArgs> TaxesChanged;

        public void OnTaxesChanged()
        {
            if (TaxesChanged != null)
                    TaxesChanged(this,EventArgs.Empty);

        }

        #endregion

        #region Properties

        /// <summary>
        /// Counts as a legacy payment only when a cleared date exists and a transaction response
        /// was stored. Either one alone is not enough.
        /// </summary>
        public bool HasLegacyPayment { get { return (_PaymentCleared.HasValue && !Validation.Empty(_PaymentTrxResponse)); } }

        #endregion

        #region Events

        // custom event wireup for utility classes
        public event EventHandler<EventArgs> GrandTotalChanged;

        private void OnGrandTotalChanged()
        {
            // Detached entities (no EntityKey) and unchanged entities raise no event, so handlers
            // only see totals that are actually being edited.
            if (EntityKey == null || EntityState == System.Data.EntityState.Unchanged) return;
            if (GrandTotalChanged != null)

                GrandTotalChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Email Status

        /// <summary>
        /// Determine if the order has a valid email address as well as an email template that 
        /// should be used. This function tells the business logic calling it to send an email.
        /// </summary>
        /// <param name="orderId">GUID id of the order being status'ed.</param>
        /// <param name="con">
        /// Open system.data.idbconnection for database information.
        /// Caller provided so it can remains its own link to the database for
        /// a transaction.
        /// </param>
        /// <param name="emailTemplateId">
        /// GUID ID of the email template to use in the email creation process.
        /// This value is also provided if reference is to be used.
        /// </param>
        /// <param name="senderEmail">Email address in the message. Used when multiple sources provide emails as the sender.</param>
        /// <param name="destinationEmail">Customer email for the order.</param>
        /// <returns>
        /// Returns if the status email should be sent.
        /// Result will be false if any condition is not correct for an email to be sent.
        /// </returns>
        public static bool CanSendStatusEmail(Guid orderId, IDbConnection con, out Guid emailTemplateId, out KeyValuePair<string, string> senderEmail, out KeyValuePair<string, string> destinationEmail)
        {
            // Default exit values
            string buyerEmail = string.Empty, buyerName = string.Empty, customerName = string.Empty, customerEmail = string.Empty;
            bool isIndividual = false;
            Guid emailTemplate = Guid.Empty;

            // For members of type 3, the referrer's name, status email and template win when they
            // are set. The division's contact-form email is used next, then the division's plain
            // email. The template falls back to the division's successful-order template.
            using (var rdr = Database.DataReader("SELECT (CASE When Members.MemberType = 3 THEN (Case WHEN ISNULL(Referrer.Name,'') <> '' THEN Referrer.Name ELSE CompanyDivisions.Name END) Else CompanyDivisions.Name END) SenderName,\r\n(Case When Members.MemberType = 3 Then (CASE WHEN ISNULL(Referrer.OrderStatusEmail, '') <> '' THEN Referrer.OrderStatusEmail WHEN ISNULL(CompanyDivisions.ContactUsFormEmail,'') <> '' THEN CompanyDivisions.ContactUsFormEmail ELSE CompanyDivisions.Email END) WHEN ISNULL(CompanyDivisions.ContactUsFormEmail,'') <> '' THEN CompanyDivisions.ContactUsFormEmail ELSE CompanyDivisions.Email END) AS SenderEmail,\r\nISNULL(EmailTemplates.ID, CDTemplate.ID) AS TemplateID, Customer.Individual\r\nFROM MemberOrders LEFT OUTER JOIN Members On Members.ID = MemberOrders.MemberID LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = MemberOrders.CompanyDivisionID LEFT OUTER JOIN Members Referrer ON Referrer.ID = MemberOrders.ReferredByID LEFT OUTER JOIN EmailTemplates ON Referrer.OrderStatusEmailTemplateID = EmailTemplates.ID LEFT OUTER JOIN Members Customer ON MemberOrders.MemberID = Customer.ID LEFT OUTER JOIN EmailTemplates AS CDTemplate ON CompanyDivisions.SuccessfulOrderEmailTemplateID = CDTemplate.ID\r\nWHERE MemberOrders.ID = @OrderID", con, new DBParam("OrderID", orderId)))
            {
                // If the order is not found, the defaults stay in place: empty sender, empty
                // template, not individual. The method then returns false.
                if (rdr.Read())
                {
                    // Determine the sender email.
                    // Deteremine the sender name string.
                    buyerName = ConvertEx.ToStringEx(rdr["SenderName"]);

                    buyerEmail = ConvertEx.ToStringEx(rdr["SenderEmail"]);
                    // An invalid sender address is blanked rather than kept, so the final check
                    // rejects the send.
                    if (!Validation.Email(buyerEmail))
                        buyerEmail = string.Empty;

                    // Is the customer an individual?
                    isIndividual = ConvertEx.ToBool(rdr["Individual"]);

                    // Did they give us a template ID
                    if (!Validation.Null(rdr["TemplateID"]))
                        emailTemplate = (Guid)rdr["TemplateID"];
                }

                rdr.Close();
            }

            // Individuals take their name and address from MemberPersons. Because the join is
            // INNER, a member with no person row gives an empty recipient and the method returns
            // false.
            if (isIndividual)
            {
                // Get customer name from the member person
                using (var rdr = Database.DataReader("SELECT (CASE WHEN MemberPersons.CorrespondsAs <> '' THEN MemberPersons.CorrespondsAs WHEN MemberPersons.Name <> '' THEN MemberPersons.Name ELSE Members.Name END) AS CustomerName,\r\n(CASE WHEN Members.Email <> '' THEN Members.Email WHEN MemberPersons.MobileEmail <> '' THEN MemberPersons.MobileEmail ELSE MemberPersons.HomeEmail END) AS CustomerEmail \r\nFROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE MemberOrders.ID = @OrderID", con, new DBParam("OrderID", orderId)))
                {
                    // For individuals the customer name is taken even when the email is invalid.
                    // Only the address is validated.
                    if (rdr.Read())
                    {
                        customerName = ConvertEx.ToStringEx(rdr["CustomerName"]);

                        if (Validation.Email(ConvertEx.ToStringEx(rdr["CustomerEmail"])))
                            customerEmail = ConvertEx.ToStringEx(rdr["CustomerEmail"]);
                    }

                    rdr.Close();
                }
            }
            else
            {
                // Get customer from organization or person?
                using (var rdr = Database.DataReader("SELECT Customer.Email AS CustomerEmail, (CASE WHEN Customer.CorrespondsAs <> '' THEN Customer.CorrespondsAs WHEN Customer.Alias <> '' THEN Customer.Alias ELSE Customer.Name END) AS CustomerName,\r\nISNULL((CASE WHEN OrderPerson.CorrespondsAs <> '' THEN OrderPerson.CorrespondsAs ELSE OrderPerson.Name END),'') AS OrderPersonName, ISNULL((CASE WHEN OrderPerson.Email <> '' THEN OrderPerson.Email ELSE OrderPerson.MobileEmail END), '') AS OrderPersonEmail\r\nFROM MemberOrders INNER JOIN Members Customer ON MemberOrders.MemberID = Customer.ID LEFT OUTER JOIN MemberPersons OrderPerson ON MemberOrders.MemberPersonID = OrderPerson.ID WHERE MemberOrders.ID = @OrderID", con, new DBParam("OrderID", orderId)))
                {
                    if (rdr.Read())
                    {
                        // The person named on the order takes priority over the customer
                        // organisation, but only when that person has a valid email address.
                        if (!Validation.Empty(rdr["OrderPersonEmail"]) && Validation.Email(ConvertEx.ToStringEx(rdr["OrderPersonEmail"])))
                        {
                            customerName = ConvertEx.ToStringEx(rdr["OrderPersonName"]);
                            customerEmail = ConvertEx.ToStringEx(rdr["OrderPersonEmail"]);
                        }
                        else
                        {
                            // The organisation's name is used even if its email is invalid. In
                            // that case the recipient address stays empty.
                            customerName = ConvertEx.ToStringEx(rdr["CustomerName"]);
                            if (Validation.Email(ConvertEx.ToStringEx(rdr["CustomerEmail"])))
                                customerEmail = ConvertEx.ToStringEx(rdr["CustomerEmail"]);
                        }

                    }

                    rdr.Close();
                }
            }

            // Set the exit values
            emailTemplateId = emailTemplate;
            // Each pair is (address, display name). All three out values are assigned on every
            // path, including a false result.
            senderEmail = new KeyValuePair<string, string>(buyerEmail, buyerName);
            destinationEmail = new KeyValuePair<string, string>(customerEmail, customerName);

            // Validate
            return (!Validation.Empty(senderEmail.Key) && !(Guid.Empty.Equals(emailTemplate)) && !Validation.Empty(destinationEmail.Key));
        }

        /// <summary>
        /// The receiving application will us the email template identified with the order information.
        /// </summary>
        /// <param name="orderID">GUID of the order information required.</param>
        /// <param name="emailTemplateID">GUID of the template to use in the order application process.</param>
        /// <param name="con">Connection to the Caltanex Database used for the order informaiton and the email template.</param>
        /// <returns>A string key-value pair of Email Subject and Email Text respectively.</returns>
        public static KeyValuePair<string, string> BuildOrderEmail(Guid orderID, Guid emailTemplateID, IDbConnection con)
        {
            string templateTemplate = string.Empty;
            string templateSubject = string.Empty;
            using (IDataReader rdrTemplate = Database.DataReader("SELECT TOP 1 Email, Subject FROM EmailTemplates WHERE ID=@ID", con, new DBParam("ID", emailTemplateID)))
            {
                // The template needs both a body and a subject. If either is missing, a default
                // pair with null key and value is returned and no order data is read.
                if (rdrTemplate.Read())
                {
                    templateTemplate = ConvertEx.ToStringEx(rdrTemplate["Email"]);
                    templateSubject = ConvertEx.ToStringEx(rdrTemplate["Subject"]);
                }
                rdrTemplate.Close();
            }

            // Determine if the information is available to begin the process.
            if (Validation.Empty(templateTemplate) || Validation.Empty(templateSubject))
                return new KeyValuePair<string, string>();

            // Fetch the order information.
            DataTable orderInformation = GetOrderEmailTemplateDataTable(orderID, con);

            // Get the order shipping status
            IDictionary<Guid, string> itemShippedStatus = DetermineShippedStatusForOrderDetails(orderID, con);

            // Subject and body are filled from the same order rows and per-line shipping statuses.
            return DoOrderEmailReplacement(templateTemplate, templateSubject, orderInformation, itemShippedStatus);
        }

        public static DataTable GetOrderEmailTemplateDataTable(Guid orderID, IDbConnection conn)
        {
            // Returns one row per order line. Order-level fields are read from the first row only.
            return Database.DataTable(OrderInfoSQL, conn, new DBParam("OrderID",orderID));
        }

        /// <summary>
        /// Take the given email and subject template and populate the text with the proper order information.
        /// </summary>
        /// <param name="emailTemplate">Template that will be used to send information about an order.</param>
        /// <param name="subjectTemplate">Template that will be used as the subject for email notification about an order.</param>
        /// <param name="orderInformation">Order information stored in a data table with the fields defined in the OrderInfoSQL variable.</param>
        /// <param name="itemShippedStatus">Shipping status of each order item, keyed by the order item id.</param>
        /// <returns>A string key-value pair of Email Subject and Email Text respectively.</returns>
        public static KeyValuePair<string, string> DoOrderEmailReplacement(string emailTemplate, string subjectTemplate, DataTable orderInformation, IDictionary<Guid, string> itemShippedStatus)
        {
            // Hash container of the patterns and string to replace
            Dictionary<string, string> patterns = new Dictionary<string, string>();

            // Order information
            DataRow drTemp;
            // With no rows, a new empty row is used so every placeholder still gets a value. Text
            // becomes empty and amounts become 0.00.
            if (orderInformation.Rows.Count == 0)
                drTemp = orderInformation.NewRow();
            else
                drTemp = orderInformation.Rows[0];

            // Determine if the customer is an Organization or Individual, and return the name appropriately.
            // Organization
            string CustomerName = ConvertEx.ToStringEx(drTemp["CustomerName"]);
            // Individual names are split into parts. Organisations put the whole name into the
            // "last" part and leave the other parts empty.
            if (ConvertEx.ToBool(drTemp["CustomerIsIndividual"]))
            {
                // Individual
                patterns.Add("{customer.name.salutation}", Text.Parse.Name(CustomerName, Text.NameParts.Salutation).Replace("NA", string.Empty));
                patterns.Add("{customer.name.first}", Text.Parse.Name(CustomerName, Text.NameParts.First));
                patterns.Add("{customer.name.middle}", Text.Parse.Name(CustomerName, Text.NameParts.Middle));
                patterns.Add("{customer.name.last}", Text.Parse.Name(CustomerName, Text.NameParts.Last));
                patterns.Add("{customer.name.suffix}", Text.Parse.Name(CustomerName, Text.NameParts.Suffix));

                // Build the full name
                string tempCustomerName = Text.Parse.Name(CustomerName, Text.NameParts.Salutation).Replace("NA", string.Empty).Trim();
                // The full name is rebuilt from the parsed parts, separated by spaces. For
                // individuals, {customer.name} therefore shows the normalised form, not the stored
                // text.
                tempCustomerName = Text.StringEx.Append(tempCustomerName, Text.Parse.Name(CustomerName, Text.NameParts.First), " ");
                tempCustomerName = Text.StringEx.Append(tempCustomerName, Text.Parse.Name(CustomerName, Text.NameParts.Middle), " ");
                tempCustomerName = Text.StringEx.Append(tempCustomerName, Text.Parse.Name(CustomerName, Text.NameParts.Last), " ");
                tempCustomerName = Text.StringEx.Append(tempCustomerName, Text.Parse.Name(CustomerName, Text.NameParts.Suffix), " ");


                CustomerName = tempCustomerName;
            }
            else
            {
                patterns.Add("{customer.name.salutation}", string.Empty);
                patterns.Add("{customer.name.first}", string.Empty);
                patterns.Add("{customer.name.middle}", string.Empty);
                patterns.Add("{customer.name.last}", CustomerName);
                patterns.Add("{customer.name.suffix}", string.Empty);
            }
            // Each key is added exactly once. Dictionary.Add throws on a duplicate key, so a
            // repeated placeholder would abort the whole build.
            patterns.Add("{customer.name}", CustomerName);
            patterns.Add("{customer.accountno}", ConvertEx.ToStringEx(drTemp["CustomerAccountNo"]));
            string tempPhone = ConvertEx.ToStringEx(drTemp["CustomerPhone"]);
            // The extension is appended only when present, for example "… Ext:12".
            if (!Validation.Empty(drTemp["CustomerPhoneExt"])) tempPhone = tempPhone + " Ext:" + ConvertEx.ToStringEx(drTemp["CustomerPhoneExt"]);
            patterns.Add("{customer.phone}", tempPhone);
            patterns.Add("{customer.email}", ConvertEx.ToStringEx(drTemp["CustomerEmail"]));
            patterns.Add("{customer.billingaddress}", ConvertEx.ToStringEx(drTemp["BillingAddress"]));
            patterns.Add("{customer.shippingaddress}", ConvertEx.ToStringEx(drTemp["ShippingAddress"]));
            // The identifier is the AddressName only. This value is not stored in the database except for the AddressName.
            string CustomerSAI = ConvertEx.ToStringEx(drTemp["ShippingAddressIdentifier"]);
            // Without a stored address name, individuals get "first last" parsed from the rebuilt
            // name, and organisations get the raw customer name.
            if (Validation.Empty(CustomerSAI))
            {
                if (ConvertEx.ToBool(drTemp["CustomerIsIndividual"]))
                {
                    CustomerSAI = (Text.Parse.Name(CustomerName, Text.NameParts.First) + " " + Text.Parse.Name(CustomerName, Text.NameParts.Last)).Trim();
                }
                else
                {
                    CustomerSAI = ConvertEx.ToStringEx(drTemp["CustomerName"]);
                }
            }
            patterns.Add("{customer.shippingaddress.name}", CustomerSAI);
            // The attention to value is read from its own field.
            patterns.Add("{customer.shippingaddress.attentionto}", ConvertEx.ToStringEx(drTemp["ShippingAddressAttentionTo"]));

            patterns.Add("{order.ordernumber.prefix}", ConvertEx.ToStringEx(drTemp["OrderNoPrefix"]));
            patterns.Add("{order.ordernumber}", ConvertEx.ToStringEx(drTemp["OrderNo"]));
            patterns.Add("{order.po}", ConvertEx.ToStringEx(drTemp["OrderPO"]));
            // An empty or null date still goes through ConvertEx.ToDate, so the output depends on
            // that conversion's default.
            patterns.Add("{order.date}", ConvertEx.ToDate(drTemp["OrderDate"]).ToShortDateString());
            // The status number is turned into its enum description. Unknown values become an
            // empty string.
            patterns.Add("{order.status}", ParseOrderStatus(ConvertEx.ToInt(drTemp["OrderStatus"])));
            // "N2" uses the current culture: 1234.5 becomes "1,234.50" under en-US.
            patterns.Add("{order.subtotal}", ConvertEx.ToDecimal(drTemp["OrderSubTotal"]).ToString("N2"));
            patterns.Add("{order.shipping.method}", ConvertEx.ToStringEx(drTemp["ShippingMethod"]));
            patterns.Add("{order.shipping.cost}", ConvertEx.ToDecimal(drTemp["ShippingCharges"]).ToString("N2"));
            patterns.Add("{order.tax1.name}", ConvertEx.ToStringEx(drTemp["Tax1Name"]));
            patterns.Add("{order.tax1.cost}", ConvertEx.ToDecimal(drTemp["Tax1"]).ToString("N2"));
            patterns.Add("{order.tax2.name}", ConvertEx.ToStringEx(drTemp["Tax2Name"]));
            patterns.Add("{order.tax2.cost}", ConvertEx.ToDecimal(drTemp["Tax2"]).ToString("N2"));
            patterns.Add("{order.grandtotal}", ConvertEx.ToDecimal(drTemp["GrandTotal"]).ToString("N2"));
            patterns.Add("{order.discount}", ConvertEx.ToDecimal(drTemp["OrderDiscount"]).ToString("N2"));


            // PCI only the last four digits
            string CreditCardNo = ConvertEx.ToStringEx(drTemp["CreditCardNo"]);
            string CardType = string.Empty;
            // Numbers of four characters or fewer are shown unchanged and get no card type.
            if (!Validation.Empty(CreditCardNo) && CreditCardNo.Length > 4)
            {
                // The card type must be found from the full number, before it is cut down to the
                // last four digits below.
                Validation.CardTypes? nCardType = Validation.DetermineCreditCardType(CreditCardNo);
                if ( nCardType.HasValue )
                    CardType = nCardType.Value.ToString();

                // Keeps only the last four digits. For example, a 16-digit number keeps characters
                // 13–16.
                CreditCardNo = CreditCardNo.Substring(CreditCardNo.Length - 4);
            }
            patterns.Add("{order.creditcard.number}", CreditCardNo);
            patterns.Add("{order.creditcard.type}", CardType);

            patterns.Add("{division.name}", ConvertEx.ToStringEx(drTemp["CompanyDivision"]));
            patterns.Add("{division.address}", ConvertEx.ToStringEx(drTemp["CompanyDivisionAddress"]));
            // tempPhone is reused here for the division phone, and is read again below.
            tempPhone = ConvertEx.ToStringEx(drTemp["CompanyDivisionPhone"]);
            if (!Validation.Empty(drTemp["CompanyDivisionPhoneExt"])) tempPhone = tempPhone + " Ext:" + ConvertEx.ToStringEx(drTemp["CompanyDivisionPhoneExt"]);
            patterns.Add("{division.phone}", tempPhone);
            patterns.Add("{division.email}", ConvertEx.ToStringEx(drTemp["CompanyDivisionEmail"]));

            // Each sender field falls back to the matching division field when the referrer value
            // is empty.
            patterns.Add("{sender.name}", ConvertEx.ToStringEx((!Validation.Empty(drTemp["ReferrerName"])) ? drTemp["ReferrerName"] : drTemp["CompanyDivision"]));
            patterns.Add("{sender.address}", ConvertEx.ToStringEx((!Validation.Empty(drTemp["ReferrerAddress"])) ? drTemp["ReferrerAddress"] : drTemp["CompanyDivisionAddress"]));
            // When the referrer has no phone, tempPhone still holds the division phone built
            // above. That division phone then becomes {sender.phone}, so this block must stay
            // after the division section.
            if (!Validation.Empty(drTemp["ReferrerPhone"])) 
            {
                tempPhone = ConvertEx.ToStringEx(drTemp["ReferrerPhone"]);
                if (!Validation.Empty(drTemp["ReferrerPhoneExt"])) tempPhone = tempPhone + " Ext:" + ConvertEx.ToStringEx(drTemp["ReferrerPhoneExt"]);
            }
            patterns.Add("{sender.phone}", tempPhone);
            patterns.Add("{sender.email}", ConvertEx.ToStringEx((!Validation.Empty(drTemp["ReferrerEmail"])) ? drTemp["ReferrerEmail"] : drTemp["CompanyDivisionEmail"]));

            // Template replacement
            string EmailBodyReplaced = emailTemplate.Replace("$", "&#36;");
            // Only the body has its dollar signs turned into the HTML entity. The subject is left
            // as it is.
            string EmailSubjectReplaced = subjectTemplate;
            // Body
            foreach (KeyValuePair<string, string> pattern in patterns)
            {
                // Validate pattern
                if (Validation.Empty(pattern.Key)) continue;
                // Keys are used as regular-expression patterns and matched case-insensitively.
                // Values are used as replacement strings, so "$" inside a value is read as
                // substitution syntax.
                EmailBodyReplaced = RegexReplace(EmailBodyReplaced, pattern.Key, pattern.Value);
                EmailSubjectReplaced = RegexReplace(EmailSubjectReplaced, pattern.Key, pattern.Value);
            }

            // Order Item ListSpecial replacement for the order details
            try
            {
                // The greedy ".*" spans from the first start marker to the last end marker. Group
                // 2 is the repeating block, and the surrounding HTML comments stay in place.
                Regex _productMulti = new Regex("(<!--.*{item.detailtemplate.start}.*-->)(.*)(<!--.*{item.detailtemplate.end}.*-->)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                // Check for html instructions or regular repeat values.
                string listingPattern = _productMulti.Match(EmailBodyReplaced).Groups[2].Value;
                // Incorrect HTML instructions are allowable, they will be ignored.
                if (Validation.Empty(listingPattern))
                {
                    // When no HTML-comment markers are found, bare markers are tried instead. In
                    // this form the markers themselves stay in the output text.
                    _productMulti = new Regex("({item.detailtemplate.start})(.*)({item.detailtemplate.end})", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    listingPattern = _productMulti.Match(EmailBodyReplaced).Groups[2].Value;
                }

                // Proceed to looping and replacement
                if (!Validation.Empty(listingPattern))
                {
                    // Any exception in this block is swallowed. The body then keeps its header
                    // replacements but the item block is left unexpanded.
                    StringBuilder output = new StringBuilder();
                    // One copy of the block is made per order-line row, in table order.
                    foreach (DataRow dr in orderInformation.Rows)
                    {
                        string workingString = listingPattern;

                        workingString = RegexReplace(workingString, "{item.product.name}", ConvertEx.ToStringEx(dr["ProductName"]));
                        // Both spellings of the product name placeholder are supported.
                        workingString = RegexReplace(workingString, "{item.productname}", ConvertEx.ToStringEx(dr["ProductName"]));
                        workingString = RegexReplace(workingString, "{item.product.model}", ConvertEx.ToStringEx(dr["ProductModelNo"]));
                        // DBNull is not null, so the empty-string check below is what skips lines
                        // without a package.
                        if (dr["PackagingPackageID"] != null)
                        {
                            if (!Validation.Empty(ConvertEx.ToStringEx(dr["PackagingPackageID"])))
                            {
                                Guid? PackageIDn = (Guid?)dr["PackagingPackageID"];
                                if (PackageIDn.HasValue)
                                {
                                    // This lookup uses ApplicationSettings.Connection, not the
                                    // caller's connection, and runs once per packaged line.
                                    workingString = RegexReplace(workingString, "{item.product.typemodel}", ConvertEx.ToStringEx(dr["ProductModelNo"]) + ConvertEx.ToStringEx(Database.Value("select dbo.ProductTypeModel(@PackageID)", ApplicationSettings.Connection, new DBParam("PackageID", PackageIDn.Value))));
                                }
                            }
                        }
                        workingString = RegexReplace(workingString, "{item.units}", ConvertEx.ToStringEx(dr["Units"]));
                        // Cost is per unit.
                        workingString = RegexReplace(workingString, "{item.cost}", ConvertEx.ToDecimal(dr["Cost"]).ToString("N2"));
                        workingString = RegexReplace(workingString, "{item.product.type}", ConvertEx.ToStringEx(dr["PackagingPackageName"]));
                        workingString = RegexReplace(workingString, "{item.product.typeid}", ConvertEx.ToStringEx(dr["PackagingPackageID"]));
                        
                        // Items total is the item cost multiplied by the number of units...The database knows nothing about the cost field
                        // so it must be done in code.
                        workingString = RegexReplace(workingString, "{item.total}", (ConvertEx.ToDecimal(dr["Cost"]) * ConvertEx.ToDecimal(dr["Units"])).ToString("N2"));
                        
                        // Next two lines gets the status of shipping for this item and puts it in the string.
                        itemShippedStatus.TryGetValue((Guid)dr["OrderItemID"], out string ShippedValue);
                        // Lines missing from the status map, or with an empty status, show "Not
                        // Available".
                        if (Validation.Empty(ShippedValue)) ShippedValue = "Not Available";
                        workingString = RegexReplace(workingString, "{item.shippingstatus}", ShippedValue);

                        output.Append(workingString); // add to result.
                    }
                    // Replace the output.
                    EmailBodyReplaced = EmailBodyReplaced.Replace(listingPattern, output.ToString());
                }
            }
            catch { }

            return new KeyValuePair<string, string>(EmailSubjectReplaced, EmailBodyReplaced);
        }

        private static string ParseOrderStatus(int value)
        {
            // The enum is checked as a byte, so values are cut to 8 bits first. For example, 257
            // is checked as 1.
            byte value8 = (byte)value;
            SalesOrderStatuses status;
            if (Enum.IsDefined(typeof(SalesOrderStatuses), value8))
            {
                status = (SalesOrderStatuses)value8;
                return Evolution.API.Design.Enums<SalesOrderStatuses>.GetDescription(status);
            }
            return string.Empty;
        }

        private static string RegexReplace(string original, string key, string value)
        {
            // Single-line mode lets "." in a key match newlines as well.
            return Regex.Replace(original, key, value, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// For an order this function determines what the status of each order item is and how many of a particular item are available.
        /// </summary>
        /// <returns>
        /// This function returns a dictionary containing the order detail id and the shipped status for that item (should be used for the email).
        /// </returns>

        public static IDictionary<Guid, string> DetermineShippedStatusForOrderDetails(Guid OrderID, IDbConnection con)
        {
            // the dictionary that will contain the return values.
            IDictionary<Guid, string> orderItemStatus = new Dictionary<Guid, string>();
            // First get the order details we you need to evaluate.
            DataTable dtOrderDetails = Database.DataTable("SELECT MemberOrderDetails.ID, MemberOrderDetails.ProductID, MemberOrderDetails.PackageID, MemberOrderDetails.Units, MemberOrderDetails.InventoryRemoved, MemberOrderDetails.DropShip, Products.CanSellWithoutInventory, MemberOrders.WarehouseID \r\n, MemberPurchaseOrderDetailsBackOrders.MemberPurchaseOrderDetailID, ShipmentManifest.Units AS ShippedUnits, MemberOrders.Status AS OrderStatus\r\nFROM MemberOrderDetails\r\nINNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID \r\nLEFT OUTER JOIN MemberOrders ON MemberOrders.ID = MemberOrderDetails.MemberOrderID\r\nLEFT OUTER JOIN MemberPurchaseOrderDetailsBackOrders ON MemberPurchaseOrderDetailsBackOrders.ItemID = MemberOrderDetails.ID\r\nLEFT OUTER JOIN ShipmentManifest ON MemberOrderDetails.ID = ShipmentManifest.ItemID\r\nWHERE MemberOrderDetails.MemberOrderID = @OrderID", con, new DBParam("OrderID", OrderID));
            // If no records are found there is a big problem.
            if (dtOrderDetails.Rows.Count == 0)
            {
                // Guid.Empty is the key used to mean "order not found". No real line ID is ever
                // returned alongside it.
                orderItemStatus.Add(Guid.Empty, "Order Not Found");
                return orderItemStatus;
            }

            // The order status is read from the first row. It is the same on every row, because
            // all rows belong to one order.
            if (ConvertEx.ToInt(dtOrderDetails.Rows[0]["OrderStatus"]) == (int)SalesOrderStatuses.Cancelled)
            {
                foreach (DataRow dr in dtOrderDetails.Rows)
                {
                    orderItemStatus[(Guid)dr["ID"]] = "Cancelled";
                }
                dtOrderDetails.Dispose();
                return orderItemStatus;
            }

            foreach (DataRow dr in dtOrderDetails.Rows)
            {
                // Cancelled orders aren't shipped - there shouldn't be anything for any of the order lines.
                // Added a section to keep track of the shipped status of this order line...all other sections of 
                // the if statement tree assume the order wasn't cancelled.
                if (!orderItemStatus.ContainsKey((Guid)dr["ID"])) orderItemStatus.Add((Guid)dr["ID"], string.Empty);

                // Lines without a product get "N/A".
                if (!Validation.Null(dr["ProductID"]))
                {
                    // Backorder processing and Order Item remain to be complete.
                    int UnremovedUnits = ConvertEx.ToInt(dr["Units"]) - ConvertEx.ToInt(dr["InventoryRemoved"]);

                    #region Is inventory not removed, or should this item be skipped for shipping.

                    // Does not exist in inventory and there is an order item remaining to remove.
                    if (UnremovedUnits > 0 && !ConvertEx.ToBool(dr["DropShip"]))
                    {
                        //Get the current Inventory available.
                        int SQLInventory = 0;
                        // Free stock is warehouse quantity minus units still owed to other open
                        // orders (status 1–5) for the same product and package.
                        using (IDataReader rdr = Database.DataReader("SELECT MemberOrderDetails.InventoryRemoved,  \r\n(SELECT SUM(InventoryItems.Quantity) FROM Inventory \r\n\tINNER JOIN InventoryItems ON InventoryItems.InventoryID = Inventory.ID \r\n\tWHERE Inventory.WarehouseID = @WarehouseID AND Inventory.ProductID = MemberOrderDetails.ProductID AND \r\n\t((Inventory.PackageID IS NULL AND MemberOrderDetails.PackageID IS NULL) OR Inventory.PackageID = MemberOrderDetails.PackageID)) AS InventoryQuantity, \r\nISNULL((SELECT SUM(Units-InventoryRemoved) FROM MemberOrderDetails AS MOD \r\n\t\t\t\tINNER JOIN MemberOrders ON MemberOrders.ID = MOD.MemberOrderID \r\n\t\t\t\tWHERE MOD.ProductID = MemberOrderDetails.ProductID AND ((MOD.PackageID IS NULL AND MemberOrderDetails.PackageID IS NULL) OR MOD.PackageID = MemberOrderDetails.PackageID) AND MOD.ID <> MemberOrderDetails.ID AND MemberOrders.WarehouseID = @WarehouseID AND MemberOrders.Status > 0 AND MemberOrders.Status < 6 AND MemberOrderDetails.Units - MemberOrderDetails.InventoryRemoved > 0), 0) AS InventoryAllocated \r\nFROM MemberOrderDetails INNER JOIN Products ON MemberOrderDetails.ProductID = Products.ID \r\nWHERE MemberOrderDetails.ID = @OrderDetailID", con, new DBParam("WarehouseID", dr["WarehouseID"]), new DBParam("OrderDetailID", dr["ID"])))
                        {
                            if (rdr.Read())
                            {
                                // Example: 10 in stock with 4 allocated elsewhere gives 6. If 8
                                // units are unremoved, the line counts as short.
                                SQLInventory = ConvertEx.ToInt(rdr["InventoryQuantity"]) - ConvertEx.ToInt(rdr["InventoryAllocated"]);
                            }
                            rdr.Close();
                        }

                        // Check if the product is in inventory. If not then mark as such.
                        // Yes - then check for backorder records.
                        if (SQLInventory < UnremovedUnits)
                        {
                            // Does not exist in inventory but maybe is in the process of being restocked.
                            // No backorder records found, this item is in stock, no worries...This item should've been shipped
                            // already by the inventory process.
                            // Yes - then mark as such - this item has been backordered.
                            if (Validation.Null(dr["MemberPurchaseOrderDetailID"]))
                            {
                                // Things don't look like it will ship any time soon.
                                orderItemStatus[(Guid)dr["ID"]] = "Out of Stock";
                            }
                            else
                            {
                                // Looks like we are not completed - things might ship today or they might sit.
                                orderItemStatus[(Guid)dr["ID"]] = "On Order";
                            }
                        }
                        else if (ConvertEx.ToInt(dr["Units"]) == 0 || (ConvertEx.ToInt(dr["Units"]) > 0 && ConvertEx.ToInt(dr["ShippedUnits"]) == 0))
                        {
                            orderItemStatus[(Guid)dr["ID"]] = "Not Shipped";
                        }
                        else if (ConvertEx.ToInt(dr["ShippedUnits"]) < ConvertEx.ToInt(dr["Units"]))
                        {
                            // Fewer shipped units than ordered units counts as a partial shipment.
                            // ShippedUnits comes from the single manifest row joined to this line.
                            orderItemStatus[(Guid)dr["ID"]] = "Partially Shipped";
                        }
                        else
                        {
                            orderItemStatus[(Guid)dr["ID"]] = "Shipped";
                        }
                    }
                    else if (ConvertEx.ToBool(dr["DropShip"]))
                    {
                        // Drop-ship lines are reported as shipped separately and never checked
                        // against warehouse stock.
                        orderItemStatus[(Guid)dr["ID"]] = "Drop-Shipped Separately";
                    }
                    else
                    {
                        // Looks like we are not waiting on a PO and the item is not available
                        // to sell without inventory.
                        orderItemStatus[(Guid)dr["ID"]] = "Shipped";
                    }
                }
                else
                {
                    orderItemStatus[(Guid)dr["ID"]] = "N/A";
                }
                #endregion
            }

            // The table is only needed to build the map, so it is released before returning.
            dtOrderDetails.Dispose();
            return orderItemStatus;
        }

        #endregion

    }
}
