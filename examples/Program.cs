/*
 * Walks through a sale with Evolution.API on one data context: a new customer contact, an order of
 * two product lines with a will-call shipping method, the invoice made from that order, and a
 * payment applied to that invoice. Each stage calls SaveChanges before the next one starts. The
 * program then prints the invoice balance from a SQL function on a separate connection.
 */
using System;
using System.Data;
using System.Linq;
using Evolution.API;

namespace Example
{
	/// <summary>
	/// Evolution.API from a program of its own: on the store's database (web/store.sql), a customer with an
	/// order of two lines to be picked up, the order's totals, its invoice, and a payment applied to the invoice.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			using (CallatorContainer context = ApplicationSettings.CreateDataContext())
			{
				// First throws InvalidOperationException when no division has this name, so the
				// store database must be loaded.
				CompanyDivision division = context.CompanyDivisionSet.First(d => d.Name == "Lakeshore Lamps Online");
				// The name uses the "Last, First" form that WebIdentity.FullName expects.
				Contact contact = Contact.CreateContact(ContactTypes.Customer, "Lee, Ann", true, context);
				// Address lines are separated by "\n", and the second line is left blank.
				contact.Address = "12 King St\n\nToronto, ON\nM5V 1A1\nCA";
				context.SaveChanges();
				Console.WriteLine("Contact: " + contact.Name);

				Order order = Order.CreateOrder(contact, division, context);
				// Units are doubles, so the first line orders 2 units of DL-100 and the second 1
				// unit of FL-200.
				foreach (var line in new[] { new { Model = "DL-100", Units = 2d }, new { Model = "FL-200", Units = 1d } })
				{
					OrderDetail detail = OrderDetail.CreateOrderDetail(order);
					detail.Product = context.ProductSet.First(p => p.Model == line.Model);
					detail.Units = line.Units;
				}
				// Picks the first will-call method of this division; First throws if the division
				// has none.
				order.ShippingMethod = context.ShippingMethodSet.First(m => m.CompanyDivisionID == division.ID && m.WillCall);
				// Refresh is called before the totals are saved and printed.
				order.Refresh();
				context.SaveChanges();
				Console.WriteLine("Order: " + order.Details.Count + " lines, subtotal " + order.SubTotal.ToString("0.00")
					+ ", shipping " + order.ShippingCost.ToString("0.00") + " (" + order.ShippingMethod.Name + "), total " + order.GrandTotal.ToString("0.00"));

				Invoice invoice = Invoice.CreateInvoice(order, context);
				invoice.Refresh();
				context.SaveChanges();
				Console.WriteLine("Invoice: " + invoice.Details.Count + " lines, total " + invoice.GrandTotal.ToString("0.00"));

				Payment payment = Payment.CreatePayment(contact, division, context);
				payment.PaymentType = context.PaymentTypeSet.First(t => t.Name == "Visa");
				payment.Amount = invoice.GrandTotal;
				// The payment detail links the payment to the invoice for the full invoice total,
				// which is also the payment amount.
				PaymentDetail.CreatePaymentDetail(payment, invoice).Amount = invoice.GrandTotal;
				context.SaveChanges();
				// The query runs after SaveChanges, on its own connection, so the balance is
				// computed from the saved invoice and payment rows.
				using (IDbConnection connection = ApplicationSettings.Connection)
					Console.WriteLine("Payment: " + payment.Amount.ToString("0.00") + ", invoice balance "
						+ Database.DecimalValue("SELECT dbo.InvoiceBalance(@ID, NULL)", connection, new DBParam("ID", invoice.ID)).ToString("0.00"));
			}
		}
	}
}
