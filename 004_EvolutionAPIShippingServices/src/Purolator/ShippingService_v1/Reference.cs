// Web reference to the Purolator E-Ship shipping web service, version 1 (data types in
// http://purolator.com/pws/datatypes/v1): the SOAP client and the data classes that
// PurolatorShippingService uses to validate, create and void shipments. Only the operations and
// members the code uses; the serialized create reply is stored as the shipment's raw response.
// The URL comes from the setting Evolution_API_ShippingServices_Purolator_ShippingService_v1_ShippingService;
// callers may set Url themselves. Every call carries the RequestContext SOAP header.
namespace Evolution.API.ShippingServices.Purolator.ShippingService_v1
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "ShippingServiceEndpoint", Namespace = "http://purolator.com/pws/service/v1")]
    public partial class ShippingService : SoapHttpClientProtocol
    {
        /// <summary>
        /// CreateShipment, ValidateShipment and VoidShipment all name this field in their
        /// SoapHeader attributes, so one header value set here applies to whichever of them is
        /// called next.
        /// </summary>
        public RequestContext RequestContextValue;

        public ShippingService()
        {
            // The default endpoint comes from the settings, and a later assignment to Url replaces
            // it.
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_Purolator_ShippingService_v1_ShippingService;
        }

        /// <summary>
        /// Bare literal style makes the request object the body element CreateShipmentRequest, with
        /// no wrapper named after the operation.
        /// </summary>
        [SoapHeader("RequestContextValue")]
        [SoapDocumentMethod("http://purolator.com/pws/service/v1/CreateShipment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("CreateShipmentResponse", Namespace = "http://purolator.com/pws/datatypes/v1")]
        public CreateShipmentResponseContainer CreateShipment([XmlElement("CreateShipmentRequest", Namespace = "http://purolator.com/pws/datatypes/v1")] CreateShipmentRequestContainer CreateShipmentRequest)
        {
            // Invoke finds the method by this name string, serializes the request and blocks for
            // the reply. A SOAP fault throws a SoapException and a transport error a WebException.
            object[] results = this.Invoke("CreateShipment", new object[] { CreateShipmentRequest });
            return ((CreateShipmentResponseContainer)(results[0]));
        }

        /// <summary>
        /// Takes the same Shipment type as CreateShipment, so one Shipment object can be validated
        /// and then created without being copied into another type.
        /// </summary>
        [SoapHeader("RequestContextValue")]
        [SoapDocumentMethod("http://purolator.com/pws/service/v1/ValidateShipment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("ValidateShipmentResponse", Namespace = "http://purolator.com/pws/datatypes/v1")]
        public ValidateShipmentResponseContainer ValidateShipment([XmlElement("ValidateShipmentRequest", Namespace = "http://purolator.com/pws/datatypes/v1")] ValidateShipmentRequestContainer ValidateShipmentRequest)
        {
            // The reply carries only ResponseInformation, so a validation problem appears either
            // there as errors or as a SOAP fault thrown here.
            object[] results = this.Invoke("ValidateShipment", new object[] { ValidateShipmentRequest });
            return ((ValidateShipmentResponseContainer)(results[0]));
        }

        /// <summary>
        /// Voiding identifies the shipment only by the PIN in the request body.
        /// </summary>
        [SoapHeader("RequestContextValue")]
        [SoapDocumentMethod("http://purolator.com/pws/service/v1/VoidShipment", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("VoidShipmentResponse", Namespace = "http://purolator.com/pws/datatypes/v1")]
        public VoidShipmentResponseContainer VoidShipment([XmlElement("VoidShipmentRequest", Namespace = "http://purolator.com/pws/datatypes/v1")] VoidShipmentRequestContainer VoidShipmentRequest)
        {
            object[] results = this.Invoke("VoidShipment", new object[] { VoidShipmentRequest });
            return ((VoidShipmentResponseContainer)(results[0]));
        }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    [XmlRoot(Namespace = "http://purolator.com/pws/datatypes/v1", IsNullable = false)]
    public partial class RequestContext : SoapHeader
    {
        public string Version { get; set; }
        public Language Language { get; set; }
        public string GroupID { get; set; }
        public string RequestReference { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class CreateShipmentRequestContainer
    {
        public Shipment Shipment { get; set; }
        /// <summary>
        /// PrinterType is a value type with no Specified flag, so it is always sent, and Regular
        /// (the zero value) goes out when it is left unset.
        /// </summary>
        public PrinterType PrinterType { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ValidateShipmentRequestContainer
    {
        public Shipment Shipment { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class VoidShipmentRequestContainer
    {
        public PIN PIN { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class CreateShipmentResponseContainer
    {
        public ResponseInformation ResponseInformation { get; set; }
        /// <summary>
        /// Written as a PiecePINs wrapper with one PIN element per item. It stays null when the
        /// reply lacks that element, so check for null before taking the first entry.
        /// </summary>
        public PIN[] PiecePINs { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ValidateShipmentResponseContainer
    {
        public ResponseInformation ResponseInformation { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class VoidShipmentResponseContainer
    {
        public ResponseInformation ResponseInformation { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ResponseInformation
    {
        /// <summary>
        /// Errors that come in a normal reply. A reply can deserialize without an exception and
        /// still report failure here.
        /// </summary>
        public Error[] Errors { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Error
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PIN
    {
        /// <summary>
        /// The PIN travels as a plain string, with no format check here.
        /// </summary>
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Shipment
    {
        public SenderInformation SenderInformation { get; set; }
        public ReceiverInformation ReceiverInformation { get; set; }
        public PackageInformation PackageInformation { get; set; }
        /// <summary>
        /// A null InternationalInformation leaves the whole section out, which is how a shipment
        /// without customs data is sent.
        /// </summary>
        public InternationalInformation InternationalInformation { get; set; }
        public PaymentInformation PaymentInformation { get; set; }
        public PickupInformation PickupInformation { get; set; }
        public OtherInformation OtherInformation { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class SenderInformation
    {
        public Address Address { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ReceiverInformation
    {
        public Address Address { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Address
    {
        /// <summary>
        /// These reference-type members are omitted when null, so a blank Company is left out
        /// rather than sent empty.
        /// </summary>
        public string Name { get; set; }
        public string Company { get; set; }
        public string StreetNumber { get; set; }
        public string StreetName { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// A null PhoneNumber leaves the element out. Its four parts are separate strings, so a
        /// full number has to be split by the caller.
        /// </summary>
        public PhoneNumber PhoneNumber { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PhoneNumber
    {
        public string CountryCode { get; set; }
        public string AreaCode { get; set; }
        public string Phone { get; set; }
        public string Extension { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PackageInformation
    {
        public string ServiceID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The int total cannot hold the decimal sum of piece weights. For example, 1.2 kg plus 0.9
        /// kg is 2.1 kg, but only 2 or 3 can be sent.
        /// </summary>
        public TotalWeight TotalWeight { get; set; }
        /// <summary>
        /// TotalPieces is always written, and 0 if unset.
        /// </summary>
        public int TotalPieces { get; set; }
        public Piece[] PiecesInformation { get; set; }
        public OptionsInformation OptionsInformation { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class TotalWeight
    {
        public int Value { get; set; }
        public WeightUnit WeightUnit { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Piece
    {
        public Weight Weight { get; set; }
        public Dimension Length { get; set; }
        public Dimension Width { get; set; }
        public Dimension Height { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Weight
    {
        public decimal Value { get; set; }
        public WeightUnit WeightUnit { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Dimension
    {
        public decimal Value { get; set; }
        public DimensionUnit DimensionUnit { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class OptionsInformation
    {
        /// <summary>
        /// Serialized as an Options wrapper of OptionIDValuePair elements, each holding string
        /// values.
        /// </summary>
        public OptionIDValuePair[] Options { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class OptionIDValuePair
    {
        public string ID { get; set; }
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class InternationalInformation
    {
        /// <summary>
        /// DocumentsOnlyIndicator has no Specified partner, so it is always sent, as false by
        /// default.
        /// </summary>
        public bool DocumentsOnlyIndicator { get; set; }
        public ContentDetail[] ContentDetails { get; set; }
        public DutyInformation DutyInformation { get; set; }
        /// <summary>
        /// XmlSerializer writes ImportExportType only when ImportExportTypeSpecified is true.
        /// Leaving the flag false omits the element even though Permanent is set. The XmlIgnore
        /// attribute keeps the flag itself out of the XML.
        /// </summary>
        public ImportExportType ImportExportType { get; set; }
        [XmlIgnore]
        public bool ImportExportTypeSpecified { get; set; }
        /// <summary>
        /// CustomsInvoiceDocumentIndicator follows the same rule: it is sent only when
        /// CustomsInvoiceDocumentIndicatorSpecified is true, and after a read the flag is true only
        /// if the element was present.
        /// </summary>
        public bool CustomsInvoiceDocumentIndicator { get; set; }
        [XmlIgnore]
        public bool CustomsInvoiceDocumentIndicatorSpecified { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ContentDetail
    {
        public string Description { get; set; }
        public string HarmonizedCode { get; set; }
        public string CountryOfManufacture { get; set; }
        public string ProductCode { get; set; }
        /// <summary>
        /// UnitValue and Quantity have no Specified flags and are always written. An unset line
        /// goes out as 0 and 0.
        /// </summary>
        public decimal UnitValue { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Each of the four document and producer indicators is written only when its matching
        /// Specified flag is true. Setting the bool alone sends nothing.
        /// </summary>
        public bool NAFTADocumentIndicator { get; set; }
        [XmlIgnore]
        public bool NAFTADocumentIndicatorSpecified { get; set; }
        public bool FDADocumentIndicator { get; set; }
        [XmlIgnore]
        public bool FDADocumentIndicatorSpecified { get; set; }
        public bool FCCDocumentIndicator { get; set; }
        [XmlIgnore]
        public bool FCCDocumentIndicatorSpecified { get; set; }
        public bool SenderIsProducerIndicator { get; set; }
        [XmlIgnore]
        public bool SenderIsProducerIndicatorSpecified { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class DutyInformation
    {
        /// <summary>
        /// These three enums are always written. Unset, they default to Sender, Related and CAD,
        /// the zero values.
        /// </summary>
        public BillDutiesToParty BillDutiesToParty { get; set; }
        public BusinessRelationship BusinessRelationship { get; set; }
        public DutyCurrency Currency { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PaymentInformation
    {
        /// <summary>
        /// Sender is the only payment type, so it is always sent.
        /// </summary>
        public PaymentType PaymentType { get; set; }
        public string RegisteredAccountNumber { get; set; }
        public string BillingAccountNumber { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PickupInformation
    {
        /// <summary>
        /// An unset PickupType goes out as DropOff, the zero value.
        /// </summary>
        public PickupType PickupType { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class OtherInformation
    {
    }

    /// <summary>
    /// Language has only en, and every header built from this type sends it.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum Language { en }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum PrinterType { Regular, Thermal }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum WeightUnit { lb, kg }

    /// <summary>
    /// The @ only escapes the C# keyword, and the XML value is in.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum DimensionUnit { @in, cm }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum PaymentType { Sender }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum PickupType { DropOff, PreScheduled }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum BillDutiesToParty { Sender, Receiver }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum BusinessRelationship { Related, NotRelated }

    /// <summary>
    /// Currency codes serialize by member name, CAD or USD.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum DutyCurrency { CAD, USD }

    /// <summary>
    /// Permanent is the only value, so ImportExportTypeSpecified alone decides whether the element
    /// appears.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum ImportExportType { Permanent }
}
