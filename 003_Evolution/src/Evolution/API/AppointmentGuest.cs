/*
 * Defines the Entity Framework entity that links a contact person to an appointment as a guest. It
 * holds the guest's own From/To window, confirmation, a notify flag and attendance, and navigates
 * to the Appointment and ContactPerson through the relationship manager. It follows the attendee's
 * pattern: setters report each write to change tracking, and LocalFrom and LocalTo convert the
 * stored times. The factory copies the appointment's window and adds the guest to the
 * appointment's data context. UpdateFrom and UpdateTo re-sync the window when the appointment
 * moves, and Saving collects all validation errors through AddError.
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
    /// Mapped to the Callator entity type AppointmentGuest. IsReference serializes shared objects,
    /// such as several guests of one appointment, as references instead of copies.
    /// </summary>
    [System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="AppointmentGuest")]
    public class AppointmentGuest : CallatorObject, ICallatorObject {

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
        public System.Guid ContactPersonID {
            get {
                return _ContactPersonID;
            }
            set {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private System.Guid _ContactPersonID;
        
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
        public bool Notify {
            get {
                return _Notify;
            }
            set {
                this.ReportPropertyChanging("Notify");
                _Notify = StructuralObject.SetValidValue(value, "Notify");
                this.ReportPropertyChanged("Notify");
            }
        }
        private bool _Notify;
        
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
        /// Null stays null both ways. A non-null value is converted by Caltanex.ConvertEx, to local
        /// time on read and to UTC on write.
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
        /// Same conversion for the end time; assigning null clears To.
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
        /// Replaces From with NewFrom when From is unset (null or DateTime.MinValue), still equals
        /// OldFrom, or falls outside Appointment.From to Appointment.To.ToDate(). A guest given its
        /// own time inside that range keeps it. Example: with OldFrom 14:00, a guest at 14:00 moves
        /// to NewFrom, while one at 14:15 inside the range stays.
        /// </summary>
        internal void UpdateFrom(DateTime OldFrom, DateTime NewFrom) {
            // Short-circuiting means Appointment is read only after the first three tests fail, so
            // a guest with its own start must be linked to an appointment.
            if (this.From == null || this.From == DateTime.MinValue || this.From == OldFrom
                || this.From < this.Appointment.From || this.From > Appointment.To.ToDate())
                this.From = NewFrom;

        }

        /// <summary>
        /// End-time counterpart of UpdateFrom. A null To always takes NewTo, and a null NewTo
        /// clears To whenever the conditions hold.
        /// </summary>
        internal void UpdateTo(DateTime? OldTo, DateTime? NewTo) {
            if (this.To == null || this.To == DateTime.MinValue || this.To == OldTo
                || this.To > Appointment.To.ToDate() || this.To < this.Appointment.From)
                this.To = NewTo;
        }

        public override void Refresh() { }

        /// <summary>
        /// Always reports success; nothing runs after saving.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Unlike the attendee, the guest is never checked for a missing Appointment. The From
        /// range check runs at every status, and only the To check waits until the appointment is
        /// past Tentative.
        /// </summary>
        public override ValidationResults Saving()
        {
            // Every check runs and each failure adds an error, so one call can return several
            // messages.
            ValidationResults results = ValidationResults.Valid;

            // The lower bound needs From at or after Appointment.From. The upper bound needs From
            // before Appointment.To and is tested only when both Appointment.To and the guest's To
            // are set. Example: for 14:00–15:00, From 13:45 fails and 14:00 passes.
            if(From == null || Appointment.From > From || (Appointment.To != null && To != null && Appointment.To <= From)) {
                    AddError("From", "Please ensure that the From has a value and that it is >= the appointment's from date and < the appointment's to date");
                    results = ValidationResults.Invalid;
                }

            // Guid.Empty means no contact person was selected, which is the state the
            // appointment-only factory leaves.
            if (ContactPersonID == Guid.Empty) {
                AddError("ContactPersonID", "Please select a Guest");
                results = ValidationResults.Invalid;
            }

                if (Appointment.Status > AppointmentStatuses.Tentative) {
                    // To must be after Appointment.From and no later than Appointment.To. If
                    // Appointment.To is null the upper comparison is false, so only a missing or
                    // too-early To fails. With 14:00–15:00, To 15:00 passes and To 14:00 fails.
                    if(To == null || To > Appointment.To || To <= Appointment.From) {
                        AddError("To", "Please ensure that the To has a value and that it is <= the appointments to date and > then appointments from date.");
                        results = ValidationResults.Invalid;
                    }
                }

            return results;
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new AppointmentGuest object.
        /// </summary>
        public static AppointmentGuest CreateAppointmentGuest(Appointment app) {
            // app must be non-null, since its From, To and DataContext are read.
            AppointmentGuest guest = new AppointmentGuest();
            // Set through the property, so the key change is reported, whereas the attendee
            // factory writes the field directly.
            guest.ID = Database.NewGuid();
            guest.Appointment = app;
            // Starts with the appointment's window, which UpdateFrom and UpdateTo later recognise
            // as following the appointment.
            guest.From = app.From;
            guest.To = app.To;
            // Starts unconfirmed with Attendance 0, and both writes raise change notifications.
            guest.Confirmed = false;
            guest.Attendance = 0;

            // Adds the guest to the appointment's data context for insertion on the next save,
            // then leaves the inherited _Updating flag false.
            app.DataContext.AddToAppointmentGuests(guest);
            guest._Updating = false;

            return guest;
        }

        /// <summary>
        /// Calls the appointment-only overload, then sets ContactPersonID with _Updating held true
        /// around the assignment and reset to false afterwards.
        /// </summary>
        public static AppointmentGuest CreateAppointmentGuest(Appointment app, Guid ContactPersonID) {
            AppointmentGuest guest = CreateAppointmentGuest(app);
            guest._Updating = true;
            guest.ContactPersonID = ContactPersonID;
            guest._Updating = false;
            return guest;
        }

        /// <summary>
        /// Scalar-only factory. It links no Appointment, sets no From/To and adds nothing to a
        /// context, so Confirmed stays null.
        /// </summary>
        public static AppointmentGuest CreateAppointmentGuest(global::System.Guid id, global::System.DateTime modified, global::System.Guid appointmentID, global::System.Guid contactPersonID, global::System.Boolean notify, global::System.Byte attendance) {
            AppointmentGuest appointmentGuest = new AppointmentGuest();
            appointmentGuest.ID = id;
            appointmentGuest.Modified = modified;
            appointmentGuest.AppointmentID = appointmentID;
            appointmentGuest.ContactPersonID = contactPersonID;
            appointmentGuest.Notify = notify;
            appointmentGuest.Attendance = attendance;
            return appointmentGuest;
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Navigation to the appointment via the relationship
        /// FK_AppointmentMemberStaffAttendees_Appointments. It is excluded from XML and SOAP
        /// serialization, kept as a data member, and null when no appointment is related.
        /// </summary>
        [XmlIgnore]
        [DataMemberAttribute()]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentMemberStaffAttendees_Appointments", "Appointment")]
        public Appointment Appointment {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "Appointment").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "Appointment").Value = value;
            }
        }
        /// <summary>
        /// Navigation to the guest's contact person, with the same serialization attributes as
        /// Appointment.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_AppointmentMemberStaffAttendees_MemberPersons", "ContactPerson")]
        public ContactPerson ContactPerson {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "ContactPerson").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "ContactPerson").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "Appointment");
            }
            // Ignores null; a non-null reference is installed through InitializeRelatedReference.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Appointment>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "Appointment", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContactPerson> ContactPersonReference {
            // Same pattern as AppointmentReference, for the contact person relationship.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "ContactPerson");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_AppointmentMemberStaffAttendees_MemberPersons", "ContactPerson", value);
                }
            }
        }

        #endregion

    }

#endregion
}
