/*
 * Keeps a sales order's derived values consistent as its fields change, shows its stored amounts
 * in the order's currency, and builds new orders. The change handlers return early while _Updating
 * is true; otherwise they call Refresh, reassign detail warehouses, rebuild the number prefix or
 * reload the exchange rate. Every CreateOrder overload starts from the parameterless one, which
 * supplies the ID, the current user, division defaults, the date and empty strings. The overloads
 * that copy from a template, a quote or an existing order set _Updating while they assign fields,
 * then clear it. The template and quote overloads then call Refresh once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using Caltanex;
using Evolution.API.Accounting;
using Evolution.API.Design;


namespace Evolution.API
{
    /// <summary>
    /// Generic Order item.
    /// </summary>
    public partial class Order : CallatorObject, IARObject
    {
        /// <summary>
        /// Looks up the rate for the parent company of the order's division, for the order's
        /// currency, valid on the order date. A missing row or a rate of 0 is stored as 1, so
        /// UpdateExchangeRate never stores 0 for the Display* properties to divide by. With no
        /// division, ExchangeRate is left unchanged.
        /// </summary>
        private void UpdateExchangeRate()
        {
            float? ExRate;
            Guid CompanyID;
            if (this.CompanyDivision != null)
            {
                CompanyID = this.CompanyDivision.ParentCompany.ID;
                // A row applies when DateFrom is on or before the order date and DateTo is null or
                // on or after it. If several rows match, FirstOrDefault takes whichever row the
                // query returns first.
                ExRate = DataContext.CompanyExchangeRateSet
                    .Where(er => er.Company.ID == CompanyID && er.Currency == this.Currency && er.DateFrom <= this.Date && (er.DateTo == null || er.DateTo >= this.Date))
                    .Select(er => er.ExchangeRate).FirstOrDefault();
                if (ExRate == null || ExRate == 0) ExRate = 1;
                ExchangeRate = ExRate.Value;
            }
        }

        /// <summary>
        /// Third-party billing can change shipping cost, so shipping and tax totals are
        /// recalculated. The handler does nothing while _Updating is set.
        /// </summary>
        private void OnThirdPartyBillingEnabledChanged()
        {
            if (_Updating) return;
            Refresh(RefreshOptions.Shipping | RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Same recalculation as for third-party billing: shipping, then tax totals, and skipped
        /// while _Updating.
        /// </summary>
        private void OnRequireSignatureChanged()
        {
            if (_Updating) return;
            Refresh(RefreshOptions.Shipping | RefreshOptions.TaxTotals);
        }

        /// <summary>
        /// Runs after the division changes: it refreshes totals, rounds detail costs to the new
        /// division's display decimals, raises CompanyDivisionChanged, then reloads the exchange rate for the new
        /// parent company.
        /// </summary>
        private void OnCompanyDivisionIDChanged()
        {
            if (_Updating) return;
            // A full Refresh runs before the event, so CompanyDivisionChanged handlers see totals
            // already recalculated for the new division.
            Refresh();
            if(CompanyDivisionChanged != null) 
            {
            // The rounding sits inside the subscriber check, so it runs only when
            // CompanyDivisionChanged has handlers. With DisplayDecimalPlaces 2, a cost of 1.005
            // becomes 1.01 (AwayFromZero). Costs that are already rounded are not reassigned.
            Details.Where(d => d.Cost != Math.Round(d.Cost, CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero)).ForEach(d => d.Cost = Math.Round(d.Cost, CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero));
            CompanyDivisionChanged(this, EventArgs.Empty);
            }
            // Runs last, so the Refresh and the event handlers above run before the rate for the
            // new parent company is loaded.
            UpdateExchangeRate();
        }

        /// <summary>
        /// Records the old header warehouse before the new value is stored, so OnWarehouseIDChanged
        /// can find the details that used it. This runs even while _Updating is set.
        /// </summary>
        private void OnWarehouseIDChanging(Guid? value)
        {
            OriginalWarehouseID = _WarehouseID;
        }

        private void OnWarehouseIDChanged()
        {
            if (_Updating) return;

            // Only details whose warehouse equals the previous header warehouse follow the change.
            // Details set to some other warehouse keep it. Inventory locations are then reassigned
            // on every detail, not just the moved ones.
            Details.Where(d => d.WarehouseID == OriginalWarehouseID).ForEach(d => d.WarehouseID = _WarehouseID);
            Details.ForEach(d => d.AutoAssignInventoryLocation());
            
            // Shipping and taxes both depend on the ship-from warehouse, so both are recalculated
            // before listeners are notified through WarehouseChanged.
            Refresh(RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);
            if (WarehouseChanged != null) WarehouseChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Called when a single detail's warehouse changes. It does the same recalculation and
        /// raises the same event as a header change, but does not touch other details.
        /// </summary>
        internal void OnDetailWarehouseIDChanged()
        {
            if (_Updating) return;
            Refresh(RefreshOptions.Shipping | RefreshOptions.Taxes | RefreshOptions.TaxTotals);
            if (WarehouseChanged != null) WarehouseChanged(this, EventArgs.Empty);
        }

        private void OnTypeChanged()
        {
            if (_Updating) return;
            // The prefix is rebuilt from scratch as the type-specific setting followed by the
            // general "Prefix" setting. With PartsOrderPrefix "P" and Prefix "SO", a Parts order
            // gets "PSO". Types not listed get only the general setting.
            Prefix = string.Empty;
            switch (Type)
            {
                case SalesOrderTypes.Parts:
                    Prefix += ApplicationSettings.Settings[ConfigLocation.Database, "PartsOrderPrefix", "", false];
                    break;
                case SalesOrderTypes.Equipment:
                    Prefix += ApplicationSettings.Settings[ConfigLocation.Database, "EquipmentOrderPrefix", "", false];
                    break;
                case SalesOrderTypes.Service:
                    Prefix += ApplicationSettings.Settings[ConfigLocation.Database, "ServiceOrderPrefix", "", false];
                    break;
                case SalesOrderTypes.Repair:
                    Prefix += ApplicationSettings.Settings[ConfigLocation.Database, "RepairOrderPrefix", "", false];
                    break;
            }
            Prefix += ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
        }

        /// <summary>
        /// Gets the order identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Identifier
        {
            // Concatenation only: prefix "PSO" and number 1001 give "PSO1001".
            get { return Prefix + Number; }
        }

        #region IARObject Members
        /// <summary>
        /// For IARObject, an empty Guid ContactID is reported as null; any other value passes
        /// through.
        /// </summary>
        Nullable<Guid> IARObject.ContactID
        {
            get
            {
                if (ContactID == default(Guid))
                    return default(Guid?);
                return ContactID;
            }
        }

        /// <summary>
        /// Indicates whether or not the Order contains inventory items.
        /// </summary>
        public bool HasInventoryItems 
        { 
            get 
            { 
                // True when at least one detail has a product that cannot be sold without
                // inventory. Details without a product are ignored, so an order with no details
                // gives false.
                return Details.Where(d => d.Product!= null && !d.Product.CanSellWithoutInventory).Count() > 0; 
            } 
        }

        /// <summary>
        /// Gets the status text as readable string.
        /// </summary>
        /// <value>The code of the status text.</value>
        public string StatusText
        {
            get
            {
                // InProduction is shown as "Processing". Every status not listed here, including
                // unknown values, is shown as "Cancelled".
                switch (_Status)
                {
                    case SalesOrderStatuses.Submitted:
                        return "Submitted";
                    case SalesOrderStatuses.CreditCleared:
                        return "Credit Cleared";
                    case SalesOrderStatuses.InProduction:
                        return "Processing";
                    case SalesOrderStatuses.PartiallyShipped:
                        return "Partially Shipped";
                    case SalesOrderStatuses.Complete:
                        return "Complete";
                    case SalesOrderStatuses.OnHold:
                        return "On Hold";
                    case SalesOrderStatuses.UnderReview:
                        return "Under Review";
                    default:
                        return "Cancelled";
                }    
            }
        }

        /// <summary>
        /// Gets the display sub total.
        /// </summary>
        /// <value>The display sub total.</value>
        public decimal DisplaySubTotal
        {
            // Stored amounts are divided by ExchangeRate for display, and setters multiply back.
            // At rate 1.25, a stored subtotal of 125 displays as 100, and setting 100 stores 125.
            // Getters read backing fields, while setters go through the property so its change
            // handling runs.
            get { return _SubTotal / ConvertEx.ToDecimal(ExchangeRate); }
            set { SubTotal = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Gets the display grand total.
        /// </summary>
        /// <value>The display grand total.</value>
        public decimal DisplayGrandTotal
        {
            get { return _GrandTotal / ConvertEx.ToDecimal(ExchangeRate); }
            set { GrandTotal = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Gets the display discount.
        /// </summary>
        /// <value>The display discount.</value>
        public Nullable<decimal> DisplayDiscount
        {
            // A null discount stays null in both directions; only a value is converted.
            get { return (_Discount.HasValue) ? ((_Discount.Value) / ConvertEx.ToDecimal(ExchangeRate)) : default(decimal?); }
            set { Discount = (value.HasValue) ? ((value) * ConvertEx.ToDecimal(ExchangeRate)) : default(decimal?); }
        }

        /// <summary>
        /// Gets the display shipping cost.
        /// </summary>
        /// <value>The display shipping cost.</value>
        public decimal DisplayShippingCost
        {
            // Same conversion as DisplaySubTotal, applied to the shipping cost.
            get { return _ShippingCost / ConvertEx.ToDecimal(ExchangeRate); }
            set { ShippingCost = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Gets or sets the display rounding.
        /// </summary>
        /// <value>The display rounding.</value>
        public decimal DisplayRounding
        {
            // Same conversion as DisplaySubTotal, applied to the rounding adjustment.
            get { return _Rounding / ConvertEx.ToDecimal(ExchangeRate); }
            set { Rounding = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Gets the display tax1.
        /// </summary>
        /// <value>The display tax1.</value>
        public decimal DisplayTax1
        {
            // Unlike the fields above, Tax1 and Tax2 are read and written through their
            // properties.
            get { return Tax1 / ConvertEx.ToDecimal(ExchangeRate); }
            set { Tax1 = value * ConvertEx.ToDecimal(ExchangeRate); }
        }

        /// <summary>
        /// Gets the display tax2.
        /// </summary>
        /// <value>The display tax2.</value>
        public decimal DisplayTax2
        {
            get { return Tax2 / ConvertEx.ToDecimal(ExchangeRate); }
            set { Tax2 = value * ConvertEx.ToDecimal(ExchangeRate); }
        }
        #endregion

        private void OnShippingCostChanged()
        {
            if (_Updating) return;
            // Rounds to cents away from zero by writing the backing field, so 10.125 becomes
            // 10.13. Only tax totals are then recalculated.
            _ShippingCost = Math.Round(_ShippingCost, 2, MidpointRounding.AwayFromZero);
            Refresh(RefreshOptions.TaxTotals);
        }

        #region Functions

        /// <summary>
        /// Builds an order from a recurring template dated OrderDate. The template's header fields
        /// are copied first. Then each top-level template detail and its direct children are
        /// copied; deeper levels are not visited.
        /// </summary>
        public static Order CreateOrder(ARTransactionTemplate template, DateTime OrderDate, CallatorContainer DataContext)
        {
            Order order = CreateOrder(DataContext);
            // Keeps the change handlers from refreshing after every assignment below; one Refresh
            // runs after the details exist.
            order._Updating = true;
            order.Date = OrderDate;

            // An empty template currency leaves the null currency set by the parameterless
            // factory. A null ShippingCost likewise leaves the default.
            if (!Validation.Empty(template.Currency))
                order.Currency = template.Currency;
            order.BillToAddress = template.BillToAddress;
            order.CompanyDivisionID = template.CompanyDivisionID;
            order.Contact = template.Contact;
            order.FreightTermID = template.FreightTermID;
            order.Note = ConvertEx.ToStringEx(template.Note);
            order.PaymentTermID = template.PaymentTermID;
            order.ContactPersonID = template.PersonID;
            order.PO = template.PO;
            order.ShippingMethodID = template.ShippingMethodID;
            if (template.ShippingCost.HasValue)
                order.ShippingCost = template.ShippingCost.Value;
            order.ShipToAddress = template.ShipToAddress;
            order.ShippingAddressAttentionTo = template.ShipToAttention;
            order.ShippingAddressIdentifier = template.ShipToIdentifier;
            order.ShippingAddressIsResidential = template.ShipToResidential;
            order.ShippingAddressPhoneNumber = template.ShipToPhoneNo;
            order.RequireSignature = template.ShipToRequireSignature;
            order.ThirdPartyBillingEnabled = template.ThirdPartyBilling;
            order.ThirdPartyBillingAddress = template.ThirdPartyBillingAddress;
            order.ThirdPartyAccountNo = template.ThirdPartyBillingAccountNo;
            order.WarehouseID = template.WarehouseID;
            order.PaymentTypeID = template.PaymentTypeID;
            DataContext.AddToOrderSet(order);

            OrderDetail o;
            OrderDetail od;
            // Each child is created with its parent's new ID (o.ID), so the parent must be created
            // before its children.
            foreach (ARTransactionTemplateDetail t in template.Details.Where(det => !det.ParentDetailID.HasValue))
            {
                o = OrderDetail.CreateOrderDetail(order, t);
                foreach (ARTransactionTemplateDetail tc in t.ChildDetails)
                {
                    od = OrderDetail.CreateOrderDetail(order, tc, o.ID);
                }
            }
            order._Updating = false;
            // With the flag cleared, Refresh recalculates shipping, taxes and totals once over all
            // the details.
            order.Refresh();

            // An order with an authorization code or a payment term starts as CreditCleared;
            // otherwise it starts as Submitted.
            if (!Validation.Empty(order.AuthorizationCode) || order.PaymentTermID != null)
            {
                order.Status = SalesOrderStatuses.CreditCleared;
            }
            else
            {
                order.Status = SalesOrderStatuses.Submitted;
            }

            return order;
        }

        /// <summary>
        /// Base factory used by every other overload. It assigns a new ID, adds the order to the
        /// context and fills defaults. EnteredByID is set only when the current user is an
        /// employee; ModifiedByID falls back to Guid.Empty.
        /// </summary>
        public static Order CreateOrder(CallatorContainer DataContext)
        {
            Order Order = new Order();
            Order._ID = Database.NewGuid();
            DataContext.AddToOrderSet(Order);

            if (CurrentUser.Employee != null)
            {
                Order._ModifiedByID = CurrentUser.Employee.ID;
                Order.EnteredByID = CurrentUser.Employee.ID;
            }
            else
            {
                Order._ModifiedByID = Guid.Empty;
            }

            if (CurrentUser.Division != null)
            {
                Order.CompanyDivisionID = CurrentUser.Division.ID;
                Order.FullFillmentDirections = CurrentUser.Division.DefaultOrderFulfillmentDirections;
                Order.RequireSignature = CurrentUser.Division.RequireSignatureDefault.HasValue && CurrentUser.Division.RequireSignatureDefault.Value;
                Order.WarehouseID = CurrentUser.Division.DefaultWebwarehouseID;
            }
            else
            {
                // With no current division, the first division returned by the set supplies the ID
                // and the defaults. First throws if the set is empty.
                CompanyDivision tmpDivision = DataContext.CompanyDivisionSet.Select(cd => cd).First();
                Order.CompanyDivisionID = DataContext.CompanyDivisionSet.Select(cd => cd.ID).First();
                Order.FullFillmentDirections = tmpDivision.DefaultOrderFulfillmentDirections;
                Order.RequireSignature = tmpDivision.RequireSignatureDefault.HasValue && tmpDivision.RequireSignatureDefault.Value;
                Order.WarehouseID = tmpDivision.DefaultWebwarehouseID;
            }

            // If the division has no default web warehouse, the first warehouse that has no owner
            // or is owned by the division is used. This can still be null.
            if (Order.WarehouseID == null)
            {
                Order.Warehouse = DataContext.WarehouseSet.Where(w => w.OwnerID == null || w.OwnerID == Order.CompanyDivisionID).FirstOrDefault();
            }

            Order.Date = DateTime.Today;
            Order.DateOfEntry = DateTime.UtcNow;
            Order.EnteredOn = DateTime.UtcNow;
            Order.DueDate = DateTime.Today;
            // The order starts in base currency at rate 1 until UpdateExchangeRate or a copying
            // overload changes it.
            Order._ExchangeRate = 1.0f;
            Order._Currency = null;

            Order._Note = string.Empty;
            Order._ProductSerialNo = string.Empty;
            Order._RepairNotes = string.Empty;
            Order._Message = string.Empty;
            Order._CreditCardNo = string.Empty;
            Order._CreditCardExpiry = string.Empty;
            Order._DropShip = false;
            Order._PaymentTrxResponse = string.Empty;
            Order._WebOrder = false;
            Order._ShippingAddressIdentifier = string.Empty;
            Order._ShippingAddressAttentionTo = string.Empty;
            Order._ShippingAddressIsResidential = false;
            Order._ShippingAddressPhoneNumber = string.Empty;
            Order._FullFillmentDirections = FulfillmentDirections.EntireOrder;
            // Only the general prefix is set here; OnTypeChanged adds the type-specific part when
            // Type changes.
            Order._Prefix = ApplicationSettings.Settings[ConfigLocation.Database, "Prefix", "", false];
            // Keeps the starting status as a byte alongside _Status.
            Order._originalStatus = ConvertEx.ToByte(Order._Status);
            // Left false so that later edits by the caller trigger the change handlers.
            Order._Updating = false;
            return Order;
        }

        /// <summary>
        /// Creates a new order and loads the passed in quote into it.
        /// </summary>
        /// <param name="DataContext">The data context.</param>
        /// <param name="quote">The quote.</param>
        /// <returns></returns>
        public static Order CreateOrder(CallatorContainer DataContext, Quote quote)
        {
            // Copies the quote's header fields, its detail tree and its coupons into a fresh
            // order. Handlers are suppressed until the single Refresh at the end.
            Order order = CreateOrder(DataContext);
            order._Updating = true;

            order.CompanyDivisionID = quote.CompanyDivisionID;
            // Fulfillment directions come from the quote's division default when that division
            // resolves, replacing the value set by the base factory.
            if (order.CompanyDivision != null)
                order.FullFillmentDirections = order.CompanyDivision.DefaultOrderFulfillmentDirections;
            order.ContactID = quote.ContactID;
            order.ShippingMethodID = quote.ShippingMethodID;
            order.WarehouseID = quote.WarehouseID;
            order.ShipToAddress = quote.ShipToAddress;
            order.BillToAddress = quote.BillToAddress;
            order.ContactPersonID = quote.ContactPersonID;
            order.ShippingAddressAttentionTo = ConvertEx.ToStringEx(quote.ShippingAddressAttentionTo);
            order.ShippingAddressIdentifier = ConvertEx.ToStringEx(quote.ShippingAddressIdentifier);
            order.ShippingAddressIsResidential = quote.ShippingAddressIsResidential;
            order.ShippingAddressPhoneNumber = ConvertEx.ToStringEx(quote.ShippingAddressPhoneNumber);
            order.SalesTax1ID = quote.SalesTax1ID;
            order._ShippingCost = quote.ShippingCost;
            order.SalesTax2ID = quote.SalesTax2ID;
            order.ShippingCost = quote.ShippingCost;
            order.BDCRepID = quote.BDCRepID;
            order.SalesRepID = quote.SalesRepID;
            order.ReferredByID = quote.ReferredByID;
            order.Description = quote.Description;
            order.Message = quote.Message;
            order.PO = quote.PO;

            // EnteredByID is set again only when the current user is an employee; otherwise it
            // keeps what the base factory left.
            if (CurrentUser.Employee != null)
                order.EnteredByID = CurrentUser.Employee.ID;

            // Starts the recursion at top-level quote lines, with no parent order detail.
            AddQuoteDetail(quote.Details.Where(qd => !qd.ParentDetailID.HasValue).ToList(), null, order);

            // Every quote coupon becomes a new OrderCoupon on the new order for the same coupon;
            // the quote's registrations are never reused.
            quote.Coupons.ForEach(qt => OrderCoupon.CreateOrderCoupon(order, qt.CouponID));

            order._Updating = false;
            order.Refresh();

            return order;
        }

        /// <summary>
        /// Adds the quote detail as tree structure.
        /// </summary>
        /// <param name="Details">The quote details.</param>
        /// <param name="ParentOrderDetail">The parent order detail.</param>
        /// <param name="order">The order.</param>
        private static void AddQuoteDetail(List<QuoteDetail> Details, OrderDetail ParentOrderDetail, Order order)
        {
            // Depth-first: each order detail is created before its children, so every child is
            // created with its parent already in place. Recursion ends at lines whose ChildDetails
            // is empty, so any depth is copied.
            foreach (QuoteDetail qd in Details)
            {
                OrderDetail od = OrderDetail.CreateOrderDetail(order, qd, ParentOrderDetail);
                AddQuoteDetail(qd.ChildDetails.Select(qdc => qdc).ToList(), od, order);
            }
        }

        /// <summary>
        /// Creates a new order and loads the original order in it
        /// </summary>
        /// <param name="DataContext">The data context.</param>
        /// <param name="OriginalOrderID">The original order identifier.</param>
        /// <returns></returns>
        public static Order CreateOrder(CallatorContainer DataContext, Guid OriginalOrderID)
        {
            // Copies an existing order by reflection into a fresh order. Excluded names and
            // relationship-typed properties keep the values from the base factory or the entity
            // framework. Details are then copied the same way, and their parent links are remapped
            // to the copies.
            Order neworder = CreateOrder(DataContext);
            Order originalOrder = null;

            try
            {
                neworder._Updating = true;

                // Include loads the details with the order. First throws if no order has
                // OriginalOrderID; the finally block still clears the flags.
                originalOrder = DataContext.OrderSet.Include("Details").Where(o => o.ID == OriginalOrderID).First();
                originalOrder._Updating = true;

                System.Reflection.PropertyInfo[] Properties = originalOrder.GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo prop in Properties)
                {
                    switch (prop.Name)
                    {
                        case "ID": //We don't want to copy the ID or some dates, as they should generate new ones
                        case "AuthorizationCode":
                        case "Currency":
                        case "DataContext":
                        case "Date":
                        case "EnteredByID"://We will use current user.
                        case "EnteredOn":
                        case "EntryDate":
                        case "ExchangeRate":
                        case "FulFilledByID":
                        case "Modified":
                        case "ModifiedByID":
                        case "Number":
                        case "PaymentAmountCleared":
                        case "PaymentCleared":
                        case "PaymentTrxResponse":
                        case "Prefix":
                        case "Status":
                        case "bStatus":
                        case "WebOrder":
                            break;
                        default:
                            // Entity references, collections, keys and CallatorObject-typed
                            // properties are skipped. The copy therefore shares no related
                            // entities or identity with the original, only scalar values such as
                            // foreign-key IDs.
                            if (prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityReference<>)) ||
                                prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityCollection<>)) ||
                                prop.PropertyType == typeof(EntityKey))
                            {
                                break;
                            }
                            if (prop.PropertyType.IsSubclassOf(typeof(CallatorObject)))
                                break;
                            if (prop.CanWrite)
                                prop.SetValue(neworder, prop.GetValue(originalOrder, null), null);
                            break;
                    }
                }

                // A snapshot array of the original's details, so the loop is unaffected by adding
                // copies to neworder.Details.
                OrderDetail[] deleteDetails = originalOrder.Details.ToArray();
                Dictionary<Guid, OrderDetail> copiedDetails = new Dictionary<Guid, OrderDetail>();
                foreach (OrderDetail od in deleteDetails)
                {
                    OrderDetail nod = OrderDetail.CreateOrderDetail(neworder);
                    Properties = od.GetType().GetProperties();

                    foreach (System.Reflection.PropertyInfo prop in Properties)
                    {
                        switch (prop.Name)
                        {
                            // ID is excluded, so each copy keeps the new ID from
                            // CreateOrderDetail, which the parent remapping below relies on.
                            case "ID": 
                            case "Modified": 
                            case "ModifiedByID":
                            case "DataContext":
                            case "Quote":
                            case "Date":
                            case "PrintLine":
                            case "InventoryRemoved":
                                break;
                            default:
                                if (prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityReference<>)) ||
                                    prop.PropertyType.IsTypeDerivedFromGenericType(typeof(EntityCollection<>)) ||
                                    prop.PropertyType == typeof(EntityKey))
                                {
                                    break;
                                }
                                if (prop.PropertyType.IsSubclassOf(typeof(CallatorObject)))
                                    break;
                                if (prop.CanWrite)
                                    prop.SetValue(nod, prop.GetValue(od, null), null);
                                break;
                        }
                    }
                    // Indexed by the original detail's ID so that parent links can be translated
                    // after all copies exist.
                    copiedDetails[od.ID] = nod;
                    neworder.Details.Add(nod);
                }
                // A copy's ParentDetailID still holds the original parent's ID. If original A has
                // child B pointing to A, copy B' is repointed to A'.ID. A parent ID not found
                // among the copied details is left as is.
                foreach (OrderDetail copy in copiedDetails.Values)
                {
                    if (copy.ParentDetailID.HasValue && copiedDetails.ContainsKey(copy.ParentDetailID.Value))
                        copy.ParentDetailID = copiedDetails[copy.ParentDetailID.Value].ID;
                }
            }
            finally
            {
                neworder._Updating = false;
                // originalOrder is null only when the lookup failed before it was assigned.
                if (originalOrder != null) originalOrder._Updating = false;
            }
            return neworder;
        }
        #endregion
    }
}
