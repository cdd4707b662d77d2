/*
 * Defines an Entity Framework entity for one payment type account that belongs to a company
 * division and optionally to a division account and a payment service. Each scalar property setter
 * brackets the field write with ReportPropertyChanging and ReportPropertyChanged, so the object
 * context tracks edits. Each relationship is reached through the entity's RelationshipManager,
 * keyed by an association name and a target role. The static factory builds an instance with every
 * non-nullable scalar set. The CallatorObject hooks for refresh and save are overridden with no
 * checks and fixed success results.
 */
namespace Evolution.API {
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentTypeAccount")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PaymentTypeAccount : CallatorObject, ICallatorObject {
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                // Only the key setter compares before writing, so assigning the same ID again
                // raises no change notifications and leaves the tracked state alone.
                if ((this._ID != value)) {
                    this.ReportPropertyChanging("ID");
                    // For a non-nullable value type, SetValidValue passes the value through
                    // unchanged; the property name is there for error reporting.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key that the EdmScalarProperty attribute marks with
        /// EntityKeyProperty=true.
        /// </summary>
        private global::System.Guid _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            set {
                // Unlike ID, there is no equality check, so assigning the current value again
                // still raises both notifications and the context is told of a change.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// Nothing in this class updates this timestamp on save; callers set it through the setter
        /// or the factory.
        /// </summary>
        private global::System.DateTime _Modified;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                // Nullable Guid, so null is accepted and stored as-is; the factory never sets
                // this, so a new instance starts with null.
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> PaymentServiceID {
            get {
                return _PaymentServiceID;
            }
            set {
                this.ReportPropertyChanging("PaymentServiceID");
                // Scalar identifier kept beside the PaymentService navigation property; this class
                // has no code that copies a value between the two.
                this._PaymentServiceID = StructuralObject.SetValidValue(value, "PaymentServiceID");
                this.ReportPropertyChanged("PaymentServiceID");
            }
        }
        private Nullable<global::System.Guid> _PaymentServiceID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean WebsiteEnabled {
            get {
                return _WebsiteEnabled;
            }
            set {
                // Plain non-nullable flag; the factory requires a value for it, as it does for
                // AuthorizeTrxOnly below.
                this.ReportPropertyChanging("WebsiteEnabled");
                this._WebsiteEnabled = StructuralObject.SetValidValue(value, "WebsiteEnabled");
                this.ReportPropertyChanged("WebsiteEnabled");
            }
        }
        private global::System.Boolean _WebsiteEnabled;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean AuthorizeTrxOnly {
            get {
                return _AuthorizeTrxOnly;
            }
            set {
                this.ReportPropertyChanging("AuthorizeTrxOnly");
                this._AuthorizeTrxOnly = StructuralObject.SetValidValue(value, "AuthorizeTrxOnly");
                this.ReportPropertyChanged("AuthorizeTrxOnly");
            }
        }
        private global::System.Boolean _AuthorizeTrxOnly;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String CustomCtrlArgs {
            get {
                return _CustomCtrlArgs;
            }
            set {
                this.ReportPropertyChanging("CustomCtrlArgs");
                // The false argument marks the string as non-nullable, so
                // StructuralObject.SetValidValue throws a ConstraintException on null before the
                // field changes, and ReportPropertyChanged is never reached.
                this._CustomCtrlArgs = StructuralObject.SetValidValue(value, false, "CustomCtrlArgs");
                this.ReportPropertyChanged("CustomCtrlArgs");
            }
        }
        private global::System.String _CustomCtrlArgs;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String WebCtrlSrc {
            get {
                return _WebCtrlSrc;
            }
            set {
                this.ReportPropertyChanging("WebCtrlSrc");
                // The true argument lets null through, so this string may stay unset; the factory
                // does not take it.
                this._WebCtrlSrc = StructuralObject.SetValidValue(value, true, "WebCtrlSrc");
                this.ReportPropertyChanged("WebCtrlSrc");
            }
        }
        private global::System.String _WebCtrlSrc;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 WebsiteDisplayRank {
            get {
                return _WebsiteDisplayRank;
            }
            set {
                this.ReportPropertyChanging("WebsiteDisplayRank");
                // Any Int32 is stored, negatives included; there is no range check here.
                this._WebsiteDisplayRank = StructuralObject.SetValidValue(value, "WebsiteDisplayRank");
                this.ReportPropertyChanged("WebsiteDisplayRank");
            }
        }
        private global::System.Int32 _WebsiteDisplayRank;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CompanyDivisionID {
            get {
                return _CompanyDivisionID;
            }
            set {
                this.ReportPropertyChanging("CompanyDivisionID");
                // Non-nullable division identifier, required by the factory; it sits beside the
                // CompanyDivision navigation property, and this class has no code that syncs the
                // two.
                this._CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
            }
        }
        private global::System.Guid _CompanyDivisionID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> CompanyDivisionAccountID {
            get {
                return _CompanyDivisionAccountID;
            }
            set {
                this.ReportPropertyChanging("CompanyDivisionAccountID");
                // Optional division-account identifier; null means no value, and the factory
                // leaves it null.
                this._CompanyDivisionAccountID = StructuralObject.SetValidValue(value, "CompanyDivisionAccountID");
                this.ReportPropertyChanged("CompanyDivisionAccountID");
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionAccountID;
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypePaymentTypeAccount", "PaymentType")]
        public PaymentType PaymentType {
            get {
                // Looks up the single-valued related end by association name and target role, then
                // returns its Value, which is null when no PaymentType is attached to this end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePaymentTypeAccount", "PaymentType").Value;
            }
            // Assigning Value replaces whatever PaymentType the reference held; assigning null
            // clears it.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePaymentTypeAccount", "PaymentType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentType> PaymentTypeReference {
            get {
                // Returns the EntityReference object itself rather than its Value, giving callers
                // members such as Load, IsLoaded and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.PaymentTypePaymentTypeAccount", "PaymentType");
            }
            set {
                // Null is ignored, so the existing reference stays in place; a non-null reference
                // is installed for this role through InitializeRelatedReference, as happens when a
                // serialized entity is rebuilt.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.PaymentTypePaymentTypeAccount", "PaymentType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionPaymentTypeAccount", "CompanyDivision")]
        public CompanyDivision CompanyDivision {
            get {
                // Same pattern as PaymentType, for the CompanyDivisionPaymentTypeAccount
                // association; the association string must match the one in the
                // EdmRelationshipNavigationProperty attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPaymentTypeAccount", "CompanyDivision").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPaymentTypeAccount", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivision> CompanyDivisionReference {
            get {
                // Gives the EntityReference for the division role so its load state and key can be
                // examined without loading the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionPaymentTypeAccount", "CompanyDivision");
            }
            set {
                // As with the other references, a null assignment is skipped rather than clearing
                // the relationship.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionPaymentTypeAccount", "CompanyDivision", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountPaymentTypeAccount", "CompanyDivisionAccount")]
        [DataMemberAttribute()]
        public CompanyDivisionAccount CompanyDivisionAccount {
            get {
                // Navigation to the optional division account through the
                // CompanyDivisionAccountPaymentTypeAccount association; it yields null when no
                // account is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "CompanyDivisionAccount").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "CompanyDivisionAccount").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> CompanyDivisionAccountReference {
            get {
                // Exposes the division-account EntityReference; it is hidden from designers by
                // Browsable(false) but still serialized as a data member.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "CompanyDivisionAccount");
            }
            set {
                // Only a non-null reference is installed; null leaves the current relationship
                // untouched.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "CompanyDivisionAccount", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentTypeAccounts_PaymentServices", "PaymentService")]
        public PaymentService PaymentService {
            get {
                // The association here is named FK_PaymentTypeAccounts_PaymentServices, so both
                // the get and the set must use that exact string, with "PaymentService" as the
                // target role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentService").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentService").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentService> PaymentServiceReference {
            get {
                // Returns the PaymentService EntityReference so callers can load or inspect it
                // explicitly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentService");
            }
            set {
                // Null is skipped here as well; only a supplied reference is attached to the
                // PaymentService role.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentService>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentService", value);
                }
            }
        }
        #endregion

        #region ICallatorObject

        /// <summary>
        /// Empty override: refreshing this entity does nothing beyond what the base class or
        /// context does elsewhere.
        /// </summary>
        public override void Refresh()
        { 
        }

        /// <summary>
        /// Save-time validation hook for this entity type, with no checks of its own.
        /// </summary>
        public override ValidationResults Saving()
        { 
            // Every save passes validation here; the only value rule this class enforces is the
            // non-null CustomCtrlArgs check in its setter.
            return ValidationResults.Valid; 
        }

        /// <summary>
        /// Post-save hook with no side effects for this entity type.
        /// </summary>
        public override UpdateResults Saved()
        { 
            // Always reports success, whatever the outcome of the save.
            return UpdateResults.Successfull; 
        }
        #endregion
        #region Factory Method
        
        /// <summary>
        /// Create a new PaymentTypeAccount object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="websiteEnabled">Initial value of the WebsiteEnabled property.</param>
        /// <param name="authorizeTrxOnly">Initial value of the AuthorizeTrxOnly property.</param>
        /// <param name="customCtrlArgs">Initial value of the CustomCtrlArgs property.</param>
        /// <param name="websiteDisplayRank">Initial value of the WebsiteDisplayRank property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static PaymentTypeAccount CreatePaymentTypeAccount(global::System.Guid id, global::System.DateTime modified, global::System.Boolean websiteEnabled, global::System.Boolean authorizeTrxOnly, global::System.String customCtrlArgs, global::System.Int32 websiteDisplayRank, global::System.Guid companyDivisionID) {
            // The factory uses the public setters rather than the backing fields, so each
            // assignment goes through change notification and SetValidValue.
            PaymentTypeAccount paymenttypeaccount = new PaymentTypeAccount();
            // The key is assigned first. The nullable identifiers and WebCtrlSrc are left at their
            // defaults, and no navigation references are set.
            paymenttypeaccount.ID = id;
            paymenttypeaccount.Modified = modified;
            paymenttypeaccount.WebsiteEnabled = websiteEnabled;
            paymenttypeaccount.AuthorizeTrxOnly = authorizeTrxOnly;
            // Passing null for customCtrlArgs makes this setter throw, so the factory fails before
            // the remaining properties are set and no object is returned.
            paymenttypeaccount.CustomCtrlArgs = customCtrlArgs;
            paymenttypeaccount.WebsiteDisplayRank = websiteDisplayRank;
            paymenttypeaccount.CompanyDivisionID = companyDivisionID;
            // The returned instance is not attached to any context; the caller must add it before
            // it is tracked or saved.
            return paymenttypeaccount;
        }
        #endregion
    }
}
