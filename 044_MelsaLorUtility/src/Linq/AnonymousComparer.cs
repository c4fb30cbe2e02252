/*
 * Wraps two delegates as an IEqualityComparer, so code such as Distinct or a dictionary can
 * compare items without a dedicated comparer class. Create returns a private comparer that passes
 * each call straight to the delegate it was given.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Utility.Linq
{
    /// <summary>
    /// Builds an equality comparer from an equality delegate and a hash-code delegate.
    /// </summary>
    public static class AnonymousComparer
    {
        public static IEqualityComparer<T> Create<T>(Func<T, T, bool> equals, Func<T, int> getHashCode)
        {
            return new DelegateComparer<T>(equals, getHashCode);
        }

        /// <summary>
        /// The two delegates must agree: items that compare equal need equal hash codes, or hashed
        /// lookups will miss them.
        /// </summary>
        private sealed class DelegateComparer<T> : IEqualityComparer<T>
        {
            private readonly Func<T, T, bool> equals;
            private readonly Func<T, int> getHashCode;

            public DelegateComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
            {
                this.equals = equals;
                this.getHashCode = getHashCode;
            }

            public bool Equals(T x, T y)
            {
                return equals(x, y);
            }

            public int GetHashCode(T obj)
            {
                return getHashCode(obj);
            }
        }
    }
}
