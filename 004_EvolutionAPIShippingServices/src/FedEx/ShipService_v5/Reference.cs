// Web reference to the FedEx Ship web service, version 5 (namespace http://fedex.com/ws/ship/v5):
// the SOAP client and the data classes that FedExShippingService and the certification scenarios
// use. Only the operations and members the code uses; element names are the member names, as the
// label providers read them back with XPath from the serialized reply. The URL comes from the
// setting Evolution_API_ShippingServices_FedEx_ShipService_v5_ShipService; callers may set Url themselves.
namespace Evolution.API.ShippingServices.FedEx.ShipService_v5
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "ShipServiceSoapBinding", Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShipService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each new instance reads the configured address once, here; changing the setting later
        /// does not reach instances already built.
        /// </summary>
        public ShipService()
        {
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_FedEx_ShipService_v5_ShipService;
        }

        /// <summary>
        /// Bare style makes the request object itself the SOAP body element, named after the
        /// parameter in the ship v5 namespace. The reply is read from the ProcessShipmentReply
        /// element. The first attribute argument goes out as the SOAPAction header.
        /// </summary>
        [SoapDocumentMethod("http://fedex.com/ws/ship/v5/processShipment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("ProcessShipmentReply", Namespace = "http://fedex.com/ws/ship/v5")]
        public ProcessShipmentReply processShipment([XmlElement(Namespace = "http://fedex.com/ws/ship/v5")] ProcessShipmentRequest ProcessShipmentRequest)
        {
            // Invoke serializes, posts synchronously and deserializes. A SOAP fault is thrown as a
            // SoapException instead of being returned, so callers see failures both as exceptions
            // and as reply severities.
            object[] results = this.Invoke("processShipment", new object[] { ProcessShipmentRequest });
            return ((ProcessShipmentReply)(results[0]));
        }

        /// <summary>
        /// Deletion answers with the generic ShipmentReply element. It carries only a severity and
        /// notifications, so the outcome of a delete can be judged only from those two members.
        /// </summary>
        [SoapDocumentMethod("http://fedex.com/ws/ship/v5/deleteShipment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("ShipmentReply", Namespace = "http://fedex.com/ws/ship/v5")]
        public ShipmentReply deleteShipment([XmlElement(Namespace = "http://fedex.com/ws/ship/v5")] DeleteShipmentRequest DeleteShipmentRequest)
        {
            object[] results = this.Invoke("deleteShipment", new object[] { DeleteShipmentRequest });
            // The reply is the operation's single return value, at index 0.
            return ((ShipmentReply)(results[0]));
        }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ProcessShipmentRequest
    {
        /// <summary>
        /// Null reference-typed members are omitted from the request XML, so an unset block simply
        /// does not appear.
        /// </summary>
        public WebAuthenticationDetail WebAuthenticationDetail { get; set; }
        public ClientDetail ClientDetail { get; set; }
        public TransactionDetail TransactionDetail { get; set; }
        public VersionId Version { get; set; }
        public RequestedShipment RequestedShipment { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class DeleteShipmentRequest
    {
        public WebAuthenticationDetail WebAuthenticationDetail { get; set; }
        public ClientDetail ClientDetail { get; set; }
        public TransactionDetail TransactionDetail { get; set; }
        public VersionId Version { get; set; }
        public string TrackingNumber { get; set; }
        /// <summary>
        /// DeletionControl has no Specified flag, so it is always sent. With a single member, the
        /// value is always DELETE_ALL_PACKAGES.
        /// </summary>
        public DeletionControlType DeletionControl { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class WebAuthenticationDetail
    {
        public WebAuthenticationCredential UserCredential { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class WebAuthenticationCredential
    {
        public string Key { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ClientDetail
    {
        public string AccountNumber { get; set; }
        public string MeterNumber { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class TransactionDetail
    {
        public string CustomerTransactionId { get; set; }
    }

    /// <summary>The schema fixes these values; the constructor sets them.</summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class VersionId
    {
        public VersionId()
        {
            // These classes live in the ship namespace and are distinct types from the rate
            // service's classes of the same name. An object from one service cannot be assigned to
            // the other's request even where the members match.
            ServiceId = "ship";
            Major = 5;
            Intermediate = 0;
            Minor = 0;
        }
        public string ServiceId { get; set; }
        public int Major { get; set; }
        public int Intermediate { get; set; }
        public int Minor { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class RequestedShipment
    {
        /// <summary>
        /// ShipTimestamp is a value type with no Specified flag, so it is always written. An
        /// unassigned value goes out as DateTime.MinValue.
        /// </summary>
        public DateTime ShipTimestamp { get; set; }
        /// <summary>
        /// Unlike the rate request, DropoffType, ServiceType and PackagingType have no Specified
        /// flags here, so all three are always sent. If unassigned, ServiceType goes out as
        /// EUROPE_FIRST_INTERNATIONAL_PRIORITY and PackagingType as FEDEX_10KG_BOX, the first
        /// member of each enum.
        /// </summary>
        public DropoffType DropoffType { get; set; }
        public ServiceType ServiceType { get; set; }
        public PackagingType PackagingType { get; set; }
        public Weight TotalWeight { get; set; }
        public Party Shipper { get; set; }
        public Party Recipient { get; set; }
        public Payment ShippingChargesPayment { get; set; }
        public ShipmentSpecialServicesRequested SpecialServicesRequested { get; set; }
        /// <summary>
        /// InternationalDetail is left out entirely when null. When present, its enum members are
        /// always written.
        /// </summary>
        public InternationalDetail InternationalDetail { get; set; }
        public LabelSpecification LabelSpecification { get; set; }
        [XmlElement("RateRequestTypes")]
        public RateRequestType[] RateRequestTypes { get; set; }
        public TrackingId MasterTrackingId { get; set; }
        /// <summary>
        /// PackageCount is text, written exactly as assigned.
        /// </summary>
        public string PackageCount { get; set; }
        [XmlElement("RequestedPackages")]
        public RequestedPackage[] RequestedPackages { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Party
    {
        public Contact Contact { get; set; }
        public Address Address { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Contact
    {
        public string PersonName { get; set; }
        public string CompanyName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// The element name is taken from this member's exact spelling, so renaming it changes the
        /// XML sent.
        /// </summary>
        public string EMailAddress { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ContactAndAddress
    {
        /// <summary>
        /// ContactAndAddress has the same members as Party but is a separate schema type, used for
        /// LabelSpecification.PrintedLabelOrigin. A Party's Contact and Address have to be assigned
        /// into it; the Party itself cannot be.
        /// </summary>
        public Contact Contact { get; set; }
        public Address Address { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Address
    {
        [XmlElement("StreetLines")]
        public string[] StreetLines { get; set; }
        public string City { get; set; }
        public string StateOrProvinceCode { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public bool Residential { get; set; }
        /// <summary>
        /// Residential is written only when this flag is true, so an omitted element and an
        /// explicit false are distinct.
        /// </summary>
        [XmlIgnore]
        public bool ResidentialSpecified { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Payment
    {
        /// <summary>
        /// This Payment has no PaymentTypeSpecified flag, so PaymentType is always written, as
        /// SENDER when unassigned. The same class also serves InternationalDetail.DutiesPayment.
        /// </summary>
        public PaymentType PaymentType { get; set; }
        public Payor Payor { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Payor
    {
        public string AccountNumber { get; set; }
        /// <summary>
        /// Unlike the rate service's Payor, this one also carries a CountryCode string.
        /// </summary>
        public string CountryCode { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShipmentSpecialServicesRequested
    {
        /// <summary>
        /// Each shipment-level service is a separate repeated SpecialServiceTypes element. For
        /// example, { COD, SATURDAY_PICKUP } writes two elements.
        /// </summary>
        [XmlElement("SpecialServiceTypes")]
        public ShipmentSpecialServiceType[] SpecialServiceTypes { get; set; }
        public CodDetail CodDetail { get; set; }
        public Money CodCollectionAmount { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class CodDetail
    {
        public CodCollectionType CollectionType { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Money
    {
        public string Currency { get; set; }
        /// <summary>
        /// Amount is always written when its Money exists, so a Money with only Currency set sends
        /// 0.
        /// </summary>
        public decimal Amount { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class InternationalDetail
    {
        public Payment DutiesPayment { get; set; }
        /// <summary>
        /// DocumentContent and AdmissibilityPackageType are always written whenever
        /// InternationalDetail is present. Each enum has a single member, so both values are fixed.
        /// </summary>
        public InternationalDocumentContentType DocumentContent { get; set; }
        public Money CustomsValue { get; set; }
        /// <summary>
        /// Each commodity becomes a repeated Commodities element, in array order.
        /// </summary>
        [XmlElement("Commodities")]
        public Commodity[] Commodities { get; set; }
        public AdmissibilityPackageType AdmissibilityPackageType { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Commodity
    {
        /// <summary>
        /// NumberOfPieces and Quantity are strings mapped to nonNegativeInteger, carried as text.
        /// QuantityUnits is free text with no enum behind it.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string NumberOfPieces { get; set; }
        public string Description { get; set; }
        public string CountryOfManufacture { get; set; }
        public string HarmonizedCode { get; set; }
        public Weight Weight { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Quantity { get; set; }
        public string QuantityUnits { get; set; }
        public Money UnitPrice { get; set; }
        public Money CustomsValue { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class LabelSpecification
    {
        /// <summary>
        /// LabelFormatType has no flag and is always written, as COMMON2D, its only member. The
        /// next three members are written only when their Specified flags are true. Setting
        /// ImageTypeSpecified without assigning ImageType sends PDF, the first member.
        /// </summary>
        public LabelFormatType LabelFormatType { get; set; }
        public LabelSpecificationImageType ImageType { get; set; }
        [XmlIgnore]
        public bool ImageTypeSpecified { get; set; }
        public LabelStockType LabelStockType { get; set; }
        [XmlIgnore]
        public bool LabelStockTypeSpecified { get; set; }
        public LabelPrintingOrientationType LabelPrintingOrientation { get; set; }
        [XmlIgnore]
        public bool LabelPrintingOrientationSpecified { get; set; }
        /// <summary>
        /// PrintedLabelOrigin is omitted when null.
        /// </summary>
        public ContactAndAddress PrintedLabelOrigin { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class RequestedPackage
    {
        public string SequenceNumber { get; set; }
        public Weight Weight { get; set; }
        public Dimensions Dimensions { get; set; }
        [XmlElement("CustomerReferences")]
        public CustomerReference[] CustomerReferences { get; set; }
        public PackageSpecialServicesRequested SpecialServicesRequested { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class CustomerReference
    {
        public CustomerReferenceType CustomerReferenceType { get; set; }
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Weight
    {
        public WeightUnits Units { get; set; }
        public decimal Value { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Dimensions
    {
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Length { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Width { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Height { get; set; }
        public LinearUnits Units { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class PackageSpecialServicesRequested
    {
        /// <summary>
        /// Package-level services use PackageSpecialServiceType, a separate enum from the
        /// shipment-level ShipmentSpecialServiceType, and the two are not interchangeable.
        /// </summary>
        [XmlElement("SpecialServiceTypes")]
        public PackageSpecialServiceType[] SpecialServiceTypes { get; set; }
        public Money CodCollectionAmount { get; set; }
        public DangerousGoodsDetail DangerousGoodsDetail { get; set; }
        public Weight DryIceWeight { get; set; }
        public SignatureOptionDetail SignatureOptionDetail { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class DangerousGoodsDetail
    {
        public DangerousGoodsAccessibilityType Accessibility { get; set; }
        /// <summary>
        /// Accessibility is written only when this flag is true. Setting the flag without assigning
        /// a value sends INACCESSIBLE, the only member.
        /// </summary>
        [XmlIgnore]
        public bool AccessibilitySpecified { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class SignatureOptionDetail
    {
        /// <summary>
        /// OptionType has no flag, so it is always written whenever SignatureOptionDetail exists,
        /// as DIRECT if left unassigned.
        /// </summary>
        public SignatureOptionType OptionType { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class TrackingId
    {
        /// <summary>
        /// TrackingId appears both in the request, as MasterTrackingId, and in the reply, on each
        /// CompletedPackageDetail.
        /// </summary>
        public string TrackingNumber { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShipmentReply
    {
        /// <summary>
        /// With no Specified flag, a reply missing HighestSeverity leaves it at ERROR, the enum's
        /// first member.
        /// </summary>
        public NotificationSeverityType HighestSeverity { get; set; }
        [XmlElement("Notifications")]
        public Notification[] Notifications { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ProcessShipmentReply
    {
        public NotificationSeverityType HighestSeverity { get; set; }
        [XmlElement("Notifications")]
        public Notification[] Notifications { get; set; }
        public VersionId Version { get; set; }
        /// <summary>
        /// Tracking numbers, labels and charges all come back under this one member.
        /// </summary>
        public CompletedShipmentDetail CompletedShipmentDetail { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class Notification
    {
        public NotificationSeverityType Severity { get; set; }
        public string Source { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class CompletedShipmentDetail
    {
        /// <summary>
        /// The charge path is ShipmentRating.ShipmentRateDetails[i].TotalNetCharge. Any level on
        /// that path may be absent in a reply.
        /// </summary>
        public ShipmentRating ShipmentRating { get; set; }
        /// <summary>
        /// A C.O.D. return label can sit here at shipment level, or on each CompletedPackageDetail,
        /// so a reader may need to look in both places.
        /// </summary>
        public CodReturnPackageDetail CodReturnDetail { get; set; }
        [XmlElement("CompletedPackageDetails")]
        public CompletedPackageDetail[] CompletedPackageDetails { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShipmentRating
    {
        [XmlElement("ShipmentRateDetails")]
        public ShipmentRateDetail[] ShipmentRateDetails { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShipmentRateDetail
    {
        public Money TotalNetCharge { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class CompletedPackageDetail
    {
        /// <summary>
        /// Each completed package carries its own tracking number and label, in the order the reply
        /// lists them.
        /// </summary>
        public TrackingId TrackingId { get; set; }
        public ShippingDocument Label { get; set; }
        public CodReturnPackageDetail CodReturnDetail { get; set; }
    }

    /// <summary>The C.O.D. return label that comes with a C.O.D. shipment.</summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class CodReturnPackageDetail
    {
        public ShippingDocument Label { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShippingDocument
    {
        /// <summary>
        /// A document may arrive as several parts, each with its own image bytes.
        /// </summary>
        [XmlElement("Parts")]
        public ShippingDocumentPart[] Parts { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public partial class ShippingDocumentPart
    {
        /// <summary>
        /// The serializer decodes the base64Binary text into raw bytes, so Image holds the decoded
        /// document content and not base64 text.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Image { get; set; }
    }

    /// <summary>
    /// Enums serialize by member name, so spellings must match the schema's tokens. The first
    /// member of each enum is what an unassigned, always-written member sends.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum NotificationSeverityType { ERROR, FAILURE, NOTE, SUCCESS, WARNING }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum DropoffType { REGULAR_PICKUP }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum ServiceType
    {
        EUROPE_FIRST_INTERNATIONAL_PRIORITY, FEDEX_1_DAY_FREIGHT, FEDEX_2_DAY, FEDEX_2_DAY_FREIGHT, FEDEX_3_DAY_FREIGHT,
        FEDEX_EXPRESS_SAVER, FEDEX_GROUND, FIRST_OVERNIGHT, GROUND_HOME_DELIVERY, INTERNATIONAL_ECONOMY,
        INTERNATIONAL_ECONOMY_FREIGHT, INTERNATIONAL_FIRST, INTERNATIONAL_PRIORITY, INTERNATIONAL_PRIORITY_FREIGHT,
        PRIORITY_OVERNIGHT, STANDARD_OVERNIGHT
    }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum PackagingType { FEDEX_10KG_BOX, FEDEX_25KG_BOX, FEDEX_BOX, FEDEX_ENVELOPE, FEDEX_PAK, FEDEX_TUBE, YOUR_PACKAGING }

    /// <summary>
    /// THIRD_PARTY exists only in the ship service; the rate service's PaymentType has SENDER
    /// alone.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum PaymentType { SENDER, THIRD_PARTY }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum RateRequestType { ACCOUNT, LIST }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum ShipmentSpecialServiceType { COD, SATURDAY_PICKUP }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum PackageSpecialServiceType { DANGEROUS_GOODS, DRY_ICE, SIGNATURE_OPTION }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum CodCollectionType { CASH, GUARANTEED_FUNDS }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum CustomerReferenceType { CUSTOMER_REFERENCE, INVOICE_NUMBER }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum DangerousGoodsAccessibilityType { INACCESSIBLE }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum DeletionControlType { DELETE_ALL_PACKAGES }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum AdmissibilityPackageType { BOX }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum InternationalDocumentContentType { NON_DOCUMENTS }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum LabelFormatType { COMMON2D }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum LabelPrintingOrientationType { BOTTOM_EDGE_OF_TEXT_FIRST }

    /// <summary>
    /// PDF comes first, so it is what a flagged but unassigned ImageType sends.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum LabelSpecificationImageType { PDF, PNG }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum LabelStockType { PAPER_4X6, PAPER_85X11_TOP_HALF_LABEL }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum WeightUnits { KG, LB }

    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum LinearUnits { CM, IN }

    /// <summary>
    /// DIRECT comes first, so it is what an unassigned OptionType sends.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/ship/v5")]
    public enum SignatureOptionType { DIRECT, INDIRECT }
}
