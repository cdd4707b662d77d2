/*
 * Produces one label entry per response. A null response gets an error message; otherwise the
 * entry gets a print document that asks the service to reprint the label. The response contents
 * are never read, and DoesNotRequirePrinterSettings is set because that document does not print
 * locally.
 */
using System.Xml;

namespace Evolution.API.ShippingServices.Shipments.RoyalMail
{
    public class RoyalMailDespatchExpressLabelProvider : ILabelProvider
    {
        private readonly RoyalMailDespatchExpressService shippingService;

        public RoyalMailDespatchExpressLabelProvider(RoyalMailDespatchExpressService service)
        {
            shippingService = service;
        }

        public ShippingLabel[] ParseImage(XmlDocument rawResponse)
        {
            ShippingLabel shippingLabel = new ShippingLabel();

            if (rawResponse == null)
            {
                shippingLabel.ErrorMessages.Add(ResourceFiles.Common.LabelProvider_Exception_RawResponseNull);
            }
            else
            {
                shippingLabel.PrintDocument = new DespatchExpressLabelReprintRequestPrintDocument(this.shippingService);
                shippingLabel.DoesNotRequirePrinterSettings = true;
            }

            return new ShippingLabel[] { shippingLabel };
        }
    }
}
