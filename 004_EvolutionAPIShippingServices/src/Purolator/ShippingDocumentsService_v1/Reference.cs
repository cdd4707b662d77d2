// Web reference to the Purolator E-Ship shipping documents web service, version 1 (data types in
// http://purolator.com/pws/datatypes/v1): the SOAP client and the data classes that the Purolator
// label document uses to fetch the label URLs. Only the operations and members the code uses.
// The URL comes from the setting Evolution_API_ShippingServices_Purolator_ShippingDocumentsService_v1_ShippingDocumentsService;
// callers may set Url themselves. Every call carries the RequestContext SOAP header.
namespace Evolution.API.ShippingServices.Purolator.ShippingDocumentsService_v1
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [WebServiceBinding(Name = "ShippingDocumentsServiceEndpoint", Namespace = "http://purolator.com/pws/service/v1")]
    public partial class ShippingDocumentsService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The SoapHeader attribute on GetDocuments names this field by string. Set it before each
        /// call, since it is read when the call is made.
        /// </summary>
        public RequestContext RequestContextValue;

        public ShippingDocumentsService()
        {
            // The endpoint comes from the settings; assigning Url afterwards overrides it for
            // later calls on this instance.
            this.Url = global::Evolution.API.ShippingServices.Properties.Settings.Default.Evolution_API_ShippingServices_Purolator_ShippingDocumentsService_v1_ShippingDocumentsService;
        }

        /// <summary>
        /// The request object itself is the SOAP body element GetDocumentsRequest, with no
        /// operation wrapper, and the reply is read from GetDocumentsResponse.
        /// </summary>
        [SoapHeader("RequestContextValue")]
        [SoapDocumentMethod("http://purolator.com/pws/service/v1/GetDocuments", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("GetDocumentsResponse", Namespace = "http://purolator.com/pws/datatypes/v1")]
        public GetDocumentsResponseContainer GetDocuments([XmlElement("GetDocumentsRequest", Namespace = "http://purolator.com/pws/datatypes/v1")] GetDocumentsRequestContainer GetDocumentsRequest)
        {
            // This is a synchronous call. Faults raise a SoapException and network failures a
            // WebException. The single deserialized result is results[0].
            object[] results = this.Invoke("GetDocuments", new object[] { GetDocumentsRequest });
            return ((GetDocumentsResponseContainer)(results[0]));
        }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    [XmlRoot(Namespace = "http://purolator.com/pws/datatypes/v1", IsNullable = false)]
    public partial class RequestContext : SoapHeader
    {
        /// <summary>
        /// This RequestContext is a separate CLR type from the one in the other service namespaces,
        /// so a header built for one client cannot be assigned to another client's field.
        /// </summary>
        public string Version { get; set; }
        public Language Language { get; set; }
        public string GroupID { get; set; }
        public string RequestReference { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class GetDocumentsRequestContainer
    {
        /// <summary>
        /// Serialized as a DocumentCriterium wrapper with one DocumentCriteria element per entry,
        /// each naming one PIN.
        /// </summary>
        public DocumentCriteria[] DocumentCriterium { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class DocumentCriteria
    {
        public PIN PIN { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class PIN
    {
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class GetDocumentsResponseContainer
    {
        public ResponseInformation ResponseInformation { get; set; }
        /// <summary>
        /// Each Document repeats its PIN, which links it back to a requested criterion. The array
        /// stays null when the reply has no Documents element.
        /// </summary>
        public Document[] Documents { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class ResponseInformation
    {
        public Error[] Errors { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Error
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class Document
    {
        public PIN PIN { get; set; }
        public DocumentDetail[] DocumentDetails { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public partial class DocumentDetail
    {
        public string Description { get; set; }
        /// <summary>
        /// Pending is the zero value, so a reply that omits the status reads as Pending.
        /// </summary>
        public DocumentStatus DocumentStatus { get; set; }
        /// <summary>
        /// The URL is kept as the string returned, without parsing.
        /// </summary>
        public string URL { get; set; }
    }

    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum Language { en }

    /// <summary>
    /// Status values serialize by member name.
    /// </summary>
    [XmlType(Namespace = "http://purolator.com/pws/datatypes/v1")]
    public enum DocumentStatus { Pending, Completed }
}
