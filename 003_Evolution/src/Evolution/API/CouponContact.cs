/*
 * Coupon-to-contact link entity in the Entity Framework model "Callator". It holds its own key,
 * audit fields and both foreign key values, plus navigation to the Coupon and the Contact it
 * joins. The Coupon-based factories give a new link a key from Database.NewGuid, set its Coupon
 * navigation and register it in that coupon's DataContext. The four-value factory only fills
 * scalars. Scalar setters wrap every write in ReportPropertyChanging and ReportPropertyChanged so
 * change tracking sees it, and navigation properties go through the RelationshipManager by
 * relationship name and role.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace Evolution.API
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity, so a coupon and
    /// its links can point at each other without being written twice or looping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Callator", Name = "CouponContact")]
    public class CouponContact : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Entity key backing field; the Coupon-based factory writes it directly, so setting the
        /// first key raises no change notification.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        private Nullable<System.Guid> _ModifiedByID;
        private System.Guid _CouponID;
        private System.Guid _ContactID;
        /// <summary>
        /// These three overrides do no work: Refresh is empty, Saved always reports success and
        /// Saving always reports the link as valid, so no rule in this class can block a save.
        /// </summary>
        public override void Refresh()
        {
        }
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }
        /// <summary>
        /// The Coupon navigation is set before the object is added to c.DataContext, so c must be
        /// non-null and have a context, or this throws. The CouponID field is not written here,
        /// only the navigation. _Updating is false when the object is returned.
        /// </summary>
        public static CouponContact CreateCouponContact(Coupon c)
        {
            CouponContact obj = new CouponContact();
            obj._ID = Database.NewGuid();
            obj.Coupon = c;
            c.DataContext.AddToCouponContactSet(obj);
            obj._Updating = false;
            return obj;
        }
        /// <summary>
        /// Reuses the one-argument factory, then raises _Updating only around the Contact
        /// assignment and clears it again, so callers always get the object back with _Updating
        /// false.
        /// </summary>
        public static CouponContact CreateCouponContact(Coupon coupon, Contact contact)
        {
            CouponContact obj = CreateCouponContact(coupon);
            obj._Updating = true;
            obj.Contact = contact;
            obj._Updating = false;
            return obj;
        }
        /// <summary>
        /// Create a new CouponContact object.
        /// 
        /// @param id Initial value of the ID property.
        /// 
        /// @param modified Initial value of the Modified property.
        /// 
        /// @param couponID Initial value of the CouponID property.
        /// 
        /// @param contactID Initial value of the ContactID property.
        /// 
        /// </summary>
        public static CouponContact CreateCouponContact(global::System.Guid id, global::System.DateTime modified, global::System.Guid couponID, global::System.Guid contactID)
        {
            // Unlike the Coupon-based factories, this goes through the property setters, so each
            // value is reported as a change. It neither adds the object to a context nor sets the
            // Coupon or Contact navigation.
            CouponContact couponContact = new CouponContact();
            couponContact.ID = id;
            couponContact.Modified = modified;
            couponContact.CouponID = couponID;
            couponContact.ContactID = contactID;
            return couponContact;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only a different key is written and reported; assigning the same Guid raises no
                // change events. The other scalar setters report even when the value is unchanged.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Modified and ModifiedByID are only stored here; nothing in this class stamps
                // them when saving.
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.Guid CouponID
        {
            get
            {
                return _CouponID;
            }
            set
            {
                ReportPropertyChanging("CouponID");
                _CouponID = StructuralObject.SetValidValue(value, "CouponID");
                ReportPropertyChanged("CouponID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CouponMembers_Coupons", "Coupons")]
        [System.Xml.Serialization.SoapIgnore]
        public Coupon Coupon
        {
            get
            {
                // Reads the coupon held by relationship "Callator.FK_CouponMembers_Coupons" under
                // role "Coupons". These strings must match the attribute above and
                // CouponReference. Value is null when no coupon is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponMembers_Coupons", "Coupons").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponMembers_Coupons", "Coupons").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [BrowsableAttribute(false)]
        public EntityReference<Coupon> CouponReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Coupon>("Callator.FK_CouponMembers_Coupons", "Coupons");
            }
            set
            {
                // A null value is skipped, so assigning null leaves the current reference as it is
                // rather than clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Coupon>("Callator.FK_CouponMembers_Coupons", "Coupons", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CouponMembers_Members", "Contact")]
        [System.Xml.Serialization.XmlIgnore]
        [System.Xml.Serialization.SoapIgnore]
        public Contact Contact
        {
            get
            {
                // Same pattern as Coupon, using relationship "Callator.FK_CouponMembers_Members"
                // and role "Contact"; assigning Value links or replaces the related contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_CouponMembers_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_CouponMembers_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [BrowsableAttribute(false)]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_CouponMembers_Members", "Contact");
            }
            set
            {
                // As with CouponReference, null is ignored and only a non-null reference is
                // initialized into the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_CouponMembers_Members", "Contact", value);
                }
            }
        }
    }
}
