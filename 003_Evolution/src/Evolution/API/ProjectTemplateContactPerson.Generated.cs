/*
 * Links a project template to a contact person as a guest entry with an assignee type. The context
 * factory attaches a new entry to the template's context, sets both Template and the template's
 * Guests collection, and defaults Type to Worker. It leaves the contact unset, so Saving rejects
 * the entry until ContactPersonID holds a non-empty Guid. Type is kept as an enum but passed
 * through the entity layer as a byte, and bType exposes that byte for data binding. The other
 * scalar setters raise change notifications, and ContactPerson and Template read their related
 * rows through the relationship manager.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Evolution;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectTemplateContactPerson")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProjectTemplateContactPerson : CallatorObject, ICallatorObject {
        /// <summary>
        /// Backing fields for the mapped columns. ContactPersonID and TemplateID are nullable, and
        /// the context factory sets neither of them.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private System.Nullable<System.Guid> _ModifiedByID;
        private System.Nullable<System.Guid> _ContactPersonID;
        private System.Nullable<System.Guid> _TemplateID;
        /// <summary>
        /// Type mapped to a byte
        /// </summary>
        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bType {
            // Setting bType goes through the Type setter, so the Type change notifications are
            // raised. The cast to the enum does no range check, so a byte that matches no named
            // member of TaskAssigneeTypes is still stored.
            get { return (byte)Type; }
            set { Type = (TaskAssigneeTypes)value; }
        }
        /// <summary>
        /// Kept as the enum. The Type setter narrows it to a byte only to pass it through
        /// validation.
        /// </summary>
        private TaskAssigneeTypes _Type;
        
        #region Primitive Properties
        
	public override void Refresh() {
	}

        /// <summary>
        /// Reports success to the caller without doing any further work after a save.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }
	
	/// <summary>
	/// Rejects a contact ID that is null or equal to Guid.Empty, which means no contact has been chosen.
	/// </summary>
	public override ValidationResults Saving() {
	    ValidationResults result = ValidationResults.Valid;
	    if (!ContactPersonID.HasValue || ContactPersonID == Guid.Empty) {
	        AddError("ContactPersonID", "Please select a Guest.");
	        result = ValidationResults.Invalid;
	    }
	    return result;
	}
        
        /// <summary>
        /// Create a new ProjectTemplateContactPerson object.
        /// </summary>
        public static ProjectTemplateContactPerson CreateProjectTemplateContactPerson(ProjectTemplate project_template) {
            // project_template must be non-null and have a DataContext, because the new entry is
            // added to that same context. The assignments below use the property setters, so they
            // raise change notifications.
            ProjectTemplateContactPerson projectTemplateContactPerson = new ProjectTemplateContactPerson();
	    projectTemplateContactPerson.ID = Database.NewGuid();
	    // Template is set here and the entry is then also added to the template's Guests. Both
	    // ends of FK_ProjectTemplateMemberPersons_ProjectTemplates are therefore assigned.
	    projectTemplateContactPerson.Template = project_template;
            // Type defaults to Worker. ContactPersonID is left null, so Saving fails until a
            // contact is chosen.
            projectTemplateContactPerson.Type = TaskAssigneeTypes.Worker;
	    project_template.DataContext.AddToProjectTemplateContactPersons(projectTemplateContactPerson);
	    project_template.Guests.Add(projectTemplateContactPerson);
	    // The base class _Updating flag is cleared last, after the attach and the collection add.
	    projectTemplateContactPerson._Updating = false;
            return projectTemplateContactPerson;
        }
        /// <summary>
        /// Create a new ProjectTemplateContactPerson object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        public static ProjectTemplateContactPerson CreateProjectTemplateContactPerson(global::System.Guid id, global::System.DateTime modified, TaskAssigneeTypes type) {
            // Sets the key, timestamp and type through the setters. The entry is not attached to
            // any context, has no template and has no contact.
            ProjectTemplateContactPerson projectTemplateContactPerson = new ProjectTemplateContactPerson();
            projectTemplateContactPerson.ID = id;
            projectTemplateContactPerson.Modified = modified;
            projectTemplateContactPerson.Type = type;
            return projectTemplateContactPerson;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Change notifications are raised only when the key actually changes.
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ContactPersonID {
            get {
                return _ContactPersonID;
            }
            set {
                ReportPropertyChanging("ContactPersonID");
                // The contact may be null here. Saving rejects a null or empty Guid.
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                ReportPropertyChanged("ContactPersonID");
            }
        }
        
        /// <summary>
        /// Neither factory sets this field; the context factory links the template through the
        /// Template navigation instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> TemplateID {
            get {
                return _TemplateID;
            }
            set {
                ReportPropertyChanging("TemplateID");
                _TemplateID = StructuralObject.SetValidValue(value, "TemplateID");
                ReportPropertyChanged("TemplateID");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public TaskAssigneeTypes Type {
            get {
                return _Type;
            }
            set {
                ReportPropertyChanging("Type");
                // The enum is cast to byte, checked by the byte overload of SetValidValue and cast
                // back. TaskAssigneeTypes values therefore have to fit in a byte to be stored as
                // given.
                _Type = (TaskAssigneeTypes)StructuralObject.SetValidValue((byte)value, "Type");
                ReportPropertyChanged("Type");
            }
        }
        #endregion
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateMemberPersons_MemberPersons", "ContactPerson")]
        public global::Evolution.API.ContactPerson ContactPerson {
            get {
                // Reads the related contact through the relationship manager. The association and
                // role strings must match the model's
                // FK_ProjectTemplateMemberPersons_MemberPersons association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ContactPerson").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ContactPerson").Value = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ContactPerson in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.ContactPerson> ContactPersonReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ContactPerson");
            }
            set {
                // A null reference object is ignored. Any other value is wired in by
                // InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ContactPerson>("Callator.FK_ProjectTemplateMemberPersons_MemberPersons", "ContactPerson", value);
                }
            }
        }
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplate")]
        public global::Evolution.API.ProjectTemplate Template {
            get {
                // This association is the one behind ProjectTemplate.Guests, and this entity is
                // reached through its ProjectTemplate role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectTemplate>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplate").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectTemplate>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplate").Value = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProjectTemplate in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Evolution.API.ProjectTemplate> TemplateReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectTemplate>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplate");
            }
            set {
                // As with ContactPersonReference, a null assignment is ignored.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ProjectTemplate>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplate", value);
                }
            }
        }
        #endregion
    }
}
