/*
 * Maps a Role row onto a tracked object with the same setter pattern:
 * StructuralObject.SetValidValue checks the value, and ReportPropertyChanging and
 * ReportPropertyChanged bracket the write. Besides name and description it carries a nullable
 * Single rate and a required Boolean, WormansCompAveAll, which is the one non-key value CreateRole
 * demands. Four collections hang off a role: contact persons, employees, contracts and secondary
 * member roles. Each is read through the relationship manager by association name and end name.
 * The save hooks accept every state.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Common;
using System.Data.Objects;

namespace Evolution.API
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "Role")]
    public class Role : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Empty override; no state is reloaded.
        /// </summary>
        public override void Refresh()
        { }

        #region Event Handlers

        public override ValidationResults Saving()
        {
            // No checks run, so a Role with null Name, Description and WorkmansCompRate still
            // validates.
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new Role object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="wormansCompAveAll">Initial value of the WormansCompAveAll property.</param>
        public static Role CreateRole(global::System.Guid id, global::System.DateTime modified, global::System.Boolean wormansCompAveAll)
        {
            // The factory covers the non-nullable columns only. For example, CreateRole(id, now,
            // false) leaves Name, Description and WorkmansCompRate null.
            Role role = new Role();
            role.ID = id;
            role.Modified = modified;
            role.WormansCompAveAll = wormansCompAveAll;
            return role;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
		[DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Re-assigning the current key is skipped entirely, so no notification is raised
                // for it.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// There are no comments for Property Modified in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
		[DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reported on every assignment, with no equality check.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// There are no comments for Property ModifiedByID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                // A null Guid is accepted as is.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing true lets Name be null for a Role.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Null is allowed for Description as well.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Single> WorkmansCompRate
        {
            get
            {
                return _WorkmansCompRate;
            }
            set
            {
                // Stored as a nullable single-precision value; null is accepted and this setter
                // enforces no range.
                ReportPropertyChanging("WorkmansCompRate");
                _WorkmansCompRate = StructuralObject.SetValidValue(value, "WorkmansCompRate");
                ReportPropertyChanged("WorkmansCompRate");
            }
        }
        private Nullable<global::System.Single> _WorkmansCompRate;

        /// <summary>
        /// There are no comments for Property WormansCompAveAll in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Boolean WormansCompAveAll
        {
            get
            {
                return _WormansCompAveAll;
            }
            set
            {
                ReportPropertyChanging("WormansCompAveAll");
                // A bool cannot be null, so SetValidValue passes the value through; a Role built
                // with new holds false until it is set.
                _WormansCompAveAll = StructuralObject.SetValidValue(value, "WormansCompAveAll");
                ReportPropertyChanged("WormansCompAveAll");
            }
        }
        private global::System.Boolean _WormansCompAveAll;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Not written by XmlSerializer or SOAP formatting, but included in DataContract output.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RolesContactPerson", "ContactPerson")]
        public EntityCollection<ContactPerson> ContactPersons
        {
            get
            {
                // Reads the ContactPerson end of RolesContactPerson from the relationship manager
                // on each access. The collection is owned by this entity, so changes to it change
                // the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPerson>("Callator.RolesContactPerson", "ContactPerson");
            }
            set
            {
                // Null is ignored; other collections are bound to this role through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPerson>("Callator.RolesContactPerson", "ContactPerson", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RolesEmployee", "Employee")]
        public EntityCollection<Employee> Employees
        {
            get
            {
                // Uses the same lookup pattern through the RolesEmployee association. The
                // association and end names are plain strings the compiler does not check, so they
                // must match the Callator model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employee>("Callator.RolesEmployee", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employee>("Callator.RolesEmployee", "Employee", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RoleEmployeeContract", "EmployeeContract")]
        public EntityCollection<EmployeeContract> Contracts
        {
            get
            {
                // The property is named Contracts, but the model end is EmployeeContract on the
                // RoleEmployeeContract association; only the strings here decide which
                // relationship is read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContract>("Callator.RoleEmployeeContract", "EmployeeContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContract>("Callator.RoleEmployeeContract", "EmployeeContract", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersonRoles_Roles", "MemberPersonRole")]
        public EntityCollection<ContactPersonSecondaryRole> MemberPersonRoles
        {
            get
            {
                // The CLR type is ContactPersonSecondaryRole while the association end is called
                // MemberPersonRole, so renaming either side requires editing these strings, not
                // just the type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPersonSecondaryRole>("Callator.FK_MemberPersonRoles_Roles", "MemberPersonRole");
            }
            set
            {
                // As with the other collections, null leaves the current set in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPersonSecondaryRole>("Callator.FK_MemberPersonRoles_Roles", "MemberPersonRole", value);
                }
            }
        }

        #endregion
    }
}
