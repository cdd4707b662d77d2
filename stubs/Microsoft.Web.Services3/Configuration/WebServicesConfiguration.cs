// Stand-in for WSE 3.0's configuration section handler
// (Microsoft.Web.Services3.Configuration.WebServicesConfiguration): hands the
// <microsoft.web.services3> section on as its XML (UsernameTokenManager reads it).
using System.Configuration;
using System.Xml;

namespace Microsoft.Web.Services3.Configuration
{
    public class WebServicesConfiguration : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
