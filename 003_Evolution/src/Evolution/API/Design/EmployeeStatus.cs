/*
 * Presence states; NotAvailable is 0 and therefore the default, and Offline is 6.
 */
namespace Evolution.API.Design
{
    public enum EmployeeStatus
    {
        NotAvailable,
        Away,
        DoNotDisturb,
        Occupied,
        Available,
        Invisible,
        Offline
    }
}
