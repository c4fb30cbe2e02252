/*
 * Renders grid records as HTML tables with the layout turned sideways: each row element becomes a
 * table row and each record becomes a column of cells in it. BuildTable reads the paging and
 * column-group settings into fields, then calls BuildForAlsoBreak once per page, which calls
 * BuildForOneLine for the cells. Those fields hold the state shared between the three methods, so
 * the two private methods depend on BuildTable having set them first. For PDF export with a
 * records-per-page limit, the records are split into pages, and each page is followed by a page
 * break.
 */
namespace MelsaLor.Exporting.Html.Builder
{
    #region using below

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::HtmlTags;

    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Models.Exporting;
    using MelsaLor.Framework.Models.ReportDesigner;

    #endregion using below

    /// <summary>
    /// Html horizontal grid builder.
    /// </summary>
    public class HtmlHorizontalGridBuilder : BaseHtmlGridBuilder
    {
        #region Private Fields

        /// <summary>
        /// Largest number of records (columns) shown on one PDF page; zero means no limit.
        /// </summary>
        private int _maxCols;

        /// <summary>
        /// True only when PDF paging is active. It caps each page at _maxCols records and sizes the
        /// table width from that page's count.
        /// </summary>
        private bool _IsMinimumHeight;

        /// <summary>
        /// Set from the row elements. When true, BuildForOneLine adds a group header cell ahead of
        /// the per-element headers.
        /// </summary>
        private bool _hasColumnGroups;

        /// <summary>
        /// Group entries read for their Header and ColSpan. Their spans are expected to add up to
        /// no more than the number of row elements.
        /// </summary>
        private List<dynamic> _columnGroupRow;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HtmlHorizontalGridBuilder"/> class.
        /// </summary>
        public HtmlHorizontalGridBuilder()
        {
        }

        #endregion Public Constructors

        #region Protected Methods

        /// <summary>
        /// Create Table
        /// </summary>
        /// <param name="records">
        /// The records.
        /// </param>
        /// <param name="isRemoveHeaderForExport">
        /// Is Remove Header for Export
        /// </param>
        /// <returns>
        ///  list table html
        /// </returns>
        protected override List<HtmlTag> BuildTable(
            List<IDictionary<string, dynamic>> records, 
            bool isRemoveHeaderForExport = false)
        {
            var htmlTables = new List<HtmlTag>();
            // These fields must be refreshed before any table is built, because BuildForAlsoBreak
            // and BuildForOneLine read them instead of taking parameters.
            this._maxCols = ExportHelper.GetExportColumnPerPage(ReportPartGrid.Properties);
            this._hasColumnGroups = ExportHelper.HasColumnGroup(this.RowElements);
            this._columnGroupRow = ExportHelper.GetColumnGroupRow(this.RowElements);
            if (this._maxCols == 0 || !this.ExportSetting.IsExportPdf)
            {
                this._IsMinimumHeight = false;
                htmlTables.Add(this.BuildForAlsoBreak(records, 0, isRemoveHeaderForExport));
            }
            else
            {
                this._IsMinimumHeight = true;
                // For example, 7 records with _maxCols 3 give Math.Ceiling(7/3.0) = 3 pages,
                // starting at records 0, 3 and 6. The last page holds one record. No records gives
                // zero pages and an empty list.
                var pageCount = Math.Ceiling(records.Count() * 1.0 / this._maxCols);
                for (var index = 0; index < pageCount; index++)
                {
                    htmlTables.Add(this.BuildForAlsoBreak(records, index * this._maxCols, isRemoveHeaderForExport));
                    // A break is appended after every page, including the last.
                    htmlTables.Add(HtmlBuilderHelper.CreateBreakPage());
                }
            }

            return htmlTables;
        }

        private HtmlTag BuildForAlsoBreak(List<IDictionary<string, dynamic>> records, int skipThis = 0, bool isRemoveHeaderForExport = false)
        {
            var table = HtmlBuilderHelper.CreateTable(this.TableClassName);
            table.Append(this.BuildForOneLine(records, skipThis, isRemoveHeaderForExport));
            var firstStyle = StyleDefinitions.Cast<HtmlStyleDefinition>().First();
            var headerColumnWidth = (double)firstStyle.FieldStyle.HeaderStyle.ColumnWidth.Value;
            // On the last page in the example above, this gives Math.Min(3, 7 - 6) = 1, so the
            // table is one header-column width wide. Without paging, every record counts.
            var fieldCols = this._IsMinimumHeight
                ? Math.Min(this._maxCols, records.Count - skipThis)
                : records.Count();
            var tableWidth = fieldCols * headerColumnWidth;
            table.Attr(StyleConstants.PdfSize, tableWidth);
            return table;
        }

