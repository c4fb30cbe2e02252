using System;
using System.Collections.Generic;
using System.Globalization;
using HtmlTags;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting.Html.Builder
{
    public static partial class HtmlBuilderHelper
    {
        /// <summary>
        /// Draws one data cell of a grid: its style class, its colour rules, and either the
        /// field's sub-report (when the field has one and it exports) or the formatted value,
        /// linked to the field's custom URL when it has one.
        /// </summary>
        public static void DrawRecord(HtmlTag cell, object value, IDictionary<string, object> record, HtmlStyleDefinition styleDefinition, object percentValue,
            List<object> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag> drawSubReport,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl)
        {
            var fieldStyle = styleDefinition.FieldStyle;
            var text = ExportHelper.GetValueAsString(value);
            ApplyTableCellStyle(cell, styleDefinition.DataClassName);
            ApplyCellColorFormat(cell, text, fieldStyle.DataType, fieldStyle.CellColor, percentValue, fieldStyle.Format);
            ApplyTextColorFormat(cell, text, fieldStyle.DataType, fieldStyle.TextColor, percentValue, fieldStyle.Format);

            var subReportSetting = ExportHelper.GetSubReport(subReportElements ?? new List<Element>(), fieldStyle.Name);
            var subReport = subReportSetting == null ? null
                : drawSubReport(setting, subReportLevel, record, subReportSetting, null, fieldStyle.Name, fieldStyle.ContainerName, fieldStyle.Position);
            if (subReport != null)
            {
                cell.Append(subReport.Children);
                return;
            }

            var formattedValue = ExportHelper.FormatData(text, fieldStyle, percentValue);
            if (!string.IsNullOrEmpty(fieldStyle.CustomURL))
            {
                var url = ExportHelper.CreateCustomUrl(subReportSetting, record, fieldsMapping, setting, fieldStyle.CustomURL, text);
                cell.Append(new HtmlTag("a").Attr("href", url).AppendText(formattedValue));
                return;
            }
            cell.AppendText(formattedValue);
        }

        /// <summary>A grid data cell (see <see cref="DrawRecord"/>).</summary>
        public static void DrawSubReport(HtmlTag cell, object value, IDictionary<string, object> record, HtmlStyleDefinition styleDefinition, object percentValue,
            List<object> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag> drawSubReport,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl)
        {
            DrawRecord(cell, value, record, styleDefinition, percentValue, fieldsMapping, subReportElements, setting, subReportLevel,
                drawSubReport, masterReportId, reportPartId, logCacheCustomUrl);
        }

        /// <summary>A grid data cell (see <see cref="DrawRecord"/>).</summary>
        public static void InternalBuildCellData(HtmlTag cell, object value, IDictionary<string, object> record, HtmlStyleDefinition styleDefinition, object percentValue,
            List<object> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag> drawSubReport,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl)
        {
            DrawRecord(cell, value, record, styleDefinition, percentValue, fieldsMapping, subReportElements, setting, subReportLevel,
                drawSubReport, masterReportId, reportPartId, logCacheCustomUrl);
        }

        /// <summary>A pivot value cell (see <see cref="DrawRecord"/>); a total cell is drawn bold.</summary>
        public static void HtmlBuildReportDrillDown(HtmlTag cell, object value, IDictionary<string, object> record, HtmlStyleDefinition styleDefinition, object percentValue,
            List<object> fieldsMapping, List<Element> subReportElements, ExportSetting setting, int subReportLevel,
            Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag> drawSubReport,
            Guid masterReportId, Guid reportPartId, List<string> logCacheCustomUrl, bool isTotal)
        {
            DrawRecord(cell, value, record, styleDefinition, percentValue, fieldsMapping, subReportElements, setting, subReportLevel,
                drawSubReport, masterReportId, reportPartId, logCacheCustomUrl);
            if (isTotal)
            {
                ApplySubTotalStyle(cell);
            }
        }

        /// <summary>
        /// Styles a separator heading cell by its field's style and colour rules; the headings of
        /// nested groups can be collapsed.
        /// </summary>
        public static void DrawCellValue(HtmlTag tbody, HtmlTag cell, bool isFirstLevel, object value, FieldStyle fieldStyle, object percentValue)
        {
            ApplySeparatorStyle(tbody, cell, !isFirstLevel, ExportHelper.GetValueAsString(value), fieldStyle, percentValue);
        }

        /// <summary>
        /// The CSS declarations of a cell style, without the last semicolon; grid cells also get
        /// their column width.
        /// </summary>
        public static string CreateTableCellProperties(StyleAttributes style, bool isGrid)
        {
            if (style == null)
            {
                return string.Empty;
            }
            var result = GetCommonStyle(style);
            if (isGrid && style.ColumnWidth.HasValue)
            {
                result += string.Format(CultureInfo.InvariantCulture, "width:{0}px;", style.ColumnWidth.Value);
            }
            return result.TrimEnd(';');
        }
    
        /// <summary>
        /// The inline style of a form field's value: the field's font and its colour rules, read
        /// against the value (or, when it is empty, the record's display value).
        /// </summary>
        public static string BuildFieldStyle(FieldStyle fieldStyle, object value, string displayValue)
        {
            var text = ExportHelper.GetValueAsString(value);
            return GetStyleInStringForm(fieldStyle, string.IsNullOrEmpty(text) ? displayValue : text);
        }

        /// <summary>
        /// Whether a form element's tag repeats per record: a table row, or no tag at all (a
        /// repeater, made from its markup rather than a node).
        /// </summary>
        public static bool IsRepeaterTypeTag(string tagName)
        {
            return string.IsNullOrEmpty(tagName) || string.Equals(tagName, "tr", StringComparison.OrdinalIgnoreCase);
        }
    }
}
