using Microsoft.Practices.Unity;
using System.Diagnostics.CodeAnalysis;
using System.Web.Http.Dependencies;

namespace VelreLor.DppApi.DependencyInjection
{
    /// <summary>
    /// A dependency resolver that casts an IUnityContainer to an IDependencyResolver
    /// </summary>
    public class UnityDependencyResolver : UnityDependencyScope, IDependencyResolver
    {
        /// <summary>
        /// Initializes a new instance of the UnityResolver class.
        /// </summary>
        /// <param name="container">The container used to resolve dependencies.</param>
        public UnityDependencyResolver(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Returns a dependecny scope for this object, which begins a new child container underneath this object. This container will dictate the lifetime of dependencies resolved from this point, meaning that any dependecy that can be resolved from the root container can be satisfied.
        /// </summary>
        /// <returns>The scope object</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "This class implements IDependencyResolver, which makes its subdependencies responsible for disposal. This means the consumer of the API is responsible for calling Dispose on the returned dependency scope.")]
        public IDependencyScope BeginScope()
        {
            // Each scope gets a child container, so registrations with a hierarchical lifetime
            // live only as long as that scope, while root registrations still resolve.
            var child = this.Container.CreateChildContainer();
            // The caller owns the returned scope and must dispose it, which disposes the child
            // container.
            return new UnityDependencyScope(child);
        }

        /// <summary>
        /// Disposes an object and all objects underneath it.  In this case, since a 
        /// new child container is created, that container and any of its dependencies
        /// will be destroyed.
        /// </summary>
        /// <param name="disposing">Whether to dispose the object's memory off the managed heap.</param>
        protected override void Dispose(bool disposing)
        {
            // This only defers to the base class and adds no behavior of its own.
            base.Dispose(disposing);
        }
    }
}
