/*
 * Describes a shipping document or label, identified by DocumentId and typed by
 * ShippingDocumentType. It is set up through Initialize and output through Print. Both Initialize
 * overloads take a printer, name, image and dialog flag, and only the first also takes a copy
 * count.
 */
using System;
using System.Drawing;

namespace Evolution.API.ShippingServices.Shipments
{
    public interface IShippingPrintDocument
    {
        Guid DocumentId { get; }
        string ShippingDocumentName { get; }
        ShippingDocumentType DocumentType { get; }

        void Initialize(
                string printer, 
                string documentName, 
                Image image, 
                bool showPrintingDialog,
                int numberOfCopies);

        void Initialize(
                string printer,
                string documentName,
                Image image,
                bool showPrintDialog);

        /// <summary>
        /// This flag accompanies InitializeShipmentInformation, which takes the shipment, its
        /// scheduling result and its items.
        /// </summary>
        Boolean RequiresInitializeShipmentInfo { get; }
        void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items);
        void Print();
    }
}
