/*
 * Weight units, numbered implicitly from Pounds 0 to Grams 3.
 */
namespace Evolution.API.ShippingServices
{
    public enum WeightUnits
    {
        Pounds,
        Ounces,
        Kilograms,
        Grams
    }
}
