namespace Evolution.Web.Services
{
    /// <summary>
    /// The algorithm a SOAP body is compressed with (None leaves it as it is).
    /// </summary>
    public enum CompressionMode
    {
        None,
        BZip2
    }

    /// <summary>
    /// How hard the algorithm works: Maximum uses BZip2's largest block (900 KB); NoCompression
    /// sends the body's text as it is.
    /// </summary>
    public enum CompressionLevel
    {
        NoCompression,
        Maximum
    }
}
