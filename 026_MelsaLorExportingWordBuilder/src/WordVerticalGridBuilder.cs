/*
 * Exports a report grid to Word as Open XML tables, splitting the columns into vertical slices.
 * BuildTable decides the slices and, when slicing is configured, adds a page break after each one.
 * For each slice, BuildSliceTable writes an optional group header row and column header row, then
 * one row per record and an optional subtotal row. TotalRow is instance state shared by every
 * slice. When it reaches WordConstants.MaximumRowNumberReturn, the current table is closed and a
 * new one begun. ColumnElements and StyleDefinitions are read by the same absolute column index,
 * so they must line up.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// The private members below are set at the start of BuildTable and read by the row builders,
    /// so those builders only work after BuildTable has set them.
    /// </summary>
    public class WordVerticalGridBuilder : BaseWordGridBuilder
    {
        private bool _hasColumnGroup;

        /// <summary>
        /// Running count of rows written across all slices and split tables. It is compared for
        /// equality with WordConstants.MaximumRowNumberReturn to decide when to start a new table.
        /// </summary>
        private int TotalRow { get; set; }

        /// <summary>
        /// Maximum columns per slice. A configured value of 0 is replaced by ColumnsCount, so one
        /// slice holds every column.
        /// </summary>
        private int ExportColumnsPerPage { get; set; }

        private int ColumnsCount { get; set; }

        public WordVerticalGridBuilder()
        {
        }

        /// <summary>
        /// Build the table
        /// </summary>
        /// <returns></returns>
        protected override List<OpenXmlElement> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            ColumnsCount = ColumnElements.Count;
            // Starts at 50 rather than zero and is not reset between slices, so each later slice
            // keeps counting from where the previous one stopped.
            TotalRow = 50;
            var openXmlElements = new List<OpenXmlElement>();
            ExportColumnsPerPage = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            _hasColumnGroup = ExportHelper.HasColumnGroup(ColumnElements);

            // Zero columns per page means no slicing: one slice holds all columns and no page
            // break is added.
            if (ExportColumnsPerPage == 0)
            {
                ExportColumnsPerPage = ColumnsCount;
                BuildSliceTable(records, openXmlElements, 0, isRemoveHeaderForExport);
            }
            else
            {
                // Rounded up so a partial last slice is kept. For example, 7 columns with 3 per
                // page gives ceil(7/3)=3 slices starting at columns 0, 3 and 6, and the last slice
                // holds one column.
                var numberSlices = Math.Ceiling((double)ColumnsCount * 1 / ExportColumnsPerPage);
                for (var i = 0; i < numberSlices; i = i + 1)
                {
                    var numberOfColumns = i * ExportColumnsPerPage;
                    BuildSliceTable(records, openXmlElements, numberOfColumns, isRemoveHeaderForExport);
                    // A page break follows every slice, including the last.
                    openXmlElements.Add(WordBuilderHelper.CreateBreakPage());
                }
            }

            // Runs after all slices so it also covers the extra tables created when a slice is
            // split at the row limit.
            foreach (var table in openXmlElements.OfType<Table>())
            {
                SetFixTableWidth(table);
            }

            return openXmlElements;
        }

        private void BuildGroupHeader(Table table, int numberOfColumns)
        {
            if (!_hasColumnGroup)
            {
                return;
            }
            var tableRow = WordBuilderHelper.CreateTableRow();
            WordBuilderHelper.ApplyTableRowProperties(tableRow, TableRowProperties);
            WordBuilderHelper.ApplyTableRowHeader(tableRow);

            // Clamp the slice end to the column count. With 7 columns, 3 per page and a slice
            // starting at 6, endIndex 9 becomes 7, and GetRange takes one column.
            var endIndex = numberOfColumns + ExportColumnsPerPage;
            if (endIndex > ColumnsCount)
            {
                endIndex = ColumnsCount;
            }
            var columnElementOfTable = ColumnElements.GetRange(numberOfColumns, endIndex - numberOfColumns);

            var resultMerged = ExportHelper.GetColumnGroupRow(columnElementOfTable);
            // Group header cells all use the style definition whose Name is empty, not the
            // per-column definitions used by the column header row.
            var styleDefinition = StyleDefinitions.FirstOrDefault(x => x.Name == string.Empty);
            
            foreach (var value in resultMerged)
            {
                var tableCell = new TableCell();

                var paragraph = new Paragraph();

                // A list value is joined by GetGridGroupColumn and anything else is converted by
                // GetValueAsString. An empty result leaves the paragraph without a run.
                var text = value is List<object> ? ExportHelper.GetGridGroupColumn((List<object>)value) : ExportHelper.GetValueAsString(value);
                if (text.ToString().Length > 0)
                    paragraph.AppendChild(WordBuilderHelper.CreateRunWithText(text.ToString()));
                // Cloned because an Open XML element can have only one parent, so the style's own
                // instance cannot be appended to many cells.
                tableCell.TableCellProperties = (TableCellProperties)styleDefinition.TableCellPropertiesHeader.Clone();

                // Each entry from GetColumnGroupRow is one column's group label, so each cell
                // spans one column and the group row covers the slice's column count.
                tableCell.TableCellProperties.Append(
                    new GridSpan() {Val = 1}); 

                paragraph.ParagraphProperties = new ParagraphProperties
                {
                    ParagraphStyleId = new ParagraphStyleId()
                    {
                        Val = styleDefinition.ParagraphStyleIdHeader
                    }
                };

                tableCell.AppendChild(paragraph);
                tableRow.AppendChild(tableCell);
            }
            table.AppendChild(tableRow);
            // Header rows count toward the row limit just like data rows.
            TotalRow = TotalRow + 1;
        }

        private void BuildHeaderTableRow(OpenXmlElement table, int numberOfColumns = 0)
        {
            // Create a new table row element and apply table row properties
            TableRow tableRow = WordBuilderHelper.CreateTableRow();
            WordBuilderHelper.ApplyTableRowProperties(tableRow, TableRowProperties);
            WordBuilderHelper.ApplyTableRowHeader(tableRow);

            // Create a new table cell element and apply table cell properties
            for (int index = numberOfColumns; index < ColumnsCount && index - numberOfColumns <= ExportColumnsPerPage -1; index++)
            {
                // The enclosing loop covers at most ExportColumnsPerPage columns starting at
                // numberOfColumns and stops early at ColumnsCount. With 3 per page and a start of
                // 3, it visits indexes 3, 4 and 5.
                TableCell tableCell = new TableCell();
                Paragraph paragraph = new Paragraph();
                // Header text is the element's raw Name, not the FieldsMapping-resolved name used
                // to read record values.
                var run = WordBuilderHelper.CreateRunWithText(ColumnElements[index].Name);

                tableCell.TableCellProperties = (TableCellProperties)StyleDefinitions[index].TableCellPropertiesHeader.Clone();

                paragraph.ParagraphProperties = new ParagraphProperties
                {
                    ParagraphStyleId = new ParagraphStyleId()
                    {
                        Val = StyleDefinitions[index].ParagraphStyleIdHeader
                    }
                };

                // Append paragraph into tableCell
                paragraph.AppendChild(run);
                var tableCellProperties = tableRow.AppendChild(tableCell).AppendChild(paragraph);
            }

            // Append the table row to the table            
            var tableRowProperties = table.AppendChild(tableRow);
            TotalRow = TotalRow + 1;
        }

        /// <summary>
        /// Build table data
        /// </summary>
        /// <param name="records"></param>
        /// <param name="openXmlElements"></param>
        private void BuildSliceTable(List<IDictionary<string, object>> records, List<OpenXmlElement> openXmlElements, int numberOfColumns = 0, bool isRemoveHeaderForExport = false)
        {
            // Create a new table and apply default style
            Table table = new Table();
            WordBuilderHelper.ApplyTableProperties(table, TableStyleId);

            // When headers are removed, neither header row is written and TotalRow is not advanced
            // for them.
            if (!isRemoveHeaderForExport)
            {
                BuildGroupHeader(table, numberOfColumns);
                BuildHeaderTableRow(table, numberOfColumns);
            }
            // Names are resolved for every column, not just this slice, so columnNames[index]
            // matches the absolute index used below.
            var columnNames = ColumnElements.Select(x => GetColumnName(x)).ToList();

            // The starting value of alternatingRow is overwritten for each record before it is
            // read, so only alternatingColumn keeps the value chosen here.
            var alternatingRow = AlternatingRow ? 0 : 1;
            var alternatingColumn = AlternatingColumn ? 0 : 1;

            foreach (var record in records)
            {
                // alternatingRow toggles per cell and restarts at 0 for each record, while
                // alternatingColumn toggles once per record.
                alternatingRow = 0;

                // Split before writing the row. The full table goes to the output, followed by an
                // empty paragraph and a new styled table, and the count restarts at
                // MinimumRowNumberReturn. The new table gets no header rows.
                if (TotalRow == WordConstants.MaximumRowNumberReturn)
                {
                    TotalRow = WordConstants.MinimumRowNumberReturn;
                    openXmlElements.Add(table);

                    // Insert a paragraph after a table.
                    Paragraph footerParagraph = new Paragraph();
                    openXmlElements.Add(footerParagraph);
                    table = new Table();
                    WordBuilderHelper.ApplyTableProperties(table, TableStyleId);
                }

                // Create a new table row element and apply table row properties
                TableRow tableRow = WordBuilderHelper.CreateTableRow();
                // Row properties are cloned for each row for the same single-parent reason as the
                // header cell properties.
                TableRowProperties tableRowProperties1 = tableRow.AppendChild((TableRowProperties)TableRowProperties.Clone());

                for (var index = numberOfColumns; index < ColumnsCount && index - numberOfColumns <= ExportColumnsPerPage - 1; index++)
                {
                    // The display value is looked up by the mapped column name, while the
                    // percentage value is looked up by the style definition's Name.
                    var displayValue = ExportHelper.GetRecordValue(record, columnNames[index]);

                    TableCell tableCell = WordBuilderHelper.CreateTableCell();
                    var percentageValue = ExportHelper.GetRecordValue(StyleDefinitions[index].Name, record, PercentageFields);

                    // FormatDataHandler fills the cell, and BuildSubreport is passed as the
                    // callback for nested subreports. MasterReportId and ReportPartId are read
                    // with .Value, so both must have values.
                    WordBuilderHelper.FormatDataHandler(tableCell,
                        displayValue, record, StyleDefinitions[index], percentageValue, FieldsMapping,
                        SubReportElements, ExportSetting, SubReportLevel,
                        new Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, List<OpenXmlElement>>(BuildSubreport),
                        AlternatingColumn,
                        AlternatingRow, alternatingRow == 0, alternatingColumn == 0, Package,
                        ExportSetting.MasterReportId.Value, ExportData.Definition.ReportPartId.Value,
                        logCacheCustomUrl, AlternativeBackgroundColor);

                    tableRow.Append(tableCell);

                    alternatingRow = alternatingRow == 0 ? 1 : 0;
                }

                // Append the table row to the table            
                table.Append(tableRow);
                TotalRow = TotalRow + 1;

                alternatingColumn = alternatingColumn == 0 ? 1 : 0;
            }

            // The same split check runs once more after the last record. This replacement table
            // gets no table properties and receives the subtotal row below.
            if (TotalRow == WordConstants.MaximumRowNumberReturn)
            {
                TotalRow = WordConstants.MinimumRowNumberReturn;
                openXmlElements.Add(table);

                // Insert a paragraph after a table.
                Paragraph footerParagraph = new Paragraph();
                openXmlElements.Add(footerParagraph);
                table = new Table();
            }

            // The subtotal row is only built when a subtotal mapping exists.
            if (SubTotalMapping.Count > 0 && records.Count > 0)
            {
                var subTotalRow = WordBuilderHelper.CreateTableRow();
                WordBuilderHelper.ApplyTableRowProperties(subTotalRow, TableRowProperties);
                for (var index = numberOfColumns; index < ColumnsCount && index - numberOfColumns <= ExportColumnsPerPage - 1; index++)
                {
                    // The number format comes from the empty-named style definition for every
                    // column, while cell and paragraph styles are per column.
                    var style = StyleDefinitions.First(x => x.Name == string.Empty).FieldStyle;
                    // The subtotal is read from records[0], so it is only drawn when there is
                    // at least one record.
                    var subTotalValue = ExportHelper.GetSubTotalValue(ColumnElements[index].Name, records[0], SubTotalMapping, string.Empty);
                    var formatData = ExportHelper.FormatData(subTotalValue, style, null, false, false);

                    var subTotalTableCell = new TableCell();

                    WordBuilderHelper.ApplyTableCellProperties(subTotalTableCell, StyleDefinitions[index].TableCellPropertiesData);

                    var subTotalParagraph = new Paragraph();

                    WordBuilderHelper.ApplyParagraphProperties(subTotalParagraph, StyleDefinitions[index].ParagraphStyleIdData);

                    var subTotalRun = WordBuilderHelper.CreateRunWithText(formatData);
                    // Backgrounds use the alternation state left after the last data cell. It is
                    // not toggled here, so every subtotal cell shares it.
                    WordBuilderHelper.SetAlternatingBackground(subTotalTableCell, AlternatingColumn, AlternatingRow, alternatingRow == 0, alternatingColumn == 0, AlternativeBackgroundColor);
                    WordBuilderHelper.ApplyStyleToSubTotal(subTotalRun);
                    // Append paragraph into SubTotalTableCell

                    var subTotalrunProperties = subTotalParagraph.AppendChild(subTotalRun);
                    subTotalTableCell.AppendChild(subTotalParagraph);
                    var subTotalTableCellProperties = subTotalRow.AppendChild(subTotalTableCell);
                }
                var subTotalRows = table.AppendChild(subTotalRow);
            }

            // The slice's last table is added even when no rows were written to it after a split.
            openXmlElements.Add(table);
        }

        /// <summary>
        /// Build Left GrandTotal
        /// </summary>
        /// <returns></returns>
        protected override List<TableRow> GetLeftGrandTotal()
        {
            // Sets the base member TotalGrandColumn to the full column count. Only grand total
            // entries whose key equals a column's raw Name, not its mapped name, are kept.
            TotalGrandColumn = ColumnElements.Count;
            var columnNames = ColumnElements.Select(x => x.Name).ToList();

            var sanitizeGrandTotalValues = GrandTotalValues.Where(x => columnNames.Any(y => y == x.Key)).ToList();
            return BuildGrandLeftTable(sanitizeGrandTotalValues, ColumnElements);
        }

        /// <summary>
        /// Build right GrandTotal
        /// </summary>
        /// <returns></returns>
        protected override List<TableRow> GetRightGrandTotal()
        {
            // Right-side totals are filtered against separator names instead of columns.
            var separators = Separators.Select(x => x.Name).ToList();

            var sanitizeGrandTotalValues = GrandTotalValues.Where(x => separators.Any(y => y == x.Key)).ToList();
            return BuildGrandRightTable(sanitizeGrandTotalValues, Separators);
        }

        private string GetColumnName(Element x)
        {
            // Maps the element's name through FieldsMapping. The result keys the record lookups in
            // BuildSliceTable.
            return ExportHelper.GetColumnName(FieldsMapping, x.Name);
        }
    }
}
