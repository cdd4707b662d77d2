using System.Xml;

namespace Evolution.API.ShippingServices.Shipments.UPS
{
    public class ShipmentAcceptRequestBuilder
    {
        /// <summary>
        /// Builds the request.
        /// </summary>
        public void BuildRequest(string shipmentDigest, XmlWriter writer)
        {
            //The 2 steps process below needs to be maintained
            writer.WriteStartElement("ShipmentAcceptRequest");
                // Accept sends only the digest returned by the confirm step, so confirm must run
                // first.
                writer.WriteStartElement("Request");
                    writer.WriteElementString("RequestAction", "ShipAccept");
                writer.WriteEndElement();
                writer.WriteElementString("ShipmentDigest", shipmentDigest);
            writer.WriteEndElement();
        }
    }
}
