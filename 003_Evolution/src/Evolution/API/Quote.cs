/*
 * Keeps a sales quote as a change-tracked entity: its columns, its links to contact, division,
 * warehouse, taxes, shipping method and employee, and its detail and coupon lines. Most setters
 * end in an On...Changed hook that calls Refresh with flags for what that field affects. Refresh
 * sets the shared _Updating flag so that the totals it writes, and the hooks those writes trigger,
 * do not start another refresh. Adding or removing lines reaches the same path through the Details
 * association handler, which also adds or removes a drop-ship fee line. The Display properties
 * divide stored amounts by ExchangeRate, which UpdateExchangeRate looks up, and multiply back when
 * set. The factory methods build blank, contact-based or copied quotes; Saving validates them and
 * Saved assigns the number.
 */
using System;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caltanex;
using Evolution.API.Accounting;
using Evolution.API.Design;

namespace Evolution.API
{
    /// <summary>
    /// Marked for the entity framework and for data-contract serialization with IsReference, so an
    /// object reached twice in a serialized graph is written once and referenced after that.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Callator", Name = "Quote")]
    [DataContract(IsReference = true)]
    public class Quote : CallatorObject, Evolution.API.Accounting.IARObject, ICallatorObject
    {

        /// <summary>
        /// Raised within this class only by RaisePriceBreakApplied, which has no other work.
        /// </summary>
        public event EventHandler<EventArgs> PriceBreakApplied;

        /// <summary>
        /// Raised at the end of OnContactIDChanged, after the addresses, shipping, taxes and costs
        /// have been redone for the new contact; it is not raised while _Updating is set.
        /// </summary>
        public event EventHandler<EventArgs> ContactChanged;

        /// <summary>
        /// Raised by OnShippingMethodIDChanged once the subtotal, shipping cost and taxes have been
        /// recomputed.
        /// </summary>
        public event EventHandler<EventArgs> ShippingMethodChanged;

        /// <summary>
        /// Raised by OnWarehouseIDChanged after the lines that followed the old warehouse have
        /// moved and shipping and taxes have been recomputed.
        /// </summary>
        public event EventHandler<EventArgs> WarehouseChanged;

        /// <summary>
        /// Subscribing changes behaviour: OnCompanyDivisionIDChanged rounds line costs to the
        /// division's display decimals only when this event has at least one handler.
        /// </summary>
        public event EventHandler<EventArgs> CompanyDivisionChanged;

        /// <summary>
        /// True while RaiseDropShipChanged is creating the fee line, so any call back into that
        /// method during the creation returns at once instead of adding a second fee line.
        /// </summary>
        private bool DropShipFeeAdding = false;

        /// <summary>
        /// WarehouseID as it was just before the most recent assignment; OnWarehouseIDChanging
        /// stores it and OnWarehouseIDChanged uses it to find the lines that sat on the old
        /// warehouse.
        /// </summary>
        private Guid? OriginalWarehouseID = null;

        /// <summary>
        /// Subscribes to AssociationChanged on Details, so adding or removing lines re-runs the
        /// drop-ship check and a full refresh; the handler ignores Refresh actions and any change
        /// made while _Updating is set.
        /// </summary>
        public Quote()
            : base()
        {
            this.Details.AssociationChanged += new System.ComponentModel.CollectionChangeEventHandler(ContactQuoteDetails_AssociationChanged);
        }

