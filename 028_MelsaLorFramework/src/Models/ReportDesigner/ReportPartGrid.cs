/*
 * Models a report grid part whose fields sit in four containers (columns, rows, values,
 * separators) plus the inherited custom containers. The grid style, read from the "view" entry of
 * the "generalInfo" property, decides which containers feed each field list. Most overrides switch
 * on that style and build field lists for grouping, sorting, paging, subtotals and percentages.
 * GetSubTotals and GetSortingFields both call GetGroupingFields. GetSortingFields can also set
 * Sort and AutoSort on shared ReportField objects through UpdateSortForSortingFieldsInSimpleMode.
 * Page size, width and height are read from nested property dictionaries, and missing keys fall
 * back to false, 0, an empty string or null.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using System;
using System.Linq;
using MelsaLor.Framework.Enums;
using System.Web.Script.Serialization;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.Paging;
using System.Text.RegularExpressions;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Most queries below pick containers by GridStyle, so a style value not named in a switch gets
    /// only the default or fall-through result of that switch, often an empty list.
    /// </summary>
    public class ReportPartGrid : ReportPartContent
    {
        #region property name

        //properties

        private const string ADDSIDETOTAL = "addSideTotal";        
        private const string USEEXPANDERS = "useExpanders";

        // container     
        private const string GENERALINFO = "generalInfo";
        private const string COLUMNS = "columns";
        private const string ROWS = "rows";
        private const string VIEW = "view";

        #endregion

        /// <summary>
        /// Every container and both key-value maps start non-null, so a fresh instance can be
        /// queried at once. The public setters can later replace any container with another value,
        /// including null.
        /// </summary>
        public ReportPartGrid()
        {
            Properties = new KeyValue();
            Settings = new KeyValue();
            Columns = new ContentContainer();
            Rows = new ContentContainer();
            Values = new ContentContainer();
            Separators = new ContentContainer();
        }

        /// <summary>
        /// Backing fields for the four container properties. They are reached only through those
        /// properties.
        /// </summary>
        ContentContainer columns;
        ContentContainer rows;
        ContentContainer values;
        ContentContainer separators;

        /// <summary>
        /// Pivot grids take their selected fields from the columns and simple grids from the rows.
        /// Both drilldown styles skip those containers and get only fields from the custom
        /// containers. A field must sit in a visible element and also have its own Visible flag
        /// set. Duplicates across containers are kept.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetSelectedFields()
        {
            var fields = new List<Models.DBStructure.ReportField>();

            switch (GridStyle)
            {
                case Constant.GRID_PIVOT:
                    fields.AddRange(from ele in Columns.GetVisibleElements()
                                    select ele.Field into reportField
                                    where reportField.Visible
                                    select reportField);
                    break;
                case Constant.GRID_SIMPLE:
                    fields.AddRange(from ele in Rows.GetVisibleElements()
                                    select ele.Field into reportField
                                    where reportField.Visible
                                    select reportField);
                    break;
            }
            fields.AddRange(from ele in this.CustomContainers
                            from reportFiled in ele.GetVisibleElements().Select(x => x.Field)
                            where reportFiled.Visible
                            select reportFiled);
            return fields;
        }

        /// <summary>
        /// A true answer from the base class wins. For both drilldown styles the grid counts as
        /// fully expanded when the zero-based ExpandedLevel reaches the last visible row. For
        /// example, 3 visible rows and ExpandedLevel 2 give true.
        /// </summary>
        public override bool IsExpandAll()
        {
            if (base.IsExpandAll()) return true;
            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    return Rows.GetVisibleElements().Count() == this.ExpandedLevel + 1;
                case Constant.GRID_SIMPLE:
                case Constant.GRID_PIVOT:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the drilldown style limits pivot columns. It returns the fields of visible column
        /// elements without checking each field's own Visible flag. Any other style gets an empty
        /// list rather than null.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetPivotColumnLimit()
        {
            if (this.GridStyle.Equals(Constant.GRID_DRILLDOWN))
            {
                return Columns.GetVisibleElements().Select(x => x.Field).ToList();
            }
            else
            {
                return new List<Models.DBStructure.ReportField>() { };
            }
        }

        /// <summary>
        /// A new, empty ReportField stands for "no field" here. Horizontal drilldown uses the last
        /// separator and drilldown the last column. Both read every element, hidden ones included.
        /// </summary>
        public override ReportField GetFieldForPercentageOfSubTotal()
        {
            switch (GridStyle)
            {
                case Constant.GRID_SIMPLE:
                case Constant.GRID_PIVOT:
                    return new ReportField();
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    if (Separators.Elements.Any())
                        return Separators.Elements.Last().Field;
                    else return new ReportField();
                case Constant.GRID_DRILLDOWN:
                    // Like the horizontal case above, an empty list gives an empty field.
                    if (Columns.Elements.Any())
                        return Columns.Elements.Last().Field;
                    else return new ReportField();
                default: return new ReportField();
            }
        }

        /// <summary>
        /// Grouping fields are built per style and in a fixed order: separators first, then rows or
        /// columns. With notRemoveField every groupable visible row is kept. Otherwise
        /// RemoveGroupingFieldsByExpandedLevel trims the rows to the current expansion. Pivot and
        /// simple grids pass their lists through GetGroupFunctionFields instead of
        /// GetNonAggregatedFields.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false)
        {
            var reportFields = new List<Models.DBStructure.ReportField>();

            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                    {
                        // For drilldown, separators come from all elements, visible or not, and
                        // only non-aggregated ones are kept.
                        reportFields.AddRange(GetNonAggregatedFields(Separators.Elements.Select(x => x.Field).ToList()));
                        if (notRemoveField)
                        {
                            // IsGroupableRowField keeps rows without a calculated function, and
                            // calculated rows only when they are non-aggregated.
                            reportFields.AddRange(Rows.GetVisibleElements().Select(x => x.Field).Where(IsGroupableRowField).ToList());
                        }
                        else
                        {
                            reportFields.AddRange(RemoveGroupingFieldsByExpandedLevel(Rows.GetVisibleElements().Select(x => x.Field).Where(IsExpandableRowField).ToList(), applyDeepLevelEventIfGroupingFieldIsAggreatedField: applyDeepLevelEventIfGroupingFieldIsAggreatedField));
                        }
                        // Column fields are appended last, so a column that shares an alias with a
                        // separator or row is dropped by the alias grouping below.
                        reportFields.AddRange(Columns.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList());
                        break;
                    }
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    {
                        // Unlike the drilldown branch, horizontal drilldown filters separators on
                        // the field's Visible flag before taking the non-aggregated ones.
                        reportFields.AddRange(GetNonAggregatedFields(Separators.Elements.Select(x => x.Field).Where(x => x.Visible).ToList()));
                        if (notRemoveField)
                        {
                            reportFields.AddRange(Rows.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList());
                        }
                        else
                        {
                            reportFields.AddRange(RemoveGroupingFieldsByExpandedLevel(Rows.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList(), applyDeepLevelEventIfGroupingFieldIsAggreatedField: applyDeepLevelEventIfGroupingFieldIsAggreatedField));
                        }
                        break;
                    }
                case Constant.GRID_PIVOT:
                    {
                        // For pivot grids only visible separators and columns are grouped, and
                        // rows are not used.
                        reportFields.AddRange(GetGroupFunctionFields(Separators.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
                        reportFields.AddRange(GetGroupFunctionFields(Columns.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
                        break;
                    }
                case Constant.GRID_SIMPLE:
                    {
                        reportFields.AddRange(GetGroupFunctionFields(Separators.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
                        reportFields.AddRange(GetGroupFunctionFields(Rows.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
                        break;
                    }
            }
            // Running fields are removed, and one field is kept per FieldNameAlias, the first in
            // insertion order. For example, a separator "Region" and a row "Region" yield only the
            // separator's field.
            var dupFields = reportFields
                .Where(x => x.IsRunningField == false)
                .GroupBy(x => x.FieldNameAlias)
                .Select(x => x.First()).ToList();
            return dupFields;
        }

        /// <summary>
        /// Paging fields exist only for the drilldown style: visible separators, then visible rows.
        /// Every other style returns an empty list.
        /// </summary>
        public override List<ReportField> GetPagingFields()
        {
            var reportFields = new List<ReportField>();
            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                    reportFields.AddRange(Separators.GetVisibleElements().Select(x => x.Field).ToList());
                    reportFields.AddRange(Rows.GetVisibleElements().Select(x => x.Field).ToList());
                    break;
            }
            return reportFields;
        }

        /// <summary>
        /// Gives an ascending auto-sort to aggregated fields that have no sort yet. It does the
        /// same for any field named in brackets inside an aggregated field's SubTotalExpression.
        /// This changes the shared ReportField objects in place, so the change is seen by every
        /// list that holds them.
        /// </summary>
        private void UpdateSortForSortingFieldsInSimpleMode()
        {
            var fields = GetAllFields();
            var aggreatedFields = fields.Where(x => !IsNonAggregatedField(x)).ToList();
            // The non-greedy pattern returns each bracketed name separately. "[Sales]/[Qty]" gives
            // "Sales" and "Qty", not "Sales]/[Qty". A null expression is treated as empty and
            // yields no names.
            var matchFields = aggreatedFields.SelectMany(x => Regex.Matches(x.SubTotalExpression ?? string.Empty, @"\[(.*?)\]").OfType<Match>()).Select(x => x.Groups[1].Value).Distinct().ToList();
            // Names are matched to FieldNameAlias case-insensitively, so "[sales]" matches a field
            // aliased "Sales".
            var unsortFields =
                fields.Where(
                    x =>
                        matchFields.Any(y => y.Equals(x.FieldNameAlias, StringComparison.OrdinalIgnoreCase)) &&
                        string.IsNullOrEmpty(x.Sort));
            // The Union keeps a field that is in both lists only once. The whitespace test then
            // skips any field that already has a non-blank Sort value.
            foreach (var field in aggreatedFields.Union(unsortFields).Where(x => string.IsNullOrWhiteSpace(x.Sort)))
            {
                field.Sort = FieldSortType.ASCENDING;
                // AutoSort marks the sort as set here rather than chosen on the field.
                field.AutoSort = true;
            }
        }

        /// <summary>
        /// Reads all separator elements, not only visible ones, and filters on each field's own
        /// Visible flag.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetSeperatorFields()
        {
            return Separators.Elements.Select(x => x.Field).Where(x => x.Visible).ToList();
        }

        /// <summary>
        /// Separators are always sorted first and receive a default sort order. Row grouping fields
        /// are fetched with notRemoveField set, so every groupable row counts whatever the current
        /// expansion.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetSortingFields()
        {
            List<Models.DBStructure.ReportField> reportFields = new List<Models.DBStructure.ReportField>();
            var separatorFields = Separators.Elements.Select(x => x.Field).ToList();
            SetDefaultSortOrder(separatorFields);
            reportFields.AddRange(separatorFields);
            // Positional arguments: the first true is
            // applyDeepLevelEventIfGroupingFieldIsAggreatedField and the second is notRemoveField.
            var rowFields = GetGroupingFields(true, true);
            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    // Drilldown rows always get a default sort. Other styles keep only rows that
                    // already carry a sort other than NONE.
                    SetDefaultSortOrder(rowFields);
                    break;
                default:
                    rowFields = rowFields.Where(x => x.Sort != FieldSortType.NONE).ToList();
                    break;
            }
            reportFields = reportFields.Union(rowFields).ToList();
            // Despite the name, this list holds the selected fields plus the calculated fields,
            // which are then filtered for aggregation and sort.
            var groupingFields = GetSelectedFields().Union(GetCalculatedFields()).ToList();
            // This must run before the aggregated filter below. The fields it auto-sorts only pass
            // the non-empty Sort test after their Sort has been set here.
            if (GetSubTotals().IsApplyOnSimpleGrid)
                UpdateSortForSortingFieldsInSimpleMode();
            var aggreatedFields = groupingFields.Where(x => !IsNonAggregatedField(x) && !string.IsNullOrEmpty(x.Sort)).ToList();
            // Pivot and simple grids return separators plus sorted aggregated fields and drop the
            // row list built above.
            if (GridStyle == Constant.GRID_PIVOT || GridStyle == Constant.GRID_SIMPLE)
            {
                return separatorFields.Union(aggreatedFields).ToList();
            }
            // Drilldown styles combine separators, rows and sorted aggregated fields, then drop
            // running fields.
            return reportFields.Union(aggreatedFields).Where(x => x.IsRunningField == false).ToList();
        }

        /// <summary>
        /// In drilldown mode, visible rows whose function counts as calculated are included. Every
        /// style then adds all fields of visible value elements, without the Visible flag check.
        /// </summary>
        public override List<Models.DBStructure.ReportField> GetCalculatedFields()
        {
            var fields = new List<Models.DBStructure.ReportField>();
            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                    fields.AddRange(from ele in Rows.GetVisibleElements()
                                    select ele.Field into reportField
                                    where IsCalculatedRowField(reportField)
                                    select reportField);
                    break;
            }
            fields.AddRange(from ele in Values.GetVisibleElements()
                            select ele.Field);
            return fields;
        }

        /// <summary>
        /// Removes, from every container, each element whose field
        /// TelteraFieldVisitor.IsValidReportField rejects against availableReportFields. Positions
        /// are recomputed only once all removals are done, and for all containers at the same time.
        /// </summary>
        public override void RemoveInvalidFields(List<ReportField> availableReportFields)
        {
            Columns.Elements.RemoveAll(x => !TelteraFieldVisitor.IsValidReportField(x.Field, availableReportFields));
            Rows.Elements.RemoveAll(x => !TelteraFieldVisitor.IsValidReportField(x.Field, availableReportFields));
            Values.Elements.RemoveAll(x => !TelteraFieldVisitor.IsValidReportField(x.Field, availableReportFields));
            this.CustomContainers.ForEach(x => x.Elements.RemoveAll(z => !TelteraFieldVisitor.IsValidReportField(z.Field, availableReportFields)));
            Separators.Elements.RemoveAll(x => !TelteraFieldVisitor.IsValidReportField(x.Field, availableReportFields));
            var containers = new ContentContainer[] { Columns, Rows, Values, Separators }.Concat(this.CustomContainers).ToList();
            ReorderContainerElementsPosition(containers);
        }

        /// <summary>
        /// Visible elements from columns, rows, values and custom containers are used, but
        /// separators contribute all their elements. Field Visible flags are not checked, and
        /// duplicates are kept.
        /// </summary>
        public override List<ReportField> GetFields()
        {
            var fields = new List<Models.DBStructure.ReportField>();

            fields.AddRange(from ele in Columns.GetVisibleElements()
                            select ele.Field);
            fields.AddRange(from ele in Rows.GetVisibleElements()
                            select ele.Field);
            fields.AddRange(from ele in Values.GetVisibleElements()
                            select ele.Field);
            fields.AddRange(from ele in CustomContainers
                            from reportFiled in ele.GetVisibleElements().Select(x => x.Field)
                            select reportFiled);
            fields.AddRange(from ele in Separators.Elements
                            select ele.Field);
            return fields;
        }

        /// <summary>
        /// Containers are flattened in a fixed order: columns, rows, values, separators, then
        /// custom containers. visibleOnly switches between visible and all elements.
        /// </summary>
        public override List<Element> GetAllElements(bool visibleOnly = false)
        {
            var containers = new ContentContainer[] { Columns, Rows, Values, Separators }.Concat(CustomContainers);
            return containers.SelectMany(
                 x => visibleOnly ? x.GetVisibleElements() : x.Elements
                 ).ToList();
        }

        /// <summary>
        /// Same body and order as GetAllElements, so grouping order here is simply the container
        /// order.
        /// </summary>
        public override List<Element> GetAllElementsWithGroupingOrder(bool visibleOnly = false)
        {
            var containers = new ContentContainer[] { Columns, Rows, Values, Separators }.Concat(CustomContainers);
            return containers.SelectMany(
                 x => visibleOnly ? x.GetVisibleElements() : x.Elements
                 ).ToList();
        }

        /// <summary>
        /// Returns an option with no field options and no separators set when there is no
        /// aggregated field. Drilldown grids build their options in
        /// GetDefaultSubtotalInGridModeDrillDown. Other styles key all aggregated fields under one
        /// fresh empty ReportField.
        /// </summary>
        public override SubTotalOption GetSubTotals()
        {
            var subTotalOption = new SubTotalOption();
            var allFields = GetAllFields();
            var aggreatedFields = allFields.Where(x => !IsNonAggregatedField(x)).ToList();
            var isFieldValueSub = GridStyle == Constant.GRID_SIMPLE;
            var groupingFields = GetGroupingFields();
            if (!aggreatedFields.Any())
                return subTotalOption;

            if (GridStyle == Constant.GRID_DRILLDOWN)
            {
                subTotalOption = GetDefaultSubtotalInGridModeDrillDown(allFields, groupingFields);
            }
            else
            {
                var optionFields = new Dictionary<ReportField, List<SubTotalFieldOption>>();
                subTotalOption.FieldOptions = optionFields;

                var aggregatedOption = new List<ReportField>();
                var aggregatedLevel = new ReportField();
                var fieldOptions = aggreatedFields.Select(x => new SubTotalFieldOption { Field = x }).ToList();
                // For horizontal drilldown with grouping fields, the last grouping field is left
                // out whenever more than one exists. For example, [Country, City, Store] gives
                // entries for Country and City only, while a single [Country] is kept.
                if (groupingFields.Any() && GridStyle == Constant.GRID_HORIZONTAL_DRILLDOWN)
                {
                    optionFields[aggregatedLevel] = fieldOptions;
                    if (groupingFields.Count > 1)
                    {
                        groupingFields = groupingFields.Take(groupingFields.Count - 1).ToList();
                    }
                    groupingFields.ForEach(x =>
                    {

                        // Each remaining grouping field gets its own key with a list built from
                        // aggregatedOption, which is empty here. It is also appended to the
                        // empty-key list as a SelfSubTotal entry.
                        optionFields[x] = aggregatedOption.Select(z => new SubTotalFieldOption { Field = z, ForPivotRow = true }).ToList();
                        optionFields[aggregatedLevel].Add(new SubTotalFieldOption { Field = x, SelfSubTotal = true });
                    });
                }
                else
                {
                    optionFields[aggregatedLevel] = fieldOptions;
                }
            }

            // Visible separator fields are attached whether the drilldown or the other branch ran.
            subTotalOption.Seperators =
                Separators.Elements.Select(x => x.Field).Where(x => x.Visible).ToList();
            return subTotalOption;
        }

        /// <summary>
        /// Returns an empty string when "generalInfo" is missing. Every style switch then falls to
        /// its default or does nothing.
        /// </summary>
        [TelteraJsonIgnore]
        public string GridStyle
        {
            get
            {
                if (this.Properties.ContainsKey("generalInfo"))
                {
                    var generalInfo = this.Properties["generalInfo"];
                    return (string)generalInfo["view"];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Read from the same "generalInfo" entry as GridStyle, under the "separators" key.
        /// </summary>
        [TelteraJsonIgnore]
        public string SeparatorStyle
        {
            get
            {
                if (this.Properties.ContainsKey("generalInfo"))
                {
                    var generalInfo = this.Properties["generalInfo"];
                    return (string)generalInfo["separators"];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The nested width value is turned into a string and parsed as an integer. "250" gives
        /// 250, while a missing value or text such as "250px" gives 0.
        /// </summary>
        [TelteraJsonIgnore]
        public int Width
        {
            get
            {
                if (this.Properties.ContainsKey("generalInfo"))
                {
                    int result = 0;
                    dynamic generalInfo = this.Properties["generalInfo"];
                    if (generalInfo?.width?.value != null)
                        Int32.TryParse(Convert.ToString(generalInfo.width.value), out result);
                    return result;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same parsing rule as Width: a missing or non-integer height value yields 0.
        /// </summary>
        [TelteraJsonIgnore]
        public int Height
        {
            get
            {
                if (this.Properties.ContainsKey("generalInfo"))
                {
                    dynamic generalInfo = this.Properties["generalInfo"];
                    int result = 0;
                    if (generalInfo?.height?.value != null)
                        Int32.TryParse(Convert.ToString(generalInfo.height.value), out result);
                    return result;
                }
                return 0;
            }
        }

        /// <summary>
        /// False when the columns container has no properties or lacks the "addSideTotal" key.
        /// </summary>
        [TelteraJsonIgnore]
        public override bool AddColumnSideTotal
        {
            get
            {
                if (this.Columns.Properties == null || !this.Columns.Properties.ContainsKey("addSideTotal"))
                    return false;
                return (bool)this.Columns.Properties["addSideTotal"];
            }
        }

        /// <summary>
        /// Read from the columns container's own properties, not the part's properties.
        /// </summary>
        [TelteraJsonIgnore]
        public bool UseColumnExpander
        {
            get
            {
                if (this.Columns.Properties == null || !this.Columns.Properties.ContainsKey("useExpanders"))
                    return false;
                return (bool)this.Columns.Properties["useExpanders"];
            }
        }

        /// <summary>
        /// Same lookup as UseColumnExpander, but on the rows container.
        /// </summary>
        [TelteraJsonIgnore]
        public bool UseRowExpander
        {
            get
            {
                if (this.Rows.Properties == null || !this.Rows.Properties.ContainsKey("useExpanders"))
                    return false;
                return (bool)this.Rows.Properties["useExpanders"];
            }
        }

        /// <summary>
        /// Read from the part's top-level properties. A missing map or key means false.
        /// </summary>
        [TelteraJsonIgnore]
        public bool ShowDetailsGrid
        {
            get
            {
                if (this.Properties == null || !this.Properties.ContainsKey("showDetailsGrid"))
                    return false;
                return (bool)this.Properties["showDetailsGrid"];
            }
        }

        /// <summary>
        /// Uses a top-level "view" entry, which is separate from the "view" value inside
        /// "generalInfo" that GridStyle reads. A missing "paging" value converts to false.
        /// </summary>
        [TelteraJsonIgnore]
        public bool UsePagination
        {
            get
            {
                if (this.Properties.ContainsKey("view"))
                {
                    var view = this.Properties["view"];
                    return Convert.ToBoolean(view["paging"]);
                }
                return false;
            }
        }

        public ContentContainer Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public ContentContainer Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        public ContentContainer Values
        {
            get { return values; }
            set { values = value; }
        }

        public ContentContainer Separators
        {
            get { return separators; }
            set { separators = value; }
        }

        /// <summary>
        /// Get percentage option. If fromNormalField is true then this function uses Normal PercentageFormat else this function uses TotalFormat
        /// </summary>
        /// <param name="fromNormalField">If it's true then this function uses Normal PercentageFormat else this function uses TotalFormat</param>
        public override List<PercentageOption> GetPercentageOptions(bool fromNormalField = true,
            bool ignoreRemoveField = false)
        {
            // Only drilldown grids build their own options. The first groups value percentages by
            // visible columns plus separators. The second covers row percentages with no grouping.
            // The loop then adds one distinct option per showable column.
            if (GridStyle == Constant.GRID_DRILLDOWN)
            {
                var allFieldsInReportForPerFormat = GetAllFieldsForGroupPecentage();
                var percenageOptionsResult = new List<PercentageOption>();
                var columnFields =
                    Columns.GetVisibleElements()
                        .Select(x => x.Field)
                        .Where(x => x.Visible)
                        .ToList();
                var values = Values.GetVisibleElements()
                                    .Select(x => x.Field)
                                    .Where(x => x.Visible)
                                    .ToList();
                // fromNormalField picks the normal percentage format, and false picks the total
                // format. The same choice is applied to rows and to each column below.
                var percentageFields = fromNormalField ? GetPercentageFormatNormalField(values) : GetPercentageFormatTotalField(values);
                if (percentageFields.Any())
                {
                    var groupFields = new List<ReportField>();
                    groupFields.AddRange(columnFields);
                    groupFields.AddRange(GetSeperatorFields());
                    percenageOptionsResult.Add(new PercentageOption()
                    {
                        GroupFields = groupFields,
                        PercentageFields = GetPercentageFieldOption(percentageFields, allFieldsInReportForPerFormat)
                    });
                }
                var rowFields =
                    Rows.GetVisibleElements()
                        .Select(x => x.Field)
                        .Where(x => x.Visible)
                        .ToList();
                var rowPercentageFields = fromNormalField ? GetPercentageFormatNormalField(rowFields) : GetPercentageFormatTotalField(rowFields);
                if (rowPercentageFields.Any())
                {
                    percenageOptionsResult.Add(new PercentageOption()
                    {
                        PercentageFields = GetPercentageFieldOption(rowPercentageFields, allFieldsInReportForPerFormat)
                    });
                }
                // Each column level's percentage is grouped by the previous showable column level,
                // and the first has no grouping. The variable is set only after a showable
                // column.
                ReportField lastShowableRowField = null;

                // Example: columns [Year, Quarter, Month] with Quarter not showable. Year gets no
                // group and Month is grouped by Year, because Quarter never becomes
                // lastShowableRowField.
                foreach (var item in columnFields)
                {
                    var isShowable = fromNormalField
                        ? GetPercentageFormatNormalField(new List<ReportField> { item }).Any()
                        : GetPercentageFormatTotalField(new List<ReportField> { item }).Any();

                    if (isShowable)
                        percenageOptionsResult.Add(new PercentageOption()
                        {
                            GroupFields =
                                lastShowableRowField != null
                                    ? new List<ReportField> { lastShowableRowField }
                                    : null,
                            PercentageFields =
                                GetPercentageFieldOption(new List<ReportField> { item },
                                    allFieldsInReportForPerFormat),
                            Distinct = true
                        });
                    if (isShowable)
                        lastShowableRowField = item;
                }
                return percenageOptionsResult;
            }
            // Other styles go to the base implementation with ignoreRemoveField fixed at true,
            // whatever value the caller passed.
            return base.GetPercentageOptions(fromNormalField, true);
        }

        /// <summary>
        /// Paging is read from the top-level "view" entry. When paging is on, the result starts at
        /// page 1 with size 10 unless "pageSize" is set. Any exception, such as a missing "view"
        /// key or a failed cast, returns null, just as paging off does.
        /// </summary>
        public override PagingInfo GetPagingInfo()
        {
            try
            {
                var view = this.Properties["view"];
                if (view["paging"] != null && (bool)view["paging"])
                {
                    var pagingInfo = new PagingInfo()
                    {
                        PageIndex = 1,
                        PageSize = 10
                    };
                    if (view["pageSize"] != null)
                        pagingInfo.PageSize = (int)view["pageSize"];
                    return pagingInfo;
                }
            }
            catch
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Always true for grids. Whether a page size exists is decided separately by
        /// GetPagingInfo.
        /// </summary>
        public override bool Paginable
        {
            get { return true; }
        }

        public override string Type
        {
            get { return Constant.REPORT_PART_GRID; }
        }

        /// <summary>
        /// Collects data types from every element, hidden ones included, of the containers each
        /// style uses. Pivot and simple grids use only separators. Custom containers are always
        /// added, and the result is de-duplicated.
        /// </summary>
        protected override List<string> GetReportFieldsDataTypes()
        {
            var result = new List<string>();
            switch (GridStyle)
            {
                case Constant.GRID_DRILLDOWN:
                    result.AddRange(Columns.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    result.AddRange(Rows.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    result.AddRange(Values.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    result.AddRange(Separators.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    break;
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    result.AddRange(Rows.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    result.AddRange(Values.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    result.AddRange(Separators.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    break;
                case Constant.GRID_PIVOT:
                    result.AddRange(Separators.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    break;
                case Constant.GRID_SIMPLE:
                    result.AddRange(Separators.Elements.Select(x => x.Field).Select(x => x.DataFieldType));
                    break;
            }
            result.AddRange(CustomContainers.SelectMany(x => x.Elements.Select(y => y.Field).Select(y => y.DataFieldType)));
            return result.Distinct().ToList();
        }

        /// <summary>
        /// Same fixed container order as GetAllElements, so both can be matched position by
        /// position.
        /// </summary>
        public override List<ContentContainer> GetAllContainers()
        {
            var containers = new ContentContainer[] { Columns, Rows, Values, Separators }.Concat(CustomContainers);
            return containers.ToList();
        }

        /// <summary>
        /// Writes the style through a dynamic member assignment on "generalInfo". It does nothing
        /// when that entry is missing or null, and it never creates it.
        /// </summary>
        public void UpdateGridStyle(string style)
        {
            if (Properties.ContainsKey("generalInfo"))
            {
                dynamic generalInfo = Properties["generalInfo"];
                if (generalInfo != null)
                {
                    generalInfo.view = style.ToString();
                }
            }
        }

        /// <summary>
        /// Only overwrites an existing "addSideTotal" key. If the key is absent the call does
        /// nothing, and AddColumnSideTotal keeps returning false.
        /// </summary>
        public override void SetAddColumnSideTotal(bool value)
        {
            if (Columns.Properties == null || !Columns.Properties.ContainsKey("addSideTotal"))
                return;
            Columns.Properties["addSideTotal"] = value;
        }

        /// <summary>
        /// Builds default subtotal levels keyed by field. Pivot and simple grids get one
        /// grand-total level (-1) joined on visible separators. Horizontal drilldown uses -2 for
        /// the grand total and -3 for the last separator, then adds row levels depending on
        /// expanedLevel. Drilldown adds column levels.
        /// </summary>
        public override DefaultSubTotalOption GetDefaultSubtotalOption(int expanedLevel = -1)
        {
            var defaultSubTotalOption = new DefaultSubTotalOption();
            var fixedReportField = new ReportField();
            switch (GridStyle)
            {
                case Constant.GRID_PIVOT:
                case Constant.GRID_SIMPLE:
                    defaultSubTotalOption.Options.Add(TelteraKey.EmptyReportField, new DefaultSubTotalLevelOption()
                    {
                        GrabbingField = fixedReportField,
                        JoinFields = GetSeperatorFields(),
                        ExpandedLevel = -1
                    });
                    break;
                case Constant.GRID_HORIZONTAL_DRILLDOWN:
                    defaultSubTotalOption.Options.Add(TelteraKey.EmptyReportField, new DefaultSubTotalLevelOption()
                    {
                        GrabbingField = fixedReportField,
                        JoinFields = new List<ReportField>(),
                        ExpandedLevel = -2
                    });
                    // The separator level is keyed and grabbed by the last separator but joins on
                    // all separators, hidden ones included.
                    if (Separators.Elements.Any())
                    {
                        defaultSubTotalOption.Options.Add(Separators.Elements.Last().Field, new DefaultSubTotalLevelOption
                            {
                                GrabbingField = Separators.Elements.Last().Field,
                                JoinFields = Separators.Elements.Select(x => x.Field).ToList(),
                                ExpandedLevel= - 3
                            });
                    }
                    // Level 0 needs at least one row, since First() throws
                    // InvalidOperationException on an empty row list.
                    if (expanedLevel == 0)
                    {
                        var rowField = Rows.Elements.First().Field;
                        defaultSubTotalOption.GroupingFields = new List<ReportField> { rowField };
                        defaultSubTotalOption.Options.Add(rowField, new DefaultSubTotalLevelOption()
                        {
                            GrabbingField = rowField,
                            JoinFields = GetSeperatorFields().Union(new List<ReportField> { rowField }).ToList(),
                            ExpandedLevel = 0
                        });
                    }
                    else if (expanedLevel != -2)
                    {
                        defaultSubTotalOption.GroupingFields =
                            Rows.Elements.Take(Rows.Elements.Count - 1).Select(x => x.Field).ToList();
                        // -1 means all rows but the last. For example, rows [Country, City, Store]
                        // give position 2, so Country gets level 0 joined on separators plus
                        // Country, and City gets level 1 joined on separators, Country and City. A
                        // negative value other than -1 and -2 adds no row levels.
                        int position = expanedLevel == -1 ? Rows.Elements.Count - 1 : expanedLevel;
                        for (int i = 0; i < position; i+= 1)
                        {
                            var reportField = Rows.Elements[i].Field;
                            var groupFields =
                                Rows.Elements.Where((x, index) => index <= i).Select(x => x.Field).ToList();
                            defaultSubTotalOption.Options.Add(reportField, new DefaultSubTotalLevelOption()
                            {
                                GrabbingField = reportField,
                                JoinFields = GetSeperatorFields().Union(groupFields).ToList(),
                                ExpandedLevel = i
                            });
                        }
                    }
                    break;
                case Constant.GRID_DRILLDOWN:
                    defaultSubTotalOption.Options.Add(TelteraKey.EmptyReportField, new DefaultSubTotalLevelOption()
                    {
                        GrabbingField = fixedReportField,
                        JoinFields = GetSeperatorFields(),
                        ExpandedLevel = -1
                    });
                    // With side totals every column level gets its own option, all at
                    // ExpandedLevel 0; otherwise only the last column is used, when there is
                    // one.
                    if (AddColumnSideTotal)
                    {
                        defaultSubTotalOption.GroupingFields =
                            Columns.Elements.Select(x => x.Field).ToList();
                        // With side totals every column field gets a level, each joining
                        // separators plus the columns up to and including it. All of them share
                        // ExpandedLevel 0.
                        for (int i = 0; i < Columns.Elements.Count; i+= 1)
                        {
                            var reportField = Columns.Elements[i].Field;
                            var groupFields =
                                Columns.Elements.Where((x, index) => index <= i).Select(x => x.Field).ToList();
                            defaultSubTotalOption.Options.Add(reportField, new DefaultSubTotalLevelOption()
                            {
                                GrabbingField = reportField,
                                JoinFields = GetSeperatorFields().Union(groupFields).ToList(),
                                ExpandedLevel = 0
                            });
                        }
                    }
                    else if (Columns.Elements.Any())
                    {
                        // Without side totals only the last column gets a level, but it joins on
                        // all columns.
                        var lastField = Columns.Elements.Last().Field;
                        var groupFields = Columns.Elements.Select(x => x.Field).ToList();
                        defaultSubTotalOption.GroupingFields = new List<ReportField> { lastField };
                        defaultSubTotalOption.Options.Add(lastField, new DefaultSubTotalLevelOption()
                        {
                            GrabbingField = lastField,
                            JoinFields = GetSeperatorFields().Union(groupFields).ToList(),
                            ExpandedLevel = 0
                        });
                    }
                    break;
            }
            return defaultSubTotalOption;
        }

        /// <summary>
        /// A null GridStyle gives false instead of throwing.
        /// </summary>
        public override bool IsHorizontalDrilldown => GridStyle?.Equals(Constant.GRID_HORIZONTAL_DRILLDOWN) ?? false;

        public override int DrilldownType => (int)Enums.DrilldownType.Grid;

        /// <summary>
        /// renderingField holds the grouping fields. A fresh empty ReportField keys the grand-total
        /// entry, which holds rows that have a subtotal expression, marked ForPivotRow. Calculated
        /// rows are added as SelfSubTotal under the last rendered row. Values with a subtotal
        /// expression go under the last visible column.
        /// </summary>
        private SubTotalOption GetDefaultSubtotalInGridModeDrillDown(List<Models.DBStructure.ReportField> allFields, List<Models.DBStructure.ReportField> renderingField)
        {
            var optionFields = new Dictionary<ReportField, List<SubTotalFieldOption>>();
            var subTotalOption = new SubTotalOption();

            var rowReportfields = Rows.GetVisibleElements().Select(x => x.Field);
            var columnReportFields = Columns.GetVisibleElements().Select(x => x.Field);
            var valuesReportFields = Values.GetVisibleElements().Select(x => x.Field);

            var rowFields = rowReportfields.Where(z => renderingField.Contains(z));
            var subTotalRowFields = rowReportfields.Where(x => !string.IsNullOrEmpty(x.SubTotalExpression));
            var valueFields = valuesReportFields.Where(x => !string.IsNullOrEmpty(x.SubTotalExpression)).ToList();
            var emptyField = new ReportField();
            // lastField is the empty placeholder itself only when no visible row is among the
            // grouping fields. The ReferenceEquals check below relies on this.
            var lastField = rowFields.LastOrDefault() ?? emptyField;

            List<SubTotalFieldOption> valueOptionFields;
            optionFields[emptyField] = new List<SubTotalFieldOption>();
            foreach (var rowField in subTotalRowFields)
            {
                optionFields[emptyField].Add(new SubTotalFieldOption { Field = rowField, ForPivotRow = true });
            }

            // Here "calculated" means the field's IsCalculated flag, not the function-prefix test
            // that isCalculatedField applies.
            var calculateFields = rowReportfields.Where(x => x.IsCalculated);
            if (calculateFields.Any() && !ReferenceEquals(lastField, emptyField))
            {
                optionFields[lastField] = new List<SubTotalFieldOption>();
                foreach (var caculatedField in calculateFields)
                {
                    optionFields[lastField].Add(new SubTotalFieldOption { Field = caculatedField, SelfSubTotal = true });
                }
            }

            valueOptionFields = valueFields.Select(x => new SubTotalFieldOption { Field = x }).ToList();
            // When there is no visible column, this assignment replaces the empty-key list, so the
            // row entries added above are not kept in the result.
            if (columnReportFields.Any())
                optionFields[columnReportFields.Last()] = valueOptionFields;
            else
                optionFields[emptyField] = valueOptionFields;

            subTotalOption.FieldOptions = optionFields;
            return subTotalOption;
        }

        bool isCalculatedField(ReportField field)
        {
            // A field counts as calculated unless its function starts with "BT_", compared
            // case-insensitively. For example, "bt_sum" gives false, "SUM" gives true, and a null
            // or empty function gives true.
            if (!string.IsNullOrEmpty(field.Function))
            {
                return field.Function.StartsWith("BT_", StringComparison.OrdinalIgnoreCase) == false;
            }
            return true;
        }

        bool containCalculatedField(List<ReportField> fields)
        {
            // A null list is treated as empty, so the result is false.
            fields = fields ?? new List<ReportField>();
            return fields.Any(x => x.IsCalculated);
        }

        /// <summary>
        /// Only drilldown grids return columns, and they return all elements, hidden ones included.
        /// Other styles return null rather than an empty list.
        /// </summary>
        public override List<ReportField> GetColumns()
        {
            if (GridStyle.Equals(Constant.GRID_DRILLDOWN))
            {
                return Columns.Elements.Select(x => x.Field).ToList();
            }
            return null;
        }

        /// <summary>
        /// Non-calculated fields are always groupable. Calculated fields are groupable only when
        /// they are non-aggregated.
        /// </summary>
        bool IsGroupableRowField(ReportField x)
        {
            if (isCalculatedField(x))
            {
                return IsNonAggregatedField(x);
            }
            else { return true; }
        }

        /// <summary>
        /// Applies the same rule as IsGroupableRowField. It is used when rows are trimmed by
        /// expanded level.
        /// </summary>
        bool IsExpandableRowField(ReportField x)
        {
            if (isCalculatedField(x))
            {
                return IsNonAggregatedField(x);
            }
            else { return true; }
        }

        /// <summary>
        /// Relies on the function-prefix test in isCalculatedField.
        /// </summary>
        bool IsCalculatedRowField(ReportField x)
        {
            return isCalculatedField(x);
        }
    }
}
