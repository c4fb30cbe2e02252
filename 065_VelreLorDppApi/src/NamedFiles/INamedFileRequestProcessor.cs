using System.Net.Http.Headers;

namespace VelreLor.DppApi.NamedFiles
{
    /// <summary>
    /// Provides a method to Initialize the cache with the names of the files that have been send in the request headers.
    /// </summary>
    public interface INamedFileRequestProcessor
    {
        /// <summary>
        /// This should be called when a request is made. The headers are parsed
        /// and the named files are stored into a cache.
        /// </summary>
        void Populate(HttpRequestHeaders headers, params string[] requiredTypes);
    }
}
