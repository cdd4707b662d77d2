/*
 * Defines the Entity Framework entity for an event row in the "Callator" model, plus static
 * helpers that work out event dates, save reminders and copy attendees. Each scalar property keeps
 * its value in a private field. Its setter passes the value through StructuralObject.SetValidValue
 * between ReportPropertyChanging and ReportPropertyChanged, so the object context tracks every
 * change. Navigation properties go through the entity's RelationshipManager using the relationship
 * and role names of the model. ReturnEventDate turns an offset code into a calendar date.
 * AddEventReminder builds on it, and AddEventAttendees copies an event's user and member rows into
 * the task tables using raw SQL on the caller's connection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "Event")]
    [DataContract(IsReference = true), Serializable()]
    public class Event : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Create a new Event object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="prompt">Initial value of the Prompt property.</param>
        /// <param name="includeOriginalAttendees">Initial value of the IncludeOriginalAttendees property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="contactedBy">Initial value of the ContactedBy property.</param>
        /// <param name="script">Initial value of the Script property.</param>
        /// <param name="addContactManager">Initial value of the AddContactManager property.</param>
        /// <param name="complete">Initial value of the Complete property.</param>
        /// <param name="addBDCRep">Initial value of the AddBDCRep property.</param>
        public static Event CreateEvent(global::System.Guid id, global::System.DateTime modified, bool prompt, bool includeOriginalAttendees, global::Evolution.API.EventTypes type, string notes, byte contactedBy, string script, global::System.Boolean addContactManager, global::System.Boolean complete, global::System.Boolean addBDCRep)
        {
            // Only the non-nullable properties are set here, and each goes through its setter, so
            // change notifications fire and validation runs. Notes and Script must not be null,
            // because their setters pass isNullable false. Every nullable property starts as null.
            Event @event = new Event();
            @event.ID = id;
            @event.Modified = modified;
            @event.Prompt = prompt;
            @event.IncludeOriginalAttendees = includeOriginalAttendees;
            @event.Type = type;
            @event.Notes = notes;
            @event.ContactedBy = contactedBy;
            @event.Script = script;
            @event.AddContactManager = addContactManager;
            @event.Complete = complete;
            @event.AddBDCRep = addBDCRep;
            return @event;
        }
        #region

        /// <summary>
        /// Backing fields for the scalar properties below. The Nullable fields line up with the
        /// properties marked IsNullable = true, and the plain value types line up with the
        /// non-nullable ones.
        /// </summary>
        private global::System.Guid _ID;
        private global::System.DateTime _Modified;
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        private global::System.Nullable<global::Evolution.API.Priorities> _Priority;
        private bool _Prompt;
        private global::System.Nullable<global::Evolution.API.Directions> _Direction;
        private global::System.Nullable<global::System.Int32> _Duration;
        private global::System.Nullable<global::System.Guid> _StatusID;
        private string _Subject;
        private global::System.Boolean _IncludeOriginalAttendees;
        private string _Location;
        private global::Evolution.API.EventTypes _Type;
        private global::System.Nullable<global::System.Guid> _CategoryID;
        private global::System.Nullable<global::System.Boolean> _Confirmed;
        private string _Notes;
        private byte _ContactedBy;
        private global::System.Nullable<global::System.Int32> _ReminderTime;
        private global::System.Nullable<global::System.Guid> _ItemID;
        private string _Script;
        /// <summary>
        /// The date-like fields DueDate through EndDate, along with TimeFrom and TimeTo, are held
        /// as nullable ints rather than DateTime values.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _DueDate;
        private global::System.Nullable<global::System.Int32> _EstCompleteDate;
        private global::System.Nullable<global::System.Int32> _ReminderDate;
        private global::System.Nullable<global::System.Int32> _StartDate;
        private global::System.Nullable<global::System.Int32> _EndDate;
        private global::System.Boolean _AddContactManager;
        private global::System.Boolean _Complete;
        private global::System.Boolean _AddBDCRep;
        private global::System.Nullable<global::System.Int32> _TimeFrom;
        private global::System.Nullable<global::System.Int32> _TimeTo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get { return _ID; }
            set
            {
                // The key setter reports and writes only when the value really changes, so
                // assigning the current ID does nothing. The other setters in this class report
                // even when the new value equals the old.
                if (_ID != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the change tracker records the original value and then the new one.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get { return _Modified; }
            set
            {
                // No equality check is made here. Assigning the same timestamp still marks the
                // property as modified.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::Evolution.API.Priorities> Priority
        {
            get { return _Priority; }
            set
            {
                ReportPropertyChanging("Priority");
                // The nullable enum is validated as a nullable byte, the storage type. Null stays
                // null. Otherwise the Priorities value is cast to byte, validated, and cast back
                // to Priorities. SetValidValue is called twice with the same argument, once for
                // the null test and once for the value.
                _Priority = StructuralObject.SetValidValue( value == null ? (byte?)null : (byte)value, "Priority" ) == null ? (global::Evolution.API.Priorities?)null : (global::Evolution.API.Priorities)(byte)StructuralObject.SetValidValue( value == null ? (byte?)null : (byte)value, "Priority" );
                ReportPropertyChanged("Priority");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool Prompt
        {
            get { return _Prompt; }
            set
            {
                ReportPropertyChanging("Prompt");
                _Prompt = StructuralObject.SetValidValue(value, "Prompt");
                ReportPropertyChanged("Prompt");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::Evolution.API.Directions> Direction
        {
            get { return _Direction; }
            set
            {
                ReportPropertyChanging("Direction");
                // Follows the same byte round trip as Priority. A null Direction is stored as
                // null, and any other value goes through byte and back to Directions.
                _Direction = StructuralObject.SetValidValue( value == null ? (byte?)null : (byte)value, "Direction" ) == null ? (global::Evolution.API.Directions?)null : (global::Evolution.API.Directions)(byte)StructuralObject.SetValidValue( value == null ? (byte?)null : (byte)value, "Direction" );
                ReportPropertyChanged("Direction");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> Duration
        {
            get { return _Duration; }
            set
            {
                ReportPropertyChanging("Duration");
                _Duration = StructuralObject.SetValidValue(value, "Duration");
                ReportPropertyChanged("Duration");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> StatusID
        {
            get { return _StatusID; }
            set
            {
                ReportPropertyChanging("StatusID");
                _StatusID = StructuralObject.SetValidValue(value, "StatusID");
                ReportPropertyChanged("StatusID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Subject
        {
            get { return _Subject; }
            set
            {
                ReportPropertyChanging("Subject");
                // The true argument marks the string as nullable, so a null Subject is accepted.
                // Location below is treated the same way.
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public bool IncludeOriginalAttendees
        {
            get { return _IncludeOriginalAttendees; }
            set
            {
                ReportPropertyChanging("IncludeOriginalAttendees");
                _IncludeOriginalAttendees = StructuralObject.SetValidValue(value, "IncludeOriginalAttendees");
                ReportPropertyChanged("IncludeOriginalAttendees");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Location
        {
            get { return _Location; }
            set
            {
                ReportPropertyChanging("Location");
                _Location = StructuralObject.SetValidValue(value, true, "Location");
                ReportPropertyChanged("Location");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::Evolution.API.EventTypes Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type");
                // The enum is cast to byte for validation and back to EventTypes. A non-nullable
                // enum needs no null test.
                _Type = (global::Evolution.API.EventTypes)StructuralObject.SetValidValue((byte)value, "Type");
                ReportPropertyChanged("Type");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> CategoryID
        {
            get { return _CategoryID; }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> Confirmed
        {
            get { return _Confirmed; }
            set
            {
                ReportPropertyChanging("Confirmed");
                _Confirmed = StructuralObject.SetValidValue(value, "Confirmed");
                ReportPropertyChanged("Confirmed");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string Notes
        {
            get { return _Notes; }
            set
            {
                ReportPropertyChanging("Notes");
                // The false argument makes a null Notes fail validation instead of being stored.
                // That is why CreateEvent needs a non-null value.
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public byte ContactedBy
        {
            get { return _ContactedBy; }
            set
            {
                ReportPropertyChanging("ContactedBy");
                // ContactedBy is a raw byte with no enum conversion, unlike Type, Priority and
                // Direction.
                _ContactedBy = StructuralObject.SetValidValue(value, "ContactedBy");
                ReportPropertyChanged("ContactedBy");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> ReminderTime
        {
            get { return _ReminderTime; }
            set
            {
                ReportPropertyChanging("ReminderTime");
                _ReminderTime = StructuralObject.SetValidValue(value, "ReminderTime");
                ReportPropertyChanged("ReminderTime");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ItemID
        {
            get { return _ItemID; }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string Script
        {
            get { return _Script; }
            set
            {
                ReportPropertyChanging("Script");
                // Script, like Notes, is non-nullable, so assigning null is rejected by
                // SetValidValue.
                _Script = StructuralObject.SetValidValue(value, false, "Script");
                ReportPropertyChanged("Script");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> DueDate
        {
            get { return _DueDate; }
            set
            {
                ReportPropertyChanging("DueDate");
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                ReportPropertyChanged("DueDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> EstCompleteDate
        {
            get { return _EstCompleteDate; }
            set
            {
                ReportPropertyChanging("EstCompleteDate");
                _EstCompleteDate = StructuralObject.SetValidValue(value, "EstCompleteDate");
                ReportPropertyChanged("EstCompleteDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> ReminderDate
        {
            get { return _ReminderDate; }
            set
            {
                ReportPropertyChanging("ReminderDate");
                _ReminderDate = StructuralObject.SetValidValue(value, "ReminderDate");
                ReportPropertyChanged("ReminderDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> StartDate
        {
            get { return _StartDate; }
            set
            {
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value, "StartDate");
                ReportPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> EndDate
        {
            get { return _EndDate; }
            set
            {
                ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value, "EndDate");
                ReportPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AddContactManager
        {
            get { return _AddContactManager; }
            set
            {
                ReportPropertyChanging("AddContactManager");
                _AddContactManager = StructuralObject.SetValidValue(value, "AddContactManager");
                ReportPropertyChanged("AddContactManager");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Complete
        {
            get { return _Complete; }
            set
            {
                ReportPropertyChanging("Complete");
                _Complete = StructuralObject.SetValidValue(value, "Complete");
                ReportPropertyChanged("Complete");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AddBDCRep
        {
            get { return _AddBDCRep; }
            set
            {
                ReportPropertyChanging("AddBDCRep");
                _AddBDCRep = StructuralObject.SetValidValue(value, "AddBDCRep");
                ReportPropertyChanged("AddBDCRep");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> TimeFrom
        {
            get { return _TimeFrom; }
            set
            {
                ReportPropertyChanging("TimeFrom");
                _TimeFrom = StructuralObject.SetValidValue(value, "TimeFrom");
                ReportPropertyChanged("TimeFrom");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> TimeTo
        {
            get { return _TimeTo; }
            set
            {
                ReportPropertyChanging("TimeTo");
                _TimeTo = StructuralObject.SetValidValue(value, "TimeTo");
                ReportPropertyChanged("TimeTo");
            }
        }

        #endregion
        #region

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_EventMemberPersons_Events", "EventMemberPerson")]
        public EntityCollection<EventContactPerson> ContactPersons
        {
            get
            {
                // The collection is looked up by relationship name and target role, and both must
                // match the names in the model metadata. The relationship name here,
                // FK_EventMemberPersons_Events, differs from the property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventContactPerson>("Callator.FK_EventMemberPersons_Events", "EventMemberPerson");
            }
            set
            {
                // A null assignment is ignored and the existing related collection is left in
                // place. Only a non-null collection is attached through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventContactPerson>("Callator.FK_EventMemberPersons_Events", "EventMemberPerson", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_EventUsers_Events", "EventUser")]
        public EntityCollection<EventEmployee> Employees
        {
            get
            {
                // Event users are exposed as EventEmployee objects through the
                // FK_EventUsers_Events relationship, with the target role EventUser.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventEmployee>("Callator.FK_EventUsers_Events", "EventUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventEmployee>("Callator.FK_EventUsers_Events", "EventUser", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_EventUserStreams_Events", "EventUserStream")]
        public EntityCollection<EventSchedule> Schedules
        {
            get
            {
                // Schedules map onto the FK_EventUserStreams_Events relationship, with the role
                // EventUserStream.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventSchedule>("Callator.FK_EventUserStreams_Events", "EventUserStream");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventSchedule>("Callator.FK_EventUserStreams_Events", "EventUserStream", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "EventProjectTemplateDetail", "ProjectTemplateDetail")]
        public EntityCollection<ProjectTemplateDetail> ProjectTemplates
        {
            get
            {
                // Template details are reached through EventProjectTemplateDetail, the only
                // relationship in this class whose name lacks the FK_ prefix.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectTemplateDetail>("Callator.EventProjectTemplateDetail", "ProjectTemplateDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectTemplateDetail>("Callator.EventProjectTemplateDetail", "ProjectTemplateDetail", value);
                }
            }
        }

        #endregion

        #region Refresh()

        /// <summary>
        /// Refreshes the Entity.
        /// </summary>
        public override void Refresh()
        {

        }

        #endregion

        #region Save()

        /// <summary>
        /// Checks the Entity for validation errors before saving.
        /// </summary>
        /// <returns>Returns the ValidationResult.</returns>
        public override ValidationResults Saving()
        {
            // No checks are made, so every Event passes validation before saving.
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Performs any Post Actions when the entity has been saved successfully.
        /// </summary>
        /// <returns>Returns the UpdateResult.</returns>
        public override UpdateResults Saved()
        {
            // No post-save work is done; success is always reported.
            return UpdateResults.Successfull;
        }

        #endregion

        /// <summary>
        /// Converts an offset code into a date counted from today at midnight. The codes 30, 60,
        /// 90, 120, 180, 365 and 730 mean 1, 2, 3, 4 and 6 calendar months and 1 and 2 calendar
        /// years. Any other number is a count of days. BasePos -1 means no base offset. Any other
        /// BasePos is first turned into a base date by the same rules, and DatePos is then applied
        /// to that base.
        /// </summary>
        public static DateTime ReturnEventDate(int DatePos, int BasePos)
        {
            // -1 is the sentinel used by the single-argument overload, and it measures DatePos
            // from today. BasePos 0 does not take this branch; it falls to the default case below,
            // and adding 0 days gives the same result.
            if (BasePos == -1)
            {
                switch (DatePos)
                {
                    // Calendar months are added rather than 30 days. When the target month is
                    // shorter, AddMonths clamps the day to its last day, so the 31st plus one
                    // month can land on the 30th or earlier.
                    case 30: return DateTime.Today.AddMonths(1);
                    case 60: return DateTime.Today.AddMonths(2);
                    case 90: return DateTime.Today.AddMonths(3);
                    case 120: return DateTime.Today.AddMonths(4);
                    case 180: return DateTime.Today.AddMonths(6);
                    case 365: return DateTime.Today.AddYears(1);
                    case 730: return DateTime.Today.AddYears(2);
                    // Unlisted values are taken as days. DatePos 45 gives today plus 45 days, and
                    // a negative value gives a date in the past.
                    default: return DateTime.Today.AddDays(DatePos);
                }
            }

            DateTime BaseDate;
            switch (BasePos)
            {
                case 30: BaseDate = DateTime.Today.AddMonths(1); break;
                case 60: BaseDate = DateTime.Today.AddMonths(2); break;
                case 90: BaseDate = DateTime.Today.AddMonths(3); break;
                case 120: BaseDate = DateTime.Today.AddMonths(4); break;
                case 180: BaseDate = DateTime.Today.AddMonths(6); break;
                case 365: BaseDate = DateTime.Today.AddYears(1); break;
                case 730: BaseDate = DateTime.Today.AddYears(2); break;
                // An unmatched BasePos falls back to adding BasePos days. For example, BasePos 7
                // and DatePos 10 give today plus 17 days.
                default: BaseDate = DateTime.Today.AddDays(BasePos); break;
            }

            // DatePos is applied to BaseDate with the same code table. For example, BasePos 30 and
            // DatePos 60 give today plus one month, then plus two more months.
            switch (DatePos)
            {
                case 30: return BaseDate.AddMonths(1);
                case 60: return BaseDate.AddMonths(2);
                case 90: return BaseDate.AddMonths(3);
                case 120: return BaseDate.AddMonths(4);
                case 180: return BaseDate.AddMonths(6);
                case 365: return BaseDate.AddYears(1);
                case 730: return BaseDate.AddYears(2);
                default: return BaseDate.AddDays(DatePos);
            }
        }

        public static DateTime ReturnEventDate(int DatePos)
        {
            // Measures DatePos from today by passing the -1 sentinel as the base.
            return ReturnEventDate(DatePos, -1);
        }


        /// <summary>
        /// Adds a reminder
        /// </summary>
        /// <param name="Table">Table name to use</param>
        /// <param name="ID">ID of the reminder</param>
        /// <param name="ReminderDate">Reminder Date</param>
        /// <param name="ReminderTime">Reminder Time</param>
        /// <param name="con">Sql Connection Object</param>
        public static void AddEventReminder(String Table, Guid ID, int ReminderDate, int ReminderTime, IDbConnection con)
        {
            // The day offset goes through the same code table, so ReminderDate 30 means one
            // calendar month ahead, not 30 days.
            DateTime ParseReminderDate = Event.ReturnEventDate(ReminderDate);
            // ReturnEventDate yields midnight, so ReminderTime is taken as minutes after midnight.
            // For example, ReminderDate 7 and ReminderTime 540 give 09:00 seven days from today.
            Employee.SaveReminder(Table, ID, ParseReminderDate.AddMinutes(ReminderTime), con);
        }


        /// <summary>
        /// Adds Attendees to events
        /// </summary>
        /// <param name="EventID">The receiving event</param>
        /// <param name="ItemID">The sending Event</param>
        /// <param name="EventType">What type of event is the sending event</param>
        /// <param name="con">The Connection Object</param>
        /// <returns>Returns False if any employees have been added</returns>
        public static bool AddEventAttendees(Guid EventID, Guid ItemID, EventTypes EventType, IDbConnection con)
        {
            // Copies the attendees of event EventID onto the item ItemID, using the caller's open
            // connection for every query and insert. Only task items are handled.
            DataTable Records = null;
            DataTable Records2 = null;
            // Pass stays true until at least one EventUsers row has been copied.
            bool Pass = true;
            // Only EventTypes.Task has a case. Any other type copies nothing and returns true.
            switch (EventType)
            {
                case EventTypes.Task:
                    // The using block disposes the DataTable after its rows have been copied.
                    using (Records = Database.DataTable("SELECT * FROM EventUsers WHERE EventID = '" + EventID + "'", con))
                    { 
                        foreach (DataRow Row in Records.Rows)
                        {
                            // Each event user becomes a TaskUsers row for ItemID. ModifiedByID
                            // comes from CurrentUser.Employee.ID, and the row's Type is copied as
                            // a number.
                            Database.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + CurrentUser.Employee.ID + "', '" + ItemID + "', '" + Row["UserID"] + "', " + Row["Type"] + ")", con);
                            // Set on every copied user, so any user row at all turns the result
                            // false.
                            Pass = false;
                        }
                    }
                    // Event members are copied into TaskMembers, and their Role column is written
                    // as the task member's Type. Member rows do not change Pass.
                    using (Records2 = Database.DataTable("SELECT * FROM EventMemberPersons WHERE EventID = '" + EventID + "'", con))
                    { 
                        foreach (DataRow Row in Records2.Rows)
                        {
                            Database.ExecuteCmd("INSERT INTO TaskMembers (ModifiedByID, TaskID, MemberID, Type) VALUES ('" + CurrentUser.Employee.ID + "', '" + ItemID + "', '" + Row["MemberPersonID"] + "', " + Row["Role"] + ")", con);
                        }
                    }
                    break;
            }
            // Returns true when no event users were copied, including for event types other than
            // Task.
            return Pass;
        }
    }
}
