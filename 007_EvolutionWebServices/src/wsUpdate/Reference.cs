//------------------------------------------------------------------------------
// Web-service proxy of the update service (web reference wsUpdate): the operations and data
// classes Update and ErrorReporting call. The URL is the setting
// Evolution_Web_Services_wsUpdate_EvolutionUpdate (Properties/Settings.Designer.cs).
//------------------------------------------------------------------------------

namespace Evolution.Web.Services.wsUpdate {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="EvolutionUpdateSoap", Namespace="http://www.vendor.example/services/")]
    public partial class EvolutionUpdate : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// The URL is read from Settings.Default each time a proxy is built. A value in the
        /// configuration file overrides the default address, and setting Url afterwards points this
        /// one proxy elsewhere.
        /// </summary>
        public EvolutionUpdate() {
            this.Url = global::Evolution.Web.Services.Properties.Settings.Default.Evolution_Web_Services_wsUpdate_EvolutionUpdate;
        }
        
        /// <summary>
        /// Document/literal, wrapped: the request is an element named after the operation in the
        /// service namespace, with one child per parameter. Parameter names are therefore the names
        /// on the wire and must match the service.
        /// </summary>
        [SoapDocumentMethod("http://www.vendor.example/services/Login", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool Login(string Username, string Password, UpdateType UpdateType, DateTime ClientTime) {
            // Invoke serializes the arguments in the order given, which must follow the parameter
            // list. A SOAP fault comes back as a SoapException thrown from Invoke.
            object[] results = this.Invoke("Login", new object[] {
                        Username,
                        Password,
                        UpdateType,
                        ClientTime});
            // Element 0 of the result array is the operation's return value, unboxed here to bool.
            return ((bool)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/ExpiryDate", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DateTime ExpiryDate() {
            // An operation with no parameters passes an empty array and sends an empty wrapper
            // element.
            object[] results = this.Invoke("ExpiryDate", new object[0]);
            // The xsd:dateTime in the response is deserialized to a DateTime before this cast.
            return ((DateTime)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/VersionNumber", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string VersionNumber() {
            object[] results = this.Invoke("VersionNumber", new object[0]);
            return ((string)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/GetUpdateInformation2", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet GetUpdateInformation2(string CurrentVersion, bool ReceiveBetas) {
            // CurrentVersion is sent as a string, not a Version, so its format is whatever the
            // service compares against.
            object[] results = this.Invoke("GetUpdateInformation2", new object[] {
                        CurrentVersion,
                        ReceiveBetas});
            // The DataSet travels with its schema inline, so the tables and columns are whatever
            // the service sends, not fixed by this proxy.
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/SyncOrder", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet SyncOrder() {
            object[] results = this.Invoke("SyncOrder", new object[0]);
            // Takes no input and returns a DataSet, shaped by the service in the same way as
            // GetUpdateInformation2.
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/ReturnErrorUpdates", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet ReturnErrorUpdates(DateTime LastCheck) {
            // LastCheck goes out as an xsd:dateTime.
            object[] results = this.Invoke("ReturnErrorUpdates", new object[] {
                        LastCheck});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethod("http://www.vendor.example/services/ReportError", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Guid ReportError(string ErrorMessage, string StackTrace, string SQLError, string UserID, string InnerError, string Comments, string ReferringURL, string ErroringURL) {
            // All eight values are strings sent in this order. A null string is sent as a missing
            // element.
            object[] results = this.Invoke("ReportError", new object[] {
                        ErrorMessage,
                        StackTrace,
                        SQLError,
                        UserID,
                        InnerError,
                        Comments,
                        ReferringURL,
                        ErroringURL});
            // The service returns a Guid, which is unboxed here.
            return ((Guid)(results[0]));
        }
        
        /// <summary>
        /// The byte array goes over the wire as base64 text and is decoded back into bytes by the
        /// XML serializer.
        /// </summary>
        [SoapDocumentMethod("http://www.vendor.example/services/GetHelpChunk", RequestNamespace="http://www.vendor.example/services/", ResponseNamespace="http://www.vendor.example/services/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement(DataType="base64Binary")]
        public byte[] GetHelpChunk(HelpSections HelpSection, int ChunkNumber) {
            // The enum is sent by its member name, so HelpSections.Default goes out as the text
            // "Default".
            object[] results = this.Invoke("GetHelpChunk", new object[] {
                        HelpSection,
                        ChunkNumber});
            // Returns the bytes of the numbered chunk of the chosen help section.
            return ((byte[])(results[0]));
        }
    }
    
    /// <summary>
    /// What is being updated: the desktop client, the web server or the synchronisation service.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://www.vendor.example/services/")]
    public enum UpdateType {
        /// <summary>
        /// Members are serialized by name, not by number. Renaming a member changes what the
        /// service receives, while reordering changes nothing on the wire.
        /// </summary>
        Client,
        WebServer,
        Sync,
    }
    
    /// <summary>
    /// A section of the help the service sends in chunks. No caller names a section; the proxy's XML
    /// serializer, built for every operation when a proxy is created, needs one member, so the enum
    /// holds only the default (0).
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://www.vendor.example/services/")]
    public enum HelpSections {
        /// <summary>
        /// "Default" is the only value that can be sent for HelpSection.
        /// </summary>
        Default,
    }
    
    /// <summary>
    /// The first chunk of a download and the number of chunks it has.
    /// </summary>
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.vendor.example/services/")]
    public partial class ReturnResult {
        
        /// <summary>
        /// The XML serializer reads and writes the public properties below, not these fields.
        /// </summary>
        private byte[] dataField;
        
        private int totalChunksField;
        
        /// <summary>
        /// Sent and read as base64 text, like the result of GetHelpChunk.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <summary>
        /// Deserializes to 0 when the element is absent.
        /// </summary>
        public int TotalChunks {
            get {
                return this.totalChunksField;
            }
            set {
                this.totalChunksField = value;
            }
        }
    }
}