        /// <summary>
        /// Raised after the drop-ship fee line has been added or deleted, not when the lines
        /// already match.
        /// </summary>
        public event EventHandler<EventArgs> DropShipStatusChanged;
        /// <summary>
        /// Keeps one drop-ship service line in step with the others. When the division names a
        /// drop-ship service product, at least one line is drop-ship and no line carries that
        /// product, it adds a line of it with one unit. When no line is drop-ship but some line
        /// carries that product, it deletes the first such line. Nothing happens without a
        /// division, without that product ID, or when the lines already agree, e.g. two drop-ship
        /// lines plus the fee line, or no drop-ship lines and no fee line.
        /// </summary>
        internal void RaiseDropShipChanged()
        {
            // Returns during a refresh and during this method's own creation of the fee line.
            if (_Updating || DropShipFeeAdding) return;

            if ((this.CompanyDivision != null && this.CompanyDivision.DropShipServiceProductID.HasValue && (Details.Any(od => od.DropShip)) && !Details.Any(od => od.ProductID == this.CompanyDivision.DropShipServiceProductID.Value)))
            {
                try
                {
                    // Set before the line is created and cleared in finally, so an exception while
                    // creating the line cannot leave later calls blocked.
                    DropShipFeeAdding = true;

                    var NewDetail = QuoteDetail.CreateQuoteDetail(this);
                    NewDetail.ProductID = this.CompanyDivision.DropShipServiceProductID.Value;
                    NewDetail.Units = 1;

                    if (DropShipStatusChanged != null) DropShipStatusChanged(this, EventArgs.Empty);
                }
                finally { DropShipFeeAdding = false; }
            }
            else if ((this.CompanyDivision != null && this.CompanyDivision.DropShipServiceProductID.HasValue && (!Details.Any(od => od.DropShip)) && Details.Any(od => od.ProductID == this.CompanyDivision.DropShipServiceProductID.Value)))
            {
                // The branch condition guarantees a match, so First finds a line here; if several
                // lines carry the product, only the first is deleted on this call.
                var DeleteThis = Details.First(d => d.ProductID == this.CompanyDivision.DropShipServiceProductID.Value);
                // DeleteObject marks the line as deleted in the data context, so it is removed
                // from the database on the next save.
                DataContext.DeleteObject(DeleteThis);
                if (DropShipStatusChanged != null) DropShipStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Passes ARTools.UpdateCosts only the lines not flagged PriceModified, so lines whose
        /// price was set by hand are left out of the cost update. Within this class it runs after a
        /// contact change.
        /// </summary>
        internal void UpdateCosts()
        {
            ARTools.UpdateCosts(this, Details.Where((d) => !d.PriceModified).ToArray());
        }

        /// <summary>
        /// Public so other code can notify subscribers of PriceBreakApplied; it changes nothing on
        /// the quote.
        /// </summary>
        public void RaisePriceBreakApplied()
        {
            if (PriceBreakApplied != null)
                PriceBreakApplied(this, EventArgs.Empty);
        }

        /// <summary>
        /// A new Tax1 affects only the final sum, so Refresh is asked for no optional step and
        /// recomputes GrandTotal and Rounding; when Tax1 is written during a refresh, _Updating
        /// makes this return.
        /// </summary>
        private void OnTax1Changed()
        {
            if (_Updating) return;
            this.Refresh(RefreshOptions.None);
        }

        /// <summary>
        /// Same as OnTax1Changed, for the second tax amount.
        /// </summary>
        private void OnTax2Changed()
        {
            if (_Updating) return;
            this.Refresh(RefreshOptions.None);
        }

        /// <summary>
        /// Fills the billing and shipping addresses from the contact, then refreshes shipping,
        /// taxes and tax totals, redoes costs for unmodified lines and raises ContactChanged, in
        /// that order.
        /// </summary>
        private void OnContactIDChanged()
        {
            if (_Updating) return;

            // With no contact loaded the addresses keep their old values, but the refresh, the
            // cost update and the event still run.
            if (Contact != null)
            {
                // Backing fields are written directly, so no change report is raised and
                // OnShipToAddressChanged does not run; the single Refresh below covers shipping
                // and taxes for the new addresses.
                _BillToAddress = Contact.Address;
                // Shipping addresses are loaded on demand; Load queries the database through the
                // contact's context.
                if (!Contact.ShippingAddresses.IsLoaded)
                    Contact.ShippingAddresses.Load();
                if (Contact.ShippingAddresses.Count() > 0)
                {
                    // Takes the first address in collection order, while CreateQuote(Contact,
                    // CompanyDivision) prefers the one marked Default.
                    ContactShippingAddress ca = Contact.ShippingAddresses.First();
                    _ShipToAddress = ca.Address;
                    _ShippingAddressIsResidential = ca.AddressIsResidential;
                    _ShippingAddressIdentifier = ca.Identifier;
                    _ShippingAddressAttentionTo = ca.AttentionTo;
                    _ShippingAddressPhoneNumber = ca.PhoneNumber;
                }
                else
                {
                    // Without any shipping address the billing address doubles as ship-to; the
                    // residential flag, identifier, attention-to and phone number keep whatever
                    // values they had.
                    _ShipToAddress = Contact.Address;
                }
            }
            // Shipping cost and both tax steps depend on the ship-to address, so all three are
            // redone; coupons and the subtotal are not.
            this.Refresh(RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);
            // Costs are redone after the refresh, and no further refresh follows here.
            this.UpdateCosts();

            if (ContactChanged != null)
                ContactChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a full refresh, rounds line costs when CompanyDivisionChanged has handlers, raises
        /// that event and finally looks up the exchange rate for the new division's company.
        /// </summary>
        private void OnCompanyDivisionIDChanged()
        {
            if (_Updating) return;
            // Full refresh: coupons, subtotal, shipping, taxes and tax totals.
            Refresh();

            if (CompanyDivisionChanged != null)
            {
                // Example with DisplayDecimalPlaces 2: a cost of 12.345 becomes 12.35 and 12.344
                // becomes 12.34, while 12.30 is filtered out by the Where, so only lines that
                // change are written. The rounding runs after the refresh above, so the totals
                // computed there use the costs as they were.
                foreach (var d in Details.Where((d) => d.Cost != Math.Round(d.Cost, this.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero)))
                {
                    d.Cost = Math.Round(d.Cost, this.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                }

                CompanyDivisionChanged(this, EventArgs.Empty);
            }
            // Runs last: a new division can belong to a different parent company, whose rate rows
            // differ.
            UpdateExchangeRate();
        }

        /// <summary>
        /// Called by the WarehouseID setter before the field changes, and even while _Updating is
        /// set, so OriginalWarehouseID always holds the value that was replaced.
        /// </summary>
        private void OnWarehouseIDChanging(Guid? value)
        {
            OriginalWarehouseID = this._WarehouseID;
        }

        private void OnWarehouseIDChanged()
        {
            // Under _Updating, as in CreateQuote(Contact, CompanyDivision), no line is moved and
            // nothing is refreshed.
            if (_Updating) return;

            // Lines on the old warehouse follow the quote; others stay. Example: a quote on A with
            // lines on A, A and B, changed to C, leaves lines on C, C and B. When the old value
            // was null, lines with no warehouse move too, since two null Guid? values compare
            // equal.
            Details.Where(d => d.WarehouseID == OriginalWarehouseID).ForEach(d => d.WarehouseID = this._WarehouseID);
            Refresh(RefreshOptions.Shipping | RefreshOptions.Taxes);

            if (WarehouseChanged != null)
                WarehouseChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Recomputes the subtotal, shipping and taxes for the new method, then raises
        /// ShippingMethodChanged.
        /// </summary>
        private void OnShippingMethodIDChanged()
        {
            if (_Updating) return;
            // The Taxes flag also makes Refresh run UpdateTaxes, so tax totals are included
            // without naming TaxTotals.
            Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.Taxes);

            if (ShippingMethodChanged != null)
                ShippingMethodChanged(this, EventArgs.Empty);
        }

        private void OnDiscountChanged()
        {
            // Returns when the quote has no EntityKey or is tracked as Unchanged. Otherwise
            // GrandTotal and Rounding are recomputed with the new discount: 115.00 of subtotal,
            // shipping and taxes less a 15.00 discount gives 100.00.
            if (_Updating || this.EntityKey == null || this.EntityState == System.Data.EntityState.Unchanged) return;
            Refresh(RefreshOptions.None);
        }

        private void OnDateChanged()
        {
            // The rate row depends on the quote date; without a division there is no parent
            // company to look rates up for.
            if (_Updating || CompanyDivision == null) return;

            UpdateExchangeRate();
        }

        private void OnCurrencyChanged()
        {
            // Like OnDateChanged, but a new currency also re-applies coupons; that refresh does
            // not recompute the subtotal, shipping or taxes.
            if (_Updating || CompanyDivision == null) return;

            UpdateExchangeRate();
            Refresh(RefreshOptions.Coupons);
        }


        /// <summary>
        /// Finds the rate that applies to the division's parent company, the quote's currency and
        /// the quote's date, and stores it in ExchangeRate.
        /// </summary>
        private void UpdateExchangeRate()
        {
            // Called directly by OnCompanyDivisionIDChanged, which does not check for a division,
            // so this guard covers that path.
            if (CompanyDivision == null) return;

            // Rates are kept per parent company, not per division.
            var CompanyID = this.CompanyDivision.ParentCompany.ID;
            // A row applies when its DateFrom is on or before the quote date and its DateTo is
            // either null (open-ended) or on or after it. With several matches the first one
            // returned is used, as the query sets no order. Selecting into float? makes
            // FirstOrDefault yield null when nothing matches.
            float? r = DataContext.CompanyExchangeRateSet.Where(er => er.Company.ID == CompanyID && er.Currency == this.Currency && er.DateFrom <= this.Date && (er.DateTo == null || er.DateTo >= this.Date)).Select(er => er.ExchangeRate).FirstOrDefault();
            // A missing or zero rate becomes 1, so amounts display unconverted and the Display
            // getters never divide by zero after this lookup.
            if (!r.HasValue || r == 0) r = 1;

            // ExchangeRate has no change hook, so no total is refreshed; only the Display values
            // change, e.g. a stored SubTotal of 125 shown as 100 at a rate of 1.25.
            this.ExchangeRate = r.Value;
        }

        #region IAROrder Members

        /// <summary>
        /// Gives IARObject callers the required ContactID as nullable, mapping Guid.Empty, the
        /// value of an unset contact, to null.
        /// </summary>
        Guid? Evolution.API.Accounting.IARObject.ContactID
        {
            get { return this.ContactID == Guid.Empty ? null : new Guid?(this.ContactID); }
        }

        #endregion

        /// <summary>
        /// Each Display property divides the stored amount by ExchangeRate and its setter
        /// multiplies back. At a rate of 1.25 a stored 125.00 displays as 100.00, and setting 80.00
        /// stores 100.00. A rate of zero would make these getters throw DivideByZeroException.
        /// </summary>
        public decimal DisplaySubTotal
        {
            get
            {
                return this._SubTotal / ExchangeRate.ToDecimal();
            }
            set
            {
                // SubTotal has no change hook, so this stores the amount without any refresh; the
                // next refresh with the SubTotal flag replaces it with the sum of the lines.
                this.SubTotal = value * ExchangeRate.ToDecimal();
            }
        }

        public decimal? DisplayDiscount
        {
            get
            {
                // A null discount stays null in both directions.
                return this._Discount == null ? null : new decimal?(this._Discount.Value / ExchangeRate.ToDecimal());
            }
            set
            {
                // Going through Discount runs OnDiscountChanged, which recomputes the grand total
                // when the quote is tracked and changed.
                this.Discount = value == null ? null : new decimal?(value.Value * ExchangeRate.ToDecimal());
            }
        }

        public decimal DisplayGrandTotal
        {
            get
            {
                return this._GrandTotal / ExchangeRate.ToDecimal();
            }
            set
            {
                // GrandTotal has no hook, and every Refresh rewrites it from its parts, so a value
                // set here lasts only until the next refresh.
                this.GrandTotal = value * ExchangeRate.ToDecimal();
            }
        }

        public decimal DisplayShippingCost
        {
            get
            {
                return this._ShippingCost / ExchangeRate.ToDecimal();
            }
            set
            {
                // Going through ShippingCost rounds the stored amount to two places and refreshes
                // tax totals when not inside Refresh: at a rate of 1.25, a displayed 10.01 gives
                // 12.5125, stored as 12.51.
                this.ShippingCost = value * ExchangeRate.ToDecimal();
            }
        }

        public decimal DisplayRounding
        {
            get
            {
                return this._Rounding / ExchangeRate.ToDecimal();
            }
            set
            {
                // Rounding has no hook, and Refresh rewrites it from the totals, so a value set
                // here lasts only until the next refresh.
                this.Rounding = value * ExchangeRate.ToDecimal();
            }
        }

        public decimal DisplayTax1
        {
            get
            {
                return this.Tax1 / ExchangeRate.ToDecimal();
            }
            set
            {
                // Setting Tax1 runs OnTax1Changed, which recomputes the grand total unless
                // _Updating is set.
                this.Tax1 = value * ExchangeRate.ToDecimal();
            }
        }

        public decimal DisplayTax2
        {
            get
            {
                return this.Tax2 / ExchangeRate.ToDecimal();
            }
            set
            {
                // Setting Tax2 runs OnTax2Changed, which recomputes the grand total unless
                // _Updating is set.
                this.Tax2 = value * ExchangeRate.ToDecimal();
            }
        }

        /// <summary>
        /// Prefix followed by the number: prefix Q and number 1042 give Q1042. Until Saved assigns
        /// a number, the text ends in 0.
        /// </summary>
        public string Identifier
        {
            get
            {
                return this.Prefix + this.Number;
            }
        }

        /// <summary>
        /// Within this class it is raised only by the public OnTaxesChanged, which nothing here
        /// calls.
        /// </summary>
        public event EventHandler<EventArgs> TaxesChanged;

        public void OnTaxesChanged()
        {
            if (TaxesChanged != null)
                TaxesChanged(this, EventArgs.Empty);
        }

        private void ContactQuoteDetails_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == System.ComponentModel.CollectionChangeAction.Refresh) return;
            // The fee line is fixed first, so the full refresh below includes an added fee line in
            // the subtotal and leaves out a deleted one.
            RaiseDropShipChanged();
            Refresh();
        }

        private void OnShipToAddressChanged()
        {
            // A quote without an EntityKey does not refresh on an address change;
            // OnContactIDChanged and the factories write the address fields directly.
            if (_Updating || EntityKey == null) return;
            Refresh(RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);
        }

        private void OnRequireSignatureChanged()
        {
            // A signature requirement affects only the shipping cost and the taxes on it, so the
            // subtotal and tax selection are left alone.
            if (_Updating || EntityKey == null) return;
            Refresh(RefreshOptions.Shipping | RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Raised whenever an estimate comes back, valid or not; not raised for free shipping or
        /// when no estimate is returned.
        /// </summary>
        public event EventHandler<ShippingRateEstimateResultArgs> RateEstimateCompleted;
        /// <summary>
        /// Sets ShippingCost to zero when a free-shipping coupon for the quote's method applies and
        /// no line's product is NoFreeShipping; otherwise it takes the price from the estimate
        /// ARTools returns for the lines. It ends by recomputing the grand total unless a refresh
        /// is already running.
        /// </summary>
        public void GetShippingCost()
        {
            // If there are any free shipping coupons, set shipping cost to 0.00
            if (Coupons.Any((c) => c.Coupon != null && c.Coupon.CouponType == CouponTypes.FreeShipping && c.Coupon.ShippingMethodID == this.ShippingMethodID) &&
                !Details.Any((d) => d.Product != null && d.Product.NoFreeShipping))
            {
                // A single line whose product is NoFreeShipping cancels the coupon for the whole
                // quote, and a coupon for another shipping method does not count.
                this.ShippingCost = 0;
            }
            else
            {
                // Returns a shipping estimate with its cost for these lines, or null when there is
                // none.
                var ShippingGetter = ARTools.ReturnShippingMethodWithCost(this, Details.ToArray());

                if (ShippingGetter == null)
                {
                    // With no estimate at all, shipping is charged as zero and no
                    // RateEstimateCompleted is raised.
                    this.ShippingCost = 0;
                }
                else
                {
                    // An invalid estimate leaves ShippingCost as it was, but subscribers still
                    // receive the result.
                    if (ShippingGetter.IsValid)
                        this.ShippingCost = ShippingGetter.PriceToCustomer;

                    if (this.RateEstimateCompleted != null)
                        RateEstimateCompleted(this, new ShippingRateEstimateResultArgs(ShippingGetter));
                }
            }
            // Inside Refresh this returns at once, and the ShippingCost setter's rounding was
            // skipped as well; called directly, the setter has already rounded the cost and
            // refreshed tax totals, and this recomputes GrandTotal and Rounding.
            Refresh(RefreshOptions.None);
        }

        private void OnShippingCostChanged()
        {
            if (_Updating) return;
            // Rounded in the backing field so the setter is not entered again: 12.345 becomes
            // 12.35 and 12.344 becomes 12.34.
            _ShippingCost = Math.Round(_ShippingCost, 2, MidpointRounding.AwayFromZero);
            // Only tax totals depend on shipping here; Refresh then recomputes the grand total.
            Refresh(RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Runs every optional step; Refresh(RefreshOptions) does them in the order coupons,
        /// subtotal, shipping, taxes, tax totals, then the grand total.
        /// </summary>
        public override void Refresh()
        {
            Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }

        /// <summary>
        /// Recomputes only the parts named in Options, then always recomputes GrandTotal and
        /// Rounding from SubTotal, ShippingCost, both taxes and the discount.
        /// </summary>
        public void Refresh(RefreshOptions Options)
        {
            // Re-entry guard: setters and hooks called by the steps below see _Updating and
            // return, so one refresh runs at a time; finally clears the flag even when a step
            // throws.
            if (_Updating) return;
            try
            {
                _Updating = true;

                // Coupons are applied before the subtotal is summed from line costs and before
                // shipping and taxes are worked out.
                if ((Options & RefreshOptions.Coupons) == RefreshOptions.Coupons)
                    Evolution.API.Accounting.ARTools.ApplyCoupons(this, Details.ToArray(), Coupons.ToArray());

                // Only top-level lines count; lines with a ParentDetailID are left out. Example: 2
                // units at 10.00 and 1 unit at 5.50, plus a child line of 1 at 3.00, give 25.50.
                if ((Options & RefreshOptions.SubTotal) == RefreshOptions.SubTotal)
                    this.SubTotal = Details.Where(details => (details.ParentDetailID == null)).Select(details => details.Cost * (decimal)details.Units).Sum();

                // GetShippingCost's own closing Refresh call returns immediately here because
                // _Updating is set.
                if ((Options & RefreshOptions.Shipping) == RefreshOptions.Shipping)
                    GetShippingCost();

                // Chooses which taxes apply to the quote before their amounts are computed.
                if ((Options & RefreshOptions.Taxes) == RefreshOptions.Taxes)
                    ARTools.GetApplicableTaxes(this);

                // Tax amounts are recomputed when either flag is set, so asking for Taxes also
                // updates the totals.
                if ((Options & RefreshOptions.TaxTotals) == RefreshOptions.TaxTotals ||
                    (Options & RefreshOptions.Taxes) == RefreshOptions.Taxes)
                        ARTools.UpdateTaxes(this, Details.ToArray());

                // Example: subtotal 10.125, shipping 5.00, Tax1 0.506, Tax2 0 and no discount give
                // 15.631.
                var OriginalTotal = (this.SubTotal + this.ShippingCost + this.Tax1 + this.Tax2 - this._Discount.ToDecimal());

                // Rounded half away from zero to two places: 15.631 becomes 15.63 and 15.635
                // becomes 15.64.
                this.GrandTotal = Math.Round(OriginalTotal, 2, MidpointRounding.AwayFromZero);

                // Rounding keeps the difference, here 15.63 − 15.631 = −0.001, so GrandTotal minus
                // Rounding gives back the unrounded sum; it is written to the field, so no change
                // report is raised.
                this._Rounding = this.GrandTotal - OriginalTotal;

            }
            finally { _Updating = false; }
        }

        #region Statuses

        /// <summary>
        /// Status the quote started with: null until the Status setter first runs, then fixed for
        /// the life of the object.
        /// </summary>
        private byte? _originalStatus = null;

        /// <summary>
        /// Only the first assignment is kept; later ones leave it unchanged, so changing Status in
        /// memory never moves the lock check in Saving.
        /// </summary>
        private void OnStatusChanged()
        {
            if (_originalStatus == null)
            {
                _originalStatus = this._Status;
            }
        }

        #endregion

        /// <summary>
        /// Rejects saving when the quote started in Accepted (approved) or Transferred status, even
        /// if its status was changed since. Otherwise it collects every error instead of stopping
        /// at the first.
        /// </summary>
        public override ValidationResults Saving()
        {
            if (_originalStatus == (byte)QuoteStatuses.Accepted || _originalStatus == (byte)QuoteStatuses.Transferred)
            {
                this.AddError("The quote cannot be changed because it is in a locked status.");
                // Returns at once, so none of the checks below add further errors for a locked
                // quote.
                return Evolution.API.ValidationResults.Invalid;
            }

            ValidationResults ValidationResults = ValidationResults.Valid;

            // Each failed check records an error against the named property and marks the result
            // Invalid, then checking goes on.
            if (Contact == null)
            {
                this.AddError("ContactID", "You must select a contact before saving your quote.");
                ValidationResults = ValidationResults.Invalid;
            }

            if (CompanyDivision == null)
            {
                this.AddError("CompanyDivisionID", "You must select a division before saving your quote.");
                ValidationResults = ValidationResults.Invalid;
            }

            // With no lines, the line checks below are skipped.
            if (Details.Count() == 0)
            {
                this.AddError("You must have at least one Detail line on your quote");
                ValidationResults = ValidationResults.Invalid;
            }
            else
            {
                // Lines without a product get their own ProductID error; this step alone does not
                // change the result returned here.
                Details.Where(qd => qd.ProductID == Guid.Empty).ForEach(qd => qd.AddError("ProductID", "You must specify a product."));

                // A warehouse is needed only when some line has a product that needs inventory and
                // is not drop-shipped.
                if (Details.Where(qd => qd.Product != null && !qd.Product.CanSellWithoutInventory && !qd.DropShip).Count() > 0 && this.WarehouseID == null)
                {
                    this.AddError("WarehouseID", "You must have a warehouse assigned to the Invoice before continuing.");
                    ValidationResults = ValidationResults.Invalid;
                }

                // Drop-ship lines count here, unlike in the warehouse check: any line whose
                // product needs inventory requires a shipping method.
                if (Details.Where(qd => qd.Product != null && !qd.Product.CanSellWithoutInventory).Count() > 0 && this.ShippingMethodID == null)
                {
                    this.AddError("ShippingMethodID", "Please select a shipping method for the inventoried items.");
                    ValidationResults = ValidationResults.Invalid;
                }
            }

            return ValidationResults;
        }

        /// <summary>
        /// The quote number is taken after saving, and only when it is still zero, so saving again
        /// keeps the existing number. It is set through Number, so the change is written with the
        /// quote.
        /// </summary>
        public override UpdateResults Saved()
        {
            // Number is zero until this runs after the first save, so a later save keeps it.
            if (_Number == 0) Number = Company.returnQuoteNo();
            return UpdateResults.Successfull;
        }

        #region Factory Method

        /// <summary>
        /// Create a new Quote object.
        /// </summary>
        /// <param name="id">Initial value of the Primary Key.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="tax2">Initial value of the Tax2 property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="message">Initial value of the Message property.</param>
        /// <param name="entryDate">Initial value of the EntryDate property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="subTotal">Initial value of the SubTotal property.</param>
        /// <param name="grandTotal">Initial value of the GrandTotal property.</param>
        /// <param name="tax1">Initial value of the Tax1 property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="expiryDate">Initial value of the ExpiryDate property.</param>
        /// <param name="shippingCost">Initial value of the ShippingCost property.</param>
        /// <param name="prefix">Initial value of the Prefix property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="pO">Initial value of the PO property.</param>
        /// <param name="shippingAddressAttentionTo">Initial value of the ShippingAddressAttentionTo property.</param>
        /// <param name="shippingAddressIdentifier">Initial value of the ShippingAddressIdentifier property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        /// <param name="rounding">Initial value of the Rounding property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="requireSignature">Initial value of the RequireSignature property.</param>
        public static Quote CreateQuote(global::System.Guid id, global::System.DateTime modified, decimal tax2, string note, global::System.DateTime date, string message, global::System.DateTime entryDate, long number, decimal subTotal, decimal grandTotal, decimal tax1, byte status, global::System.DateTime expiryDate, decimal shippingCost, string prefix, string description, string pO, string shippingAddressAttentionTo, string shippingAddressIdentifier, float exchangeRate, decimal rounding, global::System.Guid contactID, global::System.Guid companyDivisionID, bool requireSignature)
        {
            // Every value goes through its property setter, so the hooks of Tax2, Date, Tax1,
            // Status, ShippingCost, ContactID, CompanyDivisionID and RequireSignature run as each
            // value lands, unless _Updating is already set. The Status set here becomes the
            // starting status that Saving checks, and the quote is not added to any context.
            Quote quote = new Quote();
            quote.ID = id;
            quote.Modified = modified;
            quote.Tax2 = tax2;
            quote.Note = note;
            quote.Date = date;
            quote.Message = message;
            quote.EntryDate = entryDate;
            quote.Number = number;
            quote.SubTotal = subTotal;
            quote.GrandTotal = grandTotal;
            quote.Tax1 = tax1;
            quote.Status = status;
            quote.ExpiryDate = expiryDate;
            quote.ShippingCost = shippingCost;
            quote.Prefix = prefix;
            quote.Description = description;
            quote.PO = pO;
            quote.ShippingAddressAttentionTo = shippingAddressAttentionTo;
            quote.ShippingAddressIdentifier = shippingAddressIdentifier;
            quote.ExchangeRate = exchangeRate;
            quote.Rounding = rounding;
            quote.ContactID = contactID;
            quote.CompanyDivisionID = companyDivisionID;
            quote.RequireSignature = requireSignature;
            return quote;
        }

        /// <summary>
        /// Builds a blank Draft quote, adds it to the given context and fills defaults, recording
        /// the current employee when there is one.
        /// </summary>
        public static Quote CreateQuote(CallatorContainer DataContext)
        {
            var NewQuote = new Quote();
            // The key is set before the quote is added to the context.
            NewQuote._ID = Database.NewGuid();

            DataContext.AddToQuoteSet(NewQuote);

            // With no current employee, ModifiedByID is Guid.Empty and EnteredBy stays unset.
            if (CurrentUser.Employee != null)
            {
                NewQuote._ModifiedByID = CurrentUser.Employee.ID;
                // EnteredBy is loaded from the same context the quote was added to; First throws
                // if that employee row is missing.
                NewQuote.EnteredBy = DataContext.EmployeeSet.Where(e => e.ID == CurrentUser.Employee.ID).First();
            }
            else
            {
                NewQuote._ModifiedByID = Guid.Empty;
            }

            // Backing fields are written directly, so no hook runs and nothing is refreshed. A
            // rate of 1 with no currency makes the Display values equal the stored ones until
            // UpdateExchangeRate runs.
            NewQuote._ExchangeRate = 1;
            NewQuote._Currency = null;
            NewQuote._Date = DateTime.Today;
            NewQuote._EntryDate = DateTime.UtcNow;
            // Expiry is one calendar month after today; AddMonths clamps to the last day of the
            // target month, so the 31st maps to the 30th or to the end of February.
            NewQuote._ExpiryDate = DateTime.Today.AddMonths(1);
            NewQuote._Note = string.Empty;
            NewQuote._Message = string.Empty;
            // The prefix is read from the application settings stored in the database.
            NewQuote._Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
            NewQuote._Description = string.Empty;
            NewQuote._PO = string.Empty;
            NewQuote._ShippingAddressAttentionTo = string.Empty;
            NewQuote._ShippingAddressIdentifier = string.Empty;
            NewQuote._ShippingAddressPhoneNumber = string.Empty;
            // Status goes through the property so the Draft status is recorded as the original
            // status, which is never a locked one.
            NewQuote.Status = (byte)QuoteStatuses.Draft;

            // Cleared before returning, so later assignments on the new quote run their hooks.
            NewQuote._Updating = false;
            return NewQuote;
        }

        /// <summary>
        /// Builds a Draft quote in the same context and copies the writable scalar values of the
        /// source quote and of each of its lines by reflection, keeping the new quote's own
        /// identity, dates, status, currency and number.
        /// </summary>
        public static Quote CreateQuote(CallatorContainer DataContext, Guid OriginalQuoteID)
        {
            var NewQuote = CreateQuote(DataContext);

            try
            {

                // Set right after creation so that no copied value triggers a hook or a refresh;
                // the finally clears it.
                NewQuote._Updating = true;

                // Loads the source quote with its lines in one query; First throws if no quote has
                // that ID.
                var OriginalQuote = DataContext.QuoteSet.Include("Details").Where(q => q.ID == OriginalQuoteID).First();
                var OriginalQuoteProperties = OriginalQuote.GetType().GetProperties();

                foreach (var prop in OriginalQuoteProperties)
                {
                    // Relation and key properties are skipped; the copy is linked to the same
                    // contact, division, warehouse and taxes through scalar ID columns such as
                    // ContactID and WarehouseID.
                    if ((prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityReference<>)) ||
                        prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityCollection<>))) ||
                        (prop.PropertyType == typeof(EntityKey))) continue;

                    // These keep the new quote's own values: a fresh ID and modifier, Draft
                    // status, today's dates, rate 1, no currency, the configured prefix and number
                    // 0, so Saved assigns a new number.
                    switch (prop.Name)
                    {
                        case "ID":
                        case "Modified":
                        case "ModifiedByID":
                        case "Prefix":
                        case "ExchangeRate":
                        case "Currency":
                        case "Date":
                        case "EntryDate":
                        case "Status":
                        case "DataContext":
                        case "Number":
                        case "EnteredBy":
                        case "ExpiryDate":
                            continue;
                        default:
                            // Properties typed as other entities are skipped, and only writable
                            // ones are copied, so read-only values such as Identifier are not.
                            if (prop.PropertyType.IsSubclassOf(typeof(CallatorObject))) continue;
                            if (prop.CanWrite) prop.SetValue(NewQuote, prop.GetValue(OriginalQuote, null), null);
                            break;
                    }
                }
                // OrderBy on the bool puts false first, so lines that have a parent are created
                // before top-level lines. ParentDetailID is not copied, so every copied line is
                // top-level and counts in the subtotal.
                var OriginalDetails = OriginalQuote.Details.OrderBy(oqd => (!oqd.ParentDetailID.HasValue)).ToList();
                for (int x = 0; x < OriginalDetails.Count(); x++)
                {
                    var OriginalDetail = OriginalDetails[x];
                    // CreateQuoteDetail is given the new quote, so each copy belongs to it; Quote
                    // and QuoteID are skipped in the copy below.
                    var NewDetail = QuoteDetail.CreateQuoteDetail(NewQuote);
                    OriginalQuoteProperties = OriginalDetail.GetType().GetProperties();
                    foreach (var prop in OriginalQuoteProperties)
                    {
                        if ((prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityReference<>)) ||
                            prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityCollection<>))) ||
                            (prop.PropertyType == typeof(EntityKey))) continue;

                        switch (prop.Name)
                        {
                            case "ID":
                            case "Modified":
                            case "ModifiedByID":
                            case "DataContext":
                            case "Quote":
                            case "QuoteID":
                            case "Date":
                            case "PrintLine":
                            case "ParentDetailID":
                                continue;
                            default:
                                if (prop.PropertyType.IsSubclassOf(typeof(CallatorObject))) continue;
                                if (prop.CanWrite) prop.SetValue(NewDetail, prop.GetValue(OriginalDetail, null), null);
                                break;
                        }
                    }
                }
            }
            finally { NewQuote._Updating = false; }

