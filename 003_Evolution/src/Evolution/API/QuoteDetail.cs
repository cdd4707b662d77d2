/*
 * Represents one line of a quote as an Entity Framework entity and keeps its parent quote and its
 * component lines in step with edits. Setters for units, cost, product, package, unit of measure
 * and drop ship raise change notifications and then call private hooks. The hooks ask the quote to
 * recalculate costs and refresh its subtotal, shipping and tax totals, and they rebuild kit or
 * bill-of-materials child lines through UpdateKit. The _Updating flag is shared state that
 * silences the hooks while one hook changes other properties. The Display properties convert
 * stored values to the quote's exchange rate and the line's unit of measure, and Saving validates
 * the line before it is saved.
 */
namespace Evolution.API
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Transactions;
	using Caltanex;
	using Evolution.API;
	using Evolution.API.Accounting;
	
	[Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Callator", Name="QuoteDetail")]
	public class QuoteDetail : Evolution.API.CallatorObject, IARObjectDetail, ICallatorObject
	{
		/// <summary>
		/// Runs after UnitOfMeasureID is set. It is skipped while _Updating is true, for example
		/// when OnProductIDChanged resets the unit, and when no quote is attached. Otherwise the
		/// quote recalculates its costs.
		/// </summary>
		private void OnUnitOfMeasureIDChanged()
		{
			if (this._Updating || this.Quote == null) return;
			this.Quote.UpdateCosts();
		}
		
		/// <summary>
		/// Runs after DropShip is set and tells the quote that the drop-ship state changed. It is
		/// skipped during a guarded update or when there is no quote.
		/// </summary>
		private void OnDropShipChanged()
		{
			if (this.Quote == null || this._Updating) return;
			this.Quote.RaiseDropShipChanged();
		}
		
		/// <summary>
		/// Runs after ProductID is set. It resets the package and unit of measure to the new
		/// product's defaults, then recalculates the quote and rebuilds any kit child lines.
		/// </summary>
		private void OnProductIDChanged()
		{
			if (this._Updating) return;
			try
			{
			// Raising the flag makes OnPackageIDChanged and OnUnitOfMeasureIDChanged return at
			// once. That stops the two resets below from each triggering their own recalculation
			// and kit rebuild.
			this._Updating = true;
			this.PackageID = null;
			if (this.Product != null && this.Product.DefaultSellingProductUOMID != null)
			{
				this.UnitOfMeasureID = this.Product.DefaultSellingProductUOMID; 
			}
			else
			{
				this.UnitOfMeasureID = null;    
			}
			} 
			finally
			{
			// The flag is cleared in finally so that an exception cannot leave the line
			// permanently ignoring change hooks.
			this._Updating = false;
			}
			// This runs after the flag is cleared, so OnDropShipChanged fires and the quote is
			// told about the drop-ship value copied from the product.
			if (this.Product != null) this.DropShip = this.Product.DropShip; 
			// Clears the manual-price marker that OnCostChanged sets. A new product starts from a
			// price that has not been edited by hand.
			this.PriceModified = false;
			if (this.Quote != null) this.Quote.UpdateCosts();
			
			// UpdateKit runs after UpdateCosts and before the final Refresh, so the quote's totals
			// are refreshed once the child lines match the new product.
			UpdateKit();
			if (this.Quote != null) this.Quote.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals);
		}
		
		/// <summary>
		/// Runs after PackageID is set. It follows the same sequence as a product change (clear the
		/// manual price, update costs, rebuild the kit, refresh totals) but keeps the product and
		/// unit. It does nothing while OnProductIDChanged is clearing the package.
		/// </summary>
		private void OnPackageIDChanged()
		{
			if (this._Updating) return;
			this.PriceModified = false;
			if (this.Quote != null) this.Quote.UpdateCosts();
			
			UpdateKit();	
			if (this.Quote != null) this.Quote.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals);
		}
		
		
		/// <summary>
		/// Extended amount in stored terms. Units is converted from double to decimal and
		/// multiplied by Cost, so 2.5 units at a cost of 4 give 10.
		/// </summary>
		public decimal Total
		{
			get
			{
				return ((decimal)this.Units * this.Cost);
			}
		}
		
		/// <summary>
		/// Adds both taxes to Total and treats a missing tax as zero. For example, a Total of 10
		/// with Tax1 of 1.5 and no Tax2 gives 11.5.
		/// </summary>
		public decimal InclusiveTotal
		{
			get
			{
				return this.Total + (this.Tax1 ?? 0) + (this.Tax2 ?? 0);
			}
		}
		
		/// <summary>
		/// Cost is stored per default unit in the quote's base terms. The display value divides it
		/// by the exchange rate and scales it to the chosen unit. With a Cost of 10, an exchange
		/// rate of 2 and 12 default units per chosen unit, the getter returns 60.
		/// </summary>
		public decimal DisplayCost
		{
			get
			{
				if (this.Quote == null) return 0;
				if (this.UnitOfMeasure != null)
				{
					return (this.Cost / this.Quote.ExchangeRate.ToDecimal()) * this.UnitOfMeasure.QuantityOfDefault.ToDecimal();
				}
				else
				{
					return (this.Cost / this.Quote.ExchangeRate.ToDecimal());
				}
			}
			// Inverse of the getter. Setting 60 with a rate of 2 and a factor of 12 stores 60 * 2
			// / 12 = 10 through Cost, so OnCostChanged runs. Without a quote, the value is stored
			// unconverted, while the getter then returns 0.
			set
			{
				if (this.Quote == null)
				{
					this.Cost = value;
				}
				else if (this.UnitOfMeasure != null)
				{
					this.Cost = (value * this.Quote.ExchangeRate.ToDecimal()) / this.UnitOfMeasure.QuantityOfDefault.ToDecimal();
				}
				else
				{
					this.Cost = value * this.Quote.ExchangeRate.ToDecimal();
				}
			}
		}
		
		/// <summary>
		/// Converts Discount with the quote's exchange rate in both directions. Unlike DisplayCost,
		/// it has no unit-of-measure factor and no null check, so Quote must be set before it is
		/// used.
		/// </summary>
		public decimal DisplayDiscount
		{
			get
			{
				return (this.Discount / this.Quote.ExchangeRate.ToDecimal());
			}
			set
			{
				this.Discount = (value * this.Quote.ExchangeRate.ToDecimal());
			}
		}
		
		/// <summary>
		/// The unit factors in DisplayCost and DisplayUnits cancel out, so this equals Units * Cost
		/// / exchange rate. For example, Units 24, Cost 10, rate 2 and factor 12 give 60 * 2 = 120,
		/// which is Total / 2.
		/// </summary>
		public decimal DisplayTotal
		{
			get
			{
				return this.DisplayCost * this.DisplayUnits.ToDecimal();
			}
		}
		
		/// <summary>
		/// Tax1 converted by the exchange rate, with null counted as zero. It requires an attached
		/// quote.
		/// </summary>
		public decimal DisplayTax1
		{
			get
			{
				return (this.Tax1 ?? 0) / this.Quote.ExchangeRate.ToDecimal();		
			}
		}
		
		/// <summary>
		/// Tax2 converted the same way as DisplayTax1. It also requires an attached quote.
		/// </summary>
		public decimal DisplayTax2
		{
			get
			{
				return (this.Tax2 ?? 0) / this.Quote.ExchangeRate.ToDecimal();		
			}
		}
		
		/// <summary>
		/// Units is held in the product's default unit, and this shows it in the chosen unit. With
		/// 24 stored units and a QuantityOfDefault of 12, the getter returns 2. Setting 3 stores 36
		/// through Units, so OnUnitsChanged runs.
		/// </summary>
		public double DisplayUnits
		{
			get
			{
				if (this.UnitOfMeasure != null)
				{
					return this.Units / this.UnitOfMeasure.QuantityOfDefault;
				}
				else
				{
					return this.Units;
				}
			}
			set
			{
				if (this.UnitOfMeasure != null)
				{
					this.Units = value * this.UnitOfMeasure.QuantityOfDefault;	
				}
				else
				{
					this.Units = value;
				}
			}
		}
		
		
		/// <summary>
		/// Display-currency counterpart of InclusiveTotal. It requires an attached quote because
		/// both display taxes read the exchange rate.
		/// </summary>
		public decimal DisplayInclusiveTotal
		{
			get
			{
				return this.DisplayTotal + this.DisplayTax1 + this.DisplayTax2;
			}
		}
		
		
		/// <summary>
		/// Brings the child lines in line with the product's assembly items. Children that no
		/// longer match are deleted, the quantities of matching children are rescaled to this
		/// line's Units, and any missing components are added.
		/// </summary>
		private void UpdateKit()
		{
			// Only kits and bills of materials have component lines; for other product types, and
			// for no product, any existing component lines are removed.
			if (this.Product == null || (this.Product.Type != ProductTypes.Kit && this.Product.Type != ProductTypes.BillOfMaterials))
			{
				// ToList copies the children first, because deleting an entity changes the
				// collection being enumerated.
				foreach (var child in this.ChildDetails.ToList())
					this.DataContext.DeleteObject(child);
				return;
			}
			try
			{
			// The whole rebuild is bracketed by BeginEdit and EndEdit on the quote, with EndEdit
			// in finally so that it runs even if the rebuild throws.
			if (this.Quote != null) this.Quote.BeginEdit();
			// Assembly items of this product whose package fits this line. A null package on
			// either side matches any package. The result is a deferred query, so each Count,
			// First and foreach below evaluates it again.
			var assemblyItems = this.DataContext.ProductAssemblyItems.Where(pa => pa.AssemblyProduct != null && pa.Product.ID == this.Product.ID && (pa.PackageID == default(Guid?) || this.PackageID == default(Guid?) || pa.PackageID == this.PackageID));
			var details = this.ChildDetails.ToList(); // as we may delete from the collection within the loop
			// Walks the snapshot backwards so that a child can be deleted safely.
			for (int i=details.Count-1;i >= 0;i--)
			{
				// A child is kept only if some assembly item has the same component product and a
				// compatible package. The same null-matches-any rule applies to packages.
				var qd = details[i];
				if (assemblyItems.Count(a => a.AssemblyProduct.ID == qd.ProductID && (a.AssemblyPackageID == default(Guid?) || qd.PackageID == default(Guid?) || a.AssemblyPackageID == qd.PackageID)) == 0)
				{
					this.DataContext.DeleteObject(qd);
				}
				else
				{                            
					if (assemblyItems.Count(a => a.AssemblyProduct.ID == qd.ProductID && (a.AssemblyPackageID == default(Guid?) || qd.PackageID == default(Guid?) || a.AssemblyPackageID == qd.PackageID)) > 0)
					{
						// The child quantity is the per-assembly quantity times this line's units.
						// For example, 3 per kit times 2 kits gives 6. Setting Units runs the
						// child's OnUnitsChanged, so nested kits are rescaled too.
						qd.Units = assemblyItems.First(a => a.AssemblyProduct.ID == qd.ProductID && (a.AssemblyPackageID == default(Guid?) || qd.PackageID == default(Guid?) || a.AssemblyPackageID == qd.PackageID)).Units * this.Units;
					}
				}
			}

			// Adds a child for each assembly item that no existing child already covers.
			foreach (var ass in assemblyItems)
			{
				// no not add assemblyItems that already exist within the quote details list                
				if (this.ChildDetails.Count(cd => cd.ProductID == ass.AssemblyProduct.ID && ((ass.AssemblyPackageID == default(Guid?) || cd.PackageID == default(Guid?) || cd.PackageID == ass.AssemblyPackageID))) > 0) continue;
				// The factory sets ParentDetail, which also places the new line in this line's
				// ChildDetails. That is why later iterations of the loop see it in the Count
				// check.
				QuoteDetail qd = QuoteDetail.CreateQuoteDetail(this);
				qd.Units = ass.Units * this.Units;
				// Units is set before ProductID. The product change runs the child's own
				// OnProductIDChanged, which applies the product's default unit and drop-ship
				// setting and builds nested kits.
				qd.ProductID = ass.AssemblyProduct.ID;                            
				// The package is assigned last because the product change above sets PackageID to
				// null.
				qd.PackageID = (ass.AssemblyPackage != null ? (Guid?)ass.AssemblyPackage.ID : null);
			}
			} 
			finally
			{
			if (this.Quote != null) this.Quote.EndEdit();
			}
		}
		
		public override void Refresh()
		{
			// We don't need to do anything
		}
		
		/// <summary>
		/// Sets Date to today's local date with no time part. The first two factories instead store
		/// the current UTC date and time in _Date.
		/// </summary>
		public override void InitializeObject()
		{
			this.Date = System.DateTime.Now.Date;
		}
		
		/// <summary>
		/// Runs after Units is set. It recalculates the quote's costs, rescales or rebuilds the kit
		/// children to the new quantity, and then refreshes the quote totals.
		/// </summary>
		private void OnUnitsChanged()
		{
			if (this._Updating) return;
			if (this.Quote != null) this.Quote.UpdateCosts();
			
			UpdateKit();
			if (this.Quote != null) this.Quote.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals);
		}
		
		/// <summary>
		/// Runs after Cost is set. It rounds the cost to the company division's display decimal
		/// places and marks the price as edited by hand.
		/// </summary>
		private void OnCostChanged()
		{
			if (this._Updating) return;
			// Rounds away from zero, so with 2 places 1.005 becomes 1.01. The result is written to
			// the backing field, which does not call OnCostChanged again or raise a second change
			// notification.
			if (this.Quote != null && this.Quote.CompanyDivision != null && this._Cost != Math.Round(this._Cost, this.Quote.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero)) this._Cost = Math.Round(this._Cost, this.Quote.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
			this.PriceModified = true;
			// Unlike the other hooks, this one refreshes totals without calling UpdateCosts.
			if (this.Quote != null) this.Quote.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals);
		}
		
		/// <summary>
		/// Post-save hook. It does no work and reports success.
		/// </summary>
		public override Evolution.API.UpdateResults Saved()
		{
			return Evolution.API.UpdateResults.Successfull;
		}
		
		/// <summary>
		/// Collects every validation error that applies rather than stopping at the first one,
		/// except that a missing product ends the checks at once.
		/// </summary>
		public override ValidationResults Saving()
		{
			ValidationResults result = ValidationResults.Valid;
			if (this.Product == null) 
			{
				this.AddError("ProductID", "Please select a product.");
				result = ValidationResults.Invalid;
				// Returns early because every later check dereferences Product.
				return result;
			}

			// The gift-card and kit checks are exclusive alternatives. A kit needs at least one
			// child line, while a bill of materials is not checked here.
			if (this.Product.Type == ProductTypes.GiftCard && this.Product.GiftCardPaymentTypeID == null)
			{
				this.AddError("ProductID", "The Product is specified as a Gift Card, however the Gift card Payment Type is not specified.");
				result = ValidationResults.Invalid;
			}
			else if (this.Product.Type == ProductTypes.Kit && this.ChildDetails.Count == 0)
			{
				this.AddError("ProductID", "The selected product is a kit, however there are no parts to the kit.");
				result = ValidationResults.Invalid;
			}
			if (this.Product.RequireServiceType && this.ServiceProductID == null)
			{
				this.AddError("ProductID", "The selected product requires that a service type be selected.");
				this.AddError("ServiceProductID", "The selected product requires that a service type be selected.");
				result = ValidationResults.Invalid;
			}
			if (this.Units < 0)
			{
				this.AddError("Units", "Please ensure that the number of units is >= 0");
				result = ValidationResults.Invalid;
			}
			if (this.Cost < 0)
			{
				this.AddError("Cost", "Please ensure that the cost is >= 0");
				result = ValidationResults.Invalid;
			}

			// A product with a matrix whose minimum and maximum product counts are both 0 requires
			// a package to be chosen.
			if (this.Product.Matricies.Any(m => m.MinProducts == 0 && m.MaxProducts == 0) && this.PackageID == null)
			{
				this.AddError("PackageID", "The selected product requires that a Matrix Type be selected.");
				result = ValidationResults.Invalid;
			}
			return result;
		}
		
		#region Factory
		
		/// <summary>
		/// Creates a top-level line on the given quote and registers it in the quote's data
		/// context. The defaults are written to backing fields so that no change hook recalculates
		/// the quote while the line is still incomplete.
		/// </summary>
		public static QuoteDetail CreateQuoteDetail(Quote Quote)
		{
			QuoteDetail quotedetail = new QuoteDetail();
			quotedetail._ID = Database.NewGuid();
			quotedetail._Units = 1;
			quotedetail._Cost = 0;
			quotedetail._DropShip = false;
			quotedetail._InventoryRemoved = 0;
			// Setting the Quote navigation property attaches the line to the quote through the
			// relationship manager.
			quotedetail.Quote = Quote;
			quotedetail._Date = System.DateTime.UtcNow;
			quotedetail._Note = string.Empty;
			quotedetail._PrintLine = true;
			
			Quote.DataContext.AddToQuoteDetailSet(quotedetail);
			quotedetail._Updating = false;
			return quotedetail;
		}
		
		/// <summary>
		/// Creates a component line under the given line. It shares that line's quote and uses its
		/// data context, and ParentDetail links it into the parent's ChildDetails. UpdateKit uses
		/// this overload.
		/// </summary>
		public static QuoteDetail CreateQuoteDetail(QuoteDetail quotedetail)
		{
			QuoteDetail qd = new QuoteDetail();
			qd._ID = Database.NewGuid();
			qd._Units = 1;
			qd._Cost = 0;
			qd.Quote = quotedetail.Quote;
			qd.ParentDetail = quotedetail;
			qd._Date = System.DateTime.UtcNow;
			qd._Note = string.Empty;
			qd._PrintLine = true;
			qd._DropShip = false;
			qd._InventoryRemoved = 0;
			quotedetail.DataContext.AddToQuoteDetailSet(qd);
			qd._Updating = false;            
			return qd;
		}
		
		/// <summary>
		/// Builds an entity from explicit column values through the public setters. As a result,
		/// the setters for ProductID, DropShip and the other hooked properties run their hooks
		/// while the Quote reference is still unset. Units and Cost keep their field initializers
		/// of 1 and 0, and the entity is not added to any context.
		/// </summary>
		public static QuoteDetail CreateQuoteDetail(global::System.Guid id, global::System.DateTime modified, global::System.Decimal discount, global::System.DateTime date, global::System.String note, global::System.Boolean priceModified, global::System.Boolean printLine, global::System.Guid productID, global::System.Double inventoryRemoved, global::System.Boolean dropShip, global::System.Guid quoteID)
		{
			QuoteDetail quotedetail = new QuoteDetail();
			quotedetail.ID = id;
			quotedetail.Modified = modified;
			quotedetail.Discount = discount;
			quotedetail.Date = date;
			quotedetail.Note = note;
			quotedetail.PriceModified = priceModified;
			quotedetail.PrintLine = printLine;
			quotedetail.ProductID = productID;
			quotedetail.InventoryRemoved = inventoryRemoved;
			quotedetail.DropShip = dropShip;
			quotedetail.QuoteID = quoteID;
			return quotedetail;
		}
		
		#endregion


		/// <summary>
		/// Entity key. Unlike the other scalar setters, it reports a change only when the value
		/// actually differs.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if (this._ID != value)
				{
					this.ReportPropertyChanging("ID");
					this._ID = StructuralObject.SetValidValue(value, "ID");
					this.ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Guid _ID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Modified
		{
			get
			{
				return this._Modified;
			}
			set
			{
				this.ReportPropertyChanging("Modified");
				this._Modified = StructuralObject.SetValidValue(value, "Modified");
				this.ReportPropertyChanged("Modified");
			}
		}
		private global::System.DateTime _Modified;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ModifiedByID
		{
			get
			{
				return this._ModifiedByID;
			}
			set
			{
				this.ReportPropertyChanging("ModifiedByID");
				this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
				this.ReportPropertyChanged("ModifiedByID");
			}
		}
		private Nullable<global::System.Guid> _ModifiedByID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Decimal Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				this.ReportPropertyChanging("Discount");
				this._Discount = StructuralObject.SetValidValue(value, "Discount");
				this.ReportPropertyChanged("Discount");
			}
		}
		private global::System.Decimal _Discount;


		/// <summary>
		/// After the change is reported, OnCostChanged may round the stored value and will mark the
		/// price as edited by hand.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal Cost {
			get {
				return this._Cost;
			}
			set {
				this.ReportPropertyChanging("Cost");
				this._Cost = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Cost");
				this.ReportPropertyChanged("Cost");
				this.OnCostChanged();
			}
		}
		/// <summary>
		/// Starts at zero, which the factories also set explicitly.
		/// </summary>
		private decimal _Cost = decimal.Zero;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.DateTime Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				this.ReportPropertyChanging("Date");
				this._Date = StructuralObject.SetValidValue(value, "Date");
				this.ReportPropertyChanged("Date");
			}
		}
		private global::System.DateTime _Date;


		/// <summary>
		/// Quantity in the product's default unit of measure. DisplayUnits converts it to the
		/// chosen unit. Each set runs OnUnitsChanged.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public double Units {
			get {
				return this._Units;
			}
			set {
				this.ReportPropertyChanging("Units");
				this._Units = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Units");
				this.ReportPropertyChanged("Units");
				this.OnUnitsChanged();
			}
		}
		/// <summary>
		/// A new line starts at one unit.
		/// </summary>
		private double _Units = 1;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				this.ReportPropertyChanging("Note");
				this._Note = StructuralObject.SetValidValue(value, false, "Note");
				this.ReportPropertyChanged("Note");
			}
		}
		private global::System.String _Note;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ProjectID
		{
			get
			{
				return this._ProjectID;
			}
			set
			{
				this.ReportPropertyChanging("ProjectID");
				this._ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
				this.ReportPropertyChanged("ProjectID");
			}
		}
		private Nullable<global::System.Guid> _ProjectID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ServiceProductID
		{
			get
			{
				return this._ServiceProductID;
			}
			set
			{
				this.ReportPropertyChanging("ServiceProductID");
				this._ServiceProductID = StructuralObject.SetValidValue(value, "ServiceProductID");
				this.ReportPropertyChanged("ServiceProductID");
			}
		}
		private Nullable<global::System.Guid> _ServiceProductID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Int32> LeadTime
		{
			get
			{
				return this._LeadTime;
			}
			set
			{
				this.ReportPropertyChanging("LeadTime");
				this._LeadTime = StructuralObject.SetValidValue(value, "LeadTime");
				this.ReportPropertyChanged("LeadTime");
			}
		}
		private Nullable<global::System.Int32> _LeadTime;


		/// <summary>
		/// Stored tax amount. Totals treat null as zero.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> Tax1 {
			get {
				return this._Tax1;
			}
			set {
				this.ReportPropertyChanging("Tax1");
				this._Tax1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Tax1");
				this.ReportPropertyChanged("Tax1");
			}
		}
		private Nullable<decimal> _Tax1;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> Tax2 {
			get {
				return this._Tax2;
			}
			set {
				this.ReportPropertyChanging("Tax2");
				this._Tax2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Tax2");
				this.ReportPropertyChanged("Tax2");
			}
		}
		private Nullable<decimal> _Tax2;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Boolean PriceModified
		{
			get
			{
				return this._PriceModified;
			}
			set
			{
				this.ReportPropertyChanging("PriceModified");
				this._PriceModified = StructuralObject.SetValidValue(value, "PriceModified");
				this.ReportPropertyChanged("PriceModified");
			}
		}
		private global::System.Boolean _PriceModified;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Boolean PrintLine
		{
			get
			{
				return this._PrintLine;
			}
			set
			{
				this.ReportPropertyChanging("PrintLine");
				this._PrintLine = StructuralObject.SetValidValue(value, "PrintLine");
				this.ReportPropertyChanged("PrintLine");
			}
		}
		private global::System.Boolean _PrintLine;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public global::System.String ImporterSourcePurchaseRef
		{
			get
			{
				return this._ImporterSourcePurchaseRef;
			}
			set
			{
				this.ReportPropertyChanging("ImporterSourcePurchaseRef");
				this._ImporterSourcePurchaseRef = StructuralObject.SetValidValue(value, true, "ImporterSourcePurchaseRef");
				this.ReportPropertyChanged("ImporterSourcePurchaseRef");
			}
		}
		private global::System.String _ImporterSourcePurchaseRef;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> ParentDetailID
		{
			get
			{
				return this._ParentDetailID;
			}
			set
			{
				this.ReportPropertyChanging("ParentDetailID");
				this._ParentDetailID = StructuralObject.SetValidValue(value, "ParentDetailID");
				this.ReportPropertyChanged("ParentDetailID");
			}
		}
		private Nullable<global::System.Guid> _ParentDetailID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> WarehouseID
		{
			get
			{
				return this._WarehouseID;
			}
			set
			{
				this.ReportPropertyChanging("WarehouseID");
				this._WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
				this.ReportPropertyChanged("WarehouseID");
			}
		}
		private Nullable<global::System.Guid> _WarehouseID;


		/// <summary>
		/// Each set runs OnProductIDChanged, which resets the package and unit and rebuilds kit
		/// children.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				this.ReportPropertyChanging("ProductID");
				this._ProductID = StructuralObject.SetValidValue(value, "ProductID");
				this.ReportPropertyChanged("ProductID");
				this.OnProductIDChanged();
			}
		}
		private global::System.Guid _ProductID;


		/// <summary>
		/// Each set runs OnUnitOfMeasureIDChanged, so the quote recalculates its costs.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> UnitOfMeasureID
		{
			get
			{
				return this._UnitOfMeasureID;
			}
			set
			{
				this.ReportPropertyChanging("UnitOfMeasureID");
				this._UnitOfMeasureID = StructuralObject.SetValidValue(value, "UnitOfMeasureID");
				this.ReportPropertyChanged("UnitOfMeasureID");
				this.OnUnitOfMeasureIDChanged();
			}
		}
		private Nullable<global::System.Guid> _UnitOfMeasureID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Double InventoryRemoved
		{
			get
			{
				return this._InventoryRemoved;
			}
			set
			{
				this.ReportPropertyChanging("InventoryRemoved");
				this._InventoryRemoved = StructuralObject.SetValidValue(value, "InventoryRemoved");
				this.ReportPropertyChanged("InventoryRemoved");
			}
		}
		private global::System.Double _InventoryRemoved;


		/// <summary>
		/// Each set runs OnDropShipChanged, which notifies the quote.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Boolean DropShip
		{
			get
			{
				return this._DropShip;
			}
			set
			{
				this.ReportPropertyChanging("DropShip");
				this._DropShip = StructuralObject.SetValidValue(value, "DropShip");
				this.ReportPropertyChanged("DropShip");
				this.OnDropShipChanged();
			}
		}
		private global::System.Boolean _DropShip;


		/// <summary>
		/// Each set runs OnPackageIDChanged unless a product change is in progress.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<global::System.Guid> PackageID
		{
			get
			{
				return this._PackageID;
			}
			set
			{
				this.ReportPropertyChanging("PackageID");
				this._PackageID = StructuralObject.SetValidValue(value, "PackageID");
				this.ReportPropertyChanged("PackageID");
				this.OnPackageIDChanged();
			}
		}
		private Nullable<global::System.Guid> _PackageID;


		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid QuoteID
		{
			get
			{
				return this._QuoteID;
			}
			set
			{
				this.ReportPropertyChanging("QuoteID");
				this._QuoteID = StructuralObject.SetValidValue(value, "QuoteID");
				this.ReportPropertyChanged("QuoteID");
			}
		}
		private global::System.Guid _QuoteID;


		/// <summary>
		/// The quote this line belongs to. Most hooks and Display properties read it and skip or
		/// require it accordingly.
		/// </summary>
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberQuoteDetails_MemberQuotes", "MemberQuotes")]
		[DataMember()]
		[XmlIgnore()]
		[SoapIgnore()]
		public Quote Quote
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Quote>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuotes").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Quote>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuotes").Value = value;
			}
		}
		
		/// <summary>
		/// Raw relationship reference to the quote. Assigning null is ignored rather than clearing
		/// it.
		/// </summary>
		[Browsable(false)]
		[DataMember]
		public EntityReference<Evolution.API.Quote> QuoteReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Quote>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuotes");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Quote>("Callator.FK_MemberQuoteDetails_MemberQuotes", "MemberQuotes", value);
				}
			}
		}
		/// <summary>
		/// The product behind ProductID. It supplies the default unit, the drop-ship setting, the
		/// type and the assembly items.
		/// </summary>
		[XmlIgnore()]
		[SoapIgnore()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductsContactQuoteDetail", "Products")]
		public Product Product
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductsContactQuoteDetail", "Products").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductsContactQuoteDetail", "Products").Value = value;
			}
		}

		[DataMember]
		[Browsable(false)]
		public EntityReference<Evolution.API.Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductsContactQuoteDetail", "Products");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductsContactQuoteDetail", "Products", value);
				}
			}
		}
		/// <summary>
		/// The selected unit. Its QuantityOfDefault is the factor used by DisplayCost and
		/// DisplayUnits.
		/// </summary>
		[DataMember()]
		[EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureQuoteDetail", "ProductUnitOfMeasure")]
		[SoapIgnore()]
		[XmlIgnore()]
		public ProductUnitOfMeasure UnitOfMeasure
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureQuoteDetail", "ProductUnitOfMeasure").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureQuoteDetail", "ProductUnitOfMeasure").Value = value;
			}
		}

		[DataMember]
		[Browsable(false)]
		public EntityReference<Evolution.API.ProductUnitOfMeasure> UnitOfMeasureReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureQuoteDetail", "ProductUnitOfMeasure");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureQuoteDetail", "ProductUnitOfMeasure", value);
				}
			}
		}
		/// <summary>
		/// Component lines of a kit or bill-of-materials line. UpdateKit creates, rescales and
		/// deletes them.
		/// </summary>
		[DataMember()]
		[SoapIgnore()]
		[XmlIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail1")]
		public EntityCollection<Evolution.API.QuoteDetail> ChildDetails
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail1");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail1", value);
				}
			}
		}
		/// <summary>
		/// The line this line is a component of. The second factory sets it.
		/// </summary>
		[DataMember()]
		[XmlIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail")]
		[SoapIgnore()]
		public QuoteDetail ParentDetail
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail").Value = value;
			}
		}
		
		[Browsable(false)]
		[DataMember]
		public EntityReference<Evolution.API.QuoteDetail> ParentDetailReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.QuoteDetail>("Callator.FK_MemberQuoteDetails_MemberQuoteDetails", "QuoteDetail", value);
				}
			}
		}
		/// <summary>
		/// The selected package. UpdateKit and Saving work with its key through PackageID.
		/// </summary>
		[DataMember()]
		[XmlIgnore()]
		[SoapIgnore()]
		[EdmRelationshipNavigationProperty("Callator", "ProductPackagingQuoteDetail", "ProductPackaging")]
		public ProductPackaging Package
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingQuoteDetail", "ProductPackaging").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingQuoteDetail", "ProductPackaging").Value = value;
			}
		}
		
		[Browsable(false)]
		[DataMember]
		public EntityReference<Evolution.API.ProductPackaging> PackageReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingQuoteDetail", "ProductPackaging");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingQuoteDetail", "ProductPackaging", value);
				}
			}
		}
	}
}
