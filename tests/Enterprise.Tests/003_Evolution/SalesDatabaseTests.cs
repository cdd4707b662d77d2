using System;
using System.Data;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Invoices on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class SalesDatabaseTests
	{
		/// <summary>The invoice's journal lines as the program reads them, "account:debit:credit", sorted.</summary>
		static string Postings(CallatorContainer ctx, Guid ItemID)
		{
			var lines = ctx.CompanyDivisionAccountJournalEntrySet.Where(j => j.ItemID == ItemID).Select(j => new { j.CompanyDivisionAccountID, j.Debit, j.Credit }).ToList();
			return string.Join(" ", lines.Select(j => j.CompanyDivisionAccountID + ":" + j.Debit.ToString("0.00") + ":" + j.Credit.ToString("0.00")).OrderBy(l => l));
		}

		static void CompleteInvoice()
		{
			Guid company = Guid.NewGuid(), division = Guid.NewGuid(), customer = Guid.NewGuid(), product = Guid.NewGuid(), invoice = Guid.Empty;
			Guid ar = new Guid(In[0]), income = new Guid(In[1]);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Companies", company, con, Field("Name", "Invoice test"));
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("ARAccountID", ar), Field("DisplayDecimalPlaces", 2));
				Database.SaveRecordToDB("Members", customer, con, Field("Name", "Buyer"), Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", division));
				Database.SaveRecordToDB("Products", product, con, Field("CompanyID", company), Field("Name", "Lamp"), Field("Model", "L-1"), Field("CanSellWithoutInventory", true));
				Database.SaveRecordToDB("ProductAccounting", Guid.NewGuid(), con, Field("ProductID", product), Field("CompanyDivisionID", division), Field("IncomeAccountID", income));
				try
				{
					string first, second;
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var inv = Invoice.CreateInvoice(ctx.ContactSet.First(c => c.ID == customer), ctx.CompanyDivisionSet.First(d => d.ID == division), ctx);
						invoice = inv.ID;
						var line = InvoiceDetail.CreateInvoiceDetail(inv);
						// The line is priced by hand, so no price is asked of dbo.ProductPrice (the stand-in
						// does not yet take the varchar date and float quantity Product.Price passes it).
						line._Updating = true;
						line.ProductID = product;
						line._Updating = false;
						line.Cost = 12.5m;
						line.Units = 2;
						inv.Complete = true;
						ctx.SaveChanges();
						first = Postings(ctx, invoice);
						inv.Note = "saved again";
						ctx.SaveChanges();
						second = Postings(ctx, invoice);
					}
					Out(first, second);
				}
				finally
				{
					DBParam id = new DBParam("ID", invoice);
					Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM InvoiceDetails WHERE InvoiceID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM Invoices WHERE ID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM ProductAccounting WHERE ProductID = @ID", con, new DBParam("ID", product));
					Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", con, new DBParam("ID", product));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
				}
			}
		}

		// Job (issue 5): completing an invoice posts it once: the line's income is credited and A/R
		// debited with the total (debits equal credits); saving it again posts nothing new.
		[Fact]
		public void CompletedInvoicePostsTheLedgerOnce()
		{
			Guid ar = Guid.NewGuid(), income = Guid.NewGuid();
			string expected = string.Join(" ", new[] { ar + ":25.00:0.00", income + ":0.00:25.00" }.OrderBy(s => s));
			Assert.Equal(new[] { expected, expected }, RunInDomain(StandIn, CompleteInvoice, ar.ToString(), income.ToString()));
		}
	}
}
