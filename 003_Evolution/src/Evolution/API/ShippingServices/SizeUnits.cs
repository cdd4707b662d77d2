/*
 * Length units, numbered implicitly from Inches 0 to Millimeters 4.
 */
namespace Evolution.API.ShippingServices
{
    public enum SizeUnits
    {
        Inches,
        Centimeters,
        Meters,
        Feet,
        Millimeters
    }
}
