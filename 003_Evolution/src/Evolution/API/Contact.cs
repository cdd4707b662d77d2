/*
 * Defines the scalar properties of the Contact entity, each a public property over its own private
 * backing field, with Entity Framework change reporting in the setter. Every setter runs the same
 * fixed sequence: a per-property partial Changing hook gets the proposed value,
 * ReportPropertyChanging announces the edit, StructuralObject.SetValidValue checks and returns the
 * value that is stored, ReportPropertyChanged announces completion, and a partial Changed hook
 * runs last. The EdmScalarProperty attributes give the mapping each property's name and whether it
 * accepts null. The DataMember attributes expose the same properties to data-contract
 * serialization. Getters only return their field, so all state lives in the fields and all side
 * effects sit in the setters.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Contact : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// ProcessDate is a Nullable&lt;DateTime&gt;, and its IsNullable=true metadata agrees, so
        /// assigning null is legal and simply clears the stored date. EntityKeyProperty=false,
        /// repeated on every property below, means none of these values forms part of the entity
        /// key, so changing any of them never changes the entity's identity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ProcessDate
        {
            // Reads raise no notification and call no hook; the getter hands back whatever the
            // setter last stored, or the field's default if nothing has been assigned yet.
            get
            {
                return _ProcessDate;
            }
            // Every setter in the class follows the five steps below in the same order, and each
            // step relies on the state left by the one before it, so a new property added here
            // should copy the sequence exactly.
            set
            {
                // The Changing hook sees the proposed value while _ProcessDate still holds the old
                // one and before any notification fires, so an implementation that throws here
                // rejects the assignment with nothing changed. A call to a partial method that has
                // no body anywhere in the class is removed along with the evaluation of its
                // arguments, so this line costs nothing until a body exists.
                OnProcessDateChanging(value);
                // ReportPropertyChanging has to come before the field is overwritten: in the
                // Entity Framework pattern it lets the change tracker capture the original value,
                // so moving the assignment above it would make the tracker record the new value as
                // the old one.
                ReportPropertyChanging("ProcessDate");
                // For a Nullable<DateTime> SetValidValue performs no conversion or range check and
                // returns the value as given, so null and any date pass straight into the field;
                // the name argument only labels the property in exceptions the helper raises.
                _ProcessDate = StructuralObject.SetValidValue(value, "ProcessDate");
                // ReportPropertyChanged follows the assignment so the tracker reads the value now
                // in the field and marks the property modified; if it were skipped after the
                // Changing call, the edit would be announced but never completed.
                ReportPropertyChanged("ProcessDate");
                // The Changed hook runs last, after both the field and the tracker hold the new
                // value, which makes it the place to update dependent state; it takes no argument
                // and must read the property to see the value.
                OnProcessDateChanged();
            }
        }
        /// <summary>
        /// The backing field is the only storage for ProcessDate. Code inside the class that writes
        /// _ProcessDate directly skips both hooks and both notifications, so any change tracking
        /// that depends on them would not see the change.
        /// </summary>
        private Nullable<global::System.DateTime> _ProcessDate;
        /// <summary>
        /// Receives the incoming value before SetValidValue runs, so for this property it can be
        /// handed null.
        /// </summary>
        partial void OnProcessDateChanging(Nullable<global::System.DateTime> value);
        partial void OnProcessDateChanged();
    
        /// <summary>
        /// LeadDetails is a string marked nullable in the model metadata, so clearing it by
        /// assigning null is a valid edit and reaches the field unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LeadDetails
        {
            get
            {
                return _LeadDetails;
            }
            set
            {
                OnLeadDetailsChanging(value);
                ReportPropertyChanging("LeadDetails");
                // The true argument tells SetValidValue that null is allowed; the helper returns
                // the same string reference without trimming, truncating or checking its length,
                // so text of any length is accepted at this point.
                _LeadDetails = StructuralObject.SetValidValue(value, true, "LeadDetails");
                ReportPropertyChanged("LeadDetails");
                OnLeadDetailsChanged();
            }
        }
        private global::System.String _LeadDetails;
        partial void OnLeadDetailsChanging(global::System.String value);
        partial void OnLeadDetailsChanged();
    
        /// <summary>
        /// MassConvert is a non-nullable Boolean; a new Contact reads false until something assigns
        /// it, because false is the field's default.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean MassConvert
        {
            get
            {
                return _MassConvert;
            }
            set
            {
                OnMassConvertChanging(value);
                ReportPropertyChanging("MassConvert");
                // SetValidValue has nothing to validate on a bool and returns it unchanged. The
                // setter never compares old and new values, so assigning the value already held
                // still fires both notifications and both hooks.
                _MassConvert = StructuralObject.SetValidValue(value, "MassConvert");
                ReportPropertyChanged("MassConvert");
                OnMassConvertChanged();
            }
        }
        private global::System.Boolean _MassConvert;
        partial void OnMassConvertChanging(global::System.Boolean value);
        partial void OnMassConvertChanged();
    
        /// <summary>
        /// DateOfEntry cannot hold null, unlike ProcessDate; until assigned it reads
        /// DateTime.MinValue, and the setter accepts that or any other value without checking, so a
        /// Contact never given an entry date still carries a date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateOfEntry
        {
            get
            {
                return _DateOfEntry;
            }
            set
            {
                OnDateOfEntryChanging(value);
                ReportPropertyChanging("DateOfEntry");
                // DateTime.Kind passes through untouched: a local time and a UTC time with the
                // same ticks are each stored exactly as given, with no conversion between them.
                _DateOfEntry = StructuralObject.SetValidValue(value, "DateOfEntry");
                ReportPropertyChanged("DateOfEntry");
                OnDateOfEntryChanged();
            }
        }
        private global::System.DateTime _DateOfEntry;
        partial void OnDateOfEntryChanging(global::System.DateTime value);
        partial void OnDateOfEntryChanged();
    
        /// <summary>
        /// Alias accepts null, through both the IsNullable=true metadata and the true flag at its
        /// SetValidValue call, and any non-null text is stored without trimming or case folding.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Alias
        {
            get
            {
                return _Alias;
            }
            set
            {
                OnAliasChanging(value);
                ReportPropertyChanging("Alias");
                _Alias = StructuralObject.SetValidValue(value, true, "Alias");
                ReportPropertyChanged("Alias");
                OnAliasChanged();
            }
        }
        private global::System.String _Alias;
        partial void OnAliasChanging(global::System.String value);
        partial void OnAliasChanged();
    
        /// <summary>
        /// YearFounded is typed as a string rather than a number, so the setter accepts text that
        /// is not a year at all, and comparisons on it are textual: "999" sorts after "1999"
        /// because the character 9 is greater than 1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String YearFounded
        {
            get
            {
                return _YearFounded;
            }
            set
            {
                OnYearFoundedChanging(value);
                ReportPropertyChanging("YearFounded");
                _YearFounded = StructuralObject.SetValidValue(value, true, "YearFounded");
                ReportPropertyChanged("YearFounded");
                OnYearFoundedChanged();
            }
        }
        private global::System.String _YearFounded;
        partial void OnYearFoundedChanging(global::System.String value);
        partial void OnYearFoundedChanged();
    
        /// <summary>
        /// OwnerShipType is a single byte, so only 0 to 255 fit. A caller holding an int must cast,
        /// and an unchecked cast wraps silently: (byte)300 stores 44, because 300 - 256 = 44. The
        /// setter adds no check of its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte OwnerShipType
        {
            get
            {
                return _OwnerShipType;
            }
            set
            {
                OnOwnerShipTypeChanging(value);
                ReportPropertyChanging("OwnerShipType");
                _OwnerShipType = StructuralObject.SetValidValue(value, "OwnerShipType");
                ReportPropertyChanged("OwnerShipType");
                OnOwnerShipTypeChanged();
            }
        }
        private global::System.Byte _OwnerShipType;
        partial void OnOwnerShipTypeChanging(global::System.Byte value);
        partial void OnOwnerShipTypeChanged();
    
        /// <summary>
        /// Owners is a string marked non-nullable, and the false flag at the SetValidValue call
        /// enforces that only on assignment: the field starts as null on a new instance and stays
        /// null until the setter runs.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Owners
        {
            get
            {
                return _Owners;
            }
            set
            {
                OnOwnersChanging(value);
                ReportPropertyChanging("Owners");
                // With false as the second argument, SetValidValue throws a ConstraintException
                // when value is null. The throw comes after OnOwnersChanging and
                // ReportPropertyChanging have run but before the field is written, so _Owners
                // keeps its previous value and neither ReportPropertyChanged nor OnOwnersChanged
                // runs for that call.
                _Owners = StructuralObject.SetValidValue(value, false, "Owners");
                ReportPropertyChanged("Owners");
                OnOwnersChanged();
            }
        }
        private global::System.String _Owners;
        partial void OnOwnersChanging(global::System.String value);
        partial void OnOwnersChanged();
    
        /// <summary>
        /// Siblings follows the same non-null rule as Owners: assigning null throws inside the
        /// setter, while reading an unassigned instance still returns null because the check lives
        /// only in the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Siblings
        {
            get
            {
                return _Siblings;
            }
            set
            {
                OnSiblingsChanging(value);
                ReportPropertyChanging("Siblings");
                _Siblings = StructuralObject.SetValidValue(value, false, "Siblings");
                ReportPropertyChanged("Siblings");
                OnSiblingsChanged();
            }
        }
        private global::System.String _Siblings;
        partial void OnSiblingsChanging(global::System.String value);
        partial void OnSiblingsChanged();
    
        /// <summary>
        /// Goals is another string that may not be null; a caller cannot clear it with null, since
        /// null is rejected before the field changes, and must assign some non-null text instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Goals
        {
            get
            {
                return _Goals;
            }
            set
            {
                OnGoalsChanging(value);
                ReportPropertyChanging("Goals");
                _Goals = StructuralObject.SetValidValue(value, false, "Goals");
                ReportPropertyChanged("Goals");
                OnGoalsChanged();
            }
        }
        private global::System.String _Goals;
        partial void OnGoalsChanging(global::System.String value);
        partial void OnGoalsChanged();
    
        /// <summary>
        /// AcceptLeads is a plain two-state flag with no null state, so an unset Contact reads
        /// false, exactly like one explicitly set to false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AcceptLeads
        {
            get
            {
                return _AcceptLeads;
            }
            set
            {
                OnAcceptLeadsChanging(value);
                ReportPropertyChanging("AcceptLeads");
                _AcceptLeads = StructuralObject.SetValidValue(value, "AcceptLeads");
                ReportPropertyChanged("AcceptLeads");
                OnAcceptLeadsChanged();
            }
        }
        private global::System.Boolean _AcceptLeads;
        partial void OnAcceptLeadsChanging(global::System.Boolean value);
        partial void OnAcceptLeadsChanged();
    
        /// <summary>
        /// InactivationDate is nullable, so null can mark the absence of a date. The setter does
        /// not compare it with DateOfEntry or ProcessDate, so an inactivation date earlier than the
        /// entry date is stored without complaint.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> InactivationDate
        {
            get
            {
                return _InactivationDate;
            }
            set
            {
                OnInactivationDateChanging(value);
                ReportPropertyChanging("InactivationDate");
                _InactivationDate = StructuralObject.SetValidValue(value, "InactivationDate");
                ReportPropertyChanged("InactivationDate");
                OnInactivationDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _InactivationDate;
        partial void OnInactivationDateChanging(Nullable<global::System.DateTime> value);
        partial void OnInactivationDateChanged();
    
        /// <summary>
        /// EnteredBy is the only non-nullable Guid in the class; every other Guid property here is
        /// a Nullable&lt;Guid&gt;. It therefore can never read as null, and SetValidValue passes
        /// any Guid through unchecked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid EnteredBy
        {
            get
            {
                return _EnteredBy;
            }
            set
            {
                OnEnteredByChanging(value);
                ReportPropertyChanging("EnteredBy");
                _EnteredBy = StructuralObject.SetValidValue(value, "EnteredBy");
                ReportPropertyChanged("EnteredBy");
                OnEnteredByChanged();
            }
        }
        private global::System.Guid _EnteredBy;
        partial void OnEnteredByChanging(global::System.Guid value);
        partial void OnEnteredByChanged();
    
        /// <summary>
        /// CreditLimit is a nullable decimal with no sign or range check: null, 0m and -500m are
        /// all stored exactly as assigned. Decimal keeps the scale it was given, so 100.50m is held
        /// as 100.50, not 100.5.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CreditLimit
        {
            get
            {
                return _CreditLimit;
            }
            set
            {
                OnCreditLimitChanging(value);
                ReportPropertyChanging("CreditLimit");
                _CreditLimit = StructuralObject.SetValidValue(value, "CreditLimit");
                ReportPropertyChanged("CreditLimit");
                OnCreditLimitChanged();
            }
        }
        private Nullable<global::System.Decimal> _CreditLimit;
        partial void OnCreditLimitChanging(Nullable<global::System.Decimal> value);
        partial void OnCreditLimitChanged();
    
        /// <summary>
        /// TickerSymbol is stored with whatever case and spacing the caller supplies; nothing here
        /// upper-cases or trims it, so "abc" and "ABC" are different values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TickerSymbol
        {
            get
            {
                return _TickerSymbol;
            }
            set
            {
                OnTickerSymbolChanging(value);
                ReportPropertyChanging("TickerSymbol");
                _TickerSymbol = StructuralObject.SetValidValue(value, true, "TickerSymbol");
                ReportPropertyChanged("TickerSymbol");
                OnTickerSymbolChanged();
            }
        }
        private global::System.String _TickerSymbol;
        partial void OnTickerSymbolChanging(global::System.String value);
        partial void OnTickerSymbolChanged();
    
        /// <summary>
        /// ShippingMethodID holds a nullable Guid as a plain scalar. Setting it only stores the
        /// identifier; the setter neither loads nor checks any record it might refer to, so an
        /// identifier that matches nothing is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                OnShippingMethodIDChanging(value);
                ReportPropertyChanging("ShippingMethodID");
                // For a Nullable<Guid> SetValidValue returns the argument unchanged, so null and
                // any Guid go straight into the field.
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                ReportPropertyChanged("ShippingMethodID");
                OnShippingMethodIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ShippingMethodID;
        partial void OnShippingMethodIDChanging(Nullable<global::System.Guid> value);
        partial void OnShippingMethodIDChanged();
    
        /// <summary>
        /// LeadRating is a byte, so every value from 0 to 255 is accepted; the setter imposes no
        /// narrower scale.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte LeadRating
        {
            get
            {
                return _LeadRating;
            }
            set
            {
                OnLeadRatingChanging(value);
                ReportPropertyChanging("LeadRating");
                _LeadRating = StructuralObject.SetValidValue(value, "LeadRating");
                ReportPropertyChanged("LeadRating");
                OnLeadRatingChanged();
            }
        }
        private global::System.Byte _LeadRating;
        partial void OnLeadRatingChanging(global::System.Byte value);
        partial void OnLeadRatingChanged();
    
        /// <summary>
        /// IndustryID, like the other nullable Guid identifiers, uses null for no value; after
        /// assigning null, reading it back gives a Nullable&lt;Guid&gt; whose HasValue is false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> IndustryID
        {
            get
            {
                return _IndustryID;
            }
            set
            {
                OnIndustryIDChanging(value);
                ReportPropertyChanging("IndustryID");
                _IndustryID = StructuralObject.SetValidValue(value, "IndustryID");
                ReportPropertyChanged("IndustryID");
                OnIndustryIDChanged();
            }
        }
        private Nullable<global::System.Guid> _IndustryID;
        partial void OnIndustryIDChanging(Nullable<global::System.Guid> value);
        partial void OnIndustryIDChanged();
    
        /// <summary>
        /// SICCode is a nullable Int32, so a code written with leading zeros loses them once
        /// parsed: "0111" becomes 111 and reads back as 111. Callers that need the original text
        /// must pad it themselves.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SICCode
        {
            get
            {
                return _SICCode;
            }
            set
            {
                OnSICCodeChanging(value);
                ReportPropertyChanging("SICCode");
                _SICCode = StructuralObject.SetValidValue(value, "SICCode");
                ReportPropertyChanged("SICCode");
                OnSICCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _SICCode;
        partial void OnSICCodeChanging(Nullable<global::System.Int32> value);
        partial void OnSICCodeChanged();
    
        /// <summary>
        /// PaymentTermsID is an optional Guid with no existence check in the setter; clearing it
        /// with null is a valid assignment.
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
                OnPaymentTermsIDChanging(value);
                ReportPropertyChanging("PaymentTermsID");
                _PaymentTermsID = StructuralObject.SetValidValue(value, "PaymentTermsID");
                ReportPropertyChanged("PaymentTermsID");
                OnPaymentTermsIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PaymentTermsID;
        partial void OnPaymentTermsIDChanging(Nullable<global::System.Guid> value);
        partial void OnPaymentTermsIDChanged();
    
        /// <summary>
        /// NoOfEmployees is a non-nullable Int32 that defaults to 0, so an unset count cannot be
        /// told apart from a recorded count of zero. Negative numbers also pass the setter
        /// unchecked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoOfEmployees
        {
            get
            {
                return _NoOfEmployees;
            }
            set
            {
                OnNoOfEmployeesChanging(value);
                ReportPropertyChanging("NoOfEmployees");
                _NoOfEmployees = StructuralObject.SetValidValue(value, "NoOfEmployees");
                ReportPropertyChanged("NoOfEmployees");
                OnNoOfEmployeesChanged();
            }
        }
        private global::System.Int32 _NoOfEmployees;
        partial void OnNoOfEmployeesChanging(global::System.Int32 value);
        partial void OnNoOfEmployeesChanged();
    
        /// <summary>
        /// ContactMethod is stored as a raw byte; the setter does not restrict it to any set of
        /// known codes, so any value from 0 to 255 is kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte ContactMethod
        {
            get
            {
                return _ContactMethod;
            }
            set
            {
                OnContactMethodChanging(value);
                ReportPropertyChanging("ContactMethod");
                _ContactMethod = StructuralObject.SetValidValue(value, "ContactMethod");
                ReportPropertyChanged("ContactMethod");
                OnContactMethodChanged();
            }
        }
        private global::System.Byte _ContactMethod;
        partial void OnContactMethodChanging(global::System.Byte value);
        partial void OnContactMethodChanged();
    
        /// <summary>
        /// EstAnualRevenue is a non-nullable decimal defaulting to 0m. Unlike CreditLimit it cannot
        /// be null, so code with no estimate still has to store some number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal EstAnualRevenue
        {
            get
            {
                return _EstAnualRevenue;
            }
            set
            {
                OnEstAnualRevenueChanging(value);
                ReportPropertyChanging("EstAnualRevenue");
                _EstAnualRevenue = StructuralObject.SetValidValue(value, "EstAnualRevenue");
                ReportPropertyChanged("EstAnualRevenue");
                OnEstAnualRevenueChanged();
            }
        }
        private global::System.Decimal _EstAnualRevenue;
        partial void OnEstAnualRevenueChanging(global::System.Decimal value);
        partial void OnEstAnualRevenueChanged();
    
        /// <summary>
        /// FreightTermsID is an optional Guid, while APFreightTerms further down is a required
        /// string; the two are not interchangeable, and changing one leaves the other untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> FreightTermsID
        {
            get
            {
                return _FreightTermsID;
            }
            set
            {
                OnFreightTermsIDChanging(value);
                ReportPropertyChanging("FreightTermsID");
                _FreightTermsID = StructuralObject.SetValidValue(value, "FreightTermsID");
                ReportPropertyChanged("FreightTermsID");
                OnFreightTermsIDChanged();
            }
        }
        private Nullable<global::System.Guid> _FreightTermsID;
        partial void OnFreightTermsIDChanging(Nullable<global::System.Guid> value);
        partial void OnFreightTermsIDChanged();
    
        /// <summary>
        /// ShippingAccountNo is text, so leading zeros and separators survive exactly as entered,
        /// which a numeric type would not preserve.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShippingAccountNo
        {
            get
            {
                return _ShippingAccountNo;
            }
            set
            {
                OnShippingAccountNoChanging(value);
                ReportPropertyChanging("ShippingAccountNo");
                _ShippingAccountNo = StructuralObject.SetValidValue(value, true, "ShippingAccountNo");
                ReportPropertyChanged("ShippingAccountNo");
                OnShippingAccountNoChanged();
            }
        }
        private global::System.String _ShippingAccountNo;
        partial void OnShippingAccountNoChanging(global::System.String value);
        partial void OnShippingAccountNoChanged();
    
        /// <summary>
        /// CompanyDivisionID accepts null. Each assignment fires the full notification sequence
        /// even when the new Guid equals the old one, because the setter never compares values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(Nullable<global::System.Guid> value);
        partial void OnCompanyDivisionIDChanged();
    
        /// <summary>
        /// ShippingAddress is a single nullable string; a multi-line or structured address is kept
        /// as one value, with no parsing or splitting in the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShippingAddress
        {
            get
            {
                return _ShippingAddress;
            }
            set
            {
                OnShippingAddressChanging(value);
                ReportPropertyChanging("ShippingAddress");
                _ShippingAddress = StructuralObject.SetValidValue(value, true, "ShippingAddress");
                ReportPropertyChanged("ShippingAddress");
                OnShippingAddressChanged();
            }
        }
        private global::System.String _ShippingAddress;
        partial void OnShippingAddressChanging(global::System.String value);
        partial void OnShippingAddressChanged();
    
        /// <summary>
        /// DefaultCreditCardName and the two properties after it are independent nullable strings;
        /// setting one does not set, clear or check the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultCreditCardName
        {
            get
            {
                return _DefaultCreditCardName;
            }
            set
            {
                OnDefaultCreditCardNameChanging(value);
                ReportPropertyChanging("DefaultCreditCardName");
                _DefaultCreditCardName = StructuralObject.SetValidValue(value, true, "DefaultCreditCardName");
                ReportPropertyChanged("DefaultCreditCardName");
                OnDefaultCreditCardNameChanged();
            }
        }
        private global::System.String _DefaultCreditCardName;
        partial void OnDefaultCreditCardNameChanging(global::System.String value);
        partial void OnDefaultCreditCardNameChanged();
    
        /// <summary>
        /// DefaultCreditCardExpiry is a string, not a DateTime, so the setter never parses it, and
        /// a past or malformed value is stored just the same.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultCreditCardExpiry
        {
            get
            {
                return _DefaultCreditCardExpiry;
            }
            set
            {
                OnDefaultCreditCardExpiryChanging(value);
                ReportPropertyChanging("DefaultCreditCardExpiry");
                _DefaultCreditCardExpiry = StructuralObject.SetValidValue(value, true, "DefaultCreditCardExpiry");
                ReportPropertyChanged("DefaultCreditCardExpiry");
                OnDefaultCreditCardExpiryChanged();
            }
        }
        private global::System.String _DefaultCreditCardExpiry;
        partial void OnDefaultCreditCardExpiryChanging(global::System.String value);
        partial void OnDefaultCreditCardExpiryChanged();
    
        /// <summary>
        /// DefaultCreditCardNo is held as a string, so the setter applies no digit, length or
        /// checksum test to it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultCreditCardNo
        {
            get
            {
                return _DefaultCreditCardNo;
            }
            set
            {
                OnDefaultCreditCardNoChanging(value);
                ReportPropertyChanging("DefaultCreditCardNo");
                _DefaultCreditCardNo = StructuralObject.SetValidValue(value, true, "DefaultCreditCardNo");
                ReportPropertyChanged("DefaultCreditCardNo");
                OnDefaultCreditCardNoChanged();
            }
        }
        private global::System.String _DefaultCreditCardNo;
        partial void OnDefaultCreditCardNoChanging(global::System.String value);
        partial void OnDefaultCreditCardNoChanged();
    
        /// <summary>
        /// CorrespondsAs is optional free text; null is valid, and no default is substituted when
        /// it is absent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CorrespondsAs
        {
            get
            {
                return _CorrespondsAs;
            }
            set
            {
                OnCorrespondsAsChanging(value);
                ReportPropertyChanging("CorrespondsAs");
                _CorrespondsAs = StructuralObject.SetValidValue(value, true, "CorrespondsAs");
                ReportPropertyChanged("CorrespondsAs");
                OnCorrespondsAsChanged();
            }
        }
        private global::System.String _CorrespondsAs;
        partial void OnCorrespondsAsChanging(global::System.String value);
        partial void OnCorrespondsAsChanged();
    
        /// <summary>
        /// PlainTextOnly is a required Boolean that reads false until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PlainTextOnly
        {
            get
            {
                return _PlainTextOnly;
            }
            set
            {
                OnPlainTextOnlyChanging(value);
                ReportPropertyChanging("PlainTextOnly");
                _PlainTextOnly = StructuralObject.SetValidValue(value, "PlainTextOnly");
                ReportPropertyChanged("PlainTextOnly");
                OnPlainTextOnlyChanged();
            }
        }
        private global::System.Boolean _PlainTextOnly;
        partial void OnPlainTextOnlyChanging(global::System.Boolean value);
        partial void OnPlainTextOnlyChanged();
    
        /// <summary>
        /// ContactStatusID is a nullable Guid; the setter does not tie it to Deleted or
        /// InactivationDate, so the status can change without either of those changing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ContactStatusID
        {
            get
            {
                return _ContactStatusID;
            }
            set
            {
                OnContactStatusIDChanging(value);
                ReportPropertyChanging("ContactStatusID");
                _ContactStatusID = StructuralObject.SetValidValue(value, "ContactStatusID");
                ReportPropertyChanged("ContactStatusID");
                OnContactStatusIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ContactStatusID;
        partial void OnContactStatusIDChanging(Nullable<global::System.Guid> value);
        partial void OnContactStatusIDChanged();
    
        /// <summary>
        /// NoLocations is a required Int32 defaulting to 0; it is not derived from, or checked
        /// against, any other count in the class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoLocations
        {
            get
            {
                return _NoLocations;
            }
            set
            {
                OnNoLocationsChanging(value);
                ReportPropertyChanging("NoLocations");
                _NoLocations = StructuralObject.SetValidValue(value, "NoLocations");
                ReportPropertyChanged("NoLocations");
                OnNoLocationsChanged();
            }
        }
        private global::System.Int32 _NoLocations;
        partial void OnNoLocationsChanging(global::System.Int32 value);
        partial void OnNoLocationsChanged();
    
        /// <summary>
        /// EstAnualLocalRevenue is set independently of EstAnualRevenue: a local figure of 500m
        /// alongside a total of 100m is accepted, because the setters never compare the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal EstAnualLocalRevenue
        {
            get
            {
                return _EstAnualLocalRevenue;
            }
            set
            {
                OnEstAnualLocalRevenueChanging(value);
                ReportPropertyChanging("EstAnualLocalRevenue");
                _EstAnualLocalRevenue = StructuralObject.SetValidValue(value, "EstAnualLocalRevenue");
                ReportPropertyChanged("EstAnualLocalRevenue");
                OnEstAnualLocalRevenueChanged();
            }
        }
        private global::System.Decimal _EstAnualLocalRevenue;
        partial void OnEstAnualLocalRevenueChanging(global::System.Decimal value);
        partial void OnEstAnualLocalRevenueChanged();
    
        /// <summary>
        /// CountyGeoCode and County are stored separately with no cross-check, so the two can
        /// disagree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CountyGeoCode
        {
            get
            {
                return _CountyGeoCode;
            }
            set
            {
                OnCountyGeoCodeChanging(value);
                ReportPropertyChanging("CountyGeoCode");
                _CountyGeoCode = StructuralObject.SetValidValue(value, "CountyGeoCode");
                ReportPropertyChanged("CountyGeoCode");
                OnCountyGeoCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _CountyGeoCode;
        partial void OnCountyGeoCodeChanging(Nullable<global::System.Int32> value);
        partial void OnCountyGeoCodeChanged();
    
        /// <summary>
        /// GeoCode is a nullable Int32, so null and 0 are distinct states that both survive a round
        /// trip through the property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> GeoCode
        {
            get
            {
                return _GeoCode;
            }
            set
            {
                OnGeoCodeChanging(value);
                ReportPropertyChanging("GeoCode");
                _GeoCode = StructuralObject.SetValidValue(value, "GeoCode");
                ReportPropertyChanged("GeoCode");
                OnGeoCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _GeoCode;
        partial void OnGeoCodeChanging(Nullable<global::System.Int32> value);
        partial void OnGeoCodeChanged();
    
        /// <summary>
        /// NAICS, ThirdNAICS and SecondaryNAICS are declared in that order, but DataMember
        /// attributes without an Order value are serialized alphabetically by the data-contract
        /// serializer, so declaration order does not shape the serialized layout.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NAICS
        {
            get
            {
                return _NAICS;
            }
            set
            {
                OnNAICSChanging(value);
                ReportPropertyChanging("NAICS");
                _NAICS = StructuralObject.SetValidValue(value, "NAICS");
                ReportPropertyChanged("NAICS");
                OnNAICSChanged();
            }
        }
        private Nullable<global::System.Int32> _NAICS;
        partial void OnNAICSChanging(Nullable<global::System.Int32> value);
        partial void OnNAICSChanged();
    
        /// <summary>
        /// ThirdNAICS is independent of NAICS and SecondaryNAICS; it can be set before the others,
        /// and the same number may be stored in all three.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThirdNAICS
        {
            get
            {
                return _ThirdNAICS;
            }
            set
            {
                OnThirdNAICSChanging(value);
                ReportPropertyChanging("ThirdNAICS");
                _ThirdNAICS = StructuralObject.SetValidValue(value, "ThirdNAICS");
                ReportPropertyChanged("ThirdNAICS");
                OnThirdNAICSChanged();
            }
        }
        private Nullable<global::System.Int32> _ThirdNAICS;
        partial void OnThirdNAICSChanging(Nullable<global::System.Int32> value);
        partial void OnThirdNAICSChanged();
    
        /// <summary>
        /// SecondaryNAICS accepts null like its siblings, so any subset of the three codes may be
        /// present at once.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SecondaryNAICS
        {
            get
            {
                return _SecondaryNAICS;
            }
            set
            {
                OnSecondaryNAICSChanging(value);
                ReportPropertyChanging("SecondaryNAICS");
                _SecondaryNAICS = StructuralObject.SetValidValue(value, "SecondaryNAICS");
                ReportPropertyChanged("SecondaryNAICS");
                OnSecondaryNAICSChanged();
            }
        }
        private Nullable<global::System.Int32> _SecondaryNAICS;
        partial void OnSecondaryNAICSChanging(Nullable<global::System.Int32> value);
        partial void OnSecondaryNAICSChanged();
    
        /// <summary>
        /// SecondarySICCode mirrors SICCode as a nullable integer; there is no uniqueness or
        /// ordering rule among the three SIC properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SecondarySICCode
        {
            get
            {
                return _SecondarySICCode;
            }
            set
            {
                OnSecondarySICCodeChanging(value);
                ReportPropertyChanging("SecondarySICCode");
                _SecondarySICCode = StructuralObject.SetValidValue(value, "SecondarySICCode");
                ReportPropertyChanged("SecondarySICCode");
                OnSecondarySICCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _SecondarySICCode;
        partial void OnSecondarySICCodeChanging(Nullable<global::System.Int32> value);
        partial void OnSecondarySICCodeChanged();
    
        /// <summary>
        /// ThirdSICCode can be set while SICCode stays null; nothing here requires the primary code
        /// to be filled before the third.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ThirdSICCode
        {
            get
            {
                return _ThirdSICCode;
            }
            set
            {
                OnThirdSICCodeChanging(value);
                ReportPropertyChanging("ThirdSICCode");
                _ThirdSICCode = StructuralObject.SetValidValue(value, "ThirdSICCode");
                ReportPropertyChanged("ThirdSICCode");
                OnThirdSICCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _ThirdSICCode;
        partial void OnThirdSICCodeChanging(Nullable<global::System.Int32> value);
        partial void OnThirdSICCodeChanged();
    
        /// <summary>
        /// County is optional text with no normalisation, so values that differ only in case or
        /// trailing spaces are kept as different values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String County
        {
            get
            {
                return _County;
            }
            set
            {
                OnCountyChanging(value);
                ReportPropertyChanging("County");
                _County = StructuralObject.SetValidValue(value, true, "County");
                ReportPropertyChanged("County");
                OnCountyChanged();
            }
        }
        private global::System.String _County;
        partial void OnCountyChanging(global::System.String value);
        partial void OnCountyChanged();
    
        /// <summary>
        /// SalesRange is stored as text, not as numeric bounds, so it is not checked against
        /// EstAnualRevenue or EstAnualLocalRevenue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SalesRange
        {
            get
            {
                return _SalesRange;
            }
            set
            {
                OnSalesRangeChanging(value);
                ReportPropertyChanging("SalesRange");
                _SalesRange = StructuralObject.SetValidValue(value, true, "SalesRange");
                ReportPropertyChanged("SalesRange");
                OnSalesRangeChanged();
            }
        }
        private global::System.String _SalesRange;
        partial void OnSalesRangeChanging(global::System.String value);
        partial void OnSalesRangeChanged();
    
        /// <summary>
        /// NoOfEmployeesTotal is its own stored field, not a computed sum: assigning NoOfEmployees
        /// leaves it unchanged, and a total of 10 alongside a NoOfEmployees of 50 is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoOfEmployeesTotal
        {
            get
            {
                return _NoOfEmployeesTotal;
            }
            set
            {
                OnNoOfEmployeesTotalChanging(value);
                ReportPropertyChanging("NoOfEmployeesTotal");
                _NoOfEmployeesTotal = StructuralObject.SetValidValue(value, "NoOfEmployeesTotal");
                ReportPropertyChanged("NoOfEmployeesTotal");
                OnNoOfEmployeesTotalChanged();
            }
        }
        private global::System.Int32 _NoOfEmployeesTotal;
        partial void OnNoOfEmployeesTotalChanging(global::System.Int32 value);
        partial void OnNoOfEmployeesTotalChanged();
    
        /// <summary>
        /// MetroData is a nullable Int32 with no range check in its setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MetroData
        {
            get
            {
                return _MetroData;
            }
            set
            {
                OnMetroDataChanging(value);
                ReportPropertyChanging("MetroData");
                _MetroData = StructuralObject.SetValidValue(value, "MetroData");
                ReportPropertyChanged("MetroData");
                OnMetroDataChanged();
            }
        }
        private Nullable<global::System.Int32> _MetroData;
        partial void OnMetroDataChanging(Nullable<global::System.Int32> value);
        partial void OnMetroDataChanged();
    
        /// <summary>
        /// FIPSCode is an Int32 rather than text, so leading zeros are not kept: a five-digit code
        /// that starts with 0 reads back with four digits.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FIPSCode
        {
            get
            {
                return _FIPSCode;
            }
            set
            {
                OnFIPSCodeChanging(value);
                ReportPropertyChanging("FIPSCode");
                _FIPSCode = StructuralObject.SetValidValue(value, "FIPSCode");
                ReportPropertyChanged("FIPSCode");
                OnFIPSCodeChanged();
            }
        }
        private Nullable<global::System.Int32> _FIPSCode;
        partial void OnFIPSCodeChanging(Nullable<global::System.Int32> value);
        partial void OnFIPSCodeChanged();
    
        /// <summary>
        /// CompanyDescription must not be null: the false flag at its SetValidValue call makes a
        /// null assignment throw a ConstraintException, leaving the previous description in place.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CompanyDescription
        {
            get
            {
                return _CompanyDescription;
            }
            set
            {
                OnCompanyDescriptionChanging(value);
                ReportPropertyChanging("CompanyDescription");
                _CompanyDescription = StructuralObject.SetValidValue(value, false, "CompanyDescription");
                ReportPropertyChanged("CompanyDescription");
                OnCompanyDescriptionChanged();
            }
        }
        private global::System.String _CompanyDescription;
        partial void OnCompanyDescriptionChanging(global::System.String value);
        partial void OnCompanyDescriptionChanged();
    
        /// <summary>
        /// SqFootage is a nullable Int32, so it tops out at Int32.MaxValue (2,147,483,647); a
        /// caller converting from a larger long overflows or throws before the value ever reaches
        /// the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SqFootage
        {
            get
            {
                return _SqFootage;
            }
            set
            {
                OnSqFootageChanging(value);
                ReportPropertyChanging("SqFootage");
                _SqFootage = StructuralObject.SetValidValue(value, "SqFootage");
                ReportPropertyChanged("SqFootage");
                OnSqFootageChanged();
            }
        }
        private Nullable<global::System.Int32> _SqFootage;
        partial void OnSqFootageChanging(Nullable<global::System.Int32> value);
        partial void OnSqFootageChanged();
    
        /// <summary>
        /// BDCRepID is an optional Guid with the same null-allowed, unchecked behavior as the other
        /// identifier properties.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> BDCRepID
        {
            get
            {
                return _BDCRepID;
            }
            set
            {
                OnBDCRepIDChanging(value);
                ReportPropertyChanging("BDCRepID");
                _BDCRepID = StructuralObject.SetValidValue(value, "BDCRepID");
                ReportPropertyChanged("BDCRepID");
                OnBDCRepIDChanged();
            }
        }
        private Nullable<global::System.Guid> _BDCRepID;
        partial void OnBDCRepIDChanging(Nullable<global::System.Guid> value);
        partial void OnBDCRepIDChanged();
    
        /// <summary>
        /// ProbabilityID stores a Guid, so no numeric range applies to it, and the setter checks
        /// none.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ProbabilityID
        {
            get
            {
                return _ProbabilityID;
            }
            set
            {
                OnProbabilityIDChanging(value);
                ReportPropertyChanging("ProbabilityID");
                _ProbabilityID = StructuralObject.SetValidValue(value, "ProbabilityID");
                ReportPropertyChanged("ProbabilityID");
                OnProbabilityIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ProbabilityID;
        partial void OnProbabilityIDChanging(Nullable<global::System.Guid> value);
        partial void OnProbabilityIDChanged();
    
        /// <summary>
        /// SupportStatusID is set independently of ContactStatusID; the two can hold different
        /// identifiers, or either can be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SupportStatusID
        {
            get
            {
                return _SupportStatusID;
            }
            set
            {
                OnSupportStatusIDChanging(value);
                ReportPropertyChanging("SupportStatusID");
                _SupportStatusID = StructuralObject.SetValidValue(value, "SupportStatusID");
                ReportPropertyChanged("SupportStatusID");
                OnSupportStatusIDChanged();
            }
        }
        private Nullable<global::System.Guid> _SupportStatusID;
        partial void OnSupportStatusIDChanging(Nullable<global::System.Guid> value);
        partial void OnSupportStatusIDChanged();
    
        /// <summary>
        /// Assigning ReferredByID raises the same ReportPropertyChanging and ReportPropertyChanged
        /// pair as every other property, so it is tracked as an ordinary scalar change and nothing
        /// more.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ReferredByID
        {
            get
            {
                return _ReferredByID;
            }
            set
            {
                OnReferredByIDChanging(value);
                ReportPropertyChanging("ReferredByID");
                _ReferredByID = StructuralObject.SetValidValue(value, "ReferredByID");
                ReportPropertyChanged("ReferredByID");
                OnReferredByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ReferredByID;
        partial void OnReferredByIDChanging(Nullable<global::System.Guid> value);
        partial void OnReferredByIDChanged();
    
        /// <summary>
        /// ZipCode is text, so a code beginning with 0 keeps that digit, and forms with a hyphen or
        /// letters are accepted unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ZipCode
        {
            get
            {
                return _ZipCode;
            }
            set
            {
                OnZipCodeChanging(value);
                ReportPropertyChanging("ZipCode");
                _ZipCode = StructuralObject.SetValidValue(value, true, "ZipCode");
                ReportPropertyChanged("ZipCode");
                OnZipCodeChanged();
            }
        }
        private global::System.String _ZipCode;
        partial void OnZipCodeChanging(global::System.String value);
        partial void OnZipCodeChanged();
    
        /// <summary>
        /// Deleted is only a stored Boolean: the setter records true or false and fires the usual
        /// notifications, but by itself does not remove the entity from any context or collection,
        /// so a Contact flagged true is still an ordinary tracked entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                OnDeletedChanging(value);
                ReportPropertyChanging("Deleted");
                _Deleted = StructuralObject.SetValidValue(value, "Deleted");
                ReportPropertyChanged("Deleted");
                OnDeletedChanged();
            }
        }
        private global::System.Boolean _Deleted;
        partial void OnDeletedChanging(global::System.Boolean value);
        partial void OnDeletedChanged();
    
        /// <summary>
        /// ShippingNo is a separate nullable string from ShippingAccountNo; the setter neither
        /// copies between them nor compares them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShippingNo
        {
            get
            {
                return _ShippingNo;
            }
            set
            {
                OnShippingNoChanging(value);
                ReportPropertyChanging("ShippingNo");
                _ShippingNo = StructuralObject.SetValidValue(value, true, "ShippingNo");
                ReportPropertyChanged("ShippingNo");
                OnShippingNoChanged();
            }
        }
        private global::System.String _ShippingNo;
        partial void OnShippingNoChanging(global::System.String value);
        partial void OnShippingNoChanged();
    
        /// <summary>
        /// QualityPreferences is a required byte, so it reads 0 until set and accepts any value
        /// from 0 to 255.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte QualityPreferences
        {
            get
            {
                return _QualityPreferences;
            }
            set
            {
                OnQualityPreferencesChanging(value);
                ReportPropertyChanging("QualityPreferences");
                _QualityPreferences = StructuralObject.SetValidValue(value, "QualityPreferences");
                ReportPropertyChanged("QualityPreferences");
                OnQualityPreferencesChanged();
            }
        }
        private global::System.Byte _QualityPreferences;
        partial void OnQualityPreferencesChanging(global::System.Byte value);
        partial void OnQualityPreferencesChanged();
    
        /// <summary>
        /// APCreditLimit is a second nullable decimal limit, stored apart from CreditLimit; the
        /// setters do not require either one to stay at or below the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> APCreditLimit
        {
            get
            {
                return _APCreditLimit;
            }
            set
            {
                OnAPCreditLimitChanging(value);
                ReportPropertyChanging("APCreditLimit");
                _APCreditLimit = StructuralObject.SetValidValue(value, "APCreditLimit");
                ReportPropertyChanged("APCreditLimit");
                OnAPCreditLimitChanged();
            }
        }
        private Nullable<global::System.Decimal> _APCreditLimit;
        partial void OnAPCreditLimitChanging(Nullable<global::System.Decimal> value);
        partial void OnAPCreditLimitChanged();
    
        /// <summary>
        /// APFreightTerms must not be null: the false flag makes SetValidValue throw a
        /// ConstraintException on null, unlike the optional FreightTermsID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String APFreightTerms
        {
            get
            {
                return _APFreightTerms;
            }
            set
            {
                OnAPFreightTermsChanging(value);
                ReportPropertyChanging("APFreightTerms");
                _APFreightTerms = StructuralObject.SetValidValue(value, false, "APFreightTerms");
                ReportPropertyChanged("APFreightTerms");
                OnAPFreightTermsChanged();
            }
        }
        private global::System.String _APFreightTerms;
        partial void OnAPFreightTermsChanging(global::System.String value);
        partial void OnAPFreightTermsChanged();
    
        /// <summary>
        /// APShippingMethodID and ShippingMethodID are independent optional Guids; one may be set
        /// while the other stays null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> APShippingMethodID
        {
            get
            {
                return _APShippingMethodID;
            }
            set
            {
                OnAPShippingMethodIDChanging(value);
                ReportPropertyChanging("APShippingMethodID");
                _APShippingMethodID = StructuralObject.SetValidValue(value, "APShippingMethodID");
                ReportPropertyChanged("APShippingMethodID");
                OnAPShippingMethodIDChanged();
            }
        }
        private Nullable<global::System.Guid> _APShippingMethodID;
        partial void OnAPShippingMethodIDChanging(Nullable<global::System.Guid> value);
        partial void OnAPShippingMethodIDChanged();
    
        /// <summary>
        /// InvoiceReportID is the last scalar property and follows the same five-step setter; a
        /// null assignment is accepted and stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> InvoiceReportID
        {
            get
            {
                return _InvoiceReportID;
            }
            set
            {
                OnInvoiceReportIDChanging(value);
                ReportPropertyChanging("InvoiceReportID");
                _InvoiceReportID = StructuralObject.SetValidValue(value, "InvoiceReportID");
                ReportPropertyChanged("InvoiceReportID");
                OnInvoiceReportIDChanged();
            }
        }
        private Nullable<global::System.Guid> _InvoiceReportID;
        partial void OnInvoiceReportIDChanging(Nullable<global::System.Guid> value);
        partial void OnInvoiceReportIDChanged();

        #endregion

    }

    #endregion

}
