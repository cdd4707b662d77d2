/*
 * Maps one row linking an employee to a task as an Entity Framework entity, with an assignee type,
 * a new flag, a last-viewed time and an estimated time. Scalar properties keep their values in
 * private fields and wrap each write in the change-tracking notifications. The Task and Employee
 * properties read and write through the relationship manager instead. The factories that take a
 * Task give the row a fresh ID, attach it to the task, seed defaults and add it to the task's data
 * context; the overload that also takes an employee ID builds on the single-argument one. Saving
 * rejects a row whose EmployeeID is still empty.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// The EDM type mapping ties the class to the Callator model, and IsReference on the data
    /// contract preserves object identity, so a task and its assignees that point at each other are
    /// serialized once each.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "Callator", Name = "TaskEmployee")]
    [DataContract(IsReference = true)]
    public class TaskEmployee : CallatorObject, ICallatorObject
    {
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private Guid _TaskID;
        private Guid _EmployeeID;
        private TaskAssigneeTypes _Type;
        private bool _isNew;
        private DateTime? _LastViewedOn;
        /// <summary>
        /// Nullable in the model, but the Task-based factories write 0 here, so only rows built
        /// another way start with no estimate.
        /// </summary>
        private double? _EstTime;

        /// <summary>
        /// Each non-nullable scalar goes through its public setter, so every assignment raises the
        /// notifications; the instance is not added to any context, and ModifiedByID, LastViewedOn
        /// and EstTime stay null.
        /// </summary>
        public static TaskEmployee CreateTaskEmployee(Guid id, DateTime modified, Guid taskID, Guid employeeID, TaskAssigneeTypes type, bool isNew)
        {
            return new TaskEmployee { ID = id, Modified = modified, TaskID = taskID, EmployeeID = employeeID, Type = type, isNew = isNew };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // Only ID skips the notifications when the value is unchanged; every other setter
                // below reports a change even when the same value is written again.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public Guid TaskID
        {
            get { return _TaskID; }
            set
            {
                ReportPropertyChanging("TaskID");
                _TaskID = StructuralObject.SetValidValue(value, "TaskID");
                ReportPropertyChanged("TaskID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public Guid EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public TaskAssigneeTypes Type
        {
            get { return _Type; }
            set
            {
                ReportPropertyChanging("Type");
                // The enum goes through SetValidValue as a byte and is then cast back, so the
                // value must fit in a byte, the same form that bType exposes.
                _Type = (TaskAssigneeTypes)StructuralObject.SetValidValue((byte)value, "Type");
                ReportPropertyChanged("Type");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool isNew
        {
            get { return _isNew; }
            set
            {
                ReportPropertyChanging("isNew");
                _isNew = StructuralObject.SetValidValue(value, "isNew");
                ReportPropertyChanged("isNew");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public DateTime? LastViewedOn
        {
            get { return _LastViewedOn; }
            set
            {
                ReportPropertyChanging("LastViewedOn");
                _LastViewedOn = StructuralObject.SetValidValue(value, "LastViewedOn");
                ReportPropertyChanged("LastViewedOn");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public double? EstTime
        {
            get { return _EstTime; }
            set
            {
                ReportPropertyChanging("EstTime");
                _EstTime = StructuralObject.SetValidValue(value, "EstTime");
                ReportPropertyChanged("EstTime");
            }
        }

        /// <summary>
        /// Included in data-contract serialization but left out of XML and SOAP serialization;
        /// Employee below carries the same three attributes.
        /// </summary>
        [DataMember]
        [SoapIgnore]
        [XmlIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskUsers_Tasks", "Task")]
        public Task Task
        {
            // There is no backing field: the related Task is read through the FK_TaskUsers_Tasks
            // association, and writing it leaves the scalar TaskID untouched in this class.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskUsers_Tasks", "Task").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskUsers_Tasks", "Task").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Task> TaskReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskUsers_Tasks", "Task"); }
            set
            {
                // A null assignment is ignored and the current reference stays in place; a
                // non-null one is bound to this entity under the same association and role, which
                // is also the pattern EmployeeReference follows.
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Task>("Callator.FK_TaskUsers_Tasks", "Task", value);
            }
        }

        [DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskUsers_Users", "Employee")]
        [SoapIgnore]
        [XmlIgnore]
        public Employee Employee
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_TaskUsers_Users", "Employee").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_TaskUsers_Users", "Employee").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Employee> EmployeeReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_TaskUsers_Users", "Employee"); }
            set
            {
                if (value != null)
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_TaskUsers_Users", "Employee", value);
            }
        }

        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bType
        {
            // Byte view of Type for data binding; the setter goes through Type, so writes to bType
            // still raise the change notifications.
            get { return (byte)Type; }
            set { Type = (TaskAssigneeTypes)value; }
        }

        public static TaskEmployee CreateTaskEmployee(Task t)
        {
            TaskEmployee taskUser = new TaskEmployee();
            // The key is set first, while the object is still detached from any context.
            taskUser.ID = Database.NewGuid();
            // Relates the task through the relationship manager; TaskID is not assigned directly
            // here.
            taskUser.Task = t;
            // These defaults are written straight to the fields and bypass the setters, so no
            // notifications are raised for EstTime 0, isNew true and the Worker type.
            taskUser._EstTime = 0;
            taskUser._isNew = true;

            taskUser._Type = TaskAssigneeTypes.Worker;

            // Requires t.DataContext to be non-null; from here the row is part of that context.
            t.DataContext.AddToTaskEmployees(taskUser);

            // _Updating is cleared once setup is done, and the two-argument overload relies on
            // this state when it takes over.
            taskUser._Updating = false;

            return taskUser;
        }


        public static TaskEmployee CreateTaskEmployee(Task t, Guid EmployeeID)
        {
            var taskUser = CreateTaskEmployee(t);
            // Raises _Updating only while EmployeeID is written through its public setter, then
            // clears it again before returning, so the object leaves in the same state as after
            // the single-argument factory.
            taskUser._Updating = true;

            taskUser.EmployeeID = EmployeeID;

            t.DataContext.AddToTaskEmployees(taskUser);
            taskUser._Updating = false;


            return taskUser;
        }

        /// <summary>
        /// This method is called every time the object is added to or restored in an System.Data.Objects.ObjectContext.
        /// </summary>
        public override void Refresh()
        {
        }


        /// <summary>
        /// This method allows you to Validate Item before it saves to database
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;

            // Example: a row made by CreateTaskEmployee(t) without an employee keeps EmployeeID at
            // Guid.Empty, so an error is recorded against EmployeeID and Invalid is returned;
            // result starts Valid and this check only ever moves it to Invalid.
            if (EmployeeID == Guid.Empty)
            {
                AddError("EmployeeID", "Please enter a valid Employee");
                result = ValidationResults.Invalid;
            }
            return result;
        }


        /// <summary>
        /// This method allows you to Run Code after item is saved
        /// </summary>
        public override UpdateResults Saved()
        {
            // No post-save work exists here; the result is always Successfull.
            return UpdateResults.Successfull;
        }
    }
}
