using VelreLor.Mobile.WebAPI.Logging;
using VelreLor.Mobile.WebAPI.DependencyInjection;
using Sage.Diagnostics;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Xml;

namespace VelreLor.Mobile.WebAPI
{
    public class MvcApplication : HttpApplication
    {
        /// <summary>
        /// Indicates whether the first chance exception event is already being handled.
        /// </summary>
        private volatile bool _ignoreFirstChanceExceptions;

        protected void Application_Start()
        {
            Log.Settings.ApplicationName = "WebAPI";
            Log.Settings.ApplicationVersion = "17.1";
            string folderName = ConfigurationManager.AppSettings["AttachmentAppDataPath"];
            // A missing AttachmentAppDataPath setting gives null, which string.Concat treats as
            // empty, so the path then maps to App_Data itself.
            string fullPath = Server.MapPath(string.Concat("~/App_Data/", folderName));
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }

            SwaggerConfig.Register();
            UnityWebActivator.Start();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            // No OWIN host runs here, so the [OwinStartup] class is started with the application.
            new Startup().Configuration(null);

            string instanceName = ConfigurationManager.AppSettings["InstanceName"];

            // Only exceptions raised after this subscription are logged, so failures in the
            // startup steps above are not.
            AppDomain.CurrentDomain.FirstChanceException += OnFirstChanceException;
        }

        /// <summary>
        /// Last chance to make changes to HTTP response headers
        /// </summary>
        protected void Application_PreSendRequestHeaders()
        {
            // This event can fire without a current context, so the header is removed only when
            // one exists.
            if (HttpContext.Current != null)
            {
                HttpContext.Current.Response.Headers.Remove("Server");
            }
        }

        protected void Application_BeginRequest()
        {
            // Applies only to cross-origin preflight requests, which carry Origin and use OPTIONS.
            if (Request.Headers.AllKeys.Contains("Origin") && Request.HttpMethod == "OPTIONS")
            {
                Response.Flush();
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes a log entry for each exception that is thrown in the current AppDomain.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">A <see cref="FirstChanceExceptionEventArgs"/> that contains the 
        /// event data.</param>
        private void OnFirstChanceException(object sender, FirstChanceExceptionEventArgs args)
        {
            // Check some initial state before processing any logic.
            if (_ignoreFirstChanceExceptions)
            {
                return;
            }

            // Prevent the handling of subsequent exceptions that may be thrown while executing the logic below.
            _ignoreFirstChanceExceptions = true;

            try
            {
                Exception exception = args.Exception;
                if (IsIgnoredException(exception))
                {
                    return;
                }

                // Append the exception details to a StringBuilder.
                var sb = new StringBuilder();
                sb.AppendLine(new string('-', 64));
                sb.AppendLine();
                // HttpContext.Current is null outside a request thread, so the path is then logged
                // as empty.
                sb.AppendLine("Request Url: " + (HttpContext.Current?.Request.Path ?? string.Empty));
                sb.AppendLine();
                sb.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.CurrentCulture));
                sb.AppendLine();
                sb.AppendLine("Exception: ");
                sb.AppendLine(exception.ToString());
                sb.AppendLine();
                sb.AppendLine("Base Exception: ");
                sb.AppendLine(exception.GetBaseException().ToString());
                sb.AppendLine();
                sb.AppendLine("Stack Trace: ");
                // We want to log when an exception was thrown, not just where it was caught; so we'll do so here.
                try
                {
                    // First-chance notification runs before any catch block, so this trace records
                    // the frames where the exception was thrown. The inner try keeps a failure
                    // here from losing the rest of the entry.
                    var stacktrace = new System.Diagnostics.StackTrace();
                    sb.AppendLine(stacktrace.ToString());
                }
                catch
                {
                }
                sb.AppendLine(new string('-', 64));
                sb.AppendLine();

                // Log the exception details to the event source logger.
                MobileProjectsEventSource.Log.Informational(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, "OnFirstChanceException", sb.ToString());
            }
            catch (Exception caughtException)
            {
                // Attempt to log our own exception, but if that fails, then just continue on
                try
                {
                    var sb = new StringBuilder();
                    sb.AppendLine(caughtException.ToString());
                    sb.AppendLine(caughtException.StackTrace);
                    MobileProjectsEventSource.Log.Informational(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, "OnFirstChanceException", sb.ToString());

                }
                catch { }
            }
            finally
            {
                // Clears the flag on every path, including the early return for ignored
                // exceptions, so the next exception is logged again.
                _ignoreFirstChanceExceptions = false;
            }
        }

        private bool IsIgnoredException(Exception exception)
        {
            // Exact type comparison: an XmlException thrown directly or as the innermost cause is
            // skipped, but subclasses of XmlException are still logged.
            return  exception.GetType() == typeof(XmlException) ||
                    exception.GetBaseException().GetType() == typeof(XmlException);
        }
    }
}
