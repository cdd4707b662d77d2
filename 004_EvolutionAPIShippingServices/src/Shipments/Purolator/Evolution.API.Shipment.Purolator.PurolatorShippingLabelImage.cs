/*
 * Turns a scheduling response into one label entry whose print document fetches PDFs from the
 * carrier's document service, and reads a document URL out of a serialized response. ParseImage
 * only checks that the XML is present and does not read its contents.
 */
using Caltanex;
using System.Xml;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.Purolator;

namespace Evolution.API.ShippingServices.Shipments.Purolator
{
    public class PurolatorShippingLabelImage : ILabelProvider
    {
        private readonly PurolatorShippingService _shippingService;

        public PurolatorShippingLabelImage(PurolatorShippingService shippingService)
        {
            this._shippingService = shippingService;
        }

        /// <summary>
        /// Always returns a one-element array. On a null response, the label carries an error
        /// message and no print document instead of throwing. DoesNotRequirePrinterSettings is set
        /// because that document opens URLs rather than printing.
        /// </summary>
        public ShippingLabel[] ParseImage(XmlDocument rawResponse)
        {
            ShippingLabel shippingLabel = new ShippingLabel();

            if (!Validation.Null(rawResponse))
            {
                shippingLabel.PrintDocument = new PDFShippingLabelPrintDocument(this._shippingService);
                shippingLabel.DoesNotRequirePrinterSettings = true;
            }
            else
            {
                shippingLabel.ErrorMessages.Add(ResourceFiles.Common.LabelProvider_Exception_RawResponseNull);
            }

            return new ShippingLabel[] { shippingLabel };
        }

        internal static string GetPdfPath(XmlDocument serializedResponse)
        {
            // Builds the namespace manager for the serialized response, so the purolator prefix
            // resolves, then defers to the overload below.
            return GetPdfPath(serializedResponse, PurolatorServiceResultSerializer.GetScheduledShipmentSerializedReponseNamespaceManager(serializedResponse));
        }
        /// <summary>
        /// Reads the purolator:URL children of the first matching DocumentDetail, and the last one
        /// read wins. An empty URL returns the resource text for an invalid path instead of a URL.
        /// With no URL nodes at all, the result is null.
        /// </summary>
        internal static string GetPdfPath(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            XmlNode docDetail = serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/purolator:GetDocumentsResponseContainer/purolator:Documents/purolator:Document/purolator:DocumentDetails/purolator:DocumentDetail", nsMgr);

            string url = null;

            foreach (XmlNode node in docDetail.SelectNodes("purolator:URL", nsMgr))
            {
                url = node.InnerText;
                if (Validation.Empty(url))
                    return ResourceFiles.PurolatorShippingService.Exception_LabelProvider_InvalidFilePath;
            }
            return url;
        }
    }
}
