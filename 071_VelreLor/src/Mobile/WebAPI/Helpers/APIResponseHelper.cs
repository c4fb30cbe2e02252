/*
 * Runs a request handler and wraps its outcome in a JSON API response envelope: Data holds the
 * handler's result, or Errors holds entries built from the exception it threw. Both public
 * overloads go through ExecuteWithErrorHandler, which captures the result through a closure. A
 * ValidationException becomes one error per message, and an exception of a listed expected type
 * becomes a single error. Any other exception leaves the helper and reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Models;
using Sage.JsonApi;
using VelreLor.Mobile.WebAPI.Models;
using VelreLor.Mobile.WebAPI.Models.Enum;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    public static class APIResponseHelper
    {
        /// <summary>
        /// Single-object form. The lambda assigns to the local response, so Data is set only when
        /// the handler returned without throwing.
        /// </summary>
        public static ApiSingleResponse<TResponse> CreateApiResponse<TResponse>(Func<TResponse> requestHandler,
            IEnumerable<Type> expectedExceptionTypes) where TResponse : class
        {
            TResponse response = null;
            var errors = ExecuteWithErrorHandler(() => response = requestHandler(), expectedExceptionTypes);
            // Errors and Data are never both set. A handler that returns null without throwing
            // yields a response whose Data is null.
            if (errors != null && errors.Count() > 0)
            {
                return new ApiSingleResponse<TResponse>
                {
                    Errors = errors.ToArray()
                };
            }

            return new ApiSingleResponse<TResponse>
            {
                Data = response
            };
        }

        /// <summary>
        /// Collection form with the same flow. The handler's IEnumerable is stored as is, so a lazy
        /// sequence is not enumerated here, and exceptions raised during later enumeration are not
        /// caught.
        /// </summary>
        public static ApiMultiResponse<TResponse> CreateApiResponse<TResponse>(
            Func<IEnumerable<TResponse>> requestHandler,
            IEnumerable<Type> expectedExceptionTypes) where TResponse : class
        {
            IEnumerable<TResponse> response = null;
            var errors = ExecuteWithErrorHandler(() => response = requestHandler(), expectedExceptionTypes);
            if (errors != null && errors.Count() > 0)
            {
                return new ApiMultiResponse<TResponse>
                {
                    Errors = errors.ToArray()
                };
            }

            return new ApiMultiResponse<TResponse>
            {
                Data = response
            };
        }

        /// <summary>
        /// Returns null when the handler completes. The handler's return value is dropped here and
        /// reaches the callers only through their closure.
        /// </summary>
        private static IEnumerable<ApiError> ExecuteWithErrorHandler<TResponse>(Func<TResponse> requestHandler,
            IEnumerable<Type> expectedExceptionTypes)
        {
            IEnumerable<ApiError> errors = null;
            try
            {
                requestHandler();
            }
            catch (ValidationException ex)
            {
                // A ValidationException may yield several errors, one per ValidationErrors entry.
                // An empty list gives an empty sequence, which the callers treat as success with
                // null Data.
                errors = CreateApiErrorsFromValidationException(ex);
            }
            catch (Exception ex)
            {
                errors = new[]
                {
                    CreateApiErrorFromException(ex, expectedExceptionTypes)
                };
            }

            return errors;
        }

        private static ApiError CreateApiErrorFromException(Exception exception, IEnumerable<Type> expectedExceptionTypes)
        {
            // Matches the exact runtime type only, so a subclass of a listed type is rethrown. A
            // null list makes Contains throw.
            if (!expectedExceptionTypes.Contains(exception.GetType()))
            {
                throw exception;
            }

            return new ApiError()
            {
                Detail = exception.Message
            };
        }

        private static IEnumerable<ApiError> CreateApiErrorsFromValidationException(ValidationException validationException)
        {
            // Each message gets a fresh Guid as its Id. Errors from expected exceptions get no Id.
            // The Select is lazy, so Ids are generated on enumeration, and the caller's ToArray
            // fixes them.
            return validationException.ValidationErrors.Select(v =>
            new ApiError
            {
                Id = Guid.NewGuid(),
                Detail = v
            });
        }
    }
}
