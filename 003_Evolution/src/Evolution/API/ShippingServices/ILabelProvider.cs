/*
 * Plugin that turns a raw XML response into an array of ShippingLabel.
 */
using Evolution.API.ShippingServices.Shipments;
using System.Xml;

namespace Evolution.API.ShippingServices
{
    public interface ILabelProvider : ICallatorPlugin
    {
        ShippingLabel[] ParseImage(XmlDocument rawResponse);
    }
}
