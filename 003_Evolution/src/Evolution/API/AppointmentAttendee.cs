/*
 * Defines the Entity Framework entity that ties a schedule to an appointment as an attendee. It
 * holds the attendee's own From/To window, confirmation, attendance and an Aftermath text, and
 * navigates to the Appointment and Schedule through the relationship manager. Each scalar setter
 * raises the change-tracking notifications around its write, and LocalFrom/LocalTo convert the
 * stored times. The factory copies the appointment's window into a new attendee and adds it to the
 * appointment's data context. UpdateFrom and UpdateTo later re-sync that window when the
 * appointment moves, and Saving collects every validation error through AddError before
 * persistence.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Linq;

    using Caltanex;
    
#region Entity

    /// <summary>
    /// Mapped to the Callator entity type AppointmentAttendee. IsReference on the data contract
    /// serializes shared objects, such as several attendees pointing at one appointment, as
    /// references instead of copies.
    /// </summary>
    [System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="AppointmentAttendee")]
    public class AppointmentAttendee : CallatorObject, ICallatorObject {

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private System.Guid _ID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private System.DateTime _Modified;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid AppointmentID {
            get {
                return _AppointmentID;
            }
            set {
                this.ReportPropertyChanging("AppointmentID");
                _AppointmentID = StructuralObject.SetValidValue(value, "AppointmentID");
                this.ReportPropertyChanged("AppointmentID");
            }
        }
        private System.Guid _AppointmentID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ScheduleID {
            get {
                return _ScheduleID;
            }
            set {
                this.ReportPropertyChanging("ScheduleID");
                _ScheduleID = StructuralObject.SetValidValue(value, "ScheduleID");
                this.ReportPropertyChanged("ScheduleID");
            }
        }
        private System.Guid _ScheduleID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Aftermath {
            get {
                return _Aftermath;
            }
            set {
                this.ReportPropertyChanging("Aftermath");
                _Aftermath = StructuralObject.SetValidValue(value, false, "Aftermath");
                this.ReportPropertyChanged("Aftermath");
            }
        }
        private string _Aftermath;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AftermathEntryDate {
            get {
                return _AftermathEntryDate;
            }
            set {
                this.ReportPropertyChanging("AftermathEntryDate");
                _AftermathEntryDate = StructuralObject.SetValidValue(value, "AftermathEntryDate");
                this.ReportPropertyChanged("AftermathEntryDate");
            }
        }
        private Nullable<global::System.DateTime> _AftermathEntryDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Confirmed {
            get {
                return _Confirmed;
            }
            set {
                this.ReportPropertyChanging("Confirmed");
                _Confirmed = StructuralObject.SetValidValue(value, "Confirmed");
                this.ReportPropertyChanged("Confirmed");
            }
        }
        private Nullable<global::System.Boolean> _Confirmed;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool isNew {
            get {
                return _isNew;
            }
            set {
                this.ReportPropertyChanging("isNew");
                _isNew = StructuralObject.SetValidValue(value, "isNew");
                this.ReportPropertyChanged("isNew");
            }
        }
        private bool _isNew;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastViewedOn {
            get {
                return _LastViewedOn;
            }
            set {
                this.ReportPropertyChanging("LastViewedOn");
                _LastViewedOn = StructuralObject.SetValidValue(value, "LastViewedOn");
                this.ReportPropertyChanged("LastViewedOn");
            }
        }
        private Nullable<global::System.DateTime> _LastViewedOn;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> From {
            get {
                return _From;
            }
            set {
                this.ReportPropertyChanging("From");
                _From = StructuralObject.SetValidValue(value, "From");
                this.ReportPropertyChanged("From");
            }
        }
        private Nullable<global::System.DateTime> _From;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> To {
            get {
                return _To;
            }
            set {
                this.ReportPropertyChanging("To");
                _To = StructuralObject.SetValidValue(value, "To");
                this.ReportPropertyChanged("To");
            }
        }
        private Nullable<global::System.DateTime> _To;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Attendance {
            get {
                return _Attendance;
            }
            set {
                this.ReportPropertyChanging("Attendance");
                _Attendance = StructuralObject.SetValidValue(value, "Attendance");
                this.ReportPropertyChanged("Attendance");
            }
        }
        private byte _Attendance;

        #endregion

        #region Object Level
        /// <summary>
        /// Null passes through unchanged in both directions. A non-null value is converted between
        /// local time and the stored UTC value by Caltanex.ConvertEx.
        /// </summary>
        public DateTime? LocalFrom {
            get {
                return From == null ? (DateTime?)null : Caltanex.ConvertEx.ToLocal(From.Value);
            }
            set {
                From = value == null ? (DateTime?)null : Caltanex.ConvertEx.ToUTC(value.Value);
            }
        }

        /// <summary>
        /// Same pattern as LocalFrom for the end time: a null To reads as null, and assigning null
        /// clears To.
        /// </summary>
        public DateTime? LocalTo {
            get {
                return To == null ? (DateTime?)null : Caltanex.ConvertEx.ToLocal(To.Value);
            }
            set {
                To = value == null ? (DateTime?)null : Caltanex.ConvertEx.ToUTC(value.Value);
            }
        }

        /// <summary>
        /// Moves this attendee's start to NewFrom only when it has no start of its own. That holds
        /// when From is null or DateTime.MinValue, still equals OldFrom and so was following the
        /// appointment, or lies before Appointment.From or after Appointment.To.ToDate(). Example:
        /// with OldFrom 09:00, an attendee at 09:00 takes NewFrom, while one at 09:30 that still
        /// sits inside the appointment's range keeps its time.
        /// </summary>
        internal void UpdateFrom(DateTime OldFrom, DateTime NewFrom) {
            // The tests short-circuit left to right, so Appointment is read only when From is a
            // real value different from OldFrom; from that point the attendee must be linked to an
            // appointment.
            if (this.From == null || this.From == DateTime.MinValue || this.From == OldFrom
                || this.From < this.Appointment.From || this.From > Appointment.To.ToDate())
                this.From = NewFrom;

        }

        /// <summary>
        /// Mirror of UpdateFrom for the end time. Both old and new values are nullable, so a null
        /// To always takes NewTo, and a null NewTo clears To whenever the conditions hold.
        /// </summary>
        internal void UpdateTo(DateTime? OldTo, DateTime? NewTo) {
            if (this.To == null || this.To == DateTime.MinValue || this.To == OldTo
                || this.To > Appointment.To.ToDate() || this.To < this.Appointment.From)
                this.To = NewTo;
        }

        public override void Refresh() { }

        /// <summary>
        /// Reports success unconditionally; there is no post-save work for an attendee.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Runs every check and records each failure with AddError, so the caller sees all problems
        /// from one call. The result turns Invalid if any check fails and stays Valid otherwise.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults results = ValidationResults.Valid;

            // With no appointment linked none of the other checks can run, so the missing link is
            // the only error reported.
            if (Appointment == null) {
                AddError("Appointment", "Please link this to an appointment.");
                results = ValidationResults.Invalid;
            } else {
                if(From == null) {
                    AddError("From", "Please ensure that the from date is set.");
                    results = ValidationResults.Invalid;
                }
                // Guid.Empty means no schedule was chosen; the appointment-only factory leaves
                // ScheduleID at this value.
                if (ScheduleID == Guid.Empty) {
                    AddError("ScheduleID", "Please select a Employee Schedule");
                    results = ValidationResults.Invalid;
                }

                // The range checks apply only once the appointment has moved past the Tentative
                // status. Before that, only the presence of From and ScheduleID is required.
                if (Appointment.Status > AppointmentStatuses.Tentative) {
                    // From must fall in [Appointment.From, Appointment.To), but the upper bound is
                    // only tested when both Appointment.To and this attendee's To are set.
                    // Example: for an appointment of 09:00–10:00, From 08:30 fails the lower bound
                    // and From 10:00 fails the upper one, while 09:00 passes.
                    if (From == null || Appointment.From > From || (Appointment.To != null && To != null && Appointment.To <= From)) {
                        AddError("From", "Please ensure that the From has a value and that it is >= the appointment's from date and < the appointment's to date");
                        results = ValidationResults.Invalid;
                    }

                    // To must fall in (Appointment.From, Appointment.To]. If Appointment.To is
                    // null the lifted > comparison is false, so only a null To or one not after
                    // Appointment.From is rejected. With 09:00–10:00, To 10:00 passes and To 09:00
                    // fails.
                    if (To == null || To > Appointment.To || To <= Appointment.From) {
                        AddError("To", "Please ensure that the To has a value and that it is <= the appointments to date and > then appointments from date.");
                        results = ValidationResults.Invalid;
                    }
                }

            }

            return results;
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new AppointmentAttendee object.
        /// </summary>
        public static AppointmentAttendee CreateAppointmentAttendee(Appointment app) {
            // app must be non-null, since its From, To and DataContext are all read.
            AppointmentAttendee ret = new AppointmentAttendee();

            // Writes the backing field directly, so no change notification is raised for the key
            // before the entity joins the context.
            ret._ID = Database.NewGuid();
            ret.Appointment = app;
            // Aftermath rejects null, so it starts empty.
            ret.Aftermath = string.Empty; 
            // The attendee's window starts as a copy of the appointment's. UpdateFrom and UpdateTo
            // later treat a value still equal to the old appointment time as following the
            // appointment.
            ret.From = app.From;
            ret.To = app.To;

            // Adds the new attendee to the appointment's data context so it is inserted on the
            // next save; the inherited _Updating flag is then left false.
            app.DataContext.AddToAppointmentAttendees(ret);
            ret._Updating = false;

            return ret;
        }

        /// <summary>
        /// Same as the single-argument overload, then sets ScheduleID with _Updating held true
        /// around that one assignment and put back to false afterwards.
        /// </summary>
        public static AppointmentAttendee CreateAppointmentAttendee(Appointment app, Guid ScheduleID) {
            AppointmentAttendee ret = CreateAppointmentAttendee(app);
            ret._Updating = true;
            ret.ScheduleID = ScheduleID;
            ret._Updating = false;
            // Writes the backing field directly, keeping Aftermath empty without another change
            // notification.
            ret._Aftermath = string.Empty;
            return ret;
        }

        /// <summary>
        /// Scalar-only factory that sets the required values through the public setters. It links
        /// no Appointment, copies no From/To and adds the object to no context. A null aftermath
        /// throws from the Aftermath setter.
        /// </summary>
        public static AppointmentAttendee CreateAppointmentAttendee(global::System.Guid id, global::System.DateTime modified, global::System.Guid appointmentID, global::System.Guid scheduleID, global::System.String aftermath, global::System.Boolean isNew, global::System.Byte attendance) {
            AppointmentAttendee appointmentAttendee = new AppointmentAttendee();
            appointmentAttendee.ID = id;
            appointmentAttendee.Modified = modified;
            appointmentAttendee.AppointmentID = appointmentID;
            appointmentAttendee.ScheduleID = scheduleID;
            appointmentAttendee.Aftermath = aftermath;
            appointmentAttendee.isNew = isNew;
            appointmentAttendee.Attendance = attendance;
            return appointmentAttendee;
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Navigation to the owning appointment through the relationship manager. It is left out of
        /// XML and SOAP serialization but kept as a data member, and it reads as null when no
        /// appointment is related.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentAttendees_Appointments", "Appointment")]
        public Appointment Appointment {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentAttendees_Appointments", "Appointment").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentAttendees_Appointments", "Appointment").Value = value;
            }
        }
        /// <summary>
        /// Navigation to the schedule, resolved through the relationship and role named UserStream,
        /// with the same serialization attributes as Appointment.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentAttendees_UserStreams", "UserStream")]
        public Schedule Schedule {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_AppointmentAttendees_UserStreams", "UserStream").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_AppointmentAttendees_UserStreams", "UserStream").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Appointment> AppointmentReference {
            // Returns the reference object itself rather than the related appointment.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentAttendees_Appointments", "Appointment");
            }
            // A null value is ignored. A non-null one is installed with
            // InitializeRelatedReference, which is how a deserialized reference is attached again.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Appointment>("Callator.FK_AppointmentAttendees_Appointments", "Appointment", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Schedule> ScheduleReference {
            // Same pattern as AppointmentReference, for the schedule relationship.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Schedule>("Callator.FK_AppointmentAttendees_UserStreams", "UserStream");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Schedule>("Callator.FK_AppointmentAttendees_UserStreams", "UserStream", value);
                }
            }
        }

        #endregion

    }

#endregion
}
