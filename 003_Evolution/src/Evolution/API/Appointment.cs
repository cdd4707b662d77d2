/*
 * Holds one appointment as an Entity Framework entity, with its times, subject, status, category
 * and its attendee (schedule) and guest (contact person) children. When From or To changes,
 * OnFromChanged and OnToChanged pass the old and new time to every child, then store the new value
 * as the baseline in PreviousFrom or PreviousTo. The shared _Updating flag marks loading and
 * setup: while it is set, the first time only becomes the baseline, and the public change events
 * stay silent. The factories clear it as their last step. Saving validates before the write, and
 * Saved records a history entry built from the differences against the ObjectStateManager's
 * original values.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Objects;

using Caltanex;
using Caltanex.Text;
 

namespace Evolution.API
{
    /// <summary>
    /// Maps the class to the Appointment entity type of the Callator conceptual model, and
    /// serializes it by reference for data contracts, so shared instances and cycles through Parent
    /// and Children survive the round trip.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="Appointment")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class Appointment : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Exposes Status as a raw byte so bindings and grids that expect a number can read and
        /// write it; the setter goes through the Status property, so change tracking and
        /// StatusChanged still run.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bStatus 
        {
            // Returns the enum's underlying value, for example a status whose enum value is 2
            // reads as 2.
            get
            { 
                return ((byte)(Status));
            }
            set
            {
                // Any byte is accepted and cast unchecked, so a value with no named
                // AppointmentStatuses member is stored as-is.
                Status = (AppointmentStatuses)(byte)value;
            }
        }
        /// <summary>
        /// Byte view of Type, for the same binding reason as bStatus; writes go through the Type
        /// setter and so raise TypeChanged when not updating.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bType
        {
            get
            {
                return ((byte)(Type));
            }
            set
            {
                // The cast accepts any byte, including values that name no AppointmentTypes
                // member.
                Type = (AppointmentTypes)value;
            }
        }
        /// <summary>
        /// Baseline start time that children were last moved to. It is null until the first From
        /// assignment stores one, and it is reset after each shift.
        /// </summary>
        internal DateTime? PreviousFrom = null;
        /// <summary>
        /// Baseline end time for children. Unlike PreviousFrom it stays nullable in comparisons,
        /// because To itself may be null.
        /// </summary>
        internal DateTime? PreviousTo = null;
        
        /// <summary>
        /// Raised from the Type setter only while _Updating is false, so loading and factory setup
        /// never fire it.
        /// </summary>
        public event EventHandler<EventArgs> TypeChanged;
        /// <summary>
        /// AllDay change notification, silent while _Updating is set.
        /// </summary>
        public event EventHandler<EventArgs> AllDayChanged;
        /// <summary>
        /// Status change notification, also reached through bStatus; silent while _Updating is set.
        /// </summary>
        public event EventHandler<EventArgs> StatusChanged;
        /// <summary>
        /// Subject change notification, silent while _Updating is set.
        /// </summary>
        public event EventHandler<EventArgs> SubjectChanged;

        /// <summary>
        /// While _Updating is set and no baseline is stored yet, the first From only becomes the
        /// baseline and children are not moved. This lets initial loading or construction set From
        /// without shifting attendees. Outside updating, a missing baseline (an appointment made
        /// from a planned one, whose From is not set) counts as the unset start, DateTime.MinValue.
        /// </summary>
        private void OnFromChanged()
        {
            // First assignment during updating: take the value as the baseline and stop, so the
            // children keep their loaded times.
            if (_Updating == true && PreviousFrom.HasValue == false)
            {
                PreviousFrom = From;
                return;
            }
            // Setting the same time again is a no-op, which also keeps repeated assignments from
            // shifting children twice.
            if (PreviousFrom.ToDate() == From) return;
            // Each child receives the old and new start and adjusts itself; attendees are moved
            // before guests, and both are moved before the baseline advances.
            Attendees.ForEach(aa => aa.UpdateFrom(PreviousFrom.ToDate(), From));
            Guests.ForEach(g => g.UpdateFrom(PreviousFrom.ToDate(), From));
            // Advancing the baseline last means the next change is measured from this value.
            // Example: 09:00 to 10:00 shifts children by the first move, and a later move to 10:30
            // is passed as 10:00 to 10:30.
            PreviousFrom = From;
        }
        private void OnToChanged()
        {
            // Baseline capture during updating only happens once To has a value; a null To while
            // updating falls through and, with both values null, returns at the equality check
            // below.
            if ((_Updating == true && PreviousTo.HasValue == false && To.HasValue == true) == true)
            {
                PreviousTo = To;
                return;
            }
            // Nullable comparison: null equals null, and null never equals a set time. So setting
            // To from null to 11:00 outside updating passes a null old value to the children.
            if (PreviousTo == To) return;
            // Attendees and guests get the raw nullable old and new end times; how each handles a
            // null is up to the child.
            Attendees.ForEach(aa => aa.UpdateTo(PreviousTo, To));
            Guests.ForEach(g => g.UpdateTo(PreviousTo, To));
            PreviousTo = To;
        }
        /// <summary>
        /// Event setters share one pattern: no notification while _Updating is set, and no call
        /// when there are no subscribers.
        /// </summary>
        private void OnSubjectChanged()
        {
            if (_Updating == true) return;
            if (SubjectChanged != null) SubjectChanged(this, EventArgs.Empty);
        }
        private void OnStatusChanged()
        {
            if (_Updating == true) return;
            if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
        }
        private void OnAllDayChanged()
        {
            if (_Updating == true) return;
            if (AllDayChanged != null) AllDayChanged(this, EventArgs.Empty);
        }
        private void OnTypeChanged()
        {
            if (_Updating == true) return;
            if (TypeChanged != null) TypeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cache for ProjectList; null means it has not been built yet.
        /// </summary>
        private string _ProjectList = null;
        public string ProjectList
        {
            // Builds the list on first read and returns the cached text afterwards, so projects
            // linked later are not shown until a new instance is loaded.
            get
            {
                if (_ProjectList.Null() == true)
                {
                    // Starts as empty text, so an appointment with no project rows yields an empty
                    // string rather than null.
                    _ProjectList = string.Empty;

                    // The query keeps only the project ID and name for ProjectDetails rows whose
                    // ItemID is this appointment's ID, and materializes them before building the
                    // markup.
                    var projects = DataContext.ProjectDetails
                        .Where(pd => pd.ItemID == ID)
                        .Select(pd => new { ProjectID = pd.ProjectID, Name = pd.Project.Name }).ToList();

                    // Aggregate throws on an empty sequence, hence the count guard. Each project
                    // becomes a link whose target carries its ID, and the links are joined by ",
                    // ": two projects A and B give a body holding link A, a comma and space, then
                    // link B.
                    if (projects.Count() > 0) _ProjectList = "<body style=\"font-name: Tahoma; font-size: 10pt;\">" + projects.Select(l => "<a href=\"project://" + l.ProjectID.ToString() + "\" style=\"font-name: Tahoma; font-size: 10pt;\">" + l.Name + "</a>").Aggregate((current, next) => current + ", " + next) + "</body>";
                }
                return _ProjectList;
            }
        }

        /// <summary>
        /// Resolves an email address to a person and adds them. An employee match adds the
        /// employee's default schedule as an attendee. Otherwise a contact person match adds a
        /// guest. A person who is already present is not added twice.
        /// </summary>
        public void AddAttendeeFromEmailAddress(string Address)
        {
            // Projecting a Guid and taking FirstOrDefault yields Guid.Empty when nothing matches,
            // which the Guid.Empty test below catches.
            Guid? ItemID = DataContext.EmployeeSet.Where(e => e.Email == Address || e.HomeEmail == Address || e.EmailAccounts.Any(ea => ea.EmailAddress == Address) && e.ID != Guid.Empty).Select(e => e.ID).FirstOrDefault();
            // No employee matched, so the address is tried against the three email fields of
            // contact persons instead.
            if (ItemID == null || ItemID == Guid.Empty)
            {
                ItemID = DataContext.ContactPersonSet.Where(cp => (cp.Email == Address || cp.HomeEmail == Address || cp.MobileEmail == Address) && cp.ID != Guid.Empty).Select(cp => cp.ID).FirstOrDefault();
                // A guest is created only for a real contact ID that is not already among Guests,
                // so repeated calls with one address add one guest.
                if ((ItemID != null && ItemID != Guid.Empty) && (Guests.Any(g => g.ContactPersonID == ItemID) == false)) AppointmentGuest.CreateAppointmentGuest(this, ItemID.Value);
                // Returns whether or not a contact was found; the attendee path below is for
                // employees only.
                return;
            }
            // An employee without a default schedule gives Guid.Empty here, and then nothing is
            // added.
            Guid? StreamID = DataContext.Schedules.Where(s => (s.EmployeeID == ItemID) && (s.Default == true)).Select(s => s.ID).FirstOrDefault();
            if (StreamID.HasValue && !(StreamID == Guid.Empty || Attendees.Any(att => (att.ScheduleID == StreamID.Value))))
                AppointmentAttendee.CreateAppointmentAttendee(this, StreamID.Value);
        }

        /// <summary>
        /// Pushes the current From and To to every guest and attendee again, using the stored
        /// baselines as the old values. It does not move the baselines, so two calls in a row pass
        /// the same pair twice.
        /// </summary>
        public override void Refresh()
        {
            // Returns at once if an update is already in progress, so Refresh cannot re-enter
            // itself through a child's callbacks.
            if (_Updating == true) return;
            try
            {
                _Updating = true;
                Guests.ForEach(g => g.UpdateFrom(PreviousFrom.ToDate(), From));
                Guests.ForEach(g => g.UpdateTo(PreviousTo, To));
                Attendees.ForEach(att => att.UpdateFrom(PreviousFrom.ToDate(), From));
                Attendees.ForEach(att => att.UpdateTo(PreviousTo, To));
            }
            finally
            {
                // Entry requires _Updating to be false, so resetting it to false restores the
                // prior state even when a child update throws.
                _Updating = false;
            }
        }

        /// <summary>
        /// Called once the appointment has been saved; it writes the history entry and always
        /// reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            SaveHistory();
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Builds a text describing this save and stores it as a history record for the
        /// appointment. A newly added appointment gets a fixed line. A modified one gets one line
        /// per detected change, joined with CRLF. Any other entity state writes nothing.
        /// </summary>
        private void SaveHistory()
        {
            string HistoryDescription = string.Empty;
            if (EntityState == System.Data.EntityState.Added)
            {
                HistoryDescription = "New Appointment Created.";
            }
            else if (EntityState == System.Data.EntityState.Modified)
            {
                // Original values are the ones the context last loaded or accepted, so each
                // comparison below reports the change since then, not since the last property
                // assignment.
                DbDataRecord Original = DataContext.ObjectStateManager.GetObjectStateEntry(this).OriginalValues;
                // The old and new times are written as yyyy-MM-dd HH:mm, in one line for both.
                if (Original["From"].ToDate() != From || Original["To"].ToDate() != To.ToDate()) StringEx.Append(ref HistoryDescription, string.Format(Resources.Appointment.HistoryFromToTimeChanged, Original["From"].ToDate().ToString("yyyy-MM-dd HH:mm"), Original["To"].ToDate().ToString("yyyy-MM-dd HH:mm"), From.ToString("yyyy-MM-dd HH:mm"), To.ToDate().ToString("yyyy-MM-dd HH:mm")), "\r\n");
                // When the category changes, both category names are looked up in CategorySet so
                // the history shows names rather than IDs. An ID with no row gives a null name.
                if ((Guid)Original["CategoryID"] != CategoryID)
                {
                    Guid OldCategoryID = (Guid)Original["CategoryID"], NewCategoryID = CategoryID;
                    StringEx.Append(ref HistoryDescription, string.Format(Resources.Appointment.HistoryCategoryChanged, DataContext.CategorySet.Where(c => c.ID == OldCategoryID).Select(c => c.Name).FirstOrDefault(), DataContext.CategorySet.Where(c => c.ID == NewCategoryID).Select(c => c.Name).FirstOrDefault()), "\r\n");
                }
                // ToStringEx on the original value lets a stored null compare against the current
                // text.
                if (Original["Subject"].ToStringEx() != Subject) StringEx.Append(ref HistoryDescription, string.Format(Resources.Appointment.HistorySubjectChangedFrom, Original["Subject"].ToStringEx(), Subject), "\r\n");
                if (Original["Location"].ToStringEx() != Location) StringEx.Append(ref HistoryDescription, string.Format(Resources.Appointment.HistoryLocationChangedFrom, Original["Location"].ToStringEx(), Location), "\r\n");
                // Only a change into Attended, Confirmed, NoShow or Cancelled adds a line. A
                // change to any other status, for example back to Tentative, leaves no status
                // entry.
                if ((AppointmentStatuses)Original["Status"] != Status)
                {
                    switch ((AppointmentStatuses)Status.ToInt())
                    {
                        case AppointmentStatuses.Attended: StringEx.Append(ref HistoryDescription, Resources.Appointment.HistoryStatusChangedToAttended, "\r\n"); break;
                        case AppointmentStatuses.Confirmed: StringEx.Append(ref HistoryDescription, Resources.Appointment.HistoryStatusChangedToConfirmed, "\r\n"); break;
                        case AppointmentStatuses.NoShow: StringEx.Append(ref HistoryDescription, Resources.Appointment.HistoryStatusChangedtoNoShow, "\r\n"); break;
                        case AppointmentStatuses.Cancelled: StringEx.Append(ref HistoryDescription, Resources.Appointment.HistoryStatusChangedToCancelled, "\r\n"); break;
                    }
                }
                // Child rows added or deleted in this unit of work are listed by name: guests by
                // their contact person's name, and attendees below by their schedule's name.
                Guests.Where(g => g.EntityState == System.Data.EntityState.Added).ForEach(g => StringEx.Append(ref HistoryDescription, g.ContactPerson.Name + Resources.Appointment.HistoryWasAdded, "\r\n"));
                Guests.Where(g => g.EntityState == System.Data.EntityState.Deleted).ForEach(g => StringEx.Append(ref HistoryDescription, g.ContactPerson.Name + Resources.Appointment.HistoryWasDeleted, "\r\n"));
                Attendees.Where(aa => aa.EntityState == System.Data.EntityState.Added).ForEach(aa => StringEx.Append(ref HistoryDescription, aa.Schedule.Name + Resources.Appointment.HistoryWasAdded, "\r\n"));
                Attendees.Where(aa => aa.EntityState == System.Data.EntityState.Deleted).ForEach(aa => StringEx.Append(ref HistoryDescription, aa.Schedule.Name + Resources.Appointment.HistoryWasDeleted, "\r\n"));
            }
            // No record is created when nothing was detected, for example a modified appointment
            // whose only change was Notes.
            if (!HistoryDescription.Empty()) History.CreateHistory(DataContext, ID, HistoryDescription);
        }

        /// <summary>
        /// Collects every problem through AddError instead of stopping at the first, so the user
        /// sees all invalid fields at once. The result is Invalid if any check failed.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults Result = ValidationResults.Valid;
            if (Subject.Empty() == true)
            {
                AddError("Subject", "Please enter a valid subject");
                Result = ValidationResults.Invalid;
            }
            if (CategoryID == Guid.Empty)
            {
                AddError("CategoryID", "Please enter a category");
                Result = ValidationResults.Invalid;
            }
            // Years before 2000 are treated as unset. This also catches DateTime.MinValue, which
            // appears when From was never assigned.
            if (From.Year < 2000)
            {
                AddError("From", "Please enter a valid From Date");
                Result = ValidationResults.Invalid;
            }
            // Compares enum underlying values, so this depends on the declared order of
            // AppointmentStatuses. Statuses up to Tentative skip the end time, repeat and child
            // checks; a tentative appointment with no To is still valid.
            if (Status > AppointmentStatuses.Tentative)
            {
                // Reads the backing field directly, which holds the same value as To.
                if (_To == null || _To.Value.Year < 2000)
                {
                    AddError("To", "Please enter a valid To Date");
                    Result = ValidationResults.Invalid;
                }
                else if (_To <= From)
                {
                    AddError("From", "Please ensure that the to date is after the from date");
                    AddError("To", "Please ensure that the to date is after the from date");
                    Result = ValidationResults.Invalid;
                }
                // Any type ordered after Single needs at least one repeat; a null NumRepeats or 0
                // is rejected.
                if (Type > AppointmentTypes.Single && (NumRepeats.HasValue == false || NumRepeats.Value < 1))
                {
                    AddError("NumRepeats", "Please enter a valid number of repeats");
                    Result = ValidationResults.Invalid;
                }
                // Children validate themselves here; their results are not folded into Result,
                // which reflects only the checks above.
                Guests.ForEach(g => g.Saving());
                Attendees.ForEach(aa => aa.Saving());
            }
            return Result;
        }

        /// <summary>
        /// New appointment owned by the current user. It starts now in UTC, lasts fifteen minutes,
        /// is single and tentative, and is added to the context first so children can attach to a
        /// tracked entity.
        /// </summary>
        public static Appointment CreateAppointment(CallatorContainer DataContext)
        {
            // Setting underscore fields directly skips change reporting and the change events for
            // those values. From, To, Type and Location go through their setters, so From and To
            // become the baselines while _Updating is still set.
            var Result = new Appointment() { ID = Database.NewGuid(), Booked = true, From = DateTime.UtcNow, To = DateTime.UtcNow.AddMinutes(15), Type = AppointmentTypes.Single, _AllDay = false, _Minutes = string.Empty, _Subject = string.Empty, Location = string.Empty, _Confirmed = false, _Notes = string.Empty, _Status = AppointmentStatuses.Tentative};
            DataContext.AddToAppointments(Result);
            // Without a current employee the appointment has no organizer, no attendee and an
            // empty CategoryID, which Saving then rejects.
            if (CurrentUser.Employee != null)
            {
                Result.OrganizerID = CurrentUser.Employee.ID;
                Guid? Default = CurrentUser.Employee.Schedules.Where(s => s.Default == true).Select(s => (Guid?)s.ID).FirstOrDefault();
                if (Default.HasValue)
                {
                    // The organizer's default schedule joins as an already confirmed attendee.
                    var att = AppointmentAttendee.CreateAppointmentAttendee(Result, Default.Value);
                    att.Confirmed = true;
                    Result.Attendees.Add(att);
                }
                if (CurrentUser.Employee.DefaultAppointmentCategoryID.HasValue) Result.CategoryID = CurrentUser.Employee.DefaultAppointmentCategoryID.Value;
            }
            // Cleared only after all setup, so from here on time changes move children and the
            // events fire.
            Result._Updating = false;
            return Result;
        }

        /// <summary>
        /// Turns a planned appointment into a new single, tentative one, copying its subject,
        /// location, confirmation and notes. First throws if no appointment has that ID.
        /// </summary>
        public static Appointment CreateAppointment(CallatorContainer DataContext, Guid PlannedAppointmentID)
        {
            var PlannedApp = DataContext.Appointments.Where(a => a.ID == PlannedAppointmentID).First();
            // From and To are not set, so the baselines stay null and the first From assigned
            // later is measured from the unset start. CategoryID is not copied either, so it stays
            // Guid.Empty until it is set.
            var Result = new Appointment() { ID = Database.NewGuid(), Booked = true, Type = AppointmentTypes.Single, _AllDay = false, _Subject = PlannedApp.Subject, _Minutes = string.Empty, Location = PlannedApp.Location, _Confirmed = PlannedApp.Confirmed, _Notes = PlannedApp.Notes, _Status = AppointmentStatuses.Tentative };
            DataContext.AddToAppointments(Result);
            // Fresh guest and attendee rows are created for the new appointment, one per planned
            // child, so the planned appointment keeps its own rows.
            PlannedApp.Guests.ForEach(g => Result.Guests.Add(AppointmentGuest.CreateAppointmentGuest(Result, g.ContactPersonID)));
            PlannedApp.Attendees.ForEach(aa => Result.Attendees.Add(AppointmentAttendee.CreateAppointmentAttendee(Result, aa.ScheduleID)));
            Result._Updating = false;
            return Result;
        }

        /// <summary>
        /// Copies a source appointment into a new single appointment at another time, added to the
        /// source's context. Guests and attendees are not copied, and ParentAppointmentID stays
        /// unset.
        /// </summary>
        public static Appointment CreateAppointment(Appointment SourceApp, DateTime NewFrom, DateTime NewTo)
        {
            var Result = new Appointment() 
            { 
                ID = Database.NewGuid(), 
                Type = AppointmentTypes.Single, 
                _Minutes = string.Empty,

                Subject = SourceApp.Subject,
                AllDay = SourceApp.AllDay,
                Notes = SourceApp.Notes,
                Booked = SourceApp.Booked,
                ItemID = SourceApp.ItemID,                
                Confirmed = SourceApp.Confirmed,
                Status = SourceApp.Status,
                CategoryID = SourceApp.CategoryID,
                ShowAs = SourceApp.ShowAs,
                Location = SourceApp.Location,

                From = NewFrom, 
                To=NewTo          
            };
            SourceApp.DataContext.AddToAppointments(Result);
            Result._Updating = false;
            return Result;
        }

        /// <summary>
        /// Snaps a time to a booking slot. Minutes already on a multiple of five are returned
        /// unchanged; any other minute is rounded to the nearest ten. Seconds are kept.
        /// </summary>
        public static DateTime ReturnAppointmentSlot(DateTime dt)
        {
            // Integer division and real division agree only when the minute divides by five.
            // Example: 13 / 5 gives 2, but 13 / 5.0 gives 2.6.
            if (dt.Minute / 5 != dt.Minute / 5.0)
            {
                // Example: 10:13 gives 1.3, which rounds to 1 and then 10, so 10:10. 10:57 gives
                // 5.7, which rounds to 6 and then 60, so AddMinutes(3) yields 11:00. A half such
                // as 1.5 cannot occur here, because it needs a minute ending in five.
                int Interval = (Math.Round(dt.Minute / 10.0) * 10).ToInt();
                return dt.AddMinutes(Interval - dt.Minute);
            }
            else
            {
                return dt;
            }
        }

        /// <summary>
        /// Grants the document local access for each distinct security profile among the attendees'
        /// employees. Distinct keeps two attendees with one profile from creating two grants.
        /// </summary>
        public void AddDocumentLocalSecurity(Document d)
        {
            var Profiles = Attendees.Select(e => e.Schedule.Employee.SecurityProfile.ID).Distinct().ToArray();
            foreach (var p in Profiles) DocumentLocalAccess.CreateDocumentLocalAccess(d, p);            
        }

        /// <summary>
        /// Create a new Appointment object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="booked">Initial value of the Booked property.</param>
        /// <param name="from">Initial value of the From property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="showAs">Initial value of the ShowAs property.</param>
        /// <param name="confirmed">Initial value of the Confirmed property.</param>
        /// <param name="minutes">Initial value of the Minutes property.</param>
        /// <param name="Type">Initial value of the Type property.</param>
        /// <param name="Status">Initial value of the Status property.</param>
        /// <param name="AllDay">Initial value of the AllDay property.</param>
        /// <param name="CategoryID">Initial value of the CategoryID property.</param>
        public static Appointment CreateAppointment(global::System.Guid id, global::System.DateTime modified, global::System.Boolean booked, global::System.DateTime from, global::System.String notes, global::System.Byte showAs, global::System.Boolean confirmed, global::System.String minutes, AppointmentTypes type, AppointmentStatuses status, global::System.Boolean allDay, global::System.Guid categoryID)
        {
            // Sets every non-nullable scalar through its setter, so the object starts with values
            // for all required columns. It is not added to any context.
            return new Appointment
            {
                ID = id,
                Modified = modified,
                Booked = booked,
                From = from,
                Notes = notes,
                ShowAs = showAs,
                Confirmed = confirmed,
                Minutes = minutes,
                Type = type,
                Status = status,
                AllDay = allDay,
                CategoryID = categoryID,
            };
        }

        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter reports a change only when the value differs, so assigning the
        /// same ID leaves tracking untouched.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Report calls bracket each write so the state manager can track the change.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Booked
        {
            get
            {
                return _Booked;
            }
            set
            {
                this.ReportPropertyChanging("Booked");
                _Booked = StructuralObject.SetValidValue(value, "Booked");
                this.ReportPropertyChanged("Booked");
            }
        }
        private global::System.Boolean _Booked;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime From
        {
            get
            {
                return _From;
            }
            set
            {
                // ReportPropertyChanging records the old value before the write, and
                // ReportPropertyChanged marks the property modified after it.
                this.ReportPropertyChanging("From");
                _From = StructuralObject.SetValidValue(value, "From");
                this.ReportPropertyChanged("From");
                // Runs after the new value is stored, so OnFromChanged reads the new From and
                // compares it with the old baseline.
                OnFromChanged();
            }
        }
        private global::System.DateTime _From;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Location
        {
            get
            {
                return _Location;
            }
            set
            {
                this.ReportPropertyChanging("Location");
                // The true argument allows null; Subject and RefID use the same form.
                _Location = StructuralObject.SetValidValue(value, true, "Location");
                this.ReportPropertyChanged("Location");
            }
        }
        private global::System.String _Location;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                this.ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                this.ReportPropertyChanged("Subject");
                OnSubjectChanged();
            }
        }
        private global::System.String _Subject;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                this.ReportPropertyChanging("Notes");
                // The false argument rejects null: SetValidValue throws for a null Notes, and
                // Minutes behaves the same way.
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> Reminder
        {
            get
            {
                return _Reminder;
            }
            set
            {
                this.ReportPropertyChanging("Reminder");
                _Reminder = StructuralObject.SetValidValue(value, "Reminder");
                this.ReportPropertyChanged("Reminder");
            }
        }
        private global::System.Nullable<global::System.Int16> _Reminder;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Byte ShowAs
        {
            get
            {
                return _ShowAs;
            }
            set
            {
                this.ReportPropertyChanging("ShowAs");
                _ShowAs = StructuralObject.SetValidValue(value, "ShowAs");
                this.ReportPropertyChanged("ShowAs");
            }
        }
        private global::System.Byte _ShowAs;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        private global::System.Nullable<global::System.Guid> TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                this.ReportPropertyChanging("TaskID");
                _TaskID = StructuralObject.SetValidValue(value, "TaskID");
                this.ReportPropertyChanged("TaskID");
            }
        }
        private global::System.Nullable<global::System.Guid> _TaskID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ItemID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean Confirmed
        {
            get
            {
                return _Confirmed;
            }
            set
            {
                this.ReportPropertyChanging("Confirmed");
                _Confirmed = StructuralObject.SetValidValue(value, "Confirmed");
                this.ReportPropertyChanged("Confirmed");
            }
        }
        private global::System.Boolean _Confirmed;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> To
        {
            get
            {
                return _To;
            }
            set
            {
                this.ReportPropertyChanging("To");
                _To = StructuralObject.SetValidValue(value, "To");
                this.ReportPropertyChanged("To");
                // After the write, OnToChanged moves children from PreviousTo to the new end time,
                // or stores the first baseline during updating.
                OnToChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _To;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String Minutes
        {
            get
            {
                return _Minutes;
            }
            set
            {
                this.ReportPropertyChanging("Minutes");
                _Minutes = StructuralObject.SetValidValue(value, false, "Minutes");
                this.ReportPropertyChanged("Minutes");
            }
        }
        private global::System.String _Minutes;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> MinutesDate
        {
            get
            {
                return _MinutesDate;
            }
            set
            {
                this.ReportPropertyChanging("MinutesDate");
                _MinutesDate = StructuralObject.SetValidValue(value, "MinutesDate");
                this.ReportPropertyChanged("MinutesDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _MinutesDate;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> MinutesTakenByID
        {
            get
            {
                return _MinutesTakenByID;
            }
            set
            {
                this.ReportPropertyChanging("MinutesTakenByID");
                _MinutesTakenByID = StructuralObject.SetValidValue(value, "MinutesTakenByID");
                this.ReportPropertyChanged("MinutesTakenByID");
            }
        }
        private global::System.Nullable<global::System.Guid> _MinutesTakenByID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public AppointmentTypes Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // The enum is checked and stored as its byte value, matching the byte column;
                // Status is handled the same way.
                _Type = (AppointmentTypes)StructuralObject.SetValidValue((byte)value, "Type");
                this.ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private AppointmentTypes _Type;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ParentAppointmentID
        {
            get
            {
                return _ParentAppointmentID;
            }
            set
            {
                this.ReportPropertyChanging("ParentAppointmentID");
                _ParentAppointmentID = StructuralObject.SetValidValue(value, "ParentAppointmentID");
                this.ReportPropertyChanged("ParentAppointmentID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ParentAppointmentID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> NumRepeats
        {
            get
            {
                return _NumRepeats;
            }
            set
            {
                this.ReportPropertyChanging("NumRepeats");
                _NumRepeats = StructuralObject.SetValidValue(value, "NumRepeats");
                this.ReportPropertyChanged("NumRepeats");
            }
        }
        private global::System.Nullable<global::System.Int32> _NumRepeats;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public AppointmentStatuses Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                _Status = (AppointmentStatuses)StructuralObject.SetValidValue((byte)value, "Status");
                this.ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private AppointmentStatuses _Status;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> OrganizerID
        {
            get
            {
                return _OrganizerID;
            }
            set
            {
                this.ReportPropertyChanging("OrganizerID");
                _OrganizerID = StructuralObject.SetValidValue(value, "OrganizerID");
                this.ReportPropertyChanged("OrganizerID");
            }
        }
        private global::System.Nullable<global::System.Guid> _OrganizerID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String RefID
        {
            get
            {
                return _RefID;
            }
            set
            {
                this.ReportPropertyChanging("RefID");
                _RefID = StructuralObject.SetValidValue(value, true, "RefID");
                this.ReportPropertyChanged("RefID");
            }
        }
        private global::System.String _RefID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean AllDay
        {
            get
            {
                return _AllDay;
            }
            set
            {
                this.ReportPropertyChanging("AllDay");
                _AllDay = StructuralObject.SetValidValue(value, "AllDay");
                this.ReportPropertyChanged("AllDay");
                // Raises AllDayChanged after the write unless updating; the times themselves are
                // not changed here.
                OnAllDayChanged();
            }
        }
        private global::System.Boolean _AllDay;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private global::System.Guid _CategoryID;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Attendee rows come from the relationship manager; the setter ignores null, so a
        /// collection cannot be detached by assigning null.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_AppointmentAttendees_Appointments", "AppointmentAttendee")]
        [DataMember()]
        public EntityCollection<AppointmentAttendee> Attendees
        {
            get
            {
                // Returns the live tracked collection; adding to or removing from it changes what
                // SaveHistory reports as Added or Deleted.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AppointmentAttendee>("Callator.FK_AppointmentAttendees_Appointments", "AppointmentAttendee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AppointmentAttendee>("Callator.FK_AppointmentAttendees_Appointments", "AppointmentAttendee", value);
                }
            }
        }
        
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_AppointmentMemberStaffAttendees_Appointments", "AppointmentMemberStaffAttendee")]
        [DataMember()]
        public EntityCollection<AppointmentGuest> Guests
        {
            get
            {
                // Guests are stored through the FK_AppointmentMemberStaffAttendees relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AppointmentGuest>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "AppointmentMemberStaffAttendee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AppointmentGuest>("Callator.FK_AppointmentMemberStaffAttendees_Appointments", "AppointmentMemberStaffAttendee", value);
                }
            }
        }
        
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "CategoryAppointment", "Category")]
        [DataMember()]
        public Category Category
        {
            get
            {
                // Reading Value gives null while the related category is not loaded, even when
                // CategoryID is set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryAppointment", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryAppointment", "Category").Value = value;
            }
        }
        
        /// <summary>
        /// Hidden from designers; it gives access to the reference itself, for example to load it
        /// explicitly.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryAppointment", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryAppointment", "Category", value);
                }
            }
        }
        
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeAppointment", "Employee")]
        [DataMember()]
        public Employee Organizer
        {
            get
            {
                // The organizer employee through the EmployeeAppointment relationship; it is
                // separate from the OrganizerID scalar, which the factory sets.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeAppointment", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeAppointment", "Employee").Value = value;
            }
        }
        
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Employee> OrganizerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeAppointment", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeAppointment", "Employee", value);
                }
            }
        }
        
        /// <summary>
        /// Child appointments via the AppointmentAppointment self-relationship, from the
        /// Appointment1 end; Parent below is the opposite end.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "AppointmentAppointment", "Appointment1")]
        [DataMember()]
        public EntityCollection<Appointment> Children
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Appointment>("Callator.AppointmentAppointment", "Appointment1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Appointment>("Callator.AppointmentAppointment", "Appointment1", value);
                }
            }
        }
        
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "AppointmentAppointment", "Appointment")]
        [DataMember()]
        public Appointment Parent
        {
            get
            {
                // Null for a top-level appointment, or when the parent has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.AppointmentAppointment", "Appointment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.AppointmentAppointment", "Appointment").Value = value;
            }
        }
        
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Appointment> ParentReference
        {
            get
            {
                // Parent reference object, the same one the Parent property reads and writes
                // through Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Appointment>("Callator.AppointmentAppointment", "Appointment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Appointment>("Callator.AppointmentAppointment", "Appointment", value);
                }
            }
        }

        #endregion
    }
}
