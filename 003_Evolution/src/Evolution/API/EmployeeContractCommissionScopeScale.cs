/*
 * Represents one scale band of a commission scope as an Entity Framework entity. A band is a
 * FromAmount-to-ToAmount range with sale and referral figures, each given either as an amount or
 * as a percentage. Saving holds the only real logic: it runs six independent checks, calls
 * AddError for each one that fails, and returns Invalid if any fail, so every problem is reported
 * rather than only the first. The Scope navigation reads the parent from the reverse end of the
 * relationship behind the parent's Scales collection. Scalar setters share one hook-and-report
 * sequence. The two factories differ in whether the new object is added to a container.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeContractCommissionScopeScale")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class EmployeeContractCommissionScopeScale : Evolution.API.CallatorObject, ICallatorObject
    {
        #region Refresh
    		
    		/// <summary>
    		/// Empty override, so refreshing a scale leaves every property as it is.
    		/// </summary>
    		public override void Refresh()
    		{
    			
    		}
    	    
    		#endregion
    		
    		#region Saving
    		
    		public override ValidationResults Saving()
    		{
    			// The result starts as Valid and is only ever downgraded. No later check resets
    			// it, so one failure is enough to make the result Invalid.
    			var valid = ValidationResults.Valid;
    			
    			// FromAmount is non-nullable, so this check always runs. Zero is accepted as a
    			// lower bound, while -0.01 is rejected.
    			if (FromAmount < decimal.Zero)
    			{
    				AddError("FromAmount", "Please enter a valid from amount.");
    				valid = ValidationResults.Invalid;
    			}
    			     
    			// A null ToAmount skips this check and the next. Example: FromAmount 100 with
    			// ToAmount 100 fails here, because the upper bound must be strictly greater, while
    			// ToAmount 250 passes.
    			if ((ToAmount != null)
    				&& (ToAmount <= FromAmount))
    			{
    				AddError("ToAmount", "Please ensure that the To Amount is greater than the from amount.");
    				valid = ValidationResults.Invalid;
    			}		
    
    			// With FromAmount 0 and ToAmount 0, both this check and the previous one fire,
    			// adding two ToAmount errors. With FromAmount -5 and ToAmount 0, the previous
    			// check passes (0 > -5), so only this one flags ToAmount, while FromAmount is
    			// flagged by the first check.
    			if ((ToAmount != null) && (ToAmount == 0))
    			{
    				AddError("ToAmount", "The To Amount must be greater than 0.");
    				valid = ValidationResults.Invalid;
    			}
    
    			// Referral commission may come from the amount or from the percentage, but not
    			// from both. Leaving both null passes, so a band may carry no referral value at
    			// all. The error is recorded against ReferAmount only.
    			if ((ReferAmount != null) && (ReferPercentage != null))
    			{
    				AddError("ReferAmount", "Please ensure that only one of Referral Amount and Referral Percentage are filled in.");
    				valid = ValidationResults.Invalid;
    			}
    			
    			// The same one-or-neither rule applies to sales, with the error recorded against
    			// SaleAmount.
    			if ((SaleAmount != null) && (SalePercentage != null))
    			{
    				AddError("SaleAmount", "Please ensure that only one of the Sale Amount and Sale Percentage are filled in.");
    				valid = ValidationResults.Invalid;
    			}
    			
    
    			// ScopeID is a non-nullable Guid, so an unset link shows up as Guid.Empty, the
    			// type's default, rather than as null.
    			if (ScopeID == Guid.Empty)
    			{
    				AddError("ScopeID", "Please link to a valid Scope.");
    				valid = ValidationResults.Invalid;
    			}
    
    			// Errors have already been passed to AddError; only the overall verdict is
    			// returned.
    			return valid;
    		}
    		
    		#endregion
    		
    		#region Saved
    		
    		public override UpdateResults Saved()
    		{
    		    // No work follows a save; success is reported unconditionally.
    		    return UpdateResults.Successfull;
    		}
    		#endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new EmployeeContractCommissionScopeScale object.
        /// </summary>
        /// <param name="ScopeID">Initial value of the ScopeID property.</param>
        /// <param name="DataContext">The container the new scale is added to.</param>
        public static EmployeeContractCommissionScopeScale CreateEmployeeContractCommissionScopeScale(Guid ScopeID, CallatorContainer DataContext)
        {
            // The ScopeID is assigned through its setter before the add, so its hooks and change
            // reports run first. FromAmount is left at 0, which passes the non-negative check in
            // Saving.
            EmployeeContractCommissionScopeScale employeeContractCommissionScopeScale = new EmployeeContractCommissionScopeScale();
            employeeContractCommissionScopeScale.ScopeID = ScopeID;
            
            // DataContext must not be null, because it is dereferenced here. The scale is linked
            // by ScopeID only; this factory never sets the Scope navigation.
            DataContext.AddToEmployeeContractCommissionScopeScales(employeeContractCommissionScopeScale);
            // _Updating is cleared after the add, in the same order as the scope's contract-bound
            // factory.
            employeeContractCommissionScopeScale._Updating = false;
            return employeeContractCommissionScopeScale;
        }
        /// <summary>
        /// Create a new EmployeeContractCommissionScopeScale object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="scopeID">Initial value of the ScopeID property.</param>
        /// <param name="fromAmount">Initial value of the FromAmount property.</param>
        public static EmployeeContractCommissionScopeScale CreateEmployeeContractCommissionScopeScale(global::System.Guid id, global::System.DateTime modified, global::System.Guid scopeID, global::System.Decimal fromAmount)
        {
            // Scalar-only factory: it fills all four non-nullable columns through their setters
            // and adds the scale to no container.
            EmployeeContractCommissionScopeScale employeeContractCommissionScopeScale = new EmployeeContractCommissionScopeScale();
            employeeContractCommissionScopeScale.ID = id;
            employeeContractCommissionScopeScale.Modified = modified;
            employeeContractCommissionScopeScale.ScopeID = scopeID;
            employeeContractCommissionScopeScale.FromAmount = fromAmount;
            return employeeContractCommissionScopeScale;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Reassigning the current key does nothing; every other setter here reports even
                // unchanged values.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // SetValidValue's result is stored between the changing and changed reports.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private global::System.Guid _ID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnIDChanged();
        /// <summary>
        /// Partial methods are declared without a body here; under C# rules, calls to them are
        /// omitted unless an implementing declaration exists.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // There is no equality test, so reassigning the same timestamp still raises both
                // hooks and both reports.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnModifiedChanged();
        partial void OnModifiedChanging(global::System.DateTime value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Nullable, so null is stored as is and goes through the same hook-and-report
                // sequence.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnModifiedByIDChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnModifiedByIDChanging(global::System.Nullable<global::System.Guid> value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ScopeID
        {
            get
            {
                return _ScopeID;
            }
            set
            {
                // Changes only the foreign-key Guid; this setter does not touch the Scope
                // navigation or ScopeReference.
                OnScopeIDChanging(value);
                ReportPropertyChanging("ScopeID");
                _ScopeID = StructuralObject.SetValidValue(value, "ScopeID");
                ReportPropertyChanged("ScopeID");
                OnScopeIDChanged();
            }
        }
        private global::System.Guid _ScopeID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnScopeIDChanged();
        partial void OnScopeIDChanging(global::System.Guid value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Single> SalePercentage
        {
            get
            {
                return _SalePercentage;
            }
            set
            {
                // A nullable float; Saving rejects a band that has both this and SaleAmount set.
                OnSalePercentageChanging(value);
                ReportPropertyChanging("SalePercentage");
                _SalePercentage = StructuralObject.SetValidValue(value, "SalePercentage");
                ReportPropertyChanged("SalePercentage");
                OnSalePercentageChanged();
            }
        }
        private global::System.Nullable<global::System.Single> _SalePercentage;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnSalePercentageChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnSalePercentageChanging(global::System.Nullable<global::System.Single> value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> SaleAmount
        {
            get
            {
                return _SaleAmount;
            }
            set
            {
                // Counterpart of SalePercentage; a decimal, so amounts keep exact base-10 values.
                OnSaleAmountChanging(value);
                ReportPropertyChanging("SaleAmount");
                _SaleAmount = StructuralObject.SetValidValue(value, "SaleAmount");
                ReportPropertyChanged("SaleAmount");
                OnSaleAmountChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _SaleAmount;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnSaleAmountChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnSaleAmountChanging(global::System.Nullable<global::System.Decimal> value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Single> ReferPercentage
        {
            get
            {
                return _ReferPercentage;
            }
            set
            {
                // A nullable float; Saving rejects a band that has both this and ReferAmount set.
                OnReferPercentageChanging(value);
                ReportPropertyChanging("ReferPercentage");
                _ReferPercentage = StructuralObject.SetValidValue(value, "ReferPercentage");
                ReportPropertyChanged("ReferPercentage");
                OnReferPercentageChanged();
            }
        }
        private global::System.Nullable<global::System.Single> _ReferPercentage;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnReferPercentageChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnReferPercentageChanging(global::System.Nullable<global::System.Single> value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> ReferAmount
        {
            get
            {
                return _ReferAmount;
            }
            set
            {
                // Counterpart of ReferPercentage, and the property that Saving's one-of-two error
                // is recorded against.
                OnReferAmountChanging(value);
                ReportPropertyChanging("ReferAmount");
                _ReferAmount = StructuralObject.SetValidValue(value, "ReferAmount");
                ReportPropertyChanged("ReferAmount");
                OnReferAmountChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ReferAmount;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnReferAmountChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnReferAmountChanging(global::System.Nullable<global::System.Decimal> value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal FromAmount
        {
            get
            {
                return _FromAmount;
            }
            set
            {
                // A negative value can be stored here; it is rejected only later, by Saving.
                OnFromAmountChanging(value);
                ReportPropertyChanging("FromAmount");
                _FromAmount = StructuralObject.SetValidValue(value, "FromAmount");
                ReportPropertyChanged("FromAmount");
                OnFromAmountChanged();
            }
        }
        private global::System.Decimal _FromAmount;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnFromAmountChanged();
        partial void OnFromAmountChanging(global::System.Decimal value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> ToAmount
        {
            get
            {
                return _ToAmount;
            }
            set
            {
                // Null is a valid value; when ToAmount is null, Saving skips both of its
                // upper-bound checks.
                OnToAmountChanging(value);
                ReportPropertyChanging("ToAmount");
                _ToAmount = StructuralObject.SetValidValue(value, "ToAmount");
                ReportPropertyChanged("ToAmount");
                OnToAmountChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ToAmount;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnToAmountChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnToAmountChanging(global::System.Nullable<global::System.Decimal> value);
        #endregion
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserE" +
            "mployementContractScopeItem")]
        public EmployeeContractCommissionScope Scope
        {
            get
            {
                // Looks up the parent scope by relationship name and role name on each call; Value
                // is null when the scope has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContractCommissionScope>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserEmploy" +
                        "ementContractScopeItem").Value;
            }
            // Assignment replaces the parent through the same EntityReference; assigning null
            // clears the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContractCommissionScope>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserEmploy" +
                        "ementContractScopeItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EmployeeContractCommissionScope> ScopeReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can load or inspect the link
                // rather than only reading the scope object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContractCommissionScope>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserEmploy" +
                        "ementContractScopeItem");
            }
            set
            {
                // A null assignment is ignored, leaving the current reference in place; only
                // non-null values reach InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeContractCommissionScope>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserEmploy" +
                            "ementContractScopeItem", value);
                }
            }
        }
        #endregion
    }

}
