/*
 * Declares the common shape of a receivable record that the entity model tracks through its
 * relationships. It groups a subtotal, an optional discount, shipping cost, two sales-tax
 * definitions with their two tax amounts, the contact, addresses, warehouse and shipping method,
 * and a container reference. A TaxesChanged event is paired with an OnTaxesChanged method.
 */
#pragma warning disable 1591

namespace Evolution.API.Accounting
{
	
	public interface IARObject : global::System.Data.Objects.DataClasses.IEntityWithRelationships
	{
		
		System.Nullable<decimal> Discount { get; set; }
		
		decimal SubTotal { get; set; }
		
		decimal ShippingCost { get; set; }
		
		CompanyDivision CompanyDivision { get; set; }
		
		System.Guid CompanyDivisionID { get; set; }
		
		Contact Contact { get; set; }
		
		/// <summary>
		/// ContactID and Currency are get-only here, so through this interface the contact can
		/// change only via the Contact property.
		/// </summary>
		System.Nullable<System.Guid> ContactID { get; }
		
		string BillToAddress { get; set; }
		
		string ShipToAddress { get; set; }
		
		System.Nullable<bool> ShippingAddressIsResidential { get; set; }
		
		bool RequireSignature { get; set; }
		
		CompanyDivisionSalesTax SalesTax1 { get; set; }
		
		CompanyDivisionSalesTax SalesTax2 { get; set; }
		
		decimal Tax1 { get; set; }
		
		decimal Tax2 { get; set; }
		
		string Currency { get; }
		
		Warehouse Warehouse { get; set; }
		
		ShippingMethod ShippingMethod { get; set; }
		
		CallatorContainer DataContext { get; }
		
		event System.EventHandler<System.EventArgs> TaxesChanged;
		
		void RaisePriceBreakApplied();
		
		void OnTaxesChanged();
		
		bool _Updating { get; set; }

	}
}

#pragma warning restore 1591
