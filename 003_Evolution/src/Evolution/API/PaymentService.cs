/*
 * Represents a payment service as an Entity Framework entity: a required name and object type
 * string, plus an optional currency and company division. Each scalar setter validates the value,
 * reports the change to the change tracker around the write and calls a pair of partial hooks.
 * Three collections hang off the service through named relationships: its settings, payment type
 * accounts and contact payment profiles. Saving and Saved accept every instance unconditionally.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Transactions;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.PaymentService in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentService")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PaymentService : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. Only an actual change of Guid triggers the change reports and the two hooks.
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
                if (_ID != value)
                {
                    // The Changing hook and report run before the write, and the Changed report
                    // and hook after it.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Guid _ID;
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No equality guard here, so assigning the same timestamp again still reports a change.
        /// The other scalars below behave the same.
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
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// Nullable Guid; null is accepted and stored as given.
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
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// Optional link held by ID only. No navigation property for it is declared in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(Nullable<global::System.Guid> value);
        partial void OnCompanyDivisionIDChanged();
    
        /// <summary>
        /// Required name. SetValidValue is called with nullability false, so a null throws
        /// ConstraintException after OnServiceNameChanging and ReportPropertyChanging have run but
        /// before the field changes. An empty string is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                OnServiceNameChanging(value);
                ReportPropertyChanging("ServiceName");
                _ServiceName = StructuralObject.SetValidValue(value, false, "ServiceName");
                ReportPropertyChanged("ServiceName");
                OnServiceNameChanged();
            }
        }
        private string _ServiceName;
        partial void OnServiceNameChanging(string value);
        partial void OnServiceNameChanged();
    
        /// <summary>
        /// Required string, validated the same way as ServiceName: only null is rejected.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ServiceObjectType
        {
            get
            {
                return _ServiceObjectType;
            }
            set
            {
                OnServiceObjectTypeChanging(value);
                ReportPropertyChanging("ServiceObjectType");
                _ServiceObjectType = StructuralObject.SetValidValue(value, false, "ServiceObjectType");
                ReportPropertyChanged("ServiceObjectType");
                OnServiceObjectTypeChanged();
            }
        }
        private string _ServiceObjectType;
        partial void OnServiceObjectTypeChanging(string value);
        partial void OnServiceObjectTypeChanged();
    
        /// <summary>
        /// Optional. Nullability true lets null through, so a service may have no currency.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                OnCurrencyChanging(value);
                ReportPropertyChanging("Currency");
                _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                ReportPropertyChanged("Currency");
                OnCurrencyChanged();
            }
        }
        private string _Currency;
        partial void OnCurrencyChanging(string value);
        partial void OnCurrencyChanged();
    #endregion
    
        /// <summary>
        /// A service has nothing to recompute, so this does nothing.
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
        /// No rules are checked, so every service passes, whatever its name or type.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new PaymentService object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="serviceName">Initial value of the ServiceName property.</param>
        /// <param name="serviceObjectType">Initial value of the ServiceObjectType property.</param>
        public static PaymentService CreatePaymentService(global::System.Guid id, global::System.DateTime modified, string serviceName, string serviceObjectType)
        {
            // Sets only the non-nullable columns, through their setters, so reports and hooks run.
            // The result is not added to any context, and ModifiedByID, CompanyDivisionID and
            // Currency stay null. A null for either string throws from SetValidValue.
            PaymentService paymentService = new PaymentService();
            paymentService.ID = id;
            paymentService.Modified = modified;
            paymentService.ServiceName = serviceName;
            paymentService.ServiceObjectType = serviceObjectType;
            return paymentService;
        }
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentServiceSettings_PaymentServices", "PaymentServiceSetting")]
        public EntityCollection<PaymentServiceSetting> Settings
        {
            // Settings owned by this service. PaymentServiceSetting.PaymentService is the other
            // end of the same FK_PaymentServiceSettings_PaymentServices relationship, so both
            // sides describe one link.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentServiceSetting>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentServiceSetting");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is handed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentServiceSetting>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentServiceSetting", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentTypeAccounts_PaymentServices", "PaymentTypeAccount")]
        public EntityCollection<PaymentTypeAccount> PaymentTypeAccount
        {
            // Payment type accounts over FK_PaymentTypeAccounts_PaymentServices, returned from the
            // relationship manager.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentTypeAccount>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentTypeAccount");
            }
            set
            {
                // Same null-ignoring setter as Settings.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentTypeAccount>("Callator.FK_PaymentTypeAccounts_PaymentServices", "PaymentTypeAccount", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPaymentProfiles_PaymentServices", "MemberPaymentProfile")]
        public EntityCollection<ContactPaymentProfile> MemberPaymentProfiles
        {
            // The property name differs from its element type. It holds ContactPaymentProfile
            // entities under the MemberPaymentProfile role of
            // FK_MemberPaymentProfiles_PaymentServices.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPaymentProfile>("Callator.FK_MemberPaymentProfiles_PaymentServices", "MemberPaymentProfile");
            }
            set
            {
                // Same null-ignoring setter as the other two collections.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPaymentProfile>("Callator.FK_MemberPaymentProfiles_PaymentServices", "MemberPaymentProfile", value);
                }
            }
        }

        #endregion
    
    }
}
