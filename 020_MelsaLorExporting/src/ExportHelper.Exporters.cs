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
    }
}
