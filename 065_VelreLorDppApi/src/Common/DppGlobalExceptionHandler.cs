using System.Net;
using System.Web;
using System.Web.Http;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Results;
using Sage.JsonApi;

namespace VelreLor.DppApi.Common
{
    // Handles exceptions resulting in a thrown error instead of an HTTP status code
    public class DppGlobalExceptionHandler : ExceptionHandler
    {
        private readonly HttpConfiguration _configuration;
        private readonly DppGlobalExceptionHandlerProxy _proxy;

        public DppGlobalExceptionHandler(HttpConfiguration config)
        {
            _configuration = config;
            _proxy = new DppGlobalExceptionHandlerProxy();
        }

        public override void Handle(ExceptionHandlerContext context)
        {
            // A null context is ignored, leaving no result set so the framework's default handling
            // applies.
            if (context == null)
            {
                return;
            }

            //Aspire 12142: remove server response header info from all outgoing responses

            HttpContext.Current.Response.Headers.Remove("Server");

            // The proxy builds the error body; the status stays OK so clients read the failure
            // from the body, not the code.
            var response = _proxy.Handle(context);

            // Need to call into JsonApi handler in order to get proper serialization

            var formatters = _configuration.Formatters;
            var contentNegotiator = _configuration.Services.GetContentNegotiator();

            // Negotiating with the configured formatters lets the JsonApi formatter serialize the
            // body; the request may be null when the exception context has none.
            context.Result = new NegotiatedContentResult<ApiSingleResponse<object>>(
                    HttpStatusCode.OK,
                    response,
                    contentNegotiator,
                    context.ExceptionContext?.Request,
                    formatters);
            return;
        }
    }
}
