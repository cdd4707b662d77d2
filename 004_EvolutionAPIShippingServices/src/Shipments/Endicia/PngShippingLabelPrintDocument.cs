/*
 * Prints an Endicia PNG shipping label on a chosen printer as one page. Initialize stores the
 * image and sets the printer, copies, dialog behaviour and margins, and
 * InitializeShipmentInformation reads the label size from the shipment's raw XML response. Both
 * must run before printing, because OnPrintPage reads the stored size and image to choose the
 * drawing box, and it rotates the image for international destination-confirm labels.
 */
using System;
using Caltanex;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.Shipments.Endicia
{
    public class PngShippingLabelPrintDocument : PrintDocument, IShippingPrintDocument
    {
        /// <summary>
        /// Fixed identifier for this document type, returned by DocumentId for every instance.
        /// </summary>
        public static readonly Guid DocumentIdentifier = new Guid("{B343C72F-6BE7-4b38-A7A3-371EE3BD50C7}");
        private LabelImageAttributes _labelAttributes = null;
        private Image _label = null;

        internal PngShippingLabelPrintDocument()
        {}

        public Guid DocumentId
        {
            get
            {
                return PngShippingLabelPrintDocument.DocumentIdentifier;
            }
        }

        public string ShippingDocumentName
        {
            get
            {
                return ResourceFiles.EndiciaShippingService.PngShippingLabelPrintDocument_DocumentName;
            }
        }

        public ShippingDocumentType DocumentType
        {
            get
            {
                return ShippingDocumentType.Label;
            }
        }

        /// <summary>
        /// Stores the image that OnPrintPage draws later. The caller keeps ownership of the image,
        /// and the image must stay usable until printing finishes.
        /// </summary>
        public void Initialize(String printer, String documentName, Image image, Boolean showPrintingDialog, Int32 numberOfCopies)
        {
            _label = image;
            DocumentName = documentName;

            // When no dialog is wanted, StandardPrintController replaces the default controller,
            // so no printing-status window appears.
            if (!showPrintingDialog)
                PrintController = new StandardPrintController();

            PrinterSettings tPrinterSettings = new PrinterSettings();
            tPrinterSettings.PrinterName = printer;
            PrinterSettings = tPrinterSettings;

            // Copies are written only for counts above one, so zero or negative counts keep the
            // printer default. Convert.ToInt16 throws OverflowException for counts above 32767.
            if (numberOfCopies > 1)
                DefaultPageSettings.PrinterSettings.Copies = Convert.ToInt16(numberOfCopies);

            // The top and left margins are set to the printer's hard margins, and OriginAtMargins
            // makes drawing start there. The point 0,0 used by OnPrintPage therefore sits at the
            // first printable corner rather than at the paper edge.
            DefaultPageSettings.Margins.Top = ConvertEx.ToInt(DefaultPageSettings.HardMarginY);
            DefaultPageSettings.Margins.Left = ConvertEx.ToInt(DefaultPageSettings.HardMarginX);
            OriginAtMargins = true;
        }

        public void Initialize(String printer, String documentName, Image image, Boolean showPrintDialog)
        {
            Initialize(printer, documentName, image, showPrintDialog, 1);
        }

        public Boolean RequiresInitializeShipmentInfo
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Parses RawResponse as XML, so invalid XML makes Load throw. When the label provider
        /// finds no label type, default LabelImageAttributes are used so that OnPrintPage still has
        /// a size to switch on.
        /// </summary>
        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
            XmlDocument xdLabelAttributes = new XmlDocument();
            xdLabelAttributes.Load(new StringReader(schedulingResult.RawResponse));

            _labelAttributes = EndiciaLabelProvider.GetLabelType(xdLabelAttributes) ?? new LabelImageAttributes();

            // Make an exception for international shipments that want a destination confirm print,
            // which has to be printed in a landscape orientation.
            if (shipmentInfo.ServiceTypeConfiguration.Id == EndiciaShippingService.ServiceTypes.FirstClassMailIntl ||
                shipmentInfo.ServiceTypeConfiguration.Id == EndiciaShippingService.ServiceTypes.PriorityMailIntl)
            {
                // The size string set here is the one OnPrintPage matches to rotate the image
                // before drawing.
                _labelAttributes = new LabelImageAttributes("6x4-DestinationConfirm", "PNG", 300, 90);
            }
        }

        /// <summary>
        /// Chooses a drawing box from the label size, and sizes not listed keep 400 and 600.
        /// DrawImage receives height as its width argument and width as its height argument. For
        /// "4x5" the image is drawn 400 wide and 500 tall, and for "6x4" it is drawn 600 wide and
        /// 400 tall.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Int32 height = 400;
            Int32 width = 600;

            switch (_labelAttributes.LabelSize)
            {
                case "4x5":
                    width = 500;
                    break;
                case "4x4.5":
                    width = 450;
                    break;
                case "DocTab":
                    width = 675;
                    break;
                case "6x4":
                    height = 600;
                    width = 400;
                    break;
                case "6x4-DestinationConfirm":
                    // need to rotate the image 90 deg in order to print correctly
                    height = 400;
                    width = 600;
                    // RotateFlip changes the stored image itself, so it is rotated back after the
                    // page is drawn.
                    _label.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
            }

            e.Graphics.DrawImage(_label, 0, 0, height, width);
            if (_labelAttributes.LabelSize == "6x4-DestinationConfirm") _label.RotateFlip(RotateFlipType.Rotate270FlipNone);
        }

        /// <summary>
        /// Forwards to PrintDocument.Print, which raises OnPrintPage. HasMorePages is never set, so
        /// each copy has one page.
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            this.Print();
        }
    }
}
