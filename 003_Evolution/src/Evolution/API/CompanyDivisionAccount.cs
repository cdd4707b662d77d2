/*
 * Defines an Entity Framework entity for an account that belongs to a company division. It has
 * scalar columns, a parent/child hierarchy of accounts, and relationships to journal entries,
 * payments, bills, taxes, product accounting and division preferences. Each scalar setter wraps
 * the assignment between ReportPropertyChanging and ReportPropertyChanged so the object context
 * can track the change. Each setter also stores the result of StructuralObject.SetValidValue,
 * which enforces the string nullability set in the EdmScalarProperty attributes. Navigation
 * properties keep no fields of their own: they read and initialize related ends through the
 * RelationshipManager, keyed by an association name and a target role name. Two factory methods
 * build instances: one generates the key and adds the account to a CallatorContainer, and the
 * other only fills the required scalar values and leaves the object detached.
 */
namespace Evolution.API
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data.Objects.DataClasses;
    using System.Drawing.Design;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityType(NamespaceName="Callator", Name="CompanyDivisionAccount"), Serializable(), DataContract(IsReference=true)]
    public class CompanyDivisionAccount : CallatorObject, ICallatorObject
    {
        #region Primitive Properties
        /// <summary>
        /// Backing field for the entity key. The EdmScalarProperty attribute marks ID as the key
        /// property, so this value identifies the account to the object context and must be unique
        /// among tracked accounts.
        /// </summary>
        private Guid _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember()]
        public Guid ID
        {
            get
            {
                // An instance built with new and never given a key returns Guid.Empty here. Both
                // factory methods assign a key.
                return _ID;
            }
            set
            {
                // Only the key setter compares before notifying. Assigning the current key again
                // raises no change events, while every other scalar setter reports a change even
                // for an equal value.
                if (_ID != value) {
                    // Raised before the field is replaced, so the change tracker can still see the
                    // old value. This call must stay ahead of the assignment.
                    ReportPropertyChanging("ID");
                    // The stored value is whatever SetValidValue returns, which keeps the key on
                    // the same validation path as the other scalars.
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    // Raised only after the field holds the new key, so listeners and the context
                    // read the updated value.
                    ReportPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Non-nullable timestamp. As a DateTime it is DateTime.MinValue until assigned, and the
        /// context-based factory method leaves it that way.
        /// </summary>
        private System.DateTime _Modified;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                // No equality check precedes this, so assigning the same time again still reports
                // Modified as changed on a tracked entity.
                ReportPropertyChanging("Modified");
                // Stores the value returned by SetValidValue rather than the raw argument.
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
            }
        }

        /// <summary>
        /// Nullable Guid. Null is accepted and stored as is, matching IsNullable=true in the
        /// attribute.
        /// </summary>
        private Nullable<Guid> _ModifiedByID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                // Notification is raised for every assignment, including null and a repeat of the
                // current value.
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
            }
        }

        /// <summary>
        /// Nullable Guid stored in its own field. A null value is valid here.
        /// </summary>
        private Nullable<Guid> _ParentAccountID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public Nullable<Guid> ParentAccountID
        {
            get
            {
                return _ParentAccountID;
            }
            set
            {
                // This setter only changes this field and raises the two notifications. It does
                // not call the RelationshipManager itself.
                ReportPropertyChanging("ParentAccountID");
                _ParentAccountID = StructuralObject.SetValidValue(value, "ParentAccountID");
                ReportPropertyChanged("ParentAccountID");
            }
        }

        /// <summary>
        /// Non-nullable date. It stays DateTime.MinValue after the context-based factory method
        /// unless the caller sets it. The detached factory method requires it as an argument.
        /// </summary>
        private System.DateTime _OpeningDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public System.DateTime OpeningDate
        {
            get
            {
                return _OpeningDate;
            }
            set
            {
                ReportPropertyChanging("OpeningDate");
                _OpeningDate = StructuralObject.SetValidValue(value, "OpeningDate");
                ReportPropertyChanged("OpeningDate");
            }
        }

        /// <summary>
        /// Held as a single byte, so only values from 0 to 255 can be stored. Both the default and
        /// the value left by the context-based factory method are 0.
        /// </summary>
        private byte _Type;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                // A byte cannot be null, so SetValidValue has no nullability rule to apply here.
                // The argument is stored as given.
                _Type = StructuralObject.SetValidValue(value, "Type");
                ReportPropertyChanged("Type");
            }
        }

        /// <summary>
        /// Optional account number. The attribute declares it nullable, and no format or length is
        /// checked in this setter.
        /// </summary>
        private String _AccountNo;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public String AccountNo
        {
            get
            {
                return _AccountNo;
            }
            set
            {
                ReportPropertyChanging("AccountNo");
                // The true argument declares the string nullable, so assigning null is stored
                // without an exception.
                _AccountNo = StructuralObject.SetValidValue(value, true, "AccountNo");
                ReportPropertyChanged("AccountNo");
            }
        }

        /// <summary>
        /// Decimal keeps exact base-10 amounts. It defaults to 0 when the context-based factory
        /// method is used.
        /// </summary>
        private decimal _OpeningBalance;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public decimal OpeningBalance
        {
            get
            {
                return _OpeningBalance;
            }
            set
            {
                ReportPropertyChanging("OpeningBalance");
                // Any decimal is accepted, including negative values and zero. No range check
                // happens here.
                _OpeningBalance = StructuralObject.SetValidValue(value, "OpeningBalance");
                ReportPropertyChanged("OpeningBalance");
            }
        }

        /// <summary>
        /// Optional free-text description, declared nullable in the attribute.
        /// </summary>
        private String _Description;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // As with AccountNo, the true argument lets null through to the field.
                _Description = StructuralObject.SetValidValue(value, true, "Description");
                ReportPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Required name. Its field can still be null on an object from the context-based factory
        /// method, because that method never calls this setter.
        /// </summary>
        private String _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Raised before validation, so a rejected null still leaves a changing
                // notification behind.
                ReportPropertyChanging("Name");
                // The false argument makes SetValidValue reject null with a ConstraintException.
                // In that case the field keeps its old value and ReportPropertyChanged is not
                // raised.
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                ReportPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Optional currency string, declared nullable. Its content is not checked against any list
        /// here.
        /// </summary>
        private String _Currency;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember()]
        public String Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                ReportPropertyChanging("Currency");
                // Null is stored without error because of the true argument.
                _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                ReportPropertyChanged("Currency");
            }
        }

        /// <summary>
        /// Non-nullable Guid for the owning division. Both factory methods set it: the first from
        /// its DivisionID parameter and the second from companyDivisionID.
        /// </summary>
        private Guid _CompanyDivisionID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember()]
        public Guid CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                ReportPropertyChanging("CompanyDivisionID");
                // SetValidValue does not reject Guid.Empty, so an empty division ID is stored if
                // passed.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccountJournal")]
        public EntityCollection<CompanyDivisionAccountJournalEntry> Entries
        {
            get
            {
                // Returns the journal-entry collection the RelationshipManager keeps for this
                // association and role. Adding to or removing from it changes the relationships
                // tracked for this account.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionAccountJournalEntry>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccountJournal");
            }
            set
            {
                // A null assignment is silently ignored, so this setter can attach a collection
                // but never clears one. A DataContract deserializer assigns the property through
                // this setter, because the property carries DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionAccountJournalEntry>("Callator.FK_CompanyDivisionAccountJournal_CompanyDivisionAccounts", "CompanyDivisionAccountJournal", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisions")]
        public CompanyDivision CompanyDivision
        {
            get
            {
                // Reads the related division through the reference's Value. This is null when no
                // division is related or the reference has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisions").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisions").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivision> CompanyDivisionReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use its own members such as
                // Load or IsLoaded. It uses the same association and role strings as
                // CompanyDivision, so both properties see one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisions");
            }
            set
            {
                // Null is ignored here too. Only a non-null reference is initialized into the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_CompanyDivisionAccounts_CompanyDivisions", "CompanyDivisions", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountPaymentTypeAccount", "PaymentTypeAccount")]
        public EntityCollection<PaymentTypeAccount> PaymentTypeAccount
        {
            get
            {
                // The association name and role name must match the strings in the setter and in
                // the EdmRelationshipNavigationProperty attribute. Otherwise the getter and setter
                // would address different relationships.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentTypeAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "PaymentTypeAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentTypeAccount>("Callator.CompanyDivisionAccountPaymentTypeAccount", "PaymentTypeAccount", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountPaymentType", "PaymentType")]
        public EntityCollection<PaymentType> PaymentTypes
        {
            get
            {
                // Returns the payment types related through this association. The collection is
                // empty until related entities are loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PaymentType>("Callator.CompanyDivisionAccountPaymentType", "PaymentType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PaymentType>("Callator.CompanyDivisionAccountPaymentType", "PaymentType", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountPayments", "Payments")]
        public EntityCollection<Payment> Payments
        {
            get
            {
                // Payments related to this account come from this collection. The association name
                // is its only link to the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Payment>("Callator.CompanyDivisionAccountPayments", "Payments");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Payment>("Callator.CompanyDivisionAccountPayments", "Payments", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountInvoiceDeduction", "InvoiceDeduction")]
        public EntityCollection<InvoiceDeduction> InvoiceDeductions
        {
            get
            {
                // Returns the invoice deductions linked through this association and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InvoiceDeduction>("Callator.CompanyDivisionAccountInvoiceDeduction", "InvoiceDeduction");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InvoiceDeduction>("Callator.CompanyDivisionAccountInvoiceDeduction", "InvoiceDeduction", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountBillDetail", "BillDetail")]
        public EntityCollection<BillDetail> BillDetails
        {
            get
            {
                // Returns the bill details linked to this account through this association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BillDetail>("Callator.CompanyDivisionAccountBillDetail", "BillDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BillDetail>("Callator.CompanyDivisionAccountBillDetail", "BillDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountBill", "Bill")]
        public EntityCollection<Bill> BillAdditionalAmounts
        {
            get
            {
                // Although the property is named BillAdditionalAmounts, it returns Bill entities
                // through this association and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bill>("Callator.CompanyDivisionAccountBill", "Bill");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bill>("Callator.CompanyDivisionAccountBill", "Bill", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionSalesTax")]
        public EntityCollection<CompanyDivisionSalesTax> SalesTaxDeductibles
        {
            get
            {
                // SalesTaxDeductibles and SalesTaxExpenses both target CompanyDivisionSalesTax
                // with the same role name. Only the association name tells them apart, and here it
                // has no numeric suffix.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionSalesTax>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionSalesTax>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionSalesTax")]
        public EntityCollection<CompanyDivisionSalesTax> SalesTaxExpenses
        {
            get
            {
                // This one uses the association ending in 1. Swapping the two association strings
                // would make each property return the other property's tax records.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionSalesTax>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionSalesTax");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionSalesTax>("Callator.CompanyDivisionAccountCompanyDivisionSalesTax1", "CompanyDivisionSalesTax", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount1")]
        public EntityCollection<CompanyDivisionAccount> ChildAccounts
        {
            get
            {
                // ChildAccounts and ParentAccount are the two ends of one self-association. This
                // property reads the role CompanyDivisionAccount1 as a collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount1");
            }
            set
            {
                // Null is ignored, so the child collection cannot be detached by assigning null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount1", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount")]
        public CompanyDivisionAccount ParentAccount
        {
            get
            {
                // Reads the role CompanyDivisionAccount of the same association as a single
                // reference. Value is null for an account with no parent or an unloaded parent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompanyDivisionAccount> ParentAccountReference
        {
            get
            {
                // Same association and role strings as ParentAccount, so the reference and the
                // property always reflect one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount");
            }
            set
            {
                // As with CompanyDivisionReference, only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivisionAccount>("Callator.CompanyDivisionAccountCompanyDivisionAccount", "CompanyDivisionAccount", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivision", "CompanyDivision")]
        public EntityCollection<CompanyDivision> APPreferences
        {
            get
            {
                // Division collections here are distinguished by association name only: no suffix
                // for APPreferences, then 1 to 4 for RoundingPreferences, ARPreferences,
                // TrustPreferences and ExchangePLPreferences. All share the role name
                // CompanyDivision.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivision1", "CompanyDivision")]
        public EntityCollection<CompanyDivision> RoundingPreferences
        {
            get
            {
                // Uses the association with suffix 1. A typo in the suffix would read another
                // preference relationship without any compile-time error.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision1", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivision2", "CompanyDivision")]
        public EntityCollection<CompanyDivision> ARPreferences
        {
            get
            {
                // Uses the association with suffix 2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision2", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting", "ProductAccounting")]
        public EntityCollection<ProductAccounting> COGS
        {
            get
            {
                // COGS, Income and Inventory all return ProductAccounting entities with the same
                // role name. They differ only by the association suffix: none, 1 and 2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting", "ProductAccounting");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting", "ProductAccounting", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting1", "ProductAccounting")]
        public EntityCollection<ProductAccounting> Income
        {
            get
            {
                // Uses the association with suffix 1.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting1", "ProductAccounting");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting1", "ProductAccounting", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountProductAccounting2", "ProductAccounting")]
        public EntityCollection<ProductAccounting> Inventory
        {
            get
            {
                // Uses the association with suffix 2.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting2", "ProductAccounting");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductAccounting>("Callator.CompanyDivisionAccountProductAccounting2", "ProductAccounting", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivision3", "CompanyDivision")]
        public EntityCollection<CompanyDivision> TrustPreferences
        {
            get
            {
                // Uses the CompanyDivision association with suffix 3.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision3", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore, SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("Callator", "CompanyDivisionAccountCompanyDivision4", "CompanyDivision")]
        public EntityCollection<CompanyDivision> ExchangePLPreferences
        {
            get
            {
                // Uses the CompanyDivision association with suffix 4. The getter and setter must
                // keep the same suffix.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivision");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompanyDivision>("Callator.CompanyDivisionAccountCompanyDivision4", "CompanyDivision", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Overrides the CallatorObject hook with an empty body, so refreshing this entity through
        /// that hook has no effect.
        /// </summary>
        public override void Refresh() { }
        public override UpdateResults Saved()
        {
            // Always reports success, without any work after a save for this entity.
            return UpdateResults.Successfull;
        }
        public override ValidationResults Saving()
        {
            // Always returns Valid, so this entity itself never blocks a save at the validation
            // step.
            return ValidationResults.Valid;
        }

        #region Factory Method
        /// <summary>
        /// Create a new CompanyDivisionAccount object and add it to the context.
        /// </summary>
        /// <param name="Context">The container the new object is added to.</param>
        /// <param name="DivisionID">Initial value of the CompanyDivisionID property.</param>
        public static CompanyDivisionAccount CreateCompanyDivisionAccount(CallatorContainer Context, Guid DivisionID)
        {
            // Creates the account in the given container. The other required scalars keep their
            // defaults: Name is null, Modified and OpeningDate are DateTime.MinValue, and Type and
            // OpeningBalance are 0.
            CompanyDivisionAccount CompanyDivisionAccount = new CompanyDivisionAccount();
            // The key is generated by Database.NewGuid and assigned before the add, so the account
            // enters the context with its key already set.
            CompanyDivisionAccount.ID = Database.NewGuid();
            // The division ID is set through the property setter, so the change notifications are
            // raised here as well.
            CompanyDivisionAccount.CompanyDivisionID = DivisionID;
            // Adds the account to the container's account set. From here the context tracks it as
            // a new object.
            Context.AddToCompanyDivisionAccountSet(CompanyDivisionAccount);
            // Resets _Updating, a field inherited from CallatorObject, only after the account has
            // been added to the context.
            CompanyDivisionAccount._Updating = false;
            // The returned account is already tracked by Context, so the caller should not add it
            // a second time.
            return CompanyDivisionAccount;
        }
        /// <summary>
        /// Create a new CompanyDivisionAccount object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="openingDate">Initial value of the OpeningDate property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="openingBalance">Initial value of the OpeningBalance property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        public static CompanyDivisionAccount CreateCompanyDivisionAccount(global::System.Guid id, global::System.DateTime modified, 
            global::System.DateTime openingDate, byte type, decimal openingBalance, 
            global::System.String name, global::System.Guid companyDivisionID)
        {
            // Builds an account from explicit values without touching any context. The caller must
            // add or attach it before it can be saved.
            CompanyDivisionAccount CompanyDivisionAccount = new CompanyDivisionAccount();
            // The ID is taken as given, with no generation. Passing Guid.Empty or an existing key
            // is not detected here.
            CompanyDivisionAccount.ID = id;
            CompanyDivisionAccount.Modified = modified;
            CompanyDivisionAccount.OpeningDate = openingDate;
            CompanyDivisionAccount.Type = type;
            CompanyDivisionAccount.OpeningBalance = openingBalance;
            // Goes through the Name setter, so a null name throws a ConstraintException at this
            // point. The account is then never returned.
            CompanyDivisionAccount.Name = name;
            CompanyDivisionAccount.CompanyDivisionID = companyDivisionID;
            // AccountNo, Description, Currency, ModifiedByID and ParentAccountID stay null, and no
            // navigation property has been set.
            return CompanyDivisionAccount;
        }

        #endregion
    }
}
