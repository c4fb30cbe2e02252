// Stand-in for Nancy's TinyIoC container: registers classes by their contracts and builds them through their constructors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Nancy.TinyIoc
{
    public class TinyIoCContainer
    {
        private static readonly TinyIoCContainer _current = new TinyIoCContainer();
        private readonly object _lock = new object();
        private readonly Dictionary<Type, List<Type>> _implementations = new Dictionary<Type, List<Type>>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static TinyIoCContainer Current
        {
            get { return _current; }
        }

        public void Register<T>(T instance) where T : class
        {
            lock (_lock) _instances[typeof(T)] = instance;
        }

        /// <summary>
        /// Registers every class of the assemblies that the filter does not exclude (the filter
        /// returns true for a type to leave out) under itself and each interface and base class it has.
        /// </summary>
        public void AutoRegister(IEnumerable<Assembly> assemblies, DuplicateImplementationActions duplicateAction, Func<Type, bool> registrationPredicate)
        {
            // A type for which the predicate returns true is left out here, unlike TinyIoC, whose
            // predicate picks the types to register.
            var types = assemblies.SelectMany(GetTypes)
                .Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition && !registrationPredicate(t));
            lock (_lock)
            {
                foreach (var type in types)
                {
                    var contracts = type.GetInterfaces().Concat(BaseTypes(type)).Concat(new[] { type });
                    foreach (var contract in contracts.Where(c => !c.IsGenericTypeDefinition))
                    {
                        List<Type> list;
                        if (!_implementations.TryGetValue(contract, out list))
                            _implementations[contract] = list = new List<Type>();
                        if (list.Contains(type)) continue;
                        if (list.Count > 0 && duplicateAction == DuplicateImplementationActions.Fail)
                            throw new InvalidOperationException("Several implementations of " + contract.FullName + ".");
                        if (list.Count > 0 && duplicateAction == DuplicateImplementationActions.RegisterSingle)
                            continue;
                        list.Add(type);
                    }
                }
            }
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T), new HashSet<Type>());
        }

        public object Resolve(Type resolveType)
        {
            return Resolve(resolveType, new HashSet<Type>());
        }

        /// <summary>The registered instance and one object of each class registered for the contract.</summary>
        public IEnumerable<T> ResolveAll<T>() where T : class
        {
            object instance;
            List<Type> implementations;
            lock (_lock)
            {
                _instances.TryGetValue(typeof(T), out instance);
                _implementations.TryGetValue(typeof(T), out implementations);
                implementations = implementations == null ? new List<Type>() : implementations.ToList();
            }
            var all = new List<T>();
            if (instance != null) all.Add((T)instance);
            all.AddRange(implementations.Select(t => (T)Resolve(t, new HashSet<Type>())));
            return all;
        }

        public bool TryResolve<T>(out T resolvedType) where T : class
        {
            try
            {
                resolvedType = Resolve<T>();
                return true;
            }
            catch (InvalidOperationException)
            {
                resolvedType = null;
                return false;
            }
        }

        /// <summary>
        /// Apart from an instance given to Register, every call builds a new object, unlike
        /// TinyIoC, which by default keeps one instance for an interface or abstract class it
        /// auto-registers.
        /// </summary>
        private object Resolve(Type contract, HashSet<Type> building)
        {
            object instance;
            List<Type> implementations;
            lock (_lock)
            {
                if (_instances.TryGetValue(contract, out instance)) return instance;
                _implementations.TryGetValue(contract, out implementations);
            }
            // A contract is built from the concrete contract itself where it is among its classes,
            // else from the first class registered for it (AutoRegister's default registration).
            Type implementation;
            if (implementations != null && implementations.Contains(contract)) implementation = contract;
            else if (implementations != null && implementations.Count > 0) implementation = implementations[0];
            else if (implementations == null && contract.IsClass && !contract.IsAbstract && contract != typeof(string)) implementation = contract;
            else throw new InvalidOperationException("Cannot resolve " + contract.FullName + ".");

            if (!building.Add(implementation))
                throw new InvalidOperationException("Circular dependency on " + implementation.FullName + ".");
            try
            {
                // The constructor with the most parameters that can all be resolved is used;
                // parameters with a default value take it when they cannot be resolved.
                foreach (var constructor in implementation.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
                {
                    var parameters = constructor.GetParameters();
                    var arguments = new object[parameters.Length];
                    var resolved = true;
                    for (var i = 0; i < parameters.Length && resolved; i++)
                    {
                        try
                        {
                            arguments[i] = Resolve(parameters[i].ParameterType, building);
                        }
                        catch (InvalidOperationException)
                        {
                            if (parameters[i].HasDefaultValue) arguments[i] = parameters[i].DefaultValue;
                            else resolved = false;
                        }
                    }
                    if (resolved) return constructor.Invoke(arguments);
                }
                throw new InvalidOperationException("No constructor of " + implementation.FullName + " can be satisfied.");
            }
            finally
            {
                building.Remove(implementation);
            }
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }

        private static IEnumerable<Type> BaseTypes(Type type)
        {
            for (var b = type.BaseType; b != null && b != typeof(object); b = b.BaseType)
                yield return b;
        }
    }
}
