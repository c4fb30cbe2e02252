/*
 * Provides an immutable four-part key whose Equals and GetHashCode use all four values, so copy
 * mappings can be grouped or stored in a dictionary by value.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: source server and database, target database and server.</summary>
    internal sealed class DatabaseCopyMapping<T0, T1, T2, T3>
    {
        public DatabaseCopyMapping(T0 fromServer, T1 fromDatabaseName, T2 toDatabaseName, T3 toServer)
        {
            FromServer = fromServer;
            FromDatabaseName = fromDatabaseName;
            ToDatabaseName = toDatabaseName;
            ToServer = toServer;
        }

        public T0 FromServer { get; }

        public T1 FromDatabaseName { get; }

        public T2 ToDatabaseName { get; }

        public T3 ToServer { get; }

        public override bool Equals(object obj)
        {
            // A null argument or an object of any other type, including this class with other type
            // arguments, gives false. Each part is compared with its type's default comparer, so
            // string parts compare ordinally and with case, and two null parts count as equal.
            var other = obj as DatabaseCopyMapping<T0, T1, T2, T3>;
            return other != null && EqualityComparer<T0>.Default.Equals(FromServer, other.FromServer) && EqualityComparer<T1>.Default.Equals(FromDatabaseName, other.FromDatabaseName) && EqualityComparer<T2>.Default.Equals(ToDatabaseName, other.ToDatabaseName) && EqualityComparer<T3>.Default.Equals(ToServer, other.ToServer);
        }

        public override int GetHashCode()
        {
            // The hash starts at 17, and for each part it is multiplied by 31 before that part's
            // hash is added, with a null part adding 0. Part hashes 1, 2, 3 and 4 give 528, 16370,
            // 507473 and then 15731667. Overflow wraps in the default unchecked context.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(FromServer);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(FromDatabaseName);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(ToDatabaseName);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(ToServer);
            return hash;
        }
    }
}
