/*
 * Prints the shipping labels and documents a shipping service produces, sending each one to the
 * printer configured for that service instance and document. The constructor loads the print
 * settings once from application configuration. Each print call then looks up a setting by the
 * service's InstanceId and the item's DocumentId. It sets up the print document with the printer
 * and a job title made from the service name and document name, passes shipment details when the
 * document asks for them, and prints. The throwErrors flag decides whether failures are wrapped in
 * ShipmentPrintableException or skipped.
 */
using System;
using System.Drawing.Printing;
using Caltanex;
using Evolution.API.Design;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Evolution.API.ShippingServices.Shipments
{
	public class ShipmentPrintManager
	{
		private bool _throwErrors = false;
		private PrintSettingsCollection _printerSettings = null;

		public ShipmentPrintManager(bool throwErrors)
		{
			_throwErrors = throwErrors;

			_printerSettings = new PrintSettingsCollection();

			try
			{
				XmlDocument document = new XmlDocument();
				// Clearing the resolver keeps the XML loader from fetching external DTDs or
				// entities referenced by the settings document.
				document.XmlResolver = null;
				MemoryStream stream = ApplicationSettings.Settings.LoadStream(Evolution.API.Design.ConfigLocation.Application, "ShippingPrintSettings");
				// When no settings are stored, the collection is left as newly constructed.
				if (stream != null)
				{
					document.Load(stream);

					_printerSettings.DeserializeFromXmlDocument(document);
				}
			}
			catch (Exception ex)
			{
				// Without throwErrors, a load failure is dropped and the manager goes on with the
				// settings collection as it stands.
				if (throwErrors)
				{
					throw new ShipmentPrintableException("Error loading printer settings from configuration file.", ex);
				}
			}
		}

		public void PrintLabels(IShippingPrintablesService shippingService, ShippingLabel[] labels)
		{
			if (Validation.Null(labels) || labels.Length == 0 || Validation.Null(shippingService)) return;
			// Prints without shipment details, so documents that need shipment information receive
			// nulls.
			PrintLabels(shippingService, labels, null, null, null);
		}

		public void PrintLabels(IShippingPrintablesService shippingService, ShippingLabel[] labels, bool showPrintDialog)
		{
			// Forwards to the two-argument overload.
			PrintLabels(shippingService, labels);
			return;
		}

		public void PrintLabels(IShippingPrintablesService shippingService, ShippingLabel[] labels, ShipmentInformation shipmentInfo, ShipmentResult shipmentResult, ShipmentItems items)
		{
			if (Validation.Null(labels) || labels.Length == 0 || Validation.Null(shippingService)) return;

			foreach (ShippingLabel label in labels)
			{
				try
				{
					if (!Validation.Null(label.PrintDocument))
					{
						PrintSettingsCollection.PrintDocumentSetting setting = FindPrintDocumentSetting(shippingService.InstanceId, label.PrintDocument.DocumentId);

						// A label prints if it needs no printer settings or a setting names a
						// printer; a label that needs settings but has no configured printer is
						// skipped without error.
						if (label.DoesNotRequirePrinterSettings || (setting != null && !Validation.Empty(setting.PrinterName)))
						{
							if (setting != null && !Validation.Empty(setting.PrinterName))
							{ // the label requires a printer setting, if one doesnt exist, skip the print operation.
								label.PrintDocument.Initialize(
									setting.PrinterName, 
									string.Format("{0} {1}", shippingService.Name, label.PrintDocument.ShippingDocumentName),
									label.Image, 
									setting.ShowPrintDialog, 
									label.NumberOfCopies);
							}


							// Shipment details go only to documents that ask for them, after the
							// printer has been set up.
							if (label.PrintDocument.RequiresInitializeShipmentInfo)
							{
								label.PrintDocument.InitializeShipmentInformation(shipmentInfo, shipmentResult, items);
							}
							label.PrintDocument.Print();
						}
					}
				}
				catch (Exception ex)
				{
					// Rethrowing ends the loop, so labels after the failing one are not printed;
					// without throwErrors the error is dropped and the next label is tried.
					if (_throwErrors)
					{
						throw new ShipmentPrintableException("Error printing label.", ex);
					}
				}
			}
		}

		public void PrintDocuments(IShippingPrintablesService shippingService, ShipmentInformation shipmentInfo, ShipmentResult shipmentResult, ShipmentItems items, IShippingPrintDocument[] documents)
		{
			if (Validation.Null(documents) || documents.Length == 0 || Validation.Null(shippingService)) return;

			foreach (IShippingPrintDocument document in documents)
			{
				try
				{
					PrintSettingsCollection.PrintDocumentSetting setting = FindPrintDocumentSetting(shippingService.InstanceId, document.DocumentId);
					// Unlike labels, documents cannot skip the printer check: a document with no
					// configured printer name is not printed. No image or copy count is passed to
					// Initialize.
					if (setting != null && !Validation.Empty(setting.PrinterName))
					{
						document.Initialize(
							setting.PrinterName, 
							string.Format("{0} {1}", shippingService.Name, document.ShippingDocumentName),
							null, 
							setting.ShowPrintDialog);
						if (document.RequiresInitializeShipmentInfo)
						{
							document.InitializeShipmentInformation(shipmentInfo, shipmentResult, items);
						}
						document.Print();
					}
				}
				catch (Exception ex)
				{
					if (_throwErrors) throw new ShipmentPrintableException("Error printing shipping document.", ex);
				}
			}
		}

		public PrintSettingsCollection.PrintDocumentSetting FindPrintDocumentSetting(Guid shippingServiceInstanceId, Guid documentId)
		{
			return _printerSettings.FindPrintDocumentSetting(shippingServiceInstanceId,documentId);
		}
	}
}
