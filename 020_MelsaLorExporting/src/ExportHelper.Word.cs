using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting
{
    public static partial class ExportHelper
    {
        /// <summary>
        /// The text of a merged column-group header cell: the group's label (its first entry).
        /// </summary>
        public static string GetGridGroupColumn(List<object> columnGroup)
        {
            return GetValueAsString(columnGroup.FirstOrDefault());
        }

        /// <summary>
        /// The data set column of one field mapping entry.
        /// </summary>
        public static string GetColumnName(this object fieldMapping)
        {
            return ((dynamic)fieldMapping).ColumnName;
        }

        /// <summary>
        /// The field alias of one field mapping entry.
        /// </summary>
        public static string GetAlias(this object fieldMapping)
        {
            return ((dynamic)fieldMapping).FieldNameAlias;
        }
    }
}
