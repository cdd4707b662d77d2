/*
 * Carries a compression algorithm and level, as text attributes of a CompressionMethod element in
 * the compression namespace, to and from XML. Built from the enums, it stores their names; loaded
 * from XML, it stores the attribute strings without checking them. GetCompressionMode and
 * GetCompressionLevel turn those strings back into enum values.
 */
using System;
using System.Xml;
using Microsoft.Web.Services3.Xml;

namespace Evolution.Web.Services
{
    /// <summary>
    /// The sc:CompressionMethod child of the Compression header: the algorithm and level by name.
    /// </summary>
    internal class CompressionMethod : IXmlElement
    {
        /// <summary>
        /// Enum names as text; after LoadXml, a missing attribute leaves an empty string here.
        /// </summary>
        string _algorithm;
        string _level;

        public CompressionMethod(CompressionMode compressionMode, CompressionLevel compressionLevel)
        {
            _algorithm = compressionMode.ToString();
            _level = compressionLevel.ToString();
        }

        public CompressionMethod(XmlElement element)
        {
            LoadXml(element);
        }

        public string Algorithm { get { return _algorithm; } }
        public string Level { get { return _level; } }

        public static bool IsValidElement(XmlElement element)
        {
            // Both the local name and the namespace must match; the prefix does not matter.
            return element.LocalName == "CompressionMethod" &&
                   element.NamespaceURI == "http://www.vendor.example/WSCompression";
        }

        /// <summary>
        /// The mode of that name; ArgumentOutOfRangeException when none has it.
        /// </summary>
        public static CompressionMode GetCompressionMode(string algorithm)
        {
            // Only an exact, case-sensitive enum name passes; Enum.Parse alone would also accept
            // numbers such as "5" or comma lists, so those are rejected here. An empty attribute
            // also throws.
            if (Array.IndexOf(Enum.GetNames(typeof(CompressionMode)), algorithm) < 0)
                throw new ArgumentOutOfRangeException("algorithm", algorithm, "Unsupported compression algorithm");
            return (CompressionMode)Enum.Parse(typeof(CompressionMode), algorithm);
        }

        /// <summary>
        /// The level of that name; ArgumentOutOfRangeException when none has it.
        /// </summary>
        public static CompressionLevel GetCompressionLevel(string level)
        {
            if (Array.IndexOf(Enum.GetNames(typeof(CompressionLevel)), level) < 0)
                throw new ArgumentOutOfRangeException("level", level, "Unsupported compression level");
            return (CompressionLevel)Enum.Parse(typeof(CompressionLevel), level);
        }

        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("sc", "CompressionMethod", "http://www.vendor.example/WSCompression");
            element.SetAttribute("Algorithm", _algorithm);
            element.SetAttribute("Level", _level);
            return element;
        }

        public void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            // Rejects an element of another name or namespace before any attribute is read.
            if (IsValidElement(element) == false) throw new ArgumentException("element");
            _algorithm = element.GetAttribute("Algorithm");
            _level = element.GetAttribute("Level");
        }
    }
}
