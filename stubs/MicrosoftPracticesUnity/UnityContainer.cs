// Stand-in for Microsoft.Practices.Unity.UnityContainer (old Unity, not served): hands each call on to the served Unity 5 container.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Unity.Lifetime;

    /// <summary>
    /// A container that keeps its registrations in a Unity 5 container. It registers itself there, so
    /// classes and factories that take an <see cref="IUnityContainer"/> get this wrapper (or the
    /// wrapper of the child container they are resolved in).
    /// </summary>
    public class UnityContainer : IUnityContainer
    {
        private readonly global::Unity.IUnityContainer inner;

        public UnityContainer()
            : this(new global::Unity.UnityContainer())
        {
        }

        private UnityContainer(global::Unity.IUnityContainer inner)
        {
            this.inner = inner;
            // Externally controlled: disposing the inner container must not dispose this wrapper again.
            inner.RegisterInstance(typeof(IUnityContainer), null, this, new ExternallyControlledLifetimeManager());
        }

        public IEnumerable<ContainerRegistration> Registrations
        {
            get { return this.inner.Registrations.Select(r => new ContainerRegistration(r.RegisteredType, r.MappedToType, r.Name)); }
        }

        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            var members = injectionMembers ?? new InjectionMember[0];
            var lifetime = lifetimeManager?.Inner;
            var factory = members.OfType<InjectionFactory>().LastOrDefault();
            if (factory != null)
            {
                // A factory builds the object itself, so the mapped-to type is not used.
                this.inner.RegisterFactory(from ?? to, name, (c, t, n) => factory.Create(Wrap(c)), (IFactoryLifetimeManager)lifetime);
                return this;
            }

            var unityMembers = members.Select(m => m.ToUnity()).ToArray();
            this.inner.RegisterType(from ?? to, to, name, (ITypeLifetimeManager)lifetime, unityMembers);
            return this;
        }

        public IUnityContainer RegisterInstance(Type type, string name, object instance, LifetimeManager lifetimeManager)
        {
            this.inner.RegisterInstance(type, name, instance, (IInstanceLifetimeManager)lifetimeManager?.Inner);
            return this;
        }

        public bool IsRegistered(Type type, string name)
        {
            return this.inner.IsRegistered(type, name);
        }

        public object Resolve(Type type, string name, params ResolverOverride[] resolverOverrides)
        {
            try
            {
                return this.inner.Resolve(type, name, ToUnity(resolverOverrides));
            }
            catch (global::Unity.ResolutionFailedException e)
            {
                // Callers tell an unregistered interface (Web API asks for many: null lets it use its
                // own) from a failing constructor by this inner message.
                var missingMapping = (type.IsInterface || type.IsAbstract) && !this.inner.IsRegistered(type, name);
                throw new ResolutionFailedException(type, name, missingMapping
                    ? new InvalidOperationException(string.Format("The current type, {0}, is an interface and cannot be constructed. Are you missing a type mapping?", type))
                    : e);
            }
        }

        public IEnumerable<object> ResolveAll(Type type, params ResolverOverride[] resolverOverrides)
        {
            try
            {
                return global::Unity.UnityContainerExtensions.ResolveAll(this.inner, type, ToUnity(resolverOverrides));
            }
            catch (global::Unity.ResolutionFailedException e)
            {
                throw new ResolutionFailedException(type, null, e);
            }
        }

        public IUnityContainer CreateChildContainer()
        {
            return new UnityContainer(this.inner.CreateChildContainer());
        }

        public void Dispose()
        {
            this.inner.Dispose();
        }

        private static IUnityContainer Wrap(global::Unity.IUnityContainer container)
        {
            return (IUnityContainer)container.Resolve(typeof(IUnityContainer), null);
        }

        private static global::Unity.Resolution.ResolverOverride[] ToUnity(ResolverOverride[] resolverOverrides)
        {
            return (resolverOverrides ?? new ResolverOverride[0]).Select(o => o.Inner).ToArray();
        }
    }
}
