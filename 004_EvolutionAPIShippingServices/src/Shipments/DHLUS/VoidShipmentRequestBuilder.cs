/*
 * Writes a DHL US Void request for one airbill number, with the same credentials layout as the
 * label requests.
 */
using System;
using System.Xml;

namespace Evolution.API.ShippingServices.Shipments.DHLUS
{
	public class VoidShipmentRequestBuilder
	{
		public VoidShipmentRequestBuilder()
		{
		}

        /// <summary>
        /// shippingKey comes before accountNo here, the reverse of the label builders. isDomestic
        /// picks the Shipment or IntlShipment root, but both use version 1.0.
        /// </summary>
        public void BuildRequest(string shippingKey, string accountNo, string airbillNo, bool isDomestic, XmlWriter writer)
		{
			writer.WriteStartElement(isDomestic ? "Shipment" : "IntlShipment");
			writer.WriteAttributeString("action", "Void");
			writer.WriteAttributeString("version", "1.0");

			writer.WriteStartElement("ShippingCredentials");
            writer.WriteElementString("ShippingKey", shippingKey ?? string.Empty);
			writer.WriteElementString("AccountNbr", accountNo ?? string.Empty);
			writer.WriteEndElement();

			writer.WriteStartElement("ShipmentDetail");
            writer.WriteElementString("AirbillNbr", airbillNo ?? string.Empty);
			writer.WriteEndElement();

			writer.WriteEndElement();
		}
	}
}
