using System.Collections.Generic;

namespace MelsaLor.Utility.Comparer
{
    /// <summary>
    /// The compare list result
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CompareListResult<T>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompareListResult{T}"/> class.
        /// </summary>
        public CompareListResult()
        {
            // Only ChangedPositionItems is created here; NewItems, DeletedItems and OldItems stay
            // null until assigned.
            ChangedPositionItems = new List<T>();
        }

        /// <summary>
        /// Gets or sets the new items.
        /// </summary>
        /// <value>
        /// The new items.
        /// </value>
        public List<T> NewItems { get; set; }

        /// <summary>
        /// Gets or sets the deleted items.
        /// </summary>
        /// <value>
        /// The deleted items.
        /// </value>
        public List<T> DeletedItems { get; set; }

        /// <summary>
        /// Gets or sets the old items.
        /// </summary>
        /// <value>
        /// The old items.
        /// </value>
        public List<T> OldItems { get; set; }

        /// <summary>
        /// Gets or sets the changed position items.
        /// </summary>
        /// <value>
        /// The changed position items.
        /// </value>
        public List<T> ChangedPositionItems { get; set; }
    }
}
