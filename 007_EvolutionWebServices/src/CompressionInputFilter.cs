/*
 * Incoming SOAP filter that looks for the compressed element among the header's children and hands
 * it to Compression.Decompress; messages without a header, or without such an element, pass
 * through untouched.
 */
using System;
using Microsoft.Web.Services3;
using System.Xml;

namespace Evolution.Web.Services
{
    public sealed class CompressionInputFilter : SoapFilter
    {
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            if (envelope == null)
                throw new ArgumentNullException("envelope");

            // Short circuit lookup for empty header
            if (envelope.Header == null)
                return SoapFilterResult.Continue;


            // Find a single compressed content element
            XmlElement parent = null;
            for (int i = 0; i < envelope.Header.ChildNodes.Count; i++)
            {
                // Only direct children are examined, and the cast skips text, whitespace and
                // comment nodes.
                XmlElement child = envelope.Header.ChildNodes[i] as XmlElement;
                if (child != null && Compression.IsValidElement(child))
                {
                    // A second matching element is rejected with an InvalidCompression fault, so
                    // processing needs zero or exactly one.
                    if (parent != null)
                        throw new CompressionFault(
                            CompressionFault.InvalidCompressionMessage,
                            CompressionFault.InvalidCompressionCode);
                    parent = child;
                }
            }

            // If not found just ignore it...
            if (parent == null)
                return SoapFilterResult.Continue;

            // Decompress
            Compression.Decompress(parent);

            // Continue with normal processing
            return SoapFilterResult.Continue;
        }
    }
}
