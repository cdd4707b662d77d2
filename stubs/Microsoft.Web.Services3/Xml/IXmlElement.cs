// Stand-in for WSE 3.0's Microsoft.Web.Services3.Xml.IXmlElement: an object that writes itself as
// an XML element and reads itself back from one.
using System.Xml;

namespace Microsoft.Web.Services3.Xml
{
    public interface IXmlElement
    {
        XmlElement GetXml(XmlDocument document);
        void LoadXml(XmlElement element);
    }
}
