using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.Shipments.UPS
{
	/// <summary>
	/// Implements Evolution.API.ShippingServices.ILabelProvider for UPS.
	/// </summary>
	public class UPSLabelProvider : ILabelProvider, Evolution.API.ICallatorPlugin
	{
		/// <summary>
		/// Handles the conversion of one or more image types that are packed within the raw XML response into
		/// one or more System.Drawing.Image objects.
		/// </summary>
		/// <param name="rawResponse">XmlDocument in which the image type is contained. Overridden implementations
		/// are expected to be able to read the image out of multiple types of XML documents, provided the document
		/// instance is compatible with the sender of ILabelProvider.</param>
		/// <returns>An array of one or more ShippingLabel objects that encapsulate the image that is converted.
		/// If an error occurs during image processing, an array of one ShippingLabel is returned, encapsulating error messages.</returns>
		public ShippingLabel[] ParseImage(XmlDocument rawResponse)
		{
			if (Validation.Null(rawResponse))
			{
				// A null document still yields one label, which carries the error message instead
				// of an image.
				return new ShippingLabel[] { new ShippingLabel { ErrorMessages = { Common.LabelProvider_Exception_RawResponseNull } } };
			}

			XmlNodeList nodes = rawResponse.DocumentElement.SelectNodes("//PackageResults");
			// With no PackageResults nodes the method returns null rather than an error label,
			// unlike the null-document case above.
			if (!Validation.Null(nodes) && nodes.Count > 0)
			{
				List<ShippingLabel> provided = new List<ShippingLabel>();
				foreach (XmlNode node in nodes)
				{
					ShippingLabel current = new ShippingLabel();
					try
					{
						// Line breaks inside the base64 text are stripped before decoding, so a
						// GraphicImage value wrapped over several lines still decodes.
						string sb = XMLEx.NodeValue(node.SelectSingleNode("LabelImage/GraphicImage")).Replace("\r\n", string.Empty);
						// The decoded image is copied into a new Bitmap, so the label keeps its
						// own image apart from the one read from the stream.
						current.Image = new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(sb))));
						current.PrintDocument = new UPSLabelPrintDocument();
						sb = string.Empty;
					}
					catch (Exception error)
					{
						// A failure on one package is recorded on that package's label only; the
						// loop goes on, so the result still holds one label per PackageResults
						// node.
						current.ErrorMessages.Add(Common.LabelProvider_Exception_ErrorConvertingImage + error.ToString());
					}
					provided.Add(current);
				}
				return provided.ToArray();
			}
			else
				return null;
		}
	}
}
