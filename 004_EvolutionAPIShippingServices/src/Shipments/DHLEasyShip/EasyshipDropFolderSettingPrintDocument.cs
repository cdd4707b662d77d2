using System;
using System.Drawing;

namespace Evolution.API.ShippingServices.Shipments.DHLEasyShip
{
    /// <summary>
    /// Makes it possible to select the EasyShip drop folder as a "printer": the printer name stored
    /// for this document is the folder DHLEasyShip_v52_AutoTransfer_ShippingService writes its
    /// request files to. Nothing is printed.
    /// </summary>
    public class EasyshipDropFolderSettingPrintDocument : IShippingPrintDocument
    {
        /// <summary>
        /// The document id is fixed so a saved drop-folder selection can be matched to this entry;
        /// changing it breaks existing selections.
        /// </summary>
        internal static readonly Guid documentId = new Guid("6B0E5C2A-3F7D-4E41-9A8B-2D5C71E04F93");

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return documentId; }
        }

        public string ShippingDocumentName
        {
            // The name doubles as the on-screen hint for the folder path format, so the doubled
            // backslashes produce a UNC path example.
            get { return "Specific Drop Folder Address (e.g.: \\\\<computer name>\\shared name or <drive letter>:\\Path\\To\\Dropfolder\\ )"; }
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

        /// <summary>
        /// Left empty because nothing is printed; the drop folder is only a selectable target.
        /// </summary>
        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
        }

        /// <summary>
        /// Initializes the specified printer.
        /// </summary>
        /// <remarks>The number of copies is not used when printing to a virtual EasyShip drop folder</remarks>
        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
        }

        /// <summary>
        /// Gets a value indicating whether this document requires retrieving shipment information.
        /// </summary>
        /// <value>
        /// <c>true</c> if shipment information is required; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresInitializeShipmentInfo
        {
            get
            {
                // No shipment data is needed since this document never renders anything.
                return false;
            }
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
        /// Does nothing, so choosing this entry never sends a job to an installed printer.
        /// </summary>
        public void Print()
        {
        }

        #endregion
    }
}
