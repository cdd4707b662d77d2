/*
 * Maps one project-template product row to an Entity Framework entity that ties a product, with an
 * optional note, to a project template. Scalar setters report each change to the framework before
 * and after storing it, which is how tracked instances become modified and how change events fire.
 * The Product and Template properties reach the two associations through the entity's
 * RelationshipManager, each with a companion property that exposes the EntityReference itself.
 * Data-contract serialization with IsReference keeps shared objects shared. The three overrides at
 * the end accept every state.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// A product that a project template adds to the projects made from it.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ProjectTemplateProduct")]
    public partial class ProjectTemplateProduct : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// Entity key. Assigning the value it already holds returns early, with no events and no
        /// tracking update.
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
                // Only the key setter has this equality check; every other setter in this class
                // reports a change even when the same value is assigned.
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
        /// Required timestamp, left at DateTime.MinValue until a caller sets it; Saving does not
        /// fill it.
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
                // The changing call comes first so the tracker can read the old value before the
                // field is overwritten; the changed call then records the new one.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable; null is stored as given.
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
        /// Free text.
        /// </summary>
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
                // The true argument tells SetValidValue that null is allowed; with false, a null
                // note would throw instead of being stored.
                this._Note = StructuralObject.SetValidValue(value, true, "Note");
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;

        /// <summary>
        /// Nullable scalar copy of the product link. Setting it does not go through the
        /// RelationshipManager, so it does not load or replace the Product object.
        /// </summary>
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

        /// <summary>
        /// Nullable scalar copy of the template link. Null is accepted, and Saving does not reject
        /// it.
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
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Kept out of XML and SOAP serialization but included in data-contract output. The lookup
        /// key is the namespaced association name plus the role name "Product".
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectTemplateProducts_Products", "Product")]
        public Product Product
        {
            get
            {
                // Null when the reference is not loaded or no product is linked.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProjectTemplateProducts_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProjectTemplateProducts_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// Gives callers the EntityReference so they can check IsLoaded or call Load. It is hidden
        /// from designers and property grids.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_ProjectTemplateProducts_Products", "Product");
            }
            set
            {
                // A null value is ignored and the existing reference is kept; a non-null one is
                // attached through InitializeRelatedReference, which restores the link after
                // deserialization.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_ProjectTemplateProducts_Products", "Product", value);
                }
            }
        }

        /// <summary>
        /// Template side of the link; it follows the same lookup, serialization and null-result
        /// rules as Product.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplate")]
        public ProjectTemplate Template
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplate").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplate").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the template association.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<ProjectTemplate> TemplateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplate");
            }
            set
            {
                // As with ProductReference, assigning null leaves the reference unchanged.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateProducts_ProjectTemplates", "ProjectTemplate", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Empty override; nothing is reloaded.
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
        /// Always returns Valid, so a row with no product, no template or no note passes this hook.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
