/*
 * Start registers the HTTP module that ends per-request Unity lifetimes, and Shutdown disposes the
 * root resolver if one was ever constructed.
 */
using Microsoft.Practices.Unity.Mvc;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;

namespace VelreLor.Mobile.WebAPI.DependencyInjection
{
    public static class UnityWebActivator
    {
        public static void Start()
        {
            DynamicModuleUtility.RegisterModule(typeof(UnityPerRequestHttpModule));
        }

        public static void Shutdown()
        {
            UnityRootDependencyResolver.Instance?.Dispose();
        }
    }
}
