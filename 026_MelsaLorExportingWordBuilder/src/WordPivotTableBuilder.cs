/*
 * Renders pivot report data as Word tables made of a left block of row labels and a right block of
 * column headers and value cells. BuildTable first calls BuildPivotTableStructure, which computes
 * the per-page cell limit and loads the header, body and side-total lists through ExportHelper. It
 * then draws either one table or page-sized slices separated by page breaks, followed by a
 * separate side-total table. Each row is drawn by DrawTableRow for the left cells, DrawData for
 * the matching right cells and DrawTableCell for each cell. Merges are tracked in shared state:
 * _nextRowIndex, _nextColumnIndex and _rowSpanCells are reset per table or per row, and
 * FillRowSpanCells inserts continuation cells wherever an earlier row's vertical merge still
 * covers the current column.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Cells at or past MaxWordTableColumns in a row are not produced, and column spans are clamped
    /// so a row never grows past that count.
    /// </summary>
    public class WordPivotTableBuilder : BaseWordGridBuilder
    {
        // Word tables hold at most 63 columns
        private const int MaxWordTableColumns = 63;

        /// <summary>
        /// Acts as the no-limit value: BuildPivotTableStructure falls back to it when
        /// ExportSetting.PivotColumnLimit is 0, and BuildTable then turns it into 0 so the table is
        /// drawn in one piece.
        /// </summary>
        private readonly int MaxColumnPerPage = 11752;

        // PivotTable total column count
        private int _totalColumnLimit;
        // PivotTable total column and value count
        private int _totalColumnValueCount;

        // Headers
        private List<List<dynamic>> _rightHeaderRows;
        /// <summary>
        /// DrawData pairs these two lists row by row, so they need matching row counts; the last
        /// left header row also starts the header row of the side-total table.
        /// </summary>
        private List<List<dynamic>> _leftHeaderRows;

        // Body rows
        private List<List<dynamic>> _leftBodyItems;
        /// <summary>
        /// Row i of _leftBodyItems is drawn beside row i of the sliced _rightBodyItems;
        /// BuildLastPivotTable reuses _leftBodyItems as the row labels of the side-total table.
        /// </summary>
        private List<List<dynamic>> _rightBodyItems;

        // Side Total
        private List<List<dynamic>> _sideTotalItems;

        // Cells merged over several rows
        private List<dynamic> _rowSpanCells;

        // Position of the cell being drawn
        private int _nextColumnIndex;
        /// <summary>
        /// Counts rows already appended to the current table, header rows included; together with
        /// _nextColumnIndex it is the position that _rowSpanCells entries are matched against.
        /// </summary>
        private int _nextRowIndex;

        /// <summary>
        /// Starts as the result of ExportHelper.HaveSideOnTable and is overwritten with
        /// AddSideTotal when the table is drawn unsplit. It decides whether paged tables carry side
        /// totals and which side-total lists the last table shows.
        /// </summary>
        private bool _isAddingSideTotal;

        private List<Tuple<string, dynamic>> SumList { get; set; }

        #region Protected methods

        protected override void AdditionalInitialize()
        {
            ColumnElements.ForEach(x =>
            {
                // Column elements whose Sort still holds the undefined keyword get the default
                // sort before any table is built; an explicit sort is kept.
                if (string.Equals(x.Field.Sort, ReportConstants.UndefinedKeyword))
                    x.Field.Sort = ReportConstants.DefaultSort;
            });
        }

        protected override List<OpenXmlElement> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport)
        {
            // Must run first, because it sets the column limit and fills every list that the
            // drawing methods read.
            BuildPivotTableStructure(records);
            var results = new List<OpenXmlElement>();
            // A table limited to MaxColumnPerPage is treated as no page width, so it is drawn whole.
            if (_totalColumnLimit == MaxColumnPerPage)
            {
                _totalColumnLimit = 0;
            }

            // The entry count of the first right body list is the length that gets sliced into
            // pages; _rightBodyItems must hold at least one list or First throws.
            var totalRowCount = _rightBodyItems.First().Count;

            // Draw the whole table at once when it needs no split
            if (_totalColumnLimit == 0 || _totalColumnValueCount <= 0 || _totalColumnValueCount >= totalRowCount)
            {
                // Prepare a new table to draw for side total
                _isAddingSideTotal = AddSideTotal;
                // Unsplit, side totals follow the AddSideTotal flag directly, and no separate
                // side-total table is built.
                results.Add(DrawPivotTable(0, totalRowCount, _isAddingSideTotal, isRemoveHeaderForExport));
                results.OfType<Table>().ToList()
                       .ForEach(SetFixTableWidth);
                return results;
            }

            var remainRows = _totalColumnValueCount;
            // Each slice covers _totalColumnValueCount entries: 25 entries with a value of 10 give
            // slices starting at 0, 10 and 20.
            for (var rowIndex = 0; rowIndex < totalRowCount; rowIndex += remainRows)
            {
                // Only the final slice shrinks, so startRowIndex plus numberOfRows never passes
                // totalRowCount; in the example above the last slice holds 5.
                if (rowIndex + remainRows > totalRowCount)
                {
                    remainRows = totalRowCount - rowIndex;
                }

                // Page break before processing table
                results.Add(WordBuilderHelper.CreateBreakPage());

                // Split pages keep column headers unless the export asks to remove them.
                results.Add(DrawPivotTable(rowIndex, remainRows, isRemoveHeader: isRemoveHeaderForExport));
            }

            // Remove the page break before the first page
            if (results.Count > 1) results.RemoveAt(0);

            // Side totals go into their own table after the paged tables; BuildLastPivotTable
            // returns null when AddSideTotal is off, and then nothing is appended.
            var lastTable = BuildLastPivotTable();
            if (lastTable != null)
            {
                // Page break before rendering last table
                results.Add(WordBuilderHelper.CreateBreakPage());
                results.Add(lastTable);
            }

            // Fixed widths are applied only to Table elements, which skips the page-break elements
            // in the same list.
            results.OfType<Table>().ToList()
                   .ForEach(SetFixTableWidth);

            return results;
        }

        private OpenXmlElement BuildLastPivotTable()
        {
            if (!AddSideTotal)
                return null;

            var table = WordBuilderHelper.CreateTable();
            WordBuilderHelper.ApplyTableProperties(table, TableStyleId);

            // Resets the merge tracking and row counter shared with DrawTableCell, so merges from
            // the paged tables do not carry into this table.
            _rowSpanCells = new List<dynamic>();
            _nextRowIndex = 0;

            // When the paged tables already carried side totals, only the last ValueElements.Count
            // side-total lists are drawn here; otherwise all are. With 5 lists and 2 value
            // elements, the range starts at 3 and takes 2.
            var totalColumnCount = _isAddingSideTotal ? _sideTotalItems.Count - ValueElements.Count : 0;
            var totalColumn = _isAddingSideTotal ? ValueElements.Count : _sideTotalItems.Count;

            DrawLastTableColumnHeaders(table, totalColumnCount, totalColumn);
            DrawLastTableRowCells(table, totalColumnCount, totalColumn);

            return table;
        }

        private void DrawLastTableColumnHeaders(Table table, int totalColumnCount, int totalColumn)
        {
            // The header row begins with the cells of the last left header row, followed by entry
            // 0 of each chosen side-total list, which holds that list's header.
            var currentColumnData = DrawTableRow(_leftHeaderRows.Last(), isHeaderRow: true);
            var columnIndex = 0;
            _sideTotalItems.GetRange(totalColumnCount, totalColumn)
                           .ForEach(x => currentColumnData.Append(DrawTableCell(x[columnIndex])));
            table.Append(currentColumnData);
            _nextRowIndex += 1;
        }

        private void DrawLastTableRowCells(Table table, int totalColumnCount, int totalColumn)
        {
            // Entry 0 of each side-total list is its header, so left body row i reads entry i + 1;
            // each list therefore needs one more entry than there are left body rows.
            var columnIndex = 1;
            foreach (var currentRow in _leftBodyItems)
            {
                var rowData = DrawTableRow(currentRow);
                _sideTotalItems.GetRange(totalColumnCount, totalColumn)
                               .ForEach(x => rowData.Append(DrawTableCell(x[columnIndex])));
                columnIndex++;
                table.Append(rowData);
                _nextRowIndex += 1;
            }

        }

        /// <summary>
        /// Draw the part of the pivot table that starts at startRowIndex and holds numberOfRows rows.
        /// _nextRowIndex and _nextColumnIndex hold the position of the cell being drawn.
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="numberOfRows"></param>
        /// <param name="hasRemainDataAtLastColumns"></param>
        /// <param name="isRemoveHeader"></param>
        /// <returns></returns>
        private OpenXmlElement DrawPivotTable(int startRowIndex, int numberOfRows, bool hasRemainDataAtLastColumns = false, bool isRemoveHeader = false)
        {

            var table = WordBuilderHelper.CreateTable();
            // Each table starts with empty merge tracking and a row counter of 0, because the row
            // indexes stored in _rowSpanCells are relative to the table being drawn.
            _rowSpanCells = new List<dynamic>();

            _nextRowIndex = 0;
            WordBuilderHelper.ApplyTableProperties(table, TableStyleId);

            // Only get columns that related to the rows of current page
            var rightColumnHeaderRows = ExportHelper.ClonePivotColumnHeaders(_rightHeaderRows, startRowIndex, numberOfRows, _isAddingSideTotal, _sideTotalItems, ValueElements.Count, hasRemainDataAtLastColumns);
            // The value slice also receives the header slice; both receive the side-total lists,
            // the value-element count and the side-total flags along with the slice range.
            var rightColumnValueRows = ExportHelper.ClonePivotValueCells(_rightBodyItems, startRowIndex, numberOfRows, _isAddingSideTotal, _sideTotalItems,  ValueElements.Count, rightColumnHeaderRows, hasRemainDataAtLastColumns);
            // Draw column headers
            if (!isRemoveHeader)
            {
                // When headers are removed, the first body row is drawn at _nextRowIndex 0, which
                // shifts the alternating-row parity computed in DrawTableCell.
                DrawTableHeader(table, rightColumnHeaderRows);
            }

            // Draw data rows
            DrawTableBody(table, rightColumnValueRows);

            return table;
        }

        protected override List<DocumentFormat.OpenXml.Wordprocessing.TableRow> GetLeftGrandTotal()
        {
            // Default value for grand total column is equal with number of fields from row elements
            //  - get left table grandtotal based on keyvalue and element
            TotalGrandColumn = RowElements.Count;
            // TotalGrandColumn becomes the number of row elements, and only grand-total entries
            // keyed by a row element name are passed on, in GrandTotalValues order.
            var rowNames = RowElements.Select(item => item.Name);

            var gtLeftList = GrandTotalValues.Where(kv => rowNames.Contains(kv.Key)).ToList();

            return BuildGrandLeftTable(gtLeftList, RowElements);
        }

        protected override List<DocumentFormat.OpenXml.Wordprocessing.TableRow> GetRightGrandTotal()
        {

            // convert columnElements, valueElements and separatorElements to a list
            var pivotTableElements = new List<Element>(ColumnElements);
            // Elements and grand-total entries are both gathered as column, then value, then
            // separator groups, so BuildGrandRightTable receives the two lists in the same group
            // order.
            pivotTableElements.AddRange(ValueElements);
            pivotTableElements.AddRange(Separators);

            var columnNames = ColumnElements.Select(item => item.Name);
            var valueNames = ValueElements.Select(item => item.Name);
            var separatorNames = Separators.Select(item => item.Name);

            var gtList = GrandTotalValues.Where(kv => columnNames.Contains(kv.Key)).ToList();
            var vgtList = GrandTotalValues.Where(kv => valueNames.Contains(kv.Key)).ToList();
            var sgtList = GrandTotalValues.Where(kv => separatorNames.Contains(kv.Key)).ToList();
            gtList.AddRange(vgtList);
            gtList.AddRange(sgtList);

            return BuildGrandRightTable(gtList, pivotTableElements);
        }



        #endregion

        #region Private methods

        /// <summary>
        /// Split whole created pivot-table from QueryResult data to the multi table part with each table have fixed number of columns.<br />
        /// _totalColumnLimit: number of column fixed in this progress will be: [Limit Prop] -> [Limit Report AppSetting] -> [MaxColumnPerPage]
        /// </summary>
        /// <param name="records"></param>
        private void BuildPivotTableStructure(List<IDictionary<string, object>> records)
        {
            var desiredColumns = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            // When ExportSetting.PivotColumnLimit is 0, MaxColumnPerPage is used. Otherwise a
            // non-zero columns-per-page value from the report properties is capped by that
            // setting: desired 8 with a setting of 10 gives 8, and desired 0 with a setting of 10
            // gives 10.
            _totalColumnLimit = ExportSetting.PivotColumnLimit != 0
                                    ? (desiredColumns != 0
                                           ? Math.Min(desiredColumns, ExportSetting.PivotColumnLimit)
                                           : ExportSetting.PivotColumnLimit)
                                    : MaxColumnPerPage;

            // The limit counts columns, and each column holds one cell per value element, so 3
            // value elements with a limit of 8 give 24 cells per page.
            _totalColumnValueCount = ValueElements.Count * _totalColumnLimit;

            _leftBodyItems = ExportHelper.GetPivotRowCells(records, RowElements, ValueElements, FieldsMapping, SubTotalMapping, RowExpanders);
            /// get left header
            _leftHeaderRows = ExportHelper.GetPivotRowHeaders(ColumnElements, RowElements);
            /// get right header
            _rightHeaderRows  = ExportHelper.GetPivotColumnHeaders(records, ColumnElements, ValueElements, FieldsMapping);
            _rightBodyItems = ExportHelper.GetPivotValueCells(records, ColumnElements, RowElements, ValueElements, FieldsMapping, SubTotalMapping);

            _sideTotalItems = ExportHelper.GetPivotSideTotalColumns(records, ColumnElements, RowElements, ValueElements, FieldsMapping, AddSideTotal, SideTotalMapping, SubTotalMapping);

            // Decided from the full column headers and the per-page cell count; BuildTable may
            // override it when it draws the table unsplit.
            _isAddingSideTotal = ExportHelper.HaveSideOnTable(_rightHeaderRows, _totalColumnValueCount);
            SumList = new List<Tuple<string, dynamic>>();
        }

        private void DrawTableHeader(OpenXmlElement table, List<List<dynamic>> rightHeaderRows)
        {
            // Passing isHeaderRow makes DrawTableRow apply WordBuilderHelper.ApplyTableRowHeader
            // to every header row.
            DrawData(table, rightHeaderRows, _leftHeaderRows, isHeaderRow: true);
        }

        private void DrawTableBody(OpenXmlElement table, List<List<dynamic>> rightBodyRows)
        {
            DrawData(table, rightBodyRows, _leftBodyItems);
        }

        private void DrawData(OpenXmlElement container, List<List<dynamic>> rightRows, List<List<dynamic>> leftRows, bool isHeaderRow = false)
        {
            // columnIndex indexes rows here: left row i is joined with right row i, so rightRows
            // needs at least as many rows as leftRows.
            var columnIndex = 0;
            foreach (var left in leftRows)
            {
                var data = DrawTableRow(left, isHeaderRow);
                rightRows[columnIndex++].ForEach(v =>
                {
                    // Filling before and after each cell inserts continuation cells for vertical
                    // merges from earlier rows that sit just before or just after this cell's
                    // columns.
                    FillRowSpanCells(data);
                    data.Append(DrawTableCell(v));
                    FillRowSpanCells(data);
                });
                container.Append(data);
                // Advanced after each appended row, so cells drawn later register their row spans,
                // and match existing ones, against the correct row.
                _nextRowIndex += 1;
            }
        }

        private OpenXmlElement DrawTableRow(List<dynamic> datas, bool isHeaderRow = false)
        {
            // Each row starts at column 0, and the left cells are drawn first, so right-block
            // cells continue from the column where the left cells end.
            _nextColumnIndex = 0;
            var row = new TableRow();

            if (isHeaderRow)
            {
                WordBuilderHelper.ApplyTableRowHeader(row);
            }

            datas.ForEach(data =>
            {
                FillRowSpanCells(row);
                row.Append(DrawTableCell(data));
                FillRowSpanCells(row);
            });

            ApplyRowProperties(row);

            return row;
        }

        private OpenXmlElement DrawTableCell(dynamic data)
        {
            // Once 63 grid columns are used in this row, no further cell is produced.
            if (_nextColumnIndex >= MaxWordTableColumns)
            {
                return null;
            }

            // The style is looked up by comparing StyleDefinitions entries with the dynamic cell
            // data; when nothing matches, currentStyle is null and no formatted value is passed
            // on.
            var currentStyle = StyleDefinitions.FirstOrDefault(x => x == data);

            var tableCell = new TableCell();
            // Cells whose colName is the grand-total string get header cell and paragraph styles
            // and show their style value text; all other cells go through
            // WordBuilderHelper.DrawDataCell.
            if (data.colName != Constants.GrandTotalString)
            {
                // Apply value with pattern (if configured)
                dynamic result = currentStyle != null ? ExportHelper.GetExportValue(currentStyle.Name, data.value, PercentageFields, isApplyPercentage: true) : null;
                var hasNoFixedWidthColumn = !ColumnElements.Any(x => x.Value == ReportConstants.WidthfixedColumnValue);

                // Alternation uses an even column index and an even row index counted from the
                // first row after the left header rows; with 2 header rows, row index 2 counts as
                // even.
                WordBuilderHelper.DrawDataCell(tableCell,
                                               data.Data?.GetStyleValue(),
                                               data.value,
                                               currentStyle,
                                               result,
                                               FieldsMapping,
                                               SubReportElements,
                                               ExportSetting,
                                               SubReportLevel,
                                               new Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, List<OpenXmlElement>>(BuildSubreport),
                                               AlternatingColumn,
                                               AlternatingRow,
                                               _nextColumnIndex % 2 == 0,
                                               (_nextRowIndex - _leftHeaderRows.Count) % 2 == 0,
                                               Package,
                                               ExportSetting.MasterReportId.Value,
                                               ExportData.Definition.ReportPartId.Value,
                                               logCacheCustomUrl,
                                               hasNoFixedWidthColumn,
                                               data.sortCol == ReportConstants.PIVOT_ROW_EXPANDERS,
                                               alternativeBackgroundColor: AlternativeBackgroundColor);
            }
            else
            {
                WordBuilderHelper.ApplyTableCellProperties(tableCell, currentStyle.TableCellPropertiesHeader);

                var paragraph = new Paragraph();
                WordBuilderHelper.ApplyParagraphProperties(paragraph, currentStyle.ParagraphStyleIdHeader);

                var run = new Run();
                WordBuilderHelper.ApplyStyleToSubTotal(run);
                run.Append(new Text(data.Data.GetStyleValue()));

                paragraph.Append(run);

                tableCell.Append(paragraph);
            }

            // Apply subtotal style
            if (data.sortCol == null
                || data.sortCol == ReportConstants.PIVOT_ROW_EXPANDERS
                || !string.IsNullOrEmpty(data.Data.GetStyleValue()))
            {
                // Cells with no sort column, row-expander cells and cells carrying a style value
                // get the subtotal style on the first run of their first paragraph, when that run
                // exists.
                var firstRun = tableCell.GetFirstChild<Paragraph>().GetFirstChild<Run>();
                if (firstRun != null)
                {
                    WordBuilderHelper.ApplyStyleToSubTotal(firstRun);
                }
            }

            var currentTableCellProp = tableCell.GetFirstChild<TableCellProperties>() ?? new TableCellProperties();

            // MERGE COLUMN
            if (data.colSpan > 1)
            {
                // The span is clamped to the columns left before the cap: at column 60 with
                // colSpan 5, the span becomes 3.
                var gridSpanValue = _nextColumnIndex + data.colSpan > MaxWordTableColumns
                                        ? MaxWordTableColumns - _nextColumnIndex
                                        : data.colSpan;
                currentTableCellProp.Append(new GridSpan {Val = gridSpanValue});
            }

            // MERGE ROW
            if (data.rowSpan > 1)
            {
                // The first cell of a vertical merge restarts it; the rows below get Continue
                // cells from FillRowSpanCells.
                currentTableCellProp.VerticalMerge = new VerticalMerge() { Val = MergedCellValues.Restart };
            }

            // Registering the cell lets FillRowSpanCells find it in later rows by its start column
            // and last covered row.
            ExportHelper.AddRowSpanCell(_rowSpanCells, _nextColumnIndex, _nextRowIndex, data);

            // The column index advances by the full colSpan rather than the clamped span, so any
            // later cell in the row lands at or past 63 and is skipped.
            _nextColumnIndex = (int) (_nextColumnIndex + data.colSpan);

            return tableCell;
        }

        private void FillRowSpanCells(OpenXmlElement row)
        {
            // Loops because several merged cells can sit side by side; it stops at the first
            // column with no active merge or at the 63-column cap.
            while (_nextColumnIndex < MaxWordTableColumns)
            {
                var rowSpanCell = _rowSpanCells.FirstOrDefault(IsRowSpanCellAtCurrentPosition);
                if (rowSpanCell == null)
                {
                    return;
                }

                // Clamped the same way as in DrawTableCell, so the continuation cell spans the
                // same grid columns as the cell that started the merge.
                var gridSpanValue = _nextColumnIndex + rowSpanCell.ColSpan > MaxWordTableColumns
                                        ? MaxWordTableColumns - _nextColumnIndex
                                        : rowSpanCell.ColSpan;
                var tableCell = new TableCell();
                var tableCellProp = new TableCellProperties(new GridSpan {Val = gridSpanValue},
                                                            new VerticalMerge
                                                                {Val = MergedCellValues.Continue});
                tableCell.Append(tableCellProp);
                // A Word table cell must contain at least one paragraph, so an empty one is added.
                tableCell.Append(new Paragraph());
                row.Append(tableCell);

                _nextColumnIndex = (int) (_nextColumnIndex + rowSpanCell.ColSpan);
            }
        }

        private bool IsRowSpanCellAtCurrentPosition(dynamic rowSpanCell)
        {
            // A registered cell matches only at its exact start column, and only while the current
            // row has not passed its last covered row.
            return rowSpanCell.ColumnIndex == _nextColumnIndex && rowSpanCell.LastRowIndex >= _nextRowIndex;
        }

        private void ApplyRowProperties(TableRow row)
        {
            // Every row, header or body, gets the same shared TableRowProperties.
            WordBuilderHelper.ApplyTableRowProperties(row, TableRowProperties);
        }

        #endregion
    }
}
