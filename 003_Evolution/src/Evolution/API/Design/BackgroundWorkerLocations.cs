/*
 * Six background-work areas, numbered implicitly from Update 0 to Channel 5.
 */
namespace Evolution.API.Design
{
    public enum BackgroundWorkerLocations
    {
        Update,
        Synchronization,
        SynchronizationConflict,
        Email,
        Exchange,
        Channel
    }
}
