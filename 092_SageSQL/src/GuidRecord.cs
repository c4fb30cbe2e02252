using System;

namespace Sage.SQL
{
    /// <summary>
    /// An abstract for a database record use a UniqueIdentifier as the primary key.
    /// </summary>
    /// <seealso cref="Sage.SQL.Record" />
    public class GuidRecord: Record
    {
        /// <summary>
        /// The key is stored in a private field so that only this class and subclasses can set it,
        /// through the protected setter.
        /// </summary>
        private Guid id;

        /// <summary>
        /// Creates a new instance of a database record with sequential Guid primary key.
        /// </summary>
        public GuidRecord()
        {
            // Each new record gets its key when it is built, before any insert, so a new record
            // always has a non-empty key.
            id = Server.NewSequentialGuid();
        }
        /// <summary>
        /// Gets write protected primary key identifier.
        /// </summary>
        public Guid _Id
        {
            get => id;
            protected set
            {
                id = value;
                // Changing the key counts as a change and sets the modification time in UTC.
                _Modified = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// The primary key for GuidRecords.
        /// </summary>
        public class PrimaryKey : IComparable
        {
            /// <summary>
            /// Creates a new strongly typed GuidRecord.PrimaryKey
            /// </summary>
            /// <param name="id">The key value.</param>
            public PrimaryKey(Guid id)
            {
                Id = id;
            }
            /// <summary>
            /// Creates a new strongly typed GuidRecord.PrimaryKey from an existing GuidRecord.
            /// </summary>
            /// <param name="other">The record to copy.</param>
            public PrimaryKey(PrimaryKey other)
            {
                // A null source throws at once, so the new key never starts out empty.
                if(other == null) { throw new ArgumentNullException(nameof(other)); }

                Id = other.Id;
            }
            /// <summary>
            /// Creates a new strongly typed GuidRecord.PrimaryKey from an existing record.
            /// </summary>
            /// <param name="record">The record to copy.</param>
            public PrimaryKey(Record record)
            {
                // A null record and a record of another type both throw ArgumentException here,
                // with no separate null check.
                GuidRecord g = record as GuidRecord;
                if (g == null) { throw new ArgumentException("record must be of type SQL.GuidRecord"); }
                else { Id = g._Id; }
            }
            /// <summary>
            /// Gets the identity key of the item.
            /// </summary>
            public Guid Id
            {
                get;
                set;
            }
            /// <summary>
            /// Compares the a value to this GuidRecord.PrimaryKey instance and indicates whether this instance precedes, follows, or appears in the same position in the sort order as the specified value.
            /// </summary>
            /// <param name="obj">An GuidRecord.PrimaryKey to compare.</param>
            /// <returns>A signed number indicating the relative values of this instance and the value parameter.</returns>
            public int CompareTo(object obj)
            {
                // Every non-null key sorts before null, which is the reverse of the usual .NET
                // rule that null sorts first.
                if (obj == null)
                {
                    // this instance must follow obj
                    return -1;
                }
                else
                {
                    PrimaryKey p = obj as PrimaryKey;
                    // Comparing with anything other than a GuidRecord.PrimaryKey throws rather
                    // than returning an order.
                    if (p == null) { throw new ArgumentException("obj must be of type SQL.Record.PrimaryKey", "obj"); }
                    else
                    {
                        return this.Id.CompareTo(p.Id);
                    }
                }
            }
            /// <summary>
            /// The key's Guid; a null key throws.
            /// </summary>
            public static implicit operator Guid(PrimaryKey key)
            {
                return key.Id;
            }
            /// <summary>
            /// Determines whether one GuidRecord.PrimaryKey instance is less than a second GuidRecord.PrimaryKey instance.
            /// </summary>
            /// <param name="left">The first instance.</param>
            /// <param name="right">The second instance.</param>
            /// <returns>true if left refers to an instance that is less than right; otherwise, false.</returns>
            public static bool operator <(PrimaryKey left, PrimaryKey right)
            {
                // Only the left operand must be non-null; a null right operand goes through
                // CompareTo and counts as greater.
                if(left == null) { throw new ArgumentNullException(nameof(left)); }

                return (left.CompareTo(right) < 0);
            }
            /// <summary>
            /// Determines whether one GuidRecord.PrimaryKey instance is greater than a second GuidRecord.PrimaryKey instance.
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
            /// Determines whether two GuidRecord.PrimaryKey instances are equal.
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
            /// Determines whether two GuidRecord.PrimaryKey instances are not equal.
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
            /// Gets the hashcode for this GuidRecord.PrimaryKey instance.
            /// </summary>
            /// <returns>A 32-bit signed integer hash code.</returns>
            public override int GetHashCode()
            {
                // The hash comes from the key value alone, matching Equals, so equal keys give
                // equal hashes in dictionaries.
                return this.Id.GetHashCode();
            }
            /// <summary>
            /// Determines whether the specified object is equal to this GuidRecord.PrimaryKey instance.
            /// </summary>
            /// <param name="obj">The object to compare to this instance.</param>
            /// <returns>true if object is equal to this instance; otherwise false.</returns>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    // Passing null returns false, as no key equals null.
                    return false;
                }
                else
                {
                    PrimaryKey p = obj as PrimaryKey;
                    if(p == null) { return false; }
                    else { return this.Id.Equals(p.Id); }
                }
            }
        }
    }
}
