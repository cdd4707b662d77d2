/*
 * Turns the XML made by EndiciaResponseSerializer into ShippingLabel objects, each with an image
 * and a print document. ParseImage first reads the labelAttributes element through GetLabelType,
 * using the namespace manager that binds the edc prefix. For PNG it uses a single Base64LabelImage
 * when present, otherwise the list of Label/Image parts. International responses with two or more
 * parts are stacked in pairs into one PNG per pair. Other responses give one label per part. Most
 * problems are reported in a label's ErrorMessages, but an image format other than PNG throws.
 * GetImageAsByteArray returns the raw bytes of the first image found.
 */
namespace Evolution.API.ShippingServices.Shipments.Endicia
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Xml;

    using Caltanex;

    using Evolution.API;
    using Evolution.API.ShippingServices.ResourceFiles;

    /// <summary>
    /// 
    /// </summary>
    public class EndiciaLabelProvider : ILabelProvider, ICallatorPlugin
    {
        /// <summary>
        /// Initializes a new instance of the EndiciaLabelProvider class.
        /// </summary>
        public EndiciaLabelProvider()
        {   }

        /// <summary>
        /// Parses the image.
        /// </summary>
        /// <param name="serializedResponse">The serialized response.</param>
        /// <returns></returns>
        public ShippingLabel[] ParseImage(XmlDocument serializedResponse)
        {
            // backwards compatible to SOAP call
            ShippingLabel label = new ShippingLabel();
            // A null response gives an array of one label that carries only an error.
            if (Caltanex.Validation.Null(serializedResponse))
            {
                label.ErrorMessages.Add(Common.LabelProvider_Exception_RawResponseNull);
                return new ShippingLabel[] { label };
            }
            XmlNamespaceManager nsMgr = EndiciaResponseSerializer.GetScheduledShipmentSerializedResponseNamespaceManager(serializedResponse);
            // Null here means the response has no labelAttributes element.
            LabelImageAttributes labelType = GetLabelType(serializedResponse, nsMgr);
            if (labelType == null)
            {
                label.ErrorMessages.Add(Common.LabelProvider_Exception_UnableToDetermineImageType);
                return new ShippingLabel[] { label };
            }
            else if (string.Equals(labelType.ImageFormat, "png", System.StringComparison.OrdinalIgnoreCase))
            {
                // The XPath is relative to the EvolutionShipping root. The edc prefix matches the
                // namespace the serializer gives the response elements.
                XmlNode base64ImageNode = serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/edc:LabelRequestResponse/edc:Base64LabelImage", nsMgr);
                if(base64ImageNode != null)
                {
                    string imgData = Caltanex.XMLEx.GetNodeInnerText(base64ImageNode, string.Empty);
                    // An empty node gives a label with an error and no image, still returned as a
                    // one-element array.
                    if(Caltanex.Validation.Empty(imgData)) {
                        label.ErrorMessages.Add(EndiciaShippingService.LabelProvider_Exception_UnableToLoadImageData);
                    }
                    else {
                        // FromBase64String throws FormatException on text that is not valid
                        // base64.
                        label.Image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(imgData)));
                        label.PrintDocument = new PngShippingLabelPrintDocument();
                    }
                    return new ShippingLabel[] { label };
                }
                // Used only when no Base64LabelImage node exists.
                XmlNodeList imageNodeList = serializedResponse.DocumentElement.SelectNodes("SchedulingResult/edc:LabelRequestResponse/edc:Label/edc:Image", nsMgr);
                if (imageNodeList == null || imageNodeList.Count == 0)
                {
                    label.ErrorMessages.Add(EndiciaShippingService.LabelProvider_Exception_UnableToLoadImageData);
                    return new ShippingLabel[] { label };
                }
                // Loop through all the image Node Lists
                List<ShippingLabel> labels = new List<ShippingLabel>();
                // International labels with at least two parts are combined. Otherwise each part
                // becomes its own label.
                if(labelType.IsInternationalLabel && imageNodeList.Count > 1)
                {
                    // In the case of International Shipping we need to load both images into one image
                    Image responseImageFirst = Image.FromStream(new MemoryStream(Convert.FromBase64String(XMLEx.GetNodeInnerText(imageNodeList[0], string.Empty)))); 
                    Image responseImageSecond = Image.FromStream(new MemoryStream(Convert.FromBase64String(XMLEx.GetNodeInnerText(imageNodeList[1], string.Empty)))); 
                    // Width is taken from the first image and height is the sum of both, e.g.
                    // 800x1200 and 800x600 give an 800x1800 canvas.
                    Bitmap bitMapImage = new Bitmap(responseImageFirst.Width, (responseImageFirst.Height + responseImageSecond.Height));
                    using(Graphics graphicImage = Graphics.FromImage(bitMapImage))
                    {
                        graphicImage.DrawImage(responseImageFirst, 0, 0);
                        // The second image is drawn just below the first, starting at the first
                        // image's height.
                        graphicImage.DrawImage(responseImageSecond, 0, responseImageFirst.Height);
                    }
                    using(MemoryStream responseSteam = new MemoryStream())
                    {
                        //set up stream
                        bitMapImage.Save(responseSteam, ImageFormat.Png);
                        // The image is read from a stream of its own, from the start, left open
                        // because an image loaded from a stream needs it for as long as it is used.
                        label.Image = Image.FromStream(new MemoryStream(responseSteam.ToArray()));
                    }
                    // International labels print with their own print document type.
                    label.PrintDocument = new PngIntlShippingLabelPrintDocument();
                    labels.Add(label);
                    // A second pair of parts is printed as a second label.
                    if (imageNodeList.Count > 3)
                    {
                        //if custom forms has created then (imageNodeList.count>2) so in this condition 
                        //custom form document should be printed along with shipping label
                        label = new ShippingLabel();
                        // Parts 2 and 3 form the second label. This happens only when there are at
                        // least four parts.
                        responseImageFirst = Image.FromStream(new MemoryStream(Convert.FromBase64String(XMLEx.GetNodeInnerText(imageNodeList[2], string.Empty))));
                        responseImageSecond = Image.FromStream(new MemoryStream(Convert.FromBase64String(XMLEx.GetNodeInnerText(imageNodeList[3], string.Empty))));
                        bitMapImage = new Bitmap(responseImageFirst.Width, (responseImageFirst.Height + responseImageSecond.Height));
                        using (Graphics graphicImage = Graphics.FromImage(bitMapImage))
                        {
                            graphicImage.DrawImage(responseImageFirst, 0, 0);
                            graphicImage.DrawImage(responseImageSecond, 0, responseImageFirst.Height);
                        }
                        using (MemoryStream responseSteam = new MemoryStream())
                        {
                            //set up stream
                            bitMapImage.Save(responseSteam, ImageFormat.Png);
                            label.Image = Image.FromStream(new MemoryStream(responseSteam.ToArray()));
                        }
                        label.PrintDocument = new PngIntlShippingLabelPrintDocument();
                        labels.Add(label);
                    }
                    // Releases the decoded images and the bitmap. Each label image was loaded from
                    // its own copied stream, so the labels stay usable.
                    responseImageFirst.Dispose();
                    responseImageFirst = null;
                    responseImageSecond.Dispose();
                    responseImageSecond = null;
                    bitMapImage.Dispose();
                    bitMapImage = null;
                }
                else
                {
                    //there is no need to combine images since it is not intl shipping
                    for (int x = 0; x < imageNodeList.Count; x++)
                    {
                        // The first part reuses the label created at the top. Later parts each get
                        // a new one.
                        if (x > 0)
                        {
                            label = new ShippingLabel();
                        }
                        // base64 conversion
                        byte[] rawImg = Convert.FromBase64String(XMLEx.GetNodeInnerText(imageNodeList[x], string.Empty));
                        if (rawImg == null || rawImg.Length == 0)
                        {
                            // The part index is appended to the message, e.g. the third part adds
                            // "2".
                            label.ErrorMessages.Add(EndiciaShippingService.LabelProvider_Exception_UnableToLoadImageDataForPart + x);
                        }
                        else
                        {
                            label.Image = Image.FromStream(new MemoryStream(rawImg));
                            label.PrintDocument = new PngShippingLabelPrintDocument();
                        }
                        labels.Add(label);
                    }
                }
                // Holds one label per part, or one or two combined labels for international
                // responses.
                return labels.ToArray();
            }

            // Reached only with a known, non-PNG format, since a null label type returned earlier.
            throw new ShippingServiceException(
                EndiciaShippingService.ServiceName,
                string.Format(EndiciaShippingService.LabelProvider_Exception_ImageTypeNotSupported, labelType.ImageFormat));
        }

        /// <summary>
        /// Determine the ImageFormat and Resolution for the requested image.
        /// </summary>
        /// <param name="serializedResponse">The serialized response.</param>
        /// <returns></returns>
        internal static LabelImageAttributes GetLabelType(XmlDocument serializedResponse)
        {
            // Builds the edc namespace manager for callers that only have the document.
            return GetLabelType(serializedResponse, EndiciaResponseSerializer.GetScheduledShipmentSerializedResponseNamespaceManager(serializedResponse));
        }

        internal static byte[] GetImageAsByteArray(XmlDocument serializedResponse)
        {
            // Builds the edc namespace manager and delegates.
            return GetImageAsByteArray(serializedResponse, EndiciaResponseSerializer.GetScheduledShipmentSerializedResponseNamespaceManager(serializedResponse));
        }

        /// <summary>
        /// Gets the image as byte array.
        /// </summary>
        /// <param name="serializedResponse">The serialized response.</param>
        /// <param name="nsMgr">The instance of XmlNamespaceManager to be used</param>
        /// <returns></returns>
        internal static byte[] GetImageAsByteArray(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            // Base64LabelImage wins. Otherwise SelectSingleNode takes only the first Label/Image
            // part. When neither holds text, an empty array is returned.
            string encodedImageData = XMLEx.GetNodeInnerText(serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/edc:LabelRequestResponse/edc:Base64LabelImage", nsMgr), string.Empty);
            if (Caltanex.Validation.Empty(encodedImageData))
            {
                encodedImageData = XMLEx.GetNodeInnerText(serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/edc:LabelRequestResponse/edc:Label/edc:Image", nsMgr), string.Empty);
                if (Caltanex.Validation.Empty(encodedImageData))
                {
                    return new byte[]{};
                }
                else
                {
                    return System.Convert.FromBase64String(encodedImageData);
                }
            }
            else
            {
                return System.Convert.FromBase64String(encodedImageData);
            }
        }

        /// <summary>
        /// Gets the type of the label.
        /// </summary>
        /// <param name="serializedResponse">The serialized response.</param>
        /// <returns></returns>
        internal static LabelImageAttributes GetLabelType(XmlDocument serializedResponse, XmlNamespaceManager nsMgr)
        {
            // Label Attribute node
            XmlNode labelTypeNode = serializedResponse.DocumentElement.SelectSingleNode("SchedulingResult/labelAttributes", nsMgr);
            // The unprefixed path matches the plain labelAttributes element the serializer writes,
            // so it needs no namespace.
            if(Caltanex.Validation.Null(labelTypeNode))
            {
                return null;
            }
            // Missing attributes default to 4x6, PNG, 300, 0 and false.
            return new LabelImageAttributes(
                XMLEx.AttributeValue(labelTypeNode, "labelSize", "4x6"),
                XMLEx.AttributeValue(labelTypeNode, "imageFormat", "PNG"),
                Caltanex.ConvertEx.ToInt(XMLEx.AttributeValue(labelTypeNode, "imageResolution", "300")),
                Caltanex.ConvertEx.ToInt(XMLEx.AttributeValue(labelTypeNode, "imageOrientation", "0"))
                ) {
                    // Set after the constructor, because the four-argument constructor has no
                    // international parameter.
                    IsInternationalLabel = Caltanex.ConvertEx.ToBool(XMLEx.AttributeValue(labelTypeNode, "isInternationalLabel", bool.FalseString))
                };
        }
    }
}
