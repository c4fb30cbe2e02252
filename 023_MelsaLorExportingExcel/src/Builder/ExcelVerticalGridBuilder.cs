/*
 * Lays out a vertical grid as Excel cells: an optional column-group row, a header row, one row per
 * record and an optional subtotal row, with cells placed from column 2 rightward and rows starting
 * at 8. BuildTable fixes that order and carries a running row index through the row builders. Each
 * builder returns a cell list that is added to one TableElement. Grand totals are split by key:
 * keys matching column names go to a left table and keys matching separator names go to a right
 * table.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelVerticalGridBuilder : ExcelGridBodyBuilder
    {
        public ExcelVerticalGridBuilder()
        {
            
        }

        protected override ExportElement BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var tableElement = new TableElement();
            // row index (1 based)
            var rowIndex = 8;
            // HeaderRow is 8 and becomes 9 when a column-group row takes row 8. For example, with
            // groups the headers sit on row 9 and the first record on row 10; without groups the
            // headers sit on row 8 and the records start at row 9.
            tableElement.HeaderRow = 8;
            if (!isRemoveHeaderForExport)
            {
                if (ExportHelper.HasColumnGroup(ColumnElements))
                {
                    tableElement.HeaderRow += 1;
                    var columnGroup = ExportHelper.GetColumnGroupRow(ColumnElements);
                    tableElement.AddChilds(BuildColumnGroups(columnGroup));
                    rowIndex += 1;
                }

                // headers
                
                tableElement.AddChilds(BuildHeaders(rowIndex, ColumnElements));
            }
            else
            {
                // Each record increments the row index before it is built, so starting at 7 puts
                // the first record on row 8, where the header would otherwise be.
                rowIndex = 7;
            }

            // rows
            foreach (var record in records)
            {
                rowIndex += 1;
                tableElement.AddChilds(BuildRow(rowIndex, record, ColumnElements, Fields, PercentageFields));
            }
            if (SubTotalMapping.Count > 0 && records.Count > 0)
            {
                // The subtotal row goes directly below the last record; with no records it is left
                // out.
                rowIndex += 1;
                tableElement.AddChilds(BuildSubTotals(records, rowIndex, ColumnElements, SubTotalMapping));
            }
            return tableElement;
        }

        [SuppressMessage("ReSharper", "SuspiciousTypeConversion.Global")]
        protected virtual List<ExportElement> BuildColumnGroups(List<object> columnGroup)
        {
            var startColumn = 2;
            // The row is fixed at 8 rather than passed in, which matches BuildTable placing the
            // group row directly above headers moved to row 9.
            var rowIndex = 8;
            var exportElements = new List<ExportElement>();
            foreach (var columnGroupItem in columnGroup)
            {
                // Each item is read through dynamic, so it must expose Name, Value, ColumnSpan and
                // Key or the call fails at run time. The group key is the item's Key with "_group"
                // appended.
                exportElements.Add(BuildCell(((dynamic)columnGroupItem).Name, startColumn, rowIndex, ((dynamic)columnGroupItem).Value, columnSpan: ((dynamic)columnGroupItem).ColumnSpan, groupKey: ((dynamic)columnGroupItem).Key + "_group"));
                // Groups sit side by side: spans of 2 and 3 put the groups at columns 2 and 4.
                startColumn += ((dynamic)columnGroupItem).ColumnSpan;
            }
            return exportElements;
        }

        protected virtual List<ExportElement> BuildHeaders(int rowIndex, List<Element> columnElements)
        {
            var startColumn = 2;
            var exportElements = new List<ExportElement>();
            foreach (var element in columnElements)
            {
                // Header cells use the element name as both the shown value and the cell key, one
                // column per element.
                exportElements.Add(BuildCell(element.Name, startColumn++, rowIndex, element.Name));
            }
            return exportElements;
        }

        protected virtual List<ExportElement> BuildRow(int rowIndex, IDictionary<string, object> record,
            List<Element> columnElements, Dictionary<string, string> fields, Dictionary<string, string> percentageFields)
        {
            var startColumn = 2;
            var exportElements = new List<ExportElement>();
            for (var index = 0; index < columnElements.Count; index += 1)
            {
                var elementName = columnElements[index].Name;
                var recordValue = ExportHelper.GetRecordValue(elementName, record, fields, true);
                // The percentage lookup uses the same element name against a separate mapping and
                // goes to BuildCell alongside the plain value.
                var recordPercent = (object) ExportHelper.GetRecordValue(elementName, record, percentageFields, true);
                exportElements.Add(BuildCell(recordValue, startColumn++, rowIndex, elementName, record, recordPercent));
            }
            return exportElements;
        }

        protected virtual List<ExportElement> BuildSubTotals(List<IDictionary<string, object>> records, int rowIndex,
            List<Element> columnElements, List<object> subTotalMapping)
        {
            var startColumn = 2;
            var exportElements = new List<ExportElement>();
            foreach (var element in columnElements)
            {
                // Subtotal values come only from the first record, which is why BuildTable calls
                // this only when records is not empty.
                var subTotalValue = ExportHelper.GetSubTotalValue(element.Name, records[0], subTotalMapping, "");
                exportElements.Add(BuildCell(subTotalValue, startColumn++, rowIndex, element.Name, null, ExcelStyle.Odd, ExcelStyle.Subtotal, true));
            }
            return exportElements;
        }

        protected override ExportElement BuildLeftGrandTotal()
        {
            var grandFieldStrAdd = ColumnElements.Select(x => x.Name);
            var leftGrandTotalFields = GrandTotalValues.Where(x => grandFieldStrAdd.Contains(x.Key)).ToList();
            // TotalGrandColumn counts every column once any grand-total key matches a column name,
            // and is 0 otherwise.
            TotalGrandColumn = leftGrandTotalFields.Count > 0 ? ColumnElements.Count : 0;
            return BuildGrandLeftTable(leftGrandTotalFields, ColumnElements);
        }

        protected override ExportElement BuildRightGrandTotal()
        {
            var grandFieldStrAdd = Separators.Select(x => x.Name);
            var rightGrandTotalFields = GrandTotalValues.Where(x => grandFieldStrAdd.Contains(x.Key)).ToList();
            return BuildGrandRightTable(rightGrandTotalFields, Separators);

        }
    }
}
