using System.Collections.Generic;

namespace MelsaLor.Exporting
{
    /// <summary>
    /// One group of report records: the value they share in one column, the records themselves and,
    /// below the last grouping column, no further groups (SubGroups is null).
    /// </summary>
    public class GroupResult
    {
        /// <summary>The shared value of the grouping column.</summary>
        public object Key { get; set; }

        /// <summary>The record column the group is made on.</summary>
        public string Name { get; set; }

        /// <summary>The report field alias of that column.</summary>
        public string FieldNameAlias { get; set; }

        public IEnumerable<object> Items { get; set; }

        public IEnumerable<GroupResult> SubGroups { get; set; }
    }
}
