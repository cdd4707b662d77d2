/*
 * An Entity Framework entity for one deduction on an invoice. It holds an amount, a byte type, a
 * description and a link to a general-ledger account. When Amount or Type changes on a deduction
 * attached to an invoice, the invoice's DeductionsPre and DeductionsPost totals are recomputed
 * from all its deductions and the invoice refreshes its taxes. Saving checks the amount, account
 * and description before the row is stored. DisplayAmount converts between the stored amount and
 * the invoice's exchange rate in both directions.
 */
using System; 
using System.Data; 
using System.Data.Objects; 
using System.Data.Objects.DataClasses; 
using System.Linq; 
using System.Runtime.Serialization; 
using System.Xml.Serialization; 
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Caltanex;

namespace Evolution.API 
{
  /// <summary>
  /// No Metadata Documentation available.
  /// </summary>
  [Serializable()]
  [DataContractAttribute(IsReference=true)]
  [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InvoiceDeduction")]
  public class InvoiceDeduction : CallatorObject, ICallatorObject
  {
    private System.Guid _ID;    
    private System.DateTime _Modified;
    private Nullable<global::System.Guid> _ModifiedByID;
    private decimal _Amount;    
    private byte _Type;    
    private string _Description;
    #region GLAccountID Property

    /// <summary>
    /// Exposes the account link as a nullable key. Reading asks ApplicationSettings for the ID
    /// behind GLAccountReference. Writing resolves the ID against this entity's data context's
    /// CompanyDivisionAccountSet and assigns the result to GLAccount.
    /// </summary>
    public Nullable<Guid> GLAccountID 
    {
      get
      {
        return ApplicationSettings.GetObjectID(this.GLAccountReference);
      }
      set
      {        
        this.GLAccount = ApplicationSettings.SetObjectFromID<CompanyDivisionAccount>(
          ApplicationSettings.GetDataContext(this).CompanyDivisionAccountSet, value);        
      }
    } //GLAccountID

    #endregion
    

    #region ICallatorObject Members

    /// <summary>
    /// Refresh the current ICallatorObject.
    /// </summary>
    public override void Refresh()
    {
    } //Refresh.
    
    /// <summary>
    /// Validate the ICallatorObject before it is Saved to the DataBase.
    /// </summary>
    public override ValidationResults Saving()
    {       
      // Starts as Valid, and each failed check switches it to Invalid without returning early, so
      // every problem is reported in one pass. For example, an amount of 0 with no account adds
      // three errors.
      ValidationResults validationResults = ValidationResults.Valid;      
        
      // Zero and negative amounts are both rejected.
      if(Amount <= 0)
      {
        // The error is recorded under both Amount and DisplayAmount, so the stored property and
        // the converted property each carry the message.
        AddError("Amount", "Please enter a valid amount");
        AddError("DisplayAmount", "Please enter a valid amount");
        validationResults = ValidationResults.Invalid;
      }
      
      if(GLAccountID.HasValue == false)
      {
        AddError("GLAccountID", "Please select a valid account for the deduction to be applied to.");
        validationResults = ValidationResults.Invalid;
      }      
      
      // The check reads the backing field, which the Description setter allows to be null.
      if(Validation.Empty(_Description))
      {
        AddError("Description", "Please enter a valid description.");
        validationResults = ValidationResults.Invalid;
      }

      return validationResults; 
    } //Validate.
    
    /// <summary>
    /// Update the ICallatorObject after it has been Saved/Inserted or Updated in the DataBase.
    /// </summary>
    public override UpdateResults Saved()
    {         
      return UpdateResults.Successfull;
    } //Update.

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    private void OnAmountChanged()
    {
      // Recalculation is skipped while the entity has no invoice or while _Updating is set.
      // CreateInvoiceDeduction writes fields directly, so nothing recalculates during
      // construction.
      if(Invoice == null || _Updating)
        return;
      
      // Type 0 deductions are summed into DeductionsPre and type 1 into DeductionsPost; any other
      // type value counts toward neither. For example, deductions of 10 and 5 (type 0) and 3 (type
      // 1) give DeductionsPre 15 and DeductionsPost 3. An empty collection sums to 0.
      this.Invoice.DeductionsPre = this.Invoice.Deductions
        .Where(d => d.Type == 0)
        .Select(d => d.Amount)
        .Sum();

      this.Invoice.DeductionsPost = this.Invoice.Deductions
        .Where(d => d.Type == 1)
        .Select(d => d.Amount)
        .Sum();

      // Taxes are refreshed only after both totals are written, so the refresh works from the
      // updated values.
      this.Invoice.Refresh(Accounting.RefreshOptions.Taxes);
    }
    /// <summary>
    /// Calculates the DisplayAmount property value based on the ExchangeRate property of the Invoice property.
    /// </summary>
    public decimal DisplayAmount
    {
      get
      {
        // Divides the stored amount by the invoice's exchange rate. For example, a stored 150 at a
        // rate of 1.5 shows as 100. This needs an attached invoice, and a rate of zero makes the
        // decimal division throw.
        return _Amount / ConvertEx.ToDecimal(Invoice.ExchangeRate);
      }
      set
      {
        // Multiplies back and assigns through Amount, so the invoice totals are recalculated. For
        // example, entering 100 at a rate of 1.5 stores 150.
        Amount = value * ConvertEx.ToDecimal(Invoice.ExchangeRate);                
      }
    }
    /// <summary>
    /// Create a new InvoiceDeduction object.
    /// </summary>
    public static InvoiceDeduction CreateInvoiceDeduction(Invoice invoice)
    {
      InvoiceDeduction invoiceDeduction = new InvoiceDeduction();
      // Backing fields are set directly so no change notifications or recalculations fire before
      // the invoice link exists.
      invoiceDeduction._ID = Database.NewGuid();
      invoiceDeduction._Amount = 0.00M;
      // A new deduction defaults to type 0, so its amount counts toward DeductionsPre.
      invoiceDeduction._Type = 0;
      invoiceDeduction.Invoice = invoice;
      // Registers the entity with the invoice's data context so it is tracked and saved along with
      // the invoice.
      invoice.DataContext.AddToInvoiceDeductionSet(invoiceDeduction);
      // _Updating is cleared only after setup, so later Amount or Type changes trigger
      // recalculation.
      invoiceDeduction._Updating = false;     
      
      return invoiceDeduction;
    }

    // Generated code - DO NOT MODIFY
    
    /// <summary>
    /// Create a new InvoiceDeduction object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="modified">Initial value of the Modified property.</param>
    /// <param name="amount">Initial value of the Amount property.</param>
    /// <param name="type">Initial value of the Type property.</param>
    public static InvoiceDeduction CreateInvoiceDeduction(global::System.Guid id, global::System.DateTime modified, decimal amount, byte type)
    {
      // These assignments go through the property setters. Amount and Type call OnAmountChanged,
      // but with no invoice linked yet it returns at once.
      return new InvoiceDeduction {ID = id, Modified = modified, Amount = amount, Type = type};
    }
    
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
        // A change is reported only when the key actually differs.
        if (_ID != value)
        {
          ReportPropertyChanging("ID");
          _ID = StructuralObject.SetValidValue(value, "ID");
          ReportPropertyChanged("ID");
        }
      }
    }    
    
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
        ReportPropertyChanging("Modified");
        _Modified = StructuralObject.SetValidValue(value, "Modified");
        ReportPropertyChanged("Modified");
      }
    }
    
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
        ReportPropertyChanging("ModifiedByID");
        _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
        ReportPropertyChanged("ModifiedByID");
      }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public decimal Amount
    {
      get
      {
        return _Amount;
      }
      set
      {
        ReportPropertyChanging("Amount");
        // The change is reported before OnAmountChanged runs, so the invoice recalculates from the
        // new value.
        _Amount = StructuralObject.SetValidValue(value, "Amount");
        ReportPropertyChanged("Amount");
        OnAmountChanged();
      }
    }    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public byte Type
    {
      get
      {
        return _Type;
      }
      set
      {
        ReportPropertyChanging("Type");
        _Type = StructuralObject.SetValidValue(value, "Type");
        ReportPropertyChanged("Type");
        // A type change also recalculates, because moving a deduction between type 0 and type 1
        // shifts its amount from one invoice total to the other.
        OnAmountChanged();
      }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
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
        ReportPropertyChanging("Description");
        // The true argument lets Description be null here; an empty description is rejected only
        // when Saving runs.
        _Description = StructuralObject.SetValidValue(value, true, "Description");
        ReportPropertyChanged("Description");
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [XmlIgnoreAttribute()]
    [DataMemberAttribute()]
    [SoapIgnore()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InvoiceDeductions_Invoices", "Invoices")]
    public Invoice Invoice
    {
      get
      {
        // The invoice is reached through the relationship manager under the role name "Invoices".
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDeductions_Invoices", "Invoices").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDeductions_Invoices", "Invoices").Value = value;
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Invoice> InvoiceReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDeductions_Invoices", "Invoices");
      }
      set
      {
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Invoice>("Callator.FK_InvoiceDeductions_Invoices", "Invoices", value);
        }
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [SoapIgnore()]
    [XmlIgnoreAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountInvoiceDeduction", "CompanyDivisionAccount")]
    public CompanyDivisionAccount GLAccount
    {
      get
      {
        // The account is the navigation behind GLAccountID; setting it directly also changes what
        // GLAccountID returns.
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountInvoiceDeduction", "CompanyDivisionAccount").Value;
      }
      set
      {
        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountInvoiceDeduction", "CompanyDivisionAccount").Value = value;
      }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataMemberAttribute()]
    [BrowsableAttribute(false)]
    public EntityReference<CompanyDivisionAccount> GLAccountReference
    {
      get
      {
        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountInvoiceDeduction", "CompanyDivisionAccount");
      }
      set
      {
        // A null reference is ignored, so the existing account reference is kept.
        if ((value != null))
        {
          ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountInvoiceDeduction", "CompanyDivisionAccount", value);
        }
      }
    }
  }
}
