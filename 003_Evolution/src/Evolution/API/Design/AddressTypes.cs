/*
 * Address kinds with implicit values: Business 0, Home 1, Shipping 2.
 */
namespace Evolution.API.Design
{
    public enum AddressTypes
    {
        Business,
        Home,
        Shipping
    }
}
