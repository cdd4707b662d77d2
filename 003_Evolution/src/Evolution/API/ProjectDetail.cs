/*
 * Defines an Entity Framework entity that places an item, identified by ItemID and typed by
 * ItemType, into a project with a rank and an optional date. A detail can also nest under another
 * detail. Scalar columns go through change-reporting setters. Project, Parent and Children are
 * resolved through the relationship manager, and a self-referencing association forms the tree.
 * Three project-level factories create rows with a fresh ID, rank 0 and today's date and register
 * them in a context. They differ in whether the project is linked as an object or only by its key,
 * and in whether ItemID is supplied. Saving accepts every row.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ProjectDetail")]
    [DataContract(IsReference=true)]
    public class ProjectDetail:CallatorObject, ICallatorObject
    {
        #region Factory Method
        /// <summary>
        /// Model-level factory: fills all required columns through their setters but attaches the
        /// row to no context, so ParentID and ItemDate stay null.
        /// </summary>
        public static ProjectDetail CreateProjectDetail(global::System.Guid id, global::System.DateTime modified, global::System.Guid projectID, global::System.Guid itemID, global::Evolution.API.EventTypes itemType, int rank)
        {
            ProjectDetail projectDetail = new ProjectDetail();
            projectDetail.ID = id;
            projectDetail.Modified = modified;
            projectDetail.ProjectID = projectID;
            projectDetail.ItemID = itemID;
            projectDetail.ItemType = itemType;
            projectDetail.Rank = rank;
            return projectDetail;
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
                // Only the key setter skips an unchanged value; the others report a change on
                // every assignment.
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
        public global::System.Guid ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                this.ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                this.ReportPropertyChanged("ItemID");
            }
        }
        private global::System.Guid _ItemID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Guid> ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                this.ReportPropertyChanging("ParentID");
                _ParentID = StructuralObject.SetValidValue(value, "ParentID");
                this.ReportPropertyChanged("ParentID");
            }
        }
        private Nullable<global::System.Guid> _ParentID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::Evolution.API.EventTypes ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                this.ReportPropertyChanging("ItemType");
                // ItemType is a byte column cast through the enum both ways. None of the
                // project-based factories sets it, so their rows keep the enum's zero value.
                _ItemType = (global::Evolution.API.EventTypes) StructuralObject.SetValidValue((byte)value, "ItemType");
                this.ReportPropertyChanged("ItemType");
            }
        }
        private global::Evolution.API.EventTypes _ItemType;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Rank
        {
            get
            {
                return _Rank;
            }
            set
            {
                this.ReportPropertyChanging("Rank");
                _Rank = StructuralObject.SetValidValue(value, "Rank");
                this.ReportPropertyChanged("Rank");
            }
        }
        private int _Rank;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> ItemDate
        {
            get
            {
                return _ItemDate;
            }
            set
            {
                this.ReportPropertyChanging("ItemDate");
                _ItemDate = StructuralObject.SetValidValue(value, "ItemDate");
                this.ReportPropertyChanged("ItemDate");
            }
        }
        private Nullable<global::System.DateTime> _ItemDate;
        #endregion
        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectDetails_Projects", "Project")]
        [DataMember()]
        public global::Evolution.API.Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectDetails_Projects", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectDetails_Projects", "Project").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectDetails_Projects", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Project>("Callator.FK_ProjectDetails_Projects", "Project", value);
                }
            }
        }

        /// <summary>
        /// Children and Parent are the two roles of one self-association: role ProjectDetail1 is
        /// the many side returned as Children, and role ProjectDetail is the single Parent. These
        /// role strings must stay paired exactly as written.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "ProjectDetailProjectDetail", "ProjectDetail1")]
        [DataMember()]
        public EntityCollection<global::Evolution.API.ProjectDetail> Children
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail1");
            }
            set
            {
                // Assigning null is ignored, so this property cannot be cleared by setting it to
                // null; only a non-null collection is wired in.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail1", value);
                }
            }
        }
        
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "ProjectDetailProjectDetail", "ProjectDetail")]
        [DataMember()]
        public global::Evolution.API.ProjectDetail Parent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail").Value = value;
            }
        }

        /// <summary>
        /// Raw reference behind Parent; as with the other references, assigning null leaves it
        /// untouched.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<global::Evolution.API.ProjectDetail> ParentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.ProjectDetail>("Callator.ProjectDetailProjectDetail", "ProjectDetail", value);
                }
            }
        }

        #endregion

        #region Methods
        public override void Refresh()
        {
        }



        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            // No rule is checked, so every detail passes validation, including one whose ItemID is
            // still Guid.Empty.
            ValidationResults result = ValidationResults.Valid;
            return result;
        }

        /// <summary>
        /// Builds a detail tied to a loaded Project and registers it in the project's DataContext,
        /// but adds it to no collection of the project. ItemID is left as Guid.Empty for the caller
        /// to fill.
        /// </summary>
        public static ProjectDetail CreateProjectDetail(Project proj)
        {
            ProjectDetail projDet = new ProjectDetail();
            projDet.ID = Database.NewGuid();
            // Sets the Project navigation rather than ProjectID; proj must not be null, since its
            // DataContext is read below.
            projDet.Project = proj;
            projDet.Rank = 0;
            // DateTime.Today has a zero time of day, so the stored value is midnight of the
            // current local date.
            projDet.ItemDate = DateTime.Today;
            proj.DataContext.AddToProjectDetails(projDet);
            // Cleared only after every default is in place.
            projDet._Updating = false;
            return projDet;
        }

        /// <summary>
        /// The overload it calls leaves _Updating false, so this method raises the flag again
        /// around the ItemID assignment and clears it afterwards. Logic keyed to that flag
        /// therefore treats ItemID as part of setup, not as a later change.
        /// </summary>
        public static ProjectDetail CreateProjectDetail(Project proj, Guid ItemID)
        {
            ProjectDetail projDet = CreateProjectDetail(proj);
            projDet._Updating = true;
            projDet.ItemID = ItemID;
            projDet._Updating = false;
            return projDet;
        }

        /// <summary>
        /// For when only the project's key is known: sets the ProjectID column directly instead of
        /// the Project navigation, so no Project object has to be loaded, and registers the row
        /// with the given container. Here ItemID is assigned without raising _Updating.
        /// </summary>
        public static ProjectDetail CreateProjectDetail(CallatorContainer DataContext, Guid projID, Guid ItemID)
        {
			ProjectDetail projDet = new ProjectDetail();
			projDet.ID = Database.NewGuid();
			projDet.ProjectID = projID;
			projDet.ItemID = ItemID;
			projDet.ItemDate = DateTime.Today;
			projDet.Rank = 0;
			// A null container throws here, after the detail is built but before it is registered.
			DataContext.AddToProjectDetails(projDet);
            projDet._Updating = false;
			return projDet;
        }
        #endregion
    }
    #endregion
}
