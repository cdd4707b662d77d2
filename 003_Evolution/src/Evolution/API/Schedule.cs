/*
 * Defines the Schedule entity of the "Callator" Entity Framework model, which ties a named
 * schedule to one employee and links it to appointments, holidays, special days, viewers,
 * availabilities and events. CreateSchedule builds an instance with the required fields set. Each
 * scalar setter is wrapped in ReportPropertyChanging and ReportPropertyChanged so an attached
 * ObjectContext can track edits. Navigation properties hold no fields of their own; each goes
 * through the entity's RelationshipManager, using an association name and a role name that must
 * match the model. The save, validation and refresh hooks inherited from CallatorObject are
 * overridden to accept every save and do no work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// DataContract with IsReference=true makes the data contract serializer write shared objects
    /// once and refer to them after that. This lets cycles such as schedule to employee and back
    /// serialize without recursing forever. EdmEntityTypeAttribute binds the class to the
    /// "Schedule" entity type in the "Callator" namespace.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Schedule")]
    public class Schedule : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Schedule object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="default">Initial value of the Default property.</param>
        public static Schedule CreateSchedule(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.String name, global::System.Boolean @default)
        {
            // Only the non-nullable scalars are set here. ModifiedByID and Description stay null,
            // and TimeFrom and TimeTo stay 0. Each value goes through its property setter, so
            // change notifications and the Name null check both apply.
            Schedule schedule = new Schedule();
            schedule.ID = id;
            schedule.Modified = modified;
            schedule.EmployeeID = employeeID;
            schedule.Name = name;
            schedule.Default = @default;
            return schedule;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// ID is the entity key. It is the only setter that compares before it writes, so assigning
        /// the current value raises no notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    // The Changing report comes before the write so the tracker can still read the
                    // old value. The Changed report comes after the write so it sees the new one.
                    ReportPropertyChanging("ID");
                    _ID = value;
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this setter does not compare values. Assigning the current value
                // still raises both notifications.
                ReportPropertyChanging("Modified");
                    _Modified = value;
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // The type is nullable, so null is a valid value here, for example when no
                // modifying user is recorded.
                ReportPropertyChanging("ModifiedByID");
                    _ModifiedByID = value;
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                    _EmployeeID = value;
                ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                    // SetValidValue with isNullable false throws a ConstraintException on null. A
                    // schedule therefore cannot hold a null Name, and CreateSchedule fails if it
                    // is given one.
                    _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                    // This call passes true, so null is accepted and stored as is.
                    _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Default
        {
            get
            {
                return _Default;
            }
            set
            {
                ReportPropertyChanging("Default");
                    _Default = value;
                ReportPropertyChanged("Default");
            }
        }
        private global::System.Boolean _Default;
    
        /// <summary>
        /// This property is private but still mapped and marked DataMember. It takes part in
        /// persistence and data contract serialization, but outside code can only reach it through
        /// the class itself.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        private global::System.Int32 TimeFrom
        {
            get
            {
                return _TimeFrom;
            }
            set
            {
                ReportPropertyChanging("TimeFrom");
                    _TimeFrom = value;
                ReportPropertyChanged("TimeFrom");
            }
        }
        private global::System.Int32 _TimeFrom;
    
        /// <summary>
        /// This follows the same pattern as TimeFrom: it is a private, mapped, non-nullable Int32
        /// whose setter has no range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        private global::System.Int32 TimeTo
        {
            get
            {
                return _TimeTo;
            }
            set
            {
                ReportPropertyChanging("TimeTo");
                    _TimeTo = value;
                ReportPropertyChanged("TimeTo");
            }
        }
        private global::System.Int32 _TimeTo;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The getter returns the collection that the RelationshipManager keeps for the association
        /// "Callator.FK_AppointmentAttendees_UserStreams" with target role "AppointmentAttendee".
        /// XmlIgnore and SoapIgnore keep XML and SOAP serializers away from it, while DataMember
        /// keeps it in data contract output.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentAttendees_UserStreams", "AppointmentAttendee")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<AppointmentAttendee> Appointments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AppointmentAttendee>("Callator.FK_AppointmentAttendees_UserStreams", "AppointmentAttendee");
            }
            set
            {
                // A null value is ignored, so setting the property to null leaves the existing
                // collection in place. A non-null value is handed to InitializeRelatedCollection,
                // which lets a collection built elsewhere, such as during deserialization, become
                // this entity's related end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AppointmentAttendee>("Callator.FK_AppointmentAttendees_UserStreams", "AppointmentAttendee", value);
                }
            }
        }
        
        /// <summary>
        /// The role string is "UserHoliday" although the element type is ScheduleHoliday. These
        /// strings follow the model's names, not the CLR names, so renaming one without the other
        /// breaks the lookup.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserHolidays_UserStreams", "UserHoliday")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<ScheduleHoliday> Holidays
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleHoliday>("Callator.FK_UserHolidays_UserStreams", "UserHoliday");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleHoliday>("Callator.FK_UserHolidays_UserStreams", "UserHoliday", value);
                }
            }
        }
        
        /// <summary>
        /// Value is null when no Employee is related or the reference has not been loaded yet.
        /// Assigning through the same reference changes which employee the relationship points to.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserStreams_Users", "Employee")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserStreams_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserStreams_Users", "Employee").Value = value;
            }
        }
        
        /// <summary>
        /// This exposes the reference object itself, not just the related Employee, so callers can
        /// work with the relationship directly. Browsable(false) hides it from designers and
        /// property grids. Like the collection setters, it ignores null.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_UserStreams_Users", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_UserStreams_Users", "Employee", value);
                }
            }
        }
        
        /// <summary>
        /// This property uses the same get and initialize pattern as Appointments, for the
        /// special-days association.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserSpecialDays_UserStreams", "UserSpecialDay")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<ScheduleSpecialDay> SpecialDays
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleSpecialDay>("Callator.FK_UserSpecialDays_UserStreams", "UserSpecialDay");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleSpecialDay>("Callator.FK_UserSpecialDays_UserStreams", "UserSpecialDay", value);
                }
            }
        }
        
        /// <summary>
        /// The association name here is not an FK_ name, but lookup works the same way. Both
        /// strings must match the model exactly.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ScheduleEmployeeViewableSchedule", "EmployeeViewableSchedule")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<EmployeeViewableSchedule> Viewers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeViewableSchedule>("Callator.ScheduleEmployeeViewableSchedule", "EmployeeViewableSchedule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeViewableSchedule>("Callator.ScheduleEmployeeViewableSchedule", "EmployeeViewableSchedule", value);
                }
            }
        }
        
        /// <summary>
        /// Each availability row is reached through the "UserAvailability" role of this
        /// association.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserAvailability_UserStreams", "UserAvailability")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<ScheduleAvailability> Availabilities
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ScheduleAvailability>("Callator.FK_UserAvailability_UserStreams", "UserAvailability");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ScheduleAvailability>("Callator.FK_UserAvailability_UserStreams", "UserAvailability", value);
                }
            }
        }
        
        /// <summary>
        /// The role "EventUserStream" maps to the CLR type EventSchedule. The setter ignores null,
        /// as the other collection setters do.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ScheduleEventUserStream", "EventUserStream")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        public EntityCollection<EventSchedule> Events
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventSchedule>("Callator.ScheduleEventUserStream", "EventUserStream");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventSchedule>("Callator.ScheduleEventUserStream", "EventUserStream", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// The override is empty, so calling Refresh on a Schedule does nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Returns Successfull without checking anything.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid with no checks. The only rule enforced on a Schedule is the null check in
        /// the Name setter.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
