/*
 * Maps one product line of a project onto the Entity Framework "Callator" model, so rows can be
 * read, change-tracked and saved through an object context. Each scalar setter wraps the write in
 * ReportPropertyChanging and ReportPropertyChanged, which is how the context learns which columns
 * to update. The Project link is not stored in a field; it is read and written through the
 * entity's RelationshipManager. New rows are normally made with CreateProjectProduct(Project),
 * which assigns a key, links the project and registers the entity with that project's DataContext
 * in one step.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

namespace Evolution.API
{
    /// <summary>
    /// IsReference = true makes DataContract serialization keep object identity, so the Project
    /// link and any path back to this entity serialize as references rather than endless copies;
    /// the EdmEntityType name ties the class to the ProjectProduct entity type in the Callator
    /// namespace.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ProjectProduct")]
    public class ProjectProduct : CallatorObject, ICallatorObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProjectProduct object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="units">Initial value of the Units property.</param>
        public static ProjectProduct CreateProjectProduct(global::System.Guid id, global::System.DateTime modified, global::System.Double units)
        {
            // The object initializer goes through the property setters, so each value raises the
            // same change notifications as a later assignment would; ModifiedByID, Note, ProductID
            // and ProjectID stay null.
            return new ProjectProduct() { ID = id, Modified = modified, Units = units };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty = true marks ID as the entity key the context uses to identify this
        /// row.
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
                // Only a different value is reported, so assigning the same key again does nothing
                // and raises no change notification for the key.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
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
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the current value
                // still reports the property as changed.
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

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // The true argument allows null; the non-nullable string Notes on SecurityProfile
                // passes false instead.
                this._Note = StructuralObject.SetValidValue(value, true, "Note");
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ProductID
        {
            get
            {
                return this._ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
            }
        }
        private Nullable<global::System.Guid> _ProductID;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                this._ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private Nullable<global::System.Guid> _ProjectID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Double Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                // Any double is accepted here, including zero and negative values; nothing in this
                // class limits the range.
                this._Units = StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
            }
        }
        private global::System.Double _Units;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the linked Project out of XML and SOAP output, while
        /// DataMember still includes it in DataContract serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectProducts_Projects", "Project")]        
        public Project Project
        {
            get
            {
                // Reads through the same relationship reference that ProjectReference exposes;
                // Value is null when no Project is attached to it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_ProjectProducts_Projects", "Project").Value;
            }
            set
            {            
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_ProjectProducts_Projects", "Project").Value = value;
            }
        }
        [BrowsableAttribute(false), DataMember]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("Callator.FK_ProjectProducts_Projects", "Project");
            }
            set
            {
                // A null assignment is ignored, so clearing the link has to go through Project =
                // null rather than through this property.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("Callator.FK_ProjectProducts_Projects", "Project", value);
                }
            }
        }
    
        #endregion

        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Reports success unconditionally; this entity does no work of its own after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so this entity never blocks a save on its own checks.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }



        // Create a new product entry for the given project
        public static ProjectProduct CreateProjectProduct(Project project)
        {
            ProjectProduct projectProduct = new ProjectProduct();
            // The key is set before the entity is added to the context, so it enters tracking with
            // its final ID rather than an empty Guid that a second new row would share.
            projectProduct.ID = API.Database.NewGuid();
            // Setting the navigation property links the row to the project through the
            // relationship manager; project must not be null, since the next line dereferences it.
            projectProduct.Project = project;
            // Registering with the project's own context keeps both entities in one context;
            // Modified stays at default(DateTime) and Units at 0 unless the caller sets them
            // afterwards.
            project.DataContext.AddToProjectProducts(projectProduct);
            projectProduct._Updating = false;
            return projectProduct;
        }
    }
}
