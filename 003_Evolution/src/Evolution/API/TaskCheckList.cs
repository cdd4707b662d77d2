/*
 * Defines a checklist item entity that belongs to a task, mapped through Entity Framework entity
 * attributes and data-contract serialization, holding scalar columns plus references to one task
 * and two employees. Items come from one of two factories: one fills the key, task, subject, entry
 * time and entering employee and adds the item to a container; the other sets each required column
 * from its arguments and attaches nothing. Saving checks an item before it is stored, records one
 * error per failed rule through AddError, and returns Invalid if any rule failed. Each property
 * setter reports the change to the entity tracker before and after storing the value.
 */
using System;

namespace Evolution.API
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName = "Callator", Name = "TaskCheckList")]
    [global::System.Runtime.Serialization.DataContract(IsReference = true)]
    public partial class TaskCheckList: CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Overrides the base hook with an empty body, so refreshing a checklist item does no extra
        /// work here.
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// There is no post-save work for this entity, so it always reports success whatever was
        /// stored.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Runs every rule, even after an earlier one fails, so the caller receives all field
        /// errors at once instead of only the first.
        /// </summary>
        public override ValidationResults Saving()
        {
            // Starts as Valid and can only move to Invalid; no later check sets it back, so one
            // failure decides the result.
            ValidationResults result = ValidationResults.Valid;
    		// The subject is checked through Caltanex.Validation.Empty, not a null test, so whatever
    		// that helper treats as empty is rejected along with null.
    		if (Caltanex.Validation.Empty(Subject))
    		{
    			AddError("Subject","Please enter a subject");
    			result = ValidationResults.Invalid;
    		}
    
    		// A completion needs both halves: an employee ID without a date fails here, and the
    		// next check catches a date without an employee. Both null means not completed, and
    		// both set means completed; both pass.
    		if (CompletedByID.HasValue && !CompletedOn.HasValue)
    		{
    			AddError("CompletedOn","Please enter a completion Date");
    			result = ValidationResults.Invalid;
    		}
    		if (CompletedOn.HasValue && !CompletedByID.HasValue)
    		{
    			AddError("CompletedByID","Please enter a completed by");
    			result = ValidationResults.Invalid;
    		}
    		// Guid.Empty is what an unset Guid holds, so this catches an item from the first
    		// factory when no current employee was available to fill EnteredByID.
    		if (EnteredByID == Guid.Empty)
    		{
    			AddError("EnteredByID","Please enter a valid Employee");
    			result = ValidationResults.Invalid;
    		}		
    		// DateTime.MinValue is the default of an unassigned DateTime, so this rejects an item
    		// whose entry time was never set; the first factory always sets it to UtcNow.
    		if (EnteredOn == DateTime.MinValue)
    		{
    			AddError("EnteredOn","Please enter a valid entered on date");
    			result = ValidationResults.Invalid;
    		}		
    		// For example, a blank subject and a missing EnteredByID add two errors and return
    		// Invalid; no failures return Valid.
    		return result;
        }
        
        #region ToString override
        /// <summary>
        /// Returns the raw Subject, which can be null on an item built without going through the
        /// Subject setter.
        /// </summary>
        public override string ToString()
        {
            return Subject;
        }
        #endregion

        /// <summary>
        /// Create a new TaskCheckList object.
        /// </summary>
        /// <param name="TaskID">Initial value of TaskID.</param>
        /// <param name="DataContext">Container the new object is added to.</param>
        /// <param name="Subject">Initial value of Subject.</param>
        public static TaskCheckList CreateTaskCheckList(global::System.Guid TaskID, Evolution.API.CallatorContainer DataContext, string Subject = "")
        {
    		// Builds an item that is ready to edit and already in the container; Modified is left
    		// at its default and is not checked by Saving.
    		TaskCheckList obj = new TaskCheckList();
    		try
    		{
    			// The property assignments below run inside BeginEdit, and the finally block makes
    			// sure EndEdit runs even if a step throws.
    			obj.BeginEdit();
    			// The key comes from Database.NewGuid rather than a caller value, so each call
    			// makes a new ID.
    			obj.ID = Evolution.API.Database.NewGuid();
    			obj.TaskID = TaskID;
    			obj.Subject = Subject;
    			// Stored in UTC, so callers that show EnteredOn must convert it to local time
    			// themselves.
    			obj.EnteredOn = System.DateTime.UtcNow;
    			// With no current employee, EnteredByID stays Guid.Empty and Saving will reject
    			// the item until someone sets it.
    			if (Evolution.API.CurrentUser.Employee != null)
    				obj.EnteredByID = Evolution.API.CurrentUser.Employee.ID;
    			
    			// Adding to the container before returning means the caller does not add it again;
    			// if this call throws, the exception reaches the caller after EndEdit runs.
    			DataContext.AddToTaskCheckLists(obj);
    			// The flag is cleared before EndEdit runs in the finally block, so EndEdit sees
    			// the item as no longer being updated.
    			obj._Updating = false;
    			return obj;
    		}
    		finally
    		{
    			// Runs on both the normal return and the exception path, so every BeginEdit above
    			// is matched by exactly one EndEdit.
    			obj.EndEdit();
    		}
        }

        /// <summary>
        /// Create a new TaskCheckList object.
        /// </summary>
        /// <param name="id">Initial value of ID.</param>
        /// <param name="modified">Initial value of Modified.</param>
        /// <param name="taskID">Initial value of TaskID.</param>
        /// <param name="subject">Initial value of Subject.</param>
        /// <param name="enteredByID">Initial value of EnteredByID.</param>
        /// <param name="enteredOn">Initial value of EnteredOn.</param>
        public static TaskCheckList CreateTaskCheckList(global::System.Guid id, global::System.DateTime modified, global::System.Guid taskID, global::System.String subject, global::System.Guid enteredByID, global::System.DateTime enteredOn)
        {
            // Unlike the other factory, this one neither wraps the assignments in
            // BeginEdit/EndEdit nor adds the item to a container, and it takes every value as
            // given, including an empty Guid or MinValue date.
            TaskCheckList taskCheckList = new TaskCheckList();
            taskCheckList.ID = id;
            taskCheckList.Modified = modified;
            taskCheckList.TaskID = taskID;
            taskCheckList.Subject = subject;
            taskCheckList.EnteredByID = enteredByID;
            taskCheckList.EnteredOn = enteredOn;
            return taskCheckList;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter skips an equal value; setting the same ID again raises no
                // change events, while the other setters report a change every time.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // For a value type, SetValidValue hands back the value after the entity
                    // framework's check, so the field gets what was passed in.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        /// <summary>
        /// These partial hooks do nothing unless another part of the partial class implements them;
        /// they run before and after the tracker notifications.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reports a change even when the new time equals the stored one, because there is
                // no equality test here.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // A null ModifiedByID is allowed, matching IsNullable=true on the attribute, and
                // is stored as given.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                // TaskID is set independently of the Task navigation property below; this setter
                // does not touch that reference.
                OnTaskIDChanging(value);
                ReportPropertyChanging("TaskID");
                _TaskID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "TaskID");
                ReportPropertyChanged("TaskID");
                OnTaskIDChanged();
            }
        }
        private global::System.Guid _TaskID;
        partial void OnTaskIDChanging(global::System.Guid value);
        partial void OnTaskIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                OnSubjectChanging(value);
                ReportPropertyChanging("Subject");
                // The false argument marks Subject as non-nullable, so the entity framework
                // rejects null with an exception here, before Saving ever runs; an empty string
                // passes this check.
                _Subject = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Subject");
                ReportPropertyChanged("Subject");
                OnSubjectChanged();
            }
        }
        private global::System.String _Subject;
        partial void OnSubjectChanging(global::System.String value);
        partial void OnSubjectChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Guid EnteredByID
        {
            get
            {
                return _EnteredByID;
            }
            set
            {
                // A Guid.Empty value is accepted by this setter and is only rejected later, in
                // Saving.
                OnEnteredByIDChanging(value);
                ReportPropertyChanging("EnteredByID");
                _EnteredByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EnteredByID");
                ReportPropertyChanged("EnteredByID");
                OnEnteredByIDChanged();
            }
        }
        private global::System.Guid _EnteredByID;
        partial void OnEnteredByIDChanging(global::System.Guid value);
        partial void OnEnteredByIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime EnteredOn
        {
            get
            {
                return _EnteredOn;
            }
            set
            {
                // DateTime.MinValue is accepted here and is only rejected later, in Saving.
                OnEnteredOnChanging(value);
                ReportPropertyChanging("EnteredOn");
                _EnteredOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "EnteredOn");
                ReportPropertyChanged("EnteredOn");
                OnEnteredOnChanged();
            }
        }
        private global::System.DateTime _EnteredOn;
        partial void OnEnteredOnChanging(global::System.DateTime value);
        partial void OnEnteredOnChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Guid> CompletedByID
        {
            get
            {
                return _CompletedByID;
            }
            set
            {
                // Kept paired with CompletedOn by Saving, not by this setter, so the two can
                // disagree until a save is tried.
                OnCompletedByIDChanging(value);
                ReportPropertyChanging("CompletedByID");
                _CompletedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompletedByID");
                ReportPropertyChanged("CompletedByID");
                OnCompletedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CompletedByID;
        partial void OnCompletedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnCompletedByIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.DateTime> CompletedOn
        {
            get
            {
                return _CompletedOn;
            }
            set
            {
                // Setting this alone leaves the item invalid until CompletedByID is also set, as
                // checked in Saving.
                OnCompletedOnChanging(value);
                ReportPropertyChanging("CompletedOn");
                _CompletedOn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "CompletedOn");
                ReportPropertyChanged("CompletedOn");
                OnCompletedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _CompletedOn;
        partial void OnCompletedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnCompletedOnChanged();

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_TaskCheckList_Tasks", "Task")]
        [global::System.Runtime.Serialization.DataMember()]
        public Evolution.API.Task Task
        {
            get
            {
                // Returns the Value of the relationship reference, which is null when the related
                // task is not loaded or not set.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Task>("Callator.FK_TaskCheckList_Tasks", "Task").Value;
            }
            // Assigning through the reference's Value lets the relationship manager update the
            // link on both ends.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Task>("Callator.FK_TaskCheckList_Tasks", "Task").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Task> TaskReference
        {
            get
            {
                // Gives the reference object itself, so callers can load the task or check whether
                // it is loaded without reading Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Task>("Callator.FK_TaskCheckList_Tasks", "Task");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept instead of being
                // replaced.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Task>("Callator.FK_TaskCheckList_Tasks", "Task", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeTaskCheckList", "Employee")]
        [global::System.Runtime.Serialization.DataMember()]
        public Evolution.API.Employee EnteredBy
        {
            get
            {
                // Uses the EmployeeTaskCheckList relationship; it is separate from the EnteredByID
                // column shown above.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList", "Employee").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList", "Employee").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Employee> EnteredByReference
        {
            get
            {
                // Exposes the entering employee's reference object for explicit loading or
                // inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList", "Employee");
            }
            set
            {
                // Null is skipped here too; only a real reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList", "Employee", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeTaskCheckList1", "Employee")]
        [global::System.Runtime.Serialization.DataMember()]
        public Evolution.API.Employee CompletedBy
        {
            get
            {
                // Uses the EmployeeTaskCheckList1 relationship, which is distinct from the
                // entering employee's relationship even though both point to Employee.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList1", "Employee").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList1", "Employee").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Evolution.API.Employee> CompletedByReference
        {
            get
            {
                // Exposes the completing employee's reference object; reading Value on it gives
                // null while the item is not completed or the employee is not loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList1", "Employee");
            }
            set
            {
                // Null is ignored, as in the other reference setters, so this cannot clear the
                // completing employee's reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Employee>("Callator.EmployeeTaskCheckList1", "Employee", value);
                }
            }
        }
        #endregion
    }
}
