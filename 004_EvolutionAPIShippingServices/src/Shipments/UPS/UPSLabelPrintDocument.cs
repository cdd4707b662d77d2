using System;
using System.Drawing;
using System.Drawing.Printing;
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments.UPS
{
    /// <summary>
    /// Summary description for PrintDocument.
    /// </summary>
    internal class UPSLabelPrintDocument : PrintDocument, IShippingPrintDocument
    {
        #region Private Data Members

        Image _label;
        bool _isPrintPreview = false;
        private bool _initialized = false;

        /// <summary>
        /// Fixed id used to identify the label document; keep it stable.
        /// </summary>
        public static readonly Guid LabelDocumentId = new Guid("{CD3DF939-3152-4a4c-A373-73F5E2B4F8FA}");

        #endregion

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return LabelDocumentId; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.UPSShippingService.UPSLabelPrintDocument_DocumentName; }
        }

        /// <summary>
        /// Created order documents are label documents 
        /// </summary>
        /// <returns>
        /// Label document type
        /// </returns>
        public ShippingDocumentType DocumentType
        {
            get { return ShippingDocumentType.Label; }
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            #region Initialize data
            _label = image;
            DocumentName = documentName;

            if (!showPrintingDialog)
            {
                // Without a print dialog, StandardPrintController suppresses the progress dialog
                // as well.
                PrintController = new StandardPrintController();
            }

            // set the PrinterSettings property with the appropriate printer settings
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = printer;
            // A fresh PrinterSettings replaces any previous printer so reuse of this instance
            // targets the given printer.
            base.PrinterSettings = printerSettings;

            // A value of 1 or less keeps the printer default of one copy; values above Int16 range
            // make Convert.ToInt16 throw.
            if (numberOfCopies > 1)
            {
                DefaultPageSettings.PrinterSettings.Copies = Convert.ToInt16(numberOfCopies);
            }

            // Margins are set to the hard margins and OriginAtMargins is on, so drawing at 0,0
            // lands at the printable corner.
            DefaultPageSettings.Margins.Top = DefaultPageSettings.HardMarginY.ToInt();
            DefaultPageSettings.Margins.Left = DefaultPageSettings.HardMarginX.ToInt();
            OriginAtMargins = true;

            // OnBeginPrint refuses to print until this flag is set.
            _initialized = true; 
            #endregion
        }

        /// <summary>
        /// Initializes the specified printer.
        /// </summary>
        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            Initialize(printer, documentName, image, showPrintDialog, 1);
        }


        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Recorded before the initialization check so the preview state is known even when
            // printing then fails.
            _isPrintPreview = e.PrintAction == PrintAction.PrintToPreview;

            if (!_initialized)
            {
                throw new ShipmentPrintableException(ResourceFiles.Common.Exception_PrintDocumentNotInitialized);
            }

            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            float width, height;
            double dResolution = 1;

            //UPS labels are 3 inches by 8 inches. despite the name UPS labels do not have to come from the UPS, this label can be anything you want. 
            //set the margins from the label 
            try
            {
                // Scales the image so its pre-rotation width becomes 678 units; e.g. a 1356-pixel
                // wide label gives 0.5, so after rotation the drawn height is 678.
                dResolution = Convert.ToDouble(678.0 / (_label.Width));
                // RotateFlip changes the stored image itself, so it is rotated back after the
                // page is drawn.
                _label.RotateFlip(RotateFlipType.Rotate90FlipNone);
                width = Convert.ToSingle(dResolution * _label.Width);
                height = Convert.ToSingle(dResolution * _label.Height);
            }
            catch
            {
                // If the label is null or has zero width, fall back to the margin bounds.
                width = e.MarginBounds.Width;
                height = e.MarginBounds.Height;
            }

            RectangleF pageArea = new RectangleF(0f, 0f, width, height);

            //Draw the label image on the page
            e.Graphics.DrawImage(_label,
                                 pageArea,
                                 new RectangleF(0, 0, _label.Size.Width, _label.Size.Height),
                                 GraphicsUnit.Pixel);           //Need to mention the right unit of measurement here.
            _label.RotateFlip(RotateFlipType.Rotate270FlipNone);
        }

        /// <summary>
        /// Gets a value indicating whether this document requires retrieving shipment information.
        /// </summary>
        /// <value>
        /// <c>true</c> if shipment information is required; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresInitializeShipmentInfo
        {
            get { return false; }
        }

        /// <summary>
        /// Initializes the shipment information.
        /// </summary>
        /// <param name="shipmentInfo">The shipment info.</param>
        /// <param name="schedulingResult">The scheduling result.</param>
        /// <param name="items">Will always be null.</param>
        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {

        }

        /// <summary>
        /// Starts printing the document
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            // Calls the PrintDocument Print, which raises OnBeginPrint and OnPrintPage.
            Print();
        }

        #endregion
    }
}
