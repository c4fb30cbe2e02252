/*
 * Handle takes the failing exception and picks an error code and title from its type. It then
 * wraps that single error in an ApiSingleResponse with no data.
 */
using System;
using System.Web.Http.ExceptionHandling;
using Sage.JsonApi;
using VelreLor.AccountingCore.Models;
using VelreLor.DppApi.ResponseHandling;
using ErrorCodes = VelreLor.DppApi.ResponseHandling.ApiResponseConstants.ErrorCodes;

namespace VelreLor.DppApi.Common
{
    /// <summary>
    /// Turns an unhandled exception into the error body of a JSON API answer, with the code, title and description
    /// of its kind; the exception is logged under the error's id.
    /// </summary>
    public class DppGlobalExceptionHandlerProxy
    {
        private readonly ResponseHandler _responseHandler = new ResponseHandler();

        public ApiSingleResponse<object> Handle(ExceptionHandlerContext context)
        {
            // The exception inside ExceptionContext is preferred, and context.Exception is used
            // only when that one, or the ExceptionContext itself, is null.
            var exception = context.ExceptionContext?.Exception ?? context.Exception;
            ApiError error;
            // Type patterns match subclasses too, and a null exception matches none of them, so it
            // falls to default.
            switch (exception)
            {
                case AuthorizationException _:
                    error = _responseHandler.CreateApiError((int)ErrorCodes.Unauthorized, ApiErrorResponseTitles.Unauthorized, exception.Message, exception);
                    break;
                case ArgumentNullException _:
                    error = _responseHandler.CreateApiError((int)ErrorCodes.RequiredArgumentNull, ApiErrorResponseTitles.ArgumentNull, exception.Message, exception);
                    break;
                case ValidationException _:
                case DtoValidationException _:
                    error = _responseHandler.CreateApiError((int)ErrorCodes.ValidationFailure, ApiErrorResponseTitles.ValidationFailure, exception.Message, exception);
                    break;
                default:
                    // Unknown kinds get a fixed description instead of exception.Message, so their
                    // text never becomes the description in the body.
                    error = _responseHandler.CreateApiError((int)ErrorCodes.UnknownError, ApiErrorResponseTitles.UnknownError, ApiErrorResponseDescriptions.UnknownError, exception);
                    break;
            }

            return _responseHandler.CreateApiSingleResponse<object>(new[] { error }, null);
        }
    }
}
