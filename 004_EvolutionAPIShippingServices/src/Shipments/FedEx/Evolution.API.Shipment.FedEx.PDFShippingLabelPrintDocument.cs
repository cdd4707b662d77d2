/*
 * Saves the label PDF embedded in a stored shipment response to a file and opens it with the
 * shell's handler for PDFs, instead of sending it to a printer. Initialize keeps the printer
 * string, which GetFilePath uses only as a possible output folder. InitializeShipmentInformation
 * keeps the ShipmentResult whose RawResponse Print reads. RequiresInitializeShipmentInfo returns
 * true, which tells callers that this second call must come before Print.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;


namespace Evolution.API.ShippingServices.Shipments.FedEx
{
    public class PDFShippingLabelPrintDocument : IShippingPrintDocument
    {
        public static readonly Guid DocumentIdentifier = new Guid("{2858CD5D-338A-421e-9319-3E450CB98C2E}");

        /// <summary>
        /// Printer name from Initialize. GetFilePath treats it as the target folder when a
        /// directory with that name exists.
        /// </summary>
        private string _printer = string.Empty;
        private string _documentName = string.Empty;
        private ShipmentResult _result = null;

        #region IShippingPrintDocument Members

        public Guid DocumentId
        {
            get { return DocumentIdentifier; }
        }

        public string ShippingDocumentName
        {
            get { return ResourceFiles.FedExShippingService.PDFShippingLabelPrintDocument_DocumentName; }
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
        /// Returns quietly, without error, when no result was stored, the raw response is empty, or
        /// the response yields no label bytes.
        /// </summary>
        public void Print()
        {
            if (Validation.Null(this._result) || Validation.Empty(this._result.RawResponse))
                return;

            XmlDocument response = new XmlDocument();
            // The raw response must be well-formed XML, since XmlDocument.Load throws out of Print
            // otherwise.
            response.Load(new StringReader(this._result.RawResponse));

            byte[] imgBytes = FedExLabelProvider_v5.GetImageAsByteArray(response);

            if (Validation.Null(imgBytes) || imgBytes.Length == 0)
                return;

            string filePath = GetFilePath();

            // FileMode.Create overwrites any file at the path. The using block writes the bytes
            // and releases the handle before the shell is asked to open the file.
            using (FileStream stream = new FileStream(filePath, FileMode.Create))
            {
                stream.Write(imgBytes, 0, imgBytes.Length);
                stream.Flush();
                stream.Close();
            }

            // UseShellExecute with the open verb hands the path to whatever application is
            // registered for the .pdf extension.
            Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true, Verb = "open" });
        }

        /// <summary>
        /// The default is the temp file name with its extension changed to pdf. When the printer
        /// setting names an existing directory, a fresh temp-based name is placed in that folder
        /// instead, for example C:\Labels plus the temp name plus .pdf. If a file already exists at
        /// the chosen path, the method starts over recursively with new temp names. Any exception
        /// in these checks keeps whichever path was chosen last.
        /// </summary>
        private string GetFilePath()
        {
            string filePath = Path.ChangeExtension(Path.GetTempFileName(), "pdf");

            try
            {
                if (Directory.Exists(this._printer))
                {
                    filePath = Path.Combine(this._printer, Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".pdf");
                }

                if (File.Exists(filePath))
                {
                    filePath = GetFilePath();
                }
            }
            catch
            {
            }

            return filePath;
        }
        #endregion
    }
}
