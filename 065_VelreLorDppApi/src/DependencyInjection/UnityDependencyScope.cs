using Microsoft.Practices.Unity;
using VelreLor.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;

namespace VelreLor.DppApi.DependencyInjection
{
    /// <summary>
    /// A dependency scope that resolves objects within a unity container's scope.
    /// </summary>
    public class UnityDependencyScope : AbstractDisposableUnityWrapper, IDependencyScope
    {
        /// <summary>
        /// Initializes a new instance of the UnityDependencyScope class.
        /// </summary>
        /// <param name="container">The container that dictates the scope's lifetime and resolves dependencies.</param>
        public UnityDependencyScope(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Retrieves a service from the scope.
        /// </summary>
        /// <param name="serviceType">The service to be retrieved.</param>
        /// <returns>The retrieved service.</returns>
        public object GetService(Type serviceType)
        {
            try
            {
                return this.Container.Resolve(serviceType);
            }
            catch (ResolutionFailedException e)
            {
                // An unregistered type is reported by its inner message text, and returning null
                // then lets Web API fall back to its default services. Any other inner failure is
                // rethrown so real construction errors surface.
                if (e.InnerException != null && !e.InnerException.Message.Contains("Are you missing a type mapping?"))
                {
                    // The innermost exception is rethrown because it is usually the real
                    // construction error. Rethrowing with throw resets its stack trace.
                    if (e.InnerException?.InnerException != null)
                    {
                        throw e.InnerException.InnerException;
                    }

                    throw e.InnerException;
                }

                // Returning null here also covers a resolution failure that has no inner
                // exception.
                return null;
            }
        }

        /// <summary>
        /// Retrieves a collection of services from the scope.
        /// </summary>
        /// <param name="serviceType">The collection of services to be retrieved.</param>
        /// <returns>The retrieved collection of services.</returns>
        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                // ResolveAll returns only named registrations in Unity, so a default unnamed
                // registration is not included.
                return this.Container.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                // An empty list rather than null follows the IDependencyScope contract for "no
                // services".
                return new List<object>();
            }
        }

        /// <summary>
        /// Disposes an object and all objects underneath it.  In this case, since a 
        /// new child container is created, that container and any of its dependencies
        /// will be destroyed.
        /// </summary>
        /// <param name="disposing">Whether to dispose the object's memory off the managed heap.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposal is handed to the wrapper base, which owns the container passed in the
            // constructor.
            base.Dispose(disposing);
        }
    }
}
