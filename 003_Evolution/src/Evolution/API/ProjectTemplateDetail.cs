/*
 * Records one step of a project template: its position by Rank, an optional parent step through
 * ParentID, and the template and event it refers to. TemplateID and EventID are plain nullable
 * Guids stored by their setters. The Template and Event navigation properties reach the related
 * entities through the RelationshipManager on each call. Scalar setters bracket each store with
 * change reports, and the ID setter alone skips them when the value is unchanged. The
 * CallatorObject hooks at the end do no work, report success and report validity.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// One event of a project template, in rank order under an optional parent detail.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "ProjectTemplateDetail")]
    public partial class ProjectTemplateDetail : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        /// <summary>
        /// ID is the entity key, non-nullable, and Guid.Empty until set.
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
                // The equality guard means reassigning the current key raises no notifications.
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
            // Modified changes only when a caller assigns it. No setter in this class updates it.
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
        /// A nullable Guid, so a detail may have no parent. The value is stored as given, with no
        /// lookup of the detail it names.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> ParentID
        {
            get
            {
                return this._ParentID;
            }
            set
            {
                this.ReportPropertyChanging("ParentID");
                this._ParentID = StructuralObject.SetValidValue(value, "ParentID");
                this.ReportPropertyChanged("ParentID");
            }
        }
        private Nullable<global::System.Guid> _ParentID;

        /// <summary>
        /// TemplateID may be null. Its setter only stores the Guid and does not touch the Template
        /// navigation reference below.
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
        /// Rank is a required Int32 with no range or uniqueness enforced, so two details of one
        /// template can share a Rank. Example: ranks 1, 1, 2 are all stored. The order among tied
        /// ranks is left to whatever reads them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public global::System.Int32 Rank
        {
            get
            {
                return this._Rank;
            }
            set
            {
                this.ReportPropertyChanging("Rank");
                this._Rank = StructuralObject.SetValidValue(value, "Rank");
                this.ReportPropertyChanged("Rank");
            }
        }
        private global::System.Int32 _Rank;

        /// <summary>
        /// EventID is nullable, so a detail can exist without an event. Setting it does not load
        /// the Event reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public Nullable<global::System.Guid> EventID
        {
            get
            {
                return this._EventID;
            }
            set
            {
                this.ReportPropertyChanging("EventID");
                this._EventID = StructuralObject.SetValidValue(value, "EventID");
                this.ReportPropertyChanged("EventID");
            }
        }
        private Nullable<global::System.Guid> _EventID;
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Template is read and written through the FK_ProjectTemplateDetails_ProjectTemplates
        /// relationship with role ProjectTemplate. XmlIgnore and SoapIgnore keep it out of XML and
        /// SOAP output, while DataMember keeps it in DataContract output.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplate")]
        public ProjectTemplate Template
        {
            get
            {
                // Setting Value replaces the template at the other end of the relationship. Both
                // strings must match the model or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplate").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplate").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself for an explicit Load or for key access, and
        /// Browsable(false) hides it from designers.
        /// </summary>
        [Browsable(false), DataMember]
        public EntityReference<ProjectTemplate> TemplateReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplate");
            }
            set
            {
                // Null assignments are ignored, so deserializing a missing reference keeps the
                // existing one. Only a non-null reference is passed to InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProjectTemplate>("Callator.FK_ProjectTemplateDetails_ProjectTemplates", "ProjectTemplate", value);
                }
            }
        }

        /// <summary>
        /// Event follows the same reference pattern under the EventProjectTemplateDetail
        /// relationship, with Event as the target role.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember]
        [EdmRelationshipNavigationProperty("Callator", "EventProjectTemplateDetail", "Event")]
        public Event Event
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.EventProjectTemplateDetail", "Event").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.EventProjectTemplateDetail", "Event").Value = value;
            }
        }
        [Browsable(false), DataMember]
        public EntityReference<Event> EventReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Event>("Callator.EventProjectTemplateDetail", "Event");
            }
            set
            {
                // Same null guard: a null EventReference is ignored, and a non-null one goes to
                // InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Event>("Callator.EventProjectTemplateDetail", "Event", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Refresh reloads nothing for a template detail.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Always returns Successfull after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without reading Rank, ParentID or any link, so no value blocks a save at
        /// this hook.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
    }
}
