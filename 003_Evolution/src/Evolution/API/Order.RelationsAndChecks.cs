/*
 * Adds Entity Framework navigation properties and check helpers to the partial Order entity. Each
 * navigation property goes through the entity's RelationshipManager by relationship name and role:
 * the single-valued properties read or replace the related Product or FreightTerm, and the
 * reference and collection setters initialize only from a non-null value. The helpers query
 * DataContext to compare a detail line's outstanding units with the warehouse's stock, to test
 * whether a serial number is already held there, and to find a coupon tied to a shipping method.
 */
using Evolution.API.Accounting;
using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using Caltanex;
using Evolution.API.ShippingServices;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Evolution.API
{
    public partial class Order : CallatorObject, IARObject, IEntityWithRelationships, ICallatorObject
    {
        /// <summary>
        /// Exposes the Product end of the ProductOrder relationship as a plain entity; reading
        /// gives the loaded Value, which stays null until the reference is loaded or attached.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ProductOrder", "Product")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        public Evolution.API.Product RepairProduct
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductOrder", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductOrder", "Product").Value = value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Evolution.API.Product> RepairProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.Product>("Callator.ProductOrder", "Product");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object is kept rather
                // than cleared.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.Product>("Callator.ProductOrder", "Product", value);
                }
            }
        }

        #region Navigation Properties
        
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FreightTermOrder", "FreightTerm")]
        public Evolution.API.FreightTerm FreightTerm
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.FreightTerm>("Callator.FreightTermOrder", "FreightTerm").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.FreightTerm>("Callator.FreightTermOrder", "FreightTerm").Value = value;
            }
        }

        [DataMember]
        [Browsable(false)]
        public EntityReference<Evolution.API.FreightTerm> FreightTermReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Evolution.API.FreightTerm>("Callator.FreightTermOrder", "FreightTerm");
            }
            set
            {
                // As with RepairProductReference, a null value leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Evolution.API.FreightTerm>("Callator.FreightTermOrder", "FreightTerm", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_RecurringOrderRunDetails_MemberOrders", "RecurringOrderRunDetail")]
        public EntityCollection<Evolution.API.RecurringOrderRunDetail> RecurringOrderRunDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "RecurringOrderRunDetail");
            }
            set
            {
                // A null collection is ignored, so the getter still returns the collection the
                // relationship manager already holds.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_MemberOrders", "RecurringOrderRunDetail", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Reports only whether this one address is flagged as default; it does no counting of its
        /// own.
        /// </summary>
        private static bool CheckForMoreThanOneCsaDefault(ContactShippingAddress csa)
        {
            return csa.Default;
        }

        private bool CheckOrderDetailInventory(OrderDetail od)
        {
            // Only lines whose product cannot be sold without stock, which are not drop shipped
            // and which still have units not yet taken from inventory are checked; every other
            // line returns false.
            if (!od.Product.CanSellWithoutInventory
                && !od.DropShip
                && (od.Units - od.InventoryRemoved) > 0)
            {
                // For example, Units 10 with InventoryRemoved 4 gives 6 units still to be
                // supplied.
                var requestedQuantity = od.Units - od.InventoryRemoved;
                var totalAvaliableQuantity = ConvertEx.ToDouble(DataContext.InventoryItemSet.Where(inv => inv.Inventory.WarehouseID == this.WarehouseID.Value &&
                                                                                       inv.Inventory.ProductID == od.ProductID &&
                                                                                       ((inv.Inventory.PackageID == null && od.PackageID == null) || (inv.Inventory.PackageID == od.PackageID)))
                                                                              .Select(inv => (double?)inv.Quantity).Sum());
                // True means the stock is short: 6 requested against 5 available gives true, while
                // 6 against 6 gives false.
                return requestedQuantity > totalAvaliableQuantity;
            }

            return false;
        }

        internal bool CheckOrderDetailSN(OrderDetailSerialNo sn, OrderDetail Detail)
        {
            // True when no in-stock item (quantity above zero) for this product and package in the
            // warehouse carries the serial number, so the serial is not already held there.
            return !DataContext.InventoryItemSerialNoSet.Any(iis => iis.InventoryItem.Inventory.WarehouseID == (WarehouseID ?? WarehouseID.Value)
                                                                  && iis.InventoryItem.Inventory.ProductID == Detail.ProductID
                                                                  && ((Detail.PackageID == null && iis.InventoryItem.Inventory.PackageID == null) || Detail.PackageID == iis.InventoryItem.Inventory.PackageID)
                                                                  && iis.InventoryItem.Quantity > 0
                                                                  && iis.SerialNo == sn.SerialNo);
        }

        private bool HasCoupon(ShippingMethodWithCost m)
        {
            // True when the order has a coupon of type 4 whose ShippingMethodID equals this
            // method's ID.
            return Coupons.Where(c => c.Coupon.Type == 4
                                            && c.Coupon.ShippingMethodID == m.ShippingMethod.ID).Any();
        }
    }
}
