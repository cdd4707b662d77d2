// Web reference to the FedEx Rate web service, version 5 (namespace http://fedex.com/ws/rate/v5):
// the SOAP client and the data classes that FedExShippingService reads and writes. Only the
// operations and members the code uses. The URL comes from the setting
// Evolution_API_ShippingServices_FedEx_RateService_v5_RateService; callers may set Url themselves.
namespace Evolution.API.ShippingServices.FedEx.RateService_v5
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "RateServiceSoapBinding", Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RateService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each new instance reads the configured address once, here; changing the setting later
        /// does not affect instances that already exist.
        /// </summary>
        public RateService()
        {
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_FedEx_RateService_v5_RateService;
        }

        /// <summary>
        /// With document/literal and Bare style, the RateRequest object itself becomes the SOAP
        /// body element. The element is named after the parameter and placed in the v5 namespace,
        /// and the first attribute argument goes out as the SOAPAction header. Renaming the
        /// parameter or changing these namespaces changes the XML on the wire.
        /// </summary>
        [SoapDocumentMethod("http://fedex.com/ws/rate/v5/getRates", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("RateReply", Namespace = "http://fedex.com/ws/rate/v5")]
        public RateReply getRates([XmlElement(Namespace = "http://fedex.com/ws/rate/v5")] RateRequest RateRequest)
        {
            // Invoke serializes the request, posts it synchronously and deserializes the response
            // body. A SOAP fault from the service is thrown as a SoapException instead of being
            // returned as a reply.
            object[] results = this.Invoke("getRates", new object[] { RateRequest });
            // The reply element is the operation's only return value, so it is the single entry in
            // the result array.
            return ((RateReply)(results[0]));
        }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RateRequest
    {
        /// <summary>
        /// Reference-typed members like this one are left out of the XML when null, so an unset
        /// detail block does not appear in the request at all.
        /// </summary>
        public WebAuthenticationDetail WebAuthenticationDetail { get; set; }
        public ClientDetail ClientDetail { get; set; }
        public TransactionDetail TransactionDetail { get; set; }
        public VersionId Version { get; set; }
        public bool ReturnTransitAndCommit { get; set; }
        /// <summary>
        /// The serializer writes ReturnTransitAndCommit only when this flag is true. If the flag
        /// stays false, the element is omitted whatever the bool holds. XmlIgnore keeps the flag
        /// itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool ReturnTransitAndCommitSpecified { get; set; }
        public RequestedShipment RequestedShipment { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class WebAuthenticationDetail
    {
        public WebAuthenticationCredential UserCredential { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class WebAuthenticationCredential
    {
        public string Key { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class ClientDetail
    {
        public string AccountNumber { get; set; }
        public string MeterNumber { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class TransactionDetail
    {
        public string CustomerTransactionId { get; set; }
    }

    /// <summary>The schema fixes these values; the constructor sets them.</summary>
    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class VersionId
    {
        public VersionId()
        {
            // The serializer also runs this constructor while reading a reply, then overwrites
            // members from the Version element that came back. Any child element the reply leaves
            // out keeps these values.
            ServiceId = "crs";
            Major = 5;
            Intermediate = 0;
            Minor = 0;
        }
        public string ServiceId { get; set; }
        public int Major { get; set; }
        public int Intermediate { get; set; }
        public int Minor { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RequestedShipment
    {
        public DropoffType DropoffType { get; set; }
        [XmlIgnore]
        public bool DropoffTypeSpecified { get; set; }
        /// <summary>
        /// ServiceType is sent only when ServiceTypeSpecified is true, and DropoffType and
        /// PackagingType follow the same pattern. Setting the flag without assigning the value
        /// sends EUROPE_FIRST_INTERNATIONAL_PRIORITY, because that is the first and therefore
        /// default member.
        /// </summary>
        public ServiceType ServiceType { get; set; }
        [XmlIgnore]
        public bool ServiceTypeSpecified { get; set; }
        public PackagingType PackagingType { get; set; }
        [XmlIgnore]
        public bool PackagingTypeSpecified { get; set; }
        public Party Shipper { get; set; }
        public Party Recipient { get; set; }
        public Payment ShippingChargesPayment { get; set; }
        public ShipmentSpecialServicesRequested SpecialServicesRequested { get; set; }
        /// <summary>
        /// Each array entry becomes its own RateRequestTypes element with no wrapper. For example,
        /// { ACCOUNT, LIST } gives two sibling elements, and a null array gives none.
        /// </summary>
        [XmlElement("RateRequestTypes")]
        public RateRequestType[] RateRequestTypes { get; set; }
        /// <summary>
        /// PackageCount is a string, so the serializer writes whatever text is assigned.
        /// </summary>
        public string PackageCount { get; set; }
        public RequestedPackageDetailType PackageDetail { get; set; }
        /// <summary>
        /// Like RateRequestTypes, each package becomes a repeated RequestedPackages element, and
        /// each one carries its own SequenceNumber text.
        /// </summary>
        [XmlElement("RequestedPackages")]
        public RequestedPackage[] RequestedPackages { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Party
    {
        public Address Address { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Address
    {
        /// <summary>
        /// Each street line is written as a separate StreetLines element, in array order.
        /// </summary>
        [XmlElement("StreetLines")]
        public string[] StreetLines { get; set; }
        public string City { get; set; }
        public string StateOrProvinceCode { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public bool Residential { get; set; }
        /// <summary>
        /// With this flag false, no Residential element is sent. With it true, Residential is sent
        /// even when it is false, so "not stated" and "explicitly false" produce different XML.
        /// </summary>
        [XmlIgnore]
        public bool ResidentialSpecified { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Payment
    {
        public PaymentType PaymentType { get; set; }
        /// <summary>
        /// PaymentType is written only when this flag is true; SENDER is its only member here.
        /// </summary>
        [XmlIgnore]
        public bool PaymentTypeSpecified { get; set; }
        public Payor Payor { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Payor
    {
        public string AccountNumber { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class ShipmentSpecialServicesRequested
    {
        [XmlElement("SpecialServiceTypes")]
        public ShipmentSpecialServiceType[] SpecialServiceTypes { get; set; }
        public CodDetail CodDetail { get; set; }
        public Money CodCollectionAmount { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class CodDetail
    {
        public CodCollectionType CollectionType { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Money
    {
        public string Currency { get; set; }
        /// <summary>
        /// Amount is a value type and is always written whenever its Money object exists. A Money
        /// with only Currency set therefore still sends an Amount of 0.
        /// </summary>
        public decimal Amount { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RequestedPackage
    {
        public string SequenceNumber { get; set; }
        public Weight Weight { get; set; }
        public Dimensions Dimensions { get; set; }
        public PackageSpecialServicesRequested SpecialServicesRequested { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Weight
    {
        /// <summary>
        /// Units has no Specified flag and is always written. If it is left unassigned it sends KG,
        /// the first member, so Value = 10 meant as pounds goes out as 10 KG unless Units is set to
        /// LB.
        /// </summary>
        public WeightUnits Units { get; set; }
        public decimal Value { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Dimensions
    {
        /// <summary>
        /// The three dimensions are strings mapped to the schema's nonNegativeInteger type, so they
        /// are carried as text rather than as numbers.
        /// </summary>
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Length { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Width { get; set; }
        [XmlElement(DataType = "nonNegativeInteger")]
        public string Height { get; set; }
        /// <summary>
        /// Like Weight.Units, this is always written and defaults to CM when unassigned.
        /// </summary>
        public LinearUnits Units { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class PackageSpecialServicesRequested
    {
        public Money CodCollectionAmount { get; set; }
        public SignatureOptionDetail SignatureOptionDetail { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class SignatureOptionDetail
    {
        public SignatureOptionType OptionType { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RateReply
    {
        /// <summary>
        /// HighestSeverity has no Specified flag. A reply missing this element leaves it at ERROR,
        /// the enum's first member, so this value alone cannot distinguish a missing element from a
        /// reported error.
        /// </summary>
        public NotificationSeverityType HighestSeverity { get; set; }
        /// <summary>
        /// Each Notifications element in the reply becomes one array entry, in document order.
        /// </summary>
        [XmlElement("Notifications")]
        public Notification[] Notifications { get; set; }
        public VersionId Version { get; set; }
        /// <summary>
        /// A rate sits three levels deep:
        /// RateReplyDetails[i].RatedShipmentDetails[j].ShipmentRateDetail.TotalNetCharge. A reader
        /// must pick an entry at each level, and any array or object on that path may be absent.
        /// </summary>
        [XmlElement("RateReplyDetails")]
        public RateReplyDetail[] RateReplyDetails { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class Notification
    {
        public NotificationSeverityType Severity { get; set; }
        public string Source { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RateReplyDetail
    {
        [XmlElement("RatedShipmentDetails")]
        public RatedShipmentDetail[] RatedShipmentDetails { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class RatedShipmentDetail
    {
        public ShipmentRateDetail ShipmentRateDetail { get; set; }
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public partial class ShipmentRateDetail
    {
        public Money TotalNetCharge { get; set; }
    }

    /// <summary>
    /// Enums serialize by member name, so member spellings must match the schema's tokens exactly.
    /// Reordering members changes only which one is the default (the first).
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum NotificationSeverityType { ERROR, FAILURE, NOTE, SUCCESS, WARNING }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum DropoffType { REGULAR_PICKUP }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum ServiceType
    {
        EUROPE_FIRST_INTERNATIONAL_PRIORITY, FEDEX_1_DAY_FREIGHT, FEDEX_2_DAY, FEDEX_2_DAY_FREIGHT, FEDEX_3_DAY_FREIGHT,
        FEDEX_EXPRESS_SAVER, FEDEX_GROUND, FIRST_OVERNIGHT, GROUND_HOME_DELIVERY, INTERNATIONAL_ECONOMY,
        INTERNATIONAL_ECONOMY_FREIGHT, INTERNATIONAL_FIRST, INTERNATIONAL_PRIORITY, INTERNATIONAL_PRIORITY_FREIGHT,
        PRIORITY_OVERNIGHT, STANDARD_OVERNIGHT
    }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum PackagingType { FEDEX_10KG_BOX, FEDEX_25KG_BOX, FEDEX_BOX, FEDEX_ENVELOPE, FEDEX_PAK, FEDEX_TUBE, YOUR_PACKAGING }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum PaymentType { SENDER }

    /// <summary>
    /// These values are sent as the repeated RateRequestTypes elements of RequestedShipment.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum RateRequestType { ACCOUNT, LIST }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum RequestedPackageDetailType { INDIVIDUAL_PACKAGES }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum ShipmentSpecialServiceType { COD }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum CodCollectionType { CASH, GUARANTEED_FUNDS }

    /// <summary>
    /// KG comes first, so it is what an unassigned Weight.Units sends.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum WeightUnits { KG, LB }

    /// <summary>
    /// CM comes first, so it is what an unassigned Dimensions.Units sends.
    /// </summary>
    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum LinearUnits { CM, IN }

    [XmlType(Namespace = "http://fedex.com/ws/rate/v5")]
    public enum SignatureOptionType { DIRECT }
}
