using Microsoft.Practices.Unity.Mvc;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using System.Web.Http.Dependencies;

namespace VelreLor.DppApi.DependencyInjection
{
    /// <summary>
    /// The web app builder.
    /// </summary>
    public static class UnityWebActivator
    {
        /// <summary>
        /// Starts the application. 
        /// </summary>
        public static void Start()
        {
            // This adds the per-request module at startup without any web.config entry, so
            // per-request Unity lifetimes are disposed at the end of each request.
            DynamicModuleUtility.RegisterModule(typeof(UnityPerRequestHttpModule));
        }

        /// <summary>
        /// Shutdowns the web app.
        /// </summary>
        public static void Shutdown()
        {
            // Does nothing if the root resolver was never built; otherwise it disposes the root
            // container and its singletons.
            UnityRootDependencyResolver.Instance?.Dispose();
        }
    }
}
