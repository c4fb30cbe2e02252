/*
 * Builds the Excel table for the horizontal grid layout, in which each record becomes one row and
 * each row element becomes one column. BuildTable drives the other methods in row order: an
 * optional column-group row, then the header row, then one row per record, then an optional
 * subtotal row, and finally Swap on the finished table. The grand-total overrides supply an empty
 * left table and a right table built from the row elements and separators.
 */
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Exporting.Excel.Builder
{
    public class ExcelHorizontalGridBuilder :
        ExcelGridBodyBuilder
    {
        #region Constructor

        public ExcelHorizontalGridBuilder()
        {
        }

        #endregion

        #region Override Methods

        protected override ExportElement BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var result = new TableElement()
            {
                HeaderColumn = 0
            };

            var rowCount = 0;

            if (!isRemoveHeaderForExport)
            {
                // When a column-group row is present, it takes row 0 and pushes the headers to row
                // 1. HeaderColumn records that extra header row.
                if (ExportHelper.HasColumnGroup(this.RowElements))
                {
                    result.HeaderColumn += 1;
                    var columnGroup = ExportHelper.GetColumnGroupRow(this.RowElements);
                    result.AddChilds(this.BuildColumnGroups(rowCount, columnGroup));
                    rowCount += 1;
                }

                result.AddChilds(this.BuildHeaders(rowCount, this.RowElements));
            }
            else
            {
                // With headers removed, data still starts at row 2, because rowCount is
                // incremented before each row is built.
                rowCount = 1;
            }
            foreach (var record in records)
            {
                rowCount += 1;
                result.AddChilds(this.BuildRow(rowCount, record, this.RowElements, this.Fields, this.PercentageFields));
                // The check runs after the row is added, so the row whose index first exceeds
                // MaxRowOfExcel is still written before the loop stops.
                if (rowCount > MaxRowOfExcel) break;
            }

            // BuildSubTotals reads records[0], so the non-empty check here is what keeps it from
            // indexing an empty list.
            if (this.SubTotalMapping.Count > 0 && records.Count > 0)
            {
                rowCount += 1;
                result.AddChilds(this.BuildSubTotals(records, rowCount, this.RowElements, this.SubTotalMapping));
            }
            result.Swap();
            return result;
        }

        protected virtual List<ExportElement> BuildHeaders(int rowIndex, List<Element> rowElements)
        {
            var cellIndex = 0;
            var result = new List<ExportElement>();
            foreach (var element in rowElements)
            {
                // Each header cell uses the element name as its value, and its column matches the
                // element's position in rowElements.
                result.Add(this.BuildCell(element.Name, cellIndex++, rowIndex, element.Name));
            }
            return result;
        }

        protected virtual List<ExportElement> BuildColumnGroups(int rowIndex, List<object> columnGroup)
        {
            var result = new List<ExportElement>();
            var cellIndex = 0;
            foreach (dynamic column in columnGroup)
            {
                result.Add(this.BuildColumnGroupCell(column.Value, cellIndex, rowIndex, column.Format, span: column.Span, text: column.Text + string.Empty));
                // Each group starts where the previous one ended. For example, spans of 2 and 3
                // put the cells at columns 0 and 2.
                cellIndex = (int)(cellIndex + column.Span);
            }
            return result;
        }

        protected virtual List<ExportElement> BuildRow(
            int rowIndex,
            IDictionary<string, object> record,
            List<Element> rowElements,
            Dictionary<string, string> fields,
            Dictionary<string, string> percentageFields)
        {
            var cellIndex = 0;
            var result = new List<ExportElement>();
            var elementCount = rowElements.Count;

            for (var index = 0; index < elementCount; index++)
            {
                var fieldName = rowElements[index].Name;
                // fields maps the element name to the record key. The Dictionary indexer throws
                // KeyNotFoundException if an element has no entry.
                var recordValue = ExportHelper.GetRecordValue(record, fields[fieldName]);
                result.Add(this.BuildCell(recordValue, cellIndex++, rowIndex, fieldName));
            }

            return result;
        }

        protected virtual List<ExportElement> BuildSubTotals(
            List<IDictionary<string, object>> records,
            int rowIndex,
            List<Element> rowElements,
            List<object> subTotalMapping)
        {
            var cellIndex = 0;
            var result = new List<ExportElement>();
            foreach (var element in rowElements)
            {
                // Subtotal values are looked up against the first record only, and each is placed
                // under its element's column with the subtotal style.
                var value = ExportHelper.GetSubTotalValue(element.Name, records[0], subTotalMapping, "");
                result.Add(this.BuildCell(value, cellIndex++, rowIndex, element.Name, null, CellModel.StyleIndexSubTotal));
            }
            return result;
        }

        protected override ExportElement BuildLeftGrandTotal()
        {
            // The horizontal layout has no left grand-total block, so its column count is zero and
            // an empty table is returned.
            this.TotalGrandColumn = 0;
            return new TableElement();
        }

        protected override ExportElement BuildRightGrandTotal()
        {
            // Grand totals are collected for row elements first and separators second. This
            // matches the column order of rightElements passed below.
            var fieldGrandTotalRows = this.RowElements.Select(x => x.Name);
            var grandTotalSearch = this.GrandTotalValues.Where(x => fieldGrandTotalRows.Contains(x.Key)).ToList();

            var separatorFields = this.Separators.Select(x => x.Name);
            var grandTotalSearch1 = this.GrandTotalValues.Where(x => separatorFields.Contains(x.Key)).ToList();
            grandTotalSearch.AddRange(grandTotalSearch1);

            var rightElements = new List<Element>(this.RowElements);
            rightElements.AddRange(this.Separators);
            return this.BuildGrandRightTable(grandTotalSearch, rightElements);
        }

        #endregion
    }
}
