/*
 * Defines four Entity Framework entity types: holidays and special days tied to a Schedule, and
 * contact persons and employees tied to an Event. Each type has a static Create method that fills
 * its required scalars through the public setters, so initial values take the same
 * change-notification path as later edits. Every scalar setter runs StructuralObject.SetValidValue
 * between ReportPropertyChanging and ReportPropertyChanged so the inherited base can record the
 * change. Each navigation property reads and writes one end of a named relationship through the
 * RelationshipManager rather than a backing field. The Refresh, Saving and Saved overrides do
 * nothing, accept every save and report success, so these types add no validation of their own.
 */
namespace Evolution.API
{
    #region Using

    using System;
    using System.ComponentModel;
    using System.Data.Entity;
    using Caltanex;

    #endregion

    #region Evolution.API

    /// <summary>
    /// Entity for a date range bound to one Schedule through a non-nullable ScheduleID and a
    /// required Description. DataContract with IsReference=true keeps object identity during
    /// serialization, so an entity reached twice in a graph is written once and referred to
    /// afterwards.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "ScheduleHoliday")]
    public class ScheduleHoliday : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override: asking this entity to refresh changes none of its fields.
        /// </summary>
        public override void Refresh() { }
        /// <summary>
        /// Reports success unconditionally, whatever happened during the save.
        /// </summary>
        public override UpdateResults Saved() { return UpdateResults.Successfull; }
        /// <summary>
        /// Returns Valid without reading any property, so every combination of values passes this
        /// hook.
        /// </summary>
        public override ValidationResults Saving() { return ValidationResults.Valid; }

        #region Factory Method

        /// <summary>
        /// Create a new ScheduleHoliday object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="scheduleID">Initial value of the ScheduleID property.</param>
        /// <param name="fromDate">Initial value of the FromDate property.</param>
        /// <param name="toDate">Initial value of the ToDate property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static ScheduleHoliday CreateScheduleHoliday(global::System.Guid id, global::System.DateTime modified, global::System.Guid scheduleID, global::System.DateTime fromDate, global::System.DateTime toDate, global::System.String description)
        {
            // The object initializer runs the setters in the order written, so ID is stored first
            // and Description last. A null description makes the Description setter throw a
            // ConstraintException after the earlier properties are set, and the half-built object
            // is discarded. ModifiedByID and the Schedule navigation are not parameters and stay
            // unset.
            return new ScheduleHoliday() { ID = id, Modified = modified, ScheduleID = scheduleID, FromDate = fromDate, ToDate = toDate, Description = description };
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the key it already holds is a no-op and raises no notification, so the
                // change tracker, which can refuse key edits on an attached entity, is never
                // reached. A different value, such as a new Guid on a fresh object, goes through
                // the full changing/changed sequence.
                if (_ID != value)
                {
                    // Changing has to fire before the store so that observers can still read the
                    // old key; swapping the two calls would give them the new value.
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Holds Guid.Empty until the factory or a caller assigns a key.
        /// </summary>
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this setter does no equality check: assigning the same timestamp
                // still raises both notifications, so a tracked entity records Modified as
                // changed.
                this.ReportPropertyChanging("Modified");
                // For a non-nullable DateTime, SetValidValue hands the value back unchanged; no
                // range is enforced here.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Nullable scalar: null is a legal value and passes through SetValidValue as is,
                // clearing the field.
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// Null unless a caller sets it, because no factory parameter supplies it.
        /// </summary>
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// There are no comments for ScheduleID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                // Non-nullable here, so a holiday always carries some schedule key, even if it is
                // Guid.Empty. ScheduleSpecialDay declares the same name as a nullable Guid.
                this.ReportPropertyChanging("ScheduleID");
                _ScheduleID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ScheduleID");
                this.ReportPropertyChanged("ScheduleID");
            }
        }
        private global::System.Guid _ScheduleID;

        /// <summary>
        /// There are no comments for FromDate in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FromDate
        {
            get
            {
                return _FromDate;
            }
            set
            {
                // Same notify-store-notify sequence as the other scalars; no comparison with
                // ToDate is made.
                ReportPropertyChanging("FromDate");
                _FromDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FromDate");
                ReportPropertyChanged("FromDate");
            }
        }
        private global::System.DateTime _FromDate;

