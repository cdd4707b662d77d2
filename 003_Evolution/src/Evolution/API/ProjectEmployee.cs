/*
 * Defines an Entity Framework entity that assigns an employee to a project with an assignee type,
 * a bill rate and an optional time estimate. Project and Employee are reached through the
 * relationship manager. Setting EmployeeID calls OnEmployeeIDChanged, which copies a rate from the
 * employee's default schedule availability that is current today, but only when no rate is set
 * yet. The project-based factory creates a Worker row with a zero rate and an empty employee and
 * registers it in the project's context and Employees collection. It clears _Updating last, so
 * rate derivation is active once an employee is chosen. Saving refuses rows whose EmployeeID is
 * still empty.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API
{
    #region Contexts
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectEmployee")]
    [DataContract(IsReference=true)]
    public class ProjectEmployee:CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// EmployeeID is assigned through its setter before BillRate. Any rate that
        /// OnEmployeeIDChanged derives at that point is then overwritten by the billRate argument
        /// assigned afterwards.
        /// </summary>
        public static ProjectEmployee CreateProjectEmployee(global::System.Guid id, global::System.DateTime modified, global::System.Guid projectID, global::System.Guid employeeID, global::Evolution.API.TaskAssigneeTypes type, decimal billRate)
        {
            ProjectEmployee projectEmployee = new ProjectEmployee();
            projectEmployee.ID = id;
            projectEmployee.Modified = modified;
            projectEmployee.ProjectID = projectID;
            projectEmployee.EmployeeID = employeeID;
            projectEmployee.Type = type;
            projectEmployee.BillRate = billRate;
            return projectEmployee;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares before reporting a change.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProjectID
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
        private global::System.Guid _ProjectID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
                // Called on every assignment, even when the same ID is assigned again; the hook
                // itself decides whether to act.
                this.OnEmployeeIDChanged();
            }
        }
        private global::System.Guid _EmployeeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::Evolution.API.TaskAssigneeTypes Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // Stored as a byte column; any byte value casts into the enum, named or not.
                _Type = (global::Evolution.API.TaskAssigneeTypes) StructuralObject.SetValidValue((byte)value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }
        private global::Evolution.API.TaskAssigneeTypes _Type;

        /// <summary>
        /// Byte view of Type for data binding; writes go through Type and its change reports.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bType
        {
            get
            {
                return (byte)Type;
            }
            set
            {
                Type = (global::Evolution.API.TaskAssigneeTypes)value;
            }
        }


        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal BillRate
        {
            get
            {
                return _BillRate;
            }
            set
            {
                this.ReportPropertyChanging("BillRate");
                _BillRate = StructuralObject.SetValidValue(value, "BillRate");
                this.ReportPropertyChanged("BillRate");
            }
        }
        private decimal _BillRate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> EstTime
        {
            get
            {
                return _EstTime;
            }
            set
            {
                this.ReportPropertyChanging("EstTime");
                _EstTime = StructuralObject.SetValidValue(value, "EstTime");
                this.ReportPropertyChanged("EstTime");
            }
        }
        private Nullable<double> _EstTime;
        #endregion
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectUsers_Projects", "Project")]
        [DataMember()]
        public global::Evolution.API.Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectUsers_Projects", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectUsers_Projects", "Project").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectUsers_Projects", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectUsers_Projects", "Project", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectUsers_Users", "Employee")]
        [DataMember()]
        public global::Evolution.API.Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_ProjectUsers_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_ProjectUsers_Users", "Employee").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Employee>("Callator.FK_ProjectUsers_Users", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Employee>("Callator.FK_ProjectUsers_Users", "Employee", value);
                }
            }
        }

        #endregion

        #region Methods

        private void OnEmployeeIDChanged()
        {
            // While _Updating is set the hook does nothing, so setup code can assign EmployeeID
            // without pulling in a rate.
            if (_Updating) return;
            // Acts only when the Employee navigation is non-null and no rate is set. With BillRate
            // 30 nothing changes; with BillRate 0 and a current default availability rated 45, the
            // rate becomes 45. The Any test uses the same predicate as the First call inside it,
            // so First always finds a match, and .Value is safe because the predicate requires a
            // non-null rate.
            if ((Employee != null) && (BillRate == 0))
            {
                // the bill rate comes from the current availability of the employee's default schedule
                if (Employee.Schedules.Any(s => s.Default && s.Availabilities.Any(a => (a.From <= DateTime.Today) && ((a.To == null) || (a.To >= DateTime.Today)) && (a.BillRate != null))))
                {
                    // The check above accepts any default schedule with a matching availability,
                    // and this reads the default schedules in order. Among their availabilities the
                    // first one that is current today and has a rate wins; one from 1 Jan with no
                    // end date counts today, one ending yesterday does not.
                    BillRate = Employee.Schedules.Where(s => s.Default).SelectMany(s => s.Availabilities).First(a => (a.From <= DateTime.Today) && ((a.To == null) || (a.To >= DateTime.Today)) && (a.BillRate != null)).BillRate.Value;
                }
            }
        }


        /// <summary>
        /// Empty body, so calling it has no effect.
        /// </summary>
        public override void Refresh()
        {
        }



        /// <summary>
        /// Always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;
            // An empty EmployeeID, which is the state CreateProjectEmployee(Project) leaves, adds
            // an error under EmployeeID and returns Invalid.
            if (EmployeeID == Guid.Empty)
            {
                AddError("EmployeeID", "Please select an employee.");
                result = ValidationResults.Invalid;
            }
            return result;
        }

        /// <summary>
        /// Unlike the ProjectContact factory, this one sets the ID through the public setter, so a
        /// change report is raised for it. BillRate is left at 0 and EmployeeID at Guid.Empty.
        /// </summary>
        public static ProjectEmployee CreateProjectEmployee(Project project)
        {
            ProjectEmployee proj = new ProjectEmployee();
            proj.ID = Database.NewGuid();
            // The project must be non-null, because its DataContext and Employees are dereferenced
            // below.
            proj.Project = project;
            proj.Type = TaskAssigneeTypes.Worker;
            project.DataContext.AddToProjectEmployees(proj);
            // Registered with the context so it is added on save, then put in the project's
            // Employees collection so the project lists it at once.
            project.Employees.Add(proj);
            // With _Updating false from here on, a later EmployeeID assignment, with the Employee
            // navigation loaded, can fill BillRate.
            proj._Updating = false;
            return proj;
        }
        #endregion
    }
    #endregion
}
