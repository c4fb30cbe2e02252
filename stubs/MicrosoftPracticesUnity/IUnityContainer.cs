// Stand-in for Microsoft.Practices.Unity.IUnityContainer (old Unity, not served); UnityContainer hands each call on to the served Unity 5 container.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The dependency injection container: the members that the parts call. The generic and shorter
    /// forms are in UnityContainerExtensions.
    /// </summary>
    public interface IUnityContainer : IDisposable
    {
        IEnumerable<ContainerRegistration> Registrations { get; }

        IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);

        IUnityContainer RegisterInstance(Type type, string name, object instance, LifetimeManager lifetimeManager);

        bool IsRegistered(Type type, string name);

        object Resolve(Type type, string name, params ResolverOverride[] resolverOverrides);

        IEnumerable<object> ResolveAll(Type type, params ResolverOverride[] resolverOverrides);

        IUnityContainer CreateChildContainer();
    }
}
