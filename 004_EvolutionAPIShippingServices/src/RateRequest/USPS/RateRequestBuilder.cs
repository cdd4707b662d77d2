/*
 * Builds a USPS RateV3 rate request as one string: the fixed "API=RateV3&XML=" prefix followed by
 * a RateV3Request XML element. StartRequest stores the user id and creates the package list, so it
 * must be called before any AddPackage, BuildRequest or WriteXml call. The AddPackage overloads
 * fill that list. BuildRequest runs WriteXml into a StringBuilder, and WriteXml writes one Package
 * element per package. For each package it sets the container code from the service type and a
 * size label. DeterminePackageSize derives that label from length plus girth in inches.
 */
namespace Evolution.API.ShippingServices.RateRequest.USPS
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    using Caltanex;
    using Caltanex.Text;

    using Evolution.API.ShippingServices.ResourceFiles;

    /// <summary>
    /// 
    /// </summary>
    public class RateRequestBuilder : IRateRequestBuilder
    {
        /// <summary>
        /// Initializes a new instance of the RateRequestBuilder class.
        /// </summary>
        public RateRequestBuilder()
        {
        }

        /// <summary>
        /// Starts the rate request.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        public RateRequestBuilder StartRequest(string userId)
        {
            // The id is stored before it is checked, so a failed call still leaves the empty or
            // null id in the field.
            this._userId = userId;
            if (string.IsNullOrEmpty(_userId))
            {
                throw new ShippingServiceException(USPSShippingService.ServiceName, USPSShippingService.Missing_UserID);
            }
            // Each StartRequest replaces the list, so packages added before a second call are
            // dropped.
            this._packages = new List<Package>();
            return this;
        }

        /// <summary>
        /// Adds the package.
        /// </summary>
        /// <returns></returns>
        public Package AddPackage()
        {
            // Identifiers count from one on the current list size, e.g. with two packages already
            // added the new one gets the prefix followed by "3".
            return this.AddPackage(Common.DefaultPackageIdentifierPrefix + (this._packages.Count + 1));
        }

        /// <summary>
        /// Adds the package.
        /// </summary>
        /// <param name="packageIdentifier">The package identifier.</param>
        /// <returns></returns>
        public Package AddPackage(string packageIdentifier)
        {
            // A null or empty identifier falls back to the same numbered default. Identifiers are
            // not checked for uniqueness. The new package starts with a new UnitWeight and
            // inch-based dimensions, and is returned so the caller can fill it in.
            Package p = new Package(string.IsNullOrEmpty(packageIdentifier) ? Common.DefaultPackageIdentifierPrefix + (this._packages.Count + 1) : packageIdentifier);
            p.Weight = new UnitWeight();
            p.Dimensions = new PackageDimensions(SizeUnits.Inches);
            this._packages.Add(p);
            return p;
        }

        /// <summary>
        /// Adds the package.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <returns></returns>
        public IRateRequestBuilder AddPackage(Package p)
        {
            // A null package is ignored without error. The builder is returned, unlike the other
            // overloads, so calls can be chained.
            if (p != null)
            {
                this._packages.Add(p);
            }
            return this;
        }

        /// <summary>
        /// Builds the request.
        /// </summary>
        /// <returns></returns>
        public string BuildRequest()
        {
            // set up the xml writer settings:
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.Indent = false;
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.NewLineChars = "";
            settings.OmitXmlDeclaration = true;
            // The XML is appended directly after this prefix in the same buffer, giving e.g.
            // API=RateV3&XML=<RateV3Request USERID="...">...</RateV3Request>.
            StringBuilder xmlString = new StringBuilder("API=RateV3&XML=");
            
            // The StringWriter writes into xmlString. Disposing the writer at the end of the using
            // block flushes it, so ToString only sees complete XML after the block.
            using(XmlTextWriter writer = new XmlTextWriter(new StringWriter(xmlString)))
            {
                this.WriteXml(writer);
            }
            return xmlString.ToString();
        }

        /// <summary>
        /// Writes the XML.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // USERID comes from StartRequest. An empty package list still yields a root element
            // with no children.
            writer.WriteStartElement("RateV3Request");
            writer.WriteAttributeString("USERID", this._userId);
            foreach (Package p in this._packages)
            {
                writer.WriteStartElement("Package");
                writer.WriteAttributeString("ID", p.Identifier);
                writer.WriteElementString("Service", p.ServiceType);
                // Only the exact "FIRST CLASS" service gets the extra FirstClassMailType element,
                // fixed to PARCEL.
                if (p.ServiceType.Equals("FIRST CLASS"))
                {
                    writer.WriteElementString("FirstClassMailType", "PARCEL");
                }
                // URGH!!!  REALLY?!!  
                if(p.SenderAddress.PostalCode.Length > 5)
                {
                    // Truncation writes back into the package's own address objects, so the
                    // caller's Package keeps the shortened value, e.g. "12345-6789" becomes
                    // "12345".
                    p.SenderAddress.PostalCode = p.SenderAddress.PostalCode.Truncate(5);
                }
                if(p.DestinationAddress.PostalCode.Length > 5)
                {
                    p.DestinationAddress.PostalCode = p.DestinationAddress.PostalCode.Truncate(5);
                }
                writer.WriteElementString("ZipOrigination", p.SenderAddress.PostalCode);
                writer.WriteElementString("ZipDestination", p.DestinationAddress.PostalCode);
                // For easier transfer between the weight unit types, convert this package to the required
                // decimal format for USPS:
                writer.WriteElementString("Pounds", p.Weight.GetPartialWeight(WeightUnits.Pounds).ToString("F0"));
                // Ounces uses invariant culture, so its decimal separator is always a period, e.g.
                // "4.5". Pounds uses format F0, which has no decimal part.
                writer.WriteElementString("Ounces", p.Weight.GetPartialWeight(WeightUnits.Ounces).ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                // Dimensions over 130 inches in length plus girth make this call throw, which
                // aborts the whole request.
                string sizeLabel = DeterminePackageSize(p.Dimensions);
                string containerCode = p.PackageTypeCode;
                // The container code is copied into a local, so these overrides change only what
                // is written, not the package.
                if (StringEx.Equals(p.ServiceType, "PRIORITY"))
                {
                    // A large Priority package with any container other than the two shape codes
                    // is sent as Rectangular. A Regular one with VARIABLE loses its container.
                    if (StringEx.Equals(sizeLabel, "Large") && !StringEx.Equals(containerCode, "Rectangular") && !StringEx.Equals(containerCode, "Nonrectangular"))
                    {
                        containerCode = "Rectangular"; // force to rectangular for Large size if PriorityType is not defined
                    }
                    else if (StringEx.Equals(containerCode, "VARIABLE") && StringEx.Equals(sizeLabel, "REGULAR"))
                    {
                        // reset for Regular size priority mail with package type not defined -
                        // using the container element for Regular size is invalid
                        containerCode = string.Empty;
                    }
                }
                else if (StringEx.Equals(p.ServiceType, "EXPRESS"))
                {
                    // For Express, any container except FLAT RATE ENVELOPE is dropped on REGULAR
                    // or LARGE sizes. OVERSIZE keeps the code as given.
                    if (!StringEx.Equals(containerCode, "FLAT RATE ENVELOPE") && (StringEx.Equals(sizeLabel, "REGULAR") || StringEx.Equals(sizeLabel, "LARGE")))
                    {
                        containerCode = string.Empty;
                    }
                }
                // The Container element is written only when a code remains after the overrides
                // above.
                if(!containerCode.Empty())
                {
                    writer.WriteElementString("Container", containerCode);
                }
                writer.WriteElementString("Size", sizeLabel);
                // Width, Length and Height are written only when dimensions are present. Each is
                // converted from the package's units to inches and written with one decimal.
                if(!p.Dimensions.Null() && !p.Dimensions.IsEmpty())
                {
                    decimal height = PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Height); // inches
                    decimal width = PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Width); // inches
                    decimal length = PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Length); // inches
                    decimal girth = PackageDimensions.Convert(p.Dimensions.SizeUnits, SizeUnits.Inches, p.Dimensions.Girth); // inches
                    writer.WriteElementString("Width", width.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                    writer.WriteElementString("Length", length.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                    writer.WriteElementString("Height", height.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                    // The filled-in value is twice height plus twice width, e.g. height 10 and
                    // width 12 give 44.0. It is filled only for Priority LARGE packages without
                    // their own girth.
                    if (StringEx.Equals(p.ServiceType, "PRIORITY") && StringEx.Equals(sizeLabel, "LARGE") && girth <= 0.0M)
                    {
                        // Priority Mail Rectangular/Non-Rectangular requires a plus girth measurement
                        // girth = (2 * height + 2 * width) plus length
                        // plus length must be at least 15 inches but not more than 108 inches
                        girth = 2 * height + 2 * width;
                    }
                    // A zero or negative girth omits the element.
                    if (girth > 0)
                    {
                        // only include Girth element if we actually have a value for it
                        writer.WriteElementString("Girth", girth.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                // bool.ToString gives "True" or "False", so it is lower-cased to "true" or
                // "false".
                writer.WriteElementString("Machinable", p.Machinable.ToString().ToLower());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Determines the size of the package.
        /// </summary>
        /// <param name="dimensions">The package dimensions.</param>
        /// <returns></returns>
        private static string DeterminePackageSize(PackageDimensions dimensions)
        {
            // Missing or empty dimensions count as REGULAR.
            if (dimensions.Null() || dimensions.IsEmpty())
            {
                return "REGULAR";
            }
            decimal height = PackageDimensions.Convert(dimensions.SizeUnits, SizeUnits.Inches, dimensions.Height); // inches
            decimal width = PackageDimensions.Convert(dimensions.SizeUnits, SizeUnits.Inches, dimensions.Width); // inches
            decimal length = PackageDimensions.Convert(dimensions.SizeUnits, SizeUnits.Inches, dimensions.Length); // inches
            // Example: 10 x 12 x 20 inches gives 20 + 24 + 20 = 64, which is REGULAR. Height 15,
            // width 15 and length 30 give 90, which is LARGE.
            decimal lengthPlusGirth = 2 * height + 2 * width + length;

            // The bands are up to 84 for REGULAR, above 84 to 108 for LARGE, and above 108 to 130
            // for OVERSIZE. Above 130 throws.
            if (lengthPlusGirth <= 84M)
            {
                return "REGULAR";
            }
            else if (lengthPlusGirth > 84M && lengthPlusGirth <= 108M)
            {
                return "LARGE";
            }
            else if (lengthPlusGirth > 108M && lengthPlusGirth <= 130M)
            {
                return "OVERSIZE";
            }
            else
            {
                throw new ShippingServiceException("USPS: RateCalculator", "Package has exceeded maximum size.");
            }
        }

        /// <summary>
        /// Set by StartRequest and written as the USERID attribute.
        /// </summary>
        private string _userId = string.Empty;
        /// <summary>
        /// Stays null until StartRequest runs, so AddPackage or WriteXml called earlier throw a
        /// NullReferenceException.
        /// </summary>
        private List<Package> _packages;
    }
}
