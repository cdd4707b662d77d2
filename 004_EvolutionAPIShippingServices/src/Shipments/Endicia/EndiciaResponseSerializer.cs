/*
 * Wraps Endicia LabelService response objects in an EvolutionShipping XML document. The wrapper
 * element is either SchedulingResult or RateEstimateResult and carries the service name, web
 * service version and namespace. Scheduling results also get a labelAttributes element. The
 * response object itself is serialized with XmlSerializer and imported as a child.
 * EndiciaLabelProvider later reads this structure through the namespace manager from
 * GetScheduledShipmentSerializedResponseNamespaceManager, which binds the edc prefix.
 * LabelImageAttributes holds the label size, format, resolution, orientation and international
 * flag written into that element.
 */
namespace Evolution.API.ShippingServices.Shipments.Endicia
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using Evolution.API.ShippingServices.Endicia;
    using Evolution.API.ShippingServices.ResourceFiles;

    using Caltanex;
    using Caltanex.Text;

    using LabelService = Evolution.API.ShippingServices.Endicia.LabelService;

    /// <summary>
    /// This class serializes the LabelService responses to XML data that can be used
    /// to construct ShippingService objects that are returned to the API caller.
    /// </summary>
    public class EndiciaResponseSerializer
    {
        /// <summary>
        /// Both namespace constants hold the same value, so the single edc binding serves
        /// scheduling and rate documents alike.
        /// </summary>
        public const string ScheduledShipmentSerializationNamespace = "www.envmgr.com/LabelService";
        public const string RateRequestSerializationNamespace = "www.envmgr.com/LabelService";
        /// <summary>
        /// Prefix used in XPath queries over the serialized responses.
        /// </summary>
        public const string DefaultNamespacePrefix = "edc";
        /// <summary>
        /// Initializes a new instance of the EndiciaResponseSerializer class.
        /// </summary>
        public EndiciaResponseSerializer()
        {   }

        /// <summary>
        /// Serializes the shipment scheduling response.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        /// <exception cref="ShippingServiceException" />
        public System.Xml.XmlDocument SerializeShipmentSchedulingResponse(
            LabelService.GetVersionResults version, 
            LabelService.LabelRequestResponse response, 
            LabelImageAttributes labelAttributes)
        {
            // A null response yields null rather than an empty document. The version and
            // labelAttributes arguments are read without checks, so they must be non-null.
            if (Caltanex.Validation.Null(response)) return null;
            // create the document
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.AddElement("EvolutionShipping");
            XmlNode ssr = doc.DocumentElement.AddElement("SchedulingResult");
            ssr.AddAttribute("serviceType").Value = ShippingServices.EndiciaShippingService.Endicia_ServiceName;
            ssr.AddAttribute("webserviceVersion").Value = version.Version;
            ssr.AddAttribute("defaultNamespace").Value = ScheduledShipmentSerializationNamespace;
            XmlNode labelType = ssr.AddElement("labelAttributes");
            labelType.AddAttribute("labelSize").Value = labelAttributes.LabelSize;
            labelType.AddAttribute("imageFormat").Value = labelAttributes.ImageFormat;
            labelType.AddAttribute("imageResolution").Value = labelAttributes.ImageResolution.ToString();
            labelType.AddAttribute("imageOrientation").Value = labelAttributes.ImageOrientation.ToString();
            // The attribute is written only when true. GetLabelType reads its absence as false.
            if(labelAttributes.IsInternationalLabel) {
                labelType.AddAttribute("isInternationalLabel").Value = bool.TrueString;
            }

            try
            {
                XmlSerializerNamespaces nmspaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix makes the namespace the default, so serialized elements
                // carry no prefix. XPath readers therefore must supply one, such as edc.
                nmspaces.Add("", ScheduledShipmentSerializationNamespace);
                XmlDocument responseDoc = null;
                XmlSerializer serializer = new XmlSerializer(typeof(LabelService.LabelRequestResponse), ScheduledShipmentSerializationNamespace);
                using(MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, response, nmspaces);
                    // The stream is rewound so Load reads from the start of the serialized bytes.
                    stream.Position = 0;
                    responseDoc = new XmlDocument();
                    responseDoc.Load(stream);
                }
                if (responseDoc == null)
                    throw new ShippingServiceException(EndiciaShippingService.ServiceName, Common.Exception_ShipmentResponseSerializationFailed);
                // ImportNode deep-copies the serialized root into doc, placing it under
                // SchedulingResult after labelAttributes.
                ssr.AppendChild(doc.ImportNode(responseDoc.DocumentElement, true));
            }
            catch (ShippingServiceException ex)
            {
                // Only ShippingServiceException is caught here. Other errors from serialization or
                // loading propagate unchanged.
                doc = null;
                throw ex;
            }
            return doc;
        }

        /// <summary>
        /// Serializes the rate estimate response.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="response">The response.</param>
        /// <returns></returns>
        /// <exception cref="ShippingServiceException" />
        public System.Xml.XmlDocument SerializeRateRequestResponse(LabelService.GetVersionResults version, LabelService.PostageRateResponse response)
        {
            // Unlike scheduling, a rate document gets no labelAttributes element.
            if (Caltanex.Validation.Null(response)) return null;
            // create the document
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.AddElement("EvolutionShipping");
            XmlNode ssr = doc.DocumentElement.AddElement("RateEstimateResult");
            ssr.AddAttribute("serviceType").Value = ShippingServices.EndiciaShippingService.Endicia_ServiceName;
            ssr.AddAttribute("webserviceVersion").Value = version.Version;
            ssr.AddAttribute("defaultNamespace").Value = RateRequestSerializationNamespace;
            try
            {
                XmlSerializerNamespaces nmspaces = new XmlSerializerNamespaces();
                // Uses the scheduling constant, which has the same value as
                // RateRequestSerializationNamespace.
                nmspaces.Add("", ScheduledShipmentSerializationNamespace);
                XmlDocument responseDoc = null;
                XmlSerializer serializer = new XmlSerializer(typeof(Evolution.API.ShippingServices.Endicia.LabelService.PostageRateResponse), RateRequestSerializationNamespace);
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, response, nmspaces);
                    stream.Position = 0;
                    responseDoc = new XmlDocument();
                    responseDoc.Load(stream);
                }
                if (responseDoc == null)
                    throw new ShippingServiceException(EndiciaShippingService.ServiceName, Common.Exception_RateRequestSerializationFailed);
                ssr.AppendChild(doc.ImportNode(responseDoc.DocumentElement, true));
            }
            catch (ShippingServiceException ex)
            {
                doc = null;
                throw ex;
            }
            return doc;
        }

        /// <summary>
        /// Binds edc to the Endicia namespace on the document's own name table, which SelectNodes
        /// queries with this manager require.
        /// </summary>
        internal static XmlNamespaceManager GetScheduledShipmentSerializedResponseNamespaceManager(XmlDocument serializedResponse)
        {
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(serializedResponse.NameTable);
            nsMgr.AddNamespace(DefaultNamespacePrefix, ScheduledShipmentSerializationNamespace);
            return nsMgr;
        }
    }

    /// <summary>
    /// Describes a label image. Defaults are a 4x6 PNG at 300 with orientation 0 and not
    /// international.
    /// </summary>
    public class LabelImageAttributes
    {
        string _labelSize = "4x6";
        string _imageFormat = "png";
        int _imageResolution = 300;
        int _imageOrientation = 0;
        bool _isIntlLabel = false;

        /// <summary>
        /// Initializes a new instance of <see cref="LabelImageAttributes"/>
        /// Using all the default values for the label
        /// </summary>
        public LabelImageAttributes()
        {
        }

        /// <summary>
        /// Assigns the fields directly, so orientation skips the setter's normalization and the
        /// international flag stays false.
        /// </summary>
        public LabelImageAttributes(string labelSize, string imageFormat, int imageResolution, int imageOrientation)
        {
            _labelSize = labelSize;
            _imageFormat = imageFormat;
            _imageResolution = imageResolution;
            _imageOrientation = imageOrientation;
        }

        public string LabelSize
        {
            get { return _labelSize; }
            set { _labelSize = value; }
        }

        public string ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }

        public int ImageResolution
        {
            get { return _imageResolution; }
            set { _imageResolution = value; }
        }

        public int ImageOrientation
        {
            get { return _imageOrientation; }
            set {
                // Values from -359 to 359 are kept as given. Others are reduced with %, e.g. 450
                // becomes 90, -400 becomes -40, and 720 becomes 0.
                if (value < -359 || value > 359)
                {
                    _imageOrientation = value % 360;
                }
                else
                {
                    _imageOrientation = value;
                }
            }
        }

        public bool IsInternationalLabel
        {
            get { return _isIntlLabel; }
            set { _isIntlLabel = value; }
        }
    }
}
