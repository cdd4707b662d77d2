/*
 * Represents one line of a payment as an Entity Framework entity. It points at the paid item
 * through ItemID and ItemType and holds an Amount and an ExchangeDelta, which together convert
 * between the owning Payment's exchange rate and the item's own rate. Each scalar setter reports
 * the change to the change tracker around the write and calls a pair of partial hooks. The Amount
 * hook asks the owning Payment to refresh, and the ItemID hook clears the cached item rate. The
 * _Updating flag, which the factories set, lets code write fields without triggering that refresh,
 * and Saving rejects a detail whose ItemID is still empty.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Transactions;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Data.Objects;
using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.PaymentDetail in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PaymentDetail : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. The setter acts only when the value differs, so assigning the same Guid
        /// reports no change and skips both hooks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    // The Changing report comes before the write and the Changed report after it,
                    // with the partial hooks outside that pair.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Unlike ID, this setter has no equality check. Every assignment, even of the same value,
        /// reports a change and runs both hooks, and the same holds for the other scalars below.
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
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// Nullable Guid; null is accepted and stored as given.
        /// </summary>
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
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// Guid of the paid item, read together with ItemType. Assigning through this setter clears
        /// the cached item exchange rate in OnItemIDChanged, while the typed factories write
        /// _ItemID directly and skip that hook.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                OnItemIDChanging(value);
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
                OnItemIDChanged();
            }
        }
        private global::System.Guid _ItemID;
        partial void OnItemIDChanging(global::System.Guid value);
        partial void OnItemIDChanged();
    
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
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// CalcExchange sets this to the entered value times the item rate. Every assignment ends
        /// in OnAmountChanged, which may refresh the owning Payment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                OnAmountChanging(value);
                ReportPropertyChanging("Amount");
                _Amount = StructuralObject.SetValidValue(value, "Amount");
                ReportPropertyChanged("Amount");
                OnAmountChanged();
            }
        }
        private decimal _Amount;
        partial void OnAmountChanging(decimal value);
        partial void OnAmountChanged();
        /// <summary>
        /// Skips the refresh while _Updating is set or while no Payment is linked, so factories and
        /// detached details make no call on a missing parent.
        /// </summary>
        partial void OnAmountChanged()
        {
            if (_Updating || Payment == null)
                return;
            // Runs after _Amount has been written, so anything Refresh reads from this detail
            // already holds the new amount.
            Payment.Refresh();
        }
    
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
                OnEntryDateChanging(value);
                ReportPropertyChanging("EntryDate");
                _EntryDate = StructuralObject.SetValidValue(value, "EntryDate");
                ReportPropertyChanged("EntryDate");
                OnEntryDateChanged();
            }
        }
        private global::System.DateTime _EntryDate;
        partial void OnEntryDateChanging(global::System.DateTime value);
        partial void OnEntryDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public PaymentDetailTypes ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                OnItemTypeChanging(value);
                ReportPropertyChanging("ItemType");
                // The enum goes through SetValidValue as an int and is cast back, because the
                // validation overload used takes the numeric value.
                _ItemType = (PaymentDetailTypes)StructuralObject.SetValidValue((int)value, "ItemType");
                ReportPropertyChanged("ItemType");
                OnItemTypeChanged();
            }
        }
        private PaymentDetailTypes _ItemType;
        partial void OnItemTypeChanging(PaymentDetailTypes value);
        partial void OnItemTypeChanged();
    
        /// <summary>
        /// Optional link by ID only; null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> POSStatusDetailID
        {
            get
            {
                return _POSStatusDetailID;
            }
            set
            {
                OnPOSStatusDetailIDChanging(value);
                ReportPropertyChanging("POSStatusDetailID");
                _POSStatusDetailID = StructuralObject.SetValidValue(value, "POSStatusDetailID");
                ReportPropertyChanged("POSStatusDetailID");
                OnPOSStatusDetailIDChanged();
            }
        }
        private Nullable<global::System.Guid> _POSStatusDetailID;
        partial void OnPOSStatusDetailIDChanging(Nullable<global::System.Guid> value);
        partial void OnPOSStatusDetailIDChanged();
    
        /// <summary>
        /// Foreign key value for the owning payment. The Payment navigation property goes through
        /// the relationship manager and does not read this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PaymentID
        {
            get
            {
                return _PaymentID;
            }
            set
            {
                OnPaymentIDChanging(value);
                ReportPropertyChanging("PaymentID");
                _PaymentID = StructuralObject.SetValidValue(value, "PaymentID");
                ReportPropertyChanged("PaymentID");
                OnPaymentIDChanged();
            }
        }
        private global::System.Guid _PaymentID;
        partial void OnPaymentIDChanging(global::System.Guid value);
        partial void OnPaymentIDChanged();
    
        /// <summary>
        /// The item converted at the payment's rate minus the same item converted at its own rate.
        /// CalcExchange writes it before Amount.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ExchangeDelta
        {
            get
            {
                return _ExchangeDelta;
            }
            set
            {
                OnExchangeDeltaChanging(value);
                ReportPropertyChanging("ExchangeDelta");
                _ExchangeDelta = StructuralObject.SetValidValue(value, "ExchangeDelta");
                ReportPropertyChanged("ExchangeDelta");
                OnExchangeDeltaChanged();
            }
        }
        private decimal _ExchangeDelta;
        partial void OnExchangeDeltaChanging(decimal value);
        partial void OnExchangeDeltaChanged();
    
        /// <summary>
        /// Cached exchange rate of the paid item. Null or zero means not yet looked up, and the
        /// ExchangeRate property fills it on first read.
        /// </summary>
        private Nullable<float> _ExchangeRate = null;
    #endregion
    
        /// <summary>
        /// The amount in payment terms. The getter divides Amount by the Payment's rate and adds
        /// ExchangeDelta, and the setter hands the value to CalcExchange. Both sides dereference
        /// Payment, so a detail with no Payment throws NullReferenceException, and a payment rate
        /// of zero makes the decimal division throw DivideByZeroException.
        /// </summary>
        public decimal DisplayAmount
        {
            get
            {
                return Amount / ConvertEx.ToDecimal(Payment.ExchangeRate) + ExchangeDelta;
            }
            set
            {
                CalcExchange(value, Payment.ExchangeRate);
            }
        }

        /// <summary>
        /// The ExchangeRate parameter is the payment's rate and shadows the private item-rate
        /// property, which is reached as this.ExchangeRate. Example: value 100, payment rate 1.2
        /// and item rate 1.1 give realValue1 120, realValue2 110, ExchangeDelta 10 and Amount 120 -
        /// 10 = 110.
        /// </summary>
        internal void CalcExchange(decimal value, float ExchangeRate)
        {
            decimal realValue1 = value * ConvertEx.ToDecimal(ExchangeRate);
            decimal realValue2 = value * ConvertEx.ToDecimal(this.ExchangeRate);

            // ExchangeDelta is assigned before Amount, so when the Amount hook refreshes the
            // Payment both fields already hold their new values. The result is that Amount equals
            // value times the item rate.
            ExchangeDelta = realValue1 - realValue2;
            Amount = value * ConvertEx.ToDecimal(ExchangeRate) - ExchangeDelta;
        }

        /// <summary>
        /// Item exchange rate, looked up once per ItemID and cached in _ExchangeRate. The lookup
        /// ignores ItemType: it tries invoices, then payments, then bills with that ID and keeps
        /// the first rate that is neither null nor zero.
        /// </summary>
        private float ExchangeRate
        {
            get
            {
                // Any exception thrown while querying is swallowed and yields 1 without caching
                // it, so the next read tries the lookup again.
                try
                {
                    // A cached zero counts as unset, so an item whose stored rate is zero is
                    // queried again on every read.
                    if (_ExchangeRate == null || _ExchangeRate == 0)
                    {
                        float? exchangeRate;
                        // FirstOrDefault yields null when no row matches, and the HasValue checks
                        // treat that the same as a zero rate.
                        exchangeRate = DataContext.InvoiceSet.Where(i => i.ID.Equals(ItemID)).Select(i => i.ExchangeRate).FirstOrDefault();
                        if (!exchangeRate.HasValue || exchangeRate.Value == 0)
                            exchangeRate = DataContext.PaymentSet.Where(p => p.ID.Equals(ItemID)).Select(p => p.ExchangeRate).FirstOrDefault();
                        if (!exchangeRate.HasValue || exchangeRate.Value == 0)
                            exchangeRate = DataContext.BillSet.Where(b => b.ID.Equals(ItemID)).Select(b => b.ExchangeRate).FirstOrDefault();
                        // When none of the three sets gives a usable rate, 1 is cached, so the
                        // item converts one to one.
                        if (!exchangeRate.HasValue || exchangeRate.Value == 0)
                        {
                            _ExchangeRate = 1;
                        }
                        else _ExchangeRate = exchangeRate.Value;
                    }
                    return _ExchangeRate.Value;
                }
                catch { return 1; }
            }
            // Stores the rate directly. A value of 0 is treated as unset by the getter and
            // triggers a fresh lookup.
            set
            {
                _ExchangeRate = value;
            }
        }

        /// <summary>
        /// The cached item rate is cleared first, so the next read looks up the new item's rate.
        /// It then returns early under the same guard as OnAmountChanged, and does nothing further
        /// either way.
        /// </summary>
        partial void OnItemIDChanged()
        {
            _ExchangeRate = null;
            if (_Updating || Payment == null)
                return;
        }

        /// <summary>
        /// A detail has nothing to recompute, so this does nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Checks only ItemID. An empty Guid records an error against the ItemID field and marks
        /// the save Invalid; every other detail is Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            if (ItemID == Guid.Empty)
            {
                AddError("ItemID", "Payment Item needs to be assigned!");
                return ValidationResults.Invalid;
            }
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Always reports success; a detail has no post-save step.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new PaymentDetail object.
        /// </summary>
        public static PaymentDetail CreatePaymentDetail(Payment Payment, Guid ItemID)
        {
            // Builds through the single-payment overload, then assigns ItemID through the property
            // with _Updating raised, so OnItemIDChanged returns at its guard. Change notifications
            // still fire and the rate cache is still cleared. The flag is reset to false
            // afterwards, not restored to an earlier value.
            PaymentDetail PaymentDetail = CreatePaymentDetail(Payment);
            PaymentDetail._Updating = true;
            PaymentDetail.ItemID = ItemID;
            PaymentDetail._Updating = false;
            return PaymentDetail;
        }
        public static PaymentDetail CreatePaymentDetail(Payment Payment)
        {
            // Gives the detail a new key from Database.NewGuid, adds it to the payment's
            // DataContext and then links it to the payment. A null payment throws
            // NullReferenceException at the DataContext access. Amount and ExchangeDelta start at
            // zero.
            PaymentDetail PaymentDetail = new PaymentDetail();
            PaymentDetail.ID = Database.NewGuid();
            Payment.DataContext.AddToPaymentDetailSet(PaymentDetail);
            PaymentDetail.Payment = Payment;
            // These backing fields are written directly, bypassing change reports and partial
            // hooks. EntryDate takes the current UTC time, while Date copies the payment's date as
            // it is.
            PaymentDetail._EntryDate = DateTime.UtcNow;
            PaymentDetail._Date = Payment.DateOfPayment;
            // Invoice is the default item type, and the typed overloads overwrite it.
            PaymentDetail._ItemType = PaymentDetailTypes.Invoice;
            PaymentDetail._Updating = false;
            return PaymentDetail;
        }
        public static PaymentDetail CreatePaymentDetail(Payment payment, Invoice invoice)
        {
            // Writes _ItemID and _ItemType directly, so unlike the Guid overload no change is
            // reported and OnItemIDChanged does not run. The rate cache is empty on a new detail
            // anyway.
            PaymentDetail paymentDetail = CreatePaymentDetail(payment);
            paymentDetail._ItemID = invoice.ID;
            paymentDetail._ItemType = PaymentDetailTypes.Invoice;
            return paymentDetail;
        }
        public static PaymentDetail CreatePaymentDetail(Payment payment, Order order)
        {
            // Same pattern for an order. The ExchangeRate lookup searches invoices, payments and
            // bills by this ID, so an order ID matching none of them gets rate 1.
            PaymentDetail paymentDetail = CreatePaymentDetail(payment);
            paymentDetail._ItemID = order.ID;
            paymentDetail._ItemType = PaymentDetailTypes.Order;
            return paymentDetail;
        }
        public static PaymentDetail CreatePaymentDetail(Payment payment, Bill bill)
        {
            // Same pattern for a bill, which the ExchangeRate lookup reaches last.
            PaymentDetail paymentDetail = CreatePaymentDetail(payment);
            paymentDetail._ItemID = bill.ID;
            paymentDetail._ItemType = PaymentDetailTypes.Bill;
            return paymentDetail;
        }
        public static PaymentDetail CreatePaymentDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid itemID, global::System.DateTime date, decimal amount, global::System.DateTime entryDate, PaymentDetailTypes itemType, global::System.Guid paymentID, decimal exchangeDelta)
        {
            // Builds a detached detail from stored values: it is neither added to a context nor
            // linked to a Payment. Each value passes through its setter, so reports and hooks run,
            // but OnAmountChanged returns at its Payment null check. ModifiedByID and
            // POSStatusDetailID stay null.
            PaymentDetail paymentDetail = new PaymentDetail();
            paymentDetail.ID = id;
            paymentDetail.Modified = modified;
            paymentDetail.ItemID = itemID;
            paymentDetail.Date = date;
            paymentDetail.Amount = amount;
            paymentDetail.EntryDate = entryDate;
            paymentDetail.ItemType = itemType;
            paymentDetail.PaymentID = paymentID;
            paymentDetail.ExchangeDelta = exchangeDelta;
            return paymentDetail;
        }
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentDetails_Payments", "Payments")]
        public Payment Payment
        {
            get
            {
                // Reads the Payment end of FK_PaymentDetails_Payments through the relationship
                // manager. Value is null when no payment is related, and the setter replaces the
                // related payment.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Payment>("Callator.FK_PaymentDetails_Payments", "Payments").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Payment>("Callator.FK_PaymentDetails_Payments", "Payments").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<Payment> PaymentReference
        {
            // Exposes the EntityReference object itself rather than the related payment.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Payment>("Callator.FK_PaymentDetails_Payments", "Payments");
            }
            set
            {
                // A null reference is ignored; otherwise the relationship is initialized from the
                // given reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Payment>("Callator.FK_PaymentDetails_Payments", "Payments", value);
                }
            }
        }

        #endregion
    
    }
}
