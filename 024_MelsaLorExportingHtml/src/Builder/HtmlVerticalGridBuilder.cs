/*
 * Renders grid records as HTML tables with one column per column element and one row per record,
 * followed by an optional subtotal row. BuildTable decides the layout first: either one table with
 * all columns, or, for PDF export with a column-per-page setting, several tables that each hold a
 * slice of the columns, separated by page breaks. Each table is assembled by BuildSingleTable from
 * BuildHeader (an optional column-group row plus a column-name row) and BuildBody. All of these
 * read the column window from the fields that BuildTable sets, so BuildTable must run before any
 * of them. Grand totals are filtered separately for the column elements and for the separators.
 */
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlVerticalGridBuilder : BaseHtmlGridBuilder
    {
        /// <summary>
        /// Maximum number of columns in one table when paging is on. It is set by BuildTable and
        /// read by every drawing method.
        /// </summary>
        private int _columnPerPage;
        /// <summary>
        /// True when columns are split across several tables. Every drawing method then limits
        /// itself to _columnPerPage columns starting at its startIndex; when false, each method
        /// runs from startIndex to the last column.
        /// </summary>
        private bool _isDuplicateHeaderColumn;
        private bool _hasColumnGroup;

        public HtmlVerticalGridBuilder()
        {
        }

        /// <summary>
        /// For example, 7 columns with 3 per page gives Math.Ceiling(7/3.0) = 3 tables, starting at
        /// columns 0, 3 and 6. A break-page tag follows each of them, including the last.
        /// </summary>
        protected override List<HtmlTag> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var tables = new List<HtmlTag>();
            // Both fields are refreshed on every call, so the state left over from a previous
            // export never carries into this one.
            _columnPerPage = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            _hasColumnGroup = ExportHelper.HasColumnGroup(ColumnElements);

            if (_columnPerPage == 0 || !ExportSetting.IsExportPdf)
            {
                _isDuplicateHeaderColumn = false;
                tables.Add(BuildSingleTable(records, 0, isRemoveHeaderForExport));
            }
            else
            {
                _isDuplicateHeaderColumn = true;
                var pageCount = Math.Ceiling(ColumnElements.Count * 1.0 / _columnPerPage);
                for (var page = 0; page < pageCount; page += 1)
                {
                    tables.Add(BuildSingleTable(records, page * _columnPerPage, isRemoveHeaderForExport));
                    tables.Add(HtmlBuilderHelper.CreateBreakPage());
                }
            }

            return tables;
        }

        /// <summary>
        /// StyleDefinitions is indexed by the same positions as ColumnElements, so the two lists
        /// are expected to line up one-to-one.
        /// </summary>
        private HtmlTag BuildSingleTable(List<IDictionary<string, object>> records, int startIndex = 0, bool isRemoveHeaderForExport = false)
        {
            var tableTag = HtmlBuilderHelper.CreateTable(TableClassName);
            if (!isRemoveHeaderForExport) tableTag.Append(BuildHeader(startIndex));

            tableTag.Append(BuildBody(records, startIndex));

            double sumWidth;
            if (_isDuplicateHeaderColumn)
            {
                // The window is shortened for the last page. With 7 style definitions, 3 per page
                // and startIndex 6, Min(3, 1) = 1, so only one width is summed.
                var count = Math.Min(_columnPerPage, StyleDefinitions.Count - startIndex);
                // A column with no width set counts as 100, and the sum is stored on the table as
                // its PDF size attribute.
                sumWidth = StyleDefinitions.GetRange(startIndex, count)
                                           .Sum(x => x.FieldStyle.HeaderStyle.ColumnWidth ?? 100);
            }
            else
            {
                sumWidth = StyleDefinitions.Sum(x => x.FieldStyle.HeaderStyle.ColumnWidth ?? 100);
            }

            tableTag.Attr(StyleConstants.PdfSize, sumWidth);

            return tableTag;
        }

        private HtmlTag BuildBody(List<IDictionary<string, object>> records, int startIndex = 0)
        {
            var tbodyTag = new HtmlTag("tbody");
            // Mapped column names are computed once per call and then indexed by column position
            // for every record.
            var headers = ColumnElements.Select(c => GetColumnName(c)).ToList();

            for (var i = 0; i < records.Count; i += 1)
            {
                var tdList = new List<string>();
                var lastIndex = startIndex;
                // The second condition caps a page at _columnPerPage cells: with 3 per page and
                // startIndex 3, the loop covers indices 3, 4 and 5.
                while (lastIndex < ColumnElements.Count && (!_isDuplicateHeaderColumn || lastIndex - startIndex <= (_columnPerPage - 1)))
                {
                    var fieldStyle = StyleDefinitions[lastIndex].FieldStyle;

                    var columnName = headers[lastIndex];

                    // Two values are looked up for each cell: the raw value found under the mapped
                    // column name, and a formatted value found through the style's field name.
                    // Percentage fields are passed in, and the last argument depends on whether
                    // the export is not a PDF.
                    var recordValue = ExportHelper.GetRecordValue(records[i], columnName);

                    var formatValue = ExportHelper.GetRecordValue(fieldStyle.Name, records[i], PercentageFields, !ExportSetting.IsExportPdf);

                    var tdTag = new HtmlTag("td");

                    //====================================================================
                    // THIS CODE WANT TO CONVERT HMTL TAG TO HTML STRING
                    // ==> IF WE DIRECTLY APPEND TO TABLE TAG, THIS HTML GRID TAG CANNOT CONTAIN 
                    // TABLE TAG, BECAUSE TD TAG IS OVERRIDE
                    HtmlBuilderHelper.InternalBuildCellData(tdTag, recordValue, records[i], StyleDefinitions[lastIndex], formatValue,
                        FieldsMapping, SubReportElements, ExportSetting, SubReportLevel,
                        new Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag>(DrawSubReport),
                        ExportSetting.MasterReportId.Value, ReportPartId, logCacheCustomUrl);
                    //====================================================================

                    tdList.Add(tdTag.ToString());
                    lastIndex += 1;
                }

                var trTag = tbodyTag.Append(new HtmlTag("tr").Name("tag-content-table").AppendHtml(string.Join(string.Empty, tdList)));
            }

            // The subtotal row follows the same page window and reads records[0], so it is only
            // drawn when there is at least one record.
            if (SubTotalMapping.Count > 0 && records.Count > 0)
            {
                var htmlTexts = new List<string>();
                // The loop uses the same column window as the record rows, so the subtotal cells
                // line up under the data columns.
                for (var column = startIndex; column < ColumnElements.Count && (!_isDuplicateHeaderColumn || column - startIndex <= (_columnPerPage - 1)); column += 1)
                {
                    var subTotalValue = ExportHelper.GetSubTotalValue(ColumnElements[column].Name, records[0], SubTotalMapping);
                    var tdTag = new HtmlTag("td");
                    HtmlBuilderHelper.ApplyTableCellStyle(tdTag, StyleDefinitions[column].DataClassName);

                    // A column without a subtotal still gets an empty cell with the data style,
                    // which keeps the row's cell count equal to the header's.
                    if (!string.IsNullOrEmpty(subTotalValue))
                    {
                        var fieldStyle = StyleDefinitions[column].FieldStyle;

                        var formatValue = ExportHelper.FormatData(subTotalValue, fieldStyle, null, true, false);

                        tdTag.AppendHtml(formatValue);
                        HtmlBuilderHelper.ApplySubTotalStyle(tdTag);
                    }

                    htmlTexts.Add(tdTag.ToString());
                }
                var trTag = tbodyTag.Append(new HtmlTag("tr").Name("tag-content-table").AppendHtml(string.Join(string.Empty, htmlTexts)));
            }

            return tbodyTag;
        }

        private HtmlTag BuildHeader(int startIndex = 0)
        {
            var theadTag = new HtmlTag("thead");
            if (_hasColumnGroup)
            {
                HtmlTag columnGroupRow = DrawColumnGroupRow(startIndex);
                var columnGroupSection = theadTag.Append(columnGroupRow);
            }

            var columnSection = DrawColumnRow(startIndex);
            return theadTag.Append(columnSection);
        }

        private HtmlTag DrawColumnGroupRow(int startIndex)
        {
            // The end is clamped to the column count. With 7 columns, 3 per page and startIndex 6,
            // the end is 9 and becomes 7.
            var endIndex = _isDuplicateHeaderColumn ? startIndex + _columnPerPage : ColumnElements.Count;

            if (endIndex > ColumnElements.Count)
                endIndex = ColumnElements.Count;


            var columnGroupRow = new HtmlTag("tr").Name("tag-header-table");
            var columnGroupTexts = ExportHelper.GetColumnGroupRow(ColumnElements.GetRange(startIndex, endIndex - startIndex));
            var formatStyle = StyleDefinitions.FirstOrDefault(x => x.Name == string.Empty);

            // Each group entry is read dynamically for its ColSpan, Text and Type. Type "header"
            // takes the header class and any other type takes the data class.
            foreach (dynamic columnGroup in columnGroupTexts)
            {
                var td = new HtmlTag("td").Attr("colspan", columnGroup.ColSpan);
                td.AppendText(columnGroup.Text);
                HtmlBuilderHelper.ApplyTableCellStyle(td, columnGroup.Type == "header" ? formatStyle.HeaderClassName : formatStyle.DataClassName);
                columnGroupRow.Append(td);
            }

            return columnGroupRow;
        }

        private HtmlTag DrawColumnRow(int startIndex)
        {
            var columnRow = new HtmlTag("tr").Name("tag-header-table");
            var stopIndex = startIndex;

            while (stopIndex < ColumnElements.Count && (!_isDuplicateHeaderColumn || stopIndex - startIndex <= (_columnPerPage - 1)))
            {
                var td = new HtmlTag("td");
                // The header shows the element's own Name, whereas the body looks up values by the
                // mapped column name.
                td.AppendText(ColumnElements[stopIndex].Name);
                HtmlBuilderHelper.ApplyTableCellStyle(td, StyleDefinitions[stopIndex].HeaderClassName);
                var columnRowTd = columnRow.Append(td);
                stopIndex += 1;
            }

            return columnRow;
        }

        protected override List<HtmlTag> GetLeftGrandTotal()
        {
            // Every column element takes part in the left grand total, and only those grand-total
            // entries whose key equals a column name are passed on.
            TotalGrandColumn = ColumnElements.Count;
            var headers = ColumnElements.Select(c => c.Name);
            var properties = GrandTotalValues
                                .Where(x => headers.Contains(x.Key))
                                .ToList();
            return this.DrawGrandLeftTable(properties, ColumnElements);
        }

        protected override List<HtmlTag> GetRightGrandTotal()
        {
            // Same filtering as the left side, but matched against the separators instead of the
            // columns.
            var headers = Separators.Select(c => c.Name);
            var properties = GrandTotalValues
                                .Where(x => headers.Contains(x.Key))
                                .ToList();
            return this.DrawGrandRightTable(properties, Separators);
        }

        /// <summary>
        /// Translates an element name through FieldsMapping. The result is the key used to read
        /// record values in BuildBody.
        /// </summary>
        private string GetColumnName(Element element)
        {
            return ExportHelper.GetColumnName(FieldsMapping, element.Name);
        }
    }
}
