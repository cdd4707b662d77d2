/*
 * Prints a label image unrotated as a standard PrintDocument, stretched to a fixed 400 by 600 area
 * at the drawing origin. Initialize must run before Print to store the image and set the printer,
 * copies, dialog behaviour and margins. Shipment details play no part, so
 * RequiresInitializeShipmentInfo returns false.
 */
using System;
using Caltanex;
using System.Drawing;
using System.Drawing.Printing;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.Shipments.FedEx
{
    public class PngShippingLabelPrintDocument : PrintDocument, IShippingPrintDocument
    {
        public static readonly Guid DocumentIdentifier = new Guid("{00191144-FF47-45f5-A639-1C611D00E92D}");

        private Image _label = null;
        private bool _paintBorder = false;


        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return DocumentIdentifier; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.FedExShippingService.PngShippingLabelPrintDocument; }
        }

        public ShippingDocumentType DocumentType
        {
            get
            {
                return ShippingDocumentType.Label;
            }
        }

        public bool PaintBorder { get { return _paintBorder; } set { _paintBorder = value; } }

        /// <summary>
        /// The setup matches PngShippingLabelLandscapePrintDocument: the image is kept by
        /// reference, and copies change only above one. The hard margins become the top and left
        /// margins, and OriginAtMargins puts the drawing origin at that corner.
        /// </summary>
        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            this._label = image;
            this.DocumentName = documentName;

            if (!showPrintingDialog)
            {
                // StandardPrintController prints without showing a status dialog.
                this.PrintController = new StandardPrintController();
            }

            this.PrinterSettings = new System.Drawing.Printing.PrinterSettings() { PrinterName = printer };

            if (numberOfCopies > 1)
            {
                this.DefaultPageSettings.PrinterSettings.Copies = Convert.ToInt16(numberOfCopies);
            }

            this.DefaultPageSettings.Margins.Top = ConvertEx.ToInt(this.DefaultPageSettings.HardMarginY);
            this.DefaultPageSettings.Margins.Left = ConvertEx.ToInt(this.DefaultPageSettings.HardMarginX);
            this.OriginAtMargins = true;

        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            Initialize(printer, documentName, image, showPrintDialog, 1);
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

        /// <summary>
        /// The image is scaled to 400 by 600 page units whatever its own size, so a differently
        /// shaped image is stretched. HasMorePages is left false, so each print run produces one
        /// page per copy.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(this._label, 0, 0, 400, 600);

            if (PaintBorder)
            {
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, 400, 600);
            }
        }


        #endregion

        /// <summary>
        /// The explicit interface member forwards to PrintDocument.Print, which raises OnPrintPage.
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            this.Print();
        }
    }
}
