/*
 * Defines an Entity Framework entity that links a contact person to a project with an assignee
 * type. Scalar columns go through change-reporting setters, and the two related entities are
 * reached through the relationship manager. Two factories build instances. One fills every
 * required column from its arguments and touches no context. The other derives a new row from a
 * loaded Project, registers it in that project's DataContext and adds it to the project's
 * Contacts. Saving then rejects any row whose ContactPersonID is still empty, which is the state
 * the project-based factory leaves it in until a guest is chosen.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API
{
    #region Contexts
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectContact")]
    [DataContract(IsReference=true)]
    public class ProjectContact:CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Sets each required column through its public setter, so every assignment raises change
        /// reports. The new instance is attached to no context, and ModifiedByID stays null.
        /// </summary>
        public static ProjectContact CreateProjectContact(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactPersonID, global::System.Guid projectID, global::Evolution.API.TaskAssigneeTypes type)
        {
            ProjectContact projectContact = new ProjectContact();
            projectContact.ID = id;
            projectContact.Modified = modified;
            projectContact.ContactPersonID = contactPersonID;
            projectContact.ProjectID = projectID;
            projectContact.Type = type;
            return projectContact;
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
                // Only the key setter compares first: assigning the same ID does nothing and
                // reports nothing, while the setters below report even when the value is
                // unchanged.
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
        public global::System.Guid ContactPersonID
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
            }
        }
        private global::System.Guid _ContactPersonID;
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
        public global::Evolution.API.TaskAssigneeTypes Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                // The enum is stored as a byte column: it is narrowed for SetValidValue and cast
                // back, so any byte value is accepted, including one with no named member.
                _Type = (global::Evolution.API.TaskAssigneeTypes) StructuralObject.SetValidValue((byte)value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Byte view of Type for data binding; its setter goes through Type, so the same change
        /// reports fire.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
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


        private global::Evolution.API.TaskAssigneeTypes _Type;
        #endregion
        #region Navigation Properties

        /// <summary>
        /// Reads and writes the related ContactPerson through the relationship manager; the
        /// association and role strings must match the model, and the value is null while the
        /// reference is not loaded.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectMembers_MemberPersons", "ContactPerson")]
        [DataMember()]
        public global::Evolution.API.ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectMembers_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectMembers_MemberPersons", "ContactPerson").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectMembers_MemberPersons", "ContactPerson");
            }
            set
            {
                // Assigning null is ignored and leaves the existing reference in place; only a
                // non-null reference is wired in as this end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectMembers_MemberPersons", "ContactPerson", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as ContactPerson, for the owning Project; assigning it is how the
        /// project-based factory links a new row.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectMembers_Projects", "Project")]
        [DataMember()]
        public global::Evolution.API.Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectMembers_Projects", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectMembers_Projects", "Project").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectMembers_Projects", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectMembers_Projects", "Project", value);
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Empty body, so calling it has no effect.
        /// </summary>
        public override void Refresh()
        {
        }



        /// <summary>
        /// Always reports success; no post-save work is done for this entity.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;
            // A Guid.Empty contact, as left by CreateProjectContact(Project), records an error
            // against ContactPersonID and turns the result to Invalid; otherwise Valid is
            // returned.
            if (ContactPersonID == Guid.Empty)
            {
                AddError("ContactPersonID", "Please select a Guest.");
                result = ValidationResults.Invalid;
            }
            return result;
        }

        public static ProjectContact CreateProjectContact(Project project)
        {
            ProjectContact proj = new ProjectContact();
            // Writes the backing field directly, so unlike the public setter no change reports are
            // raised for the new ID.
            proj._ID = Database.NewGuid();
            // The project must not be null: assigning null here would pass, but the DataContext
            // access below would then throw.
            proj.Project = project;
            proj.Type = TaskAssigneeTypes.Worker;
            // Registers the row with the project's context so it is added on save, then puts it in
            // project.Contacts so the project's own collection lists it.
            project.DataContext.AddToProjectContacts(proj);
            project.Contacts.Add(proj);
            // _Updating is cleared last, so any logic that skips work while the flag is set, as
            // ProjectEmployee.OnEmployeeIDChanged does, is active for assignments made after the
            // factory returns.
            proj._Updating = false;
            return proj;
        }
        #endregion
    }
    #endregion
}
