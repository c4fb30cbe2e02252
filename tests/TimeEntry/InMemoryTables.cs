/*
 * Answers repository interfaces from an in-memory list of row objects by generating proxies whose
 * interceptor acts on each call's method name, arguments and return type. Tests seed rows with
 * Add, override single methods by name with Answer, and read rows back with Rows. Every proxy made
 * from one instance shares its row list, so a row written through one repository is seen by every
 * read of that type. A second class answers the connection's file-number lookups from a
 * case-insensitive name table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using VelreLor.AccountingCore.Interfaces;

namespace Backend.Tests.TimeEntry
{
    /// <summary>
    /// In-test stand-in for the Pervasive tables the repositories read: each repository interface is
    /// answered from the rows the test hands in, found by their primary key.
    /// </summary>
    public sealed class InMemoryTables
    {
        /// <summary>
        /// Static, so every instance shares one generator.
        /// </summary>
        static readonly ProxyGenerator Generator = new ProxyGenerator();
        readonly List<object> _rows = new List<object>();
        /// <summary>
        /// Keyed by method name alone, so an answer covers overloads and same-named methods on
        /// every repository made from this instance.
        /// </summary>
        readonly Dictionary<string, Func<object>> _answers = new Dictionary<string, Func<object>>();

        /// <summary>
        /// A repository method that is not a plain read or write of rows (a counter kept in a control record).
        /// </summary>
        public InMemoryTables Answer(string method, Func<object> answer)
        {
            // Setting a name again replaces the earlier answer. The delegate runs on each call, so
            // it can return a new value every time.
            _answers[method] = answer;
            return this;
        }

        public InMemoryTables Add(params object[] rows)
        {
            _rows.AddRange(rows);
            return this;
        }

        public IEnumerable<T> Rows<T>() => _rows.OfType<T>();

        public object RepositoryFor(Type repositoryInterface)
        {
            // The entity type is the first generic argument of the first two-argument generic
            // interface whose name contains Repository. Inherited interfaces are searched before
            // the interface itself, so a repository deriving from IRepository<Foo, string> gives
            // Foo. If none matches, the entity stays null: adds and default-key listing still
            // work, but Exists, Remove and Update find no row by key.
            var entity = repositoryInterface.GetInterfaces().Concat(new[] { repositoryInterface })
                .Where(i => i.IsGenericType && i.GetGenericArguments().Length == 2 && i.Name.Contains("Repository"))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            // Without a target every call lands in the interceptor, which must set any return
            // value itself.
            return Generator.CreateInterfaceProxyWithoutTarget(repositoryInterface, new Table(this, entity));
        }

        sealed class Table : IInterceptor
        {
            readonly InMemoryTables _tables;
            readonly Type _entity;

            public Table(InMemoryTables tables, Type entity)
            {
                _tables = tables;
                _entity = entity;
            }

            /// <summary>
            /// A null type yields no rows instead of throwing.
            /// </summary>
            IEnumerable<object> Rows(Type type) => _tables._rows.Where(r => type != null && type.IsInstanceOfType(r));

            public void Intercept(IInvocation invocation)
            {
                var method = invocation.Method;
                var args = invocation.Arguments;
                var returns = method.ReturnType;
                // The element is the first generic argument of a generic enumerable return, such
                // as T in List<T> or IEnumerable<T>; for any other return it is null.
                var element = returns.IsGenericType && typeof(IEnumerable).IsAssignableFrom(returns) ? returns.GetGenericArguments()[0] : null;
                // Only single-argument calls carry a key; with zero or several arguments the key
                // is null.
                var key = args.Length == 1 ? args[0] : null;

                // Answers set by the test take precedence over every built-in behaviour, writes
                // included.
                if (_tables._answers.TryGetValue(method.Name, out var answer))
                {
                    invocation.ReturnValue = answer();
                    return;
                }

                switch (method.Name)
                {
                    // Writes dispatch on the method name alone. Add appends without checking
                    // whether a row with the same key already exists.
                    case "Add":
                        _tables._rows.Add(args[0]);
                        return;
                    case "Update":
                        // Replaces by the new row's primary key. If no row matches, removing null
                        // changes nothing and the row is simply appended.
                        _tables._rows.Remove(Find(_entity, PrimaryKey(args[0])));
                        _tables._rows.Add(args[0]);
                        return;
                    case "Remove":
                        _tables._rows.Remove(Find(_entity, key));
                        return;
                    // Exists looks the key up among rows of the entity type found when the proxy
                    // was made.
                    case "Exists":
                        invocation.ReturnValue = Find(_entity, key) != null;
                        return;
                }

                if (element != null)
                {
                    // Collection returns list every row of the element type when there is no key
                    // or the only argument is an int. Otherwise only rows whose primary key
                    // matches the argument are listed.
                    var rows = Rows(element).Where(r => key == null || key is int || Matches(PrimaryKey(r), key));
                    // A concrete List of the element type is built because a List<object> could
                    // not be returned where an IEnumerable<T> of a row type is declared.
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                    foreach (var row in rows)
                    {
                        list.Add(row);
                    }
                    invocation.ReturnValue = list;
                }
                else if (method.Name.StartsWith("Get", StringComparison.Ordinal) && args.Length == 1 && returns.IsClass && returns != typeof(string))
                {
                    // A one-argument Get returning a class is treated as a single-row read: the
                    // first row of the returned type with a matching key, or null.
                    invocation.ReturnValue = Find(returns, key);
                }
                else
                {
                    // Any other call gets the default: zero or false for value types, and null for
                    // reference types and void.
                    invocation.ReturnValue = returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null;
                }
            }

            /// <summary>
            /// Only the first matching row counts, so a duplicate key leaves later rows unreachable
            /// by key.
            /// </summary>
            object Find(Type type, object key) => Rows(type).FirstOrDefault(r => Matches(PrimaryKey(r), key));

            /// <summary>
            /// Rows expose their key through a property named PrimaryKey; a row without one never
            /// matches.
            /// </summary>
            static object PrimaryKey(object row) => row.GetType().GetProperty("PrimaryKey")?.GetValue(row);

            static bool Matches(object primaryKey, object key)
            {
                if (primaryKey == null || key == null)
                {
                    return false;
                }
                // For a scalar key, the row's key is converted to the argument's type before
                // comparing, so a stored "7" matches the int 7. A key that cannot be converted
                // throws.
                if (key is string || key.GetType().IsPrimitive)
                {
                    return Equals(Convert.ChangeType(primaryKey, key.GetType()), key);
                }
                // For a composite key, every readable, non-indexed property of the argument must
                // equal the same-named property of the row's key. A property the row's key lacks
                // reads as null.
                return key.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                    .All(p => Same(p.GetValue(key), primaryKey.GetType().GetProperty(p.Name)?.GetValue(primaryKey)));
            }

            /// <summary>
            /// Strings compare ordinally after trimming, with null taken as empty, so "J1  "
            /// matches "J1" and an empty string matches a missing value.
            /// </summary>
            static bool Same(object a, object b) => a is string || b is string
                ? string.Equals(((string)a ?? string.Empty).Trim(), ((string)b ?? string.Empty).Trim(), StringComparison.Ordinal)
                : Equals(a, b);
        }
    }

    /// <summary>
    /// In-test stand-in for the Pervasive connection: the data files of the company folder by name.
    /// </summary>
    public sealed class InMemoryPervasiveConnect : IPervasiveConnect
    {
        /// <summary>
        /// Names are case-insensitive and map to file numbers.
        /// </summary>
        readonly Dictionary<string, int> _files = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public InMemoryPervasiveConnect(params string[] files)
        {
            foreach (var file in files)
            {
                // Numbers follow the order given, from 1. A repeated name is renumbered to the
                // count at that point, so ("A", "B", "A") gives A 3 and B 2.
                _files[file] = _files.Count + 1;
            }
        }

        public string dataFolder { get; set; }

        public int GetFileNum(string fileName, int fileCode = 0) => GetFileNum(false, fileName, fileCode);

        /// <summary>
        /// An unknown name throws unless createIfNotFound, which adds it under count plus one. The
        /// fileCode argument is not used.
        /// </summary>
        public int GetFileNum(bool createIfNotFound, string fileName, int fileCode = 0)
        {
            if (!_files.TryGetValue(fileName, out var number))
            {
                if (!createIfNotFound)
                {
                    throw new InvalidOperationException(fileName + " was not found");
                }
                _files[fileName] = number = _files.Count + 1;
            }
            return number;
        }

        /// <summary>
        /// Overwrites the number without checks and adds the name if it is new.
        /// </summary>
        public void SetFileNum(string fileName, int fileNumber, int fileCode = 0) => _files[fileName] = fileNumber;

        /// <summary>
        /// Nothing is opened here, so closing and disposing have no work.
        /// </summary>
        public void CloseFiles()
        {
        }

        public void Dispose()
        {
        }
    }
}
