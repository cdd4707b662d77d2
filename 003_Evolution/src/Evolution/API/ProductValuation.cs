/*
 * Defines an Entity Framework entity holding one set of money figures (cost, duties, taxes,
 * customs, shipping, currency exchange and total) for a date range. Each valuation can optionally
 * be tied to a product, a company division and a supplier contact. Scalar properties wrap private
 * fields and report each change to the EF change tracker. Navigation properties read and write
 * related objects through the entity's RelationshipManager, using the model's relationship names.
 * Two context-aware factories build a zeroed, dated instance and register it in a
 * CallatorContainer set, while the plain factory only fills the required values.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evolution.API
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName = "Callator", Name = "ProductValuation")]
    [Serializable()]
    [DataContract(IsReference = true)]
    public partial class ProductValuation : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// Entity key. Unlike the other setters, this one skips both the change report and the
        /// write when the new value equals the current one. It also has no partial hooks.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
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
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Every non-key setter follows the same order: changing hook with the incoming
                // value, ReportPropertyChanging, store through StructuralObject.SetValidValue,
                // ReportPropertyChanged, then the changed hook. There is no equality check, so
                // assigning the same value again still raises both change notifications.
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        private global::System.DateTime _Modified;
        /// <summary>
        /// A partial method with no implementing declaration is removed together with its calls.
        /// These hooks therefore cost nothing unless another part of this partial class defines
        /// them.
        /// </summary>
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();
    
        /// <summary>
        /// Nullable in the model, so null is a valid stored value here, unlike the Guid key and the
        /// required decimals.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        partial void OnModifiedByIDChanging(Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();
    
        /// <summary>
        /// Required decimal. The context factories set it to 0, and the parameterised factory takes
        /// it from its duties argument.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Duties
        {
            get
            {
                return _Duties;
            }
            set
            {
                OnDutiesChanging(value);
                ReportPropertyChanging("Duties");
                _Duties = StructuralObject.SetValidValue(value, "Duties");
                ReportPropertyChanged("Duties");
                OnDutiesChanged();
            }
        }
        private global::System.Decimal _Duties;
        partial void OnDutiesChanging(global::System.Decimal value);
        partial void OnDutiesChanged();
    
        /// <summary>
        /// Required. The context factories default it to DateTime.Today, which is the current local
        /// date with a midnight time part, not the current instant.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value, "StartDate");
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        private global::System.DateTime _StartDate;
        partial void OnStartDateChanging(global::System.DateTime value);
        partial void OnStartDateChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                OnCostChanging(value);
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
                OnCostChanged();
            }
        }
        private global::System.Decimal _Cost;
        partial void OnCostChanging(global::System.Decimal value);
        partial void OnCostChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Taxes
        {
            get
            {
                return _Taxes;
            }
            set
            {
                OnTaxesChanging(value);
                ReportPropertyChanging("Taxes");
                _Taxes = StructuralObject.SetValidValue(value, "Taxes");
                ReportPropertyChanged("Taxes");
                OnTaxesChanged();
            }
        }
        private global::System.Decimal _Taxes;
        partial void OnTaxesChanging(global::System.Decimal value);
        partial void OnTaxesChanged();
    
        /// <summary>
        /// Stored as given. Nothing in this class computes it from Cost, Duties, Taxes, Customs,
        /// Shipping or CurrencyExchange, or updates it when those change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Total
        {
            get
            {
                return _Total;
            }
            set
            {
                OnTotalChanging(value);
                ReportPropertyChanging("Total");
                _Total = StructuralObject.SetValidValue(value, "Total");
                ReportPropertyChanged("Total");
                OnTotalChanged();
            }
        }
        private global::System.Decimal _Total;
        partial void OnTotalChanging(global::System.Decimal value);
        partial void OnTotalChanged();
    
        /// <summary>
        /// The only nullable date. Every factory in this class leaves it null, so a new valuation
        /// has a start but no end.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value, "EndDate");
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _EndDate;
        partial void OnEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Shipping
        {
            get
            {
                return _Shipping;
            }
            set
            {
                OnShippingChanging(value);
                ReportPropertyChanging("Shipping");
                _Shipping = StructuralObject.SetValidValue(value, "Shipping");
                ReportPropertyChanged("Shipping");
                OnShippingChanged();
            }
        }
        private global::System.Decimal _Shipping;
        partial void OnShippingChanging(global::System.Decimal value);
        partial void OnShippingChanged();
    
        /// <summary>
        /// Required decimal, 0 after either context factory. Nothing in this class applies it to
        /// the other amounts.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal CurrencyExchange
        {
            get
            {
                return _CurrencyExchange;
            }
            set
            {
                OnCurrencyExchangeChanging(value);
                ReportPropertyChanging("CurrencyExchange");
                _CurrencyExchange = StructuralObject.SetValidValue(value, "CurrencyExchange");
                ReportPropertyChanged("CurrencyExchange");
                OnCurrencyExchangeChanged();
            }
        }
        private global::System.Decimal _CurrencyExchange;
        partial void OnCurrencyExchangeChanging(global::System.Decimal value);
        partial void OnCurrencyExchangeChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Decimal Customs
        {
            get
            {
                return _Customs;
            }
            set
            {
                OnCustomsChanging(value);
                ReportPropertyChanging("Customs");
                _Customs = StructuralObject.SetValidValue(value, "Customs");
                ReportPropertyChanged("Customs");
                OnCustomsChanged();
            }
        }
        private global::System.Decimal _Customs;
        partial void OnCustomsChanging(global::System.Decimal value);
        partial void OnCustomsChanged();
    
        /// <summary>
        /// Nullable scalar kept beside the CompanyDivision navigation property below. This class
        /// never copies one into the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        private Nullable<global::System.Guid> _CompanyDivisionID;
        partial void OnCompanyDivisionIDChanging(Nullable<global::System.Guid> value);
        partial void OnCompanyDivisionIDChanged();
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                OnProductIDChanging(value);
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
                OnProductIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ProductID;
        partial void OnProductIDChanging(Nullable<global::System.Guid> value);
        partial void OnProductIDChanged();
    
        /// <summary>
        /// Like CompanyDivisionID, this is a plain scalar that this class does not copy to or from
        /// the Supplier navigation property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> SupplierID
        {
            get
            {
                return _SupplierID;
            }
            set
            {
                OnSupplierIDChanging(value);
                ReportPropertyChanging("SupplierID");
                _SupplierID = StructuralObject.SetValidValue(value, "SupplierID");
                ReportPropertyChanged("SupplierID");
                OnSupplierIDChanged();
            }
        }
        private Nullable<global::System.Guid> _SupplierID;
        partial void OnSupplierIDChanging(Nullable<global::System.Guid> value);
        partial void OnSupplierIDChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reads and writes the linked CompanyDivision through the RelationshipManager. The
        /// relationship name and role string must match the Callator model exactly, because a
        /// mismatch only surfaces at run time when the property is used. XmlIgnore and SoapIgnore
        /// keep it out of XML and SOAP serialization, while DataMember keeps it in data contract
        /// serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductValuations_CompanyDivisions", "CompanyDivision")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductValuations_CompanyDivisions", "CompanyDivision").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductValuations_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can load or inspect the link. The setter
        /// ignores null, which leaves the current reference in place; a non-null value is handed to
        /// InitializeRelatedReference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Evolution.API.CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductValuations_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CompanyDivision>("Callator.FK_ProductValuations_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// The property is named Supplier, but it is mapped to the FK_ProductValuations_Members
        /// relationship with the role name "Contact". These strings, not the property name, decide
        /// which end of which relationship is used.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductValuations_Members", "Contact")]
        public Contact Supplier
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_ProductValuations_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_ProductValuations_Members", "Contact").Value = value;
            }
        }

        /// <summary>
        /// Same null-ignoring setter rule as CompanyDivisionReference.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<Evolution.API.Contact> SupplierReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Contact>("Callator.FK_ProductValuations_Members", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Contact>("Callator.FK_ProductValuations_Members", "Contact", value);
                }
            }
        }

        /// <summary>
        /// The Product-taking factory sets this link before adding the new object to the product's
        /// context.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_ProductValuations_Products", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductValuations_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductValuations_Products", "Product").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<Evolution.API.Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.FK_ProductValuations_Products", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.FK_ProductValuations_Products", "Product", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills only the non-nullable scalars, each through its public setter, so change reports
        /// and hooks fire for every argument. The object is not added to any context, and
        /// ModifiedByID, EndDate and the three foreign-key IDs stay null. Example: passing cost 100
        /// and total 0 yields a valuation whose Total is 0, because no total is derived here.
        /// </summary>
        public static ProductValuation CreateProductValuation(global::System.Guid id, global::System.DateTime modified, global::System.Decimal duties, global::System.DateTime startDate, global::System.Decimal cost, global::System.Decimal taxes, global::System.Decimal total, global::System.Decimal shipping, global::System.Decimal currencyExchange, global::System.Decimal customs)
        {
            ProductValuation productValuation = new ProductValuation();
            productValuation.ID = id;
            productValuation.Modified = modified;
            productValuation.Duties = duties;
            productValuation.StartDate = startDate;
            productValuation.Cost = cost;
            productValuation.Taxes = taxes;
            productValuation.Total = total;
            productValuation.Shipping = shipping;
            productValuation.CurrencyExchange = currencyExchange;
            productValuation.Customs = customs;
            return productValuation;
        }

        #region CallatorObject implemetnation
        /// <summary>
        /// Override of the CallatorObject member; it performs no work for this entity.
        /// </summary>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Always returns UpdateResults.Successfull, with no follow-up work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always yields ValidationResults.Valid. No field is checked here, including whether
        /// EndDate falls after StartDate.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults result = ValidationResults.Valid;
            return result;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new ProductValuation object.
        /// </summary>
        public ProductValuation() : base() { }

        #endregion
        #region Factory Methods

        /// <summary>
        /// Creates a new ProductValuation object.
        /// </summary>
        public static ProductValuation CreateProductValuation(CallatorContainer DataContext)
        {
            // Writes fields directly rather than through setters, so no change reports or partial
            // hooks fire while the object is still detached. ID comes from Database.NewGuid,
            // StartDate is today, and the seven amounts are 0. Modified keeps default(DateTime),
            // which is DateTime.MinValue, and the nullable fields stay null.
            ProductValuation result = new ProductValuation();
            result._ID = Database.NewGuid();
            result._StartDate = System.DateTime.Today;
            result._Taxes = 0;
            result._Total = 0;
            result._Shipping = 0;
            result._Duties = 0;
            result._Customs = 0;
            result._CurrencyExchange = 0;
            result._Cost = 0;
            // Registration happens only after every field is filled. A null DataContext throws a
            // NullReferenceException here, after the object has already been built.
            DataContext.AddToProductValuationSet(result);
            // Cleared last, after registration; _Updating is inherited from CallatorObject.
            result._Updating = false;
            return result;
        }

        public static ProductValuation CreateProductValuation(Product Product)
        {
            // Same defaults as the DataContext overload, but the context comes from the given
            // product instead of a parameter.
            ProductValuation result = new ProductValuation();
            result._ID = Database.NewGuid();
            result._StartDate = System.DateTime.Today;
            result._Taxes = 0;
            result._Total = 0;
            result._Shipping = 0;
            result._Duties = 0;
            result._Customs = 0;
            result._CurrencyExchange = 0;
            result._Cost = 0;
            // The link is set through the navigation property, not the ProductID field, and before
            // the add. Product must not be null: this assignment accepts null, but the next line
            // dereferences Product for its DataContext and would throw.
            result.Product = Product;
            Product.DataContext.AddToProductValuationSet(result);
            // As in the other overload, the inherited flag is cleared only after the object is in
            // the context.
            result._Updating = false;
            return result;
        }


        #endregion
    }

    #endregion
}
