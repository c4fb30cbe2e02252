/*
 * Provides an immutable key on the source side of a mapping: source database, object and server,
 * plus the mapping type. It mirrors ServerMappingKey on the target side. Equality and hashing use
 * all four parts.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: source database, object, server and mapping type.</summary>
    internal sealed class SourceMappingKey<T0, T1, T2, T3>
    {
        public SourceMappingKey(T0 fromDatabaseName, T1 fromObject, T2 fromServer, T3 type)
        {
            FromDatabaseName = fromDatabaseName;
            FromObject = fromObject;
            FromServer = fromServer;
            Type = type;
        }

        public T0 FromDatabaseName { get; }

        public T1 FromObject { get; }

        public T2 FromServer { get; }

        public T3 Type { get; }

        public override bool Equals(object obj)
        {
            // Keys of ServerMappingKey or of other type arguments never match, even when their
            // values are the same. Null parts count as equal to each other.
            var other = obj as SourceMappingKey<T0, T1, T2, T3>;
            return other != null && EqualityComparer<T0>.Default.Equals(FromDatabaseName, other.FromDatabaseName) && EqualityComparer<T1>.Default.Equals(FromObject, other.FromObject) && EqualityComparer<T2>.Default.Equals(FromServer, other.FromServer) && EqualityComparer<T3>.Default.Equals(Type, other.Type);
        }

        public override int GetHashCode()
        {
            // Seed 17, times 31 plus each part's hash in property order. Overflow wraps when
            // unchecked.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(FromDatabaseName);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(FromObject);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(FromServer);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Type);
            return hash;
        }
    }
}
