/*
 * Represents one credit memo line as an Entity Framework entity. The line holds the returned
 * product with its units and cost. For exchanges it also holds a second product with its own
 * units, cost, package and unit of measure. Scalar setters raise the framework's change
 * notifications. Several then run handlers that reset dependent fields, reprice through UpdateCost
 * or UpdateExchangeCost, recompute Delta and refresh the parent credit memo. A shared _Updating
 * flag makes those handlers return early, so batch assignments don't cascade. Display members
 * convert stored values by the memo's exchange rate and the chosen unit of measure, and Saving
 * validates the line before it is stored.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using Caltanex;
using Caltanex.Text;


using System.Linq;
using System.Linq.Expressions;

using System.Runtime.Serialization;
using System.Data.Objects.DataClasses;
using System.ComponentModel;

namespace Evolution.API
{
    /// <summary>
    /// Mapped to the Callator model's CreditMemoDetail entity type; DataContract with
    /// IsReference=true makes the data contract serializer keep object identity, so a related
    /// object reached twice is written once.
    /// </summary>
    [
        Serializable(), 
        DataContract(IsReference=true), 
        EdmEntityType(NamespaceName="Callator", Name="CreditMemoDetail")
    ]
    public class CreditMemoDetail : CallatorObject, Evolution.API.Accounting.IARObjectDetail, IEntityWithRelationships, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the mapped scalar properties. The pricing, rounding and factory code
        /// writes several of them directly, which skips both the change notifications and the
        /// handlers that the public setters would run.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Nullable<Guid> _ModifiedByID;
        private Guid _CreditMemoID;
        private string _Note;
        private byte _Quality;
        private string _SerialNo;
        /// <summary>
        /// Per-unit price of the returned product in stored terms; DisplayCost divides it by the
        /// memo's exchange rate, and OnCostChanged rounds it to the division's display decimals.
        /// </summary>
        private decimal _Cost;
        /// <summary>
        /// Derived by UpdateDelta as Cost times Units minus ExchangedCost times ExchangeUnits;
        /// DisplayDelta's setter can also overwrite it directly.
        /// </summary>
        private Nullable<decimal> _Delta;
        private Nullable<decimal> _ExchangedCost;
        private Nullable<decimal> _Tax1;
        private Nullable<decimal> _Tax2;
        private byte _Type;
        private bool _Returned;
        private Guid _ProductID;
        private Nullable<Guid> _ExchangeProductID;
        private Nullable<Guid> _ProductUnitOfMeasureID;
        private Nullable<Guid> _ExchangeProductUnitOfMeasureID;
        private Nullable<Guid> _PackageID;
        private Nullable<Guid> _ExchangePackageID;

        #region Factory Method

        /// <summary>
        /// Builds a detail from required column values by going through the public setters, so each
        /// assignment raises change notifications. Cost and ProductID also run their handlers
        /// unless _Updating is set, and those handlers read CreditMemo. Unlike the overload that
        /// takes a CreditMemo, this one neither links a memo nor adds the object to a context.
        /// </summary>
        public static CreditMemoDetail CreateCreditMemoDetail(Guid id, DateTime modified, Guid creditMemoID, string note, byte quality, string serialNo, decimal cost, byte type, Guid productID)
        {
            CreditMemoDetail creditMemoDetail = new CreditMemoDetail();
            creditMemoDetail.ID = id;
            creditMemoDetail.Modified = modified;
            creditMemoDetail.CreditMemoID = creditMemoID;
            creditMemoDetail.Note = note;
            creditMemoDetail.Quality = quality;
            creditMemoDetail.SerialNo = serialNo;
            creditMemoDetail.Cost = cost;
            creditMemoDetail.Type = type;
            creditMemoDetail.ProductID = productID;
            return creditMemoDetail;
        }

        #endregion

        /// <summary>
        /// Entity key of the detail; CreateCreditMemoDetail(CreditMemo) fills it from
        /// Database.NewGuid through the backing field.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a differing value is reported, so reassigning the same key raises no change
                // events; every other setter here reports on each assignment, even when the value
                // is unchanged.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // SetValidValue for a non-nullable value type passes the value through; the
                    // call keeps every setter in the same notify, validate, notify shape.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Reported on every assignment; nothing in this class sets Modified automatically,
                // so callers keep it current.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Guid CreditMemoID
        {
            get
            {
                return _CreditMemoID;
            }
            set
            {
                this.ReportPropertyChanging("CreditMemoID");
                // Scalar foreign key to the parent memo; the CreditMemo navigation property below
                // holds the same link through the relationship manager.
                _CreditMemoID = StructuralObject.SetValidValue(value, "CreditMemoID");
                this.ReportPropertyChanged("CreditMemoID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // Passing false as the nullable flag makes SetValidValue reject null, so Note must
                // be at least an empty string; the factory that takes a CreditMemo sets
                // string.Empty.
                _Note = StructuralObject.SetValidValue(value, false, "Note");
                this.ReportPropertyChanged("Note");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                this.ReportPropertyChanging("Quality");
                _Quality = StructuralObject.SetValidValue(value, "Quality");
                this.ReportPropertyChanged("Quality");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public string SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                this.ReportPropertyChanging("SerialNo");
                // Same non-null rule as Note; Saving also requires a non-empty SerialNo when the
                // product's SerialNumberRule is Required on a non-exchange line.
                _SerialNo = StructuralObject.SetValidValue(value, false, "SerialNo");
                this.ReportPropertyChanged("SerialNo");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                this.ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                this.ReportPropertyChanged("Cost");
                // Runs after the change is reported; OnCostChanged may round _Cost further, then
                // recomputes Delta and refreshes the memo unless _Updating is set.
                OnCostChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Delta
        {
            get
            {
                return _Delta;
            }
            set
            {
                this.ReportPropertyChanging("Delta");
                // Plain storage with no handler; the value is normally produced by UpdateDelta
                // rather than set by callers.
                _Delta = StructuralObject.SetValidValue(value, "Delta");
                this.ReportPropertyChanged("Delta");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> ExchangedCost
        {
            get
            {
                return _ExchangedCost;
            }
            set
            {
                this.ReportPropertyChanging("ExchangedCost");
                _ExchangedCost = StructuralObject.SetValidValue(value, "ExchangedCost");
                this.ReportPropertyChanged("ExchangedCost");
                // OnExchangedCostChanged rounds the new value to the division's decimals when it
                // is non-null, then updates Delta and refreshes the memo.
                OnExchangedCostChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Tax1
        {
            get
            {
                return _Tax1;
            }
            set
            {
                this.ReportPropertyChanging("Tax1");
                _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                this.ReportPropertyChanged("Tax1");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> Tax2
        {
            get
            {
                return _Tax2;
            }
            set
            {
                this.ReportPropertyChanging("Tax2");
                _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                this.ReportPropertyChanged("Tax2");
            }
        }

        /// <summary>
        /// Exchange quantity in the exchange product's default unit, backed by _ExchangeUnits in
        /// the Extensions region. Saving requires it to be null unless Type is 2, and positive when
        /// Type is 2.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> ExchangeUnits
        {
            get
            {
                return _ExchangeUnits;
            }
            set
            {
                this.ReportPropertyChanging("ExchangeUnits");
                _ExchangeUnits = StructuralObject.SetValidValue(value, "ExchangeUnits");
                this.ReportPropertyChanged("ExchangeUnits");
                // Quantity changes only recompute Delta; the exchange cost is not repriced here.
                OnExchangeUnitsChanged();
            }
        }

        /// <summary>
        /// Returned quantity in the product's default unit; DisplayUnits converts to and from the
        /// selected unit of measure. The backing field starts at 1, but the CreditMemo-based
        /// factory sets it to 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double Units
        {
            get
            {
                return _Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                _Units = StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
                // OnUnitsChanged recomputes Delta and refreshes the memo unless _Updating is set.
                OnUnitsChanged();
            }
        }

        /// <summary>
        /// Saving treats the value 2 as an exchange line and every other value as a plain return.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        bool Exchanged
        {
            get
            {
                return _Exchanged;
            }
            set
            {
                this.ReportPropertyChanging("Exchanged");
                _Exchanged = StructuralObject.SetValidValue(value, "Exchanged");
                this.ReportPropertyChanged("Exchanged");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        private bool Returned
        {
            get
            {
                return _Returned;
            }
            set
            {
                this.ReportPropertyChanging("Returned");
                _Returned = StructuralObject.SetValidValue(value, "Returned");
                this.ReportPropertyChanged("Returned");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                this.ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                this.ReportPropertyChanged("ProductID");
                // Unless _Updating is set, OnProductIDChanged clears PackageID, sets the unit of
                // measure to the new product's default, reprices and refreshes the memo.
                OnProductIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> ExchangeProductID
        {
            get
            {
                return _ExchangeProductID;
            }
            set
            {
                this.ReportPropertyChanging("ExchangeProductID");
                _ExchangeProductID = StructuralObject.SetValidValue(value, "ExchangeProductID");
                this.ReportPropertyChanged("ExchangeProductID");
                // Unless _Updating is set, OnExchangeProductIDChanged does the same resets for the
                // exchange side and reprices it through UpdateExchangeCost.
                OnExchangeProductIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> ProductUnitOfMeasureID
        {
            get
            {
                return _ProductUnitOfMeasureID;
            }
            set
            {
                this.ReportPropertyChanging("ProductUnitOfMeasureID");
                _ProductUnitOfMeasureID = StructuralObject.SetValidValue(value, "ProductUnitOfMeasureID");
                this.ReportPropertyChanged("ProductUnitOfMeasureID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> ExchangeProductUnitOfMeasureID
        {
            get
            {
                return _ExchangeProductUnitOfMeasureID;
            }
            set
            {
                this.ReportPropertyChanging("ExchangeProductUnitOfMeasureID");
                _ExchangeProductUnitOfMeasureID = StructuralObject.SetValidValue(value, "ExchangeProductUnitOfMeasureID");
                this.ReportPropertyChanged("ExchangeProductUnitOfMeasureID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> PackageID
        {
            get
            {
                return _PackageID;
            }
            set
            {
                this.ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                this.ReportPropertyChanged("PackageID");
                // Changing the package reprices the returned product from the package price list
                // through OnPackageIDChanged.
                OnPackageIDChanged();
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<Guid> ExchangePackageID
        {
            get
            {
                return _ExchangePackageID;
            }
            set
            {
                this.ReportPropertyChanging("ExchangePackageID");
                _ExchangePackageID = StructuralObject.SetValidValue(value, "ExchangePackageID");
                this.ReportPropertyChanged("ExchangePackageID");
                // Changing the exchange package reprices the exchange side through
                // OnExchangePackageIDChanged.
                OnExchangePackageIDChanged();
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// The parent memo is resolved through the relationship manager by relationship name and
        /// role rather than a field. The change handlers and Display members read it without a null
        /// check.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "FK_MemberReturnDetails_MemberReturns", "MemberReturn")
        ]
        public CreditMemo CreditMemo
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CreditMemo>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturn").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CreditMemo>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturn").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.CreditMemo> CreditMemoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.CreditMemo>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturn");
            }
            set
            {
                // A null reference is ignored rather than clearing the link;
                // InitializeRelatedReference is used only to attach a supplied reference object.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.CreditMemo>("Callator.FK_MemberReturnDetails_MemberReturns", "MemberReturn", value);
                }
            }
        }
    
        /// <summary>
        /// Product and ExchangeProduct share the Product role but use different relationship names,
        /// which keeps the returned and the exchanged product as two independent links.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductCreditMemoDetail", "Product")
        ]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// Exchange-side product link; the exchange handlers, UpdateExchangeCost and Saving's
        /// accounting and stock checks read it.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductCreditMemoDetail1", "Product")
        ]
        public Product ExchangeProduct
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail1", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail1", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.Product> ExchangeProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail1", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.ProductCreditMemoDetail1", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// Unit of measure for the returned product; DisplayUnits divides and multiplies by its
        /// QuantityOfDefault whenever ProductUnitOfMeasureID has a value.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureCreditMemoDetail", "ProductUnitOfMeasure")
        ]
        public ProductUnitOfMeasure ProductUnitOfMeasure
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail", "ProductUnitOfMeasure").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail", "ProductUnitOfMeasure").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.ProductUnitOfMeasure> ProductUnitOfMeasureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail", "ProductUnitOfMeasure");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail", "ProductUnitOfMeasure", value);
                }
            }
        }
    
        /// <summary>
        /// Exchange-side unit of measure, used the same way by ExchangedDisplayUnits.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureCreditMemoDetail1", "ProductUnitOfMeasure")
        ]
        public ProductUnitOfMeasure ExchangeProductUnitOfMeasure
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "ProductUnitOfMeasure").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "ProductUnitOfMeasure").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.ProductUnitOfMeasure> ExchangeProductUnitOfMeasureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "ProductUnitOfMeasure");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureCreditMemoDetail1", "ProductUnitOfMeasure", value);
                }
            }
        }
    
        /// <summary>
        /// Package for the returned product; when PackageID is set, UpdateCost prices through
        /// ProductPackaging.Price instead of Product.Price.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductPackagingCreditMemoDetail", "ProductPackaging")
        ]
        public ProductPackaging Package
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.ProductPackaging> PackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail", "ProductPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail", "ProductPackaging", value);
                }
            }
        }
    
        /// <summary>
        /// Exchange-side package; Saving reads stock from it instead of from ExchangeProduct when
        /// it is linked.
        /// </summary>
        [
            XmlIgnore(),
            SoapIgnore(),
            DataMember(),
            EdmRelationshipNavigationProperty("Callator", "ProductPackagingCreditMemoDetail1", "ProductPackaging")
        ]
        public ProductPackaging ExchangePackage
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail1", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail1", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [
            Browsable(false),
            DataMember()
        ]
        public EntityReference<Evolution.API.ProductPackaging> ExchangePackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail1", "ProductPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.ProductPackaging>("Callator.ProductPackagingCreditMemoDetail1", "ProductPackaging", value);
                }
            }
        }

        #endregion    

        #region Extensions

        /// <summary>
        /// Fixed answer: reads always return 0 and any assignment throws NotSupportedException.
        /// </summary>
        public double InventoryRemoved { get { return 0; } set { throw new NotSupportedException("Credit memos do not 'remove' inventory."); } }

        /// <summary>
        /// Always reads null; assignments are discarded without error.
        /// </summary>
        public Nullable<Guid> ParentDetailID { get { return null; } set { } }

        /// <summary>
        /// Always reads false and any assignment throws NotSupportedException.
        /// </summary>
        public bool DropShip { get { return false; } set { throw new NotSupportedException("Credit memo details do not support drop shipping."); } }

        /// <summary>
        /// Initial values for any instance. The CreditMemo-based factory then sets _Units to 0 and
        /// ExchangeUnits to null; the null matters because Saving rejects a non-null ExchangeUnits
        /// on non-exchange lines.
        /// </summary>
        private double? _ExchangeUnits = 0;
        private double _Units = 1;
        private bool _Exchanged = false;

        /// <summary>
        /// Reprices the exchange side for the new package and refreshes the memo. It is skipped
        /// while _Updating is set, as when OnExchangeProductIDChanged clears ExchangePackageID.
        /// </summary>
        private void OnExchangePackageIDChanged()
        {
            if (_Updating)
                return;
            UpdateExchangeCost();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Setting _Updating first keeps the nested setter calls below from firing their own
        /// handlers, so a product change reprices once instead of once per field.
        /// </summary>
        private void OnExchangeProductIDChanged()
        {
            if (_Updating)
                return;
            try
            {
                _Updating = true;
                PriceModified = false;
                // A package picked for the previous product is cleared. The unit of measure falls
                // back to the new product's default selling unit, or null when there is no linked
                // product or no default.
                ExchangePackageID = null;
                if (ExchangeProduct != null && ExchangeProduct.DefaultSellingProductUOMID.HasValue)
                    ExchangeProductUnitOfMeasureID = ExchangeProduct.DefaultSellingProductUOMID;
                else ExchangeProductUnitOfMeasureID = null;
            }
            finally
            {
                // Reset in finally so an exception while reading ExchangeProduct doesn't leave
                // every handler disabled.
                _Updating = false;
            }
            // Pricing runs only after the flag is cleared, since UpdateExchangeCost itself returns
            // early while _Updating is set.
            UpdateExchangeCost();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Reprices the returned product for the new package and refreshes the memo, unless
        /// _Updating is set.
        /// </summary>
        private void OnPackageIDChanged()
        {
            if (_Updating)
                return;
            UpdateCost();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Same sequence as OnExchangeProductIDChanged for the returned product: suppress handlers,
        /// clear PackageID, default the unit of measure, restore the flag, then UpdateCost and
        /// refresh.
        /// </summary>
        private void OnProductIDChanged()
        {
            if (_Updating)
                return;
            try
            {
                _Updating = true;
                PackageID = null;
                if (Product != null && Product.DefaultSellingProductUOMID.HasValue)
                    ProductUnitOfMeasureID = Product.DefaultSellingProductUOMID;
                else ProductUnitOfMeasureID = null;
            }
            finally
            {
                _Updating = false;
            }
            UpdateCost();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Stored-unit total, unaffected by the exchange side or the exchange rate: Units 3 and
        /// Cost 10 give 30.
        /// </summary>
        public decimal Total
        {
            get { return Convert.ToDecimal(Units) * Cost; }
        }

        /// <summary>
        /// Cost divided by the memo's exchange rate. With rate 1.5, a Cost of 150 shows as 100, and
        /// setting 100 stores 150 through the Cost setter, which then runs OnCostChanged.
        /// </summary>
        public decimal DisplayCost
        {
            get { return Cost / CreditMemo.ExchangeRate.ToDecimal(); }
            set { Cost = value * CreditMemo.ExchangeRate.ToDecimal(); }
        }

        public decimal DisplayDelta
        {
            // A zero rate returns 0 here instead of dividing. The setter writes _Delta directly,
            // so no change notification is raised.
            get { if (CreditMemo.ExchangeRate == 0) return 0; return _Delta.ToDecimal() / CreditMemo.ExchangeRate.ToDecimal(); }
            set { _Delta = (value * CreditMemo.ExchangeRate.ToDecimal()); }
        }

        public decimal DisplayTotal
        {
            // Multiplies display cost by display units. With rate 2, Cost 20, Units 24 and a unit
            // whose QuantityOfDefault is 12, it gives 10 times 2, which is 20.
            get { return DisplayCost * DisplayUnits.ToDecimal(); }
        }

        public double DisplayUnits
        {
            get
            {
                // Units is stored in the default unit, so a measure with QuantityOfDefault 12
                // turns 24 stored units into 2 shown. The ProductUnitOfMeasure navigation must be
                // loadable whenever the ID is set.
                if (ProductUnitOfMeasureID.HasValue == true)
                {
                    return Units / ProductUnitOfMeasure.QuantityOfDefault;
                }
                else
                {
                    return Units;
                }
            }
            set
            {

                // Inverse of the getter: entering 2 with QuantityOfDefault 12 stores 24 through
                // the Units setter, which then recomputes Delta.
                if (ProductUnitOfMeasureID.HasValue == true)
                {
                    Units = value * ProductUnitOfMeasure.QuantityOfDefault;
                }
                else
                {
                    Units = value;
                }
            }
        }

        /// <summary>
        /// Null when no exchange cost is set. Otherwise ExchangeUnits must also have a value, since
        /// .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public decimal? ExchangedTotal
        {
            get
            {
                if (ExchangedCost == null)
                    return null;
                else
                    return Convert.ToDecimal(ExchangeUnits.Value) * ExchangedCost.Value;
            }
        }

        /// <summary>
        /// Exchange cost divided by the memo's exchange rate, or null when there is none; the
        /// setter multiplies back and keeps null as null.
        /// </summary>
        public decimal? ExchangedDisplayCost
        {
            get
            {
                decimal? value = null;
                if (ExchangedCost == null)
                    value = null;
                else
                    value = ExchangedCost.Value / CreditMemo.ExchangeRate.ToDecimal();
                return value;
            }
            set { ExchangedCost = value == null ? (decimal?)null : ((decimal)value) * CreditMemo.ExchangeRate.ToDecimal(); }
        }

        /// <summary>
        /// Null follows ExchangedDisplayCost. The product is decimal multiplication of display cost
        /// by display units, and it is null if ExchangedDisplayUnits is null.
        /// </summary>
        public decimal? ExchangedDisplayTotal
        {
            get
            {
                if (ExchangedDisplayCost == null)
                    return null;
                else
                    return ExchangedDisplayCost * ExchangedDisplayUnits.ToDecimal();
            }
        }

        /// <summary>
        /// Mirrors DisplayUnits for the exchange side but carries null both ways: a null stored
        /// quantity reads as null, and assigning null clears ExchangeUnits.
        /// </summary>
        public double? ExchangedDisplayUnits
        {
            get
            {
                if (ExchangeUnits == null)
                    return null;
                else
                {
                    if (ExchangeProductUnitOfMeasureID == null)
                        return ExchangeUnits.Value;
                    else
                        return ExchangeUnits.Value / ExchangeProductUnitOfMeasure.QuantityOfDefault;
                }
            }
            set
            {
                if (value != null)
                {
                    if (ExchangeProductUnitOfMeasureID == null)
                        ExchangeUnits = value.Value;
                    else
                        ExchangeUnits = value.Value * ExchangeProductUnitOfMeasure.QuantityOfDefault;
                }
                else
                    ExchangeUnits = (double?)null;
            }
        }

        /// <summary>
        /// Does nothing for a single detail; the change handlers refresh the parent CreditMemo
        /// instead.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Validation runs in two stages. Field checks always run and collect every error before
        /// returning. The accounting and stock checks, which query DataContext, run only after
        /// those pass and only for a Complete memo.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults r = ValidationResults.Valid;

            // Reported against both Units and DisplayUnits, so the error shows whichever of the
            // two a form binds to.
            if (Units <= 0)
            {
                AddError("Units", "Units must be a positive number");
                AddError("DisplayUnits", "Units must be a positive number");
                r = ValidationResults.Invalid;
            }

            switch (_Type)
            {
                // Type 2 needs a product to exchange and a positive ExchangeUnits, in addition to
                // the returned product and its units.
                case 2:
                    if (ExchangeProductID == null)
                    {
                        AddError("ExchangeProductID", "Please select a product to exchange");
                        r = ValidationResults.Invalid;
                    }

                    if (ExchangeUnits.ToDouble() <= 0)
                    {
                        AddError("DisplayUnits", "Please enter the number of units to exchange as a positive number.");
                        r = ValidationResults.Invalid;
                    }

                    if (ProductID == Guid.Empty)
                    {
                        AddError("ProductID", "Please select a product to return");
                        r = ValidationResults.Invalid;
                    }

                    if (Units == 0)
                    {
                        AddError("DisplayUnits", "Please enter the number of units");
                        r = ValidationResults.Invalid;
                    }

                    break;
                // Every other type is a plain return: serial number rules apply and each exchange
                // field must be left null.
                default:
                    if (ProductID == Guid.Empty)
                    {
                        AddError("ProductID", "Please select a product to return");
                        r = ValidationResults.Invalid;
                    }

                    if (Units == 0)
                    {
                        AddError("DisplayUnits", "Please enter the number of units");
                        r = ValidationResults.Invalid;
                    }

                    // A product whose SerialNumberRule is Required must carry a SerialNo and, by
                    // the next check, no more than one unit per line.
                    if (Product.SerialNumberRule == SerialNumberRules.Required && SerialNo.Empty())
                    {
                        AddError("SerialNo", "Serial # must be provided for the item being returned.");
                        r = ValidationResults.Invalid;
                    }


                    if (Product.SerialNumberRule == SerialNumberRules.Required && Units > 1)
                    {
                        AddError("DisplayUnits", "Only 1 unit can be returned per Serial #.");
                        r = ValidationResults.Invalid;
                    }

                    // The initializer value of 0 would fail this check, so lines meant as plain
                    // returns need ExchangeUnits set to null, as the CreditMemo-based factory
                    // does.
                    if (ExchangeUnits != null)
                    {
                        AddError("ExchangeUnits", "Exchange Units must not be entered if the return type is not set to exchange.");
                        AddError("ExchangedDisplayUnits", "Exchange Units must not be entered if the return type is not set to exchange.");
                        r = ValidationResults.Invalid;
                    }

                    if (ExchangeProductID != null)
                    {
                        AddError("ExchangeProductID", "Exchange Product must not be entered if the return type is not set to exchange.");
                        AddError("ExchangeProduct", "Exchange Product must not be entered if the return type is not set to exchange.");
                        r = ValidationResults.Invalid;
                    }

                    if (ExchangePackageID != null)
                    {
                        AddError("ExchangePackageID", "Exchange Package must not be entered if the return type is not set to exchange.");
                        AddError("ExchangePackage", "Exchange Package must not be entered if the return type is not set to exchange.");
                        r = ValidationResults.Invalid;
                    }

                    if (ExchangeProductUnitOfMeasureID != null)
                    {
                        AddError("ExchangeProductUnitOfMeasureID", "Exchange Units of Measure must not be entered if the return type is not set to exchange.");
                        AddError("ExchangeProductUnitOfMeasure", "Exchange Units of Measure must not be entered if the return type is not set to exchange.");
                        r = ValidationResults.Invalid;
                    }
                    if (ExchangedCost != null)
                    {
                        AddError("ExchangedCost", "Exchange cost must not be entered if the return type is not set to exchange.");
                        AddError("ExchangedDisplayCost", "Exchange cost must not be entered if the return type is not set to exchange.");
                        r = ValidationResults.Invalid;
                    }

                    break;
            }

            if (CreditMemo == null)
                AddError("CreditMemoID", "You must have a credit memo assigned.");

            // Returns before any database query when a field check has failed.
            if (r != ValidationResults.Valid)
                return r;

            // For a completed memo, the product must have a ProductAccounting row for the memo's
            // company division.
            if (CreditMemo.Complete)
            {
                // Projects only the three account IDs and takes the first matching row, so a
                // product with no row for this division yields null.
                var accountIDs = (from p in DataContext.ProductAccounting
                                  where p.Product.ID == Product.ID &&
                                  p.CompanyDivisionID == CreditMemo.CompanyDivision.ID
                                  select new
                                  {
                                      IncomeAccountID = p.IncomeAccountID,
                                      InventoryAccountID = p.InventoryAccountID,
                                      COGSAccountID = p.COGSAccountID
                                  }).FirstOrDefault();
                string message = string.Empty;

                if (accountIDs == null)
                {
                    StringEx.Append(ref message, "There is no accounting configuration information on this product.", "\r\n");
                    r = ValidationResults.Invalid;
                }
                else
                {
                    // Products that can be sold without inventory need only the row; inventoried
                    // ones also need Inventory and COGS accounts set.
                    if (!Product.CanSellWithoutInventory)
                    {
                        if (accountIDs.InventoryAccountID == null)
                            StringEx.Append(ref message, "There is no Inventory Account setup for this inventoried product.", "\r\n");
                        if (accountIDs.COGSAccountID == null)
                            StringEx.Append(ref message, "There is no COGS Account setup for this inventoried product.", "\r\n");
                    }
                }

                // All accounting messages are joined with CRLF into one error on ProductID, and
                // validation ends there.
                if (!message.Empty())
                {
                    AddError("ProductID", message);
                    return ValidationResults.Invalid;
                }

                // The exchange product, when linked, gets the same accounting lookup, with its
                // messages reported on ExchangeProductID.
                if (ExchangeProduct != null)
                {
                    accountIDs = (from p in DataContext.ProductAccounting
                                  where p.Product.ID == ExchangeProduct.ID &&
                                  p.CompanyDivisionID == CreditMemo.CompanyDivision.ID
                                  select new
                                  {
                                      IncomeAccountID = p.IncomeAccountID,
                                      InventoryAccountID = p.InventoryAccountID,
                                      COGSAccountID = p.COGSAccountID
                                  }).FirstOrDefault();

                    message = string.Empty;

                    if (accountIDs == null)
                    {
                        StringEx.Append(ref message, "There is no accounting configuration information on this product.", "\r\n");
                        r = ValidationResults.Invalid;
                    }
                    else
                    {
                        if (!Product.CanSellWithoutInventory)
                        {
                            if (accountIDs.InventoryAccountID == null)
                                StringEx.Append(ref message, "There is no Inventory Account setup for this inventoried product.", "\r\n");
                            if (accountIDs.COGSAccountID == null)
                                StringEx.Append(ref message, "There is no COGS Account setup for this inventoried product.", "\r\n");
                        }
                    }

                    if (!message.Empty())
                    {
                        AddError("ExchangeProductID", message);
                        return ValidationResults.Invalid;
                    }

                    // When the exchange product is inventoried, the memo must name a warehouse; a
                    // missing one is reported on the CreditMemo itself rather than on this line.
                    if (!ExchangeProduct.CanSellWithoutInventory)
                    {
                        if (!CreditMemo.WarehouseID.HasValue)
                            CreditMemo.AddError("WarehouseID", "Please select a warehouse.");
                        else
                        {
                            double quantity = 0;
                            // Stock is read for the exchange package if one is linked, otherwise
                            // for the exchange product, in the memo's warehouse, and is then
                            // compared with Units.
                            if (ExchangePackage != null)
                            {
                                quantity = ExchangePackage.Quantity(CreditMemo.Warehouse);
                            }
                            else
                            {
                                quantity = ExchangeProduct.Quantity(CreditMemo.Warehouse);
                            }
                            if (quantity < Units)
                            {
                                AddError("ExchangeProductID", "There is not enough inventory in the selected warehouse. Please check your inventory and try again.");
                                r = ValidationResults.Invalid;
                            }
                        }
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// A quantity change recomputes Delta only; cost is not repriced here, even though
        /// UpdateCost passes Units to the price lookup.
        /// </summary>
        private void OnUnitsChanged()
        {
            if (_Updating)
                return;
            UpdateDelta();
            CreditMemo.Refresh();
        }

        private void OnExchangeUnitsChanged()
        {
            if (_Updating)
                return;
            UpdateDelta();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Rounds the stored cost to the division's DisplayDecimalPlaces with midpoints away from
        /// zero: with 2 places, 10.125 becomes 10.13 and -10.125 becomes -10.13. Writing _Cost
        /// directly avoids re-entering the setter.
        /// </summary>
        private void OnCostChanged()
        {
            if (_Updating)
                return;
            if (CreditMemo.CompanyDivision != null)
                if (_Cost != Math.Round(_Cost, CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero))
                    _Cost = Math.Round(_Cost, CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            UpdateDelta();
            CreditMemo.Refresh();
        }

        private void OnExchangedCostChanged()
        {
            if (_Updating)
                return;
            // A null exchange cost skips rounding, but Delta is still recomputed and the memo
            // refreshed.
            if (_ExchangedCost != null && CreditMemo.CompanyDivision != null)
                if (_ExchangedCost != Math.Round(_ExchangedCost.Value, CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero))
                    _ExchangedCost = Math.Round(_ExchangedCost.Value, CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            UpdateDelta();
            CreditMemo.Refresh();
        }

        /// <summary>
        /// Reprices the exchange side from the price lists, unless _Updating is set or EntityKey is
        /// null. PriceModified always reads false, so it never stops the update.
        /// </summary>
        public void UpdateExchangeCost()
        {
            if (_Updating)
                return;
            if (EntityKey == null || PriceModified)
                return;
            // A package price takes precedence over a product price. With neither an exchange
            // package nor an exchange product, _ExchangedCost keeps its value and only Delta is
            // recomputed.
            if (ExchangePackageID.HasValue)
            {
                // Without a memo, contact and division, the package branch leaves the exchange
                // cost unchanged.
                if (CreditMemo != null && CreditMemo.Contact != null && CreditMemo.CompanyDivision != null)
                    _ExchangedCost = Math.Round(ProductPackaging.Price(ExchangePackageID.Value, CreditMemo.Contact.ID, false, Units), CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            }
            else if (ExchangeProductID.HasValue)
            {
                if (CreditMemo != null && CreditMemo.Contact != null && CreditMemo.CompanyDivision != null)
                {
                    // Priced for the memo's division and contact and rounded like
                    // OnExchangedCostChanged; the fallback below uses a product-only price that is
                    // not rounded.
                    _ExchangedCost = Math.Round(Evolution.API.Product.Price(CreditMemo.CompanyDivision.ID, 0, ExchangeProductID.Value, CreditMemo.Contact.ID, false, false, Units), CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _ExchangedCost = Evolution.API.Product.Price(ExchangeProductID.Value, false, Units);
                }
            }
            // Prices go into _ExchangedCost directly, so no change notification or
            // OnExchangedCostChanged runs; Delta is refreshed here instead.
            UpdateDelta();
        }

        /// <summary>
        /// Same flow as UpdateExchangeCost for the returned product. With no package it always
        /// prices ProductID, and the result goes into _Cost without notifications.
        /// </summary>
        public void UpdateCost()
        {
            if (_Updating)
                return;
            if (EntityKey == null || PriceModified)
                return;
            if (PackageID.HasValue)
            {
                // Without a memo, contact and division, the package branch leaves _Cost unchanged.
                if (CreditMemo != null && CreditMemo.Contact != null && CreditMemo.CompanyDivision != null)
                    _Cost = Math.Round(ProductPackaging.Price(PackageID.Value, CreditMemo.Contact.ID, false, Units), CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            }
            else
            {
                if (CreditMemo != null && CreditMemo.Contact != null && CreditMemo.CompanyDivision != null)
                {
                    _Cost = Math.Round(Evolution.API.Product.Price(CreditMemo.CompanyDivision.ID, 0, ProductID, CreditMemo.Contact.ID, false, false, Units), CreditMemo.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _Cost = Evolution.API.Product.Price(ProductID, false, Units);
                }
            }
            UpdateDelta();
        }

        /// <summary>
        /// Value returned minus value exchanged, in stored terms: Cost 10 times Units 3, minus
        /// ExchangedCost 12 times ExchangeUnits 2, gives 6. The result is negative when the
        /// exchange is worth more.
        /// </summary>
        private void UpdateDelta()
        {
            _Delta = _Cost * _Units.ToDecimal() - _ExchangedCost.ToDecimal() * _ExchangeUnits.ToDecimal();
        }

        /// <summary>
        /// A detail has no post-save work and always reports success.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Creates a blank detail with a key from Database.NewGuid and zero units, cost and delta.
        /// It links the detail to cm and adds it to cm's context. Most values go straight into
        /// backing fields, so no change notifications or handlers fire for them.
        /// </summary>
        public static CreditMemoDetail CreateCreditMemoDetail(CreditMemo cm)
        {
            CreditMemoDetail d = new CreditMemoDetail();
            d._ID = Database.NewGuid();
            // Linked before the ExchangedCost and ExchangeUnits setters below, whose handlers call
            // Refresh on the memo when not suppressed.
            d.CreditMemo = cm;

            d._Type = 0;
            d._Units = 0;
            d._Cost = 0;
            d._Delta = 0;
            d._Quality = 1;
            // Assigned through setters, so these two properties report a change; null also
            // satisfies Saving's rule for non-exchange types.
            d.ExchangedCost = null;
            d.ExchangeUnits = null;
            d._Note = string.Empty;

            d._SerialNo = string.Empty;
            // Adds the detail to the memo's context, so the context tracks it from creation.
            cm.DataContext.AddToCreditMemoDetails(d);
            // Leaves the handlers enabled, so later edits through the setters reprice and refresh
            // normally.
            d._Updating = false;
            return d;
        }

        /// <summary>
        /// Copies product, package, units, cost, taxes and unit of measure from an invoice line.
        /// _Updating is set first so the ProductID setter doesn't clear PackageID or swap in the
        /// product's default unit, and no repricing overwrites the invoiced cost.
        /// </summary>
        public static CreditMemoDetail CreateCreditMemoDetail(CreditMemo cm, InvoiceDetail id)
        {
            CreditMemoDetail d = CreateCreditMemoDetail(cm);
            d._Updating = true;
            d.ProductID = id.ProductID;
            d.PackageID = id.PackageID;
            d._Units = id.Units;
            d._Cost = id.Cost;
            d._Tax1 = id.Tax1;
            d._Tax2 = id.Tax2;
            d.ExchangedCost = null;
            d.ExchangeUnits = null;
            d.ProductUnitOfMeasureID = id.UnitOfMeasureID;
            // Called explicitly because the suppressed handlers skipped it, so Delta reflects the
            // copied cost and units.
            d.UpdateDelta();
            d._Updating = false;
            return d;
        }

        /// <summary>
        /// Always 0; assignments are discarded.
        /// </summary>
        public decimal Discount
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Always reads false and discards assignments, so UpdateCost and UpdateExchangeCost never
        /// skip because of it.
        /// </summary>
        public bool PriceModified
        {
            get { return false; }
            set { }
        }

        public decimal DisplayDiscount
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Alias for the ProductUnitOfMeasure navigation property; both read and write the same
        /// relationship.
        /// </summary>
        public ProductUnitOfMeasure UnitOfMeasure
        {
            get { return this.ProductUnitOfMeasure; }
            set { this.ProductUnitOfMeasure = value; }
        }

        #endregion
    }
}
