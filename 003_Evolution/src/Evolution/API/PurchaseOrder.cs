/*
 * Models a purchase order as an Entity Framework entity whose money fields are stored values, with
 * Display properties that convert them by ExchangeRate. Setters for the contact, the division and
 * the tax, shipping, customs and discount amounts call change hooks that run Refresh, which
 * rebuilds SubTotal, GrandTotal and Rounding from the detail lines; adding or removing lines in
 * Details does the same. Setting Currency looks up a dated rate and assigns ExchangeRate, whose
 * setter first rewrites each line's Cost. The shared _Updating flag silences hooks and events
 * while factories fill in an order. Saving validates, Saved numbers the order, and ProcessWarnings
 * checks supplier minimums.
 */
#region Using Directives

using System;
using System.Linq;
using Caltanex;

#endregion

namespace Evolution.API
{
    /// <summary>
    /// Represents a purchase order
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="PurchaseOrder")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class PurchaseOrder : CallatorObject, IObjectWarnings, ICallatorObject
    {
      
         #region Events

        /// <summary>
        /// Raised by OnContactIDChanged after a ContactID assignment, once Refresh has rebuilt the
        /// totals, so handlers read current figures; not raised while _Updating is true.
        /// </summary>
        public event EventHandler<EventArgs> ContactChanged;
        /// <summary>
        /// Raised by OnCompanyDivisionIDChanged after CompanyDivisionID is assigned, and after
        /// Refresh has run; suppressed while _Updating is true, as it is during the supplier
        /// factory.
        /// </summary>
        public event EventHandler<EventArgs> CompanyDivisionChanged;
        /// <summary>
        /// This and the three events below are raised by the matching On...Changed hook after their
        /// date property's setter stores the value and reports the change; none of them recompute
        /// totals, and all are skipped while _Updating is true.
        /// </summary>
        public event EventHandler<EventArgs> AuthorizedOnChanged;
        public event EventHandler<EventArgs> OrderedOnChanged;
        public event EventHandler<EventArgs> CompletedOnChanged;
        public event EventHandler<EventArgs> CancelledOnChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public PurchaseOrder()
        {
            // Hooks line changes to the totals: once subscribed, adding or removing a
            // PurchaseOrderDetail in Details calls Refresh. The subscription is made per instance,
            // so every order built through new, including each factory below, gets it.
            Details.AssociationChanged += Details_AssociationChanged;
        }

        /// <summary>
        /// Keeps SubTotal, GrandTotal and Rounding in step with the lines when a detail is added to
        /// or removed from Details, by delegating the arithmetic to Refresh.
        /// </summary>
        private void Details_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // _Updating is the single switch that silences every change hook and event in this
            // class; anything that sets it to true must set it back to false, or totals stop
            // updating. Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == System.ComponentModel.CollectionChangeAction.Refresh) { return; }
            Refresh();
        }

        /// <summary>
        /// Raised after the CancelledOn setter has stored and reported the new value; it does not
        /// touch totals, so cancelling or un-cancelling leaves SubTotal and GrandTotal as they
        /// were.
        /// </summary>
        private void OnCancelledOnChanged()
        {
            if (_Updating) { return; }

            // Raise Event
            if (CancelledOnChanged != null)
            {
                CancelledOnChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Converts the stored GrandTotal by dividing by ExchangeRate: a GrandTotal of 150 with a
        /// rate of 1.5 reads as 100. Read-only, because GrandTotal is produced by Refresh rather
        /// than entered.
        /// </summary>
        public decimal DisplayGrandTotal
        {
            get
            {
                return (GrandTotal / ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Same conversion for SubTotal, for example 300 at a rate of 1.5 reads as 200. SubTotal
        /// itself is the sum of the line totals computed in Refresh.
        /// </summary>
        public decimal DisplaySubTotal
        {
            get
            {
                return (SubTotal / ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Round trip between entered and stored customs: reading divides by ExchangeRate, writing
        /// multiplies by it. With a rate of 1.5, setting 100 stores 150 and reading gives 100 back.
        /// </summary>
        public decimal DisplayCustoms
        {
            get
            {
                return (Customs / ExchangeRate.ToDecimal());
            }
            set
            {
                // Goes through the Customs setter rather than the field, so OnCustomsChanged runs
                // and Refresh adds the new amount into GrandTotal unless _Updating is set.
                Customs = (value * ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Entered taxes are multiplied by ExchangeRate before storing, and stored taxes are
        /// divided by it when read; the write goes through Taxes so the totals are refreshed.
        /// </summary>
        public decimal DisplayTaxes
        {
            get
            {
                return (Taxes / ExchangeRate.ToDecimal());
            }
            set
            {
                Taxes = (value * ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Same pattern for shipping: for example, 20 entered at a rate of 1.25 is stored as 25,
        /// and the ShippingCost setter then calls Refresh.
        /// </summary>
        public decimal DisplayShippingCost
        {
            get
            {
                return (ShippingCost / ExchangeRate.ToDecimal());
            }
            set
            {
                ShippingCost = (value * ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Same pattern for discounts; the stored Discounts value is the one Refresh subtracts when
        /// it builds GrandTotal.
        /// </summary>
        public decimal DisplayDiscounts
        {
            get
            {
                return (Discounts / ExchangeRate.ToDecimal());
            }
            set
            {
                // Assigning through Discounts triggers OnDiscountsChanged and so Refresh, unless
                // _Updating is true.
                Discounts = (value * ExchangeRate.ToDecimal());
            }
        }

        /// <summary>
        /// Joins Prefix and Number without a separator: a prefix of "PO" and Number 42 give "PO42".
        /// Before Saved assigns a number, Number is 0 and the result ends in "0".
        /// </summary>
        public string Identifier
        {
            get
            {
                return Prefix + Number.ToString();
            }
        }

        /// <summary>
        /// Recomputes totals before raising CompanyDivisionChanged, so a handler that reads
        /// GrandTotal sees values that include the current lines and amounts.
        /// </summary>
        private void OnCompanyDivisionIDChanged()
        {
            if (_Updating) { return; }

            Refresh();
                        
            // Raise event
            if (CompanyDivisionChanged != null)
            {
                CompanyDivisionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same order as for the division: Refresh first, then ContactChanged. The supplier factory
        /// sets _Updating around its ContactID assignment, so neither happens there.
        /// </summary>
        private void OnContactIDChanged()
        {
            if (_Updating) { return; }

            Refresh();

            // Raise event
            if (ContactChanged != null)
            {
                ContactChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The four amount hooks below share this shape: each lets Refresh fold the new amount into
        /// GrandTotal and Rounding, and each is skipped while _Updating is true.
        /// </summary>
        private void OnShippingCostChanged()
        {
            if (_Updating) { return; }
            Refresh();
        }

        private void OnCustomsChanged()
        {
            if (_Updating) { return; }
            Refresh();
        }

        private void OnDiscountsChanged()
        {
            if (_Updating) { return; }
            Refresh();
        }

        private void OnTaxesChanged()
        {
            if (_Updating) { return; }
            Refresh();
        }

        /// <summary>
        /// Backing field for ExchangeRate. Starting at 1.0 means a new order's Display values equal
        /// its stored values until a currency with a rate is chosen.
        /// </summary>
        private float _ExchangeRate = 1.0f;

        /// <summary>
        /// Runs after Currency is stored. It resolves the exchange rate for the company owning the
        /// division, valid on the order's CreatedOn, and assigns it through the ExchangeRate
        /// property so line costs are rewritten as well.
        /// </summary>
        private void OnCurrencyChanged()
        {
            if (_Updating) { return; }

            // Without a division there is no company to look a rate up for, so ExchangeRate keeps
            // its current value.
            if (CompanyDivision == null) return;

            // CompanyDivision.ParentCompany must be non-null here, since its ID is read without a
            // check.
            Guid CompanyID = CompanyDivision.ParentCompany.ID;
            // Picks the rate whose window contains CreatedOn: a row with DateFrom on the first of
            // a month and a null DateTo matches any order created on or after that day, while one
            // whose DateTo is before CreatedOn is excluded. FirstOrDefault yields 0 when nothing
            // matches.
            float rate = (from er in DataContext.CompanyExchangeRateSet where er.Company.ID == CompanyID && er.Currency == Currency && er.DateFrom <= CreatedOn && (er.DateTo == null || er.DateTo >= CreatedOn) select er.ExchangeRate).FirstOrDefault();
            // A missing rate (0) becomes 1.0, so the Display properties, which divide by
            // ExchangeRate, are not handed a zero divisor along this path.
            ExchangeRate = rate == 0.0f ? 1.0f : rate;
        }

        /// <summary>
        /// Called by the ExchangeRate setter before the new value is stored or reported. It has no
        /// _Updating check, so it runs even while the factories have hooks switched off.
        /// </summary>
        private void OnExchangeRateChanging(float value)
        {
            // A zero rate leaves every line's Cost unchanged.
            if (value == 0.0) return;
            // Resets each line's stored Cost from its DisplayCost times the incoming rate: a
            // DisplayCost of 10 with a new rate of 1.25 gives a Cost of 12.5.
            Details.ForEach(d => d.Cost = d.DisplayCost * value.ToDecimal());
        }

        /// <summary>
        /// Raised after AuthorizedOn is stored. AuthorizedOn also gates two other checks: the
        /// shipping-method rule in Saving and every check in ProcessWarnings.
        /// </summary>
        private void OnAuthorizedOnChanged()
        {
            if (_Updating) { return; }

            // Raise event
            if (AuthorizedOnChanged != null)
            {
                AuthorizedOnChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised after OrderedOn is stored; no totals or validation depend on it here.
        /// </summary>
        private void OnOrderedOnChanged()
        {
            if (_Updating) { return; }

            // Raise event
            if (OrderedOnChanged != null)
            {
                OrderedOnChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised after CompletedOn is stored; like the other date hooks it is silent while
        /// _Updating is true.
        /// </summary>
        private void OnCompletedOnChanged()
        {
            if (_Updating) { return; }

            // Raise event
            if (CompletedOnChanged != null)
            {
                CompletedOnChanged(this, EventArgs.Empty);
            }
            
        }

        #endregion

        #region Dao Methods

        /// <summary>
        /// Recomputes SubTotal from the lines, then GrandTotal and Rounding from SubTotal and the
        /// four adjustment amounts. The SubTotal and GrandTotal setters have no hooks, so assigning
        /// them here does not call Refresh again.
        /// </summary>
        public override void Refresh()
        {
            if (_Updating) { return; }

            // With no lines the sum is 0, so SubTotal becomes 0 and GrandTotal is built from the
            // adjustment amounts alone.
            SubTotal = (from pd in Details select pd.Total).Sum().ToDecimal();
            // Unrounded total: lines plus taxes, shipping and customs, less discounts.
            Decimal m = SubTotal + Taxes + ShippingCost - Discounts + Customs;
            // Rounds to two decimal places with midpoints going away from zero: an unrounded
            // 113.005 (SubTotal 100.004, Taxes 10, ShippingCost 5, Discounts 2, Customs 0.001)
            // becomes 113.01.
            GrandTotal = Math.Round(m, 2, MidpointRounding.AwayFromZero);
            // Keeps the difference made by rounding; in the example it is 113.01 minus 113.005, or
            // 0.005. It is written to the field, so no property change is reported for Rounding
            // here.
            _Rounding = GrandTotal - m;
        }

        /// <summary>
        /// A Number of 0 marks an order that has not been numbered yet; once it holds any other
        /// value it is kept, so calling this again does not renumber the order.
        /// </summary>
        public override UpdateResults Saved()
        {
            //Number
            if (_Number == 0)
            {
                // Set through Number, so the change is written with the order.
                Number = Company.returnPONo();
            }
           
            // Reports success whether or not a number was assigned.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Runs every check rather than stopping at the first failure, so all problems are added
        /// through AddError together; the result is Invalid if any check failed.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults Is_Valid = ValidationResults.Valid;

            // A shipping method is required only once the order is authorised and at least one
            // line has a product that cannot be sold without inventory. Lines with no Product do
            // not count toward this.
            if (ShippingMethodID == null && AuthorizedOn != null && Details.Where(d => d.Product != null && d.Product.CanSellWithoutInventory == false).Count() > 0)
            {
                AddError("ShippingMethodID", "Please select a shipping method");
                Is_Valid = ValidationResults.Invalid;
            }

            // An empty Guid means no division was chosen; the base factory sets the division from
            // its argument, so an empty argument ends up here.
            if (CompanyDivisionID == Guid.Empty)
            {
                AddError("CompanyDivisionID", "Please select a division");
                Is_Valid = ValidationResults.Invalid;
            }

            // Same rule for the contact: Guid.Empty counts as not selected.
            if (ContactID == Guid.Empty)
            {
                AddError("ContactID", "Please select a contact"); 
                Is_Valid = ValidationResults.Invalid;
            }

            // An order needs at least one line; this error is added without a property name,
            // unlike the three above.
            if (Details.Count() == 0)
            {
                AddError("Please enter at least one item for the purchase order");
                Is_Valid = ValidationResults.Invalid;
            }

            // Valid only if none of the four checks set Invalid.
            return Is_Valid;
        }

        /// <summary>
        /// Builds an order for a supplier: the base factory creates and registers it, then the
        /// contact and the supplier's payment settings are filled in with change hooks switched
        /// off.
        /// </summary>
        public static PurchaseOrder CreatePurchaseOrder(CallatorContainer DataContext, Guid SupplierID, Guid CompanyDivisionID)
        {
            // Instantiate a new purchase order.
            PurchaseOrder po = CreatePurchaseOrder(DataContext, CompanyDivisionID);

            // Silences OnContactIDChanged, so setting the contact neither runs Refresh nor raises
            // ContactChanged during construction.
            po._Updating = true;
            po.ContactID = SupplierID;

            // The payment term and type are copied from the supplier when the Contact reference
            // holds an entity; if it does not, both stay null.
            if (po.Contact != null)
            {
                po.PaymentTermID = po.Contact.SupplierPaymentTermsID;
                po.PaymentTypeID = po.Contact.SupplierPaymentTypeID;
            }

            // Must be reset here; while it stays true, line changes and amount edits no longer
            // update the totals.
            po._Updating = false;

            return po;

        }

        /// <summary>
        /// Creates a new order with a fresh ID, the given division, UTC creation time, zeroed
        /// amounts and empty text fields, and adds it to the supplied context. Most values are
        /// written to backing fields, which skips change reporting and hooks.
        /// </summary>
        public static PurchaseOrder CreatePurchaseOrder(CallatorContainer DataContext, Guid CompanyDivisionID)
        {
            PurchaseOrder po = new PurchaseOrder();
            // The key comes from Database.NewGuid rather than being left empty, so the order has
            // an ID before it is added to the context.
            po._ID = Database.NewGuid();
            // Set through the property, so OnCompanyDivisionIDChanged runs Refresh; with no lines
            // yet, that leaves SubTotal and GrandTotal at 0. No handler can be attached yet to
            // hear the event.
            po.CompanyDivisionID = CompanyDivisionID;           
            // CreatedOn is stored in UTC and later decides which exchange rate OnCurrencyChanged
            // picks.
            po._CreatedOn = DateTime.UtcNow;
            // Description, Notes and Prefix are declared non-nullable, so empty strings are used
            // instead of leaving them null.
            po._Description = string.Empty;
            po._Notes = string.Empty;
            po._SubTotal = 0;
            po._Customs = 0;
            po._Discounts = 0;
            po._GrandTotal = 0;
            po._ShippingCost = 0;
            po._SubTotal = 0;
            po._Taxes = 0;
            po._Terms = string.Empty;
            // A new order starts at status 0.
            po._Status = 0;

            //Lookup Code for Purchase Orders
            po._Prefix = ApplicationSettings.Settings[Evolution.API.Design.ConfigLocation.Database, "Prefix", "", false];

            //Created By
            if (CurrentUser.Employee != null)
            {
                po._CreatedByID = CurrentUser.Employee.ID;
            }

            // Registers the order with the context so it is inserted when the context saves.
            DataContext.AddToPurchaseOrders(po);

            // Leaves the flag cleared so later edits recompute totals and raise events.
            po._Updating = false;

            return po;
        }

        #endregion

        #region Warnings

        // Define the event members.
        public event EventHandler<WarningEventArgs> Warning;

        /// <summary>
        /// Checks an authorised order against the supplier's minimum value, weight and quantity,
        /// builds the warning text, and gives Warning handlers a chance to cancel. Returns false
        /// only when a handler cancels; Warnings holds the text either way.
        /// </summary>
        public bool ProcessWarnings(out string Warnings)
        {
            // Starts empty so an early return reports no warnings.
            Warnings = string.Empty;

            WarningEventArgs e;

            // Orders that are not authorised are never checked.
            if (AuthorizedOn == null) return true;

            // With no contact there are no supplier minimums to compare against, so no warnings
            // are produced.
            if (Contact != null)
            {

                // Compares the stored SubTotal, not DisplaySubTotal, with the supplier's minimum
                // order value; a null minimum skips the check.
                if (Contact.SupplierMinOrderValue != null && SubTotal < Contact.SupplierMinOrderValue.Value)
                {
                    Caltanex.Text.StringEx.Append(ref Warnings, "The Purchase Order does not meet minimum value requirements from the supplier.", "\r\n");
                }

                // Weight counts only lines whose product cannot be sold without inventory and has
                // a positive StockWeight; each such line adds its product's StockWeight once,
                // whatever its Units.
                if (Contact.SupplierMinOrderWeight != null && Details.Where(d => d.Product != null && d.Product.CanSellWithoutInventory == false && d.Product.StockWeight > 0).Sum(d => d.Product.StockWeight).ToSingle() < Contact.SupplierMinOrderWeight.Value)
                {
                    Caltanex.Text.StringEx.Append(ref Warnings, "The Purchase Order does not meeting minimum weight requirements from the supplier.", "\r\n");
                }

                // Quantity is the sum of Units over lines whose product cannot be sold without
                // inventory; lines with no product are left out.
                if (Contact.SupplierMinOrderQty != null && Details.Where(d => d.Product != null && d.Product.CanSellWithoutInventory == false).Sum(d => d.Units).ToDouble() < Contact.SupplierMinOrderQty.Value)
                {
                    Caltanex.Text.StringEx.Append(ref Warnings, "The Purchase Order does not meeting minimum quantity requirements from the supplier.", "\r\n");
                }
             }

            // Raise an event if any Warnings.
            if (Warning != null && Caltanex.Validation.Empty(Warnings) == false)
            {
                // Handlers are raised only when at least one warning was built and someone is
                // subscribed; the same WarningEventArgs instance is shared so any handler can set
                // Cancel.
                e = new WarningEventArgs(Warnings);
                Warning(this, e);
                // A cancel from any handler makes the whole check fail, telling the caller to
                // stop.
                if (e.Cancel) return false;
            }

            // Else, return true.
            return true;
        }

        #endregion


        /// <summary>
        /// Create a new PurchaseOrder object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="taxes">Initial value of the Taxes property.</param>
        /// <param name="shippingCost">Initial value of the ShippingCost property.</param>
        /// <param name="subTotal">Initial value of the SubTotal property.</param>
        /// <param name="grandTotal">Initial value of the GrandTotal property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="customs">Initial value of the Customs property.</param>
        /// <param name="discounts">Initial value of the Discounts property.</param>
        /// <param name="prefix">Initial value of the Prefix property.</param>
        /// <param name="rounding">Initial value of the Rounding property.</param>
        public static PurchaseOrder CreatePurchaseOrder(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactID, global::System.Int64 number, global::System.Byte status, global::System.String description, global::System.DateTime createdOn, global::System.Guid companyDivisionID, global::System.Decimal taxes, global::System.Decimal shippingCost, global::System.Decimal subTotal, global::System.Decimal grandTotal, global::System.String notes, global::System.Decimal customs, global::System.Decimal discounts, global::System.String prefix, global::System.Decimal rounding)
        {
            // Unlike the other two factories, every value goes through its public setter, so
            // change reporting runs and the hooks on ContactID, CompanyDivisionID and the amount
            // properties fire unless _Updating is set. The order is not added to any context here.
            PurchaseOrder purchaseOrder = new PurchaseOrder();
            // Goes through the ID setter, which stores and reports only when the value differs
            // from the current one.
            purchaseOrder.ID = id;
            purchaseOrder.Modified = modified;
            purchaseOrder.ContactID = contactID;
            purchaseOrder.Number = number;
            purchaseOrder.Status = status;
            purchaseOrder.Description = description;
            purchaseOrder.CreatedOn = createdOn;
            purchaseOrder.CompanyDivisionID = companyDivisionID;
            purchaseOrder.Taxes = taxes;
            purchaseOrder.ShippingCost = shippingCost;
            purchaseOrder.SubTotal = subTotal;
            purchaseOrder.GrandTotal = grandTotal;
            purchaseOrder.Notes = notes;
            purchaseOrder.Customs = customs;
            purchaseOrder.Discounts = discounts;
            purchaseOrder.Prefix = prefix;
            purchaseOrder.Rounding = rounding;
            return purchaseOrder;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Entity key. The setter compares first, so assigning the current value reports nothing.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skipping equal values avoids a change report when the same key is assigned
                // again.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this and the other scalar setters report and store even when the
                // value is unchanged.
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// Supplier or contact the order is raised against; Saving treats Guid.Empty as missing.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                ReportPropertyChanging("ContactID");
                _ContactID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
                // The hook runs after the change has been reported and stored, so Refresh and
                // ContactChanged handlers see the new ContactID.
                OnContactIDChanged();
            }
        }
        private global::System.Guid _ContactID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShippingMethodID");
                ReportPropertyChanged("ShippingMethodID");
            }
        }
        private Nullable<global::System.Guid> _ShippingMethodID;
    
        /// <summary>
        /// Running order number; 0 means not yet numbered, and Saved then fills it in. Identifier
        /// appends it to Prefix.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 Number
        {
            get
            {
                return _Number;
            }
            set
            {
                ReportPropertyChanging("Number");
                _Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Number");
                ReportPropertyChanged("Number");
            }
        }
        private global::System.Int64 _Number;
    
        /// <summary>
        /// Stored as a byte, so values range from 0 to 255; new orders from the base factory start
        /// at 0.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Status");
                ReportPropertyChanged("Status");
            }
        }
        private global::System.Byte _Status;
    
        /// <summary>
        /// The true argument marks the column as nullable, so null is accepted here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Terms
        {
            get
            {
                return _Terms;
            }
            set
            {
                ReportPropertyChanging("Terms");
                _Terms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Terms");
                ReportPropertyChanged("Terms");
            }
        }
        private global::System.String _Terms;
    
        /// <summary>
        /// The false argument marks it non-nullable: SetValidValue rejects null, which is why the
        /// factory starts it as an empty string.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// Besides recording creation, this date selects the exchange rate in OnCurrencyChanged;
        /// changing it does not re-run that lookup.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedOn");
                ReportPropertyChanged("CreatedOn");
            }
        }
        private global::System.DateTime _CreatedOn;
    
        /// <summary>
        /// Non-null means authorised: it enables the shipping-method check in Saving and the
        /// supplier checks in ProcessWarnings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> AuthorizedOn
        {
            get
            {
                return _AuthorizedOn;
            }
            set
            {
                ReportPropertyChanging("AuthorizedOn");
                _AuthorizedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AuthorizedOn");
                ReportPropertyChanged("AuthorizedOn");
                OnAuthorizedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _AuthorizedOn;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReceiptStartedOn
        {
            get
            {
                return _ReceiptStartedOn;
            }
            set
            {
                ReportPropertyChanging("ReceiptStartedOn");
                _ReceiptStartedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ReceiptStartedOn");
                ReportPropertyChanged("ReceiptStartedOn");
            }
        }
        private Nullable<global::System.DateTime> _ReceiptStartedOn;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> CompletedOn
        {
            get
            {
                return _CompletedOn;
            }
            set
            {
                ReportPropertyChanging("CompletedOn");
                _CompletedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompletedOn");
                ReportPropertyChanged("CompletedOn");
                OnCompletedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _CompletedOn;
    
        /// <summary>
        /// Required division; its parent company decides which exchange rates apply, and Guid.Empty
        /// fails Saving.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private global::System.Guid _CompanyDivisionID;
    
        /// <summary>
        /// Stored amount, added to GrandTotal by Refresh; the setter's hook recomputes the totals.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Taxes
        {
            get
            {
                return _Taxes;
            }
            set
            {
                ReportPropertyChanging("Taxes");
                _Taxes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Taxes");
                ReportPropertyChanged("Taxes");
                OnTaxesChanged();
            }
        }
        private global::System.Decimal _Taxes;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal ShippingCost
        {
            get
            {
                return _ShippingCost;
            }
            set
            {
                ReportPropertyChanging("ShippingCost");
                _ShippingCost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ShippingCost");
                ReportPropertyChanged("ShippingCost");
                OnShippingCostChanged();
            }
        }
        private global::System.Decimal _ShippingCost;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> OrderedOn
        {
            get
            {
                return _OrderedOn;
            }
            set
            {
                ReportPropertyChanging("OrderedOn");
                _OrderedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderedOn");
                ReportPropertyChanged("OrderedOn");
                OnOrderedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _OrderedOn;
    
        /// <summary>
        /// Derived by Refresh from the lines; its setter has no hook, so assigning it does not
        /// change GrandTotal.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal SubTotal
        {
            get
            {
                return _SubTotal;
            }
            set
            {
                ReportPropertyChanging("SubTotal");
                _SubTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SubTotal");
                ReportPropertyChanged("SubTotal");
            }
        }
        private global::System.Decimal _SubTotal;
    
        /// <summary>
        /// Result of Refresh; like SubTotal, setting it directly runs no hook.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal GrandTotal
        {
            get
            {
                return _GrandTotal;
            }
            set
            {
                ReportPropertyChanging("GrandTotal");
                _GrandTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GrandTotal");
                ReportPropertyChanged("GrandTotal");
            }
        }
        private global::System.Decimal _GrandTotal;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Customs
        {
            get
            {
                return _Customs;
            }
            set
            {
                ReportPropertyChanging("Customs");
                _Customs = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Customs");
                ReportPropertyChanged("Customs");
                OnCustomsChanged();
            }
        }
        private global::System.Decimal _Customs;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Discounts
        {
            get
            {
                return _Discounts;
            }
            set
            {
                ReportPropertyChanging("Discounts");
                _Discounts = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Discounts");
                ReportPropertyChanged("Discounts");
                OnDiscountsChanged();
            }
        }
        private global::System.Decimal _Discounts;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Prefix
        {
            get
            {
                return _Prefix;
            }
            set
            {
                ReportPropertyChanging("Prefix");
                _Prefix = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Prefix");
                ReportPropertyChanged("Prefix");
            }
        }
        private global::System.String _Prefix;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> RequiredBy
        {
            get
            {
                return _RequiredBy;
            }
            set
            {
                ReportPropertyChanging("RequiredBy");
                _RequiredBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "RequiredBy");
                ReportPropertyChanged("RequiredBy");
            }
        }
        private Nullable<global::System.DateTime> _RequiredBy;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> AuthorizedByID
        {
            get
            {
                return _AuthorizedByID;
            }
            set
            {
                ReportPropertyChanging("AuthorizedByID");
                _AuthorizedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "AuthorizedByID");
                ReportPropertyChanged("AuthorizedByID");
            }
        }
        private Nullable<global::System.Guid> _AuthorizedByID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> CreatedByID
        {
            get
            {
                return _CreatedByID;
            }
            set
            {
                ReportPropertyChanging("CreatedByID");
                _CreatedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CreatedByID");
                ReportPropertyChanged("CreatedByID");
            }
        }
        private Nullable<global::System.Guid> _CreatedByID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> OrderedByID
        {
            get
            {
                return _OrderedByID;
            }
            set
            {
                ReportPropertyChanging("OrderedByID");
                _OrderedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderedByID");
                ReportPropertyChanged("OrderedByID");
            }
        }
        private Nullable<global::System.Guid> _OrderedByID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesOrderID
        {
            get
            {
                return _SalesOrderID;
            }
            set
            {
                ReportPropertyChanging("SalesOrderID");
                _SalesOrderID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "SalesOrderID");
                ReportPropertyChanged("SalesOrderID");
            }
        }
        private Nullable<global::System.Guid> _SalesOrderID;
    
        /// <summary>
        /// Nullable currency; assigning it runs OnCurrencyChanged, which may change ExchangeRate
        /// and every line's Cost.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                ReportPropertyChanging("Currency");
                _Currency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Currency");
                ReportPropertyChanged("Currency");
                // Runs after the value is stored, because the rate lookup reads Currency.
                OnCurrencyChanged();
            }
        }
        private global::System.String _Currency;
    
        /// <summary>
        /// Divisor for every Display property; its backing field is declared with the change hooks
        /// and starts at 1.0.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Single ExchangeRate
        {
            get
            {
                return _ExchangeRate;
            }
            set
            {
                // Line costs are rewritten with the incoming rate before the rate itself is
                // reported and stored.
                OnExchangeRateChanging(value);
                ReportPropertyChanging("ExchangeRate");
                _ExchangeRate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ExchangeRate");
                ReportPropertyChanged("ExchangeRate");
            }
        }
       
        /// <summary>
        /// Difference between GrandTotal and the unrounded total, as last set by Refresh or by a
        /// caller.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal Rounding
        {
            get
            {
                return _Rounding;
            }
            set
            {
                ReportPropertyChanging("Rounding");
                _Rounding = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rounding");
                ReportPropertyChanged("Rounding");
            }
        }
        private global::System.Decimal _Rounding;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> CompletedByID
        {
            get
            {
                return _CompletedByID;
            }
            set
            {
                ReportPropertyChanging("CompletedByID");
                _CompletedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompletedByID");
                ReportPropertyChanged("CompletedByID");
            }
        }
        private Nullable<global::System.Guid> _CompletedByID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> CancelledByID
        {
            get
            {
                return _CancelledByID;
            }
            set
            {
                ReportPropertyChanging("CancelledByID");
                _CancelledByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CancelledByID");
                ReportPropertyChanged("CancelledByID");
            }
        }
        private Nullable<global::System.Guid> _CancelledByID;
    
        /// <summary>
        /// Non-null means the order was cancelled; the setter raises CancelledOnChanged but no
        /// totals or validation here depend on it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> CancelledOn
        {
            get
            {
                return _CancelledOn;
            }
            set
            {
                ReportPropertyChanging("CancelledOn");
                _CancelledOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CancelledOn");
                ReportPropertyChanged("CancelledOn");
                OnCancelledOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _CancelledOn;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> PaymentTermID
        {
            get
            {
                return _PaymentTermID;
            }
            set
            {
                ReportPropertyChanging("PaymentTermID");
                _PaymentTermID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaymentTermID");
                ReportPropertyChanged("PaymentTermID");
            }
        }
        private Nullable<global::System.Guid> _PaymentTermID;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Guid> PaymentTypeID
        {
            get
            {
                return _PaymentTypeID;
            }
            set
            {
                ReportPropertyChanging("PaymentTypeID");
                _PaymentTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaymentTypeID");
                ReportPropertyChanged("PaymentTypeID");
            }
        }
        private Nullable<global::System.Guid> _PaymentTypeID;
    
        /// <summary>
        /// Nullable payment figures; nothing in this class reads or derives them.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> PaymentAmount
        {
            get
            {
                return _PaymentAmount;
            }
            set
            {
                ReportPropertyChanging("PaymentAmount");
                _PaymentAmount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaymentAmount");
                ReportPropertyChanged("PaymentAmount");
            }
        }
        private Nullable<global::System.Decimal> _PaymentAmount;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> PaymentDate
        {
            get
            {
                return _PaymentDate;
            }
            set
            {
                ReportPropertyChanging("PaymentDate");
                _PaymentDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "PaymentDate");
                ReportPropertyChanged("PaymentDate");
            }
        }
        private Nullable<global::System.DateTime> _PaymentDate;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Lines of the order, resolved through the relationship manager; Refresh sums their Total
        /// and the constructor hooks their AssociationChanged event.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrderDetail")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<PurchaseOrderDetail> Details
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrderDetail>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrderDetail");
            }
            set
            {
                // A null collection is ignored, leaving the existing relationship as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrderDetail>("Callator.FK_MemberPurchaseOrderDetails_MemberPurchaseOrders", "MemberPurchaseOrderDetail", value);
                }
            }
        }
    
        /// <summary>
        /// The supplier or contact entity behind ContactID; ProcessWarnings and the supplier
        /// factory read it and check it for null first.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPurchaseOrders_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberPurchaseOrders_Members", "Contact").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberPurchaseOrders_Members", "Contact").Value = value;
            }
        }
    
        /// <summary>
        /// The reference object itself, used to load or attach the contact; hidden from property
        /// grids and ignores null assignments.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Contact> ContactReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberPurchaseOrders_Members", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberPurchaseOrders_Members", "Contact", value);
                }
            }
        }
   
        /// <summary>
        /// The division behind CompanyDivisionID; OnCurrencyChanged reads its ParentCompany to
        /// choose exchange rates.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPurchaseOrder", "CompanyDivision")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPurchaseOrder", "CompanyDivision").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPurchaseOrder", "CompanyDivision").Value = value;
            }
        }
    
        /// <summary>
        /// Reference wrapper for the division; a null assignment is ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPurchaseOrder", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionPurchaseOrder", "CompanyDivision", value);
                }
            }
        }
    
        /// <summary>
        /// The shipping method entity; Saving checks ShippingMethodID rather than this reference.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodPurchaseOrder", "ShippingMethod")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ShippingMethod ShippingMethod
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodPurchaseOrder", "ShippingMethod").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodPurchaseOrder", "ShippingMethod").Value = value;
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodPurchaseOrder", "ShippingMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodPurchaseOrder", "ShippingMethod", value);
                }
            }
        }
    
        /// <summary>
        /// Shipments tied to this order through the relationship manager; nothing in this class
        /// reads them.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PurchaseOrderShipment", "Shipment")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Shipment> Shipments
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.PurchaseOrderShipment", "Shipment");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.PurchaseOrderShipment", "Shipment", value);
                }
            }
        }
    
        /// <summary>
        /// Payment type entity; the supplier factory fills PaymentTypeID from the contact's
        /// supplier settings.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypePurchaseOrder", "PaymentType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PaymentType PaymentType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePurchaseOrder", "PaymentType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePurchaseOrder", "PaymentType").Value = value;
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PaymentType> PaymentTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePurchaseOrder", "PaymentType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.PaymentTypePurchaseOrder", "PaymentType", value);
                }
            }
        }
    
        /// <summary>
        /// Payment term entity; the supplier factory fills PaymentTermID from the contact's
        /// supplier settings.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermPurchaseOrder", "PaymentTerm")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PaymentTerm PaymentTerm
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermPurchaseOrder", "PaymentTerm").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermPurchaseOrder", "PaymentTerm").Value = value;
            }
        }
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PaymentTerm> PaymentTermReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermPurchaseOrder", "PaymentTerm");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerm>("Callator.PaymentTermPurchaseOrder", "PaymentTerm", value);
                }
            }
        }

        #endregion
    }

}
