/*
 * Writes each unhandled Web API exception to Trace.TraceError together with request details:
 * client IP, process id, company, user, path and a correlation id. The user is found by reading
 * the X-Credentials header as a token and looking it up through CredentialsHelper.GetDetails. The
 * public Log methods swallow every exception, so logging never raises a second error.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http.ExceptionHandling;
using VelreLor.DppApi.Logging;

namespace VelreLor.DppApi
{
    public class GlobalExceptionLogger : ExceptionLogger
    {
        protected string IPAddress
        {
            get
            {
                var httpContext = HttpContext.Current;
                // The first comma-separated entry of X-Forwarded-For wins, so "a, b" gives "a".
                // Without that header, the direct REMOTE_ADDR is used.
                string ipList = httpContext.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

                if (!string.IsNullOrEmpty(ipList))
                {
                    string[] ipAddress = ipList.Split(',');

                    if (ipAddress.Length > 0)
                    {
                        return ipAddress[0];
                    }
                }

                return httpContext.Request.ServerVariables["REMOTE_ADDR"];
            }
        }

        protected string Company
        {
            get
            {
                HttpContext httpContext = HttpContext.Current;
                // Only the first header value and its first comma-separated part are used: "A,B"
                // gives "A", and ",B" gives an empty string because its first part is empty. A
                // missing or empty header gives "Unknown".
                string companies = httpContext.Request.Headers.GetValues("X-DatabaseName")?.FirstOrDefault();

                if (!string.IsNullOrEmpty(companies))
                {
                    string[] dbname = companies.Split(',');

                    if (dbname.Length > 0)
                    {
                        return dbname[0];
                    }
                }

                return "Unknown";
            }
        }

        protected Guid AuthorizationToken
        {
            get
            {
                HttpContext httpContext = HttpContext.Current;
                string token = httpContext.Request.Headers.GetValues("X-Credentials")?.FirstOrDefault();

                // Both branches return authToken, which is Guid.Empty when the header is missing
                // or is not a GUID.
                return Guid.TryParse(token, out var authToken) ? authToken : authToken;
            }
        }

        protected string User { get
            {
                try
                {
                    // A missing cache entry gives null, which logs as blank, and it also makes
                    // GetDetails write a warning. Only a thrown exception gives "Unknown".
                    var authDetails = CredentialsHelper.GetDetails(AuthorizationToken);
                    return authDetails?.IxvafenCREUser;
                }
                catch
                {
                    return "Unknown";
                }
            }
        }

        public override void Log(ExceptionLoggerContext context)
        {
            try
            {
                if (context is null)
                {
                    return;
                }

                // ExceptionContext is preferred over context.Exception when both exist.
                if (context.ExceptionContext is not null)
                {
                    Log(context.ExceptionContext.Exception.ToString(), "");
                }
                else if (context.Exception is not null)
                {
                    Log(context.Exception.ToString(), "");
                }
            }
            catch { /* No-op */ }
        }

        public void Log(Exception exception, string correlationId)
        {
            try
            {
                // A null exception becomes a null message, which the private Log skips without
                // writing anything.
                Log(exception?.ToString(), correlationId);
            }
            catch { /* No-op */ }
        }

        private void Log(string loggingMessage, string correlationId = "")
        {
            if (!string.IsNullOrEmpty(loggingMessage))
            {
                StringBuilder sb = new();
        
                sb.AppendLine();
                sb.AppendLine("IP Address: " + IPAddress);
                sb.AppendLine("Process ID: " + Process.GetCurrentProcess().Id);
                sb.AppendLine("Current Company: " + Company);
                sb.AppendLine("Current User: " + User);
                sb.AppendLine("Request Url: " + (HttpContext.Current?.Request.Path ?? string.Empty));
                sb.AppendLine("Correlation ID: " + correlationId);
                sb.AppendLine(new string('=', 40));
                sb.AppendLine(DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToUniversalTime().ToShortTimeString());
                sb.AppendLine(loggingMessage);
                sb.AppendLine(new string('=', 40));

                Trace.TraceError(sb.ToString());
            }
        }
    }
}