        /// <summary>
        /// There are no comments for ToDate in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ToDate
        {
            get
            {
                return _ToDate;
            }
            set
            {
                // Stored independently of FromDate; a ToDate earlier than FromDate is accepted by
                // this setter.
                this.ReportPropertyChanging("ToDate");
                _ToDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToDate");
                this.ReportPropertyChanged("ToDate");
            }
        }
        private global::System.DateTime _ToDate;

        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // The false argument marks the value as non-nullable. A null string throws
                // ConstraintException inside SetValidValue, after ReportPropertyChanging has fired
                // but before the field or ReportPropertyChanged is reached. An empty string is
                // accepted.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Description");
                ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Null on a new object until the factory or a caller assigns a non-null string.
        /// </summary>
        private global::System.String _Description;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserHolidays_UserStreams", "UserStream")]
        [global::System.Xml.Serialization.SoapIgnore]
        public Schedule Schedule
        {
            // Reads the single Schedule held by the reference that the relationship
            // "Callator.FK_UserHolidays_UserStreams" and the role "UserStream" identify. Both
            // strings must match the relationship and role names in the model metadata, and the
            // setter uses the same pair.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserHolidays_UserStreams", "UserStream").Value;
            }
            // Writes Value on the same reference: assigning a Schedule links this holiday to it,
            // and assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserHolidays_UserStreams", "UserStream").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Schedule> ScheduleReference
        {
            // Returns the reference object itself rather than its Value, which gives callers
            // access to members such as Load and IsLoaded on this relationship end.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserHolidays_UserStreams", "UserStream");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept. A non-null
                // reference, such as one produced by a data contract deserializer for this member,
                // is bound to this entity through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.FK_UserHolidays_UserStreams", "UserStream", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Explicitly starts at 0, the same as the default for int.
        /// </summary>
        private int _TimeTo = 0;

        /// <summary>
        /// Private, so only code inside this class can read or write it, while the attributes still
        /// mark it as a non-nullable entity scalar and a serialized data member.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private int TimeTo
        {
            get { return _TimeTo; }
            set
            {
                // Same changing, validate, changed order as the public scalars, so the base
                // records a change on every assignment.
                ReportPropertyChanging("TimeTo");
                _TimeTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeTo");
                ReportPropertyChanged("TimeTo");
            }
        }
        
        /// <summary>
        /// Starts at 0 like _TimeTo.
        /// </summary>
        private int _TimeFrom = 0;

        /// <summary>
        /// Private counterpart of TimeTo with the same attributes and setter pattern.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private int TimeFrom
        {
            get { return _TimeFrom; }
            set
            {
                ReportPropertyChanging("TimeFrom");
                _TimeFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeFrom");
                ReportPropertyChanged("TimeFrom");
            }
        }
    }

    /// <summary>
    /// Entity for a special date range whose schedule link and description are both optional:
    /// ScheduleID is a nullable Guid and Description accepts null, unlike ScheduleHoliday.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "ScheduleSpecialDay")]
    public class ScheduleSpecialDay : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; refreshing does not touch any field.
        /// </summary>
        public override void Refresh() { }
        /// <summary>
        /// Reports success without condition.
        /// </summary>
        public override UpdateResults Saved() { return UpdateResults.Successfull; }
        /// <summary>
        /// Accepts every state of the entity without checking any property.
        /// </summary>
        public override ValidationResults Saving() { return ValidationResults.Valid; }
        #region Factory Method

