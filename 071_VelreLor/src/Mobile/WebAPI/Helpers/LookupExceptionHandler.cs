/*
 * Runs a lookup action and converts its outcome into an IHttpActionResult. An OkResult is returned
 * when the action completes, and a TextPlainErrorResult carrying the exception message when it
 * throws. Validation and argument exceptions give 400; the ArgumentException catch also covers
 * subclasses such as ArgumentNullException. AccessViolationException gives 403.
 * InvalidOperationException and every other exception give 500.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;
using VelreLor.AccountingCore.Models;


namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// This is a helper class functions will be used to return exception responses as
    /// desired by lookup controllers
    /// </summary>
    public static class LookupExceptionHandler
    {
        public static IHttpActionResult ProcessAction(HttpRequestMessage request, Action action)
        {
            // Stays null only when the action returns normally, which selects OkResult on return.
            IHttpActionResult result = null;

			try
			{
				// Every exception from the action is caught below, so none propagates to the
				// caller.
				action.Invoke();
			}
			catch (ValidationException ex)
			{
               result = new TextPlainErrorResult
                    {
                        Content = ex.Message,
                        Request = request,
                        StatusCode = HttpStatusCode.BadRequest
                    };
			}
            catch (ArgumentException ex)
            {
                result = new TextPlainErrorResult
                    {
                        Content = ex.Message,
                        Request = request,
                        StatusCode = HttpStatusCode.BadRequest
                    };
            }
            catch (InvalidOperationException ex)
            {
                result = new TextPlainErrorResult
                    {
                        Content = ex.Message,
                        Request = request,
                        StatusCode = HttpStatusCode.InternalServerError
                    };
              }
            catch (AccessViolationException ex)
            {
                // Access violations are reported as 403 Forbidden.
                result = new TextPlainErrorResult
                    {
                        Content = ex.Message,
                        Request = request,
                        StatusCode = HttpStatusCode.Forbidden
                    };
            }
            catch (Exception ex)
            {
                // Unlike the global handler, this catch-all returns the raw exception message with
                // 500.
                result = new TextPlainErrorResult
                    {
                        Content = ex.Message,
                        Request = request,
                        StatusCode = HttpStatusCode.InternalServerError
                    };
            }
            
            // Any caught exception has already set result, so OkResult appears only on success.
            return result ?? new OkResult(request);
        }

    }
}
