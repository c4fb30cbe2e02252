/*
 * Sets up Web API for the mobile service: Unity custom registrations are added, a Unity-backed
 * dependency resolver is installed, attribute routes are mapped, and the exception handler,
 * exception logger and host buffer policy are set.
 */
using VelreLor.DependencyInjection;
using VelreLor.Mobile.WebAPI.DependencyInjection;
using VelreLor.Mobile.WebAPI.Helpers;
using System.Web.Http;
using System.Web.Http.Filters;
using System.Web.Http.ExceptionHandling;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Mvc;
using VelreLor.Mobile.WebAPI.Attributes;
using System.Web.Http.Controllers;
using VelreLor.Mobile.WebAPI.Models;
using System.Web.Http.Dependencies;
using System.Web.Http.Hosting;

namespace VelreLor.Mobile.WebAPI
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            UnityManager.AddCustomRegistrations(c => UnityWebAPICustomRegistration.RegisterCustomTypes(c));

            IDependencyResolver resolver = UnityManager.CreateUnityWrapper(c => new UnityRootDependencyResolver(c));
            config.DependencyResolver = resolver;

            config.MapHttpAttributeRoutes();

            // Replace swaps out the default exception handler, while Add puts the logger alongside
            // any loggers already registered.
            config.Services.Replace(typeof(IExceptionHandler), new GlobalExceptionHandler());
            config.Services.Add(typeof(IExceptionLogger), new GlobalExceptionLogger());
            config.Services.Replace(typeof(IHostBufferPolicySelector), new NoBufferPolicySelector());
        }
        
    }
}
