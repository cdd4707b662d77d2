/*
 * Kind of printable shipping output: Document 0 or Label 1.
 */
namespace Evolution.API.ShippingServices.Shipments
{
    public enum ShippingDocumentType
    {
        Document,
        Label
    }
}
