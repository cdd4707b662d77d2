/*
 * Fetches a shipment's label documents from the carrier's document web service and opens each
 * completed one by its URL through the shell, instead of printing locally.
 * InitializeShipmentInformation must be called before Print, because the stored ShipmentResult
 * supplies the ReferenceNo that is sent as the PIN. Service errors, an empty document list, and
 * documents that are incomplete or cannot be opened all surface as a ShipmentPrintableException.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.Purolator;

namespace Evolution.API.ShippingServices.Shipments.Purolator
{
    using Evolution.API.ShippingServices.Purolator.ShippingDocumentsService_v1;

    public class PDFShippingLabelPrintDocument : IShippingPrintDocument
    {
        public static readonly Guid DocumentIdentifier = new Guid("{99F5424B-CBDE-4dc4-9980-16F283E21911}");

        private readonly PurolatorShippingService _shippingService;

        private string _printer = string.Empty;
        private string _documentName = string.Empty;
        private ShipmentResult _result = null;

        /// <summary>
        /// The shipping service supplies the document web service client that Print creates on each
        /// call.
        /// </summary>
        public PDFShippingLabelPrintDocument(PurolatorShippingService shippingService)
        {
            this._shippingService = shippingService;
        }

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return DocumentIdentifier; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.PurolatorShippingService.PDFShippingLabelPrintDocument_DocumentName; }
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
            this._printer = printer;
            this._documentName = documentName;
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            Initialize(printer, documentName, image, showPrintDialog, 1);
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
            this._result = schedulingResult;
        }

        /// <summary>
        /// The web service is called on every Print, so each call fetches the documents again. Two
        /// completed documents mean two shell launches.
        /// </summary>
        public void Print()
        {
            ShippingDocumentsService docServ = this._shippingService.CreateShippingDocumentsService();

            GetDocumentsRequestContainer request = new GetDocumentsRequestContainer();
            // The request asks for a single PIN, so the criteria array holds exactly one element.
            request.DocumentCriterium = new DocumentCriteria[1];
            request.DocumentCriterium[0] = new DocumentCriteria();
            request.DocumentCriterium[0].PIN = new PIN();
            request.DocumentCriterium[0].PIN.Value = this._result.ReferenceNo;
                        
            // Service-level errors are checked before documents. A response that carries both
            // errors and documents throws without opening anything.
            GetDocumentsResponseContainer result = docServ.GetDocuments(request);

            // Every service error becomes one line with its code, and the lines are joined into a
            // single exception message.
            if (result.ResponseInformation.Errors != null && result.ResponseInformation.Errors.Length > 0)
            {
                StringBuilder errorMessage = new StringBuilder();

                errorMessage.AppendLine("There were errors when trying to retrieve the documents/labels for the shipment:");
                foreach (Error error in result.ResponseInformation.Errors)
                {
                    errorMessage.AppendLine(error.Description + " [code: " + error.Code + "]");
                }

                throw new ShipmentPrintableException(errorMessage.ToString());
            }

            // An error-free response with no documents still throws, and the message includes the
            // reference number.
            if (result.Documents == null || result.Documents.Length == 0)
            {
                throw new ShipmentPrintableException("No documents were returned by the Document Service for reference no:" + this._result.ReferenceNo);
            }

            // Problems with individual documents are collected instead of thrown at once, so every
            // completed document is still opened before the combined message is raised.
            StringBuilder errorsFound = new StringBuilder();

            foreach (Document document in result.Documents)
            {
                foreach (DocumentDetail data in document.DocumentDetails)
                {
                    // Only details with status Completed are opened. Any other status adds a line
                    // that names the description, status and PIN.
                    if (data.DocumentStatus == DocumentStatus.Completed)
                    {
                        try
                        {
                            // The URL is handed to the shell, which opens it with the handler
                            // registered for that kind of address. A failure here is recorded and
                            // the loop continues.
                            Process.Start(new ProcessStartInfo(data.URL) { UseShellExecute = true, Verb = "open" });
                        }
                        catch (Exception ex)
                        {
                            errorsFound.AppendLine("Error opening document: " + data.Description + "; PIN:" + document.PIN + "; Error Message: " + ex.Message);
                        }
                    }
                    else
                    {
                        string error = "Error getting document:" + data.Description + "; Document Status:" + data.DocumentStatus + "; PIN:" + document.PIN;
                        errorsFound.AppendLine(error);
                    }
                }
            }

            // Throws when at least one detail failed, even if others opened. For example, with two
            // details where only the first is Completed, the first is opened and the exception has
            // one line for the second.
            if (!Validation.Empty(errorsFound.ToString()))
            {
                throw new ShipmentPrintableException(errorsFound.ToString());
            }


        }
        #endregion
    }
}
