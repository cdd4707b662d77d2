/*
 * Represents one payment type record as an Entity Framework entity. Private backing fields hold
 * the column values, and each public property wraps its field with ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged so the object context tracks edits. Two
 * static factories build instances: one registers the new entity with a CallatorContainer, and the
 * other only fills the non-nullable columns. Navigation properties store nothing locally; they
 * read and initialize related collections and one account reference through the entity's
 * RelationshipManager under named associations. Three helper predicates classify the nullable
 * MapType, and each returns false when it is unset.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// DataContract with IsReference=true makes the data contract serializer keep object identity.
    /// A graph that reaches this entity again through a navigation property, such as a Payment
    /// pointing back to its type, is written once and then referenced rather than looping.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Callator", Name="PaymentType")]
    public class PaymentType : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// This is the backing field for the entity key; the ID setter is the only one that skips
        /// change notifications when the value is unchanged.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _Modified;
        /// <summary>
        /// Null means no modifying user is recorded; the nullable Guid maps to a column declared
        /// IsNullable=true.
        /// </summary>
        private Nullable<System.Guid> _ModifiedByID;
        private string _Name;
        private string _Description;
        /// <summary>
        /// ItemType and MapType are enums whose setters pass them to SetValidValue as byte and cast
        /// the result back.
        /// </summary>
        private PaymentItemType _ItemType;
        /// <summary>
        /// An unset (null) map type makes IsCreditCardMapType, IsCardWithIssueNoMapType and
        /// IsBankMapType all return false.
        /// </summary>
        private Nullable<PaymentMapTypes> _MapType;
        private bool _OpenDrawer;
        /// <summary>
        /// This is tri-state: null is distinct from false, and this class assigns no default, so
        /// readers must decide how a missing value is treated.
        /// </summary>
        private Nullable<bool> _AllowOverPayment;
        private string _Prompt1;
        private string _Prompt2;
        private string _Prompt3;
        private string _Prompt4;
        private string _Prompt5;
        private string _Prompt6;
        /// <summary>
        /// Empty override: a refresh of this entity does no work here.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Performs no checks; every save of a payment type passes validation with
        /// ValidationResults.Valid.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Post-save hook with no side effects; it reports UpdateResults.Successfull
        /// unconditionally.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Tests a range of enum values rather than a list of names. Any PaymentMapTypes member
        /// whose numeric value lies between Visa and Amex, inclusive, counts as a credit card, so
        /// reordering or inserting enum members changes the answer.
        /// </summary>
        public bool IsCreditCardMapType()
        {
            if (!_MapType.HasValue)
                return false;

            // Both bounds are inclusive, so Visa and Amex themselves return true; the map type is
            // converted once for each comparison.
            return ((Caltanex.ConvertEx.ToInt(_MapType)) >= (int)(PaymentMapTypes.Visa) && (Caltanex.ConvertEx.ToInt(_MapType)) <= (int)(PaymentMapTypes.Amex));
        }

        /// <summary>
        /// True only for DebitCardWithIssueNo; every other map type, including the credit card
        /// range, returns false.
        /// </summary>
        public bool IsCardWithIssueNoMapType()
        {
            if (!_MapType.HasValue)
                return false;

            return (Caltanex.ConvertEx.ToInt(_MapType) == (int)PaymentMapTypes.DebitCardWithIssueNo);
        }

        public bool IsBankMapType()
        {
            // The null check comes first because an unset map type is neither bank kind.
            if (!_MapType.HasValue)
                return false;

            // Bank kinds are exactly eCheck (BACS) and Check; any other map type, including cards, returns
            // false here.
            return (Caltanex.ConvertEx.ToInt(_MapType) == (int)(PaymentMapTypes.eCheck)) || (Caltanex.ConvertEx.ToInt(_MapType) == (int)(PaymentMapTypes.Check));
        }

        /// <summary>
        /// Creates, keys and attaches a new payment type in one step. The ID comes from
        /// Database.NewGuid, the int ItemType is narrowed to byte before the enum cast, and the
        /// entity is added to the container's PaymentTypeSet so the container's next save inserts
        /// it. Modified, OpenDrawer and the other columns keep their type defaults.
        /// </summary>
        public static PaymentType CreatePaymentType(CallatorContainer DataContext, int ItemType, string Name)
        {
            PaymentType t = new PaymentType();
            t.ID = Evolution.API.Database.NewGuid();
            // The byte cast wraps out-of-range input in an unchecked context, so ItemType 257
            // becomes byte 1; only values 0 to 255 map as written.
            t.ItemType = (PaymentItemType)((byte)(ItemType));
            t.Name = Name;
            // All properties are set before the entity joins the context, so it is added with its
            // key and name already in place.
            DataContext.AddToPaymentTypeSet(t);
            // The base class _Updating flag is cleared only after the entity is attached.
            t._Updating = false;
            return t;
        }

        /// <summary>
        /// Builds a detached instance with only the non-nullable scalar columns filled. Unlike the
        /// overload above, it neither generates an ID nor adds the entity to any context, and Name
        /// stays null, so the caller supplies the key and attaches it.
        /// </summary>
        public static PaymentType CreatePaymentType(global::System.Guid id, global::System.DateTime modified, PaymentItemType itemType, bool openDrawer)
        {
            return new PaymentType
            {
                ID = id,
                Modified = modified,
                ItemType = itemType,
                OpenDrawer = openDrawer,
            };
        }

        #region Primitive Properties

        /// <summary>
        /// EntityKeyProperty=true marks ID as the identity the object context uses to track this
        /// entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Notifications fire only on a real change; assigning the same Guid leaves change
                // tracking untouched.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // Unlike ID, this setter reports a change even when the new timestamp equals the
                // old one.
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<System.Guid> ModifiedByID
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

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The true argument tells SetValidValue the string may be null, matching
                // IsNullable=true on the attribute; Description and the six prompt strings use the
                // same form.
                _Name = StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                this.ReportPropertyChanged("Description");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public PaymentItemType ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                this.ReportPropertyChanging("ItemType");
                // The enum goes through byte for SetValidValue and is cast back, so the stored
                // value is the byte form of the enum.
                _ItemType = (PaymentItemType)StructuralObject.SetValidValue((byte)value, "ItemType");
                this.ReportPropertyChanged("ItemType");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<PaymentMapTypes> MapType
        {
            get
            {
                return _MapType;
            }
            set
            {
                this.ReportPropertyChanging("MapType");
                // A null MapType stays null; otherwise the enum is converted to byte? for
                // SetValidValue and cast back to PaymentMapTypes?.
                _MapType = (PaymentMapTypes?)StructuralObject.SetValidValue((Nullable<byte>)((value == null) ? null : (byte?)value), "MapType");
                this.ReportPropertyChanged("MapType");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool OpenDrawer
        {
            get
            {
                return _OpenDrawer;
            }
            set
            {
                this.ReportPropertyChanging("OpenDrawer");
                _OpenDrawer = StructuralObject.SetValidValue(value, "OpenDrawer");
                this.ReportPropertyChanged("OpenDrawer");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<bool> AllowOverPayment
        {
            get
            {
                return _AllowOverPayment;
            }
            set
            {
                this.ReportPropertyChanging("AllowOverPayment");
                _AllowOverPayment = StructuralObject.SetValidValue(value, "AllowOverPayment");
                this.ReportPropertyChanged("AllowOverPayment");
            }
        }

        /// <summary>
        /// Prompt1 through Prompt6 are independent nullable strings with identical change-tracking
        /// setters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt1
        {
            get
            {
                return _Prompt1;
            }
            set
            {
                this.ReportPropertyChanging("Prompt1");
                _Prompt1 = StructuralObject.SetValidValue(value, true, "Prompt1");
                this.ReportPropertyChanged("Prompt1");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt2
        {
            get
            {
                return _Prompt2;
            }
            set
            {
                this.ReportPropertyChanging("Prompt2");
                _Prompt2 = StructuralObject.SetValidValue(value, true, "Prompt2");
                this.ReportPropertyChanged("Prompt2");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt3
        {
            get
            {
                return _Prompt3;
            }
            set
            {
                this.ReportPropertyChanging("Prompt3");
                _Prompt3 = StructuralObject.SetValidValue(value, true, "Prompt3");
                this.ReportPropertyChanged("Prompt3");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt4
        {
            get
            {
                return _Prompt4;
            }
            set
            {
                this.ReportPropertyChanging("Prompt4");
                _Prompt4 = StructuralObject.SetValidValue(value, true, "Prompt4");
                this.ReportPropertyChanged("Prompt4");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt5
        {
            get
            {
                return _Prompt5;
            }
            set
            {
                this.ReportPropertyChanging("Prompt5");
                _Prompt5 = StructuralObject.SetValidValue(value, true, "Prompt5");
                this.ReportPropertyChanged("Prompt5");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Prompt6
        {
            get
            {
                return _Prompt6;
            }
            set
            {
                this.ReportPropertyChanging("Prompt6");
                _Prompt6 = StructuralObject.SetValidValue(value, true, "Prompt6");
                this.ReportPropertyChanged("Prompt6");
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep navigation collections out of XML and SOAP serialization,
        /// while DataMember still includes them in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Payments_PaymentTypes", "Payments")]
        [DataMember()]
        public EntityCollection<Payment> Payments
        {
            get
            {
                // Nothing is cached in this class; each read asks the RelationshipManager for the
                // collection of the FK_Payments_PaymentTypes association, whose target role is
                // named Payments.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Payment>("Callator.FK_Payments_PaymentTypes", "Payments");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship, and a
                // non-null collection is handed to InitializeRelatedCollection. Each collection
                // property below follows the same pattern.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Payment>("Callator.FK_Payments_PaymentTypes", "Payments", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypePaymentTypeAccount", "PaymentTypeAccount")]
        [DataMember()]
        public EntityCollection<PaymentTypeAccount> PaymentTypeAccounts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentTypeAccount>("Callator.PaymentTypePaymentTypeAccount", "PaymentTypeAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentTypeAccount>("Callator.PaymentTypePaymentTypeAccount", "PaymentTypeAccount", value);
                }
            }
        }

        /// <summary>
        /// This is the single-valued end of its association. Reads and writes go through the
        /// EntityReference's Value, so assigning null clears the link, while
        /// CompanyDivisionAccountReference exposes the reference object itself.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "CompanyDivisionAccountPaymentType", "CompanyDivisionAccount")]
        [DataMember()]
        public CompanyDivisionAccount CompanyDivisionAccount
        {
            get
            {
                // Value is null when no account is related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentType", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentType", "CompanyDivisionAccount").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides the raw reference from property grids. It uses the same
        /// association and role names as CompanyDivisionAccount, so both properties address the
        /// same relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> CompanyDivisionAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentType", "CompanyDivisionAccount");
            }
            set
            {
                // As with the collections, a null reference object is ignored instead of being
                // passed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountPaymentType", "CompanyDivisionAccount", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeCreditMemo", "CreditMemo")]
        [DataMember()]
        public EntityCollection<CreditMemo> CreditMemoes
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CreditMemo>("Callator.PaymentTypeCreditMemo", "CreditMemo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CreditMemo>("Callator.PaymentTypeCreditMemo", "CreditMemo", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeInvoice", "Invoice")]
        [DataMember()]
        public EntityCollection<Invoice> Invoices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Invoice>("Callator.PaymentTypeInvoice", "Invoice");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Invoice>("Callator.PaymentTypeInvoice", "Invoice", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeChannelPaymentMap", "ChannelPaymentMap")]
        [DataMember()]
        public EntityCollection<ChannelPaymentMap> ChannelPaymentMap
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChannelPaymentMap>("Callator.PaymentTypeChannelPaymentMap", "ChannelPaymentMap");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChannelPaymentMap>("Callator.PaymentTypeChannelPaymentMap", "ChannelPaymentMap", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypePurchaseOrder", "PurchaseOrder")]
        [DataMember()]
        public EntityCollection<PurchaseOrder> PurchaseOrders
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PurchaseOrder>("Callator.PaymentTypePurchaseOrder", "PurchaseOrder");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PurchaseOrder>("Callator.PaymentTypePurchaseOrder", "PurchaseOrder", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "CompanyDivisionWebSitePaymentTypeOverride")]
        [DataMember()]
        public EntityCollection<CompanyDivisionWebSitePaymentTypeOverride> CompanyDivisionWebSitePaymentTypeOverrides
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionWebSitePaymentTypeOverride>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "CompanyDivisionWebSitePaymentTypeOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionWebSitePaymentTypeOverride>("Callator.PaymentTypeCompanyDivisionWebSitePaymentTypeOverride", "CompanyDivisionWebSitePaymentTypeOverride", value);
                }
            }
        }

        /// <summary>
        /// The getter and setter must use the same association and role strings, exactly as
        /// written, or they address different relationship ends.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_Expenses_PaymentTypes", "Expens")]
        [DataMember()]
        public EntityCollection<Expense> Expenses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Expense>("Callator.FK_Expenses_PaymentTypes", "Expens");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Expense>("Callator.FK_Expenses_PaymentTypes", "Expens", value);
                }
            }
        }

        /// <summary>
        /// The property name differs from the entity type ARTransactionTemplate; only the
        /// association string ties the two together.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberARTransactionTemplates_PaymentTypes", "ARTransactionTemplate")]
        [DataMember()]
        public EntityCollection<ARTransactionTemplate> MemberARTransactionTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "ARTransactionTemplate");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplate>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "ARTransactionTemplate", value);
                }
            }
        }

        #endregion

    }
}
