/*
 * Runs a caller's action and turns its outcome into a Web API result: a normal return gives an
 * empty 200 OK, while each caught exception becomes a plain-text response carrying its message
 * under a status code chosen by exception type. TextPlainErrorResult builds that response when the
 * framework executes the result.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Results;
using VelreLor.AccountingCore.Models;
using ValidationException = VelreLor.AccountingCore.Models.ValidationException;


namespace VelreLor.DppApi.Common
{
    public static class LookupExceptionHandler
    {
        public static IHttpActionResult ProcessAction(HttpRequestMessage request, Action action)
        {
            IHttpActionResult result = null;

            // Catch order matters because C# takes the first matching clause: subclasses such as
            // ArgumentNullException land in the ArgumentException branch as 400, and the final
            // Exception clause only sees types not matched above.
            try
            {
                action();
            }
            catch (ValidationException e)
            {
                result = new TextPlainErrorResult { Request = request, Content = e.Message, StatusCode = HttpStatusCode.BadRequest };
            }
            catch (ArgumentException e)
            {
                result = new TextPlainErrorResult { Request = request, Content = e.Message, StatusCode = HttpStatusCode.BadRequest };
            }
            catch (InvalidOperationException e)
            {
                // Subclasses of InvalidOperationException, such as ObjectDisposedException, also
                // end up here as 500.
                result = new TextPlainErrorResult { Request = request, Content = e.Message, StatusCode = HttpStatusCode.InternalServerError };
            }
            catch (AccessViolationException e)
            {
                result = new TextPlainErrorResult { Request = request, Content = e.Message, StatusCode = HttpStatusCode.Forbidden };
            }
            catch (Microsoft.Practices.Unity.ResolutionFailedException e)
            {
                // Prefers the inner exception's message, usually the error raised while building
                // the dependency, and falls back to the resolution error's own message when there
                // is none.
                result = new TextPlainErrorResult { Request = request, Content = e?.InnerException?.Message ?? e.Message, StatusCode = HttpStatusCode.Forbidden };
            }
            catch (Exception e)
            {
                result = new TextPlainErrorResult { Request = request, Content = e.Message, StatusCode = HttpStatusCode.InternalServerError };
            }

            // Result is still null only when the action returned without throwing.
            if (result == null)
            {
                result = new OkResult(request);
            }
            return result;
        }
    }

    public sealed class TextPlainErrorResult : IHttpActionResult
    {
        //
        // Summary:
        //     Gets the HTTP status code for the response message.
        public HttpStatusCode StatusCode { get; set; }
        //
        // Summary:
        //     Gets the request message which led to this response message.
        public HttpRequestMessage Request { get; set; }
        //
        // Summary:
        //     Gets or sets the text content.
        //
        // Returns:
        //     Returns System.String.
        public string Content { get; set; }

        //
        // Summary:
        //     Creates an System.Net.Http.HttpResponseMessage asynchronously.
        //
        // Parameters:
        //   cancellationToken:
        //     The token to cancel the operation.
        //
        // Returns:
        //     A task that, when completed, contains the System.Net.Http.HttpResponseMessage.
        Task<HttpResponseMessage> IHttpActionResult.ExecuteAsync(CancellationToken cancellationToken)
        {
            var result = new HttpResponseMessage(StatusCode);
            // StringContent built from a bare string uses UTF-8 with a text/plain media type,
            // matching the class name.
            result.Content = new StringContent(Content);
            result.RequestMessage = Request;
            return Task.FromResult(result);
        }
    }
}
