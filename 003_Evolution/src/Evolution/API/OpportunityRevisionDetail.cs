/*
 * Represents one line of an opportunity revision as an Entity Framework entity mapped to the
 * Callator model's OpportunityRevisionDetail type, holding the product, units, sales and manager
 * amounts and their notes. Scalar setters follow the same fixed sequence as OpportunityRevision:
 * the partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the partial Changed hook, with only ID skipping unchanged values.
 * Navigation properties go through the RelationshipManager to the owning OpportunityRevision,
 * whose Details collection is the other end of the same association, and to a Product and a
 * ProductPackaging. The CallatorObject overrides accept every save.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="OpportunityRevisionDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OpportunityRevisionDetail : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new OpportunityRevisionDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="managerAmount">Initial value of the ManagerAmount property.</param>
        /// <param name="managerNotes">Initial value of the ManagerNotes property.</param>
        /// <param name="revisionID">Initial value of the RevisionID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="salesAmount">Initial value of the SalesAmount property.</param>
        /// <param name="salesNotes">Initial value of the SalesNotes property.</param>
        /// <param name="units">Initial value of the Units property.</param>
        public static OpportunityRevisionDetail CreateOpportunityRevisionDetail(System.Guid id, global::System.DateTime modified, decimal managerAmount, string managerNotes, global::System.Guid revisionID, global::System.Guid productID, decimal salesAmount, string salesNotes, double units)
        {
            // Creates the detail with its public parameterless constructor, then sets the nine
            // required values through their setters, so each assignment fires its hooks and
            // notifications. PackageID and ModifiedByID are not parameters and stay null.
            OpportunityRevisionDetail opportunityRevisionDetail = new OpportunityRevisionDetail();
            opportunityRevisionDetail.ID = id;
            opportunityRevisionDetail.Modified = modified;
            opportunityRevisionDetail.ManagerAmount = managerAmount;
            // ManagerNotes and SalesNotes are non-nullable strings. A null for ManagerNotes throws
            // a ConstraintException here, before RevisionID, ProductID and the later values are
            // set, and no object is returned.
            opportunityRevisionDetail.ManagerNotes = managerNotes;
            // revisionID is stored as a bare key; this method does not add the detail to any
            // revision's Details collection or set the Revision navigation property.
            opportunityRevisionDetail.RevisionID = revisionID;
            opportunityRevisionDetail.ProductID = productID;
            opportunityRevisionDetail.SalesAmount = salesAmount;
            opportunityRevisionDetail.SalesNotes = salesNotes;
            // Units is a double while both amounts are decimals, so unit counts can carry binary
            // rounding (0.1 is not exact as a double), whereas the amounts keep exact decimal
            // digits.
            opportunityRevisionDetail.Units = units;
            return opportunityRevisionDetail;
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
                // ID is the entity key and the only property compared before writing. Assigning
                // its current value does nothing, while every other setter here runs the full
                // sequence even for an unchanged value.
                if (_ID != value)
                {
                    // OnIDChanging sees the new value while _ID still holds the old one;
                    // ReportPropertyChanging fires before the write and ReportPropertyChanged
                    // after it.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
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
                // No equality check: setting Modified to the value it already has still raises
                // both partial hooks and both notifications.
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
                // ModifiedByID is nullable, so null is stored as given.
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ManagerAmount
        {
            get
            {
                return _ManagerAmount;
            }
            set
            {
                OnManagerAmountChanging(value);
                ReportPropertyChanging("ManagerAmount");
                // ManagerAmount is a required decimal kept independent of SalesAmount; nothing in
                // this class multiplies either by Units or sums them into the revision's totals.
                _ManagerAmount = StructuralObject.SetValidValue(value, "ManagerAmount");
                ReportPropertyChanged("ManagerAmount");
                OnManagerAmountChanged();
            }
        }
        private decimal _ManagerAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ManagerNotes
        {
            get
            {
                return _ManagerNotes;
            }
            set
            {
                OnManagerNotesChanging(value);
                ReportPropertyChanging("ManagerNotes");
                // false marks ManagerNotes as non-nullable. A null value makes SetValidValue throw
                // a ConstraintException after OnManagerNotesChanging and ReportPropertyChanging
                // have run, so the field keeps its old value and ReportPropertyChanged is not
                // raised.
                _ManagerNotes = StructuralObject.SetValidValue(value, false, "ManagerNotes");
                ReportPropertyChanged("ManagerNotes");
                OnManagerNotesChanged();
            }
        }
        private string _ManagerNotes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RevisionID
        {
            get
            {
                return _RevisionID;
            }
            set
            {
                OnRevisionIDChanging(value);
                ReportPropertyChanging("RevisionID");
                // RevisionID stores only the owning revision's key; the Revision navigation
                // property reads the association through the RelationshipManager, not this field.
                _RevisionID = StructuralObject.SetValidValue(value, "RevisionID");
                ReportPropertyChanged("RevisionID");
                OnRevisionIDChanged();
            }
        }
        private global::System.Guid _RevisionID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                // PackageID is nullable while ProductID is required, so a line can name a product
                // with no package id; the Package navigation property is reached separately.
                OnPackageIDChanging(value);
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                ReportPropertyChanged("PackageID");
                OnPackageIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PackageID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                OnProductIDChanging(value);
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
                OnProductIDChanged();
            }
        }
        private global::System.Guid _ProductID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal SalesAmount
        {
            get
            {
                return _SalesAmount;
            }
            set
            {
                OnSalesAmountChanging(value);
                ReportPropertyChanging("SalesAmount");
                _SalesAmount = StructuralObject.SetValidValue(value, "SalesAmount");
                ReportPropertyChanged("SalesAmount");
                OnSalesAmountChanged();
            }
        }
        private decimal _SalesAmount;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string SalesNotes
        {
            get
            {
                return _SalesNotes;
            }
            set
            {
                OnSalesNotesChanging(value);
                ReportPropertyChanging("SalesNotes");
                // SalesNotes follows the ManagerNotes rule: null is rejected by SetValidValue
                // after the Changing notifications have already fired.
                _SalesNotes = StructuralObject.SetValidValue(value, false, "SalesNotes");
                ReportPropertyChanged("SalesNotes");
                OnSalesNotesChanged();
            }
        }
        private string _SalesNotes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double Units
        {
            get
            {
                return _Units;
            }
            set
            {
                OnUnitsChanging(value);
                ReportPropertyChanging("Units");
                // The double goes through the value-type SetValidValue overload and is stored as
                // given. This setter adds no sign or range check of its own, so negative or
                // fractional unit counts pass through it.
                _Units = StructuralObject.SetValidValue(value, "Units");
                ReportPropertyChanged("Units");
                OnUnitsChanged();
            }
        }
        private double _Units;
        
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevision")]
        [SoapIgnore()]
        public OpportunityRevision Revision
        {
            get
            {
                // Reads the owning revision from
                // FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions using role
                // MemberOpertunityRevision, the opposite role to the one
                // OpportunityRevision.Details uses; Value is null when the reference holds no
                // revision.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityRevision>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevision").Value;
            }
            // Assigning a revision links this detail to it, and Entity Framework reflects the link
            // in that revision's Details collection; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityRevision>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<OpportunityRevision> RevisionReference
        {
            get
            {
                // Returns the underlying EntityReference so callers can check IsLoaded or call
                // Load before reading Revision.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OpportunityRevision>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevision");
            }
            set
            {
                // Null is ignored and the current reference stays; a non-null reference is passed
                // to InitializeRelatedReference to become this entity's reference for the
                // association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OpportunityRevision>("Callator.FK_MemberOpertunityRevisionDetails_MemberOpertunityRevisions", "MemberOpertunityRevision", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOpertunityRevisionDetails_Products", "Product")]
        [SoapIgnore()]
        public Product Product
        {
            get
            {
                // Reads the related Product through FK_MemberOpertunityRevisionDetails_Products,
                // role Product. Within this class it is kept apart from the ProductID field:
                // neither getter reads the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOpertunityRevisionDetails_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOpertunityRevisionDetails_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberOpertunityRevisionDetails_Products", "Product");
            }
            set
            {
                // As with the other reference setters, a null ProductReference is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_MemberOpertunityRevisionDetails_Products", "Product", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPackagingOpportunityRevisionDetail", "ProductPackaging")]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnore()]
        public ProductPackaging Package
        {
            get
            {
                // Package uses the ProductPackagingOpportunityRevisionDetail association with role
                // ProductPackaging. These names differ from the property's, and they must keep
                // matching the model for the lookup to work.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOpportunityRevisionDetail", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOpportunityRevisionDetail", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<ProductPackaging> PackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingOpportunityRevisionDetail", "ProductPackaging");
            }
            set
            {
                // Null is ignored; a non-null PackageReference is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingOpportunityRevisionDetail", "ProductPackaging", value);
                }
            }
        }

        #endregion

        #region partial methods
        /// <summary>
        /// Changing/Changed pairs for each scalar property. Under C# partial-method rules, a pair
        /// with no implementing part elsewhere in the partial class is dropped along with its
        /// calls. Adding validation therefore means implementing OnXxxChanging, where throwing
        /// stops the setter before any notification.
        /// </summary>
        partial void OnIDChanging(Guid value);
        partial void OnIDChanged();
        partial void OnModifiedChanging(DateTime value);
        partial void OnModifiedChanged();
        partial void OnModifiedByIDChanging(Nullable<Guid> value);
        partial void OnModifiedByIDChanged();
        partial void OnManagerAmountChanging(decimal value);
        partial void OnManagerAmountChanged();
        partial void OnManagerNotesChanging(string value);
        partial void OnManagerNotesChanged();
        partial void OnRevisionIDChanging(Guid value);
        partial void OnRevisionIDChanged();
        partial void OnPackageIDChanging(Nullable<Guid> value);
        partial void OnPackageIDChanged();
        partial void OnProductIDChanging(Guid value);
        partial void OnProductIDChanged();
        partial void OnSalesAmountChanging(decimal value);
        partial void OnSalesAmountChanged();
        partial void OnSalesNotesChanging(string value);
        partial void OnSalesNotesChanged();
        partial void OnUnitsChanging(double value);
        partial void OnUnitsChanged();

        #endregion
        #region ICallatorObject Members
        
        /// <summary>
        /// Empty override: refreshing a detail does nothing in this class.
        /// </summary>
        public override void Refresh()
        {
            
        }
        
        public override ValidationResults Saving()
        {
            // Saving reports every detail as valid, without reading Units, the amounts or the
            // notes.
            return ValidationResults.Valid;
        }
        
        public override UpdateResults Saved()
        {
            // Saved always returns UpdateResults.Successfull and does no further work.
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Parameterless constructor used by the factory and needed by Entity Framework to
        /// materialize detail rows; all fields start at their defaults, with the strings null until
        /// set.
        /// </summary>
        public OpportunityRevisionDetail()
        {
        }

        #endregion

    }
}
