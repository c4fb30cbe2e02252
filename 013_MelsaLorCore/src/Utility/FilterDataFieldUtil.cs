using System;

namespace MelsaLor.Core
{
    /// <summary>
    /// Data-type tests of filter and report fields.
    /// </summary>
    internal static class FilterDataFieldUtil
    {
        /// <summary>True when the field's data type is the given one, whatever its case.</summary>
        public static bool CheckAggregationFilterFieldType(string dataFieldType, string dataType)
        {
            return string.Equals(dataFieldType?.Trim(), dataType, StringComparison.OrdinalIgnoreCase);
        }
    }
}
