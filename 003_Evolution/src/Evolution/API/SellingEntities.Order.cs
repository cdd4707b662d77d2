/*
 * Adds three kinds of behaviour to the Entity Framework Order entity: totals over its detail
 * lines, a factory that fills every required column, and change-tracked scalar properties.
 * CreateOrder writes each argument through the matching property setter. Each setter follows the
 * same path: ReportPropertyChanging, then StructuralObject.SetValidValue, then
 * ReportPropertyChanged, and for some columns an On...Changed hook. As a result, a new order
 * raises the same change events and hooks as a later edit. GetOnOrderUnits reads the Details
 * collection and sums the units recorded for one product, package and inventory location, and can
 * leave out one detail line by its ID.
 */
namespace Evolution.API
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;

    public partial class Order
    {
        /// <summary>
        /// Counts every matching detail line. It forwards null as the ignore ID, and C# lifted
        /// inequality treats any ID that has a value as unequal to null, so such lines all pass the
        /// ID test.
        /// </summary>
        internal double GetOnOrderUnits(Guid productID, Guid? packageID, Guid? inventoryLocationID)
        {
            return GetOnOrderUnits(productID, packageID, inventoryLocationID, null);
        }

        /// <summary>
        /// Sums Units over the detail lines whose ProductID, PackageID and InventoryLocationID all
        /// equal the arguments and whose ID differs from ignoreInvoiceDetailID. The package and
        /// location tests compare Guid? values with lifted equality, so a null argument matches
        /// only lines whose field is also null, not every line. Example: three matching lines hold
        /// 2, 3.5 and 4 units, and the line with 4 carries the ignored ID; the result is 2 + 3.5 =
        /// 5.5.
        /// </summary>
        internal double GetOnOrderUnits(Guid productID, Guid? packageID, Guid? inventoryLocationID, Guid? ignoreInvoiceDetailID)
        {
            // All four conditions must hold at once, so a line for the right product but a
            // different package or location adds nothing. Casting each Units value to double?
            // selects the nullable Sum overload, which skips null elements and returns a double?
            // whatever numeric type Units has.
            var value = Details.Where(p => p.ProductID == productID &&
                                           p.PackageID == packageID &&
                                           p.InventoryLocationID == inventoryLocationID &&
                                           p.ID != ignoreInvoiceDetailID).Sum(p => (double?)p.Units);
            // A null total becomes 0, so callers always get a plain double. When no line matches,
            // the result is 0.
            return value.HasValue ? value.Value : 0;
        }

        /// <summary>
        /// Builds an Order with every required scalar filled in, assigning each one through its
        /// setter so tracking and validation run field by field. The string arguments message,
        /// note, creditCardNo, productSerialNo, repairNotes, prefix, paymentTrxResponse and both
        /// shipping-address strings reach setters that pass false for nullability, so a null in any
        /// of them makes SetValidValue throw partway through. Nullable columns such as PO, DueDate,
        /// Currency and ModifiedByID stay unset.
        /// </summary>
        public static Order CreateOrder(Guid id, DateTime modified, FulfillmentDirections fullFillmentDirections, string message, decimal grandTotal, decimal tax1, decimal tax2, string note, long number, decimal subTotal, DateTime date, string creditCardNo, SalesOrderStatuses status, decimal shippingCost, Priorities priority, string productSerialNo, string repairNotes, DateTime dateOfEntry, string prefix, bool dropShip, string paymentTrxResponse, bool webOrder, string shippingAddressAttentionTo, string shippingAddressIdentifier, float exchangeRate, SalesOrderTypes type, DateTime enteredOn, decimal rounding, Guid contactID, Guid companyDivisionID, bool requireSignature)
        {
            // The instance is made with new rather than through an object context, so it is
            // detached until a caller adds or attaches it.
            Order order = new Order();
            // ID's setter skips reporting when the value already equals the current one; every
            // other setter in this class reports on each assignment.
            order.ID = id;
            order.Modified = modified;
            order.FullFillmentDirections = fullFillmentDirections;
            order.Message = message;
            // Hooks fire in assignment order. When OnGrandTotalChanged runs here, Tax1, Tax2,
            // SubTotal and every later field still hold their default values.
            order.GrandTotal = grandTotal;
            order.Tax1 = tax1;
            order.Tax2 = tax2;
            order.Note = note;
            order.Number = number;
            order.SubTotal = subTotal;
            // Date's hook runs after the totals, taxes, note, number and subtotal are set, but
            // before status, priority and the address fields.
            order.Date = date;
            order.CreditCardNo = creditCardNo;
            order.Status = status;
            order.ShippingCost = shippingCost;
            order.Priority = priority;
            order.ProductSerialNo = productSerialNo;
            order.RepairNotes = repairNotes;
            order.DateOfEntry = dateOfEntry;
            order.Prefix = prefix;
            order.DropShip = dropShip;
            order.PaymentTrxResponse = paymentTrxResponse;
            order.WebOrder = webOrder;
            order.ShippingAddressAttentionTo = shippingAddressAttentionTo;
            order.ShippingAddressIdentifier = shippingAddressIdentifier;
            // The rate is a float, unlike the decimal money fields, so it is stored with
            // single-precision rounding.
            order.ExchangeRate = exchangeRate;
            // Type is the last hooked property assigned here. Only enteredOn, rounding, contactID,
            // companyDivisionID and requireSignature are applied after its hook runs.
            order.Type = type;
            order.EnteredOn = enteredOn;
            order.Rounding = rounding;
            order.ContactID = contactID;
            order.CompanyDivisionID = companyDivisionID;
            order.RequireSignature = requireSignature;
            return order;
        }

        /// <summary>
        /// Entity key. Because of the equality guard, assigning the same ID again raises neither
        /// ReportPropertyChanging nor ReportPropertyChanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, with
                    // the same property name. The change tracker pairs the two calls, so the order
                    // and the name strings must stay matched to the property.
                    ReportPropertyChanging("ID");
                    // For value types SetValidValue returns its argument unchanged. Only the
                    // string overload with a nullability flag rejects input here.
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
                // Unlike ID, this setter reports a change even when the same timestamp is assigned
                // again, so every assignment goes through the full Changing/Changed pair.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// Nullable, and CreateOrder does not set it, so a new order starts with no value here.
        /// </summary>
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
        public FulfillmentDirections FullFillmentDirections
        {
            get { return _FullFillmentDirections; }
            set
            {
                ReportPropertyChanging("FullFillmentDirections");
                // The enum is narrowed to byte for validation and cast back, so the stored form is
                // a byte. Enum values outside 0 to 255 would not survive the cast unchanged.
                // Status and Priority use the same byte round trip.
                _FullFillmentDirections = (FulfillmentDirections)StructuralObject.SetValidValue((byte)value, "FullFillmentDirections");
                ReportPropertyChanged("FullFillmentDirections");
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
                // Because false is passed as isNullable, a null Message makes SetValidValue throw
                // instead of storing it. Note, CreditCardNo, ProductSerialNo, RepairNotes, Prefix,
                // PaymentTrxResponse and both shipping-address strings behave the same way.
                _Message = StructuralObject.SetValidValue(value, false, "Message");
                ReportPropertyChanged("Message");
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
                // OnGrandTotalChanged runs after ReportPropertyChanged, so it sees the new value
                // already stored. It runs on every assignment, including the one inside
                // CreateOrder.
                OnGrandTotalChanged();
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
                // Same pattern as GrandTotal: the hook runs after the change is reported. Tax2,
                // Date, ShipToAddress, Status, ShippingCost, RepairProductID, Currency and Type
                // follow it too.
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
                // Tax2's hook fires in CreateOrder after Tax1's, so when it runs both taxes and
                // GrandTotal hold the caller's values, while SubTotal is still at its default.
                OnTax2Changed();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Note
        {
            get { return _Note; }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, false, "Note");
                ReportPropertyChanged("Note");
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
                // Number is stored exactly as given. Nothing in these setters generates it or
                // checks it against other orders.
                _Number = StructuralObject.SetValidValue(value, "Number");
                ReportPropertyChanged("Number");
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
                // SubTotal has no change hook, unlike GrandTotal and the two taxes, so assigning
                // it does nothing beyond change tracking.
                ReportPropertyChanged("SubTotal");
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
                // The hook runs after Date is stored and reported, for CreateOrder and for later
                // edits alike.
                OnDateChanged();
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
                // Passing true as isNullable lets a null purchase-order string be stored as is.
                // CreditCardExpiry, BillToAddress, ShipToAddress and the other nullable strings
                // use the same flag.
                _PO = StructuralObject.SetValidValue(value, true, "PO");
                ReportPropertyChanged("PO");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? FulFilledByID
        {
            get { return _FulFilledByID; }
            set
            {
                ReportPropertyChanging("FulFilledByID");
                _FulFilledByID = StructuralObject.SetValidValue(value, "FulFilledByID");
                ReportPropertyChanged("FulFilledByID");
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
                // Required: the creditCardNo argument of CreateOrder must be a non-null string, or
                // the factory throws at this assignment.
                _CreditCardNo = StructuralObject.SetValidValue(value, false, "CreditCardNo");
                ReportPropertyChanged("CreditCardNo");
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
                // ShipToAddress is nullable and CreateOrder does not set it, so
                // OnShipToAddressChanged runs only on later assignments.
                OnShipToAddressChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public SalesOrderStatuses Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                // Status goes through the same byte round trip as FullFillmentDirections before it
                // is stored.
                _Status = (SalesOrderStatuses)StructuralObject.SetValidValue((byte)value, "Status");
                ReportPropertyChanged("Status");
                // In CreateOrder the hooks fire in this order: GrandTotal, Tax1, Tax2, Date,
                // Status, ShippingCost, Type. OnStatusChanged is therefore fifth and sees no
                // Priority, Prefix or Type yet.
                OnStatusChanged();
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
                // During CreateOrder, Priority, Prefix, DropShip, ExchangeRate, Type and the later
                // fields still hold defaults when this hook runs.
                OnShippingCostChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? DueDate
        {
            get { return _DueDate; }
            set
            {
                ReportPropertyChanging("DueDate");
                // Nullable DateTime, so an order can exist without a due date; CreateOrder leaves
                // it null.
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                ReportPropertyChanged("DueDate");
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
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? RepairProductID
        {
            get { return _RepairProductID; }
            set
            {
                ReportPropertyChanging("RepairProductID");
                _RepairProductID = StructuralObject.SetValidValue(value, "RepairProductID");
                ReportPropertyChanged("RepairProductID");
                // CreateOrder does not assign RepairProductID, so this hook runs only when a
                // caller sets the property later.
                OnRepairProductIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Priorities Priority
        {
            get { return _Priority; }
            set
            {
                ReportPropertyChanging("Priority");
                // Byte round trip like Status, but with no hook, so changing Priority triggers
                // only change tracking.
                _Priority = (Priorities)StructuralObject.SetValidValue((byte)value, "Priority");
                ReportPropertyChanged("Priority");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ProductDetails
        {
            get { return _ProductDetails; }
            set
            {
                ReportPropertyChanging("ProductDetails");
                _ProductDetails = StructuralObject.SetValidValue(value, true, "ProductDetails");
                ReportPropertyChanged("ProductDetails");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ProductSerialNo
        {
            get { return _ProductSerialNo; }
            set
            {
                ReportPropertyChanging("ProductSerialNo");
                // Required string: CreateOrder must receive a non-null productSerialNo, even
                // though ProductDetails next to it accepts null.
                _ProductSerialNo = StructuralObject.SetValidValue(value, false, "ProductSerialNo");
                ReportPropertyChanged("ProductSerialNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string RepairNotes
        {
            get { return _RepairNotes; }
            set
            {
                ReportPropertyChanging("RepairNotes");
                // Required string like ProductSerialNo; a null repairNotes makes the factory throw
                // here.
                _RepairNotes = StructuralObject.SetValidValue(value, false, "RepairNotes");
                ReportPropertyChanged("RepairNotes");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime DateOfEntry
        {
            get { return _DateOfEntry; }
            set
            {
                ReportPropertyChanging("DateOfEntry");
                // Set in CreateOrder from its own dateOfEntry parameter, separately from date and
                // enteredOn, so the three timestamps can differ.
                _DateOfEntry = StructuralObject.SetValidValue(value, "DateOfEntry");
                ReportPropertyChanged("DateOfEntry");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ParentID
        {
            get { return _ParentID; }
            set
            {
                ReportPropertyChanging("ParentID");
                _ParentID = StructuralObject.SetValidValue(value, "ParentID");
                ReportPropertyChanged("ParentID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? AssignedToID
        {
            get { return _AssignedToID; }
            set
            {
                ReportPropertyChanging("AssignedToID");
                _AssignedToID = StructuralObject.SetValidValue(value, "AssignedToID");
                ReportPropertyChanged("AssignedToID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ReceivedOn
        {
            get { return _ReceivedOn; }
            set
            {
                ReportPropertyChanging("ReceivedOn");
                _ReceivedOn = StructuralObject.SetValidValue(value, "ReceivedOn");
                ReportPropertyChanged("ReceivedOn");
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
                // Required string; CreateOrder takes it as the prefix parameter and rejects null.
                _Prefix = StructuralObject.SetValidValue(value, false, "Prefix");
                ReportPropertyChanged("Prefix");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool DropShip
        {
            get { return _DropShip; }
            set
            {
                ReportPropertyChanging("DropShip");
                _DropShip = StructuralObject.SetValidValue(value, "DropShip");
                ReportPropertyChanged("DropShip");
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
                // Nullable bool, so there are three states: null, true and false. Code that reads
                // it must handle null separately from false.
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
                // Required string; the paymentTrxResponse argument must be non-null, while
                // AuthorizationCode and CardVerificationNo accept null.
                _PaymentTrxResponse = StructuralObject.SetValidValue(value, false, "PaymentTrxResponse");
                ReportPropertyChanged("PaymentTrxResponse");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool WebOrder
        {
            get { return _WebOrder; }
            set
            {
                ReportPropertyChanging("WebOrder");
                _WebOrder = StructuralObject.SetValidValue(value, "WebOrder");
                ReportPropertyChanged("WebOrder");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? WorkCompletedOn
        {
            get { return _WorkCompletedOn; }
            set
            {
                ReportPropertyChanging("WorkCompletedOn");
                _WorkCompletedOn = StructuralObject.SetValidValue(value, "WorkCompletedOn");
                ReportPropertyChanged("WorkCompletedOn");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? PaymentAmountCleared
        {
            get { return _PaymentAmountCleared; }
            set
            {
                ReportPropertyChanging("PaymentAmountCleared");
                // Nullable decimal, kept apart from GrandTotal and left unset by CreateOrder.
                _PaymentAmountCleared = StructuralObject.SetValidValue(value, "PaymentAmountCleared");
                ReportPropertyChanged("PaymentAmountCleared");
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
                // Currency is nullable and CreateOrder does not set it, while ExchangeRate is
                // required there. A new order therefore has a rate but no Currency until one is
                // assigned, which then fires OnCurrencyChanged.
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
                // Float, validated like the other value types: SetValidValue returns it unchanged.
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public SalesOrderTypes Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type");
                // Type is cast to int rather than byte like the other enums, so its values keep
                // the full Int32 range through validation.
                _Type = (SalesOrderTypes)StructuralObject.SetValidValue((int)value, "Type");
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime EnteredOn
        {
            get { return _EnteredOn; }
            set
            {
                ReportPropertyChanging("EnteredOn");
                // Required DateTime set from CreateOrder's enteredOn argument, after Type's hook
                // has already run.
                _EnteredOn = StructuralObject.SetValidValue(value, "EnteredOn");
                ReportPropertyChanged("EnteredOn");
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
                // Nullable Guid with no hook; CreateOrder leaves it null.
                _WorkstationID = StructuralObject.SetValidValue(value, "WorkstationID");
                ReportPropertyChanged("WorkstationID");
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
                // Nullable string; a null account number is stored as is.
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
                // Last nullable string in the class. Like the other third-party field it is not
                // set by CreateOrder and raises only the Changing/Changed pair.
                _ThirdPartyBillingAddress = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAddress");
                ReportPropertyChanged("ThirdPartyBillingAddress");
            }
        }
    }
}
