/*
 * Extends the Order entity with change handling that keeps an order's totals, addresses and
 * service lines in step with edits. The byte properties expose enum fields as plain numbers for
 * data binding. Handlers for changes to contact, shipping method, taxes, date, currency and the
 * Coupons collection return at once while `_Updating` is set; otherwise they call `Refresh` or
 * `UpdateExchangeRate` and raise the matching public event. `RaiseDropShipChanged` adds or deletes
 * a drop-ship service line so that it is present exactly when some detail is drop-shipped. A SQL
 * text is kept for reading an order's printable details.
 */
using System;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Transactions;
using Caltanex;
using Evolution;using Evolution.API.Accounting;
using Evolution.API.ShippingServices;

namespace Evolution.API
{
    [Serializable()]
    [EdmEntityType(NamespaceName = "Callator", Name = "Order")]
    [DataContract(IsReference=true)]
    public partial class Order : CallatorObject, IARObject
    {
        #region Events
        public event EventHandler<EventArgs> PriceBreakApplied;
        public event EventHandler<EventArgs> ContactChanged;
        public event EventHandler<EventArgs> DropShipStatusChanged;
        public event EventHandler<EventArgs> ShippingMethodChanged;
        public event EventHandler<EventArgs> WarehouseChanged;
        public event EventHandler<EventArgs> CompanyDivisionChanged;
        public event EventHandler<EventArgs> RepairProductChanged;
        public event EventHandler<EventArgs> CurrencyChanged;
        public event EventHandler<EventArgs> StatusChanged;
        #endregion
        #region Enum Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bType
        {
            // The casts are unchecked, so a byte with no named enum member is still stored and
            // read back unchanged.
            get { return (byte)Type; }
            set { Type = (SalesOrderTypes)value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bFullFillmentDirections 
        { 
            get { return (byte)FullFillmentDirections;} 
            set { FullFillmentDirections = (FulfillmentDirections)value; } 
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public byte bStatus { get { return (byte)Status; } set { Status = (SalesOrderStatuses)value; } }
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bPriority { get { return (byte)Priority; } set { Priority = (Priorities)value; } }
        #endregion
        #region Methods
        #region Commands
        /// <summary>
        /// Set only while the fee line is being created, so a nested call to `RaiseDropShipChanged`
        /// during that work returns at once instead of adding a second line.
        /// </summary>
        bool DropShipFeeAdding = false;
        internal void RaiseDropShipChanged()
        {
            if (_Updating || DropShipFeeAdding) return;
            // True unless the division has a drop-ship service product and some detail is
            // drop-shipped; in that case it is true only if a line for that product already
            // exists. Example: division service product P, one drop-ship detail, no P line gives
            // false, so a P line is added.
            bool ContainsService = CompanyDivision != null && CompanyDivision.DropShipServiceProductID != null && Details.Any(od => od.DropShip) ? Details.Any(od => od.ProductID == CompanyDivision.DropShipServiceProductID.Value) : true;

            if (!ContainsService)
                try
                {
                    DropShipFeeAdding = true;
                    // Builds one unit of the division's service product as a new detail from this
                    // order.
                    OrderDetail od = OrderDetail.CreateOrderDetail(this);
                    od.ProductID = CompanyDivision.DropShipServiceProductID.Value;
                    od.Units = 1;

                    // Raised only after a fee line was added, not when one was already present.
                    if (DropShipStatusChanged != null) DropShipStatusChanged(this, EventArgs.Empty);
                }
                finally
                {
                    // Cleared in `finally` so a failure while creating the line does not leave
                    // later drop-ship changes blocked.
                    DropShipFeeAdding = false;
                }
            else if (CompanyDivision != null && CompanyDivision.DropShipServiceProductID != null && !Details.Any(od => od.DropShip) && Details.Any(od => od.ProductID == CompanyDivision.DropShipServiceProductID.Value))
            {
                // Reached when no detail is drop-shipped but a service line remains; only the
                // first matching line is removed.
                OrderDetail od = Details.First(d => d.ProductID == CompanyDivision.DropShipServiceProductID.Value);
                DataContext.DeleteObject(od);
      
                if (DropShipStatusChanged != null) DropShipStatusChanged(this, EventArgs.Empty);
            }
        }

        internal void UpdateCosts()
        {
            // Only details with `PriceModified` false are passed to `ARTools.UpdateCosts`, so
            // lines whose price was edited are not handed over for cost updating.
            Evolution.API.Accounting.ARTools.UpdateCosts(this, Details.Where(d=>!d.PriceModified).ToArray());
        }

        public void RaisePriceBreakApplied()
        {
            if (PriceBreakApplied != null) PriceBreakApplied(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns one row per order detail, repeating the order, customer, division and referrer
        /// columns on every row. The INNER JOIN to MemberOrders means an order with no details
        /// yields no rows. The LEFT JOINs keep a detail row when its product, packaging, customer,
        /// division or referrer is missing, and ISNULL turns missing names into empty strings and a
        /// missing discount into 0.00.
        /// </summary>
        private const string OrderInfoSQL = @"SELECT O.ID AS OrderID,
O.Status AS OrderStatus,
O.OrderNoPrefix,
O.OrderNo,
O.PO AS OrderPO,
O.OrderDate AS OrderDate,
O.SubTotal AS OrderSubTotal,
ISNULL((SELECT Name from ShippingMethods WHERE ID=O.ShippingMethodID), '') AS ShippingMethod,
O.ShippingCharges,
O.Tax1,
ISNULL((SELECT Name FROM CompanyDivisionTaxes WHERE ID= O.Tax1ID), '') AS Tax1Name,
O.Tax2,
ISNULL((SELECT Name FROM CompanyDivisionTaxes WHERE ID=O.Tax2ID), '') AS Tax2Name,
O.GrandTotal,
ISNULL(O.Discount, 0.00) AS OrderDiscount,
Members.Name AS CustomerName,
Members.Individual As CustomerIsIndividual,
Members.Phone1 AS CustomerPhone,
Members.Phone1Ext AS CustomerPhoneExt,
Members.Email AS CustomerEmail,
Members.IdentifierNo AS CustomerAccountNo,
O.BillToAddress AS BillingAddress,
O.ShippingAddressIdentifier,
O.ShippingAddressAttentionTo,
O.ShipToAddress AS ShippingAddress,
ODP.Name as ProductName,
ODP.Model AS ProductModelNo,
ODPP.Name AS PackagingPackageName,
ODPP.ID AS PackagingPackageID,
OD.ID AS OrderItemID,
OD.Units,
OD.Cost,
O.CreditCardNo,
CompanyDivisions.ID AS CompanyDivisionID,
CompanyDivisions.Name AS CompanyDivision,
CompanyDivisions.Address AS CompanyDivisionAddress,
CompanyDivisions.Phone1 AS CompanyDivisionPhone,
CompanyDivisions.Phone1Ext AS CompanyDivisionPhoneExt,
CompanyDivisions.Email AS CompanyDivisionEmail,
Referrer.ID AS ReferrerID,
Referrer.Name AS ReferrerName,
Referrer.Address AS ReferrerAddress, 
Referrer.Phone1 AS ReferrerPhone,
Referrer.Phone1Ext As ReferrerPhoneExt,
Referrer.OrderStatusEmail AS ReferrerEmail
FROM MemberOrderDetails OD
LEFT OUTER JOIN Products ODP on ODP.ID = OD.ProductID
LEFT OUTER JOIN ProductPackaging ODPP on ODPP.ID = OD.PackageID
INNER JOIN MemberOrders O ON O.ID = OD.MemberOrderID
LEFT OUTER JOIN Members ON Members.ID = O.MemberID
LEFT OUTER JOIN CompanyDivisions ON O.CompanyDivisionID = CompanyDivisions.ID
LEFT OUTER JOIN Members Referrer ON O.ReferredByID = Referrer.ID
WHERE O.ID = @OrderID";
        #endregion
        #region Constructors
        public Order()
        {
            // Both collection hooks are attached in the constructor so changes to details or
            // coupons can trigger recalculation for the life of the object.
            this.Details.AssociationChanged += new System.ComponentModel.CollectionChangeEventHandler(ContactOrderDetails_AssociationChanged);
            this.Coupons.AssociationChanged += new System.ComponentModel.CollectionChangeEventHandler(Coupons_AssociationChanged);
        }
        #endregion
        public bool CreditLimitOverriden { get; set; }

        private void Coupons_AssociationChanged(object sender, CollectionChangeEventArgs e)
        {
            // Refresh actions are skipped as well, since they report a reload rather than a single
            // coupon being added or removed.
            if (_Updating || e.Action == CollectionChangeAction.Refresh) return;
            Refresh(RefreshOptions.Coupons);
        }
        private void OnTax1Changed()
        {
            if (_Updating) return;
            // A tax change only needs totals recomputed, so no extra refresh option is passed.
            Refresh(RefreshOptions.None);
        }
        private void OnTax2Changed()
        {
            if (_Updating) return;
            Refresh(RefreshOptions.None);
        }
        #region Gateway Billing methods
        private System.Nullable<System.Guid> OriginalWarehouseID = null;
        System.Nullable<byte> _originalStatus = null;
        bool _originalShippingMethodWasCOD = false;
        bool _ThirdPartyBillingEnabled = false;
        #endregion

        private void OnContactIDChanged()
        {
            if (_Updating) return;
            if (Contact != null)
            {
                // Bill-to and ship-to are filled only when empty, so an address already entered on
                // the order is not overwritten by the new contact's.
                if (Caltanex.Validation.Empty(_BillToAddress))
                    _BillToAddress = Contact.Address;
                if (Caltanex.Validation.Empty(_ShipToAddress))
                {
                    // The contact's first shipping address supplies the ship-to text, residential
                    // flag, identifier, attention and phone; with none, the contact's main address
                    // is used.
                    if (Contact.ShippingAddresses.Count() > 0)
                    {
                        ContactShippingAddress cShip = Contact.ShippingAddresses.First();
                        // The backing fields are assigned directly rather than through the
                        // properties.
                        _ShipToAddress = cShip.Address.ToStringEx();
                        _ShippingAddressIsResidential = cShip.AddressIsResidential;
                        _ShippingAddressIdentifier = cShip.Identifier.ToStringEx();
                        _ShippingAddressAttentionTo = cShip.AttentionTo.ToStringEx();
                        _ShippingAddressPhoneNumber = cShip.PhoneNumber.ToStringEx();
                    }
                    else
                    {
                        _ShipToAddress = Contact.Address;
                    }
                }
            }
            // Runs even when `Contact` is null, so clearing the contact still recalculates the
            // order and raises `ContactChanged`.
            Refresh();
            if (ContactChanged != null) ContactChanged(this, EventArgs.Empty);
        }

        private void OnShippingMethodIDChanged()
        {
            if (_Updating) return;
            Refresh();
            if (ShippingMethodChanged != null)
                ShippingMethodChanged(this, EventArgs.Empty);
        }
    
        private void OnRepairProductIDChanged()
        {
            // Only raises the event; no recalculation follows a repair product change.
            if (_Updating) return;
            if (RepairProductChanged != null) RepairProductChanged(this, EventArgs.Empty);
        }
        #region Events
        private void OnDateChanged()
        {
            // Without a company division the exchange rate cannot be updated, so the handler stops
            // there.
            if (_Updating || CompanyDivision == null) return;
            // The rate is updated first so the coupon refresh that follows works with the rate for
            // the new date.
            UpdateExchangeRate();
            Refresh(RefreshOptions.Coupons);
        }
        private void OnCurrencyChanged()
        {
            if (_Updating || CompanyDivision == null) return;
            // Unlike a date change, a currency change updates the rate and raises
            // `CurrencyChanged` but does not call `Refresh` here.
            UpdateExchangeRate();
            if (CurrencyChanged != null)
                CurrencyChanged(this, EventArgs.Empty);
        }
        #endregion
        #endregion
    }
}
