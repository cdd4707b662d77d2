/*
 * Defines two Entity Framework entity classes, EmployeeContractDeduction and
 * EmployeeContractInsurance, each mapped to a type in the Callator model by its Edm attributes and
 * each tied to an EmployeeContract. Every scalar property wraps a private field and brackets each
 * write with ReportPropertyChanging and ReportPropertyChanged, so the object context's change
 * tracker sees the change. Navigation properties read and write related entities through the
 * relationship manager, keyed by relationship name and role. Each class has two factories: one
 * fills the key and required scalars, and the other draws a new ID from Database.NewGuid, links
 * the given contract and adds the object to that contract's DataContext.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Maps to the Callator model's EmployeeContractDeduction type. IsReference=true makes
    /// data-contract serialization keep object identity, so an object reached twice in a graph is
    /// written once and later occurrences refer back to it.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeContractDeduction")]
    public class EmployeeContractDeduction : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the scalar properties below. The contract-based factory writes _ID
        /// and _DateFrom directly, which skips the change-tracking calls that the setters make.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private Nullable<decimal> _Amount;
        private System.Guid _PayrollDeductionID;
        private System.DateTime _DateFrom;
        private Nullable<System.DateTime> _DateTo;
        private Nullable<float> _Percentage;
        private System.Guid _ContractID;
        private Nullable<decimal> _Floor;
        private Nullable<float> _FloorPercent;
        private Nullable<System.Guid> _BankID;
        private Nullable<System.Guid> _BankBranchID;
        private string _AccountNo;
        
        #region Primitive Properties

        /// <summary>
        /// Entity key. Only this setter returns early when the new value equals the current one, so
        /// assigning the same ID again raises no change notification. The other setters report
        /// every assignment, even of an unchanged value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // The setter has no equality guard, so assigning the current value still runs both
                // change-tracking calls.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// Nullable, so a deduction can exist without an Amount, and Saving does not check it.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                this.ReportPropertyChanging("Amount");
                _Amount = StructuralObject.SetValidValue(value, "Amount");
                this.ReportPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Required Guid with no navigation property in this class. The contract-based factory
        /// never sets it, so it stays Guid.Empty until it is assigned.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid PayrollDeductionID
        {
            get
            {
                return _PayrollDeductionID;
            }
            set
            {
                this.ReportPropertyChanging("PayrollDeductionID");
                _PayrollDeductionID = StructuralObject.SetValidValue(value, "PayrollDeductionID");
                this.ReportPropertyChanged("PayrollDeductionID");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime DateFrom
        {
            get
            {
                return _DateFrom;
            }
            set
            {
                // Saving rejects values before 1 January 2000. The contract-based factory seeds
                // this field with today's date.
                this.ReportPropertyChanging("DateFrom");
                _DateFrom = StructuralObject.SetValidValue(value, "DateFrom");
                this.ReportPropertyChanged("DateFrom");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> DateTo
        {
            get
            {
                return _DateTo;
            }
            set
            {
                // May stay null. When it is set, Saving requires that it not fall before DateFrom.
                this.ReportPropertyChanging("DateTo");
                _DateTo = StructuralObject.SetValidValue(value, "DateTo");
                this.ReportPropertyChanged("DateTo");
            }
        }

        /// <summary>
        /// Percentage and FloorPercent are nullable float, while Amount and Floor are nullable
        /// decimal. C# needs an explicit cast to combine the two kinds, and float keeps only about
        /// seven significant digits.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<float> Percentage
        {
            get
            {
                return _Percentage;
            }
            set
            {
                this.ReportPropertyChanging("Percentage");
                _Percentage = StructuralObject.SetValidValue(value, "Percentage");
                this.ReportPropertyChanged("Percentage");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid ContractID
        {
            get
            {
                return _ContractID;
            }
            set
            {
                // The first factory fills this scalar. The contract-based factory assigns the
                // Contract navigation property instead and does not write this field itself.
                this.ReportPropertyChanging("ContractID");
                _ContractID = StructuralObject.SetValidValue(value, "ContractID");
                this.ReportPropertyChanged("ContractID");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> Floor
        {
            get
            {
                return _Floor;
            }
            set
            {
                this.ReportPropertyChanging("Floor");
                _Floor = StructuralObject.SetValidValue(value, "Floor");
                this.ReportPropertyChanged("Floor");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<float> FloorPercent
        {
            get
            {
                return _FloorPercent;
            }
            set
            {
                this.ReportPropertyChanging("FloorPercent");
                _FloorPercent = StructuralObject.SetValidValue(value, "FloorPercent");
                this.ReportPropertyChanged("FloorPercent");
            }
        }

        /// <summary>
        /// Optional, like BankBranchID and AccountNo, and Saving leaves all three unchecked.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> BankID
        {
            get
            {
                return _BankID;
            }
            set
            {
                this.ReportPropertyChanging("BankID");
                _BankID = StructuralObject.SetValidValue(value, "BankID");
                this.ReportPropertyChanged("BankID");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> BankBranchID
        {
            get
            {
                return _BankBranchID;
            }
            set
            {
                this.ReportPropertyChanging("BankBranchID");
                _BankBranchID = StructuralObject.SetValidValue(value, "BankBranchID");
                this.ReportPropertyChanged("BankBranchID");
            }
        }

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string AccountNo
        {
            get
            {
                return _AccountNo;
            }
            set
            {
                this.ReportPropertyChanging("AccountNo");
                // The true argument lets SetValidValue accept null, which matches IsNullable=true.
                // The insurance class passes false for its required strings, and that makes a null
                // assignment throw.
                _AccountNo = StructuralObject.SetValidValue(value, true, "AccountNo");
                this.ReportPropertyChanged("AccountNo");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Both accessors go through the relationship manager's reference for this relationship and
        /// role, and Value is null until the related contract is loaded or assigned. XmlIgnore and
        /// SoapIgnore leave this property out of XML and SOAP output, while DataMember keeps it for
        /// data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContract")]
        public EmployeeContract Contract
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContract").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContract").Value = value;
            }
        }
        /// <summary>
        /// Exposes the same EntityReference that Contract uses, for loading or inspecting the link.
        /// The setter ignores null and otherwise passes the reference to
        /// InitializeRelatedReference, which hooks a reference created elsewhere, such as by
        /// deserialization, into this entity's relationship manager.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<EmployeeContract> ContractReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContract", value);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as Contract, through the BankEmployeeContractDeductions
        /// relationship. It sits beside the scalar BankID.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "BankEmployeeContractDeductions", "Bank")]
        public Bank Bank
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContractDeductions", "Bank").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContractDeductions", "Bank").Value = value;
            }
        }
        /// <summary>
        /// Null assignments are ignored, as in ContractReference.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Bank> BankReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContractDeductions", "Bank");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bank>("Callator.BankEmployeeContractDeductions", "Bank", value);
                }
            }
        }
        /// <summary>
        /// Follows the same pattern through the BankBranchEmployeeContractDeductions relationship,
        /// beside the scalar BankBranchID.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "BankBranchEmployeeContractDeductions", "BankBranch")]
        public BankBranch BankBranch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContractDeductions", "BankBranch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContractDeductions", "BankBranch").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<BankBranch> BankBranchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContractDeductions", "BankBranch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BankBranch>("Callator.BankBranchEmployeeContractDeductions", "BankBranch", value);
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Empty override, so calling Refresh on a deduction does nothing.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Checks the dates and returns Invalid if any check fails. Both checks always run, so one
        /// call can record two errors. For example, with DateFrom 1999-12-31 and DateTo 1999-06-01,
        /// the first check fails because the date is before 2000-01-01, and the second fails
        /// because DateTo precedes DateFrom.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults valid = ValidationResults.Valid;

            // Compares against midnight on 1 January 2000, so that day itself passes. A bare
            // constructor leaves the default DateTime of 0001-01-01, which fails here.
            if (DateFrom < new DateTime(2000, 1, 1))
            {
                valid = ValidationResults.Invalid;
                AddError("DateFrom", "Please enter a valid date.");
            }

            // A null DateTo is accepted. Equal values pass because the test is strictly less-than.
            // The time of day counts, so 10:00 on the same date as a 12:00 DateFrom fails.
            if (DateTo != null && DateTo < DateFrom)
            {
                valid = ValidationResults.Invalid;
                AddError("DateTo", "Please enter a valid date after the From Date.");
            }

            return valid;
        }

        /// <summary>
        /// Does no post-save work and reports success unconditionally.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        #region Factory Method
    
        /// <summary>
        /// Create a new EmployeeContractDeduction object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="payrollDeductionID">Initial value of the PayrollDeductionID property.</param>
        /// <param name="dateFrom">Initial value of the DateFrom property.</param>
        /// <param name="contractID">Initial value of the ContractID property.</param>
        public static EmployeeContractDeduction CreateEmployeeContractDeduction(System.Guid id, System.DateTime modified, System.Guid payrollDeductionID, System.DateTime dateFrom, System.Guid contractID)
        {
            // Each value goes through its public setter, so all five run the change-tracking
            // calls. The object is not added to any context and no navigation property is set, so
            // attaching it is left to the caller. Amount, DateTo, the percentages and the bank
            // fields stay null.
            EmployeeContractDeduction employeecontractdeduction = new EmployeeContractDeduction();
            employeecontractdeduction.ID = id;
            employeecontractdeduction.Modified = modified;
            employeecontractdeduction.PayrollDeductionID = payrollDeductionID;
            employeecontractdeduction.DateFrom = dateFrom;
            employeecontractdeduction.ContractID = contractID;
            return employeecontractdeduction;
        }

        /// <summary>
        /// Returns a deduction that is already linked to Contract and registered in that contract's
        /// DataContext.
        /// </summary>
        public static EmployeeContractDeduction CreateEmployeeContractDeduction(EmployeeContract Contract)
        {
            EmployeeContractDeduction employeecontractdeduction = new EmployeeContractDeduction();
            // Writing the fields directly means these two initial values bypass
            // ReportPropertyChanging and ReportPropertyChanged. DateTime.Today has no time part
            // and passes the 2000 cutoff in Saving.
            employeecontractdeduction._ID = Database.NewGuid();
            employeecontractdeduction.Contract = Contract;
            employeecontractdeduction._DateFrom = System.DateTime.Today;

            // Contract must not be null. A null argument gets through the assignment above but
            // throws a NullReferenceException here.
            Contract.DataContext.AddToEmployeeContractDeductions(employeecontractdeduction);

            // Cleared as the last step, after the ID, the link and the date are in place and the
            // object has been added to the context.
            employeecontractdeduction._Updating = false;

            return employeecontractdeduction;
        }

        #endregion
    }
    
    /// <summary>
    /// Maps to the Callator model's EmployeeContractInsurance type, with the same serialization and
    /// change-tracking setup as the deduction class. Here each backing field sits directly above
    /// its property.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="EmployeeContractInsurance")]
    public class EmployeeContractInsurance : CallatorObject, ICallatorObject
    {
        #region Primitive Properties

        private System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // As in the deduction class, only the key setter skips an unchanged value.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
    
        private System.DateTime _Modified;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
    
        private Nullable<System.Guid> _ModifiedByID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
    
        /// <summary>
        /// Non-nullable Guid. The contract-based factory does not set it, so it holds Guid.Empty
        /// until it is assigned.
        /// </summary>
        private System.Guid _CategoryID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
            }
        }
    
        /// <summary>
        /// Nullable, and this class's Saving does not validate it.
        /// </summary>
        private Nullable<System.DateTime> _ExpirationDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                return _ExpirationDate;
            }
            set
            {
                this.ReportPropertyChanging("ExpirationDate");
                _ExpirationDate = StructuralObject.SetValidValue(value, "ExpirationDate");
                this.ReportPropertyChanged("ExpirationDate");
            }
        }
    
        /// <summary>
        /// Scalar beside the InsuranceCompany navigation property, whose target type is Contact.
        /// </summary>
        private System.Guid _InsuranceCompanyID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid InsuranceCompanyID
        {
            get
            {
                return _InsuranceCompanyID;
            }
            set
            {
                this.ReportPropertyChanging("InsuranceCompanyID");
                _InsuranceCompanyID = StructuralObject.SetValidValue(value, "InsuranceCompanyID");
                this.ReportPropertyChanged("InsuranceCompanyID");
            }
        }
    
        private string _PolicyNo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string PolicyNo
        {
            get
            {
                return _PolicyNo;
            }
            set
            {
                this.ReportPropertyChanging("PolicyNo");
                // The false argument marks the string as required, so SetValidValue throws on
                // null. The contract-based factory never assigns this field, so it stays null
                // until a value is set.
                _PolicyNo = StructuralObject.SetValidValue(value, false, "PolicyNo");
                this.ReportPropertyChanged("PolicyNo");
            }
        }
    
        private string _SubscriberNo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string SubscriberNo
        {
            get
            {
                return _SubscriberNo;
            }
            set
            {
                this.ReportPropertyChanging("SubscriberNo");
                // Same required-string rule as PolicyNo: an empty string passes, and only null is
                // refused.
                _SubscriberNo = StructuralObject.SetValidValue(value, false, "SubscriberNo");
                this.ReportPropertyChanged("SubscriberNo");
            }
        }
    
        private System.Guid _ContractID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.Guid ContractID
        {
            get
            {
                return _ContractID;
            }
            set
            {
                this.ReportPropertyChanging("ContractID");
                _ContractID = StructuralObject.SetValidValue(value, "ContractID");
                this.ReportPropertyChanged("ContractID");
            }
        }
    
        /// <summary>
        /// Optional decimal, with no check in Saving.
        /// </summary>
        private Nullable<decimal> _Value;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                _Value = StructuralObject.SetValidValue(value, "Value");
                this.ReportPropertyChanged("Value");
            }
        }

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Same relationship-manager pattern as the deduction's Contract, on the
        /// FK_UserEmploymentContractInsurance_UserEmploymentContracts relationship. It is null
        /// until the contract is loaded or assigned.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContract")]
        [DataMember()]
        [XmlIgnore]
        [SoapIgnore]
        public EmployeeContract Contract
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContract").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContract").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember()]
        public EntityReference<EmployeeContract> ContractReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeContract>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContract", value);
                }
            }
        }
        /// <summary>
        /// Navigates to a Contact through the Contact role of ContactEmployeeContractInsurance, so
        /// the property name differs from the role name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ContactEmployeeContractInsurance", "Contact")]
        public Contact InsuranceCompany
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactEmployeeContractInsurance", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactEmployeeContractInsurance", "Contact").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<Contact> InsuranceCompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactEmployeeContractInsurance", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactEmployeeContractInsurance", "Contact", value);
                }
            }
        }
        /// <summary>
        /// The scalar CategoryID is non-nullable, yet this reference starts empty on objects from
        /// either factory.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "CategoryEmployeeContractInsurance", "Category")]
        [DataMember()]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContractInsurance", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContractInsurance", "Category").Value = value;
            }
        }
        /// <summary>
        /// Null assignments are ignored, as in the other reference setters.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContractInsurance", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryEmployeeContractInsurance", "Category", value);
                }
            }
        }
        
        #endregion
        #region Methods
        /// <summary>
        /// Empty override, so calling Refresh does nothing here.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Performs no checks and always reports Valid. Assigning null to PolicyNo or SubscriberNo
        /// through their setters throws, but a field that was never assigned stays null and still
        /// passes this method.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Reports success with no post-save work.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        #endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new EmployeeContractInsurance object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="insuranceCompanyID">Initial value of the InsuranceCompanyID property.</param>
        /// <param name="policyNo">Initial value of the PolicyNo property.</param>
        /// <param name="subscriberNo">Initial value of the SubscriberNo property.</param>
        /// <param name="contractID">Initial value of the ContractID property.</param>
        public static EmployeeContractInsurance CreateEmployeeContractInsurance(System.Guid id, System.DateTime modified, System.Guid categoryID, System.Guid insuranceCompanyID, string policyNo, string subscriberNo, System.Guid contractID)
        {
            // Sets every non-nullable scalar through its setter, so a null policyNo or
            // subscriberNo throws before the object is returned. The object is not added to any
            // context.
            EmployeeContractInsurance employeecontractinsurance = new EmployeeContractInsurance();
            employeecontractinsurance.ID = id;
            employeecontractinsurance.Modified = modified;
            employeecontractinsurance.CategoryID = categoryID;
            employeecontractinsurance.InsuranceCompanyID = insuranceCompanyID;
            employeecontractinsurance.PolicyNo = policyNo;
            employeecontractinsurance.SubscriberNo = subscriberNo;
            employeecontractinsurance.ContractID = contractID;
            return employeecontractinsurance;
        }

        /// <summary>
        /// Unlike the deduction version, this assigns ID through its setter, so the change-tracking
        /// calls run for it, and it sets no date. CategoryID, InsuranceCompanyID, PolicyNo and
        /// SubscriberNo stay at their defaults.
        /// </summary>
        public static EmployeeContractInsurance CreateEmployeeContractInsurance(EmployeeContract Contract)
        {
            EmployeeContractInsurance employeecontractinsurance = new EmployeeContractInsurance();
            employeecontractinsurance.ID = Database.NewGuid();
            employeecontractinsurance.Contract = Contract;
            // A null Contract throws a NullReferenceException here.
            Contract.DataContext.AddToEmployeeContractInsurances(employeecontractinsurance);

            // Cleared last, once the object is linked and added to the context.
            employeecontractinsurance._Updating = false;

            return employeecontractinsurance;
        }
        #endregion
    }
}
