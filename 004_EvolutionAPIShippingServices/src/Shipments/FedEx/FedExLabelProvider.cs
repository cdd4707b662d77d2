/*
 * Turns a serialized FedEx shipment reply into ShippingLabel objects that carry the decoded label
 * image and a print document. Both providers first look up the label image type. PNG data is
 * base64-decoded into an Image with a PNG print document, PDF gets no image and a PDF print
 * document, and missing input becomes error messages on the returned label. The v5 provider joins
 * label data split across Parts elements and falls back to the v2 provider when it finds no image
 * type. It can also choose a landscape print document from stored print settings and adds a COD
 * return label as a second array element.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using Caltanex;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.FedEx;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.Shipments.FedEx
{
    public class FedExLabelProvider_v2 : ILabelProvider, ICallatorPlugin
    {
        public FedExLabelProvider_v2()
        {}

        /// <summary>
        /// Returns a one-element array in every case. A null response or empty type gives an error
        /// label, PNG gives image plus print document, and PDF gives a print document only. Any
        /// other type gives a label with neither image, print document nor errors.
        /// </summary>
        public ShippingLabel[] ParseImage(XmlDocument rawResponse)
        {
            ShippingLabel shippingResult = new ShippingLabel();

            if (Validation.Null(rawResponse))
            {
                shippingResult.ErrorMessages.Add(Common.LabelProvider_Exception_RawResponseNull);

                return new ShippingLabel[] { shippingResult };
            }

            // The manager binds the prefix fdx to the ship v2 namespace, so the fdx: steps in the
            // XPath resolve, while the unprefixed SchedulingResult step matches only an element in
            // no namespace.
            XmlNamespaceManager nsMgr = GetScheduledShipmentSerializedReponseNamespaceManager(rawResponse);
            String imageType = GetLabelType(rawResponse, nsMgr);

            if (Validation.Empty(imageType))
            {
                shippingResult.ErrorMessages.Add(Common.LabelProvider_Exception_UnableToDetermineImageType);
            }
            else if (imageType.ToLower().Equals("png"))
            {
                Byte[] imageData = GetImageAsByteArray(rawResponse, nsMgr);
                if (Validation.Null(imageData) || imageData.Length == 0)
                {
                    shippingResult.ErrorMessages.Add(ResourceFiles.FedExShippingService.LabelProvider_Exception_UnableToLoadImageData);
                }
                else
                {
                    shippingResult.Image = Image.FromStream(new MemoryStream(imageData));
                    shippingResult.PrintDocument = new PngShippingLabelPrintDocument();
                }
            }
            else if (imageType.ToLower().Equals("pdf"))
            {
                shippingResult.Image = null;
                shippingResult.PrintDocument = new PDFShippingLabelPrintDocument();
            }

            return new ShippingLabel[] { shippingResult };
        }

        internal static Byte[] GetImageAsByteArray(XmlDocument serializedResponse)
        {
            return GetImageAsByteArray(serializedResponse, GetScheduledShipmentSerializedReponseNamespaceManager(serializedResponse));
        }

        internal static Byte[] GetImageAsByteArray(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            // Reads the single base64 Label text. Empty text gives an empty array, which
            // ParseImage reports as unloadable data, and malformed base64 makes
            // Convert.FromBase64String throw FormatException.
            String imageData = XMLEx.GetNodeInnerText(serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/fdx:ProcessShipmentReply/fdx:CompletedShipmentDetail/fdx:CompletedPackageDetails/fdx:Label", nsMgr), String.Empty);

            if (Validation.Empty(imageData))
                return new Byte[] { };

            return Convert.FromBase64String(imageData);
        }

        internal static String GetLabelType(XmlDocument serializedResponse)
        {
            return GetLabelType(serializedResponse, GetScheduledShipmentSerializedReponseNamespaceManager(serializedResponse));
        }

        internal static String GetLabelType(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            // The image type comes from LabelSpecification/ImageType, not from the completed
            // shipment detail that holds the image data.
            return XMLEx.GetNodeInnerText(serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/fdx:LabelSpecification/fdx:ImageType", nsMgr), String.Empty);
        }

        private static XmlNamespaceManager GetScheduledShipmentSerializedReponseNamespaceManager(XmlDocument serializedResponse)
        {
            // Uses the document's own NameTable so the manager's names match those of the nodes
            // being queried.
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(serializedResponse.NameTable);

            nsMgr.AddNamespace(DefaultNamespacePrefix, ScheduledShipmentSerializationNamespace);

            return nsMgr;
        }

        public const String RateRequestSerializationNamespace = "http://fedex.com/ws/rate/v2";

        public const String ScheduledShipmentSerializationNamespace = "http://fedex.com/ws/ship/v2";

        public const String DefaultNamespacePrefix = "fdx";        
    }

    public class FedExLabelProvider_v5 : ILabelProvider, ICallatorPlugin
    {
        public FedExLabelProvider_v5()
        {
            this.ShippingService = null;
        }

        /// <summary>
        /// Only with a service supplied can ParseImage look up stored print settings and choose the
        /// landscape document.
        /// </summary>
        public FedExLabelProvider_v5(FedExShippingService shippingService)
        {
            this.ShippingService = shippingService;
        }

        private FedExShippingService ShippingService { get; set; }

        public ShippingLabel[] ParseImage(XmlDocument rawResponse)
        {
            ShippingLabel shippingResult = new ShippingLabel();

            if (Validation.Null(rawResponse))
            {
                shippingResult.ErrorMessages.Add(Common.LabelProvider_Exception_RawResponseNull);
                return new ShippingLabel[] { shippingResult };
            }

            // Builds the namespace manager through ServiceResultSerializer_v5, so here fdx takes
            // that serializer's binding rather than the v2 one.
            XmlNamespaceManager nsMgr = ServiceResultSerializer_v5.GetScheduledShipmentSerializedReponseNamespaceManager(rawResponse);
            String imageType = GetLabelType(rawResponse, nsMgr);
            // With no image type under the v5 binding, the reply is tried as a v2 reply. The v2
            // result is returned only if it has no errors and an image, so a v2 PDF label, which
            // has no image, falls through to the error below.
            if (Validation.Empty(imageType))
            {
                 FedExLabelProvider_v2 v2Provider = new FedExLabelProvider_v2();
                 ShippingLabel[] v2ParsingResult = v2Provider.ParseImage(rawResponse);
                 if (v2ParsingResult != null && v2ParsingResult.Length > 0)
                 {
                     if (!v2ParsingResult[0].HasErrors && v2ParsingResult[0].Image != null)
                         return v2ParsingResult;
                 }
            }

            // Still no type after the fallback, so a single error label is returned.
            if (Validation.Empty(imageType))
            {
                shippingResult.ErrorMessages.Add(Common.LabelProvider_Exception_UnableToDetermineImageType);
                return new ShippingLabel[] { shippingResult };
            }

            if (imageType.ToLower().Equals("png"))
            {                
                Byte[] imageData = GetImageAsByteArray(rawResponse, nsMgr);
                if (Validation.Null(imageData) || imageData.Length == 0)
                {
                    shippingResult.ErrorMessages.Add(ResourceFiles.FedExShippingService.LabelProvider_Exception_UnableToLoadImageData);
                }
                else
                {
                    shippingResult.Image = Image.FromStream(new MemoryStream(imageData));

                    IShippingPrintDocument printDocument = null;
                    // The landscape document is chosen only when a service instance is known and
                    // its stored setting for the landscape document names a printer. Otherwise the
                    // portrait PNG document is used.
                    if (this.ShippingService != null)
                    {
                        ShipmentPrintManager printManager = new ShipmentPrintManager(false);
                        PrintSettingsCollection.PrintDocumentSetting setting = printManager.FindPrintDocumentSetting(this.ShippingService.InstanceId, PngShippingLabelLandscapePrintDocument.DocumentIdentifier);
                        if (setting != null && !Validation.Empty(setting.PrinterName))
                        {
                            printDocument = new PngShippingLabelLandscapePrintDocument();                                
                        }
                    }
                    
                    if (printDocument == null)
                    {
                        printDocument = new PngShippingLabelPrintDocument();
                    }
                    
                    shippingResult.PrintDocument = printDocument;

                    // Reuses imageData for the COD return label. A null or empty result means no
                    // second label, and the array keeps one element.
                    imageData = GetCODReturnLabelImageBytes(rawResponse, nsMgr);
                    if (imageData != null && imageData.Length > 0)
                    {
                        ShippingLabel codLabel = new ShippingLabel();
                        codLabel.Image = Image.FromStream(new MemoryStream(imageData));
                        // The COD label is printed with the same orientation as the main label so
                        // both come out alike on the configured printer.
                        if (printDocument != null && printDocument is PngShippingLabelLandscapePrintDocument)
                        {
                            codLabel.PrintDocument = new PngShippingLabelLandscapePrintDocument();                                
                        }
                        else
                        {
                            codLabel.PrintDocument = new PngShippingLabelPrintDocument();
                        }

                        return new ShippingLabel[] { shippingResult, codLabel };
                    }   
                }
            }
            else if (imageType.ToLower().Equals("pdf"))
            {
                shippingResult.Image = null;
                shippingResult.PrintDocument = new PDFShippingLabelPrintDocument();
            }

            return new ShippingLabel[] { shippingResult };
        }

        internal static Byte[] GetImageAsByteArray(XmlDocument serializedResponse)
        {
            return GetImageAsByteArray(serializedResponse, ServiceResultSerializer_v5.GetScheduledShipmentSerializedReponseNamespaceManager(serializedResponse));
        }

        internal static Byte[] GetImageAsByteArray(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            // Example: Parts whose Image texts decode to 3 and 2 bytes give a 5-byte array in that
            // order.
            XmlNode labelNode = serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/fdx:ProcessShipmentReply/fdx:CompletedShipmentDetail/fdx:CompletedPackageDetails/fdx:Label", nsMgr);
            System.Collections.Generic.List<Byte> labelBytes = new System.Collections.Generic.List<byte>();
            // The label may be split across several Parts; their decoded bytes are joined in
            // document order into one image. A missing Label node gives an empty array.
            if (labelNode == null)
                return labelBytes.ToArray();
            foreach (XmlNode partNode in labelNode.SelectNodes("fdx:Parts", nsMgr))
            {
                // A Part with no Image text adds nothing, so a Label whose Parts are all empty
                // yields an empty array and ParseImage reports unloadable data.
                String imageData = XMLEx.GetNodeInnerText(partNode.SelectSingleNode("fdx:Image", nsMgr), String.Empty);
                if (!Validation.Empty(imageData))
                {
                    labelBytes.AddRange(Convert.FromBase64String(imageData));
                }
            }

            return labelBytes.ToArray();
        }

        /// <summary>
        /// Looks for the COD label first at shipment level, then under the package details. It
        /// returns null when neither Label exists, and an empty array when a Label exists but no
        /// Part holds image text. The caller treats both as no COD label.
        /// </summary>
        internal static Byte[] GetCODReturnLabelImageBytes(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            XmlNode codNode = serializedResponse.DocumentElement.SelectSingleNode(String.Format("SchedulingResult/{0}:ProcessShipmentReply/{0}:CompletedShipmentDetail/{0}:CodReturnDetail/{0}:Label", "fdx"), nsMgr);
            if (codNode == null)
            {
                codNode = serializedResponse.DocumentElement.SelectSingleNode(String.Format("SchedulingResult/{0}:ProcessShipmentReply/{0}:CompletedShipmentDetail/{0}:CompletedPackageDetails/{0}:CodReturnDetail/{0}:Label", "fdx"), nsMgr);
            }
            if (codNode == null) return null;

            System.Collections.Generic.List<Byte> labelBytes = new System.Collections.Generic.List<byte>();
            // Parts are decoded and joined in document order, as for the main label, and malformed
            // base64 throws FormatException.
            foreach (XmlNode partNode in codNode.SelectNodes("fdx:Parts", nsMgr))
            {
                String imageData = XMLEx.GetNodeInnerText(partNode.SelectSingleNode("fdx:Image", nsMgr), String.Empty);
                if (!Validation.Empty(imageData))
                {
                    labelBytes.AddRange(Convert.FromBase64String(imageData));
                }
            }

            return labelBytes.ToArray();
        }

        internal static String GetLabelType(XmlDocument serializedResponse)
        {
            return GetLabelType(serializedResponse, ServiceResultSerializer_v5.GetScheduledShipmentSerializedReponseNamespaceManager(serializedResponse));
        }

        internal static String GetLabelType(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {            
            // Same XPath as the v2 provider, but fdx resolves through whichever manager the caller
            // passes, normally the v5 one.
            return XMLEx.GetNodeInnerText(serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/fdx:LabelSpecification/fdx:ImageType", nsMgr), String.Empty);
        }
    }
}
