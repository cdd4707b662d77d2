/*
 * Defines the expense entity used with the Entity Framework object context, where every scalar
 * property keeps its value in a private backing field and wraps each write in
 * ReportPropertyChanging/ReportPropertyChanged so the change tracker sees it, with
 * StructuralObject.SetValidValue enforcing the model's nullability. One CreateExpense overload
 * builds a blank expense with defaults and adds it to the context's Expenses set. The other only
 * fills the given values and leaves attaching to the caller. Saving checks the user-entered fields
 * and records a message per failing field through AddError. PaymentType and EnteredBy reach
 * related entities through the relationship manager by association name.
 */
using System;
using Microsoft.SqlServer.Server;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using Caltanex;
using System.Net.Mail;
using System.Data.Objects;
using System.Xml.XPath;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Class to represent an expense entry.
    /// </summary>
    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "Expense")]
    public class Expense : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// These backing fields hold the property values; CreateExpense(CallatorContainer) writes
        /// several of them directly, so those defaults are set without raising property change
        /// notifications.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private decimal _Cost;
        private bool _PreviouslyAuthorized;
        private Guid _EnteredByID;
        private Guid? _ItemID;
        private Guid? _ReferenceID;
        private Guid? _PaymentTypeID;
        private string _Description;
        private Guid? _ReemburseToID;
        private byte _ReferenceType;
        private bool _PersonallyPaid;
        private DateTime _EnteredOn;
        private Guid? _FinalAuthorizationID;
        private double _Hours;
        private double _PercentTax;
        private decimal _NonreimbursableAmount;
        private string _NonreimbursableReason;
        private Guid? _CategoryID;
        private string _Company;
        private string _Notes;
        private Guid? _CompanyDivisionAccountID;
        private Guid? _ExpenseReportID;
        private DateTime _Date;

        /// <summary>
        /// Initializes a new instance of the <see cref="Expense"/> class.
        /// </summary>
        public Expense()
        {
        }

        /// <summary>
        /// Refreshes the entity.
        /// </summary>        
        public override void Refresh()
        {
        }

        #region IEntityWithChangeTracker Members

        /// <summary>
        /// Evaluates an object after it is saved.
        /// </summary>
        /// <returns>The result of the save (success or failure).</returns>
        public override UpdateResults Saved()
        {
            // Always reports success; no checks or follow-up work run after a save.
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Performs validation before the entity is saved.
        /// </summary>
        /// <returns>A <see cref="ValidationResults"/> enum.</returns>
        public override ValidationResults Saving()
        {
            // The result starts as Valid and can only move to Invalid, and each check below runs
            // regardless of earlier failures, so every failing field gets its own error rather
            // than only the first one found.
            ValidationResults results = ValidationResults.Valid;

            // Description is nullable in the model (its setter passes true to SetValidValue), so
            // this save-time check is where a missing description is rejected.
            if (Validation.Empty(Description))
            {
                AddError("Description", "Please enter a description.");
                results = ValidationResults.Invalid;
            }

            // Only a null category fails here; a Guid.Empty value is not null and passes.
            if (CategoryID == null)
            {
                AddError("CategoryID", "Please enter a category.");
                results = ValidationResults.Invalid;
            }

            // Company is nullable at the model level like Description, so an empty company is
            // caught here rather than by the setter.
            if (Validation.Empty(this.Company))
            {
                AddError("Company", "Please enter a company.");
                results = ValidationResults.Invalid;
            }

            // Only an exact zero fails; a negative cost such as -12.50 passes this check.
            if (Cost == 0)
            {
                AddError("Cost", "Please enter a cost.");
                results = ValidationResults.Invalid;
            }

            // The reason is required only for a positive amount: with NonreimbursableAmount 10 and
            // an empty reason the expense is invalid, while with 0 and an empty reason it is
            // valid.
            if (NonreimbursableAmount > 0 && Validation.Empty(NonreimbursableReason))
            {
                AddError("NonreimbursableReason", "Please enter a reason for the non-reembursable amount.");
                results = ValidationResults.Invalid;
            }

            // Invalid means at least one AddError call was made above, keyed by the property name
            // that failed.
            return results;

        }

        #endregion
        
        /// <summary>
        /// Creates a new expense.
        /// </summary>     
        /// <returns></returns>
        public static Expense CreateExpense(CallatorContainer DataContext)
        {
            // Builds a new expense with defaults and registers it with the given context, so it is
            // inserted when that context saves.
            Expense newExpense = new Expense();
            // ID goes through its setter; a new instance's _ID is Guid.Empty, so a freshly
            // generated value differs and the change is reported.
            newExpense.ID = Database.NewGuid();

            // NonreimbursableReason and Notes are non-nullable strings whose setters reject null,
            // so they start as empty strings rather than being left null.
            newExpense._NonreimbursableReason = string.Empty;
            newExpense._Notes = string.Empty;
            newExpense._PercentTax = 0;
            newExpense._PersonallyPaid = false;
            newExpense._PreviouslyAuthorized = false;
            newExpense._Cost = 0;
            // Date holds the local calendar day at midnight, while EnteredOn below records the UTC
            // moment of creation; the two use different clocks.
            newExpense._Date = DateTime.Today;
            newExpense._Company = string.Empty;
            newExpense._Description = string.Empty;
            newExpense._EnteredOn = DateTime.UtcNow;

            // With no current employee, EnteredByID keeps its default of Guid.Empty; when set, it
            // goes through the setter and raises change notifications.
            if (CurrentUser.Employee != null) newExpense.EnteredByID = CurrentUser.Employee.ID;
            
            newExpense._Hours = 0;

            // The expense is added to the context's Expenses set before it is returned, so the
            // caller does not attach it again.
            DataContext.AddToExpenses(newExpense);

            newExpense._Updating = false; // Set that the object is not being updated since this is a new object.
            return newExpense;            

        }

        /// <summary>
        /// Creates a new expense with the required values set.
        /// </summary>
        public static Expense CreateExpense(Guid id, DateTime modified, decimal cost, bool previouslyAuthorized, Guid enteredByID, byte referenceType, bool personallyPaid, DateTime enteredOn, double hours, double percentTax, decimal nonreimbursableAmount, string nonreimbursableReason, string notes, DateTime date)
        {
            // Unlike the other overload, this one does not add the expense to any context, and
            // every value goes through its property setter, so each assignment raises change
            // notifications. Description, Company and CategoryID are not set here, so Saving
            // reports them as missing until the caller fills them in.
            Expense expense = new Expense();
            expense.ID = id;
            expense.Modified = modified;
            expense.Cost = cost;
            expense.PreviouslyAuthorized = previouslyAuthorized;
            expense.EnteredByID = enteredByID;
            expense.ReferenceType = referenceType;
            expense.PersonallyPaid = personallyPaid;
            expense.EnteredOn = enteredOn;
            expense.Hours = hours;
            expense.PercentTax = percentTax;
            expense.NonreimbursableAmount = nonreimbursableAmount;
            // The setter rejects null for this property, so passing a null reason throws instead
            // of being stored.
            expense.NonreimbursableReason = nonreimbursableReason;
            expense.Notes = notes;
            expense.Date = date;
            return expense;
        }

        /// <summary>
        /// Entity key of the expense; it is the only property marked EntityKeyProperty = true.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public Guid ID
        {
            get { return _ID; }
            set
            {
                // This is the only setter that compares before reporting; every other setter
                // reports a change even when the new value equals the old one.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Modified is written as given; nothing in this class updates it automatically on save.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Modified
        {
            get { return _Modified; }
            set
            {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ModifiedByID
        {
            get { return _ModifiedByID; }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// Saving rejects a cost of exactly zero; the setter itself accepts any decimal.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public decimal Cost
        {
            get { return _Cost; }
            set
            {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool PreviouslyAuthorized
        {
            get { return _PreviouslyAuthorized; }
            set
            {
                ReportPropertyChanging("PreviouslyAuthorized");
                _PreviouslyAuthorized = StructuralObject.SetValidValue(value, "PreviouslyAuthorized");
                ReportPropertyChanged("PreviouslyAuthorized");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public Guid EnteredByID
        {
            get { return _EnteredByID; }
            set
            {
                ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                ReportPropertyChanged("EnteredByID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ItemID
        {
            get { return _ItemID; }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ReferenceID
        {
            get { return _ReferenceID; }
            set
            {
                ReportPropertyChanging("ReferenceID");
                _ReferenceID = StructuralObject.SetValidValue(value, "ReferenceID");
                ReportPropertyChanged("ReferenceID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? PaymentTypeID
        {
            get { return _PaymentTypeID; }
            set
            {
                ReportPropertyChanging("PaymentTypeID");
                _PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
                ReportPropertyChanged("PaymentTypeID");
            }
        }

        /// <summary>
        /// The true argument to SetValidValue allows null, so Validation.Empty in Saving is what
        /// enforces a description.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Description
        {
            get { return _Description; }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ReemburseToID
        {
            get { return _ReemburseToID; }
            set
            {
                ReportPropertyChanging("ReemburseToID");
                _ReemburseToID = StructuralObject.SetValidValue(value, "ReemburseToID");
                ReportPropertyChanged("ReemburseToID");
            }
        }

        /// <summary>
        /// ReferenceType is a non-nullable byte, so values are limited to 0 through 255.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public byte ReferenceType
        {
            get { return _ReferenceType; }
            set
            {
                ReportPropertyChanging("ReferenceType");
                _ReferenceType = StructuralObject.SetValidValue(value, "ReferenceType");
                ReportPropertyChanged("ReferenceType");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool PersonallyPaid
        {
            get { return _PersonallyPaid; }
            set
            {
                ReportPropertyChanging("PersonallyPaid");
                _PersonallyPaid = StructuralObject.SetValidValue(value, "PersonallyPaid");
                ReportPropertyChanged("PersonallyPaid");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime EnteredOn
        {
            get { return _EnteredOn; }
            set
            {
                ReportPropertyChanging("EnteredOn");
                _EnteredOn = StructuralObject.SetValidValue(value, "EnteredOn");
                ReportPropertyChanged("EnteredOn");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? FinalAuthorizationID
        {
            get { return _FinalAuthorizationID; }
            set
            {
                ReportPropertyChanging("FinalAuthorizationID");
                _FinalAuthorizationID = StructuralObject.SetValidValue(value, "FinalAuthorizationID");
                ReportPropertyChanged("FinalAuthorizationID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public double Hours
        {
            get { return _Hours; }
            set
            {
                ReportPropertyChanging("Hours");
                _Hours = StructuralObject.SetValidValue(value, "Hours");
                ReportPropertyChanged("Hours");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public double PercentTax
        {
            get { return _PercentTax; }
            set
            {
                ReportPropertyChanging("PercentTax");
                _PercentTax = StructuralObject.SetValidValue(value, "PercentTax");
                ReportPropertyChanged("PercentTax");
            }
        }

        /// <summary>
        /// Saving uses this amount only to decide whether NonreimbursableReason is required, namely
        /// when it is greater than zero.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public decimal NonreimbursableAmount
        {
            get { return _NonreimbursableAmount; }
            set
            {
                ReportPropertyChanging("NonreimbursableAmount");
                _NonreimbursableAmount = StructuralObject.SetValidValue(value, "NonreimbursableAmount");
                ReportPropertyChanged("NonreimbursableAmount");
            }
        }

        /// <summary>
        /// The false argument to SetValidValue makes a null assignment throw, which is why the
        /// factory starts this field as an empty string.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string NonreimbursableReason
        {
            get { return _NonreimbursableReason; }
            set
            {
                ReportPropertyChanging("NonreimbursableReason");
                _NonreimbursableReason = StructuralObject.SetValidValue(value, false, "NonreimbursableReason");
                ReportPropertyChanged("NonreimbursableReason");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? CategoryID
        {
            get { return _CategoryID; }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                ReportPropertyChanged("CategoryID");
            }
        }

        /// <summary>
        /// Accepts null like Description; Saving reports an empty company as an error.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Company
        {
            get { return _Company; }
            set
            {
                ReportPropertyChanging("Company");
                _Company = StructuralObject.SetValidValue(value, true, "Company");
                ReportPropertyChanged("Company");
            }
        }

        /// <summary>
        /// Non-nullable like NonreimbursableReason: assigning null throws, so the factory starts it
        /// as an empty string.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Notes
        {
            get { return _Notes; }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? CompanyDivisionAccountID
        {
            get { return _CompanyDivisionAccountID; }
            set
            {
                ReportPropertyChanging("CompanyDivisionAccountID");
                _CompanyDivisionAccountID = StructuralObject.SetValidValue(value, "CompanyDivisionAccountID");
                ReportPropertyChanged("CompanyDivisionAccountID");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public Guid? ExpenseReportID
        {
            get { return _ExpenseReportID; }
            set
            {
                ReportPropertyChanging("ExpenseReportID");
                _ExpenseReportID = StructuralObject.SetValidValue(value, "ExpenseReportID");
                ReportPropertyChanged("ExpenseReportID");
            }
        }

        /// <summary>
        /// Defaults to the local DateTime.Today when the expense is built by the context-based
        /// factory.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Navigates to the related PaymentType through the FK_Expenses_PaymentTypes association;
        /// if the reference has not been loaded, the value read is null.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "FK_Expenses_PaymentTypes", "PaymentType")]
        public PaymentType PaymentType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Expenses_PaymentTypes", "PaymentType").Value;
            }
            // Assigning through the same entity reference changes which payment type the expense
            // is linked to.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Expenses_PaymentTypes", "PaymentType").Value = value;
            }
        }

        /// <summary>
        /// Exposes the underlying EntityReference so the caller can load or inspect the payment
        /// type relationship directly.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<PaymentType> PaymentTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_Expenses_PaymentTypes", "PaymentType");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place; a
                // non-null one is set up through InitializeRelatedReference.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.FK_Expenses_PaymentTypes", "PaymentType", value);
                }
            }
        }

        /// <summary>
        /// Navigates to the related Employee through the EmployeeExpense association and returns
        /// null if that reference is not loaded.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("Callator", "EmployeeExpense", "Employee")]
        public Employee EnteredBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeExpense", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeExpense", "Employee").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference for the EmployeeExpense association, for example to load the
        /// employee explicitly.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Employee> EnteredByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeExpense", "Employee");
            }
            set
            {
                // As with PaymentTypeReference, a null value is skipped so the current reference
                // is kept.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeExpense", "Employee", value);
                }
            }
        }
        
    }

}
