#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities
    
    #region CompanyDivisionAccountJournalEntry
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionAccountJournalEntry")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionAccountJournalEntry : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionAccountJournalEntry object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="debit">Initial value of the Debit property.</param>
        /// <param name="credit">Initial value of the Credit property.</param>
        /// <param name="itemType">Initial value of the ItemType property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        public static CompanyDivisionAccountJournalEntry CreateCompanyDivisionAccountJournalEntry(global::System.Guid id, global::System.DateTime modified, global::System.Decimal debit, global::System.Decimal credit, global::Evolution.API.JournalEntryTypes itemType, global::System.DateTime date, global::System.Single exchangeRate)
        {
            CompanyDivisionAccountJournalEntry CompanyDivisionAccountJournalEntry = new CompanyDivisionAccountJournalEntry();
            CompanyDivisionAccountJournalEntry.ID = id;
            CompanyDivisionAccountJournalEntry.Modified = modified;
            CompanyDivisionAccountJournalEntry.Debit = debit;
            CompanyDivisionAccountJournalEntry.Credit = credit;
            CompanyDivisionAccountJournalEntry.ItemType = itemType;
            CompanyDivisionAccountJournalEntry.Date = date;
            CompanyDivisionAccountJournalEntry.ExchangeRate = exchangeRate;
            return CompanyDivisionAccountJournalEntry;
        }
        #endregion
        #region Primitive Properties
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
        private global::System.DateTime _Modified;
    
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
        private Nullable<global::System.Guid> _ModifiedByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Debit
        {
            get
            {

                return _Debit;
            }
            set
            {
                ReportPropertyChanging("Debit");
                _Debit = StructuralObject.SetValidValue(value, "Debit");
                ReportPropertyChanged("Debit");
            }
        }
        private global::System.Decimal _Debit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {

                return _Note;
            }
            set
            {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Credit
        {
            get
            {

                return _Credit;
            }
            set
            {
                ReportPropertyChanging("Credit");
                _Credit = StructuralObject.SetValidValue(value, "Credit");
                ReportPropertyChanged("Credit");
            }
        }
        private global::System.Decimal _Credit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::Evolution.API.JournalEntryTypes ItemType
        {
            get
            {

                return _ItemType;
            }
            set
            {
                ReportPropertyChanging("ItemType");
                _ItemType = (Evolution.API.JournalEntryTypes)StructuralObject.SetValidValue((byte)value, "ItemType");
                ReportPropertyChanged("ItemType");
            }
        }
        private global::Evolution.API.JournalEntryTypes _ItemType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {

                return _Date;
            }
            set
            {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ItemID
        {
            get
            {

                return _ItemID;
            }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value, "ItemID");
                ReportPropertyChanged("ItemID");
            }
        }
        private Nullable<global::System.Guid> _ItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReconciledOn
        {
            get
            {

                return _ReconciledOn;
            }
            set
            {
                ReportPropertyChanging("ReconciledOn");
                _ReconciledOn = StructuralObject.SetValidValue(value, "ReconciledOn");
                ReportPropertyChanged("ReconciledOn");
            }
        }
        private Nullable<global::System.DateTime> _ReconciledOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BankRefID
        {
            get
            {

                return _BankRefID;
            }
            set
            {
                ReportPropertyChanging("BankRefID");
                _BankRefID = StructuralObject.SetValidValue(value, true, "BankRefID");
                ReportPropertyChanged("BankRefID");
            }
        }
        private global::System.String _BankRefID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PostedOn
        {
            get
            {

                return _PostedOn;
            }
            set
            {
                ReportPropertyChanging("PostedOn");
                _PostedOn = StructuralObject.SetValidValue(value, "PostedOn");
                ReportPropertyChanged("PostedOn");
            }
        }
        private Nullable<global::System.DateTime> _PostedOn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BankDescription
        {
            get
            {

                return _BankDescription;
            }
            set
            {
                ReportPropertyChanging("BankDescription");
                _BankDescription = StructuralObject.SetValidValue(value, true, "BankDescription");
                ReportPropertyChanged("BankDescription");
            }
        }
        private global::System.String _BankDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Single ExchangeRate
        {
            get
            {

                return _ExchangeRate;
            }
            set
            {
                ReportPropertyChanging("ExchangeRate");
                _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                ReportPropertyChanged("ExchangeRate");
            }
        }
        private global::System.Single _ExchangeRate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionTaxReportID
        {
            get
            {

                return _CompanyDivisionTaxReportID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionTaxReportID");
                _CompanyDivisionTaxReportID = StructuralObject.SetValidValue(value, "CompanyDivisionTaxReportID");
                ReportPropertyChanged("CompanyDivisionTaxReportID");
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionTaxReportID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionAccountID
        {
            get
            {

                return _CompanyDivisionAccountID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionAccountID");
                _CompanyDivisionAccountID = StructuralObject.SetValidValue(value, "CompanyDivisionAccountID");
                ReportPropertyChanged("CompanyDivisionAccountID");
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionAccountID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccounts")]
        [XmlIgnore()]
        [SoapIgnore()]
        public CompanyDivisionAccount CompanyDivisionAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccounts").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccounts").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> CompanyDivisionAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccounts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccounts", value);
                }
            }
        }

        #endregion

        #region Updating

        public override void Refresh()
        {
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

		/// <summary>
		/// Creates a basic Entity, of the requested type.
		/// </summary>
		public static CompanyDivisionAccountJournalEntry CreateCompanyDivisionAccountJournalEntry(CallatorContainer DataContext)
        {
            CompanyDivisionAccountJournalEntry tmp = new CompanyDivisionAccountJournalEntry();
			tmp._ID = Database.NewGuid();
			tmp._Note = string.Empty;
			tmp._Date = DateTime.UtcNow;

            DataContext.AddToCompanyDivisionAccountJournalEntrySet(tmp);
			tmp._Updating = false;
            return tmp;
        }
	
        #endregion
        
    }
    
    #endregion

    #endregion
}
#pragma warning restore 1591
