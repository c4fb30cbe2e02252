/*
 * Builds Word tables for a grid laid out horizontally, where each row element becomes a table row
 * and each record becomes a column. BuildTable sets the shared state (row count, columns per page,
 * column-group data) and then asks CreateTable for one table per page of records, with a page
 * break after each paged table. CreateTable lays down the rows with their name cells and any
 * column-group cells first, then fills one data cell per record in every row, then an optional
 * subtotal column. Grand totals are produced only on the right side.
 */
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Logging;
using Newtonsoft.Json;

namespace MelsaLor.Exporting.Word.Builder
{
    public class WordHorizontalGridBuilder : BaseWordGridBuilder
    {
        /// <summary>
        /// Maximum number of record columns in one table; BuildTable sets it before any table is
        /// built, and CreateTable uses it to bound each page.
        /// </summary>
        private int ExportColumnsPerPage { get; set; }
        private int RowsCount { get; set; }
        /// <summary>
        /// Set in BuildTable and read by AddColumnGroupRowIfNeed, so BuildTable must run before any
        /// table is created.
        /// </summary>
        private bool _hasColumnGroup;
        private List<object> _columnGroupRow;

        public WordHorizontalGridBuilder()
        {
        }

        protected override List<OpenXmlElement> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            RowsCount = RowElements.Count;
            var result = new List<OpenXmlElement>();
            ExportColumnsPerPage = ExportHelper.GetExportColumnPerPage(
                ReportPartGrid.Properties);
            _hasColumnGroup = ExportHelper.HasColumnGroup(RowElements);
            _columnGroupRow = ExportHelper.GetColumnGroupRow(RowElements);
            // Zero means no paging: the record count becomes the limit so CreateTable's bound
            // takes every record, and no page break is added.
            if (ExportColumnsPerPage == 0)
            {
                ExportColumnsPerPage = records.Count;
                result.Add(CreateTable(records, isRemoveHeaderForExport: isRemoveHeaderForExport));
            }
            else
            {
                // Example: 25 records at 10 per page gives Math.Ceiling(2.5) = 3 tables starting
                // at records 0, 10 and 20, the last holding 5 columns; with no records the loop
                // does not run.
                for (var i = 0;
                    i < Math.Ceiling(records.Count*1.0/ExportColumnsPerPage);
                    i += 1)
                {
                    result.Add(CreateTable(records, i*ExportColumnsPerPage, isRemoveHeaderForExport: isRemoveHeaderForExport));
                    result.Add(WordBuilderHelper.CreateBreakPage());
                }
            }
            // OfType skips the page-break elements so that only tables get a fixed width.
            foreach (var table in result.OfType<Table>())
            {
                SetFixTableWidth(table);
            }

            return result;
        }

        /// <summary>
        /// Prepends one cell per column-group entry to consecutive rows, merging vertically over
        /// RowSpan rows: the first row gets a Restart cell and the following rows get empty
        /// Continue cells. Example: spans 2 and 1 fill rows 0 (Restart), 1 (Continue) and 2. The
        /// rows must already exist, so AppendRowNameElement runs first.
        /// </summary>
        private void AddColumnGroupRowIfNeed(List<TableRow> tableRows)
        {
            if (!_hasColumnGroup)
            {
                return;
            }
            var index = 0;
            var styleDefinition = StyleDefinitions.FirstOrDefault(x => x.Name == String.Empty);
            foreach (dynamic value in _columnGroupRow)
            {
                var cell = WordBuilderHelper.CreateTableCell();
                var paragraph = new Paragraph();
                var run = WordBuilderHelper.CreateRunWithText(value.Value);
                // The entry's Type picks header or data styling from the style definition whose
                // name is empty.
                WordBuilderHelper.ApplyTableCellProperties(cell,
                    value.Type == "Header" ? styleDefinition.TableCellPropertiesHeader : styleDefinition.TableCellPropertiesData);
                WordBuilderHelper.ApplyParagraphProperties(paragraph,
                    value.Type == "Header" ? styleDefinition.ParagraphStyleIdHeader : styleDefinition.ParagraphStyleIdData);
                
                if (value.RowSpan > 1)
                {
                    cell.TableCellProperties.VerticalMerge = new VerticalMerge {Val = MergedCellValues.Restart};
                }

                paragraph.AppendChild(run);
                cell.AppendChild(paragraph);
                // Inserting at position 0 places the group cell to the left of the row-name cell.
                tableRows[index].InsertAt(cell, 0);
                for (int i = 1; i < value.RowSpan; i++)
                {
                    var columnGroup = new TableCell();
                    columnGroup.TableCellProperties = new TableCellProperties(new VerticalMerge {Val = MergedCellValues.Continue});
                    columnGroup.Append(new Paragraph());
                    var row = tableRows[index + i];
                    row.InsertAt(columnGroup, 0);
                }
                // Skips the rows already covered by this entry's merge.
                index += value.RowSpan;
            }
        }

