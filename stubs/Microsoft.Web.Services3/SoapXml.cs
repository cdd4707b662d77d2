// Part of the WSE 3.0 stand-in: the one way envelopes (and signed parts) are written as text, so a
// receiver reads back exactly what the sender signed (line breaks in text kept as character
// references).
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3
{
    internal static class SoapXml
    {
        public static byte[] Serialize(XmlNode node)
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                NewLineHandling = NewLineHandling.Entitize,
                OmitXmlDeclaration = true
            };
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                    node.WriteTo(writer);
                return stream.ToArray();
            }
        }
    }
}
