/*
 * Turns an unhandled Web API exception into a text/plain TextPlainErrorResult whose status code
 * depends on the exception's type. The exception is taken from ExceptionContext when present and
 * otherwise from the context itself. TypeSwitch then runs the first listed case whose type matches
 * it. Most known types send their own message, and validation types send a JSON string of
 * validation errors. Any other type sends a fixed friendly message, so its own text is not shown.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http.ExceptionHandling;
using VelreLor.AccountingCore.Models;
using VelreLor.DppApi.Common;

namespace VelreLor.DppApi
{
    public class GlobalExceptionHandler : ExceptionHandler
    {
        public override void Handle(ExceptionHandlerContext context)
        {
            if (context is null)
            {
                return;
            }

            // Relies on HttpContext.Current, so this handler expects to run within an ASP.NET
            // request, and it strips the Server header from that response.
            HttpContext.Current.Response.Headers.Remove("Server");
                
            var fullException = WebConfigurationUtility.ShouldSupplyFullException;

            Exception ex = null;
            // These defaults stand when no exception is found, and the result is then a 500 with
            // an empty body.
            HttpStatusCode statusCode = HttpStatusCode.InternalServerError;
            string content = string.Empty;

            if (context.ExceptionContext is not null && context.ExceptionContext.Exception is not null)
            {
                ex = context.ExceptionContext.Exception;
            }
            else if (context.Exception is not null)
            {
                ex = context.Exception;
            }
            
            if (ex is not null)
            {
                // Cases are tested in order, and only the first one whose type is assignable from
                // the exception's runtime type runs. A derived type must therefore come before its
                // base to get its own mapping, and Default must stay last.
                TypeSwitch.Do(
                    ex,
                    TypeSwitch.Case<ArgumentException>(() =>
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<ArgumentNullException>(() =>
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<ArgumentOutOfRangeException>(() =>
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<RemotePrintWCFService.SageReportException>(() =>
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<ValidationException>(() => SetValidationErrorDetails(ex, out statusCode, out content)),
                    TypeSwitch.Case<ItemNotFoundException>(() =>
                    {
                        statusCode = HttpStatusCode.NotFound;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<ConcurrencyException>(() =>
                    {
                        statusCode = HttpStatusCode.Conflict;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<ServiceValidationException>(() => SetServiceValidationErrorDetails(ex, out statusCode, out content)),
                    TypeSwitch.Case<SageForbiddenException>(() =>
                    {
                        statusCode = HttpStatusCode.Forbidden;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<RecoverableConcurrencyException>(() =>
                    {
                        statusCode = HttpStatusCode.BadRequest;
                        content = ex.Message;
                    }),
                    TypeSwitch.Case<AuthorizationException>(() =>
                    {
                        statusCode = HttpStatusCode.Forbidden;
                        content = ex.Message;
                    }),
                    TypeSwitch.Default(() =>
                    {
                        // Unknown types map to 500 with a resource message in place of ex.Message.
                        statusCode = HttpStatusCode.InternalServerError;
                        content = Strings.UnexpectedExceptionFriendlyMessage; 
                    }));
            }

            // Request is null when ExceptionContext is null.
            context.Result = new TextPlainErrorResult
            {
                StatusCode = statusCode,
                Content = content,
                Request = context.ExceptionContext?.Request
            };
        }
        
        /// <summary>
        /// Expects ex to be a ValidationException, because the cast result is used directly.
        /// </summary>
        private void SetValidationErrorDetails(Exception ex, out HttpStatusCode statusCode, out string content)
        {
            statusCode = HttpStatusCode.BadRequest;
            content = (ex as ValidationException).GetValidationErrorsAsJsonString(); 
        }

        private void SetServiceValidationErrorDetails(Exception ex, out HttpStatusCode statusCode, out string content)
        {
            var sEx = ex as ServiceValidationException;
            // Only the date-time stamp mismatch code becomes 409 Conflict with the exception
            // message. Every other code gets the 400 validation-errors body.
            if (sEx.ErrorCode.Equals((int)AccountingCore.Constants.ValidationExceptionErrorCodes.DateTimeStampMismatch))
            {
                statusCode = HttpStatusCode.Conflict;
                content = ex.Message;
            }
            else
            {
                SetValidationErrorDetails(ex, out statusCode, out content);
            }
        }        
    }
}
