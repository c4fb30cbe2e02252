/*
 * Provides an immutable key on the target side of a mapping: target database, object and server,
 * plus the mapping type. Equality and hashing use all four parts.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: target database, object, server and mapping type.</summary>
    internal sealed class ServerMappingKey<T0, T1, T2, T3>
    {
        public ServerMappingKey(T0 toDatabaseName, T1 toObject, T2 toServer, T3 type)
        {
            ToDatabaseName = toDatabaseName;
            ToObject = toObject;
            ToServer = toServer;
            Type = type;
        }

        public T0 ToDatabaseName { get; }

        public T1 ToObject { get; }

        public T2 ToServer { get; }

        public T3 Type { get; }

        public override bool Equals(object obj)
        {
            // The check uses 'as' on this exact type, so a SourceMappingKey holding the same four
            // values never equals it.
            var other = obj as ServerMappingKey<T0, T1, T2, T3>;
            return other != null && EqualityComparer<T0>.Default.Equals(ToDatabaseName, other.ToDatabaseName) && EqualityComparer<T1>.Default.Equals(ToObject, other.ToObject) && EqualityComparer<T2>.Default.Equals(ToServer, other.ToServer) && EqualityComparer<T3>.Default.Equals(Type, other.Type);
        }

        public override int GetHashCode()
        {
            // The hash is built like the other keys: seed 17, then multiply by 31 and add each
            // part's hash, with null adding 0.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(ToDatabaseName);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(ToObject);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(ToServer);
            hash = hash * 31 + EqualityComparer<T3>.Default.GetHashCode(Type);
            return hash;
        }
    }
}
