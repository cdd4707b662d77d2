#pragma warning disable 1591

namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Contact : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> OrderReportID
        {
            // The getter returns the backing field as it is, with no loading or conversion, so a
            // null comes back unchanged when no Guid is held.
            get
            {
                return _OrderReportID;
            }
            // The setter does not compare the new value with the current one, so assigning the
            // same Guid again still raises both notifications.
            set
            {
                // This call must come before the field changes so the change tracker can capture
                // the current value as the original. If it moved below the assignment, the new
                // value would be recorded as the original and the change would not show up.
                this.ReportPropertyChanging("OrderReportID");
                // For a Nullable<Guid>, SetValidValue has no null rule to enforce and returns the
                // value as passed, so null and any Guid are both stored.
                _OrderReportID = StructuralObject.SetValidValue(value, "OrderReportID");
                // This call is raised after the assignment so listeners and the state manager read
                // the new value. The string must match the mapped property name exactly, because
                // tracking looks the member up by that name.
                this.ReportPropertyChanged("OrderReportID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String OrderStatusEmail
        {
            // The getter reads only the field, so it returns any change made through the setter
            // even before the context saves it.
            get
            {
                return _OrderStatusEmail;
            }
            set
            {
                this.ReportPropertyChanging("OrderStatusEmail");
                // The true argument marks the string as nullable, which matches IsNullable=true on
                // the attribute, so null is stored. No email format check happens here, so any
                // text is accepted.
                _OrderStatusEmail = StructuralObject.SetValidValue(value, true, "OrderStatusEmail");
                this.ReportPropertyChanged("OrderStatusEmail");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> OrderStatusEmailTemplateID
        {
            get
            {
                return _OrderStatusEmailTemplateID;
            }
            // This setter is the same kind as the report identifiers above: a Guid or null is
            // accepted without any lookup.
            set
            {
                this.ReportPropertyChanging("OrderStatusEmailTemplateID");
                // Only the identifier is stored, and it is kept apart from OrderStatusEmail. One
                // can be set while the other stays null.
                _OrderStatusEmailTemplateID = StructuralObject.SetValidValue(value, "OrderStatusEmailTemplateID");
                this.ReportPropertyChanged("OrderStatusEmailTemplateID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PackingSlipReportID
        {
            get
            {
                return _PackingSlipReportID;
            }
            // As with the other report identifiers, this setter accepts any Guid or null and
            // raises changing and changed around the store.
            set
            {
                this.ReportPropertyChanging("PackingSlipReportID");
                _PackingSlipReportID = StructuralObject.SetValidValue(value, "PackingSlipReportID");
                this.ReportPropertyChanged("PackingSlipReportID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> QuoteReportID
        {
            // The getter reads only the field. It never consults the OrderReportID or
            // PackingSlipReportID values stored beside it.
            get
            {
                return _QuoteReportID;
            }
            set
            {
                this.ReportPropertyChanging("QuoteReportID");
                // SetValidValue passes the nullable Guid through untouched, so clearing the quote
                // report means assigning null.
                _QuoteReportID = StructuralObject.SetValidValue(value, "QuoteReportID");
                this.ReportPropertyChanged("QuoteReportID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ShipmentStatusEmail
        {
            get
            {
                return _ShipmentStatusEmail;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentStatusEmail");
                // The same nullable-string rule as OrderStatusEmail applies: null is kept as null
                // and is not turned into an empty string.
                _ShipmentStatusEmail = StructuralObject.SetValidValue(value, true, "ShipmentStatusEmail");
                this.ReportPropertyChanged("ShipmentStatusEmail");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ShipmentStatusEmailTemplateID
        {
            get
            {
                return _ShipmentStatusEmailTemplateID;
            }
            set
            {
                this.ReportPropertyChanging("ShipmentStatusEmailTemplateID");
                // Only the template Guid is stored. Nothing in this setter ties it to
                // ShipmentStatusEmail.
                _ShipmentStatusEmailTemplateID = StructuralObject.SetValidValue(value, "ShipmentStatusEmailTemplateID");
                this.ReportPropertyChanged("ShipmentStatusEmailTemplateID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ThirdPartyAccountNo
        {
            get
            {
                // The non-null rule is enforced only in the setter; the getter returns whatever
                // the field currently holds.
                return _ThirdPartyAccountNo;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyAccountNo");
                // The false argument makes null illegal. SetValidValue(null, false, ...) throws a
                // ConstraintException, and because ReportPropertyChanging has already run, the
                // field keeps its old value and ReportPropertyChanged is never raised. An empty
                // string is not null, so it is accepted.
                _ThirdPartyAccountNo = StructuralObject.SetValidValue(value, false, "ThirdPartyAccountNo");
                this.ReportPropertyChanged("ThirdPartyAccountNo");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ThirdPartyBillingAddress
        {
            get
            {
                return _ThirdPartyBillingAddress;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingAddress");
                // This string is also non-nullable. A caller that wants to clear the address must
                // assign an empty string; assigning null makes the setter throw.
                _ThirdPartyBillingAddress = StructuralObject.SetValidValue(value, false, "ThirdPartyBillingAddress");
                this.ReportPropertyChanged("ThirdPartyBillingAddress");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean ThirdPartyBillingEnabled
        {
            // The getter returns the plain Boolean field, so it is false or true and never null.
            get
            {
                return _ThirdPartyBillingEnabled;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingEnabled");
                // A Boolean cannot be null, so SetValidValue just returns it. Nothing in this
                // setter requires the account number or address to be filled when the flag is
                // true.
                _ThirdPartyBillingEnabled = StructuralObject.SetValidValue(value, "ThirdPartyBillingEnabled");
                this.ReportPropertyChanged("ThirdPartyBillingEnabled");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DefaultCurrency
        {
            get
            {
                return _DefaultCurrency;
            }
            set
            {
                this.ReportPropertyChanging("DefaultCurrency");
                // The currency is stored as free text with no length or code check in this setter,
                // and null is allowed.
                _DefaultCurrency = StructuralObject.SetValidValue(value, true, "DefaultCurrency");
                this.ReportPropertyChanged("DefaultCurrency");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> DefaultWarehouseID
        {
            get
            {
                return _DefaultWarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("DefaultWarehouseID");
                // Any Guid or null is stored; this setter does not check that the warehouse
                // exists.
                _DefaultWarehouseID = StructuralObject.SetValidValue(value, "DefaultWarehouseID");
                this.ReportPropertyChanged("DefaultWarehouseID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean InvoiceReseller
        {
            get
            {
                return _InvoiceReseller;
            }
            set
            {
                this.ReportPropertyChanging("InvoiceReseller");
                // This is a non-nullable flag, so the only values are true and false. The setter
                // stores it and does no invoice work.
                _InvoiceReseller = StructuralObject.SetValidValue(value, "InvoiceReseller");
                this.ReportPropertyChanged("InvoiceReseller");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ImporterSourceCode
        {
            get
            {
                return _ImporterSourceCode;
            }
            set
            {
                this.ReportPropertyChanging("ImporterSourceCode");
                // The importer strings are both nullable and are set on their own, so a Contact
                // with only one of them filled passes both setters.
                _ImporterSourceCode = StructuralObject.SetValidValue(value, true, "ImporterSourceCode");
                this.ReportPropertyChanged("ImporterSourceCode");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ImporterCustomerRef
        {
            get
            {
                return _ImporterCustomerRef;
            }
            set
            {
                this.ReportPropertyChanging("ImporterCustomerRef");
                // The customer reference is stored as given, including null, with no trimming or
                // case change.
                _ImporterCustomerRef = StructuralObject.SetValidValue(value, true, "ImporterCustomerRef");
                this.ReportPropertyChanged("ImporterCustomerRef");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                // This setter writes only the field. The Category member further down reads from
                // the RelationshipManager instead, so the two values travel by separate paths.
                _CategoryID = StructuralObject.SetValidValue(value, "CategoryID");
                this.ReportPropertyChanged("CategoryID");
                // The hook runs after ReportPropertyChanged, so it sees the new CategoryID and a
                // change that has already been reported. If the hook throws, the field has already
                // changed and both notifications have already been raised.
                this.OnCategoryIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> SupplierPaymentTypeID
        {
            get
            {
                return _SupplierPaymentTypeID;
            }
            set
            {
                this.ReportPropertyChanging("SupplierPaymentTypeID");
                // The supplier payment type is a nullable Guid, stored without lookup, in the same
                // way as SupplierPaymentTermsID below.
                _SupplierPaymentTypeID = StructuralObject.SetValidValue(value, "SupplierPaymentTypeID");
                this.ReportPropertyChanged("SupplierPaymentTypeID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PriceListID
        {
            get
            {
                return _PriceListID;
            }
            set
            {
                this.ReportPropertyChanging("PriceListID");
                // PriceListID is written only to its field. The PriceList navigation member reads
                // the PriceListContact relationship, so reading one does not pass through the
                // other.
                _PriceListID = StructuralObject.SetValidValue(value, "PriceListID");
                this.ReportPropertyChanged("PriceListID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Byte> ThirdPartyBillingShippingServiceType
        {
            get
            {
                return _ThirdPartyBillingShippingServiceType;
            }
            set
            {
                this.ReportPropertyChanging("ThirdPartyBillingShippingServiceType");
                // Nullable<Byte> holds 0 to 255 or null. An int has to be cast first, and an
                // unchecked cast wraps, so (byte)300 stores 44.
                _ThirdPartyBillingShippingServiceType = StructuralObject.SetValidValue(value, "ThirdPartyBillingShippingServiceType");
                this.ReportPropertyChanged("ThirdPartyBillingShippingServiceType");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Boolean> CreateBillOnReceiveShipment
        {
            get
            {
                return _CreateBillOnReceiveShipment;
            }
            set
            {
                this.ReportPropertyChanging("CreateBillOnReceiveShipment");
                // The flag has three states: true, false or null. Null is stored as null here and
                // is not read as false.
                _CreateBillOnReceiveShipment = StructuralObject.SetValidValue(value, "CreateBillOnReceiveShipment");
                this.ReportPropertyChanged("CreateBillOnReceiveShipment");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> SupplierPaymentTermsID
        {
            get
            {
                return _SupplierPaymentTermsID;
            }
            set
            {
                this.ReportPropertyChanging("SupplierPaymentTermsID");
                // Any Guid or null is stored; this value is independent of SupplierPaymentTypeID.
                _SupplierPaymentTermsID = StructuralObject.SetValidValue(value, "SupplierPaymentTermsID");
                this.ReportPropertyChanged("SupplierPaymentTermsID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> SupplierMinOrderQty
        {
            get
            {
                return _SupplierMinOrderQty;
            }
            set
            {
                this.ReportPropertyChanging("SupplierMinOrderQty");
                // The Double minimum has no range check, so negative numbers, zero, NaN and the
                // infinities all pass SetValidValue unchanged. Null and zero stay distinct.
                _SupplierMinOrderQty = StructuralObject.SetValidValue(value, "SupplierMinOrderQty");
                this.ReportPropertyChanged("SupplierMinOrderQty");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> SupplierMinOrderWeight
        {
            get
            {
                return _SupplierMinOrderWeight;
            }
            set
            {
                this.ReportPropertyChanging("SupplierMinOrderWeight");
                // The weight is a Double like the quantity, so a value such as 0.1 is stored in
                // binary floating point and may not compare equal to a decimal literal after
                // arithmetic.
                _SupplierMinOrderWeight = StructuralObject.SetValidValue(value, "SupplierMinOrderWeight");
                this.ReportPropertyChanged("SupplierMinOrderWeight");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Decimal> SupplierMinOrderValue
        {
            get
            {
                return _SupplierMinOrderValue;
            }
            set
            {
                this.ReportPropertyChanging("SupplierMinOrderValue");
                // The order value uses Decimal, unlike quantity and weight, so an amount such as
                // 99.95 is held exactly. Null still differs from 0m.
                _SupplierMinOrderValue = StructuralObject.SetValidValue(value, "SupplierMinOrderValue");
                this.ReportPropertyChanged("SupplierMinOrderValue");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Twitter
        {
            get
            {
                return _Twitter;
            }
            set
            {
                this.ReportPropertyChanging("Twitter");
                // The social handles are non-nullable, so null raises a ConstraintException after
                // ReportPropertyChanging. A Contact with no handle needs an empty string here.
                _Twitter = StructuralObject.SetValidValue(value, false, "Twitter");
                this.ReportPropertyChanged("Twitter");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Facebook
        {
            get
            {
                return _Facebook;
            }
            set
            {
                this.ReportPropertyChanging("Facebook");
                // The false argument gives the same rule as Twitter: an empty string is accepted,
                // null throws, and the field stays unchanged on failure.
                _Facebook = StructuralObject.SetValidValue(value, false, "Facebook");
                this.ReportPropertyChanged("Facebook");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String LinkedIn
        {
            get
            {
                return _LinkedIn;
            }
            set
            {
                this.ReportPropertyChanging("LinkedIn");
                // LinkedIn has the third copy of the non-nullable rule. Setting all three social
                // members to empty strings is the way to leave them blank without an exception.
                _LinkedIn = StructuralObject.SetValidValue(value, false, "LinkedIn");
                this.ReportPropertyChanged("LinkedIn");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> CallLogEmailTemplateID
        {
            get
            {
                return _CallLogEmailTemplateID;
            }
            set
            {
                this.ReportPropertyChanging("CallLogEmailTemplateID");
                // The call-log template Guid is stored without lookup, and null is allowed.
                _CallLogEmailTemplateID = StructuralObject.SetValidValue(value, "CallLogEmailTemplateID");
                this.ReportPropertyChanged("CallLogEmailTemplateID");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String CallLogEmailAddress
        {
            get
            {
                return _CallLogEmailAddress;
            }
            set
            {
                this.ReportPropertyChanging("CallLogEmailAddress");
                // The address is nullable text with no format check. It is stored on its own,
                // apart from the template identifier above.
                _CallLogEmailAddress = StructuralObject.SetValidValue(value, true, "CallLogEmailAddress");
                this.ReportPropertyChanged("CallLogEmailAddress");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean AddToOpenInvoiceOnOrderOrShip
        {
            get
            {
                return _AddToOpenInvoiceOnOrderOrShip;
            }
            set
            {
                this.ReportPropertyChanging("AddToOpenInvoiceOnOrderOrShip");
                // A plain Boolean is stored as given. Assigning it starts no invoice or order work
                // inside this setter.
                _AddToOpenInvoiceOnOrderOrShip = StructuralObject.SetValidValue(value, "AddToOpenInvoiceOnOrderOrShip");
                this.ReportPropertyChanged("AddToOpenInvoiceOnOrderOrShip");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean BrandShippingLabelsForDropShip
        {
            get
            {
                return _BrandShippingLabelsForDropShip;
            }
            set
            {
                this.ReportPropertyChanging("BrandShippingLabelsForDropShip");
                // This is a non-nullable flag handled like the others: SetValidValue returns it
                // unchanged between the two notifications.
                _BrandShippingLabelsForDropShip = StructuralObject.SetValidValue(value, "BrandShippingLabelsForDropShip");
                this.ReportPropertyChanged("BrandShippingLabelsForDropShip");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String AddressCounty
        {
            get
            {
                return _AddressCounty;
            }
            set
            {
                this.ReportPropertyChanging("AddressCounty");
                // The county is nullable text, so null is accepted and stored as null.
                _AddressCounty = StructuralObject.SetValidValue(value, true, "AddressCounty");
                this.ReportPropertyChanged("AddressCounty");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SecondaryAddressCounty
        {
            get
            {
                return _SecondaryAddressCounty;
            }
            set
            {
                this.ReportPropertyChanging("SecondaryAddressCounty");
                // The secondary county follows the same nullable rule as AddressCounty and is set
                // independently of it.
                _SecondaryAddressCounty = StructuralObject.SetValidValue(value, true, "SecondaryAddressCounty");
                this.ReportPropertyChanged("SecondaryAddressCounty");
            }
        }

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberQuotes_Members", "MemberQuotes")]
        public EntityCollection<Quote> Quotes
        {
            // GetRelatedCollection returns the EntityCollection for the MemberQuotes end of
            // FK_MemberQuotes_Members. The first string is the relationship name qualified with
            // the Callator namespace and has to match the attribute above.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.FK_MemberQuotes_Members", "MemberQuotes");
            }
            // The setter lets a serializer such as DataContractSerializer assign the collection
            // after deserializing. DataMember includes the member there, while XmlIgnore and
            // SoapIgnore keep it out of XML and SOAP output.
            set
            {
                // A null assignment is skipped rather than clearing the relationship, so setting
                // Quotes to null leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.FK_MemberQuotes_Members", "MemberQuotes", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberPersons_Members", "MemberPersons")]
        public EntityCollection<ContactPerson> Personnel
        {
            get
            {
                // The property name differs from the MemberPersons role it reads. Renaming the
                // property does not affect the lookup, but changing either string does.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactPerson>("Callator.FK_MemberPersons_Members", "MemberPersons");
            }
            set
            {
                // Only a non-null collection is passed to InitializeRelatedCollection, which
                // attaches it to this Contact's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactPerson>("Callator.FK_MemberPersons_Members", "MemberPersons", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrders_Members", "MemberOrders")]
        public EntityCollection<Order> Orders
        {
            get
            {
                // Orders reads FK_MemberOrders_Members. This is a separate relationship from the
                // one behind ReferredOrders further down.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.FK_MemberOrders_Members", "MemberOrders");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.FK_MemberOrders_Members", "MemberOrders", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Invoices_Members", "Invoices")]
        public EntityCollection<Invoice> Invoices
        {
            get
            {
                // Invoices uses the same relationship name as its role, Invoices, qualified with
                // Callator.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.FK_Invoices_Members", "Invoices");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.FK_Invoices_Members", "Invoices", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberShippingAddresses_Members", "MemberShippingAddresses")]
        public EntityCollection<ContactShippingAddress> ShippingAddresses
        {
            get
            {
                // The shipping addresses are reached through the MemberShippingAddresses role.
                // Each entry is a ContactShippingAddress entity, not a string.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactShippingAddress>("Callator.FK_MemberShippingAddresses_Members", "MemberShippingAddresses");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactShippingAddress>("Callator.FK_MemberShippingAddresses_Members", "MemberShippingAddresses", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Payments_Members", "Payments")]
        public EntityCollection<Payment> Payments
        {
            get
            {
                // Payments reads FK_Payments_Members; its getter and setter follow the same
                // pattern as the other collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Payment>("Callator.FK_Payments_Members", "Payments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Payment>("Callator.FK_Payments_Members", "Payments", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactContactQuote", "ContactQuote")]
        public EntityCollection<Quote> ReferredQuotes
        {
            get
            {
                // This reads ContactContactQuote, a different relationship from the one behind
                // Quotes. The same Quote can therefore be in both collections or in only one, and
                // adding here does not add to Quotes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Quote>("Callator.ContactContactQuote", "ContactQuote");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Quote>("Callator.ContactContactQuote", "ContactQuote", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactContactOrder", "ContactOrder")]
        public EntityCollection<Order> ReferredOrders
        {
            get
            {
                // ContactContactOrder is separate from FK_MemberOrders_Members, so ReferredOrders
                // and Orders are tracked as two independent links to Order.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Order>("Callator.ContactContactOrder", "ContactOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Order>("Callator.ContactContactOrder", "ContactOrder", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "ContactInvoice", "Invoice")]
        public EntityCollection<Invoice> ReferredInvoices
        {
            get
            {
                // ContactInvoice is separate from FK_Invoices_Members, so an Invoice added here
                // does not appear in Invoices.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.ContactInvoice", "Invoice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.ContactInvoice", "Invoice", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListContact", "PriceList")]
        public PriceList PriceList
        {
            get
            {
                // GetRelatedReference returns the single-valued end, and Value holds the related
                // PriceList or null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact", "PriceList").Value;
            }
            // There is no null guard here. Assigning null sets the reference Value to null, which
            // removes the relationship instead of being skipped as in the collection setters.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact", "PriceList").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PriceList> PriceListReference
        {
            get
            {
                // This returns the EntityReference itself for the same PriceListContact end that
                // PriceList reads, which gives access to members such as Load, IsLoaded and
                // EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact", "PriceList");
            }
            set
            {
                // Null is skipped. A non-null reference is handed to InitializeRelatedReference,
                // which attaches a deserialized reference to this Contact.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceList>("Callator.PriceListContact", "PriceList", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PriceListContact1", "PriceList")]
        public PriceList DiscontPriceList
        {
            get
            {
                // This uses PriceListContact1, a second relationship to the same PriceList type
                // with the same role name. Only the relationship name separates it from PriceList,
                // so the two members can point at different price lists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact1", "PriceList").Value;
            }
            // Assigning null here clears only the PriceListContact1 link and leaves PriceList
            // untouched.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact1", "PriceList").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PriceList> DiscontPriceListReference
        {
            get
            {
                // The reference object for PriceListContact1 is returned; it is hidden from
                // property grids by Browsable(false) but still serialized through DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PriceList>("Callator.PriceListContact1", "PriceList");
            }
            set
            {
                // As with PriceListReference, a null value is skipped and the existing reference
                // stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PriceList>("Callator.PriceListContact1", "PriceList", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberContacts_Members", "MemberContacts")]
        public EntityCollection<ContactInteraction> Interactions
        {
            get
            {
                // This collection is reached through the MemberContacts role of
                // FK_MemberContacts_Members and holds ContactInteraction entities.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ContactInteraction>("Callator.FK_MemberContacts_Members", "MemberContacts");
            }
            set
            {
                // A non-null collection initializes the relationship. A null leaves the existing
                // Interactions untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ContactInteraction>("Callator.FK_MemberContacts_Members", "MemberContacts", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CategoryContact", "Category")]
        public Category Category
        {
            get
            {
                // This reads the single Category through CategoryContact. It does not read the
                // CategoryID field above, which has its own setter and hook.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContact", "Category").Value;
            }
            // As with PriceList, assigning null clears the link. Unlike PriceList, no matching
            // Reference member is declared for Category here.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("Callator.CategoryContact", "Category").Value = value;
            }
        }

        #endregion

    }
}
