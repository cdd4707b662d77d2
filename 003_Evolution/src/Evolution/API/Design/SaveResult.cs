/*
 * Outcomes of a save; UnhandledConcurrency follows Cancelled and so takes the value 5.
 */
namespace Evolution.API.Design
{
    public enum SaveResult
    {
        NoChange = 0, Success = 1, FatalError = 2, Invalid = 3, Cancelled = 4, UnhandledConcurrency
    }
}
