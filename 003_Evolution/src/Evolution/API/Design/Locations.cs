/*
 * Geographic scopes, numbered implicitly from Local 0 to International 3.
 */
namespace Evolution.API.Design
{
    public enum Locations
    {
        Local,
        State,
        Country,
        International
    }
}
