/*
 * Sets up Web API at startup: attribute routes, exception handling and logging, a root redirect to
 * the Swagger UI, a message handler and a Unity-based dependency resolver.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Dependencies;
using System.Web.Http.ExceptionHandling;
using Microsoft.Practices.Unity;
using VelreLor.DppApi.Common;
using VelreLor.DppApi.DependencyInjection;
using VelreLor.DependencyInjection;
using Swashbuckle.Application;

namespace VelreLor.DppApi
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // Web API routes
            config.MapHttpAttributeRoutes();

            // Replace swaps out the single exception handler, while Add places
            // GlobalExceptionLogger alongside any loggers already registered.
            config.Services.Replace(typeof(IExceptionHandler), new DppGlobalExceptionHandler(config));
            config.Services.Add(typeof(IExceptionLogger), new GlobalExceptionLogger());
            // A request to the root path is redirected to swagger/ui/index under the request URL,
            // with its trailing slash trimmed.
            config.Routes.MapHttpRoute(
                        "Swagger UI",
                        "",
                        null,
                        null,
                        new RedirectHandler(message => message.RequestUri.ToString().TrimEnd('/'), "swagger/ui/index"));
            config.MessageHandlers.Add(new DppMessageHandler());

            // Custom registrations are added before the Unity wrapper is created and set as the
            // resolver.
            UnityManager.AddCustomRegistrations(UnityDppApiCustomRegistration.RegisterCustomTypes);

            var unityDependecyResover = UnityManager.CreateUnityWrapper(container => new UnityRootDependencyResolver(container));
            config.DependencyResolver = unityDependecyResover;
        }
    }
}
