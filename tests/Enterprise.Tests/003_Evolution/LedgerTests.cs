/*
 * Unit tests of Evolution.API's payment, purchase-order, bill, journal-entry, channel tax-map and
 * inventory-adjustment rules. All but the bill test run on a fresh container from NewContext and
 * save nothing to a store. Helpers build the entities each test needs: NewDivision gives a
 * division with random account IDs, NewPayment hangs a payment on a new division, and
 * NewAdjustmentItem wires a warehouse, product, accounting rule and inventory into an adjustment
 * line. Tests call Saving() to validate and read Error for the message. Saved() adds journal
 * entities to the context, and Postings collects them so amounts can be matched by account ID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Evolution.API;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Payments, purchase orders and inventory postings of Evolution.API, run on a container built
	/// from the embedded metadata. Nothing here opens the connection: the entities are only added.
	/// </summary>
	public class LedgerTests
	{
		/// <summary>
		/// Every entity's DataContext opens its container's connection, so the store connection here
		/// opens without a server; any query would fail on it. Lazy loading is off, since reading a
		/// reference of a new entity would otherwise ask the database.
		/// </summary>
		static CallatorContainer NewContext()
		{
			// The Prefix entry is written only when it is absent, so a value already in the shared
			// settings cache is kept.
			var ctx = Detached.NewContext();
			// The purchase order's prefix is a Database setting, read from this cache when present.
			if (!Detached.DatabaseSettings.ContainsKey("Prefix")) Detached.DatabaseSettings["Prefix"] = string.Empty;
			return ctx;
		}

		static CompanyDivision NewDivision(CallatorContainer ctx)
		{
			// Every account ID is a fresh Guid, so a posting can be picked out from all others by
			// the account it names, as the ledger tests do with Single.
			var division = new CompanyDivision { ID = Guid.NewGuid(), ARAccountID = Guid.NewGuid(), APAccountID = Guid.NewGuid(), TrustAccountID = Guid.NewGuid(),
				ExchangePLAccountID = Guid.NewGuid(), RoundingPLAccountID = Guid.NewGuid(), InventoryLiabilityAccountID = Guid.NewGuid() };
			ctx.AddToCompanyDivisionSet(division);
			return division;
		}

		static Payment NewPayment(CallatorContainer ctx, PaymentItemType type, decimal amount)
		{
			var division = NewDivision(ctx);
			var payment = Payment.CreatePayment(Guid.NewGuid(), division.ID, ctx);
			// Each reference is assigned together with its ID, so the payment holds both the
			// related object and its key in memory without any load.
			payment.CompanyDivision = division;
			payment.PaymentType = PaymentType.CreatePaymentType(ctx, (int)type, "Cheque");
			payment.PaymentTypeID = payment.PaymentType.ID;
			payment.DepositAccount = CompanyDivisionAccount.CreateCompanyDivisionAccount(ctx, division.ID);
			payment.DepositAccountID = payment.DepositAccount.ID;
			payment.Amount = amount;
			return payment;
		}

		[Fact]
		public void PaymentAllocatedToTwoInvoices()
		{
			using (var ctx = NewContext())
			{
				var payment = NewPayment(ctx, PaymentItemType.ARPayment, 500m);
				// Allocations of 300.00 and 125.50 give TotalAllocated 425.50 and leave 500.00 -
				// 425.50 = 74.50 Remaining.
				PaymentDetail.CreatePaymentDetail(payment, Guid.NewGuid()).Amount = 300m;
				PaymentDetail.CreatePaymentDetail(payment, Guid.NewGuid()).Amount = 125.50m;

				Assert.Equal(425.50m, payment.TotalAllocated);
				Assert.Equal(74.50m, payment.Remaining);
				Assert.Equal(ValidationResults.Valid, payment.Saving());
			}
		}

		[Fact]
		public void OrderDetailsAreNotAllocated()
		{
			using (var ctx = NewContext())
			{
				var payment = NewPayment(ctx, PaymentItemType.ARPayment, 100m);
				PaymentDetail.CreatePaymentDetail(payment, Guid.NewGuid()).Amount = 40m;
				var order = PaymentDetail.CreatePaymentDetail(payment, Guid.NewGuid());
				// A detail of type Order is left out of TotalAllocated, so only the 40.00 line
				// counts and Remaining is 100 - 40 = 60.
				order.ItemType = PaymentDetailTypes.Order;
				order.Amount = 60m;

				Assert.Equal(40m, payment.TotalAllocated);
				Assert.Equal(60m, payment.Remaining);
			}
		}

		[Fact]
		public void PaymentSigns()
		{
			using (var ctx = NewContext())
			{
				var negative = NewPayment(ctx, PaymentItemType.ARPayment, -10m);
				Assert.Equal(ValidationResults.Invalid, negative.Saving());
				Assert.Contains("A payment must be a positive amount.", negative.Error);

				var repayment = NewPayment(ctx, PaymentItemType.ARPayment, -10m);
				// Setting CreditMemoID makes the same negative amount a valid repayment, and the
				// sign rule flips, so a positive 10 is then refused.
				repayment.CreditMemoID = Guid.NewGuid();
				Assert.Equal(ValidationResults.Valid, repayment.Saving());
				repayment.Amount = 10m;
				Assert.Equal(ValidationResults.Invalid, repayment.Saving());
				Assert.Contains("A repayment must be a negative amount.", repayment.Error);

				// An AP payment must be positive: 20 saves, and -20 is refused.
				var supplier = NewPayment(ctx, PaymentItemType.APPayment, 20m);
				Assert.Equal(ValidationResults.Valid, supplier.Saving());
				supplier.Amount = -20m;
				Assert.Equal(ValidationResults.Invalid, supplier.Saving());
			}
		}

		[Fact]
		public void AllocationAbovePaymentIsRefused()
		{
			using (var ctx = NewContext())
			{
				var payment = NewPayment(ctx, PaymentItemType.ARPayment, 100m);
				// The allocation may equal the payment but not exceed it, so one cent over is
				// refused.
				PaymentDetail.CreatePaymentDetail(payment, Guid.NewGuid()).Amount = 100.01m;

				Assert.Equal(ValidationResults.Invalid, payment.Saving());
				Assert.Contains("greater than or equal to the amount allocated", payment.Error);
			}
		}

		[Fact]
		public void PurchaseOrderTotals()
		{
			using (var ctx = NewContext())
			{
				var po = PurchaseOrder.CreatePurchaseOrder(ctx, NewDivision(ctx).ID);
				// SubTotal is 12.50 x 4 + 3.333 x 3 = 50.00 + 9.999 = 59.999.
				var first = PurchaseOrderDetail.CreatePurchaseOrderDetail(po);
				first.Cost = 12.50m;
				first.Units = 4;
				var second = PurchaseOrderDetail.CreatePurchaseOrderDetail(po);
				second.Cost = 3.333m;
				second.Units = 3;
				// The expected GrandTotal is 59.999 + 5 tax + 7.25 shipping + 1 customs - 2
				// discount = 71.249, shown as 71.25, with the 0.001 difference as Rounding.
				po.Taxes = 5m;
				po.ShippingCost = 7.25m;
				po.Discounts = 2m;
				po.Customs = 1m;

				Assert.Equal(59.999m, po.SubTotal);
				Assert.Equal(71.25m, po.GrandTotal);
				Assert.Equal(0.001m, po.Rounding);
			}
		}

		[Fact]
		public void TaxInclusiveBillLineWithTwoTaxesSplitsTheAmountByTheRates()
		{
			var bill = new Bill { ExchangeRate = 1, CompanyDivision = new CompanyDivision { Address = "", DisplayDecimalPlaces = 2 },
				SalesTax1 = new CompanyDivisionSalesTax { Amount = 0.05f }, SalesTax2 = new CompanyDivisionSalesTax { Amount = 0.08f } };
			var line = new BillDetail { Units = 1, Taxes = 3, Bill = bill };
			// With _Updating false, the TaxInclusive assignment is expected to recompute the line:
			// 113.00 / 1.13 = 100.00 cost, with 5.00 and 8.00 of tax.
			line._Updating = false;

			line.TaxInclusive = 113.00m;
			Assert.Equal(new decimal?[] { 100.00m, 5.00m, 8.00m }, new decimal?[] { line.Cost, line.Tax1Amount, line.Tax2Amount });
		}

		[Fact]
		public void ManualJournalEntryPostsEachLine()
		{
			using (var ctx = NewContext())
			{
				// The lines must balance before the entry saves, so a 100 debit against a 60
				// credit is refused.
				var entry = JournalEntry.CreateJournalEntry(ctx);
				var bank = JournalEntryDetail.CreateJournalEntryDetail(entry);
				bank.AccountID = Guid.NewGuid();
				bank.Debit = 100m;
				var rent = JournalEntryDetail.CreateJournalEntryDetail(entry);
				rent.AccountID = Guid.NewGuid();
				rent.Credit = 60m;
				Assert.Equal(ValidationResults.Invalid, entry.Saving());
				Assert.Contains("Debits must equal credits.", entry.Error);

				rent.Credit = 100m;
				Assert.Equal(ValidationResults.Valid, entry.Saving());
				// Saved adds one journal entity per line, each carrying the entry's ID as ItemID.
				entry.Saved();
				var lines = Postings(ctx);
				Assert.Equal(100m, lines.Single(l => l.CompanyDivisionAccountID == bank.AccountID).Debit);
				Assert.Equal(100m, lines.Single(l => l.CompanyDivisionAccountID == rent.AccountID).Credit);
				Assert.All(lines, l => Assert.Equal(entry.ID, l.ItemID));
			}
		}

		[Fact]
		public void CatchAllTaxMapMustBeTheChannelsOnlyMap()
		{
			using (var ctx = NewContext())
			{
				var channel = Channel.CreateChannel(ctx, Guid.NewGuid());
				var any = ChannelTaxMap.CreateChannelTaxMap(channel);
				any.SalesTaxID = Guid.NewGuid();
				Assert.Equal(ValidationResults.Valid, any.Saving());
				Assert.Equal(" => (None)", any.ToString());

				// A second map, here for descriptor CA, makes the catch-all map invalid, and the
				// new map is refused as well.
				var state = ChannelTaxMap.CreateChannelTaxMap(channel);
				state.Descriptor = "CA";
				state.SalesTaxID = Guid.NewGuid();
				Assert.Equal(ValidationResults.Invalid, any.Saving());
				Assert.Contains("only one tax mapping", any.Error);
				Assert.Equal(ValidationResults.Invalid, state.Saving());
			}
		}

		/// <summary>
		/// An item of stock in a warehouse owned by a division, with the product's accounting rule
		/// for that division, booked as a line of an inventory adjustment.
		/// </summary>
		static InventoryItem NewAdjustmentItem(CallatorContainer ctx, double quantity, decimal valuation, Guid? cogsAccountID)
		{
			// The warehouse is owned by the division, so an incoming adjustment can credit that
			// division's InventoryLiabilityAccountID.
			var division = NewDivision(ctx);
			var warehouse = new Warehouse { ID = Guid.NewGuid(), OwnerID = division.ID };
			ctx.AddToWarehouseSet(warehouse);
			warehouse.OwningDivision = division;
			var product = Product.CreateProduct("Widget", ctx);
			// A null cogsAccountID leaves the rule without a COGS account.
			var rule = ProductAccounting.CreateProductAccounting(product);
			rule.CompanyDivisionID = division.ID;
			rule.InventoryAccountID = Guid.NewGuid();
			rule.COGSAccountID = cogsAccountID;
			var inventory = Inventory.CreateInventory(ctx, warehouse.ID, product.ID, null);
			inventory.Warehouse = warehouse;
			inventory.Product = product;
			var adjustment = InventoryAdjustment.CreateInventoryAdjustment(Guid.NewGuid(), DateTime.UtcNow, DateTime.UtcNow);
			ctx.AddToInventoryAdjustments(adjustment);

			var item = InventoryItem.CreateInventoryItem(inventory);
			item.ItemID = adjustment.ID;
			// The sign of quantity picks the link: a negative quantity leaves stock through
			// InventoryAdjustmentOutID, and a positive one enters through InventoryAdjustmentInID.
			if (quantity < 0) item.InventoryAdjustmentOutID = adjustment.ID; else item.InventoryAdjustmentInID = adjustment.ID;
			item.Quantity = quantity;
			item.Valuation = valuation;
			return item;
		}

		static CompanyDivisionAccountJournalEntry[] Postings(CallatorContainer ctx)
		{
			// Postings exist only as Added entries in the state manager, and filtering by type
			// leaves out the other new entities.
			return ctx.ObjectStateManager.GetObjectStateEntries(EntityState.Added)
				.Select(e => e.Entity).OfType<CompanyDivisionAccountJournalEntry>().ToArray();
		}

		[Fact]
		public void InventoryAdjustmentLedgerLinesBalance()
		{
			using (var ctx = NewContext())
			{
				var cogs = Guid.NewGuid();
				// Two units leave at 110 each, so 2 x 110 = 220 is credited to inventory and
				// debited to COGS, in exactly two balancing lines.
				var item = NewAdjustmentItem(ctx, -2, 110m, cogs);
				var rule = item.Inventory.Product.AccountingRules.Single();

				Assert.Equal(ValidationResults.Valid, item.Saving());
				Assert.Equal(UpdateResults.Successfull, item.Saved());

				var lines = Postings(ctx);
				Assert.Equal(2, lines.Length);
				Assert.Equal(lines.Sum(l => l.Debit), lines.Sum(l => l.Credit));
				Assert.Equal(220m, lines.Single(l => l.CompanyDivisionAccountID == rule.InventoryAccountID).Credit);
				Assert.Equal(220m, lines.Single(l => l.CompanyDivisionAccountID == cogs).Debit);
				Assert.All(lines, l => Assert.Equal(JournalEntryTypes.InventoryAdjustment, l.ItemType));
			}
		}

		[Fact]
		public void IncomingAdjustmentCreditsTheLiabilityAccount()
		{
			using (var ctx = NewContext())
			{
				// Three units come in at 5 each: 3 x 5 = 15 is debited to the product's inventory
				// account and credited to the owner's liability account.
				var item = NewAdjustmentItem(ctx, 3, 5m, Guid.NewGuid());
				item.Saved();

				var lines = Postings(ctx);
				var liability = item.Inventory.Warehouse.OwningDivision.InventoryLiabilityAccountID;
				Assert.Equal(15m, lines.Single(l => l.CompanyDivisionAccountID == item.Inventory.Product.AccountingRules.Single().InventoryAccountID).Debit);
				Assert.Equal(15m, lines.Single(l => l.CompanyDivisionAccountID == liability).Credit);
			}
		}

		[Fact]
		public void IncomingAdjustmentWithoutOwnerCreditsTheUsersLiabilityAccount()
		{
			using (var ctx = NewContext())
			{
				var item = NewAdjustmentItem(ctx, 3, 5m, Guid.NewGuid());
				// CurrentUser.Division is set before the owner is cleared, so the assertion reads
				// that same division's liability account.
				CurrentUser.Division = item.Inventory.Warehouse.OwningDivision;
				item.Inventory.Warehouse.OwningDivision = null;
				item.Inventory.Warehouse.OwnerID = null;

				Assert.Equal(ValidationResults.Valid, item.Saving());
				item.Saved();
				Assert.Equal(15m, Postings(ctx).Single(l => l.CompanyDivisionAccountID == CurrentUser.Division.InventoryLiabilityAccountID).Credit);
			}
		}

		[Fact]
		public void OutgoingStockNeedsACogsAccount()
		{
			using (var ctx = NewContext())
			{
				// With no COGS account on the rule, an outgoing item fails validation.
				var item = NewAdjustmentItem(ctx, -1, 10m, null);

				Assert.Equal(ValidationResults.Invalid, item.Saving());
				Assert.Contains("COGS account", item.Error);
			}
		}
	}
}
