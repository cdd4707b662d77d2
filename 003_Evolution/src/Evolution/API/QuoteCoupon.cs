/*
 * An Entity Framework entity that records one coupon applied to one quote, holding its own key,
 * the quote and coupon Guids, the time applied and modification stamps. Every scalar setter
 * reports the change before and after assigning, so the object context's change tracker sees each
 * edit, while the Coupon and Quote navigation properties go through the RelationshipManager by
 * relationship name and role. Two factories exist: one builds a keyed entity linked to a quote and
 * added to that quote's data context, the other fills scalars from raw values and attaches
 * nothing. The save hooks accept unconditionally.
 */
namespace Evolution.API
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Evolution.API.Accounting;

    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="QuoteCoupon")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class QuoteCoupon : CallatorObject, ICouponRegistration, ICallatorObject
    {
        #region Primitive Properties
        
        /// <summary>
        /// The entity key. Its setter skips both change notifications when the new Guid equals the
        /// current one, so reassigning the same key is a no-op.
        /// </summary>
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
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // SetValidValue sits between the Changing and Changed reports so the tracker
                    // can capture the old value before the field is overwritten.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;
        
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
                // Unlike ID, there is no equality check here: assigning the same DateTime still
                // raises both notifications, which can mark the property as modified.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;
        
        /// <summary>
        /// The only nullable scalar; null is accepted and is what both factories leave it as.
        /// </summary>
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
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid QuoteID
        {
            get
            {
                return _QuoteID;
            }
            set
            {
                this.ReportPropertyChanging("QuoteID");
                _QuoteID = StructuralObject.SetValidValue(value, "QuoteID");
                this.ReportPropertyChanged("QuoteID");
            }
        }
        private global::System.Guid _QuoteID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CouponID
        {
            get
            {
                return _CouponID;
            }
            set
            {
                this.ReportPropertyChanging("CouponID");
                _CouponID = StructuralObject.SetValidValue(value, "CouponID");
                this.ReportPropertyChanged("CouponID");
            }
        }
        private global::System.Guid _CouponID;
        
        /// <summary>
        /// Only the raw-value factory sets this; an entity built from a Quote keeps
        /// default(DateTime) here, as it does in Modified, until a caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime AppliedOn
        {
            get
            {
                return _AppliedOn;
            }
            set
            {
                this.ReportPropertyChanging("AppliedOn");
                _AppliedOn = StructuralObject.SetValidValue(value, "AppliedOn");
                this.ReportPropertyChanged("AppliedOn");
            }
        }
        private global::System.DateTime _AppliedOn;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Reads the Value of the related reference, which is null when no coupon is set or loaded.
        /// XmlIgnore and SoapIgnore keep it out of XML and SOAP output, while DataMember keeps it
        /// in data contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuoteCoupons_Coupons", "Coupon")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public global::Evolution.API.Coupon Coupon
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Coupon>("Callator.FK_MemberQuoteCoupons_Coupons", "Coupon").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Coupon>("Callator.FK_MemberQuoteCoupons_Coupons", "Coupon").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself so callers can work with the relationship rather than
        /// just the related object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::Evolution.API.Coupon> CouponReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Coupon>("Callator.FK_MemberQuoteCoupons_Coupons", "Coupon");
            }
            set
            {
                // A null assignment is silently ignored; only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Coupon>("Callator.FK_MemberQuoteCoupons_Coupons", "Coupon", value);
                }
            }
        }
        
        /// <summary>
        /// Same pattern as Coupon, using the quote relationship and the "Quote" role.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuoteCoupons_MemberQuotes", "Quote")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public global::Evolution.API.Quote Quote
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Quote>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "Quote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Quote>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "Quote").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<global::Evolution.API.Quote> QuoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Evolution.API.Quote>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "Quote");
            }
            set
            {
                // As with CouponReference, assigning null leaves the existing reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Evolution.API.Quote>("Callator.FK_MemberQuoteCoupons_MemberQuotes", "Quote", value);
                }
            }
        }

        #endregion
        /// <summary>
        /// Overridden with an empty body, so refreshing this entity does nothing.
        /// </summary>
        public override void Refresh()
        {
        }

        
        /// <summary>
        /// No validation is done: saving is always reported as valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Always reports success, whatever happened during the save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        /// <summary>
        /// Create a new QuoteCoupon object.
        /// </summary>
        /// <param name="quote">Initial value of the Quote relationship property.</param>
        public static QuoteCoupon CreateQuoteCoupon(Quote quote)
        {
            QuoteCoupon quoteCoupon = new QuoteCoupon();
            // The key comes from Database.NewGuid rather than a caller-supplied value.
            quoteCoupon.ID = Evolution.API.Database.NewGuid();
            // The quote is linked before the entity is handed to the context. A null quote passes
            // this line but fails on the next one when DataContext is read.
            quoteCoupon.Quote = quote;
            // Registers the new entity through the quote's own data context, so the quote must
            // already belong to one.
            quote.DataContext.AddToQuoteCoupons(quoteCoupon);
            // _Updating is cleared only after the entity is keyed, linked and added.
            quoteCoupon._Updating = false;
            return quoteCoupon;
        }
        /// <summary>
        /// Create a new QuoteCoupon object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="quoteID">Initial value of the QuoteID property.</param>
        /// <param name="couponID">Initial value of the CouponID property.</param>
        /// <param name="appliedOn">Initial value of the AppliedOn property.</param>
        public static QuoteCoupon CreateQuoteCoupon(global::System.Guid id, global::System.DateTime modified, global::System.Guid quoteID, global::System.Guid couponID, global::System.DateTime appliedOn)
        {
            // Unlike the quote-based factory, this one sets only scalars: no navigation property,
            // no data context and no _Updating change, and ModifiedByID stays null.
            QuoteCoupon quoteCoupon = new QuoteCoupon();
            quoteCoupon.ID = id;
            quoteCoupon.Modified = modified;
            quoteCoupon.QuoteID = quoteID;
            quoteCoupon.CouponID = couponID;
            quoteCoupon.AppliedOn = appliedOn;
            return quoteCoupon;
        }

    }
}
