namespace Evolution.API.ShippingServices.RateRequest.CanadaPost
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    using Caltanex;

    /// <summary>
    /// Builds the Sell Online (eParcel) rates and services request that CanadaPostShippingService
    /// writes to the carrier's socket: one line item per package, the origin postal code and the
    /// destination taken from the first package.
    /// </summary>
    public class RateRequestBuilder
    {
        private string _merchantId;
        private string _language;
        private List<Package> _packages = new List<Package>();

        /// <summary>
        /// Starts a new request for the merchant (the CPC id) in the given language ("en" or
        /// "fr"); packages added before are dropped.
        /// </summary>
        public RateRequestBuilder StartRequest(string merchantId, string language)
        {
            _merchantId = merchantId;
            _language = Validation.Empty(language) ? "en" : language;
            _packages = new List<Package>();
            return this;
        }

        /// <summary>
        /// Adds a package as a line item; a null package is ignored.
        /// </summary>
        public RateRequestBuilder AddPackage(Package p)
        {
            if (p != null) _packages.Add(p);
            return this;
        }

        /// <summary>
        /// The request document: an XML declaration and the eparcel element.
        /// </summary>
        public string BuildRequest()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.OmitXmlDeclaration = true;
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" ?>");
            using (XmlWriter writer = XmlWriter.Create(new StringWriter(xml), settings))
            {
                WriteXml(writer);
            }
            return xml.ToString();
        }

        private void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("eparcel");
            writer.WriteElementString("language", _language);
            writer.WriteStartElement("ratesAndServicesRequest");
            writer.WriteElementString("merchantCPCID", _merchantId ?? string.Empty);

            Package first = _packages.FirstOrDefault();
            writer.WriteElementString("fromPostalCode", first == null ? string.Empty : PostalCode(first.SenderAddress.PostalCode));
            writer.WriteElementString("itemsPrice", _packages.Sum(p => p.CustomsPackageValue).ToString("F2", CultureInfo.InvariantCulture));

            writer.WriteStartElement("lineItems");
            foreach (Package p in _packages)
            {
                writer.WriteStartElement("item");
                writer.WriteElementString("quantity", "1");
                // Weights in kilograms, sizes in centimetres.
                decimal kg = p.Weight == null ? 0m : p.Weight.GetTotalWeight(WeightUnits.Kilograms);
                writer.WriteElementString("weight", Math.Round(kg, 3, MidpointRounding.AwayFromZero).ToString("0.###", CultureInfo.InvariantCulture));
                PackageDimensions d = p.Dimensions;
                bool hasSize = d != null && !d.IsEmpty();
                writer.WriteElementString("length", hasSize ? Centimetres(d, d.Length) : "1");
                writer.WriteElementString("width", hasSize ? Centimetres(d, d.Width) : "1");
                writer.WriteElementString("height", hasSize ? Centimetres(d, d.Height) : "1");
                writer.WriteElementString("description", Validation.Empty(p.ContentsDescription) ? p.Identifier : p.ContentsDescription);
                writer.WriteElementString("readyToShip", string.Empty);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            if (first != null)
            {
                writer.WriteElementString("city", first.DestinationAddress.City);
                writer.WriteElementString("provOrState", first.DestinationAddress.State);
                writer.WriteElementString("country", first.DestinationAddress.Country);
                writer.WriteElementString("postalCode", PostalCode(first.DestinationAddress.PostalCode));
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static string Centimetres(PackageDimensions d, decimal value)
        {
            return Math.Ceiling(PackageDimensions.Convert(d.SizeUnits, SizeUnits.Centimeters, value)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Postal codes are sent without spaces, e.g. "K1A 0B1" as "K1A0B1".
        /// </summary>
        private static string PostalCode(string postalCode)
        {
            return (postalCode ?? string.Empty).Replace(" ", string.Empty);
        }
    }
}
