/*
 * Provides an immutable three-part key on target database, mapping type and target server, without
 * the target object, so mappings to different objects in one target database group together.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: target database, mapping type and target server.</summary>
    internal sealed class ServerTypeKey<T0, T1, T2>
    {
        public ServerTypeKey(T0 toDatabaseName, T1 type, T2 toServer)
        {
            ToDatabaseName = toDatabaseName;
            Type = type;
            ToServer = toServer;
        }

        public T0 ToDatabaseName { get; }

        public T1 Type { get; }

        public T2 ToServer { get; }

        public override bool Equals(object obj)
        {
            // Null or any other type gives false; each part uses its default comparer.
            var other = obj as ServerTypeKey<T0, T1, T2>;
            return other != null && EqualityComparer<T0>.Default.Equals(ToDatabaseName, other.ToDatabaseName) && EqualityComparer<T1>.Default.Equals(Type, other.Type) && EqualityComparer<T2>.Default.Equals(ToServer, other.ToServer);
        }

        public override int GetHashCode()
        {
            // Part hashes 1, 2 and 3 give 528, then 16370, then 507473.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(ToDatabaseName);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(Type);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(ToServer);
            return hash;
        }
    }
}
