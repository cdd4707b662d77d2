/*
 * An exception type for SOAP header faults raised by the compression filters, pairing each fixed
 * message with a qualified fault code in one shared namespace; CompressionInputFilter throws it
 * with the InvalidCompression pair when a header holds more than one compressed element.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace Evolution.Web.Services
{
	[Serializable] 
	internal sealed class CompressionFault : SoapHeaderException 
	{
		// Fault Messages
        public const string ReferencedDataNotFoundMessage = "Referenced element not found in document";
        public const string InvalidCompressionMessage = "An error was discovered processing the <Compression> header";
        public const string UnsupportedAlgorithmMessage = "An unsupported compression algorithm was used";

		// Fault Codes
        public static readonly XmlQualifiedName ReferencedDataNotFoundCode = new XmlQualifiedName("ReferencedDataNotFound", "http://www.compression.example/WSCompression");
        public static readonly XmlQualifiedName InvalidCompressionCode = new XmlQualifiedName("InvalidCompression", "http://www.compression.example/WSCompression");
        public static readonly XmlQualifiedName UnsupportedAlgorithmCode = new XmlQualifiedName("UnsupportedAlgorithm", "http://www.compression.example/WSCompression");

        /// <summary>
        /// Message and code pass straight to SoapHeaderException, which carries them into the SOAP
        /// fault.
        /// </summary>
        public CompressionFault(string message, XmlQualifiedName code)
            : base(message, code)
        {
        }
	}
}
