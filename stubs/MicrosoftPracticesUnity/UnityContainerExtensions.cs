// Stand-in for Microsoft.Practices.Unity.UnityContainerExtensions (old Unity, not served): the generic and shorter forms the parts call.
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), null, null, injectionMembers);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), name, null, injectionMembers);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), null, lifetimeManager, injectionMembers);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TTo : TFrom
        {
            return container.RegisterType(typeof(TFrom), typeof(TTo), name, lifetimeManager, injectionMembers);
        }

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance)
        {
            return container.RegisterInstance(typeof(T), null, instance, null);
        }

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, string name, T instance)
        {
            return container.RegisterInstance(typeof(T), name, instance, null);
        }

        public static IUnityContainer RegisterInstance<T>(this IUnityContainer container, T instance, LifetimeManager lifetimeManager)
        {
            return container.RegisterInstance(typeof(T), null, instance, lifetimeManager);
        }

        public static bool IsRegistered<T>(this IUnityContainer container)
        {
            return container.IsRegistered(typeof(T), null);
        }

        public static bool IsRegistered<T>(this IUnityContainer container, string name)
        {
            return container.IsRegistered(typeof(T), name);
        }

        public static T Resolve<T>(this IUnityContainer container, params ResolverOverride[] overrides)
        {
            return (T)container.Resolve(typeof(T), null, overrides);
        }

        public static T Resolve<T>(this IUnityContainer container, string name, params ResolverOverride[] overrides)
        {
            return (T)container.Resolve(typeof(T), name, overrides);
        }

        public static object Resolve(this IUnityContainer container, Type type, params ResolverOverride[] overrides)
        {
            return container.Resolve(type, null, overrides);
        }

        /// <summary>
        /// Registers each type under each type that getFromTypes gives for it (none: nothing is
        /// registered). A mapping that is already registered is kept unless overwriteExistingMappings.
        /// </summary>
        public static IUnityContainer RegisterTypes(
            this IUnityContainer container,
            IEnumerable<Type> types,
            Func<Type, IEnumerable<Type>> getFromTypes = null,
            Func<Type, string> getName = null,
            Func<Type, LifetimeManager> getLifetimeManager = null,
            Func<Type, IEnumerable<InjectionMember>> getInjectionMembers = null,
            bool overwriteExistingMappings = false)
        {
            foreach (var type in types)
            {
                var name = getName?.Invoke(type);
                foreach (var from in getFromTypes?.Invoke(type) ?? Enumerable.Empty<Type>())
                {
                    // A mapping that is already registered is skipped silently here, whereas
                    // Unity's own RegisterTypes throws a DuplicateTypeMappingException when
                    // overwriteExistingMappings is false.
                    if (!overwriteExistingMappings && container.IsRegistered(from, name))
                    {
                        continue;
                    }

                    container.RegisterType(
                        from,
                        type,
                        name,
                        getLifetimeManager?.Invoke(type),
                        (getInjectionMembers?.Invoke(type) ?? Enumerable.Empty<InjectionMember>()).ToArray());
                }
            }

            return container;
        }
    }
}
