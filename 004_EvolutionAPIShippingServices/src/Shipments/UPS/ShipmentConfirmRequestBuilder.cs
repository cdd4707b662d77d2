/*
 * Builds a UPS ShipConfirm request as an XmlDocument from a ShipmentInformation. BuildRequest
 * stores its inputs in fields, starts the document with its Request header, then calls virtual
 * helpers in a fixed order, so the Shipment children come out as shipper, ship-to, sold-to,
 * options, payment, references, rates, service, invoice total and package, with LabelSpecification
 * last under the root. The helpers read the stored fields rather than parameters, so they only
 * work inside a BuildRequest call, and one instance builds one request at a time. Country-pair
 * checks decide whether order references, signature confirmation and COD sit on the shipment or on
 * the package.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using Evolution.API.Design;
using Caltanex.Text;
using Caltanex;

namespace Evolution.API.ShippingServices.Shipments.UPS
{
    /// <summary>
    /// A UPS conforming package request that can send a single package or multiple packages
    /// </summary>
    internal class ShipmentConfirmRequestBuilder
    {
        /// <summary>
        /// Code written with the order number, both at shipment level and at package level.
        /// </summary>
        protected const string ReferenceNumberCode = "IK";
        /// <summary>
        /// Code written with the referrer name when it is sent as a second reference.
        /// </summary>
        protected const string ReferrerReferenceCode = "ST";
        /// <summary>
        /// Account number from the current BuildRequest call, used both as ShipperNumber and as the
        /// account billed when there is no third-party account.
        /// </summary>
        protected string accountNo = string.Empty;

        /// <summary>
        /// Replaced with a new document on every call by BeginRequestDocument, so a document
        /// returned earlier is not changed by a later build.
        /// </summary>
        protected XmlDocument doc;
        protected ShipmentInformation shipment;
        /// <summary>
        /// Picks CM and KGS when true, IN and LBS when false, for dimensions and weight.
        /// </summary>
        protected bool _useMetricUnits = false;
        protected bool _includeReferrerNameAsReference2 = false;

        /// <summary>
        /// Packages must hold at least one package, because the description, COD data and the
        /// single Package element all come from Packages[0]. The parameters are copied into fields
        /// first, since every helper below reads them from there.
        /// </summary>
        public virtual XmlDocument BuildRequest(string accountNumber, bool useNegotiatedRates, ShipmentInformation shipmentInformation, bool useMetricUnits, bool includeReferrerNameAsReference2)
        {
            this.accountNo = accountNumber;
            shipment = shipmentInformation;
            _useMetricUnits = useMetricUnits;

            BeginRequestDocument();

            // Every shipment-level element from here on is added under this node, in the order of
            // the calls below.
            XmlNode shipmentNode = doc.DocumentElement.AddElement("Shipment");
            AddShipmentDescription(shipmentNode, shipment.Packages[0].ContentsDescription);
            AddShipperInformation(shipmentNode);
            AddShipToInformation(shipmentNode);
            AddSoldToInformation(shipmentNode);
            // ShipmentServiceOptions is only created when at least one option applies, so no empty
            // options element is sent. Signature and COD at shipment level are each the complement
            // of the package-level test for the same shipment.
            if (shipment.SaturdayDelivery || ApplySignatureConfirmAtShipmentLevel() || ApplyCODAtShipmentLevel())
            {
                XmlNode serviceOptions = shipmentNode.AddElement("ShipmentServiceOptions");
                if (ApplySignatureConfirmAtShipmentLevel())
                {
                    XmlNode signatureRequired = serviceOptions.AddElement("DeliveryConfirmation");
                    XmlNode dcisType = signatureRequired.AddElement("DCISType");
                    dcisType.InnerText = "1";    // get the 'optional' DCIS type
                }
                if (ApplyCODAtShipmentLevel())
                {
                    XmlNode cod = serviceOptions.AddElement("COD");
                    cod.AddElement("CODCode").InnerText = "3";
                    // Only the first package's COD data is read here, even when COD is decided for
                    // the whole shipment.
                    cod.AddElement("CODFundsCode").InnerText = shipment.Packages[0].CODInformation.PaymentMethod == CODPaymentMethod.Cash ? "1" : "9"; // 1 = Check, 9  = All valid US forms of payments
                    XmlNode amount = cod.AddElement("CODAmount");
                    amount.AddElement("CurrencyCode").InnerText = shipment.Packages[0].CODInformation.CurrencyCode.ToStringEx();
                    // The amount is written with two decimals and invariant culture, so 12.5
                    // becomes "12.50" whatever the machine's culture.
                    amount.AddElement("MonetaryValue").InnerText = shipment.Packages[0].CODInformation.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                }
                if (shipment.SaturdayDelivery)
                {
                    serviceOptions.AddElement("SaturdayDelivery");
                }
            }

            AddPaymentInformation(shipmentNode);
            // Exactly one of the shipment-level and package-level reference tests is true when
            // OrderNo is set: a US-to-US or PR-to-PR shipment gets its references on the package,
            // any other pair, such as US to CA, gets them here.
            if (ApplyReferenceNumberAtShipmentLevel())
            {
                AddReferenceNo(shipmentNode, ReferenceNumberCode, shipment.OrderNo);
                // The referrer name is only added as a second reference when the caller asked for
                // it and the name is not empty, and it is cut to 35 characters.
                if (includeReferrerNameAsReference2 && !Validation.Empty(shipment.ReferrerName))
                {
                    AddReferenceNo(shipmentNode, ReferrerReferenceCode, shipment.ReferrerName.Truncate(35));
                }
            }
            // Adds an empty indicator element; its presence alone asks for negotiated rates.
            if (useNegotiatedRates) AddNegotiatedRatesIndicator(shipmentNode);
            AddServiceCode(shipmentNode);
            AddInvoiceLineTotal(shipmentNode);                                  //must be defined between service and package
            BuildPackages(shipmentNode, includeReferrerNameAsReference2);
            AddLabelSpecification();

            return doc;
        }

        /// <summary>
        /// Creates the root element and the Request header; BuildRequest appends Shipment and
        /// LabelSpecification to this root afterwards.
        /// </summary>
        protected virtual void BeginRequestDocument()
        {
            doc = new XmlDocument();
            doc.AddElement("ShipmentConfirmRequest");

            XmlNode request = doc.DocumentElement.AddElement("Request");
            request.AddElement("RequestAction").InnerText = "ShipConfirm";
            request.AddElement("RequestOption").InnerText = "nonvalidate";
        }

        protected virtual void AddShipmentDescription(XmlNode shipmentNode, string description)
        {
            // An empty description writes no Description element at all; a longer one is cut to 35
            // characters.
            if (!Validation.Empty(description))
                shipmentNode.AddElement("Description").InnerText = description.Truncate(35);
        }

        /// <summary>
        /// Without send-as data, Shipper carries the sender's name, phone and address. With send-as
        /// data, Shipper carries the send-as identity and address, and a separate ShipFrom element
        /// carries the real sender's details. In both cases ShipperNumber is the account number.
        /// </summary>
        protected virtual void AddShipperInformation(XmlNode shipmentNode)
        {
            XmlNode shipper;
            string number;

            if (!shipment.HasSendAsInformation)
            {
                shipper = shipmentNode.AddElement("Shipper");
                // With a company name, Name is the company and AttentionName is the person;
                // without a person, the company name is repeated as AttentionName, but only for
                // international destinations.
                if (!shipment.SenderCompanyName.Empty())
                {
                    shipper.AddElement("Name").InnerText = shipment.SenderCompanyName.Truncate(35, false);        // the "From Company Name" is also used for C.O.D, because this is the one that is written physically
                    if (!shipment.SenderName.Empty())
                    {
                        shipper.AddElement("AttentionName").InnerText = shipment.SenderName.Truncate(35, false);
                    }
                    else if (shipment.IsInternationalDestination())
                    {
                        // attention name is required for international destinations
                        shipper.AddElement("AttentionName").InnerText = shipment.SenderCompanyName.Truncate(35, false);
                    }
                }
                else
                {
                    // Without a company name, the person's name fills Name, and for international
                    // destinations it fills AttentionName as well.
                    shipper.AddElement("Name").InnerText = shipment.SenderName.Truncate(35, false);
                    if (shipment.IsInternationalDestination()) shipper.AddElement("AttentionName").InnerText = shipment.SenderName.Truncate(35, false);
                }

                shipper.AddElement("ShipperNumber").InnerText = accountNo;
                // The phone number is passed through ToNumbersOnly, and no PhoneNumber element is
                // written when that yields nothing; otherwise it is cut to 15 characters.
                number = shipment.SenderPhone.ToNumbersOnly(false);
                if (!Validation.Empty(number))
                {
                    shipper.AddElement("PhoneNumber").InnerText = number.Truncate(15);
                }
                AddAddress(shipper, shipment.SenderAddress);
            }
            else
            {
                shipper = shipmentNode.AddElement("Shipper");
                // Same naming rules as the sender branch above, applied to the send-as fields.
                if (!shipment.SendAsCompanyName.Empty())
                {
                    shipper.AddElement("Name").InnerText = shipment.SendAsCompanyName.Truncate(35, false);        // the "From Company Name" is also used for C.O.D, because this is the one that is written physically
                    if (!shipment.SendAsName.Empty())
                    {
                        shipper.AddElement("AttentionName").InnerText = shipment.SendAsName.Truncate(35, false);
                    }
                    else
                        if (shipment.IsInternationalDestination())
                        {
                            // attention name is required for international destinations
                            shipper.AddElement("AttentionName").InnerText = shipment.SendAsCompanyName.Truncate(35, false);
                        }
                }
                else
                {
                    shipper.AddElement("Name").InnerText = shipment.SendAsName.Truncate(35, false);
                    if (shipment.IsInternationalDestination()) shipper.AddElement("AttentionName").InnerText = shipment.SendAsName.Truncate(35, false);
                }

                shipper.AddElement("ShipperNumber").InnerText = accountNo;
                number = shipment.SendAsPhone.ToNumbersOnly(false);
                if (!Validation.Empty(number))
                {
                    shipper.AddElement("PhoneNumber").InnerText = number.Truncate(15);
                }
                AddAddress(shipper, shipment.SendAsAddress);

                // ShipFrom /////////////////////////////////////////////////////////////////////
                XmlNode shipFrom = shipmentNode.AddElement("ShipFrom");
                // ShipFrom has no ShipperNumber and uses CompanyName instead of Name, but
                // otherwise repeats the sender naming rules.
                if (!shipment.SenderCompanyName.Empty())
                {
                    shipFrom.AddElement("CompanyName").InnerText = shipment.SenderCompanyName.Truncate(35, false);
                    if (!shipment.SenderName.Empty())
                    {
                        shipFrom.AddElement("AttentionName").InnerText = shipment.SenderName.Truncate(35, false);
                    }
                    else
                        if (shipment.IsInternationalDestination())
                        {
                            // attention name is required for international destinations
                            shipFrom.AddElement("AttentionName").InnerText = shipment.SenderCompanyName.Truncate(35, false);
                        }
                }
                else
                {
                    shipFrom.AddElement("CompanyName").InnerText = shipment.SenderName.Truncate(35, false);
                    if (shipment.IsInternationalDestination()) shipFrom.AddElement("AttentionName").InnerText = shipment.SenderName.Truncate(35, false);
                }
                number = shipment.SenderPhone.ToNumbersOnly(false);
                if (!Validation.Empty(number))
                {
                    shipFrom.AddElement("PhoneNumber").InnerText = number.Truncate(15);
                }
                AddAddress(shipFrom, shipment.SenderAddress);
            }
        }

        /// <summary>
        /// The receiver name always becomes CompanyName. The only address passed the residential
        /// flag is this one.
        /// </summary>
        protected virtual void AddShipToInformation(XmlNode shipmentNode)
        {
            XmlNode shipTo = shipmentNode.AddElement("ShipTo");
            shipTo.AddElement("CompanyName").InnerText = shipment.ReceiverName.Truncate(35, false);
            // International here means the two country codes differ when compared in upper case,
            // so "us" and "US" count as the same country.
            if (!shipment.AttentionToName.Empty())
            {
                shipTo.AddElement("AttentionName").InnerText = shipment.AttentionToName.Truncate(35, false);
            }
            else if (shipment.SenderAddress.Country.ToUpper() != shipment.ReceiverAddress.Country.ToUpper())
            {
                // if sending internationally, we always must send the attention to name
                shipTo.AddElement("AttentionName").InnerText = shipment.ReceiverName.Truncate(35, false);
            }

            // Unlike SoldTo, ShipTo leaves out PhoneNumber when the number comes out empty.
            string number = shipment.ReceiverPhone.ToNumbersOnly(false);
            if (!Validation.Empty(number))
            {
                shipTo.AddElement("PhoneNumber").InnerText = number.Truncate(15);
            }

            AddAddress(shipTo, shipment.ReceiverAddress, shipment.IsResidentialDestination);
        }

        /// <summary>
        /// Repeats the receiver's name, attention rule and address as the SoldTo party.
        /// TaxIdentificationNumber is always written as an empty element.
        /// </summary>
        protected virtual void AddSoldToInformation(XmlNode shipmentNode)
        {
            XmlNode shipTo = shipmentNode.AddElement("SoldTo");
            shipTo.AddElement("Option").InnerText = "01";                                // 01 = Third Party Address; 04 = Shipper/Receiver Address
            shipTo.AddElement("CompanyName").InnerText = shipment.ReceiverName.Truncate(35, false);
            if (!shipment.AttentionToName.Empty())
            {
                shipTo.AddElement("AttentionName").InnerText = shipment.AttentionToName.Truncate(35, false);
            }
            else if (shipment.SenderAddress.Country.ToUpper() != shipment.ReceiverAddress.Country.ToUpper())
            {
                // if sending internationally, we always must send the attention to name
                shipTo.AddElement("AttentionName").InnerText = shipment.ReceiverName.Truncate(35, false);

            }
            else
            {
                shipTo.AddAttribute("AttentionName");
            }
            shipTo.AddElement("TaxIdentificationNumber");
            // PhoneNumber is written even when it comes out empty.
            shipTo.AddElement("PhoneNumber").InnerText = shipment.ReceiverPhone.ToNumbersOnly(false).Truncate(15);
            AddAddress(shipTo, shipment.ReceiverAddress);
        }

        /// <summary>
        /// Addresses written through this overload never carry the ResidentialAddress flag.
        /// </summary>
        protected virtual void AddAddress(XmlNode parentNode, Address address)
        {
            AddAddress(parentNode, address, false);
        }

        /// <summary>
        /// Street and City are always written, cut to 35 and 30 characters; Street2, State (cut to
        /// 5) and PostalCode are only written when not empty. PostalCode is not shortened.
        /// </summary>
        protected virtual void AddAddress(XmlNode parentNode, Address address, bool isResidential)
        {

            XmlNode addr = parentNode.AddElement("Address");
            addr.AddElement("AddressLine1").InnerText = address.Street.Truncate(35, false);
            if (!address.Street2.Empty())
                addr.AddElement("AddressLine2").InnerText = address.Street2.Truncate(35, false);

            addr.AddElement("City").InnerText = address.City.Truncate(30, false);
            if (!address.State.Empty())
                addr.AddElement("StateProvinceCode").InnerText = address.State.Truncate(5, false);
            if (!address.PostalCode.Empty())
                addr.AddElement("PostalCode").InnerText = address.PostalCode;

            // The country code is sent as stored, except that "UK" is replaced by "GB".
            addr.AddElement("CountryCode").InnerText = (StringEx.Equals(address.Country, "UK") ? "GB" : address.Country);
            // ResidentialAddress is an empty flag element; it is left out for non-residential
            // addresses.
            if (isResidential) addr.AddElement("ResidentialAddress");
        }

        protected virtual void AddPaymentInformation(XmlNode shipmentNode)
        {
            XmlNode itemPayment = shipmentNode.AddElement("ItemizedPaymentInformation");
            XmlNode shipCharge = itemPayment.AddElement("ShipmentCharge");
            shipCharge.AddElement("Type").InnerText = "01";
            // The account to charge is the shipper's own account unless a third-party account
            // number is set.
            if (Validation.Empty(shipment.ThirdPartyUPSAccountNo))
            {
                XmlNode billShipper = shipCharge.AddElement("BillShipper");
                billShipper.AddElement("AccountNumber").InnerText = accountNo;
            }
            else
            {
                XmlNode billThirdParty = shipCharge.AddElement("BillThirdParty");
                XmlNode billThirdPartyShipper = billThirdParty.AddElement("BillThirdPartyShipper");
                billThirdPartyShipper.AddElement("AccountNumber").InnerText = shipment.ThirdPartyUPSAccountNo;

                // add third party address (must be a valid ZIP code matching the third party account)
                XmlNode addr = billThirdPartyShipper.AddElement("ThirdParty").AddElement("Address");
                // The third-party address holds only the postal code and country of the billing
                // address, and the country is sent as stored, without the UK-to-GB change.
                addr.AddElement("PostalCode").InnerText = shipment.ThirdPartyUPSBillingAddress.PostalCode;
                addr.AddElement("CountryCode").InnerText = shipment.ThirdPartyUPSBillingAddress.Country;
            }
        }

        protected virtual bool ApplyReferenceNumberAtShipmentLevel()
        {
            // True when there is an order number and the upper-cased country pair is neither
            // "USUS" nor "PRPR"; for example "US" to "CA" gives "USCA", so the references go on
            // the shipment.
            return (!shipment.OrderNo.Empty()) && (shipment.SenderAddress.Country.ToUpper() + shipment.ReceiverAddress.Country.ToUpper() != "USUS" && shipment.SenderAddress.Country.ToUpper() + shipment.ReceiverAddress.Country.ToUpper() != "PRPR");
        }

        protected virtual bool ApplyReferenceNumberAtPackageLevel()
        {
            // The exact complement of the shipment-level test when OrderNo is set; both return
            // false when it is empty, so no reference is written anywhere.
            return (!shipment.OrderNo.Empty()) && (shipment.SenderAddress.Country.ToUpper() + shipment.ReceiverAddress.Country.ToUpper() == "USUS" || shipment.SenderAddress.Country.ToUpper() + shipment.ReceiverAddress.Country.ToUpper() == "PRPR");
        }

        /// <summary>
        /// Each call adds another ReferenceNumber element under the parent; nothing stops
        /// duplicates.
        /// </summary>
        protected void AddReferenceNo(XmlNode parentNode, string referenceCode, string referenceNumber)
        {
            XmlNode reference = parentNode.AddElement("ReferenceNumber");
            reference.AddElement("Code").InnerText = referenceCode;
            reference.AddElement("Value").InnerText = referenceNumber;
        }

        protected virtual void AddNegotiatedRatesIndicator(XmlNode shipmentNode)
        {
            XmlNode rateInfo = shipmentNode.AddElement("RateInformation");
            rateInfo.AddElement("NegotiatedRatesIndicator");
        }

        protected virtual void AddServiceCode(XmlNode shipmentNode)
        {
            XmlNode service = shipmentNode.AddElement("Service");
            // The service code is taken as stored in the shipment's service configuration.
            service.AddElement("Code").InnerText = shipment.ServiceTypeConfiguration.ServiceTypeCode;
        }

        protected virtual void AddInvoiceLineTotal(XmlNode shipmentNode)
        {
            // Only a US sender shipping to CA or PR gets an InvoiceLineTotal; countries are
            // compared in upper case.
            if (Equals(shipment.SenderAddress.Country.ToUpper(), "US") && (Equals(shipment.ReceiverAddress.Country.ToUpper(), "CA") || Equals(shipment.ReceiverAddress.Country.ToUpper(), "PR")))
            {
                // required for UPS - reference http://www.canadapost.ca/cpo/mc/personal/postage/cpimport-e.asp
                shipmentNode.AddElement("InvoiceLineTotal").AddElement("MonetaryValue").InnerText = shipment.Packages.Sum(p => p.CustomsPackageValue).ToString("F0");
            }
        }

        /// <summary>
        /// Writes a single Package element built from the first package; package-level references
        /// are chosen here from the country pair.
        /// </summary>
        protected virtual void BuildPackages(XmlNode shipmentNode, bool includeReferrerNameAsReference2)
        {
            BuildPackageInformation(shipmentNode.AddElement("Package"),
                shipment.Packages[0],
                ApplyReferenceNumberAtPackageLevel(),
                includeReferrerNameAsReference2);
        }

        /// <summary>
        /// Fills one Package element in this order: packaging type, optional dimensions, weight,
        /// optional large-package flag, optional references, then optional service options. An
        /// empty PackageTypeCode falls back to "02".
        /// </summary>
        protected virtual void BuildPackageInformation(XmlNode package, Package p, bool applyReferenceNo, bool includeReferrerNameAsReference2)
        {
            package.AddElement("PackagingType").AddElement("Code").InnerText = (p.PackageTypeCode.Empty()) ? "02" : p.PackageTypeCode;

            // Dimensions are skipped when missing or empty. Otherwise each side is converted into
            // the unit chosen by the metric flag and rounded up, so 10.2 inches is sent as 11.
            if (!Validation.Null(p.Dimensions) && !p.Dimensions.IsEmpty())
            {
                XmlNode dim = package.AddElement("Dimensions");
                SizeUnits unit = (_useMetricUnits) ? SizeUnits.Centimeters : SizeUnits.Inches;
                dim.AddElement("UnitOfMeasurement").AddElement("Code").InnerText = (unit == SizeUnits.Centimeters) ? "CM" : "IN";

                decimal length = Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, unit, p.Dimensions.Length);
                decimal width = Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, unit, p.Dimensions.Width);
                decimal height = Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, unit, p.Dimensions.Height);

                dim.AddElement("Length").InnerText = Math.Ceiling(length).ToString();
                dim.AddElement("Width").InnerText = Math.Ceiling(width).ToString();
                dim.AddElement("Height").InnerText = Math.Ceiling(height).ToString();
            }

            XmlNode weight = package.AddElement("PackageWeight");
            weight.AddElement("UnitOfMeasurement").AddElement("Code").InnerText = (_useMetricUnits ? "KGS" : "LBS");
            // The total weight is taken in kilograms or pounds to match the unit code above.
            // Values of 0.1 or less are sent as "0.1", larger ones with one decimal, so 0.04
            // becomes "0.1" and 2.34 becomes "2.3".
            decimal packageWeight = p.Weight.GetTotalWeight(_useMetricUnits ? WeightUnits.Kilograms : WeightUnits.Pounds);
            weight.AddElement("Weight").InnerText = (packageWeight > 0.1m) ? packageWeight.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) : "0.1";

            // Always measured in inches, whichever unit the request uses: a 50 x 20 x 20 inch
            // package gives 50 + 40 + 40 = 130 and gets the flag, while 50 x 20 x 19 gives 128 and
            // does not.
            if (!Validation.Null(p.Dimensions) && !p.Dimensions.IsEmpty())
            {
                // Length plus girth in inches, whatever the package's own unit; 130 in or more
                // marks a large package.
                if (Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Length) + (2 * Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Width)) + (2 * Evolution.API.ShippingServices.PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Height)) >= 130)
                {
                    package.AddElement("LargePackageIndicator");
                }
            }

            // The references are only added here when the country pair is US to US or PR to PR, as
            // decided by ApplyReferenceNumberAtPackageLevel.
            if (applyReferenceNo)
            {
                AddReferenceNo(package, ReferenceNumberCode, shipment.OrderNo);
                if (includeReferrerNameAsReference2 && !Validation.Empty(shipment.ReferrerName))
                {
                    AddReferenceNo(package, ReferrerReferenceCode, shipment.ReferrerName.Truncate(35));
                }
            }

            // PackageServiceOptions is only created when signature confirmation or COD applies at
            // package level, so no empty options element is sent.
            if (ApplySignatureConfirmAtPackageLevel() || ApplyCODAtPackageLevel(p))
            {
                XmlNode serviceOptions = package.AddElement("PackageServiceOptions");
                if (ApplySignatureConfirmAtPackageLevel())
                {
                    XmlNode signatureRequired = serviceOptions.AddElement("DeliveryConfirmation");
                    signatureRequired.AddElement("DCISType").InnerText = "2";
                }
                if (ApplyCODAtPackageLevel(p))
                {
                    XmlNode cod = serviceOptions.AddElement("COD");
                    cod.AddElement("CODCode").InnerText = "3";
                    // Package-level COD uses its own funds codes, which differ from the
                    // shipment-level ones above.
                    cod.AddElement("CODFundsCode").InnerText = p.CODInformation.PaymentMethod == CODPaymentMethod.Cash ? "0" : "8"; // 0 = Check, 8 = Any valid US form of payment
                    XmlNode amount = cod.AddElement("CODAmount");
                    amount.AddElement("CurrencyCode").InnerText = p.CODInformation.CurrencyCode.ToStringEx();
                    amount.AddElement("MonetaryValue").InnerText = p.CODInformation.Amount.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Called last from BuildRequest so this element ends up after Shipment under the root.
        /// Both the print method and the image format are GIF.
        /// </summary>
        protected virtual void AddLabelSpecification()
        {
            // UPS requires the label specification element to be the last one. 
            XmlNode label = doc.DocumentElement.AddElement("LabelSpecification");
            label.AddElement("LabelPrintMethod").AddElement("Code").InnerText = "GIF";
            label.AddElement("HTTPUserAgent").InnerText = "Mozilla/4.5";
            label.AddElement("LabelImageFormat").AddElement("Code").InnerText = "GIF";
        }

        /// <summary>
        /// A package without COD data never gets package-level COD. Otherwise the pair is the
        /// sender country followed by the receiver country, such as "USPR", and only the six pairs
        /// listed qualify.
        /// </summary>
        private bool ApplyCODAtPackageLevel(Package p)
        {
            if (p.CODInformation == null) return false;

            string countryCode = shipment.SenderAddress.Country + shipment.ReceiverAddress.Country;
            if (StringEx.Equals(countryCode, "USUS") ||
                StringEx.Equals(countryCode, "USPR") ||
                StringEx.Equals(countryCode, "PRUS") ||
                StringEx.Equals(countryCode, "PRPR") ||
                StringEx.Equals(countryCode, "CACA") ||
                StringEx.Equals(countryCode, "CAUS"))
                return true;

            return false;
        }

        private bool ApplyCODAtShipmentLevel()
        {
            // Returns false when no package has COD data. Otherwise COD goes on the shipment
            // whenever the first package does not qualify for package-level COD, either because of
            // its country pair or because it has no COD data.
            if (shipment.Packages.All(p => p.CODInformation == null)) return false;
            return !ApplyCODAtPackageLevel(shipment.Packages[0]);
        }

        private bool ApplySignatureConfirmAtPackageLevel()
        {
            // Returns false when no signature is required, so the shipment-level test is then
            // false too. Otherwise the same six country pairs as package-level COD decide.
            if (!shipment.RequireSignature) return false;
            string countryCode = shipment.SenderAddress.Country + shipment.ReceiverAddress.Country;
            if (StringEx.Equals(countryCode, "USUS") ||
                StringEx.Equals(countryCode, "USPR") ||
                StringEx.Equals(countryCode, "PRUS") ||
                StringEx.Equals(countryCode, "PRPR") ||
                StringEx.Equals(countryCode, "CACA") ||
                StringEx.Equals(countryCode, "CAUS"))
                return true;

            return false;
        }

        private bool ApplySignatureConfirmAtShipmentLevel()
        {
            // Together with the package-level test, a required signature is written at exactly one
            // level, never both.
            return shipment.RequireSignature && !ApplySignatureConfirmAtPackageLevel();
        }
    }
}
