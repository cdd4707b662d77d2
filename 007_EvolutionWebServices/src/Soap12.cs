/*
 * Writes and reads the SOAP 1.2 env:role and env:mustUnderstand attributes on a header element. It
 * always uses the "env" prefix and the SOAP 1.2 envelope namespace. The setters append a newly
 * created attribute, and the getters read that attribute back by local name and namespace.
 */
using System.Xml;

namespace Evolution.Web.Services
{
    /// <summary>
    /// Reads and writes the SOAP 1.2 header attributes env:role (the actor) and env:mustUnderstand.
    /// </summary>
    internal class Soap12
    {
        const string EnvelopeNamespace = "http://www.w3.org/2003/05/soap-envelope";

        public void SetActorAttribute(XmlDocument document, XmlElement element, string actor)
        {
            XmlAttribute attribute = document.CreateAttribute("env", "role", EnvelopeNamespace);
            attribute.Value = actor;
            element.Attributes.Append(attribute);
        }

        public void SetMustUnderstand(XmlDocument document, XmlElement element, bool mustUnderstand)
        {
            XmlAttribute attribute = document.CreateAttribute("env", "mustUnderstand", EnvelopeNamespace);
            attribute.Value = mustUnderstand ? "true" : "false";
            element.Attributes.Append(attribute);
        }

        public string GetActorAttribute(XmlElement element)
        {
            // Returns an empty string when the element has no role attribute.
            return element.GetAttribute("role", EnvelopeNamespace);
        }

        public bool GetMustUnderstand(XmlElement element)
        {
            string value = element.GetAttribute("mustUnderstand", EnvelopeNamespace).Trim();
            // Only "true" and "1" count as set, after trimming and matching case exactly, so
            // "TRUE" or a missing attribute gives false.
            return value == "true" || value == "1";
        }
    }
}
