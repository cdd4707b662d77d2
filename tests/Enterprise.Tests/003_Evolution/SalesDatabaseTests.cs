/*
 * Runs sales scenarios against the program's database through StandIn. Each Fact passes a static
 * scenario method to RunInDomain. The scenario reads any arguments from In and reports strings
 * through Out, and the Fact compares them with what it expects. Scenarios seed rows with
 * Database.SaveRecordToDB and work through contexts from ApplicationSettings.CreateDataContext,
 * often saving in one context and reloading in another. They then read results back with SQL. The
 * Sale class seeds the company, division, customer and product that most scenarios share, and on
 * Dispose it deletes them along with the customer's orders and invoices. Each scenario deletes its
 * other rows in a finally block.
 */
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
	/// Orders and invoices on the program's database, played by the SQL Server stand-in (stubs/SqlServer).
	/// </summary>
	public class SalesDatabaseTests
	{
		/// <summary>The invoice's journal lines as the program reads them, "account:debit:credit", sorted.</summary>
		static string Postings(CallatorContainer ctx, Guid ItemID)
		{
			// The filter on ItemID runs in the database, and the formatting below happens in
			// memory after ToList.
			var lines = ctx.CompanyDivisionAccountJournalEntrySet.Where(j => j.ItemID == ItemID).Select(j => new { j.CompanyDivisionAccountID, j.Debit, j.Credit }).ToList();
			// Lines are sorted as strings, so row order does not matter; for example, a debit of
			// 25 on account A reads A:25.00:0.00.
			return string.Join(" ", lines.Select(j => j.CompanyDivisionAccountID + ":" + j.Debit.ToString("0.00") + ":" + j.Credit.ToString("0.00")).OrderBy(l => l));
		}

		static void CompleteInvoice()
		{
			// invoice, memo and credit are filled in as each row is created, so the finally block
			// can delete them by ID.
			Guid company = Guid.NewGuid(), division = Guid.NewGuid(), customer = Guid.NewGuid(), product = Guid.NewGuid(), invoice = Guid.Empty, memo = Guid.Empty, credit = Guid.Empty;
			// The account IDs come from the Fact's arguments, so it can build the expected posting
			// strings with the same Guids.
			Guid ar = new Guid(In[0]), income = new Guid(In[1]);
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				Database.SaveRecordToDB("Companies", company, con, Field("Name", "Invoice test"));
				Database.SaveRecordToDB("CompanyDivisions", division, con, Field("CompanyID", company), Field("ARAccountID", ar), Field("APAccountID", Guid.NewGuid()), Field("DisplayDecimalPlaces", 2));
				Database.SaveRecordToDB("Members", customer, con, Field("Name", "Buyer"), Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", division));
				// The product may be sold without inventory, and no stock is seeded for it.
				Database.SaveRecordToDB("Products", product, con, Field("CompanyID", company), Field("Name", "Lamp"), Field("Model", "L-1"), Field("CanSellWithoutInventory", true));
				Database.SaveRecordToDB("ProductAccounting", Guid.NewGuid(), con, Field("ProductID", product), Field("CompanyDivisionID", division), Field("IncomeAccountID", income));
				try
				{
					string first, second, returned;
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
						// At 12.50 x 2 = 25.00, the completed invoice should credit income and
						// debit A/R with 25.00 each.
						line.Cost = 12.5m;
						line.Units = 2;
						inv.Complete = true;
						// The first save with Complete set posts the ledger. The second save,
						// after only the note changes, must read back the same lines, which shows
						// nothing is posted twice.
						ctx.SaveChanges();
						first = Postings(ctx, invoice);
						inv.Note = "saved again";
						ctx.SaveChanges();
						second = Postings(ctx, invoice);

						// Two lamps come back on a credit memo, and two more, one of them exchanged for a
						// lamp at 5.00: the income is debited with what each line returns net.
						var cm = CreditMemo.CreateCreditMemo(ctx);
						memo = cm.ID;
						cm.CompanyDivision = inv.CompanyDivision;
						cm.Contact = inv.Contact;
						cm.BillToAddress = cm.ShipToAddress = string.Empty;
						cm.PaymentType = PaymentType.CreatePaymentType(ctx, (int)PaymentItemType.ARCreditMemo, "Credit");
						credit = cm.PaymentType.ID;
						foreach (bool exchange in new[] { false, true })
						{
							// Each pass returns 2 units at 12.50 = 25.00. The exchange line also
							// sends out 1 unit at 5.00, so it returns 20.00 net, and the memo's
							// total is 25 + 20 = 45, debited to income and credited to A/R.
							var back = CreditMemoDetail.CreateCreditMemoDetail(cm);
							back._Updating = true;
							back.ProductID = product;
							if (exchange)
							{
								back.Type = 2;
								back.ExchangeProductID = product;
								back.ExchangeUnits = 1;
								back.ExchangedCost = 5m;
							}
							back._Updating = false;
							back.Units = 2;
							back.Cost = 12.5m;
						}
						cm.Complete = true;
						ctx.SaveChanges();
						// The memo's lines are read under its own ID, apart from the invoice's.
						returned = Postings(ctx, memo);
					}
					Out(first, second, returned);
				}
				finally
				{
					// Rows are deleted memo first, then the invoice, then the seeded rows, with
					// journal lines and details ahead of the headers they name and the company
					// last.
					DBParam id = new DBParam("ID", invoice);
					Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID = @ID", con, new DBParam("ID", memo));
					Database.ExecuteCmd("DELETE FROM MemberReturnDetails WHERE MemberReturnID = @ID", con, new DBParam("ID", memo));
					Database.ExecuteCmd("DELETE FROM MemberReturns WHERE ID = @ID", con, new DBParam("ID", memo));
					Database.ExecuteCmd("DELETE FROM PaymentTypes WHERE ID = @ID", con, new DBParam("ID", credit));
					Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM InvoiceDetails WHERE InvoiceID = @ID", con, id);
					Database.ExecuteCmd("DELETE FROM Invoices WHERE ID = @ID", con, id);
					// MemberBalances rows are not written by this method; they are removed with
					// the customer.
					Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM ProductAccounting WHERE ProductID = @ID", con, new DBParam("ID", product));
					Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", con, new DBParam("ID", product));
					Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", con, new DBParam("ID", customer));
					Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", division));
					Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", con, new DBParam("ID", company));
				}
			}
		}

		// Completing an invoice posts it once: the line's income is credited and A/R
		// debited with the total (debits equal credits); saving it again posts nothing new.
		[Fact]
		public void CompletedInvoicePostsTheLedgerOnce()
		{
			Guid ar = Guid.NewGuid(), income = Guid.NewGuid();
			// Both strings are built and sorted as Postings formats them, and expected appears
			// twice because the second save must post nothing new.
			string expected = string.Join(" ", new[] { ar + ":25.00:0.00", income + ":0.00:25.00" }.OrderBy(s => s));
			string returned = string.Join(" ", new[] { ar + ":0.00:45.00", income + ":45.00:0.00" }.OrderBy(s => s));
			Assert.Equal(new[] { expected, expected, returned }, RunInDomain(StandIn, CompleteInvoice, ar.ToString(), income.ToString()));
		}

		/// <summary>
		/// The rows a sale needs: a company with its division (A/R account), a customer and a product
		/// with the division's accounts for it. Dispose removes them with the orders and invoices of the
		/// customer and the product's stock.
		/// </summary>
		sealed class Sale : IDisposable
		{
			/// <summary>
			/// The IDs are fixed at construction, so the constructor and Dispose address the same
			/// rows. Connection is held until Dispose and also serves the scenarios' own SQL.
			/// </summary>
			public readonly Guid Company = Guid.NewGuid(), Division = Guid.NewGuid(), Customer = Guid.NewGuid(), Product = Guid.NewGuid();
			public readonly IDbConnection Connection = ApplicationSettings.Connection;

			/// <summary>
			/// ProductFields are appended after Company, Name and Model, so a scenario can add
			/// flags such as CanSellWithoutInventory or a ListPrice.
			/// </summary>
			public Sale(params KeyValuePair<string, object>[] ProductFields)
			{
				Database.SaveRecordToDB("Companies", Company, Connection, Field("Name", "Sales test"));
				Database.SaveRecordToDB("CompanyDivisions", Division, Connection, Field("CompanyID", Company), Field("ARAccountID", Guid.NewGuid()), Field("DisplayDecimalPlaces", 2));
				Database.SaveRecordToDB("Members", Customer, Connection, Field("Name", "Buyer"), Field("EnteredBy", Guid.Empty), Field("CompanyDivisionID", Division));
				Database.SaveRecordToDB("Products", Product, Connection, new[] { Field("CompanyID", Company), Field("Name", "Lamp"), Field("Model", "L-1") }.Concat(ProductFields).ToArray());
				// The accounting rule gives the division random income, inventory and COGS
				// accounts for the product.
				Database.SaveRecordToDB("ProductAccounting", Guid.NewGuid(), Connection, Field("ProductID", Product), Field("CompanyDivisionID", Division),
					Field("IncomeAccountID", Guid.NewGuid()), Field("InventoryAccountID", Guid.NewGuid()), Field("COGSAccountID", Guid.NewGuid()));
			}

			public void Dispose()
			{
				DBParam customer = new DBParam("ID", Customer), product = new DBParam("ID", Product);
				// Both subqueries bind @ID to the customer, so every invoice billed to it and
				// every order of it is cleared together with its children.
				const string invoices = "(SELECT ID FROM Invoices WHERE BillToMemberID = @ID)", orders = "(SELECT ID FROM MemberOrders WHERE MemberID = @ID)";
				// Children go before parents: journal lines, serial numbers, details and coupons,
				// then invoices; then order lines, coupons and orders; then stock, accounting,
				// product, customer, division and company. The connection is disposed last, since
				// every delete uses it.
				Database.ExecuteCmd("DELETE FROM CompanyDivisionAccountJournal WHERE ItemID IN " + invoices, Connection, customer);
				Database.ExecuteCmd("DELETE FROM InvoiceDetailSerialNos WHERE InvoiceDetailID IN (SELECT ID FROM InvoiceDetails WHERE InvoiceID IN " + invoices + ")", Connection, customer);
				Database.ExecuteCmd("DELETE FROM InvoiceDetails WHERE InvoiceID IN " + invoices, Connection, customer);
				Database.ExecuteCmd("DELETE FROM InvoiceCoupons WHERE InvoiceID IN " + invoices, Connection, customer);
				Database.ExecuteCmd("DELETE FROM Invoices WHERE BillToMemberID = @ID", Connection, customer);
				Database.ExecuteCmd("DELETE FROM MemberOrderDetails WHERE MemberOrderID IN " + orders, Connection, customer);
				Database.ExecuteCmd("DELETE FROM MemberOrderCoupons WHERE MemberOrderID IN " + orders, Connection, customer);
				Database.ExecuteCmd("DELETE FROM MemberOrders WHERE MemberID = @ID", Connection, customer);
				Database.ExecuteCmd("DELETE FROM MemberBalances WHERE MemberID = @ID", Connection, customer);
				Database.ExecuteCmd("DELETE FROM InventoryItems WHERE InventoryID IN (SELECT ID FROM Inventory WHERE ProductID = @ID)", Connection, product);
				Database.ExecuteCmd("DELETE FROM Inventory WHERE ProductID = @ID", Connection, product);
				Database.ExecuteCmd("DELETE FROM ProductAccounting WHERE ProductID = @ID", Connection, product);
				Database.ExecuteCmd("DELETE FROM Products WHERE ID = @ID", Connection, product);
				Database.ExecuteCmd("DELETE FROM Members WHERE ID = @ID", Connection, customer);
				Database.ExecuteCmd("DELETE FROM CompanyDivisions WHERE ID = @ID", Connection, new DBParam("ID", Division));
				Database.ExecuteCmd("DELETE FROM Companies WHERE ID = @ID", Connection, new DBParam("ID", Company));
				Connection.Dispose();
			}
		}

		static void InvoiceASavedOrder()
		{
			Guid order;
			int lines;
			using (Sale sale = new Sale(Field("CanSellWithoutInventory", true)))
			{
				// The order of 2 x 20.00 plus 5.00 shipping is saved here and reloaded in a second
				// context, so its lines come from the database.
				using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				{
					Order o = Order.CreateOrder(ctx.ContactSet.First(c => c.ID == sale.Customer), ctx.CompanyDivisionSet.First(d => d.ID == sale.Division), ctx);
					order = o.ID;
					OrderDetail line = OrderDetail.CreateOrderDetail(o);
					line.ProductID = sale.Product;
					line.Cost = 20m;
					line.Units = 2;
					o.ShippingCost = 5m;
					ctx.SaveChanges();
				}
				using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
				{
					Order o = ctx.OrderSet.First(x => x.ID == order);
					// Reading Details loads the lines, and the count is expected to be 1.
					lines = o.Details.Count;
					Invoice.CreateInvoice(o, ctx);
					ctx.SaveChanges();
				}
				DBParam id = new DBParam("ID", order);
				// The stored ShippingCharges and GrandTotal are read with SQL after invoicing, and
				// 2 x 20 + 5 = 45.00 is expected unchanged.
				Out(lines.ToString(), Database.DecimalValue("SELECT ShippingCharges FROM MemberOrders WHERE ID = @ID", sale.Connection, id).ToString("0.00"),
					Database.DecimalValue("SELECT GrandTotal FROM MemberOrders WHERE ID = @ID", sale.Connection, id).ToString("0.00"));
			}
		}

		// An order of 2 x 20.00 with 5.00 shipping, saved, is loaded in a new context
		// and invoiced: loading its lines leaves its stored shipping and total as they are.
		[Fact]
		public void OrderTotalsSurviveItsInvoice()
		{
			Assert.Equal(new[] { "1", "5.00", "45.00" }, RunInDomain(StandIn, InvoiceASavedOrder));
		}

		static void NumberTwoInvoices()
		{
			using (Sale sale = new Sale())
			using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
			{
				var numbers = new List<long>();
				for (int i = 0; i < 2; i++)
				{
					// Each invoice is saved before the next is created, and its number is read
					// back from the stored Invoice# column.
					Invoice inv = Invoice.CreateInvoice(ctx.ContactSet.First(c => c.ID == sale.Customer), ctx.CompanyDivisionSet.First(d => d.ID == sale.Division), ctx);
					ctx.SaveChanges();
					numbers.Add(Database.Int64Value("SELECT [Invoice#] FROM Invoices WHERE ID = @ID", sale.Connection, new DBParam("ID", inv.ID)));
				}
				// four clerks saving invoices at once never get the same number
				var issued = new System.Collections.Concurrent.ConcurrentBag<long>();
				// Four threads each take 10 numbers, 40 in all. The ConcurrentBag accepts their
				// concurrent adds, so 40 distinct values mean no number came out twice.
				var clerks = Enumerable.Range(0, 4).Select(t => new System.Threading.Thread(() => { for (int k = 0; k < 10; k++) issued.Add(Company.returnInvoiceNo()); })).ToList();
				clerks.ForEach(t => t.Start());
				clerks.ForEach(t => t.Join());
				// Reports the gap between the two saved numbers, expected 1, and the count of
				// distinct numbers, expected 40.
				Out((numbers[1] - numbers[0]).ToString(), issued.Distinct().Count().ToString());
			}
		}

		// Invoices take their numbers from the InvoiceCount setting as they are saved,
		// so two invoices saved one after the other get consecutive numbers.
		[Fact]
		public void TwoInvoicesGetConsecutiveNumbers()
		{
			Assert.Equal(new[] { "1", "40" }, RunInDomain(StandIn, NumberTwoInvoices));
		}

		static void CompleteWithoutSerialNumber()
		{
			Guid warehouse = Guid.NewGuid(), method = Guid.NewGuid(), inventory = Guid.NewGuid(), item = Guid.NewGuid();
			using (Sale sale = new Sale(Field("RequiresSerialNumber", (int)SerialNumberRules.Required)))
			{
				// Writes a ShippingAccountID onto the division the Sale already saved.
				Database.SaveRecordToDB("CompanyDivisions", sale.Division, sale.Connection, Field("ShippingAccountID", Guid.NewGuid()));
				Database.SaveRecordToDB("Warehouses", warehouse, sale.Connection, Field("Name", "Shop"), Field("OwnerID", sale.Division), Field("Active", true));
				Database.SaveRecordToDB("ShippingMethods", method, sale.Connection, Field("CompanyDivisionID", sale.Division), Field("Name", "Pick-up"), Field("WillCall", true));
				// one lamp in stock
				Database.SaveRecordToDB("Inventory", inventory, sale.Connection, Field("WarehouseID", warehouse), Field("ProductID", sale.Product));
				// Quantity 1, with the single serial number SN-1 below.
				Database.SaveRecordToDB("InventoryItems", item, sale.Connection, Field("InventoryID", inventory), Field("Quantity", 1d), Field("Valuation", 10m));
				Database.SaveRecordToDB("InventoryItemSerialNos", Guid.NewGuid(), sale.Connection, Field("InventoryItemID", item), Field("SerialNo", "SN-1"));
				string invoiceSave, orderSave;
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						Invoice inv = Invoice.CreateInvoice(ctx.ContactSet.First(c => c.ID == sale.Customer), ctx.CompanyDivisionSet.First(d => d.ID == sale.Division), ctx);
						inv.WarehouseID = warehouse;
						inv.ShippingMethodID = method;
						InvoiceDetail line = InvoiceDetail.CreateInvoiceDetail(inv);
						line.ProductID = sale.Product;
						line.Cost = 12.5m;
						// The line is saved first without a serial number. The invoice is then
						// marked complete, and that second save is the one expected to be refused.
						ctx.SaveChanges();
						inv.Complete = true;
						invoiceSave = SaveOrRefusal(ctx);
					}
					// an order of 2 lamps with 2 fulfilled and only the one in stock's serial number
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						Order o = Order.CreateOrder(ctx.ContactSet.First(c => c.ID == sale.Customer), ctx.CompanyDivisionSet.First(d => d.ID == sale.Division), ctx);
						o.WarehouseID = warehouse;
						o.ShippingMethodID = method;
						OrderDetail line = OrderDetail.CreateOrderDetail(o);
						line.ProductID = sale.Product;
						line.Cost = 12.5m;
						line.Units = 2;
						ctx.SaveChanges();
						// One serial number against 2 units removed from inventory, with the order
						// submitted, is expected to be refused.
						OrderDetailSerialNo.CreateOrderDetailSerialNo(line, "SN-1");
						line.InventoryRemoved = 2;
						o.Status = SalesOrderStatuses.Submitted;
						orderSave = SaveOrRefusal(ctx);
					}
					Out(invoiceSave, orderSave);
				}
				finally
				{
					// This finally runs before Sale.Dispose, so serial-number rows go before the
					// order details and inventory items that Dispose removes. The shipping method
					// and warehouse are not covered by Dispose.
					Database.ExecuteCmd("DELETE FROM MemberOrderDetailSerialNos WHERE MemberOrderDetailID IN (SELECT ID FROM MemberOrderDetails WHERE MemberOrderID IN (SELECT ID FROM MemberOrders WHERE MemberID = @ID))", sale.Connection, new DBParam("ID", sale.Customer));
					Database.ExecuteCmd("DELETE FROM InventoryItemSerialNos WHERE InventoryItemID = @ID", sale.Connection, new DBParam("ID", item));
					Database.ExecuteCmd("DELETE FROM ShippingMethods WHERE ID = @ID", sale.Connection, new DBParam("ID", method));
					Database.ExecuteCmd("DELETE FROM Warehouses WHERE ID = @ID", sale.Connection, new DBParam("ID", warehouse));
				}
			}
		}

		/// <summary>
		/// Returns saved, or the ValidationException's message; any other exception propagates.
		/// </summary>
		static string SaveOrRefusal(CallatorContainer ctx)
		{
			try
			{
				ctx.SaveChanges();
				return "saved";
			}
			catch (ValidationException e)
			{
				return e.Message;
			}
		}

		// Completing an invoice whose saved line of a serial-numbered lamp has no
		// serial number is refused by SaveChanges, and so is submitting an order whose line has more
		// units fulfilled than serial numbers.
		[Fact]
		public void InvoiceLineWithoutItsSerialNumberIsRefused()
		{
			// saves[0] is the invoice's result and saves[1] the order's, in the order they were
			// passed to Out.
			string[] saves = RunInDomain(StandIn, CompleteWithoutSerialNumber);
			Assert.Contains("Please enter valid serial numbers for all items on the invoice", saves[0]);
			Assert.Contains("Please enter valid serial numbers for at least the items that have been fulfilled.", saves[1]);
		}

		static void OrderAndInvoiceFromATemplate()
		{
			Guid template = Guid.Empty;
			using (Sale sale = new Sale(Field("CanSellWithoutInventory", true), Field("ListPrice", 12.5m)))
			{
				// the template takes the customer's address
				Database.SaveRecordToDB("Members", sale.Customer, sale.Connection, Field("Address", "1 Main St"));
				DBParam customer = new DBParam("ID", sale.Customer);
				try
				{
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						ARTransactionTemplate t = ARTransactionTemplate.CreateARTransactionTemplate(ctx);
						template = t.ID;
						t.CompanyDivisionID = sale.Division;
						t.ContactID = sale.Customer;
						// The first line is priced by hand at 12.00 for 2 units, below the 12.50
						// list price; the second line names only the product.
						ARTransactionTemplateDetail line = ARTransactionTemplateDetail.CreateARTransactionTemplateDetail(t);
						line.ProductID = sale.Product;
						line.Units = 2;
						line.Cost = 12m;
						// a second line at the list price
						ARTransactionTemplateDetail.CreateARTransactionTemplateDetail(t).ProductID = sale.Product;
						t.ShippingCost = 7m;
						ctx.SaveChanges();
					}
					using (CallatorContainer ctx = ApplicationSettings.CreateDataContext())
					{
						// Reloaded in a new context, the template builds an order and an invoice
						// dated today, and both are saved together.
						ARTransactionTemplate t = ctx.ARTransactionTemplates.First(x => x.ID == template);
						Order.CreateOrder(t, DateTime.Today, ctx);
						Invoice.CreateInvoice(t, DateTime.Today, ctx);
						ctx.SaveChanges();
					}
					// Units = 2 picks the hand-priced line out of each document; its Cost should
					// be 12.00 in both, and the template's ShippingCost 7.00.
					Out(Database.DecimalValue("SELECT Cost FROM MemberOrderDetails WHERE Units = 2 AND MemberOrderID IN (SELECT ID FROM MemberOrders WHERE MemberID = @ID)", sale.Connection, customer).ToString("0.00"),
						Database.DecimalValue("SELECT Cost FROM InvoiceDetails WHERE Units = 2 AND InvoiceID IN (SELECT ID FROM Invoices WHERE BillToMemberID = @ID)", sale.Connection, customer).ToString("0.00"),
						Database.DecimalValue("SELECT ShippingCost FROM MemberARTransactionTemplates WHERE ID = @ID", sale.Connection, new DBParam("ID", template)).ToString("0.00"));
				}
				finally
				{
					// The template's details go before the template. The order and invoice made
					// from it are removed by Sale.Dispose through the customer.
					Database.ExecuteCmd("DELETE FROM MemberARTransactionTemplateDetails WHERE MemberARTransactionTemplateID = @ID", sale.Connection, new DBParam("ID", template));
					Database.ExecuteCmd("DELETE FROM MemberARTransactionTemplates WHERE ID = @ID", sale.Connection, new DBParam("ID", template));
				}
			}
		}

		// A template's line of 2 lamps priced by hand at 12.00 (listed at 12.50), saved
		// with a second line, keeps its price in the order and the invoice made from the template in a
		// new context; the template keeps its shipping cost once its lines are loaded.
		[Fact]
		public void TemplatePriceReachesItsOrder()
		{
			Assert.Equal(new[] { "12.00", "12.00", "7.00" }, RunInDomain(StandIn, OrderAndInvoiceFromATemplate));
		}
	}
}
