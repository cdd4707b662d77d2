/*
 * Defines the Entity Framework entity for a contact's shipping address: a contact, recipient and
 * phone, optional third-party billing details, a default flag and an optional shipping method.
 * Each scalar property keeps a private backing field and wraps every write in
 * ReportPropertyChanging/ReportPropertyChanged so the object context can track changes. The
 * Contact and ShippingMethod links go through the entity's RelationshipManager, keyed by
 * association and role names. The parameterless-contact factory at the end is the path that yields
 * a tracked address: it registers the new object with the contact's DataContext before filling in
 * the tracked fields, and returns it ready to save.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the DataContractSerializer write object references instead of copies,
    /// so the address and its Contact can point at each other in a serialized graph without looping
    /// forever.
    /// </summary>
    [Serializable]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="ContactShippingAddress")]
    [DataContract(IsReference=true)]
    public class ContactShippingAddress : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Sets only the five members mapped as non-nullable. The result is not added to any
        /// context, and every optional column keeps its CLR default (null for strings and nullable
        /// types).
        /// </summary>
        public static ContactShippingAddress CreateContactShippingAddress(global::System.Guid id, global::System.DateTime modified, string attentionTo, bool thirdPartyBillingEnabled, bool @default)
        {
            ContactShippingAddress contactShippingAddress = new ContactShippingAddress();
            contactShippingAddress.ID = id;
            contactShippingAddress.Modified = modified;
            contactShippingAddress.AttentionTo = attentionTo;
            contactShippingAddress.ThirdPartyBillingEnabled = thirdPartyBillingEnabled;
            contactShippingAddress.Default = @default;
            return contactShippingAddress;
        }

        #region Primitive Properties
    
        /// <summary>
        /// The entity key; EntityKeyProperty=true tells the framework that this value identifies
        /// the row.
        /// </summary>
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the key it already holds is a no-op that raises no change
                // notifications. Every other setter in this class reports a change even when the
                // new value equals the old one.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // SetValidValue on a DateTime passes the value through; the changing/changed pair
                // around it is what lets the context record the edit.
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                // The true argument marks the string as nullable, so null is stored as is.
                // Address, Identifier, ThirdParyAccountNo, ThirdPartyBillingAddress, PhoneNumber
                // and County all follow this pattern.
                this._Address = StructuralObject.SetValidValue(value, true, "Address");
                this.ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Identifier
        {
            get
            {
                return _Identifier;
            }
            set
            {
                this.ReportPropertyChanging("Identifier");
                this._Identifier = StructuralObject.SetValidValue(value, true, "Identifier");
                this.ReportPropertyChanged("Identifier");
            }
        }
        private string _Identifier;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string AttentionTo
        {
            get
            {
                return _AttentionTo;
            }
            set
            {
                this.ReportPropertyChanging("AttentionTo");
                // Here the flag is false, matching IsNullable=false on the mapping. SetValidValue
                // then rejects null at assignment time, so callers must pass at least an empty
                // string.
                this._AttentionTo = StructuralObject.SetValidValue(value, false, "AttentionTo");
                this.ReportPropertyChanged("AttentionTo");
            }
        }
        private string _AttentionTo;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> AddressIsResidential
        {
            get
            {
                return _AddressIsResidential;
            }
            set
            {
                this.ReportPropertyChanging("AddressIsResidential");
                this._AddressIsResidential = StructuralObject.SetValidValue(value, "AddressIsResidential");
                this.ReportPropertyChanged("AddressIsResidential");
            }
        }
        private Nullable<bool> _AddressIsResidential;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ThirdParyAccountNo
        {
            get
            {
                return _ThirdParyAccountNo;
            }
            set
            {
                this.ReportPropertyChanging("ThirdParyAccountNo");
                this._ThirdParyAccountNo = StructuralObject.SetValidValue(value, true, "ThirdParyAccountNo");
                this.ReportPropertyChanged("ThirdParyAccountNo");
            }
        }
        private string _ThirdParyAccountNo;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ThirdPartyBillingAddress
        {
            get
            {
                return _ThirdPartyBillingAddress;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingAddress");
                this._ThirdPartyBillingAddress = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAddress");
                this.ReportPropertyChanged("ThirdPartyBillingAddress");
            }
        }
        private string _ThirdPartyBillingAddress;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool ThirdPartyBillingEnabled
        {
            get
            {
                return _ThirdPartyBillingEnabled;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingEnabled");
                this._ThirdPartyBillingEnabled = StructuralObject.SetValidValue(value, "ThirdPartyBillingEnabled");
                this.ReportPropertyChanged("ThirdPartyBillingEnabled");
            }
        }
        private bool _ThirdPartyBillingEnabled;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<byte> ThirdPartyBillingServiceType
        {
            get
            {
                return _ThirdPartyBillingServiceType;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingServiceType");
                this._ThirdPartyBillingServiceType = StructuralObject.SetValidValue(value, "ThirdPartyBillingServiceType");
                this.ReportPropertyChanged("ThirdPartyBillingServiceType");
            }
        }
        private Nullable<byte> _ThirdPartyBillingServiceType;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool Default
        {
            get
            {
                return _Default;
            }
            set
            {
                this.ReportPropertyChanging("Default");
                this._Default = StructuralObject.SetValidValue(value, "Default");
                this.ReportPropertyChanged("Default");
            }
        }
        private bool _Default;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                this.ReportPropertyChanging("PhoneNumber");
                this._PhoneNumber = StructuralObject.SetValidValue(value, true, "PhoneNumber");
                this.ReportPropertyChanged("PhoneNumber");
            }
        }
        private string _PhoneNumber;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                this.ReportPropertyChanging("ShippingMethodID");
                this._ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
            }
        }
        private Nullable<global::System.Guid> _ShippingMethodID;
    
        [DataMember]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string County
        {
            get
            {
                return _County;
            }
            set
            {
                this.ReportPropertyChanging("County");
                this._County = StructuralObject.SetValidValue(value, true, "County");
                this.ReportPropertyChanged("County");
            }
        }
        private string _County;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reads and writes the single Contact at the "Contact" end of
        /// FK_MemberShippingAddresses_Members. Assigning another Contact moves this address to that
        /// contact's side of the relationship. XmlIgnore and SoapIgnore keep it out of XML and SOAP
        /// output, while DataMember still includes it in data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberShippingAddresses_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberShippingAddresses_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberShippingAddresses_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, which is where loading state and the related
        /// key live, rather than only the related Contact. Browsable(false) hides it from property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberShippingAddresses_Members", "Contact");
            }
            set
            {
                // A null reference is ignored, so the existing relationship is left untouched.
                // Non-null values are attached through InitializeRelatedReference, which the
                // data-contract deserializer relies on to restore the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberShippingAddresses_Members", "Contact", value);
                }
            }
        }
        
        /// <summary>
        /// Navigation side of the ShippingMethodContactShippingAddress association. The scalar
        /// ShippingMethodID above is a separate mapped column, and this property does not read or
        /// write it.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodContactShippingAddress", "ShippingMethod")]
        public ShippingMethod ShippingMethod
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactShippingAddress", "ShippingMethod").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactShippingAddress", "ShippingMethod").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodContactShippingAddress", "ShippingMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodContactShippingAddress", "ShippingMethod", value);
                }
            }
        }

        #endregion

        #region Methods
    
        /// <summary>
        /// Override of the CallatorObject hook; this entity has nothing extra to reload.
        /// </summary>
        public override void Refresh()
        {
        }
        
        /// <summary>
        /// Never blocks a save: every address is reported as valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        
        /// <summary>
        /// No post-save work; it always reports success.
        /// </summary>
        public override UpdateResults Saved() 
        {
            return UpdateResults.Successfull;
        }
        
        /// <summary>
        /// Builds an address that is already attached and linked to the given contact. The Contact
        /// argument must be non-null, and its DataContext must be non-null too, because both are
        /// dereferenced before any check.
        /// </summary>
        public static ContactShippingAddress CreateContactShippingAddress( Contact Contact )
        {
            ContactShippingAddress contactShippingAddress = new ContactShippingAddress();
            contactShippingAddress.ID = Database.NewGuid();
            // Added to the context right after the key is set and before the remaining fields.
            // That way the Modified, ModifiedByID, Contact and AttentionTo assignments below
            // happen on an entity the context already tracks.
            Contact.DataContext.AddToContactShippingAddressSet( contactShippingAddress );
            contactShippingAddress.Modified = DateTime.UtcNow;
            // Uses Guid.Empty as the marker when Caltanex.Validation.Null reports no current
            // employee. This keeps ModifiedByID non-null even though the column allows null.
            contactShippingAddress.ModifiedByID = Caltanex.Validation.Null( CurrentUser.Employee ) ? Guid.Empty : CurrentUser.Employee.ID;
            contactShippingAddress.Contact = Contact;
            // Gives the non-nullable AttentionTo a non-null starting value, since its backing
            // field otherwise starts as null.
            contactShippingAddress.AttentionTo = string.Empty;
            // The CallatorObject field is cleared only after all of the assignments above have
            // run.
            contactShippingAddress._Updating = false;
            return contactShippingAddress;
        }
    
        #endregion
    

    }
}
