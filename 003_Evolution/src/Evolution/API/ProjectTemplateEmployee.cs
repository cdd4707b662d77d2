/*
 * Maps one project-template employee assignment row to an Entity Framework entity that links a
 * template to an employee and records the kind of assignment. Each scalar setter wraps its store
 * in ReportPropertyChanging and ReportPropertyChanged, so the framework's change tracking and the
 * PropertyChanging and PropertyChanged events see every write. The Template and Employee
 * navigation properties keep no fields of their own; they read and write the two associations
 * through the entity's RelationshipManager. DataContract with IsReference keeps object identity
 * when a graph is serialized, so a template and its assignments can point at each other without
 * looping. The three overrides at the end accept every state.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// An employee that a project template assigns, with the kind of assignment (table ProjectTemplateUsers).
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ProjectTemplateEmployee")]
    public partial class ProjectTemplateEmployee : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter skips the whole notify-and-store sequence when the new value
        /// equals the current one, so assigning the same ID again raises no events and touches no
        /// tracking state.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only the key setter has this guard. The other setters report a change even when
                // the value is the same, and that counts as a property change for tracking.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// Required timestamp. Neither the setter nor Saving fills it in, so it stays
        /// DateTime.MinValue until a caller assigns it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                // The changing/changed pair must bracket the assignment in this order, because the
                // tracker reads the old value on the first call and the new value on the second.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable; null stores an empty column, and the setter accepts it like any other value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        /// <summary>
        /// Scalar copy of the template link. This setter changes only the column value and does not
        /// go through the RelationshipManager.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> TemplateID
        {
            get
            {
                return this._TemplateID;
            }
            set
            {
                this.ReportPropertyChanging("TemplateID");
                this._TemplateID = StructuralObject.SetValidValue(value, "TemplateID");
                this.ReportPropertyChanged("TemplateID");
            }
        }
        private Nullable<global::System.Guid> _TemplateID;

        /// <summary>
        /// Required assignment kind.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::Evolution.API.TaskAssigneeTypes Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // Enum values go straight to the field without SetValidValue, so any underlying
                // integer, named or not, is stored as given.
                this._Type = value;
                this.ReportPropertyChanged("Type");
            }
        }
        private global::Evolution.API.TaskAssigneeTypes _Type;

        /// <summary>
        /// Nullable scalar copy of the employee link; null is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private Nullable<global::System.Guid> _EmployeeID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this property out of XML and SOAP output, while DataMember
        /// keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplate")]
        public ProjectTemplate Template
        {
            get
            {
                // The association name needs the "Callator." namespace prefix and the role name
                // given in the attribute above; a mismatch makes the relationship lookup fail at
                // run time. The result is null when the reference is not loaded or not set.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplate").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplate").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, so callers can test IsLoaded or call Load,
        /// and data-contract serialization can carry it. Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<ProjectTemplate> TemplateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplate");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; a
                // non-null one is handed to InitializeRelatedReference, which is how a
                // deserialized reference is attached again.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplate", value);
                }
            }
        }

        /// <summary>
        /// Second association, to the assigned employee; it follows the same lookup and null-result
        /// rules as Template.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectTemplateUsers_Users", "Employee")]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_ProjectTemplateUsers_Users", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_ProjectTemplateUsers_Users", "Employee").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the employee association. As with TemplateReference, assigning null
        /// does nothing.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.FK_ProjectTemplateUsers_Users", "Employee");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.FK_ProjectTemplateUsers_Users", "Employee", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Empty override: calling Refresh does not reload any state.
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

        /// <summary>
        /// Always reports Valid, so no field is checked here, including null TemplateID or
        /// EmployeeID.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
