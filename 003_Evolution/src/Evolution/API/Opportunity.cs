/*
 * Defines the Opportunity entity. Its scalar properties hold the row's own values and the GUID
 * foreign keys. Its navigation properties reach personnel, revisions, category, contact
 * interactions, sales rep and manager through the Entity Framework RelationshipManager, looked up
 * by association name and target role. Every scalar setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged, so change tracking sees each edit. The
 * navigation properties keep no fields of their own. CreateOpportunity fills in the non-nullable
 * values, and the three overrides at the end answer CallatorObject's Refresh, Saving and Saved
 * members without doing any work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Entity Framework maps this class to the Opportunity entity type in the Callator model.
    /// DataContract with IsReference=true keeps object identity during serialization, so the cycles
    /// between an opportunity and its personnel, revisions and interactions serialize without
    /// looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Opportunity")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Opportunity : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the scalar properties. In this class they are written only inside the
        /// property setters, so every change passes through change reporting.
        /// </summary>
        private Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private Nullable<System.DateTime> _ActualCloseDate;
        private Nullable<System.Guid> _CategoryID;
        private Nullable<System.Guid> _ManagerID;
        private Guid _ContactID;
        private System.DateTime _OpenDate;
        private Guid _SalesRepID;
        /// <summary>
        /// Sets only the non-nullable scalars. ModifiedByID, ActualCloseDate, CategoryID and
        /// ManagerID stay null, and no navigation property is filled. Each initializer assignment
        /// runs the matching setter, so change notifications fire in the listed order. If id is
        /// Guid.Empty, the ID setter sees it equal to the default _ID and skips its report
        /// entirely.
        /// </summary>
        public static Opportunity CreateOpportunity(Guid id, System.DateTime modified, Guid contactID, System.DateTime openDate, Guid salesRepID)
        {
            return new Opportunity { ID = id, Modified = modified, ContactID = contactID, OpenDate = openDate, SalesRepID = salesRepID };
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Only the key property has this equality check. Entity Framework rejects a change
                // to the key of a tracked entity once ReportPropertyChanging reports it. Skipping
                // equal values lets code assign the same ID again without reaching that report.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // The Guid and DateTime overloads of SetValidValue carry no null rule to
                    // enforce. The value passes through and is stored as given.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                // No equality check here, unlike ID. Assigning the same timestamp still raises
                // both change reports. The Changing call must come before the write and the
                // Changed call after it.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// IsNullable=true matches the Nullable&lt;Guid&gt; type, so null is a legal stored value
        /// here. Null also comes out of CreateOpportunity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> ActualCloseDate
        {
            get
            {
                return this._ActualCloseDate;
            }
            set
            {
                this.ReportPropertyChanging("ActualCloseDate");
                this._ActualCloseDate = StructuralObject.SetValidValue(value, "ActualCloseDate");
                this.ReportPropertyChanged("ActualCloseDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> CategoryID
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ManagerID
        {
            get
            {
                return this._ManagerID;
            }
            set
            {
                this.ReportPropertyChanging("ManagerID");
                this._ManagerID = StructuralObject.SetValidValue(value, "ManagerID");
                this.ReportPropertyChanged("ManagerID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid ContactID
        {
            get
            {
                return this._ContactID;
            }
            set
            {
                this.ReportPropertyChanging("ContactID");
                this._ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime OpenDate
        {
            get
            {
                return this._OpenDate;
            }
            set
            {
                this.ReportPropertyChanging("OpenDate");
                this._OpenDate = StructuralObject.SetValidValue(value, "OpenDate");
                this.ReportPropertyChanged("OpenDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid SalesRepID
        {
            get
            {
                return this._SalesRepID;
            }
            set
            {
                this.ReportPropertyChanging("SalesRepID");
                this._SalesRepID = StructuralObject.SetValidValue(value, "SalesRepID");
                this.ReportPropertyChanged("SalesRepID");
            }
        }
        /// <summary>
        /// DataMember keeps this collection in data-contract output, where IsReference tracks
        /// object identity. XmlIgnore and SoapIgnore drop it from XML and SOAP serialization, which
        /// have no such tracking and would follow Opportunity to Personnel and back without end.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunityPersonnel")]
        [XmlIgnoreAttribute()]
        public EntityCollection<OpportunityPerson> Personnel
        {
            get
            {
                // The collection is fetched from the RelationshipManager by association name plus
                // target role. Both strings must match the model exactly, or the lookup fails.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<OpportunityPerson>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunityPersonnel");
            }
            set
            {
                // A null assignment is ignored, so the collection cannot be cleared this way. A
                // non-null value is handed to InitializeRelatedCollection, which is how a
                // deserializer supplies the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<OpportunityPerson>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunityPersonnel", value);
                }
            }
        }
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunityRevision")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<OpportunityRevision> Revisions
        {
            get
            {
                // The role name MemberOpertunityRevision must stay exactly as written to match the
                // model.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<OpportunityRevision>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunityRevision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<OpportunityRevision>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunityRevision", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryOpportunity", "Category")]
        [SoapIgnoreAttribute()]
        public Category Category
        {
            get
            {
                // Returns the Value of the related reference. This is null when no Category is
                // related or loaded, even if the CategoryID scalar holds a GUID.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunity", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunity", "Category").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself so callers can load it or read its key.
        /// Browsable(false) keeps it out of designer property grids. The null guard in the setter
        /// works as it does for Personnel.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryOpportunity", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryOpportunity", "Category", value);
                }
            }
        }
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "OpportunityContactInteraction", "ContactInteraction")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public EntityCollection<ContactInteraction> ContactInteractions
        {
            get
            {
                // Same lookup pattern as Personnel, but against the OpportunityContactInteraction
                // association.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.OpportunityContactInteraction", "ContactInteraction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.OpportunityContactInteraction", "ContactInteraction", value);
                }
            }
        }
        /// <summary>
        /// SalesRep and Manager both point at Employee with the same role name. Only the
        /// association name tells them apart: EmployeeOpportunity here, EmployeeOpportunity1 for
        /// Manager. Swapping the strings would swap the two relationships.
        /// </summary>
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeOpportunity", "Employee")]
        [XmlIgnoreAttribute()]
        public Employee SalesRep
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity", "Employee").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Employee> SalesRepReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeOpportunity", "Employee", value);
                }
            }
        }
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeOpportunity1", "Employee")]
        [DataMemberAttribute()]
        public Employee Manager
        {
            get
            {
                // EmployeeOpportunity1 is the association that makes this the manager link rather
                // than the sales rep link.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity1", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity1", "Employee").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Employee> ManagerReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeOpportunity1", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeOpportunity1", "Employee", value);
                }
            }
        }

        /// <summary>
        /// Empty override: asking this entity to refresh changes nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Runs no checks and reports ValidationResults.Valid, so no property value of this entity
        /// blocks a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Reports UpdateResults.Successfull without doing any work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }
}
