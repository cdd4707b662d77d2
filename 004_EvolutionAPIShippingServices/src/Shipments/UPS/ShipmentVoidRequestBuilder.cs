/*
 * Writes a UPS void request to the given XmlWriter: the Void action header, then an
 * ExpandedVoidShipment holding the shipment identification number and one TrackingNumber per array
 * entry, in array order.
 */
using System;
using System.Xml;
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments.UPS
{
    public class ShipmentVoidRequestBuilder
    {
        /// <summary>
        /// Builds the request.
        /// </summary>
        public void BuildRequest(string shipmentIdentifierNumber, string[] trackingNumbers, XmlWriter writer)
        {
            writer.WriteStartElement("VoidShipmentRequest");
            writer.WriteStartElement("Request");
            writer.WriteElementString("RequestAction", "Void");
            writer.WriteEndElement();
            writer.WriteStartElement("ExpandedVoidShipment");
            writer.WriteElementString("ShipmentIdentificationNumber", shipmentIdentifierNumber);
            // A null or empty array writes no TrackingNumber elements, leaving only the shipment
            // identification number.
            if (!Validation.Null(trackingNumbers) && trackingNumbers.Length > 0)
            {
                foreach (string trackingNumber in trackingNumbers)
                {
                    writer.WriteElementString("TrackingNumber", trackingNumber);
                }
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
