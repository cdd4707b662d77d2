/*
 * Defines Entity Framework entity classes for address types, banks and bank branches, which the
 * object context can track, persist and serialize. Each scalar setter raises the inherited
 * changing and changed notifications around the write so change tracking records it, and it checks
 * the value with StructuralObject.SetValidValue. Navigation properties do not store anything
 * themselves; they ask the entity's RelationshipManager for the collection or reference of a named
 * association. Bank.Branches and BankBranch.Bank are the two ends of the same association,
 * "Callator.FK_BankBranches_Banks", so both views draw on one shared relationship state. The
 * Create methods fill only the non-nullable properties.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity for an address type that contacts refer to. IsReference=true makes the DataContract
    /// serializer keep object identity, so an object reached twice, such as through a back
    /// reference, is written once and not repeated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="AddressType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class AddressType : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the mapped scalar properties. In this class they are written only
        /// through their property setters, which keeps every write visible to change tracking.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Name;
        private string _Description;

        /// <summary>
        /// Does nothing here, so refreshing leaves every property as it is.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Performs no checks, so every save passes this hook; any rules for address types would
        /// need to go here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Always reports success, because no follow-up work is done after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Name is nullable in the model and CreateAddressType never sets it, so this returns null
        /// until a name is assigned.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Builds a detached instance with only the non-nullable members set: ID, Modified and
        /// Description. Name and ModifiedByID stay null. Because the values go through the setters,
        /// a null description throws here rather than at save time.
        /// </summary>
        public static AddressType CreateAddressType(System.Guid id, global::System.DateTime modified, global::System.String description)
        {
            AddressType addressType = new AddressType();
            addressType.ID = id;
            addressType.Modified = modified;
            addressType.Description = description;
            return addressType;
        }

        /// <summary>
        /// Entity key. Only this setter compares the new value first, so assigning the current key
        /// again raises no change notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // For a Guid, SetValidValue passes the value through unchanged; the property
                    // name is supplied for its error messages.
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Non-nullable timestamp. Unlike ID, there is no equality check here, so even an unchanged
        /// value raises both notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// Nullable Guid. A null value is accepted and stored as-is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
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

        /// <summary>
        /// Nullable name, also returned by ToString.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing true to SetValidValue allows null. An empty string is stored as it is.
                this._Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Required text. Its constraint is the reverse of Name's in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Passing false makes SetValidValue throw a constraint exception on null, so a
                // description can never be cleared to null.
                this._Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Contacts linked to this address type through FK_Members_AddressType. XmlIgnore and
        /// SoapIgnore keep the collection out of XML and SOAP output, while DataMember still
        /// includes it in DataContract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Members_AddressType", "Contact")]
        public EntityCollection<Contact> Contacts
        {
            get
            {
                // The association is named "Callator.FK_Members_AddressType" and the target role
                // is "Contact". Each call gets the collection from the relationship manager; no
                // field holds it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Contact>("Callator.FK_Members_AddressType", "Contact");
            }
            set
            {
                // A null assignment is silently ignored. A non-null collection is handed to
                // InitializeRelatedCollection, which attaches a collection that is not yet bound
                // to this entity, as after deserialization, rather than copying its items.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Contact>("Callator.FK_Members_AddressType", "Contact", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for a bank. A bank owns a collection of branches and is linked to employee contracts
    /// and contract deductions. It follows the same pattern as AddressType.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Bank")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Bank : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields; only Description and ModifiedByID among them may hold null.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Address;
        private string _Description;
        private string _Name;
        private string _PhoneNo;

        /// <summary>
        /// Empty refresh hook; Saving and Saved below are likewise unconditional, returning Valid
        /// and Successfull.
        /// </summary>
        public override void Refresh()
        {
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Name is required, so after CreateBank this is non-null; a bank made with the default
        /// constructor still returns null until Name is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Sets every non-nullable member: ID, Modified, Address, Name and PhoneNo. A null string
        /// in any of them throws during creation. Description stays null.
        /// </summary>
        public static Bank CreateBank(System.Guid id, global::System.DateTime modified, global::System.String address, global::System.String name, global::System.String phoneNo)
        {
            Bank bank = new Bank();
            bank.ID = id;
            bank.Modified = modified;
            bank.Address = address;
            bank.Name = name;
            bank.PhoneNo = phoneNo;
            return bank;
        }

        /// <summary>
        /// Entity key. Assigning an equal Guid is a no-op with no notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// No equality guard here, so assigning the same timestamp still reports a change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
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

        /// <summary>
        /// Required address; null is rejected by SetValidValue with false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, false, "Address");
                this.ReportPropertyChanged("Address");
            }
        }

        /// <summary>
        /// Optional. Here Description allows null, the reverse of AddressType.Description.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Required name. It is also what ToString shows.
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
                this.ReportPropertyChanging("Name");
                // false means null throws. An empty string is still accepted.
                this._Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Required phone number, stored as free text with no format check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PhoneNo
        {
            get
            {
                return _PhoneNo;
            }
            set
            {
                this.ReportPropertyChanging("PhoneNo");
                this._PhoneNo = StructuralObject.SetValidValue(value, false, "PhoneNo");
                this.ReportPropertyChanged("PhoneNo");
            }
        }

        /// <summary>
        /// Branches of this bank. This is the many end of FK_BankBranches_Banks, whose other end is
        /// BankBranch.Bank. Adding a branch here or setting that branch's Bank changes the same
        /// relationship.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_BankBranches_Banks", "BankBranch")]
        public EntityCollection<BankBranch> Branches
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BankBranch>("Callator.FK_BankBranches_Banks", "BankBranch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BankBranch>("Callator.FK_BankBranches_Banks", "BankBranch", value);
                }
            }
        }

        /// <summary>
        /// Employee contracts linked through the BankEmployeeContract association, with target role
        /// "EmployeeContract".
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankEmployeeContract", "EmployeeContract")]
        public EntityCollection<EmployeeContract> Contracts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContract>("Callator.BankEmployeeContract", "EmployeeContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContract>("Callator.BankEmployeeContract", "EmployeeContract", value);
                }
            }
        }

        /// <summary>
        /// Contract deductions linked to this bank. Here the role name is plural,
        /// "EmployeeContractDeductions", and it must match the model exactly or the relationship
        /// manager cannot resolve it.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankEmployeeContractDeductions", "EmployeeContractDeductions")]
        public EntityCollection<EmployeeContractDeduction> ContractDeductions
        {
            get
            {
                // The same association and role strings appear in the attribute and in both
                // accessors, so renaming one requires changing all three.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractDeduction>("Callator.BankEmployeeContractDeductions", "EmployeeContractDeductions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractDeduction>("Callator.BankEmployeeContractDeductions", "EmployeeContractDeductions", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for one branch of a bank. It holds the bank's key as a scalar and also exposes the
    /// bank as a navigation reference.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="BankBranch")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BankBranch : CallatorObject, ICallatorObject
    {
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private string _Address;
        /// <summary>
        /// Key of the owning bank. It is a plain Guid and not nullable, so a branch always carries
        /// some bank key, even before a Bank entity is attached.
        /// </summary>
        private System.Guid _BankID;
        private string _Description;
        private string _Name;
        private string _PhoneNo;

        public override void Refresh()
        {
        }

        /// <summary>
        /// Saving, Saved and Refresh are no-ops here as in Bank, so nothing checks that BankID and
        /// Bank agree.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns the branch name. The bank name is not part of it.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Sets every required member, BankID included. It sets only the key and does not load or
        /// attach a Bank entity, so Bank stays null until it is loaded or assigned.
        /// </summary>
        public static BankBranch CreateBankBranch(System.Guid id, global::System.DateTime modified, global::System.String address, System.Guid bankID, global::System.String name, global::System.String phoneNo)
        {
            BankBranch bankBranch = new BankBranch();
            bankBranch.ID = id;
            bankBranch.Modified = modified;
            bankBranch.Address = address;
            // Sets the scalar key only. The example is CreateBankBranch(id, now, "Main St",
            // bankGuid, "Central", "555"), which yields BankID == bankGuid while the Bank
            // navigation stays unset.
            bankBranch.BankID = bankID;
            bankBranch.Name = name;
            bankBranch.PhoneNo = phoneNo;
            return bankBranch;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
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
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.Guid> ModifiedByID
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

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                this._Address = StructuralObject.SetValidValue(value, false, "Address");
                this.ReportPropertyChanged("Address");
            }
        }

        /// <summary>
        /// Scalar copy of the owning bank's key. The setter always raises notifications, even when
        /// the value is unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid BankID
        {
            get
            {
                return _BankID;
            }
            set
            {
                this.ReportPropertyChanging("BankID");
                this._BankID = StructuralObject.SetValidValue(value, "BankID");
                this.ReportPropertyChanged("BankID");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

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
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PhoneNo
        {
            get
            {
                return _PhoneNo;
            }
            set
            {
                this.ReportPropertyChanging("PhoneNo");
                this._PhoneNo = StructuralObject.SetValidValue(value, false, "PhoneNo");
                this.ReportPropertyChanged("PhoneNo");
            }
        }

        /// <summary>
        /// Owning bank, read through the single-valued end of FK_BankBranches_Banks. It returns the
        /// reference's Value, which is null when the bank has not been loaded or attached.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_BankBranches_Banks", "Bank")]
        public Bank Bank
        {
            get
            {
                // Each read fetches the EntityReference from the relationship manager and unwraps
                // it. Use BankReference to call Load or check IsLoaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.FK_BankBranches_Banks", "Bank").Value;
            }
            // Assigning sets the reference's Value, which relinks the branch on the shared
            // association and so is also visible from the bank's Branches collection. Assigning
            // null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.FK_BankBranches_Banks", "Bank").Value = value;
            }
        }

        /// <summary>
        /// The EntityReference itself, for explicit loading and relationship state. It is hidden
        /// from designers and property grids by Browsable(false) but still part of the data
        /// contract.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Bank> BankReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.FK_BankBranches_Banks", "Bank");
            }
            set
            {
                // Null is ignored. A non-null reference goes to InitializeRelatedReference, which
                // binds a reference that is not yet attached, as after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bank>("Callator.FK_BankBranches_Banks", "Bank", value);
                }
            }
        }

        /// <summary>
        /// Employee contracts linked to this branch through BankBranchEmployeeContract. This
        /// association is separate from BankEmployeeContract, which links contracts to a whole
        /// bank.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankBranchEmployeeContract", "EmployeeContract")]
        public EntityCollection<EmployeeContract> Contracts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContract>("Callator.BankBranchEmployeeContract", "EmployeeContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContract>("Callator.BankBranchEmployeeContract", "EmployeeContract", value);
                }
            }
        }

        /// <summary>
        /// Deductions linked through BankBranchEmployeeContractDeductions. The plural role name
        /// must stay in step with the attribute above and with the model.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankBranchEmployeeContractDeductions", "EmployeeContractDeductions")]
        public EntityCollection<EmployeeContractDeduction> ContractDeductions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractDeduction>("Callator.BankBranchEmployeeContractDeductions", "EmployeeContractDeductions");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractDeduction>("Callator.BankBranchEmployeeContractDeductions", "EmployeeContractDeductions", value);
                }
            }
        }
    }
}
