/*
 * Turns an unhandled Web API exception into a plain-text error response, choosing the HTTP status
 * and body from the exception's type. Handle first removes the Server response header. It then
 * takes the exception from the exception context, or from the handler context's own exception if
 * that is absent, and passes it to TypeSwitch with one case per known type. Most cases return the
 * exception message with 400, 403, 404 or 409. Validation exceptions go through the two private
 * helpers, and unmatched types get a fixed friendly message with 500. Unless the context is null,
 * the result is always a TextPlainErrorResult assigned to context.Result.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Http.ExceptionHandling;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.Models;
using SageReportException = RemotePrintWCFService.SageReportException;


namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Global Exception Handler based on Microsoft Recommended configuration
    /// </summary>
    public class GlobalExceptionHandler : ExceptionHandler
    {
        /// <summary>
        /// This method overrides Handle method defined in ExceptionHandler class which supports
        /// delegation to call a handler from the current HttpRequestMessage service
        /// </summary>
        /// <param name="context"></param>
        public override void Handle(ExceptionHandlerContext context)
        {
            // A null context has nowhere to hold a result, so the method returns without setting
            // one.
            if (context == null)
            {
                return;
            }
            // Remove the server header information so that the client will not know IIS - version that we are using. Security issue
            HttpContext.Current.Response.Headers.Remove("Server");

            _ = WebConfigurationUtility.ShouldSupplyFullException;

            // These defaults remain if neither context holds an exception, giving a 500 with empty
            // content.
            Exception exception = null;
            string content = string.Empty;
            HttpStatusCode statusCode = HttpStatusCode.InternalServerError;

            // The exception context's exception is preferred; context.Exception is consulted only
            // when the exception context or its exception is null.
            if (context.ExceptionContext != null && context.ExceptionContext.Exception != null)
            {
                exception = context.ExceptionContext.Exception;
            }
            else if(context.Exception != null)
            {
                exception = context.Exception;
            }

            if (exception != null)
            {
                TypeSwitch.Do(
                exception,
                TypeSwitch.Case<ArgumentException>(() =>
                {
                    // Caller-input errors map to 400, with the exception message passed through
                    // unchanged as the body.
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<ArgumentNullException>(() =>
                {
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<ArgumentOutOfRangeException>(() =>
                {
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<WeatherServiceException>(() =>
                {
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<SageReportException>(() =>
                {
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<ValidationException>(() =>
                {
                    // The body here is the JSON from GetValidationErrorsAsJsonString rather than
                    // the plain message.
                    SetValidationErrorDetails(exception, out statusCode, out content);
                }),
                TypeSwitch.Case<ItemNotFoundException>(() =>
                {
                    // A missing item maps to 404.
                    statusCode = HttpStatusCode.NotFound;
                    content = exception.Message;
                }),
                TypeSwitch.Case<ConcurrencyException>(() =>
                {
                    // Concurrency conflicts map to 409, whereas RecoverableConcurrencyException
                    // below maps to 400.
                    statusCode = HttpStatusCode.Conflict;
                    content = exception.Message;
                }),
                TypeSwitch.Case<ServiceValidationException>(() =>
                {
                    // The status depends on the error code, so this case may produce either 409 or
                    // 400.
                    SetServiceValidationErrorDetails(exception, out statusCode, out content);
                }),
                TypeSwitch.Case<SageForbiddenException>(() =>
                {
                    statusCode = HttpStatusCode.Forbidden;
                    content = exception.Message;
                }),
                TypeSwitch.Case<RecoverableConcurrencyException>(() =>
                {
                    statusCode = HttpStatusCode.BadRequest;
                    content = exception.Message;
                }),
                TypeSwitch.Case<AuthorizationException>(() =>
                {
                    // Authorization failures share the 403 status used for SageForbiddenException.
                    statusCode = HttpStatusCode.Forbidden;
                    content = exception.Message;
                }),
                TypeSwitch.Default(() =>
                {
                    // The message of an unrecognised exception is never sent; the client sees only
                    // the friendly message string with 500.
                    statusCode = HttpStatusCode.InternalServerError;
                    content = Strings.UnexpectedExceptionFriendlyMessage;
                })
                );
            }
            
            // Assign the result content
            context.Result = new TextPlainErrorResult
            {
                StatusCode = statusCode,
                Content = content,
                Request = context.ExceptionContext?.Request
            };
        }

        /// <summary>
        /// Always produces 400. The cast requires ex to be a ValidationException or one of its
        /// subtypes.
        /// </summary>
        private void SetValidationErrorDetails(Exception ex, out HttpStatusCode statusCode, out string content)
        {
            statusCode = HttpStatusCode.BadRequest;
            content = ((ValidationException)ex).GetValidationErrorsAsJsonString();
        }

        /// <summary>
        /// For example, an ErrorCode equal to InvalidLogin gives 409 with the message; any other
        /// code falls through to 400 with the JSON validation errors.
        /// </summary>
        private void SetServiceValidationErrorDetails(Exception ex, out HttpStatusCode statusCode, out string content)
        {
            if (((ServiceValidationException)ex).ErrorCode == (int)ValidationExceptionErrorCodes.InvalidLogin)
            {
                statusCode = HttpStatusCode.Conflict;
                content = ex.Message;
            }
            else
            {
                // Reuses the validation path, which casts ex to ValidationException.
                SetValidationErrorDetails(ex, out statusCode, out content);
            }
        }
    }
}
