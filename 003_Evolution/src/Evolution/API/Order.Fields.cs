/*
 * Declares the private storage behind Order's data. The Guid?, decimal?, DateTime?, bool? and
 * byte? fields can hold null when a value is absent. The plain value-type fields always hold a
 * value and start at their defaults, such as Guid.Empty for _ID, DateTime.MinValue for _Date and 0
 * for _GrandTotal. Enum fields such as _Status, _Type and _Priority start at the enum's zero
 * value, whether or not a member is named for it. Every field is private, so only code of the
 * Order class reads or writes them.
 */
namespace Evolution.API
{
    using System;

    /// <summary>
    /// Backing fields of the Order properties declared in SellingEntities.Order.cs and Order.EntityProperties.cs.
    /// </summary>
    public partial class Order
    {
        private Guid? _AssignedToID;
        private string _AuthorizationCode;
        private Guid? _BDCRepID;
        private string _BillToAddress;
        private string _CardVerificationNo;
        private Guid? _ChannelID;
        private Guid _CompanyDivisionID;
        private Guid? _CompanyDivisionWebSiteID;
        private Guid _ContactID;
        private Guid? _ContactPersonID;
        private string _CreditCardExpiry;
        private string _CreditCardNo;
        private string _Currency;
        private DateTime _Date;
        private DateTime _DateOfEntry;
        private string _Description;
        private decimal? _Discount;
        private bool _DropShip;
        private DateTime? _DueDate;
        private Guid? _EnteredByID;
        private DateTime _EnteredOn;
        /// <summary>
        /// A float, unlike the decimal money fields, so a rate such as 0.1 is held only
        /// approximately, and multiplying it with a decimal amount needs an explicit conversion.
        /// </summary>
        private float _ExchangeRate;
        private Guid? _FreightTermID;
        private Guid? _FulFilledByID;
        private FulfillmentDirections _FullFillmentDirections;
        private decimal _GrandTotal;
        private Guid _ID;
        private string _ImporterMerchantOrderRef;
        private string _ImporterSourceCode;
        private string _ImporterStoreMerchantNo;
        private string _Message;
        private DateTime _Modified;
        private Guid? _ModifiedByID;
        private string _NameOnCard;
        private string _Note;
        /// <summary>
        /// A long, so it can hold order numbers past Int32.MaxValue (2,147,483,647).
        /// </summary>
        private long _Number;
        private string _PO;
        private Guid? _POSTableID;
        private Guid? _ParentID;
        private decimal? _PaymentAmountCleared;
        /// <summary>
        /// bool? has three states: true, false and null, and null stays distinct from false.
        /// </summary>
        private bool? _PaymentCleared;
        private Guid? _PaymentTermID;
        private string _PaymentTrxResponse;
        private Guid? _PaymentTypeID;
        private string _Prefix;
        private Priorities _Priority;
        private string _ProductDetails;
        private string _ProductSerialNo;
        private DateTime? _ReceivedOn;
        private Guid? _ReferredByID;
        private string _RepairNotes;
        private Guid? _RepairProductID;
        private bool _RequireSignature;
        private decimal _Rounding;
        private Guid? _SalesRepID;
        private Guid? _SalesTax1ID;
        private Guid? _SalesTax2ID;
        private string _ShipToAddress;
        private string _ShippingAddressAttentionTo;
        private string _ShippingAddressCounty;
        private string _ShippingAddressIdentifier;
        private bool? _ShippingAddressIsResidential;
        private string _ShippingAddressPhoneNumber;
        private decimal _ShippingCost;
        private Guid? _ShippingMethodID;
        private SalesOrderStatuses _Status;
        private decimal _SubTotal;
        private decimal _Tax1;
        private decimal _Tax2;
        private string _ThirdPartyAccountNo;
        private string _ThirdPartyBillingAddress;
        /// <summary>
        /// byte? limits a stored value to 0 through 255, or null.
        /// </summary>
        private byte? _ThirdPartyBillingServiceType;
        private SalesOrderTypes _Type;
        private Guid? _WarehouseID;
        private bool _WebOrder;
        private DateTime? _WorkCompletedOn;
        private Guid? _WorkstationID;
    }
}
