/*
 * Tests the program's database layer by running static bodies through RunInDomain with StandIn.
 * Each body opens ApplicationSettings.Connection or a data context, writes rows with
 * Database.SaveRecordToDB, and reports what it reads as strings through Out; most bodies also
 * delete what they wrote. The [Fact] that runs a body compares the returned string array with the
 * expected values. Values the test passes in, such as a Guid or a name, are read inside the body
 * from In. WithOrders builds one set of linked users, divisions, products and orders for the two
 * order list cases and removes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.SqlServer
{
	/// <summary>
	/// The program's own database code against its database: SQL Server played by the stand-in in
	/// stubs/SqlServer on PostgreSQL, which stubs/SqlServer/start.sh starts (.ci/run runs it first).
	/// ApplicationSettings is static, so each case runs in an AppDomain of its own, configured as a web
	/// site whose Instance settings point at the stand-in.
	/// </summary>
	public class SqlServerDatabaseTests
	{
		/// <summary>
		/// Reads the Application Name part of the connection string, which
		/// ConnectionStoresThenReadsBackTheDatabaseID expects to hold the database ID as a Guid.
		/// </summary>
		static string ApplicationName(IDbConnection con)
		{
			return new SqlConnectionStringBuilder(con.ConnectionString).ApplicationName;
		}

		/// <summary>
		/// Reports four values in this order: the connection's state, its application name, the
		/// DatabaseID value in Settings, and the number of DatabaseID rows, so the test sees both
		/// the stored ID and how many times it was written.
		/// </summary>
		static void OpenConnection()
		{
			using (IDbConnection con = ApplicationSettings.Connection)
				Out(con.State.ToString(), ApplicationName(con),
					Database.StringValue("SELECT Value FROM Settings WHERE Name = 'DatabaseID'", con),
					Database.IntValue("SELECT COUNT(*) FROM Settings WHERE Name = 'DatabaseID'", con).ToString());
		}

		/// <summary>
		/// Deletes every DatabaseID row so the next connection starts without one; the reported
		/// count of deleted rows is not checked.
		/// </summary>
		static void ClearDatabaseID()
		{
			using (IDbConnection con = ApplicationSettings.Connection)
				Out(Database.ExecuteCmd("DELETE FROM Settings WHERE Name = 'DatabaseID'", con).ToString());
		}

		[Fact]
		public void ConnectionStoresThenReadsBackTheDatabaseID()
		{
			// Without this clear, an ID left by an earlier run would be read back on the first
			// run, and the step that makes and stores an ID would not run.
			RunInDomain(StandIn, ClearDatabaseID);

			// First run: no DatabaseID yet, so one is made, stored, and named in the connection.
			string[] first = RunInDomain(StandIn, OpenConnection);
			Assert.Equal("Open", first[0]);
			// new Guid throws if the application name is not a Guid, which fails the test before
			// the comparisons.
			Guid id = new Guid(first[1]);
			Assert.NotEqual(Guid.Empty, id);
			Assert.Equal(id.ToString(), first[2]);
			// Exactly one Settings row; two rows would mean the ID was inserted twice.
			Assert.Equal("1", first[3]);

			// A later run reads the stored ID back instead of making another one.
			string[] second = RunInDomain(StandIn, OpenConnection);
			Assert.Equal(id.ToString(), second[1]);
			// Still one row, so opening again neither inserts a second ID nor replaces the stored
			// one.
			Assert.Equal("1", second[3]);
		}

		static void SaveAndRead()
		{
			// In[0] is the Guid string the test passes to RunInDomain.
			Guid id = new Guid(In[0]);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// The row is written under a known ID so it can be selected by that ID afterwards;
				// the values cover a string, a datetime, a decimal with four places, two booleans
				// and an integer.
				Database.SaveRecordToDB("Coupons", id, con,
					Field("CouponCode", "SPRING-10"), Field("StartDate", new DateTime(2024, 3, 1, 9, 30, 0)),
					Field("AmountOff", 12.3456m), Field("AllProducts", true), Field("AllContacts", false), Field("Type", 2));
				// The second save finds the record and updates it.
				Database.SaveRecordToDB("Coupons", id, con, Field("Description", "Spring sale"));
				// The test expects CouponCode to still be "SPRING-10" after the second save, so
				// the update writes only the fields it is given and keeps the others.
				DataTable dt = Database.DataTable("SELECT * FROM Coupons WHERE ID = @ID", con, new DBParam("ID", id));
				DataRow row = dt.Rows[0];
				// Decimals use the invariant culture so "12.3456" does not depend on the machine's
				// decimal separator; the last value counts the row under the filter AllProducts =
				// 1, so a boolean saved as true must match the integer 1.
				Out(dt.Rows.Count.ToString(), ((Guid)row["ID"]).ToString(), (string)row["CouponCode"],
					((DateTime)row["StartDate"]).ToString("yyyy-MM-dd HH:mm:ss"), ((decimal)row["AmountOff"]).ToString(System.Globalization.CultureInfo.InvariantCulture),
					((bool)row["AllProducts"]).ToString(), ((bool)row["AllContacts"]).ToString(), (string)row["Description"],
					dt.Columns["AmountOff"].DataType.Name, Database.IntValue("SELECT COUNT(*) FROM Coupons WHERE AllProducts = 1 AND ID = @ID", con, new DBParam("ID", id)).ToString());
				// Removes the coupon so that repeated runs, each with a new ID, do not pile up
				// rows.
				Database.ExecuteCmd("DELETE FROM Coupons WHERE ID = @ID", con, new DBParam("ID", id));
			}
		}

		[Fact]
		public void SaveRecordToDBThenDataTableRoundTripsTheRow()
		{
			Guid id = Guid.NewGuid();
			// The id crosses into the other domain as its string form and is parsed back in
			// SaveAndRead.
			string[] got = RunInDomain(StandIn, SaveAndRead, id.ToString());
			// Expected in order: one row, the same ID, the first save's code and start time, the
			// decimal kept to four places, True and False for the two flags, the second save's
			// description, the column's type Decimal, and a count of 1.
			Assert.Equal(new[] { "1", id.ToString(), "SPRING-10", "2024-03-01 09:30:00", "12.3456", "True", "False", "Spring sale", "Decimal", "1" }, got);
		}

		static void SaveAndRollBack()
		{
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Guid id;
				// Both the save and the added update run inside the transaction, and RollBack
				// undoes both before the count is read on the same connection.
				using (SQLTransactionEx trans = new SQLTransactionEx(con))
				{
					// This overload takes no ID and returns the one given to the new row, which
					// the count below looks for.
					id = Database.SaveRecordToDB(trans, "Coupons", Field("CouponCode", "ROLLBACK"), Field("StartDate", DateTime.Today));
					IDbCommand seen = con.CreateCommand();
					// The literal is lowercase while the saved code is "ROLLBACK"; the test still
					// expects AddCommand to give 1 for this statement.
					seen.CommandText = "UPDATE Coupons SET Description = 'seen' WHERE CouponCode = 'rollback'";
					int inside = trans.AddCommand(seen);
					trans.RollBack();
					// The first value is AddCommand's result; the second is the number of rows
					// with the saved ID after RollBack.
					Out(inside.ToString(), Database.IntValue("SELECT COUNT(*) FROM Coupons WHERE ID = @ID", con, new DBParam("ID", id)).ToString());
				}
			}
		}

		[Fact]
		public void RolledBackTransactionLeavesNothing()
		{
			// "1" comes from inside the transaction and "0" from after RollBack.
			Assert.Equal(new[] { "1", "0" }, RunInDomain(StandIn, SaveAndRollBack));
		}

		static void SaveContactThroughEntityFramework()
		{
			Guid id;
			// The first context only creates and saves; a second context does the read, so the
			// result comes from the database and not from objects the first context already
			// tracks.
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				Contact contact = Contact.CreateContact(ContactTypes.Customer, In[0], true, ctx);
				id = contact.ID;
				// A failed save reports the exception type, its message and the inner message,
				// then returns, so the failure shows up as the reported strings.
				try { ctx.SaveChanges(); } catch (Exception e) { Out(e.GetType().Name, e.Message, e.InnerException == null ? "" : e.InnerException.Message); return; }
			}
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				string name = In[0];
				// Filters on the unique name from In[0] and on Individual, and selects only ID,
				// Name and OpenDate.
				var found = ctx.ContactSet.Where(c => c.Name == name && c.Individual).Select(c => new { c.ID, c.Name, c.OpenDate }).ToList();
				// Reports the count, then "same id" when the saved ID comes back (otherwise the ID
				// found, so a mismatch is visible), then the name, then whether OpenDate equals
				// today.
				Out(found.Count.ToString(), found[0].ID == id ? "same id" : found[0].ID.ToString(), found[0].Name, (found[0].OpenDate == DateTime.Today).ToString());
			}
			// The contact's row lives in Members, so cleanup deletes it there by ID.
			using (IDbConnection con = ApplicationSettings.Connection)
				Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", id));
		}

		[Fact]
		public void DataContextSavesAContactAndLinqReadsItBack()
		{
			// The new Guid in the name keeps the Name filter from matching contacts left by
			// earlier runs, so the count is 1.
			string name = "Stand-in contact " + Guid.NewGuid();
			Assert.Equal(new[] { "1", "same id", name, "True" }, RunInDomain(StandIn, SaveContactThroughEntityFramework, name));
		}

		static void AccountBalances()
		{
			// Three fresh IDs; division is only a value stored on the accounts, and no division
			// row is written.
			Guid parent = Guid.NewGuid(), child = Guid.NewGuid(), division = Guid.NewGuid();
			DateTime day = new DateTime(2024, 5, 10);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("CompanyDivisionAccounts", parent, con, Field("Name", "Bank"), Field("CompanyDivisionID", division), Field("OpeningBalance", 100m));
				Database.SaveRecordToDB("CompanyDivisionAccounts", child, con, Field("Name", "Petty cash"), Field("CompanyDivisionID", division), Field("ParentAccountID", parent), Field("OpeningBalance", 5m));
				// the model keeps a debit in the Credit column and a credit in the Debit column (Callator.msl)
				Database.SaveRecordToDB("CompanyDivisionAccountJournal", Guid.NewGuid(), con, Field("CompanyDivisionAccountID", parent), Field("Date", day), Field("Credit", 40m), Field("Debit", 0m));
				// This entry is dated five days after day, which puts it after the first balance
				// date and before the second.
				Database.SaveRecordToDB("CompanyDivisionAccountJournal", Guid.NewGuid(), con, Field("CompanyDivisionAccountID", parent), Field("Date", day.AddDays(5)), Field("Credit", 0m), Field("Debit", 15m));
				// The child's 2.5 counts only in the balance that includes child accounts.
				Database.SaveRecordToDB("CompanyDivisionAccountJournal", Guid.NewGuid(), con, Field("CompanyDivisionAccountID", child), Field("Date", day), Field("Credit", 2.5m), Field("Debit", 0m));
				// The first two calls pass false and leave out child accounts; the overload
				// without that flag adds them, as the third expected value shows. The four decimal
				// places in the expected strings come from the returned decimals.
				Out(CompanyDivision.AccountBalance(parent, day, false, con).ToString(System.Globalization.CultureInfo.InvariantCulture),
					CompanyDivision.AccountBalance(parent, day.AddDays(10), false, con).ToString(System.Globalization.CultureInfo.InvariantCulture),
					CompanyDivision.AccountBalance(parent, day.AddDays(10), con).ToString(System.Globalization.CultureInfo.InvariantCulture));
				// Journal rows are deleted before the accounts they name by ID.
				Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE CompanyDivisionAccountID IN (@P, @C)", con, new DBParam("P", parent), new DBParam("C", child));
				Database.ExecuteCmd("DELETE FROM CompanyDivisionAccounts WHERE ID IN (@P, @C)", con, new DBParam("P", parent), new DBParam("C", child));
			}
		}

		[Fact]
		public void AccountBalanceAddsTheJournalUpToTheDateAndTheChildAccountsWhenAsked()
		{
			// opening 100 + debit 40 by the 10th; the credit of 15 on the 15th; the child's 5 + 2.5
			Assert.Equal(new[] { "140.0000", "125.0000", "132.5000" }, RunInDomain(StandIn, AccountBalances));
		}

		static void PriceListPrice()
		{
			Guid list = Guid.NewGuid(), revision = Guid.NewGuid(), product = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// The revision's StartDate is yesterday, so it has already begun when
				// Product.Price looks up today's price.
				Database.SaveRecordToDB("PriceLists", list, con, Field("CompanyID", Guid.NewGuid()), Field("ParentPriceList", Guid.Empty));
				Database.SaveRecordToDB("PriceListRevisions", revision, con, Field("PriceListID", list), Field("StartDate", DateTime.Today.AddDays(-1)));
				// This single detail gives the product a price of 42.5 on that revision, which is
				// formatted as "42.50".
				Database.SaveRecordToDB("PriceListRevisionDetails", Guid.NewGuid(), con, Field("PriceListRevisionID", revision), Field("ProductID", product), Field("Price", 42.5m));
				try
				{
					Out(Product.Price(product, list, 1, con).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				}
				catch (Exception e)
				{
					// An exception is reported as its type and message in place of a price, so the
					// assert shows what failed and the cleanup below still runs.
					Out(e.GetType().Name, e.Message);
				}
				// Details, then revisions, then the list are deleted, each after the rows that
				// refer to it.
				Database.ExecuteCmd("DELETE FROM PriceListRevisionDetails WHERE PriceListRevisionID = @ID", con, new DBParam("ID", revision));
				Database.ExecuteCmd("DELETE FROM PriceListRevisions WHERE ID = @ID", con, new DBParam("ID", revision));
				Database.ExecuteCmd("DELETE FROM PriceLists WHERE ID = @ID", con, new DBParam("ID", list));
			}
		}

		// The revision's StartDate (datetime) is compared with today written as varchar
		// (style 111), which SQL Server converts to datetime.
		[Fact]
		public void PriceListPriceIsRead()
		{
			Assert.Equal(new[] { "42.50" }, RunInDomain(StandIn, PriceListPrice));
		}

		static void SearchProducts()
		{
			Guid widget = Guid.NewGuid(), lamp = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// Only the widget's name and description contain the word widget; the lamp is
				// there to be left out of the results.
				Database.SaveRecordToDB("Products", widget, con, Field("Name", "Blue widget"), Field("Description", "A sturdy widget for the garden"), Field("CompanyID", Guid.NewGuid()));
				Database.SaveRecordToDB("Products", lamp, con, Field("Name", "Red lamp"), Field("Description", "Lights a room"), Field("CompanyID", Guid.NewGuid()));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// The query uses the plural "widgets" while the texts hold only "widget";
						// the expected count of 1 shows that the other word form still matches.
						var found = ctx.SearchProducts("widgets").ToList();
						// Reports the count, whether the first hit is the widget, whether its Rank
						// is positive, and the count for a word that appears in neither product.
						Out(found.Count.ToString(), (found[0].ID == widget).ToString(), (found[0].Rank > 0).ToString(), ctx.SearchProducts("zebras").Count().ToString());
					}
				}
				finally
				{
					// This runs in finally, so both products are removed even when the search
					// throws.
					Database.ExecuteCmd("DELETE FROM Products WHERE ID IN (@A, @B)", con, new DBParam("A", widget), new DBParam("B", lamp));
				}
			}
		}

		// The full-text searches are table-valued store functions (FREETEXTTABLE, on PostgreSQL's text search).
		[Fact]
		public void SearchFindsAndRanksTheMatchingRecords()
		{
			Assert.Equal(new[] { "1", "True", "True", "0" }, RunInDomain(StandIn, SearchProducts));
		}

		static void SplitText()
		{
			// A null index returns every piece. Index 1 gives "green", the second piece, so the
			// index counts from zero. The separator is the two characters ", ", so no piece keeps
			// a leading space.
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				Out(string.Join("|", ctx.StringSplit("red, green, blue", ", ", null).ToList()), string.Join("|", ctx.StringSplit("red, green, blue", ", ", (int?)1).ToList()));
		}

		// StringSplit, the pieces of a text (the piece at an index when one is given).
		[Fact]
		public void StringSplitGivesThePiecesOfAText()
		{
			Assert.Equal(new[] { "red|green|blue", "green" }, RunInDomain(StandIn, SplitText));
		}

		/// <summary>
		/// An employee of a division, and two orders: one of that division (lines of 2 units, shipped, and
		/// 3 units), one of another division. Body lists them; then everything written is deleted.
		/// </summary>
		static void WithOrders(Action<Guid, Guid, Guid> Body)
		{
			// Two divisions and two orders, so the lists can be checked to leave out the order of
			// the division the employee does not belong to.
			Guid employee = Guid.NewGuid(), division = Guid.NewGuid(), other = Guid.NewGuid(), customer = Guid.NewGuid(), order = Guid.NewGuid(), otherOrder = Guid.NewGuid();
			Guid[] products = { Guid.NewGuid(), Guid.NewGuid() };
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Users", employee, con, Field("FullName", "Pat Packer"));
				// MinPerShipment 2 on the employee's division is the last number of "3 5 2" in the
				// fulfillment list.
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("Name", "East"), Field("CompanyID", Guid.NewGuid()), Field("MinPerShipment", 2));
				Database.SaveRecordToDB("CompanyDivisions", other, con, Field("Name", "West"), Field("CompanyID", Guid.NewGuid()));
				// Links the employee to East only; this link puts the first order on the
				// employee's lists.
				Database.SaveRecordToDB("CompanyDivisionUsers", Guid.NewGuid(), con, Field("CompanyDivisionID", division), Field("UserID", employee));
				Database.SaveRecordToDB("Members", customer, con, Field("Name", "Acme Ltd"), Field("EnteredBy", employee));
				Database.SaveRecordToDB("Products", products[0], con, Field("Name", "Bolt"), Field("CompanyID", Guid.NewGuid()));
				Database.SaveRecordToDB("Products", products[1], con, Field("Name", "Nut"), Field("CompanyID", Guid.NewGuid()));
				// The prefix "SO-" and the number 42 come back joined as "SO-42"; Priority 3 and
				// GrandTotal 99.5 are read back by the lists.
				Database.SaveRecordToDB("MemberOrders", order, con, Field("CompanyDivisionID", division), Field("MemberID", customer), Field("OrderNoPrefix", "SO-"), Field("OrderNo", 42L),
					Field("Priority", (byte)3), Field("Status", (byte)SalesOrderStatuses.PartiallyShipped), Field("EnteredBy", employee), Field("GrandTotal", 99.5m));
				// The other order has no prefix and no details and belongs to West, so it must not
				// appear.
				Database.SaveRecordToDB("MemberOrders", otherOrder, con, Field("CompanyDivisionID", other), Field("MemberID", customer), Field("OrderNo", 43L));
				// This 2-unit line has a ShipmentID and the next 3-unit line has none; the
				// expected "5/3" is TotalUnits, the 5 units of both lines, over Units, 3, which
				// matches the line that has no ShipmentID.
				Database.SaveRecordToDB("MemberOrderDetails", Guid.NewGuid(), con, Field("MemberOrderID", order), Field("ProductID", products[0]), Field("Units", 2.0), Field("ShipmentID", Guid.NewGuid()));
				Database.SaveRecordToDB("MemberOrderDetails", Guid.NewGuid(), con, Field("MemberOrderID", order), Field("ProductID", products[1]), Field("Units", 3.0));
				try
				{
					// Body receives the employee, division and order IDs; the other order and
					// division are not passed.
					Body(employee, division, order);
				}
				finally
				{
					// Details go first, then both orders through their shared customer, then the
					// products, the customer, the division link and the divisions, and the user
					// last.
					Database.ExecuteCmd("DELETE FROM MemberOrderDetails WHERE MemberOrderID = @ID", con, new DBParam("ID", order));
					Database.ExecuteCmd("DELETE FROM MemberOrders WHERE MemberID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM Products WHERE ID IN (@A, @B)", con, new DBParam("A", products[0]), new DBParam("B", products[1]));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM CompanyDivisionUsers WHERE UserID = @ID", con, new DBParam("ID", employee));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID IN (@A, @B)", con, new DBParam("A", division), new DBParam("B", other));
					Database.ExecuteCmd("DELETE FROM Users WHERE ID = @ID", con, new DBParam("ID", employee));
				}
			}
		}

		static void FulfillmentList()
		{
			WithOrders((employee, division, order) =>
			{
				using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				{
					// The function takes only the employee; Single fails the test if the West
					// order or any other row comes back too.
					var rows = ctx.OrderFulfillmentList(employee).ToList();
					var o = rows.Single();
					// Products arrive as one ", "-joined string; splitting and sorting it gives
					// "Bolt, Nut" whatever order the function lists them in.
					Out((o.ID == order).ToString(), o.OrderNo, o.Contact, o.Division, o.EnteredBy, string.Join(", ", o.Products.Split(new[] { ", " }, StringSplitOptions.None).OrderBy(p => p)),
						o.TotalUnits + "/" + o.Units, o.FulfillmentStatus.ToString(), o.Priority + " " + o.OrderStatus + " " + o.MinPerShipment, (o.CompanyDivisionID == division).ToString());
				}
			});
		}

		// OrderFulfillmentList, a table-valued store function: the open orders of the employee's divisions.
		[Fact]
		public void OrderFulfillmentListGivesTheEmployeesOpenOrders()
		{
			// "1" is FulfillmentStatus, and "3 5 2" is Priority, OrderStatus and MinPerShipment.
			Assert.Equal(new[] { "True", "SO-42", "Acme Ltd", "East", "Pat Packer", "Bolt, Nut", "5/3", "1", "3 5 2", "True" }, RunInDomain(StandIn, FulfillmentList));
		}

		static void ListOrders()
		{
			WithOrders((employee, division, order) =>
			{
				using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				{
					// Single requires the division to hold exactly this one order.
					var o = ctx.OrderList(employee, division).Single();
					// The last value lists a fresh division ID that no order has, and the test
					// expects a count of 0.
					Out((o.ID == order).ToString(), o.OrderNo, o.Contact, o.GrandTotal.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), o.TotalUnits + "/" + o.Units,
						o.Priority.ToString(), ctx.OrderList(employee, Guid.NewGuid()).Count().ToString());
				}
			});
		}

		// OrderList, a stored procedure that Entity Framework executes: the orders of a division.
		[Fact]
		public void OrderListProcedureGivesTheDivisionsOrders()
		{
			Assert.Equal(new[] { "True", "SO-42", "Acme Ltd", "99.50", "5/3", "3", "0" }, RunInDomain(StandIn, ListOrders));
		}

		static void RejectedStatement()
		{
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				try
				{
					// Updates a table that does not exist, so Out("no error") is reached only if
					// the statement is not rejected.
					Database.ExecuteCmd("UPDATE NoSuchTable SET Name = 'x'", con);
					Out("no error");
				}
				catch (DataException e)
				{
					// The error is caught as DataException and its inner exception is checked for
					// SqlException; if it is not one, "not a SqlException" and the outer message
					// are reported instead.
					SqlException inner = e.InnerException as SqlException;
					Out(inner == null ? "not a SqlException" : inner.Number.ToString(), inner == null ? e.Message : inner.Message,
						Database.IntValue("SELECT COUNT(*) FROM Settings WHERE Name = 'DatabaseID'", con).ToString());
				}
			}
		}

		[Fact]
		public void RejectedStatementComesBackAsSqlException()
		{
			string[] got = RunInDomain(StandIn, RejectedStatement);
			// 208 is SQL Server's error number for an invalid object name.
			Assert.Equal("208", got[0]);
			// The message is checked for the table's name in lowercase.
			Assert.Contains("nosuchtable", got[1]);
			// the connection still works after the error
			Assert.Equal("1", got[2]);
		}
	}
}
