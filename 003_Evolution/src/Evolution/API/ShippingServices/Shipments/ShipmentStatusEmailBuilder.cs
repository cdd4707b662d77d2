/*
 * Builds the subject and HTML body of a shipment status email from a stored template, and decides
 * whether such an email can be sent. CanSendStatusEmail resolves the template ID, the sender and
 * the recipient for a shipment, and returns true only when all three are usable. ProcessTemplate
 * then loads that template and fills its {placeholder} tokens from a query that returns one row
 * per shipped manifest line. It also expands a repeating item block once per line.
 * BuildTrackingUrl maps a shipping method to its service's tracking URL template, and its result
 * can be passed into ProcessTemplate as the external tracking link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API.ShippingServices.Shipments
{
    public static class ShipmentStatusEmailBuilder
    {
        #region Constants

        /// <summary>
        /// Each tracking URL template holds the literal token {TrackingNumber}, which
        /// BuildTrackingUrl(string, string) swaps for the real number, so a template without that
        /// token would give the same URL for every shipment.
        /// </summary>
        public const string DHLTrackingUrl = "http://track.dhl-usa.com/TrackByNbr.asp?ShipmentNumber={TrackingNumber}";
        public const string FedExTrackingUrl = "http://www.fedex.com/Tracking?tracknumbers={TrackingNumber}&action=track&language=english&cntry_code=us";
        public const string UPSTrackingUrl = "http://wwwapps.ups.com/WebTracking/processInputRequest?HTMLVersion=5.0&loc=en&Requester=UPSHome&tracknum={TrackingNumber}&AgreeToTermsAndConditions=yes&ignore=&track.x=22&track.y=6 ";
        public const string USPSTrackingUrl = "http://trkcnfrm1.smi.usps.com/PTSInternetWeb/InterLabelInquiry.do?origTrackNum={TrackingNumber}";
        public const string RoyalMailTrackingUrl = "http://www.royalmail.com/portal/rm/track?trackNumber={TrackingNumber}";
        public const string PurolatorTrackingUrl = "https://eshiponline.purolator.com/ShipOnline/Public/Track/TrackingStatus.aspx?lang=E&ref={TrackingNumber}";
        public const string AustraliaPostTrackingUrl = "http://auspost.com.au/track/display.asp?id={TrackingNumber}&type=consignment";

        #endregion

        #region Static Methods

        /// <summary>
        /// Returns the tracking templates keyed by a carrier display name, seven entries in all. A
        /// new dictionary is built on each call, so a caller may change it without affecting later
        /// calls.
        /// </summary>
        public static IDictionary<string, string> GetAvailableTrackingUrlTemplates()
        {
            return new Dictionary<string, string>(14)
                {
                    {
                        "Australia Post",
                        ShipmentStatusEmailBuilder.AustraliaPostTrackingUrl
                    },
                    {
                        "DHL",
                        ShipmentStatusEmailBuilder.DHLTrackingUrl
                    },
                    {
                        "FedEx",
                        ShipmentStatusEmailBuilder.FedExTrackingUrl
                    },
                    {
                        "UPS",
                        ShipmentStatusEmailBuilder.UPSTrackingUrl
                    },
                    {
                        "USPS or Endicia",
                        ShipmentStatusEmailBuilder.USPSTrackingUrl
                    },
                    {
                        "Royal Mail",
                        ShipmentStatusEmailBuilder.RoyalMailTrackingUrl
                    },
                    {
                        "Purolator",
                        ShipmentStatusEmailBuilder.PurolatorTrackingUrl
                    }
                };
        }

        /// <summary>
        /// Keys are assembly-qualified type names ("Namespace.Type,Assembly") that BuildTrackingUrl
        /// compares with ShippingServices.ServiceObjectType using the dictionary's default
        /// comparer, which is exact and case-sensitive. Several service types map to the same
        /// template, so the mapping is many-to-one.
        /// </summary>
        public static IDictionary<string, string> GetAvailableTrackingUrlTemplatesByServiceType()
        {
            return new Dictionary<string, string>(12)
                {
                    {
                        "Evolution.API.ShippingServices.FedExShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.FedExTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.PurolatorShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.PurolatorTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.RoyalMailDespatchExpressService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.RoyalMailTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.EndiciaShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.USPSTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.UPSShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.UPSTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.USPSShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.USPSTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.DHLUSShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.DHLTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.DHLEasyShip_v52_AutoTransfer_ShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.DHLTrackingUrl
                    },
                    {
                        "Evolution.API.ShippingServices.AustraliaPostShippingService,Evolution.API.ShippingServices",
                        ShipmentStatusEmailBuilder.AustraliaPostTrackingUrl
                    }
                };
        }

        /// <summary>
        /// Finds the shipping method's service type through a LEFT JOIN, and ISNULL turns a method
        /// without a linked service into an empty string. When no template applies, the caller gets
        /// the plain tracking number instead of a link.
        /// </summary>
        public static string BuildTrackingUrl(Guid shippingMethodID, string trackingNumber, IDbConnection connection)
        {
            string tServiceType = ConvertEx.ToStringEx(
                Database.Value("SELECT ISNULL(ShippingServices.ServiceObjectType, '') AS ServiceType " +
                               "FROM ShippingMethods " +
                               "LEFT OUTER JOIN ShippingServices ON ShippingMethods.ShippingServiceID = ShippingServices.ID " +
                               "WHERE ShippingMethods.ID = @ShippingMethodID",
                    connection,
                    new DBParam("ShippingMethodID", shippingMethodID)));

            // With no service type there is no carrier template to use, so the number is returned
            // unchanged.
            if (Validation.Empty(tServiceType))
                return trackingNumber;

            string tTrackingBaseUrl;
            // A type name that is not in the map, for example a service without a template, also
            // falls through to the plain number.
            if (ShipmentStatusEmailBuilder.GetAvailableTrackingUrlTemplatesByServiceType().TryGetValue(tServiceType, out tTrackingBaseUrl))
                return ShipmentStatusEmailBuilder.BuildTrackingUrl(tTrackingBaseUrl, trackingNumber);

            return trackingNumber;
        }

        /// <summary>
        /// Replaces every occurrence of {TrackingNumber} using ordinal, case-sensitive matching.
        /// For example, "...?id={TrackingNumber}" with "123" gives "...?id=123". The number is
        /// inserted as it is, without URL encoding.
        /// </summary>
        public static string BuildTrackingUrl(string baseUrl, string trackingNumber)
        {
            return baseUrl.Replace("{TrackingNumber}", trackingNumber);
        }

        /// <summary>
        /// Returns one row per ShipmentManifest line of the shipment, sorted by product name.
        /// Shipment, order, customer, division and referrer columns repeat on each row, which is
        /// why ProcessTemplate reads header values from the first row and item values from every
        /// row. Inner joins drop manifest lines whose order detail, order, member, division or
        /// product is missing, while referrer, packaging, taxes and payment type are optional.
        /// ShipmentItemTotalCost casts Units to float before multiplying, so 3 units at 2.50 gives
        /// 7.5.
        /// </summary>
        private const string ShipmentSql = "SELECT Shipments.ID AS ShipmentID,\r\n" +
                                           "Shipments.MemberOrderID, \r\n" +
                                           "Shipments.CreationDate AS ShipmentDate,\r\n" +
                                           "Shipments.ReferenceNo AS TrackingNumber,  \r\n" +
                                           "Shipments.Shipping,\r\n" +
                                           "ShippingMethods.Name AS ShippingMethod,\r\n" +
                                           "ShipmentManifest.ItemID AS ManifestItemID, \r\n" +
                                           "ShipmentManifest.Units AS ShipmentItemQuantity,\r\n" +
                                           "CAST(ShipmentManifest.Units AS float) * ShipmentManifest.UnitPrice AS ShipmentItemTotalCost,\r\n" +
                                           "Shipments.Total, \r\n" +
                                           "Shipments.Tax1Amount, \r\n" +
                                           "CompanyDivisionTaxes_1.Name AS Tax1Name,\r\n" +
                                           "CompanyDivisionTaxes_2.Name AS Tax2Name,\r\n" +
                                           "Shipments.Tax2Amount,\r\n" +
                                           "Products.Name AS ProductName,\r\n" +
                                           "Products.Model + ' - ' + Products.Name AS ProductNameAndModel, \r\n" +
                                           "Products.Model AS ModelNo, \r\n" +
                                           "ProductPackaging.Name AS PackagingPackageName,\r\n" +
                                           "ProductPackaging.PackageID AS PackagingPackageID,\r\n" +
                                           "Products.HarmonizationCode AS ExportCode,\r\n" +
                                           "MemberOrders.MemberID,\r\n" +
                                           "Members.Individual AS CustomerIsIndividual,  \r\n" +
                                           "Members.Name AS CustomerName, \r\n" +
                                           "Members.IdentifierNo AS AccountNo,\r\n" +
                                           "Members.Phone1 AS CustomerPhone,\r\n" +
                                           "Members.Email AS CustomerEmail,\r\n" +
                                           "CASE WHEN MemberOrders.WebOrder = 1 THEN 'Web' ELSE 'Offline' END as OrderedByMethod, \r\n" +
                                           "MemberOrders.CompanyDivisionID AS CompanyDivisionID, \r\n" +
                                           "MemberOrders.BillToAddress AS BillingAddress, \r\n" +
                                           "MemberOrders.ShipToAddress AS ShippingAddress,\r\n" +
                                           "MemberOrders.ShippingAddressIdentifier AS ShippingAddressIdentifier,\r\n" +
                                           "MemberOrders.ShippingAddressAttentionTo AS ShippingAddressAttentionTo, \r\n" +
                                           "MemberOrders.ID AS OrderID,\r\n" +
                                           "MemberOrders.OrderNoPrefix + CAST(MemberOrders.OrderNo AS NVARCHAR(50)) AS OrderNoComplete,\r\n" +
                                           "MemberOrders.OrderNo AS OrderNo,\r\n" +
                                           "MemberOrders.OrderNoPrefix AS OrderNoPrefix,\r\n" +
                                           "MemberOrders.CreditCardNo AS OrderCardNo,\r\n" +
                                           "MemberOrders.PO AS OrderPO,\r\n" +
                                           "MemberOrders.OrderDate AS OrderDate,\r\n" +
                                           "MemberOrders.SubTotal AS OrderSubTotal,\r\n" +
                                           "MemberOrders.GrandTotal AS OrderGrandTotal,\r\n" +
                                           "ISNULL(MemberOrders.Discount, 0.00) AS OrderDiscountAmount,\r\n" +
                                           "CompanyDivisionTaxes_3.Name AS OrderTax1Name,\r\n" +
                                           "MemberOrders.Tax1 AS OrderTax1Amount,\r\n" +
                                           "CompanyDivisionTaxes_4.Name AS OrderTax2Name,\r\n" +
                                           "MemberOrders.Tax2 AS OrderTax2Amount,\r\n" +
                                           "ISNULL(MemberOrderDetails.Cost, 0) AS OrderItemCost,\r\n" +
                                           "ISNULL(PaymentTypes.Name, '') AS PaidBy1,\r\n" +
                                           "CompanyDivisions.Name AS CompanyDivisionName,\r\n" +
                                           "CompanyDivisions.Address AS CompanyDivisionAddress,\r\n" +
                                           "CompanyDivisions.Phone1 AS CompanyDivisionPhone,\r\n" +
                                           "CompanyDivisions.Phone1Ext AS CompanyDivisionPhoneExt,\r\n" +
                                           "CompanyDivisions.DefaultShipmentStatusEmail AS DivisionEmailAddress,\r\n" +
                                           "Referrer.ID AS ReferredByID,\r\n" +
                                           "Referrer.Name AS ReferrerName,\r\n" +
                                           "Referrer.Address AS ReferrerAddress,\r\n" +
                                           "Referrer.Phone1 AS ReferrerPhone,\r\n" +
                                           "Referrer.Phone1Ext AS ReferrerPhoneExt,\r\n" +
                                           "Referrer.ShipmentStatusEmail AS ReferrerEmailAddress\r\n" +
                                           "FROM ShipmentManifest\r\n" +
                                           "INNER JOIN Shipments ON ShipmentManifest.ShipmentID = Shipments.ID\r\n" +
                                           "INNER JOIN ShippingMethods ON Shipments.ShippingMethodID = ShippingMethods.ID\r\n" +
                                           "INNER JOIN MemberOrderDetails ON ShipmentManifest.ItemID = MemberOrderDetails.ID\r\n" +
                                           "INNER JOIN MemberOrders ON MemberOrderDetails.MemberOrderID = MemberOrders.ID\r\n" +
                                           "INNER JOIN Members ON MemberOrders.MemberID = Members.ID\r\n" +
                                           "INNER JOIN CompanyDivisions ON MemberOrders.CompanyDivisionID = CompanyDivisions.ID\r\n" +
                                           "LEFT OUTER JOIN Members AS Referrer on Referrer.ID = MemberOrders.ReferredByID\r\n" +
                                           "INNER JOIN Products ON ShipmentManifest.ProductID = Products.ID\r\n" +
                                           "LEFT OUTER JOIN ProductPackaging ON ProductPackaging.ID = ShipmentManifest.PackageID\r\n" +
                                           "LEFT OUTER JOIN CompanyDivisionTaxes CompanyDivisionTaxes_1 ON Shipments.Tax1ID = CompanyDivisionTaxes_1.ID\r\n" +
                                           "LEFT OUTER JOIN CompanyDivisionTaxes CompanyDivisionTaxes_2 ON Shipments.Tax2ID = CompanyDivisionTaxes_2.ID\r\n" +
                                           "LEFT OUTER JOIN CompanyDivisionTaxes CompanyDivisionTaxes_3 ON MemberOrders.Tax1ID = CompanyDivisionTaxes_3.ID\r\n" +
                                           "LEFT OUTER JOIN CompanyDivisionTaxes CompanyDivisionTaxes_4 ON MemberOrders.Tax2ID = CompanyDivisionTaxes_4.ID\r\n" +
                                           "LEFT OUTER JOIN PaymentTypes ON MemberOrders.PaymentTypeID = PaymentTypes.ID\r\n" +
                                           "WHERE Shipments.ID = @ShipmentID ORDER BY ProductName";

        /// <summary>
        /// Each KeyValuePair holds the address as Key and the display name as Value. The method
        /// returns true only when the sender address is a valid, non-empty email, the template ID
        /// is not Guid.Empty, and a valid recipient address was found. All out values are set even
        /// when it returns false.
        /// </summary>
        public static bool CanSendStatusEmail(Guid shipmentId, IDbConnection con, out Guid emailTemplateId, out KeyValuePair<string, string> senderEmail, out KeyValuePair<string, string> destinationEmail)
        {
            string senderAddress = string.Empty;
            string senderName = string.Empty;
            string toAddress = string.Empty;
            string toName = string.Empty;
            bool individual = false;
            Guid templateId = Guid.Empty;
            Guid orderId = Guid.Empty;

            // Sender name prefers a non-empty referrer name over the division name. Sender email
            // takes the first non-empty value of referrer shipment status email, division default
            // shipment status email, division contact-form email and division email. The template
            // prefers the referrer's template, then the division default. The LEFT JOINs keep the
            // row when the order has no referrer.
            const string email = "SELECT (CASE WHEN ISNULL(Referrer.Name,'') <> '' THEN Referrer.Name ELSE CompanyDivisions.Name END) SenderName,\r\n" +
                                       "(CASE WHEN ISNULL(Referrer.ShipmentStatusEmail, '') <> '' THEN Referrer.ShipmentStatusEmail " +
                                       "WHEN ISNULL(CompanyDivisions.DefaultShipmentStatusEmail,'') <> '' THEN CompanyDivisions.DefaultShipmentStatusEmail " +
                                       "WHEN ISNULL(CompanyDivisions.ContactUsFormEmail, '') <> '' THEN CompanyDivisions.ContactUsFormEmail " +
                                       "ELSE CompanyDivisions.Email END) AS SenderEmail,\r\n" +
                                       "ISNULL(Referrer.ShipmentStatusEmailTemplateID, CompanyDivisions.DefaultShipmentStatusEmailID) AS TemplateID, Customer.Individual, Shipments.MemberOrderID\r\n" +
                                       "FROM MemberOrders INNER JOIN Shipments ON Shipments.MemberOrderID = MemberOrders.ID " +
                                       "LEFT OUTER JOIN CompanyDivisions ON CompanyDivisions.ID = MemberOrders.CompanyDivisionID " +
                                       "LEFT OUTER JOIN Members Referrer ON Referrer.ID = MemberOrders.ReferredByID " +
                                       "LEFT OUTER JOIN Members Customer ON MemberOrders.MemberID = Customer.ID\r\n" +
                                       "WHERE Shipments.ID = @ShipmentID";

            using (IDataReader r = Database.DataReader(email, con, new DBParam("ShipmentID", shipmentId)))
            {
                // Only the first row is read. If the shipment does not exist, every variable keeps
                // its default: individual stays false, orderId stays Guid.Empty, and templateId
                // stays empty, so the method returns false.
                if (r.Read())
                {
                    senderName = ConvertEx.ToStringEx(r["SenderName"]);
                    senderAddress = ConvertEx.ToStringEx(r["SenderEmail"]);
                    // A sender address that fails email validation is blanked, which makes the
                    // final check return false.
                    if (!Validation.Email(senderAddress))
                        senderAddress = string.Empty;
                    individual = ConvertEx.ToBool(r["Individual"]);
                    // The null checks come before the casts, since casting DBNull to Guid would
                    // throw.
                    if (!Validation.Null(r["TemplateID"]))
                        templateId = (Guid)r["TemplateID"];
                    if (!Validation.Null(r["MemberOrderID"]))
                        orderId = (Guid)r["MemberOrderID"];
                }
                r.Close();
            }

            // Individuals and organisations find the recipient differently: individuals through
            // their person records, organisations by preferring the person attached to the order.
            if (individual)
            {
                // Joins every MemberPersons row of the member but reads only the first one
                // returned, with no ORDER BY. With several persons, the chosen name and email
                // therefore depend on database row order. The name falls back from CorrespondsAs
                // to the person name to the member name. The email falls back from the member
                // email to the mobile email to the home email.
                const string emailIndividual = "SELECT (CASE WHEN MemberPersons.CorrespondsAs <> '' THEN MemberPersons.CorrespondsAs " +
                                                          "WHEN MemberPersons.Name <> '' THEN MemberPersons.Name ELSE Members.Name END) AS CustomerName,\r\n" +
                                                          "(CASE WHEN Members.Email <> '' THEN Members.Email WHEN MemberPersons.MobileEmail <> '' THEN MemberPersons.MobileEmail ELSE MemberPersons.HomeEmail END) AS CustomerEmail \r\n" +
                                                   "FROM MemberOrders " +
                                                   "INNER JOIN Members ON MemberOrders.MemberID = Members.ID " +
                                                   "INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID " +
                                                   "WHERE MemberOrders.ID = @OrderID";

                using (IDataReader emails = Database.DataReader(emailIndividual, con, new DBParam("OrderID", orderId)))
                {
                    if (emails.Read())
                    {
                        toName = ConvertEx.ToStringEx(emails["CustomerName"]);
                        // toName is set even when the email is invalid. In that case toAddress
                        // stays empty and the method returns false.
                        if (Validation.Email(ConvertEx.ToStringEx(emails["CustomerEmail"])))
                            toAddress = ConvertEx.ToStringEx(emails["CustomerEmail"]);
                    }
                    emails.Close();
                }
            }
            else
            {
                // OrderPerson is the member person attached to the order, and ISNULL turns a
                // missing one into empty strings. The customer name falls back from CorrespondsAs
                // to Alias to Name.
                const string sql = "SELECT Customer.Email AS CustomerEmail, (CASE WHEN Customer.CorrespondsAs <> '' THEN Customer.CorrespondsAs WHEN Customer.Alias <> '' THEN Customer.Alias ELSE Customer.Name END) AS CustomerName,\r\n" +
                                             "ISNULL((CASE WHEN OrderPerson.CorrespondsAs <> '' THEN OrderPerson.CorrespondsAs ELSE OrderPerson.Name END),'') AS OrderPersonName, " +
                                             "ISNULL((CASE WHEN OrderPerson.Email <> '' THEN OrderPerson.Email ELSE OrderPerson.MobileEmail END), '') AS OrderPersonEmail\r\n" +
                                   "FROM MemberOrders INNER JOIN Members Customer ON MemberOrders.MemberID = Customer.ID " +
                                   "LEFT OUTER JOIN MemberPersons OrderPerson ON MemberOrders.MemberPersonID = OrderPerson.ID WHERE MemberOrders.ID = @OrderID";
                using (IDataReader emails = Database.DataReader(sql, con, new DBParam("OrderID", orderId)))
                {
                    if (emails.Read())
                    {
                        // The ordering person is used only when their email is non-empty and
                        // valid. Otherwise both name and address come from the customer, so an
                        // ordering person with an invalid email makes the customer the recipient.
                        if (!Validation.Empty(emails["OrderPersonEmail"]) && Validation.Email(ConvertEx.ToStringEx(emails["OrderPersonEmail"])))
                        {
                            toName = ConvertEx.ToStringEx(emails["OrderPersonName"]);
                            toAddress = ConvertEx.ToStringEx(emails["OrderPersonEmail"]);
                        }
                        else
                        {
                            toName = ConvertEx.ToStringEx(emails["CustomerName"]);
                            if (Validation.Email(ConvertEx.ToStringEx(emails["CustomerEmail"])))
                                toAddress = ConvertEx.ToStringEx(emails["CustomerEmail"]);
                        }
                    }
                    emails.Close();
                }

            }

            emailTemplateId = templateId;
            senderEmail = new KeyValuePair<string, string>(senderAddress, senderName);
            destinationEmail = new KeyValuePair<string, string>(toAddress, toName);
            // Sender and recipient addresses were already blanked when invalid, so checking for
            // emptiness here is enough.
            return (!Validation.Empty(senderEmail.Key) && !Guid.Empty.Equals(templateId) && !Validation.Empty(destinationEmail.Key));
        }

        /// <summary>
        /// Returns the subject as Key and the HTML body as Value; if the template is missing or its
        /// body is empty, both are empty strings. Tracking links go into the body without HTML
        /// encoding, and every other value is HTML-encoded there. The subject receives every value
        /// without encoding.
        /// </summary>
        public static KeyValuePair<string,string> ProcessTemplate(Guid shipmentId, Guid templateId, string trackingLinkEvolutionSite, string trackingLinkExternalSite, IDbConnection con)
        {
            string content = string.Empty;
            string subject = string.Empty;
            const string sql = "SELECT Email, Subject FROM EmailTemplates WHERE ID = @ID";

            using (IDataReader reader = Database.DataReader(sql, con, new DBParam("ID", templateId)))
            {
                if (reader.Read())
                {
                    content = ConvertEx.ToStringEx(reader.GetValue(0));
                    subject = ConvertEx.ToStringEx(reader.GetValue(1));
                }
                reader.Close();
            }

            // Stops before the shipment query when there is no body to fill.
            if (Validation.Empty(content))
                return new KeyValuePair<string, string>(string.Empty, string.Empty);

            Dictionary<string, string> v = new Dictionary<string,string>();

            // All rows are kept: the first supplies the header placeholders and every row supplies
            // one copy of the item block.
            DataTable dt = Database.DataTable(ShipmentSql, con, new DBParam("ShipmentID", shipmentId));
            DataRow row;
            // With no rows, a new row built from the table's schema is used. Every column lookup
            // still finds its column, with DBNull as the value, instead of indexing a row that
            // does not exist.
            if (dt.Rows.Count == 0)
                row = dt.NewRow();
            else
                row = dt.Rows[0];

            string customerName = ConvertEx.ToStringEx(row["CustomerName"]);

            // For individuals, Parse.Name splits the name into parts. customerName is then rebuilt
            // from the title, first, middle, last and generation parts, joined with spaces through
            // Append, so {customer.name} and the attention-to fallback below use this rebuilt
            // form. Organisations put the whole name into {customer.name.last} and leave the other
            // parts empty.
            if (ConvertEx.ToBool(row["CustomerIsIndividual"]))
            {
                v.Add("{customer.name.salutation}", Parse.Name(customerName, NameParts.Title).Replace("NA", string.Empty));
                v.Add("{customer.name.first}", Parse.Name(customerName, NameParts.FirstWord));
                v.Add("{customer.name.middle}", Parse.Name(customerName, NameParts.MiddleWords));
                v.Add("{customer.name.last}", Parse.Name(customerName, NameParts.LastWord));
                v.Add("{customer.name.suffix}", Parse.Name(customerName, NameParts.Generation));
                string formattedName = Parse.Name(customerName, NameParts.Title).Replace("NA", string.Empty).Trim();
                formattedName = formattedName.Append(Parse.Name(customerName, NameParts.FirstWord), " ");
                formattedName = formattedName.Append(Parse.Name(customerName, NameParts.MiddleWords), " ");
                formattedName = formattedName.Append(Parse.Name(customerName, NameParts.LastWord), " ");
                formattedName = formattedName.Append(Parse.Name(customerName, NameParts.Generation), " ");
                customerName = formattedName;
            }
            else
            {
                v.Add("{customer.name.salutation}", string.Empty);
                v.Add("{customer.name.first}", string.Empty);
                v.Add("{customer.name.middle}", string.Empty);
                v.Add("{customer.name.last}", customerName);
                v.Add("{customer.name.suffix}", string.Empty);
            }


            v.Add("{customer.name}", customerName);
            v.Add("{customer.accountno}", ConvertEx.ToStringEx(row["AccountNo"]));
            v.Add("{customer.phone}", ConvertEx.ToStringEx(row["CustomerPhone"]));
            v.Add("{customer.email}", ConvertEx.ToStringEx(row["CustomerEmail"]));
            v.Add("{customer.billingaddress}", ConvertEx.ToStringEx(row["BillingAddress"]));
            v.Add("{customer.shippingaddress}", ConvertEx.ToStringEx(row["ShippingAddress"]));

            // {customer.shippingaddress.name} uses the order's shipping address identifier when it
            // is set. Otherwise an individual gets the first and last words of the rebuilt name,
            // and an organisation gets the raw CustomerName column.
            string shippingAddressAttentionTo = ConvertEx.ToStringEx(row["ShippingAddressIdentifier"]);
            if(Validation.Empty(shippingAddressAttentionTo))
            {
                if (ConvertEx.ToBool(row["CustomerIsIndividual"]))
                {
                    shippingAddressAttentionTo = (Parse.Name(customerName, NameParts.FirstWord) + " " +
                        Parse.Name(customerName, NameParts.LastWord)).Trim();
                }
                else
                {
                    shippingAddressAttentionTo = ConvertEx.ToStringEx(row["CustomerName"]);
                }
            }
            v.Add("{customer.shippingaddress.name}", shippingAddressAttentionTo);
            v.Add("{customer.shippingaddress.attentionto}", ConvertEx.ToStringEx(row["ShippingAddressAttentionTo"]));                  
            v.Add("{order.ordernumber.prefix}", ConvertEx.ToStringEx(row["OrderNoPrefix"]));
            v.Add("{order.ordernumber}", ConvertEx.ToStringEx(row["OrderNo"]));
            v.Add("{order.ordernumber.complete}", ConvertEx.ToStringEx(row["OrderNoComplete"]));
            v.Add("{order.po}", ConvertEx.ToStringEx(row["OrderPO"]));
            // Dates are checked for DBNull first and then formatted with the current culture's
            // short date pattern.
            v.Add("{order.date}", Validation.Null(row["OrderDate"]) ? string.Empty : ConvertEx.ToDate(row["OrderDate"]).ToShortDateString());

            // The stored card number is decrypted. When the result is longer than four characters,
            // the card type is detected from the full number and the number is cut to its last
            // four characters, so a 16-character result keeps characters 13 to 16. cardType stays
            // empty when no type can be determined.
            string cardNo = StringEx.DecryptString(row["OrderCardNo"], "~");
            string cardType = string.Empty;

            if (!Validation.Empty(cardNo) && cardNo.Length > 4)
            {
                Validation.CardTypes? cType = Validation.DetermineCreditCardType(cardNo);
                if (cType.HasValue)
                    cardType = cType.Value.ToString();
                cardNo = cardNo.Substring(cardNo.Length - 4);
            }

            v.Add("{order.creditcard.number}", cardNo);
            v.Add("{order.creditcard.type}", cardType);
            // Amounts use the current culture's "N2" format, so 1234.5 becomes "1,234.50" under an
            // English (US) culture. {order.shipping.cost} comes from the shipment's Shipping
            // column, not from the order.
            v.Add("{order.subtotal}", ConvertEx.ToDecimal(row["OrderSubTotal"]).ToString("N2"));
            v.Add("{order.grandtotal}", ConvertEx.ToDecimal(row["OrderGrandTotal"]).ToString("N2"));
            v.Add("{order.shipping.cost}", ConvertEx.ToDecimal(row["Shipping"]).ToString("N2"));            
            v.Add("{order.tax1.name}", ConvertEx.ToStringEx(row["OrderTax1Name"]));
            v.Add("{order.tax1.cost}", ConvertEx.ToDecimal(row["OrderTax1Amount"]).ToString("N2"));
            v.Add("{order.tax2.name}", ConvertEx.ToStringEx(row["OrderTax2Name"]));
            v.Add("{order.tax2.cost}", ConvertEx.ToDecimal(row["OrderTax2Amount"]).ToString("N2"));
            v.Add("{order.discount}", ConvertEx.ToDecimal(row["OrderDiscountAmount"]).ToString("N2"));
            v.Add("{shipment.grandtotal}", ConvertEx.ToDecimal(row["Total"]).ToString("N2"));
            v.Add("{shipment.tax1.name}", ConvertEx.ToStringEx(row["Tax1Name"]));
            v.Add("{shipment.tax1.cost}", ConvertEx.ToDecimal(row["Tax1Amount"]).ToString("N2"));
            v.Add("{shipment.tax2.name}", ConvertEx.ToStringEx(row["Tax2Name"]));
            v.Add("{shipment.tax2.cost}", ConvertEx.ToDecimal(row["Tax2Amount"]).ToString("N2"));
            v.Add("{shipment.method}", ConvertEx.ToStringEx(row["ShippingMethod"]));
            v.Add("{shipment.shipdate}", Validation.Null(row["ShipmentDate"]) ? string.Empty : ConvertEx.ToDate(row["ShipmentDate"]).ToShortDateString());
            v.Add("{shipment.trackingno}", ConvertEx.ToStringEx(row["TrackingNumber"]));            
            v.Add("{evolutionwebsite.trackinglink}", trackingLinkEvolutionSite);
            v.Add("{shippingservice.trackinglink}", trackingLinkExternalSite);

            v.Add("{division.name}", ConvertEx.ToStringEx(row["CompanyDivisionName"]));
            // The sender placeholders take every field from the referrer whenever the order has a
            // referrer ID, and from the division otherwise, with no per-field fallback between the
            // two.
            bool useDivisionSender = Validation.Null(row["ReferredByID"]);
            v.Add("{sender.name}", ConvertEx.ToStringEx(useDivisionSender ? row["CompanyDivisionName"] : row["ReferrerName"]));
            v.Add("{sender.address}", ConvertEx.ToStringEx(useDivisionSender ? row["CompanyDivisionAddress"] : row["ReferrerAddress"]));
            string senderPhone = ConvertEx.ToStringEx(useDivisionSender ? row["CompanyDivisionPhone"] : row["ReferrerPhone"]);
            // The extension is appended only when it is non-empty, so phone P with extension 12
            // gives "P Ext: 12".
            if (!Validation.Empty(useDivisionSender ? row["CompanyDivisionPhoneExt"] : row["ReferrerPhoneExt"]))
                senderPhone += " Ext: " + (useDivisionSender ? row["CompanyDivisionPhoneExt"] : row["ReferrerPhoneExt"]);
            v.Add("{sender.phone}", senderPhone);
            v.Add("{sender.email}", ConvertEx.ToStringEx(useDivisionSender ? row["DivisionEmailAddress"] : row["ReferrerEmailAddress"]));

            // Literal '$' characters in the body and in the values are turned into the HTML entity
            // "&#36;". This stops Regex.Replace from reading them as substitution references such
            // as $1.
            content = content.Replace("$", "&#36;");
            // Each key is used as a case-insensitive regex pattern. The closing brace keeps
            // "{customer.name}" from matching inside "{customer.name.first}".
            foreach (KeyValuePair<string, string> kv in v)
            {
                if (Validation.Empty(kv.Key))
                    continue;

                // Tracking links skip HTML encoding so a URL can sit inside markup. All other
                // values pass through HtmlText, which also turns '$' into an entity.
                bool isTrackingLink = kv.Key == "{evolutionwebsite.trackinglink}" || kv.Key == "{shippingservice.trackinglink}";

                // Replace everything except the order details template.
                content = RegexReplace(content, kv.Key, isTrackingLink ? kv.Value : HtmlText(kv.Value));
                // The subject gets the raw values, without HTML encoding.
                subject = RegexReplace(subject, kv.Key, kv.Value);
            }

            // Everything in this block handles the repeating item section. Any exception is
            // swallowed, and the subject and body filled so far are returned without item
            // expansion, for example when the shipment query returned no rows and Rows[0] throws.
            try
            {
                object orderId = dt.Rows[0]["OrderID"];
                IDictionary<Guid, string> shippedStatus;
                if (!Validation.Null(orderId))
                {
                    using (CallatorContainer context = ApplicationSettings.CreateDataContext())
                    {
                        // Shipped status per order detail ID comes from
                        // Order.DetermineShippedStatusForOrderDetails, using a data context that
                        // is created and disposed just for this call. Without an order ID the map
                        // is empty, and every item shows "Not Available".
                        shippedStatus = Order.DetermineShippedStatusForOrderDetails((Guid)orderId, context);
                    }
                }
                else
                {
                    shippedStatus = new Dictionary<Guid, string>();
                }

                // Handle the order details.
                Regex r = new Regex("(<!--.*{item.detailtemplate.start}.*-->)(.*)(<!--.*{item.detailtemplate.end}.*-->)",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);

                // Group 2 is the text between the markers. The pattern is greedy and Singleline,
                // so it spans from the first start marker to the last end marker, across line
                // breaks. The first form needs each marker inside an HTML comment; if it finds
                // nothing, bare markers are tried next.
                string filterTemplate = r.Match(content).Groups[2].Value;

                if (Validation.Empty(filterTemplate))
                {
                    // r is reassigned here so that the replacement below removes the bare markers
                    // that were actually found.
                    r = new Regex("({item.detailtemplate.start})(.*)({item.detailtemplate.end})",
                        RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    filterTemplate = r.Match(content).Groups[2].Value;
                }

                // If neither form matched, the body keeps no expanded item rows.
                if (!Validation.Empty(filterTemplate))
                {
                    StringBuilder sb = new StringBuilder();

                    // The block is copied once per manifest row, in the query's product-name
                    // order, so three rows give three copies appended in sequence.
                    foreach (DataRow orderDetailsRow in dt.Rows)
                    {
                        string filterResult = filterTemplate;
                        filterResult = RegexReplace(filterResult, "{item.product.name}", HtmlText(ConvertEx.ToStringEx(orderDetailsRow["ProductName"])));
                        filterResult = RegexReplace(filterResult, "{item.product.model}", HtmlText(ConvertEx.ToStringEx(orderDetailsRow["ModelNo"])));
                        filterResult = RegexReplace(filterResult, "{item.units}", HtmlText(ConvertEx.ToStringEx(orderDetailsRow["ShipmentItemQuantity"])));
                        filterResult = RegexReplace(filterResult, "{item.product.type}", HtmlText(ConvertEx.ToStringEx(orderDetailsRow["PackagingPackageName"])));
                        // {item.cost} is the order detail's Cost formatted with N2, not
                        // ShipmentItemTotalCost.
                        filterResult = RegexReplace(filterResult, "{item.cost}", ConvertEx.ToDecimal(orderDetailsRow["OrderItemCost"]).ToString("N2"));

                        string shippingStatus = string.Empty;
                        // TryGetValue sets shippingStatus to null when the item has no entry, and
                        // the next check treats null as empty.
                        if (!Validation.Null(orderId) && !Validation.Null(orderDetailsRow["ManifestItemID"]))
                        {
                            shippedStatus.TryGetValue((Guid)orderDetailsRow["ManifestItemID"], out shippingStatus);
                        }

                        // A missing, empty or "N/A" status, in any case, is displayed as "Not
                        // Available".
                        if (Validation.Empty(shippingStatus) || shippingStatus.Equals("N/A", StringComparison.CurrentCultureIgnoreCase))
                            shippingStatus = "Not Available";

                        filterResult = RegexReplace(filterResult, "{item.shippingstatus}", HtmlText(shippingStatus));

                        sb.Append(filterResult);
                    }

                    // Replaces the whole match, markers included, with the expanded rows. HtmlText
                    // has already turned '$' into an entity, so the row text is not read as
                    // substitution syntax.
                    content = r.Replace(content, sb.ToString());


                }
            }
            catch
            {
            }

            return new KeyValuePair<string, string>(subject, content);
        }

        /// <summary>
        /// Null becomes an empty string. The value is HTML-encoded, and then every '$' becomes
        /// "&amp;#36;", so the result can serve as a Regex.Replace replacement without '$' being
        /// read as a group reference.
        /// </summary>
        private static string HtmlText(string value)
        {
            return System.Net.WebUtility.HtmlEncode(value ?? string.Empty).Replace("$", "&#36;");
        }

        /// <summary>
        /// key is used as a regular expression pattern rather than literal text and is matched
        /// case-insensitively. value is a replacement string in which '$' sequences have special
        /// meaning.
        /// </summary>
        private static string RegexReplace(string original, string key, string value)
        {
            return Regex.Replace(original, key, value,
                                 RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        #endregion
    }
}
