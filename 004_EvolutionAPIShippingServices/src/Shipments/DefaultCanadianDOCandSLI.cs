/*
 * Prints a customs declaration of contents followed by a shipper's letter of instruction as
 * monospaced text pages. Initialize sets the printer and marks the document ready.
 * InitializeShipmentInformation stores the shipment, its result and its items. The interface's
 * Print then runs the PrintDocument cycle: OnBeginPrint builds every text line once from the
 * stored shipment and resets the cursor, and OnPrintPage draws lines from that cursor until the
 * page is full. _lines and _nextLine therefore carry state from one page to the next. Printing
 * before Initialize, or with no shipment stored, throws ShipmentPrintableException when printing
 * begins.
 */
namespace Evolution.API.ShippingServices.Shipments
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Text;

    using Caltanex;

    /// <summary>
    /// The export papers that UPS, FedEx and Endicia offer for shipments that leave Canada: a
    /// declaration of the contents (DOC) and the shipper's letter of instruction (SLI), printed as
    /// plain text pages from the shipment, its result and its items.
    /// </summary>
    public class DefaultCanadianDOCandSLI : PrintDocument, IShippingPrintDocument
    {
        /// <summary>
        /// Fixed id of this document; the printer chosen for it is stored under this id.
        /// </summary>
        public static readonly Guid DefaultCanadianDOCandSLIDocumentId = new Guid("{9C31D7E4-5B2A-4F68-8E0D-C47A19B3F26E}");

        /// <summary>
        /// These are stored by InitializeShipmentInformation and read only when the text is built
        /// at the start of printing, so they must be set before Print is called.
        /// </summary>
        private ShipmentInformation _shipment;
        private ShipmentResult _result;
        private ShipmentItems _items;
        /// <summary>
        /// _lines holds the whole document's text, built in OnBeginPrint; _nextLine is the index of
        /// the first line not yet drawn and moves forward across OnPrintPage calls.
        /// </summary>
        private string[] _lines;
        private int _nextLine;
        /// <summary>
        /// Set only by Initialize; OnBeginPrint refuses to print while it is false.
        /// </summary>
        private bool _initialized = false;

        public Guid DocumentId
        {
            get { return DefaultCanadianDOCandSLIDocumentId; }
        }

        public string ShippingDocumentName
        {
            get { return "Canadian Declaration of Contents and Shipper's Letter of Instruction"; }
        }

        public ShippingDocumentType DocumentType
        {
            get { return ShippingDocumentType.Document; }
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintingDialog, int numberOfCopies)
        {
            DocumentName = documentName;
            // When no dialog is wanted, a StandardPrintController is set, which prints without
            // showing a status window.
            if (!showPrintingDialog)
            {
                PrintController = new StandardPrintController();
            }
            PrinterSettings = new PrinterSettings { PrinterName = printer };
            // A count of 1 or less leaves the copies as the new settings have them. The count is
            // set after PrinterSettings is replaced, so it lands on the settings used for
            // printing; Convert.ToInt16 throws OverflowException above 32767.
            if (numberOfCopies > 1)
            {
                DefaultPageSettings.PrinterSettings.Copies = Convert.ToInt16(numberOfCopies);
            }
            _initialized = true;
        }

        public void Initialize(string printer, string documentName, Image image, bool showPrintDialog)
        {
            // Prints one copy.
            Initialize(printer, documentName, image, showPrintDialog, 1);
        }

        /// <summary>
        /// The pages are written from the shipment, so it must be handed in before printing.
        /// </summary>
        public bool RequiresInitializeShipmentInfo
        {
            get { return true; }
        }

        public void InitializeShipmentInformation(ShipmentInformation shipmentInfo, ShipmentResult schedulingResult, ShipmentItems items)
        {
            _shipment = shipmentInfo;
            _result = schedulingResult;
            // Items passed in take precedence; with none, the shipment's own item list is used,
            // and with no shipment either the list stays null and the item table prints empty.
            _items = items ?? (shipmentInfo == null ? null : shipmentInfo.ShipmentItems);
        }

        /// <summary>
        /// The interface's Print starts the PrintDocument cycle, which calls OnBeginPrint and then
        /// OnPrintPage until no pages remain.
        /// </summary>
        void IShippingPrintDocument.Print()
        {
            Print();
        }

        /// <summary>
        /// The text of both papers, one printed line per entry: the declaration of contents first,
        /// then the letter of instruction.
        /// </summary>
        private string[] BuildText()
        {
            // The shipment is checked here, when printing begins, not when it is handed in; a
            // missing result only blanks the reference number.
            if (_shipment == null) throw new ShipmentPrintableException(ResourceFiles.Common.Exception_ShipmentInformationIsNull);
            StringBuilder sb = new StringBuilder();
            string reference = _result == null ? string.Empty : _result.ReferenceNo;
            string exporter = Party(_shipment.SenderCompanyName, _shipment.SenderName, _shipment.SenderAddress, _shipment.SenderPhone);
            string consignee = Party(_shipment.ReceiverName, _shipment.AttentionToName, _shipment.ReceiverAddress, _shipment.ReceiverPhone);

            sb.AppendLine("DECLARATION OF CONTENTS");
            sb.AppendLine("Order No: " + _shipment.OrderNo + "    Ship Date: " + _shipment.ShipmentDate.ToString("yyyy-MM-dd") + "    Reference No: " + reference);
            sb.AppendLine();
            sb.AppendLine("Exporter:");
            sb.AppendLine(exporter);
            sb.AppendLine("Consignee:");
            sb.AppendLine(consignee);
            sb.AppendLine("Qty | Description | Country of Origin | HS Code | Unit Value | Value");
            // total sums quantity times unit value over all rows and is printed under the table
            // and again in the letter. A row counts as quantity 1 when no quantity column is
            // defined and as value 0 when no unit value column is defined. Example: quantity 2.50
            // and unit value 12 print as "2.5 | ... | 12.00 | 30.00" and add 30 to the total.
            decimal total = 0;
            if (_items != null && _items.Items != null)
            {
                foreach (DataRow row in _items.Items.Rows)
                {
                    decimal qty = _items.QuantityColumnDefined ? ConvertEx.ToDecimal(row[_items.QuantityColumnName]) : 1;
                    decimal unit = _items.UnitValueColumnDefined ? ConvertEx.ToDecimal(row[_items.UnitValueColumnName]) : 0;
                    total += qty * unit;
                    sb.AppendLine(string.Join(" | ", new[] {
                        qty.ToString("0.##"),
                        _items.DescriptionColumnDefined ? ConvertEx.ToStringEx(row[_items.DescriptionColumnName]) : string.Empty,
                        _items.CountryOfOriginColumnDefined ? ConvertEx.ToStringEx(row[_items.CountryOfOriginColumnName]) : string.Empty,
                        _items.CustomsCommodityCodeColumnDefined ? ConvertEx.ToStringEx(row[_items.CustomsCommodityCodeNumberColumnName]) : string.Empty,
                        unit.ToString("F2"),
                        (qty * unit).ToString("F2") }));
                }
            }
            sb.AppendLine("Total Value: " + total.ToString("F2"));
            sb.AppendLine();
            sb.AppendLine("SHIPPER'S LETTER OF INSTRUCTION");
            sb.AppendLine("The exporter named below authorizes the carrier to act as forwarding agent for export control and customs purposes for this shipment.");
            sb.AppendLine("Exporter:");
            sb.AppendLine(exporter);
            sb.AppendLine("Ultimate Consignee:");
            sb.AppendLine(consignee);
            sb.AppendLine("Reference No: " + reference + "    Service: " + (_shipment.ServiceTypeConfiguration == null ? string.Empty : _shipment.ServiceTypeConfiguration.ServiceTypeName));
            sb.AppendLine("Packages: " + _shipment.PackageCount + "    Total Value: " + total.ToString("F2"));
            sb.AppendLine("Shipper Identification No: " + _shipment.ShipperIdentificationNumber);
            sb.AppendLine("Internal Transaction No: " + _shipment.CustomsInternalTransactionNumber);
            sb.AppendLine("Customs Broker: " + _shipment.CustomsBrokerName);
            sb.AppendLine();
            sb.AppendLine("Signature: ______________________________    Date: ______________");
            // AppendLine ends lines with Environment.NewLine, and each party block holds several
            // lines. Folding CRLF to LF and splitting on LF gives one entry per printed line, with
            // an empty last entry from the final line break.
            return sb.ToString().Replace("\r\n", "\n").Split('\n');
        }

        /// <summary>
        /// Builds a two-space-indented block of name, contact, two address lines and phone,
        /// skipping empty parts. The phone gets no line break and TrimEnd drops any trailing one,
        /// so the caller's AppendLine adds no blank line; with every part empty the result is empty
        /// and prints as a blank line.
        /// </summary>
        private static string Party(string name, string contact, Evolution.API.Design.Address address, string phone)
        {
            StringBuilder sb = new StringBuilder();
            if (!Validation.Empty(name)) sb.AppendLine("  " + name);
            if (!Validation.Empty(contact)) sb.AppendLine("  " + contact);
            if (address != null)
            {
                sb.AppendLine("  " + address.Street + (Validation.Empty(address.Street2) ? string.Empty : ", " + address.Street2));
                sb.AppendLine("  " + address.City + ", " + address.State + " " + address.PostalCode + "  " + address.Country);
            }
            if (!Validation.Empty(phone)) sb.Append("  Phone: " + phone);
            return sb.ToString().TrimEnd();
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // The text is built once per print job, so later pages reuse it, and printing restarts
            // at the first line; an exception while building ends the job before any page is
            // drawn.
            if (!_initialized) throw new ShipmentPrintableException(ResourceFiles.Common.Exception_PrintDocumentNotInitialized);
            _lines = BuildText();
            _nextLine = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            {
                // Lines are drawn top-down inside the margins in a 9-point monospace font, which
                // is created and disposed on each page.
                float y = e.MarginBounds.Top;
                float lineHeight = font.GetHeight(e.Graphics);
                RectangleF bounds = e.MarginBounds;
                // A line is started only while one font line still fits above the bottom margin. A
                // line wider than the margin wraps, and y moves by the larger of the font height
                // and the wrapped height; example: with a 14-unit font height, a line wrapping to
                // two rows of 28 moves y by 28.
                while (_nextLine < _lines.Length && y + lineHeight <= bounds.Bottom)
                {
                    SizeF size = e.Graphics.MeasureString(_lines[_nextLine], font, (int)bounds.Width);
                    e.Graphics.DrawString(_lines[_nextLine], font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, size.Height));
                    y += Math.Max(lineHeight, size.Height);
                    _nextLine++;
                }
            }
            // Asks for another page while lines remain; the next call continues from _nextLine.
            e.HasMorePages = _nextLine < _lines.Length;
        }
    }
}
