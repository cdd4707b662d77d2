/*
 * Represents one Callator CompanyExchangeRate row: a currency, a rate, and the date range it
 * applies over, starting at DateFrom and optionally ending at DateTo, owned by a Company. Each
 * scalar setter wraps its write in ReportPropertyChanging and ReportPropertyChanged so the Entity
 * Framework change tracker sees it, and SetValidValue enforces the column's nullability. The
 * owning Company is reached only through the RelationshipManager under CompanyCompanyExchangeRate,
 * never through a field of this class. Refresh, Saving and Saved do no work, so any rate passes
 * validation and reports a successful save.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Evolution.API
{
    /// <summary>
    /// IsReference=true lets the data contract serializer emit a shared entity once and refer back
    /// to it, so the Company link does not recurse.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="CompanyExchangeRate")]
    public class CompanyExchangeRate : CallatorObject, ICallatorObject
    {
        public override void Refresh()
        {
           
        }

        /// <summary>
        /// Always reports success; no follow-up work runs after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without checking that DateTo, when set, falls after DateFrom.
        /// </summary>
        public override ValidationResults Saving()
        {
    		return ValidationResults.Valid;
        }

        /// <summary>
        /// Create a new CompanyExchangeRate object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="currency">Initial value of the Currency property.</param>
        /// <param name="dateFrom">Initial value of the DateFrom property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        public static CompanyExchangeRate CreateCompanyExchangeRate(global::System.Guid id, global::System.DateTime modified, global::System.String currency, global::System.DateTime dateFrom, global::System.Single exchangeRate)
        {
            // Setters run in initializer order, so Currency is null-checked here; ModifiedByID and
            // DateTo remain null, meaning the new rate has no end date.
            return new CompanyExchangeRate
            {
                ID = id,
                Modified = modified,
                Currency = currency,
                DateFrom = dateFrom,
                ExchangeRate = exchangeRate,
            };
        }
        #region Primitive Properties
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
                // Writing the same ID again raises no notification, unlike the other setters.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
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
                // Reports a change even when the same timestamp is assigned.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                ReportPropertyChanging("Currency");
                // The false argument makes a null Currency throw in SetValidValue; an empty string
                // is accepted.
                _Currency = StructuralObject.SetValidValue(value, false, "Currency");
                ReportPropertyChanged("Currency");
            }
        }
        private global::System.String _Currency;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DateFrom
        {
            get
            {
                return _DateFrom;
            }
            set
            {
                ReportPropertyChanging("DateFrom");
                // DateFrom is required and is the start of the period the rate covers.
                _DateFrom = StructuralObject.SetValidValue(value, "DateFrom");
                ReportPropertyChanged("DateFrom");
            }
        }
        private global::System.DateTime _DateFrom;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Single ExchangeRate
        {
            get
            {
                return _ExchangeRate;
            }
            set
            {
                // Held as a Single: for example 1.23456789 is stored as roughly 1.2345679.
                ReportPropertyChanging("ExchangeRate");
                _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                ReportPropertyChanged("ExchangeRate");
            }
        }
        private global::System.Single _ExchangeRate;
    
        /// <summary>
        /// Nullable, so a rate with no DateTo has no recorded end.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DateTo
        {
            get
            {
                return _DateTo;
            }
            set
            {
                ReportPropertyChanging("DateTo");
                _DateTo = StructuralObject.SetValidValue(value, "DateTo");
                ReportPropertyChanged("DateTo");
            }
        }
        private Nullable<global::System.DateTime> _DateTo;

        #endregion
        #region Navigation Properties

        /// <summary>
        /// There are no comments for Callator.CompanyCompanyExchangeRate in the schema.
        /// </summary>
        [DataMemberAttribute]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyCompanyExchangeRate", "Company")]
        [XmlIgnore]
        [SoapIgnore]
        public Evolution.API.Company Company
        {
            get
            {
                // Returns the related Company through the relationship manager; null when it is
                // not loaded or not attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Company>("Callator.CompanyCompanyExchangeRate", "Company").Value;
            }
            // Assigning here updates the CompanyCompanyExchangeRate relationship instead of any
            // scalar field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Company>("Callator.CompanyCompanyExchangeRate", "Company").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for Callator.CompanyCompanyExchangeRate in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Evolution.API.Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Company>("Callator.CompanyCompanyExchangeRate", "Company");
            }
            set
            {
                // Null is ignored, so existing relationship state is kept when a null reference
                // arrives.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Company>("Callator.CompanyCompanyExchangeRate", "Company", value);
                }
            }
        }

        #endregion
    }
}
