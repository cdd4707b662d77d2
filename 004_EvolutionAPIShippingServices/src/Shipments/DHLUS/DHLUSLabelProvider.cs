/*
 * Turns a DHL US label response into ShippingLabel objects. Every Label element in the XML yields
 * one label, whose Base64 Image text is decoded into a bitmap and paired with a
 * DHLUSLabelPrintDocument. Problems are reported through each label's ErrorMessages rather than
 * thrown, except that a response with no Label elements returns null.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API.ShippingServices.Shipments.DHLUS
{
	public class DHLUSLabelProvider : Evolution.API.ShippingServices.ILabelProvider, Evolution.API.ICallatorPlugin
	{
        public DHLUSLabelProvider()
		{

		}

        public ShippingLabel[] ParseImage(XmlDocument rawResponse)
        {
            // A null response still yields a one-element array, so callers can read the error from
            // rtn[0] instead of checking for null.
            if(Validation.Null(rawResponse))
            {
                ShippingLabel[] rtn = new ShippingLabel[1];
                rtn[0] = new ShippingLabel();
                rtn[0].ErrorMessages.Add(ResourceFiles.Common.LabelProvider_Exception_RawResponseNull);
                return rtn;
            }
            // "//Label" searches the whole document at any depth, not only the direct children of
            // the root.
            XmlNodeList labels = rawResponse.DocumentElement.SelectNodes("//Label");
            if(!Validation.Null(labels) && labels.Count > 0)
            {
                ShippingLabel[] rtn = new ShippingLabel[labels.Count];
                for(int i = 0; i < labels.Count; i++)
                {
                    ShippingLabel lbl = new ShippingLabel();
                    // A failure decoding one label is recorded on that label and the loop goes on,
                    // so the array length always equals the number of Label elements.
                    try
                    {
                        string imgType = labels[i].SelectSingleNode("ImageType").NodeValue();
                        // Line breaks are stripped from the text before Base64 decoding.
                        string img = labels[i].SelectSingleNode("Image").NodeValue().Replace("\r\n", string.Empty);
                        lbl.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(img))));
                        lbl.PrintDocument = new DHLUSLabelPrintDocument();
                    }
                    catch(Exception ex)
                    {
                        lbl.ErrorMessages.Add(ResourceFiles.Common.LabelProvider_Exception_ErrorConvertingImage + ex.ToString());                        
                    }
                    rtn[i] = lbl;
                }
                return rtn;
            }
            return null;
        }
	}
}
