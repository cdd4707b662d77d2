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
	/// Payments and the ledger on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class LedgerDatabaseTests
	{
		/// <summary>
		/// The seeded bill is 100 with 30 already paid, leaving 70 owing. A payment line of 80 is
		/// saved and the outcome recorded as said[0]. The line is then lowered to 70, and
		/// ValidateChanges' answer is recorded as said[1].
		/// </summary>
		static void PayBill()
		{
			Guid bill = Guid.NewGuid(), supplier = Guid.NewGuid();
			var said = new List<string>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// A bill of 100 of which 30 is already paid.
				Database.SaveRecordToDB("MemberBills", bill, con, Field("MemberID", supplier), Field("CompanyDivisionID", Guid.NewGuid()), Field("GrandTotal", 100m), Field("Complete", true));
				// The detail is tied to the bill by ItemID together with ItemType Bill, and dated
				// yesterday. This is the 30 that lowers what the bill still owes.
				Database.SaveRecordToDB("PaymentDetails", Guid.NewGuid(), con, Field("PaymentID", Guid.NewGuid()), Field("ItemID", bill), Field("ItemType", (int)PaymentDetailTypes.Bill),
					Field("Amount", 30m), Field("Date", DateTime.Today.AddDays(-1)));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// The division exists only in the context, added to CompanyDivisionSet; no
						// row for it is seeded.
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
							// The save is expected to throw. The exception's type name and message
							// become said[0]; if nothing is thrown, "saved" is recorded and the
							// Fact's StartsWith check fails.
							ctx.SaveChanges();
							said.Add("saved");
						}
						catch (Exception e)
						{
							said.Add(e.GetType().Name + ": " + e.Message);
						}
						line.Amount = 70m;
						// ValidateChanges returns null when it finds nothing wrong, and ?? turns
						// that null into "valid".
						said.Add(ctx.ValidateChanges() ?? "valid");
					}
				}
				finally
				{
					// Deleting by ItemID removes the seeded detail of 30 and any detail that may
					// have been saved against the bill.
					Database.ExecuteCmd("DELETE FROM PaymentDetails WHERE ItemID = @ID", con, new DBParam("ID", bill));
					Database.ExecuteCmd("DELETE FROM MemberBills WHERE ID = @ID", con, new DBParam("ID", bill));
				}
			}
			Out(said.ToArray());
		}

		// A supplier payment may not pay more than the bill still owes (store function
		// BillBalance): 80 against the 70 left is refused, 70 passes.
		[Fact]
		public void PaymentAboveTheBillBalanceIsRefused()
		{
			string[] said = RunInDomain(StandIn, PayBill);
			Assert.StartsWith("ValidationException: ", said[0]);
			// The message is expected to show the remaining 70, that is 100 - 30, with two
			// decimals.
			Assert.Contains("amount owing on the bill: 70.00", said[0]);
			Assert.Equal("valid", said[1]);
		}

		/// <summary>
		/// Opens a bank account at 1000 dated today and posts 250 to it as a debit, with a matching
		/// credit of 250 to another account. It then reads AccountBalance on a raw connection and
		/// expects 1000 + 250 = 1250.00.
		/// </summary>
		static void DebitBank()
		{
			Guid bank;
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				var account = CompanyDivisionAccount.CreateCompanyDivisionAccount(ctx, Guid.NewGuid());
				account.Name = "Bank";
				account.OpeningDate = DateTime.Today;
				account.OpeningBalance = 1000m;
				// debit the bank, credit receivables, as the program posts: dated with the time of day
				var debit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(ctx);
				debit.CompanyDivisionAccountID = account.ID;
				debit.Debit = 250m;
				// DateTime.Now carries the time of day, so a balance as of today has to include
				// postings made after midnight for the 250 to count.
				debit.Date = DateTime.Now;
				var credit = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(ctx);
				credit.CompanyDivisionAccountID = Guid.NewGuid();
				credit.Credit = 250m;
				credit.Date = debit.Date;
				// Both sides share one ItemID, so the first delete below can find the credit as
				// well through the bank entry's ItemID.
				credit.ItemID = debit.ItemID = Guid.NewGuid();
				ctx.SaveChanges();
				bank = account.ID;
			}
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// InvariantCulture with "0.00" keeps the decimal point a "." whatever culture the
				// domain runs under, so the string compares exactly with "1250.00".
				Out(CompanyDivision.AccountBalance(bank, con).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID IN (SELECT ItemID FROM CompanyDivisionAccountJournal WHERE CompanyDivisionAccountID = @ID)", con, new DBParam("ID", bank));
				Database.ExecuteCmd("DELETE FROM CompanyDivisionAccounts WHERE ID = @ID", con, new DBParam("ID", bank));
			}
		}

		// The store functions read a debit from the column the model stores it in, and a
		// balance as of today takes in today's postings.
		[Fact]
		public void DebitToABankAccountRaisesItsBalanceTheSameDay()
		{
			Assert.Equal(new[] { "1250.00" }, RunInDomain(StandIn, DebitBank));
		}

		/// <summary>
		/// Seeds a division with its accounts and a complete bill of 271, then saves a payment of
		/// 271 that pays it in full. It reports two values: Contact.Balance for the supplier as of
		/// today, and the Balance stored in MemberBalances.
		/// </summary>
		static void PayBillInFull()
		{
			Guid bill = Guid.NewGuid(), supplier = Guid.NewGuid(), division = Guid.NewGuid();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", Guid.NewGuid()), Field("APAccountID", Guid.NewGuid()), Field("TrustAccountID", Guid.NewGuid()),
					Field("ExchangePLAccountID", Guid.NewGuid()), Field("RoundingPLAccountID", Guid.NewGuid()));
				Database.SaveRecordToDB("MemberBills", bill, con, Field("MemberID", supplier), Field("CompanyDivisionID", division), Field("GrandTotal", 271m), Field("Complete", true));
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						var payment = Payment.CreatePayment(supplier, division, ctx);
						payment.CompanyDivision = ctx.CompanyDivisionSet.First(d => d.ID == division);
						payment.PaymentType = PaymentType.CreatePaymentType(ctx, (int)PaymentItemType.APPayment, "Cheque");
						payment.PaymentTypeID = payment.PaymentType.ID;
						payment.DepositAccountID = Guid.NewGuid();
						payment.Amount = 271m;
						PaymentDetail.CreatePaymentDetail(payment, ctx.BillSet.First(b => b.ID == bill)).Amount = 271m;
						ctx.SaveChanges();
					}
					Out(Contact.Balance(supplier, DateTime.Today, division, con).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
						Database.DecimalValue("SELECT Balance FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", supplier)).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				}
				finally
				{
					Database.ExecuteCmd("DELETE FROM PaymentDetails WHERE ItemID = @ID", con, new DBParam("ID", bill));
					// The saved payment is found by its MemberID, since its own ID is never read
					// back.
					Database.ExecuteCmd("DELETE FROM Payments WHERE MemberID = @ID", con, new DBParam("ID", supplier));
					Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", supplier));
					Database.ExecuteCmd("DELETE FROM MemberBills WHERE ID = @ID", con, new DBParam("ID", bill));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
				}
			}
		}

		// A contact's balance is its receivables; a payment to a supplier does not lower it.
		[Fact]
		public void SupplierPaidInFullHasBalanceZero()
		{
			Assert.Equal(new[] { "0.00", "0.00" }, RunInDomain(StandIn, PayBillInFull));
		}

		/// <summary>
		/// Applies two adjustment payments to one payment ID: 5 dated today at 15:00 and 7 dated
		/// tomorrow. Each one is a Payments row plus a PaymentDetails row whose ItemID is that
		/// payment ID.
		/// </summary>
		static void ApplyToPayment()
		{
			Guid payment = Guid.NewGuid(), type = Guid.NewGuid(), division = Guid.NewGuid();
			var adjustments = new List<Guid>();
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// A PaymentType row of kind APPaymentAdjustment is seeded; both adjustments refer
				// to it through PaymentTypeID.
				Database.SaveRecordToDB("PaymentTypes", type, con, Field("Name", "Adjustment"), Field("ItemType", (int)PaymentItemType.APPaymentAdjustment));
				// two adjustments applied to the payment: one today, one post-dated to tomorrow
				foreach (var applied in new[] { new { Amount = 5m, Date = DateTime.Today.AddHours(15) }, new { Amount = 7m, Date = DateTime.Today.AddDays(1) } })
				{
					Guid adjustment = Guid.NewGuid();
					adjustments.Add(adjustment);
					Database.SaveRecordToDB("Payments", adjustment, con, Field("PaymentTypeID", type), Field("UserID", Guid.Empty), Field("CompanyDivisionID", division), Field("Amount", applied.Amount));
					Database.SaveRecordToDB("PaymentDetails", Guid.NewGuid(), con, Field("PaymentID", adjustment), Field("ItemID", payment), Field("Amount", applied.Amount), Field("Date", applied.Date));
				}
				try
				{
					// PaymentTotal as of today counts the 5, even though 15:00 is later than
					// today's midnight, and gives 5.00. PaymentTotalWithPostDates also counts
					// tomorrow's 7, giving 12.00.
					Out(Contact.PaymentTotal(payment, DateTime.Today, con).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture),
						Contact.PaymentTotalWithPostDates(payment, con).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
				}
				finally
				{
					// Cleanup removes the details, then each adjustment payment, then the payment
					// type, so no row is left pointing at one already deleted.
					Database.ExecuteCmd("DELETE FROM PaymentDetails WHERE ItemID = @ID", con, new DBParam("ID", payment));
					foreach (var adjustment in adjustments)
						Database.ExecuteCmd("DELETE FROM Payments WHERE ID = @ID", con, new DBParam("ID", adjustment));
					Database.ExecuteCmd("DELETE FROM PaymentTypes WHERE ID = @ID", con, new DBParam("ID", type));
				}
			}
		}

		// dbo.PaymentTotal, what was applied to a payment up to a day (post-dated ones with PaymentTotalWithPostDates).
		[Fact]
		public void PaymentTotalSumsWhatWasAppliedToThePayment()
		{
			Assert.Equal(new[] { "5.00", "12.00" }, RunInDomain(StandIn, ApplyToPayment));
		}
	}
}
