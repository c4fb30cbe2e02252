/*
 * Assigns user access limits on a reporting engine through the given client.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Dashboard.Core.Interfaces
{
    public interface ITelteraAccessLimitHelper
    {
        Task AssignUserAccessLimits(HttpClient http, string baseUrl);
    }
}
