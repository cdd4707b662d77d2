/*
 * Acts as a label document whose Print asks the shipping service to reprint the label for a stored
 * shipment result, so nothing is drawn or sent to a printer here. InitializeShipmentInformation
 * must be called before Print, as RequiresInitializeShipmentInfo signals, to supply that result.
 */
using System;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles.Shipments;
using System.Drawing;

namespace Evolution.API.ShippingServices.Shipments.RoyalMail
{
    public class DespatchExpressLabelReprintRequestPrintDocument : IShippingPrintDocument
    {
        private static readonly Guid documentId = new Guid("6E5D9F20-2648-4796-B785-9B42AB7B6E23");

        private readonly RoyalMailDespatchExpressService _shippingService;
        private ShipmentResult _shipmentResult = null;

        /// <summary>
        /// The service may be null at construction, because Print checks for it before use.
        /// </summary>
        public DespatchExpressLabelReprintRequestPrintDocument(RoyalMailDespatchExpressService shippingService)
        {
            this._shippingService = shippingService;
        }

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return documentId; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.Shipments.DespatchExpressLabelReprintRequestPrintDocument.ShippingDocumentName; }
        }

        public ShippingDocumentType DocumentType
        {
            get
            {
                return ShippingDocumentType.Label;
            }
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            //nothing to do
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            //nothing to do
        }

        public bool RequiresInitializeShipmentInfo
        {
            get
            {
                return true;
            }
        }

        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
            // The result is kept by reference and read only when Print runs.
            this._shipmentResult = schedulingResult;
        }

        /// <summary>
        /// Checks run in a fixed order: missing service, then missing result, then empty reference
        /// number. Each throws ShipmentPrintableException with its own resource message, so
        /// ReprintLabel is reached only with a result that has a reference number.
        /// </summary>
        public void Print()
        {
            if (Validation.Null(this._shippingService))
                throw new ShipmentPrintableException(ResourceFiles.Shipments.DespatchExpressLabelReprintRequestPrintDocument.Exception_ShippingServiceIsNull);

            if (Validation.Null(this._shipmentResult))
                throw new ShipmentPrintableException(ResourceFiles.Shipments.DespatchExpressLabelReprintRequestPrintDocument.Exception_ShipmentResultIsNull);

            if (Validation.Empty(this._shipmentResult.ReferenceNo))
                throw new ShipmentPrintableException(ResourceFiles.Shipments.DespatchExpressLabelReprintRequestPrintDocument.Exception_ShipmentReferenceNoMissing);

            //Reprint happens this way (no printing is associated specifically to this
            //'document'). Just calls the reprint web service operation.
            this._shippingService.ReprintLabel(this._shipmentResult);
        }
        #endregion
    }
}
