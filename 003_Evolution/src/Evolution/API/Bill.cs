/*
 * Keeps a bill entity's money totals, exchange rate and tax choices in step with its detail lines,
 * checks it before saving and, once it is completed, writes balancing journal entries for it.
 * Property setters store a value, report the change to the change tracker and then call an
 * On...Changed hook. Unless the shared _Updating flag is set, the hook fetches a new exchange
 * rate, reprices or re-taxes the lines, recomputes totals through Refresh and raises one of the
 * change events. The CreateBill factories set _Updating around bulk setup so these hooks stay
 * quiet, then call Refresh once. Saving runs the validation and Saved posts the journal entries.
 */
using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Entity;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.EntityClient;
 using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// Entity for one bill. SubTotal, Tax1, Tax2, AdditionalAmount, Rounding and GrandTotal hold
    /// amounts already multiplied by ExchangeRate. Each Display... property divides by the rate to
    /// show an amount in the bill's own currency, and multiplies by the rate when one is set.
    /// </summary>
    [Serializable()]
        [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Bill")]
        [DataContractAttribute(IsReference=true)]
        public class Bill: CallatorObject, ICallatorObject
        {
            /// <summary>
            /// Raised by OnContactIDChanged after the totals are refreshed. It is not raised while
            /// _Updating is set, and the contact factory sets ContactID inside such a block.
            /// </summary>
            public event EventHandler<EventArgs> ContactChanged; 
            /// <summary>
            /// Raised last by OnCompanyDivisionIDChanged, after the taxes have been cleared and the
            /// exchange rate and totals recomputed for the new division.
            /// </summary>
            public event EventHandler<EventArgs> CompanyDivisionChanged;
            /// <summary>
            /// Raised by OnShipmentIDChanged. Both shipment factories assign ShipmentID while
            /// _Updating is true, so creating a bill from a shipment does not raise it.
            /// </summary>
            public event EventHandler<EventArgs> ShipmentChanged; 
            /// <summary>
            /// Raised after the lines recalculate their taxes and the totals refresh. It is also
            /// raised when the division changes, because that handler nulls SalesTax1ID through its
            /// setter, and the setter does not compare old and new values.
            /// </summary>
            public event EventHandler<EventArgs> SalesTax1Changed;
            /// <summary>
            /// Same as SalesTax1Changed, but for the second tax slot. It is likewise raised when a
            /// division change nulls SalesTax2ID.
            /// </summary>
            public event EventHandler<EventArgs> SalesTax2Changed;

            /// <summary>
            /// Null means Complete has not yet been assigned on this instance. The first assignment
            /// stores the value Complete then holds, and later assignments leave it unchanged. The
            /// simple factories set it to false up front. Saving refuses any save while it is true.
            /// </summary>
            private Nullable<Boolean> _OriginalComplete = null;

            /// <summary>
            /// The constructor runs for every factory path, including the full-argument overload,
            /// so every instance reacts to lines being added or removed.
            /// </summary>
            public Bill()
            {
                // Adding or removing a BillDetail recomputes the bill's totals through
                // Details_AssociationChanged.
                this.Details.AssociationChanged += new CollectionChangeEventHandler(Details_AssociationChanged);
            }

            /// <summary>
            /// Turns line additions and removals into a Refresh. While a factory adds many lines
            /// with _Updating set, each event returns early, and the factory calls Refresh once
            /// afterwards.
            /// </summary>
            void Details_AssociationChanged(object sender, CollectionChangeEventArgs e)
            {
                // Refresh is what loading the lines raises: the stored totals stay as they are.
                if (_Updating || e.Action == CollectionChangeAction.Refresh) return;
                Refresh();
            }

            #region Property Change Events

            /// <summary>
            /// Runs after the new Date is stored, so the rate lookup sees the new date.
            /// </summary>
            private void OnDateChanged()
            {
                // The lookup goes through CompanyDivision.ParentCompany, so nothing happens until
                // a division is attached.
                if (_Updating || this.CompanyDivision == null) return;
                GetExchangeRate();
            }

            /// <summary>
            /// Runs after the new Currency is stored. For example, switching to another currency
            /// code picks that code's rate row covering Date.
            /// </summary>
            private void OnCurrencyChanged()
            {
                // Without a division there is no company whose rate table could be searched, so
                // the rate is left as is.
                if (_Updating || this.CompanyDivision == null) return;
                GetExchangeRate();
            }

            /// <summary>
            /// Finds the rate for the bill's currency on its Date in the parent company's rate
            /// table and assigns it through the ExchangeRate setter, which reprices every line. It
            /// does not check _Updating itself, because its callers do. It does not call Refresh.
            /// </summary>
            private void GetExchangeRate()
            {
                if (this.CompanyDivision == null) return;
                var CompanyID = this.CompanyDivision.ParentCompany.ID;
                // A row matches when it belongs to the company, has the bill's currency, and
                // DateFrom <= Date <= DateTo, where a null DateTo means open-ended. Example: with
                // one row from the 1st to the 9th and another from the 10th with no end, a bill
                // dated the 9th takes the first row and one dated the 10th takes the second.
                var query = from er in this.DataContext.CompanyExchangeRateSet
                            where er.Company.ID == CompanyID &&
                                   er.Currency == this.Currency &&
                                   er.DateFrom <= this.Date &&
                                  (er.DateTo == null || er.DateTo >= this.Date)
                            select er.ExchangeRate;

                var ER = query.FirstOrDefault();
                // With no matching row, or a stored rate of 0, the rate falls back to 1. This
                // keeps the Display... properties, which divide by the rate, from getting zero
                // through this path.
                if ((ER == null) || (ER == 0)) ER = float.Parse("1");
                // Goes through the setter, so OnExchangeRateChanging reprices the lines with this
                // value before it is stored.
                this.ExchangeRate = ER;

            }

            /// <summary>
            /// Receives the incoming rate before the setter stores it, and rebuilds each line's
            /// Cost from that line's DisplayCost. DisplayCost is the value entered in the bill
            /// currency, and Cost is derived from it. Example: DisplayCost 80 at a rate of 1.5
            /// gives Cost 120.
            /// </summary>
            private void OnExchangeRateChanging(float value)
            {
                // A zero rate leaves the lines' costs untouched, although the setter still stores
                // the zero.
                if (value == 0) return;
                this.Details.ForEach(d => d.Cost = d.DisplayCost * Caltanex.ConvertEx.ToDecimal(value));
            }

            /// <summary>
            /// On a division change, clears both tax choices, recalculates line taxes, looks up the
            /// new company's rate, refreshes totals and notifies listeners, in that order. It does
            /// nothing while _Updating is set.
            /// </summary>
            private void OnCompanyDivisionIDChanged()
            {
                if (_Updating) return;
                // Each null assignment goes through its setter. OnSalesTax1IDChanged and
                // OnSalesTax2IDChanged therefore recalculate, refresh and raise their events
                // before this handler goes on.
                this.SalesTax1ID = null;
                this.SalesTax2ID = null;
                // Lines are re-taxed once both slots are empty. Refresh below then only sums the
                // lines' Tax1Amount and Tax2Amount.
                Details.ForEach(d => d.CalculateTaxes());
                // Uses the CompanyDivision navigation. If that is still null, the rate stays
                // unchanged.
                GetExchangeRate();
                // Refresh comes after the rate lookup, so it sums line costs that were already
                // repriced at the new rate.
                Refresh();
                CompanyDivisionChanged?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Recomputes totals and notifies listeners when the contact changes, unless _Updating
            /// is set.
            /// </summary>
            private void OnContactIDChanged()
            {
                if (_Updating) return;
                Refresh();
                ContactChanged?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Only notifies; a shipment change does not touch totals or lines here.
            /// </summary>
            private void OnShipmentIDChanged()
            {
                if (_Updating) return;
                // The delegate is copied to a local first. A handler removed between the null test
                // and the call therefore cannot cause a call on null. The ?.Invoke calls elsewhere
                // in this class behave the same way.
                var h = ShipmentChanged;
                if (h != null) h(this, EventArgs.Empty);
            }

            #endregion

            #region Display Fields
            /// <summary>
            /// Read-only, because GrandTotal is only produced by Refresh. Example: GrandTotal
            /// 125.00 at a rate of 1.25 shows as 100.00.
            /// </summary>
            public Decimal DisplayGrandTotal
            {
                get
                {
                    return this.GrandTotal / ExchangeRate.ToDecimal();
                }
                
            }

            public Decimal DisplayAdditionalAmount
            {
                get
                {
                    // Example: a stored AdditionalAmount of 30 at a rate of 1.5 shows as 20.
                    return this.AdditionalAmount / ExchangeRate.ToDecimal();
                }
                // Stores value times rate. AdditionalAmount has no change hook, so GrandTotal does
                // not include the new amount until Refresh runs.
                set
                {
                    this.AdditionalAmount = value * ExchangeRate.ToDecimal();
                }
            }

            public Decimal DisplaySubTotal
            {
                get
                {
                    return this.SubTotal / ExchangeRate.ToDecimal();
                }
                // Stores value times rate directly. The next Refresh overwrites SubTotal with the
                // sum of the lines.
                set
                {
                    this.SubTotal = value * ExchangeRate.ToDecimal();
                }
            }

            public Decimal DisplayRounding
            {
                get
                {
                    // Reads the _Rounding field, while the setter goes through Rounding; both hold
                    // the same value.
                    return this._Rounding / ExchangeRate.ToDecimal();
                }
                // Refresh recomputes Rounding from GrandTotal, so a value set here lasts only
                // until the next Refresh.
                set
                {
                    this.Rounding = value * ExchangeRate.ToDecimal();
                }
            }

            public Decimal DisplayTax1
            {
                get
                {
                    // Stored Tax1 divided by the rate. Refresh replaces Tax1 with the sum of the
                    // lines' Tax1Amount.
                    return this.Tax1 / Caltanex.ConvertEx.ToDecimal(ExchangeRate);
                }
                set
                {
                    // Stores value times rate. The value lasts until the next Refresh or tax
                    // change re-sums the lines.
                    this.Tax1 = value * Caltanex.ConvertEx.ToDecimal(ExchangeRate);
                }
            }

            public Decimal DisplayTax2
            {
                get
                {
                    // Same as DisplayTax1, but for Tax2.
                    return this.Tax2 / Caltanex.ConvertEx.ToDecimal(ExchangeRate);
                }
                set
                {
                    // Stores value times rate until the next Refresh re-sums the lines'
                    // Tax2Amount.
                    this.Tax2 = value * Caltanex.ConvertEx.ToDecimal(ExchangeRate);
                }
            }
            #endregion

            /// <summary>
            /// Called after the new Complete value is stored. Only the first call on an instance
            /// records anything. Example: the full-argument factory with complete true records
            /// true, so Saving then rejects every save of that instance.
            /// </summary>
            private void OnCompleteChanged()
            {
                if (_OriginalComplete == null)
                    _OriginalComplete = this.Complete;
            }

            /// <summary>
            /// Recomputes SubTotal, both taxes, GrandTotal and Rounding from the current lines. It
            /// returns at once while _Updating is set, which is how factories and
            /// Details_AssociationChanged avoid repeated recalculation. With no lines every sum is
            /// 0, and GrandTotal becomes AdditionalAmount rounded to cents.
            /// </summary>
            public override void Refresh()
            {
                if (_Updating) return;
                // Cost already carries the exchange rate, so SubTotal comes out in stored units.
                // Example: 3 units at a Cost of 12.50 add 37.50.
                SubTotal = Details.Sum(d => d.Units.ToDecimal() * d.Cost).ToDecimal();
                // The taxes are not calculated here. They are summed from each line's own
                // Tax1Amount and Tax2Amount, which CalculateTaxes sets.
                Tax1 = Details.Sum(d => d.Tax1Amount).ToDecimal();
                Tax2 = Details.Sum(d => d.Tax2Amount).ToDecimal();
                decimal total = SubTotal + AdditionalAmount + Tax1 + Tax2;
                // Rounds to cents, with halves going away from zero. Example: 100.125 becomes
                // 100.13, and -2.345 becomes -2.35.
                GrandTotal = System.Math.Round(total, 2, System.MidpointRounding.AwayFromZero);
                // Rounding is the cents adjustment, so SubTotal + AdditionalAmount + Tax1 + Tax2 +
                // Rounding equals GrandTotal exactly. Example: a total of 100.125 gives a Rounding
                // of 0.005.
                Rounding = GrandTotal - total;
            }



            /// <summary>
            /// Re-taxes every line for the new first tax choice, refreshes totals and notifies
            /// listeners, unless _Updating is set.
            /// </summary>
            private void OnSalesTax1IDChanged()
            {
                if (_Updating) return;
                // Lines must be recalculated before Refresh, which only sums their tax amounts.
                Details.ForEach(d => d.CalculateTaxes());
                Refresh();
                SalesTax1Changed?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Same sequence as OnSalesTax1IDChanged, for the second tax slot.
            /// </summary>
            private void OnSalesTax2IDChanged()
            {
                if (_Updating) return;
                // Line taxes first, then the sums that depend on them.
                Details.ForEach(d => d.CalculateTaxes());
                Refresh();
                SalesTax2Changed?.Invoke(this, EventArgs.Empty);
            }


            /// <summary>
            /// Validates before saving. A bill whose Complete was first seen as true is refused
            /// outright. Otherwise every check runs and adds its own error, so the caller receives
            /// all problems at once rather than only the first.
            /// </summary>
            public override ValidationResults Saving()
            {

                // Returns before any other check, so a completed bill reports only this error.
                if ((_OriginalComplete != null) && (_OriginalComplete == true))
                {
                    AddError("The bill is already completed and cannot be changed.");
                    return ValidationResults.Invalid;
                }

                ValidationResults result = ValidationResults.Valid;


                // Only a negative GrandTotal fails, so a bill totalling 0.00 passes.
                if (GrandTotal < 0.0M)
                {
                    AddError("DisplayGrandTotal", @"Please enter an amount.");
                    result = ValidationResults.Invalid;
                }

                // Because of the else-if, the account is only required when the amount is
                // positive; a negative amount reports only the sign error.
                if (AdditionalAmount < 0)
                {
                    AddError("DisplayAdditionalAmount", @"Additional Amount may not be negative.");
                    result = ValidationResults.Invalid;
                }
                else if (AdditionalAmount > 0 && AdditionalAccountID == null)
                {
                    AddError("AdditionalAccountID", "Please select a valid Additional Account.");
                    result = ValidationResults.Invalid;
                }

                if (SubTotal < 0)
                {
                    AddError("DisplaySubtotal", @"Please ensure that your subtotal is >= 0.00");
                    result = ValidationResults.Invalid;
                }


                // These checks apply only when the bill is being saved as completed, which is when
                // Saved posts the journal entries.
                if (Complete == true)
                {
                    // Every line needs an account because Saved posts one debit per line account.
                    if (Details.Any(d => d.AccountID == null))
                    {
                        AddError("Please ensure that all line items have an account selected.");
                        result = ValidationResults.Invalid;
                    }

                    // Needs the CompanyDivision navigation loaded. Saved credits GrandTotal to
                    // this A/P account.
                    if (CompanyDivision.APAccountID == null)
                    {
                        AddError("Please ensure that you have your A/P account setup properly.");
                        result = ValidationResults.Invalid;
                    }
                }

                return result;
            }

            /// <summary>
            /// Posts the journal entries for a completed bill. It reads the entity's state and
            /// original values from ObjectStateManager, so the bill must still be tracked when this
            /// is called. A bill that was already completed, or is unchanged, or already has
            /// entries for its ID, posts nothing. It creates the entries in this.DataContext and
            /// returns Successfull in every case.
            /// </summary>
            public override UpdateResults Saved()
            {
                if (this.EntityState == EntityState.Modified)
                {
                    // Original values are those the change tracker holds for the entry, so a bill
                    // already stored as completed is recognized even though Complete is true now
                    // as well.
                    DbDataRecord orig = this.DataContext.ObjectStateManager.GetObjectStateEntry(this).OriginalValues;
                    if (orig["Complete"].ToBool()) return UpdateResults.Successfull;  //ITS ALREADY COMPLETED
                }
                else if (this.EntityState == EntityState.Unchanged) return UpdateResults.Successfull; //JUST SAVED, NO MODIFICATIONS MADE


                // Any other state, such as Added, reaches here. A bill that is not complete posts
                // nothing.
                if (Complete == true)
                {
                    //CHECK IF WE ALREADY MADE A JOURNAL ENTRY FOR THIS, IF SO THEN SKIP
                    if (this.DataContext.CompanyDivisionAccountJournalEntrySet.Where(cdaj => cdaj.ItemID == this.ID).Select(cdaj => cdaj.ID).Count() > 0) 
                        return UpdateResults.Successfull;

                    // Lines are grouped by account, so each account gets a single debit for the
                    // sum of its lines. Example: lines of 40 and 60 on one account and 25 on
                    // another give debits of 100 and 25.
                    foreach (
                        var accountgroup in
                            Details.GroupBy(d => d.AccountID).Select(accountgroup => new 
                            { //NOTE IN THIS CASE THE TOTAL DOES NOT INCLUD TAX
                                accountgroup.Key
                                , Total = accountgroup.Sum(d => d.Total)
                                , ExpenseTaxInclusive = accountgroup.Sum(d => d.ExpenseTaxInclusive)
                            }))
                    {
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        // When the division expenses tax with the line, the debit uses
                        // ExpenseTaxInclusive, so the tax is carried inside the line's account.
                        // Otherwise it uses the plain Total, and the tax is posted separately
                        // below.
                        cdaje.Debit = (!this.CompanyDivision.ExpenseTaxWithLine ? accountgroup.Total : accountgroup.ExpenseTaxInclusive);
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        // Every entry copies the bill's rate, and its Date keeps only the calendar
                        // date.
                        cdaje.ExchangeRate = this.ExchangeRate;
                        cdaje.CompanyDivisionAccountID = accountgroup.Key;
                    }

                    

                    // Checks the AdditionalAccount navigation but posts to AdditionalAccountID. A
                    // zero amount creates no entry.
                    if (AdditionalAccount != null && AdditionalAmount > 0)
                    {
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        cdaje.Debit = this.AdditionalAmount;
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        cdaje.ExchangeRate = this.ExchangeRate;
                        cdaje.CompanyDivisionAccountID = this.AdditionalAccountID;
                    }

                    // The tax gets its own entry unless it is an expense and the division expenses
                    // tax with the line; in that case it is already inside the line debits. An
                    // expense tax in a division that does not do this is posted here to its
                    // expense account.
                    if (SalesTax1 != null && (!SalesTax1.Expense || !this.CompanyDivision.ExpenseTaxWithLine)) //DO NOT ENTER IF THE TAX IS AN EXPENSE
                    {
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        cdaje.Debit = this.Tax1;
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        cdaje.ExchangeRate = this.ExchangeRate;
                        // A non-expense tax goes to its deductible account.
                        cdaje.CompanyDivisionAccountID = SalesTax1.Expense ? SalesTax1.ExpenseAccountID : SalesTax1.DeductibleAccountID;
                    }

                    // Same rule for the second tax slot.
                    if (SalesTax2 != null && (!SalesTax2.Expense || !this.CompanyDivision.ExpenseTaxWithLine)) //DO NOT ENTER IF THE TAX IS AN EXPENSE
                    {
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        cdaje.Debit = this.Tax2;
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        cdaje.ExchangeRate = this.ExchangeRate;
                        cdaje.CompanyDivisionAccountID = SalesTax2.Expense ? SalesTax2.ExpenseAccountID : SalesTax2.DeductibleAccountID;
                    }

                    // Keeps the entries balanced. Example: line debits 95.00, Tax1 5.125 and
                    // GrandTotal 100.13 give Rounding 0.005, which is debited so the debits sum to
                    // the 100.13 credited to A/P.
                    if (_Rounding != 0.00M)
                    {
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        // A positive Rounding is debited. A negative one is credited as its
                        // absolute value: -0.005 becomes a 0.005 credit.
                        if (_Rounding > 0) cdaje.Debit = _Rounding;
                        else cdaje.Credit = _Rounding * -1;
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        cdaje.ExchangeRate = this.ExchangeRate;
                        cdaje.CompanyDivisionAccountID = this.CompanyDivision.RoundingPLAccountID;
                    }
                    
                    {
                        // The balancing credit: the whole GrandTotal is owed on the division's A/P
                        // account.
                        CompanyDivisionAccountJournalEntry cdaje = CompanyDivisionAccountJournalEntry.CreateCompanyDivisionAccountJournalEntry(this.DataContext);
                        cdaje.ItemID = this.ID;
                        cdaje.Credit = this.GrandTotal;
                        cdaje.Date = this.Date.Date;
                        cdaje.ItemType = JournalEntryTypes.Bill;
                        cdaje.ExchangeRate = this.ExchangeRate;
                        cdaje.CompanyDivisionAccountID =  this.CompanyDivision.APAccountID;
                    }

                }
                return UpdateResults.Successfull;
            }

            #region Factory Method

        /// <summary>
        /// Builds a new bill for a division and attaches it to the context. Defaults are written to
        /// backing fields, which bypasses change reporting and every hook. Only CompanyDivisionID
        /// goes through its setter, so its handler can clear taxes, look up the rate and refresh,
        /// unless _Updating is still set at that point. Currency is left unset.
        /// </summary>
        public static Bill CreateBill(Guid CompanyDivisionID, CallatorContainer DataContext)
        {
            Bill bill = new Bill();
            bill._ID = Database.NewGuid();
            bill._Date = DateTime.Today;
            bill._EntryDate = DateTime.UtcNow;
            // A rate of 1 keeps the Display... divisions valid before any lookup.
            bill._ExchangeRate = 1;
            bill._Complete = false;
            // A new bill starts as not completed, so a later change of Complete to true is still
            // accepted by Saving.
            bill._OriginalComplete = false;
            bill._GrandTotal = 0;
            // Without a current employee, EnteredByID stays null.
            if (CurrentUser.Employee != null) bill._EnteredByID = CurrentUser.Employee.ID;
            bill._Identifier = string.Empty;
            bill._Message = string.Empty;
            bill._Note = string.Empty;
            bill._Rounding = 0;
            bill._SubTotal = 0;
            bill._Tax1 = 0;
            bill._Tax2 = 0;
            // Attached before the division is set, because the division handler that runs next
            // queries this.DataContext for the rate.
            DataContext.AddToBillSet(bill);
            bill.CompanyDivisionID = CompanyDivisionID;
            // Cleared after setup, so later edits trigger the hooks.
            bill._Updating = false;
            return bill;
        }

        /// <summary>
        /// Division factory plus a contact. _Updating keeps the ContactID hook from refreshing and
        /// raising ContactChanged during creation.
        /// </summary>
        public static Bill CreateBill(Guid ContactID, Guid CompanyDivisionID, CallatorContainer DataContext)
        {
            Bill bill = CreateBill(CompanyDivisionID, DataContext);
            bill._Updating = true;
            bill.ContactID = ContactID;
            // Takes the contact's supplier payment terms. FirstOrDefault yields the default when
            // no contact has this ID.
            bill.PaymentTermsID = DataContext.ContactSet.Where(c => c.ID == ContactID).Select(c => c.SupplierPaymentTermsID).FirstOrDefault();
            bill._Updating = false;
            return bill;
        }

        /// <summary>
        /// Creates a bill from a shipment. Contact, division and, when a purchase order is linked,
        /// terms, currency and rate come from that order; otherwise they come from the shipment's
        /// lines or its sales order. One line is added for each manifest entry that has no bill
        /// yet, and totals are computed once at the end.
        /// </summary>
        public static Bill CreateBill(Shipment shipment, CallatorContainer DataContext)
        {
            Bill bill = null;
            if (shipment.PurchaseOrderID.HasValue)
            {
                // The inner factory has already cleared _Updating, so the assignments below run
                // their hooks.
                bill = CreateBill(shipment.PurchaseOrder.ContactID, shipment.PurchaseOrder.CompanyDivisionID, DataContext);
                // Overrides the contact's supplier terms chosen by the inner factory.
                bill.PaymentTermsID = shipment.PurchaseOrder.PaymentTermID;
                // Setting Currency triggers a rate lookup. ExchangeRate is assigned after it, so
                // the purchase order's rate replaces whatever the lookup found. Reversing these
                // two lines would let the lookup win.
                bill.Currency = shipment.PurchaseOrder.Currency;
                bill.ExchangeRate = shipment.PurchaseOrder.ExchangeRate;
            }
            else
            {
                // Uses the contact of the first manifest line that comes from a purchase order
                // line. FirstOrDefault gives null or Guid.Empty when no line qualifies, depending
                // on the projected type, so both cases are checked next.
                Nullable<Guid> contactID = shipment.Manifest.Where(sm => sm.PurchaseOrderDetailID.HasValue).Select(sm => sm.PurchaseOrderDetail.PurchaseOrder.ContactID).FirstOrDefault();
                // Falls back to the sales order's contact, so the shipment needs a SalesOrder
                // whenever it has no purchase order.
                if (contactID == null || contactID == Guid.Empty) contactID = shipment.SalesOrder.ContactID;
                bill = CreateBill(contactID.Value, shipment.SalesOrder.CompanyDivisionID, DataContext);
            }
            // Suppresses ShipmentChanged and the per-line Refresh calls from
            // Details_AssociationChanged while lines are added.
            bill._Updating = true;
            bill.ShipmentID = shipment.ID;
            // Only manifest entries with no bill yet get a line, so a shipment billed a second
            // time does not repeat lines already billed.
            shipment.Manifest.Where(sm => sm.Bills.Count == 0).ForEach(sm => BillDetail.CreateBillDetail(bill, sm));
            bill._Updating = false;
            // One Refresh computes the totals from all the new lines.
            bill.Refresh();
            return bill;
        }

        /// <summary>
        /// Like the shipment overload, but the caller supplies contact and division. Currency and
        /// rate stay as the division's lookup set them.
        /// </summary>
        public static Bill CreateBill(Shipment shipment, Guid CompanyDivisionID, Guid ContactID, CallatorContainer DataContext)
        {
            Bill bill = CreateBill(ContactID, CompanyDivisionID, DataContext);
            bill._Updating = true;
            bill.ShipmentID = shipment.ID;
            // Same rule: only manifest entries without a bill get a line.
            shipment.Manifest.Where(sm => sm.Bills.Count == 0).ForEach(sm => BillDetail.CreateBillDetail(bill, sm));
            bill._Updating = false;
            bill.Refresh();
            return bill;
        }

        /// <summary>
        /// Create a new Bill object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="tax2">Initial value of the Tax2 property.</param>
        /// <param name="tax1">Initial value of the Tax1 property.</param>
        /// <param name="grandTotal">Initial value of the GrandTotal property.</param>
        /// <param name="complete">Initial value of the Complete property.</param>
        /// <param name="entryDate">Initial value of the EntryDate property.</param>
        /// <param name="subTotal">Initial value of the SubTotal property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="additionalAmount">Initial value of the AdditionalAmount property.</param>
        /// <param name="salesTax1Expense">Initial value of the SalesTax1Expense property.</param>
        /// <param name="salesTax2Expense">Initial value of the SalesTax2Expense property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="rounding">Initial value of the Rounding property.</param>
        public static Bill CreateBill(Guid id, global::System.DateTime modified, decimal tax2, decimal tax1, decimal grandTotal, bool complete, global::System.DateTime entryDate, decimal subTotal, global::System.DateTime date, decimal additionalAmount, bool salesTax1Expense, bool salesTax2Expense, float exchangeRate, Guid contactID, Guid companyDivisionID, decimal rounding)
        {
            // Each value goes through its property setter, so change reporting and the
            // On...Changed hooks run, subject to _Updating. The bill is not attached to a context
            // here.
            Bill bill = new Bill();
            bill.ID = id;
            bill.Modified = modified;
            bill.Tax2 = tax2;
            bill.Tax1 = tax1;
            bill.GrandTotal = grandTotal;
            // As the first assignment of Complete on this instance, it also fixes
            // _OriginalComplete to this value.
            bill.Complete = complete;
            bill.EntryDate = entryDate;
            bill.SubTotal = subTotal;
            bill.Date = date;
            bill.AdditionalAmount = additionalAmount;
            bill.SalesTax1Expense = salesTax1Expense;
            bill.SalesTax2Expense = salesTax2Expense;
            // Passes through OnExchangeRateChanging. A new bill has no lines yet, so there is
            // nothing to reprice.
            bill.ExchangeRate = exchangeRate;
            bill.ContactID = contactID;
            // Triggers OnCompanyDivisionIDChanged unless _Updating is set, which also clears both
            // tax choices.
            bill.CompanyDivisionID = companyDivisionID;
            bill.Rounding = rounding;
            return bill;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Entity key. Unlike the other setters, this one reports a change only when the value
        /// actually differs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
                [DataMemberAttribute()]
                public Guid ID
                {
                    get
                    {
                        return _ID;
                    }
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
                private global::System.Guid _ID;
        
                /// <summary>
                /// Plain tracked value with no hook.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public global::System.DateTime Modified
                {
                    get
                    {
                        return _Modified;
                    }
                    set
                    {
                        ReportPropertyChanging("Modified");
                        _Modified = StructuralObject.SetValidValue(value, "Modified");
                        ReportPropertyChanged("Modified");
                    }
                }
                private global::System.DateTime _Modified;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> ModifiedByID
                {
                    get
                    {
                        return _ModifiedByID;
                    }
                    set
                    {
                        ReportPropertyChanging("ModifiedByID");
                        _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                        ReportPropertyChanged("ModifiedByID");
                    }
                }
                private Nullable<global::System.Guid> _ModifiedByID;
        
                /// <summary>
                /// Written by Refresh. The setter has no hook, so Refresh assigning it does not
                /// recurse.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal Tax2
                {
                    get
                    {
                        return _Tax2;
                    }
                    set
                    {
                        ReportPropertyChanging("Tax2");
                        _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                        ReportPropertyChanged("Tax2");
                    }
                }
                private decimal _Tax2;
        
                /// <summary>
                /// Same as Tax2: set by Refresh from the lines' Tax1Amount, with no hook.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal Tax1
                {
                    get
                    {
                        return _Tax1;
                    }
                    set
                    {
                        ReportPropertyChanging("Tax1");
                        _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                        ReportPropertyChanged("Tax1");
                    }
                }
                private decimal _Tax1;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> EnteredByID
                {
                    get
                    {
                        return _EnteredByID;
                    }
                    set
                    {
                        ReportPropertyChanging("EnteredByID");
                        _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                        ReportPropertyChanged("EnteredByID");
                    }
                }
                private Nullable<global::System.Guid> _EnteredByID;
        
                /// <summary>
                /// Produced by Refresh, rounded to cents. Saving rejects negative values.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal GrandTotal
                {
                    get
                    {
                        return _GrandTotal;
                    }
                    set
                    {
                        ReportPropertyChanging("GrandTotal");
                        _GrandTotal = StructuralObject.SetValidValue(value, "GrandTotal");
                        ReportPropertyChanged("GrandTotal");
                    }
                }
                private decimal _GrandTotal;
        
                /// <summary>
                /// The hook runs after the value is stored, so OnCompleteChanged records the new
                /// value.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public bool Complete
                {
                    get
                    {
                        return _Complete;
                    }
                    set
                    {
                        ReportPropertyChanging("Complete");
                        _Complete = StructuralObject.SetValidValue(value, "Complete");
                        ReportPropertyChanged("Complete");
                        OnCompleteChanged();
                    }
                }
                private bool _Complete;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public global::System.DateTime EntryDate
                {
                    get
                    {
                        return _EntryDate;
                    }
                    set
                    {
                        ReportPropertyChanging("EntryDate");
                        _EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
                        ReportPropertyChanged("EntryDate");
                    }
                }
                private global::System.DateTime _EntryDate;
        
                /// <summary>
                /// Overwritten by each Refresh from the lines. The setter itself triggers no
                /// recalculation.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal SubTotal
                {
                    get
                    {
                        return _SubTotal;
                    }
                    set
                    {
                        ReportPropertyChanging("SubTotal");
                        _SubTotal = StructuralObject.SetValidValue(value, "SubTotal");
                        ReportPropertyChanged("SubTotal");
                    }
                }
                private decimal _SubTotal;
        
                /// <summary>
                /// The true argument to SetValidValue lets null through. The simple factory starts
                /// it as an empty string.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public global::System.String Identifier
                {
                    get
                    {
                        return _Identifier;
                    }
                    set
                    {
                        ReportPropertyChanging("Identifier");
                        _Identifier = StructuralObject.SetValidValue(value, true, "Identifier");
                        ReportPropertyChanged("Identifier");
                    }
                }
                private global::System.String _Identifier;
        
                /// <summary>
                /// OnDateChanged runs after the store. The simple factory writes _Date directly, so
                /// creating a bill does not trigger a rate lookup through this setter.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public global::System.DateTime Date
                {
                    get
                    {
                        return _Date;
                    }
                    set
                    {
                        ReportPropertyChanging("Date");
                        // Stored before the hook runs, because the rate query reads this.Date.
                        _Date = StructuralObject.SetValidValue(value, "Date");
                        ReportPropertyChanged("Date");
                        OnDateChanged();
                    }
                }
                private global::System.DateTime _Date;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public global::System.String Message
                {
                    get
                    {
                        return _Message;
                    }
                    set
                    {
                        ReportPropertyChanging("Message");
                        _Message = StructuralObject.SetValidValue(value, true, "Message");
                        ReportPropertyChanged("Message");
                    }
                }
                private global::System.String _Message;
        
                /// <summary>
                /// Nullable link to a shipment; the hook only raises ShipmentChanged.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> ShipmentID
                {
                    get
                    {
                        return _ShipmentID;
                    }
                    set
                    {
                        ReportPropertyChanging("ShipmentID");
                        _ShipmentID = StructuralObject.SetValidValue(value, "ShipmentID");
                        ReportPropertyChanged("ShipmentID");
                        OnShipmentIDChanged();
                    }
                }
                private Nullable<global::System.Guid> _ShipmentID;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> CompanyDepartmentID
                {
                    get
                    {
                        return _CompanyDepartmentID;
                    }
                    set
                    {
                        ReportPropertyChanging("CompanyDepartmentID");
                        _CompanyDepartmentID = StructuralObject.SetValidValue(value, "CompanyDepartmentID");
                        ReportPropertyChanged("CompanyDepartmentID");
                    }
                }
                private Nullable<global::System.Guid> _CompanyDepartmentID;
        
                /// <summary>
                /// Every assignment re-taxes the lines and refreshes totals through
                /// OnSalesTax2IDChanged, unless _Updating is set.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> SalesTax2ID
                {
                    get
                    {
                        return _SalesTax2ID;
                    }
                    set
                    {
                        ReportPropertyChanging("SalesTax2ID");
                        _SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
                        ReportPropertyChanged("SalesTax2ID");
                        OnSalesTax2IDChanged();
                    }
                }
                private Nullable<global::System.Guid> _SalesTax2ID;
        
                /// <summary>
                /// No hook. Changing it leaves GrandTotal stale until Refresh runs.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal AdditionalAmount
                {
                    get
                    {
                        return _AdditionalAmount;
                    }
                    set
                    {
                        ReportPropertyChanging("AdditionalAmount");
                        _AdditionalAmount = StructuralObject.SetValidValue(value, "AdditionalAmount");
                        ReportPropertyChanged("AdditionalAmount");
                    }
                }
                private decimal _AdditionalAmount;
        
                /// <summary>
                /// Saving requires this whenever AdditionalAmount is positive.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> AdditionalAccountID
                {
                    get
                    {
                        return _AdditionalAccountID;
                    }
                    set
                    {
                        ReportPropertyChanging("AdditionalAccountID");
                        _AdditionalAccountID = StructuralObject.SetValidValue(value, "AdditionalAccountID");
                        ReportPropertyChanged("AdditionalAccountID");
                    }
                }
                private Nullable<global::System.Guid> _AdditionalAccountID;
        
                /// <summary>
                /// Every assignment, even of an unchanged value, re-taxes the lines and refreshes
                /// through OnSalesTax1IDChanged, unless _Updating is set.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> SalesTax1ID
                {
                    get
                    {
                        return _SalesTax1ID;
                    }
                    set
                    {
                        ReportPropertyChanging("SalesTax1ID");
                        _SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
                        ReportPropertyChanged("SalesTax1ID");
                        OnSalesTax1IDChanged();
                    }
                }
                private Nullable<global::System.Guid> _SalesTax1ID;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> InvoiceID
                {
                    get
                    {
                        return _InvoiceID;
                    }
                    set
                    {
                        ReportPropertyChanging("InvoiceID");
                        _InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
                        ReportPropertyChanged("InvoiceID");
                    }
                }
                private Nullable<global::System.Guid> _InvoiceID;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public bool SalesTax1Expense
                {
                    get
                    {
                        return _SalesTax1Expense;
                    }
                    set
                    {
                        ReportPropertyChanging("SalesTax1Expense");
                        _SalesTax1Expense = StructuralObject.SetValidValue(value, "SalesTax1Expense");
                        ReportPropertyChanged("SalesTax1Expense");
                    }
                }
                private bool _SalesTax1Expense;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public bool SalesTax2Expense
                {
                    get
                    {
                        return _SalesTax2Expense;
                    }
                    set
                    {
                        ReportPropertyChanging("SalesTax2Expense");
                        _SalesTax2Expense = StructuralObject.SetValidValue(value, "SalesTax2Expense");
                        ReportPropertyChanged("SalesTax2Expense");
                    }
                }
                private bool _SalesTax2Expense;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public global::System.String Note
                {
                    get
                    {
                        return _Note;
                    }
                    set
                    {
                        ReportPropertyChanging("Note");
                        _Note = StructuralObject.SetValidValue(value, true, "Note");
                        ReportPropertyChanged("Note");
                    }
                }
                private global::System.String _Note;
        
                /// <summary>
                /// The true argument allows null, and the simple factory leaves it unset.
                /// OnCurrencyChanged runs after the store and reads the new code.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public global::System.String Currency
                {
                    get
                    {
                        return _Currency;
                    }
                    set
                    {
                        ReportPropertyChanging("Currency");
                        _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                        ReportPropertyChanged("Currency");
                        OnCurrencyChanged();
                    }
                }
                private global::System.String _Currency;
        
                /// <summary>
                /// Unlike the other setters, its hook runs before the store, so lines are repriced
                /// with the incoming rate. There is no equality test, so assigning the same rate
                /// reprices again. The simple factory writes _ExchangeRate directly as 1.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public float ExchangeRate
                {
                    get
                    {
                        return _ExchangeRate;
                    }
                    set
                    {
                        // Must stay ahead of the store, because OnExchangeRateChanging receives
                        // the new rate as its argument.
                        OnExchangeRateChanging(value);
                        ReportPropertyChanging("ExchangeRate");
                        _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                        ReportPropertyChanged("ExchangeRate");
                    }
                }
                private float _ExchangeRate;
        
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> ContactPersonID
                {
                    get
                    {
                        return _ContactPersonID;
                    }
                    set
                    {
                        ReportPropertyChanging("ContactPersonID");
                        _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                        ReportPropertyChanged("ContactPersonID");
                    }
                }
                private Nullable<global::System.Guid> _ContactPersonID;
        
                /// <summary>
                /// OnContactIDChanged runs after the store, refreshing totals and raising
                /// ContactChanged unless _Updating is set.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public global::System.Guid ContactID
                {
                    get
                    {
                        return _ContactID;
                    }
                    set
                    {
                        ReportPropertyChanging("ContactID");
                        _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                        ReportPropertyChanged("ContactID");
                        OnContactIDChanged();
                    }
                }
                private global::System.Guid _ContactID;
        
                /// <summary>
                /// The division hook runs after the store and reads the CompanyDivision navigation,
                /// not this ID.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public global::System.Guid CompanyDivisionID
                {
                    get
                    {
                        return _CompanyDivisionID;
                    }
                    set
                    {
                        ReportPropertyChanging("CompanyDivisionID");
                        _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                        ReportPropertyChanged("CompanyDivisionID");
                        OnCompanyDivisionIDChanged();
                    }
                }
                private global::System.Guid _CompanyDivisionID;
        
                /// <summary>
                /// Written by Refresh as GrandTotal minus the unrounded total. Saved posts it to
                /// the division's rounding account.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
                [DataMemberAttribute()]
                public decimal Rounding
                {
                    get
                    {
                        return _Rounding;
                    }
                    set
                    {
                        ReportPropertyChanging("Rounding");
                        _Rounding = StructuralObject.SetValidValue(value, "Rounding");
                        ReportPropertyChanged("Rounding");
                    }
                }
                private decimal _Rounding;
        
                /// <summary>
                /// Set by the factories from the contact's supplier terms or from the purchase
                /// order.
                /// </summary>
                [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
                [DataMemberAttribute()]
                public Nullable<global::System.Guid> PaymentTermsID
                {
                    get
                    {
                        return _PaymentTermsID;
                    }
                    set
                    {
                        ReportPropertyChanging("PaymentTermsID");
                        _PaymentTermsID = StructuralObject.SetValidValue(value, "PaymentTermsID");
                        ReportPropertyChanged("PaymentTermsID");
                    }
                }
                private Nullable<global::System.Guid> _PaymentTermsID;

                #endregion

                #region Navigation Properties
                /// <summary>
                /// Read by the rate lookup, by Saving and by Saved. The value is null while the
                /// related division is not loaded.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBills_CompanyDivisions", "CompanyDivision")]
                public CompanyDivision CompanyDivision
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberBills_CompanyDivisions", "CompanyDivision").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberBills_CompanyDivisions", "CompanyDivision").Value = value;
                    }
                }
                /// <summary>
                /// Null is ignored here, as in every ...Reference setter in this class.
                /// </summary>
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<CompanyDivision> CompanyDivisionReference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberBills_CompanyDivisions", "CompanyDivision");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_MemberBills_CompanyDivisions", "CompanyDivision", value);
                        }
                    }
                }

                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBills_Members", "Contact")]
                public Contact Contact
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberBills_Members", "Contact").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberBills_Members", "Contact").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<Contact> ContactReference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberBills_Members", "Contact");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberBills_Members", "Contact", value);
                        }
                    }
                }

                /// <summary>
                /// The constructor subscribes to this collection's AssociationChanged. Refresh, the
                /// repricing and the tax recalculation all walk it.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_MemberBills", "BillDetail")]
                public EntityCollection<BillDetail> Details
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.FK_MemberBillDetails_MemberBills", "BillDetail");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.FK_MemberBillDetails_MemberBills", "BillDetail", value);
                        }
                    }
                }

                /// <summary>
                /// The two tax slots use two different relationships: this one and the one ending
                /// in 1 below.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxBill", "CompanyDivisionSalesTax")]
                public CompanyDivisionSalesTax SalesTax1
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill", "CompanyDivisionSalesTax").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill", "CompanyDivisionSalesTax").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<CompanyDivisionSalesTax> SalesTax1Reference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill", "CompanyDivisionSalesTax");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill", "CompanyDivisionSalesTax", value);
                        }
                    }
                }

                /// <summary>
                /// Second tax slot. Saved posts its Tax2 entry from the Expense flag and accounts
                /// read here.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxBill1", "CompanyDivisionSalesTax")]
                public CompanyDivisionSalesTax SalesTax2
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill1", "CompanyDivisionSalesTax").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill1", "CompanyDivisionSalesTax").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<CompanyDivisionSalesTax> SalesTax2Reference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill1", "CompanyDivisionSalesTax");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxBill1", "CompanyDivisionSalesTax", value);
                        }
                    }
                }

                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonBill", "ContactPerson")]
                public ContactPerson Person
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonBill", "ContactPerson").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonBill", "ContactPerson").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<ContactPerson> PersonReference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonBill", "ContactPerson");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonBill", "ContactPerson", value);
                        }
                    }
                }

                /// <summary>
                /// Saved tests this navigation before posting AdditionalAmount.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountBill", "CompanyDivisionAccount")]
                public CompanyDivisionAccount AdditionalAccount
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBill", "CompanyDivisionAccount").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBill", "CompanyDivisionAccount").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<CompanyDivisionAccount> AdditionalAccountReference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBill", "CompanyDivisionAccount");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBill", "CompanyDivisionAccount", value);
                        }
                    }
                }

                /// <summary>
                /// Relationship target for the payment terms assigned by the factories.
                /// </summary>
                [XmlIgnore()]
                [SoapIgnore()]
                [DataMemberAttribute()]
                [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermBill1", "PaymentTerm")]
                public PaymentTerm PaymentTerms
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermBill1", "PaymentTerm").Value;
                    }
                    set
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermBill1", "PaymentTerm").Value = value;
                    }
                }
                [BrowsableAttribute(false)]
                [DataMemberAttribute()]
                public EntityReference<PaymentTerm> PaymentTermsReference
                {
                    get
                    {
                        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermBill1", "PaymentTerm");
                    }
                    set
                    {
                        if ((value != null))
                        {
                            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerm>("Callator.PaymentTermBill1", "PaymentTerm", value);
                        }
                    }
                }

        #endregion
    }
}
