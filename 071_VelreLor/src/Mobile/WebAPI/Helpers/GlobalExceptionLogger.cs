using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http.ExceptionHandling;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Logs unhandled exceptions together with details of the current request
    /// </summary>
    public class GlobalExceptionLogger : ExceptionLogger
    {
        /// <summary>
        /// Client address used for the log entry. The first entry of X-Forwarded-For wins when the
        /// header is present, otherwise REMOTE_ADDR is used.
        /// </summary>
        protected string IPAddress
        {
            get
            {
                var currentRequest = HttpContext.Current;
                var forwardedFor = currentRequest.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

                if (!string.IsNullOrEmpty(forwardedFor))
                {
                    var splitFor = forwardedFor.Split(',');

                    if (splitFor.Length > 0)
                    {
                        return splitFor[0];
                    }
                }

                return currentRequest.Request.ServerVariables["REMOTE_ADDR"];
            }
        }
        /// <summary>
        /// Company comes from the first value of the X-DatabaseName header, or "Unknown" when it is
        /// absent or empty.
        /// </summary>
        protected string Company
        {
            get
            {
               var companyName = HttpContext.Current.Request.Headers.GetValues("X-DatabaseName")?.FirstOrDefault();

                if (!string.IsNullOrEmpty(companyName))
                {
                    var splitCompany = companyName.Split(',');

                    if (splitCompany.Length > 0)
                    {
                        return splitCompany[0];
                    }
                }

                return "Unknown";
            }
        }

        /// <summary>
        /// Guid.Empty when the header value cannot be parsed.
        /// </summary>
        protected Guid AuthorizationToken
        {
            get
            {
                Guid.TryParse(HttpContext.Current.Request.Headers.GetValues("X-Credentials").FirstOrDefault(), out var token);
                return token;
            }
        }

        /// <summary>
        /// Any failure looking up the user, including a missing header or token row, logs as
        /// "Unknown".
        /// </summary>
        protected string User
        {
            get
            {
                try
                {
                    return CredentialsHelper.GetDetails(AuthorizationToken).IxvafenCREUser;
                }
                catch
                {
                    return "Unknown";
                }
            }
        }

        /// <summary>
        /// This method overrides Log method defined in ExceptionLogger class which supports
        /// delegation to call a logger from the current HttpRequestMessage service
        /// </summary>
        /// <param name="context">ExceptionLoggerContext</param>
        public override void Log(ExceptionLoggerContext context)
        {
            // NEVER catch another exception inside a global exception logger or handler. custom logger or handler. If the logger or handler fails and a third logger is introduced in the future the second logger fails as well
            try
            {
                if (context == null)
                {
                    return;
                }

                if (context.ExceptionContext != null)
                {
                    // Only the ExceptionContext branch is taken when ExceptionContext is set. An
                    // ExceptionContext without an exception throws here and is swallowed, so
                    // nothing is logged.
                    Log(context.ExceptionContext.Exception.ToString());
                }
                else if (context.Exception != null)
                {
                    Log(context.Exception.ToString());
                }
            }
            catch
            {
                // swallow exception
            }
        }

        public void Log(Exception exception, string correlationId)
        {
            // NEVER catch another exception inside a global exception logger or handler. custom logger or handler. If the logger or handler fails and a third logger is introduced in the future the second logger fails as well
            try
            {
                Log(exception?.ToString(), correlationId);
            }
            catch
            {
                // swallow exception
            }
        }

        /// <summary>
        /// Method to log an exception using Trace.TraceError
        /// </summary>
        /// <param name="loggingMessage"></param>
        /// <param name="correlationId"></param>
        private void Log(string loggingMessage, string correlationId = "")
        {
            // Null or empty messages write nothing.
            if (!string.IsNullOrEmpty(loggingMessage))
            {
                var sbLoggingMessage = new StringBuilder();
                sbLoggingMessage.AppendLine();
                sbLoggingMessage.AppendLine($"IP Address: {IPAddress}");
                sbLoggingMessage.AppendLine($"Process ID: {Process.GetCurrentProcess().Id}");
                sbLoggingMessage.AppendLine($"Current Company: {Company}");
                sbLoggingMessage.AppendLine($"Current User: {User}");
                sbLoggingMessage.AppendLine($"Request Url: {HttpContext.Current?.Request.Path ?? string.Empty}");
                sbLoggingMessage.AppendLine($"Correlation ID: {correlationId}");
                sbLoggingMessage.AppendLine(new String('=', 40));
                // The date is local while the time is UTC, so near midnight the two parts can
                // disagree.
                sbLoggingMessage.AppendLine($"{DateTime.Today.ToShortDateString()} {DateTime.Now.ToUniversalTime().ToShortTimeString()}");
                sbLoggingMessage.AppendLine(loggingMessage);
                sbLoggingMessage.AppendLine(new String('=', 40));
                Trace.TraceError(sbLoggingMessage.ToString());
            }
        }
    }
}
