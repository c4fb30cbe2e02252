/*
 * Wraps a single combination key so key joins can be grouped by value: two holders are equal when
 * their keys are equal under EqualityComparer<T0>.Default. The hash is 17 * 31 plus the key's
 * hash, e.g. 527 for a null key, whose default hash is 0.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>Grouping key with value equality: a key join's combination key.</summary>
    internal sealed class CombinationKeyHolder<T0>
    {
        public CombinationKeyHolder(T0 combinationKey)
        {
            CombinationKey = combinationKey;
        }

        public T0 CombinationKey { get; }

        public override bool Equals(object obj)
        {
            var other = obj as CombinationKeyHolder<T0>;
            return other != null && EqualityComparer<T0>.Default.Equals(CombinationKey, other.CombinationKey);
        }

        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(CombinationKey);
            return hash;
        }
    }
}
