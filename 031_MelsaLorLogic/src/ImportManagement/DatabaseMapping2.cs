/*
 * Immutable key of a server type and a source database name with value equality, so mappings from
 * the same server type and database fall into one group or dictionary entry. Both Equals and
 * GetHashCode use the default equality comparers. The hash starts at 17 and folds each part in as
 * hash * 31 plus that part's hash.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ImportManagement
{
    /// <summary>Grouping key with value equality: server type and source database.</summary>
    internal sealed class DatabaseMapping2<T0, T1>
    {
        public DatabaseMapping2(T0 serverType, T1 fromDatabaseName)
        {
            ServerType = serverType;
            FromDatabaseName = fromDatabaseName;
        }

        public T0 ServerType { get; }

        public T1 FromDatabaseName { get; }

        public override bool Equals(object obj)
        {
            var other = obj as DatabaseMapping2<T0, T1>;
            return other != null && EqualityComparer<T0>.Default.Equals(ServerType, other.ServerType) && EqualityComparer<T1>.Default.Equals(FromDatabaseName, other.FromDatabaseName);
        }

        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(ServerType);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(FromDatabaseName);
            return hash;
        }
    }
}
