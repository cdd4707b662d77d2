/*
 * Keeps the ordered list of element Ids that a compression header points to, and turns it into XML
 * and back. GenerateNewReference makes a fresh Id, and AddReference collects it. GetXml writes one
 * sc:Reference child per Id with a leading "#", and LoadXml reads those children back, stripping
 * the "#". LoadXml replaces the list rather than adding to it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Microsoft.Web.Services3.Xml;

namespace Evolution.Web.Services
{
    /// <summary>
    /// The sc:ReferenceList child of the Compression header: the Ids of the compressed elements,
    /// written as sc:Reference URI="#Id".
    /// </summary>
    internal class ReferenceList : IXmlElement
    {
        /// <summary>
        /// Ids are stored without the "#". They keep the order they were added in, and duplicates
        /// are not removed.
        /// </summary>
        List<string> _references = new List<string>();

        public ReferenceList()
        {
        }

        /// <summary>
        /// Throws as LoadXml does, on a null element or one that is not an sc:ReferenceList.
        /// </summary>
        public ReferenceList(XmlElement element)
        {
            LoadXml(element);
        }

        /// <summary>
        /// Only the local name and the namespace are compared, so any prefix is accepted; a null
        /// element throws NullReferenceException here.
        /// </summary>
        public static bool IsValidElement(XmlElement element)
        {
            return element.LocalName == "ReferenceList" &&
                   element.NamespaceURI == "http://www.vendor.example/WSCompression";
        }

        /// <summary>
        /// A new Id for a compressed element.
        /// </summary>
        public static string GenerateNewReference()
        {
            // The "D" format gives 36 hyphenated hex characters, so every Id is 39 characters long
            // and starts with "Id-".
            return "Id-" + Guid.NewGuid().ToString("D");
        }

        public void AddReference(string reference)
        {
            _references.Add(reference);
        }

        /// <summary>
        /// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the list.
        /// </summary>
        public string this[int index] { get { return _references[index]; } }

        public int Count { get { return _references.Count; } }

        public XmlElement GetXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("sc", "ReferenceList", "http://www.vendor.example/WSCompression");
            foreach (string reference in _references)
            {
                XmlElement child = document.CreateElement("sc", "Reference", "http://www.vendor.example/WSCompression");
                // The "#" turns the Id into a same-document fragment reference, and LoadXml strips
                // it again.
                child.SetAttribute("URI", "#" + reference);
                element.AppendChild(child);
            }
            return element;
        }

        public void LoadXml(XmlElement element)
        {
            if (element == null) throw new ArgumentNullException("element");
            if (IsValidElement(element) == false) throw new ArgumentException("element");
            // Cleared first so that loading twice does not accumulate Ids.
            _references.Clear();
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                // Text, comments and elements from other namespaces are skipped. TrimStart removes
                // every leading "#" (so "##a" gives "a"), and a Reference without a URI adds an
                // empty string.
                if (child != null && child.LocalName == "Reference" && child.NamespaceURI == "http://www.vendor.example/WSCompression")
                    _references.Add(child.GetAttribute("URI").TrimStart('#'));
            }
        }
    }
}
