using System;

namespace Sage.SQL
{
    /// <summary>
    /// An abstract for a database record use an integer Identity as the primary key.
    /// </summary>
    /// <seealso cref="Sage.SQL.Record" />
    public class IdentityRecord : Record
    {
        /// <summary>
        /// Creates a new instance of a database record with Integer Identity primary key.
        /// </summary>
        public IdentityRecord()
        {
            // Zero is the value a new record has before the database assigns its identity.
            _Id = 0;
        }
        /// <summary>
        /// Gets or sets the primary key identifier.
        /// </summary>
        public int _Id
        {
            // The key has a public setter so that values the database generates can be written
            // back after an insert.
            get;
            set;
        }
        /// <summary>
        /// The strongly typed primary key for IdentityRecords.
        /// </summary>
        public class PrimaryKey : IComparable
        {
            /// <summary>
            /// Creates a new strongly typed IdentityRecord.PrimaryKey
            /// </summary>
            /// <param name="id">The key value.</param>
            public PrimaryKey(int id)
            {
                // The key wraps the int value directly with no range check, so zero and negative
                // values are accepted.
                _Id = id;
            }
            /// <summary>
            /// Creates a new strongly typed IdentityRecord.PrimaryKey from an existing IdentityRecord.
            /// </summary>
            /// <param name="other">The record to copy.</param>
            public PrimaryKey(PrimaryKey other)
            {
                if(other == null) { throw new ArgumentNullException(nameof(other)); }

                _Id = other._Id;
            }
            /// <summary>
            /// Creates a new strongly typed IdentityRecord.PrimaryKey from an existing record.
            /// </summary>
            /// <param name="record">The record to copy.</param>
            public PrimaryKey(Record record)
            {
                // Unlike the GuidRecord key, a null record is reported as ArgumentNullException
                // rather than ArgumentException.
                if(record == null) { throw new ArgumentNullException(nameof(record)); }

                IdentityRecord i = record as IdentityRecord;
                if (i == null) { throw new ArgumentException("record must be of type SQL.IdentityRecord"); }
                else { _Id = i._Id; }
            }
            /// <summary>
            /// Gets the identity key of the item.
            /// </summary>
            public int _Id
            {
                get;
                set;
            }
            /// <summary>
            /// Compares the a value to this IdentityRecord.PrimaryKey instance and indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified value.
            /// </summary>
            /// <param name="obj">An IdentityRecord.PrimaryKey to compare.</param>
            /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
            public int CompareTo(object obj)
            {
                // Every non-null key sorts before null, the reverse of the usual .NET rule that
                // null sorts first.
                if (obj == null)
                {
                    // this instance must follow obj
                    return -1;
                }
                else
                {
                    PrimaryKey p = obj as PrimaryKey;
                    // Comparing with any other type throws instead of giving an order.
                    if (p == null) { throw new ArgumentException("obj must be of type SQL.Record.PrimaryKey", "obj"); }
                    else
                    {
                        // Keys sort in plain integer order.
                        return this._Id.CompareTo(p._Id);
                    }
                }
            }
            /// <summary>
            /// Determines whether one IdentityRecord.PrimaryKey instance is less than a second IdentityRecord.PrimaryKey instance.
            /// </summary>
            /// <param name="left">The first instance.</param>
            /// <param name="right">The second instance.</param>
            /// <returns>true if left refers to an instance that is less than right; otherwise, false.</returns>
            public static bool operator <(PrimaryKey left, PrimaryKey right)
            {
                // Only the left operand must be non-null; a null right operand counts as greater.
                if (left == null) { throw new ArgumentNullException(nameof(left)); }

                return (left.CompareTo(right) < 0);
            }
            /// <summary>
            /// Determines whether one IdentityRecord.PrimaryKey instance is greater than a second IdentityRecord.PrimaryKey instance.
            /// </summary>
            /// <param name="left">The first instance.</param>
            /// <param name="right">The second instance.</param>
            /// <returns>true if left refers to an instance that is greater than right; otherwise, false.</returns>
            public static bool operator >(PrimaryKey left, PrimaryKey right)
            {
                if (left == null) { throw new ArgumentNullException(nameof(left)); }

                return (left.CompareTo(right) > 0);
            }
            /// <summary>
            /// Determines whether two IdentityRecord.PrimaryKey instances are equal.
            /// </summary>
            /// <param name="left">The first instance.</param>
            /// <param name="right">The second instance.</param>
            /// <returns>true if left instance is equal to right instance; otherwise false.</returns>
            public static bool operator ==(PrimaryKey left, PrimaryKey right)
            {
                // Null checks use "is null" so this operator does not call itself recursively.
                if (left is null && right is null) { return true; }
                else if (left is null) { return false; }
                else
                {
                    return left.CompareTo(right) == 0;
                }
            }
            /// <summary>
            /// Determines whether two IdentityRecord.PrimaryKey instances are not equal.
            /// </summary>
            /// <param name="left">The first instance.</param>
            /// <param name="right">The second instance.</param>
            /// <returns>true if left instance is not equal to right instance; otherwise false.</returns>
            public static bool operator !=(PrimaryKey left, PrimaryKey right)
            {
                // With a non-null left and a null right, CompareTo returns -1, so the keys are
                // unequal.
                if (left is null) { return !(right is null); }
                else
                {
                    return left.CompareTo(right) != 0;
                }
            }
            /// <summary>
            /// Gets the hashcode for this IdentityRecord.PrimaryKey instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
            {
                // The hash comes from the int value, matching Equals.
                return this._Id.GetHashCode();
            }
            /// <summary>
            /// Determines whether the specified object is equal to this IdentityRecord.PrimaryKey instance.
            /// </summary>
            /// <param name="obj">The object to compare to this instance.</param>
            /// <returns>true if object is equal to this instance; otherwise false.</returns>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    // Passing null returns false.
                    return false;
                }
                else
                {
                    PrimaryKey p = obj as PrimaryKey;
                    if (p == null) { return false; }
                    else { return this._Id.Equals(p._Id); }
                }
            }
        }
    }
}
