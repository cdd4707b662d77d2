#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities
    
    #region CompanyDivisionSalesTaxReport
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionSalesTaxReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionSalesTaxReport : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionSalesTaxReport object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="enteredByID">Initial value of the EnteredByID property.</param>
        /// <param name="totalAR">Initial value of the TotalAR property.</param>
        /// <param name="totalAP">Initial value of the TotalAP property.</param>
        /// <param name="notes">Initial value of the Notes property.</param>
        /// <param name="taxAR">Initial value of the TaxAR property.</param>
        /// <param name="taxAP">Initial value of the TaxAP property.</param>
        /// <param name="periodEnding">Initial value of the PeriodEnding property.</param>
        /// <param name="totalJournalDebits">Initial value of the TotalJournalDebits property.</param>
        /// <param name="totalJournalCredits">Initial value of the TotalJournalCredits property.</param>
        public static CompanyDivisionSalesTaxReport CreateCompanyDivisionSalesTaxReport(global::System.Guid id, global::System.DateTime modified, global::System.Guid enteredByID, global::System.Decimal totalAR, global::System.Decimal totalAP, global::System.String notes, global::System.Decimal taxAR, global::System.Decimal taxAP, global::System.DateTime periodEnding, global::System.Decimal totalJournalDebits, global::System.Decimal totalJournalCredits)
        {
            CompanyDivisionSalesTaxReport CompanyDivisionSalesTaxReport = new CompanyDivisionSalesTaxReport();
            CompanyDivisionSalesTaxReport.ID = id;
            CompanyDivisionSalesTaxReport.Modified = modified;
            CompanyDivisionSalesTaxReport.EnteredByID = enteredByID;
            CompanyDivisionSalesTaxReport.TotalAR = totalAR;
            CompanyDivisionSalesTaxReport.TotalAP = totalAP;
            CompanyDivisionSalesTaxReport.Notes = notes;
            CompanyDivisionSalesTaxReport.TaxAR = taxAR;
            CompanyDivisionSalesTaxReport.TaxAP = taxAP;
            CompanyDivisionSalesTaxReport.PeriodEnding = periodEnding;
            CompanyDivisionSalesTaxReport.TotalJournalDebits = totalJournalDebits;
            CompanyDivisionSalesTaxReport.TotalJournalCredits = totalJournalCredits;
            return CompanyDivisionSalesTaxReport;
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> FilingDate
        {
            get
            {

                return _FilingDate;
            }
            set
            {
                ReportPropertyChanging("FilingDate");
                _FilingDate = StructuralObject.SetValidValue(value, "FilingDate");
                ReportPropertyChanged("FilingDate");
            }
        }
        private Nullable<global::System.DateTime> _FilingDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid EnteredByID
        {
            get
            {

                return _EnteredByID;
            }
            set
            {
                ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                ReportPropertyChanged("EnteredByID");
            }
        }
        private global::System.Guid _EnteredByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> FiledByID
        {
            get
            {

                return _FiledByID;
            }
            set
            {
                ReportPropertyChanging("FiledByID");
                _FiledByID = StructuralObject.SetValidValue(value, "FiledByID");
                ReportPropertyChanged("FiledByID");
            }
        }
        private Nullable<global::System.Guid> _FiledByID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TotalAR
        {
            get
            {

                return _TotalAR;
            }
            set
            {
                ReportPropertyChanging("TotalAR");
                _TotalAR = StructuralObject.SetValidValue(value, "TotalAR");
                ReportPropertyChanged("TotalAR");
            }
        }
        private global::System.Decimal _TotalAR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TotalAP
        {
            get
            {

                return _TotalAP;
            }
            set
            {
                ReportPropertyChanging("TotalAP");
                _TotalAP = StructuralObject.SetValidValue(value, "TotalAP");
                ReportPropertyChanged("TotalAP");
            }
        }
        private global::System.Decimal _TotalAP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {

                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, false, "Notes");
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TaxAR
        {
            get
            {

                return _TaxAR;
            }
            set
            {
                ReportPropertyChanging("TaxAR");
                _TaxAR = StructuralObject.SetValidValue(value, "TaxAR");
                ReportPropertyChanged("TaxAR");
            }
        }
        private global::System.Decimal _TaxAR;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TaxAP
        {
            get
            {

                return _TaxAP;
            }
            set
            {
                ReportPropertyChanging("TaxAP");
                _TaxAP = StructuralObject.SetValidValue(value, "TaxAP");
                ReportPropertyChanged("TaxAP");
            }
        }
        private global::System.Decimal _TaxAP;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime PeriodEnding
        {
            get
            {

                return _PeriodEnding;
            }
            set
            {
                ReportPropertyChanging("PeriodEnding");
                _PeriodEnding = StructuralObject.SetValidValue(value, "PeriodEnding");
                ReportPropertyChanged("PeriodEnding");
            }
        }
        private global::System.DateTime _PeriodEnding;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TotalJournalDebits
        {
            get
            {

                return _TotalJournalDebits;
            }
            set
            {
                ReportPropertyChanging("TotalJournalDebits");
                _TotalJournalDebits = StructuralObject.SetValidValue(value, "TotalJournalDebits");
                ReportPropertyChanged("TotalJournalDebits");
            }
        }
        private global::System.Decimal _TotalJournalDebits;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TotalJournalCredits
        {
            get
            {

                return _TotalJournalCredits;
            }
            set
            {
                ReportPropertyChanging("TotalJournalCredits");
                _TotalJournalCredits = StructuralObject.SetValidValue(value, "TotalJournalCredits");
                ReportPropertyChanged("TotalJournalCredits");
            }
        }
        private global::System.Decimal _TotalJournalCredits;
        
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionSalesTax")]
        [SoapIgnore()]
        public CompanyDivisionSalesTax SalesTax
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionSalesTax").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionSalesTax> SalesTaxReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes", "CompanyDivisionSalesTax", value);
                }
            }
        }
        
        #endregion

        #region Updating

        public Guid? SalesTaxID
        {
            get
            {
                return ApplicationSettings.GetObjectID(SalesTaxReference);
            }
            set
            {
                SalesTax = ApplicationSettings.SetObjectFromID(ApplicationSettings.GetDataContext(this).CompanyDivisionSalesTaxSet, value);
            }
        }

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
		public static CompanyDivisionSalesTaxReport CreateCompanydivisionSalesTaxReport(CallatorContainer DataContext)
		{
			CompanyDivisionSalesTaxReport tmp = new Evolution.API.CompanyDivisionSalesTaxReport();
			tmp._ID = Database.NewGuid();
			tmp._Modified = DateTime.UtcNow;
            if (CurrentUser.Employee != null) tmp._EnteredByID = CurrentUser.Employee.ID;
			tmp._Notes = string.Empty;
			tmp._TaxAP = 0;
			tmp._TaxAR = 0;
			tmp._TotalAP = 0;
			tmp._TotalAR = 0;
			tmp._PeriodEnding = DateTime.Now.Date;

            DataContext.AddToCompanyDivisionSalesTaxReportSet(tmp);
			tmp._Updating = false;
			return tmp;
		}
	
        #endregion
        
    }
    
    #endregion

    #endregion

}
#pragma warning restore 1591
