/*
 * Stores, for each shipping service, the printer to use for each of its printable documents, and
 * converts those choices to and from an XML document. The outer collection keys ShippingService
 * objects by ServiceId, and each ShippingService keys its PrintDocumentSetting objects by
 * DocumentId, so there is at most one entry per key. SerializeToXmlDocument writes
 * ShippingServices/ShippingService/Printing/Document elements, and DeserializeFromXmlDocument
 * reads that same shape back through AddService and SetPrinterSetting. FindPrinter and
 * FindPrintDocumentSetting then look a setting up by service id and document id together.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Design;

namespace Evolution.API.ShippingServices.Shipments
{
    public class PrintSettingsCollection
    {
        /// <summary>
        /// Holds one service's per-document print settings; the dictionary key is taken from each
        /// setting's DocumentId when the setting is added.
        /// </summary>
        public class ShippingService
        {
            public ShippingService(Guid serviceId, string typeName)
            {
                _serviceId = serviceId;
                _typeName = typeName;
                _printerSettings = new Dictionary<Guid, PrintDocumentSetting>();
            }
            public Guid ServiceId
            {
                get { return _serviceId; }
            }
            public string TypeName
            {
                get { return _typeName; }
            }
            /// <summary>
            /// Builds a new list from the dictionary values on every call, so the returned
            /// collection is a snapshot and does not show settings added or removed later.
            /// </summary>
            public System.Collections.ObjectModel.ReadOnlyCollection<PrintDocumentSetting> PrintDocumentSettings
            {
                get { return new System.Collections.ObjectModel.ReadOnlyCollection<PrintDocumentSetting>(new List<PrintDocumentSetting>(_printerSettings.Values)); }
            }
            /// <summary>
            /// A setting whose DocumentId is already present replaces the old one, so the last
            /// setting added for a document wins.
            /// </summary>
            public void SetPrinterSetting(PrintDocumentSetting setting)
            {
                if (_printerSettings.ContainsKey(setting.DocumentId))
                {
                    _printerSettings[setting.DocumentId] = setting;
                }
                else
                {
                    _printerSettings.Add(setting.DocumentId, setting);
                }
            }
            public void RemovePrinterSetting(PrintDocumentSetting setting)
            {
                RemovePrinterSetting(setting.DocumentId);
            }
            /// <summary>
            /// Removing a document id that is not present does nothing.
            /// </summary>
            public void RemovePrinterSetting(Guid documentId)
            {
                if (_printerSettings.ContainsKey(documentId))
                {
                    _printerSettings.Remove(documentId);
                }
            }
            /// <summary>
            /// Returns null when no setting exists for the document, because TryGetValue leaves the
            /// out value at its default.
            /// </summary>
            public PrintDocumentSetting FindSetting(Guid documentId)
            {
                PrintDocumentSetting setting = null;

                _printerSettings.TryGetValue(documentId, out setting);

                return setting;
            }

            private Guid _serviceId;
            private Dictionary<Guid, PrintDocumentSetting> _printerSettings;
            private string _typeName = string.Empty;
        }

        /// <summary>
        /// DocumentId can be changed after the setting is added to a ShippingService, but the
        /// dictionary key stays the old id, so FindSetting still finds it only under that old id.
        /// </summary>
        public class PrintDocumentSetting
        {
            public PrintDocumentSetting(Guid documentId, string printerName)
            {
                _documentId = documentId;
                _printerName = printerName;
                // Without an explicit flag the print dialog is shown, which matches the default
                // used when the showDialog attribute is absent in the XML.
                _showPrintDialog = true;
            }
            public PrintDocumentSetting(Guid documentId, string printerName, bool showPrintDialog)
            {
                _documentId = documentId;
                _printerName = printerName;
                _showPrintDialog = showPrintDialog;
            }
            public Guid DocumentId
            {
                get { return _documentId; }
                set { _documentId = value; }
            }
            public string PrinterName
            {
                get { return _printerName; }
                set { _printerName = value; }
            }
            public bool ShowPrintDialog
            {
                get { return _showPrintDialog; }
                set { _showPrintDialog = value; }
            }

            private Guid _documentId;
            private string _printerName;
            private bool _showPrintDialog;
        }

        public const string PrintSettingsConfigKey = "ShippingPrintSettings";

        public PrintSettingsCollection()
        {
            _services = new Dictionary<Guid, ShippingService>();
        }

        public Dictionary<Guid, ShippingService> ShippingServices
        {
            get { return _services; }
        }

        /// <summary>
        /// An existing service with the same ServiceId is replaced as a whole, and its previous
        /// document settings are dropped, not merged.
        /// </summary>
        public void AddService(ShippingService service)
        {
            if (_services.ContainsKey(service.ServiceId))
            {
                _services[service.ServiceId] = service;
            }
            else
            {
                _services.Add(service.ServiceId, service);
            }
        }

        public XmlDocument SerializeToXmlDocument()
        {
            XmlDocument doc = new XmlDocument();

            doc.CreateXmlDeclaration("1.0", null, null);


            XmlElement rootElement = doc.CreateElement("ShippingServices");
            rootElement.SetAttribute("version", "1.0");
            doc.AppendChild(rootElement);

            foreach (ShippingService service in _services.Values)
            {
                XmlElement serviceElement = doc.CreateElement("ShippingService");
                serviceElement.SetAttribute("serviceId", service.ServiceId.ToString());
                serviceElement.SetAttribute("type", service.TypeName);
                rootElement.AppendChild(serviceElement);
                
                XmlElement printableElement = doc.CreateElement("Printing");
                serviceElement.AppendChild(printableElement);

                foreach (PrintDocumentSetting pSetting in service.PrintDocumentSettings)
                {
                    XmlElement docElement = doc.CreateElement("Document");
                    docElement.SetAttribute("id", pSetting.DocumentId.ToString());
                    docElement.SetAttribute("printer", pSetting.PrinterName);
                    // bool.ToString writes "True" or "False", so a setting round-trips as that
                    // text.
                    docElement.SetAttribute("showDialog", pSetting.ShowPrintDialog.ToString());
                    printableElement.AppendChild(docElement);
                }
            }

            return doc;
        }

        public void DeserializeFromXmlDocument(System.Xml.XmlDocument doc)
        {
            // The "//" path matches ShippingService elements at any depth. Existing entries are
            // not cleared first, so loaded services are added to the current ones and replace any
            // with the same id.
            XmlNodeList serviceNodes = doc.SelectNodes("//ShippingService");
            foreach (XmlNode serviceNode in serviceNodes)
            {
                // A missing attribute or bad Guid text throws inside this block, and the empty
                // catch then skips this entire service, including all of its documents, while
                // later services still load.
                try
                {
                    // new Guid(string) throws FormatException on malformed text, and a missing
                    // attribute gives a null reference before Value is read.
                    ShippingService srv = new ShippingService(new Guid(serviceNode.Attributes["serviceId"].Value), serviceNode.Attributes["type"].Value);

                    XmlNodeList printingNodes = serviceNode.SelectNodes("Printing/Document");
                    foreach (XmlNode printingNode in printingNodes)
                    {
                        PrintDocumentSetting psetting = new PrintDocumentSetting(new Guid(printingNode.Attributes["id"].Value), printingNode.Attributes["printer"].Value);
                        // Early implementations did not save the value, so we should use the value when present, but default to the value True.
                        psetting.ShowPrintDialog = ConvertEx.ToBool(XMLEx.AttributeValue(printingNode, "showDialog", bool.TrueString));
                        srv.SetPrinterSetting(psetting);
                    }
                    AddService(srv);
                }
                catch { }
            }
        }

        /// <summary>
        /// Retrieves the name of the printer to use to print the specified document for the specified shipping service.
        /// </summary>
        public string FindPrinter(Guid shippingServiceId, Guid documentId)
        {
            // Returns an empty string both when the service is unknown and when it has no setting
            // for the document, so callers cannot tell these cases apart.
            if (_services.ContainsKey(shippingServiceId))
            {
                PrintDocumentSetting setting = _services[shippingServiceId].FindSetting(documentId);
                if (!Validation.Null(setting))
                {
                    return setting.PrinterName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves the print document setting.
        /// </summary>
        public PrintDocumentSetting FindPrintDocumentSetting(Guid shippingServiceId, Guid documentId)
        {
            // Returns null when either the service or the document setting is missing.
            if (_services.ContainsKey(shippingServiceId))
            {
                return _services[shippingServiceId].FindSetting(documentId);
            }

            return null;
        }

        private Dictionary<Guid, ShippingService> _services;
    }
}
