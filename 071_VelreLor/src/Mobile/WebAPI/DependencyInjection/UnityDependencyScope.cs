/*
 * Resolves services for Web API through the wrapped Unity container. Unity resolution failures
 * become the empty answers Web API expects for types it should build itself, and disposal is
 * passed straight to the base wrapper.
 */
using Microsoft.Practices.Unity;
using VelreLor.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;

namespace VelreLor.Mobile.WebAPI.DependencyInjection
{
    /// <summary>
    /// These are Microsoft defined classes needed to make Unity work in a WebAPI scenario: https://msdn.microsoft.com/en-us/library/mt692101.aspx
    /// </summary>
    public class UnityDependencyScope : AbstractDisposableUnityWrapper, IDependencyScope
    {
        public UnityDependencyScope(IUnityContainer container)
            : base(container)
        {
        }

        public object GetService(Type serviceType)
        {
            try
            {
                return Container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                // Returning null instead of throwing lets Web API fall back to its own default for
                // types that are not registered.
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                return Container.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                // Collections follow the same rule, so a failure yields an empty list.
                return new List<object>();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
