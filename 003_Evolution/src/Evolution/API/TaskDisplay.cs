/*
 * Maps a task record of the Callator model, TaskDisplay. It holds a task's subject, category,
 * dates, progress, status, priority and rank, plus an EmployeeID, a Role, a LastViewedOn date, an
 * isNew flag and text fields for employees, guests and projects. Every property uses the same
 * setter pattern as the other entities: report the change, pass the value through
 * StructuralObject.SetValidValue, store it. Status, Priority and Role pass through a Byte
 * conversion, and bStatus, bPriority and bRole expose their byte forms for binding. Saving always
 * returns Invalid and Saved always returns Failed, so no save of this type is reported as
 * successful.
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
    /// Unlike TaskChat and TaskContact, this entity declares no navigation property and no factory
    /// that registers it with a DataContext.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="TaskDisplay")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class TaskDisplay : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// String fields and the nullable Guid, DateTime and decimal fields start as null.
        /// PercentComplete, Status, Priority and Role start at zero until assigned.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Subject;
        private string _Category;
        private Nullable<System.DateTime> _DueDate;
        private Nullable<System.DateTime> _StartDate;
        private Nullable<System.DateTime> _CompletedOn;
        private Nullable<System.DateTime> _EstCompleteDate;
        private byte _PercentComplete;
        private TaskStatuses _Status;
        /// <summary>
        /// Employees, Guests and Projects are plain strings mapped as nullable columns rather than
        /// relationships, and this class never parses them.
        /// </summary>
        private string _Employees;
        private string _Guests;
        private string _Projects;
        private Priorities _Priority;
        private Nullable<decimal> _Rank;
        private bool _isNew;
        private System.Guid _EmployeeID;
        private Nullable<System.DateTime> _LastViewedOn;
        private TaskAssigneeTypes _Role;
    
        /// <summary>
        /// Assigns only the non-nullable members, each through its setter. ModifiedByID, Subject,
        /// Category, the four schedule dates, the three text fields, Rank and LastViewedOn stay
        /// null. For example, passing 40 for percentComplete and true for isNew gives
        /// PercentComplete 40 and isNew true, with DueDate still null.
        /// </summary>
        public static TaskDisplay CreateTaskDisplay(global::System.Guid id, global::System.DateTime modified, global::System.Byte percentComplete, global::Evolution.API.TaskStatuses status, global::Evolution.API.Priorities priority, global::System.Boolean isNew, global::System.Guid employeeID, global::Evolution.API.TaskAssigneeTypes role)
        {
            return new TaskDisplay() { ID = id, Modified = modified, PercentComplete = percentComplete, Status = status, Priority = priority, isNew = isNew, EmployeeID = employeeID, Role = role };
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
                // A same-value ID raises nothing. If CreateTaskDisplay is given Guid.Empty as id,
                // the field already holds Guid.Empty, so no notifications fire.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public global::System.String Subject
        {
            get
            {
                return _Subject;
            }
            set
            {
                ReportPropertyChanging("Subject");
                // The true argument marks Subject as nullable, so null is stored without error.
                // Category, Employees, Guests and Projects use the same flag.
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, true, "Category");
                ReportPropertyChanged("Category");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                ReportPropertyChanging("DueDate");
                // Dates are stored as given. Nothing here orders StartDate, DueDate,
                // EstCompleteDate and CompletedOn against each other.
                _DueDate = StructuralObject.SetValidValue(value, "DueDate");
                ReportPropertyChanged("DueDate");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value, "StartDate");
                ReportPropertyChanged("StartDate");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> CompletedOn
        {
            get
            {
                return _CompletedOn;
            }
            set
            {
                ReportPropertyChanging("CompletedOn");
                _CompletedOn = StructuralObject.SetValidValue(value, "CompletedOn");
                ReportPropertyChanged("CompletedOn");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> EstCompleteDate
        {
            get
            {
                return _EstCompleteDate;
            }
            set
            {
                ReportPropertyChanging("EstCompleteDate");
                _EstCompleteDate = StructuralObject.SetValidValue(value, "EstCompleteDate");
                ReportPropertyChanged("EstCompleteDate");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::System.Byte PercentComplete
        {
            get
            {
                return _PercentComplete;
            }
            set
            {
                ReportPropertyChanging("PercentComplete");
                // There is no range check: the byte type accepts 0 to 255, and nothing caps the
                // value at 100. A value such as 150 is stored as given.
                _PercentComplete = StructuralObject.SetValidValue(value, "PercentComplete");
                ReportPropertyChanged("PercentComplete");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::Evolution.API.TaskStatuses Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // Cast to Byte for validation and back to TaskStatuses. Priority and Role repeat
                // this conversion with their own enums.
                _Status = (TaskStatuses)StructuralObject.SetValidValue((Byte)value, "Status");
                ReportPropertyChanged("Status");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public global::System.String Employees
        {
            get
            {
                return _Employees;
            }
            set
            {
                ReportPropertyChanging("Employees");
                _Employees = StructuralObject.SetValidValue(value, true, "Employees");
                ReportPropertyChanged("Employees");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        [DataMember()]
        public global::System.String Guests
        {
            get
            {
                return _Guests;
            }
            set
            {
                ReportPropertyChanging("Guests");
                _Guests = StructuralObject.SetValidValue(value, true, "Guests");
                ReportPropertyChanged("Guests");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public global::System.String Projects
        {
            get
            {
                return _Projects;
            }
            set
            {
                ReportPropertyChanging("Projects");
                _Projects = StructuralObject.SetValidValue(value, true, "Projects");
                ReportPropertyChanged("Projects");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::Evolution.API.Priorities Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                ReportPropertyChanging("Priority");
                _Priority = (Priorities)StructuralObject.SetValidValue((Byte)value, "Priority");
                ReportPropertyChanged("Priority");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public Nullable<global::System.Decimal> Rank
        {
            get
            {
                return _Rank;
            }
            set
            {
                ReportPropertyChanging("Rank");
                // Rank is a nullable decimal, so null is accepted and stays distinct from zero.
                _Rank = StructuralObject.SetValidValue(value, "Rank");
                ReportPropertyChanged("Rank");
            }
        }
    
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        [DataMember()]
        public global::System.Boolean isNew
        {
            get
            {
                return _isNew;
            }
            set
            {
                ReportPropertyChanging("isNew");
                // The name string passed to ReportPropertyChanging and ReportPropertyChanged must
                // match the property, so renaming isNew means changing these strings as well.
                _isNew = StructuralObject.SetValidValue(value, "isNew");
                ReportPropertyChanged("isNew");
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
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=true)]
        public Nullable<global::System.DateTime> LastViewedOn
        {
            get
            {
                return _LastViewedOn;
            }
            set
            {
                ReportPropertyChanging("LastViewedOn");
                _LastViewedOn = StructuralObject.SetValidValue(value, "LastViewedOn");
                ReportPropertyChanged("LastViewedOn");
            }
        }
    
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false,IsNullable=false)]
        public global::Evolution.API.TaskAssigneeTypes Role
        {
            get
            {
                return _Role;
            }
            set
            {
                ReportPropertyChanging("Role");
                // Role uses TaskAssigneeTypes, the same enum as TaskContact.Type, with the same
                // Byte round trip.
                _Role = (TaskAssigneeTypes)StructuralObject.SetValidValue((Byte)value, "Role");
                ReportPropertyChanged("Role");
            }
        }
    
    
        /// <summary>
        /// Each byte view's getter casts the enum to byte, and its setter casts back and goes
        /// through the enum property. Setting bStatus therefore raises the Status notifications.
        /// The cast does not check that the byte names a defined enum member, so an undefined value
        /// is stored as given.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bStatus
        {
            get { return (byte)this.Status; }
            set { this.Status = (Evolution.API.TaskStatuses)value; }
        }

        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bPriority
        {
            get { return (byte)this.Priority; }
            set { this.Priority = (Evolution.API.Priorities)value; }
        }

        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bRole
        {
            get { return (byte)this.Role; }
            set { this.Role = (Evolution.API.TaskAssigneeTypes)value; }
        }

        public override void Refresh() { }
        /// <summary>
        /// Saved returns Failed no matter what state the record is in.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Failed;
        }
        /// <summary>
        /// Saving returns Invalid without calling AddError, so a rejected save of this type carries
        /// no per-field message.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Invalid;
        }
    }
}
