/*
 * Builds the XML text of an OpenShipments request for a single shipment. Build calls the private
 * writers in a fixed order on one XmlWriter: optional ShipFor, optional Shipper, ShipTo, ShipFrom,
 * optional ThirdParty, ShipmentInformation, then one Package per package. Each writer opens and
 * closes its own element, so the document stays well-formed only while each keeps that balance.
 * Weights are written in pounds and dimensions in inches, rounded up to whole numbers.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments.UPSWorldShip
{
    public class RequestBuilder
    {
        /// <summary>
        /// Fallback currency for COD amounts that have none of their own. If this is also empty, no
        /// Currency element is written.
        /// </summary>
        private readonly string DefaultCurrencyCode;

        public RequestBuilder(string defaultCurrencyCode)
        {
            this.DefaultCurrencyCode = defaultCurrencyCode;
        }

        /// <summary>
        /// The writer targets a StringBuilder, so the XML declaration reports the string's UTF-16
        /// encoding rather than the UTF-8 set in the settings.
        /// </summary>
        public string Build(string shipperAccountNo, ShipmentInformation shipment)
        {
            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.CloseOutput = true;
            writerSettings.Indent = true;
            writerSettings.Encoding = Encoding.UTF8;

            StringBuilder stringBuilder = new StringBuilder();

            using (System.Xml.XmlWriter writer = XmlWriter.Create(stringBuilder, writerSettings))
            {
                writer.WriteStartDocument();
                // The root's namespace becomes the default namespace, so child elements written
                // without a namespace inherit it.
                writer.WriteStartElement("OpenShipments", "x-schema:OpenShipments.xdr");
                writer.WriteStartElement("OpenShipment");
                // The two attributes are always written, even though their values are empty.
                writer.WriteAttributeString("ShipmentOption", string.Empty);
                writer.WriteAttributeString("ProcessStatus", string.Empty);

                if (shipment.HasSendAsInformation)
                {
                    WriteSendAs(shipment, writer);
                }

                // The Shipper block is left out entirely when no shipper account number is given.
                if (!Validation.Empty(shipperAccountNo))
                {
                    writer.WriteStartElement("Shipper");
                    writer.WriteElementString("UpsAccountNumber", shipperAccountNo);
                    writer.WriteEndElement();
                }

                WriteShipTo(shipment, writer);
                WriteShipFrom(shipment, writer);

                if (!Validation.Empty(shipment.ThirdPartyUPSAccountNo))
                {
                    WriteThirdParty(shipment, writer);
                }

                WriteShipmentInformation(shipment, writer);

                // Packages are written in collection order; an empty collection produces no
                // Package elements.
                foreach (Package package in shipment.Packages)
                {
                    WritePackageInformation(shipment, package, writer);
                }

                // Closes OpenShipment and then OpenShipments. Disposing the writer at the end of
                // the using block flushes everything into the StringBuilder before ToString reads
                // it.
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// CompanyName falls back to the send-as person name when no company is set. ContactPerson
        /// is added only when both are set, so a lone name is never written twice. For example, an
        /// empty company and the name Ann writes Ann as CompanyName with no ContactPerson.
        /// </summary>
        private void WriteSendAs(ShipmentInformation shipment, XmlWriter writer)
        {
            writer.WriteStartElement("ShipFor");
            writer.WriteElementString("CompanyName", Validation.Empty(shipment.SendAsCompanyName) ? shipment.SendAsName : shipment.SendAsCompanyName);

            if (!Validation.Empty(shipment.SendAsCompanyName) && !Validation.Empty(shipment.SendAsName))
            {
                writer.WriteElementString("ContactPerson", shipment.SendAsName);
            }

            writer.WriteElementString("AddressLine1", shipment.SendAsAddress.Street);

            if (!Validation.Empty(shipment.SendAsAddress.Street2))
            {
                writer.WriteElementString("AddressLine2", shipment.SendAsAddress.Street2);
            }

            writer.WriteElementString("City", shipment.SendAsAddress.City);
            writer.WriteElementString("CountryCode", shipment.SendAsAddress.Country);
            writer.WriteElementString("PostalCode", shipment.SendAsAddress.PostalCode);
            writer.WriteElementString("StateOrProvince", shipment.SendAsAddress.State);

            if (!Validation.Empty(shipment.SendAsPhone))
            {
                writer.WriteElementString("Phone", ConvertEx.ToNumbersOnly(shipment.SendAsPhone, false));
            }

            if (!Validation.Empty(shipment.SendAsEmail))
            {
                writer.WriteElementString("EmailAddress1", shipment.SendAsEmail);
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Unlike WriteSendAs, the name, address, phone and residential flag are written even when
        /// empty. Only Attention and Address2 depend on having a value. ResidentialIndicator is Y
        /// or N from IsResidentialDestination.
        /// </summary>
        private void WriteShipTo(ShipmentInformation shipment, XmlWriter writer)
        {
            writer.WriteStartElement("ShipTo");
            writer.WriteElementString("CompanyOrName", shipment.ReceiverName);

            if (!Validation.Empty(shipment.AttentionToName))
            {
                writer.WriteElementString("Attention", shipment.AttentionToName);
            }

            writer.WriteElementString("Address1", shipment.ReceiverAddress.Street);

            if (!Validation.Empty(shipment.ReceiverAddress.Street2))
            {
                writer.WriteElementString("Address2", shipment.ReceiverAddress.Street2);
            }

            writer.WriteElementString("CountryTerritory", shipment.ReceiverAddress.Country);
            writer.WriteElementString("PostalCode", shipment.ReceiverAddress.PostalCode);
            writer.WriteElementString("CityOrTown", shipment.ReceiverAddress.City);
            writer.WriteElementString("StateProvinceCounty", shipment.ReceiverAddress.State);
            writer.WriteElementString("Telephone", ConvertEx.ToNumbersOnly(shipment.ReceiverPhone, false));
            writer.WriteElementString("ResidentialIndicator", shipment.IsResidentialDestination ? "Y" : "N");
            writer.WriteEndElement();
        }

        /// <summary>
        /// The sender company goes into CompanyOrName, and the sender person, when present, into
        /// Attention. Email is written even when empty.
        /// </summary>
        private void WriteShipFrom(ShipmentInformation shipment, XmlWriter writer)
        {
            writer.WriteStartElement("ShipFrom");
            writer.WriteElementString("CompanyOrName", shipment.SenderCompanyName);

            if (!Validation.Empty(shipment.SenderName))
            {
                writer.WriteElementString("Attention", shipment.SenderName);
            }

            writer.WriteElementString("Address1", shipment.SenderAddress.Street);

            if (!Validation.Empty(shipment.SenderAddress.Street2))
            {
                writer.WriteElementString("Address2", shipment.SenderAddress.Street2);
            }

            writer.WriteElementString("CountryTerritory", shipment.SenderAddress.Country);
            writer.WriteElementString("PostalCode", shipment.SenderAddress.PostalCode);
            writer.WriteElementString("CityOrTown", shipment.SenderAddress.City);
            writer.WriteElementString("StateProvinceCounty", shipment.SenderAddress.State);
            writer.WriteElementString("Telephone", ConvertEx.ToNumbersOnly(shipment.SenderPhone, false));
            writer.WriteElementString("Email", shipment.SenderEmail);
            writer.WriteEndElement();

        }

        /// <summary>
        /// Writes nothing without a third-party account number, so the method holds up even if it
        /// is called without Build's check. The address comes from ThirdPartyUPSBillingAddress,
        /// with AddressLine2 only when Street2 is set.
        /// </summary>
        private void WriteThirdParty(ShipmentInformation shipment, XmlWriter writer)
        {
            if (Validation.Empty(shipment.ThirdPartyUPSAccountNo))
                return;

            writer.WriteStartElement("ThirdParty");
            writer.WriteElementString("UpsAccountNumber", shipment.ThirdPartyUPSAccountNo);
            writer.WriteElementString("AddressLine1", shipment.ThirdPartyUPSBillingAddress.Street);
            if (!Validation.Empty(shipment.ThirdPartyUPSBillingAddress.Street2))
                writer.WriteElementString("AddressLine2", shipment.ThirdPartyUPSBillingAddress.Street2);
            writer.WriteElementString("City", shipment.ThirdPartyUPSBillingAddress.City);
            writer.WriteElementString("StateOrProvince", shipment.ThirdPartyUPSBillingAddress.State);
            writer.WriteElementString("CountryCode", shipment.ThirdPartyUPSBillingAddress.Country);
            writer.WriteElementString("PostalCode", shipment.ThirdPartyUPSBillingAddress.PostalCode);

            writer.WriteEndElement();
        }

        private void WriteShipmentInformation(ShipmentInformation shipment, XmlWriter writer)
        {
            writer.WriteStartElement("ShipmentInformation");
            writer.WriteElementString("ServiceType", shipment.ServiceTypeConfiguration.ServiceTypeCode);
            // The package count comes from PackageCount, not from counting the packages that Build
            // writes below.
            writer.WriteElementString("NumberOfPackages", shipment.PackageCount.ToString());
            // The shipment's total weight is converted to pounds and rounded up, so 12.1 pounds is
            // written as 13.
            writer.WriteElementString("ShipmentActualWeight", Math.Ceiling(shipment.ShipmentWeight.GetTotalWeight(WeightUnits.Pounds)).ToString());

            if (shipment.SaturdayDelivery)
            {
                // SaturdayDelivery is written as an empty element whose presence acts as the flag.
                writer.WriteElementString("SaturdayDelivery", string.Empty);
            }

            writer.WriteEndElement();
        }

        private void WritePackageInformation(ShipmentInformation shipment, Package package, XmlWriter writer)
        {
            writer.WriteStartElement("Package");
            // An empty package type code defaults to CP.
            writer.WriteElementString("PackageType", Validation.Empty(package.PackageTypeCode) ? "CP" : package.PackageTypeCode);
            // Each package weighs at least one pound before rounding up, so 0.4 pounds becomes 1
            // and 2.3 pounds becomes 3.
            writer.WriteElementString("Weight", Math.Ceiling(Math.Max(package.Weight.GetTotalWeight(WeightUnits.Pounds), 1)).ToString());

            // The shipment identifier becomes Reference1 on every package of the shipment.
            if (!Validation.Empty(shipment.ShipmentIdentifier))
                writer.WriteElementString("Reference1", shipment.ShipmentIdentifier);

            if (null != package.CODInformation)
            {
                writer.WriteStartElement("COD");

                // SecuredPayment adds an empty indicator element. Other payment methods write only
                // the amount and currency.
                if (package.CODInformation.PaymentMethod == CODPaymentMethod.SecuredPayment)
                {
                    writer.WriteElementString("CashierCheckorMoneyOrderOnlyIndicator", string.Empty);
                }

                // Invariant culture with two decimals keeps a dot separator on any machine, so
                // 25.5 becomes 25.50.
                writer.WriteElementString("Amount", package.CODInformation.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                string codCurrencyCode = Validation.Empty(package.CODInformation.CurrencyCode) ? this.DefaultCurrencyCode : package.CODInformation.CurrencyCode;
                if (!Validation.Empty(codCurrencyCode))
                    writer.WriteElementString("Currency", codCurrencyCode);
                writer.WriteEndElement();
            }

            // Signature is a shipment-level setting, so every package gets the same
            // DeliveryConfirmation element.
            if (shipment.RequireSignature)
            {
                writer.WriteStartElement("DeliveryConfirmation");
                writer.WriteElementString("SignatureRequired", "Y");
                writer.WriteEndElement();
            }

            // Dimensions are converted from their own unit to inches, and each is rounded up
            // separately when written.
            if (null != package.Dimensions && !package.Dimensions.IsEmpty())
            {
                SizeUnits unit = SizeUnits.Inches;

                decimal length = PackageDimensions.Convert(package.Dimensions.SizeUnits, unit, package.Dimensions.Length);
                decimal width = PackageDimensions.Convert(package.Dimensions.SizeUnits, unit, package.Dimensions.Width);
                decimal height = PackageDimensions.Convert(package.Dimensions.SizeUnits, unit, package.Dimensions.Height);

                writer.WriteElementString("Length", Math.Ceiling(length).ToString());
                writer.WriteElementString("Width", Math.Ceiling(width).ToString());
                writer.WriteElementString("Height", Math.Ceiling(height).ToString());

                // The large-package test uses the converted but unrounded values: length plus
                // twice the width plus twice the height. For example, 40 + 2×20 + 2×25 = 130 meets
                // the threshold and adds the empty LargePackageIndicator.
                if ((length + (width * 2) + (height * 2)) >= 130)
                {
                    writer.WriteElementString("LargePackageIndicator", string.Empty);
                }
            }

            writer.WriteEndElement();
        }
    }
}
