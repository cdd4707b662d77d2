/*
 * Turns SOAP body text into UTF-8 bytes, BZip2-compressed only when the mode is BZip2 and the
 * level is not NoCompression, and reverses that from base64 text. Both directions must use the
 * same mode and level, since that flag alone decides whether the bytes are treated as compressed.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Evolution.Web.Services
{
    /// <summary>
    /// Compresses the UTF-8 text of a SOAP body (BZip2 from SharpZipLib). CompressString gives the
    /// compressed bytes; DecompressString takes their base64 text, as CompressedData carries it.
    /// </summary>
    internal class Compressor
    {
        CompressionMode _compressionMode;
        CompressionLevel _compressionLevel;

        public Compressor(CompressionMode compressionMode, CompressionLevel compressionLevel)
        {
            _compressionMode = compressionMode;
            _compressionLevel = compressionLevel;
        }

        bool Compresses
        {
            get { return _compressionMode == CompressionMode.BZip2 && _compressionLevel != CompressionLevel.NoCompression; }
        }

        public byte[] CompressString(string data)
        {
            byte[] text = Encoding.UTF8.GetBytes(data ?? string.Empty);
            if (!Compresses) return text;
            using (MemoryStream output = new MemoryStream())
            {
                // Block size 9; the BZip2 stream is disposed before ToArray so that its final
                // block is written to output.
                using (BZip2OutputStream bzip = new BZip2OutputStream(output, 9))
                    bzip.Write(text, 0, text.Length);
                return output.ToArray();
            }
        }

        public string DecompressString(string data)
        {
            // Invalid base64 throws FormatException before any decompression starts.
            byte[] bytes = Convert.FromBase64String(data);
            if (!Compresses) return Encoding.UTF8.GetString(bytes);
            using (BZip2InputStream bzip = new BZip2InputStream(new MemoryStream(bytes)))
            using (MemoryStream output = new MemoryStream())
            {
                bzip.CopyTo(output);
                return Encoding.UTF8.GetString(output.ToArray());
            }
        }
    }
}