        private HtmlTag BuildForOneLine(List<IDictionary<string, dynamic>> records, int skipThis = 0, bool isRemoveHeaderForExport = false)
        {
            var table = new HtmlTag("tr");
            // One cell list per row element, indexed the same as RowElements and StyleDefinitions.
            // Each list later becomes one table row.
            var columns = Enumerable.Range(0, this.RowElements.Count).Select(i => new List<HtmlTag>()).ToList();
            if (!isRemoveHeaderForExport)
            {
                if (this._hasColumnGroups)
                {
                    var col = 0;

                    // Group headers all use the first style definition that has a non-empty name.
                    var style = this.StyleDefinitions.FirstOrDefault(x => x.Name != string.Empty);

                    foreach (var e in this._columnGroupRow)
                    {
                        // The visible group header is placed in the row of the group's first
                        // element.
                        var header = new HtmlTag("th").Text(e.Header);

                        HtmlBuilderHelper.ApplyTableCellStyle(header, style.HeaderClassName);
                        columns[col].Add(header);

                        for (var i = 1; i < e.ColSpan; i++)
                        {
                            // Each further element covered by the group gets a hidden placeholder.
                            // This keeps every row with the same number of leading cells. A span
                            // of 1 adds no placeholder.
                            var span = new HtmlTag("th").Style(StyleConstants.Display, "none");
                            columns[col + i].Add(span);
                        }

                        // Moves on to the row of the first element after this group.
                        col += e.ColSpan;
                    }
                }

                for (var col = 0; col < this.RowElements.Count; col++)
                {
                    // Each row then starts with its element's name as a header cell.
                    var header = new HtmlTag("th").Text(this.RowElements[col].Name);

                    HtmlBuilderHelper.ApplyTableCellStyle(header, this.StyleDefinitions[col].HeaderClassName);
                    columns[col].Add(header);
                }
            }

            // Column aliases are looked up by the same index as the row elements, so this list
            // must have one entry per element.
            var defaultHeaderAliases = ExportHelper.GetColumnNames(this.FieldsMapping, this.RowElements.Select(x => x.Name));
            // Without paging, this runs from skipThis to the end. With paging, it stops after
            // _maxCols records.
            for (var index = skipThis; index < records.Count && (!this._IsMinimumHeight || index - skipThis < this._maxCols); index++)
            {
                // column Header
                // Cell Value
                for (var col = 0; col < columns.Count; col++)
                {
                    // For each record, one cell is added to every row. The record then reads down
                    // a single column.
                    var defaultHeaderAlias = ExportHelper.GetRecordValue(records[index], defaultHeaderAliases[col]);
                    var cell = new HtmlTag("td");

                    // The value is resolved through the style definition's field name, with
                    // percentage fields handled by the helper.
                    var fieldValue = ExportHelper.GetRecordValue(this.StyleDefinitions[col].FieldStyle.Name, records[index], this.PercentageFields);
                    HtmlBuilderHelper.DrawRecord(
                        cell,
                        defaultHeaderAlias,
                        records[index],
                        this.StyleDefinitions[col],
                        fieldValue,
                        this.FieldsMapping,
                        this.SubReportElements,
                        this.ExportSetting,
                        this.SubReportLevel,
                        new Func<ExportSetting, int, IDictionary<string, dynamic>, dynamic, int?, string, string, int, HtmlTag>(this.DrawSubReport),
                        this.ExportSetting.MasterReportId.Value,
                        this.ReportPartId,
                        this.logCacheCustomUrl);

                    columns[col].Add(cell);
                }
            }

            if (this.SubTotalMapping.Count > 0 && records.Count > 0)
            {
                // Footer
                for (var col = 0; col < columns.Count; col++)
                {
                    var fieldStyle = this.StyleDefinitions[col].FieldStyle;
                    // The subtotal is looked up from the first record, so no footer is drawn when
                    // records is empty. It is added on every page, not
                    // only the last one.
                    var fieldValue = ExportHelper.GetSubTotalValue(fieldStyle.Name, records[0], this.SubTotalMapping);
                    // A footer cell is added to every row even when there is no subtotal. This
                    // keeps the rows the same length.
                    var cell = new HtmlTag("td");
                    HtmlBuilderHelper.ApplyTableCellStyle(cell, this.StyleDefinitions[col].DataClassName);

                    if (!string.IsNullOrEmpty(fieldValue))
                    {
                        var data = ExportHelper.FormatData(
                            fieldValue,
                            this.StyleDefinitions[col].FieldStyle);
                        cell.Text(data);
                        HtmlBuilderHelper.ApplySubTotalStyle(cell);
                    }

                    columns[col].Add(cell);
                }
            }

            // Each cell list is wrapped in a row named "row" and appended to the returned tag.
            foreach (var col in columns)
            {
                table.Append(new HtmlTag("tr").Name("row").Append(col));
            }

            return table;
        }

        /// <summary>
        /// Get Left Part of Grand Total
        /// </summary>
        /// <returns>
        /// left table grand
        /// </returns>
        protected override List<HtmlTag> GetLeftGrandTotal()
        {
            // This layout has no left grand-total part, so an empty list is returned.
            return new List<HtmlTag>();
        }

        /// <summary>
        /// Get Right Part of Grand Total
        /// </summary>
        /// <returns>
        /// Right Part of Grand Total
        /// </returns>
        protected override List<HtmlTag> GetRightGrandTotal()
        {
            // Row elements come first and separators second. This order matches the values list
            // built below.
            var elements = new List<Element>(this.RowElements);
            elements.AddRange(this.Separators);
            var headers = RowElements.Select(x => x.Name);
            // Totals that belong to row elements are kept in GrandTotalValues order. Separator
            // entries follow after them.
            var notEmptyValues = GrandTotalValues.Where(x => headers.Contains(x.Key)).ToList();
            var separators = Separators.Select(y => y.Name);
            var emptyValues = GrandTotalValues.Where(y => separators.Contains(y.Key)).ToList();
            notEmptyValues.AddRange(emptyValues);
            return this.DrawGrandRightTable(notEmptyValues, elements);
        }

        #endregion Protected Methods
    }
}
