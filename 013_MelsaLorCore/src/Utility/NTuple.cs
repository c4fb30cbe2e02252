/*
 * Wraps a fixed sequence of values so that two instances are equal when they hold equal items in
 * the same order, which lets a set of values act as a hash key.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.Utility
{
    /// <summary>
    /// Represents some generic fixed length Tuple.
    /// </summary>
    public class NTuple<T> : IEquatable<NTuple<T>>
    {
        private const int HashCodeInitialValue = 17;
        private const int HashCodeMultiplier = 37;

        // saving space by using an array instead of a List
        private readonly T[] valuesContainer;

        public NTuple(IEnumerable<T> values)
        {
            // ToArray copies the input, but Values returns that array itself. Changing an item
            // through it therefore changes the equality and hash code of an instance that is
            // already in use as a key.
            this.valuesContainer = values.ToArray();
        }

        public T[] Values
        {
            get { return this.valuesContainer; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            if (obj == null)
                return false;

            NTuple<T> nTuple = obj as NTuple<T>;
            return Equals(nTuple);
        }

        public bool Equals(NTuple<T> other)
        {
            if (ReferenceEquals(this, other))
                return true;

            if (other == null)
                return false;

            int length = this.Values.Length;
            if (length != other.Values.Length)
                return false;

            for (int i = 0; i < length; i++)
            {
                // The static object.Equals treats two nulls as equal and otherwise calls the
                // item's own Equals.
                if (!Equals(this.Values[i], other.Values[i]))
                    return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = HashCodeInitialValue;

                foreach (T item in this.Values)
                    hash = (hash * HashCodeMultiplier) + (item == null ? 0 : item.GetHashCode());

                return hash;
            }
        }
    }
}
