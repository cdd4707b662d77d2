/*
 * Models one line of a bill as an Entity Framework entity whose scalar setters report their
 * changes to the object context's change tracker. Setters for cost, units, item, product, package,
 * tax selection and tax amounts call private hooks that look up a cost, recompute the two tax
 * amounts and ask the owning bill to refresh. The _Updating flag mutes those hooks during
 * multi-step assignments. Display properties translate between stored values, which are in base
 * currency per base unit, and the bill's exchange rate and chosen unit of measure. Factory methods
 * build lines, and Saving checks the line's rules before it is persisted.
 */
#pragma warning disable 1591

namespace Evolution.API {
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="BillDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BillDetail : CallatorObject, ICallatorObject {


        #region Primitive Properties

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Unlike the other setters, this one compares first, so assigning the current key
                // raises no change notifications; the blank-line factory sets a fresh Guid here.
                if (this._ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
    
        /// <summary>
        /// Plain tracked column with no hook; in this class only the full-column factory assigns
        /// it.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal Cost
        {
            get
            {
                return this._Cost;
            }
            set
            {
                this.ReportPropertyChanging("Cost");
                this._Cost = StructuralObject.SetValidValue(value, "Cost");
                this.ReportPropertyChanged("Cost");
                // The hook runs after the change has been reported and may replace _Cost through
                // the field, so a rounded value is stored without a second notification or a
                // second pass through this setter.
                this.OnCostChanged();
            }
        }
        private decimal _Cost;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Passing true lets SetValidValue accept null, matching the column's
                // IsNullable=true; Item below does the same.
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Item
        {
            get
            {
                return this._Item;
            }
            set
            {
                this.ReportPropertyChanging("Item");
                this._Item = StructuralObject.SetValidValue(value, true, "Item");
                this.ReportPropertyChanged("Item");
                // Choosing a free-text item clears the product, package and unit, and may pull a
                // prior cost and account for the same supplier and item.
                OnItemChanged();
            }
        }
        private string _Item;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public double Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                this.ReportPropertyChanging("Units");
                this._Units = StructuralObject.SetValidValue(value, "Units");
                this.ReportPropertyChanged("Units");
                // Units are kept in the product's base unit; the hook recomputes taxes because
                // Total is Cost times Units.
                OnUnitsChanged();
            }
        }
        private double _Units;
    
        /// <summary>
        /// Has no hook of its own; the product and item hooks and the factories fill it, and Saving
        /// rejects Guid.Empty here.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid AccountID
        {
            get
            {
                return this._AccountID;
            }
            set
            {
                this.ReportPropertyChanging("AccountID");
                this._AccountID = StructuralObject.SetValidValue(value, "AccountID");
                this.ReportPropertyChanged("AccountID");
            }
        }
        private global::System.Guid _AccountID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> DepartmentID
        {
            get
            {
                return this._DepartmentID;
            }
            set
            {
                this.ReportPropertyChanging("DepartmentID");
                this._DepartmentID = StructuralObject.SetValidValue(value, "DepartmentID");
                this.ReportPropertyChanged("DepartmentID");
            }
        }
        private Nullable<global::System.Guid> _DepartmentID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> CaseID
        {
            get
            {
                return this._CaseID;
            }
            set
            {
                this.ReportPropertyChanging("CaseID");
                this._CaseID = StructuralObject.SetValidValue(value, "CaseID");
                this.ReportPropertyChanged("CaseID");
            }
        }
        private Nullable<global::System.Guid> _CaseID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> Tax1Amount
        {
            get
            {
                return this._Tax1Amount;
            }
            set
            {
                this.ReportPropertyChanging("Tax1Amount");
                this._Tax1Amount = StructuralObject.SetValidValue(value, "Tax1Amount");
                this.ReportPropertyChanged("Tax1Amount");
                // Tax amounts are written by CalculateTaxes, CalculateTaxesInverse and
                // DisplayTax1, and each write passes through this hook, which refreshes the bill
                // unless _Updating is set.
                this.OnTax1AmountChanged();
            }
        }
        private Nullable<decimal> _Tax1Amount;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> Tax2Amount
        {
            get
            {
                return this._Tax2Amount;
            }
            set
            {
                this.ReportPropertyChanging("Tax2Amount");
                this._Tax2Amount = StructuralObject.SetValidValue(value, "Tax2Amount");
                this.ReportPropertyChanged("Tax2Amount");
                this.OnTax2AmountChanged();
            }
        }
        private Nullable<decimal> _Tax2Amount;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte Taxes
        {
            get
            {
                return this._Taxes;
            }
            set
            {
                this.ReportPropertyChanging("Taxes");
                this._Taxes = StructuralObject.SetValidValue(value, "Taxes");
                this.ReportPropertyChanged("Taxes");
                // Taxes selects which of the bill's two sales taxes apply: 0 none, 1 the first, 2
                // the second, 3 both, as read by both tax methods.
                this.OnTaxesChanged();
            }
        }
        private byte _Taxes;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ProductID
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
                // Picking a product resets the account and unit of measure and looks up a cost
                // before taxes are recomputed.
                this.OnProductIDChanged();
            }
        }
        private Nullable<global::System.Guid> _ProductID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid BillID
        {
            get
            {
                return this._BillID;
            }
            set
            {
                this.ReportPropertyChanging("BillID");
                // Scalar key of the owning bill; the blank-line factory sets the Bill navigation
                // property instead of this column.
                this._BillID = StructuralObject.SetValidValue(value, "BillID");
                this.ReportPropertyChanged("BillID");
            }
        }
        private global::System.Guid _BillID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> UnitOfMeasureID
        {
            get
            {
                return this._UnitOfMeasureID;
            }
            set
            {
                this.ReportPropertyChanging("UnitOfMeasureID");
                // Has no hook, so changing the unit by itself neither reprices nor re-taxes the
                // line.
                this._UnitOfMeasureID = StructuralObject.SetValidValue(value, "UnitOfMeasureID");
                this.ReportPropertyChanged("UnitOfMeasureID");
            }
        }
        private Nullable<global::System.Guid> _UnitOfMeasureID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ShipmentManifestID
        {
            get
            {
                return this._ShipmentManifestID;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentManifestID");
                this._ShipmentManifestID = StructuralObject.SetValidValue(value, "ShipmentManifestID");
                this.ReportPropertyChanged("ShipmentManifestID");
            }
        }
        private Nullable<global::System.Guid> _ShipmentManifestID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ResponsibleUserID
        {
            get
            {
                return this._ResponsibleUserID;
            }
            set
            {
                this.ReportPropertyChanging("ResponsibleUserID");
                this._ResponsibleUserID = StructuralObject.SetValidValue(value, "ResponsibleUserID");
                this.ReportPropertyChanged("ResponsibleUserID");
            }
        }
        private Nullable<global::System.Guid> _ResponsibleUserID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // A package change reprices the line, since manifest and supplier costs are
                // matched on PackageID.
                this.OnPackageIDChanged();
            }
        }
        private Nullable<global::System.Guid> _PackageID;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> InventoryLocationID
        {
            get
            {
                return this._InventoryLocationID;
            }
            set
            {
                this.ReportPropertyChanging("InventoryLocationID");
                this._InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
                this.ReportPropertyChanged("InventoryLocationID");
            }
        }
        private Nullable<global::System.Guid> _InventoryLocationID;

        #endregion

        /// <summary>
        /// Order matters here: the unit of measure is set before UpdateCost because the DisplayCost
        /// setter it uses divides by the unit's QuantityOfDefault, and taxes come after the cost
        /// because they are computed from Total.
        /// </summary>
        private void OnProductIDChanged() {
            // Every hook returns at once while _Updating is set, which lets factories and the item
            // hook assign several columns without each assignment re-pricing or re-taxing the
            // line.
            if (_Updating) return;
            // Product lines are posted to the division's inventory liability account when it has
            // one; otherwise the current AccountID is kept.
            if (((this.Bill.CompanyDivision != null) && this.Bill.CompanyDivision.InventoryLiabilityAccountID.HasValue))
                AccountID = this.Bill.CompanyDivision.InventoryLiabilityAccountID.Value;
            // Falls back to no unit of measure, so display values then equal the stored base-unit
            // values.
            if (((this.Product != null) && this.Product.DefaultPurchaseProductUOMID.HasValue))
                UnitOfMeasureID = this.Product.DefaultPurchaseProductUOMID;
            else
                UnitOfMeasureID = default(Nullable<Guid>);
            // UpdateCost assigns DisplayCost, whose Cost setter already rounds and recomputes
            // taxes; the explicit CalculateTaxes also covers the case where UpdateCost returns
            // early because Product is null.
            UpdateCost();
            CalculateTaxes();
            this.Bill.Refresh();
        }

        private void OnPackageIDChanged() {
            if (_Updating) return;
            UpdateCost();
            CalculateTaxes();
            this.Bill.Refresh();
        }

        /// <summary>
        /// Switches the line to a free-text item and copies the cost and account from that
        /// supplier's most recent bill line with the same item text, if one exists.
        /// </summary>
        private void OnItemChanged() {
            if (_Updating) return;
            try {
                // The flag mutes the ProductID and PackageID hooks below, so clearing them does
                // not trigger a cost lookup or a tax pass.
                _Updating = true;
                this.ProductID = (Guid?) null;
                this.PackageID = (Guid?) null;
                this.UnitOfMeasureID = (Guid?) null;
                // Lines are matched on the bill's ContactID and the exact Item text and ordered by
                // bill date, newest first; only Cost and AccountID are projected, and
                // FirstOrDefault yields null when no earlier line matches.
                var UpdateCostBD = DataContext.BillDetailSet.Where(bd => ((bd.Bill.ContactID == this.Bill.ContactID) && (bd.Item == this.Item))).OrderByDescending( bd => bd.Bill.Date).Select(bd => new {
                    Cost = bd.Cost,
                    AccountID = bd.AccountID
                }).FirstOrDefault();
                if ((UpdateCostBD != null)) {
                    // The fields are written directly, bypassing the setters, so the copied values
                    // raise no change notification and skip the cost rounding hook.
                    _Cost = UpdateCostBD.Cost;
                    _AccountID = UpdateCostBD.AccountID;
                }
            }
            finally {
                // The flag is cleared before CalculateTaxes, which would otherwise return at once;
                // being in finally, both steps run even if the query throws.
                _Updating = false;
                CalculateTaxes();
            }
            this.Bill.Refresh();
        }

        /// <summary>
        /// Switching the tax selection only changes the tax amounts, so the cost is left alone.
        /// </summary>
        private void OnTaxesChanged() {
            if (_Updating) return;
            CalculateTaxes();
            this.Bill.Refresh();
        }

        /// <summary>
        /// Rounds the cost to the division's display decimal places and recomputes taxes; without a
        /// company division no rounding is done.
        /// </summary>
        private void OnCostChanged() {
            if (_Updating) return;
            // Example: with 2 display places, 10.125 differs from its rounded value 10.13
            // (midpoints go away from zero), so _Cost becomes 10.13, while 10.12 is left as is.
            if ((this.Bill.CompanyDivision != null) && (_Cost
                        != Math.Round(_Cost, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero)))
                _Cost = Math.Round(_Cost, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
            CalculateTaxes();
            this.Bill.Refresh();
        }

        private void OnUnitsChanged() {
            if (_Updating) return;
            CalculateTaxes();
            this.Bill.Refresh();
        }

        /// <summary>
        /// A direct tax amount edit changes neither the cost nor the other tax, so only the bill is
        /// refreshed.
        /// </summary>
        private void OnTax1AmountChanged() {
            if (_Updating) return;
            this.Bill.Refresh();
        }

        private void OnTax2AmountChanged() {
            if (_Updating) return;
            this.Bill.Refresh();
        }

        /// <summary>
        /// Shows the stored base-currency, base-unit cost in the bill's currency per chosen unit.
        /// Example: Cost 2.00, ExchangeRate 1.25 and a unit with QuantityOfDefault 12 give 2.00 /
        /// 1.25 * 12 = 19.20.
        /// </summary>
        public decimal DisplayCost { 
            get {
                // Without an attached bill there is no exchange rate, so the raw stored cost is
                // returned.
                if ((this.Bill == null)) return Cost;
                else if ((this.UnitOfMeasure != null))
                    return ((decimal)(Caltanex.ConvertEx.ToDecimal(Cost) / Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate)) * Caltanex.ConvertEx.ToDecimal(this.UnitOfMeasure.QuantityOfDefault));
                else
                    return ((decimal)(Caltanex.ConvertEx.ToDecimal(Cost) / Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate)));
            } set {
                // Reverses the getter: 19.20 * 1.25 / 12 stores 2.00. Assigning Cost runs its
                // hook, so the result is rounded to display places and taxes are recomputed unless
                // _Updating is set.
                if ((this.UnitOfMeasure != null))
                    Cost = (decimal)((Caltanex.ConvertEx.ToDecimal(value) * Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate)) / Caltanex.ConvertEx.ToDecimal(this.UnitOfMeasure.QuantityOfDefault));
                else
                    Cost = (decimal)(Caltanex.ConvertEx.ToDecimal(value) * Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate));
            }
        }

        /// <summary>
        /// Converts stored base units to the chosen unit: 24 base units with QuantityOfDefault 12
        /// show as 2, and setting 2 stores 24.
        /// </summary>
        public double DisplayUnits { 
            get {
                if ((this.UnitOfMeasure != null))
                    return (Units / this.UnitOfMeasure.QuantityOfDefault);
                else
                    return Units;
            } set {
                if ((this.UnitOfMeasure != null))
                    Units = (value * this.UnitOfMeasure.QuantityOfDefault);
                else
                    Units = value;
            }
        }

        /// <summary>
        /// Line total in base currency and base units, so neither unit of measure nor exchange rate
        /// appears; Units, a double, is converted to decimal for the product.
        /// </summary>
        public decimal Total { 
            get {
                return (decimal)(Cost * Caltanex.ConvertEx.ToDecimal(Units));
            }
        }

        /// <summary>
        /// DisplayCost is scaled per chosen unit, so it is multiplied by DisplayUnits, which is
        /// also in chosen units.
        /// </summary>
        public decimal DisplayTotal { 
            get {
                // Equals Total divided by the exchange rate: with Cost 2.00, Units 24, rate 1.25
                // and a 12-unit measure, 19.20 * 2 = 38.40, which is 48.00 / 1.25.
                return (decimal)(DisplayCost * Caltanex.ConvertEx.ToDecimal(DisplayUnits));
            }
        }

        /// <summary>
        /// The setter converts the line total into base currency before handing the value to
        /// TaxInclusive; being a total, it is not scaled by the unit of measure.
        /// </summary>
        public decimal DisplayTaxinclusive { 
            get {
                // Net display total plus both taxes, each of which is already divided by the
                // exchange rate.
                return DisplayTotal + DisplayTax1 + DisplayTax2;
            } set {
                TaxInclusive = Caltanex.ConvertEx.ToDecimal(value) * Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate);
            }
        }

        /// <summary>
        /// Line cost to be expensed: Total plus only those taxes whose sales tax is flagged
        /// Expense. Example: Total 100.00, an expensed Tax1Amount of 5.00 and a non-expensed
        /// Tax2Amount of 8.00 give 105.00.
        /// </summary>
        public decimal ExpenseTaxInclusive { 
            get {
                var tc = Total;
                if (((this.Bill.SalesTax1 != null) && this.Bill.SalesTax1.Expense))
                    tc = tc + Caltanex.ConvertEx.ToDecimal(Tax1Amount);
                if (((this.Bill.SalesTax2 != null) && this.Bill.SalesTax2.Expense))
                    tc = tc + Caltanex.ConvertEx.ToDecimal(Tax2Amount);
                return tc;
            }
        }

        /// <summary>
        /// Gross amount in base currency; the setter works backward from a gross figure to tax
        /// amounts and a unit cost.
        /// </summary>
        public decimal TaxInclusive { 
            get {
                return Total + Caltanex.ConvertEx.ToDecimal(Tax1Amount) + Caltanex.ConvertEx.ToDecimal(Tax2Amount);
            } set {
                // Taxes are derived from the gross figure first because the cost below is what
                // remains after subtracting them.
                CalculateTaxesInverse(value);
                try {
                    // The flag keeps the Cost hook from rounding the cost and recomputing taxes
                    // forward, which would replace the amounts just derived.
                    _Updating = true;
                    // Example: a gross of 113.00 with 13.00 of tax on 2 units stores a Cost of
                    // 50.00.
                    Cost = (decimal)((value - Caltanex.ConvertEx.ToDecimal(Tax1Amount) - Caltanex.ConvertEx.ToDecimal(Tax2Amount)) / Caltanex.ConvertEx.ToDecimal(Units));
                }
                finally {
                    _Updating = false;
                }
                // Refreshed here because the Cost hook was muted for the assignment above.
                this.Bill.Refresh();
            }
        }

        /// <summary>
        /// Tax1Amount is stored in base currency; this reads and writes it in the bill's currency,
        /// so 5.00 at rate 1.25 displays as 4.00. DisplayTax2 below does the same for the second
        /// tax.
        /// </summary>
        public decimal DisplayTax1 { 
            get {
                return Caltanex.ConvertEx.ToDecimal(Tax1Amount) / Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate);
            } set {
                Tax1Amount = value * Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate);
            }
        }

        public decimal DisplayTax2 { 
            get {
                return Caltanex.ConvertEx.ToDecimal(Tax2Amount) / Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate);
            } set {
                Tax2Amount = value * Caltanex.ConvertEx.ToDecimal(this.Bill.ExchangeRate);
            }
        }

        /// <summary>
        /// Backs the tax amounts out of a tax-inclusive figure instead of adding them to a net one.
        /// Each rate is first rounded to 4 places and a single tax is Amount - Amount / (1 + rate),
        /// rounded to the division's display places. Example: Amount 113.00 at a 0.13 rate gives
        /// 113.00 - 100.00 = 13.00. It does nothing while _Updating is set or when the bill has no
        /// company division, so the existing tax amounts are kept.
        /// </summary>
        internal void CalculateTaxesInverse(decimal Amount) {
            // Without a company division there is no address for the rate lookup and no display
            // places for rounding, so the current amounts are kept.
            if (_Updating || this.Bill.CompanyDivision == null) return;
            // Each case writes both amounts and zeroes the tax that is not selected; a Taxes value
            // outside 0 to 3 matches no case and changes nothing.
            switch (_Taxes) {
                case 0:
                    Tax1Amount = (decimal)0;
                    Tax2Amount = (decimal)0;
                    break;
                case 1:
                    if (this.Bill.SalesTax1 != null) {
                        // With no first tax on the bill, the amount becomes zero instead of being
                        // derived.
                        Tax1Amount = Math.Round(Amount - (Amount / (1.00m + Math.Round(Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax1.GetTaxRate(this.Bill.CompanyDivision.Address)), 4, MidpointRounding.AwayFromZero))), this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                    else {
                        Tax1Amount = (decimal)0;
                    }
                    Tax2Amount = (decimal)0;
                    break;
                case 2:
                    if (this.Bill.SalesTax2 != null) {
                        Tax2Amount = Math.Round(Amount - (Amount / (1.00m + Math.Round(Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax2.GetTaxRate(this.Bill.CompanyDivision.Address)), 4, MidpointRounding.AwayFromZero))), this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                    else {
                        Tax2Amount = (decimal)0;
                    }
                    Tax1Amount = (decimal)0;
                    break;
                // With both taxes, the net is Amount / (1 + rate1 + rate2) and each tax is its
                // rate applied to that net. Example: 113.00 at 0.05 and 0.08 gives 5.00
                // and 8.00.
                case 3:
                    var rate1 = (this.Bill.SalesTax1 != null) ? Math.Round(Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax1.GetTaxRate(this.Bill.CompanyDivision.Address)), 4, MidpointRounding.AwayFromZero) : 0.00m;
                    var rate2 = (this.Bill.SalesTax2 != null) ? Math.Round(Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax2.GetTaxRate(this.Bill.CompanyDivision.Address)), 4, MidpointRounding.AwayFromZero) : 0.00m;
                    var net = Amount / (1.00m + rate1 + rate2);
                    if (this.Bill.SalesTax1 != null) {
                        Tax1Amount = Math.Round(net * rate1, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                    else {
                        Tax1Amount = (decimal)0;
                    }
                    if (this.Bill.SalesTax2 != null) {
                        Tax2Amount = Math.Round(net * rate2, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                    }
                    else {
                        Tax2Amount = (decimal)0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Computes taxes forward from Total: each selected tax is Total times its rate, then
        /// rounded by that tax's RoundTo5s mode. Example: Total 100.00 at a 0.05 rate gives 5.00.
        /// It returns early while _Updating is set or when the bill has no company division.
        /// </summary>
        internal void CalculateTaxes() {
            if (_Updating || this.Bill.CompanyDivision == null) return;
            // Unselected taxes stay at zero, and the rounding step below writes that zero into the
            // stored amount.
            var tax1 = 0.0m;
            var tax2 = 0.0m;
            switch (_Taxes) {
                case 0:
                    break;
                case 1:
                    if (this.Bill.SalesTax1 != null) {
                        // Unlike CalculateTaxesInverse, the rate is used as returned, without
                        // rounding to 4 places first.
                        tax1 = (decimal)((Total * (Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax1.GetTaxRate(this.Bill.CompanyDivision.Address)))));
                    }
                    break;
                case 2:
                    if (this.Bill.SalesTax2 != null) {
                        tax2 = (decimal)((Total * (Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax2.GetTaxRate(this.Bill.CompanyDivision.Address)))));
                    }
                    break;
                case 3:
                    if (this.Bill.SalesTax1 != null) {
                        tax1 = (decimal)((Total * (Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax1.GetTaxRate(this.Bill.CompanyDivision.Address)))));
                    }
                    if (this.Bill.SalesTax2 != null) {
                        tax2 = (decimal)((Total * (Caltanex.ConvertEx.ToDecimal(this.Bill.SalesTax2.GetTaxRate(this.Bill.CompanyDivision.Address)))));
                    }
                    break;
            }
            // The rounding step runs whenever the bill has this tax, whatever Taxes selects; when
            // the bill lacks it, Tax1Amount is left untouched.
            if (this.Bill.SalesTax1 != null) {
                // RoundTo5s modes, shown for 6.4312 at 2 display places: 0 rounds to display
                // places, giving 6.43; 1 truncates to hundredths, 6.43; 2 rounds up to hundredths,
                // 6.44; 3 rounds to tenths away from zero, 6.4. Other values leave the amount
                // unchanged.
                switch (this.Bill.SalesTax1.RoundTo5s) {
                    case 0:
                        Tax1Amount = Math.Round(tax1, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                        break;
                    case 1:
                        // Modes 1 to 3 work in fixed hundredths or tenths, not in the division's
                        // display places.
                        Tax1Amount = (decimal)(Math.Truncate(tax1 * ((decimal)100))
                                    / ((decimal)100));
                        break;
                    case 2:
                        Tax1Amount = (decimal)(Math.Ceiling(tax1 * ((decimal)100))
                                    / ((decimal)100));
                        break;
                    case 3:
                        Tax1Amount = (decimal)(Math.Round(tax1 * ((decimal)10), 0, MidpointRounding.AwayFromZero)
                                    / ((decimal)10));
                        break;
                }
            }
            // Same rounding rules for the second tax, driven by the second sales tax's own mode.
            if (this.Bill.SalesTax2 != null) {
                switch (this.Bill.SalesTax2.RoundTo5s) {
                    case 0:
                        Tax2Amount = Math.Round(tax2, this.Bill.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);
                        break;
                    case 1:
                        Tax2Amount = (decimal)(Math.Truncate(tax2 * ((decimal)100))
                                    / ((decimal)100));
                        break;
                    case 2:
                        Tax2Amount = (decimal)(Math.Ceiling(tax2 * ((decimal)100))
                                    / ((decimal)100));
                        break;
                    case 3:
                        Tax2Amount = (decimal)(Math.Round(tax2 * ((decimal)10), 0, MidpointRounding.AwayFromZero)
                                    / ((decimal)10));
                        break;
                }
            }
        }

        /// <summary>
        /// Finds a unit cost for the selected product from the first source that matches: this
        /// bill's shipment manifest, then the price from the bill's supplier, then a nonzero
        /// package cost, then the product's own cost. Each result is assigned through DisplayCost,
        /// so it is converted by the bill's exchange rate and unit of measure.
        /// </summary>
        private void UpdateCost() {
            // Free-text lines have no product, so the current cost is kept.
            if (_Updating || this.Product == null) return;
            if (this.Bill.ShipmentID != null) {
                // A manifest matches on shipment and product, and its package must equal this
                // line's package, with two missing packages counting as equal.
                var exists = DataContext.ShipmentManifest.Where(sm => ((sm.Shipment.ID == this.Bill.ShipmentID.Value) 
                                    && (sm.Product.ID == this.ProductID.Value) 
                                    && (((sm.PackageID == null) 
                                    && (this.PackageID == null)) 
                                    || (sm.PackageID == this.PackageID)))).Select(sm => new
                                    {
                                        Cost = sm.Cost,
                                        ExchangeRate = sm.Shipment.PurchaseOrder.ExchangeRate
                                    }).FirstOrDefault();
                if ((exists != null)) {
                    // The manifest cost is divided by its purchase order's exchange rate before
                    // the DisplayCost setter multiplies by the bill's rate. Example: a manifest
                    // cost of 12.50 at rate 1.25 gives 10.00; with a bill rate of 1.25 and no unit
                    // of measure, the stored Cost is 12.50 again.
                    DisplayCost = (decimal)((Caltanex.ConvertEx.ToDecimal(exists.Cost)
                                / Caltanex.ConvertEx.ToDecimal(exists.ExchangeRate)));
                    return;
                }
            }
            if (this.Bill.Contact != null) {
                // Supplier prices come from the product's Suppliers, filtered by the bill's
                // ContactID and the same package rule as the manifest lookup.
                var DefCost = this.Product.Suppliers.Where(ps => ((ps.Supplier.ID == this.Bill.ContactID) 
                                    && ((!ps.PackageID.HasValue 
                                    && !this.PackageID.HasValue) 
                                    || (ps.PackageID == this.PackageID)))).Select(ps => new
                                    {
                                        Cost = ps.Cost
                                    }).FirstOrDefault();
                if ((DefCost != null)) {
                    DisplayCost = DefCost.Cost;
                    return;
                }
            }
            if (this.PackageID.HasValue) {
                // A zero package cost counts as unset and falls through to the product cost.
                if ((this.Package.Cost != 0.0m)) {
                    DisplayCost = this.Package.Cost;
                    return;
                }
            }
            // Last resort, reached also when the bill has no shipment, no contact or no supplier
            // match.
            DisplayCost = this.Product.Cost;
        }

        /// <summary>
        /// There are no comments for BillDetail in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_Products", "Product")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberBillDetails_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberBillDetails_Products", "Product").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.FK_MemberBillDetails_Products", "Product");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place; the other
                // Reference setters below follow the same rule.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.FK_MemberBillDetails_Products", "Product", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for BillDetail in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_MemberBills", "Bill")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public Bill Bill
        {
            get
            {
                // The hooks read Bill for its division, tax setup, exchange rate and refresh, so
                // they need an attached bill whenever _Updating is clear.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bill>("Callator.FK_MemberBillDetails_MemberBills", "Bill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bill>("Callator.FK_MemberBillDetails_MemberBills", "Bill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Bill> BillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bill>("Callator.FK_MemberBillDetails_MemberBills", "Bill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bill>("Callator.FK_MemberBillDetails_MemberBills", "Bill", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for BillDetail in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountBillDetail", "CompanyDivisionAccount")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public CompanyDivisionAccount Account
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBillDetail", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBillDetail", "CompanyDivisionAccount").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBillDetail", "CompanyDivisionAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountBillDetail", "CompanyDivisionAccount", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for BillDetail in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductUnitOfMeasureBillDetail", "ProductUnitOfMeasure")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ProductUnitOfMeasure UnitOfMeasure
        {
            get
            {
                // Its QuantityOfDefault scales DisplayCost and DisplayUnits; when no unit is
                // attached, both show base values.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureBillDetail", "ProductUnitOfMeasure").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureBillDetail", "ProductUnitOfMeasure").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProductUnitOfMeasure> UnitOfMeasureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureBillDetail", "ProductUnitOfMeasure");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureBillDetail", "ProductUnitOfMeasure", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for ShipmentManifest in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ShipmentManifestBillDetail", "ShipmentManifest")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ShipmentManifest ShipmentManifest
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestBillDetail", "ShipmentManifest").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestBillDetail", "ShipmentManifest").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShipmentManifest> ShipmentManifestReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShipmentManifest>("Callator.ShipmentManifestBillDetail", "ShipmentManifest");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShipmentManifest>("Callator.ShipmentManifestBillDetail", "ShipmentManifest", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for ProductPackaging in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductPackagingBillDetail", "ProductPackaging")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public ProductPackaging Package
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingBillDetail", "ProductPackaging").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingBillDetail", "ProductPackaging").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProductPackaging> PackageReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingBillDetail", "ProductPackaging");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingBillDetail", "ProductPackaging", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberBillDetails_InventoryLocations", "InventoryLocation")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public InventoryLocation InventoryLocation
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberBillDetails_InventoryLocations", "InventoryLocation").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberBillDetails_InventoryLocations", "InventoryLocation").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<InventoryLocation> InventoryLocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.FK_MemberBillDetails_InventoryLocations", "InventoryLocation");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.FK_MemberBillDetails_InventoryLocations", "InventoryLocation", value);
                }
            }
        }

        #region Factory Method
    
        /// <summary>
        /// Create a new BillDetail object.
        /// </summary>
        public static BillDetail CreateBillDetail(Bill bill) {
            // Builds a blank line for an existing bill and adds it to that bill's DataContext.
            BillDetail billDetail = new BillDetail();
            billDetail.ID = Guid.NewGuid();
            // The defaults give a zero-cost, untaxed line of one unit, so Total starts at zero.
            billDetail.Cost = (decimal)0;
            billDetail.Description = string.Empty;
            billDetail.Item = null;
            billDetail.Tax1Amount = (decimal)0;
            billDetail.Tax2Amount = (decimal)0;
            billDetail.Taxes = 0;
            billDetail.Units = 1;
            // The bill is attached after the scalar defaults, and the line is added to the context
            // before _Updating is cleared; clearing it last turns the hooks on for later edits.
            billDetail.Bill = bill;
            bill.DataContext.AddToBillDetailSet(billDetail);
            billDetail._Updating = false;
            return billDetail;
        }


        /// <summary>
        /// Create a new BillDetail object.
        /// </summary>
        public static BillDetail CreateBillDetail(Bill bill, ShipmentManifest sm) {
            // Builds a line from a received shipment manifest, reusing the blank-line factory and
            // then copying product, package, units, cost and account.
            var billDetail = CreateBillDetail(bill);
            // With the flag set, the product and package assignments neither look up a cost nor
            // change the account and unit, and Cost is not rounded; no tax pass runs, so the line
            // keeps Taxes 0 and zero tax amounts.
            billDetail._Updating = true;
            billDetail.ProductID = sm.ProductID;
            billDetail.PackageID = sm.PackageID;
            billDetail.Units = sm.Units;
            // A manifest tied to a purchase order line takes that line's cost, case and inventory
            // location; otherwise the manifest's own cost is used.
            if (sm.PurchaseOrderDetailID.HasValue) {
				billDetail.Cost = sm.PurchaseOrderDetail.Cost;
				billDetail.CaseID = sm.PurchaseOrderDetail.CaseID;
				// Written through the field, so no change is reported for the inventory location.
				billDetail._InventoryLocationID = sm.PurchaseOrderDetail.InventoryLocationID;
            }
            else {
				billDetail.Cost = sm.Cost;
            }
            // Drop-shipped goods post to the product's COGS account for the bill's division when
            // one is set up; other goods post to the division's inventory liability account.
            if (sm.DropShipped) {
                var rv1 = bill.DataContext.ProductAccounting.Where(accounting => ((accounting.Product.ID == sm.ProductID) 
                                    && (accounting.CompanyDivisionID == bill.CompanyDivisionID))).FirstOrDefault();
                if (rv1 != null && rv1.COGSAccountID.HasValue) billDetail.AccountID = rv1.COGSAccountID.Value;
                // A drop-shipped line without a case takes the ContactID of the shipment's sales
                // order.
                if (!billDetail.CaseID.HasValue && sm.Shipment.SalesOrderID.HasValue) billDetail.CaseID = sm.Shipment.SalesOrder.ContactID;
            }
            else if (bill.CompanyDivision != null && bill.CompanyDivision.InventoryLiabilityAccountID.HasValue) 
                billDetail.AccountID = bill.CompanyDivision.InventoryLiabilityAccountID.Value;

            billDetail.ShipmentManifestID = sm.ID;
            billDetail._Updating = false;
            // The flag is cleared first so that later edits run the hooks again; the bill is then
            // refreshed once for all the copied values.
            billDetail.Bill.Refresh();
            return billDetail;
        }

        /// <summary>
        /// Create a new BillDetail object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="cost">Initial value of the Cost property.</param>
        /// <param name="units">Initial value of the Units property.</param>
        /// <param name="accountID">Initial value of the AccountID property.</param>
        /// <param name="taxes">Initial value of the Taxes property.</param>
        /// <param name="billID">Initial value of the BillID property.</param>
        public static BillDetail CreateBillDetail(global::System.Guid id, global::System.DateTime modified, decimal cost, double units, global::System.Guid accountID, byte taxes, global::System.Guid billID)
        {
            // Sets only the required columns through their setters; it neither attaches a bill nor
            // adds the line to a context, and it leaves _Updating untouched.
            BillDetail billDetail = new BillDetail();
            billDetail.ID = id;
            billDetail.Modified = modified;
            billDetail.Cost = cost;
            billDetail.Units = units;
            billDetail.AccountID = accountID;
            billDetail.Taxes = taxes;
            billDetail.BillID = billID;
            return billDetail;
        }

        #endregion
  
        #region ICallatorObject Methods
        /// <summary>
        /// Nothing is recomputed on the line itself; the hooks call the bill's Refresh, not this
        /// method.
        /// </summary>
        public override void Refresh()
        {
        }
        /// <summary>
        /// Checks every rule instead of stopping at the first, records each failure with AddError
        /// under a property name, and returns Invalid if any rule failed.
        /// </summary>
        public override ValidationResults Saving()
        {
            ValidationResults rv = ValidationResults.Valid;
            // Guid.Empty means no account was chosen; the blank-line factory leaves AccountID at
            // that value.
            if (AccountID == Guid.Empty)
            {
                AddError("AccountID", "Please select an account");
                rv = ValidationResults.Invalid;
            }
            if (Cost < 0)
            {
                // Reported under DisplayCost although the stored Cost is checked; a zero cost
                // passes.
                AddError("DisplayCost", "You cannot enter a negative line amount");
                rv = ValidationResults.Invalid;
            }
            if (Units < 0)
            {
                AddError("Units", "You cannot enter a negative unit amount");
                rv = ValidationResults.Invalid;
            }

            // A line needs either a product or an item text; the error is added under both
            // properties so each field carries the message.
            if (!ProductID.HasValue && Caltanex.Validation.Empty(Item))
            {
                AddError("ProductID", "You must enter a product or an item");
                AddError("Item", "You must enter a product or an item");
                rv = ValidationResults.Invalid;
            }
            // A product with a matrix whose MinProducts and MaxProducts are both zero requires a
            // package on the line.
            if (Product != null && Product.Matricies.Any(m => m.MinProducts==0 && m.MaxProducts==0) && !PackageID.HasValue)
            {
                AddError("PackageID", "The selected product requires that a Matrix Type be selected.");
                rv = ValidationResults.Invalid;
            }
            return rv;

        }
        /// <summary>
        /// Nothing follows a save for a line, so it reports success unconditionally.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        #endregion
    }
}
#pragma warning restore 1591
