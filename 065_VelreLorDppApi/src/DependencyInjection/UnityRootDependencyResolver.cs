using Microsoft.Practices.Unity;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web.Http.Dependencies;

namespace VelreLor.DppApi.DependencyInjection
{
    /// <summary>
    /// A dependency resolver that casts an IUnityContainer to an IDependencyResolver
    /// </summary>
    public class UnityRootDependencyResolver : UnityDependencyResolver
    {
        /// <summary>
        /// Gets the singleton root instance of the dependency resolver.
        /// </summary>
        public static UnityRootDependencyResolver Instance { get; private set; }

        /// <summary>
        /// Initializes a new instance of the UnityResolver class.
        /// </summary>
        /// <param name="container">The container used to resolve dependencies.</param>
        public UnityRootDependencyResolver(IUnityContainer container)
            : base(container)
        {
            // The check runs after the base constructor has already wrapped the container, so a
            // second construction throws with that container still alive. The check is not
            // thread-safe.
            if (Instance != null)
            {
                var content = string.Format(CultureInfo.InvariantCulture, "Only one instance of {0} can be constructed.", nameof(UnityRootDependencyResolver));
                throw new InvalidOperationException(content);
            }

            // This keeps the reference that Shutdown later disposes.
            Instance = this;
        }
    }
}
