/*
 * Defines the EmployeeContract entity of an Entity Framework object model: scalar properties that
 * report each change to the framework, navigation properties resolved through the relationship
 * manager, and two factory methods. The BankID, CompanyDivisionID and ScopeType setters each call
 * a private handler. Unless the inherited _Updating flag is set, that handler raises a public
 * event and resets what depended on the old value: the bank branch, the division department, or
 * the commission scope items, which are also deleted through the data context. The first factory
 * adds the new entity to a container and then clears _Updating, so later edits trigger those
 * resets; the second factory only assigns values. The remaining scalar setters report each change
 * to the framework before and after storing it; only ID skips an assignment of the value it
 * already holds.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Caltanex;

namespace Evolution.API
{
    /// <summary>
    /// Entity for the EmployeeContract type in the Callator model. Changing the bank, company
    /// division or scope type clears the values that depend on it, so that a contract never keeps a
    /// branch, department or scope items chosen under the old value.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeContract")]
    public class EmployeeContract : CallatorObject, ICallatorObject
    {
        #region Events

        /// <summary>
        /// Raised by OnCompanyDivisionIDChanged before the department is cleared, so a handler
        /// still reads the old CompanyDivisionDepartmentID when it runs.
        /// </summary>
        public event EventHandler<EventArgs> CompanyDivisionChanged;
        /// <summary>
        /// Raised by OnBankIDChanged before BankBranchID is nulled, so a subscriber can still read
        /// the branch chosen under the previous bank.
        /// </summary>
        public event EventHandler<EventArgs> BankChanged;
        /// <summary>
        /// Raised by OnScopeTypeChanged only after ScopeItems has been emptied, so a subscriber
        /// always sees an empty collection and the new ScopeType.
        /// </summary>
        public event EventHandler<EventArgs> ScopeTypeChanged;

        #endregion

        #region Overrides

        /// <summary>
        /// Empty: refreshing a contract reloads or recomputes nothing at this level.
        /// </summary>
        public override void Refresh()
        {}

        /// <summary>
        /// Performs no checks, so every contract passes validation whatever its field values,
        /// including a ContractEnd earlier than ContractStart.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// No follow-up work after a save; the result is always reported as success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs from the BankID setter after the new value is stored and reported. The setter has
        /// no equality check, so assigning the current bank again still raises BankChanged and
        /// drops the branch.
        /// </summary>
        private void OnBankIDChanged()
        {
            // While _Updating is set, the notification is suppressed and the branch below is
            // kept.
            if (BankChanged != null 
                && !_Updating)
                BankChanged(this, EventArgs.Empty);

            // The branch is cleared through its property, so the reset is reported and tracked
            // like any user edit. Example: with BankID set to bank A and branch B1, assigning bank
            // C leaves BankBranchID null until a branch of C is chosen.
            if (!_Updating)
                this.BankBranchID = null;
        }

        /// <summary>
        /// Called from the CompanyDivisionID setter once the new division is stored; like the bank
        /// handler, it also fires when the same division is assigned again.
        /// </summary>
        private void OnCompanyDivisionIDChanged()
        {
            // While _Updating is set, the notification is suppressed and the department below is
            // kept.
            if (CompanyDivisionChanged != null 
                && !_Updating)
                CompanyDivisionChanged(this, EventArgs.Empty);

            // Going through the property reports the reset to change tracking. Example: a contract
            // in division A with department D moves to division B and ends with no department, so
            // D can't survive under B.
            if (!_Updating)
                this.CompanyDivisionDepartmentID = null;
        }

        /// <summary>
        /// Called by the ScopeType setter after the new type is stored. Assigning the same type
        /// again still discards every existing scope item.
        /// </summary>
        private void OnScopeTypeChanged()
        {
            // While _Updating is set, the items are kept and no event is raised. This matches
            // the bank and division handlers, which also keep their dependent value then.
            if (_Updating)
                return;

            // Deletion runs while ScopeItems still lists the old items; after the Clear below, the
            // collection would be empty and nothing would be left to pass to the deletion calls.
            ScopeItems.DeleteObjects(DataContext);

            ScopeItems.ForEach(
                si => DataContext.DeleteObject(si));

            // Empties the collection itself as well, so ScopeItems reads as empty both to later
            // code and to ScopeTypeChanged subscribers.
            ScopeItems.Clear();

            if (ScopeTypeChanged != null)
                ScopeTypeChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Create

        /// <summary>
        /// Create a new EmployeeContract object.
        /// </summary>
        /// <param name="Context">Current context</param>
        /// <param name="EmployeeID">Initial value of the EmployeeID property.</param>
        /// <param name="CompanyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static EmployeeContract CreateEmployeeContract(CallatorContainer Context,
            Guid EmployeeID, Guid CompanyDivisionID)
        {
            // The division is written to its field rather than the property. Going through the
            // property would run OnCompanyDivisionIDChanged for an entity that is not yet set up.
            // BankAccountNo is not nullable, so it starts as an empty string instead of null.
            var emp = new EmployeeContract
                          {
                              EmployeeID = EmployeeID,
                              _CompanyDivisionID = CompanyDivisionID,
                              _BankAccountNo = String.Empty
                          };

            // Registers emp with Context. A null Context throws a NullReferenceException here,
            // before _Updating is touched.
            Context.AddToEmployeeContracts(emp);

            // _Updating is cleared only after the entity is in the container, so any property the
            // caller changes from now on runs the reset handlers. For example, setting BankID
            // later raises BankChanged and nulls BankBranchID.
            emp._Updating = false;

            return emp;
        }
        
        /// <summary>
        /// Create a new EmployeeContract object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="bankAccountNo">Initial value of the BankAccountNo property.</param>
        /// <param name="bankTransfer">Initial value of the BankTransfer property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="childrenReceiveAllowance">Initial value of the ChildrenReceiveAllowance property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="contractNumber">Initial value of the ContractNumber property.</param>
        /// <param name="contractStart">Initial value of the ContractStart property.</param>
        /// <param name="maxOvertimeAllowable">Initial value of the MaxOvertimeAllowable property.</param>
        /// <param name="roleID">Initial value of the RoleID property.</param>
        /// <param name="statusID">Initial value of the StatusID property.</param>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="scopeType">Initial value of the ScopeType property.</param>
        /// <param name="commissionType">Initial value of the CommissionType property.</param>
        public static EmployeeContract CreateEmployeeContract(Guid id, global::System.DateTime modified, string bankAccountNo, bool bankTransfer, Guid categoryID, bool childrenReceiveAllowance, Guid companyDivisionID, string contractNumber, global::System.DateTime contractStart, float maxOvertimeAllowable, Guid roleID, Guid statusID, Guid employeeID, int scopeType, int commissionType)
        {
            // Unlike the overload above, this factory adds the entity to no container and never
            // assigns _Updating. The CompanyDivisionID and ScopeType assignments below therefore
            // reset dependent values or not according to whatever _Updating holds on a freshly
            // constructed object.
            EmployeeContract UserEmploymentContract = new EmployeeContract();
            UserEmploymentContract.ID = id;
            UserEmploymentContract.Modified = modified;
            // BankAccountNo's setter rejects null, so a null bankAccountNo makes this factory
            // throw partway through, before anything is returned.
            UserEmploymentContract.BankAccountNo = bankAccountNo;
            UserEmploymentContract.BankTransfer = bankTransfer;
            // CategoryID and the other Guid arguments are stored as given; nothing here checks
            // that matching rows exist.
            UserEmploymentContract.CategoryID = categoryID;
            UserEmploymentContract.ChildrenReceiveAllowance = childrenReceiveAllowance;
            // Going through the property here runs the division handler, which with _Updating
            // still set neither clears CompanyDivisionDepartmentID nor raises CompanyDivisionChanged.
            UserEmploymentContract.CompanyDivisionID = companyDivisionID;
            // ContractNumber is also declared non-nullable, so a null argument throws here after
            // the earlier fields are already assigned.
            UserEmploymentContract.ContractNumber = contractNumber;
            UserEmploymentContract.ContractStart = contractStart;
            UserEmploymentContract.MaxOvertimeAllowable = maxOvertimeAllowable;
            UserEmploymentContract.RoleID = roleID;
            UserEmploymentContract.StatusID = statusID;
            UserEmploymentContract.EmployeeID = employeeID;
            // ScopeType is assigned after almost every other field; when its handler acts, it
            // works on ScopeItems, which nothing in this method has filled.
            UserEmploymentContract.ScopeType = scopeType;
            // CommissionType's setter has no handler, so its place after ScopeType changes nothing
            // for it.
            UserEmploymentContract.CommissionType = commissionType;

            return UserEmploymentContract;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key. The equality check makes assigning the current ID a no-op with no change
        /// notifications; any other value is reported and stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // change tracking sees the value both before and after the edit. The same
                    // order is used by every scalar setter in this class.
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// Unlike ID, this and all later scalar setters have no equality check, so every
        /// assignment, even of the same value, is reported to change tracking.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public global::System.DateTime Modified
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
        private global::System.DateTime _Modified;
    
        /// <summary>
        /// Nullable, so a contract may carry no modifier; nothing in this class fills it in on
        /// save.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<global::System.Guid> ModifiedByID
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
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// Declared non-nullable in the model. The first factory starts it as an empty string so
        /// the entity never holds null here.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public string BankAccountNo
        {
            get
            {
                return this._BankAccountNo;
            }
            set
            {
                this.ReportPropertyChanging("BankAccountNo");
                // The false argument marks the value as non-nullable, so assigning null throws a
                // ConstraintException and leaves the old value in place.
                this._BankAccountNo = StructuralObject.SetValidValue(value, false, "BankAccountNo");
                this.ReportPropertyChanged("BankAccountNo");
            }
        }
        private string _BankAccountNo;
    
        /// <summary>
        /// Null both when no branch was picked and after OnBankIDChanged clears it, so readers
        /// can't tell which case applies.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<global::System.Guid> BankBranchID
        {
            get
            {
                return this._BankBranchID;
            }
            set
            {
                this.ReportPropertyChanging("BankBranchID");
                this._BankBranchID = StructuralObject.SetValidValue(value, "BankBranchID");
                this.ReportPropertyChanged("BankBranchID");
            }
        }
        private Nullable<global::System.Guid> _BankBranchID;
    
        /// <summary>
        /// Every assignment calls OnBankIDChanged, which drops the branch unless _Updating is set.
        /// When editing both, set BankID first and BankBranchID after it; the reverse order loses
        /// the branch.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<global::System.Guid> BankID
        {
            get
            {
                return this._BankID;
            }
            set
            {
                this.ReportPropertyChanging("BankID");
                this._BankID = StructuralObject.SetValidValue(value, "BankID");
                this.ReportPropertyChanged("BankID");
                    // Called after ReportPropertyChanged, so event subscribers and the branch
                    // reset both run with the new bank already stored.
                    this.OnBankIDChanged();
            }
        }
        private Nullable<global::System.Guid> _BankID;

        /// <summary>
        /// Plain flag; no member of this class reads it or ties it to BankID or BankAccountNo.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool BankTransfer
        {
            get
            {
                return this._BankTransfer;
            }
            set
            {
                this.ReportPropertyChanging("BankTransfer");
                this._BankTransfer = StructuralObject.SetValidValue(value, "BankTransfer");
                this.ReportPropertyChanged("BankTransfer");
            }
        }
        private bool _BankTransfer;
    
        /// <summary>
        /// Scalar key value next to the Category navigation property; this setter writes only the
        /// scalar and never touches the Category reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public global::System.Guid CategoryID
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
        private global::System.Guid _CategoryID;

        /// <summary>
        /// Plain flag; nothing here links it to the allowance amounts.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool ChildrenReceiveAllowance
        {
            get
            {
                return this._ChildrenReceiveAllowance;
            }
            set
            {
                this.ReportPropertyChanging("ChildrenReceiveAllowance");
                this._ChildrenReceiveAllowance = StructuralObject.SetValidValue(value, "ChildrenReceiveAllowance");
                this.ReportPropertyChanged("ChildrenReceiveAllowance");
            }
        }
        private bool _ChildrenReceiveAllowance;
    
        /// <summary>
        /// Cleared by OnCompanyDivisionIDChanged whenever the division changes outside _Updating,
        /// so it must be assigned after CompanyDivisionID, not before.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<global::System.Guid> CompanyDivisionDepartmentID
        {
            get
            {
                return this._CompanyDivisionDepartmentID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionDepartmentID");
                this._CompanyDivisionDepartmentID = StructuralObject.SetValidValue(value, "CompanyDivisionDepartmentID");
                this.ReportPropertyChanged("CompanyDivisionDepartmentID");
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionDepartmentID;
    
        /// <summary>
        /// A non-nullable Guid, unlike BankID, so a contract always holds some division value even
        /// though its department may be null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return this._CompanyDivisionID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionID");
                this._CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");

                // Runs after the change is reported, matching the BankID setter, so the department
                // reset always follows the new division value.
                this.OnCompanyDivisionIDChanged();
            }
        }
        private global::System.Guid _CompanyDivisionID;

        /// <summary>
        /// Nullable, so a contract can have no end date; neither this setter nor Saving compares it
        /// with ContractStart.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> ContractEnd
        {
            get
            {
                return this._ContractEnd;
            }
            set
            {
                this.ReportPropertyChanging("ContractEnd");
                this._ContractEnd = StructuralObject.SetValidValue(value, "ContractEnd");
                this.ReportPropertyChanged("ContractEnd");
            }
        }
        private Nullable<global::System.DateTime> _ContractEnd;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string ContractNumber
        {
            get
            {
                return this._ContractNumber;
            }
            set
            {
                this.ReportPropertyChanging("ContractNumber");
                // Non-nullable string: null throws a ConstraintException here, as with
                // BankAccountNo.
                this._ContractNumber = StructuralObject.SetValidValue(value, false, "ContractNumber");
                this.ReportPropertyChanged("ContractNumber");
            }
        }
        private string _ContractNumber;

        /// <summary>
        /// Required date; its value is taken as given, with no range or ordering check in this
        /// class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.DateTime ContractStart
        {
            get
            {
                return this._ContractStart;
            }
            set
            {
                this.ReportPropertyChanging("ContractStart");
                this._ContractStart = StructuralObject.SetValidValue(value, "ContractStart");
                this.ReportPropertyChanged("ContractStart");
            }
        }
        private global::System.DateTime _ContractStart;

        /// <summary>
        /// Optional date that stays null until assigned; no check ties it to ContractStart.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> DateContractSigned
        {
            get
            {
                return this._DateContractSigned;
            }
            set
            {
                this.ReportPropertyChanging("DateContractSigned");
                this._DateContractSigned = StructuralObject.SetValidValue(value, "DateContractSigned");
                this.ReportPropertyChanged("DateContractSigned");
            }
        }
        private Nullable<global::System.DateTime> _DateContractSigned;

        /// <summary>
        /// The money fields here are nullable decimals, so null (no amount set) stays distinct from
        /// an amount of zero.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> HousingAllowance
        {
            get
            {
                return this._HousingAllowance;
            }
            set
            {
                this.ReportPropertyChanging("HousingAllowance");
                this._HousingAllowance = StructuralObject.SetValidValue(value, "HousingAllowance");
                this.ReportPropertyChanged("HousingAllowance");
            }
        }
        private Nullable<decimal> _HousingAllowance;

        /// <summary>
        /// A float, unlike the decimal money fields; declared non-nullable, so it is never null and
        /// falls back to the float default until set.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public float MaxOvertimeAllowable
        {
            get
            {
                return this._MaxOvertimeAllowable;
            }
            set
            {
                this.ReportPropertyChanging("MaxOvertimeAllowable");
                this._MaxOvertimeAllowable = StructuralObject.SetValidValue(value, "MaxOvertimeAllowable");
                this.ReportPropertyChanged("MaxOvertimeAllowable");
            }
        }
        private float _MaxOvertimeAllowable;

        /// <summary>
        /// Nullable decimal like the other amounts; nothing here relates it to
        /// OvertimeNegotiatedPay.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> NegotiatedPay
        {
            get
            {
                return this._NegotiatedPay;
            }
            set
            {
                this.ReportPropertyChanging("NegotiatedPay");
                this._NegotiatedPay = StructuralObject.SetValidValue(value, "NegotiatedPay");
                this.ReportPropertyChanged("NegotiatedPay");
            }
        }
        private Nullable<decimal> _NegotiatedPay;

        /// <summary>
        /// Scalar key value beside the Role navigation property; this setter doesn't update that
        /// reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Guid RoleID
        {
            get
            {
                return this._RoleID;
            }
            set
            {
                this.ReportPropertyChanging("RoleID");
                this._RoleID = StructuralObject.SetValidValue(value, "RoleID");
                this.ReportPropertyChanged("RoleID");
            }
        }
        private global::System.Guid _RoleID;

        /// <summary>
        /// The matching object is read through the Status property, which reaches a Category entity
        /// through a second association.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Guid StatusID
        {
            get
            {
                return this._StatusID;
            }
            set
            {
                this.ReportPropertyChanging("StatusID");
                this._StatusID = StructuralObject.SetValidValue(value, "StatusID");
                this.ReportPropertyChanged("StatusID");
            }
        }
        private global::System.Guid _StatusID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> TransportationAllowance
        {
            get
            {
                return this._TransportationAllowance;
            }
            set
            {
                this.ReportPropertyChanging("TransportationAllowance");
                this._TransportationAllowance = StructuralObject.SetValidValue(value, "TransportationAllowance");
                this.ReportPropertyChanged("TransportationAllowance");
            }
        }
        private Nullable<decimal> _TransportationAllowance;

        /// <summary>
        /// Set by both factories; the first assigns it through this setter in its object
        /// initializer, before the entity joins a container.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Guid EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                this.ReportPropertyChanging("EmployeeID");
                this._EmployeeID = StructuralObject.SetValidValue(value, "EmployeeID");
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private global::System.Guid _EmployeeID;

        /// <summary>
        /// The explicit 0 equals the int default; the model declares the value non-nullable.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int VacationDays
        {
            get
            {
                return this._VacationDays;
            }
            set
            {
                this.ReportPropertyChanging("VacationDays");
                this._VacationDays = StructuralObject.SetValidValue(value, "VacationDays");
                this.ReportPropertyChanged("VacationDays");
            }
        }
        private int _VacationDays = 0;

        /// <summary>
        /// Nullable decimal stored next to the float VacationPercent; nothing in this class keeps
        /// the two consistent.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> VacationPay
        {
            get
            {
                return this._VacationPay;
            }
            set
            {
                this.ReportPropertyChanging("VacationPay");
                this._VacationPay = StructuralObject.SetValidValue(value, "VacationPay");
                this.ReportPropertyChanged("VacationPay");
            }
        }
        private Nullable<decimal> _VacationPay;

        /// <summary>
        /// Nullable float; null stays distinct from a zero percentage.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<float> VacationPercent
        {
            get
            {
                return this._VacationPercent;
            }
            set
            {
                this.ReportPropertyChanging("VacationPercent");
                this._VacationPercent = StructuralObject.SetValidValue(value, "VacationPercent");
                this.ReportPropertyChanged("VacationPercent");
            }
        }
        private Nullable<float> _VacationPercent;

        /// <summary>
        /// Stored as a bare int with no enum or range check, so any integer is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int PayType
        {
            get
            {
                return this._PayType;
            }
            set
            {
                this.ReportPropertyChanging("PayType");
                this._PayType = StructuralObject.SetValidValue(value, "PayType");
                this.ReportPropertyChanged("PayType");
            }
        }
        private int _PayType = 0;

        /// <summary>
        /// Every assignment calls OnScopeTypeChanged, which outside _Updating deletes all
        /// ScopeItems. Assign ScopeType before adding items: items added earlier are lost on the
        /// next assignment, even of the same type.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int ScopeType
        {
            get
            {
                return this._ScopeType;
            }
            set
            {
                this.ReportPropertyChanging("ScopeType");
                this._ScopeType = StructuralObject.SetValidValue(value, "ScopeType");
                this.ReportPropertyChanged("ScopeType");

                // Called after the new value is reported, so ScopeTypeChanged subscribers read the
                // new ScopeType.
                this.OnScopeTypeChanged();
            }
        }
        private int _ScopeType;

        /// <summary>
        /// Independent of ScopeType here: changing it leaves ScopeItems untouched and raises no
        /// event.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int CommissionType
        {
            get
            {
                return this._CommissionType;
            }
            set
            {
                this.ReportPropertyChanging("CommissionType");
                this._CommissionType = StructuralObject.SetValidValue(value, "CommissionType");
                this.ReportPropertyChanged("CommissionType");
            }
        }
        private int _CommissionType;
    
        /// <summary>
        /// Nullable decimal like NegotiatedPay; no rate or hours calculation happens in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<decimal> OvertimeNegotiatedPay
        {
            get
            {
                return this._OvertimeNegotiatedPay;
            }
            set
            {
                this.ReportPropertyChanging("OvertimeNegotiatedPay");
                this._OvertimeNegotiatedPay = StructuralObject.SetValidValue(value, "OvertimeNegotiatedPay");
                this.ReportPropertyChanged("OvertimeNegotiatedPay");
            }
        }
        private Nullable<decimal> _OvertimeNegotiatedPay;
    
        /// <summary>
        /// Nullable float; null (not set) stays distinct from zero hours.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<float> RegularHours
        {
            get
            {
                return this._RegularHours;
            }
            set
            {
                this.ReportPropertyChanging("RegularHours");
                this._RegularHours = StructuralObject.SetValidValue(value, "RegularHours");
                this.ReportPropertyChanged("RegularHours");
            }
        }
        private Nullable<float> _RegularHours;
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The getter asks the relationship manager for the collection on each call, keyed by the
        /// namespace-qualified association name and the target role. XmlIgnore and SoapIgnore keep
        /// XML and SOAP serializers off the relationship, while DataMember keeps it in
        /// data-contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContractInsurance")]
        public EntityCollection<EmployeeContractInsurance> Insurance
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractInsurance>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContractInsurance");
            }
            set
            {
                // Assigning null is silently ignored; any other collection is handed to
                // InitializeRelatedCollection to become this entity's end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractInsurance>("Callator.FK_UserEmploymentContractInsurance_UserEmploymentContracts", "UserEmploymentContractInsurance", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as Insurance, over the payroll deduction association; a null assignment is
        /// ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContractPayrollDeduction")]
        public EntityCollection<EmployeeContractDeduction> Deductions
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractDeduction>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContractPayrollDeduction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractDeduction>("Callator.FK_UserEmploymentContractPayrollDeductions_UserEmploymentContracts", "UserEmploymentContractPayrollDeduction", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern again, over the ticket association; a null assignment is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContractTicket")]
        public EntityCollection<EmployeeContractTicket> Tickets
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractTicket>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContractTicket");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractTicket>("Callator.FK_UserEmploymentContractTickets_UserEmploymentContracts", "UserEmploymentContractTicket", value);
                }
            }
        }
    
        /// <summary>
        /// Reads and writes the Value of the Bank reference. Assigning a Bank here does not go
        /// through the BankID setter, so OnBankIDChanged does not run from this path.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankEmployeeContract", "Bank")]
        public Bank Bank
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContract", "Bank").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContract", "Bank").Value = value;
            }
        }
    
        /// <summary>
        /// Exposes the EntityReference itself, for example for Load or IsLoaded. Browsable(false)
        /// hides it from property grids; a null assignment is ignored.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Bank> BankReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bank>("Callator.BankEmployeeContract", "Bank");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bank>("Callator.BankEmployeeContract", "Bank", value);
                }
            }
        }
    
        /// <summary>
        /// OnBankIDChanged writes only the BankBranchID scalar and never assigns this property.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "BankBranchEmployeeContract", "BankBranch")]
        public BankBranch Branch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContract", "BankBranch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContract", "BankBranch").Value = value;
            }
        }
    
        /// <summary>
        /// Reference form of Branch, under the same association name and role strings; they must
        /// stay identical between the two properties.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<BankBranch> BranchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BankBranch>("Callator.BankBranchEmployeeContract", "BankBranch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BankBranch>("Callator.BankBranchEmployeeContract", "BankBranch", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the owning employee; this setter does not write the EmployeeID scalar.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeEmployeeContract", "Employee")]
        public Employee Employee
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeeContract", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeeContract", "Employee").Value = value;
            }
        }
    
        [DataMember]
        [Browsable(false)]
        public EntityReference<Employee> EmployeeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeEmployeeContract", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeEmployeeContract", "Employee", value);
                }
            }
        }
    
        /// <summary>
        /// Assigning a division object here does not call OnCompanyDivisionIDChanged, so the
        /// department is kept; only the CompanyDivisionID setter triggers that reset.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionEmployeeContract", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionEmployeeContract", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionEmployeeContract", "CompanyDivision").Value = value;
            }
        }
    
        [DataMember]
        [Browsable(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.CompanyDivisionEmployeeContract", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.CompanyDivisionEmployeeContract", "CompanyDivision", value);
                }
            }
        }
    
        /// <summary>
        /// Category and Status both return Category entities but through different associations,
        /// CategoryEmployeeContract and CategoryEmployeeContract1, so they can point at different
        /// rows.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryEmployeeContract", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract", "Category").Value = value;
            }
        }
    
        [DataMember]
        [Browsable(false)]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryEmployeeContract", "Category", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "RoleEmployeeContract", "Role")]
        public Role Role
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RoleEmployeeContract", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RoleEmployeeContract", "Role").Value = value;
            }
        }
    
        [DataMember]
        [Browsable(false)]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("Callator.RoleEmployeeContract", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("Callator.RoleEmployeeContract", "Role", value);
                }
            }
        }
    
        /// <summary>
        /// Uses the second Category association; swapping its association name with the one in
        /// Category would swap what the two properties return.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryEmployeeContract1", "Category")]
        public Category Status
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract1", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract1", "Category").Value = value;
            }
        }
    
        /// <summary>
        /// Reference for the second Category association; loading it loads the status row only, not
        /// Category.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Category> StatusReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryEmployeeContract1", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("Callator.CategoryEmployeeContract1", "Category", value);
                }
            }
        }
    
        /// <summary>
        /// Emptied by OnScopeTypeChanged outside _Updating, so the items held here always belong to
        /// the most recently assigned ScopeType.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmployementContractScopeItems_UserEmploymentContracts", "UserEmployementContractScopeItem")]
        public EntityCollection<EmployeeContractCommissionScope> ScopeItems
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractCommissionScope>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "UserEmployementContractScopeItem");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractCommissionScope>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "UserEmployementContractScopeItem", value);
                }
            }
        }
    
        /// <summary>
        /// Assigning a department object here does not go through CompanyDivisionDepartmentID's
        /// setter and runs no handler.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionDepartmentEmployeeContract", "CompanyDivisionDepartment")]
        public CompanyDivisionDepartment CompanyDivisionDepartment
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionDepartment>("Callator.CompanyDivisionDepartmentEmployeeContract", "CompanyDivisionDepartment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionDepartment>("Callator.CompanyDivisionDepartmentEmployeeContract", "CompanyDivisionDepartment").Value = value;
            }
        }
    
        /// <summary>
        /// Reference form of CompanyDivisionDepartment under the same association strings; a null
        /// assignment is ignored.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<CompanyDivisionDepartment> CompanyDivisionDepartmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionDepartment>("Callator.CompanyDivisionDepartmentEmployeeContract", "CompanyDivisionDepartment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionDepartment>("Callator.CompanyDivisionDepartmentEmployeeContract", "CompanyDivisionDepartment", value);
                }
            }
        }

        #endregion
    }
}
