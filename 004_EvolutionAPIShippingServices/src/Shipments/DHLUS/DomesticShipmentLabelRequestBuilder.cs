/*
 * Writes the XML body of a DHL US domestic GenerateLabel request (version 1.0) into a
 * caller-supplied XmlWriter, opening and closing its own Shipment root so the caller controls the
 * document around it. Only the first package is read for type, contents and dimensions, while
 * weight comes from the whole shipment. The service code string is split into a base service and
 * special services. Sender and receiver blocks follow, with free-text receiver fields wrapped in
 * CDATA, and the label image type comes last.
 */
using System;
using Caltanex;
using Caltanex.Text;
using Evolution.API.ShippingServices;
using System.Xml;

namespace Evolution.API.ShippingServices.Shipments.DHLUS
{
	public class DomesticShipmentLabelRequestBuilder
	{
		/// <summary>
		/// shipment.Packages must hold at least one package and ServiceTypeCode must be at least
		/// one character long, since both are indexed without checks.
		/// </summary>
		public void BuildRequest(string accountNo, string shippingKey, ShipmentInformation shipment, string imageType, XmlWriter writer)
		{
			writer.WriteStartElement("Shipment");
			writer.WriteAttributeString("action", "GenerateLabel");
			writer.WriteAttributeString("version", "1.0");
					
			writer.WriteStartElement("ShippingCredentials");
			writer.WriteElementString("ShippingKey", shippingKey ?? string.Empty);
			writer.WriteElementString("AccountNbr", accountNo ?? string.Empty);
			writer.WriteEndElement();

			writer.WriteStartElement("ShipmentDetail");
			writer.WriteElementString("ShipDate", shipment.ShipmentDate.ToString("yyyy-MM-dd"));

			//Only the first character of the service code is the service, the remaining characters are special services
			writer.WriteStartElement("Service");
			// Example: a ServiceTypeCode of "XY" writes Service Code "X" here and SpecialService
			// Code "Y" below; a code of "X" writes no SpecialServices element.
			writer.WriteElementString("Code", shipment.ServiceTypeConfiguration.ServiceTypeCode.Substring(0, 1));
			writer.WriteEndElement();

			writer.WriteStartElement("ShipmentType");
			// An empty package type code falls back to "P".
			if (Validation.Empty(shipment.Packages[0].PackageTypeCode))
			{
				writer.WriteElementString("Code", "P");
			}
			else
			{
				writer.WriteElementString("Code", shipment.Packages[0].PackageTypeCode);
			}
			writer.WriteEndElement();

			// Total weight in kilograms is formatted with no decimals, so 2.4 kg is sent as "2".
			writer.WriteElementString("Weight", shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Kilograms).ToString("F0"));

            //Contents - domestic label does not allow them
            if(!Validation.Empty(shipment.Packages[0].ContentsDescription)) writer.WriteElementString("ContentDesc", string.Empty);

			PackageDimensions dims = shipment.Packages[0].Dimensions;
			// Dimensions are written only when present and non-empty. Each side is converted to
			// centimetres and rounded up, so a converted 25.4 cm becomes "26".
			if(!Validation.Null(dims) && !dims.IsEmpty())
			{
				writer.WriteStartElement("Dimensions");
                writer.WriteElementString("Length", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Length)).ToString());
                writer.WriteElementString("Width", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Width)).ToString());
                writer.WriteElementString("Height", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Height)).ToString());
				 writer.WriteEndElement();
			}

            //Service Code - Special Services
            if(shipment.ServiceTypeConfiguration.ServiceTypeCode.Length > 1)
            {
                writer.WriteStartElement("SpecialServices");
                writer.WriteStartElement("SpecialService");
                writer.WriteElementString("Code", shipment.ServiceTypeConfiguration.ServiceTypeCode.Substring(1));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

			// Closes ShipmentDetail; Billing, Sender and Receiver are its siblings.
			writer.WriteEndElement();

			//billing
			writer.WriteStartElement("Billing");
			writer.WriteStartElement("Party");
			// The billing party is always "S".
			writer.WriteElementString("Code", "S");
			writer.WriteEndElement();
			writer.WriteEndElement();

			writer.WriteStartElement("Sender");
			// SentBy goes through the CDATA helper, while the sender phone and address fields are
			// written as escaped text.
			this.WriteCData(writer, "SentBy", shipment.SenderName);
			writer.WriteElementString("PhoneNbr", shipment.SenderPhone);
			writer.WriteStartElement("Address");
            writer.WriteElementString("CompanyName", "Company");
			writer.WriteElementString("SuiteDepartmentName", string.Empty);
			writer.WriteElementString("Street", shipment.SenderAddress.Street);
			writer.WriteElementString("City", shipment.SenderAddress.City);
			writer.WriteElementString("State", shipment.SenderAddress.State);
			writer.WriteElementString("Country", shipment.SenderAddress.Country);
			writer.WriteElementString("PostalCode", shipment.SenderAddress.PostalCode);
			writer.WriteEndElement();
			writer.WriteEndElement();

			//receiver info - destination
			writer.WriteStartElement("Receiver");
			writer.WriteStartElement("Address");
			WriteCData(writer, "CompanyName", shipment.ReceiverName);
			// SuiteDepartmentName and Street2 are left out entirely when empty rather than written
			// as empty elements.
			if(!Validation.Empty(shipment.ReceiverSuiteDeptName)) 
			{
				WriteCData(writer, "SuiteDepartmentName", shipment.ReceiverSuiteDeptName);
			}
			WriteCData(writer, "Street", shipment.ReceiverAddress.Street);
			if(!Validation.Empty(shipment.ReceiverAddress.Street2)) 
			{
				WriteCData(writer, "Street2", shipment.ReceiverAddress.Street2);
			}
			writer.WriteElementString("City", shipment.ReceiverAddress.City);
			writer.WriteElementString("State", shipment.ReceiverAddress.State);
			writer.WriteElementString("Country", shipment.ReceiverAddress.Country);
			writer.WriteElementString("PostalCode", shipment.ReceiverAddress.PostalCode);
			writer.WriteEndElement();

			// AttnTo is written after Address closes, so it sits directly inside Receiver.
			WriteCData(writer, "AttnTo", shipment.AttentionToName);

			writer.WriteElementString("PhoneNbr", shipment.ReceiverPhone);
			writer.WriteEndElement();


            writer.WriteStartElement("ShipmentProcessingInstructions");
            writer.WriteStartElement("Label");
            writer.WriteElementString("ImageType", imageType);
            writer.WriteEndElement();
            writer.WriteEndElement();

            // Closes the Shipment root; every start above has a matching end, so the writer is
            // left at the same depth as on entry.
            writer.WriteEndElement();
		}

        /// <summary>
        /// Writes nodeName as an element whose text is one CDATA section, so characters such as
        /// &amp; and &lt; appear unescaped; XmlWriter throws if data contains "]]&gt;".
        /// </summary>
        private void WriteCData(XmlWriter writer, string nodeName, string data)
        {
            writer.WriteStartElement(nodeName);
            writer.WriteCData(data);
            writer.WriteEndElement();
        }
	}
}
