/*
 * Writes the XML body of a DHL US international GenerateLabel request (IntlShipment, version 3.0)
 * into a caller-supplied XmlWriter, opening and closing its own root. Package type, contents, duty
 * payer and piece data come from the first package, while the dutiable flag and customs value are
 * computed over every package. When HasSendAsInformation is set, the sender block takes its name,
 * phone, company and email from the send-as fields, but the sender street address always comes
 * from SenderAddress.
 */
using System;
using System.Linq;
using Caltanex;
using Caltanex.Text;
using Evolution.API.ShippingServices;
using System.Xml;

namespace Evolution.API.ShippingServices.Shipments.DHLUS
{
	public class IntlShipmentLabelRequestBuilder
	{
        /// <summary>
        /// shipment.Packages needs at least one element, since Packages[0] is read before any
        /// check.
        /// </summary>
        public void BuildRequest(string accountNo, string shippingKey, ShipmentInformation shipment, string imageType, XmlWriter writer)
		{
			writer.WriteStartElement("IntlShipment");
			writer.WriteAttributeString("action", "GenerateLabel");
			writer.WriteAttributeString("version", "3.0");

            //credentials			
			writer.WriteStartElement("ShippingCredentials");
			writer.WriteElementString("ShippingKey", shippingKey ?? string.Empty);
			writer.WriteElementString("AccountNbr", accountNo ?? string.Empty);
			writer.WriteEndElement();

			//shipment details
			writer.WriteStartElement("ShipmentDetail");
			writer.WriteElementString("ShipDate", shipment.ShipmentDate.ToString("yyyy-MM-dd"));

			writer.WriteStartElement("Service");
			// The service code is fixed at "IE"; ServiceTypeConfiguration is not consulted here.
			writer.WriteElementString("Code", "IE");
			writer.WriteEndElement();

			writer.WriteStartElement("ShipmentType");
			if(Validation.Empty(shipment.Packages[0].PackageTypeCode))
			{
				writer.WriteElementString("Code", "P");
			}
			else
			{
				writer.WriteElementString("Code", shipment.Packages[0].PackageTypeCode);
			}
			writer.WriteEndElement();

            // ShipperReference is written only when an order number exists; the 9-character "Order
            // No:" prefix leaves 16 characters for the number within the 25 passed to Truncate.
            if(!Validation.Empty(shipment.OrderNo)) writer.WriteElementString("ShipperReference", ("Order No:" + shipment.OrderNo).Truncate(25));

            // Falls back to "Order from " plus the sender name when the first package has no
            // description.
            if(!Validation.Empty(shipment.Packages[0].ContentsDescription)) writer.WriteElementString("ContentDesc", shipment.Packages[0].ContentsDescription);
            else writer.WriteElementString("ContentDesc", "Order from " + shipment.SenderName);

			// Shipment weight covers all packages, yet TotalPieces is fixed at 1 and the single
			// Piece carries only the first package's weight, both rounded to whole kilograms.
			writer.WriteElementString("Weight", shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Kilograms).ToString("F0"));
			
			writer.WriteElementString("TotalPieces", "1");

			writer.WriteStartElement("ShipmentPieces");
			writer.WriteStartElement("Piece");
			writer.WriteElementString("PieceNum", "1");
			writer.WriteElementString("Weight", shipment.Packages[0].Weight.GetTotalWeight(WeightUnits.Kilograms).ToString("F0"));

