using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting
{
    // Members of ExportHelper that the exporter plug-ins call and that no file held.
    public static partial class ExportHelper
    {
        /// <summary>
        /// The record's value in the column that columnDisplayNames (column name to display name)
        /// shows under the given display name; empty when no column has that display name.
        /// </summary>
        public static string GetRecordValue(string displayName, IDictionary<string, object> record, Dictionary<string, string> columnDisplayNames)
        {
            var column = columnDisplayNames.FirstOrDefault(c => c.Value == displayName).Key;
            return column == null ? string.Empty : GetRecordValue(record, column);
        }

        /// <summary>
        /// A value as an export without formats writes it: read as the field's data type, a null
        /// value as empty text. The display-name value stands in when the value itself is empty.
        /// </summary>
        public static object GetDefaultFormatedValue(string value, FieldStyle fieldStyle, string keyDisplayValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                value = keyDisplayValue;
            }
            if (string.IsNullOrEmpty(value) || IsNullValue(value))
            {
                return string.Empty;
            }
            return FormatDataType(value, fieldStyle?.TextFormat);
        }

        /// <summary>
        /// The record's value in the column that columnMap gives for the key; null when the key or
        /// the column is missing, unless throwIfMissing is set.
        /// </summary>
        public static object GetValue(string key, IDictionary<string, object> record, Dictionary<string, string> columnMap, bool throwIfMissing)
        {
            if (key != null && columnMap.TryGetValue(key, out var column) && record.ContainsKey(column))
            {
                return record[column];
            }
            if (throwIfMissing)
            {
                throw new KeyNotFoundException(key);
            }
            return null;
        }

        /// <summary>
        /// The record's value in the column that columnMap gives for the key (GetValue) as a
        /// number, the percent value that alternate texts use; null when it is not numeric.
        /// </summary>
        public static decimal? GetRecordValue(string key, IDictionary<string, object> record, Dictionary<string, string> columnMap, bool throwIfMissing)
        {
            var value = GetValue(key, record, columnMap, throwIfMissing);
            return decimal.TryParse(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
                System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var number) ? number : null;
        }

        /// <summary>
        /// The record's value in the column, or null when the record has no such column.
        /// </summary>
        public static object GetValue(IDictionary<string, object> record, string column)
        {
            return record.TryGetValue(column, out var value) ? value : null;
        }

        /// <summary>
        /// A value as text exports write it: null as empty text, otherwise formatted by the
        /// field's style (FormatData) with the percent value its alternate texts may use.
        /// </summary>
        public static string FormatValue(object value, FieldStyle fieldStyle, object percentValue)
        {
            var text = GetValueAsString(value);
            return IsNullValue(text) ? string.Empty : FormatData(text, fieldStyle, percentValue);
        }

        /// <summary>
        /// The format type of a pivot cell whose value is a number.
        /// </summary>
        public const string NumberFormat = "number";

        /// <summary>
        /// The .NET pattern a pivot cell of the given data type is written with: the cell's own
        /// format, with a date pattern's literal quotes and middle dots made .NET-readable; empty
        /// when the cell has none. fieldNames maps the fields' keys to their names.
        /// </summary>
        public static string FormatValue(string dataType, string format, Dictionary<string, string> fieldNames, bool excelExport)
        {
            if (string.IsNullOrEmpty(format))
            {
                return string.Empty;
            }
            return dataType == "date" || dataType == "datetime" || dataType == "money" ? NormalizeDateFormat(format) : format;
        }

        /// <summary>
        /// A pivot cell's value as text: by the field's style where the field has one, else a
        /// number or date in the given pattern, else its plain text.
        /// </summary>
        public static string ExportFormatValue(object value, FieldStyle fieldStyle, string format, bool isNumber)
        {
            var text = FormatValue(value, fieldStyle, null);
            if (fieldStyle != null || string.IsNullOrEmpty(format) || string.IsNullOrEmpty(text))
            {
                return text;
            }
            if (isNumber && decimal.TryParse(text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var number))
            {
                return number.ToString(format);
            }
            return System.DateTime.TryParse(text, out var date) ? date.ToString(format) : text;
        }

        /// <summary>
        /// Where a cell sits in a grid of rowCount by columnCount cells whose first row and column
        /// are numbered <paramref name="start"/>: corner, edge or middle of a full grid; end or middle
        /// of a one-cell-wide column (a single cell counts as the top of one); end or middle of a
        /// one-cell-high row.
        /// </summary>
        public static BorderPosition ParseBorderPosition(int row, int column, int rowCount, int columnCount, int start)
        {
            var firstRow = row == start;
            var lastRow = row == start + rowCount - 1;
            var firstColumn = column == start;
            var lastColumn = column == start + columnCount - 1;
            if (columnCount == 1)
            {
                return firstRow ? BorderPosition.Top : lastRow ? BorderPosition.Bottom : BorderPosition.LeftRight;
            }
            if (rowCount == 1)
            {
                return firstColumn ? BorderPosition.Left : lastColumn ? BorderPosition.Right : BorderPosition.Center;
            }
            if (firstRow)
            {
                return firstColumn ? BorderPosition.TopLeft : lastColumn ? BorderPosition.TopRight : BorderPosition.TopCenter;
            }
            if (lastRow)
            {
                return firstColumn ? BorderPosition.BottomLeft : lastColumn ? BorderPosition.BottomRight : BorderPosition.BottomCenter;
            }
            return firstColumn ? BorderPosition.MiddleLeft : lastColumn ? BorderPosition.MiddleRight : BorderPosition.Middle;
        }
    }
}
