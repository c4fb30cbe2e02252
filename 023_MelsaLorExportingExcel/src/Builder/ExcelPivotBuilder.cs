/*
 * Builds the Excel export element for a pivot report. BuildTable gathers row headers, column
 * headers, row cells and value cells from ExportHelper, adds side-total columns to the column
 * headers and value cells, then lays out the left and right lists side by side one row at a time.
 * Each cell is placed by two cursors, cellRowIndex and cellIndex, that both start at
 * PivotObjectHead.ComlumnIndex. Each cell's style is looked up in ExcelFormatJsonFile under keys
 * built from the cell's Type. The grand-total overrides keep only the GrandTotalValues entries
 * whose keys match the names of the pivot's elements.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Exporting.Excel.Builder
{
    public partial class ExcelPivotBuilder : ExcelGridBodyBuilder
    {
        /// <summary>
        /// Column cursor for the next inserted cell; it moves one step per cell and is reset to
        /// PivotObjectHead.ComlumnIndex after each table row.
        /// </summary>
        private int cellIndex;
        /// <summary>
        /// Row cursor; set in BuildTable and advanced once per row pair in ConvertToTable.
        /// </summary>
        private int cellRowIndex;

        public ExcelPivotBuilder()
        {
            
        }

        /// <summary>
        /// Clears the sort value "undefined" to an empty string on every column element's field and
        /// leaves all other values as they are.
        /// </summary>
        protected override void AdditionalInitialize()
        {
            ColumnElements.ForEach(x =>
            {
                if (x.Field.Sort == "undefined")
                {
                    x.Field.Sort = "";
                }
            });
        }

        protected override ExportElement BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var rowHeaders = BuildRowHeaders(ColumnElements, RowElements);
            var columnHeaders = BuildColumnHeaders(records, ColumnElements, ValueElements, FieldsMapping);
            var rowCells = BuildRowCells(records, RowElements, ValueElements, FieldsMapping, SubTotalMapping, RowExpanders);
            var valueCells = BuildValueCells(records, ColumnElements, RowElements, ValueElements, FieldsMapping, SubTotalMapping);
            var pivotSideTotalColumns = ExportHelper.GetPivotSideTotalColumns(records, ColumnElements, RowElements, ValueElements,
                FieldsMapping, AddSideTotal, SideTotalMapping, SubTotalMapping);

            // valueCells.First() needs at least one value row, or this call throws; its Count
            // gives the width of the value block before side totals.
            var fixedColumnHeaders = ExportHelper.ClonePivotColumnHeaders(columnHeaders, MetadataConstants.PivotSideTotalFirstLabel,
                            valueCells.First().Count, AddSideTotal, pivotSideTotalColumns,
                            ValueElements.Count, AddSideTotal);

            var fixedValueCells = ExportHelper.ClonePivotValueCells(valueCells, MetadataConstants.PivotSideTotalValue,
                valueCells.First().Count, AddSideTotal, pivotSideTotalColumns,
                ValueElements.Count, fixedColumnHeaders, AddSideTotal);

            // build body outputs
            var table = new TableElement();

            // Both cursors start from the same value, so the first row index equals the starting
            // column index.
            cellIndex = cellRowIndex = PivotObjectHead.ComlumnIndex;

            // When headers are removed, the body starts at the first row; the header rows are not
            // just left blank.
            if (!isRemoveHeaderForExport)
            {
                ConvertToTable(table, rowHeaders, fixedColumnHeaders);
            }

            // Row cells form the left block and the side-total value cells form the right block of
            // each body row.
            ConvertToTable(table, rowCells, fixedValueCells);
            // HeaderRow is set to the row-header count even when the header rows were not emitted.
            table.HeaderRow = rowHeaders.Count;
            return table;
        }

        /// <summary>
        /// Overridable hook that hands the builder's row, value and mapping properties to
        /// ExportHelper.GetPivotRowCells.
        /// </summary>
        protected virtual List<List<object>> BuildRowCells(List<IDictionary<string, object>> records, List<Element> rowElements, List<Element> valueElements, List<object> fieldsMapping, List<object> subTotalMapping, bool rowExpanders)
        {
            return ExportHelper.GetPivotRowCells(records, RowElements, ValueElements, FieldsMapping, SubTotalMapping, RowExpanders);
        }

        protected List<List<object>> BuildValueCells(List<IDictionary<string, object>> records, List<Element> columnElements, List<Element> rowElements, List<Element> valueElements, List<object> fieldsMapping, List<object> subTotalMapping)
        {
            return ExportHelper.GetPivotValueCells(records, ColumnElements, RowElements, ValueElements, FieldsMapping, SubTotalMapping);
        }

        /// <summary>
        /// Overridable hook; unlike the row and value cell builders, it passes its own arguments
        /// through.
        /// </summary>
        protected virtual List<List<object>> BuildColumnHeaders(List<IDictionary<string, object>> records, List<Element> columnElements, List<Element> valueElements, List<object> fieldsMapping)
        {
            return ExportHelper.GetPivotColumnHeaders(records, columnElements, valueElements, fieldsMapping);
        }

        protected virtual List<List<object>> BuildRowHeaders(List<Element> columnElements, List<Element> rowElements)
        {
            return ExportHelper.GetPivotRowHeaders(columnElements, rowElements);
        }

        /// <summary>
        /// Example: with three row elements and one matching grand-total key, TotalGrandColumn
        /// becomes 3; with no match it becomes 0.
        /// </summary>
        protected override ExportElement BuildLeftGrandTotal()
        {
            var identityFields = RowElements.Select(x => x.Name);
            var validFields = GrandTotalValues.Where(x => identityFields.Any(y => y == x.Key)).ToList();
            TotalGrandColumn = validFields.Count > 0 ? RowElements.Count : 0;
            return BuildGrandLeftTable(validFields, RowElements);
        }

        /// <summary>
        /// Elements are combined in the order column, value, separator, and the matching
        /// grand-total entries are grouped the same way. Within each group, entries follow
        /// GrandTotalValues order.
        /// </summary>
        protected override ExportElement BuildRightGrandTotal()
        {
            var columnElement = new List<Element>(ColumnElements);
            columnElement.AddRange(ValueElements);
            columnElement.AddRange(Separators);

            var fixedColumnLabel = ColumnElements.Select(x => x.Name);
            var fixedVisibleValueField = ValueElements.Select(x => x.Name);
            var fixedVisibleSeperators = Separators.Select(x => x.Name);

            var validFields = GrandTotalValues.Where(x => fixedColumnLabel.Any(y => y == x.Key));
            var fixedValidValues = GrandTotalValues.Where(x => fixedVisibleValueField.Any(y => y == x.Key));
            var fixedSeperators = GrandTotalValues.Where(x => fixedVisibleSeperators.Any(y => y == x.Key));

            var columnFields = validFields.ToList();
            columnFields.AddRange(fixedValidValues);
            columnFields.AddRange(fixedSeperators);

            var table = BuildGrandRightTable(columnFields, columnElement);
            return table;
        }

        /// <summary>
        /// Pairs leftRows[i] with rightRows[i]. The loop count comes from leftRows, so rightRows
        /// must have at least as many rows.
        /// </summary>
        private void ConvertToTable(TableElement table, List<List<object>> leftRows, List<List<object>> rightRows)
        {
            for (var i = 0; i < leftRows.Count; i++)
            {
                AddRowsToTable(table, leftRows[i]);
                AddRowsToTable(table, rightRows[i]);

                cellRowIndex++;
                // Resets the column so the next row starts again at the table's first column.
                cellIndex = PivotObjectHead.ComlumnIndex;
            }
        }

        private void AddRowsToTable(TableElement table, List<object> rows)
        {
            // Every entry of a row is emitted in order, so a row list of length n yields n cells.
            for (int i = 0; i < rows.Count; i++)
            {
                // The cell is dynamic because different cell types are read through the same
                // property names, which are resolved at run time.
                dynamic cell = rows[i];
                // Style keys take the form "<cell Type>.<style name>". TryGetValue leaves the
                // value at its default when a key is absent.
                string cellHorizontalAlignment = cell.Type + "." + PivotObjectHead.TextAlign;
                string cellVerticalAlignment = cell.Type + "." + PivotObjectHead.VerticalAlign;
                string cellColor = cell.Type + "." + PivotObjectHead.BackgroundColorName;
                ExcelFormatJsonFile.TryGetValue(cellHorizontalAlignment, out var cellHorizontalAlignmentValue);
                ExcelFormatJsonFile.TryGetValue(cellVerticalAlignment, out var cellVerticalAlignmentValue);
                ExcelFormatJsonFile.TryGetValue(cellColor, out var cellColorValue);

                string cellBoldStyle = cell.Type + "." + PivotObjectHead.Bold;
                string cellItalicStyle = cell.Type + "." + PivotObjectHead.Italic;
                string cellUnderlineStyle = cell.Type + "." + PivotObjectHead.Underline;

                ExcelFormatJsonFile.TryGetValue(cellBoldStyle, out var cellBold);
                ExcelFormatJsonFile.TryGetValue(cellItalicStyle, out var cellItalic);
                ExcelFormatJsonFile.TryGetValue(cellUnderlineStyle, out var cellUnderline);

                // Span values are read by reflection, so a cell type without the property yields
                // null here.
                var rowSpan = cell.GetType().GetProperty(BitLitteral.ROWSPAN)?.GetValue(cell, null);
                var colSpan = cell.GetType().GetProperty(BitLitteral.COLLSPAN)?.GetValue(cell, null) ;

                // FormatNumberCell may return a different object, so its result replaces cell
                // before any later read.
                cell = ExportHelper.FormatNumberCell(cell, PercentageFields);
                // Grand-total cells keep the TextStyle they already have; every other type gets a
                // style from ExcelHelper.
                if (!PivotObjectHead.PivotGrandTotal.Equals(cell.Type))
                {
                    cell.TextStyle = ExcelHelper.GetTextStyleForValueCell(cell, RoleAssigned, IsExportData);
                }
                var decimals = cell.Decimals;
                var percentages = cell.Percent;

                var cellValue = cell.Value;
                // A nonzero Percent, or a PivotValueCell that counts as a percentage field, gets
                // RATIO_FORMAT with no added zeros.
                if ((percentages != null && percentages != 0)|| (cell.Type != null && cell.Type.Equals(PivotObjectHead.PivotValueCell)
                    && ExportHelper.IsPercentageValueCell((PivotValueCell)cell, PercentageFields)))
                {
                    cellValue += BitLitteral.RATIO_FORMAT;
                }
                else
                {
                    // Example: Decimals = 2 appends RATIO_FORMAT followed by "00"; a null Decimals
                    // appends nothing.
                    cellValue += decimals is null ? "" : BitLitteral.RATIO_FORMAT + new string('0', int.Parse(cell.Decimals.ToString(CultureInfo.InvariantCulture)));
                }

                // The post-increment places this cell in the current column and moves the cursor
                // one column right for the next cell.
                table.InsertCell(new CellElement
                {
                    Row = cellRowIndex,
                    Column = cellIndex++,
                    Value = cellValue,
                    ColspanCell = int.Parse(colSpan.ToString()),
                    RowspanCell = int.Parse(rowSpan.ToString()),
                    TextStyle = cell.TextStyle,
                    BackgroundColor = (string)cellColorValue,
                    VerticalAlignment = (string)cellVerticalAlignmentValue,
                    TextAlignment = (string)cellHorizontalAlignmentValue,
                    BoldStyle = (bool)cellBold,
                    ItalicStyle = (bool)cellItalic,
                    UnderlineStyle = (bool)cellUnderline
                });

            }
        }
    }
}
