/*
 * Represents a coupon row as an Entity Framework entity: each scalar property wraps a private
 * field and raises ReportPropertyChanging and ReportPropertyChanged around the assignment, so the
 * object context tracks edits. CouponType is an enum view over the integer Type, and GetTypeName
 * turns that integer into a display label. One factory builds a coupon with defaults and adds it
 * to a CallatorContainer, while the other fills the key and required values on a detached object.
 * Navigation properties reach related contacts, products, invoices, orders, quotes and a shipping
 * method through the relationship manager, and the Refresh, Saved and Saving overrides do no work.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes DataContract serialization write each object once and refer back to
    /// it afterwards, so a coupon reached again through a related order or quote is not written a
    /// second time.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="Coupon")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class Coupon : CallatorObject, ICallatorObject
    {
        #region Private Fields
        /// <summary>
        /// Backing fields for the mapped columns; the Nullable ones match the properties marked
        /// IsNullable=true, and the container factory writes _ID and _CouponCode here directly,
        /// which skips their setters.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private System.Nullable<System.Guid> _ModifiedByID;
        private string _CouponCode;
        private System.DateTime _StartDate;
        private System.Nullable<System.DateTime> _EndDate;
        private string _Description;
        private System.Nullable<float> _PercentOff;
        private System.Nullable<decimal> _AmountOff;
        private System.Nullable<float> _PercentOffAnother;
        private System.Nullable<decimal> _MinimumTotal;
        private System.Nullable<int> _NumUses;
        private int _Type;
        private System.Nullable<int> _NumUsesPerOrder;
        private System.Nullable<int> _CurNumUses;
        private System.Nullable<decimal> _AmountOffAnother;
        private System.Nullable<System.Guid> _ShippingMethodID;
        private bool _AllProducts;
        private bool _AllContacts;
        #endregion
        #region Enum Properties

        /// <summary>
        /// The getter casts _Type without any check, so an integer that names no CouponTypes member
        /// comes back as an undefined enum value rather than failing.
        /// </summary>
        public CouponTypes CouponType
        {
            get
            {
                return (CouponTypes)this._Type;
            }
            set
            {
                // Goes through Type so that ReportPropertyChanging/ReportPropertyChanged are
                // raised and change tracking sees a change made only through CouponType.
                this.Type = (int)value;
            }
        }
        #endregion 

        /// <summary>
        /// Empty override, so refreshing a coupon changes nothing.
        /// </summary>
        public override void Refresh()
        {
            
        }
        
        /// <summary>
        /// Reports success without doing any work after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid unconditionally, so no coupon value such as PercentOff, AmountOff, EndDate
        /// or CouponCode is checked here before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        #region Factory Methods
        /// <summary>
        /// Builds a coupon with a fresh key, an empty code, today as its start date and the
        /// percent-off-entire-order type, then registers it with the given container as a new
        /// object. Values not set here, such as Modified and every nullable property, keep their
        /// defaults. DataContext must not be null, since AddToCouponSet is called on it.
        /// </summary>
        public static Coupon CreateCoupon(CallatorContainer DataContext)
        {
            var Coupon = new Coupon();
            // The key is written straight to the field, so the ID setter and its change
            // notification are not involved; Database.NewGuid supplies the value.
            Coupon._ID = Database.NewGuid();
            // CouponCode is mapped as non-nullable, and its setter passes isNullable false to
            // SetValidValue; starting from an empty string gives it a non-null value without a
            // setter call.
            Coupon._CouponCode = string.Empty;
            Coupon.StartDate = DateTime.Today;
            // Goes through CouponType, which sets Type with the usual change notification; the
            // object is not yet attached at this point.
            Coupon.CouponType = CouponTypes.PercentEntireOrder;
            DataContext.AddToCouponSet(Coupon);
            // Clears the _Updating flag inherited from CallatorObject, and only after
            // AddToCouponSet has registered the coupon; the StartDate and CouponType setters above
            // ran before this point.
            Coupon._Updating = false;
            return Coupon;
        }

        /// <summary>
        /// Maps a stored Type integer to a display label, reading ShippingMethod only for
        /// FreeShipping. For example, the FreeShipping value with "Ground" gives "Free Shipping -
        /// Ground", while the same value with a null ShippingMethod gives "Free Shipping - ",
        /// because string concatenation treats null as empty.
        /// </summary>
        public static string GetTypeName(int CouponType, string ShippingMethod)
        {
            switch ((CouponTypes)CouponType)
            {
                case CouponTypes.AmountEntireOrder :
                    return "$ off Entire Order";
                case CouponTypes.AmountItem :
                    return "$ off Item";
                case CouponTypes.FreeShipping:
                    return "Free Shipping - " + ShippingMethod;
                case CouponTypes.PercentEntireOrder :
                    return "% off Entire Order";
                case CouponTypes.PercentItem :
                    return "% off Item";
                case CouponTypes.BOGOAmount:
                    return "$ Buy One Get One";
                case CouponTypes.BOGOPercent:
                    return "% Buy One Get One";
            }
            // Any integer without a matching case, including values that no CouponTypes member
            // defines, ends here.
            return "Unknown Coupon Type";
        }
        /// <summary>
        /// Create a new Coupon object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="couponCode">Initial value of the CouponCode property.</param>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="allProducts">Initial value of the AllProducts property.</param>
        /// <param name="allContacts">Initial value of the AllContacts property.</param>
        public static Coupon CreateCoupon(global::System.Guid id, global::System.DateTime modified, string couponCode, global::System.DateTime startDate, int type, bool allProducts, bool allContacts)
        {
            // Unlike the container overload, this one leaves the coupon detached and sets each
            // value through its property, so every assignment raises change notification. Nullable
            // values such as EndDate, PercentOff and NumUses stay null. A null couponCode is
            // rejected by SetValidValue inside the CouponCode setter.
            Coupon coupon = new Coupon();
            coupon.ID = id;
            coupon.Modified = modified;
            coupon.CouponCode = couponCode;
            coupon.StartDate = startDate;
            coupon.Type = type;
            coupon.AllProducts = allProducts;
            coupon.AllContacts = allContacts;
            return coupon;
        }
        #endregion
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different value raises the changing/changed pair, so reassigning the
                // current key does nothing. The other setters have no such check and report a
                // change on every assignment, even when the value is unchanged.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CouponCode
        {
            get
            {
                return _CouponCode;
            }
            set
            {
                this.ReportPropertyChanging("CouponCode");
                // With isNullable false, SetValidValue rejects a null code, while an empty string
                // passes.
                this._CouponCode = StructuralObject.SetValidValue(value, false, "CouponCode");
                this.ReportPropertyChanged("CouponCode");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                this.ReportPropertyChanging("StartDate");
                this._StartDate = StructuralObject.SetValidValue(value, "StartDate");
                this.ReportPropertyChanged("StartDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                this.ReportPropertyChanging("EndDate");
                this._EndDate = StructuralObject.SetValidValue(value, "EndDate");
                this.ReportPropertyChanged("EndDate");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // With isNullable true, null is stored as given, unlike CouponCode.
                this._Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Percentages are held as float, while money values (AmountOff, MinimumTotal,
        /// AmountOffAnother) are decimal. Nothing in this class checks their ranges or which of
        /// them applies to a given Type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<float> PercentOff
        {
            get
            {
                return _PercentOff;
            }
            set
            {
                this.ReportPropertyChanging("PercentOff");
                this._PercentOff = StructuralObject.SetValidValue(value, "PercentOff");
                this.ReportPropertyChanged("PercentOff");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> AmountOff
        {
            get
            {
                return _AmountOff;
            }
            set
            {
                this.ReportPropertyChanging("AmountOff");
                this._AmountOff = StructuralObject.SetValidValue(value, "AmountOff");
                this.ReportPropertyChanged("AmountOff");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<float> PercentOffAnother
        {
            get
            {
                return _PercentOffAnother;
            }
            set
            {
                this.ReportPropertyChanging("PercentOffAnother");
                this._PercentOffAnother = StructuralObject.SetValidValue(value, "PercentOffAnother");
                this.ReportPropertyChanged("PercentOffAnother");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> MinimumTotal
        {
            get
            {
                return _MinimumTotal;
            }
            set
            {
                this.ReportPropertyChanging("MinimumTotal");
                this._MinimumTotal = StructuralObject.SetValidValue(value, "MinimumTotal");
                this.ReportPropertyChanged("MinimumTotal");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NumUses
        {
            get
            {
                return _NumUses;
            }
            set
            {
                this.ReportPropertyChanging("NumUses");
                this._NumUses = StructuralObject.SetValidValue(value, "NumUses");
                this.ReportPropertyChanged("NumUses");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // This is the raw column behind CouponType; any int is accepted here, whether or
                // not it names a CouponTypes member.
                this.ReportPropertyChanging("Type");
                this._Type = StructuralObject.SetValidValue(value, "Type");
                this.ReportPropertyChanged("Type");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NumUsesPerOrder
        {
            get
            {
                return _NumUsesPerOrder;
            }
            set
            {
                this.ReportPropertyChanging("NumUsesPerOrder");
                this._NumUsesPerOrder = StructuralObject.SetValidValue(value, "NumUsesPerOrder");
                this.ReportPropertyChanged("NumUsesPerOrder");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CurNumUses
        {
            get
            {
                return _CurNumUses;
            }
            set
            {
                this.ReportPropertyChanging("CurNumUses");
                this._CurNumUses = StructuralObject.SetValidValue(value, "CurNumUses");
                this.ReportPropertyChanged("CurNumUses");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> AmountOffAnother
        {
            get
            {
                return _AmountOffAnother;
            }
            set
            {
                this.ReportPropertyChanging("AmountOffAnother");
                this._AmountOffAnother = StructuralObject.SetValidValue(value, "AmountOffAnother");
                this.ReportPropertyChanged("AmountOffAnother");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                this.ReportPropertyChanging("ShippingMethodID");
                this._ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool AllProducts
        {
            get
            {
                return _AllProducts;
            }
            set
            {
                this.ReportPropertyChanging("AllProducts");
                this._AllProducts = StructuralObject.SetValidValue(value, "AllProducts");
                this.ReportPropertyChanged("AllProducts");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool AllContacts
        {
            get
            {
                return _AllContacts;
            }
            set
            {
                this.ReportPropertyChanging("AllContacts");
                this._AllContacts = StructuralObject.SetValidValue(value, "AllContacts");
                this.ReportPropertyChanged("AllContacts");
            }
        }
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Each navigation property asks the relationship manager for the related end by
        /// relationship name and target role. XmlIgnore and SoapIgnore keep these members out of
        /// XML and SOAP output, while DataMember keeps them in DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CouponMembers_Coupons", "CouponMembers")]
        public EntityCollection<CouponContact> Contacts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CouponContact>("Callator.FK_CouponMembers_Coupons", "CouponMembers");
            }
            set
            {
                // A null assignment is ignored and the current collection stays; a non-null one is
                // attached through InitializeRelatedCollection. The collection and reference
                // setters below follow the same rule.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CouponContact>("Callator.FK_CouponMembers_Coupons", "CouponMembers", value);
                }
            }
        }
        [SoapIgnore()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_CouponProducts_Coupons", "CouponProducts")]
        public EntityCollection<CouponProduct> Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CouponProduct>("Callator.FK_CouponProducts_Coupons", "CouponProducts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CouponProduct>("Callator.FK_CouponProducts_Coupons", "CouponProducts", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ShippingMethodCoupon", "ShippingMethod")]
        public ShippingMethod ShippingMethod
        {
            get
            {
                // Value is null when no shipping method is related or the reference has not been
                // loaded; the getter does not load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodCoupon", "ShippingMethod").Value;
            }
            // Unlike the ShippingMethodReference setter, this setter passes null on, and doing so
            // clears the related shipping method.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodCoupon", "ShippingMethod").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for loading or inspecting the shipping method link;
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.ShippingMethodCoupon", "ShippingMethod");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.ShippingMethodCoupon", "ShippingMethod", value);
                }
            }
        }
        /// <summary>
        /// Related InvoiceCoupon rows; the relationship name FK_InvoiceCoupons_Coupons and the role
        /// InvoiceCoupon in these strings must match the model and the attribute above.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_InvoiceCoupons_Coupons", "InvoiceCoupon")]
        public EntityCollection<InvoiceCoupon> Invoices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceCoupon>("Callator.FK_InvoiceCoupons_Coupons", "InvoiceCoupon");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceCoupon>("Callator.FK_InvoiceCoupons_Coupons", "InvoiceCoupon", value);
                }
            }
        }
        /// <summary>
        /// The property is named Orders, but the relationship and role strings are the
        /// MemberOrderCoupons ones; the strings, not the property name, decide what is fetched.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderCoupons_Coupons", "MemberOrderCoupon")]
        public EntityCollection<OrderCoupon> Orders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderCoupon>("Callator.FK_MemberOrderCoupons_Coupons", "MemberOrderCoupon");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderCoupon>("Callator.FK_MemberOrderCoupons_Coupons", "MemberOrderCoupon", value);
                }
            }
        }
        /// <summary>
        /// Same pattern for quote links; the string arguments must match the
        /// EdmRelationshipNavigationProperty attribute above.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuoteCoupons_Coupons", "MemberQuoteCoupon")]
        public EntityCollection<QuoteCoupon> Quotes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuoteCoupon>("Callator.FK_MemberQuoteCoupons_Coupons", "MemberQuoteCoupon");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuoteCoupon>("Callator.FK_MemberQuoteCoupons_Coupons", "MemberQuoteCoupon", value);
                }
            }
        }
        #endregion
    }
}