        /// <summary>
        /// Create a new ScheduleSpecialDay object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="fromDate">Initial value of the FromDate property.</param>
        /// <param name="toDate">Initial value of the ToDate property.</param>
        public static ScheduleSpecialDay CreateScheduleSpecialDay(global::System.Guid id, global::System.DateTime modified, global::System.DateTime fromDate, global::System.DateTime toDate)
        {
            // Sets only the four required scalars, so ScheduleID, ModifiedByID and Description
            // remain null and the Schedule navigation is unset. Because both ScheduleID and
            // Description are nullable here, the result is valid as far as these setters are
            // concerned.
            return new ScheduleSpecialDay() { ID = id, Modified = modified, FromDate = fromDate, ToDate = toDate};
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The same guard as the other ID setters: an unchanged key raises no notifications
                // and does not reach the change tracker.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // Raises both notifications even when the timestamp equals the stored one.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // Null is accepted and clears the modifier key.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// There are no comments for ScheduleID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                // Nullable here, so assigning null clears the schedule key and leaves a special
                // day with no schedule ID.
                this.ReportPropertyChanging("ScheduleID");
                _ScheduleID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ScheduleID");
                this.ReportPropertyChanged("ScheduleID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ScheduleID;

        /// <summary>
        /// There are no comments for FromDate in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FromDate
        {
            get
            {
                return _FromDate;
            }
            set
            {
                ReportPropertyChanging("FromDate");
                // Stored as is; nothing compares it with ToDate.
                _FromDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "FromDate");
                ReportPropertyChanged("FromDate");
            }
        }
        private global::System.DateTime _FromDate;

        /// <summary>
        /// There are no comments for ToDate in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ToDate
        {
            get
            {
                return _ToDate;
            }
            set
            {
                ReportPropertyChanging("ToDate");
                // Uses the same unguarded notify-store-notify sequence as FromDate.
                _ToDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ToDate");
                ReportPropertyChanged("ToDate");
            }
        }
        private global::System.DateTime _ToDate;

        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                // The true argument allows null, so a special day may have no description;
                // ScheduleHoliday passes false and rejects null.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        #endregion
        
        /// <summary>
        /// No initializer, so the int default of 0 applies.
        /// </summary>
        private int _TimeFrom;

        /// <summary>
        /// Private entity scalar: only this class can set it, and no factory parameter fills it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private int TimeFrom
        {
            get { return _TimeFrom; }
            set
            {
                // Same notification bracket as the public scalars.
                ReportPropertyChanging("TimeFrom");
                _TimeFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeFrom");
                ReportPropertyChanged("TimeFrom");
            }
        }

        /// <summary>
        /// Also defaults to 0.
        /// </summary>
        private int _TimeTo;

        /// <summary>
        /// Private like TimeFrom, with the same attributes and setter pattern.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        private int TimeTo
        {
            get { return _TimeTo; }
            set
            {
                ReportPropertyChanging("TimeTo");
                _TimeTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeTo");
                ReportPropertyChanged("TimeTo");
            }
        }
        
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserSpecialDays_UserStreams", "UserStream")]
        [global::System.Xml.Serialization.SoapIgnore]
        public Schedule Schedule
        {
            get
            {
                // Resolves the Schedule through "Callator.FK_UserSpecialDays_UserStreams" with
                // role "UserStream"; this is a separate relationship from the one ScheduleHoliday
                // uses, though the role name is the same.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserSpecialDays_UserStreams", "UserStream").Value;
            }
            // Assigning null removes the link; assigning a Schedule replaces whatever was related
            // before.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserSpecialDays_UserStreams", "UserStream").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Schedule> ScheduleReference
        {
            get
            {
                // Exposes the EntityReference itself, for example so callers can check IsLoaded or
                // call Load.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_UserSpecialDays_UserStreams", "UserStream");
            }
            set
            {
                // Null is ignored; a non-null reference is bound through
                // InitializeRelatedReference under the same relationship and role names as the
                // getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.FK_UserSpecialDays_UserStreams", "UserStream", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Entity linking an Event to a ContactPerson for a span given by two integer fields and a
    /// role. Both foreign keys are nullable, while TimeFrom, TimeTo and Role are required scalars.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "EventContactPerson")]
    public class EventContactPerson : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; refreshing changes nothing.
        /// </summary>
        public override void Refresh() { }
        /// <summary>
        /// Accepts every state without checking, including a TimeFrom greater than TimeTo.
        /// </summary>
        public override ValidationResults Saving() { return ValidationResults.Valid; }
        /// <summary>
        /// Always reports success.
        /// </summary>
        public override UpdateResults Saved() { return UpdateResults.Successfull; }


        #region Factory Method

        /// <summary>
        /// Create a new EventContactPerson object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="timeFrom">Initial value of the TimeFrom property.</param>
        /// <param name="timeTo">Initial value of the TimeTo property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        public static EventContactPerson CreateEventContactPerson(global::System.Guid id, global::System.DateTime modified, Int32 timeFrom, Int32 timeTo, TaskAssigneeTypes role)
        {
            // TimeFrom and TimeTo are stored exactly as passed, with no check on their range or
            // order. Role goes through the byte-casting setter. ContactPersonID, EventID and
            // ModifiedByID are left null, and neither navigation is set.
            return new EventContactPerson() { ID = id, Modified = modified, TimeFrom = timeFrom, TimeTo = timeTo, Role = role };
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // An unchanged key raises no notifications and never reaches the change tracker.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // No equality check, so reassigning the same value is still reported as a change.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // Null is accepted.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// There are no comments for ContactPersonID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                // Nullable key of the related ContactPerson; null means no contact person key is
                // set on this record.
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ContactPersonID;

        /// <summary>
        /// There are no comments for TimeFrom in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TimeFrom
        {
            get
            {
                return _TimeFrom;
            }
            set
            {
                // SetValidValue returns an Int32 unchanged, so negative or very large values are
                // stored as given.
                ReportPropertyChanging("TimeFrom");
                _TimeFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeFrom");
                ReportPropertyChanged("TimeFrom");
            }
        }
        private global::System.Int32 _TimeFrom;

        /// <summary>
        /// There are no comments for EventID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> EventID
        {
            get
            {
                return _EventID;
            }
            set
            {
                // Nullable key of the related Event; null is accepted and leaves the record
                // without an event key.
                this.ReportPropertyChanging("EventID");
                _EventID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EventID");
                this.ReportPropertyChanged("EventID");
            }
        }
        private global::System.Nullable<global::System.Guid> _EventID;

        /// <summary>
        /// There are no comments for TimeTo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 TimeTo
        {
            get
            {
                return _TimeTo;
            }
            set
            {
                // Stored independently of TimeFrom; no relation between the two is enforced.
                ReportPropertyChanging("TimeTo");
                _TimeTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeTo");
                ReportPropertyChanged("TimeTo");
            }
        }
        private global::System.Int32 _TimeTo;

        /// <summary>
        /// There are no comments for Role in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TaskAssigneeTypes Role
        {
            get
            {
                return _Role;
            }
            set
            {
                ReportPropertyChanging("Role");
                // The enum passes through byte and back, because the scalar is validated as a
                // byte. If TaskAssigneeTypes has a wider underlying type, an unchecked cast keeps
                // only the low byte: a value of 300 is stored as 44, while values from 0 to 255
                // round-trip unchanged.
                _Role = (TaskAssigneeTypes)global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((byte)value, "Role");
                ReportPropertyChanged("Role");
            }
        }
        /// <summary>
        /// Holds the enum value 0 until Role is assigned.
        /// </summary>
        private TaskAssigneeTypes _Role;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventMemberPersons_Events", "Event")]
        [global::System.Xml.Serialization.SoapIgnore]
        public Event Event
        {
            get
            {
                // Reads the Event on the "Callator.FK_EventMemberPersons_Events" relationship,
                // role "Event"; the setter and EventReference use the same pair.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventMemberPersons_Events", "Event").Value;
            }
            // Assigning null unlinks the Event; assigning another Event replaces the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventMemberPersons_Events", "Event").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Event> EventReference
        {
            get
            {
                // Returns the reference object so callers can work with the relationship end
                // directly rather than only with its Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventMemberPersons_Events", "Event");
            }
            set
            {
                // Null is ignored; a non-null reference is bound to this entity with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Event>("Callator.FK_EventMemberPersons_Events", "Event", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventMemberPersons_MemberPersons", "ContactPerson")]
        [global::System.Xml.Serialization.SoapIgnore]
        public ContactPerson ContactPerson
        {
            get
            {
                // Reads the ContactPerson on "Callator.FK_EventMemberPersons_MemberPersons", role
                // "ContactPerson"; its names differ from the Event relationship above, so each
                // navigation keeps its own reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "ContactPerson").Value;
            }
            // Assigning null unlinks the contact person; assigning one replaces the current link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                // Gives direct access to the ContactPerson reference object, for example to load
                // it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "ContactPerson");
            }
            set
            {
                // Same null guard as the other reference setters: null leaves the existing
                // reference in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_EventMemberPersons_MemberPersons", "ContactPerson", value);
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Entity linking an Event to an Employee with a required role; both foreign keys are nullable,
    /// and unlike EventContactPerson it has no time fields.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "EventEmployee")]
    public class EventEmployee : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; refreshing has no effect.
        /// </summary>
        public override void Refresh() { }
        /// <summary>
        /// Accepts every state without inspecting any property.
        /// </summary>
        public override ValidationResults Saving() { return ValidationResults.Valid; }
        /// <summary>
        /// Always reports success.
        /// </summary>
        public override UpdateResults Saved() { return UpdateResults.Successfull; }

        
        #region Factory Method

        /// <summary>
        /// Create a new EventEmployee object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        public static EventEmployee CreateEventEmployee(global::System.Guid id, global::System.DateTime modified, TaskAssigneeTypes role)
        {
            // Only the key, timestamp and role are required; EventID, EmployeeID and ModifiedByID
            // stay null, and the Event and Employee navigations are unset.
            return new EventEmployee() { ID = id, Modified = modified, Role = role };
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the current key raises no notifications; a different key goes
                // through changing, validation and changed in that order.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Modified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                // Raises both notifications even when the value is unchanged.
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for ModifiedByID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                // Nullable; null clears the modifier key.
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// There are no comments for Role in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public TaskAssigneeTypes Role
        {
            get
            {
                return _Role;
            }
            set
            {
                ReportPropertyChanging("Role");
                // Narrows the enum to byte before validation and casts it back, as in
                // EventContactPerson, so only values that fit in a byte round-trip unchanged.
                _Role = (TaskAssigneeTypes)global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((byte)value, "Role");
                ReportPropertyChanged("Role");
            }
        }
        private TaskAssigneeTypes _Role;

        /// <summary>
        /// There are no comments for EventID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> EventID
        {
            get
            {
                return _EventID;
            }
            set
            {
                this.ReportPropertyChanging("EventID");
                // Nullable key of the related Event; null is accepted.
                _EventID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EventID");
                this.ReportPropertyChanged("EventID");
            }
        }
        private global::System.Nullable<global::System.Guid> _EventID;

        /// <summary>
        /// There are no comments for EmployeeID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                // Nullable key of the related Employee; null is accepted.
                _EmployeeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Nullable<global::System.Guid> _EmployeeID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventUsers_Events", "Event")]
        [global::System.Xml.Serialization.SoapIgnore]
        public Event Event
        {
            get
            {
                // Reads the Event on "Callator.FK_EventUsers_Events", role "Event", which is a
                // different relationship from the one EventContactPerson uses.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUsers_Events", "Event").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUsers_Events", "Event").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Event> EventReference
        {
            get
            {
                // Returns the EntityReference for the Event end rather than its Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUsers_Events", "Event");
            }
            set
            {
                // Ignores null; otherwise binds the given reference with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Event>("Callator.FK_EventUsers_Events", "Event", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_EventUsers_Users", "Employee")]
        [global::System.Xml.Serialization.SoapIgnore]
        public Employee Employee
        {
            get
            {
                // Reads the Employee on "Callator.FK_EventUsers_Users", role "Employee"; setting
                // null unlinks the employee and setting one replaces the link.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EventUsers_Users", "Employee").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EventUsers_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// INTERNAL USE ONLY.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Employee> EmployeeReference
        {
            get
            {
                // Returns the EntityReference for the Employee end, for example so callers can
                // check IsLoaded or call Load.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_EventUsers_Users", "Employee");
            }
            set
            {
                // Null leaves the current Employee reference untouched; a non-null one is bound
                // under the same relationship and role names as the getter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_EventUsers_Users", "Employee", value);
                }
            }
        }

        #endregion

    }
    #endregion
}
