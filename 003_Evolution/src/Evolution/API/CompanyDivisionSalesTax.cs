/*
 * Models one sales tax of a company division as an Entity Framework entity: scalar properties hold
 * the flat rate, the ledger accounts and the state or country limits, and navigation properties
 * link it to the quotes, orders, invoices, credit memos, bills, shipments, exemptions and other
 * records that use it. GetTaxRate picks a rate for an address by matching the parsed postal code
 * against this tax's TaxTables rows and otherwise falls back to Amount. Saving checks the field
 * rules before a save and records one error per failing field through AddError, while Refresh,
 * Saved and ToString complete the base class contract. Three factory overloads build new
 * instances: two set defaults and add the object to a context, and the third only copies supplied
 * values through the change-reporting setters.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// DataContract with IsReference=true makes the serializer keep object identity, so a tax
    /// reached through several navigation properties is written once and a cycle such as tax to
    /// division and back does not recurse without end; the EdmEntityType attribute binds the class
    /// to the CompanyDivisionSalesTax type of the Callator model.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionSalesTax")]
    public class CompanyDivisionSalesTax : CallatorObject, ICallatorObject
    {
        #region Public Properties
        /// <summary>
        /// Returns the tax rate of the company division tax, or, if it exists the 
        /// tax rate from the tax tables for the zip portion of the address
        /// </summary>
        public double GetTaxRate(string Address)
        {
            // The address string is split by the Caltanex parser and only its postal code part is
            // kept; no other part of the address affects which rate is chosen.
            string PostalCode = Caltanex.Text.Parse.Address(Address, Caltanex.Text.AddressParts.PostalCode);

            // When Empty reports the parsed code as empty, the table lookup is skipped and the
            // flat Amount below is returned.
            if (!Caltanex.Validation.Empty(PostalCode))
            {
                // Projecting into an anonymous object lets FirstOrDefault return null when no row
                // matches, so a matching row whose rate is zero still yields zero instead of being
                // taken for a miss. The match is exact string equality on PostalCode, and when
                // several rows share one code the first in the collection's enumeration order
                // wins.
                var fop = (from tt in this.TaxTables
                           where tt.PostalCode == PostalCode
                           select new { tt.TaxRate }
                    ).FirstOrDefault();

                // Example: a parsed code of 12345 with a TaxTables row for 12345 at rate 7.25
                // returns 7.25 here; with no such row control falls through to Amount.
                if (fop != null)
                    return fop.TaxRate;
            }

            // Shared fallback for a missing postal code and an unmatched one; Amount is a Single
            // widened to double by the return, so a stored 6.5 comes back as 6.5.
            return Amount;
        }
        #endregion

        #region Interface Implementation
        /// <summary>
        /// Required by the base class; the body is empty, so calling it leaves the object
        /// unchanged.
        /// </summary>
        public override void Refresh()
        { }
        /// <summary>
        /// Reports success unconditionally; no work runs after a save of this entity.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Each check below runs on its own and Results only ever moves from Valid to Invalid, so
        /// one call reports every failing field through AddError instead of stopping at the first.
        /// Example: an object fresh from either of the first two factories has Amount 0 and no
        /// DeductibleAccountID, so at least those two errors are added and Invalid is returned,
        /// while the Country, State and expense checks are skipped because their flags start false.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults Results = ValidationResults.Valid;

            // Country is required only for taxes flagged CountrySpecific; with the flag off an
            // empty Country passes.
            if (CountrySpecific && Caltanex.Validation.Empty(Country))
            {
                AddError("Country", "Please enter a valid 2 digit ISO Country Code");
                Results = ValidationResults.Invalid;
            }

            // Same rule for State, tied to the StateSpecific flag.
            if (StateSpecific && Caltanex.Validation.Empty(State))
            {
                AddError("State", "Please enter a valid 2 or 3 digit ISO State Code");
                Results = ValidationResults.Invalid;
            }

            // Only an Amount of exactly 0 is rejected; since the first two factories start Amount
            // at 0, a new tax fails this check until a rate is set.
            if (Amount == 0)
            {
                AddError("Amount", "Please enter a valid percentage");
                Results = ValidationResults.Invalid;
            }

            // The deductible account is required whatever the other flags say.
            if (!DeductibleAccountID.HasValue)
            {
                AddError("DeductableAccountID", "Please select a valid Tax Account");
                Results = ValidationResults.Invalid;
            }

            // The expense account becomes mandatory only when Expense is true; with Expense false
            // a missing ExpenseAccountID is accepted.
            if (this.Expense && !ExpenseAccountID.HasValue)
            {
                AddError("ExpenseAccountID", "Please select a valid tax expense account");
                Results = ValidationResults.Invalid;
            }

            if (Caltanex.Validation.Empty(this.Name))
            {
                AddError("Name", "Please enter a valid Name");
                Results = ValidationResults.Invalid;
            }

            return Results;

        }
        /// <summary>
        /// Returns the backing field as stored, so an object built by the last factory overload,
        /// which never sets Name, yields null here.
        /// </summary>
        public override String ToString()
        {
            return _Name;
        }
        #endregion

        #region Factory Method
    /// <summary>
    /// Create a new CompanyDivisionSalesTax object.
    /// </summary>
		public static CompanyDivisionSalesTax CreateCompanyDivisionSalesTax(CompanyDivision cd)
        {
            // Builds a tax tied to a loaded division: defaults are written straight to the backing
            // fields, so no property change notifications are raised for them, and the division is
            // linked through the CompanyDivision navigation property rather than by setting
            // CompanyDivisionID.
            CompanyDivisionSalesTax companyDivisionSalesTax = new CompanyDivisionSalesTax();
            // The key comes from Database.NewGuid, not from the caller.
            companyDivisionSalesTax._ID = Database.NewGuid();
            companyDivisionSalesTax.CompanyDivision = cd;
            // Defaults: zero rate, no state or country limit, not an expense, included on
            // shipping, RoundTo5s 0 and empty identifier strings; the zero rate means Saving
            // rejects the object until Amount is changed.
            companyDivisionSalesTax._Amount = 0;
            companyDivisionSalesTax._Name = String.Empty;
            companyDivisionSalesTax._StateSpecific = false;
            companyDivisionSalesTax._CountrySpecific = false;
            companyDivisionSalesTax._Expense = false;
            companyDivisionSalesTax._IncludeOnShipping = true;
            companyDivisionSalesTax._RoundTo5s = 0;
            companyDivisionSalesTax._TaxIdentifier = String.Empty;
            companyDivisionSalesTax._TaxNumber = String.Empty;

            // The object joins the context that the division itself belongs to, read from
            // cd.DataContext, so cd must not be null.
            cd.DataContext.AddToCompanyDivisionSalesTaxSet(companyDivisionSalesTax);

            // The inherited _Updating flag is cleared only after the object has been added to the
            // context.
            companyDivisionSalesTax._Updating = false;

            return companyDivisionSalesTax;
        }

		public static CompanyDivisionSalesTax CreateCompanyDivisionSalesTax(Guid DivisionID,CallatorContainer Context)
		{
			// Same defaults as the overload above, but the division is given only by its key, so
			// CompanyDivisionID is set directly and no CompanyDivision instance has to be loaded;
			// the object is then added to the caller's Context.
			CompanyDivisionSalesTax companyDivisionSalesTax = new CompanyDivisionSalesTax();
			companyDivisionSalesTax._ID = Database.NewGuid();
			companyDivisionSalesTax.CompanyDivisionID = DivisionID;
			companyDivisionSalesTax._Amount = 0;
			companyDivisionSalesTax._Name = String.Empty;
			companyDivisionSalesTax._StateSpecific = false;
			companyDivisionSalesTax._CountrySpecific = false;
			companyDivisionSalesTax._Expense = false;
			companyDivisionSalesTax._IncludeOnShipping = true;
			companyDivisionSalesTax._RoundTo5s = 0;
			companyDivisionSalesTax._TaxIdentifier = String.Empty;
			companyDivisionSalesTax._TaxNumber = String.Empty;

			// Context must not be null, since the add call is made on it.
			Context.AddToCompanyDivisionSalesTaxSet(companyDivisionSalesTax);

			companyDivisionSalesTax._Updating = false;

			return companyDivisionSalesTax;
		}

		public static CompanyDivisionSalesTax CreateCompanyDivisionSalesTax(global::System.Guid id, global::System.DateTime modified, global::System.Boolean countrySpecific, global::System.Boolean stateSpecific, global::System.Single amount, global::System.Boolean expense, global::System.Boolean includeOnShipping, global::System.Byte roundTo5s, global::System.Guid companyDivisionID)
		{
			// Builds an object from the non-nullable column values only and assigns them through
			// the public setters, so each raises its changing and changed notifications. It
			// attaches the object to no context, does not call Database.NewGuid, and leaves Name,
			// Description, State, Country, the tax strings and every nullable key at their
			// defaults, with Name therefore null.
			CompanyDivisionSalesTax companyDivisionSalesTax = new CompanyDivisionSalesTax();
			companyDivisionSalesTax.ID = id;
			companyDivisionSalesTax.Modified = modified;
			companyDivisionSalesTax.CountrySpecific = countrySpecific;
			companyDivisionSalesTax.StateSpecific = stateSpecific;
			companyDivisionSalesTax.Amount = amount;
			companyDivisionSalesTax.Expense = expense;
			companyDivisionSalesTax.IncludeOnShipping = includeOnShipping;
			companyDivisionSalesTax.RoundTo5s = roundTo5s;
			companyDivisionSalesTax.CompanyDivisionID = companyDivisionID;
			return companyDivisionSalesTax;
		}
    #endregion

    
		#region Primitive Properties
    
		/// <summary>
		/// The entity key. Unlike every other setter in this class, this one compares first, so
		/// assigning the current value again raises no notifications and changes nothing.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
					ReportPropertyChanging("ID");
					_ID = StructuralObject.SetValidValue(value, "ID");
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;
    
		/// <summary>
		/// This setter, like the remaining scalar setters, raises the changing and changed
		/// notifications even when the new value equals the old one.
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
		private global::System.DateTime _Modified;
    
		/// <summary>
		/// Nullable, so an object can exist with no recorded modifier; none of the factories sets
		/// it.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
		private Nullable<global::System.Guid> _ModifiedByID;
    
		/// <summary>
		/// When true, Saving requires a non-empty Country; the first two factories start it false.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean CountrySpecific
		{
			get
			{
				return _CountrySpecific;
			}
			set
			{
				ReportPropertyChanging("CountrySpecific");
				_CountrySpecific = StructuralObject.SetValidValue(value, "CountrySpecific");
				ReportPropertyChanged("CountrySpecific");
			}
		}
		private global::System.Boolean _CountrySpecific;
    
		/// <summary>
		/// Passing true as the second argument to SetValidValue allows null to be stored; every
		/// string property of this class is set the same way.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, true, "Description");
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;
    
		/// <summary>
		/// Saving rejects a Name that Empty reports as empty, and ToString returns this value.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				_Name = StructuralObject.SetValidValue(value, true, "Name");
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;
    
		/// <summary>
		/// Saving requires a value here in every case; the DeductibleAccount navigation property
		/// further down links to the account itself.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Guid> DeductibleAccountID
		{
			get
			{
				return _DeductibleAccountID;
			}
			set
			{
				ReportPropertyChanging("DeductibleAccountID");
				_DeductibleAccountID = StructuralObject.SetValidValue(value, "DeductibleAccountID");
				ReportPropertyChanged("DeductibleAccountID");
			}
		}
		private Nullable<global::System.Guid> _DeductibleAccountID;
    
		/// <summary>
		/// When true, Saving requires a non-empty State.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean StateSpecific
		{
			get
			{
				return _StateSpecific;
			}
			set
			{
				ReportPropertyChanging("StateSpecific");
				_StateSpecific = StructuralObject.SetValidValue(value, "StateSpecific");
				ReportPropertyChanged("StateSpecific");
			}
		}
		private global::System.Boolean _StateSpecific;
    
		/// <summary>
		/// Single-precision flat rate: GetTaxRate returns it when no postal code row applies, and
		/// Saving rejects exactly 0.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.Single Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				ReportPropertyChanging("Amount");
				_Amount = StructuralObject.SetValidValue(value, "Amount");
				ReportPropertyChanged("Amount");
			}
		}
		private global::System.Single _Amount;
    
		/// <summary>
		/// Starts as an empty string in the first two factories and is not checked by Saving.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String TaxNumber
		{
			get
			{
				return _TaxNumber;
			}
			set
			{
				ReportPropertyChanging("TaxNumber");
				_TaxNumber = StructuralObject.SetValidValue(value, true, "TaxNumber");
				ReportPropertyChanged("TaxNumber");
			}
		}
		private global::System.String _TaxNumber;
    
		/// <summary>
		/// Saving only tests it for emptiness, and only when StateSpecific is true.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String State
		{
			get
			{
				return _State;
			}
			set
			{
				ReportPropertyChanging("State");
				_State = StructuralObject.SetValidValue(value, true, "State");
				ReportPropertyChanged("State");
			}
		}
		private global::System.String _State;
    
		/// <summary>
		/// When true, Saving also requires ExpenseAccountID.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean Expense
		{
			get
			{
				return _Expense;
			}
			set
			{
				ReportPropertyChanging("Expense");
				_Expense = StructuralObject.SetValidValue(value, "Expense");
				ReportPropertyChanged("Expense");
			}
		}
		private global::System.Boolean _Expense;
    
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Guid> DoNotChargeTaxID
		{
			get
			{
				return _DoNotChargeTaxID;
			}
			set
			{
				ReportPropertyChanging("DoNotChargeTaxID");
				_DoNotChargeTaxID = StructuralObject.SetValidValue(value, "DoNotChargeTaxID");
				ReportPropertyChanged("DoNotChargeTaxID");
			}
		}
		private Nullable<global::System.Guid> _DoNotChargeTaxID;
    
		/// <summary>
		/// Required by Saving only when Expense is true.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Guid> ExpenseAccountID
		{
			get
			{
				return _ExpenseAccountID;
			}
			set
			{
				ReportPropertyChanging("ExpenseAccountID");
				_ExpenseAccountID = StructuralObject.SetValidValue(value, "ExpenseAccountID");
				ReportPropertyChanged("ExpenseAccountID");
			}
		}
		private Nullable<global::System.Guid> _ExpenseAccountID;
    
		/// <summary>
		/// Saving only tests it for emptiness, and only when CountrySpecific is true.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public global::System.String Country
		{
			get
			{
				return _Country;
			}
			set
			{
				ReportPropertyChanging("Country");
				_Country = StructuralObject.SetValidValue(value, true, "Country");
				ReportPropertyChanged("Country");
			}
		}
		private global::System.String _Country;
    
		/// <summary>
		/// Starts true in the first two factories, unlike the other flags, which start false; the
		/// third factory takes it from its argument.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean IncludeOnShipping
		{
			get
			{
				return _IncludeOnShipping;
			}
			set
			{
				ReportPropertyChanging("IncludeOnShipping");
				_IncludeOnShipping = StructuralObject.SetValidValue(value, "IncludeOnShipping");
				ReportPropertyChanged("IncludeOnShipping");
			}
		}
		private global::System.Boolean _IncludeOnShipping;
    
		/// <summary>
		/// Byte value; the first two factories start it at 0 and the third takes it from its
		/// roundTo5s argument.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
		public global::System.Byte RoundTo5s
		{
			get
			{
				return _RoundTo5s;
			}
			set
			{
				ReportPropertyChanging("RoundTo5s");
				_RoundTo5s = StructuralObject.SetValidValue(value, "RoundTo5s");
				ReportPropertyChanged("RoundTo5s");
			}
		}
		private global::System.Byte _RoundTo5s;
    
		/// <summary>
		/// Like TaxNumber, starts as an empty string rather than null in the first two factories.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public global::System.String TaxIdentifier
		{
			get
			{
				return _TaxIdentifier;
			}
			set
			{
				ReportPropertyChanging("TaxIdentifier");
				_TaxIdentifier = StructuralObject.SetValidValue(value, true, "TaxIdentifier");
				ReportPropertyChanged("TaxIdentifier");
			}
		}
		private global::System.String _TaxIdentifier;
    
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
		public Nullable<global::System.Guid> TaxServiceID
		{
			get
			{
				return _TaxServiceID;
			}
			set
			{
				ReportPropertyChanging("TaxServiceID");
				_TaxServiceID = StructuralObject.SetValidValue(value, "TaxServiceID");
				ReportPropertyChanged("TaxServiceID");
			}
		}
		private Nullable<global::System.Guid> _TaxServiceID;
    
		/// <summary>
		/// Non-nullable division key; the second factory sets it directly, while the first links
		/// the division through the CompanyDivision navigation property instead.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Guid CompanyDivisionID
		{
			get
			{
				return _CompanyDivisionID;
			}
			set
			{
				ReportPropertyChanging("CompanyDivisionID");
				_CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
				ReportPropertyChanged("CompanyDivisionID");
			}
		}
		private global::System.Guid _CompanyDivisionID;
    
		#endregion

		#region Navigation Properties
   
		/// <summary>
		/// Reads and writes the Value of the division EntityReference; assigning null here clears
		/// the link, whereas the CompanyDivisionReference setter below ignores null.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisions")]
		public CompanyDivision CompanyDivision
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisions").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisions").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself, which offers Load and EntityKey; the setter
		/// initializes the reference only from a non-null value and silently ignores null.
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<CompanyDivision> CompanyDivisionReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisions");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionTaxes_CompanyDivisions", "CompanyDivisions", value);
				}
			}
		}
  
		/// <summary>
		/// Quotes reach this tax through two separate associations, this one and the one ending in
		/// 1 below, so a quote shows up in whichever collection matches the link that points here.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactQuote", "ContactQuote")]
		public EntityCollection<Quote> QuoteSalesTaxes1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.CompanyDivisionSalesTaxContactQuote", "ContactQuote");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.CompanyDivisionSalesTaxContactQuote", "ContactQuote", value);
				}
			}
		}
  
		/// <summary>
		/// Second quote association, tracked apart from the first so that two different tax links
		/// on quotes stay distinct.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactQuote1", "ContactQuote")]
		public EntityCollection<Quote> QuoteSalesTaxes2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.CompanyDivisionSalesTaxContactQuote1", "ContactQuote");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.CompanyDivisionSalesTaxContactQuote1", "ContactQuote", value);
				}
			}
		}
  
		/// <summary>
		/// Every collection setter in this class follows the same rule: a null value is ignored and
		/// a non-null one initializes the related collection.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxProductAccountTax", "ProductAccountTax")]
		public EntityCollection<ProductAccountTax> ProductAccountTaxes
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccountTax>("Callator.CompanyDivisionSalesTaxProductAccountTax", "ProductAccountTax");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccountTax>("Callator.CompanyDivisionSalesTaxProductAccountTax", "ProductAccountTax", value);
				}
			}
		}
  
		/// <summary>
		/// Orders, like quotes, link to this tax through two associations, this one and the one
		/// ending in 1 below.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactOrder", "ContactOrder")]
		public EntityCollection<Order> OrderSalesTaxes1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.CompanyDivisionSalesTaxContactOrder", "ContactOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.CompanyDivisionSalesTaxContactOrder", "ContactOrder", value);
				}
			}
		}
  
		/// <summary>
		/// Second order association, kept separate from OrderSalesTaxes1.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactOrder1", "ContactOrder")]
		public EntityCollection<Order> OrderSalesTaxes2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.CompanyDivisionSalesTaxContactOrder1", "ContactOrder");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.CompanyDivisionSalesTaxContactOrder1", "ContactOrder", value);
				}
			}
		}
  
		/// <summary>
		/// Invoices link here through two associations; this is the first of the pair.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxInvoice", "Invoice")]
		public EntityCollection<Invoice> InvoiceSalesTaxes1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.CompanyDivisionSalesTaxInvoice", "Invoice");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.CompanyDivisionSalesTaxInvoice", "Invoice", value);
				}
			}
		}
  
		/// <summary>
		/// Second invoice association, kept separate from InvoiceSalesTaxes1.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxInvoice1", "Invoice")]
		public EntityCollection<Invoice> InvoiceSalesTaxes2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.CompanyDivisionSalesTaxInvoice1", "Invoice");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.CompanyDivisionSalesTaxInvoice1", "Invoice", value);
				}
			}
		}
  
		/// <summary>
		/// Report rows filed under this tax, reached through the FK_CompanyDivisionTaxReports
		/// association.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionTaxReports")]
		public EntityCollection<CompanyDivisionSalesTaxReport> Reports
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionSalesTaxReport>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionTaxReports");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionSalesTaxReport>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionTaxReports", value);
				}
			}
		}
  
		/// <summary>
		/// Credit memos link here through two associations; this is the first of the pair.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxCreditMemo", "CreditMemo")]
		public EntityCollection<CreditMemo> CreditMemosSalesTaxes1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemo>("Callator.CompanyDivisionSalesTaxCreditMemo", "CreditMemo");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemo>("Callator.CompanyDivisionSalesTaxCreditMemo", "CreditMemo", value);
				}
			}
		}
  
		/// <summary>
		/// Second credit memo association, kept separate from CreditMemosSalesTaxes1.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxCreditMemo1", "CreditMemo")]
		public EntityCollection<CreditMemo> CreditMemosSalesTaxes2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemo>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CreditMemo");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemo>("Callator.CompanyDivisionSalesTaxCreditMemo1", "CreditMemo", value);
				}
			}
		}
  
		/// <summary>
		/// Bills link here through two associations; this is the first of the pair.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxBill", "Bill")]
		public EntityCollection<Bill> BillsSalesTaxes1
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bill>("Callator.CompanyDivisionSalesTaxBill", "Bill");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bill>("Callator.CompanyDivisionSalesTaxBill", "Bill", value);
				}
			}
		}
  
		/// <summary>
		/// Second bill association, kept separate from BillsSalesTaxes1.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxBill1", "Bill")]
		public EntityCollection<Bill> BillsSalesTaxes2
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bill>("Callator.CompanyDivisionSalesTaxBill1", "Bill");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bill>("Callator.CompanyDivisionSalesTaxBill1", "Bill", value);
				}
			}
		}
  
		/// <summary>
		/// Both account navigation properties target CompanyDivisionAccount but use different
		/// associations, the plain one here and the one ending in 1 for ExpenseAccount, so the
		/// deductible and expense accounts remain separate links.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionAccount")]
		public CompanyDivisionAccount DeductibleAccount
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionAccount").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionAccount").Value = value;
			}
		}
		/// <summary>
		/// Reference form of DeductibleAccount; as with the other reference setters, a null value
		/// is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<CompanyDivisionAccount> DeductibleAccountReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionAccount");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionAccount", value);
				}
			}
		}
  
		/// <summary>
		/// Expense account link through the association ending in 1.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionAccount")]
		public CompanyDivisionAccount ExpenseAccount
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionAccount").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionAccount").Value = value;
			}
		}
		/// <summary>
		/// Reference form of ExpenseAccount; a null value is ignored.
		/// </summary>
		[Browsable(false)]
		[DataMemberAttribute()]
		public EntityReference<CompanyDivisionAccount> ExpenseAccountReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionAccount");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionAccount", value);
				}
			}
		}
  
		/// <summary>
		/// Postal code rows that GetTaxRate enumerates, comparing each row's PostalCode with the
		/// code parsed from the address.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionTaxTable")]
		public EntityCollection<CompanyDivisionTaxTable> TaxTables
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionTaxTable>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionTaxTable");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionTaxTable>("Callator.FK_CompanyDivisionTaxTables_CompanyDivisionTaxes", "CompanyDivisionTaxTable", value);
				}
			}
		}
  
		/// <summary>
		/// Shipments link here through two associations; this is the first of the pair.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxShipment", "Shipment")]
		public EntityCollection<Shipment> Tax1Shipments
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.CompanyDivisionSalesTaxShipment", "Shipment");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.CompanyDivisionSalesTaxShipment", "Shipment", value);
				}
			}
		}
  
		/// <summary>
		/// Second shipment association, kept separate from Tax1Shipments.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxShipment1", "Shipment")]
		public EntityCollection<Shipment> Tax2Shipments
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.CompanyDivisionSalesTaxShipment1", "Shipment");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.CompanyDivisionSalesTaxShipment1", "Shipment", value);
				}
			}
		}
  
		/// <summary>
		/// Contact exemption rows tied to this tax through the FK_MemberTaxExemptions association.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberTaxExemptions_CompanyDivisionTaxes", "MemberTaxExemption")]
		public EntityCollection<ContactTaxExemption> ContactExemptions
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactTaxExemption>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "MemberTaxExemption");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactTaxExemption>("Callator.FK_MemberTaxExemptions_CompanyDivisionTaxes", "MemberTaxExemption", value);
				}
			}
		}
  
		/// <summary>
		/// Contact tax number rows tied to this tax through the FK_MemberTaxNumbers association.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberTaxNumbers_CompanyDivisionTaxes", "MemberTaxNumber")]
		public EntityCollection<ContactTaxNumber> ContactSalesTaxNumbers
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactTaxNumber>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "MemberTaxNumber");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactTaxNumber>("Callator.FK_MemberTaxNumbers_CompanyDivisionTaxes", "MemberTaxNumber", value);
				}
			}
		}
  
		/// <summary>
		/// Channel tax map rows that point at this tax.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxChannelTaxMap", "ChannelTaxMap")]
		public EntityCollection<ChannelTaxMap> ChannelTaxes
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelTaxMap>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "ChannelTaxMap");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelTaxMap>("Callator.CompanyDivisionSalesTaxChannelTaxMap", "ChannelTaxMap", value);
				}
			}
		}

		#endregion

		
    }
}
