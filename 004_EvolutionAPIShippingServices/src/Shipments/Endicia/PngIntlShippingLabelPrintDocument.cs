namespace Evolution.API.ShippingServices.Shipments.Endicia
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;

    using Evolution.API.ShippingServices.ResourceFiles;
    using Evolution.API.ShippingServices.Shipments;

    using Caltanex.Text;

    /// <summary>
    /// Print Document for Endicia PNG Format International Shipping Labels
    /// </summary>
    public class PngIntlShippingLabelPrintDocument : PrintDocument, IShippingPrintDocument
    {
        LabelImageAttributes _labelAttributes = null;
        Image _label = null;
        
        /// <summary>
        /// Initializes a new instance of the PngIntlShippingLabelPrintDocument class.
        /// </summary>
        internal PngIntlShippingLabelPrintDocument()
            : base()
        {   }

        public static readonly System.Guid DocumentIdentifier = new System.Guid("e4280fa0-fe91-47e0-b752-697327633516");

        /********************************************************
         *
         *
         *              Inherited Methods
         *
         *
         * *******************************************************
         */

        public System.Guid DocumentId
        {
            get {
                return DocumentIdentifier;
            }
        }

        public string ShippingDocumentName
        {
            get {
                return EndiciaShippingService.PngIntlShippingLabelPrintDocument_DocumentName;
            }
        }

        public ShippingDocumentType DocumentType
        {
            get {
                return ShippingDocumentType.Label;
            }
        }

        /// <summary>
        /// Initializes all of the information associated with printing the document.
        /// </summary>
        /// <param name="printer">A string representation of the printer name (could be network or local).</param>
        /// <param name="documentName">The name of the document to be printed (i.e. XYZCorp-UPS-Shipping-Label).</param>
        /// <param name="image">The document image.</param>
        /// <param name="showPrintingDialog">Whether the standard printing dialog should be shown.</param>
        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            this._label = image;
            this.DocumentName = documentName;
            if (!showPrintingDialog)
            {
                this.PrintController = new StandardPrintController();
            }
            this.PrinterSettings = new PrinterSettings { PrinterName = printer };
            if (numberOfCopies > 1)
            {
                this.DefaultPageSettings.PrinterSettings.Copies = System.Convert.ToInt16(numberOfCopies);
            }
            // Using the hard margins as page margins puts the drawing origin at the first
            // printable point rather than the paper edge.
            this.DefaultPageSettings.Margins.Top = Caltanex.ConvertEx.ToInt(this.DefaultPageSettings.HardMarginY);
            this.DefaultPageSettings.Margins.Left = Caltanex.ConvertEx.ToInt(this.DefaultPageSettings.HardMarginX);

            this.OriginAtMargins = true;
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            this.Initialize(printer, documentName, image, showPrintDialog, 1);
        }

        /// <summary>
        /// Gets whether this document requires initialization of XYZ shipping information.
        /// </summary>
        /// <value>
        ///     <para>True if this document required initialization of shipment specific information.</para>
        ///     <para>False if this document does not require initialization of shipment specific information.</para>
        /// </value>
        public bool RequiresInitializeShipmentInfo
        {
            get { return true; }
        }

        /// <summary>
        /// Initializes the shipment specific information for this document.
        /// </summary>
        /// <param name="shipmentInfo">The shipment information.</param>
        /// <param name="schedulingResult">The shipping result.</param>
        /// <param name="items">The shipment items.</param>
        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
            var xdoc = new System.Xml.XmlDocument();
            // The raw response is parsed again to recover the label attributes stored in the
            // envelope.
            xdoc.Load(new StringReader(schedulingResult.RawResponse)); // URGH
            // Without an attributes node the defaults are used, so this field is never left null
            // after initialization.
            this._labelAttributes = EndiciaLabelProvider.GetLabelType(xdoc) ?? new LabelImageAttributes();
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Images shorter than 3300 pixels are drawn into an 800 by 550 box, taller ones into
            // 800 by 1100; both are in page units from the margin origin, and the aspect ratio is
            // not kept.
            if (this._label.Height < 3300)
            {
                e.Graphics.DrawImage(this._label, 0, 0, 800, 550);
            }
            else
            {
                e.Graphics.DrawImage(this._label, 0, 0, 800, 1100);
            }
        }

        void IShippingPrintDocument.Print()
        {
            base.Print();
        }
    }

}
