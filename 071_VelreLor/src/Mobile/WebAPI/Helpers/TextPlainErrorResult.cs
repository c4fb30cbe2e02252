using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Custom result for throwing errors from within services operations floating up
    /// to the client, just give us the status code and content string.
    /// Custom results must implement IHttpActionResult.
    /// </summary>
    public sealed class TextPlainErrorResult : IHttpActionResult
    {
        public System.Net.HttpStatusCode StatusCode { get; set; }

        public HttpRequestMessage Request { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// IHttpActionResult.
        /// </summary>
        Task<HttpResponseMessage> IHttpActionResult.ExecuteAsync(CancellationToken cancellationToken)
        {
            var response = new HttpResponseMessage(StatusCode)
            {
                Content = new StringContent(Content),
                RequestMessage = Request
            };

            // The response is built synchronously and returned as an already completed task.
            return Task.FromResult(response);
        }
    }
}
