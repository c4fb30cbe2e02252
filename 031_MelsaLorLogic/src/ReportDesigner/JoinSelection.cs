/*
 * Immutable triple of a relationship, its display label and its selected foreign alias, compared
 * by value so repeated selections group together. Equality and hashing use
 * EqualityComparer<T>.Default for each part. For a reference-type relationship that means its own
 * Equals, or reference identity if it does not override it.
 */
using System.Collections.Generic;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>Grouping key with value equality: a relationship with its display label and foreign alias.</summary>
    internal sealed class JoinSelection<T0, T1, T2>
    {
        public JoinSelection(T0 relationship, T1 label, T2 selectedForeignAlias)
        {
            Relationship = relationship;
            Label = label;
            SelectedForeignAlias = selectedForeignAlias;
        }

        public T0 Relationship { get; }

        public T1 Label { get; }

        public T2 SelectedForeignAlias { get; }

        public override bool Equals(object obj)
        {
            var other = obj as JoinSelection<T0, T1, T2>;
            // All three parts must match; a null argument or a key of another generic
            // instantiation gives false.
            return other != null && EqualityComparer<T0>.Default.Equals(Relationship, other.Relationship) && EqualityComparer<T1>.Default.Equals(Label, other.Label) && EqualityComparer<T2>.Default.Equals(SelectedForeignAlias, other.SelectedForeignAlias);
        }

        public override int GetHashCode()
        {
            var hash = 17;
            hash = hash * 31 + EqualityComparer<T0>.Default.GetHashCode(Relationship);
            hash = hash * 31 + EqualityComparer<T1>.Default.GetHashCode(Label);
            hash = hash * 31 + EqualityComparer<T2>.Default.GetHashCode(SelectedForeignAlias);
            return hash;
        }
    }
}
