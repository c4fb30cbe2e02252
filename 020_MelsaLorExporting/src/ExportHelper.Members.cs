using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting
{
    // Members of ExportHelper that its other files call and that no file held.
    public static partial class ExportHelper
    {
        private const string TotalRowClass = "total-row";
        private const string TotalWholeClass = "total-whole";

        /// <summary>
        /// The style of a title or description item: its "style" node's font, colours and alignment.
        /// </summary>
        public static StyleAttributes GetStyleAttributes(JToken item)
        {
            var style = item?[StyleConstants.Style] as JObject ?? new JObject();
            var font = style[StyleConstants.Font] as JObject ?? new JObject();
            return new StyleAttributes
            {
                Family = font.Value<string>(StyleConstants.Family),
                Size = font.Value<string>(StyleConstants.Size),
                Bold = font.Value<bool?>(StyleConstants.Bold),
                Italic = font.Value<bool?>(StyleConstants.Italic),
                Underline = font.Value<bool?>(StyleConstants.Underline),
                Color = font.Value<string>(StyleConstants.Color),
                BackgroundColor = style.Value<string>(StyleConstants.BackgroundColor),
                Alignment = style.Value<string>(StyleConstants.Alignment)
            };
        }

        /// <summary>
        /// Alignment of a field's value cell: right for a percentage field or a number in the
        /// record (a drill-down record is keyed by field alias), left otherwise.
        /// </summary>
        public static string GetFieldValueAlignment(string fieldName, object data, Dictionary<string, string> percentageFields, bool isDrilldown = false)
        {
            object value = null;
            var record = data as IDictionary<string, object>;
            var isNumber = record != null && fieldName != null && record.TryGetValue(fieldName, out value) && IsNumber(value);
            var isPercentage = percentageFields != null && percentageFields.ContainsValue(fieldName);
            return isNumber || isPercentage ? "right" : "left";
        }

        /// <summary>
        /// A pivot value cell with its number written in invariant form, so the sheet reads it as a
        /// number; other cells are handed back as they are.
        /// </summary>
        public static object FormatNumberCell(object cell, Dictionary<string, string> percentageFields)
        {
            var pivotCell = cell as PivotValueCell;
            if (pivotCell != null && decimal.TryParse(pivotCell.Value, NumberStyles.Any, CultureInfo.CurrentCulture, out var number))
            {
                pivotCell.Value = number.ToString(CultureInfo.InvariantCulture);
            }
            return cell;
        }

        /// <summary>
        /// Whether a pivot value cell belongs to a field shown as a percentage.
        /// </summary>
        public static bool IsPercentageValueCell(PivotValueCell cell, Dictionary<string, string> percentageFields)
        {
            return cell?.FieldName != null && percentageFields != null && percentageFields.ContainsValue(cell.FieldName);
        }

        private static bool IsNumber(object value)
        {
            return value != null && !(value is string) && decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out _);
        }

        private static string GetTextAlign(Element element)
        {
            var specific = element.Properties.ContainsKey(ElementConstants.Properties) ? JProp(element.Properties[ElementConstants.Properties]) : null;
            return (string)specific?[ElementConstants.DataCellsID]?[StyleConstants.Alignment];
        }

        private static List<FormatRule> GetTextColor(Element element)
        {
            return BuildFormatRules(element, ElementConstants.TextColor);
        }

        private static string GetStringValue(JToken token, string key)
        {
            return token == null || token.Type != JTokenType.Object ? null : token.Value<string>(key);
        }

        // The data instance node of an element as JSON text, or null when it has none.
        private static string GetDataIntancee(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? null : token.ToString(Formatting.None);
        }

        // Stamps the linked filters with the container position and gives that position back.
        private static int GetContainerPosition(List<FilterItem> filterValues, int positionContainer)
        {
            filterValues?.ForEach(f => f.PositionId = positionContainer);
            return positionContainer;
        }

        private static JObject JProp(object value)
        {
            return value as JObject ?? (value == null ? new JObject() : JObject.Parse(value as string ?? JsonConvert.SerializeObject(value)));
        }

        // The subtotal column of a value field within a column group, from the subtotal mapping.
        private static string GetMapping(string valueName, dynamic field, List<object> subTotalMapping, string fieldNameAlias)
        {
            var mapping = subTotalMapping?.Cast<dynamic>().FirstOrDefault(m => m.FieldNameAlias == valueName && m.GroupNameAlias == fieldNameAlias);
            return mapping == null ? string.Empty : (string)mapping.ColumnName;
        }

        private static dynamic CreateHeaderCell(object text, object value, object fieldName, object rowSpan, int colSpan, object cssClass, object isTotal, object level, object sumSide)
        {
            dynamic cell = new ExpandoObject();
            cell.text = text;
            cell.value = value;
            cell.fieldName = fieldName;
            cell.rowSpan = rowSpan;
            cell.colSpan = colSpan;
            cell.cssClass = cssClass;
            cell.isTotal = isTotal;
            cell.level = level;
            cell.sumSide = sumSide;
            return cell;
        }

        // The row and column a dynamic cell item is matched against.
        private sealed partial class PositionPair
        {
            public int Row { get; set; }
            public int Column { get; set; }
        }

        /// <summary>
        /// Walks the header cells of a pivot while they are cloned: the value count, the smallest
        /// level seen and the column the next written cell starts at.
        /// </summary>
        private sealed class CellWriter
        {
            public int Depth { get; set; }
            public int ColumnIndex { get; set; }
            public int Offset { get; set; }

            public void WriteCell(object cell)
            {
                dynamic c = cell;
                c.columnIndex = Offset;
                Offset += (int)c.colSpan;
            }
        }
    }
}
