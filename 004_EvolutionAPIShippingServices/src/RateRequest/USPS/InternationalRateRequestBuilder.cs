using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Caltanex;
using Caltanex.Text;
using Evolution.API.Design;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices;

namespace Evolution.API.ShippingServices.RateRequest.USPS
{
    /// <summary>
    /// Support class for creating an International rate request for USPS
    /// </summary>
    public class InternationalRateRequestBuilder : IRateRequestBuilder
    {
        /// <summary>
        /// Start the request with supplied account settings.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public InternationalRateRequestBuilder StartRequest(string userId)
        {
            _userId = userId;
            // An empty user ID is rejected up front because it is sent as the USERID attribute on
            // every request.
            if (string.IsNullOrEmpty(_userId))
            {
                throw new ShippingServiceException(ResourceFiles.USPSShippingService.ServiceName, ResourceFiles.USPSShippingService.Missing_UserID);
            }
            _packages = new List<Package>();
            return this;
        }

        private List<Package> _packages;

        private string _userId = string.Empty;

        /// <summary>
        /// Adds a package to the request with default dimensions and weight.
        /// </summary>
        /// <returns></returns>
        public Package AddPackage()
        {
            return AddPackage(Common.DefaultPackageIdentifierPrefix + (_packages.Count + 1));
        }

        /// <summary>
        /// Adds a package to the request with the specified identifier but default dimensions and weight.
        /// </summary>
        /// <param name="packageIdentifier"></param>
        /// <returns></returns>
        public Package AddPackage(string packageIdentifier)
        {
            var p = new Package(string.IsNullOrEmpty(packageIdentifier) ? Common.DefaultPackageIdentifierPrefix + (_packages.Count + 1) : packageIdentifier);
            p.Weight = new UnitWeight();
            p.Dimensions = new PackageDimensions(SizeUnits.Inches);
            _packages.Add(p);
            return p;
        }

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
            // These settings are never handed to the writer, so OmitXmlDeclaration does not apply;
            // WriteXml simply never writes a declaration.
            settings.OmitXmlDeclaration = true;

            // USPS wants the request to begin with a string followed by =, hence the structure of the string builder blow.
            var requestString = new StringBuilder("API=IntlRate&XML=");

            using (var xmlWriter = new System.Xml.XmlTextWriter(new System.IO.StringWriter(requestString)))
            {
                WriteXml(xmlWriter);
            }
            return requestString.ToString();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("IntlRateRequest");
            writer.WriteAttributeString("USERID", _userId);

            foreach (Package p in _packages)
            {
                writer.WriteStartElement("Package");
                writer.WriteAttributeString("ID", p.Identifier);
                // Weight is split into a whole-pound part and an ounce part; ounces are rounded
                // half away from zero, e.g. 2.5 becomes 3.
                writer.WriteElementString("Pounds", p.Weight.GetPartialWeight(WeightUnits.Pounds).ToString());
                writer.WriteElementString("Ounces", System.Math.Round(p.Weight.GetPartialWeight(WeightUnits.Ounces), 0, System.MidpointRounding.AwayFromZero).ToString());
                if (!p.Machinable) // this element should be omitted if it's true
                {
                    writer.WriteElementString("Machinable", "false");
                }
                writer.WriteElementString("MailType", "Package");
                // The country is sent as a full name; an unknown abbreviation is sent as given.
                writer.WriteElementString("Country", CodeLookups.LookupCountryName(p.DestinationAddress.Country));
                writer.WriteEndElement(); // Package
            }
            writer.WriteEndElement(); // IntlRateRequest
        }
    }
}
