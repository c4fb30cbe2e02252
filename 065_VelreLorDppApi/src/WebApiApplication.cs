/*
 * Starts the Web API application by registering Swagger, the Unity per-request module, MVC areas
 * and Web API routes, then hides identifying response headers and subscribes to every first-chance
 * exception in the app domain. The handler writes each non-XML exception, with request path,
 * timestamp, base exception and current stack, to Trace and to the event source's Informational
 * event. A volatile flag set while the handler runs makes it skip exceptions raised during its own
 * logging.
 */
using VelreLor.DppApi.DependencyInjection;
using VelreLor.DppApi.Logging;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Xml;

namespace VelreLor.DppApi
{
	/// <summary>
	/// Web API application
	/// </summary>
	public class WebApiApplication : HttpApplication
	{
		/// <summary>
		/// Boolean to decide if we want to ignore exceptions or not
		/// </summary>
		private volatile bool _ignoreFirstChanceExceptions = false;

		/// <summary>
		/// Application starts.
		/// </summary>
		protected void Application_Start()
		{
			SwaggerConfig.Register();
			UnityWebActivator.Start();
			AreaRegistration.RegisterAllAreas();
			GlobalConfiguration.Configure(WebApiConfig.Register);
			MvcHandler.DisableMvcResponseHeader = true;
			// Subscribed after configuration, so exceptions thrown during the registration steps
			// above are not reported by this handler.
			AppDomain.CurrentDomain.FirstChanceException += OnFirstChanceException;
		}

		/// <summary>
		/// Application_s the pre send request headers.
		/// </summary>
		protected void Application_PreSendRequestHeaders()
		{
			// HttpContext.Current can be null outside a request, hence the guard.
			if (HttpContext.Current != null) HttpContext.Current.Response.Headers.Remove("Server");
		}

		/// <summary>
		/// Writes exceptions to the output window
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="FirstChanceExceptionEventArgs"/> instance containing the event data.</param>
		private void OnFirstChanceException(object sender, FirstChanceExceptionEventArgs args)
		{
			// Exceptions thrown while the handler is still formatting return here, so they do not
			// re-enter it.
			if (_ignoreFirstChanceExceptions) return;
			_ignoreFirstChanceExceptions = true;

			try
			{
				var exception = args.Exception;

				if (!this.IsIgnoredException(exception))
				{
					var stringBuilder = new StringBuilder();

					stringBuilder.AppendLine(new string('-', 64));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine("Request Url: " + (HttpContext.Current?.Request.Path ?? string.Empty));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CurrentCulture));
					stringBuilder.AppendLine();
					stringBuilder.AppendLine("Exception: ");
					stringBuilder.AppendLine(exception.ToString());
					stringBuilder.AppendLine();
					stringBuilder.AppendLine("Base Exception: ");
					stringBuilder.AppendLine(exception.GetBaseException().ToString());
					stringBuilder.AppendLine();
					stringBuilder.AppendLine("Stack Trace: ");

					// Captures the handler's own stack at the point of the throw; a failure here
					// is swallowed so the rest of the report is still logged.
					try
					{
						var stackTrace = new StackTrace();
						stringBuilder.AppendLine(stackTrace.ToString());
					}
					catch
					{
					}

					stringBuilder.AppendLine(new string('-', 64));
					stringBuilder.AppendLine();

					Trace.WriteLine(stringBuilder.ToString());
					DppApiEventSource.Log.Informational(nameof(WebApiApplication), nameof(OnFirstChanceException), stringBuilder.ToString());
				}
			}
			catch (Exception exception)
			{
				#pragma warning disable CA1031 // Do not catch general exceptions - throw exception error.
				// Reports the handler's own failure; the empty inner catch keeps the handler from
				// ever throwing.
				try
				{
					var stringBuilder = new StringBuilder();
					stringBuilder.AppendLine(exception.ToString());
					stringBuilder.AppendLine(exception.StackTrace);
					DppApiEventSource.Log.Informational(nameof(WebApiApplication), nameof(OnFirstChanceException), stringBuilder.ToString());
					Trace.WriteLine(stringBuilder.ToString());
				}
				catch
				{
				}
				#pragma warning restore CA1031 // Do not catch general exceptions - throw exception error.
			}
			finally
			{
				// Cleared even after a failure, so the next exception is logged again.
				_ignoreFirstChanceExceptions = false;
			}
		}

		private bool IsIgnoredException(Exception exception)
		{
			// Exact type match, so subclasses of XmlException are not ignored; a wrapped
			// XmlException is caught because GetBaseException returns the innermost exception.
			return exception.GetType() == typeof(XmlException)
				|| exception.GetBaseException().GetType() == typeof(XmlException);
		}
	}
}
