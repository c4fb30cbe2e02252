/*
 * Builds the drill-down grid's table HTML, splitting the calculated (value) columns into
 * page-sized tables when a PDF export sets a column limit. Records are grouped by the grouping
 * fields into rows of cells, each carrying a display Value and its source Record. Each cell is
 * rendered through a style definition looked up by column alias. A paged table is built as two
 * passes over the same row tags: grouping cells first, then this page's value cells appended to
 * them. Grand-total overrides split the totals into a left part (row and value elements) and a
 * right part (separators).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlTags;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;

namespace MelsaLor.Exporting.Html.Builder
{
    public partial class HtmlGridDrillDownBuilder
    {
        /// <summary>
        /// Returns a single table, or, when PDF export has a per-page column limit, a table and a
        /// break tag for each page.
        /// </summary>
        protected override List<HtmlTag> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            ExportColumnPerPage = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            // Width of the grouping columns, which every page repeats: each style whose name
            // matches a grouping alias adds its header column width, or the default PDF width when
            // none is set.
            var pdfWidthOfOtherFields = StyleDefinitions.Sum(x => GetGroupFieldPdfWidth(x));
            // Taken when the limit is zero or the export is not PDF.
            if (ExportColumnPerPage == 0 || !ExportSetting.IsExportPdf) // if there are no column constrain, or not in pdf exporting
            {
                //calculate the pdf width of other fields in the style definitions.
                pdfWidthOfOtherFields += StyleDefinitions.Sum(x => GetCalculatedFieldPdfWidth(x));

                var table = HtmlBuilderHelper.CreateTable(TableClassName);

                //create header if not be removed.
                if (!isRemoveHeaderForExport)
                    table.Append(CreateHeader());

                // The single table carries the width of every grouping and calculated column in
                // its PDF size attribute.
                return new List<HtmlTag>()
                {
                    table.Append(BuildTableBody(records))
                        .Name(StyleConstants.PartName)
                        //just 1 table => the export pdf size should be calculated.
                        .Attr(StyleConstants.PdfSize, pdfWidthOfOtherFields)
                };
            }
            // Example: 7 calculated fields at 3 per page give ceil(7 / 3.0) = 3 pages.
            TotalRunTime = (int) Math.Ceiling((double) CalculatedFields.Count/ExportColumnPerPage);
            // Always true here, since this branch is only reached when exporting PDF; it makes the
            // header and body build only the current page's columns.
            IsBreakPage = ExportSetting.IsExportPdf ? true : false;

            var results = new List<HtmlTag>();

            // The loop counter is the currentPage field, so CreateHeader and BuildTableBody see
            // which page is being built.
            for (currentPage = 0; currentPage < TotalRunTime; currentPage += 1)
            {
                var columnStart = currentPage*ExportColumnPerPage;
                // The last page takes what remains, e.g. page 2 of 7 fields at 3 per page starts
                // at 6 and takes min(3, 1) = 1 column.
                var amountColumns = Math.Min(ExportColumnPerPage, CalculatedFields.Count - columnStart);
                var subCalculatedFields = CalculatedFields.GetRange(columnStart, amountColumns);

                //calculate the pdf width of other fields in the style definitions.
                double pdfWidthOfOtherFieldsSubTable = pdfWidthOfOtherFields + StyleDefinitions.Sum(x =>
                {
                    // Same width rule as for the calculated fields, but only for the fields on
                    // this page.
                    if (!subCalculatedFields.Any(y => y.FieldNameAlias == x.Name))
                        return 0d;
                    double? width = x.FieldStyle.HeaderStyle.ColumnWidth;
                    return !width.HasValue ? ExportConstants.DefaultPdfColumnWidth : width.GetValueOrDefault();
                });

                var table = HtmlBuilderHelper.CreateTable(TableClassName);
                //create header if not be removed.
                if (!isRemoveHeaderForExport)
                    table.Append(CreateHeader());

                // The records are regrouped and all rows rebuilt for every page; only the value
                // columns shown differ.
                table.Append(BuildTableBody(records))
                    .Name(StyleConstants.PartName)
                    .Attr(StyleConstants.PdfSize, pdfWidthOfOtherFieldsSubTable);

                results.Add(table);
                // A break tag follows every page table, including the last.
                results.Add(HtmlBuilderHelper.CreateBreakPage());
            }
            return results;
        }

        #region private methods
        /// <summary>
        /// Header width of a grouping field's column, zero for any other style.
        /// </summary>
        private double GetGroupFieldPdfWidth(HtmlStyleDefinition x)
        {
            if (!GroupingFields.Any(y => y.FieldNameAlias == x.Name))
                return 0;
            double? width = x.FieldStyle.HeaderStyle.ColumnWidth;
            return !width.HasValue ? ExportConstants.DefaultPdfColumnWidth : width.GetValueOrDefault();
        }

        /// <summary>
        /// Header width of a calculated field's column, zero for any other style.
        /// </summary>
        private double GetCalculatedFieldPdfWidth(HtmlStyleDefinition x)
        {
            if (!CalculatedFields.Any(y => y.FieldNameAlias == x.Name))
                return 0;
            double? width = x.FieldStyle.HeaderStyle.ColumnWidth;
            return !width.HasValue ? ExportConstants.DefaultPdfColumnWidth : width.GetValueOrDefault();
        }
        #endregion

        #region build table

        /// <summary>
        /// Groups the records by the mapped grouping columns and renders the result as a tbody,
        /// paged or full.
        /// </summary>
        private HtmlTag BuildTableBody(List<IDictionary<string, object>> records)
        {
            // Set here as well because the body can be built with the header removed, and
            // CreateTableCell indexes into this list.
            AllFieldsNameAlias = ExportHelper.GetAllTableFieldsNameAlias(GroupingFields, SeparatedFields, CalculatedFields);
            List<string> calculatedFieldsNameAlias = CalculatedFields.Select(x => x.FieldNameAlias).ToList();
            List<string> groupingFieldsNameAlias = ExportHelper.GetGroupingWithoutSeparatedFieldsNameAlias(GroupingFields, SeparatedFields);
            List<string> columnNames = ExportHelper.GetColumnNames(FieldsMapping, groupingFieldsNameAlias);
            var groupResults = records.GroupByMany(columnNames, null, null);
            // With no separators an empty Element is passed as the last separator.
            var lastSeparator = Separators.Count > 0 ? Separators.Last() : new Element();

            //build result grid
            var rows = ExportHelper.BuildRows(groupResults, groupingFieldsNameAlias, calculatedFieldsNameAlias, false, 0, FieldsMapping, SubTotalMapping, lastSeparator);
            // With paging on, only the current page's value columns are rendered.
            List<HtmlTag> tableRows = IsBreakPage ? BuildTableBody(rows, currentPage) : BuildTableBody(rows);

            var body = new HtmlTag(ExportConstants.TbodyTag);
            body.Append(tableRows);
            return body;
        }

        /// <summary>
        /// Renders every row across all fields, building each row's HTML from the cells' strings.
        /// </summary>
        private List<HtmlTag> BuildTableBody(List<List<dynamic>> rows)
        {
            int allFieldsCount = AllFieldsNameAlias.Count;

            List<HtmlTag> results = new List<HtmlTag>();
            //build every row
            int i = 0;
            while (i < rows.Count)
            {
                var rowValues = rows[i];
                // A row is treated as a subtotal when any of its cells' values contains the
                // subtotal marker.
                bool isSubTotal = rowValues.Any(x => x.Value.Contains(ExportConstants.SubTotal));
                var newRow = new List<string>();
                for (int columnIndex = 0; columnIndex < allFieldsCount; columnIndex+= 1)
                {
                    // Rows shorter than the field list get empty cells with a null record.
                    var columnValue = rowValues.ElementAtOrDefault(columnIndex)?.Value ?? string.Empty;
                    IDictionary<string, object> record = rowValues.ElementAtOrDefault(columnIndex)?.Record;
                    var td = CreateTableCell(columnIndex, columnValue, isSubTotal, record);
                    newRow.Add(td.ToString());
                }

                results.Add(new HtmlTag(ExportConstants.TrTag)
                    .Name(StyleConstants.PartName)
                    .AppendHtml(string.Join(string.Empty, newRow)));

                ++i;
            }
            return results;
        }

        /// <summary>
        /// Renders one cell with the style definition of the field at columnIndex; First throws if
        /// that alias has no style definition.
        /// </summary>
        private HtmlTag CreateTableCell(int columnIndex, string columnValue, bool isSubTotal, IDictionary<string, object> record)
        {
            var td = new HtmlTag(ExportConstants.TdTag);
            var styleDefinition = StyleDefinitions.First(x => x.Name == AllFieldsNameAlias[columnIndex]);
            var fieldStyle = styleDefinition.FieldStyle;
            //get value in the right format.
            //apply sub total style if it is required.
            if (!isSubTotal)
            {
                // Ordinary cells get their record value and are drawn through the sub-report
                // helper, which is given this builder's DrawSubReport as a callback;
                // MasterReportId must have a value or .Value throws.
                var columnRecord = ExportHelper.GetRecordValue(fieldStyle.Name, record, PercentageFields, true);
                HtmlBuilderHelper.DrawSubReport(td, columnValue, record, styleDefinition, columnRecord, FieldsMapping, SubReportElements, ExportSetting, SubReportLevel,
                    new Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag>(DrawSubReport),
                    ExportSetting.MasterReportId.Value, ReportPartId, logCacheCustomUrl);
            }
            else
            {
                // Subtotal cells skip the sub-report path: the text is formatted with the field
                // style and the subtotal style is added.
                HtmlBuilderHelper.ApplyTableCellStyle(td, styleDefinition.DataClassName);
                string columnValueFormat = ExportHelper.FormatData(columnValue, fieldStyle, null);
                td.AppendHtml(columnValueFormat);
                HtmlBuilderHelper.ApplySubTotalStyle(td);
            }
            return td;
        }

        /// <summary>
        /// Builds a column-group row: -1 gives the row elements plus every value element, any other
        /// index only that page's slice of value elements.
        /// </summary>
        private HtmlTag CreateRow(int pageIndex = -1)
        {
            var trHeaders = new HtmlTag(ExportConstants.TrTag);
            List<dynamic> trRecords = ExportHelper.GetColumnGroupRow(RowElements);

            //create the row for field names. 
            //if the columns of the grouping table are more than display => create header for all of them
            if (pageIndex == -1)
            {
                trRecords = trRecords.Concat(ExportHelper.GetColumnGroupRow(ValueElements)).ToList();
            }
            else
            {
                //if the columns of the grouping table are more than display => split header into several parts
                //get columns to be displayed in this time
                int firstRecordIndex = ExportColumnPerPage * pageIndex;
                // Clamped so the last page's range stays inside ValueElements, e.g. 5 elements at
                // 3 per page: page 1 covers 3 to 5.
                int lastRecordIndex = ExportColumnPerPage * (pageIndex + 1);
                if (lastRecordIndex > ValueElements.Count)
                    lastRecordIndex = ValueElements.Count;
                trRecords = trRecords.Concat(ExportHelper.GetColumnGroupRow(ValueElements.GetRange(firstRecordIndex, lastRecordIndex - firstRecordIndex))).ToList();
            }
            // The style definition with an empty name supplies the classes for these cells;
            // FirstOrDefault gives null if none exists.
            var headerStyle = StyleDefinitions.FirstOrDefault(x => String.Compare(x.Name, string.Empty) == 0);
            foreach (var column in trRecords)
            {
                var td = new HtmlTag(ExportConstants.TdTag);
                td.Attr(ExportConstants.ColSpan, column.ColSpan);
                td.AppendHtml(column.Value);
                // Cells of type Header get the header class, all others the data class.
                HtmlBuilderHelper.ApplyTableCellStyle(td, column.Type == ExportConstants.Header ? headerStyle.HeaderClassName : headerStyle.DataClassName);
                trHeaders.Append(td);
            }
            return trHeaders;
        }

        /// <summary>
        /// Paged header: all grouping columns, then the value columns for page time.
        /// </summary>
        private HtmlTag CreateHeader(int time)
        {
            var header = new HtmlTag(ExportConstants.TrTag);

            // Value columns start after the grouping columns, e.g. 2 grouping fields, 3 per page,
            // time 1: aliases 5 to 8, clamped to the alias count.
            var firstRecordIndex = GroupingFields.Count + ExportColumnPerPage * time;
            int lastRecordIndex = GroupingFields.Count + ExportColumnPerPage * (time + 1);
            if (lastRecordIndex > AllFieldsNameAlias.Count)
                lastRecordIndex = AllFieldsNameAlias.Count;
            // Called first because it refills AllFieldsNameAlias, which the value header then
            // reads.
            var rowHeaderGrouping = CreateHeaderOfGroupingFields();
            List<HtmlTag> rowHeaderValue = CreateHeaderForValueFields(firstRecordIndex, lastRecordIndex);
            //append row header grouping columns
            header.Append(rowHeaderGrouping);

            //append row header value columns
            header.Append(rowHeaderValue);

            return header;
        }

        /// <summary>
        /// Paged body: same column range as the paged header, so headers and cells line up.
        /// </summary>
        private List<HtmlTag> BuildTableBody(List<List<dynamic>> rows, int time)
        {
            int firstRecordIndex = GroupingFields.Count + ExportColumnPerPage * time;
            var lastRecordIndex = GroupingFields.Count + ExportColumnPerPage * (time + 1);
            if (lastRecordIndex > AllFieldsNameAlias.Count)
                lastRecordIndex = AllFieldsNameAlias.Count;
            
            List<HtmlTag> rowsGrouping = BuildGroupingBody(rows);
            // Appends the value cells to the grouping row tags, so the list returned holds the
            // same tags.
            List<HtmlTag> results = BuildValueBody(firstRecordIndex, lastRecordIndex, rows, rowsGrouping);

            return results;
        }

        #region private methods
        /// <summary>
        /// One header cell per grouping field, taking the first GroupingFields.Count aliases, so
        /// grouping aliases must lead the list.
        /// </summary>
        private List<HtmlTag> CreateHeaderOfGroupingFields()
        {
            AllFieldsNameAlias = ExportHelper.GetAllTableFieldsNameAlias(GroupingFields, SeparatedFields, CalculatedFields);
            var rows = new List<HtmlTag>();
            var parts = GroupingFields.Count;
            //build header of grouping fields
            for (int column = 0; column < parts; column += 1)
            {
                string fieldName = AllFieldsNameAlias[column];
                var fieldStyle = StyleDefinitions.First(x => x.Name == fieldName);

                var header = new HtmlTag(ExportConstants.TdTag);
                header.AppendHtml(fieldName);
                HtmlBuilderHelper.ApplyTableCellStyle(header, fieldStyle.HeaderClassName);
                rows.Add(header);
            }
            return rows;
        }

        private List<HtmlTag> CreateHeaderForValueFields(int firstRecordIndex, int lastRecordIndex)
        {
            var rows = new List<HtmlTag>();
            //build header of value fields
            for (int column = firstRecordIndex; column < lastRecordIndex; column += 1)
            {
                // Header cells for aliases in the half-open range [firstRecordIndex,
                // lastRecordIndex), each labelled with its alias.
                string fieldName = AllFieldsNameAlias[column];
                var fieldStyle = StyleDefinitions.First(x => x.Name == fieldName);
                var trField = new HtmlTag(ExportConstants.TrTag);

                var tdField = trField.AppendHtml(fieldName);
                var headerCell = new HtmlTag(ExportConstants.TdTag);
                var tdHeaderCell = headerCell.AppendHtml(fieldName);

                HtmlBuilderHelper.ApplyTableCellStyle(headerCell, fieldStyle.HeaderClassName);

                rows.Add(headerCell);
            }
            return rows;
        }

        /// <summary>
        /// Builds one row tag per grouped row holding just the grouping cells.
        /// </summary>
        private List<HtmlTag> BuildGroupingBody(List<List<dynamic>> rows)
        {
            List<HtmlTag> results = new List<HtmlTag>();
            int i = 0;
            while (i < rows.Count)
            {
                var rowValues = rows[i];
                // Bold here means the subtotal marker, as in the unpaged body.
                var isBold = rowValues.Any(x => x.Value.Contains(ExportConstants.SubTotal));
                var newRow = new HtmlTag(ExportConstants.TrTag);

                //display all columns in grouping fields
                int column = 0;
                while (column < GroupingFields.Count)
                {
                    var columnName = rowValues.ElementAtOrDefault(column)?.Value ?? string.Empty;
                    IDictionary<string, object> columnValue = rowValues.ElementAtOrDefault(column)?.Record;
                    var td = CreateTableCell(column, columnName, isBold, columnValue);

                    newRow.Append(td);
                    ++column;
                }

                results.Add(newRow);
                ++i;
            }
            return results;
        }

        /// <summary>
        /// Appends value columns startColumn to endColumn - 1 to the existing row tags by index, so
        /// tableRows must match rows in count and order.
        /// </summary>
        private List<HtmlTag> BuildValueBody(int startColumn, int endColumn, List<List<dynamic>> rows, List<HtmlTag> tableRows)
        {
            int i = 0;
            while (i < rows.Count)
            {
                var tr = tableRows[i];
                var trRecord = rows[i];
                var isBold = trRecord.Any(x => x.Value.Contains(ExportConstants.SubTotal));
                for (int column = startColumn; column < endColumn; column += 1)
                {
                    //display all values of all fields in this row
                    var columnName = trRecord.ElementAtOrDefault(column)?.Value ?? string.Empty;
                    IDictionary<string, object> columnValue = trRecord.ElementAtOrDefault(column)?.Record;
                    var tdRecordData = CreateTableCell(column, columnName, isBold, columnValue);
                    tr.Append(tdRecordData);
                }
                ++i;
            }
            return tableRows;
        }
        #endregion
        #endregion

        #region grand total
        /// <summary>
        /// Left grand total covers the row elements then the value elements; totals are ordered the
        /// same way, keeping GrandTotalValues' order within each group.
        /// </summary>
        protected override List<HtmlTag> GetLeftGrandTotal()
        {
            var leftQualifediedNames = new List<Element>(RowElements);
            leftQualifediedNames.AddRange(ValueElements);
            // The column count for the grand total comes from both element lists together.
            TotalGrandColumn = leftQualifediedNames.Count;

            var qualifiedAliases = RowElements.Select(x => x.Name);
            var leftGrandTotals = GrandTotalValues.Where(x => qualifiedAliases.Contains(x.Key)).ToList();
            var otherAliases = ValueElements.Select(x => x.Name);
            var otherGrandTotals = GrandTotalValues.Where(x => otherAliases.Contains(x.Key)).ToList();
            leftGrandTotals.AddRange(otherGrandTotals);

            return DrawGrandLeftTable(leftGrandTotals, leftQualifediedNames);
        }

        /// <summary>
        /// Right grand total holds the totals whose keys match a separator name.
        /// </summary>
        protected override List<HtmlTag> GetRightGrandTotal()
        {
            var rightQualifiedNames = Separators.Select(x => x.Name);
            var rightGrandTotal = GrandTotalValues.Where(x => rightQualifiedNames.Contains(x.Key)).ToList();
            return DrawGrandRightTable(rightGrandTotal, Separators);
        }
        #endregion
    }
}
