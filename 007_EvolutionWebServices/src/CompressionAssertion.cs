/*
 * A WSE policy assertion that carries a compression mode, level and size threshold, set either
 * through the three-argument constructor or from attributes of the policy XML. Client and service
 * get the same pair of filters: an input filter for incoming messages and an output filter that
 * compresses outgoing ones with the stored settings.
 */
using Microsoft.Web.Services3.Design;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Services;
using System.Xml;

namespace Evolution.Web.Services
{
    public class CompressionAssertion : PolicyAssertion
    {
        private CompressionMode _compressionMode;
        private CompressionLevel _compressionLevel;
        private long _threshold;
        /// <summary>
        /// True once the constructor has supplied the values; ReadXml then keeps them instead of
        /// parsing attributes.
        /// </summary>
        private bool _Set = false;

        /// <summary>
        /// Leaves _Set false, so all three values must come from the policy XML through ReadXml.
        /// </summary>
        public CompressionAssertion()
        {

        }

        public CompressionAssertion(CompressionMode Mode, CompressionLevel Level, long Threshold)
        {
            this._compressionMode = Mode;
            this._compressionLevel = Level;
            this._threshold = Threshold;
            _Set = true;
        }

        public override void ReadXml(
        System.Xml.XmlReader reader, IDictionary<string, Type> extensions)
        {
            if (_Set == false)
            {
                string mode = reader.GetAttribute("compressionMode");
                if (string.IsNullOrEmpty(mode))
                    throw new Exception("'compressionMode' attribute expected on the CompressionAssertion in Policy");

                // Parsing ignores case, so an attribute value of bzip2 yields
                // CompressionMode.BZip2; an unknown name makes Enum.Parse throw.
                _compressionMode = (CompressionMode)System.Enum.Parse(typeof(CompressionMode), mode, true);

                string level = reader.GetAttribute("compressionLevel");
                if (string.IsNullOrEmpty(level))
                    throw new Exception("'compressionLevel' attribute expected on the CompressionAssertion in Policy");

                _compressionLevel = (CompressionLevel)System.Enum.Parse(typeof(CompressionLevel), level, true);

                string threshold = reader.GetAttribute("threshold");
                if (string.IsNullOrEmpty(threshold))
                    throw new Exception("'threshold' attribute expected on the CompressionAssertion in Policy");

                // Invariant culture keeps the number independent of the server locale; non-numeric
                // text throws a FormatException.
                _threshold = Convert.ToInt64(threshold, CultureInfo.InvariantCulture);
            }

            // Always runs, even when the attributes were skipped, to move the reader past the
            // assertion element.
            reader.Read();
        }

        public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(
        Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new CompressionInputFilter();
        }

        public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(
        Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new CompressionOutputFilter(
                _compressionMode, _compressionLevel, _threshold);
        }

        public override Microsoft.Web.Services3.SoapFilter CreateServiceInputFilter(
        Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new CompressionInputFilter();
        }

        public override Microsoft.Web.Services3.SoapFilter CreateServiceOutputFilter(
        Microsoft.Web.Services3.Design.FilterCreationContext context)
        {
            return new CompressionOutputFilter(
                _compressionMode, _compressionLevel, _threshold);
        }

    }
}
