using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Caltanex.SQL;
using Evolution.API;
using Xunit;
using static Enterprise.Tests.Evolution.Domains;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Payments on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class LedgerDatabaseTests
	{
		static void PayBill()
		{
			Guid bill = Guid.NewGuid(), supplier = Guid.NewGuid();
			var said = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// A bill of 100 of which 30 is already paid.
				Database.SaveRecordToDB("MemberBills", bill, con, Field("MemberID", supplier), Field("CompanyDivisionID", Guid.NewGuid()), Field("GrandTotal", 100m), Field("Complete", true));
				Database.SaveRecordToDB("PaymentDetails", Guid.NewGuid(), con, Field("PaymentID", Guid.NewGuid()), Field("ItemID", bill), Field("ItemType", (int)PaymentDetailTypes.Bill),
					Field("Amount", 30m), Field("Date", DateTime.Today.AddDays(-1)));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var division = new CompanyDivision { ID = Guid.NewGuid(), APAccountID = Guid.NewGuid(), TrustAccountID = Guid.NewGuid() };
						ctx.AddToCompanyDivisionSet(division);
						var payment = Payment.CreatePayment(supplier, division.ID, ctx);
						payment.CompanyDivision = division;
						payment.PaymentType = PaymentType.CreatePaymentType(ctx, (int)PaymentItemType.APPayment, "Cheque");
						payment.PaymentTypeID = payment.PaymentType.ID;
						payment.DepositAccountID = Guid.NewGuid();
						payment.Amount = 80m;
						var line = PaymentDetail.CreatePaymentDetail(payment, ctx.BillSet.First(b => b.ID == bill));
						line.Amount = 80m;
						try
						{
							ctx.SaveChanges();
							said.Add("saved");
						}
						catch (Exception e)
						{
							said.Add(e.GetType().Name + ": " + e.Message);
						}
						line.Amount = 70m;
						said.Add(ctx.ValidateChanges() ?? "valid");
					}
				}
				finally
				{
					Database.ExecuteCmd("DELETE FROM PaymentDetails WHERE ItemID = @ID", con, new DBParam("ID", bill));
					Database.ExecuteCmd("DELETE FROM MemberBills WHERE ID = @ID", con, new DBParam("ID", bill));
				}
			}
			Out(said.ToArray());
		}

		// Job (issue 6): a supplier payment may not pay more than the bill still owes (store function
		// BillBalance): 80 against the 70 left is refused, 70 passes.
		[Fact]
		public void PaymentAboveTheBillBalanceIsRefused()
		{
			string[] said = RunInDomain(StandIn, PayBill);
			Assert.StartsWith("ValidationException: ", said[0]);
			Assert.Contains("amount owing on the bill: 70.00", said[0]);
			Assert.Equal("valid", said[1]);
		}
	}
}
