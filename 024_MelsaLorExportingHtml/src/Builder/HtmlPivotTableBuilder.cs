/*
 * Builds the HTML tables for a pivot report grid and, for PDF export, splits the columns across
 * several page-wide tables. BuildTable first calls CountingForExportingPdf, which fills the shared
 * row lists and page-width numbers from the records. Every later step reads those fields, so it
 * must run first. CreatePivotTable cuts a column slice from the right-hand rows through
 * ExportHelper and DrawData joins each left row with its matching right row. When the table is
 * split, side totals go into one extra table from CreateSideTotalTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Exporting.Html.Builder
{
    public class HtmlPivotTableBuilder : BaseHtmlGridBuilder
    {
        /// <summary>
        /// Width used when PivotColumnLimit is zero; BuildTable turns it back into 0, meaning the
        /// table is not split.
        /// </summary>
        private readonly int MAX_COLUMN_DEFAULT = 1000;
        /// <summary>
        /// Row lists filled by CountingForExportingPdf: left lists hold row-field cells and right
        /// lists hold column-header and value cells, one inner list per table row.
        /// </summary>
        private List<List<object>> leftBodyRows;
        private List<List<object>> leftHeaderRows;
        private List<List<object>> rightHeaderRows;
        private List<List<object>> rightBodyRows;
        /// <summary>
        /// Each entry is one side-total column: item 0 is its header cell and item k is the cell
        /// for left body row k-1.
        /// </summary>
        private List<List<object>> rightSideTotalRows;
        /// <summary>
        /// Set only on the unsplit path, from AddSideTotal; the clone helpers and
        /// CreateSideTotalTable read it to place the side-total columns.
        /// </summary>
        private bool placedSideTotalBeforeRightTable;
        private int lengthPerPage;
        /// <summary>
        /// Value cells per page, set to ValueElements.Count times lengthPerPage; with 3 value
        /// fields and 4 columns per page it is 12.
        /// </summary>
        private int dataLength;
        private int restHorizontalPage;

        public HtmlPivotTableBuilder() : base()
        {
        }

        protected override void AdditionalInitialize()
        {
            // Only a sort equal to "none", matched case-insensitively, is cleared; any other sort
            // value is left as is.
            ColumnElements.ForEach(x => 
            {
                // due to the columns are pivot fields in pivot report, sorting data by columns will cause no effect
                // therefore we need to clear the sort for columns upon export. 
                if (x.Field.Sort.EqualsIgnoreCase("none")) x.Field.Sort = "";
            });
        }

        protected override List<HtmlTag> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            // Must run before anything below, since it fills every row list and the lengthPerPage
            // and dataLength counts.
            CountingForExportingPdf(records);
            List<HtmlTag> tables = new List<HtmlTag>();

            // MAX_COLUMN_DEFAULT is the value lengthPerPage takes when PivotColumnLimit is zero,
            // and in that case it is treated as no page width, so the unsplit table is built.
            if (this.lengthPerPage == MAX_COLUMN_DEFAULT)
                this.lengthPerPage = 0;
            // Counts cells in the first right body row; First throws if that list is empty.
            int columnLength = rightBodyRows.First().Count;
            // One table is built unless this is a PDF export with a page width that is smaller
            // than the number of columns.
            if (!this.ExportSetting.IsExportPdf || this.lengthPerPage == 0 || this.dataLength >= columnLength)
            {
                this.placedSideTotalBeforeRightTable = AddSideTotal;
                // Only on this path are the side totals drawn inside the main table.
                tables.Add(this.CreatePivotTable(0, columnLength, this.placedSideTotalBeforeRightTable, isRemoveHeaderForExport)); // all columns
            }
            else
            {
                var currentPosition = 0;
                // Example: 30 columns and 12 cells per page give slices at 0 (12), 12 (12) and 24,
                // where the last is cut to 6.
                var columnPerPage = this.dataLength;

                while (currentPosition < columnLength)
                {
                    if (currentPosition + columnPerPage > columnLength)
                        columnPerPage = columnLength - currentPosition;
                    // A break page is added before every table, so the leading one is removed
                    // after the loop.
                    tables.Add(HtmlBuilderHelper.CreateBreakPage());
                    // Passes false so no page carries side totals; they are drawn in the separate
                    // last table.
                    tables.Add(this.CreatePivotTable(currentPosition, columnPerPage, false, isRemoveHeaderForExport));
                    currentPosition += columnPerPage;
                }

                if (tables.Count > 0)
                    tables.RemoveAt(0); //remove redundant break page before first table
                // Returns null when AddSideTotal is false, and then no extra break page or table
                // is added.
                var lastTable = this.CreateSideTotalTable();

                if (lastTable != null)
                {
                    tables.Add(HtmlBuilderHelper.CreateBreakPage());
                    tables.Add(lastTable);
                }
            }

            return tables;
        }

        protected override List<HtmlTag> GetLeftGrandTotal()
        {
            // The left grand-total block spans one column per row field.
            TotalGrandColumn = RowElements.Count;

            var rowFieldNames = RowElements.Select(x => x.Name);
            // Keeps only grand totals whose key is a row field name.
            var filteredGrandTotalValues = GrandTotalValues.Where(x => rowFieldNames.Contains(x.Key));
            return DrawGrandLeftTable(filteredGrandTotalValues.ToList(), RowElements);
        }

        protected override List<HtmlTag> GetRightGrandTotal()
        {
            // Elements are listed as column, value, separator, and the filtered values below
            // follow the same order.
            var allElements = new List<Framework.Models.ReportDesigner.Element>(ColumnElements);
            allElements.AddRange(ValueElements);
            allElements.AddRange(Separators);

            var fieldNames = ColumnElements.Select(x => x.Name);
            var valueFieldNames = ValueElements.Select(x => x.Name);
            var separatorFieldNames = Separators.Select(x => x.Name);

            var rightElementsFilteredValues = GrandTotalValues.Where(x => fieldNames.Contains(x.Key));
            var valuesFilteredValues = GrandTotalValues.Where(x => valueFieldNames.Contains(x.Key));
            var separatorFilteredValues = GrandTotalValues.Where(x => separatorFieldNames.Contains(x.Key));   

            var keyValuePairs = rightElementsFilteredValues.ToList();
            keyValuePairs.AddRange(valuesFilteredValues);
            keyValuePairs.AddRange(separatorFilteredValues);

            return DrawGrandRightTable(keyValuePairs, allElements);
        }

        #region Private methods

        private void CountingForExportingPdf(List<IDictionary<string, object>> records)
        {
            var columnPerPage = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            // Example: limit 5 and page setting 3 give 3; limit 5 and setting 0 give 5; limit 0
            // gives MAX_COLUMN_DEFAULT.
            this.lengthPerPage = (ExportSetting.PivotColumnLimit != 0 ? columnPerPage != 0 ? Math.Min(columnPerPage, ExportSetting.PivotColumnLimit) : ExportSetting.PivotColumnLimit : MAX_COLUMN_DEFAULT);
            this.dataLength = ValueElements.Count * this.lengthPerPage;
            this.leftBodyRows = ExportHelper.GetPivotRowCells(records, RowElements, ValueElements, FieldsMapping, SubTotalMapping, RowExpanders);
            this.leftHeaderRows = ExportHelper.GetPivotRowHeaders(ColumnElements, RowElements);
            this.rightHeaderRows = ExportHelper.GetPivotColumnHeaders(records, ColumnElements, ValueElements, FieldsMapping);
            this.rightBodyRows = ExportHelper.GetPivotValueCells(records, ColumnElements, RowElements, ValueElements, FieldsMapping, SubTotalMapping);
            this.rightSideTotalRows = ExportHelper.GetPivotSideTotalColumns(records, ColumnElements, RowElements, ValueElements, FieldsMapping, this.AddSideTotal, SideTotalMapping, SubTotalMapping);
        }

        private HtmlTag CreatePivotTable(int startIndex, int takeLength, bool addSideTotal = false, bool isRemoveHeaderForExport = false)
        {
            var table = HtmlBuilderHelper.CreateTable(TableClassName);

            // The clones hold only the columns from startIndex for takeLength cells, plus
            // side-total columns when addSideTotal is true; the body clone also gets the header
            // clone.
            var rightHeaderRowsClone = ExportHelper.ClonePivotColumnHeaders(rightHeaderRows, startIndex, takeLength, this.placedSideTotalBeforeRightTable, rightSideTotalRows, this.ValueElements.Count, addSideTotal);
            var rightBodyRowsClone = ExportHelper.ClonePivotValueCells(rightBodyRows, startIndex, takeLength, this.placedSideTotalBeforeRightTable, rightSideTotalRows, this.ValueElements.Count, rightHeaderRowsClone, addSideTotal);

            // With isRemoveHeaderForExport the table has a body only.
            if (!isRemoveHeaderForExport) this.DrawTableHeader(table, rightHeaderRowsClone);
            this.DrawTableBody(table, rightBodyRowsClone);

            // Only row fields count toward this base width; GetHeaderColumnWidth returns 0 for
            // other styles.
            double width = StyleDefinitions
                .Sum(x => GetHeaderColumnWidth(x));

            // Number of column groups on this table, needing at least one value field. Example: 12
            // cells and 3 value fields give 4 groups, each adding the summed value-field widths.
            var count = rightBodyRowsClone.First().Count / this.ValueElements.Count;

            double eachValueElementWidth = StyleDefinitions.Sum(x => GetValueHeaderColumnWidth(x));
            width += count * eachValueElementWidth;
            // The total width is stored on the table as the PDF size attribute.
            table.Attr(StyleConstants.PdfSize, width);
            return table;
        }

        private void DrawTableHeader(HtmlTag table, List<List<object>> rightHeaderRows)
        {
            var header = new HtmlTag("thead");
            DrawData(header, rightHeaderRows, leftHeaderRows);
            table.Append(header);
        }

        private void DrawTableBody(HtmlTag table, List<List<object>> rightBodyRows)
        {
            var body = new HtmlTag("tbody");
            DrawData(body, rightBodyRows, leftBodyRows);
            var bodyAdded = table.Append(body);
        }

        // Outer loop to create rows
        private void DrawData(HtmlTag container, List<List<object>> rightRows, List<List<object>> leftRows)
        {
            // Right rows are read from index 1, so left row i is joined with right row i+1 and
            // right row 0 is not drawn here; rightRows needs at least one more entry than
            // leftRows.
            int color = 1;
            foreach (var row in leftRows)
            {
                HtmlTag htmlRow = DrawTableRow(row);
                rightRows[color++].ForEach((data) => htmlRow.Append(DrawTableCell(data)));
                container.Append(htmlRow);
            }
        }
        
        // Create row from values
        private HtmlTag DrawTableRow(List<object> datas)
        {
            // Each left cell becomes a td; the caller appends the right-hand cells to the same
            // row.
            HtmlTag row = new HtmlTag("tr").Name("table-row");
            datas.ForEach((data) => row.Append(DrawTableCell(data)));
            return row;
        }

        private HtmlTag DrawTableCell(dynamic data)
        {
            HtmlTag col = new HtmlTag("td");
            // data is dynamic, so its members resolve at run time; First throws if no style has a
            // field name equal to data.Name.
            HtmlStyleDefinition firstAvailableStyle = StyleDefinitions.First(x => x.FieldStyle.Name == data.Name);
            var fieldStyle = firstAvailableStyle.FieldStyle;

            if (data.ColSpan > 1)
                col.Attr("", data.ColSpan);

            if (data.RowSpan > 1)
                col.Attr("", data.RowSpan);

            var value = data.RawValue;
            // The formatted value is computed for every cell, but only the drill-down branch uses
            // it.
            var formattedData = ExportHelper.GetValue(fieldStyle.Name, value, PercentageFields, true);

            if (data.CellType == "")
            {
                // The drill-down helper receives DrawSubReport as a callback, so it can build a
                // nested report inside the cell.
                HtmlBuilderHelper.HtmlBuildReportDrillDown(col, data.Value?.ToString(), value, firstAvailableStyle, formattedData,
                    this.FieldsMapping, this.SubReportElements, this.ExportSetting, this.SubReportLevel,
                    new Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag>(DrawSubReport),
                    ExportSetting.MasterReportId.Value, this.ReportPartId, logCacheCustomUrl, data.Name == "");
            }
            else
            {
                // This branch styles the cell with the field's header class and writes the raw
                // Value text.
                HtmlBuilderHelper.ApplyTableCellStyle(col, firstAvailableStyle.HeaderClassName);
                col.Text(data.Value.ToString());
            }

            // Apply background for total column and row
            if (data.Name != null && data.Name == "" && !String.IsNullOrEmpty(data.Value.ToString()))
                HtmlBuilderHelper.ApplySubTotalStyle(col);

            return col;
        }

        private HtmlTag CreateSideTotalTable()
        {
            if (!this.AddSideTotal) return null;
            var table = HtmlBuilderHelper.CreateTable(TableClassName);
            this.restHorizontalPage = 1;
            // Example: placed before, 10 side-total columns and 2 value fields give start 8 and
            // take 2, the last two columns; otherwise all 10 are taken.
            int startIndex = this.placedSideTotalBeforeRightTable ? rightSideTotalRows.Count - this.ValueElements.Count : 0;
            int takeLength = this.placedSideTotalBeforeRightTable ? this.ValueElements.Count : rightSideTotalRows.Count;

            this.DrawSideTotalHeader(table, startIndex, takeLength);
            this.DrawSideTotalBody(table, startIndex, takeLength);

            return table;
        }

        private void DrawSideTotalHeader(HtmlTag table, int startIndex, int takeLength)
        {
            // The header uses only the last left header row, followed by item 0 of each side-total
            // column.
            var headerRow = this.DrawTableRow(this.leftHeaderRows.Last());
            this.rightSideTotalRows.GetRange(startIndex, takeLength).ForEach((data) => 
            {
                headerRow.Append(this.DrawTableCell(data[0]));
            });
            table.Append(headerRow);
            this.restHorizontalPage++;
        }

        private void DrawSideTotalBody(HtmlTag table, int startIndex, int takeLength)
        {
            // Starts at 1 because item 0 of each side-total column is its header cell.
            int bodyRow = 1;
            foreach (var row in this.leftBodyRows)
            {
                HtmlTag htmlRow = this.DrawTableRow(row);
                this.rightSideTotalRows.GetRange(startIndex, takeLength).ForEach((data) => 
                {
                    htmlRow.Append(this.DrawTableCell(data[bodyRow]));
                });
                bodyRow++;
                var bodyAdded = table.Append(htmlRow);
                this.restHorizontalPage++;
            }
        }

        private double GetHeaderColumnWidth(HtmlStyleDefinition x)
        {
            if (!this.RowElements.Any(e => e.Name == x.FieldStyle.Name))
                return 0;
            // A header without a set column width counts as 150.
            return x.FieldStyle.HeaderStyle.ColumnWidth ?? 150;
        }

        private double GetValueHeaderColumnWidth(HtmlStyleDefinition x)
        {
            // Only value-field styles count; the others add 0 to each column group's width.
            if (!this.ValueElements.Any(e => e.Name == x.FieldStyle.Name))
                return 0;
            return x.FieldStyle.HeaderStyle.ColumnWidth ?? 150;
        }

        #endregion   
    }
}
