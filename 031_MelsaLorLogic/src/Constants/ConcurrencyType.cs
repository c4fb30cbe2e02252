namespace MelsaLor.Logic
{
    /// <summary>
    /// Which side of a copy changed since it was validated; sent back with the concurrency error.
    /// </summary>
    public enum ConcurrencyType
    {
        Source,
        Destination
    }
}
