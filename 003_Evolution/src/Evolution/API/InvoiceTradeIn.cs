/*
 * Entity Framework entity for a product traded in against an invoice, holding its price, serial
 * number and the warehouse that receives it. Setting Price pushes the change up to the invoice:
 * OnPriceChanged re-sums Price over the invoice's TradeIns into Invoice.TradeInTotal, then asks
 * the invoice to refresh its subtotal and taxes. DisplayPrice shows and accepts the price in
 * exchange-rate terms by dividing or multiplying Price by Invoice.ExchangeRate. The invoice,
 * product and warehouse links all read and write through the RelationshipManager. Saving rejects a
 * trade-in that lacks a product or warehouse, or has no positive price, and reports every failing
 * field at once.
 */
#pragma warning disable 1591

namespace Evolution.API
{
    using System;
    using System.Linq;
    using Caltanex;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="InvoiceTradeIn")]
    public class InvoiceTradeIn : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
        
        private System.Guid _ID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Assigning the current key again returns without any change calls. The other
                // setters always report.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        
        private System.DateTime _Modified;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.DateTime Modified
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
        
        private Nullable<System.Guid> _ModifiedByID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> ModifiedByID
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
        
        private Nullable<System.Guid> _WarehouseID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
            }
        }
        
        private decimal _Price;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal Price
        {
            get
            {
                return _Price;
            }
            set
            {
                ReportPropertyChanging("Price");
                _Price = StructuralObject.SetValidValue(value, "Price");
                ReportPropertyChanged("Price");
                // OnPriceChanged runs after _Price is assigned, so the re-sum reads the new value
                // for this trade-in wherever it appears in Invoice.TradeIns.
                OnPriceChanged();
            }
        }

        /// <summary>
        /// This is a derived value with no Edm or DataMember attribute, so it is neither mapped nor
        /// serialized. It reads Invoice, and with no invoice attached it throws
        /// NullReferenceException.
        /// </summary>
        public decimal DisplayPrice
        {
            get
            {
                // Example: at a rate of 2, a stored Price of 100 displays as 50. Decimal division
                // by a rate that converts to 0 throws DivideByZeroException.
                return Price / ConvertEx.ToDecimal(Invoice.ExchangeRate);
            }
            set
            {
                // This is the inverse of the getter: entering 30 at a rate of 2 stores a Price of
                // 60. The write goes through the Price setter, so the invoice totals are
                // recalculated as well.
                Price = value * ConvertEx.ToDecimal(Invoice.ExchangeRate);
            }
        }
        
        private string _SerialNo;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string SerialNo
        {
            get
            {
                return _SerialNo;
            }
            set
            {
                ReportPropertyChanging("SerialNo");
                _SerialNo = StructuralObject.SetValidValue(value, true, "SerialNo");
                ReportPropertyChanged("SerialNo");
            }
        }
        
        private System.Guid _InvoiceID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid InvoiceID
        {
            get
            {
                return _InvoiceID;
            }
            set
            {
                ReportPropertyChanging("InvoiceID");
                _InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
                ReportPropertyChanged("InvoiceID");
            }
        }
        
        private System.Guid _ProductID;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public System.Guid ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
            }
        }

		#region Parent Refresh

		/// <summary>
		/// Keeps the parent invoice in step with its trade-ins. With no attached invoice it returns
		/// at once, so a price set before the link exists, as in the five-argument factory, changes
		/// no totals.
		/// </summary>
		private void OnPriceChanged()
		{
			if (Invoice == null) return;			
			// The total is recomputed from every trade-in rather than adjusted by a difference, so
			// the result does not depend on earlier assignments. For example, trade-ins priced 100
			// and 50 give a TradeInTotal of 150.
			Invoice.TradeInTotal = ConvertEx.ToDecimal(Invoice.TradeIns.Select(ti => ti.Price).Sum());			
			// Requests a refresh of only the subtotal and taxes, combined as bit flags of
			// RefreshOptions.
			Invoice.Refresh(API.Accounting.RefreshOptions.SubTotal | API.Accounting.RefreshOptions.Taxes);
		}

		#endregion

    	#endregion

        #region Navigation Properties

		/// <summary>
		/// The relationship end is named Invoices. InvoiceReference uses the same strings, so both
		/// properties address one reference.
		/// </summary>
		[DataMember()]
		[XmlIgnore()]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_InvoiceTradeIns_Invoices", "Invoices")]
		public Invoice Invoice
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.
					GetRelatedReference<Invoice>("Callator.FK_InvoiceTradeIns_Invoices", "Invoices").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.
					GetRelatedReference<Invoice>("Callator.FK_InvoiceTradeIns_Invoices", "Invoices").Value = value;
			}
		}
		[DataMember()]
		[System.ComponentModel.Browsable(false)]
		public EntityReference<Invoice> InvoiceReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceTradeIns_Invoices", "Invoices");
			}
			set
			{
				// A null assignment is ignored; otherwise InitializeRelatedReference installs the
				// given reference. The Product and Warehouse reference setters below behave the
				// same way.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Invoice>("Callator.FK_InvoiceTradeIns_Invoices", "Invoices", value);
				}
			}
		}
		[DataMember()]
		[XmlIgnore()]
		[SoapIgnore()]
    	[EdmRelationshipNavigationProperty("Callator", "ProductInvoiceTradeIn", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Product>("Callator.ProductInvoiceTradeIn", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Product>("Callator.ProductInvoiceTradeIn", "Product").Value = value;
            }
        }
        [DataMember()]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductInvoiceTradeIn", "Product");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductInvoiceTradeIn", "Product", value);
                }
            }
        }
        
        /// <summary>
        /// This link sits beside the scalar WarehouseID. Saving checks only WarehouseID, not this
        /// navigation value.
        /// </summary>
        [DataMember()]
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationProperty("Callator", "WarehouseInvoiceTradeIn", "Warehouse")]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceTradeIn", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceTradeIn", "Warehouse").Value = value;
            }
        }
        [DataMember()]
        [System.ComponentModel.Browsable(false)]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceTradeIn", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseInvoiceTradeIn", "Warehouse", value);
                }
            }
        }

        #endregion

		#region C'tors
    	
        public InvoiceTradeIn() { }

        #endregion

        #region Extension Methods
        
        /// <summary>
        /// Create a new InvoiceTradeIn object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="price">Initial value of the Price property.</param>
        /// <param name="invoiceID">Initial value of the InvoiceID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        public static InvoiceTradeIn CreateInvoiceTradeIn(System.Guid id, System.DateTime modified, decimal price, System.Guid invoiceID, System.Guid productID)
        {
            // Price is set while Invoice is still unset, so OnPriceChanged returns without
            // touching any invoice. The new object joins no data context.
            return new InvoiceTradeIn()
                   {
                       ID = id,
                       Modified = modified,
                       Price = price,
                       InvoiceID = invoiceID,
                       ProductID = productID
                   };
        }

		/// <summary>
		/// Creates a trade-in that is already linked to the given invoice and registered with its
		/// DataContext, with a fresh key written straight to the field. Price stays 0, ProductID
		/// stays Guid.Empty and WarehouseID stays null, so Saving reports all three until they are
		/// filled in. A null invoice throws when its DataContext is read.
		/// </summary>
		public static InvoiceTradeIn CreateInvoiceTradeIn(Invoice invoice)
		{
			var value = new InvoiceTradeIn();
			value._ID = Database.NewGuid();
			value.Invoice = invoice;
			invoice.DataContext.AddToInvoiceTradeInSet(value);
            value._Updating = false;
			return value;
		}

        #endregion

        #region ICallatorObject Members

		/// <summary>
		/// Refresh is empty and Saved always succeeds. The invoice update tied to price lives in
		/// OnPriceChanged.
		/// </summary>
		public override void Refresh() { }

		public override ValidationResults Saving()
		{
			// Each check adds its error and marks the result invalid without returning early, so
			// one call reports every problem.
			ValidationResults result = ValidationResults.Valid;
			// Guid.Empty counts as no product selected.
			if (ProductID == Guid.Empty)
			{
				AddError("ProductID", "Please select a valid product");
				result = ValidationResults.Invalid;
			}
			if (WarehouseID == null)
			{
				AddError("WarehouseID", "Please select a valid warehouse");
				result = ValidationResults.Invalid;
			}
			// Zero and negative prices both fail. The error is recorded under both Price and
			// DisplayPrice, so it appears under either property name.
			if (Price <= 0.0m)
			{
				AddError("Price", "Please enter a valid price");
				AddError("DisplayPrice", "Please enter a valid price");
				result = ValidationResults.Invalid;
			}
			return result;
		}

		public override UpdateResults Saved()
		{
			return UpdateResults.Successfull;
		}

        #endregion
    }
}
#pragma warning restore 1591
