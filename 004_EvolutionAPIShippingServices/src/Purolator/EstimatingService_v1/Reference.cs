// Web reference to the Purolator E-Ship estimating web service, version 1 (data types in
// http://purolator.com/pws/datatypes/v1): the SOAP client and the data classes that
// PurolatorShippingService uses for rate estimates. Only the operations and members the code uses.
// The URL comes from the setting Evolution_API_ShippingServices_Purolator_EstimatingService_v1_EstimatingService;
// callers may set Url themselves. Every call carries the RequestContext SOAP header.
namespace Evolution.API.ShippingServices.Purolator.EstimatingService_v1
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "EstimatingServiceEndpoint", Namespace = "http://purolator.com/pws/service/v1")]
    public partial class EstimatingService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The SoapHeader attributes below name this field by string, so the field name and those
        /// strings must stay equal. The client reads the field at each call, so set it before
        /// calling GetFullEstimate.
        /// </summary>
        public RequestContext RequestContextValue;

        /// <summary>
        /// The endpoint comes from the application settings when the client is built. A Url
        /// assigned after construction replaces it for every later call on this instance.
        /// </summary>
        public EstimatingService()
        {
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_Purolator_EstimatingService_v1_EstimatingService;
        }

        /// <summary>
        /// Literal use with bare parameters means the request object itself becomes the SOAP body
        /// element GetFullEstimateRequest in the datatypes namespace, with no wrapper named after
        /// the operation. The reply body is read back from the GetFullEstimateResponse element.
        /// </summary>
        [SoapHeader("RequestContextValue")]
        [SoapDocumentMethod("http://purolator.com/pws/service/v1/GetFullEstimate", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetFullEstimateResponse", Namespace = "http://purolator.com/pws/datatypes/v1")]
        public GetFullEstimateResponseContainer GetFullEstimate([XmlElement("GetFullEstimateRequest", Namespace = "http://purolator.com/pws/datatypes/v1")] GetFullEstimateRequestContainer GetFullEstimateRequest)
        {
            // Invoke finds this method's metadata by the name string, so it must match the method
            // name. It serializes the argument, posts it with the SOAPAction above and blocks
            // until the reply arrives. A SOAP fault surfaces as a SoapException and a transport
            // failure as a WebException, not as a return value.
            object[] results = this.Invoke("GetFullEstimate", new object[] { GetFullEstimateRequest });
            // The single deserialized return value is results[0].
            return ((GetFullEstimateResponseContainer)(results[0]));
        }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    [XmlRoot(Namespace = "http://purolator.com/pws/datatypes/v1", IsNullable = false)]
    public partial class RequestContext : SoapHeader
    {
        /// <summary>
        /// XmlSerializer leaves null strings out, so a null Version, GroupID or RequestReference is
        /// simply absent from the header.
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Language has only the member en and, being a value type, is always written, so the
        /// header always carries en.
        /// </summary>
        public Language Language { get; set; }
        public string GroupID { get; set; }
        public string RequestReference { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class GetFullEstimateRequestContainer
    {
        /// <summary>
        /// A null Shipment is omitted, and the request element goes out empty.
        /// </summary>
        public Shipment Shipment { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class GetFullEstimateResponseContainer
    {
        /// <summary>
        /// Errors reported here come in a normal reply, apart from SOAP faults, which throw in
        /// Invoke instead.
        /// </summary>
        public ResponseInformation ResponseInformation { get; set; }
        /// <summary>
        /// Read from a ShipmentEstimates wrapper holding one ShipmentEstimate element per estimate.
        /// If the wrapper is absent the array stays null, so check for null before indexing.
        /// </summary>
        public ShipmentEstimate[] ShipmentEstimates { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ResponseInformation
    {
        /// <summary>
        /// A wrapper Errors with one Error element per item. It stays null when the reply has no
        /// Errors element.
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
    public partial class ShipmentEstimate
    {
        /// <summary>
        /// A decimal keeps cents exactly. A missing element leaves 0.
        /// </summary>
        public decimal TotalPrice { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Shipment
    {
        /// <summary>
        /// Each section is written only when non-null. OtherInformation has no members, so when set
        /// it goes out as an empty element.
        /// </summary>
        public SenderInformation SenderInformation { get; set; }
        public ReceiverInformation ReceiverInformation { get; set; }
        public PackageInformation PackageInformation { get; set; }
        public PaymentInformation PaymentInformation { get; set; }
        public PickupInformation PickupInformation { get; set; }
        public OtherInformation OtherInformation { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class SenderInformation
    {
        /// <summary>
        /// Unlike the shipping service's address, this one has no name, company, street number or
        /// phone fields.
        /// </summary>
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
        public string StreetName { get; set; }
        public string StreetAddress2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PackageInformation
    {
        /// <summary>
        /// The service code is passed through as given, with no check here.
        /// </summary>
        public string ServiceID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// TotalWeight.Value is an int while each piece's Weight.Value is decimal. For example,
        /// pieces of 2.4 lb and 3.3 lb add up to 5.7, but the total can carry only a whole number
        /// such as 5 or 6.
        /// </summary>
        public TotalWeight TotalWeight { get; set; }
        /// <summary>
        /// Value types have no Specified flag here, so TotalPieces is always written, and an unset
        /// count goes out as 0.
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
        /// <summary>
        /// Each dimension carries its own unit, so one piece may mix inches and centimetres.
        /// </summary>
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
        /// Written as an Options wrapper with one OptionIDValuePair element per entry. Both ID and
        /// Value are strings, so numeric or yes/no values must be formatted by the caller.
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
    public partial class PaymentInformation
    {
        /// <summary>
        /// PaymentType has only Sender and is always written.
        /// </summary>
        public PaymentType PaymentType { get; set; }
        public string RegisteredAccountNumber { get; set; }
        public string BillingAccountNumber { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PickupInformation
    {
        /// <summary>
        /// DropOff is the enum's zero value, so an unset PickupType is sent as DropOff.
        /// </summary>
        public PickupType PickupType { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class OtherInformation
    {
    }

    /// <summary>
    /// Enum values serialize as their member names.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum Language { en }

    /// <summary>
    /// lb is the zero value, so an unset WeightUnit means pounds.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum WeightUnit { lb, kg }

    /// <summary>
    /// The @ only escapes the C# keyword; the XML value is in.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum DimensionUnit { @in, cm }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum PaymentType { Sender }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum PickupType { DropOff, PreScheduled }
}
