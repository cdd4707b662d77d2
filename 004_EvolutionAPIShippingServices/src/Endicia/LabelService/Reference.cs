// Web reference to the Endicia label server web service (namespace www.envmgr.com/LabelService):
// the SOAP client and the data classes that EndiciaShippingService uses for rates, labels, postage
// purchase, passphrase change and account status. Only the operations and members the code uses;
// the serialized label reply is read back by EndiciaLabelProvider with XPath.
// The URL comes from the setting Evolution_API_ShippingServices_Endicia_LabelService_EwsLabelService;
// callers may set Url themselves.
namespace Evolution.API.ShippingServices.Endicia.LabelService
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "EwsLabelServiceSoap", Namespace = "www.envmgr.com/LabelService")]
    public partial class EwsLabelService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each instance reads the URL from the application settings once, when it is constructed.
        /// </summary>
        public EwsLabelService()
        {
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_Endicia_LabelService_EwsLabelService;
        }

        /// <summary>
        /// Literal use with the wrapped style sends one element named after the method, in the
        /// service namespace, with the parameters as its children; the first argument is the SOAP
        /// action. Invoke finds this method's attributes through the name passed to it, so that
        /// string must stay equal to the method name.
        /// </summary>
        [SoapDocumentMethod("www.envmgr.com/LabelService/GetVersion", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("GetVersionResults")]
        public GetVersionResults GetVersion()
        {
            // Invoke returns the reply's values as an array. Index 0 is the return value,
            // deserialised from the element named in the return attribute.
            object[] results = this.Invoke("GetVersion", new object[0]);
            return ((GetVersionResults)(results[0]));
        }

        /// <summary>
        /// In the wrapped style, the parameter name becomes the name of the request's child
        /// element, so renaming LabelRequest would change what goes on the wire.
        /// </summary>
        [SoapDocumentMethod("www.envmgr.com/LabelService/GetPostageLabel", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("LabelRequestResponse")]
        public LabelRequestResponse GetPostageLabel(LabelRequest LabelRequest)
        {
            // Same call pattern as GetVersion, with the request object as the only parameter.
            object[] results = this.Invoke("GetPostageLabel", new object[] { LabelRequest });
            return ((LabelRequestResponse)(results[0]));
        }

        [SoapDocumentMethod("www.envmgr.com/LabelService/CalculatePostageRate", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("PostageRateResponse")]
        public PostageRateResponse CalculatePostageRate(PostageRateRequest PostageRateRequest)
        {
            object[] results = this.Invoke("CalculatePostageRate", new object[] { PostageRateRequest });
            return ((PostageRateResponse)(results[0]));
        }

        /// <summary>
        /// The operation is named BuyPostage on the wire, but it takes and returns the Recredit
        /// types.
        /// </summary>
        [SoapDocumentMethod("www.envmgr.com/LabelService/BuyPostage", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("RecreditRequestResponse")]
        public RecreditRequestResponse BuyPostage(RecreditRequest RecreditRequest)
        {
            object[] results = this.Invoke("BuyPostage", new object[] { RecreditRequest });
            return ((RecreditRequestResponse)(results[0]));
        }

        /// <summary>
        /// The request carries both the current credentials and the new passphrase.
        /// </summary>
        [SoapDocumentMethod("www.envmgr.com/LabelService/ChangePassPhrase", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("ChangePassPhraseRequestResponse")]
        public ChangePassPhraseRequestResponse ChangePassPhrase(ChangePassPhraseRequest ChangePassPhraseRequest)
        {
            object[] results = this.Invoke("ChangePassPhrase", new object[] { ChangePassPhraseRequest });
            return ((ChangePassPhraseRequestResponse)(results[0]));
        }

        /// <summary>
        /// The reply holds only Status and ErrorMessage, the same pair as the recredit and
        /// passphrase replies.
        /// </summary>
        [SoapDocumentMethod("www.envmgr.com/LabelService/GetAccountStatus", RequestNamespace = "www.envmgr.com/LabelService", ResponseNamespace = "www.envmgr.com/LabelService", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("AccountStatusResponse")]
        public AccountStatusResponse GetAccountStatus(AccountStatusRequest AccountStatusRequest)
        {
            object[] results = this.Invoke("GetAccountStatus", new object[] { AccountStatusRequest });
            return ((AccountStatusResponse)(results[0]));
        }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class GetVersionResults
    {
        /// <summary>
        /// Sent as a plain string, with no parsing into a version type.
        /// </summary>
        public string Version { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class CertifiedIntermediary
    {
        /// <summary>
        /// Nested credentials used by the rate, postage purchase, passphrase and account status
        /// requests. LabelRequest carries AccountID and PassPhrase as its own fields instead.
        /// </summary>
        public string AccountID { get; set; }
        public string PassPhrase { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class Dimensions
    {
        /// <summary>
        /// Doubles with no unit fixed by this type; the caller decides what the numbers mean.
        /// </summary>
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class SpecialServices
    {
        /// <summary>
        /// A string rather than a bool, so the text sent is whatever the caller sets.
        /// </summary>
        public string SignatureConfirmation { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class LabelRequest
    {
        /// <summary>
        /// Test, LabelType and LabelSize are written as attributes of the LabelRequest element.
        /// Every other property becomes a child element with the same name as the property, so
        /// renaming a property changes the wire name.
        /// </summary>
        [XmlAttribute]
        public string Test { get; set; }
        [XmlAttribute]
        public string LabelType { get; set; }
        [XmlAttribute]
        public string LabelSize { get; set; }
        public string RequesterID { get; set; }
        public string AccountID { get; set; }
        public string PassPhrase { get; set; }
        public string MailClass { get; set; }
        public string SortType { get; set; }
        public string EntryFacility { get; set; }
        public string POZipCode { get; set; }
        /// <summary>
        /// Value-type members such as this one, WeightOz, Value and the customs numbers have no
        /// Specified companion, so they are always written. One left unset goes out as 0 rather
        /// than being omitted.
        /// </summary>
        public int DateAdvance { get; set; }
        public double WeightOz { get; set; }
        public string MailpieceShape { get; set; }
        public Dimensions MailpieceDimensions { get; set; }
        public SpecialServices Services { get; set; }
        public float Value { get; set; }
        public string Description { get; set; }
        public string PartnerCustomerID { get; set; }
        public string PartnerTransactionID { get; set; }
        public string ReferenceID { get; set; }
        public string OriginCountry { get; set; }
        public string ContentsType { get; set; }
        public string ContentsExplanation { get; set; }
        /// <summary>
        /// Customs lines are five fixed numbered slots of five fields each. Quantities and weights
        /// are unsigned, so they cannot hold a negative value.
        /// </summary>
        public string CustomsDescription1 { get; set; }
        public uint CustomsQuantity1 { get; set; }
        public float CustomsValue1 { get; set; }
        public uint CustomsWeight1 { get; set; }
        public string CustomsCountry1 { get; set; }
        public string CustomsDescription2 { get; set; }
        public uint CustomsQuantity2 { get; set; }
        public float CustomsValue2 { get; set; }
        public uint CustomsWeight2 { get; set; }
        public string CustomsCountry2 { get; set; }
        public string CustomsDescription3 { get; set; }
        public uint CustomsQuantity3 { get; set; }
        public float CustomsValue3 { get; set; }
        public uint CustomsWeight3 { get; set; }
        public string CustomsCountry3 { get; set; }
        public string CustomsDescription4 { get; set; }
        public uint CustomsQuantity4 { get; set; }
        public float CustomsValue4 { get; set; }
        public uint CustomsWeight4 { get; set; }
        public string CustomsCountry4 { get; set; }
        public string CustomsDescription5 { get; set; }
        public uint CustomsQuantity5 { get; set; }
        public float CustomsValue5 { get; set; }
        public uint CustomsWeight5 { get; set; }
        public string CustomsCountry5 { get; set; }
        public string FromName { get; set; }
        public string FromCompany { get; set; }
        public string ReturnAddress1 { get; set; }
        public string ReturnAddress2 { get; set; }
        public string FromCity { get; set; }
        public string FromState { get; set; }
        public string FromPostalCode { get; set; }
        public string FromZIP4 { get; set; }
        public string FromCountry { get; set; }
        public string FromPhone { get; set; }
        public string FromEMail { get; set; }
        public string ToName { get; set; }
        public string ToCompany { get; set; }
        public string ToAddress1 { get; set; }
        public string ToAddress2 { get; set; }
        public string ToCity { get; set; }
        public string ToState { get; set; }
        public string ToPostalCode { get; set; }
        public string ToZIP4 { get; set; }
        public string ToCountry { get; set; }
        public string ToPhone { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class LabelRequestResponse
    {
        /// <summary>
        /// Status is an int here and in every response type below, and each of them pairs it with
        /// ErrorMessage.
        /// </summary>
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// The label can come back as one base64 string or as the parts in Label, and both members
        /// are there so either form can be read.
        /// </summary>
        public string Base64LabelImage { get; set; }
        public ImageArray Label { get; set; }
        public string TrackingNumber { get; set; }
        /// <summary>
        /// Decimal, so the amount is held without binary floating-point rounding.
        /// </summary>
        public decimal FinalPostage { get; set; }
        public string PostmarkDate { get; set; }
    }

    /// <summary>The label parts, one Image element each, in order.</summary>
    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class ImageArray
    {
        /// <summary>
        /// XmlElement on an array writes each item as a repeated Image element directly under
        /// Label, with no extra wrapper element.
        /// </summary>
        [XmlElement("Image")]
        public ImageData[] Image { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class ImageData
    {
        /// <summary>The base64 text of the image.</summary>
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class PostageRateRequest
    {
        public string RequesterID { get; set; }
        /// <summary>
        /// The credentials are nested as one child element instead of flat AccountID and PassPhrase
        /// fields.
        /// </summary>
        public CertifiedIntermediary CertifiedIntermediary { get; set; }
        public string MailClass { get; set; }
        public double WeightOz { get; set; }
        public string MailpieceShape { get; set; }
        public Dimensions MailpieceDimensions { get; set; }
        /// <summary>
        /// Sent as text, not as a bool.
        /// </summary>
        public string Machinable { get; set; }
        public SpecialServices Services { get; set; }
        public float Value { get; set; }
        public string FromPostalCode { get; set; }
        public string ToPostalCode { get; set; }
        public string ToCountry { get; set; }
        public string SortType { get; set; }
        public string EntryFacility { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class PostageRateResponse
    {
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Each Postage element in the reply becomes one array item; there is no wrapper element
        /// around them.
        /// </summary>
        [XmlElement("Postage")]
        public PostageType[] Postage { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class PostageType
    {
        public string MailService { get; set; }
        /// <summary>
        /// Decimal, like FinalPostage in the label reply.
        /// </summary>
        public decimal Rate { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class RecreditRequest
    {
        public string RequesterID { get; set; }
        public string RequestID { get; set; }
        public CertifiedIntermediary CertifiedIntermediary { get; set; }
        /// <summary>
        /// Sent as a string, so the caller controls how the amount is formatted.
        /// </summary>
        public string RecreditAmount { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class RecreditRequestResponse
    {
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class ChangePassPhraseRequest
    {
        public string RequesterID { get; set; }
        public string RequestID { get; set; }
        public CertifiedIntermediary CertifiedIntermediary { get; set; }
        /// <summary>
        /// Travels alongside the current passphrase, which stays in CertifiedIntermediary.
        /// </summary>
        public string NewPassPhrase { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class ChangePassPhraseRequestResponse
    {
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class AccountStatusRequest
    {
        public string RequesterID { get; set; }
        public string RequestID { get; set; }
        /// <summary>
        /// Only identifiers and credentials are sent, with no other query fields.
        /// </summary>
        public CertifiedIntermediary CertifiedIntermediary { get; set; }
    }

    [XmlType(Namespace = "www.envmgr.com/LabelService")]
    public partial class AccountStatusResponse
    {
        /// <summary>
        /// Carries only Status and ErrorMessage; no balance member is declared.
        /// </summary>
        public int Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}
