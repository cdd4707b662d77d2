namespace Evolution.API
{
    /// <summary>
    /// Marks a class as a plug-in (shipping, tax, label and packaging services) whose type name
    /// is stored in the database and created at run time.
    /// </summary>
    public interface ICallatorPlugin
    {
    }
}
