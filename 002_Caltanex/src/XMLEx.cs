using System;
using System.Xml;

namespace Caltanex
{
    /// <summary>
    /// Building and reading XML documents node by node. Reading a missing node or attribute gives
    /// a default instead of an error.
    /// </summary>
    public static class XMLEx
    {
        private static XmlDocument Document(XmlNode node)
        {
            return node as XmlDocument ?? node.OwnerDocument;
        }

        /// <summary>
        /// Appends a new element to the node (the document element when the node is the document),
        /// in the node's namespace, and returns it.
        /// </summary>
        public static XmlNode AddElement(this XmlNode parentNode, string elementName)
        {
            return parentNode.AppendChild(Document(parentNode).CreateElement(elementName, parentNode.NamespaceURI));
        }

        /// <summary>
        /// Adds a new attribute, without value, to the node and returns it.
        /// </summary>
        public static XmlAttribute AddAttribute(this XmlNode node, string attributeName)
        {
            return node.Attributes.Append(Document(node).CreateAttribute(attributeName));
        }

        /// <summary>
        /// Sets the attribute, adding it when it is missing.
        /// </summary>
        public static void SetAttributeValue(XmlNode node, string attributeName, string value)
        {
            XmlAttribute a = node.Attributes[attributeName] ?? AddAttribute(node, attributeName);
            a.Value = value;
        }

        /// <summary>
        /// The attribute's value, or null when the node or the attribute is missing.
        /// </summary>
        public static string NodeAttribute(XmlNode node, string attributeName)
        {
            if (node == null || node.Attributes == null) return null;
            XmlAttribute a = node.Attributes[attributeName];
            return a == null ? null : a.Value;
        }

        /// <summary>
        /// The attribute's value, or an empty string when the node or the attribute is missing.
        /// </summary>
        public static string AttributeValue(this XmlNode node, string attributeName)
        {
            return AttributeValue(node, attributeName, string.Empty);
        }

        /// <summary>
        /// The attribute's value, or defaultValue when the node or the attribute is missing.
        /// </summary>
        public static string AttributeValue(this XmlNode node, string attributeName, string defaultValue)
        {
            return NodeAttribute(node, attributeName) ?? defaultValue;
        }

        /// <summary>
        /// The node's inner text, or defaultValue when the node is missing.
        /// </summary>
        public static string GetNodeInnerText(this XmlNode node, string defaultValue)
        {
            return node == null ? defaultValue : node.InnerText;
        }

        /// <summary>
        /// The node's inner text, or an empty string when the node is missing.
        /// </summary>
        public static string NodeValue(this XmlNode node)
        {
            return GetNodeInnerText(node, string.Empty);
        }
    }
}
