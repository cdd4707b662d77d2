/*
 * Declares the stored columns and the relationship navigations of an order entity for the Entity
 * Framework object layer. Each column setter runs the same steps: it reports the pending change,
 * stores the value after StructuralObject.SetValidValue checks it, reports the completed change
 * and, for some properties, calls an On...Changed method so other parts of the partial class can
 * react once the new value is in place. Navigation properties keep no field of their own. They
 * route every read and write through the entity's RelationshipManager by relationship name and
 * target role, so the object context owns the related objects.
 */
namespace Evolution.API
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Evolution.API.Accounting;
    
    public partial class Order : CallatorObject, IARObject, IEntityWithRelationships, ICallatorObject
    {
        #region Primitive Properties
        /// <summary>
        /// Non-nullable bool column, so the model has no "unknown" state for this flag. Like every
        /// setter here, it has no equality check, so assigning the value the property already holds
        /// still raises both change notifications and still calls
        /// OnThirdPartyBillingEnabledChanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool ThirdPartyBillingEnabled
        {
            get
            {
                return _ThirdPartyBillingEnabled;
            }
            set
            {
                // ReportPropertyChanging has to come before the field is written so the change
                // tracker can record the state before the edit. The string must match the property
                // name, because tracking looks the member up by that name.
                this.ReportPropertyChanging("ThirdPartyBillingEnabled");
                // For a bool there is nothing SetValidValue can reject, so the value comes back as
                // given. The call keeps this setter on the same path as the checked string
                // setters.
                _ThirdPartyBillingEnabled = StructuralObject.SetValidValue(value, "ThirdPartyBillingEnabled");
                this.ReportPropertyChanged("ThirdPartyBillingEnabled");
                // The hook runs last, after ReportPropertyChanged. Code in it therefore reads the
                // new flag from the field. If the call were moved above the field assignment, it
                // would see the old value.
                this.OnThirdPartyBillingEnabledChanged();
            }
        }
        
        /// <summary>
        /// The immediate system that imported a business object. Used on objects that can be imported from external source
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImporterSourceCode
        {
            get
            {
                return _ImporterSourceCode;
            }
            // The getter and setter pass straight through to the backing field. No trimming or
            // normalising happens on the way in or out.
            set
            {
                this.ReportPropertyChanging("ImporterSourceCode");
                // The true argument tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the attribute. With false, SetValidValue would throw a
                // ConstraintException for a null string instead of storing it.
                _ImporterSourceCode = StructuralObject.SetValidValue(value, true, "ImporterSourceCode");
                this.ReportPropertyChanged("ImporterSourceCode");
            }
        }
        
        /// <summary>
        /// The customer's order or reference number. Used on objects that can be imported from external source
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImporterMerchantOrderRef
        {
            get
            {
                return _ImporterMerchantOrderRef;
            }
            // This setter makes no length or format check. Any string, or null, is stored as
            // given, and limits on it apply only where the data is saved.
            set
            {
                this.ReportPropertyChanging("ImporterMerchantOrderRef");
                _ImporterMerchantOrderRef = StructuralObject.SetValidValue(value, true, "ImporterMerchantOrderRef");
                this.ReportPropertyChanged("ImporterMerchantOrderRef");
            }
        }
        
        /// <summary>
        /// The customer's store number (if a merchant). Used on objects that can be imported from external source
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ImporterStoreMerchantNo
        {
            get
            {
                return _ImporterStoreMerchantNo;
            }
            // This setter has no change method after the notification. Code that must react to a
            // new store number has to watch PropertyChanged, which ReportPropertyChanged raises.
            set
            {
                this.ReportPropertyChanging("ImporterStoreMerchantNo");
                _ImporterStoreMerchantNo = StructuralObject.SetValidValue(value, true, "ImporterStoreMerchantNo");
                this.ReportPropertyChanged("ImporterStoreMerchantNo");
            }
        }

        /// <summary>
        /// Nullable Guid with no change method. Assigning null clears the value and is tracked like
        /// any other change, because SetValidValue returns a Nullable&lt;Guid&gt; unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> CompanyDivisionWebSiteID
        {
            get
            {
                return _CompanyDivisionWebSiteID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionWebSiteID");
                _CompanyDivisionWebSiteID = StructuralObject.SetValidValue(value, "CompanyDivisionWebSiteID");
                this.ReportPropertyChanged("CompanyDivisionWebSiteID");
            }
        }
    
        /// <summary>
        /// Rounding result on order
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Rounding
        {
            get
            {
                return _Rounding;
            }
            // Non-nullable decimal. SetValidValue returns the value as given, so a negative
            // adjustment such as -0.02 is stored as is, with no sign or scale check in this
            // setter.
            set
            {
                this.ReportPropertyChanging("Rounding");
                _Rounding = StructuralObject.SetValidValue(value, "Rounding");
                this.ReportPropertyChanged("Rounding");
            }
        }

        /// <summary>
        /// Required Guid that goes with the Contact navigation. This setter writes only the scalar
        /// field. It does not itself touch ContactReference, and it does not check the Guid's
        /// content.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                // OnContactIDChanged runs on every assignment, including one that repeats the
                // current value. Logic in that method has to tolerate calls where nothing actually
                // changed.
                this.OnContactIDChanged();
            }
        }

        /// <summary>
        /// Required Guid that goes with the CompanyDivision navigation below. Its setter ends with
        /// OnCompanyDivisionIDChanged, which runs only after the tracker has been told of the new
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                this.ReportPropertyChanging("CompanyDivisionID");
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                this.ReportPropertyChanged("CompanyDivisionID");
                this.OnCompanyDivisionIDChanged();
            }
        }

        /// <summary>
        /// Optional Guid. Its setter has the richer sequence of a changing method before the
        /// tracker notifications and a changed method after them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                // OnWarehouseIDChanging receives the incoming value before anything is reported or
                // stored. At that point the field still holds the old WarehouseID, so the method
                // can compare the two.
                this.OnWarehouseIDChanging(value);
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
                // After the changing method, the tracker notifications and the store,
                // OnWarehouseIDChanged sees the new value both in the field and in what the
                // tracker recorded.
                this.OnWarehouseIDChanged();
            }
        }

        /// <summary>
        /// First of two independent sales tax slots. Neither setter checks the other, so
        /// SalesTax1ID and SalesTax2ID may hold the same Guid, and either may be null on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesTax1ID
        {
            get
            {
                return _SalesTax1ID;
            }
            set
            {
                this.ReportPropertyChanging("SalesTax1ID");
                _SalesTax1ID = StructuralObject.SetValidValue(value, "SalesTax1ID");
                this.ReportPropertyChanged("SalesTax1ID");
            }
        }

        /// <summary>
        /// Second tax slot. It is paired with the SalesTax2 navigation, which uses a separate
        /// relationship name from SalesTax1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> SalesTax2ID
        {
            get
            {
                return _SalesTax2ID;
            }
            set
            {
                this.ReportPropertyChanging("SalesTax2ID");
                _SalesTax2ID = StructuralObject.SetValidValue(value, "SalesTax2ID");
                this.ReportPropertyChanged("SalesTax2ID");
            }
        }
    
        /// <summary>
        /// Like WarehouseID, this setter calls a changing method with the new value before the
        /// field changes and a changed method afterwards.
        /// </summary>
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
                // OnShippingMethodIDChanging runs first, before ReportPropertyChanging. The order
                // matters: a changing method that reads ShippingMethodID at this point gets the
                // old value.
                this.OnShippingMethodIDChanging(value);
                this.ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                this.ReportPropertyChanged("ShippingMethodID");
                // OnShippingMethodIDChanged is the last step, after the field and tracking both
                // hold the new ID.
                this.OnShippingMethodIDChanged();
            }
        }

        /// <summary>
        /// Optional Guid for the EnteredBy employee navigation. Null means the order records no
        /// employee here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> EnteredByID
        {
            get
            {
                return _EnteredByID;
            }
            set
            {
                this.ReportPropertyChanging("EnteredByID");
                _EnteredByID = StructuralObject.SetValidValue(value, "EnteredByID");
                this.ReportPropertyChanged("EnteredByID");
            }
        }

        /// <summary>
        /// Optional Guid that goes with the ContactPerson navigation. It carries no change method,
        /// so only PropertyChanged subscribers learn of edits.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ContactPersonID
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
    
        /// <summary>
        /// A payment term for an order
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> PaymentTermID
        {
            get
            {
                return _PaymentTermID;
            }
            // Nullable Guid. Assigning null clears the payment term with no extra step, because no
            // change method follows the notifications.
            set
            {
                this.ReportPropertyChanging("PaymentTermID");
                _PaymentTermID = StructuralObject.SetValidValue(value, "PaymentTermID");
                this.ReportPropertyChanged("PaymentTermID");
            }
        }
    
        /// <summary>
        /// Referred By for member order
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ReferredByID
        {
            get
            {
                return _ReferredByID;
            }
            // ReferredByID points at a Contact, like ContactID does, but it is a separate column
            // linked to the separate ReferredBy navigation below.
            set
            {
                this.ReportPropertyChanging("ReferredByID");
                _ReferredByID = StructuralObject.SetValidValue(value, "ReferredByID");
                this.ReportPropertyChanged("ReferredByID");
            }
        }

        /// <summary>
        /// Nullable byte, so the stored value is either null or a whole number from 0 to 255. The
        /// setter does no further range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> ThirdPartyBillingServiceType
        {
            get
            {
                return _ThirdPartyBillingServiceType;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingServiceType");
                _ThirdPartyBillingServiceType = StructuralObject.SetValidValue(value, "ThirdPartyBillingServiceType");
                this.ReportPropertyChanged("ThirdPartyBillingServiceType");
            }
        }
    
        /// <summary>
        /// Is the order marked to require a physical signature before confirming delivery?
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool RequireSignature
        {
            // Non-nullable bool with a change method. Setting it to false calls
            // OnRequireSignatureChanged just as setting it to true does.
            get
            {
                return _RequireSignature;
            }
            set
            {
                this.ReportPropertyChanging("RequireSignature");
                _RequireSignature = StructuralObject.SetValidValue(value, "RequireSignature");
                this.ReportPropertyChanged("RequireSignature");
                this.OnRequireSignatureChanged();
            }
        }

        /// <summary>
        /// Optional Guid with no navigation property in this part of the class. Only the raw ID is
        /// exposed here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> ChannelID
        {
            get
            {
                return _ChannelID;
            }
            set
            {
                this.ReportPropertyChanging("ChannelID");
                _ChannelID = StructuralObject.SetValidValue(value, "ChannelID");
                this.ReportPropertyChanged("ChannelID");
            }
        }
    
        /// <summary>
        /// The discount of the order
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> Discount
        {
            get
            {
                return _Discount;
            }
            // Nullable decimal, so null (no discount recorded) is a different value from 0.
            // SetValidValue stores both as given.
            set
            {
                this.ReportPropertyChanging("Discount");
                _Discount = StructuralObject.SetValidValue(value, "Discount");
                this.ReportPropertyChanged("Discount");
                // OnDiscountChanged runs after the new discount is stored and reported. Anything
                // it computes from Discount uses the updated value, including null.
                this.OnDiscountChanged();
            }
        }
    
        /// <summary>
        /// Optional phone number to be used on shipping documents or when shipping is done by 3rd party
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShippingAddressPhoneNumber
        {
            get
            {
                return _ShippingAddressPhoneNumber;
            }
            // Nullable string passed through SetValidValue with true, so null clears the phone
            // number. No format check is made on the digits.
            set
            {
                this.ReportPropertyChanging("ShippingAddressPhoneNumber");
                _ShippingAddressPhoneNumber = StructuralObject.SetValidValue(value, true, "ShippingAddressPhoneNumber");
                this.ReportPropertyChanged("ShippingAddressPhoneNumber");
            }
        }

        /// <summary>
        /// Optional Guid with no navigation property here. Setting it only updates the field and
        /// tracking.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> POSTableID
        {
            get
            {
                return _POSTableID;
            }
            set
            {
                this.ReportPropertyChanging("POSTableID");
                _POSTableID = StructuralObject.SetValidValue(value, "POSTableID");
                this.ReportPropertyChanged("POSTableID");
            }
        }
    
        /// <summary>
        /// Optional county of the shipping address
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShippingAddressCounty
        {
            get
            {
                return _ShippingAddressCounty;
            }
            // Nullable string handled like the other optional address text. Null is stored, and
            // any non-null text is accepted as given.
            set
            {
                this.ReportPropertyChanging("ShippingAddressCounty");
                _ShippingAddressCounty = StructuralObject.SetValidValue(value, true, "ShippingAddressCounty");
                this.ReportPropertyChanged("ShippingAddressCounty");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember still includes it in DataContract serialization. Value is null when no
        /// division is related or loaded.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_CompanyDivisions", "CompanyDivision")]
        [DataMemberAttribute()]
        public CompanyDivision CompanyDivision
        {
            get
            {
                // The lookup name is the namespace-qualified association, "Callator." plus the
                // name given in the attribute. Both strings must name the same association or the
                // RelationshipManager lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberOrders_CompanyDivisions", "CompanyDivision").Value;
            }
            // Assigning Value changes the relationship itself in the object context. Assigning
            // null removes the link to the division.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberOrders_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can load it or check whether it is
        /// loaded. Browsable(false) hides it from property grids and designers. Unlike
        /// CompanyDivision, it has no XmlIgnore or SoapIgnore.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberOrders_CompanyDivisions", "CompanyDivision");
            }
            set
            {
                // A null assignment is silently ignored rather than clearing anything. A non-null
                // one goes to InitializeRelatedReference, which the library intends for
                // deserialization. It accepts only a reference that has not already been
                // initialized, on an entity not attached to a context.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_MemberOrders_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// Collection side of the order-to-detail association, with "MemberOrderDetails" as the
        /// target role. Order lines are added or removed through the returned collection's own
        /// methods rather than by assigning a new collection.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderDetails_MemberOrders", "MemberOrderDetails")]
        [DataMemberAttribute()]
        public EntityCollection<OrderDetail> Details
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrderDetails");
            }
            set
            {
                // As with the references, null is ignored. A non-null collection is handed to
                // InitializeRelatedCollection, which expects a collection that is not yet bound to
                // another owner, as after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderDetail>("Callator.FK_MemberOrderDetails_MemberOrders", "MemberOrderDetails", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the order's contact through the "FK_MemberOrders_Members" association. It
        /// uses a different association from ReferredBy even though both return a Contact.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_Members", "Contact")]
        [DataMemberAttribute()]
        public Contact Contact
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberOrders_Members", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberOrders_Members", "Contact").Value = value;
            }
        }

        /// <summary>
        /// Reference wrapper for Contact. Keep its relationship and role strings identical to the
        /// Contact property above, or the two would address different relationships.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ContactReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberOrders_Members", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberOrders_Members", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// The association is "WarehouseContactOrder" with target role "Warehouse". The getter
        /// returns null when the order has no related warehouse or it has not been loaded.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "WarehouseContactOrder", "Warehouse")]
        [DataMemberAttribute()]
        public Warehouse Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseContactOrder", "Warehouse").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseContactOrder", "Warehouse").Value = value;
            }
        }

        /// <summary>
        /// Reference access to the warehouse link, hidden from designers. Its setter follows the
        /// same null-ignoring initialisation rule as the other reference setters.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Warehouse> WarehouseReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.WarehouseContactOrder", "Warehouse");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.WarehouseContactOrder", "Warehouse", value);
                }
            }
        }
        
        /// <summary>
        /// SalesTax1 and SalesTax2 share the target role "CompanyDivisionSalesTax". Only the
        /// relationship name tells them apart: this one has no suffix, and the second ends in "1".
        /// Swapping the strings would cross the two tax slots.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactOrder", "CompanyDivisionSalesTax")]
        [DataMemberAttribute()]
        public CompanyDivisionSalesTax SalesTax1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder", "CompanyDivisionSalesTax").Value = value;
            }
        }

        /// <summary>
        /// Reference for the first tax slot. It must use the unsuffixed relationship name, the same
        /// one as SalesTax1.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionSalesTax> SalesTax1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// Second tax navigation, on the "CompanyDivisionSalesTaxContactOrder1" association.
        /// Assigning null here clears only this slot, not SalesTax1.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionSalesTaxContactOrder1", "CompanyDivisionSalesTax")]
        [DataMemberAttribute()]
        public CompanyDivisionSalesTax SalesTax2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder1", "CompanyDivisionSalesTax").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder1", "CompanyDivisionSalesTax").Value = value;
            }
        }

        /// <summary>
        /// Reference for the second tax slot. The "1" suffix has to match the SalesTax2 property
        /// exactly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionSalesTax> SalesTax2Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder1", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionSalesTax>("Callator.CompanyDivisionSalesTaxContactOrder1", "CompanyDivisionSalesTax", value);
                }
            }
        }
        
        /// <summary>
        /// The target role here is the plural "ShippingMethods", unlike the singular role names
        /// elsewhere. The string must match the mapped association as written.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_ShippingMethods", "ShippingMethods")]
        [DataMemberAttribute()]
        public ShippingMethod ShippingMethod
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberOrders_ShippingMethods", "ShippingMethods").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberOrders_ShippingMethods", "ShippingMethods").Value = value;
            }
        }

        /// <summary>
        /// Reference wrapper for the shipping method. It uses the same plural role string as the
        /// ShippingMethod property.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ShippingMethod> ShippingMethodReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberOrders_ShippingMethods", "ShippingMethods");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.FK_MemberOrders_ShippingMethods", "ShippingMethods", value);
                }
            }
        }
        

        /// <summary>
        /// The EnteredBy property returns an Employee through the "EmployeeContactOrder"
        /// association. The property name and the role name differ, so searches for one will not
        /// find the other.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "EmployeeContactOrder", "Employee")]
        [DataMemberAttribute()]
        public Employee EnteredBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactOrder", "Employee").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactOrder", "Employee").Value = value;
            }
        }

        /// <summary>
        /// Reference access for EnteredBy. It uses the relationship and role strings of the
        /// Employee association, not the property name.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Employee> EnteredByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Employee>("Callator.EmployeeContactOrder", "Employee");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Employee>("Callator.EmployeeContactOrder", "Employee", value);
                }
            }
        }

        /// <summary>
        /// Navigation to the order's contact person on the "ContactPersonContactOrder" association.
        /// Null when none is related or loaded.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactPersonContactOrder", "ContactPerson")]
        [DataMemberAttribute()]
        public ContactPerson ContactPerson
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactOrder", "ContactPerson").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactOrder", "ContactPerson").Value = value;
            }
        }

        /// <summary>
        /// Reference wrapper for ContactPerson. Its setter applies the same deserialization-only
        /// initialisation as the other reference setters.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ContactPerson> ContactPersonReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPerson>("Callator.ContactPersonContactOrder", "ContactPerson");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPerson>("Callator.ContactPersonContactOrder", "ContactPerson", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation to the payment term. Setting Value to null unlinks the term in the object
        /// context.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTermContactOrder", "PaymentTerm")]
        [DataMemberAttribute()]
        public PaymentTerm PaymentTerm
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContactOrder", "PaymentTerm").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContactOrder", "PaymentTerm").Value = value;
            }
        }

        /// <summary>
        /// Reference access to the payment term link, hidden from designers by Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PaymentTerm> PaymentTermReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentTerm>("Callator.PaymentTermContactOrder", "PaymentTerm");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentTerm>("Callator.PaymentTermContactOrder", "PaymentTerm", value);
                }
            }
        }
        
        /// <summary>
        /// ReferredBy returns a Contact like the Contact property, but through the separate
        /// "ContactContactOrder" association. The same contact can be related in both roles without
        /// conflict.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactContactOrder", "Contact")]
        [DataMemberAttribute()]
        public Contact ReferredBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactOrder", "Contact").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactOrder", "Contact").Value = value;
            }
        }

        /// <summary>
        /// Reference for ReferredBy. Mixing up its strings with ContactReference would make both
        /// properties address the same association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Contact> ReferredByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.ContactContactOrder", "Contact");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.ContactContactOrder", "Contact", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of shipments on the "OrderShipment" association. It is excluded from XML and
        /// SOAP serialization but kept for DataContract serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "OrderShipment", "Shipment")]
        [DataMemberAttribute()]
        public EntityCollection<Shipment> Shipments
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Shipment>("Callator.OrderShipment", "Shipment");
            }
            // A null collection is ignored. A non-null one is bound through
            // InitializeRelatedCollection under the "Shipment" role.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Shipment>("Callator.OrderShipment", "Shipment", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of the coupons applied to the order, on the
        /// "FK_MemberOrderCoupons_MemberOrders" association with role "MemberOrderCoupon".
        /// </summary>
        [XmlIgnore, SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderCoupons_MemberOrders", "MemberOrderCoupon")]
        [DataMemberAttribute()]
        public EntityCollection<OrderCoupon> Coupons
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OrderCoupon>("Callator.FK_MemberOrderCoupons_MemberOrders", "MemberOrderCoupon");
            }
            // Same collection-setter rule as Details and Shipments: null does nothing, and
            // otherwise the collection is initialised rather than merged into an existing one.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OrderCoupon>("Callator.FK_MemberOrderCoupons_MemberOrders", "MemberOrderCoupon", value);
                }
            }
        }

        #endregion

    }
}
