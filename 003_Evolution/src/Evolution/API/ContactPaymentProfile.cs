/*
 * Defines a payment profile entity that the Entity Framework tracks and maps to the Callator
 * model. It links a contact to a payment service through scalar key properties (ContactID,
 * PaymentServiceID, optional ContactPersonID), and separately through navigation properties that
 * resolve related objects via the RelationshipManager. Every scalar setter goes through
 * ReportPropertyChanging, then StructuralObject.SetValidValue, then ReportPropertyChanged, so the
 * framework's change tracking sees each write. The save hooks inherited from CallatorObject add no
 * behaviour here. A profile can also own a collection of ARTransactionTemplate rows.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Objects.DataClasses;

namespace Evolution.API
{
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="Callator", Name="ContactPaymentProfile")]
    [Serializable()]
	public class ContactPaymentProfile : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Overrides the CallatorObject hooks with no logic: Refresh does nothing, Saving always
        /// reports Valid and Saved always reports Successfull, so this entity adds no checks around
        /// a save.
        /// </summary>
        public override void Refresh()
        {
        }

        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }


        /// <summary>
        /// Builds a detached profile with only the non-nullable columns filled; ModifiedByID,
        /// ContactPersonID, Custom1, Custom2, Storage1 and ExpiresOn keep their defaults (null).
        /// The object is not added to any context here, so the caller must attach it before it can
        /// be saved.
        /// </summary>
        public static ContactPaymentProfile CreateContactPaymentProfile(Guid id, DateTime modified, Guid paymentServiceID, Guid contactID, string description, global::Evolution.API.PaymentMapTypes mapType)
        {
            ContactPaymentProfile contactPaymentProfile = new ContactPaymentProfile();
            // Assigning through the property rather than the field makes change notifications
            // fire. Because _ID starts as Guid.Empty and the ID setter skips equal values, passing
            // Guid.Empty raises no notification at all.
            contactPaymentProfile.ID = id;
            contactPaymentProfile.Modified = modified;
            contactPaymentProfile.PaymentServiceID = paymentServiceID;
            contactPaymentProfile.ContactID = contactID;
            // Description is non-nullable, so a null description here is rejected by
            // SetValidValue, which is called with false for nullability.
            contactPaymentProfile.Description = description;
            contactPaymentProfile.MapType = mapType;
            return contactPaymentProfile;
        }
        /// <summary>
        /// Entity key. Unlike the other setters, this one reports a change only when the new value
        /// differs from the current one.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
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
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Guid _ID;

        /// <summary>
        /// This setter reports a change on every assignment, even when the same value is written
        /// again.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private global::System.DateTime _Modified;

        /// <summary>
        /// Nullable: null is a legal value and is stored as-is.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ModifiedByID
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

        /// <summary>
        /// Writes only the scalar key; the PaymentService navigation property further down goes
        /// through the RelationshipManager instead and is not touched by this setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PaymentServiceID
        {
            get
            {
                return _PaymentServiceID;
            }
            set
            {
                this.ReportPropertyChanging("PaymentServiceID");
                _PaymentServiceID = StructuralObject.SetValidValue(value, "PaymentServiceID");
                this.ReportPropertyChanged("PaymentServiceID");
            }
        }
        private global::System.Guid _PaymentServiceID;

        /// <summary>
        /// Scalar key for the contact; like PaymentServiceID, this setter does not go through the
        /// Contact navigation property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ContactID
        {
            get
            {
                return _ContactID;
            }
            set
            {
                this.ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                this.ReportPropertyChanged("ContactID");
            }
        }
        private global::System.Guid _ContactID;

        /// <summary>
        /// Nullable, so a profile may exist with no contact person linked.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Guid> ContactPersonID
        {
            get
            {
                return _ContactPersonID;
            }
            set
            {
                this.ReportPropertyChanging("ContactPersonID");
                _ContactPersonID = StructuralObject.SetValidValue(value, "ContactPersonID");
                this.ReportPropertyChanged("ContactPersonID");
            }
        }
        private Nullable<global::System.Guid> _ContactPersonID;

        /// <summary>
        /// Marked non-nullable both in the mapping attribute and in the SetValidValue call, where
        /// false makes a null string invalid.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false, "Description");
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        /// <summary>
        /// Enum property mapped as a non-nullable column.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::Evolution.API.PaymentMapTypes MapType
        {
            get
            {
                return _MapType;
            }
            set
            {
                this.ReportPropertyChanging("MapType");
                // The enum goes through the byte overload of SetValidValue and is cast back to
                // PaymentMapTypes, so its numeric value must fit in a byte to survive the round
                // trip.
                _MapType = (global::Evolution.API.PaymentMapTypes)StructuralObject.SetValidValue((byte)value, "MapType");
                this.ReportPropertyChanged("MapType");
            }
        }
        private global::Evolution.API.PaymentMapTypes _MapType;

        /// <summary>
        /// Custom1, Custom2 and Storage1 are nullable strings: each passes true to SetValidValue,
        /// so null is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                this.ReportPropertyChanging("Custom1");
                _Custom1 = StructuralObject.SetValidValue(value, true, "Custom1");
                this.ReportPropertyChanged("Custom1");
            }
        }
        private global::System.String _Custom1;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Custom2
        {
            get
            {
                return _Custom2;
            }
            set
            {
                this.ReportPropertyChanging("Custom2");
                _Custom2 = StructuralObject.SetValidValue(value, true, "Custom2");
                this.ReportPropertyChanged("Custom2");
            }
        }
        private global::System.String _Custom2;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Storage1
        {
            get
            {
                return _Storage1;
            }
            set
            {
                this.ReportPropertyChanging("Storage1");
                _Storage1 = StructuralObject.SetValidValue(value, true, "Storage1");
                this.ReportPropertyChanged("Storage1");
            }
        }
        private global::System.String _Storage1;

        /// <summary>
        /// Nullable expiry timestamp; null means none is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ExpiresOn
        {
            get
            {
                return _ExpiresOn;
            }
            set
            {
                this.ReportPropertyChanging("ExpiresOn");
                _ExpiresOn = StructuralObject.SetValidValue(value, "ExpiresOn");
                this.ReportPropertyChanged("ExpiresOn");
            }
        }
        private Nullable<global::System.DateTime> _ExpiresOn;
    
        /// <summary>
        /// Navigation to the owning contact. The relationship and role strings must match the
        /// Callator model names in the attribute above, since they are looked up by name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPaymentProfiles_Members", "Contact")]
        public Contact Contact
        {
            get
            {
                // Returns the Value of the related reference, which is null when no contact is
                // related or loaded for this profile.
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<Contact>("Callator.FK_MemberPaymentProfiles_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<Contact>("Callator.FK_MemberPaymentProfiles_Members", "Contact").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for example to load the contact or inspect its key
        /// without reading Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<Contact>("Callator.FK_MemberPaymentProfiles_Members", "Contact");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place; a
                // non-null one is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberPaymentProfiles_Members", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the payment service, resolved through the RelationshipManager in the same
        /// way as Contact.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberPaymentProfiles_PaymentServices", "PaymentService")]
        public PaymentService PaymentService
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<PaymentService>("Callator.FK_MemberPaymentProfiles_PaymentServices", "PaymentService").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<PaymentService>("Callator.FK_MemberPaymentProfiles_PaymentServices", "PaymentService").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the payment service; the setter ignores null just as
        /// ContactReference does.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<PaymentService> PaymentServiceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<PaymentService>("Callator.FK_MemberPaymentProfiles_PaymentServices", "PaymentService");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentService>("Callator.FK_MemberPaymentProfiles_PaymentServices", "PaymentService", value);
                }
            }
        }
    
        /// <summary>
        /// Optional navigation to a contact person; Value is null when none is related, matching
        /// the nullable ContactPersonID.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "ContactPersonContactPaymentProfile", "ContactPerson")]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.ContactPersonContactPaymentProfile", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.
                    GetRelatedReference<ContactPerson>("Callator.ContactPersonContactPaymentProfile", "ContactPerson").Value = value;
            }
        }
        /// <summary>
        /// Raw EntityReference for the contact person; a null assignment leaves it unchanged.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedReference<ContactPerson>("Callator.ContactPersonContactPaymentProfile", "ContactPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonContactPaymentProfile", "ContactPerson", value);
                }
            }
        }
    
        /// <summary>
        /// One profile to many ARTransactionTemplate rows. The getter returns the live
        /// EntityCollection, so adding to or removing from it changes the relationship; assigning
        /// null is ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ARTransactionTemplate")]
        public EntityCollection<ARTransactionTemplate> ARTransactionTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.
                       GetRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ARTransactionTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ARTransactionTemplate", value);
                }
            }
        }
    }
}
