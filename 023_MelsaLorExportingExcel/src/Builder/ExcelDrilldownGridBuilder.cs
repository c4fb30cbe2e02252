using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Utility;

namespace MelsaLor.Exporting.Excel.Builder
{
    #region DRILLDOWN SUPPORT

    public partial class ExcelDrilldownGridBuilder : ExcelGridBodyBuilder
    {
        private List<string> allFieldNameAliases;
        private List<ReportField> groupingFields;
        private List<ReportField> calculatedFields;
        private List<ReportField> separatedFields;
        protected int columnIndex = 1;
        protected int rowIndex;
        public ExcelDrilldownGridBuilder()
        {
        }
        /// <summary>
        /// Lays the drill-down grid out from row 1, column 1: column groups (when the row or value
        /// elements have them), the header of every table field, then the grouped body rows.
        /// </summary>
        protected override ExportElement BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            _setSomeFields();
            columnIndex = 1;
            rowIndex = 1;
            var tableElement = new TableElement();
            if (!isRemoveHeaderForExport)
            {
                if (ExportHelper.HasColumnGroup(RowElements) || ExportHelper.HasColumnGroup(ValueElements))
                {
                    tableElement.AddChilds(BuildColumnGroups(RowElements, ValueElements));
                }
                tableElement.AddChilds(BuildHeader(allFieldNameAliases));
            }
            tableElement.AddChilds(BuildBody(records, calculatedFields, groupingFields, separatedFields, FieldsMapping, Separators));
            return tableElement;
        }

        /// <summary>
        /// Build column groups by using default logic.
        /// </summary>
        /// <param name="rowElements"></param>
        /// <param name="valueElements"></param>
        /// <returns></returns>
        protected virtual List<ExportElement> BuildColumnGroups(List<Element> rowElements,
            List<Element> valueElements)
        {
            var exportColumnElements = new List<ExportElement>();
            var columnGroupRow = ExportHelper.GetColumnGroupRow(rowElements);
            var valueRow = ExportHelper.GetColumnGroupRow(valueElements);
            var allRow = columnGroupRow.Concat(valueRow);
            foreach (dynamic columnName in allRow)
            {
                ///Drilldown: build each column name object.
                var cell = BuildCell(columnName.Value, columnIndex, rowIndex, columnName.FieldName,
                    columnSpan: columnName.ColSpan, style: columnName.Style + " header");

                exportColumnElements.Add(cell);
                // Moves past the whole span, so a heading with ColSpan 3 at column 1 puts the next
                // heading at column 4.
                columnIndex += columnName.ColSpan;
            }
            //reset column index
            columnIndex = 1;
            rowIndex += 1;
            return exportColumnElements;
        }
        
        /// <summary>
        /// Build header by using default setting
        /// </summary>
        /// <param name="fieldNameAliases"></param>
        /// <returns></returns>
        protected virtual List<ExportElement> BuildHeader(List<string> fieldNameAliases)
        {
            //For drilldown, we don't have column groups. only have header text.
            var exportElements = new List<ExportElement>();
            foreach (var header in fieldNameAliases)
            {
                // Header cells are laid out one column each, with no column spanning.
                var cell = BuildCell(header, columnIndex, rowIndex, header, null, 12,
                    FontSize, true, true, true, null, "");
                
                exportElements.Add(cell);
                columnIndex += 1;
            }
            //reset column index.
            columnIndex = 1;
            rowIndex += 1;
            return exportElements;
        }
        /// <summary>
        /// Build body by using default setting.
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        protected virtual List<ExportElement> BuildBody(List<IDictionary<string, object>> records, 
            List<ReportField> calculatedFields, List<ReportField> groupingFields, 
            List<ReportField> separatedFields, List<object> fieldsMapping, List<Element> separtors)
        {
            //All fields need to be parsed.
            var allFields = calculatedFields.Select(x => x.FieldNameAlias).ToList();
            // Separated fields are left out of the grouping keys because they go in the right
            // grand total table, not the body columns.
            var allFieldNameAliases = ExportHelper.GetGroupingWithoutSeparatedFieldsNameAlias(groupingFields, separatedFields);
            //get column Names
            var allColumns = ExportHelper.GetColumnNames(fieldsMapping,allFieldNameAliases);
            // Records are nested by each grouping column in order, which becomes the drill-down
            // hierarchy.
            var groupElements = records.GroupByMany(allColumns);
            //get the last element of the separator.
            var separator = separtors.Count > 0 ? separtors.Last() : new Element();
            // This uses the FieldsMapping property rather than the fieldsMapping parameter.
            var rows = ExportHelper.BuildRows(groupElements,
                                               allFieldNameAliases,
                                               allFields,
                                               true,
                                               0,
                                               FieldsMapping,
                                               SubTotalMapping, separator);

            //Build Body.
            return BuildBody(rows);
        }

