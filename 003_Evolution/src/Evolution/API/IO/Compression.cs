using System;
using System.IO;
using System.IO.Compression;

namespace Evolution.API.IO
{
    /// <summary>
    /// Compresses document contents, stored setting streams and update files (GZip format from
    /// System.IO.Compression). The string forms are Base64 text of the compressed bytes.
    /// </summary>
    public static class Compression
    {
        public static byte[] CompressToBytes(byte[] Data)
        {
            using (MemoryStream input = new MemoryStream(Data))
                return Compress(input);
        }

        /// <summary>
        /// Reads and compresses the whole file.
        /// </summary>
        public static byte[] CompressToBytes(string FileName)
        {
            using (FileStream input = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                return Compress(input);
        }

        /// <summary>
        /// Null gives null.
        /// </summary>
        public static byte[] DecompressToBytes(byte[] Data)
        {
            if (Data == null) return null;
            return DecompressToStream(Data).ToArray();
        }

        public static string CompressToString(Stream Data)
        {
            Data.Position = 0;
            return Convert.ToBase64String(Compress(Data));
        }

        public static MemoryStream DecompressToStream(string Data)
        {
            return DecompressToStream(Convert.FromBase64String(Data));
        }

        /// <summary>
        /// Writes the decompressed content of SourceFile to DestinationFile, replacing it.
        /// </summary>
        public static void DecompressFile(string SourceFile, string DestinationFile)
        {
            using (FileStream input = new FileStream(SourceFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (FileStream output = new FileStream(DestinationFile, FileMode.Create, FileAccess.Write))
                zip.CopyTo(output);
        }

        private static byte[] Compress(Stream input)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress, true))
                    input.CopyTo(zip);
                return output.ToArray();
            }
        }

        private static MemoryStream DecompressToStream(byte[] Data)
        {
            MemoryStream output = new MemoryStream();
            using (MemoryStream input = new MemoryStream(Data))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
                zip.CopyTo(output);
            output.Position = 0;
            return output;
        }
    }
}
