/*
 * Models a template for accounts-receivable transactions, with a cycle, start date and detail
 * lines, as an Entity Framework entity: scalar properties with change reporting, navigation
 * properties read through the relationship manager, and derived totals. Setting the contact or the
 * shipping method, or adding or removing detail lines, runs Refresh. Refresh rebuilds SubTotal
 * from the lines, derives Rounding from the division's decimal places, sets shipping through
 * GetShippingCost, lets ARTools apply taxes, and sums the grand total. The _Refreshing flag stops
 * Refresh from re-entering itself through GetShippingCost, and the inherited _Updating flag
 * silences the change hooks and the detail handler during bulk assignments. Display-prefixed
 * properties convert stored amounts by ExchangeRate, address part properties parse and rebuild the
 * packed address strings, and many IARObject members work directly on backing fields.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Evolution.API.ShippingServices;

using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Accounting;
using Evolution.API.Design;
using System.ComponentModel;


namespace Evolution.API {
    #region ARTransactionTemplate

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable, EdmEntityType(NamespaceName="Callator", Name="ARTransactionTemplate"), DataContract(IsReference=true)]
    public partial class ARTransactionTemplate : CallatorObject, IARObject, ICallatorObject {

        /// <summary>
        /// Subscribes to the detail collection's AssociationChanged, so adding or removing a line
        /// recomputes totals through Details_AssociationChanged. Because this runs in the
        /// constructor, every instance is wired before any line is attached, including those built
        /// by either factory method.
        /// </summary>
        public ARTransactionTemplate()
        {
            Details.AssociationChanged += new System.ComponentModel.CollectionChangeEventHandler(Details_AssociationChanged);
        }

        #region Static Factory Method

        /// <summary>
        /// Create a new ARTransactionTemplate object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        /// <param name="contactID">Initial value of the ContactID property.</param>
        /// <param name="templateType">Initial value of the TemplateType property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="cycle">Initial value of the Cycle property.</param>
        /// <param name="companyDivisionID">Initial value of the CompanyDivisionID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="subTotal">Initial value of the SubTotal property.</param>
        /// <param name="rounding">Initial value of the Rounding property.</param>
        /// <param name="exchangeRate">Initial value of the ExchangeRate property.</param>
        /// <param name="billToAddress">Initial value of the BillToAddress property.</param>
        /// <param name="shipToAttention">Initial value of the ShipToAttention property.</param>
        /// <param name="shipToIdentifier">Initial value of the ShipToIdentifier property.</param>
        /// <param name="shipToResidential">Initial value of the ShipToResidential property.</param>
        /// <param name="shipToRequireSignature">Initial value of the ShipToRequireSignature property.</param>
        /// <param name="shipToPhoneNo">Initial value of the ShipToPhoneNo property.</param>
        /// <param name="thirdPartyBilling">Initial value of the ThirdPartyBilling property.</param>
        /// <param name="fulFillmentDirections">Initial value of the FulFillmentDirections property.</param>
        /// <param name="paymentNote">Initial value of the PaymentNote property.</param>
        /// <param name="sendMethod">Initial value of the SendMethod property.</param>
        /// <param name="requireSignature">Initial value of the RequireSignature property.</param>
        public static ARTransactionTemplate CreateARTransactionTemplate(global::System.Guid id, global::System.DateTime modified, global::System.Guid contactID, ARTemplateTypes templateType, global::System.DateTime creationDate, global::System.DateTime startDate, ARTemplateCycles cycle, global::System.Guid companyDivisionID, global::System.String note, global::System.Decimal subTotal, global::System.Decimal rounding, global::System.Single exchangeRate, global::System.String billToAddress, global::System.String shipToAttention, global::System.String shipToIdentifier, global::System.Boolean shipToResidential, global::System.Boolean shipToRequireSignature, global::System.String shipToPhoneNo, global::System.Boolean thirdPartyBilling, FulfillmentDirections fulFillmentDirections, global::System.String paymentNote, ARTransactionSendTypes sendMethod, global::System.Boolean requireSignature) {
            // The object initializer assigns through the public setters in the order listed. Each
            // setter therefore reports its change and runs its Changed hook, including
            // OnContactIDChanged and OnCompanyDivisionIDChanged, unless _Updating is set.
            // Properties without a parameter, such as EndDate, ShippingCost, Currency,
            // ShipToAddress and the optional IDs, keep their type defaults.
            return new ARTransactionTemplate {
                ID = id, Modified = modified, ContactID = contactID, TemplateType = templateType, CreationDate = creationDate, StartDate = startDate, Cycle = cycle, CompanyDivisionID = companyDivisionID, Note = note, SubTotal = subTotal, Rounding = rounding, ExchangeRate = exchangeRate, BillToAddress = billToAddress, ShipToAttention = shipToAttention, ShipToIdentifier = shipToIdentifier, ShipToResidential = shipToResidential, ShipToRequireSignature = shipToRequireSignature, ShipToPhoneNo = shipToPhoneNo, ThirdPartyBilling = thirdPartyBilling, FulFillmentDirections = fulFillmentDirections, PaymentNote = paymentNote, SendMethod = sendMethod, RequireSignature = requireSignature
            };
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Backing field for the entity key. Like every backing field here, writing it directly
        /// skips change reporting and the partial hooks, and both the DataContext factory and
        /// several IARObject members write fields that way.
        /// </summary>
        private global::System.Guid _ID;
        ///<summary>There are no comments for Property ID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID {
            get { return _ID; }
            set {
                // Only ID compares before writing, so assigning its current value does nothing.
                // Every other scalar setter in this class reports a change and runs its hooks even
                // when the new value equals the old one.
                if (_ID != value) {
                    // The order is Changing hook, ReportPropertyChanging, validated write,
                    // ReportPropertyChanged, Changed hook. A Changing hook therefore still sees
                    // the old value in the field and gets the new one as its argument, while a
                    // Changed hook sees the stored value.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Neither ID hook has a body in this class, so these calls do nothing. Of the hooks
        /// declared here, only the Changed hooks for SendMethod, CompanyDivisionID, PaymentTypeID,
        /// ShippingMethodID and ContactID have bodies further down.
        /// </summary>
        partial void OnIDChanging(global::System.Guid value);
        partial void OnIDChanged();

        private global::System.DateTime _Modified;
        ///<summary>There are no comments for Property Modified in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified {
            get { return _Modified; }
            set {
                OnModifiedChanging(value);
                ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                ReportPropertyChanged("Modified");
                OnModifiedChanged();
            }
        }
        partial void OnModifiedChanging(global::System.DateTime value);
        partial void OnModifiedChanged();

        private global::System.Nullable<global::System.Guid> _ModifiedByID;
        ///<summary>There are no comments for Property ModifiedByID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID {
            get { return _ModifiedByID; }
            set {
                // Nullable Guid, so null is a legal value and passes through SetValidValue
                // unchanged.
                OnModifiedByIDChanging(value);
                ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                ReportPropertyChanged("ModifiedByID");
                OnModifiedByIDChanged();
            }
        }
        partial void OnModifiedByIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnModifiedByIDChanged();

        private global::System.Guid _ContactID;
        ///<summary>There are no comments for Property ContactID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ContactID {
            get { return _ContactID; }
            set {
                OnContactIDChanging(value);
                ReportPropertyChanging("ContactID");
                _ContactID = StructuralObject.SetValidValue(value, "ContactID");
                ReportPropertyChanged("ContactID");
                OnContactIDChanged();
            }
        }
        partial void OnContactIDChanging(global::System.Guid value);
        partial void OnContactIDChanged();

        private ARTemplateTypes _TemplateType;
        ///<summary>There are no comments for Property TemplateType in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public ARTemplateTypes TemplateType {
            get { return _TemplateType; }
            set {
                OnTemplateTypeChanging(value);
                ReportPropertyChanging("TemplateType");
                // The enum is cast to byte for SetValidValue and back, so the value held is the
                // byte form of ARTemplateTypes. bTemplateType exposes the same byte to data
                // binding, and the DataContext factory starts it at Invoice.
                _TemplateType = (ARTemplateTypes)StructuralObject.SetValidValue((byte)value, "TemplateType");
                ReportPropertyChanged("TemplateType");
                OnTemplateTypeChanged();
            }
        }
        partial void OnTemplateTypeChanging(ARTemplateTypes value);
        partial void OnTemplateTypeChanged();

        private global::System.DateTime _CreationDate;
        ///<summary>There are no comments for Property CreationDate in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime CreationDate {
            get { return _CreationDate; }
            set {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value, "CreationDate");
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        partial void OnCreationDateChanging(global::System.DateTime value);
        partial void OnCreationDateChanged();

        private global::System.DateTime _StartDate;
        ///<summary>There are no comments for Property StartDate in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime StartDate {
            get { return _StartDate; }
            set {
                OnStartDateChanging(value);
                ReportPropertyChanging("StartDate");
                _StartDate = StructuralObject.SetValidValue(value, "StartDate");
                ReportPropertyChanged("StartDate");
                OnStartDateChanged();
            }
        }
        partial void OnStartDateChanging(global::System.DateTime value);
        partial void OnStartDateChanged();

        private global::System.Nullable<global::System.DateTime> _EndDate;
        ///<summary>There are no comments for Property EndDate in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> EndDate {
            get { return _EndDate; }
            set {
                OnEndDateChanging(value);
                ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value, "EndDate");
                ReportPropertyChanged("EndDate");
                OnEndDateChanged();
            }
        }
        partial void OnEndDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnEndDateChanged();

        private ARTemplateCycles _Cycle;
        ///<summary>There are no comments for Property Cycle in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public ARTemplateCycles Cycle {
            get { return _Cycle; }
            set {
                OnCycleChanging(value);
                ReportPropertyChanging("Cycle");
                // Cycle goes through SetValidValue as an int, while the other enums here go
                // through as a byte. bCycle below narrows it to a byte for binding, and the
                // DataContext factory starts it at Monthly.
                _Cycle = (ARTemplateCycles)StructuralObject.SetValidValue((int)value, "Cycle");
                ReportPropertyChanged("Cycle");
                OnCycleChanged();
            }
        }
        partial void OnCycleChanging(ARTemplateCycles value);
        partial void OnCycleChanged();

        private global::System.Guid _CompanyDivisionID;
        ///<summary>There are no comments for Property CompanyDivisionID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid CompanyDivisionID {
            get { return _CompanyDivisionID; }
            set {
                OnCompanyDivisionIDChanging(value);
                ReportPropertyChanging("CompanyDivisionID");
                // Setting this runs OnCompanyDivisionIDChanged, which raises
                // CompanyDivisionChanged unless _Updating is set. It does not reload
                // CompanyDivisionReference. Refresh loads that reference only when it is not
                // loaded yet.
                _CompanyDivisionID = StructuralObject.SetValidValue(value, "CompanyDivisionID");
                ReportPropertyChanged("CompanyDivisionID");
                OnCompanyDivisionIDChanged();
            }
        }
        partial void OnCompanyDivisionIDChanging(global::System.Guid value);
        partial void OnCompanyDivisionIDChanged();

        private global::System.String _Note;
        ///<summary>There are no comments for Property Note in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Note {
            get { return _Note; }
            set {
                OnNoteChanging(value);
                ReportPropertyChanging("Note");
                // The false argument marks the string as non-nullable, so
                // StructuralObject.SetValidValue throws a ConstraintException when null is
                // assigned. The DataContext factory puts string.Empty in this field.
                _Note = StructuralObject.SetValidValue(value, false, "Note");
                ReportPropertyChanged("Note");
                OnNoteChanged();
            }
        }
        partial void OnNoteChanging(global::System.String value);
        partial void OnNoteChanged();

        private decimal _SubTotal;
        ///<summary>There are no comments for Property SubTotal in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal SubTotal {
            get { return _SubTotal; }
            set {
                OnSubTotalChanging(value);
                ReportPropertyChanging("SubTotal");
                // Refresh overwrites SubTotal with the sum over the detail lines, so a value set
                // from outside lasts only until the next refresh. DisplaySubTotal and
                // IARObject.SubTotal also reach this value.
                _SubTotal = StructuralObject.SetValidValue(value, "SubTotal");
                ReportPropertyChanged("SubTotal");
                OnSubTotalChanged();
            }
        }
        partial void OnSubTotalChanging(decimal value);
        partial void OnSubTotalChanged();

        private decimal _Rounding;
        ///<summary>There are no comments for Property Rounding in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal Rounding {
            get { return _Rounding; }
            set {
                OnRoundingChanging(value);
                ReportPropertyChanging("Rounding");
                // Holds the adjustment Refresh derives from SubTotal and the division's display
                // precision. DisplayRounding reads and writes it scaled by ExchangeRate.
                _Rounding = StructuralObject.SetValidValue(value, "Rounding");
                ReportPropertyChanged("Rounding");
                OnRoundingChanged();
            }
        }
        partial void OnRoundingChanging(decimal value);
        partial void OnRoundingChanged();

        private global::System.Nullable<decimal> _ShippingCost;
        ///<summary>There are no comments for Property ShippingCost in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<decimal> ShippingCost {
            get { return _ShippingCost; }
            set {
                OnShippingCostChanging(value);
                ReportPropertyChanging("ShippingCost");
                // Null and zero mean different things here. GetShippingCost writes 0 for
                // third-party billing or when no rate comes back. When the rate is invalid, it
                // leaves the previous value in place, which may be null.
                _ShippingCost = StructuralObject.SetValidValue(value, "ShippingCost");
                ReportPropertyChanged("ShippingCost");
                OnShippingCostChanged();
            }
        }
        partial void OnShippingCostChanging(global::System.Nullable<decimal> value);
        partial void OnShippingCostChanged();

        private float _ExchangeRate;
        ///<summary>There are no comments for Property ExchangeRate in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public float ExchangeRate {
            get { return _ExchangeRate; }
            set {
                OnExchangeRateChanging(value);
                ReportPropertyChanging("ExchangeRate");
                // Every Display property divides stored amounts by this rate on read and
                // multiplies on write. The DataContext factory starts it at 1, where display and
                // stored amounts are equal.
                _ExchangeRate = StructuralObject.SetValidValue(value, "ExchangeRate");
                ReportPropertyChanged("ExchangeRate");
                OnExchangeRateChanged();
            }
        }
        partial void OnExchangeRateChanging(float value);
        partial void OnExchangeRateChanged();

        private global::System.String _Currency;
        ///<summary>There are no comments for Property Currency in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Currency {
            get { return _Currency; }
            set {
                OnCurrencyChanging(value);
                ReportPropertyChanging("Currency");
                // The true argument marks the string as nullable, so null is kept as is.
                // IARObject.Currency exposes this field read-only.
                _Currency = StructuralObject.SetValidValue(value, true, "Currency");
                ReportPropertyChanged("Currency");
                OnCurrencyChanged();
            }
        }
        partial void OnCurrencyChanging(global::System.String value);
        partial void OnCurrencyChanged();

        private global::System.String _BillToAddress;
        ///<summary>There are no comments for Property BillToAddress in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String BillToAddress {
            get { return _BillToAddress; }
            set {
                OnBillToAddressChanging(value);
                ReportPropertyChanging("BillToAddress");
                // Non-nullable string holding a whole packed address, which the BillTo part
                // properties parse and rebuild. OnContactIDChanged fills it from the contact's
                // address when it reports Empty().
                _BillToAddress = StructuralObject.SetValidValue(value, false, "BillToAddress");
                ReportPropertyChanged("BillToAddress");
                OnBillToAddressChanged();
            }
        }
        partial void OnBillToAddressChanging(global::System.String value);
        partial void OnBillToAddressChanged();

        private global::System.String _ShipToAddress;
        ///<summary>There are no comments for Property ShipToAddress in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ShipToAddress {
            get { return _ShipToAddress; }
            set {
                OnShipToAddressChanging(value);
                ReportPropertyChanging("ShipToAddress");
                // Nullable, unlike BillToAddress. OnContactIDChanged fills it from the contact's
                // shipping addresses, or from the contact's main address, when it reports Empty().
                // The ShipTo part properties rewrite it one part at a time.
                _ShipToAddress = StructuralObject.SetValidValue(value, true, "ShipToAddress");
                ReportPropertyChanged("ShipToAddress");
                OnShipToAddressChanged();
            }
        }
        partial void OnShipToAddressChanging(global::System.String value);
        partial void OnShipToAddressChanged();

        private global::System.String _ShipToAttention;
        ///<summary>There are no comments for Property ShipToAttention in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ShipToAttention {
            get { return _ShipToAttention; }
            set {
                OnShipToAttentionChanging(value);
                ReportPropertyChanging("ShipToAttention");
                // Filled from the chosen shipping address's AttentionTo by OnContactIDChanged. The
                // false flag means a null value is rejected with an exception.
                _ShipToAttention = StructuralObject.SetValidValue(value, false, "ShipToAttention");
                ReportPropertyChanged("ShipToAttention");
                OnShipToAttentionChanged();
            }
        }
        partial void OnShipToAttentionChanging(global::System.String value);
        partial void OnShipToAttentionChanged();

        private global::System.String _ShipToIdentifier;
        ///<summary>There are no comments for Property ShipToIdentifier in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ShipToIdentifier {
            get { return _ShipToIdentifier; }
            set {
                OnShipToIdentifierChanging(value);
                ReportPropertyChanging("ShipToIdentifier");
                // OnContactIDChanged passes the shipping address Identifier through ToStringEx
                // before assigning it here.
                _ShipToIdentifier = StructuralObject.SetValidValue(value, false, "ShipToIdentifier");
                ReportPropertyChanged("ShipToIdentifier");
                OnShipToIdentifierChanged();
            }
        }
        partial void OnShipToIdentifierChanging(global::System.String value);
        partial void OnShipToIdentifierChanged();

        private global::System.Boolean _ShipToResidential;
        ///<summary>There are no comments for Property ShipToResidential in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean ShipToResidential {
            get { return _ShipToResidential; }
            set {
                OnShipToResidentialChanging(value);
                ReportPropertyChanging("ShipToResidential");
                // Also written directly by IARObject.ShippingAddressIsResidential, which converts
                // a nullable bool with ToBool and skips this setter's change report.
                _ShipToResidential = StructuralObject.SetValidValue(value, "ShipToResidential");
                ReportPropertyChanged("ShipToResidential");
                OnShipToResidentialChanged();
            }
        }
        partial void OnShipToResidentialChanging(global::System.Boolean value);
        partial void OnShipToResidentialChanged();

        private global::System.Boolean _ShipToRequireSignature;
        ///<summary>There are no comments for Property ShipToRequireSignature in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean ShipToRequireSignature {
            get { return _ShipToRequireSignature; }
            set {
                OnShipToRequireSignatureChanging(value);
                ReportPropertyChanging("ShipToRequireSignature");
                _ShipToRequireSignature = StructuralObject.SetValidValue(value, "ShipToRequireSignature");
                ReportPropertyChanged("ShipToRequireSignature");
                OnShipToRequireSignatureChanged();
            }
        }
        partial void OnShipToRequireSignatureChanging(global::System.Boolean value);
        partial void OnShipToRequireSignatureChanged();

        private global::System.String _ShipToPhoneNo;
        ///<summary>There are no comments for Property ShipToPhoneNo in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ShipToPhoneNo {
            get { return _ShipToPhoneNo; }
            set {
                OnShipToPhoneNoChanging(value);
                ReportPropertyChanging("ShipToPhoneNo");
                // OnContactIDChanged fills this from the shipping address PhoneNumber after
                // ToStringEx. Like the other non-nullable strings, it rejects null.
                _ShipToPhoneNo = StructuralObject.SetValidValue(value, false, "ShipToPhoneNo");
                ReportPropertyChanged("ShipToPhoneNo");
                OnShipToPhoneNoChanged();
            }
        }
        partial void OnShipToPhoneNoChanging(global::System.String value);
        partial void OnShipToPhoneNoChanged();

        private global::System.String _PO;
        ///<summary>There are no comments for Property PO in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PO {
            get { return _PO; }
            set {
                OnPOChanging(value);
                ReportPropertyChanging("PO");
                _PO = StructuralObject.SetValidValue(value, true, "PO");
                ReportPropertyChanged("PO");
                OnPOChanged();
            }
        }
        partial void OnPOChanging(global::System.String value);
        partial void OnPOChanged();

        private global::System.Nullable<global::System.Guid> _WarehouseID;
        ///<summary>There are no comments for Property WarehouseID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> WarehouseID {
            get { return _WarehouseID; }
            set {
                OnWarehouseIDChanging(value);
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }
        partial void OnWarehouseIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnWarehouseIDChanged();

        private global::System.Nullable<global::System.Guid> _PersonID;
        ///<summary>There are no comments for Property PersonID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PersonID {
            get { return _PersonID; }
            set {
                OnPersonIDChanging(value);
                ReportPropertyChanging("PersonID");
                _PersonID = StructuralObject.SetValidValue(value, "PersonID");
                ReportPropertyChanged("PersonID");
                OnPersonIDChanged();
            }
        }
        partial void OnPersonIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPersonIDChanged();

        private global::System.Nullable<global::System.Guid> _FreightTermID;
        ///<summary>There are no comments for Property FreightTermID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> FreightTermID {
            get { return _FreightTermID; }
            set {
                OnFreightTermIDChanging(value);
                ReportPropertyChanging("FreightTermID");
                _FreightTermID = StructuralObject.SetValidValue(value, "FreightTermID");
                ReportPropertyChanged("FreightTermID");
                OnFreightTermIDChanged();
            }
        }
        partial void OnFreightTermIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFreightTermIDChanged();

        private global::System.Nullable<global::System.Guid> _PaymentTermID;
        ///<summary>There are no comments for Property PaymentTermID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PaymentTermID {
            get { return _PaymentTermID; }
            set {
                OnPaymentTermIDChanging(value);
                ReportPropertyChanging("PaymentTermID");
                _PaymentTermID = StructuralObject.SetValidValue(value, "PaymentTermID");
                ReportPropertyChanged("PaymentTermID");
                OnPaymentTermIDChanged();
            }
        }
        partial void OnPaymentTermIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPaymentTermIDChanged();

        private global::System.Boolean _ThirdPartyBilling;
        ///<summary>There are no comments for Property ThirdPartyBilling in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean ThirdPartyBilling {
            get { return _ThirdPartyBilling; }
            set {
                OnThirdPartyBillingChanging(value);
                ReportPropertyChanging("ThirdPartyBilling");
                // When true, GetShippingCost sets ShippingCost to 0 without asking ARTools for a
                // rate. The ThirdPartyBill part properties edit ThirdPartyBillingAddress for this
                // case.
                _ThirdPartyBilling = StructuralObject.SetValidValue(value, "ThirdPartyBilling");
                ReportPropertyChanged("ThirdPartyBilling");
                OnThirdPartyBillingChanged();
            }
        }
        partial void OnThirdPartyBillingChanging(global::System.Boolean value);
        partial void OnThirdPartyBillingChanged();

        private global::System.String _ThirdPartyBillingAccountNo;
        ///<summary>There are no comments for Property ThirdPartyBillingAccountNo in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ThirdPartyBillingAccountNo {
            get { return _ThirdPartyBillingAccountNo; }
            set {
                OnThirdPartyBillingAccountNoChanging(value);
                ReportPropertyChanging("ThirdPartyBillingAccountNo");
                _ThirdPartyBillingAccountNo = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAccountNo");
                ReportPropertyChanged("ThirdPartyBillingAccountNo");
                OnThirdPartyBillingAccountNoChanged();
            }
        }
        partial void OnThirdPartyBillingAccountNoChanging(global::System.String value);
        partial void OnThirdPartyBillingAccountNoChanged();

        private global::System.String _ThirdPartyBillingAddress;
        ///<summary>There are no comments for Property ThirdPartyBillingAddress in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ThirdPartyBillingAddress {
            get { return _ThirdPartyBillingAddress; }
            set {
                OnThirdPartyBillingAddressChanging(value);
                ReportPropertyChanging("ThirdPartyBillingAddress");
                _ThirdPartyBillingAddress = StructuralObject.SetValidValue(value, true, "ThirdPartyBillingAddress");
                ReportPropertyChanged("ThirdPartyBillingAddress");
                OnThirdPartyBillingAddressChanged();
            }
        }
        partial void OnThirdPartyBillingAddressChanging(global::System.String value);
        partial void OnThirdPartyBillingAddressChanged();

        private FulfillmentDirections _FulFillmentDirections;
        ///<summary>There are no comments for Property FulFillmentDirections in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public FulfillmentDirections FulFillmentDirections {
            get { return _FulFillmentDirections; }
            set {
                OnFulFillmentDirectionsChanging(value);
                ReportPropertyChanging("FulFillmentDirections");
                // Byte-cast like TemplateType. bFullFillmentDirections is the byte view used for
                // binding, and the DataContext factory defaults this to EntireOrder.
                _FulFillmentDirections = (FulfillmentDirections)StructuralObject.SetValidValue((byte)value, "FulFillmentDirections");
                ReportPropertyChanged("FulFillmentDirections");
                OnFulFillmentDirectionsChanged();
            }
        }
        partial void OnFulFillmentDirectionsChanging(FulfillmentDirections value);
        partial void OnFulFillmentDirectionsChanged();

        private global::System.Nullable<global::System.Guid> _ShippingMethodID;
        ///<summary>There are no comments for Property ShippingMethodID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ShippingMethodID {
            get { return _ShippingMethodID; }
            set {
                OnShippingMethodIDChanging(value);
                ReportPropertyChanging("ShippingMethodID");
                // Changing it runs OnShippingMethodIDChanged, which calls Refresh and so
                // recomputes the shipping cost unless _Updating is set.
                _ShippingMethodID = StructuralObject.SetValidValue(value, "ShippingMethodID");
                ReportPropertyChanged("ShippingMethodID");
                OnShippingMethodIDChanged();
            }
        }
        partial void OnShippingMethodIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnShippingMethodIDChanged();

        private global::System.Nullable<global::System.Guid> _ContactPaymentProfileID;
        ///<summary>There are no comments for Property ContactPaymentProfileID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ContactPaymentProfileID {
            get { return _ContactPaymentProfileID; }
            set {
                OnContactPaymentProfileIDChanging(value);
                ReportPropertyChanging("ContactPaymentProfileID");
                _ContactPaymentProfileID = StructuralObject.SetValidValue(value, "ContactPaymentProfileID");
                ReportPropertyChanged("ContactPaymentProfileID");
                OnContactPaymentProfileIDChanged();
            }
        }
        partial void OnContactPaymentProfileIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnContactPaymentProfileIDChanged();

        private global::System.Nullable<global::System.Guid> _PaymentTypeID;
        ///<summary>There are no comments for Property PaymentTypeID in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> PaymentTypeID {
            get { return _PaymentTypeID; }
            set {
                OnPaymentTypeIDChanging(value);
                ReportPropertyChanging("PaymentTypeID");
                // Its Changed hook raises PaymentTypeChanged. Nothing else in this class reacts to
                // the payment type.
                _PaymentTypeID = StructuralObject.SetValidValue(value, "PaymentTypeID");
                ReportPropertyChanged("PaymentTypeID");
                OnPaymentTypeIDChanged();
            }
        }
        partial void OnPaymentTypeIDChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnPaymentTypeIDChanged();

        private global::System.String _PaymentNote;
        ///<summary>There are no comments for Property PaymentNote in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String PaymentNote {
            get { return _PaymentNote; }
            set {
                OnPaymentNoteChanging(value);
                ReportPropertyChanging("PaymentNote");
                // Non-nullable like Note. The DataContext factory sets it to string.Empty through
                // this setter, so that assignment is reported.
                _PaymentNote = StructuralObject.SetValidValue(value, false, "PaymentNote");
                ReportPropertyChanged("PaymentNote");
                OnPaymentNoteChanged();
            }
        }
        partial void OnPaymentNoteChanging(global::System.String value);
        partial void OnPaymentNoteChanged();

        private ARTransactionSendTypes _SendMethod;
        ///<summary>There are no comments for Property SendMethod in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public ARTransactionSendTypes SendMethod {
            get { return _SendMethod; }
            set {
                OnSendMethodChanging(value);
                ReportPropertyChanging("SendMethod");
                // Its Changed hook raises SendMethodChanged. The byte cast matches bSendMethod,
                // the byte view offered for binding.
                _SendMethod = (ARTransactionSendTypes)StructuralObject.SetValidValue((byte)value, "SendMethod");
                ReportPropertyChanged("SendMethod");
                OnSendMethodChanged();
            }
        }
        partial void OnSendMethodChanging(ARTransactionSendTypes value);
        partial void OnSendMethodChanged();

        private global::System.String _SendEmailAddress;
        ///<summary>There are no comments for Property SendEmailAddress in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String SendEmailAddress {
            get { return _SendEmailAddress; }
            set {
                OnSendEmailAddressChanging(value);
                ReportPropertyChanging("SendEmailAddress");
                _SendEmailAddress = StructuralObject.SetValidValue(value, true, "SendEmailAddress");
                ReportPropertyChanged("SendEmailAddress");
                OnSendEmailAddressChanged();
            }
        }
        partial void OnSendEmailAddressChanging(global::System.String value);
        partial void OnSendEmailAddressChanged();

        private global::System.Boolean _RequireSignature;
        ///<summary>There are no comments for Property RequireSignature in the schema.</summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean RequireSignature {
            get { return _RequireSignature; }
            set {
                OnRequireSignatureChanging(value);
                ReportPropertyChanging("RequireSignature");
                _RequireSignature = StructuralObject.SetValidValue(value, "RequireSignature");
                ReportPropertyChanged("RequireSignature");
                OnRequireSignatureChanged();
            }
        }
        partial void OnRequireSignatureChanging(global::System.Boolean value);
        partial void OnRequireSignatureChanged();
    
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<CompanyDivision> CompanyDivisionReference {
            // The Reference getter returns the relationship end itself. Callers can check IsLoaded
            // and call Load on it, as Refresh does with CompanyDivisionReference before it reads
            // the division.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "CompanyDivision");
            }
            set {
                // A null assignment is ignored, so the reference object cannot be cleared through
                // this setter. Only a non-null value is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompanyDivision>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "CompanyDivision", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="CompanyDivision"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_CompanyDivisions", "CompanyDivision")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public CompanyDivision CompanyDivision {
            get {
                // Refresh reads DisplayDecimalPlaces through this property, which is why it makes
                // sure CompanyDivisionReference is loaded first.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "CompanyDivision").Value;
            }
            // Unlike the Reference setter, this assigns Value directly, so null is accepted and
            // removes the related division.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompanyDivision>("Callator.FK_MemberARTransactionTemplates_CompanyDivisions", "CompanyDivision").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplateDetail")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public EntityCollection<ARTransactionTemplateDetail> Details {
            get {
                // Details is the collection the constructor subscribes to and the one Refresh
                // sums, passes to ARTools for shipping and taxes, and filters in UpdateCosts.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ARTransactionTemplateDetail>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplateDetail");
            }
            set {
                // As with the Reference setters, a null collection is ignored. Only a non-null one
                // is handed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ARTransactionTemplateDetail>("Callator.FK_MemberARTransactionTemplateDetails_MemberARTransactionTemplates", "MemberARTransactionTemplateDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Contact> ContactReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberARTransactionTemplates_Members", "Contact");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Contact>("Callator.FK_MemberARTransactionTemplates_Members", "Contact", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="Contact"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_Members", "Contact")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public Contact Contact {
            get {
                // OnContactIDChanged reads the address and shipping addresses from this value.
                // Refresh passes it to Product.Price, so line prices can depend on the contact.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberARTransactionTemplates_Members", "Contact").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Contact>("Callator.FK_MemberARTransactionTemplates_Members", "Contact").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<Warehouse> WarehouseReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberARTransactionTemplates_Warehouses", "Warehouse");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("Callator.FK_MemberARTransactionTemplates_Warehouses", "Warehouse", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="Warehouse"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_Warehouses", "Warehouse")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public Warehouse Warehouse {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberARTransactionTemplates_Warehouses", "Warehouse").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("Callator.FK_MemberARTransactionTemplates_Warehouses", "Warehouse").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<ShippingMethod> ShippingMethodReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ShippingMethod");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ShippingMethod>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ShippingMethod", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="ShippingMethod"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_ShippingMethods", "ShippingMethod")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public ShippingMethod ShippingMethod {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ShippingMethod").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ShippingMethod>("Callator.FK_MemberARTransactionTemplates_ShippingMethods", "ShippingMethod").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<ContactPaymentProfile> ContactPaymentProfileReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPaymentProfile>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ContactPaymentProfile");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ContactPaymentProfile>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ContactPaymentProfile", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="ContactPaymentProfile"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ContactPaymentProfile")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public ContactPaymentProfile ContactPaymentProfile {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPaymentProfile>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ContactPaymentProfile").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ContactPaymentProfile>("Callator.FK_MemberARTransactionTemplates_MemberPaymentProfiles", "ContactPaymentProfile").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<PaymentType> PaymentTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "PaymentType");
            }
            set {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PaymentType>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "PaymentType", value);
                }
            }
        }

        /// <summary>
        /// See <see cref="PaymentType"/> for more details.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_MemberARTransactionTemplates_PaymentTypes", "PaymentType")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public PaymentType PaymentType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "PaymentType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PaymentType>("Callator.FK_MemberARTransactionTemplates_PaymentTypes", "PaymentType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "RecurringInvoiceRunDetail")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public EntityCollection<Evolution.API.RecurringInvoiceRunDetail> InvoiceRuns
        {
            get
            {
                // Recurring invoice run details linked to this template through the named
                // relationship, read through the relationship manager like Details.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "RecurringInvoiceRunDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.RecurringInvoiceRunDetail>("Callator.FK_RecurringInvoiceRunDetails_MemberARTransactionTemplates", "RecurringInvoiceRunDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationProperty("Callator", "FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "RecurringOrderRunDetail")]
        [XmlIgnore, SoapIgnore]
        [DataMember]
        public EntityCollection<Evolution.API.RecurringOrderRunDetail> RecurringOrderRunDetails
        {
            get
            {
                // Recurring order run details linked to this template, exposed the same way as
                // InvoiceRuns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "RecurringOrderRunDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Evolution.API.RecurringOrderRunDetail>("Callator.FK_RecurringOrderRunDetails_MemberARTransactionTemplates", "RecurringOrderRunDetail", value);
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Each event is raised from its matching Changed hook after the new value is stored, and
        /// only while _Updating is clear. PaymentTypeChanged follows PaymentTypeID, and
        /// CompanyDivisionChanged follows CompanyDivisionID.
        /// </summary>
        public event EventHandler<EventArgs> PaymentTypeChanged;
        public event EventHandler<EventArgs> CompanyDivisionChanged;
        public event EventHandler<EventArgs> SendMethodChanged;

        /// <summary>
        /// Byte view of SendMethod for binding, hidden from designer serialization. The cast back
        /// to the enum is unchecked, so any byte is accepted, including one that matches no named
        /// ARTransactionSendTypes member.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bSendMethod {
            get { return (byte)SendMethod; }
            set { SendMethod = (ARTransactionSendTypes)value; }
        }

        /// <summary>
        /// Returns early while _Updating is set, so bulk assignments notify no listeners. The null
        /// check skips raising an event that has no subscribers.
        /// </summary>
        partial void OnSendMethodChanged()
        {
            if (_Updating) return;
            if (SendMethodChanged != null) SendMethodChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as OnSendMethodChanged: CompanyDivisionChanged is raised only outside bulk
        /// updates and only when it has subscribers.
        /// </summary>
        partial void OnCompanyDivisionIDChanged()
        {
            if (_Updating) return;
            if (CompanyDivisionChanged != null) CompanyDivisionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises PaymentTypeChanged under the same _Updating and subscriber checks as the other
        /// change events.
        /// </summary>
        partial void OnPaymentTypeIDChanged()
        {
            if (_Updating) return;
            if (PaymentTypeChanged != null) PaymentTypeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A different shipping method can change the shipping cost, so the whole Refresh runs. Its
        /// GetShippingCost step sets the cost and the totals that follow.
        /// </summary>
        partial void OnShippingMethodIDChanged()
        {
            if (_Updating) return;
            Refresh();
        }

        /// <summary>
        /// Fills empty billing and shipping addresses from the newly related contact, then
        /// refreshes totals, since line prices can depend on the contact through Product.Price.
        /// </summary>
        partial void OnContactIDChanged()
        {
            if (_Updating) return;
            // With no related Contact, the addresses are left as they are, but Refresh still runs
            // below.
            if (Contact != null)
            {
                // Only an empty address is filled, so a bill-to address already entered survives a
                // change of contact.
                if (BillToAddress.Empty()) BillToAddress = Contact.Address;
                if (ShipToAddress.Empty())
                {
                    // Picks the first address flagged Default, or, when the contact has exactly
                    // one shipping address, that address whatever its flag. For example, a single
                    // unflagged address is picked, while two unflagged addresses give null, and
                    // the contact's main address is used in the else branch.
                    var sa = Contact.ShippingAddresses.FirstOrDefault(s => s.Default || Contact.ShippingAddresses.Count == 1);
                    if (sa != null)
                    {
                        ShipToAddress = sa.Address;
                        // The residential flag, phone number and identifier go through ToBool and
                        // ToStringEx before reaching their setters.
                        ShipToResidential = sa.AddressIsResidential.ToBool();
                        ShipToAttention = sa.AttentionTo;
                        ShipToPhoneNo = sa.PhoneNumber.ToStringEx();
                        ShipToIdentifier = sa.Identifier.ToStringEx();
                    }
                    else
                    {
                        // Only the address is copied in this branch. Attention, phone, identifier
                        // and residential keep whatever values they had.
                        ShipToAddress = Contact.Address;
                    }
                }
            }
            Refresh();
        }

        /// <summary>
        /// Handler wired in the constructor. Any add or remove on Details recomputes the totals
        /// through Refresh.
        /// </summary>
        private void Details_AssociationChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // Refresh is what loading the lines raises: the stored totals stay as they are.
            if (_Updating || e.Action == System.ComponentModel.CollectionChangeAction.Refresh) return;
            Refresh();
        }

        #region Is Transaction Only Properties

        /// <summary>
        /// Each part property reads one part by parsing the whole address string. It writes by
        /// parsing the string into an Address, replacing that one part and storing ToString() back
        /// through the full ShipToAddress setter, so the full property's change is reported on
        /// every part edit.
        /// </summary>
        [Bindable(true)]
        public string ShipToStreet1
        {
            get { return Parse.Address(ShipToAddress, AddressParts.Street); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { Street = value }.ToString(); }
        }

        [Bindable(true)]
        public string ShipToStreet2
        {
            get { return Parse.Address(ShipToAddress, AddressParts.Street2); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { Street2 = value }.ToString(); }
        }

        [Bindable(true)]
        public string ShipToCity
        {
            // Setting the city, for example, rewrites ShipToAddress with every other part as it
            // was parsed from the old string.
            get { return Parse.Address(ShipToAddress, AddressParts.City); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { City = value }.ToString(); }
        }

        [Bindable(true)]
        public string ShipToState
        {
            get { return Parse.Address(ShipToAddress, AddressParts.State); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { State = value }.ToString(); }
        }

        [Bindable(true)]
        public string ShipToPostalCode
        {
            get { return Parse.Address(ShipToAddress, AddressParts.Postal); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { PostalCode = value }.ToString(); }
        }

        [Bindable(true)]
        public string ShipToCountry
        {
            get { return Parse.Address(ShipToAddress, AddressParts.Country); }
            set { ShipToAddress = new Evolution.API.Design.Address(ShipToAddress) { Country = value }.ToString(); }
        }

        /// <summary>
        /// The same parse-and-rebuild pattern over ThirdPartyBillingAddress, whose nullable setter
        /// stores whatever Address.ToString() returns.
        /// </summary>
        [Bindable(true)]
        public string ThirdPartyBillStreet1
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.Street); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { Street = value }.ToString(); }
        }

        [Bindable(true)]
        public string ThirdPartyBillStreet2
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.Street2); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { Street2 = value }.ToString(); }
        }

        [Bindable(true)]
        public string ThirdPartyBillCity
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.City); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { City = value }.ToString(); }
        }

        [Bindable(true)]
        public string ThirdPartyBillState
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.State); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { State = value }.ToString(); }
        }

        [Bindable(true)]
        public string ThirdPartyBillPostalCode
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.Postal); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { PostalCode = value }.ToString(); }
        }

        [Bindable(true)]
        public string ThirdPartyBillCountry
        {
            get { return Parse.Address(ThirdPartyBillingAddress, AddressParts.Country); }
            set { ThirdPartyBillingAddress = new Evolution.API.Design.Address(ThirdPartyBillingAddress) { Country = value }.ToString(); }
        }

        /// <summary>
        /// The BillTo parts write through BillToAddress, whose non-nullable setter throws if the
        /// rebuilt string is null.
        /// </summary>
        [Bindable(true)]
        public string BillToStreet1
        {
            get { return Parse.Address(BillToAddress, AddressParts.Street); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { Street = value }.ToString(); }
        }

        [Bindable(true)]
        public string BillToStreet2
        {
            get { return Parse.Address(BillToAddress, AddressParts.Street2); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { Street2 = value }.ToString(); }
        }

        [Bindable(true)]
        public string BillToCity
        {
            get { return Parse.Address(BillToAddress, AddressParts.City); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { City = value }.ToString(); }
        }

        [Bindable(true)]
        public string BillToState
        {
            get { return Parse.Address(BillToAddress, AddressParts.State); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { State = value }.ToString(); }
        }

        [Bindable(true)]
        public string BillToPostalCode
        {
            get { return Parse.Address(BillToAddress, AddressParts.Postal); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { PostalCode = value }.ToString(); }
        }

        [Bindable(true)]
        public string BillToCountry
        {
            get { return Parse.Address(BillToAddress, AddressParts.Country); }
            set { BillToAddress = new Evolution.API.Design.Address(BillToAddress) { Country = value }.ToString(); }
        }

        /// <summary>
        /// Byte view of FulFillmentDirections for binding. The unchecked cast back accepts any
        /// byte.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bFullFillmentDirections
        {
            get { return (byte)FulFillmentDirections; }
            set { FulFillmentDirections = (FulfillmentDirections)value; }
        }

        /// <summary>
        /// Byte view of TemplateType for binding, with the same unchecked cast on write.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bTemplateType
        {
            get { return (byte)TemplateType; }
            set { TemplateType = (Evolution.API.ARTemplateTypes)value; }
        }


        /// <summary>
        /// Cycle is stored through an int cast, but this view narrows it to a byte on read. Setting
        /// it widens the byte back with an unchecked enum cast.
        /// </summary>
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte bCycle
        {
            get { return (byte)Cycle; }
            set { Cycle = (Evolution.API.ARTemplateCycles)value; }
        }

        /// <summary>
        /// Display amounts are stored amounts divided by ExchangeRate, and writes multiply back.
        /// For example, with a rate of 1.25, writing 80 stores a SubTotal of 100, and reading 100
        /// back gives 80. Refresh recomputes SubTotal from the lines, so a written value lasts only
        /// until then.
        /// </summary>
        [Bindable(true)]
        public decimal DisplaySubTotal
        {
            get { return _SubTotal / ExchangeRate.ToDecimal(); }
            set { SubTotal = value * ExchangeRate.ToDecimal(); }
        }

        /// <summary>
        /// Reads _GrandTotal, which only Refresh sets, so it stays 0 until the first refresh. It
        /// has no setter.
        /// </summary>
        [Bindable(true)]
        public decimal DisplayGrandTotal
        {
            get { return _GrandTotal / ExchangeRate.ToDecimal(); }
        }

        /// <summary>
        /// A null cost stays null instead of being divided. Writing null also stores null, because
        /// multiplying a null decimal? gives null.
        /// </summary>
        [Bindable(true)]
        public decimal? DisplayShippingCost
        {
            get {
                if (!_ShippingCost.HasValue) return null;
                else return _ShippingCost.Value / ExchangeRate.ToDecimal(); 
            }
            set { ShippingCost = value * ExchangeRate.ToDecimal(); }
        }

        /// <summary>
        /// Raw grand total in stored units, read-only and set only by Refresh.
        /// </summary>
        [Bindable(true)]
        public decimal GrandTotal
        {
            get { return _GrandTotal; }
        }

        /// <summary>
        /// Converts Rounding by the exchange rate in both directions, like DisplaySubTotal.
        /// </summary>
        [Bindable(true)]
        public decimal DisplayRounding
        {
            get { return _Rounding / ExchangeRate.ToDecimal(); }
            set { Rounding = value * ExchangeRate.ToDecimal(); }
        }

        /// <summary>
        /// Writes go to Tax1, a plain property with no change reporting of its own.
        /// </summary>
        [Bindable(true)]
        public decimal DisplayTax1
        {
            get { return Tax1 / ExchangeRate.ToDecimal(); }
            set { Tax1 = value * ExchangeRate.ToDecimal(); }
        }

        [Bindable(true)]
        public decimal DisplayTax2
        {
            get { return Tax2 / ExchangeRate.ToDecimal(); }
            set { Tax2 = value * ExchangeRate.ToDecimal(); }
        }


        /// <summary>
        /// Tax amounts are plain fields, not EDM scalar properties, so they carry no change
        /// reporting. IARObject.Tax1 and Tax2 write the same fields, and Refresh adds both into the
        /// grand total after ARTools has updated taxes.
        /// </summary>
        private decimal _Tax1 = 0;
        public decimal Tax1
        {
            get { return _Tax1; }
            set { _Tax1 = value; }
        }

        private decimal _Tax2 = 0;
        public decimal Tax2
        {
            get { return _Tax2; }
            set { _Tax2 = value; }
        }

        #endregion

        /// <summary>
        /// Hands ARTools.UpdateCosts only the lines whose PriceModified is false, as an array
        /// snapshot, so lines marked as modified are left out.
        /// </summary>
        internal void UpdateCosts()
        {
            ARTools.UpdateCosts(this, Details.Where(d => !d.PriceModified).ToArray());
        }

        /// <summary>
        /// Set only inside Refresh. GrandTotal and DisplayGrandTotal read it.
        /// </summary>
        decimal _GrandTotal = 0;

        /// <summary>
        /// Reentrancy guard for Refresh. GetShippingCost calls Refresh at its end, and Refresh
        /// calls GetShippingCost, so without this flag the two would call each other until the
        /// stack overflowed.
        /// </summary>
        bool _Refreshing = false;

        /// <summary>
        /// Sales tax entries held only in memory and reached through IARObject.SalesTax1 and
        /// SalesTax2.
        /// </summary>
        CompanyDivisionSalesTax _SalesTax1 = null;
        CompanyDivisionSalesTax _SalesTax2 = null;

        /// <summary>
        /// Raised by GetShippingCost when ARTools returns a rate, whether or not that rate is
        /// valid. It is not raised when billing is third-party or no rate comes back.
        /// </summary>
        public event EventHandler<ShippingRateEstimateResultArgs> RateEstimateCompleted;

        /// <summary>
        /// Sets ShippingCost from third-party billing or an ARTools estimate over the detail lines,
        /// then refreshes totals. Called from inside Refresh, the closing Refresh returns right
        /// after its division check because _Refreshing is set.
        /// </summary>
        public void GetShippingCost()
        {
            if (ThirdPartyBilling)
            {
                // Third-party billing means a zero cost here, with no rate lookup and no
                // RateEstimateCompleted event.
                ShippingCost = 0;
            }
            else
            {
                // Every line is passed, including lines without a Product, unlike the sum in
                // Refresh, which skips them.
                var rate = ARTools.ReturnShippingMethodWithCost(this, Details.ToArray());

                if (rate == null)
                {
                    // No rate at all zeroes the cost and raises no event.
                    ShippingCost = 0;
                }
                else
                {
                    // An invalid rate leaves ShippingCost unchanged, so the previous cost or null
                    // remains, yet listeners still receive the rate.
                    if (rate.IsValid) ShippingCost = rate.PriceToCustomer;
                    if (RateEstimateCompleted != null) RateEstimateCompleted(this, new ShippingRateEstimateResultArgs(rate));
                }
            }
            Refresh();
        }

        /// <summary>
        /// Recomputes the subtotal, rounding and shipping cost from Details, reapplies the taxes,
        /// then sums the grand total. It runs on changes to the contact, shipping method or detail
        /// collection, unless _Updating is set.
        /// </summary>
        public override void Refresh()
        {
            // The division is loaded before the reentrancy check, so even the nested call made by
            // GetShippingCost loads it when it is not loaded yet.
            if (!CompanyDivisionReference.IsLoaded) CompanyDivisionReference.Load();
            if (_Refreshing) return;

            // The finally block clears _Refreshing even when a step throws, so one failed refresh
            // does not block every later one.
            try
            {
                _Refreshing = true;
                // Lines without a Product are skipped. Each remaining line adds Units times its
                // Cost, or, when Cost is null, times the product's price for this division,
                // contact and quantity. For example, 3 units at a Cost of 2.50 plus 2 units with
                // no Cost and a price of 4 give 7.50 + 8 = 15.50.
                SubTotal = Details.Where(d => d.Product != null).Sum(d => (decimal)d.Units * (d.Cost ?? d.Product.Price(CompanyDivisionID, Contact, d.Units))).ToDecimal();
                // Rounding holds the adjustment that brings SubTotal to the division's display
                // precision, with midpoints rounded away from zero. For example, a SubTotal of 10.125
                // at 2 places rounds to 10.13, so Rounding is 10.13 - 10.125 = 0.005. CompanyDivision
                // must be loaded before this line, which is why the reference is loaded at the top
                // of the method.
                Rounding = Math.Round(SubTotal, CompanyDivision.DisplayDecimalPlaces, MidpointRounding.AwayFromZero) - SubTotal;
                //Shipping
                GetShippingCost();
                // Taxes are recalculated before _GrandTotal is summed, so _GrandTotal
                // reflects the newly computed taxes.
                ARTools.GetApplicableTaxes(this);
                // UpdateTaxes receives an array snapshot of all lines, taken after the subtotal
                // and shipping steps have run.
                ARTools.UpdateTaxes(this, Details.ToArray());
                // The grand total is SubTotal + Rounding + Tax1 + Tax2 + ShippingCost, where a
                // null ShippingCost adds 0.
                // For example, SubTotal 100, Rounding 0, taxes 5 and 7, and shipping 10 give 122.
                _GrandTotal = SubTotal;
                _GrandTotal += Rounding;
                _GrandTotal += Tax1;
                _GrandTotal += Tax2;
                _GrandTotal += ShippingCost.ToDecimal();
            }
            finally
            {
                _Refreshing = false;
            }
        }

        /// <summary>
        /// Reports success without doing any work of its own after a save.
        /// </summary>
        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Returns Valid without any checks, so this class adds no validation before a save.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Builds a template with defaults for the non-nullable columns and adds it to the given
        /// container. Most defaults go straight into backing fields, so no hooks fire for them. ID,
        /// StartDate, BillToAddress, PaymentNote and CompanyDivisionID go through their setters and
        /// report changes. ContactID is not set, so OnContactIDChanged does not run here.
        /// </summary>
        public static ARTransactionTemplate CreateARTransactionTemplate(CallatorContainer DataContext)
        {
            ARTransactionTemplate atemplate = new ARTransactionTemplate();
            atemplate.ID = Database.NewGuid();
            atemplate._BillToAddress = string.Empty;
            atemplate._CreationDate = DateTime.Today;
            atemplate._Cycle = ARTemplateCycles.Monthly;
            atemplate._ExchangeRate = 1f;
            atemplate._FulFillmentDirections = FulfillmentDirections.EntireOrder;
            atemplate._Note = string.Empty;
            atemplate._SubTotal = 0;
            atemplate._TemplateType = ARTemplateTypes.Invoice;
            atemplate._ThirdPartyBilling = false;
            atemplate.StartDate = DateTime.Today;
            atemplate._ShipToAttention = string.Empty;
            atemplate._ShipToIdentifier = string.Empty;
            atemplate._ShipToPhoneNo = string.Empty;
            atemplate._ShipToRequireSignature = false;
            atemplate._ShipToResidential = false;
            atemplate._ShipToAddress = string.Empty;
            atemplate.BillToAddress = string.Empty;
            atemplate.PaymentNote = string.Empty;
            // Without a current user division, CompanyDivisionID keeps its default value.
            if (CurrentUser.Division != null)
                atemplate.CompanyDivisionID = CurrentUser.Division.ID;
            // The template joins the container before _Updating is cleared. From then on, the
            // change hooks react to assignments.
            DataContext.AddToARTransactionTemplates(atemplate);
            atemplate._Updating = false;
            return atemplate;
        }

        #region IARObject Members

        /// <summary>
        /// Templates carry no discount: the getter always returns null, and the setter discards the
        /// value.
        /// </summary>
        decimal? IARObject.Discount
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Reads and writes _SubTotal directly, so the public setter's change report and hooks do
        /// not run. The same holds for the other field-backed members below.
        /// </summary>
        decimal IARObject.SubTotal
        {
            get
            {
                return _SubTotal;
            }
            set
            {
                _SubTotal = value;
            }
        }

        /// <summary>
        /// Setting stores the decimal into the nullable field, so a value set here is never null.
        /// Reading passes the nullable value through ToDecimal.
        /// </summary>
        decimal IARObject.ShippingCost
        {
            get
            {
                return _ShippingCost.ToDecimal();
            }
            set
            {
                _ShippingCost = value;
            }
        }

        /// <summary>
        /// Goes through the navigation property, so an assignment changes the relationship itself.
        /// </summary>
        CompanyDivision IARObject.CompanyDivision
        {
            get
            {
                return CompanyDivision;
            }
            set
            {
                CompanyDivision = value;
            }
        }

        /// <summary>
        /// Writes the field directly, so neither OnCompanyDivisionIDChanged nor
        /// CompanyDivisionChanged runs on this path.
        /// </summary>
        Guid IARObject.CompanyDivisionID
        {
            get
            {
                return _CompanyDivisionID;
            }
            set
            {
                _CompanyDivisionID = value;
            }
        }

        /// <summary>
        /// Uses the Contact navigation property in both directions, like CompanyDivision.
        /// </summary>
        Contact IARObject.Contact
        {
            get
            {
                return Contact;
            }
            set
            {
                Contact = value;
            }
        }

        /// <summary>
        /// Read-only. The non-nullable field is wrapped, so this never returns null.
        /// </summary>
        Guid? IARObject.ContactID
        {
            get { return _ContactID; }
        }

        /// <summary>
        /// Direct field write: the BillToAddress setter's null check and change report are skipped.
        /// </summary>
        string IARObject.BillToAddress
        {
            get
            {
                return _BillToAddress;
            }
            set
            {
                _BillToAddress = value;
            }
        }

        /// <summary>
        /// Direct field write to the ship-to address, with no change report and no hook.
        /// </summary>
        string IARObject.ShipToAddress
        {
            get
            {
                return _ShipToAddress;
            }
            set
            {
                _ShipToAddress = value;
            }
        }

        /// <summary>
        /// Returns the stored bool, so the result is never null. A set value goes through ToBool
        /// before it is stored.
        /// </summary>
        bool? IARObject.ShippingAddressIsResidential
        {
            get
            {
                return _ShipToResidential;
            }
            set
            {
                _ShipToResidential = value.ToBool();
            }
        }

        /// <summary>
        /// Plain fields with no EDM mapping, so these tax entries exist only in memory on this
        /// object.
        /// </summary>
        CompanyDivisionSalesTax IARObject.SalesTax1
        {
            get
            {
                return _SalesTax1;
            }
            set
            {
                _SalesTax1 = value;
            }
        }

        CompanyDivisionSalesTax IARObject.SalesTax2
        {
            get
            {
                return _SalesTax2;
            }
            set
            {
                _SalesTax2 = value;
            }
        }

        /// <summary>
        /// Same fields as the public Tax1 and Tax2, so a value written here is what Refresh adds
        /// into the grand total and what DisplayTax1 and DisplayTax2 show.
        /// </summary>
        decimal IARObject.Tax1
        {
            get
            {
                return _Tax1;
            }
            set
            {
                _Tax1 = value;
            }
        }

        decimal IARObject.Tax2
        {
            get
            {
                return _Tax2;
            }
            set
            {
                _Tax2 = value;
            }
        }

        /// <summary>
        /// Read-only view of the Currency field.
        /// </summary>
        string IARObject.Currency
        {
            get { return _Currency; }
        }
        #endregion

        /// <summary>
        /// Uses the Warehouse navigation property rather than the WarehouseID field.
        /// </summary>
        Warehouse IARObject.Warehouse
        {
            get { return this.Warehouse; }
            set { this.Warehouse = value; }
        }

        /// <summary>
        /// Uses the ShippingMethod navigation property. Assigning it here does not run the
        /// ShippingMethodID hook through this member.
        /// </summary>
        Evolution.API.ShippingMethod IARObject.ShippingMethod
        {
            get { return this.ShippingMethod; }
            set { this.ShippingMethod = value; }
        }

        /// <summary>
        /// Returns the DataContext member this class inherits.
        /// </summary>
        CallatorContainer IARObject.DataContext
        {
            get { return DataContext; }
        }

        /// <summary>
        /// Added handlers are discarded and the event is never raised, so subscribers to
        /// TaxesChanged on a template are never called.
        /// </summary>
        event EventHandler<EventArgs> IARObject.TaxesChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Empty, so a price break reported through IARObject has no effect on a template.
        /// </summary>
        void IARObject.RaisePriceBreakApplied()
        {
        }

        /// <summary>
        /// Empty as well, so a tax change reported through IARObject causes no refresh here.
        /// </summary>
        void IARObject.OnTaxesChanged()
        {
        }

        /// <summary>
        /// Exposes the inherited _Updating flag, so code holding an IARObject can silence each
        /// change hook and the Details handler in this class while it makes several assignments.
        /// </summary>
        bool Evolution.API.Accounting.IARObject._Updating
        {
            get { return _Updating; }
            set { _Updating = value; }
        }

        #endregion
    }

    #endregion

}
