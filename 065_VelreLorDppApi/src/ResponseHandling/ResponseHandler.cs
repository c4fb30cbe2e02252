using Sage.JsonApi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.DppApi.ResponseHandling
{
    /// <summary>
    /// Response Handler for formatting API responses into specific format.
    /// 
    /// Right now the specific format is JSON API specification.
    /// </summary>
    public class ResponseHandler
    {
        /// <summary>
        /// Creates the API error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorTitle">The user friendly error title, for end user to view.</param>
        /// <param name="errorDescription">The user friendly error description, for end user to view.</param>
        /// <returns>Populated Api Error based on passed values.</returns>
        public ApiError CreateApiError(int errorCode, string errorTitle, string errorDescription)
        {
            // With a null exception nothing is logged; only the error object is built.
            return CreateApiErrorWithExceptionLogging(errorCode, errorTitle, errorDescription, exception: null);
        }

        /// <summary>
        /// Creates the API error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorTitle">The user friendly error title, for end user to view.</param>
        /// <param name="errorDescription">The user friendly error description, for end user to view.</param>
        /// <param name="exception">The exception instance/</param>
        /// <param name="metaInfo">The meta information which will be logged along with exception, if null is provided with exception error is logged as a message.</param>
        /// <returns>Populated Api Error based on passed values.</returns>
        public ApiError CreateApiError(int errorCode, string errorTitle, string errorDescription, Exception exception, IDictionary<string, object> metaInfo = null)
        {
            return CreateApiErrorWithExceptionLogging(errorCode, errorTitle, errorDescription, exception, metaInfo);
        }


        /// <summary>
        /// Creates the API error.
        /// </summary>
        /// <typeparam name="TData">The response model class.</typeparam>
        /// <param name="errors">The API errors.</param>
        /// <param name="responseData">If success is false then populated Api Error based on passed values else populated Api Data based on passed values.</param>
        /// <returns>The provided error and Data in object.</returns>
        public ApiSingleResponse<TData> CreateApiSingleResponse<TData>(IEnumerable<ApiError> errors, TData responseData) where TData : class
        {
            // Any non-null error sequence, even an empty one, produces Success = false and drops
            // responseData.
            if (errors != null)
            {
                // ToArray copies the sequence, so a lazy query is evaluated once at this point.
                return new ApiSingleResponse<TData>()
                {
                    Success = false,
                    Errors = errors.ToArray()
                };
            }

            // Data may be null here and still count as a success.
            return new ApiSingleResponse<TData>()
            {
                Success = true,
                Data = responseData
            };
        }

        /// <summary>
        /// Creates and populates the API error.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        /// <param name="errorTitle">The user friendly error title, for end user to view.</param>
        /// <param name="errorDescription">The user friendly error description, for end user to view.</param>
        /// <param name="exception">If exception is null, a friendly message is logged; else exception instance which is logged.</param>
        /// <param name="metaInfo">The meta information, which is part of logging for trouble shooting.</param>
        /// <returns></returns>
        private ApiError CreateApiErrorWithExceptionLogging(int errorCode, string errorTitle, string errorDescription, Exception exception, IDictionary<string, object> metaInfo = null)
        {
            // The Guid is the error ID that clients see, and the same value is passed to the
            // exception logger, so a reported ID can be matched to its log entry.
            ApiError apiError = new ApiError
            {
                Id = Guid.NewGuid(),
                Code = FormattableString.Invariant($"{errorCode:D4}"),
                Title = errorTitle,
                Detail = errorDescription,
                Links = null,
                Meta = null
            };

            // A null or empty dictionary leaves Meta null, so an empty meta block is never
            // emitted.
            if (metaInfo != null && metaInfo.Any())
            {
                apiError.Meta = new ApiMeta { Custom = metaInfo };
            }

            if (exception != null)
            {
                // Log Exception.
                var globalExceptionLogger = new GlobalExceptionLogger();
                // A new logger is created for each error, and the error ID string ties the log
                // entry to the response.
                globalExceptionLogger.Log(exception, apiError.Id.ToString());
            }

            return apiError;
        }
    }
}
