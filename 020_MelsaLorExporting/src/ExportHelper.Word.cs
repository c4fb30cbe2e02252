using System.Collections.Generic;
using System.Dynamic;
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

        /// <summary>
        /// The value a pivot cell's colour rules compare as a percent: the cell's value when
        /// percentages apply and the field has a percentage column, otherwise none.
        /// </summary>
        public static object GetExportValue(string fieldName, object value, Dictionary<string, string> percentageFields, bool isApplyPercentage = false)
        {
            return isApplyPercentage && percentageFields != null && percentageFields.ContainsKey(fieldName) ? value : null;
        }

        /// <summary>
        /// Remembers a drawn pivot cell that spans rows (its column, its last row and its column
        /// span), so the rows below get merge-continuation cells at that column.
        /// </summary>
        public static void AddRowSpanCell(List<dynamic> rowSpanCells, int columnIndex, int rowIndex, dynamic cell)
        {
            if (cell.rowSpan > 1)
            {
                dynamic rowSpanCell = new ExpandoObject();
                rowSpanCell.ColumnIndex = columnIndex;
                rowSpanCell.LastRowIndex = rowIndex + (int)cell.rowSpan - 1;
                rowSpanCell.ColSpan = (int)cell.colSpan;
                rowSpanCells.Add(rowSpanCell);
            }
        }
    }
}
