/*
 * Renders report grid records as HTML tags, with subclasses supplying the actual data table and
 * the grand-total parts. Records are grouped by the separator fields, and each group gets a tbody
 * of separator cells followed by the subclass's table for that group's records. Page breaks are
 * inserted after groups only at the top report level. Separator cells, grand-total tables and
 * sub-reports all look up formatting in StyleDefinitions, which UpdateAdditionalStyles fills with
 * generated CSS class names. Sub-reports are rendered by a nested HtmlBuilder one level deeper and
 * cached per sub-report id and field alias.
 */
using System;
using System.Collections.Generic;
using HtmlTags;
using System.Linq;
using System.Text;
using MelsaLor.Configuration;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Utility;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using MelsaLor.Logging;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Exporting.Html.Builder
{
    public abstract partial class BaseHtmlGridBuilder
    {
        /// <summary>
        /// The same list instance is handed to HtmlBuilderHelper.DrawSubReport for every separator
        /// cell this builder draws.
        /// </summary>
        protected readonly List<string> logCacheCustomUrl = new List<string>();
        protected List<object> FieldsMapping { get; private set; }
        protected List<object> SubTotalMapping { get; private set; }

        /// <summary>
        /// The separator names are the grouping keys passed to GroupByMany, and their list order
        /// sets the nesting order of the groups.
        /// </summary>
        protected List<Element> Separators { get; private set; }
        /// <summary>
        /// Checked with Contains for INLINE, INLINE_2 and BOLD, so one value can switch on several
        /// of these behaviours at once.
        /// </summary>
        protected string GridSeparatorStyle { get; private set; }
        protected List<ReportField> GroupingFields { get; set; }
        protected List<ReportField> CalculatedFields { get; set; }
        protected List<ReportField> SeparatedFields { get; set; }
        protected ReportPartGrid ReportPartGrid { get; set; }
        protected KeyValue ReportProperties { get; set; }

        protected List<object> SideTotalMapping { get; private set; }

        protected List<Element> ColumnElements { get; private set; }
        protected List<Element> RowElements { get; private set; }
        protected List<Element> ValueElements { get; private set; }
        protected bool AddSideTotal { get; private set; }
        protected bool RowExpanders { get; private set; }
        protected IDictionary<string, string> GrandTotalValues { get; set; }
        /// <summary>
        /// Number of empty leading cells that DrawGrandRightTable puts in front of the label in
        /// each grand-total row.
        /// </summary>
        protected int TotalGrandColumn { get; set; }
        protected List<Element> SubReportElements { get; set; }
        protected ExportSetting ExportSetting { get; set; }

        protected bool AlternatingColumn { get; private set; }
        protected bool AlternatingRow { get; private set; }
        protected string AlternativeBackgroundColor { get; set; }
        protected int SubReportLevel { get; set; }
        
        private HtmlDocument HtmlDocument { get; set; }
        protected List<HtmlStyleDefinition> StyleDefinitions { get; set; }
        protected string TableClassName { get; set; }
        /// <summary>
        /// Maps a field alias to its PercentageOfField text; CheckPercentTypeExport keeps the first
        /// value registered for an alias.
        /// </summary>
        protected Dictionary<string, string> PercentageFields { get; private set; }
        protected Guid ReportPartId { get; private set; }
        /// <summary>
        /// When true, a break-page tag follows every leaf group's table, but only while
        /// SubReportLevel is 0.
        /// </summary>
        private bool IsPageBreak;

        /// <summary>
        /// Created on first use; keyed by the sub-report id concatenated with the field alias, so a
        /// repeated request returns the same HtmlTag instance.
        /// </summary>
        private Dictionary<string, HtmlTag> CachedSubReportTags;

        /// <summary>
        /// Add custom code for inherited class
        /// </summary>
        protected virtual void AdditionalInitialize()
        {
            //Override in inherited class
        }

        /// <summary>
        /// Entry point for grouped output: the recursion starts with an empty separator path and
        /// isFirstLevel set to true, and grouping case sensitivity follows
        /// Configurations.IsCaseSensitive.
        /// </summary>
        protected List<HtmlTag> BuildTableWithSeparators(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false)
        {
            var tags = new List<HtmlTag>();

            var columns = FieldsMapping;
            var columnNames = ExportHelper.GetColumnNames(columns, Separators.Select(s => s.Name));

            var groupResults = records.GroupByMany(columnNames, Separators.Select(s => s.Name).ToList(), Configurations.IsCaseSensitive);

            tags.AddRange(BuildTableWithSeparator(groupResults, new List<SeparatorText>(), true, isRemoveHeaderForExport));
            return tags;
        }

        /// <summary>
        /// Walks the group tree depth-first, carrying down the separator texts of the enclosing
        /// groups, and emits separator rows plus one table for each leaf group.
        /// </summary>
        private List<HtmlTag> BuildTableWithSeparator(IEnumerable<GroupResult> groupResults, List<SeparatorText> separators, bool isFirstLevel, bool isRemoveHeaderForExport = false)
        {
            var tags = new List<HtmlTag>();

            foreach (var gr in groupResults)
            {
                // A copy is taken so that appending or clearing here never changes the path that
                // sibling groups inherit from the caller.
                var newSeparatorTexts = separators.ToList();
                var items = gr.Items.Cast<IDictionary<string, object>>().ToList();
                // The group's first record supplies the values that separator cells look up, such
                // as percentage values and sub-report parameters.
                var columnRecord = items.ElementAt(0);
                newSeparatorTexts.Add(new SeparatorText
                {
                    FieldAlias = gr.FieldNameAlias,
                    Value = ExportHelper.GetValueAsString(gr.Key),
                    Record = columnRecord
                });

                if (gr.SubGroups != null)
                {
                    // In inline mode each level's separator row is emitted at once and the
                    // subgroups start with an empty path as non-first level. Otherwise the path
                    // accumulates, so with separators Region and City a leaf tbody shows
                    // Region=East and City=Boston together.
                    if (GridSeparatorStyle.Contains(GridSeparatorStyleConstant.INLINE))
                    {
                        tags.AddRange(HorizontalInlineMode(newSeparatorTexts, isFirstLevel));
                        // Clearing only touches this group's copy, so the subgroups begin with no
                        // inherited separator texts.
                        newSeparatorTexts.Clear();
                        tags.AddRange(BuildTableWithSeparator(gr.SubGroups, newSeparatorTexts, false, isRemoveHeaderForExport));
                    }
                    else
                    {
                        // The caller's isFirstLevel is kept, so outside inline mode it stays true
                        // all the way down from the top call.
                        tags.AddRange(BuildTableWithSeparator(gr.SubGroups, newSeparatorTexts, isFirstLevel, isRemoveHeaderForExport));
                    }
                }
                else
                {
                    // At a leaf group the separator row comes first, then the subclass table built
                    // from just this group's records.
                    tags.AddRange(HorizontalInlineMode(newSeparatorTexts, isFirstLevel));
                    tags.AddRange(BuildTable(items, isRemoveHeaderForExport));
                    if (IsPageBreak)
                    {
                        if (SubReportLevel == 0)
                        {
                            //only add break page after group part at the top report level
                            tags.Add(HtmlBuilderHelper.CreateBreakPage());
                        }
                    }
                }
            }

            return tags;
        }

        protected abstract List<HtmlTag> BuildTable(List<IDictionary<string, object>> records, bool isRemoveHeaderForExport = false);

        protected abstract List<HtmlTag> GetLeftGrandTotal();

        protected abstract List<HtmlTag> GetRightGrandTotal();

        /// <summary>
        /// Builds one tbody holding a td for each visible separator text, in path order. Hidden
        /// separators are skipped and do not count as the first column.
        /// </summary>
        private List<HtmlTag> HorizontalInlineMode(List<SeparatorText> sts, bool isFirstLevel)
        {
            var tags = new List<HtmlTag>();
            var tbody = new HtmlTag(HtmlTagConstant.TBODY);
            var isFirstColumn = true;
            for (var index = 0; index < sts.Count; index++)
            {
                // Every separator alias needs a matching style definition here, because its
                // FieldStyle is read without a null check.
                var formatStyle = StyleDefinitions.FirstOrDefault(s => s.Name == sts[index].FieldAlias);
                if (!formatStyle.FieldStyle.Visible)
                {
                    continue;
                }

                var column = new HtmlTag(HtmlTagConstant.TD).Name(HtmlTagConstant.DATA);

                if (isFirstColumn)
                {
                    // With INLINE_2 an empty row is placed before the first visible separator
                    // cell.
                    if (GridSeparatorStyle.Contains(GridSeparatorStyleConstant.INLINE_2))
                    {
                        HtmlTag firstCell = tbody.AppendHtml("<tr><td></td></tr>");
                    }
                    else if (tbody.Children.Count > 0)
                    {
                        HtmlTag emptyLine = tbody.AppendHtml(string.Format("<tr><td><pre>{0}</pre></td></tr>", HtmlTagConstant.EMPTY));
                    }
                }

                // With BOLD the cell starts with the field alias in bold as a label, ahead of the
                // drawn value.
                if (GridSeparatorStyle.Contains(GridSeparatorStyleConstant.BOLD))
                {
                    HtmlTag bold = column.AppendHtml(string.Format("<b>{0}</b>", sts[index].FieldAlias));
                }

                // The percentage value is read from the group's representative record through the
                // PercentageFields map.
                var percentageFormatValue = ExportHelper.GetRecordValue(sts[index].FieldAlias, sts[index].Record, PercentageFields);
                HtmlBuilderHelper.DrawCellValue(tbody, column, isFirstLevel, sts[index].Value, formatStyle.FieldStyle, percentageFormatValue);
                // DrawSubReport is passed as a delegate so the helper calls back into this
                // instance and shares its sub-report cache. MasterReportId is read with .Value, so
                // the setting must carry a master report id at this point.
                HtmlBuilderHelper.DrawSubReport(column, sts[index].Value, sts[index].Record, formatStyle, percentageFormatValue, FieldsMapping, SubReportElements, ExportSetting, SubReportLevel,
                    new Func<ExportSetting, int, IDictionary<string, object>, object, int?, string, string, int, HtmlTag>(DrawSubReport),
                    ExportSetting.MasterReportId.Value, ReportPartId, logCacheCustomUrl);
                var cell = tbody.Append(column);
                isFirstColumn = false;
            }
            tags.Add(tbody);
            return tags;
        }

        /// <summary>
        /// Builds the grand total container from the left and right grand total tags
        /// </summary>
        /// <param name="grandTotalValues"></param>
        /// <returns></returns>
        protected virtual HtmlTag DrawGrandTotal(IDictionary<string, string> grandTotalValues)
        {
            var result = new List<HtmlTag>();
            result.AddRange(GetLeftGrandTotal());
            result.AddRange(GetRightGrandTotal());
            var div = new HtmlTag(HtmlTagConstant.DIV);

            var grandTotalContainer = div.Append(result);

            return div;
        }

        /// <summary>
        /// Render Report grand total at sub-report
        /// </summary>
        /// <param name="grandTotalValues"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        protected List<HtmlTag> DrawGrandLeftTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var result = new List<HtmlTag>();
            var labelAndValues = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            grandTotalValues.ForEach(grandTotalItem =>
            {
                var myIndex = elements.FindIndex(a => a.Name == grandTotalItem.Key);

                KeyValuePair<string, List<KeyValuePair<string, string>>> valueSection;
                if (myIndex > 0)
                {/// not first column, add value section
                    valueSection = new KeyValuePair<string, List<KeyValuePair<string, string>>>(grandTotalItem.Key,
                        new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(grandTotalItem.Key, grandTotalItem.Value) });
                }
                else
                {/// first column, add label section.
                    valueSection = new KeyValuePair<string, List<KeyValuePair<string, string>>>(grandTotalItem.Key, new List<KeyValuePair<string, string>>());
                }

                labelAndValues.Add(valueSection);
            });
            labelAndValues.ForEach(labelAndValue =>
            {
                // One table is created per grand-total entry: a label section holds the entry's
                // grand total label (its key when it has none), a value section its values.
                var table = new HtmlTag(HtmlTagConstant.TABLE);
                if (labelAndValue.Value.Count == 0)
                {
                    // The label is looked up with a null value because only the key identifies the
                    // element.
                    var label = ExportHelper.GetGrandTotalLabel(elements, new KeyValuePair<string, string>(labelAndValue.Key, null));
                    table.Append(HtmlBuilderHelper.CreateCellWithData(string.IsNullOrEmpty(label) ? labelAndValue.Key : label, null, HtmlTagConstant.TD));
                }
                // If no style definition exists for the key, FormatData receives a null style.
                labelAndValue.Value.ForEach(value => table.Append(HtmlBuilderHelper.CreateCellWithData(
                    ExportHelper.FormatData(value.Value, StyleDefinitions.FirstOrDefault(h => h.Name == value.Key)?.FieldStyle, null), null, HtmlTagConstant.TD)));
                result.Add(table);
            });

            // Styling pass: a cell whose position is past the end of the element list gets the
            // grand-total label style. Any other cell without a colspan gets the data class of the
            // element at the same position.
            foreach (var row in result)
            {
                var cellIndex = 0;
                foreach (var cell in row.Children)
                {
                    if (elements.Count <= cellIndex)
                    {/// remaining cells in report grid
                        cell.Attr(HtmlTagConstant.STYLE, HtmlBuilderHelper.GetGrandTotalLabelStyle());
                    }
                    else
                    {
                        if (!cell.HasAttr(HtmlTagConstant.COLSPAN))
                        {
                            // A style definition must exist for that element, because
                            // DataClassName is read without a null check.
                            var format = StyleDefinitions.FirstOrDefault(h => h.Name == elements[cellIndex].Name);
                            cell.AddClass(format.DataClassName);
                        }
                    }
                    cellIndex++;
                }
            }
            return result;
        }

        /// <summary>
        /// Render Report grand total at sub-report
        /// </summary>
        /// <param name="grandTotalValues"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        protected List<HtmlTag> DrawGrandRightTable(List<KeyValuePair<string, string>> grandTotalValues, List<Element> elements)
        {
            var result = new List<HtmlTag>();

            foreach (var data in grandTotalValues)
            {
                // Add empty cells

                var emptyCells = Enumerable.Range(0, TotalGrandColumn)
                    .Select(c => HtmlBuilderHelper.CreateCellWithData(string.Empty, null, HtmlTagConstant.TD)).ToList();

                // append grand total label
                var headerCell = ExportHelper.GetGrandTotalLabel(elements, data);
                // Falls back to the entry key when no grand-total label is defined for it.
                headerCell = string.IsNullOrEmpty(headerCell) ? data.Key : headerCell;
                emptyCells.Add(HtmlBuilderHelper.CreateCellWithData(headerCell, null, HtmlTagConstant.TD));

                // add value
                var dataCellFormatStyle = StyleDefinitions.FirstOrDefault(h => h.Name == HtmlStyleCssClassConstant.DataCheckColumnValueCssClass);
                // Every entry's value uses the DataCheckColumnValueCssClass style rather than a
                // style for its own field, so that definition must exist.
                var dataCellValue = ExportHelper.FormatData(data.Value, dataCellFormatStyle.FieldStyle, null);
                emptyCells.Add(HtmlBuilderHelper.CreateCellWithData(dataCellValue, null, HtmlTagConstant.TD).AddClass(dataCellFormatStyle.DataClassName));


                var row = new HtmlTag(HtmlTagConstant.TR);
                row.Append(emptyCells);
                result.Add(row);

            }
            return result;

        }

        /// <summary>
        /// Build Html tags to draw subreport
        /// </summary>
        /// <param name="setting"></param>
        /// <param name="subReportLevel"></param>
        /// <param name="record"></param>
        /// <param name="subReportSetting"></param>
        /// <param name="overridingWidth">7% is side total size</param>
        /// <returns></returns>
        protected HtmlTag DrawSubReport(ExportSetting setting, int subReportLevel, IDictionary<string, object> record, dynamic subReportSetting, int? overridingWidth, string fieldNameAlias, string containerName, int positionContainer)
        {
            // Only the exact string "False" turns export off; any other value lets the sub-report
            // render.
            if (subReportSetting == null || subReportSetting.Value<string>("isExportSubReport").Equals("False"))
            {
                return null;
            }

            ExportContext htmlExportData = ExportHelper.GetSubExportContext(setting, subReportSetting, record,
                                                        FieldsMapping, subReportLevel, ReportPartId, containerName, positionContainer);

            if (htmlExportData == null)
            {
                return null;
            }

            if (CachedSubReportTags == null)
            {
                CachedSubReportTags = new Dictionary<string, HtmlTag>();
            }

            HtmlTag td;

            // On a cache hit the earlier td is returned even if the record differs, so one
            // rendering is reused for every record with the same sub-report id and alias.
            if (CachedSubReportTags.TryGetValue(htmlExportData.SubReportId + fieldNameAlias, out td))
            {
                return td;
            }

            td = new HtmlTag(HtmlTagConstant.TD);
            foreach (var row in htmlExportData.Data)
            {
                var htmlBuilder = new HtmlBuilder();

                var originalOverridingWidth = row.OverridingWidth;
                // The width is overridden only while the nested content is built and is restored
                // afterwards, so the row keeps its own width for any later use.
                row.OverridingWidth = overridingWidth;
                td.Append(htmlBuilder.BuildReportPartContent(row, htmlExportData, subReportLevel + 1, HtmlDocument));
                row.OverridingWidth = originalOverridingWidth;
            }

            // The key cannot already be present, because TryGetValue missed above.
            CachedSubReportTags.Add(htmlExportData.SubReportId + fieldNameAlias, td);
            return td;
        }

        /// <summary>
        /// Reads the alternating-colour flags from the grid part properties; both property entries
        /// must exist. The background colour falls back to #FFFFFF when the div property has no
        /// BackgroundColor.
        /// </summary>
        private void GetReportProperties()
        {
            var alternatingColumnProperty = ReportPartGrid.Properties["AlternatingColumn"];
            var alternatingRowProperty = ReportPartGrid.Properties["AlternatingRow"];

            AlternatingColumn = alternatingColumnProperty.Value<bool>("value");
            AlternatingRow = alternatingRowProperty.Value<bool>("value");
            AlternativeBackgroundColor = ((JToken)ReportPartGrid.Properties[HtmlTagConstant.DIV]).Value<string>("BackgroundColor")
                                                               ?? "#FFFFFF";
        }

        /// <summary>
        /// Generates random 10-character class names for the header and the data cells, and appends
        /// one CSS rule for each to classStyle. It then registers the pair under the field style's
        /// name in StyleDefinitions.
        /// </summary>
        private void UpdateAdditionalStyles(FieldStyle fieldStyle, bool isGrid, StringBuilder classStyle)
        {
            // The doubled braces produce literal braces, so a class hdr with properties X becomes
            // ".hdr {X;}", with the semicolon added below.
            var format = ".{0} {{{1}}}";
            var dataClassName = StringHelper.RandomString(10);
            var headerClassName = StringHelper.RandomString(10);

            var dataClassStyle = HtmlBuilderHelper.CreateTableCellProperties(fieldStyle.DataStyle, isGrid) + ";";
            // Header cells always get the grid variant of the cell properties, while data cells
            // follow isGrid.
            var headerClassStyle = HtmlBuilderHelper.CreateTableCellProperties(fieldStyle.HeaderStyle, true) + ";";

            classStyle.Append(string.Format(format, headerClassName, headerClassStyle));
            classStyle.Append(string.Format(format, dataClassName, dataClassStyle));

            StyleDefinitions.Add(new HtmlStyleDefinition
            {
                Name = fieldStyle.Name,
                FieldStyle = fieldStyle,
                DataClassName = dataClassName,
                HeaderClassName = headerClassName
            });
        }

        /// <summary>
        /// Registers a field alias's PercentageOfField once; later calls for the same alias leave
        /// the first value in place.
        /// </summary>
        private void CheckPercentTypeExport(dynamic columnValue)
        {
            var fieldKey = columnValue.FieldNameAlias.ToString();
            if (!PercentageFields.ContainsKey(fieldKey))
            {
                // Passing the value through string.Format turns a null PercentageOfField into an
                // empty string rather than a null entry.
                PercentageFields.Add(fieldKey, string.Format("{0}", columnValue.PercentageOfField));
            }
        }
    }
}