        /// <summary>
        /// Adds one row per row element, headed by a cell holding the element's name;
        /// StyleDefinitions is indexed by the same position as RowElements.
        /// </summary>
        private void AppendRowNameElement(List<TableRow> tableRows)
        {
            for (int i = 0; i < Math.Min(RowsCount, int.MaxValue); i++)
            {
                var tableRow = WordBuilderHelper.CreateTableRow();
                WordBuilderHelper.ApplyTableRowProperties(tableRow, TableRowProperties);
                var firstColCel = WordBuilderHelper.CreateTableCell();
                var paragraph = new Paragraph();
                var run = WordBuilderHelper.CreateRunWithText(RowElements[i].Name);
                WordBuilderHelper.ApplyTableCellProperties(firstColCel,StyleDefinitions[i].TableCellPropertiesHeader);
                WordBuilderHelper.ApplyParagraphProperties(paragraph, StyleDefinitions[i].ParagraphStyleIdHeader);
                paragraph.AppendChild(run);
                firstColCel.AppendChild(paragraph);
                tableRow.AppendChild(firstColCel);
                tableRows.Add(tableRow);
            }
        }

        private OpenXmlElement CreateTable(List<IDictionary<string, object>> records, int recordsSkip = 0, bool isRemoveHeaderForExport = false)
        {
            var table = WordBuilderHelper.CreateTable();
            WordBuilderHelper.ApplyTableProperties(table, TableStyleId);
            var tableRows = new List<TableRow>();
            if (!isRemoveHeaderForExport)
            {
                AppendRowNameElement(tableRows);
                AddColumnGroupRowIfNeed(tableRows);
            }
            else
            {
                // With the header removed the rows are still created empty, so the data loop can
                // address them by index.
                for (int i = 0; i < Math.Min(RowsCount, int.MaxValue); i++)
                {
                    var tableRow = WordBuilderHelper.CreateTableRow();
                    WordBuilderHelper.ApplyTableRowProperties(tableRow, TableRowProperties);
                    tableRows.Add(tableRow);
                }               
            }         
            // Maps each row element to the key used to read its value from a record, keeping the
            // RowElements order.
            var rowNames = RowElements.Select(x => ExportHelper. GetColumnName(FieldsMapping, x.Name)).ToList();
            var isAlternatingRow = true;
            var isAlternativeBackgroundColor = false;
            // Stops at the end of the records or after ExportColumnsPerPage columns; with
            // recordsSkip 20, 25 records and 10 per page, columns 20 to 24 are written.
            for (var i = recordsSkip; i < records.Count && i - recordsSkip < ExportColumnsPerPage; i++)
            {
                // Row parity restarts for every record, so each row keeps the same alternation in
                // every column, while the background flag flips once per record column.
                isAlternatingRow = true;
                for (var j = 0; j < RowsCount; j++)
                {
                    var value = ExportHelper.GetRecordValue(records[i], rowNames[j]);
                    var tableCell = new TableCell();
                    dynamic fieldStyle =
                        ExportHelper.GetRecordValue(StyleDefinitions[j].Name,
                            records[i],
                            PercentageFields);
                    // The cell's content and formatting come from FormatDataHandler, which
                    // receives BuildSubreport as a delegate for nested sub-reports.
                    WordBuilderHelper.FormatDataHandler(tableCell, value, records[i], StyleDefinitions[j], fieldStyle,
                        FieldsMapping, SubReportElements, ExportSetting, SubReportLevel,
                        new Func<WordprocessingDocument, ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, List<OpenXmlElement>>(BuildSubreport),
                        AlternatingColumn, AlternatingRow, isAlternativeBackgroundColor, isAlternatingRow, Package,
                        ExportSetting.MasterReportId.Value, ExportData.Definition.ReportPartId.Value, logCacheCustomUrl,
                        alternativeBackgroundColor: AlternativeBackgroundColor);
                    var tableRow = tableRows[j];
                    tableRow.Append(tableCell);
                    isAlternatingRow = !isAlternatingRow;
                }
                isAlternativeBackgroundColor = !isAlternativeBackgroundColor;
            }
            // The subtotal column is added only for 1 to 999 records; values are read from the
            // first record of the whole list, so every paged table ends with the same subtotal
            // column.
            if (SubTotalMapping.Count > 0 && records.Count > 0 && records.Count < 1000)
            {
                for (var i = 0; i < RowsCount; i++)
                {
                    var subTotalValue = ExportHelper.GetSubTotalValue(RowElements[i].Name, records[0],
                        SubTotalMapping, String.Empty);
                    var formattedSubTotalValue = ExportHelper.FormatData(subTotalValue, StyleDefinitions[i].FieldStyle,
                        null, false, false);
                    var tableCell = new TableCell();
                    WordBuilderHelper.ApplyTableCellProperties(tableCell, StyleDefinitions[i].TableCellPropertiesData);
                    var run = WordBuilderHelper.CreateRunWithText(formattedSubTotalValue);
                    var paragraph = new Paragraph();
                    // Uses the alternation flags as left after the last data column, so all
                    // subtotal cells share one background state.
                    WordBuilderHelper.SetAlternatingBackground(tableCell, AlternatingColumn, AlternatingRow, isAlternativeBackgroundColor, isAlternatingRow, AlternativeBackgroundColor);
                    WordBuilderHelper.ApplyStyleToSubTotal(run);
                    paragraph.AppendChild(run);
                    tableCell.AppendChild(paragraph);
                    tableRows[i].AppendChild(tableCell);
                }
            }
            // Rows are attached to the table only after all their cells have been appended.
            foreach (var tableRow in tableRows)
            {
                var appendedRow = table.AppendChild(tableRow);
            }
            return table;
        }

        /// <summary>
        /// Combines row elements and separators into one element list and matches grand-total
        /// values to it, row entries first and separator entries after, before building the
        /// right-side rows.
        /// </summary>
        protected override List<TableRow> GetRightGrandTotal()
        {
            var rowAndSeparatorElements = new List<Element>(RowElements);
            rowAndSeparatorElements.AddRange(Separators);
            var elementNames = RowElements.Select(x => x.Name);
            var grandTotalValuesPerRow = GrandTotalValues.Where(x => elementNames.Contains(x.Key)).ToList();
            var separatorNames = Separators.Select(x => x.Name);
            var grandTotalValuesPerSeparator = GrandTotalValues.Where(x => separatorNames.Contains(x.Key)).ToList();
            grandTotalValuesPerRow.AddRange(grandTotalValuesPerSeparator);
            return BuildGrandRightTable(grandTotalValuesPerRow, rowAndSeparatorElements);
        }

        /// <summary>
        /// Horizontal grids have no left grand total, so an empty list is returned.
        /// </summary>
        protected override List<TableRow> GetLeftGrandTotal()
        {
            return new List<TableRow>();
        }

    }
}
