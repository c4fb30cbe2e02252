/*
 * Turns one report-part grid and its exported records into a tree of export elements for an Excel
 * document. CreateElement first loads the grid definition, field styles, label maps and total
 * mappings into the builder's properties and runs the AdditionalInitialize hook. It then builds
 * either a grouped grid, when the grid has separators, or a single styled table, and appends a
 * grand-total table when grand totals exist. Derived classes supply the table body and both
 * grand-total halves, and the private _rowIndex counter places separator rows, grouped tables and
 * the grand table in sequence. AttachDOMGenerator and AttachReportPartExport must be called before
 * any sub-report is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Exporting.Excel.Model;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting.Excel.Builder
{
    public abstract partial class ExcelGridBodyBuilder
    {
        #region Members
        /// <summary>
        /// Cache of exported sub-report elements, keyed by sub-report id followed by field alias.
        /// BuildSubReport creates it on first use, so repeated cells for the same sub-report reuse
        /// one export.
        /// </summary>
        private Dictionary<string, List<ExportElement>> _subReports;
        private readonly List<string> _columnIndexes = new List<string>();
        private List<Element> _columnElements;
        private List<Element> _rowElements;
        private List<Element> _valueElements;

        protected List<object> FieldsMapping { get; private set; }
        protected List<object> SubTotalMapping { get; private set; }
        protected List<Element> Separators { get; private set; }
        protected string GridSeparatorStyle { get; private set; }
        protected ReportPartGrid ReportPartGrid { get; set; }
        protected List<FieldStyle> FieldsStyle { get; set; }
        protected List<object> SideTotalMapping { get; set; }
        /// <summary>
        /// Cached on first read, so ReportPartGrid must be set before the first read. With the
        /// "highmatrix" grid style every column element is used; otherwise only the displayable
        /// ones are used.
        /// </summary>
        protected List<Element> ColumnElements
        {
            get
            {
                if (this.ReportPartGrid.GridStyle == "highmatrix")
                {
                    return _columnElements ?? (_columnElements = this.ReportPartGrid.Columns.Elements);
                }
                return _columnElements ??
                       (_columnElements = this.ReportPartGrid.Columns.GetDisplayableElements());
            }
        }
        /// <summary>
        /// Cached on first read, like ColumnElements, and holds only the displayable row elements.
        /// </summary>
        protected List<Element> RowElements
        {
            get { return _rowElements ?? (_rowElements = this.ReportPartGrid.Rows.GetDisplayableElements()); }
        }
        /// <summary>
        /// Cached on first read and holds only the displayable value elements.
        /// </summary>
        protected List<Element> ValueElements
        {
            get { return _valueElements ?? (_valueElements = this.ReportPartGrid.Values.GetDisplayableElements()); }
        }
        protected bool AddSideTotal
        {
            get { return this.ReportPartGrid.AddColumnSideTotal; }
        }
        protected bool RowExpanders
        {
            get { return ReportPartGrid.UseRowExpander; }
        }
        /// <summary>
        /// Maps each column index to its label as formatted by string.Format. It is filled
        /// alongside Fields in CreateElement.
        /// </summary>
        protected Dictionary<string, string> PercentageFields { get; private set; }
        /// <summary>
        /// Maps column index to label. When the field mapping holds a duplicate index, the first
        /// mapping's label is kept.
        /// </summary>
        protected Dictionary<string, string> Fields { get; set; }
        /// <summary>
        /// Grand totals taken from the export data. A non-empty collection makes CreateElement
        /// append the grand table.
        /// </summary>
        protected IDictionary<string, string> GrandTotalValues { get; set; }
        /// <summary>
        /// Number of blank leading cells in each right grand-total row. The label goes in this
        /// column and the value in the next.
        /// </summary>
        protected int TotalGrandColumn { get; set; }
        protected int SubReportLevel { get; set; }
        protected List<Element> SubReportElements { get; set; }
        protected ExportSetting ExportSetting { get; set; }
        protected Guid ReportPartId { get; private set; }
        protected ExcelDocumentGenerator DocumentGenerator { get; private set; }
        protected IReportPartExport ReportPartExport { get; private set; }
        /// <summary>
        /// Running row counter. Each separator row and each grouped table takes the next value, and
        /// the grand table takes the value left after the body is built.
        /// </summary>
        private int _rowIndex;
        #endregion
        #region Abstrast members
        /// <summary>
        /// Derived classes render the records into the body table. BuildStyledTable casts the
        /// result to TableElement before it applies the background.
        /// </summary>
        protected abstract ExportElement BuildTable(List<IDictionary<string, object>> records,
            bool isRemoveHeaderForExport = false);

        protected abstract ExportElement BuildLeftGrandTotal();
        protected abstract ExportElement BuildRightGrandTotal();
        #endregion
        /// <summary>
        /// Returns the empty placeholder before any state is set when there are no records. The
        /// steps must run in order: ReportPartGrid is assigned before the cached element lists are
        /// read, and every property is set before AdditionalInitialize and the build calls.
        /// </summary>
        public virtual ExportElement CreateElement(ExportData exportData, ExportSetting exportSetting,
            ReportPartGrid reportPartGrid, int subReportLevel = 0, bool isRemoveHeaderForExport = false)
        {
            if (exportData.Data.Records.Count == 0)
            {
                return EmptyElement();
            }

            this.ReportPartId = exportData.Definition.ReportPartId ?? Guid.Empty;
            ReportPartGrid = reportPartGrid;
            FieldsMapping = exportData.Data.FieldsMapping;
            GridSeparatorStyle = ReportPartGrid.SeparatorStyle;
            Separators = ReportPartGrid.Separators.Elements;
            FieldsStyle = new List<FieldStyle>();
            // FieldsStyle keeps a fixed order: columns, rows, values, separators, then the header
            // style. SetDataTypeForGrandTotal takes the first name match, so this order decides
            // which style wins.
            ColumnElements.ForEach(x =>
                FieldsStyle.Add(ExportHelper.GetFieldStyle(x,
                    ReportPartGrid.Properties, AppConstant.Column, x.Position, ReportPartGrid.GridStyle.Equals("highmatrix"))));
            RowElements.ForEach(x =>
                FieldsStyle.Add(ExportHelper.GetFieldStyle(x, ReportPartGrid.Properties,
                    AppConstant.Row, x.Position, false, RowExpanders)));
            ValueElements.ForEach(x =>
                FieldsStyle.Add(ExportHelper.GetFieldStyle(x, ReportPartGrid.Properties,
                    AppConstant.Value, x.Position)));
            Separators.ForEach(x =>
                FieldsStyle.Add(ExportHelper.GetFieldStyle(x, ReportPartGrid.Properties,
                    AppConstant.Separator, x.Position)));
            FieldsStyle.Add(ExportHelper.GetFieldStyleHeader(ReportPartGrid.Properties));
            SubTotalMapping = exportData.Data.SubTotalMapping;
            SideTotalMapping = exportData.Data.SideTotalMapping;
            GrandTotalValues = ExportHelper.GetGrandTotalValues(exportData.Data);
            SubReportLevel = subReportLevel;
            SubReportElements = ExportHelper.GetSubReportElements(RowElements, ColumnElements, ValueElements, Separators);
            ExportSetting = exportSetting;
            Fields = new Dictionary<string, string>();
            PercentageFields = new Dictionary<string, string>();
            // Registers each mapping's label under its column index. For example, mappings with
            // ColumnIndex "_1" and labels "A" then "B" leave Fields["_1"] = "A", because the
            // second mapping is skipped.
            FieldsMapping.ForEach(x =>
            {
                var key = ((dynamic)x).ColumnIndex.ToString();
                if (!Fields.ContainsKey(key))
                {
                    Fields.Add(key, ((dynamic)x).Label.ToString());
                }
                if (!PercentageFields.ContainsKey(key))
                {
                    PercentageFields.Add(key, string.Format("{0}", ((dynamic)x).Label));
                }
            });

            // Hook for derived classes. It runs after every shared property is populated and
            // before any table is built.
            AdditionalInitialize();
            var tableElement = new TableElement();
            // Any separator switches to the grouped layout with separator rows. Without
            // separators, all records go into one styled table.
            ExportElement dataTable = Separators.Count > 0 ? BuildGrid(exportData.Data.Records, isRemoveHeaderForExport) :
                BuildStyledTable(exportData.Data.Records, isRemoveHeaderForExport);
            tableElement.AddChild(dataTable);
            if (GrandTotalValues.Count > 0)
            {
                // Placed on the row the counter has reached, which comes after the last separator
                // row or grouped table.
                ExportElement grantTable = this.BuildGrandTable();
                grantTable.RowIndex = this._rowIndex;
                tableElement.AddChild(grantTable);
            }
            return tableElement;
        }

        public void AttachDOMGenerator(ExcelDocumentGenerator documentGenerator)
        {
            this.DocumentGenerator = documentGenerator;
        }

        public void AttachReportPartExport(IReportPartExport reportPartExport)
        {
            this.ReportPartExport = reportPartExport;
        }

        protected virtual void AdditionalInitialize()
        {

        }

        /// <summary>
        /// Subtotal header cells become empty text. Other values are formatted from the field
        /// style's data type, format and rules, and newlines are removed so the value stays on a
        /// single line. cell.Value must be a string or null for the cast to succeed.
        /// </summary>
        private string GetFormattedResult(CellElement cell, FieldStyle fieldStyle, object percentValue,
            List<FormatRule> formatRules)
        {
            var result = cell.IsSubTotal && cell.IsHeader ? string.Empty :
                ExportHelper.GetFormattedResult((string)cell.Value, fieldStyle.DataType, formatRules, percentValue,
                    fieldStyle.Format).Replace("\n", string.Empty);
            return result;
        }

        /// <summary>
        /// Exports each distinct sub-report and alias pair once, one nesting level below this
        /// builder. The cached list is then wrapped in a new SubElement with padding 2 at the given
        /// cell position. It relies on ReportPartExport and DocumentGenerator having been attached.
        /// </summary>
        protected virtual ExportElement BuildSubReport(object value, int columnIndex, int rowIndex, ExportContext exportContext, string fieldNameAlias, int? overridingWidth)
        {
            if (_subReports == null)
            {
                _subReports = new Dictionary<string, List<ExportElement>>();
            }
            List<ExportElement> reportPartExports;
            // The key concatenates the sub-report id and the field alias, so the same sub-report
            // under different aliases is exported separately.
            if (!_subReports.TryGetValue($"{exportContext.SubReportId}{fieldNameAlias}", out reportPartExports))
            {
                reportPartExports = this.ReportPartExport.ExportReportPartElements(exportContext, this.DocumentGenerator, overridingWidth, this.SubReportLevel + 1);
                _subReports.Add($"{exportContext.SubReportId}{fieldNameAlias}", reportPartExports);
            }
            var result = new SubElement { CellPadding = 2, ColumnIndex = columnIndex, RowIndex = rowIndex };
            result.AddChilds(reportPartExports);
            return result;
        }

        /// <summary>
        /// Groups each grand total under the first element name that contains its key. Totals that
        /// match no element are dropped. Every group writes its cells at row 0 of a table placed at
        /// RowIndex 1.
        /// </summary>
        protected ExportElement BuildGrandLeftTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var result = new TableElement { RowIndex = 1 };
            var grandHeaderTotalValues = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            grandTotalValues.ForEach(x =>
            {
                var headerKeys = elements.Select(e => e.Name).Where(ele => ele.Contains(x.Key)).ToList();
                if (headerKeys.Any())
                {
                    var key = headerKeys.First();
                    // KeyValuePair is a struct, so when nothing matches, FirstOrDefault yields a
                    // default pair whose Key is null; that null Key is the not-found test. The
                    // Value list is a shared reference, so adding to it updates the stored group.
                    var grandTotalHeaderValue = grandHeaderTotalValues.FirstOrDefault(gv =>
                        gv.Key == key);
                    if (grandTotalHeaderValue.Key == null)
                    {
                        grandHeaderTotalValues.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(key,
                            new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(x.Key, x.Value) }));
                    }
                    else
                    {
                        grandTotalHeaderValue.Value.Add(new KeyValuePair<string, string>(x.Key, x.Value));
                    }
                }
            });
            grandHeaderTotalValues.ForEach(pair =>
            {
                // With two or more totals in a group, only the first two are written. For
                // [(a,1),(b,2)] the cells are "label-of-a, b" at column 1 and ", 2" at column 2. A
                // single total writes only its label at column 1.
                bool defaultHeader = pair.Value.Count > 1;
                if (defaultHeader)
                {
                    var totalcells = new List<ExportElement>
                    {
                        BuildCell(ExportHelper.GetGrandTotalLabel(elements, pair.Value[0]) + ", " + pair.Value[1].Key, 1, 0, null, null, AppConstant.DefaultTotalGrandRowHeader, AppConstant.HeaderContent),
                        BuildCell(", " + pair.Value[1].Value, 2, 0, null, null, AppConstant.DefaultTotalGrandRowHeaderValue, AppConstant.HeaderContent)
                    };
                    result.AddChilds(totalcells);
                }
                else
                {
                    var totalcells = new List<ExportElement>
                    {
                        BuildCell(ExportHelper.GetGrandTotalLabel(elements, pair.Value[0]), 1, 0, null, null, AppConstant.DefaultTotalGrandRowHeader, AppConstant.HeaderContent)
                    };
                    result.AddChilds(totalcells);
                }
            });
            return result;
        }

        /// <summary>
        /// Writes one row per grand total. For example, with TotalGrandColumn = 3, row i has blanks
        /// in columns 0 to 2, the label in column 3 and the value in column 4.
        /// </summary>
        protected ExportElement BuildGrandRightTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var result = new TableElement { RowIndex = 1 };
            // Writes one row per grand total entry, using the entry's position as its row.
            for (int i = 0; i < grandTotalValues.Count; i++)
            {
                var grandTotalValue = grandTotalValues[i];
                var columnIndex = TotalGrandColumn;
                var totalcells = Enumerable.Range(0, TotalGrandColumn).Select<int, ExportElement>(j =>
                        BuildCell(null, j, i)).ToList();
                var headeGrandrTotalLabel = ExportHelper.GetGrandTotalLabel(elements, grandTotalValue);
                // Falls back to the raw key when no element yields a label.
                headeGrandrTotalLabel = string.IsNullOrEmpty(headeGrandrTotalLabel) ? grandTotalValue.Key : headeGrandrTotalLabel;
                var headerRightSideLabelCell = BuildCell(headeGrandrTotalLabel, columnIndex, i, null, null, AppConstant.DefaultTotalGrandRowHeader, AppConstant.HeaderContent);
                totalcells.Add(headerRightSideLabelCell);
                var rightSideValueCell = BuildCell(grandTotalValue.Value, columnIndex + 1, i, null, null, AppConstant.HeaderFormatter, AppConstant.HeaderContent);
                // Replaces the value cell's format and data type with the grand-total settings of
                // the matching field style, if one exists.
                SetDataTypeForGrandTotal(rightSideValueCell, grandTotalValue.Key, grandTotalValue.Value);
                totalcells.Add(rightSideValueCell);
                result.AddChilds(totalcells);
            }
            return result;
        }

        /// <summary>
        /// Placeholder returned for empty record sets. Derived classes may override it.
        /// </summary>
        protected virtual ExportElement EmptyElement()
        {
            return new CellElement { Value = "No data found" };
        }

        /// <summary>
        /// Builds the grid.
        /// </summary>
        /// <param name="records">The records.</param>
        /// <param name="isRemoveHeaderForExport">if set to <c>true</c> [is remove header for export].</param>
        /// <returns>ExportElement.</returns>
        private ExportElement BuildGrid(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            if (records.Count == 0)
            {
                return EmptyElement();
            }
            var columnIndexes = new List<string>();
            // Uses the separator element names as the grouping columns, and
            // ExportHelper.GetColumnNames resolves them against FieldsMapping.
            Separators.ForEach(x => columnIndexes.Add(x.Name));
            var orderColumnNames = ExportHelper.GetColumnNames(FieldsMapping, columnIndexes);
            // Produces nested groups, one level per separator. The innermost groups have null
            // SubGroups, which is where BuildGroupedGrid stops recursing.
            var groupResults = records.GroupByMany(orderColumnNames, columnIndexes);
            var groupValues = new List<SeparatorText>();
            var rootExportElement = new TableElement();
            BuildGroupedGrid(rootExportElement, groupResults, groupValues, records, isRemoveHeaderForExport);
            return rootExportElement;
        }

        /// <summary>
        /// Builds the hierarchy.
        /// </summary> 
        private void BuildGroupedGrid(TableElement parentElement, IEnumerable<GroupResult> groupResults, List<SeparatorText> groupValues, List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            // Walks the groups depth first and keeps groupValues as the path of separator values
            // from the root to the current group. At a leaf it writes the leaf's records as a
            // styled table on the next row.
            if (groupResults == null)
            {
                // For styles other than the two total-separator styles, the whole path is written
                // as separator rows just above each leaf table. The total styles instead write
                // each level's separator when that level is entered.
                if (GridSeparatorStyle != AppConstant.TotalSeparator)
                {
                    if (GridSeparatorStyle != AppConstant.TotalSeparatorWithNoHeader)
                    {
                        BuildSeparators(parentElement, groupValues);
                    }
                }
                var groupedTableElement = BuildStyledTable(records, isRemoveHeaderForExport);
                groupedTableElement.RowIndex = _rowIndex++; ;
                parentElement.AddChild(groupedTableElement);
            }
            else
            {
                foreach (var groupResult in groupResults)
                {
                    // The group's first item is the record that BuildSeparators compares with the
                    // subtotal mapping rows.
                    var record = groupResult.Items.Cast<dynamic>().ToList().ElementAt(0);
                    groupValues.Add(new SeparatorText(groupResult.FieldNameAlias, ExportHelper.GetValueAsString(groupResult.Key), record));
                    if (GridSeparatorStyle.Equals(AppConstant.TotalSeparator) || GridSeparatorStyle.Equals(AppConstant.TotalSeparatorWithNoHeader))
                    {
                        BuildSeparators(parentElement, groupValues.GetRange(groupValues.Count - 1, 1));
                    }
                    BuildGroupedGrid(parentElement, groupResult.SubGroups, groupValues, groupResult.Items.Cast<IDictionary<string, object>>().ToList(), isRemoveHeaderForExport);
                    // Removes the value pushed for this group after recursion, so sibling groups
                    // start from the parent's path.
                    var removeResult = groupValues.Remove(groupValues.Last());
                }
            }
        }

        /// <summary>
        /// Builds the separator.
        /// </summary>
        /// <returns>ExportElement.</returns>
        /// <summary>
        /// Writes the separator rows of the given group values into the parent table.
        /// </summary>
        private void BuildSeparators(TableElement parentElement, List<SeparatorText> separatorValues)
        {
            // Writes the separator rows for the given values as one child table, with expanders
            // when row expanders are enabled.
            parentElement.AddChild(BuildSeparators(separatorValues, RowExpanders, true));
        }

        /// <summary>
        /// Each separator value reserves the next row. i and j are declared outside the loop, so
        /// their column positions carry across values. A value matched by alias gets an overridden
        /// left-aligned text cell, and a value matched by field name gets a styled cell.
        /// </summary>
        private ExportElement BuildSeparators(List<SeparatorText> separatorValues, bool isHaveExpander, bool isVisible)
        {
            var groupedTableElement = new TableElement();
            int i = 0, j = 0;
            separatorValues.ForEach(separatorValue =>
            {
                var rowIndex = this._rowIndex++;
                int fieldsMappingItemIndex = FieldsMapping.FindIndex(item => (string)(((dynamic)item).FieldNameAlias) == separatorValue.FieldAlias);
                if (fieldsMappingItemIndex >= 0)
                {
                    var firstCell = BuildCell(FieldsMapping[fieldsMappingItemIndex], i, rowIndex);
                    SetTextOverride(firstCell, separatorValue.Value, this.FieldsMapping, AppConstant.DataAlignLeft);
                    groupedTableElement.AddChild(firstCell);
                    i++;
                }

                int columnIndexKey = this.FieldsMapping.FindIndex(item => (string)(((dynamic)item).FieldName) == separatorValue.FieldAlias);
                if (columnIndexKey >= 0)
                {
                    var firstCell = BuildCell(FieldsMapping[columnIndexKey], i, rowIndex);
                    SetStyleProperties(firstCell, separatorValue.Value);
                    groupedTableElement.AddChild(firstCell);
                    i++;
                }

                // Finds the subtotal entry whose RowIndex equals the group's first record. The
                // subtotal cells below are added only when such an entry exists.
                var columnIndex = this.SubTotalMapping.FindIndex(x =>
                {
                    dynamic listItem = x;
                    dynamic row = separatorValue.Record;
                    return listItem.RowIndex == row;
                });

                if (columnIndex < 0)
                {
                    // No subtotals for this group: the reserved row is released when no cell was
                    // placed on it, and the remaining subtotal steps are skipped for this value.
                    if (fieldsMappingItemIndex < 0 && columnIndexKey < 0)
                    {
                        this._rowIndex--;
                    }
                    return;
                }

                // Adds a labelled subtotal header for every side-total mapping except column "_0".
                // j advances for every entry, skipped ones included.
                SideTotalMapping.ForEach(item =>
                {
                    if (((dynamic)item).ColumnIndex != "_0")
                    {
                        string alias = ((dynamic)item).FieldNameAlias;
                        var cell = BuildCell(FormatType.Undefined, "SubTotal " + ((dynamic)item).Label, rowIndex, j, null, alias, AppConstant.DataFormatter, AppConstant.HeaderContent);
                        cell.IsSubTotal = true;
                        groupedTableElement.AddChild(cell);
                    }
                    j++;
                });

                // j is reset so it walks SideTotalMapping in step with the subtotal data items. If
                // no side totals are mapped, the label comes from Fields["_0"], which must exist.
                if (AddSideTotal)
                {
                    j = 0;
                    ((List<dynamic>)((dynamic)SubTotalMapping[columnIndex]).Data).ForEach(item =>
                    {
                        string alias = item.Item2;
                        Tuple<string, FormatType, string> key;
                        if (!SideTotalMapping.Any())
                        {
                            key = new Tuple<string, FormatType, string>(Fields["_0"], FormatType.Undefined, item.Key);
                        }
                        else if (!((IEnumerable<dynamic>)SideTotalMapping[j]).Any(x => x.Key.Equals(item.Key)))
                        {
                            // A data item whose key is absent from the current side-total entry is
                            // skipped, and j does not advance.
                            return;
                        }
                        else
                        {
                            key = new Tuple<string, FormatType, string>(alias, FormatType.Undefined,
                                ((IEnumerable<dynamic>)SideTotalMapping[j])
                                    .FirstOrDefault(x => x.Key.Equals(item.Key)).Value);
                            j++;
                        }

                        var fieldStyle = GetFieldStyle(FormatType.Undefined);
                        // A null total gives an empty cell. Otherwise the value is formatted
                        // through a temporary cell with the undefined-type style, and the cell is
                        // placed at the next column i with a subtotal format name built from the
                        // label.
                        var cell = BuildCell(
                            key.Item3 == null
                                ? string.Empty
                                : GetFormattedResult(BuildCell(FormatType.Undefined, null, rowIndex, i, key.Item3),
                                    fieldStyle, null, fieldStyle.AltText),
                            i, rowIndex, AppConstant.FormatSubTotal + key.Item1, null,
                            AppConstant.DataFormatterTotal, AppConstant.DataFormatterTotal);
                        cell.IsSubTotal = true;
                        groupedTableElement.AddChild(cell);
                        i++;
                    });
                }
            });
            return groupedTableElement;
        }

        /// <summary>
        /// Builds the body through the derived BuildTable. When the grid properties contain
        /// "backgroundColor", the table takes its "background" value and its
        /// "alternativeBackground" value, which defaults to "#FFFFFF". ReportPartGrid.Properties
        /// must be a Dictionary&lt;string, object&gt; for the cast.
        /// </summary>
        private ExportElement BuildStyledTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            if (records.Count == 0)
            {
                return EmptyElement();
            }
            var tableElement = BuildTable(records, isRemoveHeaderForExport) as TableElement;
            var properties = (Dictionary<string, object>)ReportPartGrid.Properties;
            if (properties.ContainsKey("backgroundColor"))
            {
                tableElement.Properties = ReportPartGrid.Properties;
                tableElement.Background = JToken.FromObject(properties["backgroundColor"]).Value<string>("background");
                tableElement.AlternativeBackground = JToken.FromObject(properties["backgroundColor"]).Value<string>("alternativeBackground") ?? "#FFFFFF";
            }
            return tableElement;
        }

        /// <summary>
        /// Builds the grandtotal.
        /// </summary>
        /// <returns>ExportElement.</returns>

        private ExportElement BuildGrandTable()
        {
            // The left grand-total part is added before the right one, so it comes first in the
            // grand table.
            List<ExportElement> cells = new List<ExportElement>();
            cells.Add(BuildLeftGrandTotal());
            cells.Add(BuildRightGrandTotal());
            var tableElement = new TableElement();
            tableElement.AddChilds(cells);
            return tableElement;
        }

        /// <summary>
        /// Finds the first field style whose name ends with the grand-total key, the second
        /// argument. If one is found, it applies that style's grand-total format and data type and
        /// resets the value to the raw total. Non-cell elements and unmatched keys are left
        /// unchanged.
        /// </summary>
        private void SetDataTypeForGrandTotal(ExportElement grandValueCell, string value, string dataValue)
        {
            CellElement returnedValue = grandValueCell as CellElement;
            if (returnedValue == null)
            {
                return;
            }
            var currentFieldStyle =
                FieldsStyle.FirstOrDefault(currentFieldStype => currentFieldStype.Name.EndsWith(value));
            if (currentFieldStyle == null)
            {
                return;
            }
            returnedValue.Format = currentFieldStyle.GrandTotalDataFormat;
            returnedValue.DataType = currentFieldStyle.GrandTotalDataType;
            returnedValue.Value = dataValue;
        }
    }
}
