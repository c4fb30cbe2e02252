/*
 * Provides an immutable two-part key on source database and source server whose equality and hash
 * use both values.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.CopyManagement
{
    /// <summary>Grouping key with value equality: source database and source server.</summary>
    internal sealed class DatabaseServerPair<T0, T1>
    {
        public DatabaseServerPair(T0 fromDatabaseName, T1 fromServer)
        {
            FromDatabaseName = fromDatabaseName;
            FromServer = fromServer;
        }

        public T0 FromDatabaseName { get; }

        public T1 FromServer { get; }

        public override bool Equals(object obj)
        {
            // Gives false for null or another type, and compares each part with its default
            // comparer.
            var other = obj as DatabaseServerPair<T0, T1>;
            return other != null && EqualityComparer<T0>.Default.Equals(FromDatabaseName, other.FromDatabaseName) && EqualityComparer<T1>.Default.Equals(FromServer, other.FromServer);
        }

        public override int GetHashCode()
        {
            // Part hashes 5 and 7 give 17*31+5 = 532, and then 532*31+7 = 16499.
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(FromDatabaseName);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(FromServer);
            return hash;
        }
    }
}
