/*
 * Wraps the carrier's shipment-creation response in an application XML envelope so
 * ScheduleShipment can keep it as text. SerializePurolatorShipmentSchedulingResult builds an
 * EvolutionShipping root with a SchedulingResult child, stamps it with the service name, a fixed
 * version and the response namespace, then appends the XmlSerializer output of the response; any
 * failure yields null. The static helper binds the purolator prefix to that same namespace so
 * XPath can query such a document.
 */
#region using

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Caltanex;
using Evolution.API.ShippingServices.Purolator.ShippingService_v1;
using Exception = System.Exception;

#endregion

namespace Evolution.API.ShippingServices.Purolator
{
    /// <summary>
    /// Provides methods to serialize shipment scheduling results.
    /// </summary>
    public class PurolatorServiceResultSerializer
    {
        /// <summary>
        /// The namespace that shipping scheduling could be serialized with
        /// </summary>
        public const string ScheduledShipmentSerializationNamespace =
            "http://purolator.com/pws/datatypes/v1";

        /// <summary>
        /// The default namespace prefix
        /// </summary>
        public const string DefaultNamespacePrefix = "purolator";

        /// <summary>
        /// Serializes the purolator shipment scheduling result.
        /// </summary>
        /// <param name="response">The shipment.</param>
        /// <returns>XML of the scheduling result.</returns>
        public XmlDocument SerializePurolatorShipmentSchedulingResult(CreateShipmentResponseContainer response)
        {
            // A null response gives null, the same value the catch below uses for a failed
            // serialization.
            if (Validation.Null(response)) return null;
            XmlDocument output = new XmlDocument();
            XMLEx.AddElement(output, "EvolutionShipping");
            XmlNode serviceResultshippingResultNode =
                XMLEx.AddElement(output.DocumentElement,
                                 "SchedulingResult");

            // serviceType carries the carrier service name, webserviceVersion the fixed text 1.1.1
            // and defaultNamespace the namespace the response is serialized in.
            XMLEx.AddAttribute(serviceResultshippingResultNode,
                               "serviceType").Value =
                PurolatorShippingService.Purolator_ServiceName;
            XMLEx.AddAttribute(serviceResultshippingResultNode,
                               "webserviceVersion").Value =
                string.Format("{0}.{1}.{2}",
                              "1",
                              "1",
                              "1");
            XMLEx.AddAttribute(serviceResultshippingResultNode,
                               "defaultNamespace").Value =
                ScheduledShipmentSerializationNamespace;


            try
            {
                XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the namespace makes the serialized response use it
                // as its default namespace instead of a generated prefix.
                xmlSerializerNamespaces.Add("", ScheduledShipmentSerializationNamespace);

                XmlDocument serviceResponse = null;
                XmlSerializer shippingResultSerializer =
                    new XmlSerializer(response.GetType(), ScheduledShipmentSerializationNamespace);
                using (MemoryStream xmlstream = new MemoryStream())
                {
                    shippingResultSerializer.Serialize(xmlstream, response, xmlSerializerNamespaces);
                    // The stream must be rewound after writing, or Load would start at its end and
                    // find no XML.
                    xmlstream.Position = 0;
                    serviceResponse = new XmlDocument();
                    serviceResponse.Load(xmlstream);
                }
                // ImportNode copies the response root into output's own document; appending a node
                // that belongs to another XmlDocument directly would throw.
                serviceResultshippingResultNode.AppendChild(
                    output.ImportNode(serviceResponse.DocumentElement, true));
            }
            catch (Exception ex)
            {
                // Any failure while serializing, loading or importing goes to the debug output
                // only and turns the whole result into null; ScheduleShipment reports a null as a
                // serialization failure.
                Debug.WriteLine("Error serializing shipment scheduling result.");
                Debug.WriteLine(ex.ToString());
                output = null;
            }

            return output;
        }

        /// <summary>
        /// Returns a namespace manager for xpath queries against a <see cref="ScheduledShipmentSerializationNamespace"/> 
        /// format serialized purolator quote response.
        /// </summary>
        /// <param name="serializedResponse">The serialized response.</param>
        internal static XmlNamespaceManager GetScheduledShipmentSerializedReponseNamespaceManager(
            XmlDocument serializedResponse)
        {
            // XPath 1.0 cannot match elements in a default namespace without a prefix, so queries
            // on the serialized response use purolator: names, bound here to
            // ScheduledShipmentSerializationNamespace.
            XmlNamespaceManager nsmgr =
                new XmlNamespaceManager(
                    serializedResponse.NameTable);
            nsmgr.AddNamespace(DefaultNamespacePrefix, ScheduledShipmentSerializationNamespace);
            return nsmgr;
        }
    }
}
