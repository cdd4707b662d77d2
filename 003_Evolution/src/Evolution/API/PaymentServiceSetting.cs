/*
 * Represents one named setting of a payment service as an Entity Framework entity. It holds a Name
 * and FriendlyName, a string Value, a numeric DataType and a UserEditable flag. It is tied to its
 * service both by the PaymentServiceID column and by the FK_PaymentServiceSettings_PaymentServices
 * navigation. Scalar setters report changes to the change tracker and call partial hooks, and the
 * factory fills every required column through those setters. Save validation accepts every
 * setting.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Transactions;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// There are no comments for Callator.PaymentServiceSetting in the schema.
    /// </summary>
    /// <KeyProperties>
    /// ID
    /// </KeyProperties>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentServiceSetting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class PaymentServiceSetting : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. The setter acts only when the Guid differs, so re-assigning the same key
        /// reports nothing and skips both hooks.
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
                    // The Changing hook and report come before the write, and the Changed report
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
        /// No equality guard, so each assignment reports a change even when the timestamp is
        /// unchanged. The other scalars below behave the same.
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
        /// Checked only by the short type's range. Nothing in this class interprets it or compares
        /// it with Value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                OnDataTypeChanging(value);
                ReportPropertyChanging("DataType");
                _DataType = StructuralObject.SetValidValue(value, "DataType");
                ReportPropertyChanged("DataType");
                OnDataTypeChanged();
            }
        }
        private short _DataType;
        partial void OnDataTypeChanging(short value);
        partial void OnDataTypeChanged();
    
        /// <summary>
        /// Required. Passing null throws ConstraintException from SetValidValue after
        /// OnFriendlyNameChanging and ReportPropertyChanging have already run; an empty string
        /// passes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FriendlyName
        {
            get
            {
                return _FriendlyName;
            }
            set
            {
                OnFriendlyNameChanging(value);
                ReportPropertyChanging("FriendlyName");
                _FriendlyName = StructuralObject.SetValidValue(value, false, "FriendlyName");
                ReportPropertyChanged("FriendlyName");
                OnFriendlyNameChanged();
            }
        }
        private string _FriendlyName;
        partial void OnFriendlyNameChanging(string value);
        partial void OnFriendlyNameChanged();
    
        /// <summary>
        /// Required in the same way as FriendlyName; only null is rejected.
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
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Foreign key value for the owning service. The PaymentService navigation below goes
        /// through the relationship manager and does not read this field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid PaymentServiceID
        {
            get
            {
                return _PaymentServiceID;
            }
            set
            {
                OnPaymentServiceIDChanging(value);
                ReportPropertyChanging("PaymentServiceID");
                _PaymentServiceID = StructuralObject.SetValidValue(value, "PaymentServiceID");
                ReportPropertyChanged("PaymentServiceID");
                OnPaymentServiceIDChanged();
            }
        }
        private global::System.Guid _PaymentServiceID;
        partial void OnPaymentServiceIDChanging(global::System.Guid value);
        partial void OnPaymentServiceIDChanged();
    
        /// <summary>
        /// Plain flag with no null case. Nothing in this class enforces it when Value is written.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool UserEditable
        {
            get
            {
                return _UserEditable;
            }
            set
            {
                OnUserEditableChanging(value);
                ReportPropertyChanging("UserEditable");
                _UserEditable = StructuralObject.SetValidValue(value, "UserEditable");
                ReportPropertyChanged("UserEditable");
                OnUserEditableChanged();
            }
        }
        private bool _UserEditable;
        partial void OnUserEditableChanging(bool value);
        partial void OnUserEditableChanged();
    
        /// <summary>
        /// The value is always stored as a string, whatever DataType holds. A null is rejected the
        /// same way as for Name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, false, "Value");
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private string _Value;
        partial void OnValueChanging(string value);
        partial void OnValueChanged();
    #endregion
    
        /// <summary>
        /// A setting has nothing to recompute, so this does nothing.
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
        /// No rules are checked, so every setting passes validation.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new PaymentServiceSetting object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="dataType">Initial value of the DataType property.</param>
        /// <param name="friendlyName">Initial value of the FriendlyName property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="paymentServiceID">Initial value of the PaymentServiceID property.</param>
        /// <param name="userEditable">Initial value of the UserEditable property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static PaymentServiceSetting CreatePaymentServiceSetting(global::System.Guid id, global::System.DateTime modified, short dataType, string friendlyName, string name, global::System.Guid paymentServiceID, bool userEditable, string value)
        {
            // Every column except ModifiedByID is set through its setter, so reports and hooks run
            // and a null string throws. The setting is not added to a context and not linked
            // through the navigation property, only by PaymentServiceID.
            PaymentServiceSetting paymentServiceSetting = new PaymentServiceSetting();
            paymentServiceSetting.ID = id;
            paymentServiceSetting.Modified = modified;
            paymentServiceSetting.DataType = dataType;
            paymentServiceSetting.FriendlyName = friendlyName;
            paymentServiceSetting.Name = name;
            paymentServiceSetting.PaymentServiceID = paymentServiceID;
            paymentServiceSetting.UserEditable = userEditable;
            paymentServiceSetting.Value = value;
            return paymentServiceSetting;
        }
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_PaymentServiceSettings_PaymentServices", "PaymentService")]
        public PaymentService PaymentService
        {
            get
            {
                // Reads the service end of the relationship through the relationship manager.
                // Value is null when no service is related, and the setter replaces the related
                // service.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentService").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentService").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [Browsable(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentService> PaymentServiceReference
        {
            // Exposes the EntityReference object itself rather than the related service.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentService>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentService");
            }
            set
            {
                // A null reference is ignored; otherwise the relationship is initialized from the
                // given reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentService>("Callator.FK_PaymentServiceSettings_PaymentServices", "PaymentService", value);
                }
            }
        }

        #endregion
    
    }
}
