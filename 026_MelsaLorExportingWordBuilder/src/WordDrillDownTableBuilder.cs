/*
 * Renders a drill-down report grid into Open XML Word tables. BuildTable first calls
 * EvaluateColumnExport, which fills the field lists, alias list and column-paging state that every
 * header and body builder reads, so none of them may run before it. The records are grouped into
 * value rows, and those rows become body rows either once over all columns or once per page of
 * value columns. In paged mode each pass emits its own header, body and a trailing page break.
 * Grand-total rows are split so that row and value elements go to the left and separators go to
 * the right.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Utility;

namespace MelsaLor.Exporting.Word.Builder
{
    public class WordDrillDownTableBuilder : BaseWordGridBuilder
    {

        /// <summary>
        /// Filled by EvaluateColumnExport; its count is the number of leading aliases treated as
        /// grouping columns, so value columns start at this offset.
        /// </summary>
        private List<ReportField> GroupingFields { get; set; }

        private List<ReportField> CalculatedFields { get; set; }

        private List<ReportField> SeparatedFields { get; set; }

        /// <summary>
        /// Column header texts, also used as style names and record keys; a column index anywhere
        /// in this class is an index into this list.
        /// </summary>
        private List<string> AllTableFieldNameAlias { get; set; }

        /// <summary>
        /// Column count drawn in single-table mode; columns past it are not drawn. Only set when
        /// the page-break setting is empty.
        /// </summary>
        private int TotalColumn { get; set; }

        /// <summary>
        /// Number of value-column passes in paged mode, one table each.
        /// </summary>
        private int TotalRunTime { get; set; }

        /// <summary>
        /// Value columns per pass in paged mode, already capped by ConvertColumnPerPage.
        /// </summary>
        private int ExportColumnPerPage { get; set; }

        /// <summary>
        /// Chooses between one table over TotalColumn columns and TotalRunTime tables over slices
        /// of value columns.
        /// </summary>
        private bool IsBreakPage { get; set; }

        /// <summary>
        /// The left block spans row elements followed by value elements, and TotalGrandColumn is
        /// set to that combined count. Totals are matched by key to element names, with row totals
        /// placed ahead of value totals so their order follows the columns.
        /// </summary>
        protected override List<TableRow> GetLeftGrandTotal()
        {
            var listElements = new List<Element>(RowElements);
            listElements.AddRange(ValueElements);
            TotalGrandColumn = listElements.Count;
            var rowNames = RowElements.Select(x => x.Name);
            var leftGrandTotal = GrandTotalValues.Where(x => rowNames.Contains(x.Key)).ToList();
            var valueNames = ValueElements.Select(x => x.Name);
            var valueGrandTotal = GrandTotalValues.Where(x => valueNames.Contains(x.Key)).ToList();
            leftGrandTotal.AddRange(valueGrandTotal);

            return BuildGrandLeftTable(leftGrandTotal, listElements);
        }

        /// <summary>
        /// Only totals keyed by a separator name go to the right block, in the order
        /// GrandTotalValues holds them.
        /// </summary>
        protected override List<TableRow> GetRightGrandTotal()
        {
            var separatorNames = Separators.Select(x => x.Name);
            var rightGrandTotal = GrandTotalValues.Where(x => separatorNames.Contains(x.Key)).ToList();

            return BuildGrandRightTable(rightGrandTotal, Separators);
        }

        /// <summary>
        /// One table over every column, or, when the value columns are split across pages, one
        /// table per page of them, each followed by a page break; a sub-report's table heads its
        /// columns with every row and value element.
        /// </summary>
        protected override List<OpenXmlElement> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            // Must run first, because DrawBody and the header builders read the lists and counts
            // it sets.
            EvaluateColumnExport(records);
            var rows = DrawBody(records);
            var result = new List<OpenXmlElement>();
            // In single-table mode the loop runs once and no page break is added; in paged mode
            // every table, the last one included, is followed by a break.
            var times = IsBreakPage ? TotalRunTime : 1;
            for (var time = 0; time < times; time++)
            {
                var table = new Table();
                WordBuilderHelper.ApplyTableProperties(table, TableStyleId);
                if (!isRemoveHeaderForExport)
                {
                    table.Append(SubReportLevel > 0 ? BuildHeaderRowSubReportTable(IsBreakPage ? time : -1)
                        : IsBreakPage ? BuildHeaderRowTable(time) : BuildHeaderRowTable());
                }
                // The same grouped rows are drawn again on each pass, and only the value-column
                // slice changes with time.
                table.Append(IsBreakPage ? DrawBody(rows, time) : DrawBody(rows));
                SetFixTableWidth(table);
                result.Add(table);
                if (IsBreakPage)
                {
                    result.Add(WordBuilderHelper.CreateBreakPage());
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the split-on-page-breaks property and picks the column layout. A non-empty
        /// collection turns on paged mode; an empty one gives a single table.
        /// </summary>
        private void EvaluateColumnExport(List<IDictionary<string, object>> records)
        {
            GroupingFields = ReportPartGrid.GetGroupingFields(true, false);
            CalculatedFields = ReportPartGrid.GetCalculatedFields();
            SeparatedFields = Separators.Select(x => x.Field).ToList();
            AllTableFieldNameAlias = ExportHelper.GetAllTableFieldsNameAlias(GroupingFields, SeparatedFields, CalculatedFields);
            // The cast and key lookup sit outside the try, so a Properties object of another type
            // or a missing key throws here instead of falling back.
            var pageBreak = ((Dictionary<string, dynamic>)ReportPartGrid.Properties)[Constants.SplitOnPageBreaks];
            int count = 200;
            try
            {
                // Any failure to read Count, such as a value with no Count member, is caught and
                // leaves 200, which turns on paged mode.
                count = pageBreak.Count;
            }
            catch
            {
                count = 200;
            }
            if (count > 0)
            {
                ExportColumnPerPage = ConvertColumnPerPage(count);
                // Passes are counted over calculated fields only. For example, 7 calculated fields
                // at 3 per page give ceil(7/3) = 3 tables.
                TotalRunTime = (int)Math.Ceiling(((double)CalculatedFields.Count) / ExportColumnPerPage);
                IsBreakPage = true;
            }
            else
            {
                // Capped at PageConstant.MaxColumnPerPageCutOff, so in single-table mode the
                // aliases past that count get neither a header nor cells.
                TotalColumn = ConvertColumnPerPage(AllTableFieldNameAlias.Count);
                IsBreakPage = false;
            }

        }

        private List<OpenXmlElement> SplitTableByMultiplePage(List<TableRow> rows)
        {
            List<OpenXmlElement> elements = new List<OpenXmlElement>();
            int times = (int)Math.Ceiling(rows.Count/(double)PageConstant.MaxRowPerPage);
            for (int i = 0; i < times; i += PageConstant.TimeIncrement)
            {
                int start = PageConstant.MaxRowPerPage*i;
                int end = PageConstant.MaxRowPerPage * (i + PageConstant.TimeIncrement);
                if (end> rows.Count)
                {
                    end = rows.Count;
                }

                var table = new Table();
                table.Append(rows.GetRange(start, end-start));
                elements.Add(table);
            }
            return elements;
        }

        /// <summary>
        /// Gives one header cell per grouping field, taken from the first GroupingFields.Count
        /// aliases. Each style is looked up by alias name, and First throws if no definition has
        /// that name.
        /// </summary>
        private List<OpenXmlElement> BuildHeaderGroupingTable()
        {
            var tableCells = new List<OpenXmlElement>();

            for (var columnIndex = 0; columnIndex < GroupingFields.Count; columnIndex++)
            {
                //Text as value
                var allTableFieldAlias = AllTableFieldNameAlias[columnIndex];
                var style = StyleDefinitions.First(x => x.Name == allTableFieldAlias);

                //Create Table cell
                var tableCell = new TableCell();
                var paragraph = new Paragraph();

                WordBuilderHelper.ApplyParagraphProperties(paragraph, style.ParagraphStyleIdHeader);
                WordBuilderHelper.ApplyTableCellProperties(tableCell, style.TableCellPropertiesHeader);

                paragraph.Append(new Run(new Text(allTableFieldAlias)));
                tableCell.Append(paragraph);
                tableCells.Add(tableCell);
            }
            return tableCells;
        }

        /// <summary>
        /// The alias range is half-open [startColumn, endColumn), so the caller's clamping keeps
        /// the indexes inside AllTableFieldNameAlias.
        /// </summary>
        private List<OpenXmlElement> BuildHeaderValueTable(int startColumn, int endColumn)
        {
            var tableCells = new List<OpenXmlElement>();

            // Build value header
            for (var columnIndex = startColumn; columnIndex < endColumn; columnIndex++)
            {
                //Text as value
                var allTableFieldAlias = AllTableFieldNameAlias[columnIndex];
                var style = StyleDefinitions.First(x => x.Name == AllTableFieldNameAlias[columnIndex]);

                //Create Table cell

                var tableCell = new TableCell();
                var paragraph = new Paragraph();

                WordBuilderHelper.ApplyParagraphProperties(paragraph, style.ParagraphStyleIdHeader);
                WordBuilderHelper.ApplyTableCellProperties(tableCell, style.TableCellPropertiesHeader);

                paragraph.Append(new Run(new Text(allTableFieldAlias)));
                tableCell.Append(paragraph);
                tableCells.Add(tableCell);
            }
            return tableCells;
        }

        /// <summary>
        /// Builds the header for paged pass number time. The grouping columns repeat on every page,
        /// followed by that pass's slice of value columns.
        /// </summary>
        private OpenXmlElement BuildHeaderRowTable(int time)
        {
            var headerRow = WordBuilderHelper.CreateTableRow();

            WordBuilderHelper.ApplyTableRowProperties(headerRow, TableRowProperties);

            // TableHeader needs a properties element to sit in, so one is created if
            // ApplyTableRowProperties left none.
            if (headerRow.TableRowProperties == null)
                headerRow.TableRowProperties = new TableRowProperties();
            headerRow.TableRowProperties.Append(new TableHeader());

            // Example: with 2 grouping fields, 3 columns per page and 9 aliases, time 2 gives
            // start 8 and end 11, and end is clamped to 9, so only one value column is shown.
            var startColumn = GroupingFields.Count + ExportColumnPerPage * (time);
            var endColumn = GroupingFields.Count + ExportColumnPerPage * (time + 1);
            if (endColumn> AllTableFieldNameAlias.Count)
            {
                endColumn = AllTableFieldNameAlias.Count;
            }

            // The page cutoff limits the number of value columns in this pass, counted from
            // startColumn.
            if (endColumn - startColumn > PageConstant.MaxColumnPerPageCutOff)
            {
                endColumn = startColumn + PageConstant.MaxColumnPerPageCutOff;
            }

            List<OpenXmlElement> headerValueTable = BuildHeaderValueTable(startColumn, endColumn);
            List<OpenXmlElement> headerGroupingTable = BuildHeaderGroupingTable();
            // Grouping cells are appended before value cells, even though the value cells are
            // built first, so the header order matches the body rows.
            headerRow.Append(headerGroupingTable);
            headerRow.Append(headerValueTable);

            return headerRow;
        }

        /// <summary>
        /// Creates one row per data row holding only the grouping cells. DrawValueBody later
        /// appends value cells to these same TableRow objects.
        /// </summary>
        private List<TableRow> DrawGroupingBody(List<List<dynamic>> rows)
        {
            var bodyRows = new List<TableRow>();
            for (var i = 0; i < rows.Count; i += PageConstant.IntervalBody)
            {
                var row = rows[i];
                // A row counts as a summary row when any of its values casts to true, and such a
                // row is rendered through CreateCell's subtotal branch.
                var isSummaryRow = row.Any(x => (bool)x);
                var bodyRow = WordBuilderHelper.CreateTableRow();
                WordBuilderHelper.ApplyTableRowProperties(bodyRow, TableRowProperties);
                //Text Value
                for (var columnIndex = 0; columnIndex < GroupingFields.Count; columnIndex += PageConstant.IntervalBody)
                {
                    // Missing or null values become empty strings, so a short row still gets a
                    // cell for every grouping column.
                    var value = row.ElementAtOrDefault(columnIndex) ?? string.Empty;
                    var record = ToRecord(rows.ElementAtOrDefault(i));

                    var cell = CreateCell(i, columnIndex, value, record, isSummaryRow);
                    bodyRow.Append(cell);
                }
                bodyRows.Add(bodyRow);
            }
            return bodyRows;
        }

        /// <summary>
        /// Adds value cells to the rows that already exist, working by position, so tableRows must
        /// come from DrawGroupingBody over the same rows list.
        /// </summary>
        private List<TableRow> DrawValueBody(int startColumn, int endColumn, List<List<dynamic>> rows, List<TableRow> tableRows)
        {
            for (var i = 0; i < rows.Count; i += PageConstant.IntervalBody)
            {
                var bodyRow = tableRows[i];
                var row = rows[i];
                var isSummaryRow = row.Any(x => (bool)x);
                for (var columnIndex = startColumn; columnIndex < endColumn; columnIndex += PageConstant.IntervalBody)
                {
                    var value = row.ElementAtOrDefault(columnIndex) ?? string.Empty;
                    var record = ToRecord(rows.ElementAtOrDefault(i));

                    var tableCell = CreateCell(i, columnIndex, value, record, isSummaryRow);
                    bodyRow.Append(tableCell);
                }
            }
            return tableRows;
        }

        /// <summary>
        /// Uses the same slice arithmetic as BuildHeaderRowTable(int), so the header and body of
        /// each pass cover the same columns; change both together.
        /// </summary>
        private List<TableRow> DrawBody(List<List<dynamic>> rows, int time)
        {
            var startColumn = GroupingFields.Count + ExportColumnPerPage * (time);
            var endColumn = GroupingFields.Count + ExportColumnPerPage * (time + 1);
            if (endColumn > AllTableFieldNameAlias.Count)
            {
                endColumn = AllTableFieldNameAlias.Count;
            }

            if (endColumn - startColumn > PageConstant.MaxColumnPerPageCutOff)
            {
                endColumn = startColumn + PageConstant.MaxColumnPerPageCutOff;
            }

            // The grouping cells have to come first because DrawValueBody only appends to the rows
            // built here.
            var bodyRowGroupings= DrawGroupingBody(rows);
            var bodyRows = DrawValueBody(startColumn, endColumn, rows, bodyRowGroupings);
            return bodyRows;
        }

        /// <summary>
        /// With time -1 the header covers every row element and every value element. Otherwise it
        /// takes the time-th slice of ValueElements, indexed from zero with no grouping offset
        /// because it slices ValueElements directly.
        /// </summary>
        private OpenXmlElement BuildHeaderRowSubReportTable(int time = -1)
        {
            var headerRow = new TableRow();
            WordBuilderHelper.ApplyTableRowProperties(headerRow, TableRowProperties);

            WordBuilderHelper.ApplyTableRowHeader(headerRow);
            if (headerRow.TableRowProperties == null)
                headerRow.TableRowProperties = new TableRowProperties();
            var headerElement = headerRow.TableRowProperties.AppendChild(new TableHeader());

            // Holds the header entries; a null entry gets header styling and any other entry gets
            // data styling.
            var kaLst = ExportHelper.GetColumnGroupRow(RowElements);

            //subreport time = -1
            if (time == -1)
            {
                kaLst = kaLst.Concat(ExportHelper.GetColumnGroupRow(ValueElements)).ToList();
            }
            else
            {
                // Example: 3 per page, time 1 and 4 value elements give start 3 and end 6, clamped
                // to 4, so GetRange takes one element.
                var startColumn = ExportColumnPerPage * (time);
                var endColumn = ExportColumnPerPage* (time + 1);
                endColumn = endColumn > ValueElements.Count ? ValueElements.Count : endColumn;
                kaLst = kaLst.Concat(ExportHelper.GetColumnGroupRow(ValueElements.GetRange(startColumn, endColumn-startColumn))).ToList();
            }
            
            //Text As value
            var headerStyleDefinition = StyleDefinitions.FirstOrDefault(x => x.Name != string.Empty);
            // Every cell uses the first style definition with a non-empty name and gets a grid
            // span of 1.
            foreach (var text in kaLst)
            {
                var paragraph = new Paragraph();
                var tableCell = new TableCell();
                WordBuilderHelper.ApplyParagraphProperties(paragraph, text == null ? headerStyleDefinition.ParagraphStyleIdHeader : headerStyleDefinition.ParagraphStyleIdData);
                WordBuilderHelper.ApplyTableCellProperties(tableCell, text == null ? headerStyleDefinition.TableCellPropertiesHeader : headerStyleDefinition.TableCellPropertiesData);
                tableCell.TableCellProperties.Append(new GridSpan() { Val = 1 });

                // Entries that are not strings are shown through ToString.
                var displayText = text as string;
                if (displayText == null && text != null)
                {
                    displayText = text.ToString();
                }

                paragraph.AppendChild(new Run(new Text(displayText)));
                tableCell.AppendChild(paragraph);
                headerRow.Append(tableCell);
            }

            return headerRow;
        }

        /// <summary>
        /// Header for single-table mode, covering aliases 0 through TotalColumn-1, which is the
        /// same range that DrawBody(rows) fills.
        /// </summary>
        private OpenXmlElement BuildHeaderRowTable()
        {
            var headerRow = new TableRow();
            WordBuilderHelper.ApplyTableRowProperties(headerRow, TableRowProperties);

            WordBuilderHelper.ApplyTableRowHeader(headerRow);
            if (headerRow.TableRowProperties == null)
                headerRow.TableRowProperties = new TableRowProperties();
            var headerElement = headerRow.TableRowProperties.AppendChild(new TableHeader());

            // Each alias is also a style name, so a column with no matching StyleDefinitions entry
            // makes First throw.
            for (var columnIndex = 0; columnIndex < TotalColumn; columnIndex++)
            {
                //Text as value
                var allTableFieldAlias = AllTableFieldNameAlias[columnIndex];
                var style = StyleDefinitions.First(x => x.Name == allTableFieldAlias);

                //Create Table cell
                //compare name: because style name = field name
                var tableCell = new TableCell();
                var paragraph = new Paragraph();

                WordBuilderHelper.ApplyParagraphProperties(paragraph, style.ParagraphStyleIdHeader);
                WordBuilderHelper.ApplyTableCellProperties(tableCell, style.TableCellPropertiesHeader);

                paragraph.Append(new Run(new Text(allTableFieldAlias)));
                tableCell.Append(paragraph);
                headerRow.Append(tableCell);
            }

            return headerRow;
        }
  
        #region Body

        /// <summary>
        /// Turns flat records into the nested row lists that the body drawers consume. Records are
        /// grouped by the mapped names of the grouping fields that are not separated, and the
        /// calculated-field aliases become the value columns.
        /// </summary>
        private List<List<dynamic>> DrawBody(List<IDictionary<string, dynamic>> records)
        {
            // Gets all columns
            var columns = CalculatedFields.Select(x => x.FieldNameAlias).ToList();
            var separatedColumns = ExportHelper.GetGroupingWithoutSeparatedFieldsNameAlias(GroupingFields, SeparatedFields);
            var columnNames = ExportHelper.GetColumnNames(FieldsMapping, separatedColumns);

            // Group dataset to display on table            
            var groupsResult = records.GroupByMany(columnNames);

            // The last separator is passed only when there is more than one separator; otherwise
            // an empty Element is passed.
            var separatedColumn = Separators.Count > 1 ? Separators.Last() : new Element();
            var rows = ExportHelper.BuildRows(groupsResult, separatedColumns, columns, false, 0, FieldsMapping,
                SubTotalMapping, separatedColumn);
            return rows;
        }

        #endregion

        #region DrawBody

        private List<TableRow> DrawBody(List<List<dynamic>> rows)
        {
            var tableRows = new List<TableRow>();
            // Single-table body: each row gets cells for columns 0 through TotalColumn-1, and
            // missing values become empty strings.
            for (var i = 0; i < rows.Count; i += PageConstant.IntervalBody)
            {
                var row = rows[i];
                var isSummaryRow = row.Any(x => (bool)x);
                var bodyRow = WordBuilderHelper.CreateTableRow();
                WordBuilderHelper.ApplyTableRowProperties(bodyRow, TableRowProperties);
                //Text Value
                for (var columnIndex = 0; columnIndex < TotalColumn; columnIndex += PageConstant.IntervalBody)
                {
                    var value = row.ElementAtOrDefault(columnIndex) ?? string.Empty;
                    var record = ToRecord(rows.ElementAtOrDefault(i));
                    
                    var cell = CreateCell(i, columnIndex, value, record, isSummaryRow);
                    bodyRow.Append(cell);

                }
                tableRows.Add(bodyRow);
            }
            return tableRows;
        }

        /// <summary>
        /// Style, value lookup and alternating colouring all depend on columnIndex being an index
        /// into AllTableFieldNameAlias.
        /// </summary>
        /// <summary>
        /// A built row as a record: its values under the table's field aliases, in column order.
        /// </summary>
        private IDictionary<string, dynamic> ToRecord(List<dynamic> row)
        {
            // Pairs aliases with values by position; Zip stops at the shorter of the two. With a
            // repeated alias the first value is kept, so aliases [A, B, A] and row [1, 2, 3] give
            // {A: 1, B: 2}.
            return row == null ? null : AllTableFieldNameAlias.Zip(row, (alias, value) => new { alias, value })
                .GroupBy(x => x.alias).ToDictionary(x => x.Key, x => x.First().value);
        }

        /// <summary>
        /// The style comes from the alias at columnIndex. Alternation uses one-based parity, so
        /// column 0 and row 0 both count as odd.
        /// </summary>
        private TableCell CreateCell(int rowIndex, int columnIndex, string columnValue, IDictionary<string, dynamic> record, bool isSubTotal)
        {
            var style = StyleDefinitions.First(x => x.Name == AllTableFieldNameAlias[columnIndex]);
            var cell = new TableCell();
            var columnFieldValue = ExportHelper.GetRecordValue(style.Name, record, PercentageFields);
            // Ordinary cells go through FormatDataHandler, which receives BuildSubreport as a
            // callback together with the report ids, so a cell can hold a nested sub-report.
            if (isSubTotal == false)
            {
                WordBuilderHelper.FormatDataHandler(cell, columnValue, record, style, columnFieldValue, FieldsMapping, SubReportElements, ExportSetting, SubReportLevel,
                    new Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, dynamic>, dynamic, int?, string, string, int, List<OpenXmlElement>>(BuildSubreport),
                    AlternatingColumn, AlternatingRow, ExportHelper.IsOddNumber((columnIndex + 1)), ExportHelper.IsOddNumber((rowIndex + 1)),
                    Package, ExportSetting.MasterReportId.Value, ExportData.Definition.ReportPartId.Value, logCacheCustomUrl, AlternativeBackgroundColor);
            }
            else
            {
                // Subtotal cells get plain data formatting with the field style and alternating
                // background, and their run is then styled as a subtotal.
                WordBuilderHelper.ApplyTableCellProperties(cell, style.TableCellPropertiesData);
                WordBuilderHelper.SetAlternatingBackground(cell, AlternatingColumn, AlternatingRow, ExportHelper.IsOddNumber((columnIndex + 1)), ExportHelper.IsOddNumber((rowIndex + 1)), AlternativeBackgroundColor);
                var paragraph = new Paragraph();
                WordBuilderHelper.ApplyParagraphProperties(paragraph, style.ParagraphStyleIdData);
                var formattedColumnValue = ExportHelper.FormatData(columnValue, style.FieldStyle);

                var run = new Run();
                run.Append(new Text(formattedColumnValue));
                WordBuilderHelper.ApplyStyleToSubTotal(run);
                paragraph.Append(run);
                cell.Append(paragraph);
            }

            return cell;
        }

        #endregion

        /// <summary>
        /// Caps a column count at PageConstant.MaxColumnPerPageCutOff; any smaller count passes
        /// through unchanged.
        /// </summary>
        private int ConvertColumnPerPage(int totalField)
        {
            return Math.Min(totalField, PageConstant.MaxColumnPerPageCutOff);  //LIMIT SIZE
        }

        public WordDrillDownTableBuilder()
        {
        }
    }
}
