/*
 * Maps the Callator model's EventSchedule entity type for the Entity Framework object layer. It
 * holds a key, modification audit fields, a required schedule id, an optional event id, an integer
 * TimeFrom/TimeTo pair and a role. Each scalar setter wraps its assignment in
 * ReportPropertyChanging and ReportPropertyChanged and passes the value through
 * StructuralObject.SetValidValue, so change tracking sees every write. The Event and Schedule
 * navigation properties keep no fields of their own; they read and write the entity's
 * RelationshipManager under the named associations. CreateEventSchedule builds a detached instance
 * with the non-nullable values filled in, and attaching it to a context is left to the caller.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// The EdmEntityType names must match the "Callator" conceptual model for the mapping to
    /// resolve. DataContract(IsReference = true) keeps object identity when a graph with
    /// back-references, such as an event and its schedules, is data-contract serialized.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "EventSchedule")]
    public class EventSchedule : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Does nothing, so a refresh leaves every field as it is.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always returns Valid without looking at any field, so TimeFrom, TimeTo and Role get no
        /// range or ordering check here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Always reports success and does no post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Sets the required values through the public setters, so each assignment raises change
        /// notifications. ModifiedByID and EventID stay null, and both navigation references stay
        /// empty. Example: CreateEventSchedule(g, now, s, 540, 600, r) yields ScheduleID s with
        /// TimeFrom 540 and TimeTo 600 exactly as passed; nothing checks that one is below the
        /// other.
        /// </summary>
        public static EventSchedule CreateEventSchedule(System.Guid id, global::System.DateTime modified, global::System.Guid scheduleID, int timeFrom, int timeTo, global::Evolution.API.TaskAssigneeTypes role)
        {
            EventSchedule eventSchedule = new EventSchedule();
            eventSchedule.ID = id;
            eventSchedule.Modified = modified;
            eventSchedule.ScheduleID = scheduleID;
            eventSchedule.TimeFrom = timeFrom;
            eventSchedule.TimeTo = timeTo;
            eventSchedule.Role = role;
            return eventSchedule;
        }

        private System.Guid _ID;
        /// <summary>
        /// Entity key. The setter returns early when the new Guid equals the current one, so
        /// reassigning the same key raises no notifications. The other setters report a change on
        /// every write, even an unchanged one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false), DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue returns the value as given. The call keeps every
                    // setter on the same pattern.
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private System.DateTime _Modified;
        /// <summary>
        /// There is no equality check, so assigning the same timestamp again still reports a change
        /// on Modified.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        private Nullable<System.Guid> _ModifiedByID;
        /// <summary>
        /// Nullable. Assigning null clears the value and is reported like any other change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember()]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        private Nullable<System.Guid> _EventID;
        /// <summary>
        /// Plain foreign-key value kept beside the Event navigation property. This setter writes
        /// only the field and does not touch the relationship manager itself.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember()]
        public Nullable<System.Guid> EventID
        {
            get
            {
                return _EventID;
            }
            set
            {
                this.ReportPropertyChanging("EventID");
                this._EventID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EventID");
                this.ReportPropertyChanged("EventID");
            }
        }

        private System.Guid _ScheduleID;
        /// <summary>
        /// Non-nullable, but Guid.Empty is still accepted, because SetValidValue does no range
        /// check on Guid values.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public System.Guid ScheduleID
        {
            get
            {
                return _ScheduleID;
            }
            set
            {
                this.ReportPropertyChanging("ScheduleID");
                this._ScheduleID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ScheduleID");
                this.ReportPropertyChanged("ScheduleID");
            }
        }

        private int _TimeFrom;
        /// <summary>
        /// Any int is accepted, including negatives. TimeFrom and TimeTo are set independently, so
        /// a caller changing both passes through a state where only one has been updated.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public int TimeFrom
        {
            get
            {
                return _TimeFrom;
            }
            set
            {
                this.ReportPropertyChanging("TimeFrom");
                this._TimeFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeFrom");
                this.ReportPropertyChanged("TimeFrom");
            }
        }

        private int _TimeTo;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public int TimeTo
        {
            get
            {
                return _TimeTo;
            }
            set
            {
                this.ReportPropertyChanging("TimeTo");
                this._TimeTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TimeTo");
                this.ReportPropertyChanged("TimeTo");
            }
        }

        private global::Evolution.API.TaskAssigneeTypes _Role;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public global::Evolution.API.TaskAssigneeTypes Role
        {
            get
            {
                return _Role;
            }
            set
            {
                this.ReportPropertyChanging("Role");
                // The enum is cast to byte to use the byte overload of SetValidValue, then cast
                // back to TaskAssigneeTypes before it is stored.
                this._Role = (global::Evolution.API.TaskAssigneeTypes)global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue((byte)value, "Role");
                this.ReportPropertyChanged("Role");
            }
        }

        /// <summary>
        /// The getter returns the Value of the related EntityReference, which is null when no
        /// related Event is loaded or attached. The setter assigns that Value and lets the
        /// relationship manager record the change. XmlIgnore and SoapIgnore keep the graph out of
        /// XML and SOAP output, while DataMember keeps it in data-contract output.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_EventUserStreams_Events", "Event")]
        public Event Event
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUserStreams_Events", "Event").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUserStreams_Events", "Event").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so the relation can be loaded or inspected without
        /// going through Value. Browsable(false) hides it from designer property grids.
        /// </summary>
        [Browsable(false), DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<Event> EventReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.FK_EventUserStreams_Events", "Event");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null reference is handed to InitializeRelatedReference, which wires an
                // existing reference object, such as a deserialized one, into this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Event>("Callator.FK_EventUserStreams_Events", "Event", value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as Event, but under the ScheduleEventUserStream association and
        /// with the Schedule end.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ScheduleEventUserStream", "Schedule")]
        public Schedule Schedule
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEventUserStream", "Schedule").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEventUserStream", "Schedule").Value = value;
            }
        }

        [Browsable(false), DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<Schedule> ScheduleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.ScheduleEventUserStream", "Schedule");
            }
            set
            {
                // As with EventReference, null is ignored and only a non-null reference is
                // initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.ScheduleEventUserStream", "Schedule", value);
                }
            }
        }
    }

    #endregion
}
