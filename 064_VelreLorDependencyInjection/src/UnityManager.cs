namespace VelreLor.DependencyInjection
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The UnityManager class is responsible for maintaining the application's unity container and providing
    /// globalized functionality.
    /// </summary>
    public class UnityManager
    {
        /// <summary>
        /// The container is created and convention-registered only on first use of Value, and Lazy
        /// makes that initialization thread-safe by default, so it runs once.
        /// </summary>
        protected static Lazy<IUnityContainer> container =
          new Lazy<IUnityContainer> (() =>
          {
              var container = new UnityContainer();

              RegisterTypesByConvention(container);

              return container;
          });

        /// <summary>
        /// Add custom registrations to the container.
        /// Since there are non-convention based classes that need to be registered to the container,
        /// we need that to occur on the start up portion. Since this class will store all the
        /// registrations it would make sense to be just where it would go.
        /// </summary>
        public static void AddCustomRegistrations(Action<IUnityContainer> customRegistration)
        {
            // This forces container creation first, so custom registrations are added after the
            // convention ones and can replace a default mapping for the same interface.
            customRegistration(container.Value);
        }

        public static TUnityWrapper CreateUnityWrapper<TUnityWrapper>(Func<IUnityContainer, TUnityWrapper> creator)
          where TUnityWrapper : AbstractUnityWrapper
        {
            return creator(container.Value);
        }

        /// <summary>
        /// This also creates the container if it was never used. The Lazy keeps returning the
        /// disposed instance, so the container is not rebuilt after this.
        /// </summary>
        public static void DisposeContainer()
        {
            container.Value.Dispose();
        }

        private static void RegisterTypesByConvention(IUnityContainer container)
        {
            // The fourth argument includes types from all loaded assemblies, but only classes
            // whose assembly-qualified name (namespace first) starts with "VelreLor." are kept; assemblies loaded after
            // the first use of the container are never scanned.
            var types = AllClasses.FromLoadedAssemblies(false, false, false, true)
              .Where(type => type.AssemblyQualifiedName.StartsWith("VelreLor.", StringComparison.Ordinal));
            // FromMatchingInterface maps a class such as Foo to IFoo when that interface exists;
            // WithName.Default registers without a name.
            container.RegisterTypes(types, WithMappings.FromMatchingInterface, WithName.Default);
        }

        /// <summary>
        /// Registers a type to resolve a type request. Convenience method around standard Unity registration methods that assumes the registration will
        /// have a lifetime of transient.
        /// </summary>
        /// <typeparam name="TFrom"> The type to register. </typeparam>
        /// <typeparam name="TTo"> The concreate type to register. </typeparam>
        public static void RegisterType<TFrom, TTo>()
          where TTo : TFrom
        {
            container.Value.RegisterType<TFrom, TTo>();
        }

        /// <summary>
        /// Resolves a registered type and creates an object that has all its dependencies initialized and
        /// injected.
        /// </summary>
        /// <typeparam name="T"> Type to resolve and map to a built object. </typeparam>
        public static T Resolve<T>()
        {
            return container.Value.Resolve<T>();
        }

        /// <summary>
        /// Resolves a registered type and creates an object that has all its dependencies initialized and
        /// injected.
        /// </summary>
        /// <param name="type"> Type to resolve and map to a built object. </param>
        public static object Resolve(Type type)
        {
            return container.Value.Resolve(type);
        }

        public static T Resolve<T>(string name)
        {
            return container.Value.Resolve<T>(name);
        }

        public static IEnumerable<object> ResolveAll(Type type)
        {
            return container.Value.ResolveAll(type);
        }

        /// <summary>
        /// List that is the complete list of all the registrations to the contaniner.
        /// </summary>
        public static IEnumerable<ContainerRegistration> Registrations
        {
            get { return container.Value.Registrations; }
        }

        /// <summary>
        /// Registers a collection of types into the UnityContainer using the Default name, types will also
        /// have all mappings registered.
        /// </summary>
        /// <param name="types"> Types to register. </param>
        /// <param name="overwriteExistingMappings"> Indicates whether or not existing mappings should be overwritten. </param>
        public static void RegisterTypes(
    IEnumerable<Type> types,
    Func<Type, IEnumerable<Type>> getFromTypes = null,
    Func<Type, string> getName = null,
    Func<Type, LifetimeManager> getLifetimeManager = null,
    Func<Type, IEnumerable<InjectionMember>> getInjectionMembers = null,
    bool overwriteExistingMappings = false)
        {
            container.Value.RegisterTypes(types, getFromTypes, getName, getLifetimeManager, getInjectionMembers,
              overwriteExistingMappings);
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are compiled away in builds
        /// without the DEBUG symbol.
        /// </summary>
        [Conditional("DEBUG")]
        private static void DumpRegistrations(IUnityContainer container)
        {
            var sb = new StringBuilder();

            sb.AppendFormat(CultureInfo.InvariantCulture, "Unity container has {0} registrations:",
                container.Registrations.Count()).AppendLine().AppendLine();

            // Registrations are enumerated twice, once for the count and once for the sorted
            // listing.
            var sorted = container.Registrations.OrderBy(r => r.RegisteredType.Name);

            foreach (var registration in sorted)
            {
                sb.AppendLine(GetContainerRegistrationString(registration));
            }

            Trace.WriteLine(sb.ToString());
        }

        /// <summary>
        /// The public overload has an empty body and never calls the private overload, so it
        /// outputs nothing even in DEBUG builds.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DumpRegistrations()
        {
        }

        private static string GetContainerRegistrationString(ContainerRegistration registration)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "{0} -> {1}",
                registration.RegisteredType.Name,
            registration.MappedToType.Name);
        }
    }
}
