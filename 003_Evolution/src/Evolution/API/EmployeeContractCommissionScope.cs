/*
 * Represents one commission scope under an employee contract as an Entity Framework entity. Its
 * scalar properties mirror nullable and non-nullable columns. Its navigation properties reach the
 * owning EmployeeContract and the child EmployeeContractCommissionScopeScale collection through
 * the relationship manager. Each scalar setter runs the same sequence: a partial-method hook,
 * ReportPropertyChanging, the assignment, ReportPropertyChanged, then a second hook. One factory
 * builds an instance bound to a contract and adds it to that contract's DataContext; the other
 * only fills scalar values. Refresh, Saving and Saved add no checks or work of their own for this
 * type.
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
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="EmployeeContractCommissionScope")]
    [DataContract(IsReference=true)]
    [Serializable()]
    public partial class EmployeeContractCommissionScope : Evolution.API.CallatorObject, ICallatorObject
    {
        #region Refresh
    		
    		/// <summary>
    		/// Empty override, so refreshing a scope leaves every property as it is.
    		/// </summary>
    		public override void Refresh()
    		{
    			
    		}
    	    
    		#endregion
    		
    		#region Saving
    		
    		/// <summary>
    		/// Unlike the scale type, a scope has no field rules. Every scope is reported valid
    		/// whatever its percentages, amounts or ScopeItemID hold.
    		/// </summary>
    		public override ValidationResults Saving()
    		{
    			
    			return ValidationResults.Valid;
    		}
    		
    		#endregion
    		
    		#region Saved
    		
    		public override UpdateResults Saved()
    		{
    		    // No follow-up work after a save; success is reported unconditionally.
    		    return UpdateResults.Successfull;
    		}
    		#endregion
        #region Factory Method
    
        /// <summary>
        /// Create a new EmployeeContractCommissionScope object.
        /// </summary>
        /// <param name="Contract">The contract the new scope belongs to.</param>
        public static EmployeeContractCommissionScope CreateEmployeeContractCommissionScope(EmployeeContract Contract)
        {
            // Builds a scope already bound to a contract. Contract must not be null: the argument
            // is dereferenced for its DataContext, so a null argument throws a
            // NullReferenceException after the scope object and its key have been created.
            EmployeeContractCommissionScope employeeContractCommissionScope = new EmployeeContractCommissionScope();
            // Writes the backing field rather than the ID property, so neither the OnIDChanging
            // hook nor the ID change reports run for the new key. Modified is not set by this
            // factory and keeps default(DateTime).
            employeeContractCommissionScope._ID = Database.NewGuid();
            // The navigation setter goes through the relationship manager, so the pair is linked
            // before the scope is added.
            employeeContractCommissionScope.Contract = Contract;
    
            // Uses the contract's own DataContext, so the scope is added to the container the
            // contract belongs to rather than to one chosen by the caller.
            Contract.DataContext.AddToEmployeeContractCommissionScopes(employeeContractCommissionScope);
            // _Updating is a base-class field; it is cleared only as the last step, after both the
            // link and the add have run.
            employeeContractCommissionScope._Updating = false;
            return employeeContractCommissionScope;
        }
        /// <summary>
        /// Create a new EmployeeContractCommissionScope object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contractID">Initial value of the ContractID property.</param>
        public static EmployeeContractCommissionScope CreateEmployeeContractCommissionScope(global::System.Guid id, global::System.DateTime modified, global::System.Guid contractID)
        {
            // Scalar-only factory: it adds the scope to no container and leaves the Contract
            // navigation unset, filling in only the ContractID foreign-key value.
            EmployeeContractCommissionScope employeeContractCommissionScope = new EmployeeContractCommissionScope();
            // The values go through the public setters, so each one raises its hooks and change
            // reports, unlike the direct _ID write in the contract-bound factory.
            employeeContractCommissionScope.ID = id;
            employeeContractCommissionScope.Modified = modified;
            employeeContractCommissionScope.ContractID = contractID;
            return employeeContractCommissionScope;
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
                // Assigning the key it already holds is a no-op, with no hooks and no change
                // reports. The other setters in this class have no such test and report every
                // assignment, even of an unchanged value.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // The value returned by StructuralObject.SetValidValue is stored between the
                    // changing and changed reports, so observers see the report pair around the
                    // write.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; the contract-bound factory writes it directly.
        /// </summary>
        private global::System.Guid _ID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnIDChanged();
        /// <summary>
        /// Partial methods are declared without a body here; under C# rules, the calls to them in
        /// the setter are omitted unless an implementing declaration exists.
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
                // There is no equality test, so setting Modified to its current value still runs
                // both hooks and both change reports.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        /// <summary>
        /// Holds default(DateTime) until it is assigned.
        /// </summary>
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
                // ModifiedByID is nullable, so null is a valid stored value and goes through the
                // same hook-and-report sequence.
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
        public global::System.Guid ContractID
        {
            get
            {
                return _ContractID;
            }
            set
            {
                // This setter changes only the stored Guid; nothing here updates Contract or
                // ContractReference to match.
                OnContractIDChanging(value);
                ReportPropertyChanging("ContractID");
                _ContractID = StructuralObject.SetValidValue(value, "ContractID");
                ReportPropertyChanged("ContractID");
                OnContractIDChanged();
            }
        }
        private global::System.Guid _ContractID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnContractIDChanged();
        partial void OnContractIDChanging(global::System.Guid value);
        #endregion
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ScopeItemID
        {
            get
            {
                return _ScopeItemID;
            }
            set
            {
                // ScopeItemID is nullable and is not checked by Saving, so a scope with no item
                // still validates.
                OnScopeItemIDChanging(value);
                ReportPropertyChanging("ScopeItemID");
                _ScopeItemID = StructuralObject.SetValidValue(value, "ScopeItemID");
                ReportPropertyChanged("ScopeItemID");
                OnScopeItemIDChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _ScopeItemID;
        #region Extensibility Method Definitions
        /// <summary>This method is called after the value is changed.</summary>
        partial void OnScopeItemIDChanged();
        /// <summary>This method is called when the value is changing.</summary>
        partial void OnScopeItemIDChanging(global::System.Nullable<global::System.Guid> value);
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
                // Stored as a nullable float. Unlike the scale type, Saving here does not stop
                // SalePercentage and SaleAmount from both being set.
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
                // Decimal amount; a scope may hold both SaleAmount and SalePercentage, because
                // Saving never compares them.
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
                // As a float, the percentage is a binary fraction: 2.5 is stored exactly, but 0.1
                // is not.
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
                // Decimal like SaleAmount, so the amount keeps exact base-10 values, unlike the
                // percentage fields.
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
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmployementContractScopeItems_UserEmploymentContracts", "EmployeeContract" +
            "")]
        public EmployeeContract Contract
        {
            get
            {
                // Resolves the reference on each call by relationship name and role name.
                // EntityReference.Value is null when the contract has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "EmployeeCont" +
                        "ract").Value;
            }
            // Assignment replaces the related contract through the same EntityReference; assigning
            // null clears the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "EmployeeCont" +
                        "ract").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EmployeeContract> ContractReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can load or inspect the
                // relationship rather than only reading the contract object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EmployeeContract>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "EmployeeCont" +
                        "ract");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference untouched; only
                // non-null values reach InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EmployeeContract>("Callator.FK_UserEmployementContractScopeItems_UserEmploymentContracts", "EmployeeCont" +
                            "ract", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_UserEmploymentContractScopeItemScales_UserEmployementContractScopeItems", "UserE" +
            "mploymentContractScopeItemScale")]
        public EntityCollection<EmployeeContractCommissionScopeScale> Scales
        {
            get
            {
                // Returns the collection of scales for this scope. It is fetched through the same
                // relationship name that each scale's Scope property uses from the other end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EmployeeContractCommissionScopeScale>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractSco" +
                        "peItems", "UserEmploymentContractScopeItemScale");
            }
            set
            {
                // Null is ignored, so this setter can initialize the collection but cannot clear
                // it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EmployeeContractCommissionScopeScale>("Callator.FK_UserEmploymentContractScopeItemScales_UserEmployementContractSco" +
                            "peItems", "UserEmploymentContractScopeItemScale", value);
                }
            }
        }
        #endregion
    }

}
