using System;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Evolution.API;
using Evolution.API.Accounting;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Xunit;

namespace Enterprise.Tests.Evolution
{
	/// <summary>
	/// Quotes, orders, invoices and coupons of Evolution.API, on a container built from the embedded
	/// metadata over a connection that reaches no server: the documents are only added, and what
	/// they refer to is attached as if read from the database.
	/// </summary>
	public class SalesTests
	{
		/// <summary>
		/// The factories take their defaults from the signed-in division and the document prefix from
		/// the Database settings; both are set here as a signed-in client holds them.
		/// </summary>
		static CompanyDivision SignIn(CallatorContainer ctx)
		{
			var division = new CompanyDivision { ID = Guid.NewGuid(), DisplayDecimalPlaces = 2, DefaultWebwarehouseID = Guid.NewGuid() };
			ctx.AttachTo("CompanyDivisionSet", division);
			CurrentUser.Division = division;
			Detached.DatabaseSettings["Prefix"] = "SO";
			return division;
		}

		/// <summary>
		/// A coupon as read from the database, with its (empty) contact and product lists loaded.
		/// </summary>
		static Coupon NewCoupon(CallatorContainer ctx, CouponTypes type)
		{
			var coupon = new Coupon { ID = Guid.NewGuid(), CouponCode = type.ToString(), CouponType = type, AllContacts = true, AllProducts = true };
			ctx.AttachTo("CouponSet", coupon);
			foreach (RelatedEnd end in new RelatedEnd[] { coupon.Contacts, coupon.Products })
				typeof(RelatedEnd).GetField("_isLoaded", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(end, true);
			return coupon;
		}

		static OrderDetail AddLine(Order order, double units, decimal cost)
		{
			var line = OrderDetail.CreateOrderDetail(order);
			line.Units = units;
			line.Cost = cost;
			return line;
		}

		[Fact]
		public void OrderWithPercentCouponRefreshesItsTotals()
		{
			using (var ctx = Detached.NewContext())
			{
				SignIn(ctx);
				var order = Order.CreateOrder(ctx);
				AddLine(order, 2, 10m);
				AddLine(order, 1, 5.5m);
				var coupon = NewCoupon(ctx, CouponTypes.PercentEntireOrder);
				coupon.PercentOff = 0.25f;
				OrderCoupon.CreateOrderCoupon(order, coupon.ID);

				Assert.Equal("SO", order.Prefix);
				Assert.Equal(25.50m, order.SubTotal);
				Assert.Equal(6.375m, order.Discount);
				Assert.Equal(19.13m, order.GrandTotal);
				Assert.Equal(0.005m, order.Rounding);
			}
		}

		[Fact]
		public void QuoteBecomesAnOrderWithItsLinesAndCoupons()
		{
			using (var ctx = Detached.NewContext())
			{
				var division = SignIn(ctx);
				var quote = Quote.CreateQuote(ctx);
				// as a factory fills it: a division change otherwise reads the exchange rate
				quote._Updating = true;
				quote.CompanyDivisionID = division.ID;
				quote._Updating = false;
				var kit = QuoteDetail.CreateQuoteDetail(quote);
				kit.Units = 2;
				kit.Cost = 10m;
				var part = QuoteDetail.CreateQuoteDetail(kit);
				part.Units = 4;
				var extra = QuoteDetail.CreateQuoteDetail(quote);
				extra.Cost = 5.5m;
				var coupon = NewCoupon(ctx, CouponTypes.AmountEntireOrder);
				coupon.AmountOff = 3m;
				QuoteCoupon.CreateQuoteCoupon(quote).CouponID = coupon.ID;

				var order = Order.CreateOrder(ctx, quote);

				Assert.Equal(3, order.Details.Count);
				var kitLine = order.Details.Single(d => d.Cost == 10m);
				Assert.Equal(2d, kitLine.Units);
				Assert.Equal(4d, kitLine.ChildDetails.Single().Units);
				Assert.True(order.Details.All(d => d.PriceModified && d.QuoteID == quote.ID));
				Assert.Equal(coupon.ID, order.Coupons.Single().CouponID);
				Assert.Equal(25.50m, order.SubTotal);
				Assert.Equal(3m, order.Discount);
				Assert.Equal(22.50m, order.GrandTotal);
			}
		}

		[Fact]
		public void InvoiceForAShipmentCarriesTheShippedOrderLines()
		{
			using (var ctx = Detached.NewContext())
			{
				SignIn(ctx);
				var order = Order.CreateOrder(ctx);
				var shipped = AddLine(order, 2, 10m);
				var waiting = AddLine(order, 1, 5.5m);
				foreach (var line in order.Details)
				{
					var product = new Product { ID = Guid.NewGuid(), Type = ProductTypes.Inventoried };
					ctx.AttachTo("ProductSet", product);
					// as the order screen picks it, without the stock lookups a product change makes
					line._Updating = true;
					line.ProductID = product.ID;
					line._Updating = false;
				}
				var shipment = Shipment.CreateShipment(order);
				ShipmentManifest.CreateShipmentManifest(shipment, shipped, 2);

				var invoice = Invoice.CreateInvoice(shipment, order);

				var detail = invoice.Details.Single();
				Assert.Equal(shipped.ID, detail.OrderDetailID);
				Assert.Equal(shipped.ProductID, detail.ProductID);
				Assert.Equal(2d, detail.Units);
				Assert.Equal(2d, detail.InventoryRemoved);
				Assert.Equal(10m, detail.Cost);
				Assert.Equal(20m, invoice.SubTotal);
				Assert.Equal(20m, invoice.GrandTotal);

				// a shipment that charged 7.00 for shipping: its invoice's total takes the charge in
				shipment.ShippingCost = 7m;
				var charged = Invoice.CreateInvoice(shipment, order);
				Assert.Equal(7m, charged.ShippingCost);
				Assert.Equal(27m, charged.GrandTotal);
			}
		}

		/// <summary>
		/// A kit line whose product is cleared loses the kit's component lines.
		/// </summary>
		[Fact]
		public void KitLineWithoutItsProductLosesItsComponents()
		{
			using (var ctx = Detached.NewContext())
			{
				SignIn(ctx);
				var order = Order.CreateOrder(ctx);
				var kit = AddLine(order, 1, 30m);
				var product = new Product { ID = Guid.NewGuid(), Type = ProductTypes.Kit };
				ctx.AttachTo("ProductSet", product);
				// the kit and its part as UpdateKit leaves them, without the assembly lookup
				kit._Updating = true;
				kit.ProductID = product.ID;
				kit._Updating = false;
				OrderDetail.CreateOrderDetail(kit).Units = 2;
				Assert.Equal(2, order.Details.Count);

				kit.ProductID = Guid.Empty;

				Assert.Empty(kit.ChildDetails);
				Assert.Equal(kit, order.Details.Single());
			}
		}

		/// <summary>
		/// A shipping method's MaxChargableOrderAmount is the largest subtotal that still pays for
		/// shipping: an order of exactly that amount pays, a larger one ships free unless a line's
		/// product is excluded from free shipping.
		/// </summary>
		[Fact]
		public void FreeShippingOnlyAboveTheMaximumChargeableAmount()
		{
			var method = new ShippingMethod { MaxChargableOrderAmount = 100m };
			var rate = new ShippingMethodWithCost(method, 12.5m);
			var rule = typeof(ARTools).GetMethod("IsFreeShippingApplicable", BindingFlags.NonPublic | BindingFlags.Static);
			Func<decimal, bool, bool> free = (subTotal, excluded) => (bool)rule.Invoke(null, new object[] { new Order { SubTotal = subTotal, _Updating = true },
				new IARObjectDetail[] { new OrderDetail { Product = new Product { NoFreeShipping = excluded } } }, method, rate });

			Assert.False(free(100m, false));
			Assert.True(free(100.01m, false));
			Assert.False(free(150m, true));
		}

		[Fact]
		public void CreditClearedOrderKeepsItsTotalsAndReportsTheStatusChange()
		{
			using (var ctx = Detached.NewContext())
			{
				SignIn(ctx);
				var order = Order.CreateOrder(ctx);
				AddLine(order, 1, 10m);
				int raised = 0;
				order.StatusChanged += (sender, e) => raised++;

				order.Status = SalesOrderStatuses.CreditCleared;
				AddLine(order, 1, 5m);

				Assert.Equal(1, raised);
				Assert.Equal(10m, order.GrandTotal);
				Assert.True(order.ShouldSendStatusEmail);

				order.Status = SalesOrderStatuses.Submitted;
				order.Refresh();
				Assert.Equal(15m, order.GrandTotal);
			}
		}

		[Fact]
		public void QuoteIsLockedOnceAcceptedOrTransferred()
		{
			foreach (var status in new[] { QuoteStatuses.Accepted, QuoteStatuses.Transferred })
			{
				var quote = new Quote { Status = (byte)status };
				Assert.Equal(ValidationResults.Invalid, quote.Saving());
				Assert.Contains("locked status", quote.Error);
			}
		}

		/// <summary>
		/// A completed order needs its stocked lines taken out of inventory, less what the customer
		/// returned on credit memos against the invoices of those lines.
		/// </summary>
		[Fact]
		public void ReturnedUnitsCountTowardACompletedOrder()
		{
			using (var ctx = Detached.NewContext())
			{
				SignIn(ctx);
				var contact = new Contact { ID = Guid.NewGuid() };
				ctx.AttachTo("ContactSet", contact);
				var product = new Product { ID = Guid.NewGuid() };
				ctx.AttachTo("ProductSet", product);
				var order = Order.CreateOrder(ctx);
				var line = AddLine(order, 3, 10m);
				// as the order screen fills them, without the refresh and stock lookups their changes make
				order._Updating = line._Updating = true;
				order.ContactID = contact.ID;
				line.ProductID = product.ID;
				line.WarehouseID = order.WarehouseID;
				line.InventoryRemoved = 2;
				order.Status = SalesOrderStatuses.Complete;
				order._Updating = line._Updating = false;

				Assert.Equal(ValidationResults.Invalid, order.Saving());
				Assert.Contains("not have enough inventory", order.Error);

				var invoice = new Invoice { ID = Guid.NewGuid() };
				new InvoiceDetail { ID = Guid.NewGuid(), Invoice = invoice, OrderDetail = line };
				new CreditMemoDetail { ID = Guid.NewGuid(), ProductID = product.ID, Units = 1, CreditMemo = new CreditMemo { ID = Guid.NewGuid(), Invoice = invoice } };

				Assert.Equal(ValidationResults.Valid, order.Saving());
			}
		}
	}
}