            // No refresh runs here; the totals are the values copied from the source quote.
            return NewQuote;
        }

        /// <summary>
        /// Builds a quote for a contact in a division, taking the contact's reps, billing address,
        /// warehouse and preferred shipping address, with hooks off so nothing is refreshed.
        /// </summary>
        public static Quote CreateQuote(Contact Contact, CompanyDivision CompanyDivision)
        {
            // The quote is created in the contact's own context.
            var NewQuote = CreateQuote(Contact.DataContext);

            // Hooks are off while fields are filled, so the contact and division assignments do
            // not refresh and the WarehouseID assignments do not move lines.
            NewQuote._Updating = true;
            NewQuote.Contact = Contact;
            NewQuote.SalesRepID = Contact.SalesRepID;
            NewQuote.BDCRepID = Contact.BDCRepID;
            NewQuote.ReferredByID = Contact.ReferredByID;
            NewQuote.CompanyDivision = CompanyDivision;
            NewQuote.Message = string.Empty;
            NewQuote._BillToAddress = Contact.Address;
            // Warehouse fallback: the contact's default, else the division's default web
            // warehouse, else the first warehouse with no owner or owned by this division; it
            // stays unset when none matches.
            NewQuote.WarehouseID = Contact.DefaultWarehouseID;
            if (NewQuote.WarehouseID == null)
            {
                NewQuote.WarehouseID = CompanyDivision.DefaultWebwarehouseID;
                if (NewQuote.WarehouseID == null) NewQuote.Warehouse = Contact.DataContext.WarehouseSet.Where(w => w.OwnerID == null || w.OwnerID == CompanyDivision.ID).FirstOrDefault();
            }
            if (!Contact.ShippingAddresses.IsLoaded) Contact.ShippingAddresses.Load();
            if (Contact.ShippingAddresses.Count() > 0)
            {
                // OrderByDescending on Default puts true before false, so the default address
                // wins; without one, the first in query order is used.
                ContactShippingAddress csa = Contact.ShippingAddresses.OrderByDescending(sa => sa.Default).First();
                NewQuote._ShipToAddress = csa.Address;
                NewQuote._ShippingAddressIsResidential = csa.AddressIsResidential;
                NewQuote._ShippingAddressIdentifier = csa.Identifier.ToStringEx();
                NewQuote._ShippingAddressAttentionTo = csa.AttentionTo.ToStringEx();
                NewQuote._ShippingAddressPhoneNumber = csa.PhoneNumber.ToStringEx();
            }
            else
            {
                NewQuote._ShipToAddress = Contact.Address;
            }
            // No refresh is run, so all totals stay zero until lines are added or Refresh is
            // called.
            NewQuote._Updating = false;
            return NewQuote;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key. Its setter reports a change only when the value differs, while the other
        /// setters report on every assignment, even of the same value.
        /// </summary>
        private Guid _ID;

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Last-change time; nothing in this class sets it apart from the parameter factory.
        /// </summary>
        private DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// Guid.Empty when the quote was created without a current employee.
        /// </summary>
        private Guid? _ModifiedByID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        private decimal _Tax2;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Tax2
        {
            get { return _Tax2; }
            set
            {
                this.ReportPropertyChanging("Tax2");
                _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                this.ReportPropertyChanged("Tax2");
                // Each hook runs after the change report, so it sees the new value.
                OnTax2Changed();
            }
        }

        private string _Note;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Note
        {
            get { return _Note; }
            set
            {
                this.ReportPropertyChanging("Note");
                // The false argument marks the column non-nullable, so SetValidValue rejects null;
                // the factories start these strings as empty.
                _Note = StructuralObject.SetValidValue(value, false, "Note");
                this.ReportPropertyChanged("Note");
            }
        }

        private DateTime _Date;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
                // Date drives the exchange-rate lookup through OnDateChanged.
                OnDateChanged();
            }
        }

        private string _Message;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set
            {
                this.ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, false, "Message");
                this.ReportPropertyChanged("Message");
            }
        }

        private DateTime _EntryDate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime EntryDate
        {
            get { return _EntryDate; }
            set
            {
                this.ReportPropertyChanging("EntryDate");
                _EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
                this.ReportPropertyChanged("EntryDate");
            }
        }

        /// <summary>
        /// Zero until Saved assigns a number from Company.returnQuoteNo.
        /// </summary>
        private long _Number;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long Number
        {
            get { return _Number; }
            set
            {
                this.ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value, "Number");
                this.ReportPropertyChanged("Number");
            }
        }

        /// <summary>
        /// Sum of cost × units over top-level lines, written by Refresh; its setter has no hook.
        /// </summary>
        private decimal _SubTotal;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal SubTotal
        {
            get { return _SubTotal; }
            set
            {
                this.ReportPropertyChanging("SubTotal");
                _SubTotal = StructuralObject.SetValidValue(value, "SubTotal");
                this.ReportPropertyChanged("SubTotal");
            }
        }

        /// <summary>
        /// Total after rounding to two places, written by Refresh; its setter has no hook.
        /// </summary>
        private decimal _GrandTotal;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal GrandTotal
        {
            get { return _GrandTotal; }
            set
            {
                this.ReportPropertyChanging("GrandTotal");
                _GrandTotal = StructuralObject.SetValidValue(value, "GrandTotal");
                this.ReportPropertyChanged("GrandTotal");
            }
        }

        private decimal _Tax1;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Tax1
        {
            get { return _Tax1; }
            set
            {
                this.ReportPropertyChanging("Tax1");
                _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                this.ReportPropertyChanged("Tax1");
                OnTax1Changed();
            }
        }

        private byte _Status;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public byte Status
        {
            get { return _Status; }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, "Status");
                this.ReportPropertyChanged("Status");
                // OnStatusChanged keeps only the first value ever assigned here.
                OnStatusChanged();
            }
        }

        private DateTime _ExpiryDate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime ExpiryDate
        {
            get { return _ExpiryDate; }
            set
            {
                this.ReportPropertyChanging("ExpiryDate");
                _ExpiryDate = StructuralObject.SetValidValue(value, "ExpiryDate");
                this.ReportPropertyChanged("ExpiryDate");
            }
        }

        private Guid? _BDCRepID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? BDCRepID
        {
            get { return _BDCRepID; }
            set
            {
                this.ReportPropertyChanging("BDCRepID");
                _BDCRepID = StructuralObject.SetValidValue(value, "BDCRepID");
                this.ReportPropertyChanged("BDCRepID");
            }
        }

        private Guid? _SalesRepID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesRepID
        {
            get { return _SalesRepID; }
            set
            {
                this.ReportPropertyChanging("SalesRepID");
                _SalesRepID = StructuralObject.SetValidValue(value, "SalesRepID");
                this.ReportPropertyChanged("SalesRepID");
            }
        }

        /// <summary>
        /// Filled from the contact's address by OnContactIDChanged and by CreateQuote(Contact,
        /// CompanyDivision), both writing the field directly.
        /// </summary>
        private string _BillToAddress;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BillToAddress
        {
            get { return _BillToAddress; }
            set
            {
                this.ReportPropertyChanging("BillToAddress");
                _BillToAddress = StructuralObject.SetValidValue(value, true, "BillToAddress");
                this.ReportPropertyChanged("BillToAddress");
            }
        }

        private decimal _ShippingCost;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal ShippingCost
        {
            get { return _ShippingCost; }
            set
            {
                this.ReportPropertyChanging("ShippingCost");
                _ShippingCost = StructuralObject.SetValidValue(value, "ShippingCost");
                this.ReportPropertyChanged("ShippingCost");
                // OnShippingCostChanged rounds the stored value to two places and refreshes tax
                // totals, except during Refresh.
                OnShippingCostChanged();
            }
        }

        private string _ShipToAddress;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShipToAddress
        {
            get { return _ShipToAddress; }
            set
            {
                this.ReportPropertyChanging("ShipToAddress");
                _ShipToAddress = StructuralObject.SetValidValue(value, true, "ShipToAddress");
                this.ReportPropertyChanged("ShipToAddress");
                // OnShipToAddressChanged refreshes shipping and taxes only for a quote that has an
                // EntityKey.
                OnShipToAddressChanged();
            }
        }

        private Guid? _ProjectID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ProjectID
        {
            get { return _ProjectID; }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                this.ReportPropertyChanged("ProjectID");
            }
        }

        private string _Prefix;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Prefix
        {
            get { return _Prefix; }
            set
            {
                this.ReportPropertyChanging("Prefix");
                // Starts from the configured prefix in CreateQuote(DataContext) and is not copied
                // by the copying factory.
                _Prefix = StructuralObject.SetValidValue(value, false, "Prefix");
                this.ReportPropertyChanged("Prefix");
            }
        }

        private string _Description;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Description
        {
            get { return _Description; }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        private string _PO;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string PO
        {
            get { return _PO; }
            set
            {
                this.ReportPropertyChanging("PO");
                _PO = StructuralObject.SetValidValue(value, false, "PO");
                this.ReportPropertyChanged("PO");
            }
        }

        private string _ShippingAddressAttentionTo;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ShippingAddressAttentionTo
        {
            get { return _ShippingAddressAttentionTo; }
            set
            {
                this.ReportPropertyChanging("ShippingAddressAttentionTo");
                _ShippingAddressAttentionTo = StructuralObject.SetValidValue(value, false, "ShippingAddressAttentionTo");
                this.ReportPropertyChanged("ShippingAddressAttentionTo");
            }
        }

        private string _ShippingAddressIdentifier;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ShippingAddressIdentifier
        {
            get { return _ShippingAddressIdentifier; }
            set
            {
                this.ReportPropertyChanging("ShippingAddressIdentifier");
                _ShippingAddressIdentifier = StructuralObject.SetValidValue(value, false, "ShippingAddressIdentifier");
                this.ReportPropertyChanged("ShippingAddressIdentifier");
            }
        }

        private string _Currency;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Currency
        {
            get { return _Currency; }
            set
            {
                this.ReportPropertyChanging("Currency");
                _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                this.ReportPropertyChanged("Currency");
                // A new currency looks up a new rate and re-applies coupons through
                // OnCurrencyChanged.
                OnCurrencyChanged();
            }
        }

        /// <summary>
        /// Used by every Display property; all three context factories start it at 1, and
        /// UpdateExchangeRate never stores zero.
        /// </summary>
        private float _ExchangeRate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public float ExchangeRate
        {
            get { return _ExchangeRate; }
            set
            {
                this.ReportPropertyChanging("ExchangeRate");
                _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                this.ReportPropertyChanged("ExchangeRate");
            }
        }

        /// <summary>
        /// Copied from the chosen contact shipping address; kept unchanged when the contact has
        /// none.
        /// </summary>
        private bool? _ShippingAddressIsResidential;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? ShippingAddressIsResidential
        {
            get { return _ShippingAddressIsResidential; }
            set
            {
                this.ReportPropertyChanging("ShippingAddressIsResidential");
                _ShippingAddressIsResidential = StructuralObject.SetValidValue(value, "ShippingAddressIsResidential");
                this.ReportPropertyChanged("ShippingAddressIsResidential");
            }
        }

        private Guid? _WorkstationID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WorkstationID
        {
            get { return _WorkstationID; }
            set
            {
                this.ReportPropertyChanging("WorkstationID");
                _WorkstationID = StructuralObject.SetValidValue(value, "WorkstationID");
                this.ReportPropertyChanged("WorkstationID");
            }
        }

        private string _ImporterSourceCode;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterSourceCode
        {
            get { return _ImporterSourceCode; }
            set
            {
                this.ReportPropertyChanging("ImporterSourceCode");
                _ImporterSourceCode = StructuralObject.SetValidValue(value, true, "ImporterSourceCode");
                this.ReportPropertyChanged("ImporterSourceCode");
            }
        }

        private string _ImporterMerchantOrderRef;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterMerchantOrderRef
        {
            get { return _ImporterMerchantOrderRef; }
            set
            {
                this.ReportPropertyChanging("ImporterMerchantOrderRef");
                _ImporterMerchantOrderRef = StructuralObject.SetValidValue(value, true, "ImporterMerchantOrderRef");
                this.ReportPropertyChanged("ImporterMerchantOrderRef");
            }
        }

        private string _ImporterStoreMerchantNo;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterStoreMerchantNo
        {
            get { return _ImporterStoreMerchantNo; }
            set
            {
                this.ReportPropertyChanging("ImporterStoreMerchantNo");
                _ImporterStoreMerchantNo = StructuralObject.SetValidValue(value, true, "ImporterStoreMerchantNo");
                this.ReportPropertyChanged("ImporterStoreMerchantNo");
            }
        }

        /// <summary>
        /// Difference between GrandTotal and the unrounded sum, rewritten through the field by
        /// every Refresh.
        /// </summary>
        private decimal _Rounding;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Rounding
        {
            get { return _Rounding; }
            set
            {
                this.ReportPropertyChanging("Rounding");
                _Rounding = StructuralObject.SetValidValue(value, "Rounding");
                this.ReportPropertyChanged("Rounding");
            }
        }

        /// <summary>
        /// Non-nullable, so an unset contact is Guid.Empty, which IARObject.ContactID reports as
        /// null; Saving checks the Contact relation instead.
        /// </summary>
        private Guid _ContactID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid ContactID
        {
            get { return _ContactID; }
            set
            {
                this.ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
                // Every assignment, even of the same ID, reruns the address fill and refresh
                // unless _Updating is set.
                OnContactIDChanged();
            }
        }

        private Guid _CompanyDivisionID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid CompanyDivisionID
        {
            get { return _CompanyDivisionID; }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
                // Every assignment reruns the division logic, including the exchange-rate lookup,
                // unless _Updating is set.
                OnCompanyDivisionIDChanged();
            }
        }

        private Guid? _WarehouseID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WarehouseID
        {
            get { return _WarehouseID; }
            set
            {
                // Runs before the change report and the new value, capturing the old one for
                // OnWarehouseIDChanged.
                OnWarehouseIDChanging(value);
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }

        /// <summary>
        /// The tax links are chosen by ARTools.GetApplicableTaxes during a refresh with the Taxes
        /// flag.
        /// </summary>
        private Guid? _SalesTax1ID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesTax1ID
        {
            get { return _SalesTax1ID; }
            set
            {
                this.ReportPropertyChanging("SalesTax1ID");
                _SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
                this.ReportPropertyChanged("SalesTax1ID");
            }
        }

        private Guid? _SalesTax2ID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesTax2ID
        {
            get { return _SalesTax2ID; }
            set
            {
                this.ReportPropertyChanging("SalesTax2ID");
                _SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
                this.ReportPropertyChanged("SalesTax2ID");
            }
        }

        private Guid? _ShippingMethodID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ShippingMethodID
        {
            get { return _ShippingMethodID; }
            set
            {
                this.ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
                // Recomputes subtotal, shipping and taxes for the new method unless _Updating is
                // set.
                OnShippingMethodIDChanged();
            }
        }

        private Guid? _ContactPersonID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ContactPersonID
        {
            get { return _ContactPersonID; }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }

        private Guid? _EnteredByID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? EnteredByID
        {
            get { return _EnteredByID; }
            set
            {
                this.ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                this.ReportPropertyChanged("EnteredByID");
            }
        }

        private Guid? _ReferredByID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ReferredByID
        {
            get { return _ReferredByID; }
            set
            {
                this.ReportPropertyChanging("ReferredByID");
                _ReferredByID = StructuralObject.SetValidValue(value, "ReferredByID");
                this.ReportPropertyChanged("ReferredByID");
            }
        }

        private bool _RequireSignature;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool RequireSignature
        {
            get { return _RequireSignature; }
            set
            {
                this.ReportPropertyChanging("RequireSignature");
                _RequireSignature = StructuralObject.SetValidValue(value, "RequireSignature");
                this.ReportPropertyChanged("RequireSignature");
                // Refreshes shipping and tax totals for a tracked quote unless _Updating is set.
                OnRequireSignatureChanged();
            }
        }

        /// <summary>
        /// Nullable; subtracted from the sum in Refresh and shown through DisplayDiscount.
        /// </summary>
        private decimal? _Discount;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? Discount
        {
            get { return _Discount; }
            set
            {
                this.ReportPropertyChanging("Discount");
                _Discount = StructuralObject.SetValidValue(value, "Discount");
                this.ReportPropertyChanged("Discount");
                // OnDiscountChanged refreshes only a quote that has an EntityKey and is not
                // Unchanged.
                OnDiscountChanged();
            }
        }

        /// <summary>
        /// Nullable, unlike the attention-to and identifier strings, whose setters reject null.
        /// </summary>
        private string _ShippingAddressPhoneNumber;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShippingAddressPhoneNumber
        {
            get { return _ShippingAddressPhoneNumber; }
            set
            {
                this.ReportPropertyChanging("ShippingAddressPhoneNumber");
                _ShippingAddressPhoneNumber = StructuralObject.SetValidValue(value, true, "ShippingAddressPhoneNumber");
                this.ReportPropertyChanged("ShippingAddressPhoneNumber");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Lines of the quote, taken from the relationship manager; the constructor subscribes to
        /// AssociationChanged on this collection, and a null assignment is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuoteDetails_MemberQuotes", "MemberQuoteDetails")]
        public EntityCollection<QuoteDetail> Details
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuoteDetails");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuoteDetails", value);
            }
        }

        /// <summary>
        /// The quote's customer; ReferredBy holds another Contact through a different relation.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuotes_Members", "Members")]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberQuotes_Members", "Members").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberQuotes_Members", "Members").Value = value;
            }
        }

        /// <summary>
        /// Gives access to the reference itself, for example to load it; a null assignment is
        /// ignored, as in the other reference setters.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberQuotes_Members", "Members");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberQuotes_Members", "Members", value);
            }
        }

        /// <summary>
        /// Saving requires this relation; OnCompanyDivisionIDChanged and UpdateExchangeRate read
        /// its display decimals, drop-ship product and parent company.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuotes_CompanyDivisions", "CompanyDivisions")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberQuotes_CompanyDivisions", "CompanyDivisions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberQuotes_CompanyDivisions", "CompanyDivisions").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberQuotes_CompanyDivisions", "CompanyDivisions");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_MemberQuotes_CompanyDivisions", "CompanyDivisions", value);
            }
        }

        /// <summary>
        /// Set by CreateQuote(Contact, CompanyDivision) when neither the contact nor the division
        /// names a default warehouse.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuotes_Warehouses", "Warehouses")]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberQuotes_Warehouses", "Warehouses").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberQuotes_Warehouses", "Warehouses").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberQuotes_Warehouses", "Warehouses");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_MemberQuotes_Warehouses", "Warehouses", value);
            }
        }

        /// <summary>
        /// SalesTax1 and SalesTax2 link to the same entity type through two separate relations.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxContactQuote", "CompanyDivisionSalesTax")]
        public CompanyDivisionSalesTax SalesTax1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote", "CompanyDivisionSalesTax").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<CompanyDivisionSalesTax> SalesTax1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote", "CompanyDivisionSalesTax");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote", "CompanyDivisionSalesTax", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxContactQuote1", "CompanyDivisionSalesTax")]
        public CompanyDivisionSalesTax SalesTax2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote1", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote1", "CompanyDivisionSalesTax").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<CompanyDivisionSalesTax> SalesTax2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote1", "CompanyDivisionSalesTax");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactQuote1", "CompanyDivisionSalesTax", value);
            }
        }

        /// <summary>
        /// GetShippingCost compares free-shipping coupons with ShippingMethodID rather than with
        /// this relation.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ShippingMethodContactQuote", "ShippingMethod")]
        public ShippingMethod ShippingMethod
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactQuote", "ShippingMethod").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactQuote", "ShippingMethod").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactQuote", "ShippingMethod");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodContactQuote", "ShippingMethod", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ContactPersonContactQuote", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactQuote", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactQuote", "ContactPerson").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactQuote", "ContactPerson");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonContactQuote", "ContactPerson", value);
            }
        }

        /// <summary>
        /// Set by CreateQuote(DataContext) from the current employee and skipped by the copying
        /// factory.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuotes_Users", "Users")]
        public Employee EnteredBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberQuotes_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberQuotes_Users", "Users").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Employee> EnteredByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_MemberQuotes_Users", "Users");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_MemberQuotes_Users", "Users", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ContactContactQuote", "Contact")]
        public Contact ReferredBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactQuote", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactQuote", "Contact").Value = value;
            }
        }

        [DataMember]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Contact> ReferredByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactQuote", "Contact");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactContactQuote", "Contact", value);
            }
        }

        /// <summary>
        /// Coupons on the quote; GetShippingCost reads them for free shipping, and Refresh passes
        /// them to ApplyCoupons when the Coupons flag is set.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberQuoteCoupons_MemberQuotes", "MemberQuoteCoupon")]
        public EntityCollection<QuoteCoupon> Coupons
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteCoupon>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "MemberQuoteCoupon");
            }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteCoupon>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "MemberQuoteCoupon", value);
            }
        }

        #endregion
    }
}
