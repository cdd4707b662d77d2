/*
 * Wraps carrier web-service replies in an EvolutionShipping XML document. Each public method
 * builds a root with one result element that carries the service name, the reply's version and the
 * namespace used. It then serializes the reply with XmlSerializer into a MemoryStream, loads that
 * output as a separate document and imports its root under the result element. The scheduling path
 * serializes the label specification first, so the label appears before the reply. The internal
 * helper supplies the prefix mapping that XPath queries need to read elements from such a
 * serialized reply.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Caltanex;

using Evolution.API.ShippingServices.FedEx.RateService_v5;
using Evolution.API.ShippingServices.FedEx.ShipService_v5;

namespace Evolution.API.ShippingServices.FedEx {
  public class ServiceResultSerializer_v5 {
    /// <summary>
    /// Written as the default xmlns of the serialized reply and also recorded in the
    /// defaultNamespace attribute, so readers know which namespace the imported content uses.
    /// </summary>
    public const string RateRequestSerializationNamespace = "http://fedex.com/ws/rate/v5";
    public const string ScheduledShipmentSerializationNamespace = "http://fedex.com/ws/ship/v5";
    /// <summary>
    /// The serialized XML itself carries no prefix; this one exists only for the namespace manager
    /// below.
    /// </summary>
    public const string DefaultNamespacePrefix = "fdx";

    /// <summary>
    /// Returns null when reply is null or when any serialization step throws, so callers must treat
    /// both cases the same way.
    /// </summary>
    public XmlDocument SerializeShipmentSchedulingResult( ProcessShipmentReply reply, LabelSpecification labelSpec ) {
      if ( reply == null )
        return null;
      XmlDocument retVal = new XmlDocument();
      XMLEx.AddElement( retVal, "EvolutionShipping" );
      XmlNode schedulingResultElement = XMLEx.AddElement( retVal.DocumentElement, "SchedulingResult" );
      XMLEx.AddAttribute( schedulingResultElement, "serviceType" ).Value = FedExShippingService.FedEx_ServiceName;
      // The version is joined as Major.Intermediate.Minor; for example, 5, 0 and 0 give "5.0.0".
      XMLEx.AddAttribute( schedulingResultElement, "webserviceVersion" ).Value =
        String.Format( "{0}.{1}.{2}", reply.Version.Major, reply.Version.Intermediate, reply.Version.Minor );
      XMLEx.AddAttribute( schedulingResultElement, "defaultNamespace" ).Value = ScheduledShipmentSerializationNamespace;
      try {
        XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
        // Mapping the empty prefix makes the output declare only this default namespace instead of
        // the xsi and xsd prefixes XmlSerializer adds otherwise.
        nameSpaces.Add( "", ScheduledShipmentSerializationNamespace );
        if ( labelSpec != null ) {
          XmlSerializer labelSerializer = new XmlSerializer( labelSpec.GetType(), ScheduledShipmentSerializationNamespace );
          XmlDocument serializedLabel = null;
          using ( MemoryStream labelStream = new MemoryStream() ) {
            labelSerializer.Serialize( labelStream, labelSpec, nameSpaces );
            // Rewind so that Load reads from the start of what Serialize just wrote.
            labelStream.Position = 0;
            serializedLabel = new XmlDocument();
            serializedLabel.Load( labelStream );
          }
          if ( serializedLabel != null ) {
            // ImportNode makes a deep copy owned by retVal; appending a node that belongs to
            // another document would throw.
            schedulingResultElement.AppendChild( retVal.ImportNode( serializedLabel.DocumentElement, true ) );
          }
        }
        XmlDocument serializedResponse = null;
        XmlSerializer serializer = new XmlSerializer( reply.GetType(), ScheduledShipmentSerializationNamespace );
        using ( MemoryStream resultStream = new MemoryStream() ) {
          serializer.Serialize( resultStream, reply, nameSpaces );
          resultStream.Position = 0;
          serializedResponse = new XmlDocument();
          serializedResponse.Load( resultStream );
        }
        schedulingResultElement.AppendChild( retVal.ImportNode( serializedResponse.DocumentElement, true ) );
      } catch ( Exception ex ) {
        Debug.WriteLine( "Error serializing shipment scheduling result." );
        Debug.WriteLine( ex.ToString() );
        // Drop the partly built document so that callers never receive a result that lacks the
        // reply.
        retVal = null;
      }
      return retVal;
    }

    public XmlDocument SerializeRateRequestResult( RateReply reply ) {
      if ( reply == null )
        return null;
      XmlDocument retVal = new XmlDocument();
      XMLEx.AddElement( retVal, "EvolutionShipping" );
      XmlNode rateEstimateResultElement = XMLEx.AddElement( retVal.DocumentElement, "RateEstimateResult" );
      XMLEx.AddAttribute( rateEstimateResultElement, "serviceType" ).Value = FedExShippingService.FedEx_ServiceName;
      XMLEx.AddAttribute( rateEstimateResultElement, "webserviceVersion" ).Value =
        String.Format( "{0}.{1}.{2}", reply.Version.Major, reply.Version.Intermediate, reply.Version.Minor );
      XMLEx.AddAttribute( rateEstimateResultElement, "defaultNamespace" ).Value = RateRequestSerializationNamespace;
      try {
        XmlDocument serializedResponse = null;
        XmlSerializer serializer = new XmlSerializer( reply.GetType(), RateRequestSerializationNamespace );
        XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
        ns.Add( "", RateRequestSerializationNamespace );
        using ( MemoryStream resultStream = new MemoryStream() ) {
          serializer.Serialize( resultStream, reply, ns );
          resultStream.Position = 0;
          serializedResponse = new XmlDocument();
          serializedResponse.Load( resultStream );
        }
        XmlNode serializedRateReply = retVal.ImportNode( serializedResponse.DocumentElement, true );
        rateEstimateResultElement.AppendChild( serializedRateReply );
      } catch ( Exception e ) {
        // Unlike the scheduling path, retVal is kept, so a failure returns the wrapper and its
        // attributes with no reply content.
        Debug.WriteLine( e.ToString() );
      }
      return retVal;
    }

    /// <summary>
    /// XPath has no default namespace, so queries must use fdx:Name to match the unprefixed
    /// elements of a serialized shipment reply.
    /// </summary>
    internal static XmlNamespaceManager GetScheduledShipmentSerializedReponseNamespaceManager( XmlDocument serializedResponse ) {
      XmlNamespaceManager ShipServiceXmlNameSpaceManager = new XmlNamespaceManager( serializedResponse.NameTable );
      ShipServiceXmlNameSpaceManager.AddNamespace( DefaultNamespacePrefix, ScheduledShipmentSerializationNamespace );
      return ShipServiceXmlNameSpaceManager;
    }
  }
}
