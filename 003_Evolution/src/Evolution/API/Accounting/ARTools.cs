/*
 * Prices, discounts, taxes, reorders and ships the lines of an accounts-receivable document, given
 * an IARObject header and its IARObjectDetail lines. Most methods write their results back onto
 * those objects rather than returning them: line Cost, Discount, Tax1 and Tax2, and header
 * Discount, SalesTax1, SalesTax2, Tax1, Tax2 and ShippingCost. The steps depend on each other.
 * GetApplicableTaxes picks the taxes that UpdateTaxes computes. GetTaxAmount spreads the header
 * Discount that ApplyCoupons sets across the lines. The free-shipping coupon compares against
 * SubTotal plus Tax1 and Tax2, so results depend on which of these ran last. Shipping quotes try
 * an online carrier service loaded by reflection, fall back to billing tables in the database, and
 * are zeroed when a method's free-shipping threshold is passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Caltanex;
using Text = Caltanex.Text;
using System.Data.SqlTypes;
using System.Transactions;
using Evolution.API;
using Evolution.API.ShippingServices;

namespace Evolution.API.Accounting
{
	/// <summary>
	/// Has no fields of its own; methods work on the objects passed in, their DataContext and
	/// connections taken from ApplicationSettings.
	/// </summary>
	public static class ARTools
	{
		/// <summary>
		/// Sets each line's unit Cost from the price break for the total quantity of that product
		/// on the document. Lines with no product, zero units or PriceModified set are left alone.
		/// Nothing runs without a ContactID.
		/// </summary>
		public static void UpdateCosts(IARObject arobj, IARObjectDetail[] arobjDetails)
		{
			// _Updating on the header makes a nested call for the same document return at once;
			// the finally block clears it even when pricing throws.
			if (arobj._Updating || !arobj.ContactID.HasValue) return;

			try
			{
				arobj._Updating = true;
				int Updates = 0;
				decimal Cost;

				foreach (IARObjectDetail Detail in arobjDetails.Where(d => d.Product != null && d.Units != 0 && !d.PriceModified))
				{
					// Lines that belong to a parent line always get Cost 0, so only top-level
					// lines carry price.
					if (Detail.ParentDetailID.HasValue)
						Detail.Cost = 0;
					else
					{
						Cost = 0;
						if (Detail.PackageID.HasValue)
						{
							// The break quantity is the sum of Units over every line of the same
							// product. If this package has a child package with both MinProducts
							// and MaxProducts above 0, only lines with the same PackageID count.
							// Example: 3 units in package A and 5 in package B give 8, or 3 for A
							// when A has such a child package.
							double pUnits = ConvertEx.ToDouble(
								arobjDetails.Where(d => d.ProductID == Detail.ProductID &&
									(Detail.Package.ChildPackages.Any(
										cp => cp.MinProducts > 0 && cp.MaxProducts > 0) ? (d.PackageID == Detail.PackageID) : true))
								.Sum(d => d.Units));

							Cost = ProductPackaging.Price(Detail.PackageID.Value, arobj.ContactID, false, pUnits);
						}
						else
						{
							double pUnits = ConvertEx.ToDouble(
								arobjDetails.Where(d => d.ProductID == Detail.ProductID).Sum(d => d.Units));

							// With no company division, the plain product price for the quantity
							// is used instead of the contact-specific one.
							if (arobj.ContactID.HasValue && arobj.CompanyDivisionID != Guid.Empty)
							{
								Cost = Product.Price(arobj.CompanyDivisionID, 0, Detail.ProductID, arobj.ContactID.Value, false, false, pUnits);
							}
							else
							{
								Cost = Product.Price(Detail.ProductID, false, pUnits);
							}
						}

						// Compares the unrounded price with the stored Cost, so only changed lines
						// are written and counted.
						if (Detail.Cost != Cost)
						{
							try
							{
								// The line's own _Updating flag is held during the assignment and
								// reset in finally.
								Detail._Updating = true;
								// Rounds to the division's DisplayDecimalPlaces, away from zero;
								// with 2 places, 1.005 becomes 1.01. Without a division the raw
								// price is stored.
								Detail.Cost = (arobj.CompanyDivisionID != Guid.Empty ? 
									Math.Round(Cost, arobj.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero) : 
									Cost);

								Updates++;
							}
							finally
							{
								Detail._Updating = false;
							}
						}
					}
				}

				// The price-break event is raised only when at least two lines changed; a single
				// change does not raise it.
				if (Updates > 1)
					arobj.RaisePriceBreakApplied();
			}
			finally
			{
				arobj._Updating = false;
			}
		}

        /// <summary>
        /// Recomputes the header Discount from the registered coupons, taken in AppliedOn order. It
        /// returns without touching anything when there is no division, the coupon array is null,
        /// or any registration has an empty CouponID. An empty array sets Discount to 0.
        /// </summary>
        public static void ApplyCoupons(IARObject arobj, IARObjectDetail[] arobjDetails, ICouponRegistration[] CouponDetails)
        {
            if (arobj.CompanyDivision == null || CouponDetails == null || CouponDetails.Where(cd => cd.CouponID == Guid.Empty).Count() > 0) return;

            // IDs of lines already claimed by an item-level coupon; later coupons skip them, so
            // each line gets at most one item discount.
            List<Guid> Discounted = new List<Guid>();

            decimal Discount = 0;

            // Loads missing Coupon entities up front, because the type checks inside the loop
            // inspect every registration's Coupon, not just the current one.
            CouponDetails.ForEach(cd =>
            {
                if (cd.Coupon == null)
                    cd.Coupon = arobj.DataContext.CouponSet.Where(c => c.ID == cd.CouponID).FirstOrDefault();
            });

            // Coupons applied earlier claim lines first.
            foreach (ICouponRegistration cr in CouponDetails.OrderBy(cd => cd.AppliedOn))
            {
                // Registrations whose coupon still cannot be found are skipped.
                if (cr.Coupon == null && (cr.Coupon = arobj.DataContext.CouponSet.Where(c => c.ID == cr.CouponID).FirstOrDefault()) == null) continue;
                var coupon = cr.Coupon;

                // Contacts and Products are loaded before they are queried below.
                if (!coupon.Contacts.IsLoaded) coupon.Contacts.Load();
                if (!coupon.Products.IsLoaded) coupon.Products.Load();

                // Applies only if the coupon covers all contacts or lists this document's contact.
                if (coupon == null || (!coupon.AllContacts && (!arobj.ContactID.HasValue || !coupon.Contacts.Any(c => c.ContactID == arobj.ContactID.Value)))) continue;

                decimal orderTotal;
                decimal productTotal;

                switch (coupon.CouponType)
                {
                    // PercentOff is used directly as a multiplier on the sum of Units times Cost:
                    // a total of 200 and a PercentOff of 0.1 add 20.
                    case CouponTypes.PercentEntireOrder:
                        orderTotal = arobjDetails.Sum(d => ((decimal) d.Units) * d.Cost);
                        Discount += orderTotal * ConvertEx.ToDecimal(coupon.PercentOff);
                        break;
                    case CouponTypes.PercentItem:
                        // A percent-per-item coupon does nothing at all when any registered coupon
                        // is an amount type.
                        if (CouponDetails.Any(
                            cd => cd.Coupon != null && (cd.Coupon.CouponType == CouponTypes.AmountEntireOrder ||
                                cd.Coupon.CouponType == CouponTypes.AmountItem)))
                        {
                            break;
                        }
                        // Eligible lines are top-level lines not yet discounted whose product the
                        // coupon lists, or any product when AllProducts is set.
                        foreach (IARObjectDetail d in arobjDetails.Where(d => !(Discounted.Contains(d.ID) || (coupon.AllProducts ? false :
							!coupon.Products.Any(p => p.ProductID == d.ProductID))) && !d.ParentDetailID.HasValue))
                        {
							if (d.Product == null)
								continue;
							
                            // productTotal is the contact's unit price at this line's quantity,
                            // not a line total.
                            productTotal = d.Product.Price(arobj.CompanyDivision.ID, arobj.Contact, d.Units);
                            // Example: unit price 10, PercentOff 0.2 and 3 units add 6.
                            Discount += productTotal * ConvertEx.ToDecimal(coupon.PercentOff) * ConvertEx.ToDecimal(d.Units);
                            // Resets the line Cost to the fresh price minus the line's own
                            // Discount field, not minus the running coupon total.
                            d.Cost = productTotal - d.Discount;
                            Discounted.Add(d.ID);
                        }
                        break;
                    case CouponTypes.AmountEntireOrder:
                        // Added once per coupon, whatever the lines hold.
                        Discount += ConvertEx.ToDecimal(coupon.AmountOff);
                        break;
                    case CouponTypes.AmountItem:
                        // Skipped only when some other registration is an amount coupon. A lone
                        // AmountItem applies, but two AmountItem coupons both skip, and an
                        // AmountItem next to an AmountEntireOrder skips while the order-wide one
                        // still applies.
                        if (CouponDetails.Any(cd => cd != cr && cd.Coupon != null && (cd.Coupon.CouponType == CouponTypes.AmountEntireOrder ||
							cd.Coupon.CouponType == CouponTypes.AmountItem)))
                        {
                            break;
                        }
                        foreach (IARObjectDetail d in arobjDetails.Where(d => !(Discounted.Contains(d.ID) || (coupon.AllProducts ? false : 
							!coupon.Products.Any(p => p.ProductID == d.ProductID))) && !d.ParentDetailID.HasValue))
                        {
							if (d.Product == null)
								continue;

                            productTotal = d.Product.Price(arobj.CompanyDivision.ID, arobj.Contact, d.Units);
                            // The amount is taken off per unit: 5 off on 4 units adds 20.
                            Discount += ConvertEx.ToDecimal(coupon.AmountOff) * ConvertEx.ToDecimal(d.Units);
                            d.Cost = productTotal - d.Discount;
                            Discounted.Add(d.ID);
                        }
                        break;
                    // Like PercentItem, buy-one-get-one coupons step aside whenever any amount
                    // coupon is registered.
                    case CouponTypes.BOGOAmount:
                        if (CouponDetails.Any(cd => cd.Coupon != null && (cd.Coupon.CouponType == CouponTypes.AmountEntireOrder ||
							cd.Coupon.CouponType == CouponTypes.AmountItem)))
                        {
                            break;
                        }
                        foreach (IARObjectDetail d in arobjDetails.Where(d => !(Discounted.Contains(d.ID) || (coupon.AllProducts ? false : 
							!coupon.Products.Any(p => p.ProductID == d.ProductID))) && !d.ParentDetailID.HasValue))
                        {
							if (d.Product == null)
								continue;
							
							// Zero-unit lines are skipped before the split below.
							if (d.Units == 0)
								continue;

                            productTotal = d.Product.Price(arobj.CompanyDivision.ID, arobj.Contact, d.Units);
                            
                            // Splits Units into two groups. After these steps d1 + d2 equals Units
                            // − d1, so the groups always add up to Units; for 6 units both groups
                            // are 3.
                            decimal d2 = (ConvertEx.ToDecimal(d.Units / 2d));
                            int d1 = ConvertEx.ToInt(d2);
                            d2 -= d1;
                            d2 *= 2;
                            
                            // The first group gets AmountOff per unit and the second group gets
                            // AmountOffAnother per unit.
                            Discount += 
                                        (d1 + d2) * ConvertEx.ToDecimal(coupon.AmountOff) + 
                                        (d1) * ConvertEx.ToDecimal(coupon.AmountOffAnother);
                            
                            d.Cost = productTotal - d.Discount;
                            Discounted.Add(d.ID);
                        }
                        break;
                    case CouponTypes.BOGOPercent:
                        if (CouponDetails.Any(cd => cd.Coupon != null && (cd.Coupon.CouponType == CouponTypes.AmountEntireOrder ||
							cd.Coupon.CouponType == CouponTypes.AmountItem)))
                        {
                            break;
                        }
                        foreach (IARObjectDetail d in arobjDetails.Where(d => !(Discounted.Contains(d.ID) || (coupon.AllProducts ? false : 
							!coupon.Products.Any(p => p.ProductID == d.ProductID))) && !d.ParentDetailID.HasValue))
                        {
							if (d.Product == null)
								continue;
							
							if (d.Units == 0)
								continue;

                            productTotal = d.Product.Price(arobj.CompanyDivision.ID, arobj.Contact, d.Units);
                            
                            decimal d2 = (ConvertEx.ToDecimal(d.Units / 2d));
                            int d1 = ConvertEx.ToInt(d2);
                            d2 -= d1;
                            d2 *= 2;
                            
                            // Same split as the amount form, but each group's discount is the unit
                            // price times its percentage: price 10, 6 units, 0.1 and 0.5 give 3 +
                            // 15 = 18.
                            Discount += 
                                        productTotal * (d1 + d2) * ConvertEx.ToDecimal(coupon.PercentOff) + 
                                        productTotal * (d1) * ConvertEx.ToDecimal(coupon.PercentOffAnother);
                            
                            d.Cost = productTotal - d.Discount;
                            Discounted.Add(d.ID);
                        }
                        break;
                    // This case changes ShippingCost rather than Discount.
                    case CouponTypes.FreeShipping:
						// Ensure the order is above the coupon's amount requirement
						if (coupon.MinimumTotal != null)
						{
							// Compares the minimum with SubTotal plus both taxes, so whether it
							// passes depends on taxes computed before this call.
							if (coupon.MinimumTotal.Value > (arobj.SubTotal + arobj.Tax1 + arobj.Tax2)) break;
						}

						// Do not apply free shipping if a product has been marked as 'No Free Shipping'
						if (!arobjDetails.Any(d => d.Product != null && d.Product.NoFreeShipping))
							arobj.ShippingCost = 0;

                        break;
                }

            }

            // Replaces whatever Discount was there; if no coupon applied, it becomes 0.
            arobj.Discount = Discount;
        }

		#region Inventory

		/// <summary>
		/// Returns the inventory rows that need reordering for lines still owing stock in one
		/// warehouse. It sets ReorderSupplierID and Reorder on each row it returns. Every detail's
		/// Product must be loaded, because the filter reads it.
		/// </summary>
		public static List<Inventory> ReturnInventoryToReOrder(CallatorContainer Context, IARObjectDetail[] Details, Guid WarehouseID)
		{
			var invList = new List<Inventory>();

			// Only lines whose product needs stock, that are not drop-shipped and still have units
			// not removed from inventory.
			foreach (IARObjectDetail od in Details.Where(od => !od.Product.CanSellWithoutInventory && !od.DropShip
				&& od.Units - od.InventoryRemoved > 0))
			{
				// The explicit null-and-null branch lets lines without a package match inventory
				// rows without a package.
				Inventory inv = Context.Inventory.Where(i => i.WarehouseID == WarehouseID && i.ProductID == od.ProductID &&
					((i.PackageID == null && od.PackageID == null) || i.PackageID == od.PackageID)).FirstOrDefault();

				// A missing row is created, so every qualifying line has an inventory row from
				// here on.
				if (inv == null) // if a creditmemo, this may be the first time this product is received
					inv = Inventory.CreateInventory(Context, WarehouseID, od.ProductID, od.PackageID);

				if (inv.MaxQuantity == 0) // MaxQuantity == 0 basically indicates pull inventory from another warehouse
					continue;

				// Available stock is current plus on order minus allocated. Example: Min 10,
				// current 4, on order 3, allocated 2 gives 5, which is below 10, so the row is
				// considered.
				if (inv.MinQuantity > (inv.CurrentInventory + inv.CurrentOnOrder - inv.Allocated))
				{
					// Rows are returned only when SuggestedReorder is positive.
					if (inv.SuggestedReorder > 0)
					{
						// Takes the first supplier that supplies this product and package; the
						// query sets no order.
						inv.ReorderSupplierID = Context.ProductSupplierSet.Where(ps => ps.Product.ID == od.ProductID &&
						((ps.PackageID == null && od.PackageID == null) || ps.PackageID == od.PackageID)).Select(ps => ps.Supplier.ID).FirstOrDefault();

						inv.Reorder = inv.SuggestedReorder;
						invList.Add(inv);
					}
				}
			}

			return invList;
		}

		#endregion

		#region Taxation

		/// <summary>
		/// Fills Tax1 and Tax2 for whichever taxes GetApplicableTaxes assigned; an unassigned slot
		/// gets 0.
		/// </summary>
		public static void UpdateTaxes(IARObject arobj, IARObjectDetail[] arobjDetails)
		{
			// Update Sales Tax Amounts
			if (arobj.SalesTax1 != null)
			{
				arobj.Tax1 = GetTaxAmount(arobj.SalesTax1, arobj, arobjDetails);
			}
			else
			{
				arobj.Tax1 = 0;
			}

			if (arobj.SalesTax2 != null)
			{
				arobj.Tax2 = GetTaxAmount(arobj.SalesTax2, arobj, arobjDetails);
			}
			else
			{
				arobj.Tax2 = 0;
			}
		}

		/// <summary>
		/// Works out the amount for one tax. It adds product tax, subtracts tax on exchanged items
		/// for credit memos, adds shipping tax, and subtracts pre-deductions and trade-ins for
		/// invoices. It then rounds by the tax's RoundTo5s mode. As a side effect it writes
		/// per-line Tax1 or Tax2, depending on which header slot holds this tax.
		/// </summary>
		public static decimal GetTaxAmount(CompanyDivisionSalesTax Tax, IARObject arobj, IARObjectDetail[] arobjDetails)
		{
			if (arobj.DataContext == null)
				throw new ArgumentNullException("DataContext must be assigned to object immediately after creation.");

			string ProductIDs = string.Empty;

			// Builds a filter of the form ProductID = '…' OR ProductID = '…' from the top-level
			// lines; it stays empty when there are none, and the product query is skipped.
			arobjDetails.Where(d => d.ProductID != Guid.Empty && !d.ParentDetailID.HasValue)
				.ForEach(d => Text.StringEx.Append(ref ProductIDs, "ProductID = '" + d.ProductID + "'", " OR "));

			decimal Taxation = 0;

			// Postal code and city parsed from the ship-to address choose the local rate below.
			string ShippingZip = Text.Parse.Address(arobj.ShipToAddress.ToStringEx(), Text.AddressParts.PostalCode);
			string ShippingCity = Text.Parse.Address(arobj.ShipToAddress.ToStringEx(), Text.AddressParts.City);


			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// Taxation on Products
				if (!Validation.Empty(ProductIDs))
				{
					// Returns only products linked to this tax, so unlinked products add nothing.
					// Each product's Amount is the table rate for the ship-to postal code, where
					// City is null, empty or equal to the ship-to city. ORDER BY City DESC puts a
					// city-specific row ahead of a postal-code-wide one. If no table row matches,
					// the tax's flat Amount is used.
					using (DataTable table = Database.DataTable("SELECT ProductID, CompanyDivisionTaxes.RoundTo5s, " +
						"ISNULL((SELECT TOP 1 TaxRate FROM CompanyDivisionTaxTables WHERE " +
						"CompanyDivisionTaxID = CompanyDivisionTaxes.ID AND PostalCode = @PostalCode AND (City IS NULL OR " +
						"City = @City OR City = '') ORDER BY City DESC), CompanyDivisionTaxes.Amount) AS Amount, " +
						"ProductAccountTaxes.CompanyDivisionTaxID FROM ProductAccounting INNER JOIN ProductAccountTaxes ON " +
						"ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID INNER JOIN CompanyDivisionTaxes ON " +
						"ProductAccountTaxes.CompanyDivisionTaxID = CompanyDivisionTaxes.ID WHERE (" + ProductIDs + ") AND " +
						"CompanyDivisionTaxID = @TaxID", con,
						new DBParam("TaxID", Tax.ID),
						new DBParam("PostalCode", ShippingZip),
						new DBParam("City", ShippingCity)))
					{
						decimal total;
						DataRow[] rows;

						foreach (IARObjectDetail d in arobjDetails.Where(d => d.Product != null && !d.ParentDetailID.HasValue))
						{
							// Each line's taxable total is reduced by its share of the header
							// Discount, in proportion to the line's part of SubTotal: a line of 50
							// in a subtotal of 200 with a discount of 20 is taxed on 45. With
							// SubTotal 0 there is no proration.
							total = arobj.SubTotal != 0 ? ((decimal) d.Total - ((d.Total / arobj.SubTotal) * arobj.Discount ?? 0)) : ((decimal) d.Total);

							// The same tax can sit in either header slot; the matching line field
							// is overwritten, and only the first result row is used.
							if ((arobj.SalesTax1 != null) && (arobj.SalesTax1.ID == Tax.ID))
							{
								rows = table.Select("ProductID = '" + d.Product.ID + "'");
								if (rows.Length > 0)
								{
									d.Tax1 = total * ConvertEx.ToDecimal(rows[0]["Amount"]);
									Taxation += d.Tax1.Value;
								}
							}
							if ((arobj.SalesTax2 != null) && (arobj.SalesTax2.ID == Tax.ID))
							{
								rows = table.Select("ProductID = '" + d.Product.ID + "'");
								if (rows.Length > 0)
								{
									d.Tax2 = total * ConvertEx.ToDecimal(rows[0]["Amount"]);
									Taxation += d.Tax2.Value;
								}
							}
						}
					}
				}

				// Taxation on Returned Products
				if (arobj is CreditMemo)
				{
					// For credit memos, exchange products are taxed at the tax's flat Amount, with
					// no postal-code lookup, and taken off both the line tax and the total.
					ProductIDs = String.Empty;
                    arobjDetails.Where(cmd => !(((CreditMemoDetail)(object)cmd).ExchangeProductID == null || ((CreditMemoDetail)(object)cmd).ExchangeProductID == Guid.Empty))
						.ForEach(cmd => Text.StringEx.Append(ref ProductIDs, "ProductID = '" + ((CreditMemoDetail)(object)cmd).ExchangeProductID + "'", " OR "));

					if (!Validation.Empty(ProductIDs))
					{
						using (DataTable table = Database.DataTable("SELECT ProductID, CompanyDivisionTaxes.RoundTo5s, " +
							"CompanyDivisionTaxes.Amount, ProductAccountTaxes.CompanyDivisionTaxID FROM ProductAccounting INNER JOIN " +
							"ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID INNER JOIN " +
							"CompanyDivisionTaxes ON ProductAccountTaxes.CompanyDivisionTaxID = CompanyDivisionTaxes.ID WHERE (" + ProductIDs + ") " +
							"AND CompanyDivisionTaxID = @TaxID", con, new DBParam("TaxID", Tax.ID)))
						{
							DataRow[] rows;

							// Iterates as CreditMemoDetail, so on a credit memo every detail must
							// be that type.
							foreach (CreditMemoDetail d in arobjDetails.Where(d => ((CreditMemoDetail)(object)d).ExchangeProductID.HasValue))
							{
								if ((arobj.SalesTax1 != null) && (arobj.SalesTax1.ID == Tax.ID))
								{
									rows = table.Select("ProductID = '" + d.ExchangeProductID + "'");
									if (rows.Length > 0)
									{
										// Subtracts from the line tax this method just wrote
										// above, not from a fresh value.
										d.Tax1 = d.Tax1 - (d.ExchangedTotal.ToDecimal() * rows[0]["Amount"].ToDecimal());
										Taxation -= d.ExchangedTotal.ToDecimal() * rows[0]["Amount"].ToDecimal();
									}
								}
								if ((arobj.SalesTax2 != null) && (arobj.SalesTax2.ID == Tax.ID))
								{
									rows = table.Select("ProductID = '" + d.ExchangeProductID + "'");
									if (rows.Length > 0)
									{
										d.Tax2 = d.Tax2 - (d.ExchangedTotal.ToDecimal() * rows[0]["Amount"].ToDecimal());
										Taxation -= d.ExchangedTotal.ToDecimal() * rows[0]["Amount"].ToDecimal();
									}
								}
							}
						}
					}
				}

				// Taxation on Shipping
				if (Tax.IncludeOnShipping)
				{
					decimal Rate;

					if (Tax.TaxTables.Any(tt => tt.PostalCode == ShippingZip &&
						(string.IsNullOrEmpty(tt.City) || tt.City == ShippingCity)))
						Rate = Tax.TaxTables.Where(tt => tt.PostalCode.ToLower() == ShippingZip.ToLower() &&
							(string.IsNullOrEmpty(tt.City) || tt.City == ShippingCity)).First().TaxRate.ToDecimal();
					else
						Rate = Tax.Amount.ToDecimal();

					// Credit memos also take the return charge back out at the same rate.
					Taxation += (arobj.ShippingCost * Rate);

					if (arobj is CreditMemo)
						Taxation -= ((CreditMemo)arobj).ReturnCharge * Rate;
				}

				// Taxation on TradeIns
				if (arobj is Invoice)
				{
					// Invoices take off DeductionsPre at the flat rate, rounded to cents, then tax
					// on each trade-in product linked to this tax.
					Invoice inv = arobj as Invoice;

					// This has to be applied before trade ins so we don't tax on them
					Taxation -= Math.Round(inv.DeductionsPre * Tax.Amount.ToDecimal(), 2, MidpointRounding.AwayFromZero);

					ProductIDs = string.Empty;

					// Add Trade Ins
					inv.TradeIns.Where(ti => ti.ProductID != Guid.Empty).ForEach(ti =>
						Text.StringEx.Append(ref ProductIDs, "ProductID = '" + ti.ProductID + "'", " OR "));

					if (!Validation.Empty(ProductIDs))
					{
						using (DataTable table = Database.DataTable("SELECT ProductID, CompanyDivisionTaxes.RoundTo5s, " +
							"CompanyDivisionTaxes.Amount, ProductAccountTaxes.CompanyDivisionTaxID FROM ProductAccounting INNER JOIN " +
							"ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID INNER JOIN " +
							"CompanyDivisionTaxes ON ProductAccountTaxes.CompanyDivisionTaxID = CompanyDivisionTaxes.ID WHERE (" + ProductIDs + ") " +
							"AND CompanyDivisionTaxID = @TaxID", con, new DBParam("TaxID", Tax.ID)))
						{
							DataRow[] rows;

							foreach (InvoiceTradeIn ti in inv.TradeIns.Where(ti => ti.ProductID != Guid.Empty))
							{
								if ((arobj.SalesTax1 != null) && (arobj.SalesTax1.ID == Tax.ID))
								{
									rows = table.Select("ProductID = '" + ti.ProductID + "'");
									if (rows.Length > 0)
										Taxation -= ti.Price * rows[0]["Amount"].ToDecimal();
								}
								if ((arobj.SalesTax2 != null) && (arobj.SalesTax2.ID == Tax.ID))
								{
									rows = table.Select("ProductID = '" + ti.ProductID + "'");
									if (rows.Length > 0)
										Taxation -= ti.Price * rows[0]["Amount"].ToDecimal();
								}
							}
						}
					}
				}
			}

			// Modes, traced: 0 rounds 1.235 to 1.24; 1 cuts 1.239 to 1.23; 2 lifts 1.231 to 1.24;
			// 4 and unknown values leave the amount as it is.
			switch (Tax.RoundTo5s)
			{
				case 0: // Normal, 2 digits 
					Taxation = Math.Round(Taxation, 2, MidpointRounding.AwayFromZero); break;
				case 1: // Always Round Down
					Taxation = Math.Truncate(Taxation * 100) / 100; break;
				case 2: // Always Round Up
					Taxation = Math.Ceiling(Taxation * 100) / 100; break;
				// Rounds the whole total to one decimal place and keeps the difference as tax.
				// Example: subtotal 10.00 and tax 0.63 give 10.63, which rounds to 10.6, so the
				// tax becomes 0.60. Shipping joins the total when the tax applies to shipping.
				case 3: // Regular + rounding at .05c

					if (Tax.IncludeOnShipping) // If taxable shipping then the total order price must include shipping
						Taxation = (Math.Round((arobj.SubTotal + arobj.ShippingCost + Taxation) * 10, 0, MidpointRounding.AwayFromZero) / 10) -
							(arobj.SubTotal + arobj.ShippingCost);
					else
						Taxation = (Math.Round((arobj.SubTotal + Taxation) * 10, 0, MidpointRounding.AwayFromZero) / 10) -
							(arobj.SubTotal);

					break;
				case 4: // Do not round (3 digits or more)
					break;
				default: break;
			}

			return Taxation;
		}

		/// <summary>
		/// Chooses up to two sales taxes of the division for the ship-to location and contact,
		/// stores them in SalesTax1 and SalesTax2, zeroes the amount of any empty slot, and raises
		/// OnTaxesChanged. It does nothing without a division or contact.
		/// </summary>
		public static void GetApplicableTaxes(IARObject arobj)
		{
			if (arobj.CompanyDivision == null || arobj.Contact == null) return;

			List<CompanyDivisionSalesTax> taxList = new List<CompanyDivisionSalesTax>();
			string ShipToAddress = arobj.ShipToAddress;
			string ShipProv = Text.Parse.Address(ShipToAddress, Text.AddressParts.StateProv);
			string ShipCountry = Text.Parse.Address(ShipToAddress, Text.AddressParts.Country);

			string DivisionAddress = arobj.CompanyDivision == null ? String.Empty : arobj.CompanyDivision.Address;
			string DivProv = Text.Parse.Address(DivisionAddress, Text.AddressParts.StateProv);
			// Provinces and countries are cut to their first two characters so all comparisons use
			// at most two.
			if (DivProv.Length > 2) DivProv = DivProv.Substring(0, 2);
			string DivCountry = Text.Parse.Address(DivisionAddress, Text.AddressParts.Country);
			if (DivCountry.Length > 2) DivCountry = DivCountry.Substring(0, 2);
			string WarehouseProv = arobj.Warehouse == null ? DivProv : Text.Parse.Address(arobj.Warehouse.Address, Text.AddressParts.StateProv);
			// With no warehouse, the division's country stands in.
			string WarehouseCountry = arobj.Warehouse == null ? DivCountry : Text.StringEx.Truncate(Text.Parse.Address(arobj.Warehouse.Address, Text.AddressParts.Country), 2);

			if (ShipCountry.Length > 2)
			{
				ShipCountry = ShipCountry.Substring(0, 2);
			}
			else if (ShipCountry.Length == 0)
			{
				// An empty ship-to country is treated as the division's country.
				ShipCountry = DivCountry;
			}

			if (ShipProv.Length > 2) ShipProv = ShipProv.Substring(0, 2);

			// A tax qualifies when any country restriction matches the ship-to country, and any
			// state restriction matches the ship-to province. A country-specific tax with no
			// Country set matches when the warehouse country equals the ship-to country. Taxes the
			// contact is exempt from are dropped, and the rest are taken in Name order.
			foreach (CompanyDivisionSalesTax st in arobj.CompanyDivision.SalesTaxes.Where(st =>
				(!st.CountrySpecific || ((st.Country == null && WarehouseCountry.ToLower() == ShipCountry.ToLower()) ||
				(st.Country != null && st.Country.ToLower() == ShipCountry.ToLower()))) &&
				(!st.StateSpecific || (!st.CountrySpecific || ((st.Country == null && WarehouseCountry.ToLower() == ShipCountry.ToLower()) ||
				(st.Country != null && st.Country.ToLower() == ShipCountry.ToLower()))) && (st.State != null && st.State.ToLower() == ShipProv.ToLower())) &&
				!(arobj.Contact.TaxExemptions.Any(te => te.SalesTaxID == st.ID))).OrderBy(st => st.Name))
			{
				// DoNotChargeTaxID excludes another tax whichever comes first by name. If A
				// excludes B and A comes first, B is later skipped. If B comes first, adding A
				// removes B.
				if (!taxList.Any(t => (t.DoNotChargeTaxID.HasValue && t.DoNotChargeTaxID.Value == st.ID)))
				{
					taxList.Add(st);
					if (st.DoNotChargeTaxID.HasValue)
						taxList.RemoveAll(t => st.DoNotChargeTaxID == t.ID);
				}
			}

			// Only the first two remaining taxes are used; any further ones are ignored.
			if (taxList.Count > 0)
			{
				arobj.SalesTax1 = taxList[0];

				if (taxList.Count > 1)
				{
					arobj.SalesTax2 = taxList[1];
				}
				else
				{
					arobj.SalesTax2 = null;
					arobj.Tax2 = 0;
				}
			}
			else
			{
				arobj.SalesTax1 = null;
				arobj.Tax1 = 0;

				arobj.SalesTax2 = null;
				arobj.Tax2 = 0;
			}

			arobj.OnTaxesChanged();
		}

		#endregion

		#region Shipping

		/// <summary>
		/// Returns the price of the document's selected shipping method, or null when data needed
		/// for a quote is missing or the quote is invalid.
		/// </summary>
		public static decimal? ReturnShippingCost(IARObject obj, IARObjectDetail[] arobjDetails)
		{
			if (obj.Contact == null || Validation.Empty(obj.ShipToAddress) || obj.CompanyDivision == null
				|| arobjDetails.Length == 0 || obj.Warehouse == null || obj.ShippingMethod == null) return null;

			ShippingMethodWithCost methodWithCost = ReturnShippingMethodWithCost(obj, arobjDetails);

			if (methodWithCost != null && methodWithCost.IsValid)
			{
				return methodWithCost.PriceToCustomer;
			}
			
            return null;
		}
		
		/// <summary>
		/// Quotes the document's selected shipping method.
		/// </summary>
		public static ShippingMethodWithCost ReturnShippingMethodWithCost(IARObject obj, IARObjectDetail[] arobjDetails)
		{
			if (obj.Contact == null || Validation.Empty(obj.ShipToAddress) || obj.CompanyDivision == null
				|| arobjDetails.Length == 0 || obj.Warehouse == null || obj.ShippingMethod == null) return null;

			// Lines whose product can sell without inventory add no weight.
			IARObjectDetail[] _details = arobjDetails.Where(od => od.Product != null && !od.Product.CanSellWithoutInventory).ToArray();

			// If nothing remains to ship, or the method is will-call, the cost is 0.
			if (_details.Length == 0 || obj.ShippingMethod.WillCall)
			{
				return new ShippingMethodWithCost(obj.ShippingMethod, 0);
			}
			else
			{
				UnitWeight totalWeight = new UnitWeight();
				obj.CompanyDivision.ParentCompanyReference.Load();
				// A line's weight is the package weight when the line has a package with a
				// positive weight, and otherwise the product stock weight, with 0 replaced by
				// 0.01. It is then multiplied by Units: a weightless product with 3 units counts
				// as 0.03 in the parent company's mass units.
				totalWeight.Add(obj.CompanyDivision.ParentCompany.MassUnits, _details.Sum(i => (i.PackageID == null ? // Packages can omit weight.
					(i.Product.StockWeight == 0 ? // If 0 weight, nothing would ship.
					0.01 : i.Product.StockWeight) : // Product weight if no package weight defined.
					((i.Package.Weight > 0) ? i.Package.Weight : // Package weight if defined.
					(i.Product.StockWeight == 0 ? // Product weight if packageweight not defined.
					0.01 : i.Product.StockWeight))) * i.Units).ToDecimal());

				// Because of the 0.01 floor, the total is 0 only when the units add up to 0.
				if (totalWeight.GetTotalWeight(WeightUnits.Kilograms) == 0) // No weight for shipment.
				{
					return new ShippingMethodWithCost(obj.ShippingMethod, (decimal)0, "Total weight of shipment is 0, unable to determine shipment rate.");
				}
				else
				{
					Package package = new Package("Package1");

					package.SenderAddress = new Design.Address(obj.Warehouse.Address);
					package.DestinationAddress = new Design.Address(obj.ShipToAddress);
					if (obj.ShippingAddressIsResidential.HasValue)
					{
						package.IsResidentialDestination = obj.ShippingAddressIsResidential.Value;
					}
					package.Weight = totalWeight;
					package.CustomsPackageValue = obj.SubTotal;
					package.Dutiable = true;
					// COD is set up only when both method and term are set, for the subtotal plus
					// taxes less discount. Exactly one set gives an invalid quote with a message.
					if (obj.ShippingMethod.CODPaymentMethod != null && obj.ShippingMethod.CODPaymentTermID != null)
					{
						package.CODInformation = new CODInformation()
						{
							Amount = obj.SubTotal + obj.Tax1 + obj.Tax2 -
								(obj.Discount.HasValue ? obj.Discount.Value : 0),
							CurrencyCode = obj.Currency,
							PaymentMethod = (CODPaymentMethod)obj.ShippingMethod.CODPaymentMethod.Value
						};
					}
					else if ((obj.ShippingMethod.CODPaymentTermID != null && obj.ShippingMethod.CODPaymentMethod == null) ||
						(obj.ShippingMethod.CODPaymentTermID == null && obj.ShippingMethod.CODPaymentMethod != null))
					{
						return new ShippingMethodWithCost(obj.ShippingMethod, 0, "C.O.D. has been partially setup for this shipping method, " +
							"unable to determine if C.O.D. is applicable. Please correct the C.O.D. configuration for the shipping method.");
					}

					package.RequiresDeliverySignature = obj.RequireSignature;
					package.SaturdayDelivery = obj.ShippingMethod.SaturdayDelivery;

					// Holds one initialized quote service per ServiceObjectType for this call
					// only.
					Dictionary<string, IShippingQuoteService> serviceCache = new Dictionary<string, IShippingQuoteService>(2);

					ShippingMethodWithCost shippingCost = null;

					if (obj.ShippingMethod.ShippingService != null &&
						obj.ShippingMethod.ServiceTypeID != null)
					{
						// A valid online rate is thrown away when the method must use its billing
						// tables only.
						shippingCost = GetShippingRateFromOnlineService(obj.ShippingMethod, package, serviceCache);
						if (shippingCost != null && shippingCost.IsValid &&
							obj.ShippingMethod.UseBillingTableOnlyForRate)
						{
							shippingCost = null;
						}
					}
					ShippingMethodWithCost tempCost;
					// The billing tables are read only when there is no valid online rate. Their
					// result replaces the online one when it is valid or when there is no online
					// result at all, so an invalid online result with its message outlasts an
					// invalid table result.
					if ((!Validation.Null(shippingCost) && shippingCost.IsValid) == false &&
						((tempCost = GetShippingRateFromBillingTables(obj.ShippingMethod, package, obj.CompanyDivision)).IsValid ||
							Validation.Null(shippingCost)))
					{
						shippingCost = tempCost;
					}

					// A passed free-shipping threshold turns any found rate into a zero-cost
					// quote.
					if (!Validation.Null(shippingCost) &&
						IsFreeShippingApplicable(obj, arobjDetails, obj.ShippingMethod, shippingCost))
					{
						return new ShippingMethodWithCost(obj.ShippingMethod, (decimal)0);
					}
					else
						return shippingCost;
				}
			}
		}

		/// <summary>
		/// Same quote as the overload above, but the caller supplies the weight. There is no
		/// inventory filtering, will-call shortcut or zero-weight check, and SaturdayDelivery is
		/// not set on the package.
		/// </summary>
		public static ShippingMethodWithCost ReturnShippingMethodWithCost(IARObject arObject, IARObjectDetail[] arobjDetails, UnitWeight weight)
		{
			if (arObject.Contact == null || (Validation.Empty(arObject.ShipToAddress)) || arObject.CompanyDivision == null
				|| arobjDetails.Length == 0 || arObject.Warehouse == null || arObject.ShippingMethod == null) return null;

			Package package = new Package("Package1");

			package.SenderAddress = new Design.Address(arObject.Warehouse.Address);
			package.DestinationAddress = new Design.Address(arObject.ShipToAddress);
			if (arObject.ShippingAddressIsResidential.HasValue)
			{
				package.IsResidentialDestination = arObject.ShippingAddressIsResidential.Value;
			}
			package.Weight = weight;
			package.CustomsPackageValue = arObject.SubTotal;
			package.Dutiable = true;
			if (arObject.ShippingMethod.CODPaymentMethod != null && arObject.ShippingMethod.CODPaymentTermID != null)
			{
				package.CODInformation = new CODInformation()
				{
					Amount = arObject.SubTotal + arObject.Tax1 + arObject.Tax2 -
						(arObject.Discount.HasValue ? arObject.Discount.Value : 0),
					CurrencyCode = arObject.Currency,
					PaymentMethod = (CODPaymentMethod)arObject.ShippingMethod.CODPaymentMethod.Value
				};
			}
			else if ((arObject.ShippingMethod.CODPaymentTermID != null && arObject.ShippingMethod.CODPaymentMethod == null) ||
				(arObject.ShippingMethod.CODPaymentTermID == null && arObject.ShippingMethod.CODPaymentMethod != null))
			{
				return new ShippingMethodWithCost(arObject.ShippingMethod, 0, "C.O.D. has been partially setup for this shipping method, " +
					"unable to determine if C.O.D. is applicable. Please correct the C.O.D. configuration for the shipping method.");
			}

			package.RequiresDeliverySignature = arObject.RequireSignature;

			Dictionary<string, IShippingQuoteService> serviceCache = new Dictionary<string, IShippingQuoteService>(2);

			ShippingMethodWithCost shippingCost = null;

			if (arObject.ShippingMethod.ShippingService != null &&
				arObject.ShippingMethod.ServiceTypeID != null)
			{
				shippingCost = GetShippingRateFromOnlineService(arObject.ShippingMethod, package, serviceCache);
				if (shippingCost != null && shippingCost.IsValid &&
					arObject.ShippingMethod.UseBillingTableOnlyForRate)
				{
					shippingCost = null;
				}
			}
			ShippingMethodWithCost tempCost;
			if ((!Validation.Null(shippingCost) && shippingCost.IsValid) == false &&
				((tempCost = GetShippingRateFromBillingTables(arObject.ShippingMethod, package, arObject.CompanyDivision)).IsValid ||
					Validation.Null(shippingCost)))
			{
				shippingCost = tempCost;
			}

			if (!Validation.Null(shippingCost) &&
				IsFreeShippingApplicable(arObject, arobjDetails, arObject.ShippingMethod, shippingCost))
			{
				return new ShippingMethodWithCost(arObject.ShippingMethod, (decimal)0);
			}
			else
				return shippingCost;
		}

		/// <summary>
		/// Quotes every website-enabled shipping method, returning an empty list when data needed
		/// for a quote is missing, nothing needs shipping, or the weight is 0.
		/// </summary>
		public static List<ShippingMethodWithCost> GetShippingOptionsWithCost(IARObject obj, IARObjectDetail[] arobjDetails)
		{
			if (obj.Contact == null || Validation.Empty(obj.ShipToAddress) || obj.CompanyDivision == null
				|| arobjDetails.Length == 0 || obj.Warehouse == null) return new List<ShippingMethodWithCost>();

			IARObjectDetail[] _details = arobjDetails.Where(od => od.Product != null && !od.Product.CanSellWithoutInventory).ToArray();

			if (_details.Length == 0) return new List<ShippingMethodWithCost>();

			obj.CompanyDivision.ParentCompanyReference.Load();

			List<ShippingMethodWithCost> ss = new List<ShippingMethodWithCost>();

			UnitWeight totalWeight = new UnitWeight();
			obj.CompanyDivision.ParentCompanyReference.Load();
			// Same line-weight rule as in ReturnShippingMethodWithCost.
			totalWeight.Add(obj.CompanyDivision.ParentCompany.MassUnits, _details.Sum(i => (i.PackageID == null ? // Packages can omit weight.
					(i.Product.StockWeight == 0 ? // If 0 weight, nothing would ship.
					0.01 : i.Product.StockWeight) : // Product weight if no package weight defined.
					((i.Package.Weight > 0) ? i.Package.Weight : // Package weight if defined.
					(i.Product.StockWeight == 0 ? // Product weight if packageweight not defined.
					0.01 : i.Product.StockWeight))) * i.Units).ToDecimal());

			if (totalWeight.GetTotalWeight(WeightUnits.Kilograms) == 0) return new List<ShippingMethodWithCost>();

			// Methods come from the website's company division in ApplicationSettings, not from
			// the document's division.
			List<ShippingMethod> COs = obj.DataContext.ShippingMethodSet
				.Where(sm => sm.WebsiteEnabled && sm.CompanyDivisionID == ApplicationSettings.WebSite.CompanyDivision.ID).ToList();

			// Each method is quoted on its own thread, so the list's order does not follow the
			// order of COs.
			COs.AsParallel()
				.WithExecutionMode(ParallelExecutionMode.ForceParallelism)
				.WithMergeOptions(ParallelMergeOptions.FullyBuffered)
				.ForEach
			(
				item => ss.Add(GetShippingMethodWithCost(item, totalWeight, obj, arobjDetails))
			);

			return ss;
		}

		/// <summary>
		/// Quotes one method for the options list. A failed quote comes back as an invalid
		/// zero-cost quote with a reason, not as null.
		/// </summary>
		private static ShippingMethodWithCost GetShippingMethodWithCost(ShippingMethod sm, UnitWeight totalWeight, IARObject obj, IARObjectDetail[] arobjDetails)
		{
			// Loads a missing ShippingService; a failed load is ignored and leaves it null, so
			// only the billing tables are tried.
			if (Validation.Null(sm.ShippingServiceID) == false &&
				sm.ShippingServiceID != Guid.Empty &&
				sm.ShippingService == null)
			{
				try
				{
					sm.ShippingService = obj.DataContext.ShippingServiceSet.Where(ss => ss.ID == sm.ShippingServiceID).FirstOrDefault();
				}
				catch
				{
				}
			}

			Package package = new Package("Package1");

			package.SenderAddress = new Design.Address(obj.Warehouse.Address);
			package.DestinationAddress = new Design.Address(obj.ShipToAddress);
			// The residential flag is set only when it is true.
			if (obj.ShippingAddressIsResidential.HasValue && obj.ShippingAddressIsResidential.Value)
			{
				package.IsResidentialDestination = obj.ShippingAddressIsResidential.Value;
			}
			package.Weight = totalWeight;
			package.CustomsPackageValue = obj.SubTotal;
			package.Dutiable = true;
			package.RequiresDeliverySignature = obj.RequireSignature;
			package.SaturdayDelivery = sm.SaturdayDelivery;

			CODInformation codInfo = new CODInformation()
			{
				Amount = obj.SubTotal + obj.Tax1 + obj.Tax2 -
					(obj.Discount.HasValue ? obj.Discount.Value : 0),
				CurrencyCode = obj.Currency
			};
			
			package.SaturdayDelivery = sm.SaturdayDelivery;

			if (sm.WillCall)
			{
				return new ShippingMethodWithCost(sm, 0);
			}
			else
			{
				ShippingMethodWithCost data = null;
				if (sm.ShippingService != null &&
					sm.ServiceTypeID != null)
				{
					// COD details are attached only for online-service methods with both COD
					// fields set; a method with only one set is left out with a message.
					if (sm.CODPaymentMethod != null && 
						sm.CODPaymentTermID != null)
					{
						package.CODInformation = codInfo;
						package.CODInformation.PaymentMethod = (CODPaymentMethod)sm.CODPaymentMethod.Value;
					}
					else if ((sm.CODPaymentTermID != null && sm.CODPaymentMethod == null) ||
						(sm.CODPaymentTermID == null && sm.CODPaymentMethod != null))
					{
						return new ShippingMethodWithCost(sm, 0, "Partial COD Settings. Excluded.");
					}
					else
					{
						package.CODInformation = null;
					}

					data = GetShippingRateFromOnlineService(sm, package);
					if (data != null && data.IsValid &&
						sm.UseBillingTableOnlyForRate)
					{
						data = null;
					}
				}
				ShippingMethodWithCost tempData;
				// Tables are tried when the online quote is missing or invalid; their result is
				// kept if valid or if there was no online result.
				if (Validation.Null(data) || data.IsValid == false)
				{
					tempData = GetShippingRateFromBillingTables(sm, package, obj.CompanyDivision);
					if (Validation.Null(data) || tempData.IsValid)
						data = tempData;
				}

				if (Validation.Null(data))
					return new ShippingMethodWithCost(sm, 0, "Rate not found.");

				return
					(IsFreeShippingApplicable(obj, arobjDetails, sm, data)) ?
						new ShippingMethodWithCost(sm, 0) :
						data;
			}
		}

		/// <summary>
		/// Gets a live rate from the carrier service named by ServiceObjectType. It returns null
		/// when no quote comes back or the rate rounds to 0, so the caller falls back to the
		/// billing tables.
		/// </summary>
		private static ShippingMethodWithCost GetShippingRateFromOnlineService(ShippingMethod shippingMethod, Package package)
		{
			if (shippingMethod.ShippingService == null ||
				Validation.Empty(shippingMethod.ShippingService.ServiceObjectType)) return null;

			bool withinCountry = Text.StringEx.Equals(package.SenderAddress.Country, package.DestinationAddress.Country);

			// ServiceObjectType holds a type name and an assembly name separated by a comma. Only
			// assemblies already loaded are searched, and the type name is matched ignoring case.
			string[] split = shippingMethod.ShippingService.ServiceObjectType.Split(',');

			Type serviceType = AppDomain.CurrentDomain.GetAssemblies().Where(
				a => a.GetName().Name == split[1].Trim()).Select(a => a.GetType(split[0].Trim(), true, true)).FirstOrDefault();

			IShippingQuoteService service = Activator.CreateInstance(serviceType) as IShippingQuoteService;
			if (!Validation.Null(service))
			{
				using (IDbConnection con = ApplicationSettings.Connection)
				{
					// The service is initialized with its ID and a connection that is closed as
					// soon as Initialize returns.
					service.Initialize(shippingMethod.ShippingService.ID, con);
				}
			}
			if (service == null) return null;

			// The method's ServiceTypeID picks the carrier service type row; no row means no live
			// quote.
			DataRow[] shippingRows = service.GetShippingServiceTypes().
				Select("ID = '" + shippingMethod.ServiceTypeID.Value + "'");

			if (shippingRows == null || shippingRows.Length == 0) return null;

			Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration service_config =
				new Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration(shippingRows[0]);

			if (Validation.Empty(service_config.ServiceTypeCode) ||
				!Validation.Empty(service.ValidateServiceTypeToAddresses(service_config, package.SenderAddress, package.DestinationAddress)))
				return new ShippingMethodWithCost(shippingMethod, 0,
					"The selected service is not valid for the addresses specified for an live rate quote.");
			if (package.CODInformation != null &&
				service.SupportsCOD == false)
			{
				return new ShippingMethodWithCost(shippingMethod, 0,
					"The selected service does not support C.O.D.");
			}

			package.ServiceType = service_config.ServiceTypeCode;

			ShippingServices.RateRequest.RateEstimateResult results = null;
			// Sender and destination countries decide between the domestic and international
			// quote; a service offering neither leaves results null.
			if (withinCountry && service.ProvidesDomesticRateRequest)
			{
				results = service.GetDomesticRateQuote(new List<Package>() { package });
			}
			else if (withinCountry == false && service.ProvidesInternationalRateRequest)
			{
				results = service.GetInternationalRateQuote(new List<Package>() { package });
			}

			if (Validation.Null(results) || Validation.Null(results.Results) ||
				(results.Results.Count == 0 && !results.HasErrors))
				return null;

			// Carrier errors become an invalid quote whose message joins them with <br/>.
			if (results.HasErrors)
				return new ShippingMethodWithCost(shippingMethod, 0,
					results.ErrorMessagesToString("<br/>"));

			decimal shippingPrice = (decimal)0;

			Package returnedPackage = results.FindPackageByIdentifier(package.Identifier);
			if (!Validation.Null(returnedPackage))
				shippingPrice = Math.Round(results.Results[returnedPackage].First().Rate, 2, MidpointRounding.AwayFromZero);

			if (shippingPrice == (decimal)0.00) return null;

			return new ShippingMethodWithCost(shippingMethod, shippingPrice);
		}

		/// <summary>
		/// Example: with MaxChargableOrderAmount 100, a subtotal of 150 ships free and a subtotal
		/// of exactly 100 does not.
		/// </summary>
		private static bool IsFreeShippingApplicable(IARObject obj, IARObjectDetail[] arobjDetails, ShippingMethod sm, ShippingMethodWithCost rate)
		{
			// Free shipping requires a valid rate, a set MaxChargableOrderAmount that the subtotal
			// exceeds, and no line marked NoFreeShipping.
			return rate.IsValid && ((sm.MaxChargableOrderAmount != null && sm.MaxChargableOrderAmount < obj.SubTotal &&
				sm.MaxChargableOrderAmount.HasValue) && !arobjDetails.Any(d => d.Product != null && d.Product.NoFreeShipping));
		}

		/// <summary>
		/// Same live quote as the overload above, but service instances are shared through
		/// serviceCache, keyed by ServiceObjectType. The lock lets parallel callers create and
		/// initialize each service only once per cache.
		/// </summary>
		private static ShippingMethodWithCost GetShippingRateFromOnlineService(ShippingMethod shippingMethod,
			Package package, Dictionary<string, IShippingQuoteService> serviceCache)
		{
			if (shippingMethod.ShippingService == null ||
				Validation.Empty(shippingMethod.ShippingService.ServiceObjectType)) return null;

			bool withinCountry = Text.StringEx.Equals(package.SenderAddress.Country, package.DestinationAddress.Country);

			IShippingQuoteService service;

			lock (serviceCache)
			{
				serviceCache.TryGetValue(shippingMethod.ShippingService.ServiceObjectType, out service);

				if (Validation.Null(service))
				{
					string[] split = shippingMethod.ShippingService.ServiceObjectType.Split(',');

					Type serviceType = AppDomain.CurrentDomain.GetAssemblies().Where(
						a => a.GetName().Name == split[1].Trim()).Select(a => a.GetType(split[0].Trim(), true, true)).FirstOrDefault();

					service = Activator.CreateInstance(serviceType) as IShippingQuoteService;
					if (!Validation.Null(service))
					{
						using (IDbConnection con = ApplicationSettings.Connection)
						{
							service.Initialize(shippingMethod.ShippingService.ID, con);
						}

						serviceCache.Add(shippingMethod.ShippingService.ServiceObjectType, service);
					}
				}
			}
			if (service == null) return null;

			DataRow[] shippingRows = service.GetShippingServiceTypes().
				Select("ID = '" + shippingMethod.ServiceTypeID.Value + "'");

			if (shippingRows == null || shippingRows.Length == 0) return null;

			Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration service_config =
				new Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration(shippingRows[0]);

			if (Validation.Empty(service_config.ServiceTypeCode) ||
				!Validation.Empty(service.ValidateServiceTypeToAddresses(service_config, package.SenderAddress, package.DestinationAddress)))
				return new ShippingMethodWithCost(shippingMethod, 0,
					"The selected service is not valid for the addresses specified for an live rate quote.");
			if (package.CODInformation != null &&
				service.SupportsCOD == false)
			{
				return new ShippingMethodWithCost(shippingMethod, 0,
					"The selected service does not support C.O.D.");
			}

			package.ServiceType = service_config.ServiceTypeCode;

			ShippingServices.RateRequest.RateEstimateResult results = null;
			if (withinCountry && service.ProvidesDomesticRateRequest)
			{
				results = service.GetDomesticRateQuote(new List<Package>() { package });
			}
			else if (withinCountry == false && service.ProvidesInternationalRateRequest)
			{
				results = service.GetInternationalRateQuote(new List<Package>() { package });
			}

			if (Validation.Null(results) || Validation.Null(results.Results) ||
				(results.Results.Count == 0 && !results.HasErrors))
				return null;

			if (results.HasErrors)
				return new ShippingMethodWithCost(shippingMethod, 0,
					results.ErrorMessagesToString("<br/>"));

			decimal shippingPrice = (decimal)0;

			Package returnedPackage = results.FindPackageByIdentifier(package.Identifier);
			if (!Validation.Null(returnedPackage))
				shippingPrice = Math.Round(results.Results[returnedPackage].First().Rate, 2, MidpointRounding.AwayFromZero);

			if (shippingPrice == (decimal)0.00) return null;

			return new ShippingMethodWithCost(shippingMethod, shippingPrice);
		}

		/// <summary>
		/// Looks up the end-user cost in the method's billing table. It always returns a quote,
		/// invalid with a message when no row matches.
		/// </summary>
		private static ShippingMethodWithCost GetShippingRateFromBillingTables(ShippingMethod shippingMethod, Package package, CompanyDivision Division)
		{
			string WeightIDs = string.Empty;
			decimal Weight = 0;

			// The weight bracket filter is added only for positive weights, in the parent
			// company's mass units; with 0 weight, any bracket's row may be used.
			if (package.Weight.GetTotalWeight(WeightUnits.Grams) > 0)
			{
				if (!Division.ParentCompanyReference.IsLoaded) Division.ParentCompanyReference.Load();

				WeightUnits wUnits = UnitWeight.ConvertToWeightUnits(Division.ParentCompany.MassUnits);

				Weight = package.Weight.GetTotalWeight(wUnits);
				WeightIDs = " AND (WeightBottom <= @Weight AND WeightTop >= @Weight)";
			}

			Design.Address sender = package.SenderAddress, receiver = package.DestinationAddress;

			ShippingMethodWithCost fee = null;

			DBParam[] parameters = new DBParam[]
			{
				new DBParam("ShippingMethodID", shippingMethod.ID),
				new DBParam("CompanyDivisionID", shippingMethod.CompanyDivisionID),
				new DBParam("Weight", Weight)
			};
			
			using (IDbConnection con = ApplicationSettings.Connection)
			{
				// The table row is chosen by comparing ship-from and ship-to address parts. Same
				// country, state and city takes the lowest Location below 3. Same state but
				// another city takes Location 1 or 2. Another state takes Location 2. Another
				// country takes Location 3.
				using (IDataReader rows = sender.Country.ToUpper() == receiver.Country.ToUpper() ?
					(sender.State.ToUpper() == receiver.State.ToUpper() ?
						(sender.City.ToUpper() == receiver.City.ToUpper() ? Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, " +
							"ShippingMethodBillingTables.EndUserCost AS Cost FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON " +
							"ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE ShippingMethods.ID = @ShippingMethodID" +
							" AND CompanyDivisionID = @CompanyDivisionID AND Location < 3" + WeightIDs +
							" ORDER BY Location", con, parameters) :
						Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM " +
							"ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE " +
							"ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @CompanyDivisionID AND (Location = 1 OR Location = 2)" + WeightIDs + " ORDER BY Location", con, parameters)) :
					Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM " +
						"ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE " +
						"ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @CompanyDivisionID AND Location = 2" + WeightIDs + " ORDER BY Location", con, parameters)) :
					Database.DataReader("SELECT DISTINCT ShippingMethodBillingTables.Location, ShippingMethodBillingTables.EndUserCost AS Cost FROM " +
						"ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE " +
						"ShippingMethods.ID = @ShippingMethodID AND CompanyDivisionID = @CompanyDivisionID AND Location = 3" + WeightIDs + " ORDER BY Location", con, parameters))
				{
					// Only the first row is read, which is the lowest Location that fits.
					if (rows.Read())
					{
						fee = new ShippingMethodWithCost(shippingMethod, Math.Round(((IDataRecord)rows)["Cost"].ToDecimal(), 2, MidpointRounding.AwayFromZero));
					}
				}
			}

			if (Validation.Null(fee)) return new ShippingMethodWithCost(shippingMethod, 0, "Unable to determine a shipping rate using the billing tables.");

			return fee;
		}

		#endregion

		/// <summary>
		/// Prices the lines held in a DataTable in two passes. The first sums Units per product.
		/// The second sets each row's Cost from the price break for that total and its Discount as
		/// list price minus that cost. Rows with no product or with PriceModified set are skipped
		/// in both passes.
		/// </summary>
		public static void GetOverallPrices(DataTable dt, IDbConnection con, Guid CompanyDivisionID, Guid MemberID)
		{
			Dictionary<Guid, float> d = new Dictionary<Guid, float>(); // Products List
			Dictionary<Guid, Guid> p = new Dictionary<Guid, Guid>(); // Package List
			DataRow row;
			Guid ProductID;
			decimal cost;
			decimal prelim;
			Guid PackageID;

			// CurrentRows leaves deleted rows out of the totals and the pricing.
			DataRow[] rows = dt.Select("", "", DataViewRowState.CurrentRows);
			for (int i = 0; i < rows.Length; i++)
			{
				row = rows[i];

				//Counting & joining quantities of individual packages into product totals
				if (Validation.Empty(row["ProductID"]) || ConvertEx.ToBool(row["PriceModified"])) continue;
				ProductID = (Guid)row["ProductID"];

				// Quantities from every package of a product are added into one total.
				if (d.ContainsKey(ProductID))
				{
					d[ProductID] = d[ProductID] + ConvertEx.ToInt(row["Units"]);
				}
				else
				{
					d.Add(ProductID, ConvertEx.ToSingle(row["Units"]));
				}
			}


			rows = dt.Select("", "", DataViewRowState.CurrentRows);
			for (int i = 0; i < rows.Length; i++)
			{
				row = rows[i];

				if (Validation.Empty(row["ProductID"]) || ConvertEx.ToBool(row["PriceModified"])) continue;
				ProductID = (Guid)row["ProductID"];

				if (Validation.Empty(row["PackageID"]))
				{
					// Without a package, the product's price for the member at the total quantity;
					// the discount is measured from the product's ListPrice.
					cost = Product.Price(CompanyDivisionID, 0, ProductID, MemberID, false, false, (double)ConvertEx.ToInt(d[ProductID]), con);

					prelim = Database.DecimalValue("SELECT ListPrice FROM Products WHERE ID = @ProductID", con, new DBParam("ProductID", ProductID));
				}
				else
				{
					PackageID = (Guid)row["PackageID"];

					// With a package, the package price at the product's total quantity; the
					// discount is measured from the package's Cost.
					cost = ProductPackaging.Price(PackageID, MemberID, false, (double)ConvertEx.ToInt(d[ProductID]), con);

					prelim = Database.DecimalValue("SELECT Cost FROM ProductPackaging WHERE ID = @TypeID", con, new DBParam("TypeID", PackageID));
				}

				row["Cost"] = cost;
				// Example: list price 20 and break price 17 store a Discount of 3.
				row["Discount"] = prelim - cost;
			}
		}
	}
}
