/*
 * Provides an immutable seven-part key that covers both the source and the target side of a
 * database mapping: database, object and server on each side, plus the mapping type. Equality and
 * hashing use all seven parts in the order the constructor takes them. Because the getters are
 * read-only, the hash cannot change while the key sits in a dictionary, unless a part's own state
 * changes.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: both sides of a database mapping.</summary>
    internal sealed class MappingKey7<T0, T1, T2, T3, T4, T5, T6>
    {
        /// <summary>
        /// The arguments go into properties of the same position, so callers must pass them in this
        /// order. Swapping the two database names gives a key that is unequal, or of a different
        /// constructed type.
        /// </summary>
        public MappingKey7(T0 fromDatabaseName, T1 fromObject, T2 fromServer, T3 type, T4 toServer, T5 toDatabaseName, T6 toObject)
        {
            FromDatabaseName = fromDatabaseName;
            FromObject = fromObject;
            FromServer = fromServer;
            Type = type;
            ToServer = toServer;
            ToDatabaseName = toDatabaseName;
            ToObject = toObject;
        }

        public T0 FromDatabaseName { get; }

        public T1 FromObject { get; }

        public T2 FromServer { get; }

        public T3 Type { get; }

        public T4 ToServer { get; }

        public T5 ToDatabaseName { get; }

        public T6 ToObject { get; }

        public override bool Equals(object obj)
        {
            var other = obj as MappingKey7<T0, T1, T2, T3, T4, T5, T6>;
            // Two keys are equal only when all seven parts match under their types' default
            // comparers. Null or any other type gives false.
            return other != null && EqualityComparer<T0>.Default.Equals(FromDatabaseName, other.FromDatabaseName) && EqualityComparer<T1>.Default.Equals(FromObject, other.FromObject) && EqualityComparer<T2>.Default.Equals(FromServer, other.FromServer) && EqualityComparer<T3>.Default.Equals(Type, other.Type) && EqualityComparer<T4>.Default.Equals(ToServer, other.ToServer) && EqualityComparer<T5>.Default.Equals(ToDatabaseName, other.ToDatabaseName) && EqualityComparer<T6>.Default.Equals(ToObject, other.ToObject);
        }

        public override int GetHashCode()
        {
            // Each part moves the earlier result by a factor of 31, so the same values in other
            // positions usually hash differently.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(FromDatabaseName);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(FromObject);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(FromServer);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Type);
            hash = hash * 31 + EqualityComparer<T4>.Default.GetHashCode(ToServer);
            hash = hash * 31 + EqualityComparer<T5>.Default.GetHashCode(ToDatabaseName);
            hash = hash * 31 + EqualityComparer<T6>.Default.GetHashCode(ToObject);
            return hash;
        }
    }
}
