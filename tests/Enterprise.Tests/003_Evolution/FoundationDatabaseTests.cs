using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Evolution.API.Database runs on whatever IDbConnection it is handed; here that is the SQLite
	/// provider Mono registers (Mono.Data.Sqlite), on an in-memory database. The container's save
	/// runs on the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class FoundationDatabaseTests : IDisposable
	{
		/// <summary>
		/// An in-memory SQLite database belongs to its connection, so the table and the rows of a
		/// test exist only through this one connection object.
		/// </summary>
		readonly IDbConnection con;

		public FoundationDatabaseTests()
		{
			con = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
			con.ConnectionString = "Data Source=:memory:";
			// PackageID is the only nullable column; the null-matching and copy cases rely on it.
			Database.ExecuteCmd("CREATE TABLE Reminders (ID uniqueidentifier PRIMARY KEY, Reminder varchar(50), Units int, PackageID uniqueidentifier NULL)", con);
		}

		public void Dispose()
		{
			// Closing the connection discards the in-memory database along with every row the test
			// wrote.
			con.Dispose();
		}

		[Fact]
		public void SaveRecordInsertsThenUpdatesByID()
		{
			Guid id = Database.NewGuid();
			Database.SaveRecordToDB("Reminders", id, con, Field("Reminder", "call back"), Field("Units", 2));
			// The same ID with only Units given: the count of 1 and the unchanged Reminder below
			// show that this second call updates the row in place and touches only the fields it
			// is given.
			Database.SaveRecordToDB("Reminders", id, con, new Dictionary<string, object> { { "Units", 5 } });

			Assert.Equal(1, Database.IntValue("SELECT COUNT(*) FROM Reminders", con));
			Assert.Equal("call back", Database.StringValue("SELECT Reminder FROM Reminders WHERE ID = @ID", con, new DBParam("ID", id)));
			Assert.Equal(5, Database.IntValue("Reminders", "Units", id, con));
		}

		[Fact]
		public void NullParameterWithUseIsNullMatchesNullColumns()
		{
			Database.SaveRecordToDB("Reminders", Database.NewGuid(), con, Field("Units", 1), Field("PackageID", null));
			Database.SaveRecordToDB("Reminders", Database.NewGuid(), con, Field("Units", 2), Field("PackageID", Guid.NewGuid()));

			// The third DBParam argument (UseIsNull) makes "= @PackageID" match the row whose
			// PackageID is null (Units 1). It also makes "<>" match the row that has a Guid (Units
			// 2).
			Assert.Equal(1, Database.IntValue("SELECT SUM(Units) FROM Reminders WHERE PackageID = @PackageID", con, new DBParam("PackageID", null, true)));
			Assert.Equal(2, Database.IntValue("SELECT SUM(Units) FROM Reminders WHERE PackageID <> @PackageID", con, new DBParam("PackageID", null, true)));
			// Without UseIsNull a null compares as SQL does: nothing matches.
			Assert.Equal(0, Database.IntValue("SELECT COUNT(*) FROM Reminders WHERE PackageID = @PackageID", con, new DBParam("PackageID", null)));
		}

		[Fact]
		public void TransactionSaveIsUndoneByRollBack()
		{
			Guid kept = Database.NewGuid();
			Database.SaveRecordToDB("Reminders", kept, con, Field("Units", 1));
			using (SQLTransactionEx tr = new SQLTransactionEx(con))
			{
				// This overload takes no ID and returns the one it generated. The assertion only
				// checks that it is not empty.
				Guid added = Database.SaveRecordToDB(tr, "Reminders", Field("Units", 7));
				Database.SaveRecordToDB(tr, "Reminders", kept, Field("Units", 3));
				Assert.NotEqual(Guid.Empty, added);
				tr.RollBack();
			}
			// The sum is still 1 after RollBack: the kept row's Units are not 3, and the added row
			// of 7 is gone, so the insert and the update were both undone.
			Assert.Equal(1, Database.IntValue("SELECT SUM(Units) FROM Reminders", con));
		}

		[Fact]
		public void CopyRecordGivesEachCopyANewID()
		{
			Guid package = Guid.NewGuid(), copyPackage = Guid.NewGuid();
			Database.SaveRecordToDB("Reminders", Database.NewGuid(), con, Field("Units", 1), Field("PackageID", package), Field("Reminder", "a"));
			Database.SaveRecordToDB("Reminders", Database.NewGuid(), con, Field("Units", 2), Field("PackageID", package), Field("Reminder", "b"));

			// The filter "Units > 0" selects both seeded rows. The Hashtable replaces PackageID on
			// the copies, so 2 originals plus 2 copies give 4 distinct IDs, and the copies' Units
			// add up to 1 + 2 = 3.
			Database.CopyRecord("Reminders", new Hashtable { { "PackageID", copyPackage } }, "Units > 0", con);

			Assert.Equal(4, Database.IntValue("SELECT COUNT(DISTINCT ID) FROM Reminders", con));
			Assert.Equal(3, Database.IntValue("SELECT SUM(Units) FROM Reminders WHERE PackageID = @P", con, new DBParam("P", copyPackage)));
		}

		static void SaveQuote()
		{
			// quote stays Guid.Empty until CreateQuote returns. If that call throws, the quote
			// deletes in the finally block run with the empty ID.
			Guid company = Guid.NewGuid(), division = Guid.NewGuid(), customer = Guid.NewGuid(), product = Guid.NewGuid(), quote = Guid.Empty;
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Companies", company, con, Field("Name", "Quote test"));
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("DisplayDecimalPlaces", 2));
				Database.SaveRecordToDB("Members", customer, con, Field("Name", "Buyer"), Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", division));
				Database.SaveRecordToDB("Products", product, con, Field("CompanyID", company), Field("Name", "Lamp"), Field("Model", "L-1"), Field("CanSellWithoutInventory", true));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var q = Quote.CreateQuote(ctx);
						quote = q.ID;
						q._Updating = true;
						q.Contact = ctx.ContactSet.First(c => c.ID == customer);
						q.CompanyDivision = ctx.CompanyDivisionSet.First(d => d.ID == division);
						q._Updating = false;
						var line = QuoteDetail.CreateQuoteDetail(q);
						line._Updating = true;
						line.ProductID = product;
						line._Updating = false;
						ctx.SaveChanges();
					}
					// Modified is read back on the raw connection rather than from the entity, so
					// the check sees what the database actually stored.
					DateTime modified = Convert.ToDateTime(Database.Value("SELECT Modified FROM MemberQuotes WHERE ID = @ID", con, new DBParam("ID", quote)));
					Out((Math.Abs((modified - DateTime.UtcNow).TotalHours) < 1).ToString());
				}
				finally
				{
					// Rows are deleted in this order: quote details, quote, product, member,
					// division, company, each child before the row it refers to.
					DBParam id = new DBParam("ID", quote);
					Database.ExecuteCmd("DELETE FROM MemberQuoteDetails WHERE MemberQuoteID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM MemberQuotes WHERE ID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", con, new DBParam("ID", product));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
				}
			}
		}

		// The save stamps a new quote (an ICallatorObject) with its Modified time,
		// on the SQL Server stand-in, whose datetime refuses the unstamped 0001-01-01.
		[Fact]
		public void NewQuoteIsSavedWithItsModifiedStamp()
		{
			Assert.Equal(new[] { "True" }, RunInDomain(StandIn, SaveQuote));
		}

		[Fact]
		public void SaveDataTableWritesAddedChangedAndDeletedRows()
		{
			Guid changed = Database.NewGuid(), deleted = Database.NewGuid();
			Database.SaveRecordToDB("Reminders", changed, con, Field("Units", 1));
			Database.SaveRecordToDB("Reminders", deleted, con, Field("Units", 2));

			DataTable dt = Database.DataTable("SELECT * FROM Reminders", con);
			foreach (DataRow row in dt.Rows)
			{
				// Delete on a row loaded from the database only marks it Deleted; it does not
				// remove it, so this foreach keeps enumerating the same rows.
				if ((Guid)row["ID"] == changed) row["Units"] = 10;
				else row.Delete();
			}
			DataRow added = dt.NewRow();
			added["ID"] = Database.NewGuid();
			added["Units"] = 100;
			dt.Rows.Add(added);

			Database.SaveDataTable(dt, "Reminders", con);

			// Changed row 10 plus added row 100 gives 110, and the deleted row no longer counts.
			// Rows[0] reading Unchanged after the save shows the table's pending changes were
			// accepted.
			Assert.Equal(110, Database.IntValue("SELECT SUM(Units) FROM Reminders", con));
			Assert.Equal(0, Database.IntValue("SELECT COUNT(*) FROM Reminders WHERE ID = @ID", con, new DBParam("ID", deleted)));
			Assert.Equal(DataRowState.Unchanged, dt.Rows[0].RowState);
		}
	}
}
