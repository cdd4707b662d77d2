#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities
    
    #region CompanyDivisionAccountingPeriod
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyDivisionAccountingPeriod")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyDivisionAccountingPeriod : CallatorObject, ICallatorObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new CompanyDivisionAccountingPeriod object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="periodEnding">Initial value of the PeriodEnding property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static CompanyDivisionAccountingPeriod CreateCompanyDivisionAccountingPeriod(global::System.Guid id, global::System.DateTime modified, global::System.Guid companyDivisionID, global::System.DateTime periodEnding, global::Evolution.API.AccountingPeriodStatuses status)
        {
            CompanyDivisionAccountingPeriod CompanyDivisionAccountingPeriod = new CompanyDivisionAccountingPeriod();
            CompanyDivisionAccountingPeriod.ID = id;
            CompanyDivisionAccountingPeriod.Modified = modified;
            CompanyDivisionAccountingPeriod.CompanyDivisionID = companyDivisionID;
            CompanyDivisionAccountingPeriod.PeriodEnding = periodEnding;
            CompanyDivisionAccountingPeriod.Status = status;
            return CompanyDivisionAccountingPeriod;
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
        public global::Evolution.API.AccountingPeriodStatuses Status
        {
            get
            {

                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = (Evolution.API.AccountingPeriodStatuses)StructuralObject.SetValidValue((byte)value, "Status");
                ReportPropertyChanged("Status");
            }
        }
        private global::Evolution.API.AccountingPeriodStatuses _Status;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [DataMemberAttribute()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccountingPeriods_CompanyDivisions", "CompanyDivision", value);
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

        #endregion
        
    }
    
    #endregion

    #endregion

}
#pragma warning restore 1591
