/*
 * Outgoing SOAP filter that compresses the message with the configured mode and level, unless the
 * mode is None or the body is shorter than the threshold.
 */
using System;
using Microsoft.Web.Services3;

namespace Evolution.Web.Services
{
    public sealed class CompressionOutputFilter : SoapFilter
    {
        private CompressionMode _compressionMode = CompressionMode.None;
        private CompressionLevel _compressionLevel = CompressionLevel.Maximum;
        private long _threshold = 0;

        public CompressionOutputFilter(
            CompressionMode compressionMode,
            CompressionLevel compressionLevel,
            long threshold)
        {
            _compressionMode = compressionMode;
            _compressionLevel = compressionLevel;
            _threshold = threshold;
        }

        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            if (envelope == null)
                throw new ArgumentNullException("envelope");

            // Skip Compression if its not required...
            if (_compressionMode == CompressionMode.None)
                return SoapFilterResult.Continue;

            // The threshold counts characters of the body's inner XML, not bytes; with the 128
            // used by Helpers a 128-character body is compressed and a 127-character one is sent
            // as is, and a threshold of 0 compresses every message.
            if (envelope.Body.InnerXml.Length >= _threshold)
            {
                Compression compression = new Compression(_compressionMode, _compressionLevel);
                compression.Compress(envelope);
            }

            return SoapFilterResult.Continue;
        }  
    }
}
