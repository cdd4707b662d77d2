/*
 * Maps an order-to-coupon link as an Entity Framework entity and checks, before saving, whether
 * the coupon may sit on its order. Scalar setters send change reports around each write. The
 * CouponID setter also asks the related Order to refresh its coupons, but only once the factory
 * has cleared `_Updating`. Saving() checks the coupon's type against the order's details and its
 * other coupons, and records failures with AddError. The two order-based factories add the entity
 * to the order's data context. The key-based factory only fills in scalar values.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Evolution.API.Accounting;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;


namespace Evolution.API {
    /// <summary>
    /// Entity for the "Callator" model's OrderCoupon type, serialized as a data contract with
    /// IsReference so that shared object graphs keep their references.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "OrderCoupon")]
    [DataContract(IsReference = true)]
    [Serializable()]
    public class OrderCoupon : CallatorObject, ICouponRegistration, ICallatorObject {


        #region Primitive Properties

        /// <summary>
        /// Entity key. The setter reports a change only when the new Guid differs, so assigning the
        /// same ID again raises no notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Guid ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified {
            get {
                return _Modified;
            }
            // Unlike ID, this setter and the other scalar setters report a change on every
            // assignment, even when the value is unchanged.
            set {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.Guid> ModifiedByID {
            get {
                return _ModifiedByID;
            }
            set {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid OrderID {
            get {
                return _OrderID;
            }
            set {
                this.ReportPropertyChanging("OrderID");
                this._OrderID = StructuralObject.SetValidValue(value, "OrderID");
                this.ReportPropertyChanged("OrderID");
            }
        }
        private global::System.Guid _OrderID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid CouponID {
            get {
                return _CouponID;
            }
            // Keeps the same order as the other setters: report changing, store, report changed.
            // It then calls the hook, so any refresh sees the new value.
            set {
                this.ReportPropertyChanging("CouponID");
                this._CouponID = StructuralObject.SetValidValue(value, "CouponID");
                this.ReportPropertyChanged("CouponID");
                this.OnCouponIDChanged();
            }
        }
        private global::System.Guid _CouponID;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime AppliedOn {
            get {
                return _AppliedOn;
            }
            set {
                this.ReportPropertyChanging("AppliedOn");
                this._AppliedOn = StructuralObject.SetValidValue(value, "AppliedOn");
                this.ReportPropertyChanged("AppliedOn");
            }
        }
        private global::System.DateTime _AppliedOn;

        /// <summary>
        /// Refreshes the parent order's coupons after CouponID changes. It returns early while
        /// `_Updating` is set, or when no Order is related yet, for example during key-based
        /// construction.
        /// </summary>
        private void OnCouponIDChanged() {
            if(_Updating || this.Order == null) return;
            Order.Refresh(RefreshOptions.Coupons);
        }
        #endregion

        #region Navigation Properties

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderCoupons_Coupons", "Coupon")]
        public Coupon Coupon {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_MemberOrderCoupons_Coupons", "Coupon").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_MemberOrderCoupons_Coupons", "Coupon").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Coupon> CouponReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_MemberOrderCoupons_Coupons", "Coupon");
            }
            // A null reference is ignored, so this setter can only attach a reference and never
            // detach one.
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Coupon>("Callator.FK_MemberOrderCoupons_Coupons", "Coupon", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderCoupons_MemberOrders", "Order")]
        public Order Order {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderCoupons_MemberOrders", "Order").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderCoupons_MemberOrders", "Order").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Order> OrderReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Order>("Callator.FK_MemberOrderCoupons_MemberOrders", "Order");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Order>("Callator.FK_MemberOrderCoupons_MemberOrders", "Order", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Deliberately empty: this entity has nothing of its own to reload.
        /// </summary>
        public override void Refresh() {}

        /// <summary>
        /// Starts as Valid and can only turn Invalid. Coupon types without a case, and coupons that
        /// pass their check, return Valid. Each failure adds an error under the "CouponID" key.
        /// </summary>
        public override ValidationResults Saving() {
            var result = ValidationResults.Valid;
            switch(Coupon.CouponType) {
                case CouponTypes.FreeShipping:
                    // If Order Details exist that are FreeShippingEligable=false then cannot be assigned a free shipping coupon
                    if(Order.Details.Any(d => d.Product.NoFreeShipping)) {
                        result = ValidationResults.Invalid;
                        AddError("CouponID", "The selected coupon is not valid because one or more item on the order is not free shipping eligable.");
                    }
                    break;
                // Among entire-order coupons, only those applied earlier count against this one.
                // Example: A is applied at 10:00 and B at 10:05, both entire-order. A passes and B
                // fails. Two with equal AppliedOn do not block each other, and this coupon is
                // skipped by ID.
                case CouponTypes.PercentEntireOrder:
                case CouponTypes.AmountEntireOrder:
                    // Only one entire  order discount per order.
                    if(Order.Coupons.Any(c => c.ID != this.ID && c.AppliedOn < this.AppliedOn && (c.Coupon.CouponType == CouponTypes.AmountEntireOrder || c.Coupon.CouponType == CouponTypes.PercentEntireOrder))) {
                        result = ValidationResults.Invalid;
                        AddError("CouponID", "The selected coupon is not valid because one or more other Entire Order coupons already have been applied to this order.");
                    }
                    break;
                // Any entire-order coupon already on the order blocks an item coupon, whatever its
                // AppliedOn. This coupon is an item type, so it cannot match itself. The
                // PercentItem case below applies the same rule.
                case CouponTypes.AmountItem:
                    // item discount can't be assigned if an entire order discount was already assigned.
                    if(Order.Coupons.Any(c => c.Coupon.CouponType == CouponTypes.AmountEntireOrder || c.Coupon.CouponType == CouponTypes.PercentEntireOrder)) {
                        result = ValidationResults.Invalid;
                        AddError("CouponID", "The selected coupon is not valid because there is already an entire order coupon on this order.");
                    }
                    break;
                case CouponTypes.PercentItem:
                    // item discount can't be assigned if an entire order discount was already assigned.
                    if(Order.Coupons.Any(c => c.Coupon.CouponType == CouponTypes.AmountEntireOrder || c.Coupon.CouponType == CouponTypes.PercentEntireOrder)) {
                        result = ValidationResults.Invalid;
                        AddError("CouponID", "The selected coupon is not valid because there is already an entire order coupon on this order.");
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Nothing to do after a save, so it always reports success.
        /// </summary>
        public override UpdateResults Saved() {
            return UpdateResults.Successfull;
        }
        #region Factory Method
        /// <summary>
        /// Builds a coupon link for an existing order with a new ID and the current UTC time.
        /// Because Order is set before CouponID, the coupon-change hook can later refresh this
        /// order.
        /// </summary>
        public static OrderCoupon CreateOrderCoupon(Order order) {
            var orderCoupon = new OrderCoupon();
            orderCoupon.ID = Database.NewGuid();
            orderCoupon.Order = order;
            orderCoupon.AppliedOn = DateTime.UtcNow; 
            // Registers the new entity with the order's data context so it is saved with the
            // order.
            order.DataContext.AddToOrderCoupons(orderCoupon);
            
            // Cleared only after Order is related and the entity is registered. From then on,
            // setting CouponID triggers the order's coupon refresh.
            orderCoupon._Updating = false;
            return orderCoupon;
        }

        /// <summary>
        /// Uses the first overload and then sets CouponID. The setter runs with `_Updating` false
        /// and Order set, so the order refreshes its coupons straight away.
        /// </summary>
        public static OrderCoupon CreateOrderCoupon(Order order, Guid CouponID) {
            OrderCoupon orderCoupon = CreateOrderCoupon(order);
            orderCoupon.CouponID = CouponID;
            // Writes the backing field directly, so the refreshed timestamp raises no change
            // notifications. It replaces the AppliedOn value the first overload set a moment
            // earlier.
            orderCoupon._AppliedOn = DateTime.UtcNow;
            return orderCoupon;
        }
        /// <summary>
        /// Create a new OrderCoupon object.
        /// </summary>
        /// <param name="iD">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="orderID">Initial value of the OrderID property.</param>
        /// <param name="couponID">Initial value of the CouponID property.</param>
        /// <param name="appliedOn">Initial value of the AppliedOn property.</param>
        public static OrderCoupon CreateOrderCoupon(global::System.Guid id, global::System.DateTime modified, global::System.Guid orderID, global::System.Guid couponID, global::System.DateTime appliedOn) {
            // Only assigns scalar values. No Order or Coupon is related and nothing is added to a
            // context, so the CouponID hook returns early while Order is null.
            OrderCoupon orderCoupon = new OrderCoupon();
            orderCoupon.ID = id;
            orderCoupon.Modified = modified;
            orderCoupon.OrderID = orderID;
            orderCoupon.CouponID = couponID;
            orderCoupon.AppliedOn = appliedOn;
            return orderCoupon;
        }
        #endregion
    }
}
