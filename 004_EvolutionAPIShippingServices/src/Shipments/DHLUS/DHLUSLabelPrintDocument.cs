using System;

namespace Evolution.API.ShippingServices.Shipments.DHLUS
{
	/// <summary>
	/// Prints a DHL label image that DHLUSLabelProvider decoded from the shipment response; the
	/// printing itself is the default label document's, under the DHL label's own id and name.
	/// </summary>
	public class DHLUSLabelPrintDocument : DefaultLabelPrintDocument, IShippingPrintDocument
	{
		/// <summary>
		/// Fixed id of the DHL label document; the printer chosen for it is stored under this id.
		/// </summary>
		public static readonly Guid LabelDocumentId = new Guid("{5E2F8A61-0C4B-4D7E-B3A9-7F1D26C84E05}");

		public new Guid DocumentId
		{
			get { return LabelDocumentId; }
		}

		public new string ShippingDocumentName
		{
			get { return ResourceFiles.DHLShippingService.LabelPrintDocument_DocumentName; }
		}
	}
}
