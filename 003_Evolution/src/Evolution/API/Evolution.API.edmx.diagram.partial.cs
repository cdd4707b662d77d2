/*
 * Defines three serializable complex-object classes whose instances hold flat rows of scalar
 * values for the Entity Framework object layer: a two-value ID and rank pair, and two wide order
 * row shapes that share most of their fields. Each class offers a static factory that takes
 * exactly its non-nullable properties, creates an instance with the parameterless constructor and
 * assigns each value through the property setter. Every setter runs the same three steps: it
 * reports the coming change, stores the value after passing it through SetValidValue, then reports
 * the finished change. Because of that order, change tracking and property-change listeners always
 * see a matching before-and-after pair. Nullable properties are never set by the factories and
 * stay null until a caller assigns them.
 */
namespace Evolution.API
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="Callator", Name="FTSearchResults")]
    [global::System.Serializable()]
    public partial class FTSearchResults : global::System.Data.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new FTSearchResults object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static FTSearchResults CreateFTSearchResults(global::System.Guid id)
        {
            // The factory requires only ID because it is the single non-nullable property here,
            // and Rank stays null. The local variable has the same name as its class, which C#
            // accepts. In the next two lines that name refers to the new instance, so ID is set on
            // that object and not on anything static.
            FTSearchResults FTSearchResults = new FTSearchResults();
            // Assigning through the property rather than the field runs SetValidValue and raises
            // the change events. The object was created a line earlier and nothing in this method
            // has subscribed to it, so only the stored value matters here.
            FTSearchResults.ID = id;
            // The caller receives a fully usable object with ID set and Rank null. It is not
            // attached to any parent, so nothing is tracked until it is placed in one.
            return FTSearchResults;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ID
        {
            // Reads never raise change events. Only the setter goes through the tracking calls.
            get
            {
                // The getter returns the backing field directly, so a value written straight to
                // _ID elsewhere in the class would be seen here even though no change was
                // reported.
                return _ID;
            }
            set
            {
                // This call must come before the store so that listeners still see the old ID.
                // Moving it after the assignment would make the reported old value equal to the
                // new one.
                this.ReportPropertyChanging("ID");
                // Guid is a value type and cannot be null, so SetValidValue has no null to reject
                // here. The name string must match the property name exactly, or notifications
                // will refer to a property that does not exist.
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                // Reported only after the field holds the new value, so a handler that reads ID
                // inside the event gets the updated Guid.
                this.ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Backing storage for ID. The Serializable attribute makes binary serialization copy this
        /// field directly without calling the setter, whereas the DataMember attribute on the
        /// property makes the data contract serializer go through the accessors.
        /// </summary>
        private global::System.Guid _ID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> Rank
        {
            // Rank is declared nullable in both the CLR type and the EdmScalarProperty attribute
            // (IsNullable=true), so null is a legal value that needs no special handling.
            get
            {
                return _Rank;
            }
            set
            {
                // Every setter follows the same changing, store, changed pattern. If the two
                // Report calls are split apart or left out, listeners get mismatched or missing
                // notifications for Rank.
                this.ReportPropertyChanging("Rank");
                // For Nullable<int> the nullable overload is chosen, so a null Rank passes through
                // unchanged and is stored as null.
                _Rank = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Rank");
                this.ReportPropertyChanged("Rank");
            }
        }
        /// <summary>
        /// Rank is not set by CreateFTSearchResults. Objects built with that factory hold null here
        /// until someone assigns a value.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _Rank;

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="Callator", Name="OrderFulfillmentList_Result")]
    [global::System.Serializable()]
    public partial class OrderFulfillmentList_Result : global::System.Data.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new OrderFulfillmentList_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="enteredOn">Initial value of the EnteredOn property.</param>
        /// <param name="priority">Initial value of the Priority property.</param>
        /// <param name="grandTotal">Initial value of the GrandTotal property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="orderStatus">Initial value of the OrderStatus property.</param>
        /// <param name="directions">Initial value of the Directions property.</param>
        /// <param name="minPerShipment">Initial value of the MinPerShipment property.</param>
        /// <param name="fulfillmentStatus">Initial value of the FulfillmentStatus property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static OrderFulfillmentList_Result CreateOrderFulfillmentList_Result(global::System.Guid id, global::System.Guid companyDivisionID, global::System.DateTime modified, global::System.DateTime enteredOn, global::System.Byte priority, global::System.Decimal grandTotal, global::System.DateTime date, global::System.Byte orderStatus, global::System.Byte directions, global::System.Byte minPerShipment, global::System.Int32 fulfillmentStatus, global::System.Int32 type)
        {
            // The factory takes twelve parameters, one for each non-nullable property: two Guid,
            // three DateTime, four Byte, one Decimal and two Int32. Many of them share a type, so
            // swapping two of the same type by position still compiles. Named arguments keep the
            // mapping visible at call sites. The DataContract attribute with IsReference=true
            // makes the serializer write object identity, so one instance referenced twice is
            // serialized once.
            OrderFulfillmentList_Result orderFulfillmentList_Result = new OrderFulfillmentList_Result();
            // Each assignment goes through its setter, so validation and change reporting run once
            // per property. The order follows the parameter list, not the order in which the
            // properties are declared.
            orderFulfillmentList_Result.ID = id;
            // CompanyDivisionID is required in this class but does not exist on OrderList_Result.
            // Code that converts between the two shapes has to supply or drop this value.
            orderFulfillmentList_Result.CompanyDivisionID = companyDivisionID;
            // Modified and EnteredOn are both required DateTime values. If an object is built with
            // new instead of this factory, both keep default(DateTime), which is
            // DateTime.MinValue.
            orderFulfillmentList_Result.Modified = modified;
            orderFulfillmentList_Result.EnteredOn = enteredOn;
            // Priority is a Byte, so callers passing a wider integer need a cast. In an unchecked
            // context (byte)300 wraps to 44, because 300 minus 256 is 44, and no error is raised.
            orderFulfillmentList_Result.Priority = priority;
            // GrandTotal is a Decimal and keeps base-ten values exactly. The unit counts further
            // down are Double.
            orderFulfillmentList_Result.GrandTotal = grandTotal;
            orderFulfillmentList_Result.Date = date;
            // OrderStatus, Directions and MinPerShipment are all Byte. Swapping any two of these
            // arguments would silently store each value in the wrong property.
            orderFulfillmentList_Result.OrderStatus = orderStatus;
            orderFulfillmentList_Result.Directions = directions;
            orderFulfillmentList_Result.MinPerShipment = minPerShipment;
            // FulfillmentStatus is an Int32 even though OrderStatus is a Byte. Copying one into
            // the other needs an explicit cast, and values above 255 would wrap.
            orderFulfillmentList_Result.FulfillmentStatus = fulfillmentStatus;
            // Type is the last required value and exists only in this class, not in
            // OrderList_Result.
            orderFulfillmentList_Result.Type = type;
            // The returned object has all twelve required properties set. ModifiedByID, DueDate,
            // the text properties, both unit counts and WarehouseID are still null.
            return orderFulfillmentList_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                // Returns the stored Guid with no tracking side effects. For objects made with new
                // and never assigned, this is the default Guid rather than a value supplied by a
                // caller.
                return _ID;
            }
            set
            {
                // The literal "ID" is the name listeners receive. Renaming the property means
                // updating this string and the two others in the setter together.
                this.ReportPropertyChanging("ID");
                // The store sits between the two Report calls, so the field changes only after
                // listeners were told it is about to change.
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                this.ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Backing field for ID, written only through the setter in this class.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionID");
                // CompanyDivisionID is a non-nullable Guid. Like ID, it has no null case for
                // SetValidValue to reject.
                _CompanyDivisionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
            }
        }
        /// <summary>
        /// Set by the factory from its second parameter.
        /// </summary>
        private global::System.Guid _CompanyDivisionID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // ModifiedByID is a Nullable<Guid>, so null is stored as given. The factory does
                // not take this value, and it stays null until assigned.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// A null value here means no Guid has been assigned to this property.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ShippingMethod
        {
            get
            {
                return _ShippingMethod;
            }
            set
            {
                this.ReportPropertyChanging("ShippingMethod");
                // For strings, the second argument of SetValidValue is the nullability flag.
                // Because it is true, a null ShippingMethod is accepted. With false, assigning
                // null would throw a ConstraintException.
                _ShippingMethod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShippingMethod");
                this.ReportPropertyChanged("ShippingMethod");
            }
        }
        /// <summary>
        /// Holds whatever string reference was assigned, null included.
        /// </summary>
        private global::System.String _ShippingMethod;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String OrderNo
        {
            get
            {
                return _OrderNo;
            }
            set
            {
                this.ReportPropertyChanging("OrderNo");
                // OrderNo is text, not a number, so it is compared and stored as a string. Leading
                // zeros or letters are kept exactly as supplied.
                _OrderNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OrderNo");
                this.ReportPropertyChanged("OrderNo");
            }
        }
        private global::System.String _OrderNo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // DateTime is a value type and is stored as given. Its Kind, whether local, UTC or
                // unspecified, is not changed by this setter.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// Required by the factory. Without the factory it keeps DateTime.MinValue until a value is
        /// assigned.
        /// </summary>
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime EnteredOn
        {
            get
            {
                return _EnteredOn;
            }
            set
            {
                this.ReportPropertyChanging("EnteredOn");
                // EnteredOn and Modified are independent fields. Nothing in this class checks that
                // one comes before the other.
                _EnteredOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EnteredOn");
                this.ReportPropertyChanged("EnteredOn");
            }
        }
        private global::System.DateTime _EnteredOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                // DueDate is the nullable date among the DateTime properties, so null is valid
                // here, unlike Modified, EnteredOn and Date.
                _DueDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        /// <summary>
        /// Left null by the factory. Code reading DueDate must check HasValue before using Value,
        /// or it will get an InvalidOperationException.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DueDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                // Priority accepts 0 through 255 only, because it is a Byte. Range checks beyond
                // that are not done in this setter.
                _Priority = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Priority");
                this.ReportPropertyChanged("Priority");
            }
        }
        /// <summary>
        /// Backing field for Priority, filled by the factory's fifth parameter.
        /// </summary>
        private global::System.Byte _Priority;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Contact
        {
            get
            {
                return _Contact;
            }
            set
            {
                this.ReportPropertyChanging("Contact");
                // Contact uses the nullable string overload, so both null and an empty string are
                // stored as given.
                _Contact = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Contact");
                this.ReportPropertyChanged("Contact");
            }
        }
        private global::System.String _Contact;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal GrandTotal
        {
            get
            {
                return _GrandTotal;
            }
            set
            {
                this.ReportPropertyChanging("GrandTotal");
                // Decimal keeps 0.1 plus 0.2 as exactly 0.3. Adding the same values as Double
                // gives 0.30000000000000004, which is why totals and unit counts behave
                // differently in arithmetic.
                _GrandTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GrandTotal");
                this.ReportPropertyChanged("GrandTotal");
            }
        }
        /// <summary>
        /// Required by the factory. If an object is built with new and never assigned, GrandTotal
        /// stays 0.
        /// </summary>
        private global::System.Decimal _GrandTotal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                // Date is a third required DateTime alongside Modified and EnteredOn. The setter
                // does not relate it to either of them.
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                this.ReportPropertyChanging("OrderStatus");
                // OrderStatus is stored as a Byte with no enum mapping in this class. Callers see
                // only the raw number.
                _OrderStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderStatus");
                this.ReportPropertyChanged("OrderStatus");
            }
        }
        /// <summary>
        /// Backing field for OrderStatus, filled by the factory's eighth parameter.
        /// </summary>
        private global::System.Byte _OrderStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Directions
        {
            get
            {
                return _Directions;
            }
            set
            {
                this.ReportPropertyChanging("Directions");
                // Directions is another raw Byte. Like the other byte properties, it is passed
                // through SetValidValue unchanged.
                _Directions = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Directions");
                this.ReportPropertyChanged("Directions");
            }
        }
        private global::System.Byte _Directions;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> FulFilledByID
        {
            get
            {
                return _FulFilledByID;
            }
            set
            {
                this.ReportPropertyChanging("FulFilledByID");
                // The literal keeps the capital F in "FulFilledByID" to match the property name
                // exactly. Any change to the casing has to be made in the property, this string
                // and the two others in this setter at the same time.
                _FulFilledByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FulFilledByID");
                this.ReportPropertyChanged("FulFilledByID");
            }
        }
        /// <summary>
        /// Nullable Guid, never set by the factory.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _FulFilledByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Division
        {
            get
            {
                return _Division;
            }
            set
            {
                this.ReportPropertyChanging("Division");
                // Division is held as free text. There is no link here to CompanyDivisionID, so
                // the two values can disagree.
                _Division = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Division");
                this.ReportPropertyChanged("Division");
            }
        }
        private global::System.String _Division;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte MinPerShipment
        {
            get
            {
                return _MinPerShipment;
            }
            set
            {
                this.ReportPropertyChanging("MinPerShipment");
                // MinPerShipment is a Byte, so its largest value is 255. The setter adds no lower
                // bound beyond zero.
                _MinPerShipment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "MinPerShipment");
                this.ReportPropertyChanged("MinPerShipment");
            }
        }
        /// <summary>
        /// Backing field for MinPerShipment, filled by the factory's tenth parameter.
        /// </summary>
        private global::System.Byte _MinPerShipment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FreightTerms
        {
            get
            {
                return _FreightTerms;
            }
            set
            {
                this.ReportPropertyChanging("FreightTerms");
                // FreightTerms and PaymentTerms are both nullable strings and are stored as given,
                // including null.
                _FreightTerms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FreightTerms");
                this.ReportPropertyChanged("FreightTerms");
            }
        }
        private global::System.String _FreightTerms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PaymentTerms
        {
            get
            {
                return _PaymentTerms;
            }
            set
            {
                this.ReportPropertyChanging("PaymentTerms");
                // Same nullable string handling as FreightTerms. A null value here raises the
                // change events like any other value.
                _PaymentTerms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PaymentTerms");
                this.ReportPropertyChanged("PaymentTerms");
            }
        }
        private global::System.String _PaymentTerms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String EnteredBy
        {
            get
            {
                return _EnteredBy;
            }
            set
            {
                this.ReportPropertyChanging("EnteredBy");
                // EnteredBy is text, while ModifiedByID and FulFilledByID are Guids. The class
                // does not tie this name to any ID.
                _EnteredBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EnteredBy");
                this.ReportPropertyChanged("EnteredBy");
            }
        }
        private global::System.String _EnteredBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Warehouse
        {
            get
            {
                return _Warehouse;
            }
            set
            {
                this.ReportPropertyChanging("Warehouse");
                // Warehouse holds text, while WarehouseID, declared later, holds a nullable Guid.
                // Either one can be null without the other.
                _Warehouse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Warehouse");
                this.ReportPropertyChanged("Warehouse");
            }
        }
        /// <summary>
        /// Backing field for the Warehouse text. It is never set by the factory.
        /// </summary>
        private global::System.String _Warehouse;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ReferredBy
        {
            get
            {
                return _ReferredBy;
            }
            set
            {
                this.ReportPropertyChanging("ReferredBy");
                // ReferredBy accepts null through the true flag, as the other optional text
                // properties do.
                _ReferredBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ReferredBy");
                this.ReportPropertyChanged("ReferredBy");
            }
        }
        private global::System.String _ReferredBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Products
        {
            get
            {
                return _Products;
            }
            set
            {
                this.ReportPropertyChanging("Products");
                // Products is a single string, not a collection. Any list it holds is packed into
                // one text value by whoever fills it.
                _Products = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Products");
                this.ReportPropertyChanged("Products");
            }
        }
        private global::System.String _Products;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> TotalUnits
        {
            get
            {
                return _TotalUnits;
            }
            set
            {
                this.ReportPropertyChanging("TotalUnits");
                // TotalUnits is a Nullable<Double>. Null and NaN are different values here, and
                // the setter stores either one as given.
                _TotalUnits = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TotalUnits");
                this.ReportPropertyChanged("TotalUnits");
            }
        }
        /// <summary>
        /// Left null by the factory.
        /// </summary>
        private global::System.Nullable<global::System.Double> _TotalUnits;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> Units
        {
            get
            {
                return _Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                // Units uses the same nullable Double handling as TotalUnits. The class does not
                // check how the two values relate to each other.
                _Units = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
            }
        }
        private global::System.Nullable<global::System.Double> _Units;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 FulfillmentStatus
        {
            get
            {
                return _FulfillmentStatus;
            }
            set
            {
                this.ReportPropertyChanging("FulfillmentStatus");
                // FulfillmentStatus is a required Int32, so unlike the byte status fields it can
                // hold negative values and values above 255.
                _FulfillmentStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FulfillmentStatus");
                this.ReportPropertyChanged("FulfillmentStatus");
            }
        }
        /// <summary>
        /// Backing field for FulfillmentStatus, filled by the factory's eleventh parameter.
        /// </summary>
        private global::System.Int32 _FulfillmentStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // Type is a required Int32 and exists only in this class. It is the factory's last
                // parameter.
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// Backing field for Type. Without the factory it stays 0.
        /// </summary>
        private global::System.Int32 _Type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("WarehouseID");
                // WarehouseID is a nullable Guid, so null is accepted and stored. It is not taken
                // by the factory.
                _WarehouseID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
            }
        }
        /// <summary>
        /// Holds the Guid paired with the Warehouse text. Nothing keeps the two in step.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _WarehouseID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ImporterSourceCode
        {
            get
            {
                return _ImporterSourceCode;
            }
            set
            {
                this.ReportPropertyChanging("ImporterSourceCode");
                // ImporterSourceCode is a nullable string and one of the four members that
                // OrderList_Result does not have.
                _ImporterSourceCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ImporterSourceCode");
                this.ReportPropertyChanged("ImporterSourceCode");
            }
        }
        /// <summary>
        /// The last backing field in this class. Like the other optional text fields, it is null
        /// until assigned.
        /// </summary>
        private global::System.String _ImporterSourceCode;

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmComplexTypeAttribute(NamespaceName="Callator", Name="OrderList_Result")]
    [global::System.Serializable()]
    public partial class OrderList_Result : global::System.Data.Objects.DataClasses.ComplexObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new OrderList_Result object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="enteredOn">Initial value of the EnteredOn property.</param>
        /// <param name="priority">Initial value of the Priority property.</param>
        /// <param name="grandTotal">Initial value of the GrandTotal property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="orderStatus">Initial value of the OrderStatus property.</param>
        /// <param name="directions">Initial value of the Directions property.</param>
        /// <param name="minPerShipment">Initial value of the MinPerShipment property.</param>
        /// <param name="fulfillmentStatus">Initial value of the FulfillmentStatus property.</param>
        public static OrderList_Result CreateOrderList_Result(global::System.Guid id, global::System.DateTime modified, global::System.DateTime enteredOn, global::System.Byte priority, global::System.Decimal grandTotal, global::System.DateTime date, global::System.Byte orderStatus, global::System.Byte directions, global::System.Byte minPerShipment, global::System.Int32 fulfillmentStatus)
        {
            // This factory takes ten parameters, one for each non-nullable property in this class.
            // It omits CompanyDivisionID and Type, which the fulfillment factory requires, because
            // this class does not declare them. The two order classes have no common base other
            // than ComplexObject, so converting one to the other means copying property by
            // property.
            OrderList_Result orderList_Result = new OrderList_Result();
            // The assignments run the same setters as in the other factory, so each value is
            // validated and reported as it is stored.
            orderList_Result.ID = id;
            orderList_Result.Modified = modified;
            orderList_Result.EnteredOn = enteredOn;
            orderList_Result.Priority = priority;
            orderList_Result.GrandTotal = grandTotal;
            orderList_Result.Date = date;
            orderList_Result.OrderStatus = orderStatus;
            orderList_Result.Directions = directions;
            orderList_Result.MinPerShipment = minPerShipment;
            // FulfillmentStatus is the last required value in this class. EnteredBy, declared
            // after it, is optional and is not taken here.
            orderList_Result.FulfillmentStatus = fulfillmentStatus;
            // The returned object has its ten required properties set. Every nullable property,
            // including the text fields and the unit counts, is still null.
            return orderList_Result;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                // Returns the stored Guid without any change reporting, the same as the ID getter
                // in the other classes.
                return _ID;
            }
            set
            {
                this.ReportPropertyChanging("ID");
                // The "ID" literal is shared by name with the other classes, but each instance
                // reports only its own changes.
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                this.ReportPropertyChanged("ID");
            }
        }
        /// <summary>
        /// Backing field for ID, filled by the factory's first parameter.
        /// </summary>
        private global::System.Guid _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // ModifiedByID is stored as a nullable Guid. Null is valid and is the starting
                // value.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ShippingMethod
        {
            get
            {
                return _ShippingMethod;
            }
            set
            {
                this.ReportPropertyChanging("ShippingMethod");
                // The nullable string overload accepts null because its flag is true. Changing the
                // flag to false would make a null ShippingMethod throw.
                _ShippingMethod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ShippingMethod");
                this.ReportPropertyChanged("ShippingMethod");
            }
        }
        private global::System.String _ShippingMethod;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String OrderNo
        {
            get
            {
                return _OrderNo;
            }
            set
            {
                this.ReportPropertyChanging("OrderNo");
                // OrderNo stays text, as in the fulfillment class, so values copied between the
                // two shapes need no conversion.
                _OrderNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "OrderNo");
                this.ReportPropertyChanged("OrderNo");
            }
        }
        private global::System.String _OrderNo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // A required DateTime. Its value is stored as given, with no normalisation.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime EnteredOn
        {
            get
            {
                return _EnteredOn;
            }
            set
            {
                this.ReportPropertyChanging("EnteredOn");
                // Like Modified, EnteredOn is required by the factory and defaults to
                // DateTime.MinValue when an object is built with new.
                _EnteredOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EnteredOn");
                this.ReportPropertyChanged("EnteredOn");
            }
        }
        private global::System.DateTime _EnteredOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                this.ReportPropertyChanging("DueDate");
                // DueDate is nullable, so callers must check HasValue before reading Value.
                _DueDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "DueDate");
                this.ReportPropertyChanged("DueDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DueDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                // Stored as a Byte between 0 and 255. Narrowing a larger integer to fit needs a
                // cast, which wraps silently in an unchecked context.
                _Priority = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Priority");
                this.ReportPropertyChanged("Priority");
            }
        }
        private global::System.Byte _Priority;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Contact
        {
            get
            {
                return _Contact;
            }
            set
            {
                this.ReportPropertyChanging("Contact");
                // Contact accepts null and the empty string alike.
                _Contact = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Contact");
                this.ReportPropertyChanged("Contact");
            }
        }
        private global::System.String _Contact;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal GrandTotal
        {
            get
            {
                return _GrandTotal;
            }
            set
            {
                this.ReportPropertyChanging("GrandTotal");
                // GrandTotal is a required Decimal, so arithmetic on it keeps exact base-ten
                // results, unlike the Double unit counts.
                _GrandTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "GrandTotal");
                this.ReportPropertyChanged("GrandTotal");
            }
        }
        private global::System.Decimal _GrandTotal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                // Date is the third required DateTime. No order between it and the other dates is
                // enforced.
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte OrderStatus
        {
            get
            {
                return _OrderStatus;
            }
            set
            {
                this.ReportPropertyChanging("OrderStatus");
                // OrderStatus is kept as a raw Byte, matching the fulfillment class, so the value
                // copies across without conversion.
                _OrderStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "OrderStatus");
                this.ReportPropertyChanged("OrderStatus");
            }
        }
        private global::System.Byte _OrderStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Directions
        {
            get
            {
                return _Directions;
            }
            set
            {
                this.ReportPropertyChanging("Directions");
                // Directions is a required Byte and is the factory's eighth parameter here as
                // well.
                _Directions = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Directions");
                this.ReportPropertyChanged("Directions");
            }
        }
        private global::System.Byte _Directions;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> FulFilledByID
        {
            get
            {
                return _FulFilledByID;
            }
            set
            {
                this.ReportPropertyChanging("FulFilledByID");
                // The casing of "FulFilledByID" matches the property name exactly, as in the
                // fulfillment class. Both classes must change together if the name changes.
                _FulFilledByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FulFilledByID");
                this.ReportPropertyChanged("FulFilledByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _FulFilledByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Division
        {
            get
            {
                return _Division;
            }
            set
            {
                this.ReportPropertyChanging("Division");
                // Division is optional free text, with no Guid partner in this class.
                _Division = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Division");
                this.ReportPropertyChanged("Division");
            }
        }
        private global::System.String _Division;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte MinPerShipment
        {
            get
            {
                return _MinPerShipment;
            }
            set
            {
                this.ReportPropertyChanging("MinPerShipment");
                // MinPerShipment is a Byte with a largest value of 255.
                _MinPerShipment = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "MinPerShipment");
                this.ReportPropertyChanged("MinPerShipment");
            }
        }
        private global::System.Byte _MinPerShipment;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String FreightTerms
        {
            get
            {
                return _FreightTerms;
            }
            set
            {
                this.ReportPropertyChanging("FreightTerms");
                // FreightTerms is stored as given, null included.
                _FreightTerms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "FreightTerms");
                this.ReportPropertyChanged("FreightTerms");
            }
        }
        private global::System.String _FreightTerms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PaymentTerms
        {
            get
            {
                return _PaymentTerms;
            }
            set
            {
                this.ReportPropertyChanging("PaymentTerms");
                // PaymentTerms follows the same nullable string handling as FreightTerms.
                _PaymentTerms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "PaymentTerms");
                this.ReportPropertyChanged("PaymentTerms");
            }
        }
        private global::System.String _PaymentTerms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> TotalUnits
        {
            get
            {
                return _TotalUnits;
            }
            set
            {
                this.ReportPropertyChanging("TotalUnits");
                // TotalUnits is declared earlier in this class than in the fulfillment class. Code
                // that copies by position instead of by name would misplace it.
                _TotalUnits = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TotalUnits");
                this.ReportPropertyChanged("TotalUnits");
            }
        }
        private global::System.Nullable<global::System.Double> _TotalUnits;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> Units
        {
            get
            {
                return _Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                // Units is a Nullable<Double>. It starts as null and is not taken by the factory.
                _Units = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
            }
        }
        private global::System.Nullable<global::System.Double> _Units;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 FulfillmentStatus
        {
            get
            {
                return _FulfillmentStatus;
            }
            set
            {
                this.ReportPropertyChanging("FulfillmentStatus");
                // FulfillmentStatus is a required Int32 and is the factory's last parameter.
                _FulfillmentStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FulfillmentStatus");
                this.ReportPropertyChanged("FulfillmentStatus");
            }
        }
        /// <summary>
        /// Backing field for FulfillmentStatus. Without the factory it stays 0.
        /// </summary>
        private global::System.Int32 _FulfillmentStatus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String EnteredBy
        {
            get
            {
                return _EnteredBy;
            }
            set
            {
                this.ReportPropertyChanging("EnteredBy");
                // EnteredBy comes after FulfillmentStatus in this class but before Warehouse in
                // the fulfillment class. Only the name lines the two up.
                _EnteredBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "EnteredBy");
                this.ReportPropertyChanged("EnteredBy");
            }
        }
        private global::System.String _EnteredBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Warehouse
        {
            get
            {
                return _Warehouse;
            }
            set
            {
                this.ReportPropertyChanging("Warehouse");
                // Warehouse is text only here, because this class has no WarehouseID.
                _Warehouse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Warehouse");
                this.ReportPropertyChanged("Warehouse");
            }
        }
        private global::System.String _Warehouse;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ReferredBy
        {
            get
            {
                return _ReferredBy;
            }
            set
            {
                this.ReportPropertyChanging("ReferredBy");
                // ReferredBy accepts null through the nullable flag.
                _ReferredBy = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ReferredBy");
                this.ReportPropertyChanged("ReferredBy");
            }
        }
        private global::System.String _ReferredBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Products
        {
            get
            {
                return _Products;
            }
            set
            {
                this.ReportPropertyChanging("Products");
                // Products is one nullable string, exactly as in the fulfillment class.
                _Products = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Products");
                this.ReportPropertyChanged("Products");
            }
        }
        /// <summary>
        /// Backing field for Products and the last member of this class. There is no
        /// ImporterSourceCode or WarehouseID counterpart in this class.
        /// </summary>
        private global::System.String _Products;

        #endregion
    }

    #endregion
    
}
