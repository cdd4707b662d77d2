/*
 * Defines the OpportunityPerson entity, which links one Opportunity to one ContactPerson through
 * the non-nullable OpportunityID and ContactPersonID keys and the matching navigation properties.
 * Its scalar setters use the same Changing, write and Changed sequence as Opportunity, and only ID
 * skips the report when the value is unchanged. Its Opportunity reference is the other role of the
 * association behind Opportunity.Personnel, so both sides describe one relationship. The overrides
 * at the end do no work of their own.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true lets the data-contract serializer write each Opportunity and ContactPerson
    /// once and refer back to it. That matters because this entity points to its Opportunity while
    /// the Opportunity lists this entity in Personnel.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="OpportunityPerson")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OpportunityPerson : CallatorObject, ICallatorObject
    {
        private Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private Guid _OpportunityID;
        private Guid _ContactPersonID;
        /// <summary>
        /// Sets the key, timestamp and both link keys. ModifiedByID stays null, and neither
        /// navigation property is filled.
        /// </summary>
        public static OpportunityPerson CreateOpportunityPerson(Guid id, System.DateTime modified, Guid opportunityID, Guid contactPersonID)
        {
            return new OpportunityPerson { ID = id, Modified = modified, OpportunityID = opportunityID, ContactPersonID = contactPersonID };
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
                // The equality check spares an assignment of the same key from
                // ReportPropertyChanging, which Entity Framework refuses for the key of a tracked
                // entity.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid OpportunityID
        {
            get
            {
                return this._OpportunityID;
            }
            // Unlike ID, every assignment is reported, even when the value does not change.
            set
            {
                this.ReportPropertyChanging("OpportunityID");
                this._OpportunityID = StructuralObject.SetValidValue(value, "OpportunityID");
                this.ReportPropertyChanged("OpportunityID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Guid ContactPersonID
        {
            get
            {
                return this._ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                this._ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        /// <summary>
        /// Uses the same association name as Opportunity.Personnel, but with the role
        /// MemberOpertunity. That role is the single-valued end, so this reads back the owning
        /// Opportunity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunity")]
        public Opportunity Opportunity
        {
            get
            {
                // The Value is null until a related Opportunity is attached or loaded, whatever
                // OpportunityID holds.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunity").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunity").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Opportunity> OpportunityReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunity");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is passed to
                // InitializeRelatedReference for deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Opportunity>("Callator.FK_MemberOpertunityPersonnel_MemberOpertunities", "MemberOpertunity", value);
                }
            }
        }
        /// <summary>
        /// The role name ContactPerson selects the person end of
        /// FK_MemberOpertunityPersonnel_MemberPersons. This is a different association from the one
        /// linking to Opportunity.
        /// </summary>
        [SoapIgnoreAttribute()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityPersonnel_MemberPersons", "ContactPerson")]
        public ContactPerson Person
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "ContactPerson").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<ContactPerson> PersonReference
        {
            get
            {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "ContactPerson");
            }
            set
            {
                // The null guard works as in OpportunityReference: only a non-null reference is
                // installed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.FK_MemberOpertunityPersonnel_MemberPersons", "ContactPerson", value);
                }
            }
        }

        /// <summary>
        /// Empty override, so a refresh leaves the entity unchanged.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// No checks are made. Any combination of values reports ValidationResults.Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Reports UpdateResults.Successfull without any post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
    }
}
