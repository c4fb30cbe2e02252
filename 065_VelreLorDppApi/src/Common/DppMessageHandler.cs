/*
 * Logs a trace event with the request path as each request enters the handler chain, and another
 * once the inner handlers return.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using VelreLor.DppApi.Logging;

namespace VelreLor.DppApi.Common
{
    /// <summary>
    /// Traces each request on entering and leaving the API.
    /// </summary>
    public class DppMessageHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // A request without a URI logs a null path.
            DppApiEventSource.Log.Informational(nameof(DppMessageHandler), Strings.Entering_Endpoint, request.RequestUri?.AbsolutePath);
            var response = await base.SendAsync(request, cancellationToken);
            // Skipped when an inner handler throws, so no exit event is logged for that request.
            DppApiEventSource.Log.Informational(nameof(DppMessageHandler), Strings.Exiting_Endpoint, request.RequestUri?.AbsolutePath);
            return response;
        }
    }
}