        /// <summary>
        /// Only GrandTotalValues whose key names a row or value element are shown in the left
        /// table.
        /// </summary>
        protected override ExportElement BuildLeftGrandTotal()
        {
            //Get list of all names
            var allRowElements = new List<Element>(RowElements);
            allRowElements.AddRange(ValueElements);
            // Row and value names are matched in two passes so row element totals come before
            // value element totals.
            IEnumerable<string> allColumnNames = RowElements.Select(x => x.Name);
            //Use GrandTotalValues to determine if we need to show the value or not
            var allGrandTotals = GrandTotalValues.Where(x => allColumnNames.Contains(x.Key)).ToList();
            allColumnNames = ValueElements.Select(x => x.Name);
            var allGrandTotalAnalytical = GrandTotalValues.Where(x => allColumnNames.Contains(x.Key)).ToList();
            allGrandTotals.AddRange(allGrandTotalAnalytical);

            // With no matching grand totals the table still gets two columns; otherwise it gets
            // one column per row and value element.
            TotalGrandColumn = allGrandTotals.Count > 0 ? allRowElements.Count : 2;
            return BuildGrandLeftTable(allGrandTotals, allRowElements);
        }

        /// <summary>
        /// Only GrandTotalValues whose key names a separator are shown in the right table.
        /// </summary>
        protected override ExportElement BuildRightGrandTotal()
        {
            //Get list of all names
            var allSeparatorNames = Separators.Select(x => x.Name);
            //Use GrandTotalValues to determine if we need to show the value or not
            var allGrandTotals = GrandTotalValues.Where(x => allSeparatorNames.Contains(x.Key)).ToList();

            return BuildGrandRightTable(allGrandTotals, Separators);
        }

        void _setSomeFields()
        {
            //Get list of all grouping fields.
            groupingFields = ReportPartGrid.GetGroupingFields(true);

            //Get list of all Calculated fields.
            calculatedFields = ReportPartGrid.GetCalculatedFields();

            // Get all separatedFields.
            separatedFields = Separators.Select(x => x.Field).ToList();

            // Get all fieldNameAlias in the field, separatedField, calculatedField
            allFieldNameAliases = ExportHelper.GetAllTableFieldsNameAlias(groupingFields, separatedFields, calculatedFields);
        }

        /// <summary>
        /// Lays out rows as a grid of allFieldNameAliases.Count columns from the current column and
        /// row position. Each row always gets exactly that many cells: short rows are padded with
        /// empty cells, and values past that count are dropped. allFieldNameAliases is set only in
        /// _setSomeFields, so that must run first.
        /// </summary>
        private List<ExportElement> BuildBody(List<List<Object>> rows)
        {
            ///first, get the number of total group field names.
            var exportElements = new List<ExportElement>();
            var colCount = allFieldNameAliases.Count;
            ///do the loop by rows.
            for (var rowIdx = 0; rowIdx < rows.Count; rowIdx++)
            {
                List<dynamic> row = rows[rowIdx];

                // If any value in the row contains "Separator", every cell of the row is built as
                // a separator cell, not just the matching one.
                var separatorElement = row.Any(x => x.Value.Contains("Separator"));

                //Loop by columns.
                for (var colIdx = 0; colIdx < colCount; colIdx++)
                {
                    // A missing value becomes an empty string, so the empty check below also
                    // covers short rows.
                    var cellValue = row.ElementAtOrDefault(colIdx)?.Value ?? string.Empty;
                    // Data is cast to IDictionary<string, object> below, so a non-empty value must
                    // come with dictionary data or null.
                    var cellData = row.ElementAtOrDefault(colIdx)?.Data;
                    var fieldName = allFieldNameAliases[colIdx];
                    var align = ExportHelper.GetFieldValueAlignment(fieldName, cellData, PercentageFields, isDrilldown: true);
                    dynamic customCellValue;
                    // Empty cells get no formatting or alignment, since there is no value or data
                    // to format.
                    if (string.IsNullOrEmpty(cellValue))
                    {
                        customCellValue = BuildCell(cellValue, columnIndex, rowIndex, fieldName, isSeparator: separatorElement);
                    }
                    else
                    {
                        customCellValue = BuildFormattedCell(cellValue, columnIndex, rowIndex, fieldName,
                            data: (IDictionary<string, object>)cellData, align: align, isSeparator: separatorElement);
                    }
                    exportElements.Add(customCellValue);

                    columnIndex += 1;
                }

                //Reset columnIdx before going to next line.
                columnIndex = 1;
                //increase the rowIdx for next row.
                rowIndex += 1;
            }
            return exportElements;
        }
    }

    #endregion DRILLDOWN SUPPORT
}
