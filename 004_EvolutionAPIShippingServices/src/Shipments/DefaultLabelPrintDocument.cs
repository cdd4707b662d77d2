/*
 * Prints one label image on a single page through System.Drawing printing. Initialize must run
 * first: it stores the image, document name, printer, copies and print controller, and sets a flag
 * that OnBeginPrint checks, throwing if it is unset. OnPrintPage then draws the stored image at
 * the page origin. The identity properties return a fixed Guid, name and the Label type. No
 * shipment data is needed, so InitializeShipmentInformation does nothing.
 */
namespace Evolution.API.ShippingServices.Shipments
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;

    using Evolution.API.ShippingServices.ResourceFiles;
    using Evolution.API.ShippingServices.Shipments;

    /// <summary>
    /// 
    /// </summary>
    public class DefaultLabelPrintDocument : PrintDocument, IShippingPrintDocument
    {
        private Image _label;

        /// <summary>
        /// Initializes a new instance of the DefaultLabelPrintDocument class.
        /// </summary>
        public DefaultLabelPrintDocument()
        {   }

        /// <summary>
        /// Occurs just before the System.Drawing.Printing.PrintDocument.Print() method
        /// is called.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Drawing.Printing.PrintEventArgs"/> that contains the event data.</param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Printing without a prior Initialize call throws before any page is produced.
            if (!this._initialized)

                throw new ShipmentPrintableException(ResourceFiles.Shipments.DefaultLabelPrintDocument.Exception_NotInitialized);
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // With OriginAtMargins set in Initialize, point (0,0) is the top-left margin corner.
            // Only one page prints because HasMorePages is left false.
            e.Graphics.DrawImage(this._label, new Point(0, 0)); // automatically re-sizes to ps page size
        }

        public System.Guid DocumentId
        {
            get
            {
                return Default_LabelDocumentId;
            }
        }

        public string ShippingDocumentName
        {
            get
            {
                return ResourceFiles.Shipments.DefaultLabelPrintDocument.DocumentName;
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
        /// The explicit interface method routes to PrintDocument.Print, which raises BeginPrint and
        /// PrintPage.
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            base.Print();
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            this._label = image;
            this.DocumentName = documentName;
            // When no dialog is wanted, a StandardPrintController replaces the document's current
            // controller.
            if (!showPrintingDialog)
            {
                this.PrintController = new StandardPrintController();
            }
            this.PrinterSettings = new PrinterSettings { PrinterName = printer };
            // Copies are set only for counts above one. Convert.ToInt16 throws OverflowException
            // above 32767.
            if (numberOfCopies > 1)
            {
                this.DefaultPageSettings.PrinterSettings.Copies = System.Convert.ToInt16(numberOfCopies);
            }
            this.OriginAtMargins = true;
            _initialized = true;
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            // Prints a single copy.
            this.Initialize(printer, documentName, image, showPrintDialog, 1);
        }

        bool _initialized = false;

        /// <summary>
        /// False tells callers that InitializeShipmentInformation need not be called.
        /// </summary>
        public bool RequiresInitializeShipmentInfo
        {
            get { return false; }
        }

        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
            // do nothing
        }

        /// <summary>
        /// Fixed id returned by DocumentId for this document kind.
        /// </summary>
        public static readonly Guid Default_LabelDocumentId = new Guid("CE4330BD-5CAD-4c20-A3E8-D7EB3CCCA5F4");
    }
}
