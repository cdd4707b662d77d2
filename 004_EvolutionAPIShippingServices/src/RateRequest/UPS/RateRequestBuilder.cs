/*
 * Builds the text of a UPS rating request from one shipment and a list of packages. StartRequest
 * stores the credentials, the flags and the shipment and resets the package list, so it must run
 * before AddPackage or BuildRequest. BuildRequest writes an access document holding the
 * credentials into a string builder, then appends the rating document produced by WriteXml, so one
 * string holds two XML documents back to back. WriteXml reads the shipment's addresses, service
 * type and options and writes one Package element per added package. Four private checks decide
 * whether COD and signature confirmation go on each package or on the shipment as a whole.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.API.ShippingServices;
using Evolution.API.ShippingServices.ResourceFiles;

namespace Evolution.API.ShippingServices.RateRequest.UPS
{
    /// <summary>
    /// Support class for creating a rate request for UPS
    /// </summary>
    public class RateRequestBuilder : IRateRequestBuilder
    {
        /// <summary>
        /// Start the request with supplied account settings.
        /// </summary>
        /// <param name="accessLicNo"></param>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public RateRequestBuilder StartRequest(string accessLicNo, string userId, string password, 
            bool useNegotiatedRates, string upsAccountNo, ShipmentInformation shipment, bool useMetricUnits)
        {
            // Calling StartRequest again replaces every setting and starts an empty package list,
            // so one builder can be reused for another shipment.
            _accessLicNo = accessLicNo;
            _userId = userId;
            _password = password;
            _upsAccountNo = upsAccountNo;
            _useNegotiatedRates = useNegotiatedRates;
            _shipment = shipment;
            _packages = new List<Package>();
            _useMetricUnits = useMetricUnits;
            // Returns the concrete builder, so AddPackage calls can follow directly.
            return this;
        }

        /// <summary>
        /// _shipment supplies the addresses, service type and options at write time. The packages
        /// written are the ones in _packages, while shipment-level COD reads the shipment's own
        /// Packages list.
        /// </summary>
        private ShipmentInformation _shipment;
        private List<Package> _packages;

        /// <summary>
        /// The credentials appear only in the access document, never in the rating document.
        /// </summary>
        private string _accessLicNo = string.Empty;
        private string _userId = string.Empty;
        private string _password = string.Empty;
        private string _upsAccountNo = string.Empty;

        /// <summary>
        /// _useNegotiatedRates controls both the RateInformation element and whether
        /// StateProvinceCode is written. _useMetricUnits selects CM and KGS instead of IN and LBS.
        /// </summary>
        private bool _useNegotiatedRates = false;
        private bool _useMetricUnits = false;

        /// <summary>
        /// Adds a package to the request with default dimensions and weight.
        /// </summary>
        /// <returns></returns>
        public Package AddPackage()
        {
            // The default identifier is the prefix followed by the one-based position the package
            // will take. For example, with two packages already added, the new one gets the prefix
            // plus 3. The UPS response parser looks up the prefix plus 1 to attach the shipment
            // total.
            return AddPackage(Common.DefaultPackageIdentifierPrefix + (_packages.Count + 1));
        }

        /// <summary>
        /// Adds a package to the request with the specified identifier but default dimensions and weight.
        /// </summary>
        /// <param name="packageIdentifier"></param>
        /// <returns></returns>
        public Package AddPackage(string packageIdentifier)
        {
            // A null or empty identifier falls back to the same positional default. A new package
            // has an empty weight and inch-based dimensions until the caller fills them in.
            var p = new Package(string.IsNullOrEmpty(packageIdentifier) ? Common.DefaultPackageIdentifierPrefix + (_packages.Count + 1) : packageIdentifier);
            p.Weight = new UnitWeight();
            p.Dimensions = new PackageDimensions(SizeUnits.Inches);
            _packages.Add(p);
            return p;
        }

        /// <summary>
        /// A null package is skipped without error, and the builder is returned so calls can be
        /// chained.
        /// </summary>
        public IRateRequestBuilder AddPackage(Package p)
        {
            if (p != null) _packages.Add(p);
            return this;
        }

        /// <summary>
        /// Gets the request formatted and ready to be sent off to the proper shipping service.
        /// </summary>
        /// <returns></returns>
        public string BuildRequest()
        {
            var settings = new System.Xml.XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Indent = false;
            settings.NewLineHandling = System.Xml.NewLineHandling.Replace;
            settings.NewLineChars = "";
            settings.Encoding = System.Text.Encoding.UTF8;

            // The access document is written into this builder first, and the rating document is
            // then appended to the same text.
            var sb = new System.Text.StringBuilder();
            WriteAccessRequest(sb);

            // Closing the writer at the end of this block completes the
            // RatingServiceSelectionRequest root element, which WriteXml leaves open after ending
            // Shipment.
            using (var xmlWriter = new System.Xml.XmlTextWriter(new System.IO.StringWriter(sb)))
            {
                WriteXml(xmlWriter);
            }
            return sb.ToString();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // A missing service type configuration gives an empty code, which makes the request a
            // shopping request: RequestOption becomes Shop and no Service element is written. A
            // non-empty code gives RequestOption Rate and a Service element carrying that code.
            var serviceCode = _shipment.ServiceTypeConfiguration.Null() ? string.Empty : _shipment.ServiceTypeConfiguration.ServiceTypeCode;

            writer.WriteStartDocument();
            writer.WriteStartElement("RatingServiceSelectionRequest");
            writer.WriteAttributeString("xml:lang", "en-US");

            writer.WriteStartElement("Request");
            writer.WriteElementString("RequestAction", "Rate");
            writer.WriteElementString("RequestOption", serviceCode.Empty() ? "Shop" : "Rate");
            writer.WriteEndElement();

            writer.WriteStartElement("Shipment");

                writer.WriteStartElement("Shipper");
                // ShipperNumber is left out when no account number was given.
                if (!_upsAccountNo.Empty())
                    writer.WriteElementString("ShipperNumber", _upsAccountNo);
                var shipperAddress = _shipment.SenderAddress;
                writer.WriteStartElement("Address");
                writer.WriteElementString("AddressLine1", shipperAddress.Street);
                // AddressLine2 is always written, even when it has no content.
                writer.WriteElementString("AddressLine2", shipperAddress.Street2);
                writer.WriteElementString("City", shipperAddress.City);
                writer.WriteElementString("PostalCode", shipperAddress.PostalCode);
                // UK is sent as GB. The same mapping is repeated for ShipTo and ShipFrom, and it
                // changes only the written value, not the address.
                string country = shipperAddress.Country;
                if (StringEx.Equals(country, "UK")) country = "GB";
                writer.WriteElementString("CountryCode", country);
                writer.WriteEndElement(); // Address
                writer.WriteEndElement(); // Shipper

                writer.WriteStartElement("ShipTo");
                var receiverAddress = _shipment.ReceiverAddress;
                // A receiver stored with state PR and country US is rewritten to country PR with
                // no state before anything is written, so ShipTo shows country PR.
                if (StringEx.Equals(receiverAddress.State, "PR") && StringEx.Equals(receiverAddress.Country, "US"))
                {
                    // Puerto Rico - deceiving CSR created the addresses with a state of PR instead of country of PR
                    receiverAddress.State = string.Empty;
                    receiverAddress.Country = "PR";
                }
                writer.WriteStartElement("Address");
                writer.WriteElementString("AddressLine1", receiverAddress.Street);
                writer.WriteElementString("AddressLine2", receiverAddress.Street2);
                writer.WriteElementString("City", receiverAddress.City);
                // StateProvinceCode is written only when negotiated rates are on and the state is
                // non-empty. The Shipper block never carries it.
                if (_useNegotiatedRates && !receiverAddress.State.Empty()) //for addresses that do not have state code, a null value was being supplied
                {
                    writer.WriteElementString("StateProvinceCode", receiverAddress.State);
                }
                writer.WriteElementString("PostalCode", receiverAddress.PostalCode);
                country = receiverAddress.Country;
                if (StringEx.Equals(country, "UK")) country = "GB";
                writer.WriteElementString("CountryCode", country);
                // the ResidentialAddressIndicator should only be used when present with a value inside, an empty element tells 
                // UPS that the destination is definitely residential and will cause rate request problems
                if (_shipment.IsResidentialDestination)
                {
                    writer.WriteElementString("ResidentialAddressIndicator", string.Empty);
                }

                writer.WriteEndElement(); // Address
                writer.WriteEndElement(); // Ship To

                // ShipFrom repeats the sender's address and adds StateProvinceCode under the same
                // rule as ShipTo.
                writer.WriteStartElement("ShipFrom");
                writer.WriteStartElement("Address");
                writer.WriteElementString("AddressLine1", shipperAddress.Street);
                writer.WriteElementString("AddressLine2", shipperAddress.Street2);
                writer.WriteElementString("City", shipperAddress.City);
                if (_useNegotiatedRates && !shipperAddress.State.Empty()) //for addresses that do not have state code, a null value was being supplied
                {
                    writer.WriteElementString("StateProvinceCode", shipperAddress.State);
                }
                writer.WriteElementString("PostalCode", shipperAddress.PostalCode);
                country = shipperAddress.Country;
                if (StringEx.Equals(country, "UK")) country = "GB";
                writer.WriteElementString("CountryCode", country);
                writer.WriteEndElement(); // Address
                writer.WriteEndElement(); // ShipFrom
                if (!serviceCode.Empty())
                {
                    writer.WriteStartElement("Service");
                    writer.WriteElementString("Code", serviceCode);
                    writer.WriteEndElement(); // Service
                }

                #region Packages
                // Each added package becomes one Package element, in the order it was added. With
                // no packages, the shipment has no Package elements.
                foreach (Package p in _packages)
                {
                    writer.WriteStartElement("Package");
                        writer.WriteStartElement("PackagingType");
                        writer.WriteElementString("Code", p.PackageTypeCode);
                        writer.WriteEndElement(); // PackagingType

                        // Dimensions are left out when null or empty. Otherwise each side is
                        // converted from the package's own unit into the request's unit and
                        // written with two decimals in invariant culture, so the separator is
                        // always a dot.
                        if (p.Dimensions != null && !p.Dimensions.IsEmpty())
                        {
                            writer.WriteStartElement("Dimensions");
                                writer.WriteStartElement("UnitOfMeasurement");
                                var userUnitCode = _useMetricUnits ? "CM" : "IN";
                                var userUnitType = _useMetricUnits ? SizeUnits.Centimeters : SizeUnits.Inches;
                                writer.WriteElementString("Code", userUnitCode);
                                writer.WriteEndElement(); // UnitOfMeasurement
                                writer.WriteElementString("Length", PackageDimensions.Convert(p.Dimensions.SizeUnits, userUnitType, p.Dimensions.Length).ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                                writer.WriteElementString("Width", PackageDimensions.Convert(p.Dimensions.SizeUnits, userUnitType, p.Dimensions.Width).ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                                writer.WriteElementString("Height", PackageDimensions.Convert(p.Dimensions.SizeUnits, userUnitType, p.Dimensions.Height).ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                            writer.WriteEndElement(); // Dimensions
                        }

                        writer.WriteStartElement("PackageWeight");
                            writer.WriteStartElement("UnitOfMeasurement");
                            writer.WriteElementString("Code", _useMetricUnits ? "KGS" : "LBS");
                            writer.WriteEndElement(); // UnitOfMeasurement
                            // The total weight is taken in kilograms or pounds to match the unit
                            // code written above.
                            var totalWeight = p.Weight.GetTotalWeight(_useMetricUnits ? WeightUnits.Kilograms : WeightUnits.Pounds);
                            // the minimum weight for the request is one tenth (0.1) of a unit (lbs/kg)
                            if (totalWeight < 0.1M)
                            {
                                writer.WriteElementString("Weight", "0.1"); //0.1 lbs or 0.1 kg
                            }
                            else
                            {
                                // A weight of 0.04 is sent as 0.1 by the branch above, while 2.5
                                // is sent as 2.50.
                                writer.WriteElementString("Weight", totalWeight.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                            }
                        writer.WriteEndElement(); // PackageWeight

                        // The Large Package Indicator is used to determine whether or not UPS should limit the available services.
                        // Different dimensions of boxes were tested in order to get UPS to recognize a box as oversize
                        // and this is the configuration that came out of it. It works for the two services configured for this client (per client request)
                        if (!p.Dimensions.Null() && !p.Dimensions.IsEmpty())
                        {
                            // Length plus twice width plus twice height, in inches; e.g. 40 + 2*20
                            // + 2*25 = 130 in triggers the indicator.
                            if (PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Length) + (2 * PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Width)) + (2 * PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Height)) >= 130)
                            {
                                // An empty LargePackageIndicator element marks the package as
                                // large.
                                writer.WriteElementString("LargePackageIndicator", string.Empty);
                            }
                        }

                        // Package-level signature and COD share one PackageServiceOptions element,
                        // which is left out when neither applies. The signature check does not
                        // depend on the package, so it puts DeliveryConfirmation on every package
                        // or on none.
                        if (ApplySignatureConfirmAtPackageLevel() || ApplyCODAtPackageLevel(p))
                        {
                            writer.WriteStartElement("PackageServiceOptions");
                            //see documentation here (p.281) for more information (http://www.ec.ups.com/ecommerce/gtd/guides/live/rate/sections/RatePKG_T35.html)
                            if (ApplySignatureConfirmAtPackageLevel())
                            {
                                writer.WriteStartElement("DeliveryConfirmation");
                                writer.WriteElementString("DCISType", "2"); // just signature required
                                writer.WriteEndElement(); // DeliveryConfirmation
                            }
                            if (ApplyCODAtPackageLevel(p))
                            {
                                // At package level, cash maps to funds code 0 and any other
                                // payment method to 8. The shipment-level block below uses 1 and 9
                                // instead.
                                writer.WriteStartElement("COD");
                                // the cod funds code depends on what the cod payment type is for UPS, cash or check
                                writer.WriteElementString("CODFundsCode", p.CODInformation.PaymentMethod == CODPaymentMethod.Cash ? "0" : "8");

                                writer.WriteStartElement("CODAmount");
                                writer.WriteElementString("CurrencyCode", Caltanex.ConvertEx.ToStringEx(p.CODInformation.CurrencyCode));
                                writer.WriteElementString("MonetaryValue", p.CODInformation.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                                writer.WriteEndElement(); // COD Amount

                                writer.WriteEndElement(); // COD
                            }
                            writer.WriteEndElement(); // PackageServiceOptions
                        }
                        writer.WriteEndElement(); // Package

                }
                #endregion

                // ShipmentServiceOptions is always emitted. When Saturday delivery, a
                // shipment-level signature or shipment-level COD applies, it holds those options;
                // otherwise the else branch writes it empty.
                if (_shipment.SaturdayDelivery || ApplySignatureConfirmAtShipmentLevel() || ApplyCODAtShipmentLevel())
                {
                    writer.WriteStartElement("ShipmentServiceOptions");

                    if (_shipment.SaturdayDelivery) writer.WriteElementString("SaturdayDelivery", string.Empty);

                    if (ApplySignatureConfirmAtShipmentLevel())
                    {
                        writer.WriteStartElement("DeliveryConfirmation");
                        writer.WriteElementString("DCISType", "1"); // Adult Signature Required
                        writer.WriteEndElement(); // DeliveryConfirmation
                    }
                    if (ApplyCODAtShipmentLevel())
                    {
                        // Shipment-level COD takes its funds code, currency and amount from the
                        // first package in the shipment's own Packages list, not from the packages
                        // added to this builder.
                        writer.WriteStartElement("COD");
                        // the cod funds code depends on what the cod payment type is for UPS, cash or check
                        writer.WriteElementString("CODFundsCode", _shipment.Packages[0].CODInformation.PaymentMethod == CODPaymentMethod.Cash ? "1" : "9");

                        writer.WriteStartElement("CODAmount");
                        writer.WriteElementString("CurrencyCode", Caltanex.ConvertEx.ToStringEx(_shipment.Packages[0].CODInformation.CurrencyCode));
                        writer.WriteElementString("MonetaryValue", _shipment.Packages[0].CODInformation.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteEndElement(); // COD Amount
                        writer.WriteEndElement(); // COD
                    }

                    writer.WriteEndElement(); // ShipmentServiceOptions
                }
                else
                {
                    writer.WriteElementString("ShipmentServiceOptions", string.Empty);
                }

                // Asks UPS for negotiated rates. The UPS response parser reads the negotiated
                // GrandTotal first when the reply contains it.
                if (_useNegotiatedRates)
                {
                    writer.WriteStartElement("RateInformation");
                    writer.WriteElementString("NegotiatedRatesIndicator", string.Empty);
                    writer.WriteEndElement(); // RateInformation
                }

            writer.WriteEndElement(); // Shipment
        }

        /// <summary>
        /// Joins the two country codes into one key. For example, sender US and receiver CA give
        /// USCA, which is in the list, so COD goes on the package. Sender US and receiver GB give
        /// USGB, so the method returns false. It also returns false when the package has no COD
        /// information.
        /// </summary>
        private bool ApplyCODAtPackageLevel(Package p)
        {
            if (p.CODInformation.Null()) return false;

            // only for US, Puerto Rico and Canada does UPS support applying COD at package level
            var countries = _shipment.SenderAddress.Country + _shipment.ReceiverAddress.Country;
            if (StringEx.Equals(countries, "USUS")
                || StringEx.Equals(countries, "USPR")
                || StringEx.Equals(countries, "USCA")
                || StringEx.Equals(countries, "CACA")
                || StringEx.Equals(countries, "CAUS"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads COD information from the shipment's first package. Any sender outside US, PR, CA
        /// and MX gets shipment-level COD: sender GB returns true, while sender CA returns false
        /// here even though CACA gets package-level COD. A US sender shipping to GB gets COD at
        /// neither level.
        /// </summary>
        private bool ApplyCODAtShipmentLevel()
        {
            if (_shipment.Packages[0].CODInformation.Null()) return false;

            // only for Canada, and countries other than US/Mexico/Puerto Rico does UPS support applying COD at shipment level
            var senderCountry = _shipment.SenderAddress.Country;
            if (StringEx.Equals(senderCountry, "US") ||
                StringEx.Equals(senderCountry, "PR") ||
                StringEx.Equals(senderCountry, "CA") ||
                StringEx.Equals(senderCountry, "MX"))
                return false;
            
            return true;
        }

        /// <summary>
        /// Uses the same joined key as package-level COD but a different list, which adds PRUS and
        /// PRPR and drops USCA. For example, a CA-to-US shipment gives CAUS and returns true.
        /// </summary>
        private bool ApplySignatureConfirmAtPackageLevel()
        {
            if (!_shipment.RequireSignature) return false;

            var countries = _shipment.SenderAddress.Country + _shipment.ReceiverAddress.Country;
            if (StringEx.Equals(countries, "USUS") ||
                StringEx.Equals(countries, "USPR") ||
                StringEx.Equals(countries, "PRUS") ||
                StringEx.Equals(countries, "PRPR") ||
                StringEx.Equals(countries, "CACA") ||
                StringEx.Equals(countries, "CAUS"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Because this is the complement of the package-level check under RequireSignature, at
        /// most one level of DeliveryConfirmation is written: type 2 on each package for the listed
        /// pairs, otherwise type 1 on the shipment.
        /// </summary>
        private bool ApplySignatureConfirmAtShipmentLevel()
        {
            return _shipment.RequireSignature && !ApplySignatureConfirmAtPackageLevel();
        }

        /// <summary>
        /// Writes the credentials document into the shared builder, ahead of the rating document.
        /// </summary>
        private void WriteAccessRequest(StringBuilder sb)
        {
            var settings = new System.Xml.XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Indent = false;
            settings.NewLineHandling = System.Xml.NewLineHandling.Replace;
            settings.NewLineChars = "";
            settings.Encoding = System.Text.Encoding.UTF8;

            using (var xmlWriter = new System.Xml.XmlTextWriter(new System.IO.StringWriter(sb)))
            {
                xmlWriter.WriteStartDocument();

                xmlWriter.WriteStartElement("AccessRequest");
                xmlWriter.WriteAttributeString("xml:lang", "en-US");
                xmlWriter.WriteElementString("AccessLicenseNumber", _accessLicNo);
                xmlWriter.WriteElementString("UserId", _userId);
                xmlWriter.WriteElementString("Password", _password);
                // Close ends the open AccessRequest element and flushes the text into the builder
                // before BuildRequest appends to it.
                xmlWriter.Close();
            }
        }
    }
}
