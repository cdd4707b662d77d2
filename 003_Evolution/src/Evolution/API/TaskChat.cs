/*
 * Defines a chat message entity attached to a task. It is mapped through Entity Framework
 * attributes to the Callator model's TaskChat type and linked to its Task by the
 * FK_TaskMemos_Tasks relationship. Each scalar property writes its private backing field between
 * ReportPropertyChanging and ReportPropertyChanged, and StructuralObject.SetValidValue enforces
 * nullability on the way in. New messages come from CreateTaskChat(Task), which fills in defaults,
 * relates the task and registers the entity with the task's DataContext. Saving checks that an
 * author and a message are present, and Saved always reports success.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// DataContract(IsReference=true) makes data contract serialization keep object identity, so
    /// the cycle between a message and its Task can round-trip.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="TaskChat")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class TaskChat : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields are normally written through the property setters. CreateTaskChat(Task)
        /// assigns _Date, _Message and _New directly, so no change notifications are raised for
        /// those three.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _EmployeeID;
        private System.Guid _TaskID;
        private System.DateTime _Date;
        private string _Message;
        private bool _New;
    
        /// <summary>
        /// Sets every non-nullable member through its setter, so each assignment raises change
        /// notifications. ModifiedByID and Task are left unset. A null message makes the Message
        /// setter throw, because that member is declared non-nullable.
        /// </summary>
        public static TaskChat CreateTaskChat(global::System.Guid id, global::System.DateTime modified, global::System.Guid employeeID, global::System.Guid taskID, global::System.DateTime date, global::System.String message, global::System.Boolean @new)
        {
            return new TaskChat() { ID = id, Modified = modified, EmployeeID = employeeID, TaskID = taskID, Date = date, Message = message, New = @new };
        }
    
        [EdmScalarProperty(EntityKeyProperty=true,IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only ID skips identical values: assigning the same Guid raises no notifications.
                // Every other setter here reports a change even when the value is unchanged.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                ReportPropertyChanged("EmployeeID");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.Guid TaskID
        {
            get
            {
                return _TaskID;
            }
            set
            {
                ReportPropertyChanging("TaskID");
                _TaskID = StructuralObject.SetValidValue(value, "TaskID");
                ReportPropertyChanged("TaskID");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                ReportPropertyChanging("Message");
                // The false argument marks Message as non-nullable, so SetValidValue throws a
                // ConstraintException for null. An empty string passes here, and any further
                // emptiness check happens only in Saving.
                _Message = StructuralObject.SetValidValue(value, false, "Message");
                ReportPropertyChanged("Message");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.Boolean New
        {
            get
            {
                return _New;
            }
            set
            {
                ReportPropertyChanging("New");
                _New = StructuralObject.SetValidValue(value, "New");
                ReportPropertyChanged("New");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization. The getter returns the reference's
        /// Value, which is null when no task is related or the task has not been loaded.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_TaskMemos_Tasks", "Task")]
        public Task Task
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMemos_Tasks", "Task").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMemos_Tasks", "Task").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Task> TaskReference
        {
            get
            {
               return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Task>("Callator.FK_TaskMemos_Tasks", "Task");
            }
            set
            {
                // A null value is ignored, which leaves the existing reference in place. A
                // non-null value is handed to InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Task>("Callator.FK_TaskMemos_Tasks", "Task", value);
                }
            }
        }
   
        public override void Refresh() { }
        /// <summary>
        /// Both checks always run, so errors accumulate. With an empty EmployeeID and an empty
        /// Message, AddError is called twice and Invalid is returned. With both present, Valid is
        /// returned and nothing is added.
        /// </summary>
        public override ValidationResults Saving()
        {
            var valid = ValidationResults.Valid;
            if (EmployeeID == Guid.Empty)
            {
                AddError("EmployeeID", "Please enter a valid Entered By");
                valid = ValidationResults.Invalid;
            }

            if (Caltanex.Validation.Empty(Message))
            {
                AddError("Message", "Please enter a message");
                valid = ValidationResults.Invalid;
            }
            return valid;
        }

        public override UpdateResults Saved()
        {
 	        return UpdateResults.Successfull;
        }

        public static TaskChat CreateTaskChat(Task t)
        {
            var mr = new TaskChat();
            // The key comes from Database.NewGuid and goes through the ID setter. The field starts
            // as Guid.Empty, so a non-empty Guid raises change notifications.
            mr.ID = Database.NewGuid();
            mr._Date = DateTime.UtcNow;
            mr._Message = string.Empty;
            // Without a current employee, EmployeeID stays Guid.Empty, and Saving reports the
            // Entered By error until an author is assigned.
            if (CurrentUser.Employee != null)
                mr.EmployeeID = CurrentUser.Employee.ID;
            mr._New = true;
            // t must be non-null: assigning a null Task is accepted here, but t.DataContext is
            // dereferenced on the next line and would throw NullReferenceException.
            mr.Task = t;
            t.DataContext.AddToTaskMemos(mr);
            // _Updating is cleared last, after the defaults, the task relation and the context
            // registration are all in place.
            mr._Updating = false;

            return mr;
        }
    }
}
