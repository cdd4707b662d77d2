/*
 * Keeps one invoice line consistent with its invoice, its stock and its kit parts as its values
 * change. The setters for Units, Cost, DropShip, ProductID, UnitOfMeasureID, WarehouseID and
 * PackageID report the change and then call a matching hook. Depending on the property, the hook
 * picks an inventory location, rebuilds child lines for kits and bills of materials, and asks the
 * invoice to update costs and refresh its totals. The _Updating flag is the guard they share:
 * while it is set the hooks return at once. That is how the factory methods copy values from
 * templates, shipment manifests and order details without setting off those cascades. Display
 * properties convert the stored cost, discount, tax and units by the invoice's exchange rate and
 * the selected unit of measure. Saving checks the line before it is stored, and adds warehouse,
 * accounting and serial-number checks once the invoice is complete.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using Caltanex;
using Evolution.API.Accounting;
using Caltanex.Text;

using System.Data;

namespace Evolution.API
{
    /// <summary>
    /// Each hooked setter reports the change first, so its hook sees the new value. The hooks then
    /// call into the Invoice through UpdateCosts, Refresh, RaiseDropShipChanged or
    /// OnDetailWarehouseIDChanged. Most of them skip those invoice calls when Invoice is null.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "Callator", Name = "InvoiceDetail")]
    public class InvoiceDetail : CallatorObject, IARObjectDetail, IEntityWithRelationships, ICallatorObject
    {
        /// <summary>
        /// Backing fields for the mapped columns. The factory methods write several of them
        /// directly, which bypasses both the change notifications and the hooks.
        /// </summary>
        private Guid _ID;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private DateTime? _ShipDate;
        private string _ShippingReferenceNo;
        private DateTime _Date;
        /// <summary>
        /// Quantity in the product's default unit. DisplayUnits divides it by the selected unit's
        /// QuantityOfDefault.
        /// </summary>
        private double _Units;
        /// <summary>
        /// Price per default unit, before conversion by the invoice exchange rate. Total multiplies
        /// it by Units, and OnCostChanged rounds it to the company division's display decimals.
        /// </summary>
        private decimal _Cost;
        private decimal _Discount;
        private Guid? _ShipmentID;
        private Guid? _OrderID;
        private Guid? _AppointmentID;
        private string _CustomerModelNo;
        /// <summary>
        /// Saving requires serials only for Units minus this amount. The shipment manifest factory
        /// sets it equal to Units.
        /// </summary>
        private double _InventoryRemoved;
        private string _Note;
        private Guid? _MemberBillingCycleID;
        private Guid? _ProjectID;
        private bool _DropShip;
        private Guid? _ServiceProductID;
        /// <summary>
        /// Nullable tax amounts. Every total and display property reads a null as zero.
        /// </summary>
        private decimal? _Tax1;
        private decimal? _Tax2;
        private bool? _Printed;
        /// <summary>
        /// Set when Cost changes with hooks active and by the shipment and order factories. It is
        /// cleared when the product or package changes.
        /// </summary>
        private bool _PriceModified;
        private bool _PrintLine;
        private string _ImporterSourcePurchaseRef;
        /// <summary>
        /// Scalar key behind ParentDetail. Kit and bill-of-materials child lines point at their
        /// parent through it.
        /// </summary>
        private Guid? _ParentDetailID;
        private Guid _InvoiceID;
        private Guid _ProductID;
        private Guid? _UnitOfMeasureID;
        private Guid? _WarehouseID;
        private Guid? _OrderDetailID;
        private Guid? _POSTableSeatID;
        private Guid? _PackageID;
        private Guid? _InventoryLocationID;

        /// <summary>
        /// Tells the invoice that this line's drop ship flag changed. It does nothing without an
        /// invoice or while _Updating is set, for example when OnProductIDChanged copies the flag
        /// is not the case because the flag is already cleared there.
        /// </summary>
        private void OnDropShipChanged() {
            if (Invoice == null)
                return;

            if (_Updating)
                return;

            Invoice.RaiseDropShipChanged();
        }
        /// <summary>
        /// A unit change only asks the invoice to update costs. Unlike the product, package and
        /// units hooks, it does not reassign the location, rebuild kit lines or refresh totals.
        /// </summary>
        private void OnUnitOfMeasureIDChanged() {
            if (_Updating || Invoice == null)
                return;

            Invoice.UpdateCosts();
        }
        /// <summary>
        /// Picks an inventory location that can still supply Units for this line's product,
        /// warehouse and package, after subtracting what is already on order. The current location
        /// is kept if it fits; otherwise the earliest-expiring location with enough free stock is
        /// used. If none fits, the location is cleared.
        /// </summary>
        internal void AutoAssignInventoryLocation() {
            if (_Updating)
                return;

            try {
                // The flag stays set for the whole search, so any hook reached from here returns
                // at once. The finally block clears it even when a query throws.
                _Updating = true;

                // With no product, the current location is left as it was.
                if (Product != null) {
                    Guid? locationID = null;

                    // The line's own warehouse wins, and the invoice's warehouse is used when the
                    // line has none. The explicit both-null test lets a missing package match
                    // inventory that has no package, which a plain equality against a null
                    // parameter may not do in the generated SQL.
                    Guid? InventoryID = (from inv in DataContext.Inventory
                                            where inv.ProductID == ProductID &&
                                                  inv.WarehouseID == (WarehouseID.HasValue ? WarehouseID : Invoice.WarehouseID) &&
                                                  ((inv.PackageID == null && PackageID == null) || inv.PackageID == PackageID)
                                            select inv.ID).FirstOrDefault();

                    if (InventoryID != null) {

                        // First checks whether any unexpired location exists, meaning one with no
                        // expiry or one expiring after the current UTC time. The list below is
                        // built only when there is one.
                        if ((from loc in DataContext.InventoryLocationSet
                             where loc.Inventory.ID == InventoryID &&
                                   (loc.ExpiresOn == null || loc.ExpiresOn > DateTime.UtcNow)
                             select loc.ID).Any()) {

                            var locs = (from loc in DataContext.InventoryLocationSet
                                        where loc.Inventory.ID == InventoryID &&
                                              (loc.ExpiresOn == null || loc.ExpiresOn > DateTime.UtcNow)
                                        select new InventoryLocationQuantityOnOrder {
                                            // OnOrder starts at 0 in the query. It is filled in
                                            // memory afterwards, because GetOnOrderUnits is an
                                            // invoice method that the store query cannot call.
                                            ExpiryDate = loc.ExpiresOn,
                                            LocationID = loc.ID,
                                            Quantity = loc.Quantity,
                                            OnOrder = 0
                                        }).OrderBy(p => p.ExpiryDate).ToList();

                            // Each location's on-order units come from the invoice, which is given
                            // this line's ID along with the product, package and location.
                            foreach(var loc in locs)
                                loc.OnOrder = Invoice.GetOnOrderUnits(ProductID, PackageID, loc.LocationID, ID);

                            // The current location is kept when its free stock, Quantity minus
                            // OnOrder, is at least Units.
                            if (InventoryLocationID != null) {
                                if (locs.Where(loc => loc.Quantity - loc.OnOrder >= Units && loc.LocationID == InventoryLocationID).Any()) {
                                    locationID = InventoryLocationID;
                                }
                            }

                            // Otherwise the first location by expiry with enough free stock is
                            // taken; in this in-memory ordering a null expiry sorts first. With
                            // Units 3: a non-expiring location with Quantity 5 and OnOrder 4 has 1
                            // free and is skipped. One expiring sooner with Quantity 10 and
                            // OnOrder 6 has 4 free and is chosen over a later one.
                            if (locationID == default(Guid?))
                                locationID = (from p in locs
                                              where p.Quantity - p.OnOrder >= Units
                                              orderby p.ExpiryDate
                                              select p.LocationID).FirstOrDefault();
                        }
                    }

                    // FirstOrDefault yields the default of LocationID's type when nothing fits, so
                    // both null and the empty Guid mean no location. The line is then cleared
                    // rather than left on a location that cannot supply it.
                    if (locationID == null || locationID == default(Guid)) {
                        InventoryLocationID = null;
                    } else {
                        InventoryLocationID = locationID;
                    }
                }
            } catch(Exception ex) {
                // Any failure during the search is only written to debug output, so a change of
                // units, product, package or warehouse does not fail because of location
                // assignment.
                System.Diagnostics.Debug.Write(ex.Message);
            } finally {
                _Updating = false;
            }
        }
        /// <summary>
        /// Resets the line for a newly chosen product. Package and unit are changed while _Updating
        /// is set, so their own hooks do not run a second round of cost updates and kit rebuilding.
        /// Everything else runs once below, with the flag cleared, so nested setters such as
        /// DropShip do run their hooks.
        /// </summary>
        private void OnProductIDChanged() {
            if (_Updating)
                return;

            try {
                _Updating = true;
                PackageID = null;

                // The unit becomes the product's default selling unit, or none, which discards the
                // unit chosen for the previous product.
                if (Product != null && Product.DefaultSellingProductUOMID != null) {
                    UnitOfMeasureID = Product.DefaultSellingProductUOMID;
                } else {
                    UnitOfMeasureID = null;
                }
            } finally {
                _Updating = false;
            }

            // Location assignment runs only after the flag is cleared, because it returns at once
            // while _Updating is set.
            AutoAssignInventoryLocation();

            //Update the Drop Ship flag
            if (Product != null)
                DropShip = Product.DropShip;

            // PriceModified is cleared before the invoice's cost update runs for the new product.
            // A Cost assigned afterwards, as the template factory does, marks it modified again.
            PriceModified = false;
            if (Invoice != null) Invoice.UpdateCosts();

            // Deletes the child lines when the new product is neither a kit nor a bill of
            // materials, and builds them when it is one.
            UpdateKit();

            if (Invoice != null)
                Invoice.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }
        /// <summary>
        /// A package change keeps the product and unit but re-prices, re-picks the location and
        /// rebuilds kit lines. Inventory, location matching and assembly items all depend on
        /// PackageID.
        /// </summary>
        private void OnPackageIDChanged() {
            if (_Updating)
                return;

            PriceModified = false;
            if (Invoice != null) Invoice.UpdateCosts();
            AutoAssignInventoryLocation();
            UpdateKit();

            if (Invoice != null)
                Invoice.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }
        /// <summary>
        /// Keeps the child lines of a Kit or BillOfMaterials product in line with its assembly
        /// items for the current package. Child lines that no longer match an assembly item are
        /// deleted. Matching children get their units rescaled, and missing parts are added. The
        /// invoice is held in edit mode so it does not recalculate after every single child change.
        /// A line of any other product, or of none, has its child lines removed.
        /// </summary>
        private void UpdateKit() {
            if (Product == null ||
                (Product.Type != ProductTypes.Kit && Product.Type != ProductTypes.BillOfMaterials)) {
                // The children are copied with ToList before deleting, because DeleteObject can
                // change ChildDetails while it is being enumerated.
                foreach (var child in ChildDetails.ToList())
                    DataContext.DeleteObject(child);
                return;
            }

            try {
                // BeginEdit is paired with EndEdit in the finally block, so the invoice leaves
                // edit mode even if a query or a child setter throws.
                if (Invoice != null) Invoice.BeginEdit();

                // Update Kit Product Items
                var assembly = (from pa in DataContext.ProductAssemblyItems
                                where pa.AssemblyProduct != null &&
                                      pa.Product.ID == Product.ID &&
                                      (
                                      (pa.PackageID == null && PackageID == null) ||
                                      (pa.PackageID == PackageID)
                                      )
                                select pa);

                // Walks a copy of the children from the end, so deletions do not disturb the loop.
                // A child matches an assembly item when both the product and the assembly package
                // agree, and a null package matches only a null one.
                var childDetails = ChildDetails.ToList();

                for (int i = childDetails.Count - 1; i >= 0; i--) {
                    var id = childDetails[i];

                    // Unmatched children are deleted. The second test is the negation of the
                    // first, so every child takes exactly one branch.
                    if (assembly.Count(a => a.AssemblyProduct.ID == id.ProductID &&
                                            ((a.AssemblyPackageID == null && id.PackageID == null) || a.AssemblyPackageID == id.PackageID)
                                      ) == 0) {
                        DataContext.DeleteObject(id);
                    } else if (assembly.Count(a => a.AssemblyProduct.ID == id.ProductID &&
                                                   ((a.AssemblyPackageID == null && id.PackageID == null) || a.AssemblyPackageID == id.PackageID)
                                             ) > 0) {
                        // A matched child's Units become the assembly quantity times this line's
                        // Units: 2 per kit on a line of 3 kits gives 6. Setting the child's Units
                        // runs its own hook, so a nested kit rescales its own children.
                        id.Units = assembly.First(a => a.AssemblyProduct.ID == id.ProductID &&
                                                       ((a.AssemblyPackageID == null && id.PackageID == null) || a.AssemblyPackageID == id.PackageID)
                                                 ).Units * Units;
                    }
                }

                // Adds a child for each assembly item that no child represents yet.
                // CreateInvoiceDetail(this) gives it this line's invoice, warehouse and context,
                // with this line as ParentDetail.
                foreach (var ass in assembly) {
                    if (ChildDetails.Count(cd =>
                        cd.ProductID == ass.AssemblyProduct.ID
                        && ((ass.AssemblyPackageID == null && cd.PackageID == null) || cd.PackageID == ass.AssemblyPackageID)
                        ) > 0)
                        continue;

                    var detail = CreateInvoiceDetail(this);
                    // Units are set before ProductID. The ProductID setter then runs the child's
                    // full product hook, which picks its unit, location and drop ship flag and may
                    // build its own kit children. PackageID, set last, runs the package hook.
                    detail.Units = ass.Units * Units;
                    detail.ProductID = ass.AssemblyProduct.ID;
                    detail.PackageID = ass.AssemblyPackage != null ? (Guid?)ass.AssemblyPackage.ID : (Guid?)null;
                }

            } finally {
                if (Invoice != null) Invoice.EndEdit();
            }
        }

        public decimal Total {
            get {
                // Units is converted from double to decimal before multiplying, and Discount is
                // not applied. For example, 2.5 units at a Cost of 4.00 gives 10.00. A NaN or
                // out-of-range Units makes the conversion throw OverflowException.
                return ((decimal)Units * Cost);
            }
        }
        public decimal InclusiveTotal {
            get {
                // Adds both taxes, counting a missing tax as zero: a Total of 10.00 with Tax1 0.50
                // and no Tax2 gives 10.50.
                return (Total) +
                                (Tax1 ?? 0) +
                                (Tax2 ?? 0);
            }
        }
        /// <summary>
        /// Converts the stored cost to the invoice's display terms: it divides by the exchange
        /// rate, then multiplies by how many default units the selected unit holds. With Cost 2.00,
        /// a rate of 0.5 and a unit of 12, the result is 2.00 / 0.5 * 12 = 48.00. Without an
        /// invoice it reads 0.
        /// </summary>
        public decimal DisplayCost {
            get {
                if (Invoice == null)
                    return 0;

                if (UnitOfMeasure != null)
                {
                    return (Cost / ConvertEx.ToDecimal(Invoice.ExchangeRate) * ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault));
                }
                else
                {
                    return (Cost / ConvertEx.ToDecimal(Invoice.ExchangeRate));
                }
            }
            // Reverses the getter: 48.00 * 0.5 / 12 = 2.00. The value goes through Cost, so unless
            // _Updating is set, OnCostChanged rounds it and marks the price modified. Without an
            // invoice the value is dropped. A zero divisor makes the decimal division throw.
            set {
                if (Invoice == null)
                    return;

                if (UnitOfMeasure != null)
                {
                    Cost = value * ConvertEx.ToDecimal(Invoice.ExchangeRate) / ConvertEx.ToDecimal(UnitOfMeasure.QuantityOfDefault);
                }
                else
                {
                    Cost = value * ConvertEx.ToDecimal(Invoice.ExchangeRate);
                }
            }
        }
        /// <summary>
        /// Only the exchange rate converts the discount; the unit of measure does not. Without an
        /// invoice, the raw value passes through in both directions, whereas DisplayCost reads 0 in
        /// that case.
        /// </summary>
        public decimal DisplayDiscount {
            get {
                if (Invoice != null)
                {
                    return (Discount / ConvertEx.ToDecimal(Invoice.ExchangeRate));
                }
                else
                {
                    return Discount;
                }
            }
            set {
                if (Invoice != null)
                {
                    Discount = value * ConvertEx.ToDecimal(Invoice.ExchangeRate);
                }
                else
                {
                    Discount = value;
                }
            }
        }
        /// <summary>
        /// The tax is converted by the exchange rate only, and a missing tax or a missing invoice
        /// reads as 0. There is no setter, so taxes are changed through Tax1 and Tax2.
        /// </summary>
        public decimal DisplayTax1 {
            get {
                if (Invoice == null) return 0;

                return (Tax1 ?? 0) / Caltanex.ConvertEx.ToDecimal(Invoice.ExchangeRate);
            }
        }

        public decimal DisplayTax2 {
            get {
                if (Invoice == null) return 0;

                return (Tax2 ?? 0) / Caltanex.ConvertEx.ToDecimal(Invoice.ExchangeRate);
            }
        }
        public decimal DisplayTotal {
            get {
                // The unit factor cancels out. With Units 24, a unit of 12, Cost 2.00 and a rate
                // of 0.5, the result is 2 * 48.00 = 96.00, which equals Total divided by the rate.
                return DisplayCost * ConvertEx.ToDecimal(DisplayUnits);
            }
        }
        public decimal DisplayInclusiveTotal {
            get {
                // With no invoice, every part is 0, and so is the sum.
                return DisplayTotal +
                            DisplayTax1 +
                            DisplayTax2;
            }
        }
        /// <summary>
        /// Stored units are in the default unit, so 24 stored units with a unit of 12 read as 2.
        /// The division is done in double, so a zero factor gives infinity or NaN instead of
        /// throwing.
        /// </summary>
        public double DisplayUnits {
            get {
                if (UnitOfMeasure != null)
                {
                    return Units / UnitOfMeasure.QuantityOfDefault;
                }
                else
                {
                    return Units;
                }
            }
            set {
                if (UnitOfMeasure != null)
                {
                    // Multiplies back (2 * 12 = 24) and assigns through Units, so the units hook
                    // re-prices the line, re-picks the location and rescales kit children.
                    Units = value * UnitOfMeasure.QuantityOfDefault;
                }
                else
                {
                    Units = value;
                }
            }
        }
        /// <summary>
        /// Every quantity change reruns the invoice cost update, the location search (the current
        /// location may no longer hold enough) and kit scaling, then refreshes the totals once.
        /// </summary>
        private void OnUnitsChanged() {
            if (_Updating)
                return;

            if (Invoice != null) Invoice.UpdateCosts();
            AutoAssignInventoryLocation();
            UpdateKit();

            if (Invoice != null)
                Invoice.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }
        private void OnCostChanged() {

            if (_Updating)
                return;

            // Rounds to the company division's display decimals with halves away from zero, so
            // with 2 places 1.005 becomes 1.01 and -1.005 becomes -1.01. The rounded value goes
            // straight to the field after the change was already reported, so no further
            // notification is raised and this hook is not re-entered.
            if (Invoice != null && Invoice.CompanyDivision != null &&
                _Cost != Math.Round(_Cost, Invoice.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero))
                _Cost = Math.Round(_Cost, Invoice.CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero);

            // Written to the field without a change notification. OnProductIDChanged and
            // OnPackageIDChanged clear it again.
            _PriceModified = true;
            // Unlike a units change, this makes no UpdateCosts call; only the invoice totals are
            // refreshed.
            if (Invoice != null)
                Invoice.Refresh(RefreshOptions.SubTotal | RefreshOptions.Shipping | RefreshOptions.TaxTotals | RefreshOptions.Coupons);
        }
        public override void Refresh() {
            if (_Updating)
                return;

            try {
                _Updating = true;
            } finally {
                _Updating = false;
            }
        }
        /// <summary>
        /// Collects field errors through AddError and returns Invalid if any check fails. The basic
        /// checks run first. The warehouse, accounting and serial-number checks run only when those
        /// pass and the invoice is complete.
        /// </summary>
        public override ValidationResults Saving() {
            var result = ValidationResults.Valid;

            if (Product == null) {
                // Without a product nothing else can be checked, since every later test reads
                // Product.
                AddError("ProductID", "Please select a product.");
                result = ValidationResults.Invalid;
                return result;
            } else if (Product.Type == ProductTypes.GiftCard && Product.GiftCardPaymentTypeID == default(Guid?)) {
                AddError("ProductID", "The Product is specified as a Gift Card, however the Gift card Payment Type is not specified.");
                result = ValidationResults.Invalid;
            } else if (Product.Type == ProductTypes.BillOfMaterials && this.ChildDetails.Count == 0) {
                AddError("ProductID", "The selected product is a bill of materials however there are no line items for the bill of materials.");
                result = ValidationResults.Invalid;
            } else if (Product.Type == ProductTypes.Kit && this.ChildDetails.Count == 0) {
                AddError("ProductID", "The selected product is a kit, however there are no parts to the kit.");
                result = ValidationResults.Invalid;
            }

            // A product that requires a service type reports the error on both the product field
            // and the service field.
            if (Product.RequireServiceType && ServiceProductID == null) {
                AddError("ProductID", "The selected product requires that a service type be selected.");
                AddError("ServiceProductID", "The selected product requires that a service type be selected.");
                result = ValidationResults.Invalid;
            }

            // When any of the product's matrices has both MinProducts and MaxProducts at zero, the
            // line must name a package.
            if (Product.Matricies.Any(m => m.MinProducts == 0 && m.MaxProducts == 0) && PackageID == null) {
                AddError("PackageID", "The selected product requires that a Matrix Type be selected.");
                result = ValidationResults.Invalid;
            }

            // A gift card on a completed invoice needs at least one serial row, and blank rows
            // also count.
            if (Invoice.Complete && Product.Type == ProductTypes.GiftCard && SerialNumbers.Count() == 0) {
                AddError("ProductID", "The Gift Card must have the serial # specified.");
                result = ValidationResults.Invalid;
            }

            // Zero units and zero cost pass; only negative values fail.
            if (Units < 0) {
                AddError("Units", "Please ensure that the number of units is >= 0");
                result = ValidationResults.Invalid;
            }

            if (Cost < 0) {
                AddError("Cost", "Please ensure that the cost is >= 0");
                result = ValidationResults.Invalid;
            }

            // Stops here, so the database lookups below run only for lines that passed the basic
            // checks.
            if (result == ValidationResults.Invalid)
                return result;

            if (Invoice.Complete) {
                // A stock line needs a warehouse on the line or on the invoice, unless the product
                // sells without inventory or the line is drop shipped. This error does not stop
                // the checks that follow.
                if (!Product.CanSellWithoutInventory && !this.DropShip && WarehouseID == null && Invoice.WarehouseID == null) {
                    AddError("WarehouseID", "Please select a warehouse");
                    result = ValidationResults.Invalid;
                }

                // Reads the first accounting row for this product in the invoice's company
                // division.
                var option = (from pa in DataContext.ProductAccounting
                              where pa.Product.ID == Product.ID
                              where pa.CompanyDivisionID == Invoice.CompanyDivision.ID
                              select new { pa.IncomeAccountID, pa.InventoryAccountID, pa.COGSAccountID }).FirstOrDefault();

                var message = string.Empty;

                // A missing row fails any product. When a row exists, the three accounts are
                // required only for inventoried lines that are not drop shipped, and each missing
                // account adds its own sentence to the message.
                if (option == null) {
                    StringEx.Append(ref message, "There is no accounting configuration information on this product.", "\r\n");
                    result = ValidationResults.Invalid;
                } else {
                    if (!Product.CanSellWithoutInventory && !DropShip) {
                        if (option.IncomeAccountID == null) StringEx.Append(ref message, "There is no Income Account setup for this inventoried product.", "\r\n");
                        if (option.InventoryAccountID == null) StringEx.Append(ref message, "There is no Inventory Account setup for this inventoried product.", "\r\n");
                        if (option.COGSAccountID == null) StringEx.Append(ref message, "There is no COGS Account setup for this inventoried product.", "\r\n");
                    }
                }

                // Accounting errors end validation at once. The serial checks are skipped, and the
                // combined message is filed under ProductID.
                if (!Validation.Empty(message)) {
                    AddError("ProductID", message);
                    return ValidationResults.Invalid;
                }

                // Serial checks apply only to inventoried products whose rule is Required or
                // ShippingOnly.
                if ((Product.SerialNumberRule == SerialNumberRules.Required ||
                     Product.SerialNumberRule == SerialNumberRules.ShippingOnly) &&
                     !Product.CanSellWithoutInventory
                ) {
                    // A non-blank serial is rejected when no in-stock serial record exists for it,
                    // meaning one with item quantity above 0. The record must match the same
                    // product, the same package, and the line's warehouse or else the invoice's.
                    var snRemoved = (from sn in SerialNumbers
                                     where DataContext.InventoryItemSerialNoSet.Any(iis => iis.InventoryItem.Inventory.WarehouseID == (WarehouseID ?? Invoice.WarehouseID) &&
                                                                                           iis.InventoryItem.Inventory.ProductID == ProductID &&
                                                                                           ((iis.InventoryItem.Inventory.PackageID == null && PackageID == null) || PackageID == iis.InventoryItem.Inventory.PackageID) &&
                                                                                           iis.InventoryItem.Quantity > 0 &&
                                                                                           iis.SerialNo == sn.SerialNo) == false
                                     &&
                                     sn.SerialNo != null && sn.SerialNo != ""
                                     select sn.SerialNo).ToArray();

                    if (snRemoved.Length > 0) {
                        AddError("ProductID", $"The following Serial #s are not valid for {Product.Name}:\r\n" + string.Join(", ", snRemoved));
                        result = ValidationResults.Invalid;
                    }

                    // Every unit not yet removed from inventory needs a serial. With Units 5,
                    // InventoryRemoved 2 and two serial rows, 3 exceeds 2 and the check fails. The
                    // count includes blank and rejected rows.
                    if ((Units - InventoryRemoved) > SerialNumbers.Count()) {
                        AddError("ProductID", "Please enter valid serial numbers for all items on the invoice to ensure that inventory is properly accounted for.");
                        result = ValidationResults.Invalid;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Does no work after saving and reports success.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Builds a line from a transaction template under the given parent, with hooks active, so
        /// the order of assignments matters. ProductID comes first, since its hook resets package,
        /// unit and PriceModified. Next come Units and then an optional Cost, which marks the price
        /// modified again. Last comes the template's unit, which replaces the product's default.
        /// Template values that are null keep the blank-line defaults.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(Invoice _Invoice, ARTransactionTemplateDetail TemplateDetail, Guid? ParentDetailID) {
            var detail = CreateInvoiceDetail(_Invoice);
            detail.ProductID = TemplateDetail.ProductID;
            detail.Units = TemplateDetail.Units;
            if (TemplateDetail.Cost != null)
                detail.Cost = TemplateDetail.Cost.Value;
            detail.CustomerModelNo = ConvertEx.ToStringEx(TemplateDetail.CustomerModelNo);
            if (TemplateDetail.Discount != null)
                detail.Discount = TemplateDetail.Discount.Value;
            if (TemplateDetail.DropShip != null)
                detail.DropShip = TemplateDetail.DropShip.Value;
            detail.Note = ConvertEx.ToStringEx(TemplateDetail.Note);
            detail.UnitOfMeasureID = TemplateDetail.ProductUOMID;
            detail.ParentDetailID = ParentDetailID;

            _Invoice.DataContext.AddToInvoiceDetailSet(detail);

            detail._Updating = false;

            return detail;
        }
        /// <summary>
        /// Creates a blank line attached to the invoice's context and linked to the invoice and its
        /// warehouse. Defaults go straight into the fields, so no notifications or hooks fire.
        /// Units starts at 1, Discount at 0, DropShip and Printed at false, Note empty, and Date at
        /// the current UTC time.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(Invoice _Invoice) {
            InvoiceDetail detail = new InvoiceDetail();
            detail._ID = Database.NewGuid();
            _Invoice.DataContext.AddToInvoiceDetailSet(detail);

            detail.Invoice = _Invoice;

            detail._Date = DateTime.UtcNow;
            detail._Units = 1;
            detail._Discount = 0;
            detail._DropShip = false;
            detail._InventoryRemoved = 0;
            detail._Note = string.Empty;
            detail._Printed = false;
            detail.PrintLine = true;
            detail.Warehouse = _Invoice.Warehouse;

            // Leaves the hooks active for whatever the caller assigns next.
            detail._Updating = false;
            return detail;
        }
        /// <summary>
        /// Copies a shipment manifest line while _Updating is set, so the ProductID, PackageID,
        /// Units, WarehouseID and Cost setters skip their hooks. No default unit, location search,
        /// kit rebuild, cost rounding or invoice refresh happens here.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(Invoice _Invoice, ShipmentManifest _ShipmentManifest) {
            var detail = CreateInvoiceDetail(_Invoice);
            detail._Updating = true;

            // ProductID.Value throws InvalidOperationException when the manifest has no product.
            detail.ProductID = _ShipmentManifest.ProductID.Value;
            detail.PackageID = _ShipmentManifest.PackageID;
            detail.Units = _ShipmentManifest.Units;
            detail.WarehouseID = _ShipmentManifest.WarehouseID;
            // The shipped quantity counts as already removed from inventory, so Saving asks for no
            // further serials for it.
            detail.InventoryRemoved = _ShipmentManifest.Units;
            detail.ShipmentID = _ShipmentManifest.Shipment.ID;
            // The discount comes from the order detail whose ID is the manifest's ItemID.
            // FirstOrDefault gives a default value when none matches.
            detail.Discount = ConvertEx.ToDecimal((from od in _Invoice.DataContext.OrderDetailSet
                                                   where od.ID == _ShipmentManifest.ItemID
                                                   select od.Discount).FirstOrDefault());
            detail.Cost = _ShipmentManifest.Cost;
            // Cost was assigned with its hook skipped, so the price is marked modified here
            // directly.
            detail._PriceModified = true;
            detail.OrderDetailID = _ShipmentManifest.ItemID;
            detail.OrderID = _ShipmentManifest.Shipment.SalesOrderID;
            detail.Note = ConvertEx.ToStringEx(_ShipmentManifest.Notes);

            // A location is copied only when the manifest has exactly one. With none or several,
            // the line is left without a location.
            if (_ShipmentManifest.InventoryLocations.Count() == 1)
                detail._InventoryLocationID = _ShipmentManifest.InventoryLocations.First().InventoryLocationID;

            // Adds one serial record when the manifest carries a serial, with the serial's own
            // hooks held off while SerialNo is set.
            if (Validation.Empty(_ShipmentManifest.SerialNo) == false) {
                var iDSN = InvoiceDetailSerialNo.CreateInvoiceDetailSerialNo(detail);
                iDSN._Updating = true;
                iDSN.SerialNo = _ShipmentManifest.SerialNo;
                iDSN._Updating = false;
            }

            // Clearing the flag last lets later changes behave normally. Nothing here refreshes
            // the invoice totals.
            detail._Updating = false;

            return detail;
        }
        /// <summary>
        /// Copies an order line while _Updating is set. Most values go straight into fields. The
        /// ones assigned through setters have hooks that return at once, so the order's price,
        /// taxes, unit and location are kept as copied rather than recomputed.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(Invoice _Invoice, OrderDetail od) {

            var detail = CreateInvoiceDetail(_Invoice);
            detail._Updating = true;
            detail._Tax1 = od.Tax1;
            detail._Tax2 = od.Tax2;
            detail._Cost = od.Cost;
            detail.ProductID = od.ProductID;
            detail.PackageID = od.PackageID;
            detail.UnitOfMeasureID = od.UnitOfMeasureID;
            detail.Units = od.Units;
            detail._Discount = od.Discount;
            detail.Note = ConvertEx.ToStringEx(od.Note);
            detail._DropShip = od.DropShip;
            detail._InventoryRemoved = od.InventoryRemoved;
            detail._OrderID = od.Order.ID;
            detail.OrderDetailID = od.ID;
            detail._PriceModified = true;
            detail._ProjectID = od.ProjectID;
            detail._ServiceProductID = od.ServiceProductID;
            detail._ShipmentID = od.ShipmentID;
            detail._CustomerModelNo = od.CustomerModelNo;
            detail._InventoryLocationID = od.InventoryLocationID;

            // The warehouse is looked up only when the order line names one. Otherwise the
            // invoice's warehouse from the blank line stays.
            if (od.WarehouseID != null)
                detail.Warehouse = (from w in _Invoice.DataContext.WarehouseSet
                                    where w.ID == od.WarehouseID.Value
                                    select w).FirstOrDefault();

            // Creates one serial record on this line for each serial on the order line.
            foreach (var sn in od.SerialNumbers) {
                var iDSN = InvoiceDetailSerialNo.CreateInvoiceDetailSerialNo(detail);
                iDSN.SerialNo = sn.SerialNo;
            }

            detail._Updating = false;

            return detail;
        }
        /// <summary>
        /// Creates a blank child line for a parent, as UpdateKit uses it. The child gets the
        /// parent's invoice and warehouse, has ParentDetail set to the parent, and takes the same
        /// defaults as the invoice overload. The references are set before the line is added to the
        /// parent's context.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(InvoiceDetail invoicedetail) {
            var detail = new InvoiceDetail();
            detail._ID = Database.NewGuid();

            detail.Invoice = invoicedetail.Invoice;

            detail._Date = DateTime.UtcNow;
            detail._Units = 1;
            detail._Discount = 0;
            detail._DropShip = false;
            detail._InventoryRemoved = 0;
            detail._Note = string.Empty;
            detail._Printed = false;
            detail.PrintLine = true;
            detail.Warehouse = invoicedetail.Warehouse;
            detail.ParentDetail = invoicedetail;

            invoicedetail.DataContext.AddToInvoiceDetailSet(detail);

            detail._Updating = false;
            return detail;
        }
        /// <summary>
        /// A warehouse change re-picks the inventory location, because inventory is looked up per
        /// warehouse, and then tells the invoice.
        /// </summary>
        private void OnWarehouseIDChanged() {

            if (_Updating)
                return;
            AutoAssignInventoryLocation();
            Invoice.OnDetailWarehouseIDChanged();
        }

        /// <summary>
        /// Builds a detached line from stored scalar values. The initializer runs the public
        /// setters in the order written, so the hooks for Units, Cost, DropShip and ProductID run
        /// as well. With no invoice or product attached, those hooks skip their invoice calls and
        /// the location search.
        /// </summary>
        public static InvoiceDetail CreateInvoiceDetail(Guid id, DateTime modified, DateTime date, double units, decimal cost, decimal discount, double inventoryRemoved, bool dropShip, bool priceModified, bool printLine, Guid invoiceID, Guid productID) {
            return new InvoiceDetail {
                ID = id,
                Modified = modified,
                Date = date,
                Units = units,
                Cost = cost,
                Discount = discount,
                InventoryRemoved = inventoryRemoved,
                DropShip = dropShip,
                PriceModified = priceModified,
                PrintLine = printLine,
                InvoiceID = invoiceID,
                ProductID = productID
            };
        }

        /// <summary>
        /// Entity key. Unlike the other setters, it reports a change only when the value actually
        /// differs.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public Guid ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// The scalar setters bracket each write with ReportPropertyChanging and
        /// ReportPropertyChanged for change tracking, even when the value is unchanged. String
        /// setters pass true to SetValidValue to allow null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Modified {
            get {
                return _Modified;
            }
            set {
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ShipDate {
            get {
                return _ShipDate;
            }
            set {
                ReportPropertyChanging("ShipDate");
                _ShipDate = StructuralObject.SetValidValue(value, "ShipDate");
                ReportPropertyChanged("ShipDate");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ShippingReferenceNo {
            get {
                return _ShippingReferenceNo;
            }
            set {
                ReportPropertyChanging("ShippingReferenceNo");
                _ShippingReferenceNo = StructuralObject.SetValidValue(value, true, "ShippingReferenceNo");
                ReportPropertyChanged("ShippingReferenceNo");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public DateTime Date {
            get {
                return _Date;
            }
            set {
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value, "Date");
                ReportPropertyChanged("Date");
            }
        }
        /// <summary>
        /// The hook runs after the change is reported, so it works with the new quantity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public double Units {
            get {
                return _Units;
            }
            set {
                ReportPropertyChanging("Units");
                _Units = StructuralObject.SetValidValue(value, "Units");
                ReportPropertyChanged("Units");
                OnUnitsChanged();
            }
        }
        /// <summary>
        /// OnCostChanged may then round the field after the change was already reported.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Cost {
            get {
                return _Cost;
            }
            set {
                ReportPropertyChanging("Cost");
                _Cost = StructuralObject.SetValidValue(value, "Cost");
                ReportPropertyChanged("Cost");
                OnCostChanged();
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal Discount {
            get {
                return _Discount;
            }
            set {
                ReportPropertyChanging("Discount");
                _Discount = StructuralObject.SetValidValue(value, "Discount");
                ReportPropertyChanged("Discount");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ShipmentID {
            get {
                return _ShipmentID;
            }
            set {
                ReportPropertyChanging("ShipmentID");
                _ShipmentID = StructuralObject.SetValidValue(value, "ShipmentID");
                ReportPropertyChanged("ShipmentID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? OrderID {
            get {
                return _OrderID;
            }
            set {
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value, "OrderID");
                ReportPropertyChanged("OrderID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? AppointmentID {
            get {
                return _AppointmentID;
            }
            set {
                ReportPropertyChanging("AppointmentID");
                _AppointmentID = StructuralObject.SetValidValue(value, "AppointmentID");
                ReportPropertyChanged("AppointmentID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string CustomerModelNo {
            get {
                return _CustomerModelNo;
            }
            set {
                ReportPropertyChanging("CustomerModelNo");
                _CustomerModelNo = StructuralObject.SetValidValue(value, true, "CustomerModelNo");
                ReportPropertyChanged("CustomerModelNo");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public double InventoryRemoved {
            get {
                return _InventoryRemoved;
            }
            set {
                ReportPropertyChanging("InventoryRemoved");
                _InventoryRemoved = StructuralObject.SetValidValue(value, "InventoryRemoved");
                ReportPropertyChanged("InventoryRemoved");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string Note {
            get {
                return _Note;
            }
            set {
                ReportPropertyChanging("Note");
                _Note = StructuralObject.SetValidValue(value, true, "Note");
                ReportPropertyChanged("Note");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? MemberBillingCycleID {
            get {
                return _MemberBillingCycleID;
            }
            set {
                ReportPropertyChanging("MemberBillingCycleID");
                _MemberBillingCycleID = StructuralObject.SetValidValue(value, "MemberBillingCycleID");
                ReportPropertyChanged("MemberBillingCycleID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ProjectID {
            get {
                return _ProjectID;
            }
            set {
                ReportPropertyChanging("ProjectID");
                _ProjectID = StructuralObject.SetValidValue(value, "ProjectID");
                ReportPropertyChanged("ProjectID");
            }
        }
        /// <summary>
        /// Besides change tracking, the hook tells the invoice about the new flag.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool DropShip {
            get {
                return _DropShip;
            }
            set {
                ReportPropertyChanging("DropShip");
                _DropShip = StructuralObject.SetValidValue(value, "DropShip");
                ReportPropertyChanged("DropShip");
                OnDropShipChanged();
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ServiceProductID {
            get {
                return _ServiceProductID;
            }
            set {
                ReportPropertyChanging("ServiceProductID");
                _ServiceProductID = StructuralObject.SetValidValue(value, "ServiceProductID");
                ReportPropertyChanged("ServiceProductID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? Tax1 {
            get {
                return _Tax1;
            }
            set {
                ReportPropertyChanging("Tax1");
                _Tax1 = StructuralObject.SetValidValue(value, "Tax1");
                ReportPropertyChanged("Tax1");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? Tax2 {
            get {
                return _Tax2;
            }
            set {
                ReportPropertyChanging("Tax2");
                _Tax2 = StructuralObject.SetValidValue(value, "Tax2");
                ReportPropertyChanged("Tax2");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? Printed {
            get {
                return _Printed;
            }
            set {
                ReportPropertyChanging("Printed");
                _Printed = StructuralObject.SetValidValue(value, "Printed");
                ReportPropertyChanged("Printed");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool PriceModified {
            get {
                return _PriceModified;
            }
            set {
                ReportPropertyChanging("PriceModified");
                _PriceModified = StructuralObject.SetValidValue(value, "PriceModified");
                ReportPropertyChanged("PriceModified");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool PrintLine {
            get {
                return _PrintLine;
            }
            set {
                ReportPropertyChanging("PrintLine");
                _PrintLine = StructuralObject.SetValidValue(value, "PrintLine");
                ReportPropertyChanged("PrintLine");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ImporterSourcePurchaseRef {
            get {
                return _ImporterSourcePurchaseRef;
            }
            set {
                ReportPropertyChanging("ImporterSourcePurchaseRef");
                _ImporterSourcePurchaseRef = StructuralObject.SetValidValue(value, true, "ImporterSourcePurchaseRef");
                ReportPropertyChanged("ImporterSourcePurchaseRef");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? ParentDetailID {
            get {
                return _ParentDetailID;
            }
            set {
                ReportPropertyChanging("ParentDetailID");
                _ParentDetailID = StructuralObject.SetValidValue(value, "ParentDetailID");
                ReportPropertyChanged("ParentDetailID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid InvoiceID {
            get {
                return _InvoiceID;
            }
            set {
                ReportPropertyChanging("InvoiceID");
                _InvoiceID = StructuralObject.SetValidValue(value, "InvoiceID");
                ReportPropertyChanged("InvoiceID");
            }
        }
        /// <summary>
        /// The most far-reaching hook. A product change resets package and unit, re-picks the
        /// location, copies the drop ship flag, re-prices the line and rebuilds kit lines.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public Guid ProductID {
            get {
                return _ProductID;
            }
            set {
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value, "ProductID");
                ReportPropertyChanged("ProductID");
                OnProductIDChanged();
            }
        }
        /// <summary>
        /// The hook here only asks the invoice to update costs. The display conversions follow the
        /// new unit through the UnitOfMeasure reference.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? UnitOfMeasureID {
            get {
                return _UnitOfMeasureID;
            }
            set {
                ReportPropertyChanging("UnitOfMeasureID");
                _UnitOfMeasureID = StructuralObject.SetValidValue(value, "UnitOfMeasureID");
                ReportPropertyChanged("UnitOfMeasureID");
                OnUnitOfMeasureIDChanged();
            }
        }
        /// <summary>
        /// The hook re-picks the inventory location and notifies the invoice.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? WarehouseID {
            get {
                return _WarehouseID;
            }
            set {
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? OrderDetailID {
            get {
                return _OrderDetailID;
            }
            set {
                ReportPropertyChanging("OrderDetailID");
                _OrderDetailID = StructuralObject.SetValidValue(value, "OrderDetailID");
                ReportPropertyChanged("OrderDetailID");
            }
        }
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? POSTableSeatID {
            get {
                return _POSTableSeatID;
            }
            set {
                ReportPropertyChanging("POSTableSeatID");
                _POSTableSeatID = StructuralObject.SetValidValue(value, "POSTableSeatID");
                ReportPropertyChanged("POSTableSeatID");
            }
        }
        /// <summary>
        /// The hook re-prices the line, re-picks the location and rebuilds kit lines for the new
        /// package.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? PackageID {
            get {
                return _PackageID;
            }
            set {
                ReportPropertyChanging("PackageID");
                _PackageID = StructuralObject.SetValidValue(value, "PackageID");
                ReportPropertyChanged("PackageID");
                OnPackageIDChanged();
            }
        }
        /// <summary>
        /// Has no hook. AutoAssignInventoryLocation writes it while _Updating is set, and the
        /// factories write the field directly.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Guid? InventoryLocationID {
            get {
                return _InventoryLocationID;
            }
            set {
                ReportPropertyChanging("InventoryLocationID");
                _InventoryLocationID = StructuralObject.SetValidValue(value, "InventoryLocationID");
                ReportPropertyChanged("InventoryLocationID");
            }
        }

        /// <summary>
        /// The navigation properties read and write through the RelationshipManager. The matching
        /// Reference setters initialize the relationship only when they are given a non-null
        /// reference.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "WarehouseInvoiceDetail", "Warehouse")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public Warehouse Warehouse {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceDetail", "Warehouse").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceDetail", "Warehouse").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<Warehouse> WarehouseReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseInvoiceDetail", "Warehouse");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseInvoiceDetail", "Warehouse", value);
                }
            }
        }
        [EdmRelationshipNavigationProperty("Callator", "ContactOrderDetailInvoiceDetail", "ContactOrderDetail")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public OrderDetail OrderDetail {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.ContactOrderDetailInvoiceDetail", "ContactOrderDetail").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.ContactOrderDetailInvoiceDetail", "ContactOrderDetail").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<OrderDetail> OrderDetailReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.ContactOrderDetailInvoiceDetail", "ContactOrderDetail");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<OrderDetail>("Callator.ContactOrderDetailInvoiceDetail", "ContactOrderDetail", value);
                }
            }
        }
        /// <summary>
        /// The display properties read QuantityOfDefault from this unit. When it is null, they
        /// treat stored cost and units as already being in the display unit.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "ProductUnitOfMeasureInvoiceDetail", "ProductUnitOfMeasure")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public ProductUnitOfMeasure UnitOfMeasure {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureInvoiceDetail", "ProductUnitOfMeasure").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureInvoiceDetail", "ProductUnitOfMeasure").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<ProductUnitOfMeasure> UnitOfMeasureReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureInvoiceDetail", "ProductUnitOfMeasure");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductUnitOfMeasure>("Callator.ProductUnitOfMeasureInvoiceDetail", "ProductUnitOfMeasure", value);
                }
            }
        }
        /// <summary>
        /// The collection end of the same self-referencing association as ParentDetail. UpdateKit
        /// creates and deletes these lines, and Saving requires at least one for kits and bills of
        /// materials.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail1")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public EntityCollection<InvoiceDetail> ChildDetails {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail1");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail1", value);
                }
            }
        }
        /// <summary>
        /// Set on kit child lines by the child factory, and points back to the line whose
        /// ChildDetails holds them.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public InvoiceDetail ParentDetail {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<InvoiceDetail> ParentDetailReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InvoiceDetail>("Callator.FK_InvoiceDetails_InvoiceDetails", "InvoiceDetail", value);
                }
            }
        }
        /// <summary>
        /// Most hooks and all the display conversions go through this reference. The exchange rate,
        /// company division, warehouse and completion state are all read from it.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetails_Invoices", "Invoice")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public Invoice Invoice {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDetails_Invoices", "Invoice").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDetails_Invoices", "Invoice").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<Invoice> InvoiceReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Invoice>("Callator.FK_InvoiceDetails_Invoices", "Invoice");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Invoice>("Callator.FK_InvoiceDetails_Invoices", "Invoice", value);
                }
            }
        }
        /// <summary>
        /// Saving counts these rows and matches them against in-stock serial records.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetailSerialNo")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public EntityCollection<InvoiceDetailSerialNo> SerialNumbers {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDetailSerialNo>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetailSerialNo");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDetailSerialNo>("Callator.FK_InvoiceDetailSerialNos_InvoiceDetails", "InvoiceDetailSerialNo", value);
                }
            }
        }
        /// <summary>
        /// The hooks, the kit code and Saving read the product's type, drop ship flag, default
        /// selling unit and serial rule through this reference.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "ProductInvoiceDetail", "Product")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public Product Product {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductInvoiceDetail", "Product").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductInvoiceDetail", "Product").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<Product> ProductReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("Callator.ProductInvoiceDetail", "Product");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("Callator.ProductInvoiceDetail", "Product", value);
                }
            }
        }
        [EdmRelationshipNavigationProperty("Callator", "POSTableSeatInvoiceDetail", "POSTableSeat")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public POSTableSeat POSTableSeat {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatInvoiceDetail", "POSTableSeat").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatInvoiceDetail", "POSTableSeat").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<POSTableSeat> POSTableSeatReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<POSTableSeat>("Callator.POSTableSeatInvoiceDetail", "POSTableSeat");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<POSTableSeat>("Callator.POSTableSeatInvoiceDetail", "POSTableSeat", value);
                }
            }
        }
        [EdmRelationshipNavigationProperty("Callator", "ProductPackagingInvoiceDetail", "ProductPackaging")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public ProductPackaging Package {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInvoiceDetail", "ProductPackaging").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInvoiceDetail", "ProductPackaging").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<ProductPackaging> PackageReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductPackaging>("Callator.ProductPackagingInvoiceDetail", "ProductPackaging");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductPackaging>("Callator.ProductPackagingInvoiceDetail", "ProductPackaging", value);
                }
            }
        }
        /// <summary>
        /// Navigation counterpart of InventoryLocationID, the value that
        /// AutoAssignInventoryLocation chooses.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "InventoryLocationInvoiceDetail", "InventoryLocation")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        [DataMember]
        public InventoryLocation InventoryLocation {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationInvoiceDetail", "InventoryLocation").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationInvoiceDetail", "InventoryLocation").Value = value;
            }
        }
        [Browsable(false)]
        [DataMember]
        public EntityReference<InventoryLocation> InventoryLocationReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InventoryLocation>("Callator.InventoryLocationInvoiceDetail", "InventoryLocation");
            }
            set {
                if (value != null) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InventoryLocation>("Callator.InventoryLocationInvoiceDetail", "InventoryLocation", value);
                }
            }
        }
    }
}
