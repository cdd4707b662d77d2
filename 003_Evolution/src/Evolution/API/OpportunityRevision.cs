/*
 * Represents one revision of an opportunity as an Entity Framework entity mapped to the Callator
 * model's OpportunityRevision type. Each scalar property keeps its value in a private field. Its
 * setter runs a fixed sequence: the partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged, then the partial Changed hook. Navigation
 * properties store nothing themselves; they ask the RelationshipManager for the parent
 * Opportunity, the OpportunityStage and the OpportunityRevisionDetail collection, whose Revision
 * property is the other end of the same association. CreateOpportunityRevision fills the required
 * values, and the CallatorObject overrides accept every save without checks.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="OpportunityRevision")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OpportunityRevision : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OpportunityRevision object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="managerTotal">Initial value of the ManagerTotal property.</param>
        /// <param name="opportunityID">Initial value of the OpportunityID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="nextStep">Initial value of the NextStep property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="revisionDate">Initial value of the RevisionDate property.</param>
        /// <param name="salesRepTotal">Initial value of the SalesRepTotal property.</param>
        public static OpportunityRevision CreateOpportunityRevision(System.Guid id, global::System.DateTime modified, decimal managerTotal, global::System.Guid opportunityID, string name, string nextStep, string notes, global::System.DateTime revisionDate, decimal salesRepTotal)
        {
            // Builds the entity through the public parameterless constructor and then assigns each
            // required value through its property setter rather than its field, so every
            // assignment already runs the partial hooks and change notifications described on the
            // properties.
            OpportunityRevision opportunityRevision = new OpportunityRevision();
            opportunityRevision.ID = id;
            opportunityRevision.Modified = modified;
            opportunityRevision.ManagerTotal = managerTotal;
            opportunityRevision.OpportunityID = opportunityID;
            // Name, NextStep and Notes are validated as non-nullable strings. A null for any of
            // them makes SetValidValue throw a ConstraintException at that assignment, after ID,
            // Modified, ManagerTotal and OpportunityID have already been set, and the half-filled
            // object is never returned to the caller.
            opportunityRevision.Name = name;
            opportunityRevision.NextStep = nextStep;
            opportunityRevision.Notes = notes;
            opportunityRevision.RevisionDate = revisionDate;
            opportunityRevision.SalesRepTotal = salesRepTotal;
            // ModifiedByID, ManagerCloseDate, Ninety, StageID, SalesCloseDate, Sixty and Thirty
            // are nullable and are not parameters, so a freshly created revision holds null in all
            // seven until a caller sets them; this method also assigns no navigation property.
            return opportunityRevision;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the entity key (EntityKeyProperty=true), and only this setter compares
                // before writing. Assigning the value it already holds skips the hooks and both
                // notifications entirely, whereas the other setters run their full sequence even
                // for an unchanged value.
                if (_ID != value)
                {
                    // The order matters: OnIDChanging sees the incoming value while _ID still
                    // holds the old one, ReportPropertyChanging is raised before the field changes
                    // and ReportPropertyChanged after, so a listener reads the old value on the
                    // first notification and the new value on the second.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue returns the value it is given, so the field
                    // receives exactly the assigned key.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, there is no equality check here. Writing the current timestamp back,
                // for example revision.Modified = revision.Modified, still raises
                // OnModifiedChanging, both notifications and OnModifiedChanged.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                // Null passes through SetValidValue here and is stored as is; the nullable Guid
                // lets a revision exist without this value.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ManagerCloseDate
        {
            get
            {
                return _ManagerCloseDate;
            }
            set
            {
                OnManagerCloseDateChanging(value);
                ReportPropertyChanging("ManagerCloseDate");
                // ManagerCloseDate and SalesCloseDate are both optional dates kept independently;
                // nothing in this class compares them or derives one from the other.
                _ManagerCloseDate = StructuralObject.SetValidValue(value, "ManagerCloseDate");
                ReportPropertyChanged("ManagerCloseDate");
                OnManagerCloseDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ManagerCloseDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ManagerTotal
        {
            get
            {
                return _ManagerTotal;
            }
            set
            {
                OnManagerTotalChanging(value);
                ReportPropertyChanging("ManagerTotal");
                // ManagerTotal is a required decimal set by the factory and stored as given; this
                // class does not recompute it from the Details collection.
                _ManagerTotal = StructuralObject.SetValidValue(value, "ManagerTotal");
                ReportPropertyChanged("ManagerTotal");
                OnManagerTotalChanged();
            }
        }
        private decimal _ManagerTotal;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid OpportunityID
        {
            get
            {
                return _OpportunityID;
            }
            set
            {
                OnOpportunityIDChanging(value);
                ReportPropertyChanging("OpportunityID");
                // Only the Guid of the parent opportunity is stored here. The Opportunity object
                // itself is reached separately through the Opportunity navigation property, which
                // reads the RelationshipManager rather than this field.
                _OpportunityID = StructuralObject.SetValidValue(value, "OpportunityID");
                ReportPropertyChanged("OpportunityID");
                OnOpportunityIDChanged();
            }
        }
        private global::System.Guid _OpportunityID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument marks the string as non-nullable, so SetValidValue throws a
                // ConstraintException when value is null. The exception is raised after
                // OnNameChanging and ReportPropertyChanging have run, but before the field is
                // written or ReportPropertyChanged is reached.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string NextStep
        {
            get
            {
                return _NextStep;
            }
            set
            {
                OnNextStepChanging(value);
                ReportPropertyChanging("NextStep");
                // Same non-nullable string rule as Name: a null NextStep is rejected after the
                // Changing notifications have already fired, leaving _NextStep at its previous
                // value.
                _NextStep = StructuralObject.SetValidValue(value, false, "NextStep");
                ReportPropertyChanged("NextStep");
                OnNextStepChanged();
            }
        }
        private string _NextStep;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Ninety
        {
            get
            {
                return _Ninety;
            }
            set
            {
                OnNinetyChanging(value);
                ReportPropertyChanging("Ninety");
                // Ninety, Sixty and Thirty are independent nullable decimals. Null is accepted and
                // stored, and no setter here relates one of them to another or to the totals.
                _Ninety = StructuralObject.SetValidValue(value, "Ninety");
                ReportPropertyChanged("Ninety");
                OnNinetyChanged();
            }
        }
        private Nullable<decimal> _Ninety;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                OnNotesChanging(value);
                ReportPropertyChanging("Notes");
                // Notes is declared non-nullable like Name, so a caller with no notes must still
                // supply a non-null string; null throws as described for Name.
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
                OnNotesChanged();
            }
        }
        private string _Notes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> StageID
        {
            get
            {
                return _StageID;
            }
            set
            {
                OnStageIDChanging(value);
                ReportPropertyChanging("StageID");
                // StageID holds the key of the related stage and may be null. The Stage navigation
                // property reads the OpportunityStatusOpportunityRevision association through the
                // RelationshipManager instead of this field.
                _StageID = StructuralObject.SetValidValue(value, "StageID");
                ReportPropertyChanged("StageID");
                OnStageIDChanged();
            }
        }
        private Nullable<global::System.Guid> _StageID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime RevisionDate
        {
            get
            {
                return _RevisionDate;
            }
            set
            {
                OnRevisionDateChanging(value);
                ReportPropertyChanging("RevisionDate");
                // RevisionDate is a required DateTime supplied by the factory. It is separate from
                // Modified, which is also required, and neither setter fills one from the other.
                _RevisionDate = StructuralObject.SetValidValue(value, "RevisionDate");
                ReportPropertyChanged("RevisionDate");
                OnRevisionDateChanged();
            }
        }
        private global::System.DateTime _RevisionDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SalesCloseDate
        {
            get
            {
                return _SalesCloseDate;
            }
            set
            {
                OnSalesCloseDateChanging(value);
                ReportPropertyChanging("SalesCloseDate");
                _SalesCloseDate = StructuralObject.SetValidValue(value, "SalesCloseDate");
                ReportPropertyChanged("SalesCloseDate");
                OnSalesCloseDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _SalesCloseDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal SalesRepTotal
        {
            get
            {
                return _SalesRepTotal;
            }
            set
            {
                OnSalesRepTotalChanging(value);
                ReportPropertyChanging("SalesRepTotal");
                // SalesRepTotal sits beside ManagerTotal as a second required decimal; both are
                // stored exactly as assigned and neither setter reads the other.
                _SalesRepTotal = StructuralObject.SetValidValue(value, "SalesRepTotal");
                ReportPropertyChanged("SalesRepTotal");
                OnSalesRepTotalChanged();
            }
        }
        private decimal _SalesRepTotal;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Sixty
        {
            get
            {
                return _Sixty;
            }
            set
            {
                OnSixtyChanging(value);
                ReportPropertyChanging("Sixty");
                _Sixty = StructuralObject.SetValidValue(value, "Sixty");
                ReportPropertyChanged("Sixty");
                OnSixtyChanged();
            }
        }
        private Nullable<decimal> _Sixty;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Thirty
        {
            get
            {
                return _Thirty;
            }
            set
            {
                OnThirtyChanging(value);
                ReportPropertyChanging("Thirty");
                _Thirty = StructuralObject.SetValidValue(value, "Thirty");
                ReportPropertyChanged("Thirty");
                OnThirtyChanged();
            }
        }
        private Nullable<decimal> _Thirty;
        
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunity")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public Opportunity Opportunity
        {
            get
            {
                // Looks up the EntityReference for the
                // FK_MemberOpertunityRevisions_MemberOpertunities association, role
                // MemberOpertunity, and returns its Value, which is null when no Opportunity is
                // present in that reference. The relationship and role strings must match the
                // model exactly or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunity").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunity").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Opportunity> OpportunityReference
        {
            get
            {
                // Exposes the same reference object the Opportunity property reads, so callers can
                // work with it directly, for example to check IsLoaded or call Load on it before
                // reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Opportunity>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunity");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null one is handed to InitializeRelatedReference, which wires that
                // EntityReference into this entity's RelationshipManager for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Opportunity>("Callator.FK_MemberOpertunityRevisions_MemberOpertunities", "MemberOpertunity", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevisionDetail")]
        [SoapIgnore()]
        public EntityCollection<OpportunityRevisionDetail> Details
        {
            get
            {
                // Returns the collection of detail rows linked by
                // FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions.
                // OpportunityRevisionDetail.Revision uses that same association from the opposite
                // role, so adding a detail here and setting its Revision to this revision describe
                // the same link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OpportunityRevisionDetail>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevisionDetail");
            }
            set
            {
                // As with OpportunityReference, null is ignored, so the existing collection object
                // is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OpportunityRevisionDetail>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevisionDetail", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "OpportunityStatusOpportunityRevision", "OpportunityStatus")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public OpportunityStage Stage
        {
            get
            {
                // The association is named OpportunityStatusOpportunityRevision with role
                // OpportunityStatus, even though the property and type are called Stage and
                // OpportunityStage. The property name and these strings are independent, and the
                // strings must keep matching the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityStage>("Callator.OpportunityStatusOpportunityRevision", "OpportunityStatus").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityStage>("Callator.OpportunityStatusOpportunityRevision", "OpportunityStatus").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<OpportunityStage> StageReference
        {
            get
            {
                // Returns the reference behind Stage, for loading or inspecting it directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityStage>("Callator.OpportunityStatusOpportunityRevision", "OpportunityStatus");
            }
            set
            {
                // Null is ignored here too; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OpportunityStage>("Callator.OpportunityStatusOpportunityRevision", "OpportunityStatus", value);
                }
            }
        }

        #endregion

        #region partial methods

        /// <summary>
        /// Each scalar property declares a Changing/Changed pair. The Changing method receives the
        /// incoming value before the field is written, and the Changed method runs after both
        /// notifications. Under C# rules, a partial method with no implementing part elsewhere in
        /// this partial class is removed along with its calls, argument evaluation included.
        /// </summary>
        partial void OnIDChanging(Guid value);
        partial void OnIDChanged();
        partial void OnModifiedChanging(DateTime value);
        partial void OnModifiedChanged();
        partial void OnModifiedByIDChanging(Nullable<Guid> value);
        partial void OnModifiedByIDChanged();
        partial void OnManagerCloseDateChanging(Nullable<DateTime> value);
        partial void OnManagerCloseDateChanged();
        partial void OnManagerTotalChanging(decimal value);
        partial void OnManagerTotalChanged();
        partial void OnOpportunityIDChanging(Guid value);
        partial void OnOpportunityIDChanged();
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        partial void OnNextStepChanging(string value);
        partial void OnNextStepChanged();
        partial void OnNinetyChanging(Nullable<decimal> value);
        partial void OnNinetyChanged();
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();
        partial void OnStageIDChanging(Nullable<Guid> value);
        partial void OnStageIDChanged();
        partial void OnRevisionDateChanging(DateTime value);
        partial void OnRevisionDateChanged();
        partial void OnSalesCloseDateChanging(Nullable<DateTime> value);
        partial void OnSalesCloseDateChanged();
        partial void OnSalesRepTotalChanging(decimal value);
        partial void OnSalesRepTotalChanged();
        partial void OnSixtyChanging(Nullable<decimal> value);
        partial void OnSixtyChanged();
        partial void OnThirtyChanging(Nullable<decimal> value);
        partial void OnThirtyChanged();
        #endregion
        #region ICallatorObject Members
        
        /// <summary>
        /// Refresh is overridden with an empty body, so calling it on a revision does nothing here.
        /// </summary>
        public override void Refresh()
        {

        }
        
        public override ValidationResults Saving()
        {
            // Saving returns ValidationResults.Valid without inspecting any property, so a
            // revision is reported valid even when, for example, both totals are zero.
            return ValidationResults.Valid;
        }
        
        public override UpdateResults Saved()
        {
            // Saved returns UpdateResults.Successfull unconditionally; no post-save work happens
            // in this class.
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// The public parameterless constructor is what the factory calls, and Entity Framework
        /// also needs one to materialize OpportunityRevision rows from queries; it leaves every
        /// field at its default.
        /// </summary>
        public OpportunityRevision()
        {
        }

        #endregion

    }
}
