namespace Evolution.API.IO
{
    /// <summary>
    /// Identifies a coder property passed through ISetCoderProperties (the LZMA coder's
    /// property IDs); no caller names a member yet.
    /// </summary>
    public enum CoderPropID
    {
    }
}
