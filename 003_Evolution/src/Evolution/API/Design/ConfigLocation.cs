/*
 * Where a setting is stored, numbered implicitly from Application 0 to Instance 3.
 */
namespace Evolution.API.Design
{
    public enum ConfigLocation
    {
        Application,
        User,
        Database,
        Instance
    }
}
