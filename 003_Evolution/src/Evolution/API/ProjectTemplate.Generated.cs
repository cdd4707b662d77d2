/*
 * Holds a project template, made up of a name, subject, description and optional category.
 * Details, guests, products and employees are linked to it through Entity Framework associations.
 * Saving checks Name with Validation.Empty and requires a category, and it records every failure
 * before returning. The context-based factory gives a new template a fresh key, empty Name and
 * Subject and no category, and then attaches it; the other factory only sets the key and
 * timestamp. Scalar setters raise change notifications around each write, and the collection
 * properties return the related sets held by the relationship manager.
 */
namespace Evolution.API {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Caltanex;
    using Evolution;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectTemplate")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ProjectTemplate : CallatorObject, ICallatorObject {
        /// <summary>
        /// Backing fields for the mapped columns. The context factory writes some of them directly,
        /// while every other path goes through the property setters.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private System.Nullable<System.Guid> _ModifiedByID;
        private System.Nullable<System.Guid> _CategoryID;
        private string _Description;
        private string _Name;
        private string _Subject;
        
        #region Primitive Properties
        
	public override void Refresh() {
	}
        
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }
	
	/// <summary>
	/// Both checks run even when the first one fails, so AddError can collect several messages in
	/// one pass. For example, a template with an empty name and a null CategoryID gets two errors
	/// and returns Invalid; a template with only the category missing gets one error.
	/// </summary>
	public override ValidationResults Saving() {
            ValidationResults result = ValidationResults.Valid;
            if (Validation.Empty(Name)) {
	        AddError("Name", "Please enter a name for the project template.");
	        result = ValidationResults.Invalid;
	    }
            // A template made by the context factory starts with CategoryID null, so this check
            // fails until a category is assigned.
            if (CategoryID == null) {
                AddError("CategoryID", "Please select a category.");
                result = ValidationResults.Invalid;
            }
            return result;
	}
        
        /// <summary>
        /// Create a new ProjectTemplate object.
        /// </summary>
        public static ProjectTemplate CreateProjectTemplate(CallatorContainer DataContext) {
            // Writes the backing fields directly instead of using the setters, so no change
            // notifications are raised for these initial values. DataContext must be non-null,
            // because the template is added to it.
            ProjectTemplate projectTemplate = new ProjectTemplate();
	    projectTemplate._ID = Database.NewGuid();
            // Name and Subject start as String.Empty rather than null, while Description and
            // CategoryID are left null.
            projectTemplate._Name = String.Empty;
	    projectTemplate._Subject = String.Empty;
	    DataContext.AddToProjectTemplates(projectTemplate);
            // The base class _Updating flag is cleared only after the template has been attached
            // to the context.
            projectTemplate._Updating = false;
	    return projectTemplate;
        }
        /// <summary>
        /// Create a new ProjectTemplate object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static ProjectTemplate CreateProjectTemplate(global::System.Guid id, global::System.DateTime modified) {
            // Sets only the key and timestamp, through the setters. The template is not attached
            // to a context, and Name, Subject and CategoryID all stay null.
            ProjectTemplate projectTemplate = new ProjectTemplate();
            projectTemplate.ID = id;
            projectTemplate.Modified = modified;
            return projectTemplate;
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
                // Change notifications are raised only when the key actually changes; the other
                // setters raise them on every assignment.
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
        public global::System.Nullable<global::System.Guid> CategoryID {
            get {
                return _CategoryID;
            }
            set {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                ReportPropertyChanging("Description");
                // The true argument permits null for this nullable string column. Name and Subject
                // below use the same rule.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                ReportPropertyChanged("Name");
            }
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Subject {
            get {
                return _Subject;
            }
            set {
                ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true, "Subject");
                ReportPropertyChanged("Subject");
            }
        }
        #endregion
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplateDetail")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProjectTemplateDetail> Details {
            // Reads the related details through the relationship manager by association and role
            // name. These strings must match the model's
            // FK_ProjectTemplateDetails_ProjectTemplates association.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProjectTemplateDetail>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplateDetail");
            }
            set {
                // A null collection is ignored. Any other value is handed to
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProjectTemplateDetail>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplateDetail", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplateMemberPerson")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProjectTemplateContactPerson> Guests {
            get {
                // Guests shares its association name with ProjectTemplateContactPerson.Template.
                // The contact factory sets that navigation and also adds the new entry to this
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProjectTemplateContactPerson>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplateMemberPerson");
            }
            set {
                // As with the other collections, a null assignment leaves the relationship
                // untouched.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProjectTemplateContactPerson>("Callator.FK_ProjectTemplateMemberPersons_ProjectTemplates", "ProjectTemplateMemberPerson", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplateProduct")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProjectTemplateProduct> Products {
            get {
                // Reads the related products by association and role name through the relationship
                // manager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProjectTemplateProduct>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplateProduct");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProjectTemplateProduct>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplateProduct", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplateUser")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Evolution.API.ProjectTemplateEmployee> Employees {
            get {
                // Employees maps to the ProjectTemplateUser role of
                // FK_ProjectTemplateUsers_ProjectTemplates, so the role string differs from the
                // property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProjectTemplateEmployee>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplateUser");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProjectTemplateEmployee>("Callator.FK_ProjectTemplateUsers_ProjectTemplates", "ProjectTemplateUser", value);
                }
            }
        }
        #endregion
    }
}
