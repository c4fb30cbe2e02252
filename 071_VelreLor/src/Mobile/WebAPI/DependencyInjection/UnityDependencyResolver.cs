/*
 * Adapts a Unity container to the Web API resolver contract. The root resolver wraps the
 * application container, and each BeginScope gives Web API a scope over a new child container.
 * Only one root resolver may be built per process, and it publishes itself through the static
 * Instance so shutdown code can dispose it.
 */
using Microsoft.Practices.Unity;
using System;
using System.Web.Http.Dependencies;

namespace VelreLor.Mobile.WebAPI.DependencyInjection
{
    public class UnityDependencyResolver : UnityDependencyScope, IDependencyResolver
    {
        public UnityDependencyResolver(IUnityContainer container) : base(container)
        {
        }

        public IDependencyScope BeginScope()
        {
            return new UnityDependencyScope(Container.CreateChildContainer());
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class UnityRootDependencyResolver : UnityDependencyResolver
    {
        public UnityRootDependencyResolver(IUnityContainer container) : base(container)
        {
            // A second construction throws, and Instance keeps pointing at the first resolver.
            if (Instance != null)
            {
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Only one instance of {0} can be constructed.", nameof(UnityRootDependencyResolver)));
            }
            Instance = this;
        }

        public static UnityRootDependencyResolver Instance { get; private set; }
    }
}
