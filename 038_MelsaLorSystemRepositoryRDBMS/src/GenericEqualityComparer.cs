/*
 * Turns two delegates into an IEqualityComparer, so hashed collections or Distinct can compare T
 * by whatever the caller chooses.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Compares items with the given equality and hash functions.
    /// </summary>
    public class GenericEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> equals;
        private readonly Func<T, int> hashCode;

        public GenericEqualityComparer(Func<T, T, bool> equals, Func<T, int> hashCode)
        {
            this.equals = equals;
            this.hashCode = hashCode;
        }

        public bool Equals(T x, T y)
        {
            return equals(x, y);
        }

        /// <summary>
        /// Items that equals calls equal must get the same hash, or hashed collections treat them
        /// as different.
        /// </summary>
        public int GetHashCode(T obj)
        {
            return hashCode(obj);
        }
    }
}
