/*
 * Static helpers for Contact that find existing contacts, total money owed or paid, and filter
 * contacts by employee. The lookups build a SQL WHERE clause piece by piece with StringEx.Append
 * and a matching DBParam list, run it for member IDs, then load the chosen ID as a Contact through
 * DataContext.ContactSet. The money helpers either net completed invoices against payments within
 * a date range, or defer to the database functions ContactBalance and PaymentTotal. Some of them
 * recurse through PaymentDetails rows applied to an item. Overloads delegate to one another, and
 * the post-dated variants pass the calendar's maximum date so no date cut-off applies.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Caltanex.Text;

namespace Evolution.API
{
    public partial class Contact
    {
        #region Static Methods
        public static Evolution.API.Contact ContactExists(CallatorContainer DataContext, string Name, string PhoneNo, string Email, Boolean IgnoreLeads)
        {
            string strSearch = string.Empty;
            List<DBParam> parameters = new List<DBParam>();

            if (Name != null && Name != string.Empty)
            {
                StringEx.Append(ref strSearch, "Name = @Name", " OR ");
                parameters.Add(new DBParam("Name", Name));
            }

            if (PhoneNo != null && PhoneNo != string.Empty)
            {
                // The phone number is matched as a suffix of any of the eight phone columns. For
                // example, "5551234" matches a stored "4165551234". All eight columns share the
                // one @PhoneNo parameter.
                string temp = "(Phone1 LIKE '%' + @PhoneNo OR Phone2 LIKE '%' + @PhoneNo OR Cell LIKE '%' + @PhoneNo OR Tollfree LIKE '%' + @PhoneNo OR SecondaryPhone1 LIKE '%' + @PhoneNo OR SecondaryPhone2 LIKE '%' + @PhoneNo OR SecondaryCell LIKE '%' + @PhoneNo OR SecondaryTollfree LIKE '%' + @PhoneNo)";
                StringEx.Append(ref strSearch, temp, " OR ");
                parameters.Add(new DBParam("PhoneNo", PhoneNo));
            }

            // The wrap makes the OR group bind as one unit. Without it, SQL's higher AND
            // precedence would attach the Email and lead tests only to the phone condition, and a
            // bare name match would pass them.
            if (strSearch != string.Empty) strSearch = "(" + strSearch + ")";

            if (Email != null && Email != string.Empty)
            {
                StringEx.Append(ref strSearch, "Email = @Email", " AND ");
                parameters.Add(new DBParam("Email", Email));
            }

            // With IgnoreLeads set, only members whose MemberType is below 5 can match. This is
            // ANDed onto whatever search exists, so IgnoreLeads alone still produces a query.
            if (IgnoreLeads)
                StringEx.Append(ref strSearch, "Members.MemberType < 5", " AND ");

            if (strSearch != string.Empty)
            {
                using (IDbConnection con = ApplicationSettings.Connection)
                {
                    // Only one ID comes back and the SELECT has no ORDER BY, so when several
                    // members match, this code does not decide which ID is used.
                    var ContactID = Database.Value("SELECT ID FROM Members WHERE " + strSearch, con, parameters.ToArray());

                    // The raw ID is cast to Guid and loaded as a Contact entity through
                    // DataContext. FirstOrDefault yields null if the context has no such contact.
                    if (!Caltanex.Validation.Null(ContactID))
                        return (from contact in DataContext.ContactSet where contact.ID == (Guid)ContactID select contact).FirstOrDefault<Evolution.API.Contact>();
                    else
                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// The Boolean overload differs from the Contact-returning one only by argument order, with
        /// IgnoreLeads second. Swapping arguments therefore silently picks the other overload.
        /// </summary>
        public static Boolean ContactExists(CallatorContainer DataContext, Boolean IgnoreLeads, string Name, string PhoneNo, string Email)
        {
            return ContactExists(DataContext, Name, PhoneNo, Email, IgnoreLeads) != null;
        }

        /// <summary>
        /// The result is the sum of GrandTotal plus InterestAssigned for completed invoices billed
        /// to the member, minus payments whose PaymentTypes.ItemType is 2 or 6, both within the
        /// same day range. For example, invoices of 1000 with interest of 20 and payments of 300
        /// give 720.
        /// </summary>
        public static decimal TotalInvoiced(Guid MemberID, DateTime StartDate, DateTime EndDate, IDbConnection con)
        {
            decimal ret = 0.00m;

            object total = Database.Value("SELECT SUM(GrandTotal) + SUM(InterestAssigned) as theTotal FROM Invoices WHERE BillToMemberID = '" + MemberID +
                                          "' AND InvoiceDate >= @StartDate AND InvoiceDate < @EndDate AND Complete = 1", con,
                                          new DBParam("StartDate", StartDate.Date),
                                          new DBParam("EndDate", EndDate.Date.AddDays(1)));
            // The times of day are dropped from both dates, and EndDate is passed as the next
            // midnight, so anything stamped later on EndDate is still included.
            if (total != null && total != DBNull.Value)
                ret += Convert.ToDecimal(total);

            // If no payment falls in the range, SUM yields NULL, the check below skips it and
            // nothing is subtracted. The result goes negative when payments exceed invoices.
            total = Database.Value("SELECT SUM(Payments.Amount) AS theTotal FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6) AND (MemberID = '" + MemberID +
                                   "') AND (DateOfPayment >= @StartDate) AND (DateOfPayment < @EndDate)", con, new DBParam("StartDate", StartDate.Date), new DBParam("EndDate", EndDate.Date.AddDays(1)));
            if (total != null && total != DBNull.Value)
                ret -= Convert.ToDecimal(total);

            return ret;
        }

        /// <summary>
        /// Same netting as the overload above, but both queries are also restricted to one
        /// CompanyDivisionID and every value is passed as a parameter.
        /// </summary>
        public static decimal TotalInvoiced(Guid DivisionID, Guid MemberID, DateTime StartDate, DateTime EndDate, IDbConnection con)
        {
            decimal ret = 0.00m;


            object total = Database.Value("SELECT SUM(GrandTotal) + SUM(InterestAssigned) as theTotal FROM Invoices " +
                                          "WHERE CompanyDivisionID = @DivisionID AND BillToMemberID = @MemberID AND InvoiceDate >= @StartDate AND InvoiceDate < @EndDate " +
                                          "AND Complete = 1",
                                     con,
                                     new DBParam("StartDate", StartDate.Date),
                                     new DBParam("EndDate", EndDate.Date.AddDays(1)),
                                     new DBParam("MemberID", MemberID),
                                     new DBParam("DivisionID", DivisionID));
            if (total != null && total != DBNull.Value)
                ret += Convert.ToDecimal(total);

            total = Database.Value("SELECT SUM(Payments.Amount) AS theTotal FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID " +
                                   "WHERE (CompanyDivisionID = @DivisionID) AND (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6) AND (MemberID = @MemberID) " +
                                   "AND (DateOfPayment >= @StartDate) AND (DateOfPayment < @EndDate)",
                                   con,
                                   new DBParam("DivisionID", DivisionID),
                                   new DBParam("StartDate", StartDate.Date),
                                   new DBParam("EndDate", EndDate.Date.AddDays(1)),
                                   new DBParam("MemberID", MemberID));
            if (total != null && total != DBNull.Value)
                ret -= Convert.ToDecimal(total);

            return ret;
        }

        /// <summary>
        /// Each detail row applied to ItemID adds its amount unless its payment's ID equals ID. The
        /// method then recurses twice, treating both the payment's ID and the detail's ID as new
        /// ItemIDs, so amounts applied against those are counted too. An excluded payment's own
        /// amount is skipped, but nested amounts beneath it are still added. Recursion stops where
        /// a query returns no rows.
        /// </summary>
        public static decimal AllPaymentTotal(Guid ItemID, Guid ID, IDbConnection con)
        {
            decimal total = 0;
            using (IDataReader reader = Database.DataReader("SELECT Payments.ID, PaymentDetails.ID AS PaymentDetailID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'", con))
            {
                while (reader.Read())
                {
                    if (!((Guid)reader["ID"]).Equals(ID))
                        total += Convert.ToDecimal(reader["Amount"]);
                    total += AllPaymentTotal((Guid)reader["ID"], ID, con);
                    total += AllPaymentTotal((Guid)reader["PaymentDetailID"], ID, con);
                }
            }
            return total;
        }

        /// <summary>
        /// For each detail applied to ItemID, its amount is added along with that payment's
        /// post-dated total from dbo.PaymentTotal. Unlike AllPaymentTotal, it does not recurse into
        /// the details' own IDs.
        /// </summary>
        public static decimal APPaymentTotalWithPostDates(Guid ItemID, IDbConnection con)
        {
            decimal total = 0;
            using (IDataReader reader = Database.DataReader("SELECT Payments.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'", con))
            {
                while (reader.Read())
                {
                    total += Convert.ToDecimal(reader["Amount"]);
                    total += PaymentTotalWithPostDates((Guid)reader["ID"], con);
                }
            }
            return total;
        }

        public static decimal Balance(Guid MemberID, IDbConnection con)
        {
            return Balance(MemberID, DateTime.Today, con);
        }

        //Includes post dated payments
        public static decimal PDBalance(Guid MemberID, IDbConnection con)
        {
            // AsOf is the latest date the current culture's calendar supports, so no payment is
            // too far in the future to count.
            return Balance(MemberID, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Calendar.MaxSupportedDateTime, con);
        }

        /// <summary>
        /// The division comes from CurrentUser.Division, so the same member can show different
        /// balances to users in different divisions. AsOf.Date drops the time of day, and the
        /// function's fourth argument is passed as null.
        /// </summary>
        public static decimal Balance(Guid MemberID, DateTime AsOf, IDbConnection con)
        {
            return Database.DecimalValue("SELECT  dbo.ContactBalance(@MemberID, @AsOf, @DivisionID, null)", con,
                new DBParam("MemberID", MemberID), 
                new DBParam("AsOf", AsOf.Date),
                new DBParam("DivisionID", CurrentUser.Division.ID));
        }

        /// <summary>
        /// This overload takes the division explicitly instead of reading it from CurrentUser.
        /// </summary>
        public static decimal Balance(Guid MemberID, DateTime AsOf, Guid CompanyDivisionID, IDbConnection con)
        {
            return Database.DecimalValue("SELECT  dbo.ContactBalance(@MemberID, @AsOf, @DivisionID, null)", con,
                new DBParam("MemberID", MemberID),
                new DBParam("AsOf", AsOf.Date),
                new DBParam("DivisionID", CompanyDivisionID));
        }

        /// <summary>
        /// Only the date part of dtAsOf reaches dbo.PaymentTotal.
        /// </summary>
        public static decimal PaymentTotal(Guid PaymentID, DateTime dtAsOf, IDbConnection con)
        {
            return Database.DecimalValue("SELECT dbo.PaymentTotal(@PaymentID, @AsOf)", con,
                new DBParam("PaymentID", PaymentID),
                new DBParam("AsOf", dtAsOf.Date));
        }

        public static decimal PaymentTotalWithPostDates(Guid PaymentID, IDbConnection con)
        {
            return PaymentTotal(PaymentID, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Calendar.MaxSupportedDateTime, con);
        }

        /// <summary>
        /// The first level follows only payment IDs, and does so through AllPaymentTotal rather
        /// than this method. Deeper levels therefore also follow detail IDs, and rows whose payment
        /// ID equals ID are skipped at every level.
        /// </summary>
        public static decimal AllAPPaymentTotal(Guid ItemID, Guid ID, IDbConnection con)
        {
            decimal total = 0;
            using (IDataReader reader = Database.DataReader("SELECT Payments.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType <> 4) AND ItemID = '" + ItemID + "'", con))
            {
                while (reader.Read())
                {
                    if (!((Guid)reader["ID"]).Equals(ID))
                        total += Convert.ToDecimal(reader["Amount"]);
                    total += AllPaymentTotal((Guid)reader["ID"], ID, con);
                }
            }
            return total;
        }

        /// <summary>
        /// Adds details applied to ItemID that are dated strictly after dtAsOf's date, so a detail
        /// dated on dtAsOf itself is not counted. When paymentCleared is set, only payments with
        /// Status 2 count. The recursion uses the detail's own ID as the next ItemID, not the
        /// payment's ID.
        /// </summary>
        public static decimal PostDatePayments(Guid ItemID, DateTime dtAsOf, bool paymentCleared, System.Data.SqlClient.SqlConnection con)
        {
            decimal total = 0;
            
            IDataReader reader = null;

            if (paymentCleared)
                reader = Database.DataReader("SELECT PaymentDetails.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType <> 4) AND ItemID = @ItemID AND [Date] > @AsOf AND Payments.Status = 2", con,
                                             new DBParam("AsOf", dtAsOf.Date),
                                             new DBParam("ItemID", ItemID));
            else
                reader = Database.DataReader("SELECT PaymentDetails.ID, PaymentDetails.Amount FROM PaymentDetails INNER JOIN Payments ON PaymentDetails.PaymentID = Payments.ID INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType <> 4) AND ItemID = @ItemID AND [Date] > @AsOf", con,
                                             new DBParam("AsOf", dtAsOf.Date),
                                             new DBParam("ItemID", ItemID));

            // Both branches assign reader, so this single using block disposes whichever query
            // ran.
            using(reader)
            {
                while (reader.Read())
                {
                    total += Convert.ToDecimal(reader["Amount"]);
                    total += PostDatePayments((Guid)reader["ID"],dtAsOf, paymentCleared, con);
                }
            }
            return total;
        }

        /// <summary>
        /// Phone and email are ANDed and grouped, then ORed with the address test, and that group
        /// is ANDed with the company filter. With all three given, the clause is "((phone AND
        /// email) OR address) AND Members.Individual = 0 ...". With none given, every non-deleted,
        /// non-individual member of the type matches.
        /// </summary>
        public static Evolution.API.Contact LookupCompany(CallatorContainer DataContext, Evolution.API.ContactTypes ContactType, Evolution.API.Design.Address Address, string PhoneNo, string Email)
        {
            string strSearch = string.Empty;
            List<DBParam> parameters = new List<DBParam>();

            if (PhoneNo != null && PhoneNo != string.Empty)
            {
                string temp = "(Phone1 LIKE '%' + @PhoneNo OR Phone2 LIKE '%' + @PhoneNo OR Cell LIKE '%' + @PhoneNo OR Tollfree LIKE '%' + @PhoneNo OR SecondaryPhone1 LIKE '%' + @PhoneNo OR SecondaryPhone2 LIKE '%' + @PhoneNo OR SecondaryCell LIKE '%' + @PhoneNo OR SecondaryTollfree LIKE '%' + @PhoneNo)";
                StringEx.Append(ref strSearch, temp, " AND ");
                parameters.Add(new DBParam("PhoneNo", PhoneNo));
            }

            if (Email != null && Email != string.Empty)
            {
                StringEx.Append(ref strSearch, "Email = @Email", " AND ");
                parameters.Add(new DBParam("Email", Email));
            }

            if (Address != null)
            {
                if (strSearch != string.Empty) strSearch = "(" + strSearch + ")";
                // The Address object is turned into SQL text by ConvertEx.ToSQLString and compared
                // with LIKE against both the primary and secondary address columns.
                StringEx.Append(ref strSearch, "(Members.Address LIKE '" + Caltanex.ConvertEx.ToSQLString(Address) + "' OR Members.SecondaryAddress LIKE '" + Caltanex.ConvertEx.ToSQLString(Address) + "')", " OR ");
            }

            if (strSearch != string.Empty) strSearch = "(" + strSearch + ")";

            // Individuals and deleted members are always excluded. A specific ContactType is
            // written into the SQL as its byte value.
            if (ContactType != Evolution.API.ContactTypes.Any)
                StringEx.Append(ref strSearch, "Members.MemberType = " + (byte)ContactType + " AND Members.Individual = 0 AND Members.Deleted = 0", " AND ");
            else
                StringEx.Append(ref strSearch, "(Members.Individual = 0 AND Members.Deleted = 0)", " AND ");

            if (strSearch != string.Empty)
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(ApplicationSettings.ConnectionString))
                {
                    using (IDataReader reader = Database.DataReader("SELECT ID FROM Members WHERE " + strSearch, con, parameters.ToArray()))
                    {
                        // A contact is returned only when exactly one row matches. No row, or a
                        // second row, both give null, so an ambiguous lookup returns nothing
                        // rather than an arbitrary match.
                        if (!reader.Read())
                            return null;

                        Guid contactID = (Guid)reader["ID"];

                        if (reader.Read())
                            return null;
                        else
                            return (from contact in DataContext.ContactSet where contact.ID == contactID select contact).FirstOrDefault<Evolution.API.Contact>();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Searches companies of any contact type.
        /// </summary>
        public static Evolution.API.Contact LookupCompany(CallatorContainer DataContext, Evolution.API.Design.Address Address, string PhoneNo, string Email)
        {
            return Evolution.API.Contact.LookupCompany(DataContext, ContactTypes.Any, Address, PhoneNo, Email);
        }

        /// <summary>
        /// Applies the filter for the employee currently signed in, taken from CurrentUser.
        /// </summary>
        public static IQueryable<Contact> ReturnSecurityFilteredResults(CallatorContainer DataContext)
        {
            return Contact.ReturnSecurityFilteredResults(CurrentUser.Employee.ID, DataContext);
        }

        /// <summary>
        /// The contacts an employee may see: all of them for an administrator profile; otherwise
        /// every contact not marked Private, and a private one only when the employee entered it,
        /// owns it as sales rep or is one of its assigned employees.
        /// </summary>
        public static IQueryable<Contact> ReturnSecurityFilteredResults(Guid EmployeeID, CallatorContainer DataContext)
        {
            // An EmployeeID with no matching employee fails this test, so it falls through to the
            // private-contact filter.
            if (DataContext.EmployeeSet.Any(e => e.ID == EmployeeID && e.SecurityProfile.Administrator))
                return DataContext.ContactSet;
            return DataContext.ContactSet.Where(c => !c.Private || c.EnteredBy == EmployeeID || c.SalesRepID == EmployeeID || c.AssignedEmployees.Any(a => a.EmployeeID == EmployeeID));
        }

        /// <summary>
        /// The same filter narrowed to one contact: empty when the employee may not see it.
        /// </summary>
        public static IQueryable<Contact> ReturnSecurityFilteredResults(Guid EmployeeID, Guid ContactID, CallatorContainer DataContext)
        {
            // The ID test is composed onto the IQueryable, so the query stays deferred until the
            // caller enumerates it.
            return ReturnSecurityFilteredResults(EmployeeID, DataContext).Where(c => c.ID == ContactID);
        }

        #endregion
    }
}
