/*
 * Supplies a label document entry whose initialize and print members do no work. Its purpose is
 * carried by the display name, which prompts for a shared printer path in UNC form. Its internal
 * documentId lets code elsewhere in the assembly recognise this entry.
 */
using System;
using Caltanex;
using System.Drawing;

namespace Evolution.API.ShippingServices.Shipments.RoyalMail
{
    public class DespatchExpressNetworkPrinterSettingPrintDocument : IShippingPrintDocument
    {
        /// <summary>
        /// Internal rather than public, so the identifier is visible only within this assembly.
        /// </summary>
        internal static readonly Guid documentId = new Guid("5C5F47BC-8550-4B54-8A9F-7F01C589D65C");

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return documentId; }
        }

        public string ShippingDocumentName
        {
            // The doubled backslashes in the literal display as two leading backslashes, as in
            // \\computer\printer.
            get { return "Specific Network Printer UNC Address (e.g.: \\\\<computer name>\\shared printer name)"; }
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
                return false;
            }
        }

        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
        }

        public void Print()
        {
            //no printing. We just want a printer in the environment so printing jobs can be sent.
        }
        #endregion
    }
}
