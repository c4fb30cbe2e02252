// Stand-in for Microsoft.Practices.Unity's registration by convention (AllClasses, WithMappings, WithName; old Unity, not served; Unity 5 has none).
namespace Microsoft.Practices.Unity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The classes that can be registered by convention: public, concrete classes.
    /// </summary>
    public static class AllClasses
    {
        /// <summary>
        /// The classes of the assemblies loaded in this application domain. System (System*,
        /// mscorlib, Microsoft.*), Unity and dynamic assemblies are left out unless asked for. With
        /// skipOnError, an assembly whose types cannot all load gives the ones that did.
        /// </summary>
        public static IEnumerable<Type> FromLoadedAssemblies(bool includeSystemAssemblies = false, bool includeUnityAssemblies = false, bool includeDynamicAssemblies = false, bool skipOnError = true)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => includeSystemAssemblies || !IsSystemAssembly(a))
                .Where(a => includeUnityAssemblies || !IsUnityAssembly(a))
                .Where(a => includeDynamicAssemblies || !a.IsDynamic)
                .SelectMany(a => GetTypes(a, skipOnError))
                .Where(t => t.IsClass && !t.IsAbstract && (t.IsPublic || t.IsNestedPublic))
                .ToList();
        }

        private static bool IsSystemAssembly(Assembly assembly)
        {
            var name = assembly.GetName().Name;
            return name == "mscorlib" || name == "System" || name.StartsWith("System.", StringComparison.Ordinal) || name.StartsWith("Microsoft.", StringComparison.Ordinal) && !IsUnityAssembly(assembly);
        }

        private static bool IsUnityAssembly(Assembly assembly)
        {
            var name = assembly.GetName().Name;
            return name.StartsWith("Unity.", StringComparison.Ordinal) || name.StartsWith("Microsoft.Practices.Unity", StringComparison.Ordinal);
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly, bool skipOnError)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e) when (skipOnError)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    /// <summary>
    /// Which types a class is registered under.
    /// </summary>
    public static class WithMappings
    {
        /// <summary>
        /// The interface of the class named "I" + the class's name (Foo: IFoo), if it has one.
        /// </summary>
        public static IEnumerable<Type> FromMatchingInterface(Type implementationType)
        {
            return implementationType.GetInterfaces()
                .Where(i => i.Name == "I" + implementationType.Name)
                .Select(i => implementationType.IsGenericTypeDefinition && i.IsGenericType ? i.GetGenericTypeDefinition() : i)
                .ToList();
        }
    }

    /// <summary>
    /// The name a class is registered under.
    /// </summary>
    public static class WithName
    {
        /// <summary>
        /// No name: the default registration.
        /// </summary>
        public static string Default(Type type)
        {
            return null;
        }
    }
}
