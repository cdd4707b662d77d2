/*
 * Prints a label image turned a quarter turn, as a standard PrintDocument that callers start
 * through IShippingPrintDocument.Print. Initialize must run first: it stores the image and sets
 * the printer, copy count, dialog behaviour and margins. OnPrintPage then draws a rotated copy
 * into a fixed 600 by 400 area at the right side of the margin bounds. No shipment details are
 * needed, so RequiresInitializeShipmentInfo returns false.
 */
using System;
using Caltanex;
using System.Drawing;
using System.Drawing.Printing;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.Shipments.FedEx
{
    public class PngShippingLabelLandscapePrintDocument : PrintDocument, IShippingPrintDocument
    {
        public static readonly Guid DocumentIdentifier = new Guid("B9FF1C0F-36F5-4BFE-9B7A-763677005231");

        private Image _label = null;
        private bool _paintBorder = false;


        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return DocumentIdentifier; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.FedExShippingService.PngShippingLabelLandscapePrintDocument; }
        }

        public ShippingDocumentType DocumentType
        {
            get
            {
                return ShippingDocumentType.Label;
            }
        }

        /// <summary>
        /// When true, OnPrintPage draws a black outline around the same rectangle the label is
        /// drawn into.
        /// </summary>
        public bool PaintBorder { get { return _paintBorder; } set { _paintBorder = value; } }

        /// <summary>
        /// The caller's Image is kept by reference and read on every page. Copies is only changed
        /// for counts above one, and Convert.ToInt16 throws OverflowException for counts over
        /// 32767.
        /// </summary>
        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            this._label = image;
            this.DocumentName = documentName;

            if (!showPrintingDialog)
            {
                // StandardPrintController sends pages to the printer without showing a status
                // dialog.
                this.PrintController = new StandardPrintController();
            }

            this.PrinterSettings = new System.Drawing.Printing.PrinterSettings() { PrinterName = printer };

            if (numberOfCopies > 1)
            {
                this.DefaultPageSettings.PrinterSettings.Copies = Convert.ToInt16(numberOfCopies);
            }

            // The top and left margins are set to the printer's hard margins. OriginAtMargins then
            // puts coordinate (0,0) at that margin corner, so the image area below is measured
            // from there.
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

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // RotateFlip is applied to a copy, so the shared image keeps its orientation for
            // each page printed and each reuse of the same Image.
            Image rotatedLabel = (Image)this._label.Clone();
            rotatedLabel.RotateFlip(RotateFlipType.Rotate90FlipNone);

            // The area is right-aligned to the margin width and starts 50 units down. For example,
            // a MarginBounds width of 800 puts its left edge at 200.
            Rectangle imageArea = new Rectangle(e.MarginBounds.Width - 600, 50, 600, 400 );

            // A drawing failure is written to the console instead of being thrown, so the page
            // still finishes. The finally block disposes the rotated copy in both cases.
            try
            {
                e.Graphics.DrawImage(rotatedLabel, imageArea);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                rotatedLabel.Dispose();
            }

            if (PaintBorder)
            {
                e.Graphics.DrawRectangle(Pens.Black, imageArea);
            }
        }


        #endregion

        /// <summary>
        /// The explicit interface member forwards to PrintDocument.Print, which raises the page
        /// events that reach OnPrintPage.
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            this.Print();
        }
    }
}
