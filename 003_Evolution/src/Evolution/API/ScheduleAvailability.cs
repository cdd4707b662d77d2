/*
 * Defines an Entity Framework entity for one schedule availability record in the "Callator" model.
 * Its columns cover a key, an audit stamp, a date range, pay and billing figures, and From, To,
 * LunchFrom and LunchTo values for each weekday. Every scalar setter passes the new value through
 * StructuralObject.SetValidValue between a ReportPropertyChanging and a ReportPropertyChanged
 * call, so the change tracking in the base types sees each write. Schedule and ScheduleReference
 * read and write the same relationship end through the relationship manager.
 * CreateScheduleAvailability fills the non-nullable scalars, and Refresh, Saved and Saving are
 * override hooks that do nothing or report success.
 */
namespace Evolution.API
{
    #region Imports

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Data.SqlClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;


    #endregion

    #region Business Object Implementation

    /// <summary>
    /// Serializable allows runtime serialization. DataContract with IsReference=true makes the
    /// data-contract serializer write each object once and refer back to it, so a graph that
    /// reaches the same object twice, for example through the Schedule navigation, round-trips
    /// without duplicates or endless recursion. The EdmEntityType attribute binds the class to the
    /// ScheduleAvailability type in the Callator namespace, so renaming either side breaks the
    /// mapping.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ScheduleAvailability")]
    [DataContract(IsReference=true)]
    public class ScheduleAvailability : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// ID is the only member marked EntityKeyProperty=true, so it alone identifies the record
        /// to the object context. It is non-nullable and is one of the values the factory below
        /// requires.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares the old and new values first, so assigning the
                // current ID raises no notifications. The Entity Framework rejects modifications
                // to key members of an attached entity, and this guard keeps a same-value
                // assignment from counting as one.
                if (_ID != value)
                {
                    // The change is reported before the field is overwritten, while the old value
                    // can still be read, and Changed follows the write. Every scalar setter below
                    // keeps this Changing, assign, Changed order, and it must stay in that order.
                    ReportPropertyChanging("ID");
                    // SetValidValue is the Entity Framework helper for scalar values. For a value
                    // type such as Guid there is no null to reject, so the value comes back as
                    // given.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private System.Guid _ID;
    
        /// <summary>
        /// Modified is a required, non-nullable DateTime. Nothing in this class stamps it
        /// automatically, so callers have to set it, as the factory does.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // From here on the setters have no equality check. Assigning the current value
                // still raises both notifications, just as a real change would.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private System.DateTime _Modified;
    
        /// <summary>
        /// A nullable Guid, so a record can exist with no modifier ID at all. The factory leaves it
        /// null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ModifiedByID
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
        private Nullable<System.Guid> _ModifiedByID;
    
        /// <summary>
        /// ScheduleID is held as its own scalar beside the Schedule navigation property further
        /// down. The factory sets only this scalar and leaves the navigation reference untouched.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                ReportPropertyChanging("ScheduleID");
                // The property-name string passed here must match the property and the model name
                // exactly, because change listeners use it to identify the changed member.
                _ScheduleID = StructuralObject.SetValidValue(value, "ScheduleID");
                ReportPropertyChanged("ScheduleID");
            }
        }
        private System.Guid _ScheduleID;
    
        /// <summary>
        /// From is required while To, below, may be null. The class checks no order between them,
        /// so a To earlier than From is accepted as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime From
        {
            get
            {
                return _From;
            }
            set
            {
                ReportPropertyChanging("From");
                _From = StructuralObject.SetValidValue(value, "From");
                ReportPropertyChanged("From");
            }
        }
        private System.DateTime _From;
    
        /// <summary>
        /// Nullable, so an open-ended range with no To is a legal stored state, unlike From.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> To
        {
            get
            {
                return _To;
            }
            set
            {
                ReportPropertyChanging("To");
                _To = StructuralObject.SetValidValue(value, "To");
                ReportPropertyChanged("To");
            }
        }
        private Nullable<System.DateTime> _To;
    
        /// <summary>
        /// PayRate, BillRate and Salary are nullable decimals and accept any decimal value,
        /// negatives included. No range and no relation between them is enforced here, and Saving
        /// below reports Valid regardless.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> PayRate
        {
            get
            {
                return _PayRate;
            }
            set
            {
                ReportPropertyChanging("PayRate");
                _PayRate = StructuralObject.SetValidValue(value, "PayRate");
                ReportPropertyChanged("PayRate");
            }
        }
        private Nullable<decimal> _PayRate;
    
        /// <summary>
        /// BillRate follows the same pattern as PayRate. Null and zero are distinct stored states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> BillRate
        {
            get
            {
                return _BillRate;
            }
            set
            {
                ReportPropertyChanging("BillRate");
                _BillRate = StructuralObject.SetValidValue(value, "BillRate");
                ReportPropertyChanged("BillRate");
            }
        }
        private Nullable<decimal> _BillRate;
    
        /// <summary>
        /// Salary sits beside the two rates as a separate nullable decimal. Setting it does not
        /// change PayRate or BillRate.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Salary
        {
            get
            {
                return _Salary;
            }
            set
            {
                ReportPropertyChanging("Salary");
                _Salary = StructuralObject.SetValidValue(value, "Salary");
                ReportPropertyChanged("Salary");
            }
        }
        private Nullable<decimal> _Salary;
    
        /// <summary>
        /// Commission is a nullable byte, so any stored value lies between 0 and 255. Assigning a
        /// larger int needs an explicit cast at the call site, and in the default unchecked context
        /// that cast wraps: 300 becomes 44.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> Commission
        {
            get
            {
                return _Commission;
            }
            set
            {
                ReportPropertyChanging("Commission");
                _Commission = StructuralObject.SetValidValue(value, "Commission");
                ReportPropertyChanged("Commission");
            }
        }
        private Nullable<byte> _Commission;
    
        /// <summary>
        /// BillableIncrement is a required byte with the same 0 to 255 range. It is one of the six
        /// values the factory demands.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte BillableIncrement
        {
            get
            {
                return _BillableIncrement;
            }
            set
            {
                ReportPropertyChanging("BillableIncrement");
                _BillableIncrement = StructuralObject.SetValidValue(value, "BillableIncrement");
                ReportPropertyChanged("BillableIncrement");
            }
        }
        private byte _BillableIncrement;
    
        /// <summary>
        /// A required decimal, spelled as the property stands in the model, so the name cannot be
        /// changed here alone. The factory takes it as a parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal MileageReembursement
        {
            get
            {
                return _MileageReembursement;
            }
            set
            {
                ReportPropertyChanging("MileageReembursement");
                _MileageReembursement = StructuralObject.SetValidValue(value, "MileageReembursement");
                ReportPropertyChanged("MileageReembursement");
            }
        }
        private decimal _MileageReembursement;
    
        /// <summary>
        /// Only the identifier is held. This class has no navigation property for it, so loading
        /// the related record is left to callers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> BillableProductID
        {
            get
            {
                return _BillableProductID;
            }
            set
            {
                ReportPropertyChanging("BillableProductID");
                _BillableProductID = StructuralObject.SetValidValue(value, "BillableProductID");
                ReportPropertyChanged("BillableProductID");
            }
        }
        private Nullable<System.Guid> _BillableProductID;
    
        /// <summary>
        /// The 28 weekday properties start here, four per day from Sunday through Saturday: From,
        /// To, LunchFrom and LunchTo, each a nullable int. The class stores the numbers without
        /// interpreting them, and each may be null on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromSunday
        {
            get
            {
                return _FromSunday;
            }
            set
            {
                ReportPropertyChanging("FromSunday");
                _FromSunday = StructuralObject.SetValidValue(value, "FromSunday");
                ReportPropertyChanged("FromSunday");
            }
        }
        private Nullable<int> _FromSunday;
    
        /// <summary>
        /// Nothing ties ToSunday to FromSunday, so a To smaller than the From, or one set while
        /// From is null, is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToSunday
        {
            get
            {
                return _ToSunday;
            }
            set
            {
                ReportPropertyChanging("ToSunday");
                _ToSunday = StructuralObject.SetValidValue(value, "ToSunday");
                ReportPropertyChanged("ToSunday");
            }
        }
        private Nullable<int> _ToSunday;
    
        /// <summary>
        /// The lunch values form their own pair. Nothing links them to FromSunday and ToSunday, so
        /// a lunch range outside the day range is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromSunday
        {
            get
            {
                return _LunchFromSunday;
            }
            set
            {
                ReportPropertyChanging("LunchFromSunday");
                _LunchFromSunday = StructuralObject.SetValidValue(value, "LunchFromSunday");
                ReportPropertyChanged("LunchFromSunday");
            }
        }
        private Nullable<int> _LunchFromSunday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToSunday
        {
            get
            {
                return _LunchToSunday;
            }
            set
            {
                ReportPropertyChanging("LunchToSunday");
                _LunchToSunday = StructuralObject.SetValidValue(value, "LunchToSunday");
                ReportPropertyChanged("LunchToSunday");
            }
        }
        private Nullable<int> _LunchToSunday;
    
        /// <summary>
        /// Monday repeats Sunday's four-property pattern. Changing one day's type or nullability
        /// means changing the EdmScalarProperty attribute, the property type and the backing field
        /// together, so that they still match the model.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromMonday
        {
            get
            {
                return _FromMonday;
            }
            set
            {
                ReportPropertyChanging("FromMonday");
                _FromMonday = StructuralObject.SetValidValue(value, "FromMonday");
                ReportPropertyChanged("FromMonday");
            }
        }
        private Nullable<int> _FromMonday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToMonday
        {
            get
            {
                return _ToMonday;
            }
            set
            {
                ReportPropertyChanging("ToMonday");
                _ToMonday = StructuralObject.SetValidValue(value, "ToMonday");
                ReportPropertyChanged("ToMonday");
            }
        }
        private Nullable<int> _ToMonday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromMonday
        {
            get
            {
                return _LunchFromMonday;
            }
            set
            {
                ReportPropertyChanging("LunchFromMonday");
                _LunchFromMonday = StructuralObject.SetValidValue(value, "LunchFromMonday");
                ReportPropertyChanged("LunchFromMonday");
            }
        }
        private Nullable<int> _LunchFromMonday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToMonday
        {
            get
            {
                return _LunchToMonday;
            }
            set
            {
                ReportPropertyChanging("LunchToMonday");
                _LunchToMonday = StructuralObject.SetValidValue(value, "LunchToMonday");
                ReportPropertyChanged("LunchToMonday");
            }
        }
        private Nullable<int> _LunchToMonday;
    
        /// <summary>
        /// The Tuesday block has the same four nullable ints. Each setter passes its own
        /// property-name string, and a copied block must have that string updated to match, or the
        /// notifications will name the wrong property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromTuesday
        {
            get
            {
                return _FromTuesday;
            }
            set
            {
                ReportPropertyChanging("FromTuesday");
                _FromTuesday = StructuralObject.SetValidValue(value, "FromTuesday");
                ReportPropertyChanged("FromTuesday");
            }
        }
        private Nullable<int> _FromTuesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToTuesday
        {
            get
            {
                return _ToTuesday;
            }
            set
            {
                ReportPropertyChanging("ToTuesday");
                _ToTuesday = StructuralObject.SetValidValue(value, "ToTuesday");
                ReportPropertyChanged("ToTuesday");
            }
        }
        private Nullable<int> _ToTuesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromTuesday
        {
            get
            {
                return _LunchFromTuesday;
            }
            set
            {
                ReportPropertyChanging("LunchFromTuesday");
                _LunchFromTuesday = StructuralObject.SetValidValue(value, "LunchFromTuesday");
                ReportPropertyChanged("LunchFromTuesday");
            }
        }
        private Nullable<int> _LunchFromTuesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToTuesday
        {
            get
            {
                return _LunchToTuesday;
            }
            set
            {
                ReportPropertyChanging("LunchToTuesday");
                _LunchToTuesday = StructuralObject.SetValidValue(value, "LunchToTuesday");
                ReportPropertyChanged("LunchToTuesday");
            }
        }
        private Nullable<int> _LunchToTuesday;
    
        /// <summary>
        /// The Wednesday properties follow the same pattern. None of the weekday setters reads any
        /// other field, so the days can be filled in any order.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromWednesday
        {
            get
            {
                return _FromWednesday;
            }
            set
            {
                ReportPropertyChanging("FromWednesday");
                _FromWednesday = StructuralObject.SetValidValue(value, "FromWednesday");
                ReportPropertyChanged("FromWednesday");
            }
        }
        private Nullable<int> _FromWednesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToWednesday
        {
            get
            {
                return _ToWednesday;
            }
            set
            {
                ReportPropertyChanging("ToWednesday");
                _ToWednesday = StructuralObject.SetValidValue(value, "ToWednesday");
                ReportPropertyChanged("ToWednesday");
            }
        }
        private Nullable<int> _ToWednesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromWednesday
        {
            get
            {
                return _LunchFromWednesday;
            }
            set
            {
                ReportPropertyChanging("LunchFromWednesday");
                _LunchFromWednesday = StructuralObject.SetValidValue(value, "LunchFromWednesday");
                ReportPropertyChanged("LunchFromWednesday");
            }
        }
        private Nullable<int> _LunchFromWednesday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToWednesday
        {
            get
            {
                return _LunchToWednesday;
            }
            set
            {
                ReportPropertyChanging("LunchToWednesday");
                _LunchToWednesday = StructuralObject.SetValidValue(value, "LunchToWednesday");
                ReportPropertyChanged("LunchToWednesday");
            }
        }
        private Nullable<int> _LunchToWednesday;
    
        /// <summary>
        /// The Thursday block follows the same pattern, with nullability true in each attribute,
        /// matching the Nullable&lt;int&gt; type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromThursday
        {
            get
            {
                return _FromThursday;
            }
            set
            {
                ReportPropertyChanging("FromThursday");
                _FromThursday = StructuralObject.SetValidValue(value, "FromThursday");
                ReportPropertyChanged("FromThursday");
            }
        }
        private Nullable<int> _FromThursday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToThursday
        {
            get
            {
                return _ToThursday;
            }
            set
            {
                ReportPropertyChanging("ToThursday");
                _ToThursday = StructuralObject.SetValidValue(value, "ToThursday");
                ReportPropertyChanged("ToThursday");
            }
        }
        private Nullable<int> _ToThursday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromThursday
        {
            get
            {
                return _LunchFromThursday;
            }
            set
            {
                ReportPropertyChanging("LunchFromThursday");
                _LunchFromThursday = StructuralObject.SetValidValue(value, "LunchFromThursday");
                ReportPropertyChanged("LunchFromThursday");
            }
        }
        private Nullable<int> _LunchFromThursday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToThursday
        {
            get
            {
                return _LunchToThursday;
            }
            set
            {
                ReportPropertyChanging("LunchToThursday");
                _LunchToThursday = StructuralObject.SetValidValue(value, "LunchToThursday");
                ReportPropertyChanged("LunchToThursday");
            }
        }
        private Nullable<int> _LunchToThursday;
    
        /// <summary>
        /// The Friday block follows the same pattern. A day with all four values null is stored
        /// like any other day, and this class attaches no special meaning to it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromFriday
        {
            get
            {
                return _FromFriday;
            }
            set
            {
                ReportPropertyChanging("FromFriday");
                _FromFriday = StructuralObject.SetValidValue(value, "FromFriday");
                ReportPropertyChanged("FromFriday");
            }
        }
        private Nullable<int> _FromFriday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToFriday
        {
            get
            {
                return _ToFriday;
            }
            set
            {
                ReportPropertyChanging("ToFriday");
                _ToFriday = StructuralObject.SetValidValue(value, "ToFriday");
                ReportPropertyChanged("ToFriday");
            }
        }
        private Nullable<int> _ToFriday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromFriday
        {
            get
            {
                return _LunchFromFriday;
            }
            set
            {
                ReportPropertyChanging("LunchFromFriday");
                _LunchFromFriday = StructuralObject.SetValidValue(value, "LunchFromFriday");
                ReportPropertyChanged("LunchFromFriday");
            }
        }
        private Nullable<int> _LunchFromFriday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToFriday
        {
            get
            {
                return _LunchToFriday;
            }
            set
            {
                ReportPropertyChanging("LunchToFriday");
                _LunchToFriday = StructuralObject.SetValidValue(value, "LunchToFriday");
                ReportPropertyChanged("LunchToFriday");
            }
        }
        private Nullable<int> _LunchToFriday;
    
        /// <summary>
        /// Saturday closes the weekday run. The factory sets none of these 28 values, so every one
        /// starts out null on a new instance.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> FromSaturday
        {
            get
            {
                return _FromSaturday;
            }
            set
            {
                ReportPropertyChanging("FromSaturday");
                _FromSaturday = StructuralObject.SetValidValue(value, "FromSaturday");
                ReportPropertyChanged("FromSaturday");
            }
        }
        private Nullable<int> _FromSaturday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ToSaturday
        {
            get
            {
                return _ToSaturday;
            }
            set
            {
                ReportPropertyChanging("ToSaturday");
                _ToSaturday = StructuralObject.SetValidValue(value, "ToSaturday");
                ReportPropertyChanged("ToSaturday");
            }
        }
        private Nullable<int> _ToSaturday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchFromSaturday
        {
            get
            {
                return _LunchFromSaturday;
            }
            set
            {
                ReportPropertyChanging("LunchFromSaturday");
                _LunchFromSaturday = StructuralObject.SetValidValue(value, "LunchFromSaturday");
                ReportPropertyChanged("LunchFromSaturday");
            }
        }
        private Nullable<int> _LunchFromSaturday;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> LunchToSaturday
        {
            get
            {
                return _LunchToSaturday;
            }
            set
            {
                ReportPropertyChanging("LunchToSaturday");
                _LunchToSaturday = StructuralObject.SetValidValue(value, "LunchToSaturday");
                ReportPropertyChanged("LunchToSaturday");
            }
        }
        private Nullable<int> _LunchToSaturday;
    
        /// <summary>
        /// PayType is stored as a raw nullable byte, with no enum or translation applied here, so
        /// this class attaches no meaning to its values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<byte> PayType
        {
            get
            {
                return _PayType;
            }
            set
            {
                ReportPropertyChanging("PayType");
                _PayType = StructuralObject.SetValidValue(value, "PayType");
                ReportPropertyChanged("PayType");
            }
        }
        private Nullable<byte> _PayType;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this property.
        /// DataMember still includes it in data-contract serialization, where IsReference on the
        /// class handles repeated objects. The relationship name and role strings must match the
        /// model exactly.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserAvailability_UserStreams", "Schedule")]
        public Schedule Schedule
        {
            get
            {
                // Each read goes through the relationship manager instead of a field. It fetches
                // the EntityReference for the Schedule role of this relationship and returns its
                // Value, which is null when no Schedule is present in that reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserAvailability_UserStreams", "Schedule").Value;
            }
            // Assigning sets Value on the same reference. That relates this record to the given
            // Schedule or, with null, removes the relationship. The setter's own code does not
            // write ScheduleID.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserAvailability_UserStreams", "Schedule").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the reference object from designers and property grids. The
        /// property exposes the EntityReference itself so callers can work with the reference
        /// directly, and DataMember lets it travel with the data contract.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Schedule> ScheduleReference
        {
            get
            {
                // It uses the same relationship name and role as Schedule, so this property and
                // Schedule are two views of one reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserAvailability_UserStreams", "Schedule");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the relationship; use
                // Schedule = null for that. A non-null reference, such as one rebuilt during
                // deserialization, is attached to this entity's relationship manager under the
                // given relationship and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.FK_UserAvailability_UserStreams", "Schedule", value);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [refresh].
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Called when [saved].
        /// </summary>
        /// <returns></returns>
        public override UpdateResults Saved()
        {
            // Like the empty Refresh above, this hook adds no work. It returns success
            // unconditionally, without inspecting anything after the save.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Called when [saving].
        /// </summary>
        /// <returns></returns>
        public override ValidationResults Saving()
        {
            // Saving returns Valid without checking any field. A record whose To precedes From, or
            // whose lunch values lie outside the day values, therefore passes this step unchanged.
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Create a new ScheduleAvailability object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="scheduleID">Initial value of the ScheduleID property.</param>
        /// <param name="from">Initial value of the From property.</param>
        /// <param name="billableIncrement">Initial value of the BillableIncrement property.</param>
        /// <param name="mileageReembursement">Initial value of the MileageReembursement property.</param>
        public static ScheduleAvailability CreateScheduleAvailability(global::System.Guid id, global::System.DateTime modified, global::System.Guid scheduleID, global::System.DateTime from, byte billableIncrement, decimal mileageReembursement)
        {
            // The six parameters are exactly the non-nullable scalars, so the returned object has
            // every required column set. All nullable properties, including the rates and the 28
            // weekday values, stay null, and the Schedule reference stays empty. The initializer
            // runs the property setters, so each assignment raises the change notifications and ID
            // goes through its equality guard.
            return
                new ScheduleAvailability()
                {
                    ID = id,
                    Modified = modified,
                    ScheduleID = scheduleID,
                    From = from,
                    BillableIncrement = billableIncrement,
                    MileageReembursement = mileageReembursement
                };
        }

        #endregion
    }

    #endregion
}
