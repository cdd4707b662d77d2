/*
 * Maps one Project entity of the Callator model onto an Entity Framework EntityObject-style class.
 * Scalar properties keep their values in private fields, and navigation properties read and write
 * related entities through the RelationshipManager. Each scalar setter brackets its store between
 * ReportPropertyChanging and ReportPropertyChanged so that the change tracker records the old and
 * new values. All of them except Status pass the value through StructuralObject.SetValidValue
 * first. Navigation properties look up their relationship on each call and keep no field of their
 * own. The three CallatorObject hooks at the end do no work, report success and report validity.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// A project: its organizer, dates, status and the lead or customer it is for, with its products, staff, contacts and details.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "Project")]
    public partial class Project : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key, and IsNullable=false matches its
        /// non-nullable Guid, so an unset key is Guid.Empty.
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
                // Only the ID setter compares before reporting, so assigning the key it already
                // holds raises no notifications. Every other setter in the class reports changing
                // and changed even when the new value equals the old one.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // For a value type there is no null to reject, so SetValidValue passes the
                    // Guid through unchanged.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            // Nothing in this class stamps Modified or ModifiedByID on its own, so they change
            // only when a caller assigns them.
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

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
        /// IsNullable=true matches the Nullable&lt;Guid&gt; type, so null is a valid value here and
        /// SetValidValue stores it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> OrganizerID
        {
            get
            {
                return this._OrganizerID;
            }
            set
            {
                this.ReportPropertyChanging("OrganizerID");
                this._OrganizerID = StructuralObject.SetValidValue(value, "OrganizerID");
                this.ReportPropertyChanged("OrganizerID");
            }
        }
        private Nullable<global::System.Guid> _OrganizerID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Name
        {
            get
            {
                return this._Name;
            }
            // The true argument is SetValidValue's isNullable flag. Setting Name to null stores
            // null, whereas passing false would make SetValidValue throw a ConstraintException for
            // null.
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Description
        {
            get
            {
                return this._Description;
            }
            // Description is stored as given, like Name, and no length is checked here, so a long
            // string reaches the store unchanged.
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;

        /// <summary>
        /// StartedOn, DueOn, CompletedOn and EstCompletedOn are set independently, and no setter
        /// compares them. A DueOn earlier than StartedOn is stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> StartedOn
        {
            get
            {
                return this._StartedOn;
            }
            set
            {
                this.ReportPropertyChanging("StartedOn");
                this._StartedOn = StructuralObject.SetValidValue(value, "StartedOn");
                this.ReportPropertyChanged("StartedOn");
            }
        }
        private Nullable<global::System.DateTime> _StartedOn;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> DueOn
        {
            get
            {
                return this._DueOn;
            }
            set
            {
                this.ReportPropertyChanging("DueOn");
                this._DueOn = StructuralObject.SetValidValue(value, "DueOn");
                this.ReportPropertyChanged("DueOn");
            }
        }
        private Nullable<global::System.DateTime> _DueOn;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> CompletedOn
        {
            get
            {
                return this._CompletedOn;
            }
            set
            {
                this.ReportPropertyChanging("CompletedOn");
                this._CompletedOn = StructuralObject.SetValidValue(value, "CompletedOn");
                this.ReportPropertyChanged("CompletedOn");
            }
        }
        private Nullable<global::System.DateTime> _CompletedOn;

        /// <summary>
        /// Any Int32 or null is accepted, and no range is enforced, so values such as 150 or -5 are
        /// stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Int32> Likelihood
        {
            get
            {
                return this._Likelihood;
            }
            set
            {
                this.ReportPropertyChanging("Likelihood");
                this._Likelihood = StructuralObject.SetValidValue(value, "Likelihood");
                this.ReportPropertyChanged("Likelihood");
            }
        }
        private Nullable<global::System.Int32> _Likelihood;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Notes
        {
            get
            {
                return this._Notes;
            }
            // Like the other string setters, Notes passes isNullable=true, so clearing the notes
            // by assigning null is allowed.
            set
            {
                this.ReportPropertyChanging("Notes");
                this._Notes = StructuralObject.SetValidValue(value, true, "Notes");
                this.ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;

        /// <summary>
        /// Profit is a stored value that a caller sets. Nothing in this class derives it from
        /// Products or other related rows.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Decimal> Profit
        {
            get
            {
                return this._Profit;
            }
            set
            {
                this.ReportPropertyChanging("Profit");
                this._Profit = StructuralObject.SetValidValue(value, "Profit");
                this.ReportPropertyChanged("Profit");
            }
        }
        private Nullable<global::System.Decimal> _Profit;

        /// <summary>
        /// The setter only stores the Guid and does not itself load or replace the Category
        /// navigation reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private Nullable<global::System.Guid> _CategoryID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::Evolution.API.TaskStatuses Status
        {
            get
            {
                return this._Status;
            }
            // Status is an enum, so the setter skips SetValidValue and assigns directly. Any
            // TaskStatuses value is stored unchecked, including an integer cast to TaskStatuses
            // that names no declared member.
            set
            {
                this.ReportPropertyChanging("Status");
                this._Status = value;
                this.ReportPropertyChanged("Status");
            }
        }
        private global::Evolution.API.TaskStatuses _Status;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.DateTime> EstCompletedOn
        {
            get
            {
                return this._EstCompletedOn;
            }
            set
            {
                this.ReportPropertyChanging("EstCompletedOn");
                this._EstCompletedOn = StructuralObject.SetValidValue(value, "EstCompletedOn");
                this.ReportPropertyChanged("EstCompletedOn");
            }
        }
        private Nullable<global::System.DateTime> _EstCompletedOn;

        /// <summary>
        /// LeadContactID and CustomerContactID are separate nullable Guids, so a project can carry
        /// one, both or neither.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> LeadContactID
        {
            get
            {
                return this._LeadContactID;
            }
            set
            {
                this.ReportPropertyChanging("LeadContactID");
                this._LeadContactID = StructuralObject.SetValidValue(value, "LeadContactID");
                this.ReportPropertyChanged("LeadContactID");
            }
        }
        private Nullable<global::System.Guid> _LeadContactID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> CustomerContactID
        {
            get
            {
                return this._CustomerContactID;
            }
            set
            {
                this.ReportPropertyChanging("CustomerContactID");
                this._CustomerContactID = StructuralObject.SetValidValue(value, "CustomerContactID");
                this.ReportPropertyChanged("CustomerContactID");
            }
        }
        private Nullable<global::System.Guid> _CustomerContactID;

        /// <summary>
        /// FileNo is a free string with isNullable=true, and it is not checked for format or
        /// uniqueness here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string FileNo
        {
            get
            {
                return this._FileNo;
            }
            set
            {
                this.ReportPropertyChanging("FileNo");
                this._FileNo = StructuralObject.SetValidValue(value, true, "FileNo");
                this.ReportPropertyChanged("FileNo");
            }
        }
        private string _FileNo;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> SecondaryCategoryID
        {
            get
            {
                return this._SecondaryCategoryID;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryCategoryID");
                this._SecondaryCategoryID = StructuralObject.SetValidValue(value, "SecondaryCategoryID");
                this.ReportPropertyChanged("SecondaryCategoryID");
            }
        }
        private Nullable<global::System.Guid> _SecondaryCategoryID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep Category out of XML and SOAP serialization, while
        /// DataMember includes it in DataContract serialization. IsReference=true on the class lets
        /// such a graph hold back-references without repeating objects.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "CategoryProject", "Category")]
        public Category Category
        {
            get
            {
                // The two strings name the relationship and the target role in the Callator model,
                // and they must match it exactly or the lookup fails at run time. Setting Value
                // replaces the Category at the other end of that relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProject", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProject", "Category").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the EntityReference from designers and property grids, while
        /// DataMember still serializes it. The reference is the object to use for an explicit Load
        /// or to read the related key.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryProject", "Category");
            }
            set
            {
                // A null assignment is ignored, so deserializing a missing reference leaves the
                // existing one in place. A non-null reference is handed to
                // InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryProject", "Category", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectProducts_Projects", "ProjectProduct")]
        public EntityCollection<ProjectProduct> Products
        {
            get
            {
                // The getter returns the live EntityCollection, so adding a ProjectProduct to it
                // or removing one from it changes the relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectProduct>("Callator.FK_ProjectProducts_Projects", "ProjectProduct");
            }
            set
            {
                // As with the references, null is ignored, and only a non-null collection goes to
                // InitializeRelatedCollection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectProduct>("Callator.FK_ProjectProducts_Projects", "ProjectProduct", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserTimeProjections_Projects", "EmployeeTimeProjection")]
        public EntityCollection<EmployeeTimeProjection> TimeProjections
        {
            get
            {
                // The role string EmployeeTimeProjection selects the end of the relationship, not
                // the property name TimeProjections, so renaming the property does not affect the
                // lookup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeTimeProjection>("Callator.FK_UserTimeProjections_Projects", "EmployeeTimeProjection");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeTimeProjection>("Callator.FK_UserTimeProjections_Projects", "EmployeeTimeProjection", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ProjectContactInteraction", "ContactInteraction")]
        public EntityCollection<ContactInteraction> ContactInteractions
        {
            get
            {
                // ContactInteractions follows the same pattern under the ProjectContactInteraction
                // relationship: a live collection from the getter, and a null assignment ignored.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.ProjectContactInteraction", "ContactInteraction");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.ProjectContactInteraction", "ContactInteraction", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "ProjectProjectCustomData", "ProjectCustomData")]
        public EntityCollection<ProjectCustomData> CustomData
        {
            get
            {
                // CustomData reads ProjectCustomData rows through the ProjectProjectCustomData
                // relationship, so entries added here belong to this project once saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectCustomData>("Callator.ProjectProjectCustomData", "ProjectCustomData");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectCustomData>("Callator.ProjectProjectCustomData", "ProjectCustomData", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectUsers_Projects", "ProjectEmployee")]
        public EntityCollection<ProjectEmployee> Employees
        {
            get
            {
                // Employees maps to the FK_ProjectUsers_Projects relationship with role
                // ProjectEmployee. The relationship and role strings must stay in step with the
                // model even though they differ from the property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectEmployee>("Callator.FK_ProjectUsers_Projects", "ProjectEmployee");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectEmployee>("Callator.FK_ProjectUsers_Projects", "ProjectEmployee", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectDetails_Projects", "ProjectDetail")]
        public EntityCollection<ProjectDetail> Details
        {
            get
            {
                // Details holds ProjectDetail rows under FK_ProjectDetails_Projects and is
                // null-guarded in its setter like the other collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectDetail>("Callator.FK_ProjectDetails_Projects", "ProjectDetail");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectDetail>("Callator.FK_ProjectDetails_Projects", "ProjectDetail", value);
                }
            }
        }

        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectMembers_Projects", "ProjectContact")]
        public EntityCollection<ProjectContact> Contacts
        {
            get
            {
                // Contacts reads ProjectContact rows through the FK_ProjectMembers_Projects
                // relationship, so the relationship name, not the property name, decides which
                // rows appear.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProjectContact>("Callator.FK_ProjectMembers_Projects", "ProjectContact");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProjectContact>("Callator.FK_ProjectMembers_Projects", "ProjectContact", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// The Project override reloads nothing, so calling Refresh leaves the properties and any
        /// loaded relationships as they are.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always returns Successfull, so a caller checking the result never sees a failure from
        /// this entity.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without reading any property, so no value blocks a save at this hook, for
        /// example a null Name or a Likelihood of 150.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
