/*
 * Creates, recalculates, checks and records sales orders. Factory overloads fill a new order from
 * a contact and division, or from a credit memo's exchange lines. Property-change handlers and
 * detail-collection events call Refresh, which recomputes coupons, subtotal, shipping, taxes and
 * grand total in a fixed order. Saving collects validation errors and Saved assigns a number and
 * writes change history. The _Updating flag is shared by all of these: while it is set, handlers
 * and Refresh do nothing. _originalStatus and _originalShippingMethodWasCOD carry state between a
 * change and the later save or shipping recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API
{
	public partial class Order : Evolution.API.Accounting.IARObject
	{
		/// <summary>
		/// Builds an order for a credit memo's exchange: only memo lines with an ExchangeProductID
		/// become order lines. Shipping, addresses, notes and warehouse are copied from the memo
		/// and override the contact defaults set by the base overload.
		/// </summary>
		public static Order CreateOrder(CreditMemo cm)
		{
			Order result = CreateOrder(cm.ContactID, cm.CompanyDivisionID, cm.DataContext);

			// Holding _Updating stops each setter below from triggering its own recalculation; one
			// full Refresh follows instead.
			result._Updating = true;

			result.ShippingCost = cm.ShippingCost;
			result.ShipToAddress = cm.ShipToAddress;
			result.ShippingAddressIsResidential = cm.ShippingAddressIsResidential;
			result.BillToAddress = cm.BillToAddress;
			result.Description = cm.Notes;
			result.WarehouseID = cm.WarehouseID;

			foreach (CreditMemoDetail cmd in cm.Details.Where(d => d.ExchangeProductID.HasValue))
			{
				OrderDetail od = OrderDetail.CreateOrderDetail(result);
				od.ProductID = cmd.ExchangeProductID.Value;
				od.PackageID = cmd.ExchangePackageID;
				od.UnitOfMeasureID = cmd.ExchangeProductUnitOfMeasureID;
				od.Units = ConvertEx.ToDouble(cmd.ExchangeUnits);
				// Unit cost is the negated Delta, floored at 0.01, spread over the memo's units
				// and rounded to the division's display places, or 2 with no division. Example:
				// Delta -50, Units 4 gives 50 / 4 = 12.50; a Delta of +10 is floored to 0.01,
				// giving 0.0025, which rounds to 0.00.
				od.Cost = Math.Round((Math.Max(ConvertEx.ToDecimal(cmd.Delta) * -1, new decimal(.01)) / ConvertEx.ToDecimal(cmd.Units)), (result.CompanyDivision == null ? 2 : result.CompanyDivision.DisplayDecimalPlaces), MidpointRounding.AwayFromZero);
				od.PriceModified = true;
			}

			// Refresh returns at once while _Updating is set, so the flag has to be cleared before
			// the call.
			result._Updating = false;
			result.Refresh();

			return result;
		}

		/// <summary>
		/// Throws ArgumentNullException for a missing contact or division. Otherwise it copies the
		/// contact's and division's defaults onto a new order. No Refresh runs here, so totals stay
		/// as they are until a later Refresh.
		/// </summary>
		public static Order CreateOrder(Contact Contact, CompanyDivision CompanyDivision, CallatorContainer DataContext)
		{
			if (Contact == null) throw new ArgumentNullException("Contact", "A Contact must be specified");
			if (CompanyDivision == null) throw new ArgumentNullException("CompanyDivision", "A Company Division must be specified.");

			Order result = CreateOrder(DataContext);
			result._Updating = true;

			result.ContactID = Contact.ID;
			result.CompanyDivisionID = CompanyDivision.ID;
			// Assigning underscore backing fields skips the property setters and any change
			// handlers they would run.
			result._ShippingAddressIdentifier = String.Empty;
			result.ShippingAddressIsResidential = false;
			result.ShippingAddressAttentionTo = String.Empty;
			result.ShippingAddressPhoneNumber = String.Empty;
			result._BillToAddress = Contact.Address;
			result.WarehouseID = Contact.DefaultWarehouseID;
			result.SalesRepID = Contact.SalesRepID;
			result.BDCRepID = Contact.BDCRepID;
			result.ReferredByID = Contact.ReferredByID;
			result.PaymentTermID = Contact.PaymentTermsID;
			result.FullFillmentDirections = CompanyDivision.DefaultOrderFulfillmentDirections;

			// EnteredByID is left unset when the current user has no employee record.
			if (CurrentUser.Employee != null) result.EnteredByID = (Guid?)CurrentUser.Employee.ID;

			// Warehouse fallback: the contact's default, then the division's default web
			// warehouse, then the first warehouse with no owner or owned by this division. It ends
			// up null if none of these exists.
			result.WarehouseID = Contact.DefaultWarehouseID;
			if (!result.WarehouseID.HasValue)
			{
				result.WarehouseID = CompanyDivision.DefaultWebwarehouseID;
				if (!result.WarehouseID.HasValue)
				{
					result.Warehouse = DataContext.WarehouseSet.Where(w => w.OwnerID == null || w.OwnerID == CompanyDivision.ID).FirstOrDefault();
				}
			}

			if (Contact.ShippingAddresses.Count() > 0)
			{
				// Sorting descending on Default brings an address flagged as default to the front.
				// With no flagged address, the first of the others is taken.
				ContactShippingAddress defaultAddress = Contact.ShippingAddresses.OrderByDescending(csa => csa.Default).First();
				result._ShipToAddress = defaultAddress.Address;
				result._ShippingAddressIsResidential = defaultAddress.AddressIsResidential;
				result._ShippingAddressIdentifier = ConvertEx.ToStringEx(defaultAddress.Identifier);
				result._ShippingAddressAttentionTo = ConvertEx.ToStringEx(defaultAddress.AttentionTo);
				result.ShippingAddressPhoneNumber = ConvertEx.ToStringEx(defaultAddress.PhoneNumber);
			}
			else
			{
				// With no shipping addresses the order ships to the contact's main address, and
				// identifier, attention and phone stay empty.
				result._ShipToAddress = Contact.Address;
			}

			result._Updating = false;
			return result;
		}

		/// <summary>
		/// First throws InvalidOperationException when either ID matches no row, so an unknown ID
		/// fails here rather than at the null checks of the other overload.
		/// </summary>
		public static Order CreateOrder(Guid ContactID, Guid CompanyDivisionID, CallatorContainer DataContext)
		{
			var Contact = DataContext.ContactSet.Where(c => c.ID == ContactID).First();
			var CompanyDivision = DataContext.CompanyDivisionSet.Where(division => division.ID == CompanyDivisionID).First();

			return CreateOrder(Contact, CompanyDivision, DataContext);
		}

		/// <summary>
		/// Returns null when no order has the ID.
		/// </summary>
		public static Order Get(Guid OrderID, CallatorContainer DataContext)
		{
			return DataContext.OrderSet.Where(o => o.ID == OrderID).FirstOrDefault();
		}

		/// <summary>
		/// Any add or remove on the detail lines, other than a load, raises the drop-ship change
		/// and does a full recalculation.
		/// </summary>
		private void ContactOrderDetails_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			// Refresh is what loading the lines raises: the stored totals stay as they are.
			if (_Updating || e.Action == System.ComponentModel.CollectionChangeAction.Refresh) return;
			RaiseDropShipChanged();
			this.Refresh();
		}

		private void OnShipToAddressChanged()
		{
			// Does nothing for an order with no EntityKey or one in the Unchanged state. An
			// address change only affects shipping and tax, so subtotal and coupons are not
			// recomputed.
			if (_Updating || EntityKey == null || EntityState == System.Data.EntityState.Unchanged) return;
			this.Refresh(Accounting.RefreshOptions.Shipping
							| Accounting.RefreshOptions.Taxes
							| Accounting.RefreshOptions.TaxTotals);
		}

		private void OnDiscountChanged()
		{
			// RefreshOptions.None recomputes only the grand total from the stored parts, which
			// picks up the new discount.
			if (_Updating || EntityKey == null || EntityState == System.Data.EntityState.Unchanged) return;
			this.Refresh(Accounting.RefreshOptions.None);
		}

        public override void Refresh()
        {
			// Full recalculation with every option set.
			this.Refresh(Accounting.RefreshOptions.SubTotal
						 | Accounting.RefreshOptions.Shipping
						 | Accounting.RefreshOptions.Taxes
						 | Accounting.RefreshOptions.TaxTotals
						 | Accounting.RefreshOptions.Coupons);
        }
		public void Refresh(Accounting.RefreshOptions Options)
		{
			// While one of the statuses after Submitted through PartiallyShipped is set (credit
			// cleared, in production, partially shipped), totals are frozen, so no option
			// recalculates anything; a new order, which starts as Submitted, still recalculates. The
			// _Updating check also stops re-entry when setters called below raise change handlers.
			if (_Updating || Status > SalesOrderStatuses.Submitted && Status <= SalesOrderStatuses.PartiallyShipped) return;

			// finally clears _Updating even if a coupon, shipping or tax step throws, so later
			// changes are not left suppressed.
			try
			{
				_Updating = true;
				// Coupons run first because they can change detail lines. That is why the Coupons
				// option also forces the subtotal and tax totals to be recomputed below.
				if ((Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
					Evolution.API.Accounting.ARTools.ApplyCoupons(this, Details.ToArray(), Coupons.ToArray());

				// Only top-level lines (no ParentDetailID) count toward the subtotal. Example:
				// lines at 12.50 × 4 and 3.00 × 2 give 56.00.
				if ((Options & Accounting.RefreshOptions.SubTotal) == Accounting.RefreshOptions.SubTotal
					|| (Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
					this.SubTotal = Details.Where(details => details.ParentDetailID == null).Select(details => details.Cost * ((decimal)details.Units)).Sum();

				// Inside Refresh, GetShippingCost's own Refresh(None) returns immediately because
				// _Updating is set; the grand total is computed below instead.
				if ((Options & Accounting.RefreshOptions.Shipping) == Accounting.RefreshOptions.Shipping)
					this.GetShippingCost();

				if ((Options & Accounting.RefreshOptions.Taxes) == Accounting.RefreshOptions.Taxes)
					Evolution.API.Accounting.ARTools.GetApplicableTaxes(this);

				// Choosing which taxes apply (Taxes) requires the tax amounts to be recomputed
				// too, so Taxes also implies TaxTotals.
				if ((Options & Accounting.RefreshOptions.TaxTotals) == Accounting.RefreshOptions.TaxTotals
					|| (Options & Accounting.RefreshOptions.Taxes) == Accounting.RefreshOptions.Taxes
					|| (Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
					Evolution.API.Accounting.ARTools.UpdateTaxes(this, Details.ToArray());

				// Example: 100 + 10 shipping + 6.125 tax + 0 − 5 discount = 111.125. GrandTotal
				// becomes 111.13 and _Rounding holds +0.005, the amount added by rounding.
				decimal gt = this.SubTotal + this.ShippingCost + this.Tax1 + this.Tax2 - ConvertEx.ToDecimal(this.Discount);
				this.GrandTotal = Math.Round(gt, 2, MidpointRounding.AwayFromZero);
				_Rounding = this.GrandTotal - gt;
			}
			finally
			{
				_Updating = false;
			}
		}

		/// <summary>
		/// Every check runs even after one fails, so all errors are attached to the order at once.
		/// The result is Valid only when none failed.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults result = ValidationResults.Valid;

			// Only lines for inventoried products that are not drop-shipped need a warehouse.
			if (Details.Where(od => od.Product != null && !od.Product.CanSellWithoutInventory && !od.DropShip).Count() > 0)
			{
				if (!WarehouseID.HasValue)
				{
					this.AddError("WarehouseID", "Please select a warehouse where the inventoried items will come from.");
					result = ValidationResults.Invalid;
				}
				else
				{
					if (Status == SalesOrderStatuses.Complete)
					{
						// At Complete, each such line with a warehouse must have removed |Units|
						// minus the units on credit memos that were not declined. Example: 5 units
						// with 2 credited need 3 removed; 2 removed makes the order invalid.
						int unFufilledInventoriedItems = Details.Where(wr => wr.Product != null
																	   && !wr.Product.CanSellWithoutInventory
																	   && !wr.DropShip
																	   && wr.WarehouseID.HasValue
																	   && wr.InventoryRemoved < (Math.Abs(wr.Units) - wr.CreditMemoDetails.Where(cmd => cmd.CreditMemo.Status != Design.QuoteStatuses.Declined).Sum(cmd => Math.Abs(cmd.Units))))
																.Count();

						if (unFufilledInventoriedItems > 0)
						{
							this.AddError("One or more items does not have enough inventory for the remaining items which is required to complete this order.");
							result = ValidationResults.Invalid;
						}
					}
				}
			}

			if (Status >= SalesOrderStatuses.Submitted && Status <= SalesOrderStatuses.PartiallyShipped)
			{
				// Unlike the warehouse check, drop-shipped inventoried lines also count toward
				// needing a shipping method.
				if (Details.Where(od => od.Product != null && !od.Product.CanSellWithoutInventory).Count() > 0)
				{
					if (!ShippingMethodID.HasValue)
					{
						this.AddError("ShippingMethodID", "Please select a shipping method for the inventoried items.");
						result = ValidationResults.Invalid;
					}
				}
			}

			// The order-type rule is only checked when a division is set.
			if (this.CompanyDivision == null)
			{
				this.AddError("CompanyDivisionID", "Please select a division.");
				result = ValidationResults.Invalid;
			}
			else if (this.CompanyDivision.RequireOrderType && this.Type == SalesOrderTypes.Any)
			{
				this.AddError("Type", "Please select an Order Type");
				result = ValidationResults.Invalid;
			}

			if (Contact == null)
			{
				this.AddError("ContactID", "Please select a contact");
				result = ValidationResults.Invalid;
			}

			if (Status >= SalesOrderStatuses.Submitted && Status <= SalesOrderStatuses.PartiallyShipped)
			{
				// A negative grand total is only rejected while the order is between Submitted and
				// PartiallyShipped.
				if (_GrandTotal < 0.00M)
				{
					AddError("GrandTotal", "The total of the order must be greater than or equal to 0");
					result = ValidationResults.Invalid;
				}
			}

			if (this.Status >= SalesOrderStatuses.Submitted && this.Status <= SalesOrderStatuses.PartiallyShipped)
			{
				// Only lines that already have serial numbers, have a warehouse on the line or the
				// order, and are for inventoried products with a Required or ShippingOnly rule are
				// checked.
				foreach (OrderDetail detail in Details.Where(d => d.Product != null
													&& (d.Product.SerialNumberRule == SerialNumberRules.Required || d.Product.SerialNumberRule == SerialNumberRules.ShippingOnly)
													&& (d.SerialNumbers.Any()
														&& (d.WarehouseID.HasValue || this.WarehouseID.HasValue)
														&& !d.Product.CanSellWithoutInventory)))
				{
					String[] invalidSerialNoArray = detail.SerialNumbers.Where(sn => !sn.SerialNumberIsValid).Select(sn => sn.SerialNo).ToArray();

					if (invalidSerialNoArray.Length > 0)
					{
						this.AddError("The following Serial #s are not valid for " + detail.Product.Name + ":\r\n" + String.Join(", ", invalidSerialNoArray));
						result = ValidationResults.Invalid;
					}

					// Example: 3 units removed from inventory with 2 serial numbers entered fails.
					if (detail.InventoryRemoved > detail.SerialNumbers.Count())
					{
						detail.AddError("ProductID", "Please enter valid serial numbers for at least the items that have been fulfilled.");
						// The container refuses a save on the order's own errors only, so the line's
						// message is repeated here.
						this.AddError(detail["ProductID"]);
						result = ValidationResults.Invalid;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Gives an unnumbered order its number from the sequence for its type, logs history for a
		/// modified order, then resets the status baseline.
		/// </summary>
		public override UpdateResults Saved()
		{
			if (this.Number == 0)
			{
				// The using block disposes the connection once the number has been fetched.
				using (System.Data.IDbConnection conn = ApplicationSettings.Connection)
				{
					switch (this.Type)
					{
						case SalesOrderTypes.Parts:
							this.Number = Company.returnPartsOrderNo(conn);
							break;
						case SalesOrderTypes.Equipment:
							this.Number = Company.returnEquipmentOrderNo(conn);
							break;
						case SalesOrderTypes.Service:
							this.Number = Company.returnServiceOrderNo(conn);
							break;
						case SalesOrderTypes.Repair:
							this.Number = Company.returnRepairOrderNo(conn);
							break;
						default:
							this.Number = Company.returnOrderNo(conn);
							break;
					}
				}
			}

			#region History

			// Added orders get no history. Only properties the state entry reports as modified,
			// and only those named below, produce text.
			if (base.EntityState == System.Data.EntityState.Modified)
			{
				String HistoryText = String.Empty;
				ObjectStateEntry stateEntry = DataContext.ObjectStateManager.GetObjectStateEntry(this);

				foreach (String ChangedProperty in stateEntry.GetModifiedProperties())
				{
					switch (ChangedProperty)
					{
						case "Status":
							StringEx.Append(ref HistoryText, "Status changed to: " + Status.ToString(), Environment.NewLine);
							break;
						case "ContactID":
							if (Contact != null)
								StringEx.Append(ref HistoryText, "Contact changed to: " + Contact.Name, Environment.NewLine);
							else
								StringEx.Append(ref HistoryText, "Contact changed.", Environment.NewLine);
							break;
						case "CompanyDivisionID":
							if (CompanyDivision != null)
								StringEx.Append(ref HistoryText, "Division changed to: " + CompanyDivision.Name, Environment.NewLine);
							else
								StringEx.Append(ref HistoryText, "Division changed.", Environment.NewLine);
							break;
						case "Type":
							StringEx.Append(ref HistoryText, "Type changed to: " + Type.ToString(), Environment.NewLine);
							break;
						case "WarehouseID":
							if (WarehouseID.HasValue)
								StringEx.Append(ref HistoryText, "Warehouse changed to: " + Warehouse.Name, Environment.NewLine);
							else
								StringEx.Append(ref HistoryText, "Warehouse removed.", Environment.NewLine);
							break;
						case "ShippingMethodID":
							if (ShippingMethodID.HasValue)
								StringEx.Append(ref HistoryText, "Shipping Method changed to: " + ShippingMethod.Name, Environment.NewLine);
							else
								StringEx.Append(ref HistoryText, "Shipping Method removed.", Environment.NewLine);
							break;
						case "ShippingCost":
							// The c2 and c4 formats render currency with 2 and 4 decimals in the
							// current culture.
							StringEx.Append(ref HistoryText, "Shipping Cost changed to: " + ShippingCost.ToString("c2"), Environment.NewLine);
							break;
						case "GrandTotal":
							StringEx.Append(ref HistoryText, "Grand Total changed to: " + DisplayGrandTotal.ToString("c2"), Environment.NewLine);
							break;
					}
				}

				// Deleted and added lines are logged by product model. Other lines are logged per
				// modified property.
				foreach (OrderDetail Detail in this.Details)
				{
					if (Detail.EntityState == System.Data.EntityState.Deleted)
					{
						StringEx.Append(ref HistoryText, "Item Deleted: " + Detail.Product.Model, Environment.NewLine);
					}
					else if (Detail.EntityState == System.Data.EntityState.Added)
					{
						StringEx.Append(ref HistoryText, "Item Added: " + Detail.Product.Model, Environment.NewLine);
					}
					else
					{
						ObjectStateEntry detailStateEntry = DataContext.ObjectStateManager.GetObjectStateEntry(Detail);
						foreach (String ChangedProperty in detailStateEntry.GetModifiedProperties())
						{
							switch (ChangedProperty)
							{
								case "Units":
									StringEx.Append(ref HistoryText, "Item's Units changed to: " + Detail.DisplayUnits, Environment.NewLine);
									break;
								case "ProductID":
									if (Detail.Product != null)
										StringEx.Append(ref HistoryText, "Item's Product changed to: " + Detail.Product.Model + ": " + Detail.Product.Name, Environment.NewLine);
									else
										StringEx.Append(ref HistoryText, "Item's Product changed.", Environment.NewLine);
									break;
								case "PackageID":
									if (Detail.Package != null)
										StringEx.Append(ref HistoryText, "Item's Package changed to: " + Detail.Package.ModelSuffix + ": " + Detail.Package.Name, Environment.NewLine);
									else
										StringEx.Append(ref HistoryText, "Item's Package changed.", Environment.NewLine);
									break;
								case "Cost":
									StringEx.Append(ref HistoryText, "Item's Price changed to: " + Detail.DisplayCost.ToString("c4"), Environment.NewLine);
									break;
								case "Discount":
									StringEx.Append(ref HistoryText, "Item's Discount changed to: " + Detail.DisplayDiscount.ToString("c4"), Environment.NewLine);
									break;
								case "UnitOfMeasureID":
									if (Detail.UnitOfMeasure != null)
										StringEx.Append(ref HistoryText, "Item's Unit of Measure changed to: " + Detail.UnitOfMeasure.Name + ": " + Detail.Product.Name, Environment.NewLine);
									else
										StringEx.Append(ref HistoryText, "Item's Unit of Measure changed.", Environment.NewLine);
									break;
							}
						}
					}
				}

				// A history record is written only when at least one change produced text.
				if (!Validation.Empty(HistoryText))
					History.CreateHistory(DataContext, this.ID, HistoryText);
			}
			#endregion

			// Resetting the baseline makes ShouldSendStatusEmail compare later changes against the
			// status just saved.
			_originalStatus = ConvertEx.ToByte(_Status);

			return UpdateResults.Successfull;
		}

		/// <summary>
		/// False until a status baseline exists and for orders with no lines. True for a newly
		/// added order. Otherwise true when the status differs from the baseline recorded at the
		/// first change or the last save.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public Boolean ShouldSendStatusEmail
		{
			get
			{
				if (!_originalStatus.HasValue) return false;
				if (this.Details.Count == 0) return false;
				if (this.EntityState == System.Data.EntityState.Added) return true;

				Byte? currentStatus = _originalStatus;
				Int32 updatedStatus = ConvertEx.ToByte(_Status);
				return currentStatus != updatedStatus || currentStatus == null;
			}
		}

		/// <summary>
		/// The first status seen becomes the baseline and later changes leave it alone until Saved
		/// resets it. StatusChanged is not raised while _Updating is set.
		/// </summary>
		private void OnStatusChanged()
		{
			if (!_originalStatus.HasValue)
			{
				_originalStatus = ConvertEx.ToByte(_Status);
			}
			if (_Updating) return;
			if (this.StatusChanged != null) this.StatusChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Marks as free every method that any attached coupon names, whatever the coupon's type.
		/// </summary>
		public List<API.ShippingServices.ShippingMethodWithCost> ReturnShippingMethods()
		{
			List<API.ShippingServices.ShippingMethodWithCost> methods = Accounting.ARTools.GetShippingOptionsWithCost(this, this.Details.ToArray());
			methods.Where(m => this.Coupons.Any(c => c.Coupon != null && c.Coupon.ShippingMethodID == m.ShippingMethod.ID)).ForEach(m => m.FreeShipping = true);

			return methods;
		}

		/// <summary>
		/// Raised by GetShippingCost only when a rate was actually fetched.
		/// </summary>
		public event EventHandler<Accounting.ShippingRateEstimateResultArgs> RateEstimateCompleted;

		/// <summary>
		/// Shipping is zero under third-party billing, or with a free-shipping coupon for the
		/// selected method when no line's product is marked NoFreeShipping. Otherwise the fetched
		/// rate sets it: zero when none comes back, and unchanged when the rate is invalid.
		/// </summary>
		public void GetShippingCost()
		{
			ShippingServices.ShippingMethodWithCost rate = null;

			Boolean hasCoupon = this.Coupons
				.Any(c => c.Coupon != null && c.Coupon.Type == (Int32)CouponTypes.FreeShipping && c.Coupon.ShippingMethodID == ShippingMethodID);

			if (ThirdPartyBillingEnabled || (hasCoupon && !Details.Any(d => d.Product != null && d.Product.NoFreeShipping)))
			{
				ShippingCost = 0;
			}
			else
			{
				rate = Accounting.ARTools.ReturnShippingMethodWithCost(this, this.Details.ToArray());

				if (rate == null)
				{
					ShippingCost = 0;
				}
				else if (rate.IsValid)
				{
					this.ShippingCost = rate.PriceToCustomer;
				}
			}


			// Loads the shipping method reference if needed, so a null ShippingMethod below means
			// there is none rather than that it was never loaded.
			if (!this.ShippingMethodReference.IsLoaded) this.ShippingMethodReference.Load();
			if (this.ShippingMethod != null && this.ShippingMethod.CODPaymentTermID != null)
			{
				this.PaymentTermID = this.ShippingMethod.CODPaymentTermID;
			}
			else if (this._originalShippingMethodWasCOD)
			{
				// When moving off a COD method, the contact's terms come back. A Submitted order
				// with terms becomes CreditCleared, and one without terms is set to Submitted.
				this.PaymentTermID = this.Contact.PaymentTermsID;

				if (this.PaymentTermID != null && this.Status == SalesOrderStatuses.Submitted)
				{
					this.Status = SalesOrderStatuses.CreditCleared;
				}

                if (this.PaymentTermID == null)
                {
                    this.Status = SalesOrderStatuses.Submitted;
                }
			}

			// Recomputes the grand total for the new shipping cost when called directly.
			this.Refresh(Accounting.RefreshOptions.None);
			if (rate != null && RateEstimateCompleted != null) RateEstimateCompleted(this, new Accounting.ShippingRateEstimateResultArgs(rate));
		}

		private void OnShippingMethodIDChanging(Guid? value)
		{
			if (_Updating) return;
			// Runs before the ID changes, so _ShippingMethodID is still the old method.
			// FirstOrDefault yields false when that method no longer exists. While _Updating is
			// set the earlier flag is kept.
			this._originalShippingMethodWasCOD = this._ShippingMethodID != null && DataContext.ShippingMethodSet
				.Where(sm => sm.ID == _ShippingMethodID)
				.Select(sm => sm.CODPaymentTermID != null)
				.FirstOrDefault();

		}
	}
}
