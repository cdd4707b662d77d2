/*
 * Defines the ContactInteraction entity, an incident record mapped through Entity Framework
 * attributes, along with the rules that keep its fields consistent and the code that emails status
 * notices about it. Property setters report each change and then call private On...Changed
 * handlers. Those handlers are skipped while the inherited _Updating flag is set; otherwise they
 * raise public events, clear the status when the category changes, copy completion from the
 * status, and assign the incident to the signed-in employee. The static factories fill defaults,
 * add the object to a CallatorContainer and clear _Updating last. SendStatusEmail chains
 * CanSendStatusEmail, BuildNotificationEmail and SaveEmailToOutbox, which writes an outbox email
 * in its own transaction and then copies it for the contact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Dynamic;
using System.Collections;
using Caltanex.Text;
using System.Security.Cryptography;
using System.IO;
using System.Data.Objects;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// The entity key is ID, and every related entity below is reached through the
    /// RelationshipManager of IEntityWithRelationships. DataContract with IsReference=true makes
    /// the serializer keep shared objects in a serialized graph as references rather than
    /// duplicating them.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="ContactInteraction")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class ContactInteraction : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ContactInteraction object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="subject">Initial value of the Subject property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="duration">Initial value of the Duration property.</param>
        /// <param name="priority">Initial value of the Priority property.</param>
        /// <param name="complete">Initial value of the Complete property.</param>
        /// <param name="contactedBy">Initial value of the ContactedBy property.</param>
        /// <param name="direction">Initial value of the Direction property.</param>
        /// <param name="directions">Initial value of the Directions property.</param>
        /// <param name="steps">Initial value of the Steps property.</param>
        /// <param name="error">Initial value of the Error property.</param>
        /// <param name="resolution">Initial value of the Resolution property.</param>
        /// <param name="expected">Initial value of the Expected property.</param>
        /// <param name="fileNo">Initial value of the FileNo property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="statusID">Initial value of the StatusID property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        public static ContactInteraction CreateContactInteraction(global::System.Guid id, global::System.DateTime modified, global::System.String subject, global::System.DateTime date, global::System.String notes, global::System.Int64 duration, global::System.Byte priority, global::System.Boolean complete, global::System.Byte contactedBy, global::Evolution.API.Directions direction, global::System.String directions, global::System.String steps, global::System.String error, global::System.String resolution, global::System.String expected, global::System.String fileNo, global::System.Guid categoryID, global::System.Guid statusID, global::System.Guid contactID)
        {
            // Object initializers run in the order written, and each assignment goes through its
            // property setter. CategoryID is assigned before StatusID, so if the change handlers
            // are active, the status reset done by OnCategoryIDChanged is then overwritten by the
            // statusID argument. Unlike the overloads further down, this factory does not add the
            // object to a container.
            return new ContactInteraction() { ID=id, Modified=modified, Subject=subject, Date=date, Notes=notes, Duration=duration, Priority=priority, Complete=complete, ContactedBy=contactedBy, Direction=direction, Directions=directions, Steps=steps, Error=error, Resolution=resolution, Expected=expected, FileNo=fileNo, CategoryID=categoryID, StatusID=statusID, ContactID=contactID };
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// This is the entity key of the record; SendStatusEmail and the static email helpers pass
        /// it as the incident ID in their SQL queries against MemberContacts.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the ID setter compares before writing. Assigning the same ID raises no
                // change notifications, whereas every other scalar setter below reports a change
                // on each assignment, even when the value is equal.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> AssignedToID
        {
            get
            {
                return _AssignedToID;
            }
            set
            {
                // UpdateAssigned writes this only while it has no value. Once it is set, by a user
                // or by UpdateAssigned, later category, status, priority or completion changes
                // leave it alone.
                this.ReportPropertyChanging("AssignedToID");
                _AssignedToID = StructuralObject.SetValidValue(value, "AssignedToID");
                this.ReportPropertyChanged("AssignedToID");
            }
        }
        private Nullable<global::System.Guid> _AssignedToID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                // SetValidValue is given false for nullability, so Subject rejects null. The
                // factories therefore seed the backing field with string.Empty, and the other
                // non-nullable text columns get the same treatment.
                _Subject = StructuralObject.SetValidValue(value, false, "Subject");
                this.ReportPropertyChanged("Subject");
            }
        }
        private global::System.String _Subject;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                this.ReportPropertyChanging("Duration");
                // Each factory starts Duration at 0. The value appears in the notification data
                // row as MemberContacts.Duration but is not placed into any template key.
                _Duration = StructuralObject.SetValidValue(value, "Duration");
                this.ReportPropertyChanged("Duration");
            }
        }
        private global::System.Int64 _Duration;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                this.ReportPropertyChanging("ContactName");
                // SetValidValue is given true here, so ContactName can hold null, unlike Subject,
                // Notes and the other required text columns.
                _ContactName = StructuralObject.SetValidValue(value, true, "ContactName");
                this.ReportPropertyChanged("ContactName");
                // The handler is called after ReportPropertyChanged, so the person lookup in
                // OnContactNameChanged reads the name that was just stored.
                this.OnContactNameChanged();
            }
        }
        private global::System.String _ContactName;
        /// <summary>
        /// This guard is shared by OnContactNameChanged and OnContactPersonIDChanged. Each one sets
        /// it while writing the other's property, so the name and the person ID do not keep
        /// updating each other in a loop.
        /// </summary>
        private bool UpdatingName = false;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                this.ReportPropertyChanging("Priority");
                _Priority = StructuralObject.SetValidValue(value, "Priority");
                this.ReportPropertyChanged("Priority");
                // A priority change only triggers UpdateAssigned. ParsePriority later turns the
                // stored byte into a label for emails, for example 1 becomes Medium.
                this.OnPriorityChanged();
            }
        }
        private global::System.Byte _Priority;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> Reminder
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
        private Nullable<global::System.DateTime> _Reminder;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Complete
        {
            get
            {
                return _Complete;
            }
            set
            {
                this.ReportPropertyChanging("Complete");
                _Complete = StructuralObject.SetValidValue(value, "Complete");
                this.ReportPropertyChanged("Complete");
                // This handler also runs when OnStatusIDChanged copies CompletesIncident into
                // Complete, so choosing a status with a Status entity present raises
                // CompleteChanged as well as StatusChanged.
                this.OnCompleteChanged();
            }
        }
        private global::System.Boolean _Complete;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte ContactedBy
        {
            get
            {
                return _ContactedBy;
            }
            set
            {
                this.ReportPropertyChanging("ContactedBy");
                _ContactedBy = StructuralObject.SetValidValue(value, "ContactedBy");
                this.ReportPropertyChanged("ContactedBy");
            }
        }
        private global::System.Byte _ContactedBy;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Directions Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                this.ReportPropertyChanging("Direction");
                // The enum is cast to Byte to be validated and then cast back, so the stored value
                // is the enum's numeric code. ParseDirection reads that code as 0 N/A, 1 Incoming
                // and anything else Outgoing.
                _Direction = (Directions)StructuralObject.SetValidValue((Byte)value, "Direction");
                this.ReportPropertyChanged("Direction");
            }
        }
        private Directions _Direction;

        /// <summary>
        /// This is a byte view of Direction for data binding. Reading it casts the enum, and
        /// writing it goes through the Direction setter, so change reporting happens only there. It
        /// has no EdmScalarProperty or DataMember attribute, so it is neither mapped nor
        /// serialized; only Direction is.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public global::System.Byte bDirection
        {
            get
            {
                return (Byte)this.Direction;
            }
            set
            {
                this.Direction = (Directions)value;
            }
        }
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Byte[] ScreenGrab
        {
            get
            {
                return StructuralObject.GetValidValue(_ScreenGrab);
            }
            set
            {
                this.ReportPropertyChanging("ScreenGrab");
                // Passing true makes ScreenGrab a nullable column, so a null image can be stored.
                _ScreenGrab = StructuralObject.SetValidValue(value, true, "ScreenGrab");
                this.ReportPropertyChanged("ScreenGrab");
            }
        }
        private byte[] _ScreenGrab;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Directions
        {
            get
            {
                return _Directions;
            }
            set
            {
                this.ReportPropertyChanging("Directions");
                _Directions = StructuralObject.SetValidValue(value, false, "Directions");
                this.ReportPropertyChanged("Directions");
            }
        }
        private global::System.String _Directions;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Steps
        {
            get
            {
                return _Steps;
            }
            set
            {
                this.ReportPropertyChanging("Steps");
                _Steps = StructuralObject.SetValidValue(value, false, "Steps");
                this.ReportPropertyChanged("Steps");
            }
        }
        private global::System.String _Steps;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Error
        {
            get
            {
                return _Error;
            }
            set
            {
                this.ReportPropertyChanging("Error");
                _Error = StructuralObject.SetValidValue(value, false, "Error");
                this.ReportPropertyChanged("Error");
            }
        }
        private global::System.String _Error;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Resolution
        {
            get
            {
                return _Resolution;
            }
            set
            {
                this.ReportPropertyChanging("Resolution");
                _Resolution = StructuralObject.SetValidValue(value, false, "Resolution");
                this.ReportPropertyChanged("Resolution");
            }
        }
        private global::System.String _Resolution;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Expected
        {
            get
            {
                return _Expected;
            }
            set
            {
                this.ReportPropertyChanging("Expected");
                _Expected = StructuralObject.SetValidValue(value, false, "Expected");
                this.ReportPropertyChanged("Expected");
            }
        }
        private global::System.String _Expected;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> EnteredByID
        {
            get
            {
                return _EnteredByID;
            }
            set
            {
                this.ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                this.ReportPropertyChanged("EnteredByID");
            }
        }
        private Nullable<global::System.Guid> _EnteredByID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ProductOwnedID
        {
            get
            {
                return _ProductOwnedID;
            }
            set
            {
                this.ReportPropertyChanging("ProductOwnedID");
                _ProductOwnedID = StructuralObject.SetValidValue(value, "ProductOwnedID");
                this.ReportPropertyChanged("ProductOwnedID");
            }
        }
        private Nullable<global::System.Guid> _ProductOwnedID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String FileNo
        {
            get
            {
                return _FileNo;
            }
            set
            {
                this.ReportPropertyChanging("FileNo");
                // FileNo is non-nullable. The factories derive it from the ID with StringEx.Hash,
                // and both the new-incident message and the outbox email subject include it.
                _FileNo = StructuralObject.SetValidValue(value, false, "FileNo");
                this.ReportPropertyChanged("FileNo");
            }
        }
        private global::System.String _FileNo;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> SupervisorID
        {
            get
            {
                return _SupervisorID;
            }
            set
            {
                this.ReportPropertyChanging("SupervisorID");
                // UpdateAssigned fills this from the signed-in employee's SuperiorID in the same
                // step that it fills AssignedToID.
                _SupervisorID = StructuralObject.SetValidValue(value, "SupervisorID");
                this.ReportPropertyChanged("SupervisorID");
            }
        }
        private Nullable<global::System.Guid> _SupervisorID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> OpportunityID
        {
            get
            {
                return _OpportunityID;
            }
            set
            {
                this.ReportPropertyChanging("OpportunityID");
                _OpportunityID = StructuralObject.SetValidValue(value, "OpportunityID");
                this.ReportPropertyChanged("OpportunityID");
            }
        }
        private Nullable<global::System.Guid> _OpportunityID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private Nullable<global::System.Guid> _ProjectID;
        
        /// <summary>
        /// Calls when the category has been changed.
        /// </summary>
        public event EventHandler<EventArgs> CategoryChanged;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                // The handler runs after the new category has been reported. It then resets
                // StatusID, which in turn runs the status handler.
                this.OnCategoryIDChanged();
            }
        }
        private global::System.Guid _CategoryID;
        
        /// <summary>
        /// Calls when the status has been changed.
        /// </summary>
        public event EventHandler<EventArgs> StatusChanged;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid StatusID
        {
            get
            {
                return _StatusID;
            }
            set
            {
                this.ReportPropertyChanging("StatusID");
                _StatusID = StructuralObject.SetValidValue(value, "StatusID");
                this.ReportPropertyChanged("StatusID");
                // The handler runs after the change has been reported, so Status and StatusChanged
                // subscribers see the new StatusID.
                this.OnStatusIDChanged();
            }
        }
        private global::System.Guid _StatusID;
        
        /// <summary>
        /// Calls when the complete has been changed.
        /// </summary>
        public event EventHandler<EventArgs> CompleteChanged;
        
        /// <summary>
        /// Calls when the contact has been changed.
        /// </summary>
        public event EventHandler<EventArgs> ContactChanged;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                this.ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
                // ContactChanged subscribers see the new ContactID. ContactPersonID is not cleared
                // when the contact changes.
                this.OnContactIDChanged();
            }
        }
        private global::System.Guid _ContactID;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
                // This handler writes ContactName back from the selected person unless the name
                // handler is the one setting the ID.
                this.OnContactPersonIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ContactPersonID;

        /// <summary>
        /// This handler runs on every ContactName assignment made outside a guarded update, and it
        /// queries the inherited DataContext for a matching person.
        /// </summary>
        private void OnContactNameChanged()
        {
            // UpdatingName and _Updating stop this from running during loads and bulk sets.
            // UpdatingName also stops OnContactPersonIDChanged from writing the name back.
            if (this.UpdatingName || this._Updating) return;

            // Matches a contact person by name among this incident's contact's persons only.
            // When there is no match, the person ID is cleared to null.
            this.UpdatingName = true;
            try
            {
                // The filter uses the current ContactID, so while ContactID is still Guid.Empty no
                // person matches and ContactPersonID becomes null. The cast to Guid? is what lets
                // FirstOrDefault return null for no match instead of Guid.Empty.
                this.ContactPersonID = this.DataContext.ContactPersonSet.Where(cp => cp.ContactID == this.ContactID && cp.Name == this.ContactName).Select(cp => (Guid?)cp.ID).FirstOrDefault();
            }
            finally
            {
                // The finally block resets the guard even when the query throws. If it did not,
                // every later name or person change on this object would be ignored.
                this.UpdatingName = false;
            }
        }

        /// <summary>
        /// The handler reads the ContactPerson navigation property, not the ID. When that yields
        /// null, ContactName keeps its current value, so clearing the person leaves the typed name
        /// in place.
        /// </summary>
        private void OnContactPersonIDChanged()
        {
            if (this.UpdatingName || this._Updating) return;

            // ContactName is kept in step with the person while UpdatingName is set, so
            // OnContactNameChanged does not run and overwrite the ID.
            if (this.ContactPerson != null)
            {
                this.UpdatingName = true;
                try
                {
                    this.ContactName = this.ContactPerson.Name;
                }
                finally
                {
                    this.UpdatingName = false;
                }
            }
        }

        /// <summary>
        /// This raises ContactChanged and nothing else; unlike the category, status, completion and
        /// priority handlers, it does not call UpdateAssigned.
        /// </summary>
        private void OnContactIDChanged()
        {
            if (this._Updating) return;

            if (this.ContactChanged != null) this.ContactChanged(this, EventArgs.Empty);
        }

        private void OnCategoryIDChanged()
        {
            if (this._Updating) return;

            if (this.CategoryChanged != null) this.CategoryChanged(this, EventArgs.Empty);
            // Order matters here. CategoryChanged subscribers still see the old StatusID, and only
            // then is the status set to Guid.Empty. That assignment runs OnStatusIDChanged, so
            // StatusChanged fires as well. Until a new status is chosen, Saving reports "Please
            // select a status." and returns Invalid.
            this.StatusID = Guid.Empty;
            this.UpdateAssigned();
        }

        private void OnStatusIDChanged()
        {
            if (this._Updating) return;

            if (this.StatusChanged != null) this.StatusChanged(this, EventArgs.Empty);
            // Completion follows the status: picking a status whose CompletesIncident is true sets
            // Complete to true, and through OnCompleteChanged that raises CompleteChanged. When
            // Status is null, Complete keeps its value.
            if (this.Status != null) this.Complete = this.Status.CompletesIncident;
            // UpdateAssigned may already have run through OnCompleteChanged. A second call changes
            // nothing once AssignedToID has a value.
            this.UpdateAssigned();
        }

        private void OnCompleteChanged()
        {
            if (this._Updating) return;

            if (this.CompleteChanged != null) this.CompleteChanged(this, EventArgs.Empty);
            this.UpdateAssigned();
        }

        private void OnPriorityChanged()
        {
            if (this._Updating) return;

            this.UpdateAssigned();
        }

        /// <summary>
        /// Assigns an unassigned incident to the signed-in employee. For example, with AssignedToID
        /// null and CurrentUser.Employee present, AssignedToID becomes the employee's ID and
        /// SupervisorID becomes the employee's SuperiorID. If AssignedToID already has a value, or
        /// no employee is signed in, neither field changes.
        /// </summary>
        private void UpdateAssigned()
        {
            if (!this.AssignedToID.HasValue && CurrentUser.Employee != null)
            {
                this.AssignedToID = CurrentUser.Employee.ID;
                this.SupervisorID = CurrentUser.Employee.SuperiorID;
            }
        }

        #endregion
        #region Navigation Properties

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberContacts_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                // The getter returns the Value of the Callator.FK_MemberContacts_Members
                // reference, which is null when that reference holds no Contact entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberContacts_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberContacts_Members", "Contact").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberContacts_Members", "Contact");
            }
            set
            {
                // A null assignment is ignored, so the existing reference stays in place; a
                // non-null reference is attached through InitializeRelatedReference. The other
                // Reference properties below follow the same rule.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberContacts_Members", "Contact", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CategoryContactInteraction", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContactInteraction", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContactInteraction", "Category").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContactInteraction", "Category");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryContactInteraction", "Category", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "IncidentStatusContactInteraction", "IncidentStatus")]
        public IncidentStatus Status
        {
            get
            {
                // OnStatusIDChanged reads CompletesIncident from this entity, and SendStatusEmail
                // uses its Description in the status-changed message. When it is null, both of
                // those steps are skipped or use an empty text.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusContactInteraction", "IncidentStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusContactInteraction", "IncidentStatus").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<IncidentStatus> StatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IncidentStatus>("Callator.IncidentStatusContactInteraction", "IncidentStatus");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IncidentStatus>("Callator.IncidentStatusContactInteraction", "IncidentStatus", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ContactInteractionContactInteractionConversation", "ContactInteractionConversation")]
        public EntityCollection<ContactInteractionConversation> Conversation
        {
            get
            {
                // SendStatusEmail looks in this collection for entries in the Added state and
                // builds a chat update message from the first one it finds.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteractionConversation>("Callator.ContactInteractionContactInteractionConversation", "ContactInteractionConversation");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteractionConversation>("Callator.ContactInteractionContactInteractionConversation", "ContactInteractionConversation", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ContactPersonContactInteraction", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactInteraction", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactInteraction", "ContactPerson").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactInteraction", "ContactPerson");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonContactInteraction", "ContactPerson", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeContactInteraction", "Employee")]
        public Employee Supervisor
        {
            get
            {
                // Supervisor and AssignedTo are both Employee references but come through
                // different relationships: EmployeeContactInteraction here, and
                // EmployeeContactInteraction1 for AssignedTo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction", "Employee").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Employee> SupervisorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction", "Employee");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeContactInteraction", "Employee", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeContactInteraction1", "Employee")]
        public Employee AssignedTo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction1", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction1", "Employee").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Employee> AssignedToReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactInteraction1", "Employee");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeContactInteraction1", "Employee", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ProjectContactInteraction", "Project")]
        public Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.ProjectContactInteraction", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.ProjectContactInteraction", "Project").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.ProjectContactInteraction", "Project");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Callator.ProjectContactInteraction", "Project", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ContactProductContactInteraction", "ContactProduct")]
        public ContactProduct ProductOwned
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.ContactProductContactInteraction", "ContactProduct").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.ContactProductContactInteraction", "ContactProduct").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<ContactProduct> ProductOwnedReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactProduct>("Callator.ContactProductContactInteraction", "ContactProduct");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactProduct>("Callator.ContactProductContactInteraction", "ContactProduct", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "OpportunityContactInteraction", "Opportunity")]
        public Opportunity Opportunity
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.OpportunityContactInteraction", "Opportunity").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.OpportunityContactInteraction", "Opportunity").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Opportunity> OpportunityReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.OpportunityContactInteraction", "Opportunity");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Opportunity>("Callator.OpportunityContactInteraction", "Opportunity", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberContactUserInfo_MemberContacts", "MemberContactUserInfo")]
        public EntityCollection<ContactInteractionEmployeeInfo> EmployeeInfo
        {
            get
            {
                // This collection holds per-employee rows for the incident. Saved searches it by
                // EmployeeID to stamp the signed-in employee's LastViewedOn.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteractionEmployeeInfo>("Callator.FK_MemberContactUserInfo_MemberContacts", "MemberContactUserInfo");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteractionEmployeeInfo>("Callator.FK_MemberContactUserInfo_MemberContacts", "MemberContactUserInfo", value);
                }
            }
        }

        public override void Refresh()
        {
        }

        /// <summary>
        /// Called when the object is being saved.
        /// </summary>
        public override ValidationResults Saving()
        {
            // All three checks run, so each missing field gets its own error in a single pass. For
            // example, a record with CategoryID and StatusID empty but ContactID set collects two
            // errors and returns Invalid.
            ValidationResults ValidationResult = ValidationResults.Valid;
            if (this.CategoryID == Guid.Empty) { this.AddError("CategoryID", "Please select a category."); ValidationResult = ValidationResults.Invalid; } //Required field.
            if (this.StatusID == Guid.Empty) { this.AddError("StatusID", "Please select a status."); ValidationResult = ValidationResults.Invalid; } //Required field.
            if (this.ContactID == Guid.Empty) { this.AddError("ContactID", "Please select a contact"); ValidationResult = ValidationResults.Invalid; } //Important!
            return ValidationResult;
        }

        /// <summary>
        /// Called when the current transaction has been completed and has been saved to the database.
        /// </summary>
        public override UpdateResults Saved()
        {
            if (CurrentUser.Employee != null)
            {
                // Looks for the row whose EmployeeID equals the signed-in employee's ID and yields
                // null when there is none.
                ContactInteractionEmployeeInfo ei = this.EmployeeInfo.FirstOrDefault(delegate(ContactInteractionEmployeeInfo info)
                {
                    return info.EmployeeID == CurrentUser.Employee.ID;
                });

                // When the employee has no row yet, CreateContactInteractionEmployeeInfo builds
                // one from this interaction, and that row is then stamped.
                if (ei == null) ei = ContactInteractionEmployeeInfo.CreateContactInteractionEmployeeInfo(this);

                // The stamp is taken in UTC, the same as Date in the factories.
                ei.LastViewedOn = DateTime.UtcNow;
            }
            
            // The method returns success whether or not an employee row was touched, including
            // when nobody is signed in.
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Creates a new ContactInteraction object
        /// </summary>
        /// <param name="DataContext">The database connection to save the object to.</param>
        public static ContactInteraction CreateContactInteraction(CallatorContainer DataContext)
        {
            // This overload creates a blank incident with no contact, so ContactID stays
            // Guid.Empty and ContactPersonID stays null, and Saving will ask for a contact until
            // one is set.
            ContactInteraction ContactInteraction = new ContactInteraction();
            // The key is written to the field rather than the property, so no change notification
            // or equality check runs for it.
            ContactInteraction._ID = Database.NewGuid();
            if (CurrentUser.Employee != null)
            {
                ContactInteraction.EnteredByID = CurrentUser.Employee.ID;
            }
            else
            {
                // With no signed-in employee, EnteredByID is set to Guid.Empty rather than left
                // null.
                ContactInteraction.EnteredByID = Guid.Empty;
            }
            ContactInteraction.Date = DateTime.UtcNow;
            ContactInteraction.Duration = 0;
            // This must come after the ID is assigned, because the file number is hashed from the
            // ID.
            ContactInteraction.FileNo = Caltanex.Text.StringEx.Hash(ContactInteraction.ID);
            // Required text columns are seeded through their fields with string.Empty, so they are
            // non-null from the start and no change events fire for them.
            ContactInteraction._Directions = string.Empty;
            ContactInteraction._Resolution = string.Empty;
            ContactInteraction._Steps = string.Empty;
            ContactInteraction._Error = string.Empty;
            ContactInteraction._Notes = string.Empty;
            // Only this overload starts Priority at 1 (Medium in ParsePriority); the other two
            // leave it at 0, which is Low.
            ContactInteraction._Priority = 1;
            ContactInteraction._Subject = string.Empty;
            ContactInteraction._Expected = string.Empty;
            // The object is added to the container first, and _Updating is cleared only after
            // that. From then on, setters run the On...Changed handlers.
            DataContext.AddToContactInteractionSet(ContactInteraction);
            ContactInteraction._Updating = false;            
            return ContactInteraction;
        }

        /// <summary>
        /// Creates a new ContactInteraction record.
        /// </summary>
        /// <param name="ContactID">The ID of the parent contact.</param>
        /// <param name="DataContext">The dattabase connection to save the contactinteraction to.</param>
        public static ContactInteraction CreateContactInteraction(Guid ContactID, Guid ContactPersonID, CallatorContainer DataContext)
        {
            // This overload creates an incident for a known contact and person. ContactPersonID is
            // a plain Guid here, so after the assignment HasValue is always true, and an empty
            // Guid is stored as a value rather than null. Priority is not set, so it stays 0.
            ContactInteraction ContactInteraction = new ContactInteraction();
            ContactInteraction._ID = Database.NewGuid();
            if (CurrentUser.Employee != null)
            {
                ContactInteraction.EnteredByID = CurrentUser.Employee.ID;
            }
            else
            {
                ContactInteraction.EnteredByID = Guid.Empty;
            }
            ContactInteraction.ContactPersonID = ContactPersonID;
            // The person's name is read from ContactPersonSet by ID and written to _ContactName,
            // bypassing the setter so OnContactNameChanged does not search for the person again by
            // name. When ContactPersonID is Guid.Empty, ContactName stays null.
            if (ContactInteraction.ContactPersonID.HasValue && ContactInteraction.ContactPersonID.Value != Guid.Empty)
                ContactInteraction._ContactName = DataContext.ContactPersonSet.Where(cp => cp.ID == ContactInteraction.ContactPersonID).Select(cp => cp.Name).FirstOrDefault();
            // ContactID is set after the person and through the property, so it is reported like
            // any other change.
            ContactInteraction.ContactID = ContactID;
            ContactInteraction.Date = DateTime.UtcNow;
            ContactInteraction.Duration = 0;
            ContactInteraction.FileNo = Caltanex.Text.StringEx.Hash(ContactInteraction.ID);
            ContactInteraction._Directions = string.Empty;
            ContactInteraction._Resolution = string.Empty;
            ContactInteraction._Steps = string.Empty;
            ContactInteraction._Error = string.Empty;
            ContactInteraction._Notes = string.Empty;
            ContactInteraction._Subject = string.Empty;
            ContactInteraction._Expected = string.Empty;
            DataContext.AddToContactInteractionSet(ContactInteraction);
            ContactInteraction._Updating = false;
            return ContactInteraction;
        }

        /// <summary>
        /// Creates a new ContactInteraction record.
        /// </summary>
        /// <param name="ContactName">The name of the contact.</param>
        /// <param name="ContactID">The ID of the parent contact.</param>
        /// <param name="DataContext">The database connection to save the contactinteraction to.</param>
        public static ContactInteraction CreateContactInteraction(Guid ContactID, String ContactName, CallatorContainer DataContext)
        {
            // This overload takes a typed contact name. The name is stored first, then the person
            // is matched by that name once the object is in the container, as the comment further
            // down describes. Priority stays 0.
            ContactInteraction ContactInteraction = new ContactInteraction();
            ContactInteraction._ID = Database.NewGuid();
            if (CurrentUser.Employee != null)
            {
                ContactInteraction.EnteredByID = CurrentUser.Employee.ID;
            }
            else
            {
                ContactInteraction.EnteredByID = Guid.Empty;
            }
            // This is a field write, so OnContactNameChanged does not run before ContactID is
            // known.
            ContactInteraction._ContactName = ContactName;
            ContactInteraction.ContactID = ContactID;
            ContactInteraction.Date = DateTime.UtcNow;
            ContactInteraction.Duration = 0;
            ContactInteraction.FileNo = Caltanex.Text.StringEx.Hash(ContactInteraction.ID);
            ContactInteraction._Directions = string.Empty;
            ContactInteraction._Resolution = string.Empty;
            ContactInteraction._Steps = string.Empty;
            ContactInteraction._Error = string.Empty;
            ContactInteraction._Notes = string.Empty;
            ContactInteraction._Subject = string.Empty;
            ContactInteraction._Expected = string.Empty;
            DataContext.AddToContactInteractionSet(ContactInteraction);
            // This runs after the object is added to the set, and it is set through the property.
            // It picks the person of this contact whose name matches exactly, or null when there
            // is none.
            ContactInteraction.ContactPersonID = DataContext.ContactPersonSet.Where(cp => cp.ContactID == ContactInteraction.ContactID && cp.Name == ContactName).Select(cp => (Guid?)cp.ID).FirstOrDefault();
            ContactInteraction._Updating = false;
            return ContactInteraction;
        }

        #region SendEmail

        /// <summary>
        /// Queues a notification email for this incident and explains a failure through Errors. It
        /// returns false with Errors empty when no employee is signed in, emailing is off, or
        /// nothing worth reporting changed. It returns false with Errors filled when no template or
        /// addresses are found, and true after the email is saved. OriginalStatusID is the status
        /// before the edit and is compared only when the state is not Added.
        /// </summary>
        public Boolean SendStatusEmail(EntityState State, Object OriginalStatusID, System.Data.IDbConnection con, out string Errors)
        {
            Errors = string.Empty;
            if (CurrentUser.Employee == null || !CurrentUser.CanEmail) return false;

            string StatusUpdate = string.Empty;

            if (State == EntityState.Added)
            {
                // For a newly added incident the message is always the new-incident text with
                // FileNo, and status or chat changes are not examined.
                StatusUpdate = String.Format(API.Resources.ContactInteraction.NewIncidentCreated, FileNo);
            }
            else
            {
                // A null OriginalStatusID counts as a change. For example, an original status A
                // with a current StatusID of B gives the status-changed text carrying B's
                // Description, or an empty description when Status is null.
                if ((OriginalStatusID == null || (Guid)OriginalStatusID != StatusID)) StatusUpdate = String.Format(API.Resources.ContactInteraction.IncidentStatusChanged, Status == null ? string.Empty : Status.Description);
                // A pending chat entry replaces any status text. The first Conversation entry in
                // the Added state is turned into plain text and HTML-encoded, and so is the
                // employee's name. This encoding matters because DoNotificationEmailReplacement
                // puts StatusUpdate into the body without encoding it.
                if (this.Conversation.Where(c => c.EntityState == EntityState.Added).Count() > 0) StatusUpdate = String.Format(API.Resources.ContactInteraction.IncidentChatUpdate, System.Net.WebUtility.HtmlEncode(Caltanex.Text.HTML.PlainText(this.Conversation.Where(c => c.EntityState == EntityState.Added).First().Note)), System.Net.WebUtility.HtmlEncode(CurrentUser.Employee.Name));
            }

            // When there is no change to report, the method returns false and leaves Errors empty.
            if (Caltanex.Validation.Empty(StatusUpdate)) return false;

            KeyValuePair<String, String> emailTemplateTo = new KeyValuePair<string, string>();
            KeyValuePair<String, String> emailTemplateFrom = new KeyValuePair<string, string>();
            Guid emailTemplateId = Guid.Empty;

            // The out values arrive in this order: the template ID, then the pair
            // CanSendStatusEmail calls senderEmail (held in emailTemplateTo), then
            // destinationEmail (held in emailTemplateFrom). They reach SaveEmailToOutbox in that
            // same order, as its senderEmail and destinationEmail parameters.
            if (ContactInteraction.CanSendStatusEmail(this.ID, con, out emailTemplateId, out emailTemplateTo, out emailTemplateFrom))
            {
                // The returned pair's Key is the filled-in subject and its Value is the filled-in
                // HTML body.
                KeyValuePair<String, String> emailTemplate = ContactInteraction.BuildNotificationEmail(this.ID, emailTemplateId, StatusUpdate, con);

                this.SaveEmailToOutbox(emailTemplate, emailTemplateTo, emailTemplateFrom, con);

                return true;
            }
            else
            {
                // CanSendStatusEmail assigns its final out values only when it succeeds, so on
                // this path emailTemplateId is Guid.Empty and both pairs still hold their defaults
                // when the checks below read them.
                StringBuilder errorBuilder = new StringBuilder();
                errorBuilder.AppendLine(Evolution.API.Resources.ContactInteraction.NoStatusEmail);
                if (!CurrentUser.CanEmail)
                {
                     errorBuilder.AppendLine(Evolution.API.Resources.ContactInteraction.NoEmailSetup);
                }
                else
                {
                    // Each check that applies adds one line under the NoStatusEmail heading, and
                    // Errors becomes those lines separated by the newlines AppendLine adds.
                    if (Guid.Empty.Equals(emailTemplateId)) errorBuilder.AppendLine(API.Resources.ContactInteraction.NoTemplate);
                    if (Caltanex.Validation.Empty(emailTemplateTo.Key)) errorBuilder.AppendLine(API.Resources.ContactInteraction.MissingEmailAddress);
                    if (Caltanex.Validation.Empty(emailTemplateFrom.Key)) errorBuilder.AppendLine(API.Resources.ContactInteraction.DestinationEmailAddressMissing);
                }

                Errors = errorBuilder.ToString();
                return false;
            }

        }

        /// <summary>
        /// Writes the notification into the signed-in user's outbox inside one transaction on a
        /// separate connection, then copies it to the contact. trackingEmail carries the subject in
        /// Key and the body in Value; each address pair carries the address in Key and the display
        /// name in Value.
        /// </summary>
        private void SaveEmailToOutbox(KeyValuePair<String, String> trackingEmail, KeyValuePair<string, string> senderEmail, KeyValuePair<String, String> destinationEmail, System.Data.IDbConnection con)
        {
            String emailBody = "<html><body>" + trackingEmail.Value + "</body></html>";

            Dictionary<String, String> imageFiles = new Dictionary<string, string>();

            // AttachImages rewrites local image references in the body as cid: links and collects
            // their file paths in imageFiles, keyed by content ID.
            emailBody = AttachImages(emailBody, imageFiles);

            // The settings lookup uses the caller's connection, not the transaction's, and happens
            // before the transaction opens; its result is stored as UserEmailSettingsID.
            Object emailSettingsObject = Database.Value("SELECT ID FROM UserEmailSettings WHERE UserID = @UserID AND isDefault = 1 AND Active = 1", con, new DBParam("UserID", CurrentUser.Employee.ID));

            // A new connection from ApplicationSettings.Connection carries the transaction and is
            // disposed when this block ends, committed or not.
            using (System.Data.IDbConnection SaveConnection = Evolution.API.ApplicationSettings.Connection)
            {
                // The email row is saved first because the ID it returns is the EmailID for every
                // attachment and address row. Its subject is the template subject followed by the
                // file number in parentheses, for example "Status update (ABC123)".
                using (Caltanex.SQL.SQLTransactionEx Transaction = new Caltanex.SQL.SQLTransactionEx(SaveConnection))
                {
                    //Save the email
                    Guid emailID = Database.SaveRecordToDB(Transaction, "Email", new KeyValuePair<String, object>("FolderID", CurrentUser.Outbox.ID),
                        new KeyValuePair<String, object>("UserID", CurrentUser.Employee.ID),
                        new KeyValuePair<String, object>("Subject", trackingEmail.Key + " (" + this.FileNo + ")"),
                        new KeyValuePair<String, object>("FromName", senderEmail.Value),
                        new KeyValuePair<String, object>("Date", DateTime.UtcNow),
                        new KeyValuePair<String, object>("FromAddress", senderEmail.Key),
                        new KeyValuePair<String, object>("MessageType", 2),
                        new KeyValuePair<String, object>("Message", emailBody),
                        new KeyValuePair<String, object>("UserEmailSettingsID", emailSettingsObject),
                        new KeyValuePair<String, object>("New", false));


                    //save attachments if image files were attached
                    foreach (var file in imageFiles)
                    {
                        // A file that cannot be opened, read or saved is skipped, and the loop
                        // moves on to the next image; the email and the other rows are still
                        // committed.
                        try
                        {
                            byte[] AttachmentData = null;
                            using (System.IO.FileStream fs = new System.IO.FileStream(file.Value, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                            {
                                // The whole file is read with a single Read call into a buffer
                                // sized from the stream length converted to int.
                                AttachmentData = new byte[Caltanex.ConvertEx.ToInt(fs.Length)];
                                fs.Read(AttachmentData, 0, AttachmentData.Length);
                                fs.Flush();
                            }

                            // ContentID is the key from AttachImages with the New resource text
                            // removed, which is the same string the body's cid: link uses.
                            Database.SaveRecordToDB(Transaction, "EmailAttachments", Database.NewGuid(), new KeyValuePair<String, object>("EmailID", emailID),
                                new KeyValuePair<String, object>("Attachment", AttachmentData),
                                new KeyValuePair<String, object>("FileName", System.IO.Path.GetFileName(file.Value)),
                                new KeyValuePair<String, object>("HTMLAttachment", 1),
                                new KeyValuePair<String, object>("ContentID", file.Key.Replace(API.Resources.ContactInteraction.New, "")));
                        }
                        catch
                        {
                        }
                    }

                    //Save the email addresses
                    Database.SaveRecordToDB(Transaction, "EmailAddresses", Database.NewGuid(), new KeyValuePair<String, object>("EmailID", emailID),
                        new KeyValuePair<String, object>("Type", 0),
                        new KeyValuePair<String, object>("Address", destinationEmail.Key),
                        new KeyValuePair<String, object>("Name", destinationEmail.Value));

                    // This is the second address row, with Type 2 and the sender pair; the row
                    // before it, with Type 0, holds the destination pair.
                    Database.SaveRecordToDB(Transaction, "EmailAddresses", Database.NewGuid(), new KeyValuePair<String, object>("EmailID", emailID),
                        new KeyValuePair<String, object>("Type", 2),
                        new KeyValuePair<String, object>("Address", senderEmail.Key),
                        new KeyValuePair<String, object>("Name", senderEmail.Value));

                    // Commit comes before SaveCustomerCorrespondence because that method copies
                    // these rows by the new email ID through other connections.
                    Transaction.Commit();

                    // ContactID is passed here, and SaveCustomerCorrespondence stores it as the
                    // copy's FolderID.
                    SaveCustomerCorrespondence(emailID, this.ContactID, con);
                }
            }
        }

        /// <summary>
        /// Scans IMG and BODY tags. For each tag whose SRC, or BACKGROUND when SRC is empty, names
        /// a local file, it swaps the reference for a cid: link and records the path. It returns
        /// the rewritten body and fills imageFiles as a side effect.
        /// </summary>
        private string AttachImages(String emailBody, IDictionary<String, String> imageFiles)
        {
            System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(emailBody, @"<[\s!]*(IMG|BODY)(?:[^""']+?|.+?(?:""|')?.*?(?:""|')?.*?)*?>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            // Matches are walked from last to first because each rewrite changes the body's
            // length, and only text after the current match moves. For example, if a tag at index
            // 100 grows by 40 characters, a tag at index 20 is unaffected, while one at index 300
            // would now start at 340.
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                System.Text.RegularExpressions.Match m = matches[i];
                String srcAttributeName = "SRC";
                String src = Caltanex.Text.HTML.TagAttribute(m.Value, "SRC");
                if (Caltanex.Validation.Empty(src))
                {
                    src = Caltanex.Text.HTML.TagAttribute(m.Value, "BACKGROUND");
                    srcAttributeName = "BACKGROUND";
                }

                if (!Caltanex.Validation.Empty(src))
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(src, @"FILE://.+", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                        || System.Text.RegularExpressions.Regex.IsMatch(src, @"[a-z]{1}:\\.+", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    {
                        //Strip off any 'file://'
                        String path = System.Text.RegularExpressions.Regex.Replace(src, @"FILE://", String.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase).ToUpper().Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "");
                        // Each image gets its own content ID: the GUID's 32 hex digits, then @ and
                        // the machine name. That ID is the key for the file path in imageFiles.
                        Guid contentID = Database.NewGuid();
                        String guidString = contentID.ToString().Replace("{", "").Replace("}", "").Replace("-", "") + "@" + Environment.MachineName;
                        imageFiles.Add(guidString, path);

                        String newImageUrl = m.Value;

                        Caltanex.Text.HTML.SetTagAttribute(ref newImageUrl, srcAttributeName, srcAttributeName + "=\"cid:" + guidString.Replace(API.Resources.ContactInteraction.New, ""));

                        // The rewritten tag is spliced into the body in place of the original
                        // match, at the match's own Index and Length.
                        emailBody = emailBody.Substring(0, m.Index) + newImageUrl + emailBody.Substring(m.Index + m.Length);
                    }
                }
            }

            return emailBody;
        }

        /// <summary>
        /// Makes a second copy of the saved email with a new ID, with FolderID set to the given ID
        /// (the incident's ContactID when called from SaveEmailToOutbox) and LocationType set to 1.
        /// It then copies the attachment and address rows onto the new email ID.
        /// </summary>
        private void SaveCustomerCorrespondence(Guid OriginalEmailID, Guid ShipmentMemberID, System.Data.IDbConnection con)
        {
            Guid emailID = Database.NewGuid();

            Hashtable EmailTable = new Hashtable();
            EmailTable.Add("FolderID", ShipmentMemberID);
            EmailTable.Add("ID", emailID);
            EmailTable.Add("LocationType", 1);

            // The Email row is copied through the caller's connection; the hashtable holds the new
            // FolderID, ID and LocationType values.
            Database.CopyRecord("Email", EmailTable, "ID = '" + OriginalEmailID + "'", con);

            Hashtable AttachmentsTable = new Hashtable();
            AttachmentsTable.Add("EmailID", emailID);

            // Attachments and addresses are each copied through their own new connection, which is
            // closed at the end of its using block.
            using (System.Data.IDbConnection c = ApplicationSettings.Connection)
            {
                Database.CopyRecord("EmailAttachments", AttachmentsTable, "EmailID = '" + OriginalEmailID + "'", c);
            }

            Hashtable AddressesTable = new Hashtable();
            AddressesTable.Add("EmailID", emailID);

            using (System.Data.IDbConnection c = ApplicationSettings.Connection)
            {
                Database.CopyRecord("EmailAddresses", AddressesTable, "EmailID = '" + OriginalEmailID + "'", c);
            }
        }

        #endregion

        /// <summary>
        /// Works out the template, sender and recipient for an incident and returns true only when
        /// all three are found. Before that point the out values hold Guid.Empty and default pairs.
        /// </summary>
        public static bool CanSendStatusEmail(Guid IncidentID, System.Data.IDbConnection con, out Guid emailTemplateId, out KeyValuePair<String, String> senderEmail, out KeyValuePair<String, String> destinationEmail)
        {
            senderEmail = new KeyValuePair<String, String>();
            destinationEmail = new KeyValuePair<String, String>();
            emailTemplateId = Guid.Empty;
            String senderEmailAddress = null;
            String senderEmailName = null;
            Object emailTemplateIDValue = null;

            // Values from the referrer on the invoice of the incident's product take priority,
            // column by column: ISNULL takes the referrer's template and address when present, and
            // the member's otherwise. The name follows the template, so it is the referrer's name
            // when the referrer has a template and the member's name when not.
            using (var rdr = Database.DataReader("SELECT ISNULL(Ref.CallLogTemplateID, Members.CallLogTemplateID) AS TemplateID, ISNULL(Ref.CallLogEmailAddress, Members.CallLogEmailAddress) AS EmailAddress, CASE WHEN Ref.CallLogTemplateID IS NULL THEN Members.Name ELSE Ref.Name END AS Name FROM MemberContacts LEFT OUTER JOIN MemberProducts ON MemberContacts.MemberProductID = MemberProducts.ID LEFT OUTER JOIN Invoices ON MemberProducts.InvoiceID = Invoices.ID LEFT OUTER JOIN Members AS Ref ON Invoices.ReferredByID = Ref.ID INNER JOIN Members ON MemberContacts.MemberID = Members.ID WHERE MemberContacts.ID = @ID", con, new DBParam("ID", IncidentID)))
            {
                if (rdr.Read())
                {
                    // The row's values are used only when both template and address are non-null.
                    // Otherwise the locals stay null and the division fallback below runs.
                    if (!Caltanex.Validation.Null(rdr["TemplateID"]) && !Caltanex.Validation.Null(rdr["EmailAddress"]))
                    {
                        senderEmailAddress = Caltanex.ConvertEx.ToStringEx(rdr["EmailAddress"]);
                        emailTemplateIDValue = rdr["TemplateID"];
                        senderEmailName = Caltanex.ConvertEx.ToStringEx(rdr["Name"]);
                    }
                }
            }

            if (Caltanex.Validation.Empty(senderEmailAddress) || Caltanex.Validation.Empty(emailTemplateIDValue))
            {
                // The fallback uses the signed-in user's division: its call log template and
                // contact-form address, with the division name as the sender name. For example, a
                // member with no template of its own and no referrer ends up here.
                using (var rdr = Database.DataReader("SELECT CallLogEmailTemplateID, ContactUsFormEmail, Name FROM CompanyDivisions WHERE ID = @ID", con, new DBParam("ID", CurrentUser.Division.ID)))
                {
                    if (rdr.Read())
                    {
                        emailTemplateIDValue = rdr["CallLogEmailTemplateID"];
                        senderEmailAddress = Caltanex.ConvertEx.ToStringEx(rdr["ContactUsFormEmail"]);
                        senderEmailName = Caltanex.ConvertEx.ToStringEx(rdr["Name"]);
                    }
                }
            }

            // When neither source gave both a template and a sender address, the method returns
            // false.
            if (Caltanex.Validation.Empty(emailTemplateIDValue) || Caltanex.Validation.Empty(senderEmailAddress)) return false;

            String destinationEmailAddress = String.Empty;

            // The recipient comes from the incident's ContactName; with no name there is no
            // recipient, and the method returns false.
            String destinationEmailName = Database.StringValue("SELECT ContactName FROM MemberContacts WHERE ID = @ID", con, new DBParam("ID", IncidentID));

            if (Caltanex.Validation.Empty(destinationEmailName)) return false;

            // A ContactName of the form Name (address), with non-empty text between the
            // parentheses and an @ somewhere in the name, yields that text, trimmed. Any other
            // form looks up the Email of the member's person whose Name equals ContactName.
            if (Caltanex.Validation.Empty(Caltanex.Text.StringEx.Between(destinationEmailName, "(", ")")) || !destinationEmailName.Contains("@"))
            {
                destinationEmailAddress = Database.StringValue("SELECT Email FROM MemberPersons INNER JOIN MemberContacts ON MemberPersons.MemberID = MemberContacts.MemberID AND MemberPersons.Name = MemberContacts.ContactName WHERE MemberContacts.ID = @ID", con, new DBParam("ID", IncidentID));
            }
            else
            {
                destinationEmailAddress = Caltanex.Text.StringEx.Between(destinationEmailName, "(", ")").Trim();
            }

            if (Caltanex.Validation.Empty(destinationEmailAddress)) return false;

            senderEmail = new KeyValuePair<String, String>(senderEmailAddress, senderEmailName);
            // The destination display name is the whole ContactName, parentheses included.
            destinationEmail = new KeyValuePair<String, String>(destinationEmailAddress, destinationEmailName);

            // The template ID is unboxed here, so the column value must be a Guid.
            emailTemplateId = (Guid)emailTemplateIDValue;

            return true;
        }

        /// <summary>
        /// Loads the template body and subject, then fills their placeholders from the incident's
        /// data row. An empty body or subject gives a default pair whose Key and Value are both
        /// null.
        /// </summary>
        public static KeyValuePair<String, String> BuildNotificationEmail(Guid IncidentID, Guid emailTemplateID, String StatusUpdate, System.Data.IDbConnection con)
        {
            String emailTemplate = Caltanex.ConvertEx.ToStringEx(Database.Value("SELECT Email FROM EmailTemplates WHERE ID = @ID", con, new DBParam("ID", emailTemplateID)));

            if (Caltanex.Validation.Empty(emailTemplate)) return new KeyValuePair<string, string>();

            String emailSubject = Caltanex.ConvertEx.ToStringEx(Database.Value("SELECT Subject FROM EmailTemplates WHERE ID = @ID", con, new DBParam("ID", emailTemplateID)));

            if (Caltanex.Validation.Empty(emailSubject)) return new KeyValuePair<string, string>();

            // The data row is fetched only after both template parts are known to be present.
            DataTable orderInformation = GetNotificationEmailTemplateDataTable(IncidentID, con);

            return DoNotificationEmailReplacement(emailTemplate, emailSubject, orderInformation, StatusUpdate);
        }

        /// <summary>
        /// Returns one row per incident ID, holding the columns DoNotificationEmailReplacement
        /// reads. Customer phone and email come from the member person whose name equals
        /// ContactName, falling back to the member's own. The referrer here is the member's
        /// ReferredByID, not the invoice referrer that CanSendStatusEmail uses.
        /// </summary>
        private static DataTable GetNotificationEmailTemplateDataTable(Guid IncidentID, System.Data.IDbConnection conn)
        {
            return Database.DataTable(
                @"SELECT MemberContacts.ID, 
                    MemberContacts.ContactName AS CustomerName, 
                    Members.Individual AS CustomerIsIndividual,
                    Members.IdentifierNo AS CustomerAccountNo, 
                    ISNULL(MemberPersons.Phone1, Members.Phone1) AS CustomerPhone,
                    ISNULL(MemberPersons.Phone1Ext, Members.Phone1Ext) AS CustomerPhoneExt,
                    ISNULL(MemberPersons.Email, Members.Email) AS CustomerEmail, 
                    Members.Address AS BillingAddress, 
                    MemberRef.Name AS ReferrerName, 
                    MemberRef.Address AS ReferrerAddress, 
                    MemberRef.Phone1 AS ReferrerPhone,
                    MemberRef.Phone1Ext AS ReferrerPhoneExt,
                    MemberRef.Email AS ReferrerEmail,
                    MemberContacts.Description AS Subject,
                    MemberContacts.Notes,
                    MemberContacts.Duration,
                    MemberContacts.Priority,
                    MemberContacts.Complete,
                    MemberContacts.ContactedBy,
                    MemberContacts.Direction,
                    MemberContacts.DeveloperComments AS Result,
                    MemberContacts.FileNo AS Identifier,
                    Users.FullName AS AssignedTo,
                    IncidentStatuses.Name AS Status
                   FROM MemberContacts 
                    INNER JOIN Members ON Members.ID = MemberContacts.MemberID 
                    LEFT OUTER JOIN MemberPersons ON MemberContacts.ContactName = MemberPersons.Name AND MemberPersons.MemberID = MemberContacts.MemberID 
                    LEFT OUTER JOIN Members AS MemberRef ON Members.ReferredByID = MemberRef.ID 
                    LEFT OUTER JOIN Users ON MemberContacts.UserID = Users.ID 
                    LEFT OUTER JOIN IncidentStatuses ON MemberContacts.IncidentStatus = IncidentStatuses.ID 
                   WHERE MemberContacts.ID = @ID", conn, new DBParam("ID", IncidentID));
        }

        /// <summary>
        /// Maps the stored direction code to a label: 0 is N/A, 1 is Incoming, and every other
        /// value, negative ones included, is Outgoing.
        /// </summary>
        private static String ParseDirection(int Direction)
        {
            switch (Direction)
            {
                case 0:
                    return "N/A";
                case 1:
                    return "Incoming";
                default:
                    return "Outgoing";
            }
        }

        /// <summary>
        /// Maps 0 to Low, 1 to Medium and 2 to High; any other value, such as 3 or -1, is Urgent.
        /// </summary>
        private static String ParsePriority(int Priority)
        {
            switch (Priority)
            {
                case 0:
                    return "Low";
                case 1:
                    return "Medium";
                case 2:
                    return "High";
                default:
                    return "Urgent";
            }
        }

        /// <summary>
        /// Maps 1 to 7 to Phone, Fax, Email, Standard Mail, Face to Face, Website and Other; 0 and
        /// anything outside 1 to 7 give N/A.
        /// </summary>
        private static String ParseContactedBy(int ContactedBy)
        {
            switch (ContactedBy)
            {
                case 1:
                    return "Phone";
                case 2:
                    return "Fax";
                case 3:
                    return "Email";
                case 4:
                    return "Standard Mail";
                case 5:
                    return "Face to Face";
                case 6:
                    return "Website";
                case 7:
                    return "Other";
                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// Builds a map from placeholder to value, then replaces each placeholder in the body with
        /// an HTML-encoded value and in the subject with the raw value. It returns the subject as
        /// Key and the body as Value.
        /// </summary>
        private static KeyValuePair<String, String> DoNotificationEmailReplacement(String emailTemplate, String subjectTemplate, DataTable orderInformation, String StatusUpdate)
        {
            Dictionary<String, String> strings = new Dictionary<string, string>();
            DataRow row;
            // When no incident row was found, a blank new row of the same table is used, so every
            // column reads as DBNull instead of Rows[0] throwing.
            if (orderInformation.Rows.Count == 0) { row = orderInformation.NewRow(); } else { row = orderInformation.Rows[0]; }

            #region Customer Information

            String customerName = Caltanex.ConvertEx.ToStringEx(row["CustomerName"]);

            // For individuals, the name parts come from Parse.Name, with NA removed from the
            // salutation. The parts are joined with spaces by StringEx.Append into a full name,
            // which replaces customerName for {customer.name}.
            if (Caltanex.ConvertEx.ToBool(row["CustomerIsIndividual"]))
            {
                strings.Add("{customer.name.salutation}", Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Salutation).Replace("NA", String.Empty));
                strings.Add("{customer.name.first}", Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.First));
                strings.Add("{customer.name.middle}", Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Middle));
                strings.Add("{customer.name.last}", Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Last));
                strings.Add("{customer.name.suffix}", Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Suffix));

                String customerFormattedName = Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Salutation).Replace("NA", String.Empty).Trim();
                customerFormattedName = Caltanex.Text.StringEx.Append(customerFormattedName, Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.First), " ");
                customerFormattedName = Caltanex.Text.StringEx.Append(customerFormattedName, Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Middle), " ");
                customerFormattedName = Caltanex.Text.StringEx.Append(customerFormattedName, Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Last), " ");
                customerFormattedName = Caltanex.Text.StringEx.Append(customerFormattedName, Caltanex.Text.Parse.Name(customerName, Caltanex.Text.NameParts.Suffix), " ");

                customerName = customerFormattedName;
            }
            else
            {
                // For non-individuals, the whole name goes into the last-name placeholder and the
                // other name parts are empty.
                strings.Add("{customer.name.salutation}", String.Empty);
                strings.Add("{customer.name.first}", String.Empty);
                strings.Add("{customer.name.middle}", String.Empty);
                strings.Add("{customer.name.last}", customerName);
                strings.Add("{customer.name.suffix}", String.Empty);
            }

            strings.Add("{customer.name}", customerName);

            strings.Add("{customer.accountno}", Caltanex.ConvertEx.ToStringEx(row["CustomerAccountNo"]));

            String customerPhone = Caltanex.ConvertEx.ToStringEx(row["CustomerPhone"]);

            // A non-empty extension is added as " Ext:" followed by the extension, so 555-0100
            // with 12 becomes 555-0100 Ext:12.
            if (!Caltanex.Validation.Empty(row["CustomerPhoneExt"])) customerPhone = customerPhone + " Ext:" + Caltanex.ConvertEx.ToStringEx(row["CustomerPhoneExt"]);

            strings.Add("{customer.phone}", customerPhone);
            strings.Add("{customer.email}", Caltanex.ConvertEx.ToStringEx(row["CustomerEmail"]));
            strings.Add("{customer.billingaddress}", Caltanex.ConvertEx.ToStringEx(row["BillingAddress"]));

            #endregion

            // StatusUpdate is the only value that is later put into the body without HTML
            // encoding.
            strings.Add("{StatusUpdate}", StatusUpdate);

            #region Sender Information

            // Sender fields use the referrer's value when one is present and the signed-in user's
            // division otherwise; {division.name} always uses the division.
            strings.Add("{sender.name}", Caltanex.ConvertEx.ToStringEx((!Caltanex.Validation.Empty(row["ReferrerName"])) ? row["ReferrerName"] : CurrentUser.Division.Name));
            strings.Add("{division.name}", CurrentUser.Division.Name);
            strings.Add("{sender.address}", Caltanex.ConvertEx.ToStringEx((!Caltanex.Validation.Empty(row["ReferrerAddress"])) ? row["ReferrerAddress"] : CurrentUser.Division.Address));

            // The phone and its extension are taken from the same source, both from the referrer
            // or both from the division.
            if (Caltanex.Validation.Empty(row["ReferrerPhone"]))
            {
                String senderPhone = Caltanex.ConvertEx.ToStringEx(CurrentUser.Division.Phone1);
                if (!Caltanex.Validation.Empty(CurrentUser.Division.Phone1Ext)) senderPhone = senderPhone + " Ext:" + CurrentUser.Division.Phone1Ext;
                strings.Add("{sender.phone}", senderPhone);
            }
            else
            {
                String senderPhone = Caltanex.ConvertEx.ToStringEx(row["ReferrerPhone"]);
                if (!Caltanex.Validation.Empty(row["ReferrerPhoneExt"])) senderPhone = senderPhone + " Ext:" + Caltanex.ConvertEx.ToStringEx(row["ReferrerPhoneExt"]);
                strings.Add("{sender.phone}", senderPhone);
            }
            strings.Add("{sender.email}", Caltanex.ConvertEx.ToStringEx((!Caltanex.Validation.Empty(row["ReferrerEmail"])) ? row["ReferrerEmail"] : CurrentUser.Division.Email));
            #endregion

            #region General Information

            // Dollar signs in the body become the HTML entity &#36; before placeholders are
            // replaced; the subject is not changed this way.
            string emailBody = emailTemplate.Replace("$", "&#36;"); 
            string emailSubject = subjectTemplate;

            strings.Add("{calllog.subject}", Caltanex.ConvertEx.ToStringEx(row["Subject"]));
            // DataRow column lookup ignores case, so "notes" finds the Notes column.
            strings.Add("{calllog.notes}", Caltanex.ConvertEx.ToStringEx(row["notes"]));
            strings.Add("{calllog.closed}", Caltanex.ConvertEx.ToStringEx(Caltanex.ConvertEx.ToYesNo(row["Complete"])));
            strings.Add("{calllog.assignedto}", Caltanex.ConvertEx.ToStringEx(row["AssignedTo"]));
            strings.Add("{calllog.result}", Caltanex.ConvertEx.ToStringEx(row["Result"]));
            strings.Add("{calllog.identifier}", Caltanex.ConvertEx.ToStringEx(row["Identifier"]));
            // Numeric codes are turned into labels, for example Direction 1 becomes Incoming,
            // Priority 3 becomes Urgent and ContactedBy 3 becomes Email.
            strings.Add("{calllog.direction}", ParseDirection(Caltanex.ConvertEx.ToInt(row["Direction"])));
            strings.Add("{calllog.priority}", ParsePriority(Caltanex.ConvertEx.ToInt(row["Priority"])));
            strings.Add("{calllog.contactedby}", ParseContactedBy(Caltanex.ConvertEx.ToInt(row["ContactedBy"])));
            strings.Add("{calllog.id}", Caltanex.ConvertEx.ToStringEx(row["ID"]));
            strings.Add("{calllog.status}", Caltanex.ConvertEx.ToStringEx(row["Status"]));

            // Each placeholder is used as a case-insensitive regular expression. The dots match
            // any character and these braces count as literal characters, so {CUSTOMER.NAME} in a
            // template is also filled.
            foreach (var subString in strings)
            {
                if (Caltanex.Validation.Empty(subString.Key)) continue;
                // Body values other than StatusUpdate are HTML-encoded; subject values go in
                // unchanged.
                String bodyValue = subString.Key == "{StatusUpdate}" ? subString.Value : System.Net.WebUtility.HtmlEncode(subString.Value);
                emailBody = RegexReplace(emailBody, subString.Key, bodyValue);
                emailSubject = RegexReplace(emailSubject, subString.Key, subString.Value);
            }

            #endregion

            return new KeyValuePair<string, string>(emailSubject, emailBody);
        }

        /// <summary>
        /// key is the pattern and value the replacement text; Singleline lets a dot in the pattern
        /// also match a newline.
        /// </summary>
        private static String RegexReplace(String original, String key, String value)
        {
            return System.Text.RegularExpressions.Regex.Replace(original, key, value, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }

        #endregion
        #region Complex Properties
        #endregion
    }
}
