namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The request headers a cached lookup is keyed and refreshed by.
    /// </summary>
    public class CacheHeaders
    {
    }
}
