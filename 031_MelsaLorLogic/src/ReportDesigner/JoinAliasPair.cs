/*
 * Immutable pair of a join query source id and an alias with value equality, so joins repeating
 * the same source under the same alias collapse into one group. Equals needs both parts equal
 * under the default comparers. The hash folds them in order, so the same id under a different
 * alias normally hashes elsewhere.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>Grouping key with value equality: join query source and alias.</summary>
    internal sealed class JoinAliasPair<T0, T1>
    {
        public JoinAliasPair(T0 joinQuerySourceId, T1 alias)
        {
            JoinQuerySourceId = joinQuerySourceId;
            Alias = alias;
        }

        public T0 JoinQuerySourceId { get; }

        public T1 Alias { get; }

        public override bool Equals(object obj)
        {
            var other = obj as JoinAliasPair<T0, T1>;
            return other != null && EqualityComparer<T0>.Default.Equals(JoinQuerySourceId, other.JoinQuerySourceId) && EqualityComparer<T1>.Default.Equals(Alias, other.Alias);
        }

        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(JoinQuerySourceId);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(Alias);
            return hash;
        }
    }
}