			// dims is reused after the piece closes, so the same first-package dimensions appear
			// both inside Piece and directly under ShipmentDetail.
			PackageDimensions dims = shipment.Packages[0].Dimensions;
			if(!Validation.Null(dims) && !dims.IsEmpty())
			{
				writer.WriteStartElement("Dimensions");
                writer.WriteElementString("Length", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Length)).ToString());
                writer.WriteElementString("Width", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Width)).ToString());
                writer.WriteElementString("Height", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Height)).ToString());
				 writer.WriteEndElement();
			}

			// Closes Piece, then ShipmentPieces.
			writer.WriteEndElement();
			writer.WriteEndElement();

			//dimensions - again?!
			if(!Validation.Null(dims) && !dims.IsEmpty())
			{
				writer.WriteStartElement("Dimensions");
                writer.WriteElementString("Length", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Length)).ToString());
                writer.WriteElementString("Width", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Width)).ToString());
                writer.WriteElementString("Height", Math.Ceiling(PackageDimensions.Convert(dims.SizeUnits, SizeUnits.Centimeters, dims.Height)).ToString());
				 writer.WriteEndElement();
			}
			writer.WriteEndElement();

			writer.WriteStartElement("ExportCompliance");
			// DOSFlag is always "N".
			writer.WriteElementString("DOSFlag", "N");
			writer.WriteEndElement();

			writer.WriteStartElement("Dutiable");
            // Any dutiable package marks the whole shipment dutiable. CustomsValue sums
            // CustomsPackageValue over all packages with no decimals, e.g. values of 10.4 and 20.3
            // give "31".
            writer.WriteElementString("DutiableFlag", shipment.Packages.Any(p => p.Dutiable) ? "Y" : "N");
            writer.WriteElementString("CustomsValue", shipment.Packages.Sum(p => p.CustomsPackageValue).ToString("F0"));
            // CommerceLicensed "Y" and the ITN Filing block are written only for dutiable
            // shipments, sending CustomsInternalTransactionNumber as given.
            if(shipment.Packages.Any(p => p.Dutiable))
            {
                writer.WriteElementString("CommerceLicensed", "Y");

                writer.WriteStartElement("Filing");
                writer.WriteElementString("FilingType", "ITN");
                writer.WriteElementString("ITN", shipment.CustomsInternalTransactionNumber);
                writer.WriteEndElement();
            }
			writer.WriteEndElement();

			//billing
			writer.WriteStartElement("Billing");
			writer.WriteStartElement("Party");
			writer.WriteElementString("Code", "S");
			writer.WriteEndElement();
            // The duty payer is "S" when the first package has ShipperPaysDuty, otherwise "R"; the
            // settings on other packages are ignored.
            writer.WriteElementString("DutyPaymentType", (shipment.Packages[0].ShipperPaysDuty) ? "S" : "R");
			writer.WriteEndElement();


            //sender - may be blank
            bool hasSendAs = shipment.HasSendAsInformation;
			writer.WriteStartElement("Sender");
            if(hasSendAs)
            {
                // SentBy uses the person's name, falling back to the company name when the name is
                // empty, and passes through Truncate(25); the phone passes through Truncate(20).
                WriteCData(writer, "SentBy", (Validation.Empty(shipment.SendAsName) ? shipment.SendAsCompanyName : shipment.SendAsName).Truncate(25));
                writer.WriteElementString("PhoneNbr", shipment.SendAsPhone.Truncate(20));
            }
            else
            {
                WriteCData(writer, "SentBy", (Validation.Empty(shipment.SenderName) ? shipment.SenderCompanyName : shipment.SenderName).Truncate(25));
                writer.WriteElementString("PhoneNbr", shipment.SenderPhone.Truncate(20));
            }

			writer.WriteStartElement("Address");
            string senderCompany = hasSendAs ? shipment.SendAsCompanyName : shipment.SenderCompanyName;
            string senderName = hasSendAs ? shipment.SendAsName : shipment.SenderName;
            // With a company, CompanyName gets the company and the person's name moves to
            // SuiteDepartmentName; without one, the person's name goes into CompanyName.
            if(!Validation.Empty(senderCompany))
            {
                writer.WriteElementString("CompanyName", senderCompany);
			    if(!Validation.Empty(senderName)) writer.WriteElementString("SuiteDepartmentName", senderName);
            }
            else
            {
                writer.WriteElementString("CompanyName", senderName);
            }
                
			// Street and City go in CDATA, and Street also passes through Truncate(35).
			WriteCData(writer, "Street", shipment.SenderAddress.Street.Truncate(35));
            WriteCData(writer, "City", shipment.SenderAddress.City);
			writer.WriteElementString("State", shipment.SenderAddress.State);
			writer.WriteElementString("Country", shipment.SenderAddress.Country);
			writer.WriteElementString("PostalCode", shipment.SenderAddress.PostalCode);
			writer.WriteEndElement();
			
			// Email follows Address inside Sender and uses the same send-as choice as the name and
			// phone.
			writer.WriteElementString("Email", hasSendAs ? shipment.SendAsEmail : shipment.SenderEmail);
			writer.WriteEndElement();


			//receiver info - destination
			writer.WriteStartElement("Receiver");
			writer.WriteStartElement("Address");
			// The receiver block has the same layout as the domestic request: SuiteDepartmentName
			// and Street2 only when non-empty, and AttnTo after Address.
			WriteCData(writer, "CompanyName", shipment.ReceiverName);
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

			WriteCData(writer, "AttnTo", shipment.AttentionToName);

			writer.WriteElementString("PhoneNbr", shipment.ReceiverPhone);
			writer.WriteEndElement();

            writer.WriteStartElement("ShipmentProcessingInstructions");
            writer.WriteStartElement("Label");
            writer.WriteElementString("ImageType", imageType);
            writer.WriteEndElement();
            writer.WriteEndElement();


			// Closes the IntlShipment root.
			writer.WriteEndElement();
		}

        /// <summary>
        /// CDATA helper; XmlWriter throws if data contains "]]&gt;".
        /// </summary>
        private void WriteCData(XmlWriter writer, string nodeName, string data)
        {
            writer.WriteStartElement(nodeName);
            writer.WriteCData(data);
            writer.WriteEndElement();
        }
	}
}
