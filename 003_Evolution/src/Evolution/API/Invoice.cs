/*
 * Implements a customer invoice as an Entity Framework entity. It keeps its totals consistent as
 * lines, coupons, contact, warehouse, division, currency and shipping change, posts the invoice to
 * the ledger and to stock, and builds new invoices from orders, shipments, templates or an earlier
 * invoice. Property setters call On...Changed handlers, and these call Refresh with flags naming
 * the parts to recompute. Refresh sets the shared _Updating flag while it runs so the setters it
 * calls cannot re-enter it, and the factory methods set the same flag to copy values without
 * starting recalculation. Refresh stops once Complete is true, which freezes the totals at
 * completion. Saving validates, and Saved does the ledger, stock and products-owned work only on
 * the save that first completes the invoice, which _OriginalComplete tells apart from an invoice
 * that was already complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Caltanex;
using System.ComponentModel;
using Evolution.API.Accounting;
using Evolution.API.Design;

namespace Evolution.API
{
    /// <summary>
    /// Invoice entity bound to the model's Invoice type. Most derived figures are recomputed in
    /// memory by Refresh and stored through the scalar properties below; the balance properties
    /// query database functions instead.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "Invoice")]
    public class Invoice : CallatorObject, IARObject, IEntityWithRelationships, ICallatorObject
    {
        #region events

        /// <summary>
        /// Raised only by RaisePriceBreakApplied, which is public and is not called anywhere in
        /// this class.
        /// </summary>
        public event EventHandler<EventArgs> PriceBreakApplied;
        /// <summary>
        /// Raised at the end of OnContactIDChanged, after the addresses are copied and taxes
        /// recomputed, so subscribers see the updated figures.
        /// </summary>
        public event EventHandler<EventArgs> ContactChanged;
        /// <summary>
        /// Raised after OnShippingMethodIDChanged has refreshed subtotal, shipping and taxes for
        /// the new method.
        /// </summary>
        public event EventHandler<EventArgs> ShippingMethodChanged;
        /// <summary>
        /// Raised both when the invoice's own warehouse changes and when a line reports a warehouse
        /// change through OnDetailWarehouseIDChanged.
        /// </summary>
        public event EventHandler<EventArgs> WarehouseChanged;
        /// <summary>
        /// Whether anything subscribes to this event also decides whether
        /// OnCompanyDivisionIDChanged rounds the line costs to the new division's decimal places.
        /// </summary>
        public event EventHandler<EventArgs> CompanyDivisionChanged;
        /// <summary>
        /// Raised once for each ContactProduct that SaveProductOwned creates, passing the product
        /// record and the line it came from.
        /// </summary>
        public event EventHandler<ContactProductCreatedArgs> ContactProductCreated = null;
        /// <summary>
        /// Raised after RaiseDropShipChanged adds or deletes the drop-ship fee line, so the user
        /// can be told the line changed.
        /// </summary>
        public event EventHandler<EventArgs> DropShipStatusChanged;
        /// <summary>
        /// Raised by GetShippingCost whenever a rate lookup returns a result, whether or not that
        /// result is valid.
        /// </summary>
        public event EventHandler<ShippingRateEstimateResultArgs> RateEstimateCompleted;
        /// <summary>
        /// Raised only through the public OnTaxesChanged; nothing in this class calls it.
        /// </summary>
        public event EventHandler<EventArgs> TaxesChanged;
        /// <summary>
        /// Raised from the GrandTotal setter only for an invoice that has an EntityKey and is not
        /// in the Unchanged state.
        /// </summary>
        public event EventHandler<EventArgs> GrandTotalChanged;

        #endregion


        #region fields

        /// <summary>
        /// Entity key, given a new Guid by CreateInvoice(DataContext).
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        /// <summary>
        /// Stays 0 until Saved takes a number from Company.returnInvoiceNo on the first save that
        /// finds it at 0.
        /// </summary>
        private long _Number;
        private DateTime _Date;
        private DateTime _EntryDate;
        /// <summary>
        /// Stored amount; Refresh sets it to the sum of Cost times Units over the lines, and
        /// DisplaySubTotal divides it by ExchangeRate.
        /// </summary>
        private decimal _SubTotal;
        /// <summary>
        /// Refresh adds Tax1 and Tax2 into GrandTotal, and Saved credits them to the deductible
        /// accounts of SalesTax1 and SalesTax2.
        /// </summary>
        private decimal _Tax1;
        private decimal _Tax2;
        /// <summary>
        /// Refresh computes it rounded to two places, and Saved debits it to the division's A/R
        /// account.
        /// </summary>
        private decimal _GrandTotal;
        private decimal _InterestAssigned;
        /// <summary>
        /// Once true, Refresh returns without recomputing anything, and the save that first sees it
        /// true does the posting in Saved.
        /// </summary>
        private bool _Complete;
        private string _Message;
        /// <summary>
        /// Outside Refresh, OnShippingCostChanged rounds this to two places whenever it is set.
        /// </summary>
        private decimal _ShippingCost;
        private string _PO;
        /// <summary>
        /// DeductionsPre and DeductionsPost are both subtracted in the GrandTotal formula; Saved
        /// posts the individual Type 0 and 1 deductions rather than these totals.
        /// </summary>
        private decimal _DeductionsPre;
        private decimal _DeductionsPost;
        private Guid? _BDCRepID;
        private Guid? _SalesRepID;
        /// <summary>
        /// Subtracted from the grand total; Saved debits it to the division's inventory liability
        /// account.
        /// </summary>
        private decimal _TradeInTotal;
        private string _BillToAddress;
        private string _ShipToAddress;
        private string _Note;
        private Guid? _MemberProductID;
        private Guid? _MemberBillingCycleID;
        /// <summary>
        /// Taken from the database setting "Prefix" when the invoice is created, and placed in
        /// front of Number by Identifier.
        /// </summary>
        private string _Prefix;
        private string _AuthorizationCode;
        /// <summary>
        /// The card and payment fields are copied over from orders by the order and shipment
        /// factories and are not used in any calculation here.
        /// </summary>
        private string _CardVerificationNo;
        private string _CreditCardExpiry;
        private string _CreditCardNo;
        private string _NameOnCard;
        private bool? _PaymentCleared;
        private Guid? _PaymentTypeID;
        private string _PaymentTrxResponse;
        private string _ShippingAddressAttentionTo;
        private string _ShippingAddressIdentifier;
        /// <summary>
        /// OnCurrencyChanged and UpdateExchangeRate use this, together with Date and the division's
        /// parent company, to choose the exchange rate.
        /// </summary>
        private string _Currency;
        /// <summary>
        /// A float. Every Display* property converts it to decimal and divides or multiplies by it.
        /// New invoices start at 1, and UpdateExchangeRate never sets it to 0.
        /// </summary>
        private float _ExchangeRate;
        private bool? _ShippingAddressIsResidential;
        private Guid? _WorkstationID;
        private Guid? _FreightTermID;
        private string _ImporterSourceCode;
        private string _ImporterMerchantOrderRef;
        private string _ImporterStoreMerchantNo;
        private Guid? _CompanyDivisionWebSiteID;
        private string _ThirdPartyAccountNo;
        private string _ThirdPartyBillingAddress;
        /// <summary>
        /// When true, GetShippingCost sets the shipping cost to zero.
        /// </summary>
        private bool _ThirdPartyBillingEnabled;
        /// <summary>
        /// Holds the difference between the rounded GrandTotal and the unrounded total, as computed
        /// by Refresh. Saving requires a rounding P&amp;L account only when this is nonzero.
        /// </summary>
        private decimal _Rounding;
        /// <summary>
        /// SalesTax1ID and SalesTax2ID are copied from orders; Saved posts Tax1 and Tax2 only when
        /// the matching SalesTax navigation property is set.
        /// </summary>
        private Guid? _SalesTax1ID;
        private Guid? _SalesTax2ID;
        /// <summary>
        /// Cannot be null. The explicit IARObject.ContactID reports an empty Guid here as no
        /// contact.
        /// </summary>
        private Guid _ContactID;
        /// <summary>
        /// Used as the warehouse for any line that has none of its own. Completing an invoice that
        /// has inventoried, non-drop-ship lines requires it.
        /// </summary>
        private Guid? _WarehouseID;
        private Guid _CompanyDivisionID;
        private Guid? _ShippingMethodID;
        private Guid? _ContactPersonID;
        private Guid _EnteredByID;
        private Guid? _ReferredByID;
        private Guid? _PaymentTermID;
        private bool _RequireSignature;
        /// <summary>
        /// Subtracted in the GrandTotal formula and debited to the division's discount account in
        /// Saved. Saving requires that account only when the discount is set and nonzero.
        /// </summary>
        private decimal? _Discount;
        private string _ShippingAddressPhoneNumber;
        private Guid? _POSTableID;
        private string _ShippingAddressCounty;

        #endregion


        #region constructors/initializers

        /// <summary>
        /// Set while RaiseDropShipChanged is adding the fee line, so that any re-entry into that
        /// method during the add returns at once.
        /// </summary>
        private bool DropShipFeeAdding = false;
        /// <summary>
        /// Holds the WarehouseID value from before the latest assignment, so OnWarehouseIDChanged
        /// can move the lines that were on that warehouse.
        /// </summary>
        private Guid? OriginalWarehouseID = null;
        /// <summary>
        /// Stays null until the first assignment to Complete, or until a factory sets it to false.
        /// When true, Saving rejects every change and Saved skips all posting.
        /// </summary>
        private bool? _OriginalComplete = null;

        /// <summary>
        /// Subscribes to add and remove events on the lines and coupons, so that every such change
        /// refreshes the totals. This runs for every instance, however it is created.
        /// </summary>
        public Invoice()
        {
            Details.AssociationChanged += new CollectionChangeEventHandler(InvoiceDetails_AssociationChanged);
            Coupons.AssociationChanged += new CollectionChangeEventHandler(Coupons_AssociationChanged);
        }

        private void Coupons_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            // Refresh is what loading the coupons raises: the stored totals stay as they are.
            if (_Updating || e.Action == CollectionChangeAction.Refresh)
                return;

            // Refreshing with the Coupons option re-applies all coupons, and that option also
            // recomputes the subtotal and the tax totals.
            Refresh(RefreshOptions.Coupons);
        }        

        #endregion


        #region event handling

        /// <summary>
        /// Keeps the fee line in step with the drop-ship lines. It adds one fee line when the first
        /// drop-ship line appears and deletes the fee line when none remain. It does nothing unless
        /// the division has a DropShipServiceProductID.
        /// </summary>
        internal void RaiseDropShipChanged()
        {
            // Returns during Refresh and during its own add of the fee line, so creating that line
            // cannot start a second add.
            if (_Updating || DropShipFeeAdding)
                return;

            // Adds the fee only when at least one line is drop-ship and no line already carries
            // the fee product, so repeated calls never add a second fee line.
            if (CompanyDivision != null && CompanyDivision.DropShipServiceProductID.HasValue && Details.Any(od => od.DropShip) && !Details.Any(od => od.ProductID == CompanyDivision.DropShipServiceProductID.Value))
            {
                // The finally block clears DropShipFeeAdding even if creating the line throws;
                // otherwise every later drop-ship check would return early.
                try
                {
                    //add drop ship fee to invoice
                    DropShipFeeAdding = true; //doesn't raise drop ship event
                    // The new fee line gets the division's fee product and a quantity of 1; its
                    // price is whatever the line's own logic assigns.
                    InvoiceDetail id = InvoiceDetail.CreateInvoiceDetail(this);
                    id.ProductID = CompanyDivision.DropShipServiceProductID.Value;
                    id.Units = 1;

                    if (DropShipStatusChanged != null)
                        DropShipStatusChanged(this, EventArgs.Empty); //let operator know that it happened
                }
                finally
                {
                    DropShipFeeAdding = false;
                }
            }
            else if (CompanyDivision != null && CompanyDivision.DropShipServiceProductID.HasValue && !Details.Any(od => od.DropShip) && Details.Any(od => od.ProductID == CompanyDivision.DropShipServiceProductID.Value))
            {
                //remove drop ship fee from invoice
                InvoiceDetail id = Details.First(d => d.ProductID == CompanyDivision.DropShipServiceProductID.Value);
                // DeleteObject marks the line for deletion in the context; the row is removed on
                // the next save.
                DataContext.DeleteObject(id);

                if (DropShipStatusChanged != null)
                    DropShipStatusChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sends only lines whose PriceModified flag is false to ARTools.UpdateCosts, so a line
        /// whose price was changed by hand keeps its cost.
        /// </summary>
        internal void UpdateCosts()
        {
            Accounting.ARTools.UpdateCosts(this, Details.Where(d=>!d.PriceModified).ToArray());
        }

        /// <summary>
        /// Declared with new, so it hides a base member of the same name. It raises
        /// PriceBreakApplied only when there are subscribers.
        /// </summary>
        public new void RaisePriceBreakApplied()
        {
            if (PriceBreakApplied != null)
                PriceBreakApplied(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs a full Refresh for the new division, then rounds line costs if anyone listens for
        /// CompanyDivisionChanged, then looks up the exchange rate for the new division's company.
        /// </summary>
        void OnCompanyDivisionIDChanged()
        {
            if (_Updating)
                return;

            Refresh();

            // Example of the rounding: with DisplayDecimalPlaces of 2, a cost of 1.2345 becomes
            // 1.23 and a cost of 1.235 becomes 1.24 (away from zero). Costs that already have that
            // precision are left alone.
            if (CompanyDivisionChanged != null)
            {
                //Rounds item cost to the new division rounding rules
                Details.Where(d => d.Cost != Math.Round(d.Cost, CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero)).ForEach(d => d.Cost = Math.Round(d.Cost, CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero));
                CompanyDivisionChanged(this, EventArgs.Empty);
            }
            // Runs whether or not anyone is subscribed, because the rate depends on the division's
            // parent company.
            UpdateExchangeRate();
        }

        /// <summary>
        /// With RefreshOptions.None, Refresh only recomputes GrandTotal and Rounding from the
        /// current parts, so a tax amount entered by hand is kept.
        /// </summary>
        void OnTax1Changed()
        {
            if (_Updating)
                return;


            Refresh(Accounting.RefreshOptions.None);
        }

        /// <summary>
        /// Handled the same way as Tax1: only the grand total and the rounding are recomputed.
        /// </summary>
        void OnTax2Changed()
        {
            if (_Updating)
                return;

            Refresh(Accounting.RefreshOptions.None);
        }

        /// <summary>
        /// A new shipping method can change the shipping cost and the taxes, so both are recomputed
        /// along with the subtotal. The Taxes option also triggers the tax totals.
        /// </summary>
        void OnShippingMethodIDChanged()
        {
            if (_Updating)
                return;

            Refresh(Accounting.RefreshOptions.SubTotal | Accounting.RefreshOptions.Shipping | RefreshOptions.Taxes);

            if (ShippingMethodChanged != null)
                ShippingMethodChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Skips the refresh for an invoice with no EntityKey or one reported as Unchanged.
        /// Otherwise it recomputes only the grand total and the rounding.
        /// </summary>
        void OnDiscountChanged()
        {
            if (_Updating || EntityKey == null || EntityState == System.Data.EntityState.Unchanged)
                return;

            Refresh(Accounting.RefreshOptions.None);
        }

        /// <summary>
        /// Copies the new contact's bill-to and ship-to details into the invoice, then recomputes
        /// the subtotal and taxes. The shipping cost is not recomputed here.
        /// </summary>
        void OnContactIDChanged()
        {
            if (_Updating)
                return;

            //update addresses
            if (Contact != null)
            {
                // The address fields are written directly, so OnShipToAddressChanged does not add
                // a second refresh.
                _BillToAddress = Contact.Address;
                // Loads the shipping addresses on demand if they have not been loaded yet.
                if (!Contact.ShippingAddresses.IsLoaded)
                    Contact.ShippingAddresses.Load();
                // Takes the first address in loaded order. CreateInvoice(Contact, ...) instead
                // sorts by Default so that the default address comes first.
                if (Contact.ShippingAddresses.Count() > 0)
                {
                    ContactShippingAddress csa = Contact.ShippingAddresses.First();
                    _ShipToAddress = ConvertEx.ToStringEx(csa.Address);
                    _ShippingAddressIsResidential = csa.AddressIsResidential;
                    _ShippingAddressIdentifier = ConvertEx.ToStringEx(csa.Identifier);
                    _ShippingAddressAttentionTo = ConvertEx.ToStringEx(csa.AttentionTo);
                    _ShippingAddressPhoneNumber = ConvertEx.ToStringEx(csa.PhoneNumber);
                }
                else
                {
                    // With no shipping address on file, the contact's main address is used for
                    // shipping too.
                    _ShipToAddress = Contact.Address;
                }
            }

            //recalculate taxes
            Refresh(Accounting.RefreshOptions.SubTotal | Accounting.RefreshOptions.Taxes | Accounting.RefreshOptions.TaxTotals);

            if (ContactChanged != null)
                ContactChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called by the WarehouseID setter before the field changes, and regardless of _Updating,
        /// so OriginalWarehouseID always holds the value from before the latest assignment.
        /// </summary>
        void OnWarehouseIDChanging(Guid? value)
        {
            OriginalWarehouseID = _WarehouseID;
        }

        /// <summary>
        /// Moves every line that was on the old warehouse to the new one, reassigns inventory
        /// locations, then recomputes shipping and taxes.
        /// </summary>
        void OnWarehouseIDChanged()
        {
            if (_Updating)
                return;

            // Example: if the old warehouse was W1 and lines sit on W1 and W2, setting W3 moves
            // only the W1 lines. When the old value was null, lines with no warehouse of their own
            // match null and move too.
            Details.Where(d => d.WarehouseID == OriginalWarehouseID).ForEach(d => d.WarehouseID = _WarehouseID);
            // Runs for every line, including lines that kept their own warehouse.
            Details.ForEach(d => d.AutoAssignInventoryLocation());
            Refresh(Accounting.RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);

            if (WarehouseChanged != null)
                WarehouseChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called from a line when that line's warehouse changes. It does the same refresh as an
        /// invoice warehouse change but moves no lines.
        /// </summary>
        internal void OnDetailWarehouseIDChanged()
        {
            if (_Updating)
                return;

            Refresh(Accounting.RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);

            if (WarehouseChanged != null)
                WarehouseChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Needs a division because the exchange rate lookup goes through the division's parent
        /// company. After that, the coupons are re-applied.
        /// </summary>
        void OnDateChanged()
        {
            if (_Updating || CompanyDivision == null)
                return;

            UpdateExchangeRate();
            Refresh(Accounting.RefreshOptions.Coupons);
        }

        /// <summary>
        /// Only the exchange rate changes here. The stored totals stay the same, so the Display*
        /// values shift.
        /// </summary>
        void OnCurrencyChanged()
        {
            if (_Updating || CompanyDivision == null)
                return;

            UpdateExchangeRate();
        }

        /// <summary>
        /// Finds the company's rate for Currency whose period covers Date, where a null DateTo
        /// means the period is open-ended.
        /// </summary>
        void UpdateExchangeRate()
        {
            //update exchange rate for new currency
            float? exchangeRate = null;
            // Repeats the null check because OnCompanyDivisionIDChanged calls this method without
            // checking the division first.
            if (CompanyDivision == null)
                return;

            Guid CompanyID = CompanyDivision.ParentCompany.ID;
            exchangeRate = (from er in this.DataContext.CompanyExchangeRateSet
                            where er.Company.ID == CompanyID
                            && er.Currency == Currency
                            && er.DateFrom <= Date
                            && (er.DateTo == (DateTime?)null || er.DateTo >= Date)
                            select er.ExchangeRate).FirstOrDefault();
            // A missing rate and a zero rate both fall back to 1. Example: no row for the currency
            // on that date gives 1, so each Display* value equals its stored amount.
            if (!exchangeRate.HasValue || exchangeRate.Value == (float)0)
                exchangeRate = 1;
            // Goes through the ExchangeRate property, which has no change handler, so no totals
            // are recomputed.
            ExchangeRate = (float)exchangeRate;
        }

        /// <summary>
        /// Only shipping is refreshed; enabling third-party billing makes GetShippingCost set the
        /// cost to zero.
        /// </summary>
        void OnThirdPartyBillingEnabledChanged()
        {
            if (!_Updating)
                Refresh(RefreshOptions.Shipping);
        }
        #endregion


        #region properties

        /// <summary>
        /// Explicit IARObject implementation. An empty Guid, such as on an invoice whose ContactID
        /// was never set, is reported as null.
        /// </summary>
        Guid? IARObject.ContactID
        {
            get
            {
                if (ContactID == default(Guid))
                    return null;
                else
                    return ContactID;
            }
        }

        /// <summary>
        /// Every Display* property divides a stored amount by ExchangeRate and multiplies on set.
        /// Example: with a rate of 1.25, a stored 125.00 shows as 100.00, and setting 100.00 stores
        /// 125.00. The float rate is converted to decimal first.
        /// </summary>
        public decimal DisplaySubTotal
        {
            get { return (_SubTotal / ConvertEx.ToDecimal(ExchangeRate)); }
            // SubTotal has no change handler, so this setter triggers no refresh, and the next
            // Refresh that includes SubTotal overwrites the value.
            set { SubTotal = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// The next Refresh recomputes the stored value it sets, because Refresh writes _Rounding
        /// directly.
        /// </summary>
        public decimal DisplayRounding
        {
            get { return (_Rounding / ConvertEx.ToDecimal(ExchangeRate)); }
            set { Rounding = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// A null discount stays null in both directions. Setting a value goes through Discount and
        /// therefore through OnDiscountChanged.
        /// </summary>
        public decimal? DisplayDiscount
        {
            get { return _Discount.HasValue ? _Discount.Value / ConvertEx.ToDecimal(ExchangeRate) : (decimal?)null; }
            set { Discount = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Refresh recomputes GrandTotal from its parts, so a value set here lasts only until the
        /// next refresh.
        /// </summary>
        public decimal DisplayGrandTotal
        {
            get { return (_GrandTotal / ConvertEx.ToDecimal(ExchangeRate)); }
            set { GrandTotal = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Goes through the ShippingCost setter, so outside Refresh the stored amount is rounded to
        /// two places after the multiplication.
        /// </summary>
        public decimal DisplayShippingCost
        {
            get { return (_ShippingCost / ConvertEx.ToDecimal(ExchangeRate)); }
            set { ShippingCost = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Sets Tax1, which triggers OnTax1Changed and so a grand-total refresh; DisplayTax2 works
        /// the same way.
        /// </summary>
        public decimal DisplayTax1
        {
            get { return (Tax1 / ConvertEx.ToDecimal(ExchangeRate)); }
            set { Tax1 = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        public decimal DisplayTax2
        {
            get { return (Tax2 / ConvertEx.ToDecimal(ExchangeRate)); }
            set { Tax2 = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// TradeInTotal and the deduction totals have no change handlers, so setting these does not
        /// update the grand total until the next Refresh.
        /// </summary>
        public decimal DisplayTradeInTotal
        {
            get { return (TradeInTotal / ConvertEx.ToDecimal(ExchangeRate)); }
            set { TradeInTotal = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        public decimal DisplayDeductionsPre
        {
            get { return (DeductionsPre / ConvertEx.ToDecimal(ExchangeRate)); }
            set { DeductionsPre = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        public decimal DisplayDeductionsPost
        {
            get { return (DeductionsPost / ConvertEx.ToDecimal(ExchangeRate)); }
            set { DeductionsPost = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Concatenates the prefix and the number. Example: prefix "A" and number 1042 give
        /// "A1042", and an unsaved invoice with prefix "A" gives "A0".
        /// </summary>
        public string Identifier
        {
            get
            {
                return Prefix + Number;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Calls RaiseDropShipChanged first so that a fee line it adds or deletes is counted in the
        /// Refresh that follows.
        /// </summary>
        void InvoiceDetails_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            // Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == CollectionChangeAction.Refresh)
                return;

            RaiseDropShipChanged();
            Refresh();
        }

        /// <summary>
        /// Recomputes shipping and taxes after an address change; the subtotal is left as it is.
        /// </summary>
        void OnShipToAddressChanged()
        {
            if (_Updating)
                return;

            Refresh(Accounting.RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Example: a shipping cost of 12.345 is stored as 12.35. The rounded value is written to
        /// the field so the setter does not run again.
        /// </summary>
        void OnShippingCostChanged()
        {
            if (_Updating)
                return;

            this._ShippingCost = Math.Round(_ShippingCost, 2, MidpointRounding.AwayFromZero);
            
            // Only the tax totals are refreshed, so GetShippingCost does not run and a shipping
            // cost entered by hand is kept.
            Refresh(Accounting.RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Runs a query on every read, with today's date stripped of its time through the FLOOR
        /// cast. The connection is disposed as soon as the value is returned.
        /// </summary>
        public decimal Balance
        {
            get
            {
                using (System.Data.IDbConnection con = ApplicationSettings.Connection)
                    return Database.DecimalValue("SELECT dbo.InvoiceBalance(@ID, CAST(FLOOR(CAST( GETDATE() AS FLOAT)) AS DATETIME))", con, new DBParam("ID", ID));
            }
        }

        /// <summary>
        /// Also queries on every read, but uses a different database function that takes only the
        /// invoice ID.
        /// </summary>
        public decimal BalanceWithPostDates
        {
            get
            {
                using (System.Data.IDbConnection con = ApplicationSettings.Connection)
                    return Database.DecimalValue("SELECT dbo.InvoiceBalanceWithPD(ID) FROM Invoices WHERE ID = @ID", con, new DBParam("ID", ID));
            }
        }

        /// <summary>
        /// Passes Date unchanged, time of day included, to the same function that Balance uses.
        /// </summary>
        public decimal GetBalanceAsOf(DateTime Date)
        {
            using (System.Data.IDbConnection con = ApplicationSettings.Connection)
                return Database.DecimalValue("SELECT dbo.InvoiceBalance(@ID, @Date)", con, new DBParam("ID", ID), new DBParam("Date", Date));
        }

        /// <summary>
        /// Takes out of stock whatever each line has not yet removed. It is called only from Saved,
        /// after the journal entries.
        /// </summary>
        private void UpdateInventory()
        {
            double Units;
            Inventory inv;

            // Drop-ship lines, lines whose products can be sold without inventory, and lines
            // already fully removed are skipped.
            foreach (var Detail in Details.Where(id => !id.DropShip && id.Units > id.InventoryRemoved && !id.Product.CanSellWithoutInventory))
            {
                // Example: a line with Units 5 and InventoryRemoved 2 removes 3 now. Its inventory
                // item gets -3, its location quantity drops by 3, and InventoryRemoved ends at 5,
                // so a later call removes nothing.
                Units = Detail.Units - Detail.InventoryRemoved;
                // The line's own warehouse wins over the invoice's. If both are null, .Value
                // throws; Saving rejects completion when the invoice has no warehouse and such
                // lines exist.
                var warehouseID = Detail.WarehouseID ?? WarehouseID.Value;

                //create inventory item for each item allocated
                inv = DataContext.Inventory.Where(i => i.WarehouseID == warehouseID && i.ProductID == Detail.ProductID && ((i.PackageID == null && Detail.PackageID == null) || (i.PackageID == Detail.PackageID))).FirstOrDefault();
                if (inv == null)
                    inv = Inventory.CreateInventory(DataContext, warehouseID, Detail.ProductID, Detail.PackageID);
                InventoryItem ii = InventoryItem.CreateInventoryItem(inv);
                // The quantity is negative because stock leaves, and ItemID ties the movement to
                // this invoice.
                ii.Quantity = Units * -1;
                ii.ItemID = ID;
                if (Detail.InventoryLocationID != null)
                {
                    // Loads the location entity by its ID if the navigation property is not loaded
                    // yet, so that its quantity can be reduced.
                    if (Detail.InventoryLocation == null) //get value of inv location
                        Detail.InventoryLocation = DataContext.InventoryLocationSet.Where(il => il.ID == Detail.InventoryLocationID.Value).First();
                    Detail.InventoryLocation.Quantity -= Units;
                }
                // Serialized products carry the line's serial numbers onto the movement. If any of
                // them fails validation, the exception aborts the save.
                if (Detail.Product.SerialNumberRule == SerialNumberRules.Required || Detail.Product.SerialNumberRule == SerialNumberRules.ShippingOnly)
                {
                    //copy invoice serial #s to inventory item
                    Detail.SerialNumbers.ForEach(sn => InventoryItemSerialNo.CreateInventoryItemSerialNo(ii, sn.SerialNo));
                    if (ii.SerialNumbers.Where(sn => sn.Saving() == ValidationResults.Invalid).Count() > 0)
                        throw new ArgumentOutOfRangeException("One or more serial number entered on invoice product '" + Detail.Product.Model + "' is not valid.");
                }
                // Recording the removal here is what keeps a second pass from taking the same
                // units out of stock again.
                Detail.InventoryRemoved += ConvertEx.ToInt(Units);
            }
        }

        /// <summary>
        /// Sets the shipping cost to zero or to the quoted price, then recomputes the grand total.
        /// The condition reads A || (B &amp;&amp; C): third-party billing alone gives free
        /// shipping, and a free-shipping coupon for this method gives it only if no line's product
        /// is marked NoFreeShipping.
        /// </summary>
        public void GetShippingCost()
        {
            if (ThirdPartyBillingEnabled || Coupons.Any(c => c.Coupon != null && c.Coupon.CouponType == CouponTypes.FreeShipping && c.Coupon.ShippingMethodID == ShippingMethodID) && !Details.Any(d=>d.Product!=null && d.Product.NoFreeShipping))
            {
                ShippingCost = new Decimal(0);
            }
            else
            {
                // Asks ARTools for the selected method priced for all lines.
                Evolution.API.ShippingServices.ShippingMethodWithCost shppingMethod = Accounting.ARTools.ReturnShippingMethodWithCost(this, Details.ToArray());
                if (shppingMethod == null)
                {
                    // With no method returned, shipping is charged at zero.
                    ShippingCost = new decimal(0);
                }
                else
                {
                    // An invalid quote leaves the previous ShippingCost unchanged, but
                    // RateEstimateCompleted is still raised with it.
                    if (shppingMethod.IsValid)
                        ShippingCost = shppingMethod.PriceToCustomer;

                    if (RateEstimateCompleted != null)
                        RateEstimateCompleted(this, new ShippingRateEstimateResultArgs(shppingMethod));
                }
            }

            // When reached from Refresh this call returns at once, because _Updating is set.
            // Called directly, it recomputes the grand total.
            Refresh(Accounting.RefreshOptions.None);
        }

        /// <summary>
        /// Recomputes everything: coupons, subtotal, shipping, taxes and tax totals.
        /// </summary>
        public override void Refresh()
        {
            Refresh(Accounting.RefreshOptions.SubTotal | Accounting.RefreshOptions.Shipping | Accounting.RefreshOptions.Taxes | Accounting.RefreshOptions.TaxTotals | Accounting.RefreshOptions.Coupons);
        }


        /// <summary>
        /// Recomputes the parts named by the flags, in a fixed order: coupons, subtotal, shipping,
        /// taxes, tax totals. The grand total is recomputed last on every call. This order lets
        /// each step use the results of the steps before it. It does nothing on a completed invoice
        /// or while another refresh is running.
        /// </summary>
        public void Refresh(Accounting.RefreshOptions Options)
        {
            //Exit if invoice is complete
            if (_Updating || _Complete)
                return;
            try
            {
                // While this flag is set, the setters called below return from their handlers, so
                // no nested refresh starts.
                _Updating = true;

                if ((Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
                {
                    //load coupon reference if not loaded
                    Coupons.Where(c => !c.CouponReference.IsLoaded).ForEach(c => c.CouponReference.Load());

                    //Load Coupon from its CouponID
                    Coupons.Where(cd => cd.Coupon != null).ForEach(cd =>
                    {
                        cd.Coupon = DataContext.CouponSet.Where(c => c.ID == cd.CouponID).First();
                    });
                    //Apply coupons to details
                    Accounting.ARTools.ApplyCoupons(this, Details.ToArray(), Coupons.ToArray());
                }

                // Coupons force a new subtotal as well. Example: lines of 2 × 10.00 and 1 × 5.50
                // give 25.50.
                if ((Options & Accounting.RefreshOptions.SubTotal) == Accounting.RefreshOptions.SubTotal || (Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
                    SubTotal = Details.Select(details => details.Cost * (decimal)(details.Units)).Sum();

                // A shipping cost set here skips rounding to two places, because
                // OnShippingCostChanged returns while _Updating is set.
                if ((Options & Accounting.RefreshOptions.Shipping) == Accounting.RefreshOptions.Shipping)
                    GetShippingCost();

                // After ARTools.GetApplicableTaxes chooses the taxes, the Taxes flag also triggers
                // the tax totals below.
                if ((Options & Accounting.RefreshOptions.Taxes) == Accounting.RefreshOptions.Taxes)
                    Accounting.ARTools.GetApplicableTaxes(this);

                // The tax totals are recomputed for the TaxTotals, Taxes or Coupons flag, since
                // each can change the taxable amounts.
                if ((Options & Accounting.RefreshOptions.TaxTotals) == Accounting.RefreshOptions.TaxTotals || (Options & Accounting.RefreshOptions.Taxes) == Accounting.RefreshOptions.Taxes || (Options & Accounting.RefreshOptions.Coupons) == Accounting.RefreshOptions.Coupons)
                    Accounting.ARTools.UpdateTaxes(this, this.Details.ToArray());

                // Example: a subtotal of 100.00, shipping of 10.00 and Tax1 of 5.005, with no
                // trade-ins, deductions or discount, give 115.005.
                decimal temp = SubTotal - TradeInTotal - DeductionsPre - DeductionsPost + ShippingCost + Tax1 + Tax2 - ConvertEx.ToDecimal(Discount);
                // Rounded to 115.01 (away from zero).
                GrandTotal = Math.Round(temp, 2, MidpointRounding.AwayFromZero);
                // Then _Rounding = 115.01 - 115.005 = 0.005. It is written to the field directly,
                // and Saved credits it to the rounding account.
                _Rounding = GrandTotal - temp;
            }
            finally
            {
                // The finally block clears the flag even when a step throws; otherwise every later
                // change handler would stop working.
                _Updating = false;
            }
        }

        /// <summary>
        /// A public trigger for TaxesChanged, for callers outside this class.
        /// </summary>
        public void OnTaxesChanged()
        {
            if (TaxesChanged != null)
                TaxesChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs from the GrandTotal setter and is not suppressed by _Updating, so subscribers hear
        /// about each change of an attached, changed invoice, including changes made during
        /// Refresh.
        /// </summary>
        void OnGrandTotalChanged()
        {
            if (EntityKey == null || EntityState == System.Data.EntityState.Unchanged)
                return;

            if (GrandTotalChanged != null)
                GrandTotalChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps only the first value Complete receives. Complete already returns the new value
        /// here, so the first assignment is the one recorded; the factories set false beforehand,
        /// so their later assignments are not recorded.
        /// </summary>
        void OnCompleteChanged()
        {
            if (_OriginalComplete == null)
                _OriginalComplete = Complete;
        }

        /// <summary>
        /// Validation run before a save. It adds errors through AddError and returns Invalid if any
        /// check fails. The basic checks always run, and the stock, account and serial checks run
        /// only when the invoice is being completed.
        /// </summary>
        public override ValidationResults Saving()
        {
            // Once the invoice started out complete, nothing else is checked and every save is
            // refused.
            if (_OriginalComplete != null && _OriginalComplete.Value)
            {
                AddError("The invoice is already completed and cannot be changed.");
                return ValidationResults.Invalid;
            }

            // Every failing check below sets Invalid and continues, so all the errors are reported
            // together.
            ValidationResults Results = ValidationResults.Valid;

            if (CompanyDivision == null)
            {
                AddError("CompanyDivisionID", "You must select the division that this Invoice will be attached to.");
                Results = ValidationResults.Invalid;
            }
            if (Contact == null)
            {
                AddError("ContactID", "You must select a contact that this invoice will be attached to.");
                Results = ValidationResults.Invalid;
            }

            // A grand total of exactly 0.00 passes; only a negative total is refused.
            if (GrandTotal < new decimal(0))
            { 
                AddError("GrandTotal", "The total of the invoice must be greater than or equal to 0.00");
                Results = ValidationResults.Invalid;
            }

            // The checks from here on apply only to an invoice that is being saved as complete.
            if (_Complete)
            {
                List<string> senos = null;

                //check that warehouse is assigned and that inventory items/serial #s are valid if necessary
                if (Details.Where(id => !id.Product.CanSellWithoutInventory && !id.DropShip).Count() > 0)
                {
                    if (WarehouseID == null)
                    {
                        AddError("WarehouseID", "You must have a warehouse assigned to the Invoice before continuing.");
                        Results = ValidationResults.Invalid;
                    }
                    else
                    {
                        // Counts a line when it still has units to remove and both of these hold:
                        // no inventory item with positive quantity exists for its product and
                        // package in the invoice warehouse, and its own remaining units exceed the
                        // total remaining on the other lines for that product and package.
                        // Example: with no stock, remaining 3 against another line's 1 is counted.
                        int count = Details.Where(d => !d.DropShip && d.Units > d.InventoryRemoved && !d.Product.CanSellWithoutInventory).Count(id => !DataContext.InventoryItemSet.Any(inv => inv.Inventory.WarehouseID == WarehouseID.Value && inv.Inventory.ProductID == id.ProductID && ((inv.Inventory.PackageID == null && id.PackageID == null) || inv.Inventory.PackageID == id.PackageID) && inv.Quantity > 0) && id.Units - id.InventoryRemoved > Details.Where(i => i.ID != id.ID && i.Units > i.InventoryRemoved && i.ProductID == id.ProductID && ((i.PackageID == null && id.PackageID == null) || i.PackageID == id.PackageID)).Sum(i => i.Units - i.InventoryRemoved));
                        if (count > 0)
                        {
                            AddError("One or more items does not have enough inventory for the remaining items which is required to complete this invoice.");
                            Results = ValidationResults.Invalid;
                        }
                    }
                }
                

                // Lines for inventoried products need a shipping method even when they are
                // drop-ship.
                if (Details.Where(id => !id.Product.CanSellWithoutInventory).Count() > 0 && ShippingMethodID == null)
                {
                    AddError("ShippingMethodID", "Please select a shipping method for the inventoried items.");
                    Results = ValidationResults.Invalid;
                }

                // This check and the following ones read CompanyDivision for the accounts that
                // Saved will post to.
                if (ShippingMethodID != null && CompanyDivision.ShippingAccountID == null)
                {
                    AddError("You must setup a Shipping Account on your Division before proceeding.");
                    Results = ValidationResults.Invalid;
                }
                if (CompanyDivision.ARAccountID == null)
                {
                    AddError("You must setup an A/R account on your Division before proceeding");
                    Results = ValidationResults.Invalid;
                }
                // Needs a rounding account only when Refresh left a nonzero rounding, for example
                // 0.005.
                if (_Rounding != 0 && CompanyDivision.RoundingPLAccountID == null)
                {
                    AddError("Rounding", "You must setup a Rounding P&L account on your division before proceeding.");
                    Results = ValidationResults.Invalid;
                }
                // Both Discount and _Discount refer to the same field; a null or zero discount
                // needs no account.
                if (Discount != null && _Discount != 0 && CompanyDivision.DiscountAccountID == null)
                {
                    AddError("Discount", "Please setup a discount account in your division preferences before proceeding.");
                    Results = ValidationResults.Invalid;
                }

                //check serial numbers on warehoused items
                senos = new List<string>();
                // Only serialized products that use inventory and have a warehouse, their own or
                // the invoice's, are checked.
                foreach (var Detail in from d in Details where (d.Product.SerialNumberRule == SerialNumberRules.Required || d.Product.SerialNumberRule == SerialNumberRules.ShippingOnly) && (d.WarehouseID != null || WarehouseID != null) && !d.Product.CanSellWithoutInventory select d)
                {
                    //check for duplicate invoice serial numbers
                    if (Detail.SerialNumbers.Where(sn => sn.SerialNo != string.Empty).Any(sn => senos.Contains(sn.SerialNo)))
                    {
                        Detail.AddError("ProductID", "There are duplicate serial #s listed.");
                        // The container refuses a save on the invoice's own errors only, so the
                        // line's message is repeated here (as below).
                        AddError(Detail["ProductID"]);
                        Results = ValidationResults.Invalid;
                    }
                    else //store serialnos to check for duplicates against other productIDs
                        Detail.SerialNumbers.Where(sn => sn.SerialNo != string.Empty).ForEach(sn => senos.Add(sn.SerialNo));

                    //check against inventory serials
                    if (Detail.EntityState == System.Data.EntityState.Unchanged || Detail.EntityState == System.Data.EntityState.Detached)
                    {
                        // A serial is missing when it is not empty and no stock item with positive
                        // quantity carries it for the line's product and package in the line's
                        // warehouse, or the invoice's if the line has none.
                        Func<InvoiceDetailSerialNo, bool> missingSN = sn => !DataContext.InventoryItemSerialNoSet.Any(iis => iis.InventoryItem.Inventory.WarehouseID == (Detail.WarehouseID ?? WarehouseID) && iis.InventoryItem.Quantity > 0
                                                  && iis.InventoryItem.Inventory.ProductID == Detail.ProductID
                                                  && ((iis.InventoryItem.Inventory.PackageID == null && Detail.PackageID == null) || (iis.InventoryItem.Inventory.PackageID == Detail.PackageID))
                                                  && iis.SerialNo == sn.SerialNo)
                                                  && sn.SerialNo != null && sn.SerialNo != "";
                        // Listed in the error text, separated by commas, under the product name.
                        string[] Wrongsn = Detail.SerialNumbers.Where(missingSN).Select(sn => sn.SerialNo).ToArray();

                        if (Wrongsn.Length > 0)
                        {
                            Detail.AddError("ProductID", "The following Serial #s are not valid for " + Detail.Product.Name + ":\r\n" + String.Join(", ", Wrongsn));
                            AddError(Detail["ProductID"]);
                            Results = ValidationResults.Invalid;
                        }

                        // Example: a line with Units 3, InventoryRemoved 0 and two serial numbers
                        // needs one more serial number.
                        if (Detail.Units - Detail.InventoryRemoved > Detail.SerialNumbers.Count())
                        {
                            Detail.AddError("ProductID", "Please enter valid serial numbers for all items on the invoice to ensure that inventory is properly accounted for.");
                            AddError(Detail["ProductID"]);
                            Results = ValidationResults.Invalid;
                        }
                    }
                }
            }

            return Results;
        }

        /// <summary>
        /// Posts the invoice on the save that first completes it, as the mirror of a credit memo:
        /// line income (per product income account), taxes, shipping and a positive rounding are
        /// credited; the discount, each deduction's account, the trade-ins and A/R (GrandTotal)
        /// are debited, so the entries balance. Then stock leaves inventory, trade-ins come into
        /// stock (their inventory items post inventory against the liability account debited
        /// here), and products marked AddtoProductsOwned are recorded as owned by the contact.
        /// </summary>
        public override UpdateResults Saved()
        {
            // An invoice takes its number on the first save that finds Number at 0, as orders do.
            if (Number == 0)
                Number = Company.returnInvoiceNo();

            // No posting for an invoice that is not complete, or one that was already complete
            // when loaded or first assigned.
            if (!_Complete || (_OriginalComplete.HasValue && _OriginalComplete.Value))
                return UpdateResults.Successfull;

            // Ensure that there aren't any journal entries for this yet. This prevents duplicates.
            if (DataContext.CompanyDivisionAccountJournalEntrySet.Where(cdaj => cdaj.ItemID == this.ID).Select(cdaj => cdaj.ID).Count() > 0)
                return UpdateResults.Successfull;

            // Lines with a nonzero total are grouped by the income account configured for their
            // product in this division. A product with no configuration lands in the null-key
            // group.
            foreach (var income in Details.Where(d => d.Total != 0).GroupBy(d => (from pa in DataContext.ProductAccounting
                                                                                where pa.CompanyDivisionID == CompanyDivision.ID
                                                                                where pa.Product.ID == d.ProductID
                                                                                select pa.IncomeAccountID).FirstOrDefault()))
            {
                // A product with no income account stops the posting with an exception carrying
                // the product name.
                if (!income.Key.HasValue)
                    throw new ArgumentNullException(income.First().Product.Name + " does not have an Income Account Configured.");
                // Each income account is credited once with the sum of its lines. Example: two
                // lines totalling 60 and 40 on one account post a single credit of 100.
                PostJournalEntry(income.Key, -income.Sum(d => d.Total));
            }
            // A tax is posted only when its SalesTax navigation property is set; a zero amount
            // posts nothing.
            if (SalesTax1 != null) PostJournalEntry(SalesTax1.DeductibleAccountID, -Tax1);
            if (SalesTax2 != null) PostJournalEntry(SalesTax2.DeductibleAccountID, -Tax2);
            // Shipping is credited to the division's shipping account, which Saving requires
            // whenever a shipping method is set.
            PostJournalEntry(CompanyDivision.ShippingAccountID, -ShippingCost);
            // The amount is negated, so a positive rounding is credited and a negative one is
            // debited.
            PostJournalEntry(CompanyDivision.RoundingPLAccountID, -_Rounding);
            // The discount is a debit, balancing its subtraction from the grand total.
            PostJournalEntry(CompanyDivision.DiscountAccountID, ConvertEx.ToDecimal(Discount));
            // Only Type 0 and Type 1 deductions count in DeductionsPre and DeductionsPost.
            Deductions.Where(d => d.Type <= 1).ForEach(d => PostJournalEntry(d.GLAccountID, d.Amount));
            // Trade-ins are debited to the inventory liability account, matching their subtraction
            // from the grand total.
            PostJournalEntry(CompanyDivision.InventoryLiabilityAccountID, TradeInTotal);
            // Example of balance: income 100, Tax1 13 and shipping 10 give credits of 123, and a
            // discount of 5 plus A/R of 118 give debits of 123, since 100 + 10 + 13 - 5 = 118.
            PostJournalEntry(CompanyDivision.ARAccountID, GrandTotal);

            // The stock removal runs after all journal entries have been created.
            UpdateInventory();

            // Only trade-ins with a warehouse go into stock: one unit each, with no package,
            // valued at the trade-in price.
            foreach (InvoiceTradeIn ti in TradeIns.Where(t => t.WarehouseID.HasValue))
            {
                Inventory inv = DataContext.Inventory.Where(i => i.WarehouseID == ti.WarehouseID.Value && i.ProductID == ti.ProductID && i.PackageID == null).FirstOrDefault()
                    ?? Inventory.CreateInventory(DataContext, ti.WarehouseID.Value, ti.ProductID, null);
                InventoryItem ii = InventoryItem.CreateInventoryItem(inv);
                ii.Quantity = 1;
                ii.Valuation = ti.Price;
                ii.ItemID = ID;
                // A serial number is attached only when the trade-in has one.
                if (!Validation.Empty(ti.SerialNo))
                    InventoryItemSerialNo.CreateInventoryItemSerialNo(ii, ti.SerialNo);
            }

            // One product-owned record is created per serial number, or one with an empty serial
            // when the line has none, whatever the line's quantity.
            foreach (InvoiceDetail id in Details.Where(d => d.Product != null && d.Product.AddtoProductsOwned).ToList())
            {
                if (id.SerialNumbers.Any())
                    id.SerialNumbers.ToList().ForEach(sn => SaveProductOwned(id, sn.SerialNo));
                else
                    SaveProductOwned(id, string.Empty);
            }

            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Adds one invoice journal entry: a positive amount is a debit, a negative one a credit of
        /// its size, and zero posts nothing.
        /// </summary>
        private void PostJournalEntry(Guid? AccountID, decimal Amount)
        {
            // A zero amount posts nothing, so an invoice without shipping or rounding gets no
            // entries for those accounts.
            if (Amount == 0) return;
            CompanyDivisionAccountJournalEntry entry = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(DataContext);
            entry.ItemID = ID;
            if (Amount > 0)
                entry.Debit = Amount;
            else
                entry.Credit = Amount * -1;
            // Posts on the invoice date with its time dropped.
            entry.Date = Date.Date;
            entry.ItemType = JournalEntryTypes.Invoice;
            // Records the invoice's rate, so the posted amounts, which are stored amounts, can be
            // related to the display currency.
            entry.ExchangeRate = ExchangeRate;
            // The account ID is stored as given, including null.
            entry.CompanyDivisionAccountID = AccountID;
        }

        /// <summary>
        /// Records that the contact owns the line's product, with the invoice date as purchase date
        /// and the invoice's ship-to address.
        /// </summary>
        void SaveProductOwned(InvoiceDetail id, string SerialNumber)
        {
            ContactProduct cp = ContactProduct.CreateContactProduct(Contact, id.Product);
            cp.PurchaseDate = Date;
            cp.ShipToAddress = this.ShipToAddress;
            // Products with a service duration get an end date that many days after the invoice
            // date. Example: a duration of 365 ends 365 days after the date.
            if (id.Product.ServiceDuration != null)
            {
                cp.ServiceEndDate = Date.AddDays((double)id.Product.ServiceDuration.Value);
                cp.ServiceProductID = id.ServiceProductID;
            }
           cp.InvoiceID = ID;
            cp.Note = Caltanex.ConvertEx.ToStringEx(id.Note);
            cp.InventoryLocationID = id.InventoryLocationID;
            cp.PackageID = id.PackageID;
            // An empty serial number leaves SerialNumber unset.
            if (!Caltanex.Validation.Empty(SerialNumber))
                cp.SerialNumber = SerialNumber;

            //make sure ui is informed
            if (ContactProductCreated != null)
                ContactProductCreated(this, new ContactProductCreatedArgs(cp, id));
        }

        #endregion

        #region static methods

        /// <summary>
        /// Returns a new, uncommitted Invoice object
        /// </summary>
        /// <param name="DataContext">The container to save to</param>
        /// <returns>Invoice</returns>
        public static Invoice CreateInvoice(CallatorContainer DataContext)
        {
            Invoice inv = new Invoice();
            // The ID is assigned before the invoice is added to the set.
            inv.ID = Database.NewGuid();
            DataContext.AddToInvoiceSet(inv);

            // EntryDate is stored in UTC, while Date is today's local date.
            inv._EntryDate = DateTime.UtcNow;
            inv._Date = DateTime.Today;
            // Marks the invoice as not yet complete, so the save that first completes it does the
            // posting in Saved.
            inv._OriginalComplete = false;
            // The employee is fetched through this context so that EnteredBy belongs to the same
            // container as the invoice.
            if (CurrentUser.Employee != null)
                inv.EnteredBy = DataContext.EmployeeSet.Where(e => e.ID == CurrentUser.Employee.ID).FirstOrDefault();
            inv._Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
            // Several of these columns are declared non-nullable, so they start out empty rather
            // than null.
            inv._PaymentTrxResponse = String.Empty;
            inv._PO = String.Empty;
            inv._CardVerificationNo = String.Empty;
            inv._CreditCardExpiry = String.Empty;
            inv._CreditCardNo = String.Empty;
            inv._Message = String.Empty;           
            inv._NameOnCard = String.Empty;
            inv._Note = String.Empty;
            // Starts at a rate of 1, so each display amount equals its stored amount until a
            // currency or date change looks up another rate.
            inv._ExchangeRate = 1;

            inv._ShippingAddressAttentionTo = string.Empty;
            inv._ShippingAddressIdentifier = string.Empty;
            inv._ShippingAddressPhoneNumber = string.Empty;

            inv._Updating = false;
            return inv;
        }

        /// <summary>
        /// Builds a new, uncompleted invoice for the same contact and division, copying the header
        /// fields and every line of an existing invoice.
        /// </summary>
        public static Invoice CreateInvoice(CallatorContainer DataContext, Guid OriginalInvoiceID)
        {
            Invoice invoice = null;
            try
            {
                //load original invoice
                Invoice oin = DataContext.InvoiceSet.Where(i => i.ID == OriginalInvoiceID).First();
                // This keeps the original invoice from running a refresh while its values are
                // read.
                oin._Updating = true; //prevent refresh
                //create return invoice
                invoice = CreateInvoice(oin.Contact, oin.CompanyDivision, DataContext);
                // While this is set, the setters used below skip their handlers, so no refresh or
                // address copy is triggered.
                invoice._Updating = true;
                invoice._OriginalComplete = false;

                //only copy necessary information
                invoice._PO = oin.PO;
                invoice.Note = oin.Note;
                invoice.Message = oin.Message;
                invoice._FreightTermID = oin._FreightTermID;
                invoice.ContactPerson = oin.ContactPerson;
                // The ShippingCost setter's handler returns while _Updating is set, so the copied
                // cost is not rounded again.
                invoice.ShippingCost = oin.ShippingCost;
                invoice.ShippingMethodID = oin.ShippingMethodID;
                invoice.BillToAddress = oin.BillToAddress;
                invoice.ShipToAddress = oin.ShipToAddress;
                invoice.ShippingAddressIdentifier = oin.ShippingAddressIdentifier;
                invoice.ShippingAddressAttentionTo = oin.ShippingAddressAttentionTo;
                invoice.ShippingAddressIsResidential = oin.ShippingAddressIsResidential;
                invoice.ShippingAddressPhoneNumber = oin.ShippingAddressPhoneNumber;
                invoice.WarehouseID = oin.WarehouseID;
                invoice.PaymentTerm = oin.PaymentTerm;
                invoice.PaymentTypeID = oin.PaymentTypeID;
                invoice.MemberProductID = oin.MemberProductID;
                invoice.MemberBillingCycleID = oin.MemberBillingCycleID;
                // The third-party account and address are copied only when billing is enabled.
                invoice.ThirdPartyBillingEnabled = oin.ThirdPartyBillingEnabled;
                if (invoice.ThirdPartyBillingEnabled)
                {
                    invoice.ThirdPartyAccountNo = oin.ThirdPartyAccountNo;
                    invoice.ThirdPartyBillingAddress = oin.ThirdPartyBillingAddress;
                }

                //copy original invoice details
                oin.Details.ForEach(oid =>
                {
                    InvoiceDetail id = InvoiceDetail.CreateInvoiceDetail(invoice);
                    id.BeginEdit();
                    id.Tax1 = oid.Tax1;
                    id.Tax2 = oid.Tax2;
                    id.Cost = oid.Cost;
                    id.Discount = oid.Discount;
                    id.ProductID = oid.ProductID;
                    id.PackageID = oid.PackageID;
                    id.UnitOfMeasureID = oid.UnitOfMeasureID;
                    id.Units = oid.Units;
                    id.Note = oid.Note;
                    id.DropShip = oid.DropShip;
                    id.PriceModified = oid.PriceModified;
                    id.ProjectID = oid.ProjectID;
                    id.ServiceProductID = oid.ServiceProductID;
                    id.Warehouse = oid.Warehouse;
                    id.MemberBillingCycleID = oid.MemberBillingCycleID;
                    id.PrintLine = oid.PrintLine;
                    id.EndEdit();
                });
            }
            finally
            { 
                // Clears the flag even if copying throws, so the partly built invoice still
                // responds to changes.
                if(invoice!=null)
                    invoice._Updating = false;
            }

            return invoice;
        }

        /// <summary>
        /// Date is written to the field, so neither OnDateChanged nor the exchange rate lookup
        /// runs.
        /// </summary>
        public static Invoice CreateInvoice(DateTime InvoiceDate, CallatorContainer DataContext)
        {
            Invoice inv = CreateInvoice(DataContext);
            inv._Updating = true;
            inv._Date = InvoiceDate;
            inv._Updating = false;
            return inv;
        }

        /// <summary>
        /// Builds an invoice from a recurring template, refreshes its totals, then marks it
        /// complete.
        /// </summary>
        public static Invoice CreateInvoice(ARTransactionTemplate template, DateTime InvoiceDate, CallatorContainer DataContext)
        {
            Invoice inv = CreateInvoice(DataContext);
            inv._Updating = true;
            // The Date, Currency and CompanyDivisionID setters skip their handlers while _Updating
            // is set, so ExchangeRate keeps the 1 from the base factory.
            inv.Date = InvoiceDate;
            // A template without a currency leaves Currency unset.
            if (!Caltanex.Validation.Empty(template.Currency))
                inv.Currency = template.Currency;
            
            inv.BillToAddress = template.BillToAddress;
            inv.CompanyDivisionID = template.CompanyDivisionID;
            inv.Contact = template.Contact;
            inv.FreightTermID = template.FreightTermID;
            inv.Note = ConvertEx.ToStringEx(template.Note);
            inv.PaymentTermID = template.PaymentTermID;
            inv.ContactPersonID = template.PersonID;
            inv.PO = template.PO;
            inv.ShippingMethodID = template.ShippingMethodID;
            // A template without a shipping cost leaves it at zero for the Refresh below to fill
            // in.
            if (template.ShippingCost != null)
                inv.ShippingCost = template.ShippingCost.Value;
            
            inv.ShipToAddress = template.ShipToAddress;
            inv.ShippingAddressAttentionTo = template.ShipToAttention;
            inv.ShippingAddressIdentifier = template.ShipToIdentifier;
            inv.ShippingAddressIsResidential = template.ShipToResidential;
            inv.ShippingAddressPhoneNumber = template.ShipToPhoneNo;
            inv.RequireSignature = template.ShipToRequireSignature;

            inv.ThirdPartyBillingEnabled = template.ThirdPartyBilling;
            inv.ThirdPartyBillingAddress = template.ThirdPartyBillingAddress;
            inv.ThirdPartyAccountNo = template.ThirdPartyBillingAccountNo;

            inv.WarehouseID = template.WarehouseID;

            DataContext.AddToInvoiceSet(inv);

            // Top-level template lines are created first, and their child lines are then created
            // with the new parent line's ID.
            foreach (ARTransactionTemplateDetail detail in template.Details.Where(det => !det.ParentDetailID.HasValue))
            {

                var invoiceDetail = InvoiceDetail.CreateInvoiceDetail(inv, detail, null);
                foreach (ARTransactionTemplateDetail childDetail in detail.ChildDetails)
                {
                    var invoicechildDetail = InvoiceDetail.CreateInvoiceDetail(inv, childDetail, invoiceDetail.ID);
                }
            }
            // Refresh must run before Complete is set, because Refresh returns at once on a
            // completed invoice.
            inv._Updating = false;
            inv.Refresh();
            // _OriginalComplete is already false, so this assignment does not change it and the
            // first save posts the invoice.
            inv.Complete = true;
            return inv;
        }

        /// <summary>
        /// Creates an invoice dated today, with the contact's reps, terms, warehouse and addresses.
        /// </summary>
        public static Invoice CreateInvoice(Contact Contact, CompanyDivision CompanyDivision, CallatorContainer DataContext)
        {
            Invoice inv = CreateInvoice(System.DateTime.Today, DataContext);
            inv._Updating = true;
            // The ContactID handler returns while _Updating is set, so the addresses are filled in
            // below instead.
            inv.ContactID = Contact.ID;
            inv.CompanyDivisionID = CompanyDivision.ID;           
            inv.ReferredByID = Contact.ReferredByID;
            inv.SalesRepID = Contact.SalesRepID;
            inv.BDCRepID = Contact.BDCRepID;
            inv.PaymentTermID = Contact.PaymentTermsID;
            inv.WarehouseID = Contact.DefaultWarehouseID;
            // The warehouse falls back from the contact's default, to the division's default web
            // warehouse, to the first warehouse with no owner or owned by this division. It can
            // still end up null.
            if (inv.WarehouseID == null)
            {
                inv.WarehouseID = CompanyDivision.DefaultWebwarehouseID;
                if (inv.WarehouseID == null)
                    inv.Warehouse = DataContext.WarehouseSet.Where(w => w.OwnerID == null || w.OwnerID == CompanyDivision.ID).FirstOrDefault();
            }

            inv._ShippingAddressIdentifier = String.Empty;
            inv.ShippingAddressIsResidential = false;
            inv.ShippingAddressAttentionTo = string.Empty;
            inv._ShippingAddressPhoneNumber = string.Empty;


            inv._BillToAddress = Contact.Address;
            if (Contact.ShippingAddresses.Count() > 0)
            {
                // Sorting by Default descending puts an address marked Default first.
                ContactShippingAddress csa = Contact.ShippingAddresses.OrderByDescending(a => a.Default).First();
                inv._ShipToAddress = csa.Address;
                inv._ShippingAddressIsResidential = csa.AddressIsResidential;
                inv._ShippingAddressIdentifier = ConvertEx.ToStringEx(csa.Identifier);
                inv._ShippingAddressAttentionTo = ConvertEx.ToStringEx(csa.AttentionTo);
                inv._ShippingAddressPhoneNumber = ConvertEx.ToStringEx(csa.PhoneNumber);
            }
            else
            {
                // With no shipping address on file, the contact's main address is used for
                // shipping too.
                inv._ShipToAddress = Contact.Address;
            }

            inv._Updating = false;
            return inv;
        }

        /// <summary>
        /// Merges several orders into one invoice. The header comes from the first order only; an
        /// empty array throws on Orders[0].
        /// </summary>
        public static Invoice CreateInvoice(Order[] Orders, CallatorContainer DataContext)
        {
            Order first = Orders[0];
            Invoice invoice = CreateInvoice(first.Contact, first.CompanyDivision, DataContext);
            invoice._Updating = true;
            invoice._PO = first.PO;
            invoice.Note = Caltanex.ConvertEx.ToStringEx(first.Note);
            invoice.Message = first.Message;
            invoice._FreightTermID = first.FreightTermID;
            invoice.ContactPersonID = first.ContactPersonID;
            invoice.ShippingCost = first.ShippingCost;
            invoice.ShippingMethodID = first.ShippingMethodID;
            invoice.BillToAddress = first.BillToAddress;
            invoice.ShipToAddress = first.ShipToAddress;
            invoice.ShippingAddressIdentifier = first.ShippingAddressIdentifier;
            invoice.ShippingAddressAttentionTo = first.ShippingAddressAttentionTo;
            invoice.ShippingAddressIsResidential = first.ShippingAddressIsResidential;
            invoice.ShippingAddressPhoneNumber = first.ShippingAddressPhoneNumber;
            invoice.WarehouseID = first.WarehouseID;
            invoice.PaymentTypeID = first.PaymentTypeID;
            invoice.AuthorizationCode = first.AuthorizationCode;
            invoice.NameOnCard = first.NameOnCard;
            invoice.PaymentCleared = first.PaymentCleared;
            invoice.PaymentTrxResponse = first.PaymentTrxResponse;
            invoice.CreditCardNo = first.CreditCardNo;
            invoice.SalesTax1ID = first.SalesTax1ID;
            invoice.SalesTax2ID = first.SalesTax2ID;
            // The taxes and grand total are the first order's; they are not recomputed from the
            // merged lines here.
            invoice._Tax1 = first.Tax1;
            invoice._Tax2 = first.Tax2;
            invoice._GrandTotal = first.GrandTotal;
            invoice.SalesRepID = first.SalesRepID;
            invoice.BDCRepID = first.BDCRepID;
            invoice.ReferredByID = first.ReferredByID;
            
            //copy data from order to invoice
            foreach (Order order in Orders)
            {
                // Lines from an order line that is already invoiced are skipped, so merging the
                // same orders twice does not copy lines twice.
                AddInvoiceDetailFromOrder(invoice, null, order.Details.ToArray(), null, null, DataContext);

                // The coupons are copied between the order's BeginEdit and EndEdit.
                order.BeginEdit();
                //copy coupons                               
                order.Coupons.ForEach(oc => InvoiceCoupon.CreateInvoiceCoupon(invoice, oc.CouponID));
                order.EndEdit();                
            }

            //apply coupons                     
            Accounting.ARTools.ApplyCoupons(invoice, invoice.Details.ToArray(), invoice.Coupons.ToArray());

            invoice._Updating = false;
            return invoice;
        }

        /// <summary>
        /// Converts a single order into an invoice. A null order gives a blank invoice.
        /// </summary>
        public static Invoice CreateInvoice(Order order, CallatorContainer dataContext)
        {
            if (order == null)
                return CreateInvoice(dataContext);

            Invoice invoice = CreateInvoice(order.Contact, order.CompanyDivision, dataContext);
            invoice._Updating = true;
            // The finally block resets _Updating even if copying throws.
            try
            {
                invoice._PO = order.PO;
                invoice.Note = Caltanex.ConvertEx.ToStringEx(order.Note);
                invoice.Message = order.Message;
                invoice._FreightTermID = order.FreightTermID;
                invoice.ContactPersonID = order.ContactPersonID;
                invoice.ShippingCost = order.ShippingCost;
                invoice.ShippingMethodID = order.ShippingMethodID;
                invoice.BillToAddress = order.BillToAddress;
                invoice.ShipToAddress = order.ShipToAddress;
                invoice.RequireSignature = order.RequireSignature;
                invoice.ShippingAddressIdentifier = order.ShippingAddressIdentifier;
                invoice.ShippingAddressAttentionTo = order.ShippingAddressAttentionTo;
                invoice.ShippingAddressIsResidential = order.ShippingAddressIsResidential;
                invoice.ShippingAddressPhoneNumber = order.ShippingAddressPhoneNumber;
                // Only this factory copies the order's county.
                invoice.ShippingAddressCounty = order.ShippingAddressCounty;
                invoice.WarehouseID = order.WarehouseID;
                invoice.PaymentTypeID = order.PaymentTypeID;
                invoice.AuthorizationCode = order.AuthorizationCode;
                invoice.NameOnCard = order.NameOnCard;
                invoice.PaymentCleared = order.PaymentCleared;
                invoice.PaymentTrxResponse = order.PaymentTrxResponse;
                invoice.CreditCardNo = order.CreditCardNo;
                invoice.SalesTax1ID = order.SalesTax1ID;
                invoice.SalesTax2ID = order.SalesTax2ID;
                invoice._Tax1 = order.Tax1;
                invoice._Tax2 = order.Tax2;
                invoice._GrandTotal = order.GrandTotal;
                invoice.SalesRepID = order.SalesRepID;
                invoice.BDCRepID = order.BDCRepID;
                invoice.ReferredByID = order.ReferredByID;
                // Lines from an order line that already appears on an invoice are skipped.
                AddInvoiceDetailFromOrder(invoice, null, order.Details.ToArray(), null, null, dataContext);

                order.BeginEdit();
                //copy coupons
                order.Coupons.ForEach(oc => InvoiceCoupon.CreateInvoiceCoupon(invoice, oc.CouponID));

                //distribute discounts
                if (order.Coupons.Count == 0 && order.Discount != null && order.Discount.Value > 0)
                    invoice._Discount = Math.Round(invoice.Details.Where(details => details.ParentDetailID == null).Select(details => details.Cost * (decimal)(details.Units)).Sum() / order.SubTotal * order.Discount.Value, 2, MidpointRounding.AwayFromZero);

                order.EndEdit();
            }
            finally
            {
                invoice._Updating = false;
            }
            return invoice;
        }

        /// <summary>
        /// Copies the order lines whose parent is ParentOrderDetailID, then recurses into each
        /// one's children. The first call passes null for the top-level lines. With a shipment,
        /// units, cost and serials come from the manifest; without one, from the order line.
        /// </summary>
        private static void AddInvoiceDetailFromOrder(Invoice invoice, Evolution.API.Shipment s, OrderDetail[] orderdetails, Evolution.API.InvoiceDetail ParentInvoiceDetail, Guid? ParentOrderDetailID, CallatorContainer dataContext)
        {
            foreach (OrderDetail orderDetail in orderdetails.Where(d => d.ParentDetailID == ParentOrderDetailID))
            {
                // Without a shipment, an order line that any invoice line already references is
                // skipped, and so are its children.
                if (s == null && dataContext.InvoiceDetailSet.Where(ind=> ind.OrderDetail.ID==orderDetail.ID).Select(ind=> ind.ID).Count() > 0) continue;

                InvoiceDetail invoiceDetail = InvoiceDetail.CreateInvoiceDetail(invoice, orderDetail);
                invoiceDetail.ParentDetail = ParentInvoiceDetail;               
                invoiceDetail.OrderID = orderDetail.OrderID;
                invoiceDetail.OrderDetailID = orderDetail.ID;
                invoiceDetail.InventoryLocationID = orderDetail.InventoryLocationID;
                // The line keeps the order line's warehouse and inventory location, which
                // UpdateInventory and the serial checks use.
                invoiceDetail.WarehouseID = orderDetail.WarehouseID;

                if (s != null)
                {
                    // Lines with their own manifest entries take their units and serials from the
                    // shipment.
                    if (s.Manifest.Any(sm => sm.ItemID == orderDetail.ID))
                    {
                        ShipmentManifest m = s.Manifest.Where(sm => sm.ItemID == orderDetail.ID).First();

                        // Example: two manifest entries of 2 and 3 units for one order line give 5
                        // units.
                        invoiceDetail.Units = s.Manifest.Where(sm => sm.ItemID == orderDetail.ID).Sum(sm => sm.Units);

                        // A line with a parent gets a cost of 0, and a top-level line takes the
                        // cost of its first manifest entry.
                        if (invoiceDetail.ParentDetailID != null)
                        {
                            invoiceDetail.Cost = new decimal(0.00);                        
                        }
                        else
                        {
                            invoiceDetail.Cost = m.Cost;
                        }

                        // A gift card gets the serial of its first manifest entry, and only if it
                        // has no serial yet.
                        if (invoiceDetail.Product.Type == ProductTypes.GiftCard)
                        {
                            if (invoiceDetail.SerialNumbers.Count == 0 && !Caltanex.Validation.Empty(m.SerialNo))
                            {
                                //need serial no
                                InvoiceDetailSerialNo.CreateInvoiceDetailSerialNo(invoiceDetail).SerialNo = m.SerialNo;
                            }
                        }
                        else if (invoiceDetail.SerialNumbers.Count == 0 && (invoiceDetail.Product.SerialNumberRule == SerialNumberRules.Required || invoiceDetail.Product.SerialNumberRule == SerialNumberRules.ShippingOnly))
                        {
                            //copy serial #s from shipment manifest to invoice detail
                            s.Manifest.Where(sm=>sm.ItemID==orderDetail.ID).ForEach(sm =>
                            {
                                if (!string.IsNullOrWhiteSpace(sm.SerialNo))
                                    InvoiceDetailSerialNo.CreateInvoiceDetailSerialNo(invoiceDetail).SerialNo = sm.SerialNo;
                            });
                        }

                        //add shipment information
                        invoiceDetail.ShipmentID = s.ID;
                        // Marks the shipped units as already removed, so UpdateInventory does not
                        // take them out of stock a second time.
                        invoiceDetail.InventoryRemoved = s.Manifest.Where(sm => sm.ItemID == orderDetail.ID).Sum(sm => sm.Units);
                    }
                    else if (orderDetail.Product.Type == ProductTypes.BillOfMaterials || orderDetail.Product.Type == ProductTypes.Kit)
                    {
                        double TotalUnits = 0;
                        double ShippedUnits = 0;
                        CalculateLineShipmentUnits(orderDetail, s, ref TotalUnits, ref ShippedUnits);
                        double perpoMulti = ShippedUnits / TotalUnits; //this is the qty assembled of IP Camera etc.

                        // The line's own _Updating flag keeps these three assignments from
                        // refreshing the line.
                        invoiceDetail._Updating = true; //prevent triggering a refresh

                        invoiceDetail.Units = perpoMulti;
                        invoiceDetail.InventoryRemoved = perpoMulti;
                        invoiceDetail.Cost = orderDetail.Cost;

                        invoiceDetail._Updating = false; //allow refresh
                    }
                }
                else
                {
                    //normal order row
                    invoiceDetail.Units = orderDetail.Units;
                    invoiceDetail.InventoryRemoved = orderDetail.InventoryRemoved;
                    invoiceDetail.Cost = orderDetail.Cost;
                }

                // Recurses with this line as the parent, so children are copied under it.
                AddInvoiceDetailFromOrder(invoice, s, orderdetails, invoiceDetail, orderDetail.ID, dataContext);
            }
        }

        /// <summary>
        /// Adds up, over a kit's non-kit components, the units per set and the units shipped,
        /// recursing into nested kits. Example: a kit of 2 with components A (4 units) and B (2
        /// units) gives a total of 4/2 + 2/2 = 3. If the shipment has A 4 and B 2, shipped is 6,
        /// and 6 / 3 = 2 sets.
        /// </summary>
        static void CalculateLineShipmentUnits(OrderDetail od, Evolution.API.Shipment s, ref double TotalUnits, ref double ShippedUnits)
        {
            foreach (OrderDetail item in od.ChildDetails) // each unit on the line
            {
                if (item.Product.Type == ProductTypes.Kit || item.Product.Type == ProductTypes.BillOfMaterials)
                {
                    CalculateLineShipmentUnits(item, s, ref TotalUnits, ref ShippedUnits);
                }
                else
                {
                        // Divides by the immediate parent's units, so a component of a nested kit
                        // counts per unit of that nested kit.
                        TotalUnits = TotalUnits + item.Units / item.ParentDetail.Units;
                        // A component with no manifest entry adds nothing to the shipped units.
                        ShippedUnits += ConvertEx.ToDouble(s.Manifest.Where(m => m.ItemID == item.ID).Sum(m => (double?)m.Units));
                }
            }
        }

        /// <summary>
        /// Builds the invoice for one shipment of an order. The header comes from the order, and
        /// the warehouse and shipping cost from the shipment. Only the shipped lines and their
        /// parents are invoiced.
        /// </summary>
        public static Invoice CreateInvoice(Shipment s, Order order)
        {
            Invoice i = CreateInvoice(s.DataContext);
            i._Updating = true;
            i._OriginalComplete = false;
            i._ShippingCost = s.ShippingCost;
            i.ShippingMethodID = s.ShippingMethodID;
            i.BillToAddress = order.BillToAddress;            
            i.ShippingAddressAttentionTo = order.ShippingAddressAttentionTo;
            i.ShippingAddressIdentifier = order.ShippingAddressIdentifier;
            i.ShippingAddressIsResidential = order.ShippingAddressIsResidential;
            i.ShippingAddressPhoneNumber = order.ShippingAddressPhoneNumber;
            i.ShipToAddress = order.ShipToAddress;

            // ContactID and CompanyDivisionID are set while _Updating is set, so the order's
            // addresses stay and no refresh runs yet.
            i.ContactID = order.ContactID;
            i.RequireSignature = order.RequireSignature;
            i.ContactPersonID = order.ContactPersonID;
            i.CompanyDivisionID = order.CompanyDivisionID;
            i.Currency = order.Currency;
            // The order's rate is copied, because the Currency handler skips the lookup while
            // _Updating is set.
            i.ExchangeRate = order.ExchangeRate;
            i.PaymentTermID = order.PaymentTermID;
            i.PO = order.PO;
            i.ReferredByID = order.ReferredByID;
            i.ThirdPartyAccountNo = order.ThirdPartyAccountNo;
            i.ThirdPartyBillingAddress = order.ThirdPartyBillingAddress;
            i.ThirdPartyBillingEnabled = order.ThirdPartyBillingEnabled;
            i.WarehouseID = s.WarehouseID;
            i._AuthorizationCode = order.AuthorizationCode;            
            i._BDCRepID = order.BDCRepID;
            i.SalesRepID = order.SalesRepID;
            i._CardVerificationNo = order.CardVerificationNo;
            i._CreditCardExpiry = order.CreditCardExpiry;
            i._CreditCardNo = order.CreditCardNo;
            i._FreightTermID = order.FreightTermID;
            i._ImporterMerchantOrderRef = order.ImporterMerchantOrderRef;
            i._ImporterSourceCode = order.ImporterSourceCode;
            i._ImporterStoreMerchantNo = order.ImporterStoreMerchantNo;
            i._NameOnCard = order.NameOnCard;
            i._PaymentCleared = order.PaymentCleared;
            i._PaymentTrxResponse = order.PaymentTrxResponse;
            i.PaymentTypeID = order.PaymentTypeID;
            i._Note = ConvertEx.ToStringEx(order.Note);

            IEnumerable<OrderDetail> details;

            Guid[] OrderDetailIDs = s.Manifest.Where(sm=>sm.ItemID!=null).Select(sm => sm.ItemID.Value).Distinct().ToArray();
            // Keeps the order lines that appear in the manifest or have a child that does, so a
            // kit parent comes along with its shipped components.
            details = order.Details.Where(d => OrderDetailIDs.Contains(d.ID) || d.ChildDetails.Any(cd => OrderDetailIDs.Contains(cd.ID)));


            i._Updating = true; //prevent refresh
            AddInvoiceDetailFromOrder(i, s, details.ToArray(), null, null, s.DataContext);
            decimal? DistributedDiscount = null;

            //copy coupons
            order.BeginEdit();
            order.Coupons.ForEach(oc => InvoiceCoupon.CreateInvoiceCoupon(i, oc.CouponID));

            //distribute discounts if coupons were not shipped
            if (order.Coupons.Count == 0 && order.Discount != null && order.Discount.Value > 0)
            {
                // Example: shipped top-level lines worth 30 of an order subtotal of 120, with a
                // discount of 12, give 3.00. The value is kept aside until after the refresh
                // below.
                DistributedDiscount = Math.Round(i.Details.Where(d => d.ParentDetailID == null).Select(d => d.Cost * (decimal)(d.Units)).Sum() / order.SubTotal * order.Discount.Value, 2, MidpointRounding.AwayFromZero);
            }
            order.EndEdit();

            i._Updating = false; //allow refresh
            // The full refresh recomputes the subtotal, shipping, taxes and coupons from the
            // shipped lines. This recalculates ShippingCost.
            i.Refresh(); //force refresh complete

            //update shipping cost
            i._ShippingCost = s.ShippingCost;
            // Puts the shipment's own shipping cost back in place of the recalculated one, then
            // refreshes only the tax totals, so GetShippingCost does not run again.
            i.Refresh(RefreshOptions.TaxTotals);

            //update discount
            if (DistributedDiscount.HasValue)
            {
                // The distributed discount is written to the field and folded in by a refresh of
                // the tax totals.
                i._Discount = DistributedDiscount.Value;
                i.Refresh(RefreshOptions.TaxTotals);
            }

            return i;
        }

        /// <summary>
        /// For each line of the invoice, deletes the related back-order records. It does not delete
        /// any InvoiceDetails rows itself.
        /// </summary>
        public static void DeleteInvoiceDetails(Guid InvoiceID, IDbConnection con)
        {
            using (System.Data.DataTable Source = Database.DataTable("SELECT ID From InvoiceDetails WHERE InvoiceID = @InvoiceID", con, new DBParam("InvoiceID", InvoiceID)))
            {
                foreach (System.Data.DataRow Row in Source.Rows) 
                {
                    DeleteOrderDetailBackOrders((Guid)Row["ID"], con);
                }
            }
        }

        private static void DeleteOrderDetailBackOrders(Guid rowID, IDbConnection con)
        {
            // Selects the incomplete back orders for this line on purchase orders that are not yet
            // authorized, along with how many detail lines each purchase order has.
            using (System.Data.DataTable dt = Database.DataTable("SELECT MemberPurchaseOrders.ID AS POID, MemberPurchaseOrderDetails.ID AS PODetailID, MemberPurchaseOrderDetailsBackOrders.Complete, MemberPurchaseOrderDetailsBackOrders.ID, (SELECT Count(Units) FROM MemberPurchaseOrderDetails PO_Details WHERE PO_Details.MemberPurchaseOrderID = MemberPurchaseOrders.ID) AS itemCount FROM MemberPurchaseOrders INNER JOIN MemberPurchaseOrderDetails ON MemberPurchaseOrders.ID = MemberPurchaseOrderDetails.MemberPurchaseOrderID INNER JOIN MemberPurchaseOrderDetailsBackOrders ON MemberPurchaseOrderDetails.ID = MemberPurchaseOrderDetailsBackOrders.MemberPurchaseOrderDetailID WHERE MemberPurchaseOrderDetailsBackOrders.ItemID = @ItemID AND MemberPurchaseOrderDetailsBackOrders.Complete = 0 AND MemberPurchaseOrders.AuthorizedOn IS NULL", con, new DBParam("ItemID", rowID)))
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // A purchase order with only one line is deleted as a whole, together with the
                    // back order.
                    if (ConvertEx.ToInt(row["itemCount"]) == 1)
                    {
                        Database.ExecuteCmd("DELETE FROM MemberPurchaseOrders WHERE ID = @ID", con, new DBParam("ID", row["POID"]));
                        Database.ExecuteCmd("DELETE FROM MemberPurchaseOrderDetailsBackOrders WHERE ID = @ID", con, new DBParam("ID", row["ID"]));
                    }
                    else
                    {
                        // Otherwise only the purchase order's line and the back order are deleted,
                        // and the purchase order stays.
                        Database.ExecuteCmd("DELETE FROM MemberPurchaseOrderDetails WHERE ID = @ID", con, new DBParam("ID", row["PODetailID"]));
                        Database.ExecuteCmd("DELETE FROM MemberPurchaseOrderDetailsBackOrders WHERE ID = @ID", con, new DBParam("ID", row["ID"]));
                    }
                }
            }
        }

        /// <summary>
        /// Sums the units on this invoice's lines for a product, package and location, with no line
        /// excluded.
        /// </summary>
        internal double GetOnOrderUnits(Guid productID, Guid? packageID, Guid? inventoryLocationID)
        {
            return GetOnOrderUnits(productID, packageID, inventoryLocationID, null);
        }

        internal double GetOnOrderUnits(Guid productID, Guid? packageID, Guid? inventoryLocationID, Guid? ignoreInvoiceDetailID)
        {
            // Null package and null location match lines that also have null.
            // ignoreInvoiceDetailID leaves one line out, so a line can count the units on the
            // others.
            var units = Details.Where(p => p.ProductID == productID && p.PackageID == packageID && p.InventoryLocationID == inventoryLocationID && (!ignoreInvoiceDetailID.HasValue || p.ID != ignoreInvoiceDetailID.Value)).Sum(p => (double?)p.Units);
            if (units == null) return 0;
            return units.Value;
        }

        /// <summary>
        /// Builds a detached invoice from stored values. The object initializer runs the setters in
        /// the listed order, so their handlers fire. Complete is the first assignment to reach
        /// OnCompleteChanged, so _OriginalComplete takes the given value, and once it is true, the
        /// refreshes started by later setters return at once.
        /// </summary>
        public static Invoice CreateInvoice(Guid id, DateTime modified, long number, DateTime date, DateTime entryDate, decimal subTotal, decimal tax1, decimal tax2, decimal grandTotal, decimal interestAssigned, bool complete, string message, decimal shippingCost, decimal deductionsPre, decimal deductionsPost, decimal tradeInTotal, string prefix, string creditCardNo, string paymentTrxResponse, string shippingAddressAttentionTo, string shippingAddressIdentifier, float exchangeRate, bool thirdPartyBillingEnabled, decimal rounding, Guid contactID, Guid companyDivisionID, Guid enteredByID, bool requireSignature)
        {
            return new Invoice()
            {
                ID = id,
                Modified = modified,
                Number = number,
                Date = date,
                EntryDate = entryDate,
                SubTotal = subTotal,
                Tax1 = tax1,
                Tax2 = tax2,
                GrandTotal = grandTotal,
                InterestAssigned = interestAssigned,
                Complete = complete,
                Message = message,
                ShippingCost = shippingCost,
                DeductionsPre = deductionsPre,
                DeductionsPost = deductionsPost,
                TradeInTotal = tradeInTotal,
                Prefix = prefix,
                CreditCardNo = creditCardNo,
                PaymentTrxResponse = paymentTrxResponse,
                ShippingAddressAttentionTo = shippingAddressAttentionTo,
                ShippingAddressIdentifier = shippingAddressIdentifier,
                ExchangeRate = exchangeRate,
                ThirdPartyBillingEnabled = thirdPartyBillingEnabled,
                Rounding = rounding,
                ContactID = contactID,
                CompanyDivisionID = companyDivisionID,
                EnteredByID = enteredByID,
                RequireSignature = requireSignature
            };
        }

        #endregion

        #region entity properties

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ID
        {
            get { return _ID; }
            // Only this setter skips an assignment of the same value. ReportPropertyChanging and
            // ReportPropertyChanged let the context track the key change.
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                // Like most setters here, it reports a change even when the value is the same.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public long Number
        {
            get { return _Number; }
            set
            {
                ReportPropertyChanging("Number");
                _Number = StructuralObject.SetValidValue(value, "Number");
                ReportPropertyChanged("Number");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
                // The handler runs after the change is reported, so UpdateExchangeRate sees the
                // new date.
                OnDateChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime EntryDate
        {
            get { return _EntryDate; }
            set
            {
                ReportPropertyChanging("EntryDate");
                _EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
                ReportPropertyChanged("EntryDate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal SubTotal
        {
            get { return _SubTotal; }
            set
            {
                ReportPropertyChanging("SubTotal");
                _SubTotal = StructuralObject.SetValidValue(value, "SubTotal");
                ReportPropertyChanged("SubTotal");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Tax1
        {
            get { return _Tax1; }
            set
            {
                ReportPropertyChanging("Tax1");
                _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                ReportPropertyChanged("Tax1");
                // Tax1 and Tax2 trigger a grand-total refresh on assignment, except while Refresh
                // itself is writing them.
                OnTax1Changed();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Tax2
        {
            get { return _Tax2; }
            set
            {
                ReportPropertyChanging("Tax2");
                _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                ReportPropertyChanged("Tax2");
                OnTax2Changed();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal GrandTotal
        {
            get { return _GrandTotal; }
            set
            {
                ReportPropertyChanging("GrandTotal");
                _GrandTotal = StructuralObject.SetValidValue(value, "GrandTotal");
                ReportPropertyChanged("GrandTotal");
                // The event check in OnGrandTotalChanged runs on every assignment, including those
                // made by Refresh.
                OnGrandTotalChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal InterestAssigned
        {
            get { return _InterestAssigned; }
            set
            {
                ReportPropertyChanging("InterestAssigned");
                _InterestAssigned = StructuralObject.SetValidValue(value, "InterestAssigned");
                ReportPropertyChanged("InterestAssigned");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Complete
        {
            get { return _Complete; }
            set
            {
                ReportPropertyChanging("Complete");
                _Complete = StructuralObject.SetValidValue(value, "Complete");
                ReportPropertyChanged("Complete");
                // OnCompleteChanged records only the first value assigned.
                OnCompleteChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Message
        {
            get { return _Message; }
            set
            {
                ReportPropertyChanging("Message");
                // The false argument marks Message as non-nullable, which is why the factories
                // start it as an empty string.
                _Message = StructuralObject.SetValidValue(value, false, "Message");
                ReportPropertyChanged("Message");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal ShippingCost
        {
            get { return _ShippingCost; }
            set
            {
                ReportPropertyChanging("ShippingCost");
                _ShippingCost = StructuralObject.SetValidValue(value, "ShippingCost");
                ReportPropertyChanged("ShippingCost");
                // The handler rounds the cost to two places, except when _Updating is set.
                OnShippingCostChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string PO
        {
            get { return _PO; }
            set
            {
                ReportPropertyChanging("PO");
                _PO = StructuralObject.SetValidValue(value, true, "PO");
                ReportPropertyChanged("PO");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal DeductionsPre
        {
            get { return _DeductionsPre; }
            set
            {
                ReportPropertyChanging("DeductionsPre");
                _DeductionsPre = StructuralObject.SetValidValue(value, "DeductionsPre");
                ReportPropertyChanged("DeductionsPre");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal DeductionsPost
        {
            get { return _DeductionsPost; }
            set
            {
                ReportPropertyChanging("DeductionsPost");
                _DeductionsPost = StructuralObject.SetValidValue(value, "DeductionsPost");
                ReportPropertyChanged("DeductionsPost");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? BDCRepID
        {
            get { return _BDCRepID; }
            set
            {
                ReportPropertyChanging("BDCRepID");
                _BDCRepID = StructuralObject.SetValidValue(value, "BDCRepID");
                ReportPropertyChanged("BDCRepID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesRepID
        {
            get { return _SalesRepID; }
            set
            {
                ReportPropertyChanging("SalesRepID");
                _SalesRepID = StructuralObject.SetValidValue(value, "SalesRepID");
                ReportPropertyChanged("SalesRepID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal TradeInTotal
        {
            get { return _TradeInTotal; }
            set
            {
                ReportPropertyChanging("TradeInTotal");
                _TradeInTotal = StructuralObject.SetValidValue(value, "TradeInTotal");
                ReportPropertyChanged("TradeInTotal");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string BillToAddress
        {
            get { return _BillToAddress; }
            set
            {
                ReportPropertyChanging("BillToAddress");
                _BillToAddress = StructuralObject.SetValidValue(value, true, "BillToAddress");
                ReportPropertyChanged("BillToAddress");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShipToAddress
        {
            get { return _ShipToAddress; }
            set
            {
                ReportPropertyChanging("ShipToAddress");
                _ShipToAddress = StructuralObject.SetValidValue(value, true, "ShipToAddress");
                ReportPropertyChanged("ShipToAddress");
                // A new ship-to address refreshes shipping and taxes.
                OnShipToAddressChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? MemberProductID
        {
            get { return _MemberProductID; }
            set
            {
                ReportPropertyChanging("MemberProductID");
                _MemberProductID = StructuralObject.SetValidValue(value, "MemberProductID");
                ReportPropertyChanged("MemberProductID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? MemberBillingCycleID
        {
            get { return _MemberBillingCycleID; }
            set
            {
                ReportPropertyChanging("MemberBillingCycleID");
                _MemberBillingCycleID = StructuralObject.SetValidValue(value, "MemberBillingCycleID");
                ReportPropertyChanged("MemberBillingCycleID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Prefix
        {
            get { return _Prefix; }
            set
            {
                ReportPropertyChanging("Prefix");
                _Prefix = StructuralObject.SetValidValue(value, false, "Prefix");
                ReportPropertyChanged("Prefix");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string AuthorizationCode
        {
            get { return _AuthorizationCode; }
            set
            {
                ReportPropertyChanging("AuthorizationCode");
                _AuthorizationCode = StructuralObject.SetValidValue(value, true, "AuthorizationCode");
                ReportPropertyChanged("AuthorizationCode");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string CardVerificationNo
        {
            get { return _CardVerificationNo; }
            set
            {
                ReportPropertyChanging("CardVerificationNo");
                _CardVerificationNo = StructuralObject.SetValidValue(value, true, "CardVerificationNo");
                ReportPropertyChanged("CardVerificationNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string CreditCardExpiry
        {
            get { return _CreditCardExpiry; }
            set
            {
                ReportPropertyChanging("CreditCardExpiry");
                _CreditCardExpiry = StructuralObject.SetValidValue(value, true, "CreditCardExpiry");
                ReportPropertyChanged("CreditCardExpiry");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string CreditCardNo
        {
            get { return _CreditCardNo; }
            set
            {
                ReportPropertyChanging("CreditCardNo");
                // Declared non-nullable, so CreateInvoice(DataContext) starts it as an empty
                // string.
                _CreditCardNo = StructuralObject.SetValidValue(value, false, "CreditCardNo");
                ReportPropertyChanged("CreditCardNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string NameOnCard
        {
            get { return _NameOnCard; }
            set
            {
                ReportPropertyChanging("NameOnCard");
                _NameOnCard = StructuralObject.SetValidValue(value, true, "NameOnCard");
                ReportPropertyChanged("NameOnCard");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? PaymentCleared
        {
            get { return _PaymentCleared; }
            set
            {
                ReportPropertyChanging("PaymentCleared");
                _PaymentCleared = StructuralObject.SetValidValue(value, "PaymentCleared");
                ReportPropertyChanged("PaymentCleared");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PaymentTypeID
        {
            get { return _PaymentTypeID; }
            set
            {
                ReportPropertyChanging("PaymentTypeID");
                _PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
                ReportPropertyChanged("PaymentTypeID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string PaymentTrxResponse
        {
            get { return _PaymentTrxResponse; }
            set
            {
                ReportPropertyChanging("PaymentTrxResponse");
                _PaymentTrxResponse = StructuralObject.SetValidValue(value, false, "PaymentTrxResponse");
                ReportPropertyChanged("PaymentTrxResponse");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ShippingAddressAttentionTo
        {
            get { return _ShippingAddressAttentionTo; }
            set
            {
                ReportPropertyChanging("ShippingAddressAttentionTo");
                _ShippingAddressAttentionTo = StructuralObject.SetValidValue(value, false, "ShippingAddressAttentionTo");
                ReportPropertyChanged("ShippingAddressAttentionTo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ShippingAddressIdentifier
        {
            get { return _ShippingAddressIdentifier; }
            set
            {
                ReportPropertyChanging("ShippingAddressIdentifier");
                _ShippingAddressIdentifier = StructuralObject.SetValidValue(value, false, "ShippingAddressIdentifier");
                ReportPropertyChanged("ShippingAddressIdentifier");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Currency
        {
            get { return _Currency; }
            set
            {
                ReportPropertyChanging("Currency");
                _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                ReportPropertyChanged("Currency");
                // Currency looks up a new exchange rate, provided a division is set and _Updating
                // is clear.
                OnCurrencyChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public float ExchangeRate
        {
            get { return _ExchangeRate; }
            set
            {
                ReportPropertyChanging("ExchangeRate");
                // No handler is attached, so changing the rate rescales the Display* values but
                // leaves the stored totals as they are.
                _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                ReportPropertyChanged("ExchangeRate");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? ShippingAddressIsResidential
        {
            get { return _ShippingAddressIsResidential; }
            set
            {
                ReportPropertyChanging("ShippingAddressIsResidential");
                _ShippingAddressIsResidential = StructuralObject.SetValidValue(value, "ShippingAddressIsResidential");
                ReportPropertyChanged("ShippingAddressIsResidential");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WorkstationID
        {
            get { return _WorkstationID; }
            set
            {
                ReportPropertyChanging("WorkstationID");
                _WorkstationID = StructuralObject.SetValidValue(value, "WorkstationID");
                ReportPropertyChanged("WorkstationID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? FreightTermID
        {
            get { return _FreightTermID; }
            set
            {
                ReportPropertyChanging("FreightTermID");
                _FreightTermID = StructuralObject.SetValidValue(value, "FreightTermID");
                ReportPropertyChanged("FreightTermID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterSourceCode
        {
            get { return _ImporterSourceCode; }
            set
            {
                ReportPropertyChanging("ImporterSourceCode");
                _ImporterSourceCode = StructuralObject.SetValidValue(value, true, "ImporterSourceCode");
                ReportPropertyChanged("ImporterSourceCode");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterMerchantOrderRef
        {
            get { return _ImporterMerchantOrderRef; }
            set
            {
                ReportPropertyChanging("ImporterMerchantOrderRef");
                _ImporterMerchantOrderRef = StructuralObject.SetValidValue(value, true, "ImporterMerchantOrderRef");
                ReportPropertyChanged("ImporterMerchantOrderRef");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterStoreMerchantNo
        {
            get { return _ImporterStoreMerchantNo; }
            set
            {
                ReportPropertyChanging("ImporterStoreMerchantNo");
                _ImporterStoreMerchantNo = StructuralObject.SetValidValue(value, true, "ImporterStoreMerchantNo");
                ReportPropertyChanged("ImporterStoreMerchantNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? CompanyDivisionWebSiteID
        {
            get { return _CompanyDivisionWebSiteID; }
            set
            {
                ReportPropertyChanging("CompanyDivisionWebSiteID");
                _CompanyDivisionWebSiteID = StructuralObject.SetValidValue(value, "CompanyDivisionWebSiteID");
                ReportPropertyChanged("CompanyDivisionWebSiteID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ThirdPartyAccountNo
        {
            get { return _ThirdPartyAccountNo; }
            set
            {
                ReportPropertyChanging("ThirdPartyAccountNo");
                _ThirdPartyAccountNo = StructuralObject.SetValidValue(value, true, "ThirdPartyAccountNo");
                ReportPropertyChanged("ThirdPartyAccountNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ThirdPartyBillingAddress
        {
            get { return _ThirdPartyBillingAddress; }
            set
            {
                ReportPropertyChanging("ThirdPartyBillingAddress");
                _ThirdPartyBillingAddress = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAddress");
                ReportPropertyChanged("ThirdPartyBillingAddress");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool ThirdPartyBillingEnabled
        {
            get { return _ThirdPartyBillingEnabled; }
            set
            {
                ReportPropertyChanging("ThirdPartyBillingEnabled");
                _ThirdPartyBillingEnabled = StructuralObject.SetValidValue(value, "ThirdPartyBillingEnabled");
                ReportPropertyChanged("ThirdPartyBillingEnabled");
                // Refreshes shipping, which becomes zero when third-party billing is enabled.
                OnThirdPartyBillingEnabledChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Rounding
        {
            get { return _Rounding; }
            set
            {
                ReportPropertyChanging("Rounding");
                // Refresh writes the _Rounding field directly rather than going through this
                // setter.
                _Rounding = StructuralObject.SetValidValue(value, "Rounding");
                ReportPropertyChanged("Rounding");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesTax1ID
        {
            get { return _SalesTax1ID; }
            set
            {
                ReportPropertyChanging("SalesTax1ID");
                _SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
                ReportPropertyChanged("SalesTax1ID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? SalesTax2ID
        {
            get { return _SalesTax2ID; }
            set
            {
                ReportPropertyChanging("SalesTax2ID");
                _SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
                ReportPropertyChanged("SalesTax2ID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid ContactID
        {
            get { return _ContactID; }
            set
            {
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
                // The contact handler copies addresses and recomputes taxes unless _Updating is
                // set.
                OnContactIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WarehouseID
        {
            get { return _WarehouseID; }
            set
            {
                // The old value is captured before the field changes, so the Changed handler can
                // move the lines that were on it.
                OnWarehouseIDChanging(value);
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid CompanyDivisionID
        {
            get { return _CompanyDivisionID; }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                // The division handler runs a full refresh, rounds costs and updates the exchange
                // rate.
                OnCompanyDivisionIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ShippingMethodID
        {
            get { return _ShippingMethodID; }
            set
            {
                ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                ReportPropertyChanged("ShippingMethodID");
                // A new shipping method refreshes the subtotal, shipping and taxes.
                OnShippingMethodIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ContactPersonID
        {
            get { return _ContactPersonID; }
            set
            {
                ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                ReportPropertyChanged("ContactPersonID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid EnteredByID
        {
            get { return _EnteredByID; }
            set
            {
                ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                ReportPropertyChanged("EnteredByID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ReferredByID
        {
            get { return _ReferredByID; }
            set
            {
                ReportPropertyChanging("ReferredByID");
                _ReferredByID = StructuralObject.SetValidValue(value, "ReferredByID");
                ReportPropertyChanged("ReferredByID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PaymentTermID
        {
            get { return _PaymentTermID; }
            set
            {
                ReportPropertyChanging("PaymentTermID");
                _PaymentTermID = StructuralObject.SetValidValue(value, "PaymentTermID");
                ReportPropertyChanged("PaymentTermID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool RequireSignature
        {
            get { return _RequireSignature; }
            set
            {
                ReportPropertyChanging("RequireSignature");
                _RequireSignature = StructuralObject.SetValidValue(value, "RequireSignature");
                ReportPropertyChanged("RequireSignature");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? Discount
        {
            get { return _Discount; }
            set
            {
                ReportPropertyChanging("Discount");
                _Discount = StructuralObject.SetValidValue(value, "Discount");
                ReportPropertyChanged("Discount");
                // The Discount handler refreshes only attached invoices that are not in the
                // Unchanged state.
                OnDiscountChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShippingAddressPhoneNumber
        {
            get { return _ShippingAddressPhoneNumber; }
            set
            {
                ReportPropertyChanging("ShippingAddressPhoneNumber");
                _ShippingAddressPhoneNumber = StructuralObject.SetValidValue(value, true, "ShippingAddressPhoneNumber");
                ReportPropertyChanged("ShippingAddressPhoneNumber");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? POSTableID
        {
            get { return _POSTableID; }
            set
            {
                ReportPropertyChanging("POSTableID");
                _POSTableID = StructuralObject.SetValidValue(value, "POSTableID");
                ReportPropertyChanged("POSTableID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShippingAddressCounty
        {
            get { return _ShippingAddressCounty; }
            set
            {
                ReportPropertyChanging("ShippingAddressCounty");
                _ShippingAddressCounty = StructuralObject.SetValidValue(value, true, "ShippingAddressCounty");
                ReportPropertyChanged("ShippingAddressCounty");
            }
        }

        #endregion

        #region navigation properties

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_Invoices_CompanyDivisions", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            // Reads and writes the related division through the relationship manager.
            // CompanyDivisionID above is the scalar key of the same relationship.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_Invoices_CompanyDivisions", "CompanyDivision").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_Invoices_CompanyDivisions", "CompanyDivision").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_Invoices_CompanyDivisions", "CompanyDivision"); }
            set
            {
                // A null value is ignored. A non-null value is attached through
                // InitializeRelatedReference, which lets a serialized reference be restored.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_Invoices_CompanyDivisions", "CompanyDivision", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDeductions_Invoices", "InvoiceDeductions")]
        public EntityCollection<InvoiceDeduction> Deductions
        {
            // Saved posts each deduction of Type 0 or 1 to its own GL account.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDeduction>("Callator.FK_InvoiceDeductions_Invoices", "InvoiceDeductions"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDeduction>("Callator.FK_InvoiceDeductions_Invoices", "InvoiceDeductions", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_Invoices_Members", "Contact")]
        public Contact Contact
        {
            // Contact and ReferredBy both point to a Contact, but through different relationships.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Invoices_Members", "Contact").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Invoices_Members", "Contact").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Contact> ContactReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_Invoices_Members", "Contact"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_Invoices_Members", "Contact", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_Invoices_Warehouses", "Warehouse")]
        public Warehouse Warehouse
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Invoices_Warehouses", "Warehouse").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Invoices_Warehouses", "Warehouse").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Warehouse> WarehouseReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_Invoices_Warehouses", "Warehouse"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_Invoices_Warehouses", "Warehouse", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceTradeIns_Invoices", "InvoiceTradeIns")]
        public EntityCollection<InvoiceTradeIn> TradeIns
        {
            // Saved puts each trade-in that has a warehouse into stock.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceTradeIn>("Callator.FK_InvoiceTradeIns_Invoices", "InvoiceTradeIns"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceTradeIn>("Callator.FK_InvoiceTradeIns_Invoices", "InvoiceTradeIns", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxInvoice", "CompanyDivisionSalesTax")]
        public CompanyDivisionSalesTax SalesTax1
        {
            // SalesTax1 and SalesTax2 share one entity type but use separate relationships; Saved
            // posts Tax1 and Tax2 only when the matching one is set.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice", "CompanyDivisionSalesTax").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice", "CompanyDivisionSalesTax").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<CompanyDivisionSalesTax> SalesTax1Reference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice", "CompanyDivisionSalesTax"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice", "CompanyDivisionSalesTax", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionSalesTaxInvoice1", "CompanyDivisionSalesTax")]
        public CompanyDivisionSalesTax SalesTax2
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice1", "CompanyDivisionSalesTax").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice1", "CompanyDivisionSalesTax").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<CompanyDivisionSalesTax> SalesTax2Reference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice1", "CompanyDivisionSalesTax"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxInvoice1", "CompanyDivisionSalesTax", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ShippingMethodInvoice", "ShippingMethod")]
        public ShippingMethod ShippingMethod
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodInvoice", "ShippingMethod").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodInvoice", "ShippingMethod").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodInvoice", "ShippingMethod"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodInvoice", "ShippingMethod", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "PaymentTermInvoice", "PaymentTerm")]
        public PaymentTerm PaymentTerm
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermInvoice", "PaymentTerm").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermInvoice", "PaymentTerm").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<PaymentTerm> PaymentTermReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermInvoice", "PaymentTerm"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerm>("Callator.PaymentTermInvoice", "PaymentTerm", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ContactPersonInvoice", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonInvoice", "ContactPerson").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonInvoice", "ContactPerson").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonInvoice", "ContactPerson"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonInvoice", "ContactPerson", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeInvoice", "Employee")]
        public Employee EnteredBy
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeInvoice", "Employee").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeInvoice", "Employee").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Employee> EnteredByReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeInvoice", "Employee"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeInvoice", "Employee", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ContactInvoice", "Contact")]
        public Contact ReferredBy
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactInvoice", "Contact").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactInvoice", "Contact").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Contact> ReferredByReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactInvoice", "Contact"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactInvoice", "Contact", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "InvoiceCreditMemo", "CreditMemo")]
        public EntityCollection<CreditMemo> CreditMemoes
        {
            // Credit memos linked to this invoice; nothing in this class reads them.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemo>("Callator.InvoiceCreditMemo", "CreditMemo"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemo>("Callator.InvoiceCreditMemo", "CreditMemo", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetails_Invoices", "InvoiceDetail")]
        public EntityCollection<InvoiceDetail> Details
        {
            // The constructor subscribes to this collection's add and remove events, which drive
            // the drop-ship fee and Refresh.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.FK_InvoiceDetails_Invoices", "InvoiceDetail"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.FK_InvoiceDetails_Invoices", "InvoiceDetail", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "InvoiceEmployeeTime", "EmployeeTime")]
        public EntityCollection<EmployeeTime> TimeSheet
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeTime>("Callator.InvoiceEmployeeTime", "EmployeeTime"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeTime>("Callator.InvoiceEmployeeTime", "EmployeeTime", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "PaymentTypeInvoice", "PaymentType")]
        public PaymentType PaymentType
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeInvoice", "PaymentType").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeInvoice", "PaymentType").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<PaymentType> PaymentTypeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypeInvoice", "PaymentType"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.PaymentTypeInvoice", "PaymentType", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceCoupons_Invoices", "InvoiceCoupon")]
        public EntityCollection<InvoiceCoupon> Coupons
        {
            // The constructor subscribes to this collection too; Refresh with the Coupons option
            // loads and applies its entries.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceCoupon>("Callator.FK_InvoiceCoupons_Invoices", "InvoiceCoupon"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceCoupon>("Callator.FK_InvoiceCoupons_Invoices", "InvoiceCoupon", value);
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_RecurringInvoiceRunDetails_Invoices", "RecurringInvoiceRunDetail")]
        public EntityCollection<RecurringInvoiceRunDetail> RecurringInvoiceRunDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "RecurringInvoiceRunDetail"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_Invoices", "RecurringInvoiceRunDetail", value);
            }
        }

        #endregion

    }
}
