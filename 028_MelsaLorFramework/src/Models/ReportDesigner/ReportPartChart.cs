using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPartChart : ReportPartContent
    {
        #region Private fields
        //Support Chart Type Options
        private const string ChartTypeOptionByType = "optionByType";
        private const string ChartTypeRange = "izRange";
        private const string ChartTypeRangeOnly = "rangeOnly";
        private const string ChartTypeRangeWithAverage = "rangeWithAverage";
        #endregion

        private List<ReportField> _calculatedFields = new List<ReportField>();

        private readonly KeyValueCreator _keyValueCreator = new KeyValueCreator();
        #region Content Container
        private ContentContainer _labels = new ContentContainer();
        /// <summary>
        /// Chart will display labels by group fields
        /// We will display None if there is no field in this container
        /// </summary>
        public ContentContainer Labels
        {
            get { return _labels; }
            set { _labels = value; }
        }

        private ContentContainer _values = new ContentContainer();

        /// <summary>
        /// Chart will display Series by fields
        /// We will add default series if there is no fields in this container
        /// </summary>
        public ContentContainer Values
        {
            get { return _values; }
            set { _values = value; }
        }

        private ContentContainer _valuesLabels = new ContentContainer();

        public ContentContainer ValuesLabels
        {
            get { return _valuesLabels; }
            set { _valuesLabels = value; }
        }

        private ContentContainer _bubbleSize = new ContentContainer();

        /// <summary>
        /// Chart will display Series by fields
        /// We will add default series if there is no fields in this containers
        /// </summary>
        public ContentContainer BubbleSize
        {
            get { return _bubbleSize; }
            set { _bubbleSize = value; }
        }

        private ContentContainer _separators = new ContentContainer();
        /// <summary>
        /// Chart will use same level for ValuesLabels
        /// We make an exception here when using the overlap SubReport
        /// </summary>
        public ContentContainer Separators
        {
            get { return _separators; }
            set { _separators = value; }
        }
        #endregion
        [TelteraJsonIgnore]
        public string ChartType
        {
            get
            {
                // Returns an empty string when no chartType property is set, so string comparisons
                // on it never see null.
                if (Properties.ContainsKey("chartType"))
                    return Properties["chartType"].ToString();
                return string.Empty;
            }
        }

        /// <summary>
        /// With the running fields => chart has no list of non-aggregated fields
        /// </summary>
        /// <returns></returns>
        public override List<ReportField> GetSelectedFields()
        {
            // With running fields and no totals, every field goes through aggregation, so no plain
            // selected fields remain.
            if (ExistsRunningFields()) return new List<ReportField>();

            return
                new[] { Labels, Values, ValuesLabels, BubbleSize }.Concat(CustomContainers)
                    .Select(t => t.Elements.Select(x => x.Field).ToList())
                    .SelectMany(x => GetNonAggregatedFields(x)).ToList();
        }

        /// <summary>
        /// For chart with specific type it has 2 behaviour
        /// - it uses this flag and the number of displaying labels' containers (to cateories) to decide if we should expand this report or not
        /// - it displays an expand indicator for display in all categories
        /// </summary>
        /// <returns></returns>
        public override bool IsExpandAll()
        {
            //1st case: The chart with 2 labels
            var baseExpandAll = base.IsExpandAll();
            if (baseExpandAll) return true;

            // ExistsRunningFields is false whenever showTotal is on, so the running-field rule
            // below applies only without totals.
            var existsRunningField = ExistsRunningFields();

            //2nd case if has 2 existing labels
            var chartType = ChartType;
            // Range-only charts expand fully when the visible label count is one more than
            // ExpandedLevel. For example, 2 labels at level 1.
            if (chartType == ReportPartChart.ChartTypeRangeOnly)
                return Labels.GetVisibleElements().Count == ExpandedLevel + 1;

            // With running fields, full expansion needs two more labels than ExpandedLevel. For
            // example, 3 labels at level 1.
            if (existsRunningField)
                return Labels.GetVisibleElements().Count == ExpandedLevel + 2;
            //Just like the general case: not expand if not sure
            return false;
        }

        /// <summary>
        /// Fields are returned in a fixed order: separators, labels trimmed to the expanded level,
        /// values, value labels, bubble sizes, then custom containers. Only visible fields are kept
        /// at the end.
        /// </summary>
        public override List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false)
        {
            //Chart treats separator fields as a grouping field to format everything is correct
            var fields = new List<ReportField>();
            fields.AddRange(GetGroupFunctionFields(Separators.Elements.Select(x => x.Field).Where(x => x.Visible).ToList()));

            var aggregatedGroupingFields = GetGroupFunctionFields(this.Labels.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList());

            ExcludeAggregatedFunction();

            // notRemoveField keeps every label level, so the query can group below the current
            // expand depth.
            if (notRemoveField)
                fields.AddRange(aggregatedGroupingFields);
            else
                fields.AddRange(RemoveGroupingFieldsByExpandedLevel(aggregatedGroupingFields, applyDeepLevelEventIfGroupingFieldIsAggreatedField));

            fields.AddRange(GetGroupFunctionFields(this.Values.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));

            //Chart treats valuesLabels, BubbleSize and other custom fields as grouping - all containers have the same level with Values
            //So we make an exception here
            fields.AddRange(GetGroupFunctionFields(this.ValuesLabels.GetVisibleElements().Select(x => x.Field).ToList()));
            fields.AddRange(GetGroupFunctionFields(this.BubbleSize.GetVisibleElements().Select(x => x.Field).ToList()));
            fields.AddRange(GetGroupFunctionFields(CustomContainers.SelectMany(x => x.GetFields().ToList()).ToList()));
            return fields.Where(x => x.Visible).ToList();
        }

        public override List<ReportField> GetSeperatorFields()
        {
            var separators = this.Separators.Elements;
            return separators.Select(x => x.Field).Where(x => x.Visible).ToList();
        }

        /// <summary>
        /// According to the behavior of this chart that sorting fields should not contain users' selected id/ number fields
        /// Otherwise it will apply group function (i.g: Max) unexpectedly
        /// </summary>
        public override List<ReportField> GetSortingFields()
        {
            PrepareToSortingByLinearMode();
            var fields = base.GetSortingFields();
            return fields.Where(x => x.Visible).ToList();
        }

        /// <summary>
        /// Sets Sorting mode for each element by their ChartType
        /// </summary>
        private void PrepareToSortingByLinearMode()
        {
            // Only chart types outside the option-by-type and range family get linear default
            // sorting on their labels.
            if (!(ChartType.IsNotNullAndEquals(ChartTypeOptionByType) || ChartType.IsNotNullAndEquals(ChartTypeRange) || ChartType.IsNotNullAndEquals(ChartTypeRangeWithAverage)
                || ChartType.IsNotNullAndEquals(ChartTypeRangeOnly) || ChartType.IsNotNullAndEquals(ReportPartChart.ChartTypeRangeOnly) || ChartType.IsNotNullAndEquals(ChartTypeRangeWithAverage)))
                Labels.Elements.ForEach(x => x.SetupDefaultSortingLinear());
        }

        public override List<ReportField> GetCalculatedFields()
        {
            // The result is cached: once the list has any entries it is returned as is until
            // ClearCalculatedField empties it. If a pass produces nothing, the next call rebuilds
            // it.
            if (_calculatedFields.Any()) return _calculatedFields;
            if (!excludeGroupingFields)
                _calculatedFields.AddRange(GetNonGroupFunctionFields(Labels.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));

            // Running or ranking fields force Values to be split into explicit aggregate clones,
            // the same as when totals are shown. Average is added only in the running or ranking
            // case.
            var excludedCategorySeriesFields = ExistsRunningFields() || ExistsRankingFields();
            // With totals, running or ranking on, each visible value yields "Sum of X" and "Count
            // of X" (plus "Average of X"), built from its FieldNameAlias. For example, value
            // "Sales" gives "Sum of Sales" and "Count of Sales".
            if (ExistsAggregatedField() || excludedCategorySeriesFields)
            {
                var notAggregatedValues =
                    Values.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible);
                foreach (var notAggregatedValue in notAggregatedValues)
                {
                    var sumField = CloneField(notAggregatedValue, "SUM", "Sum of {0}");
                    _calculatedFields.Add(sumField);

                    var countField = CloneField(notAggregatedValue, "COUNT", "Count of {0}");
                    _calculatedFields.Add(countField);

                    if (excludedCategorySeriesFields)
                    {
                        var averageField = CloneField(notAggregatedValue, "AVERAGE", "Average of {0}");
                        _calculatedFields.Add(averageField);
                    }
                }
            }
            else
            {
                _calculatedFields.AddRange(GetNonGroupFunctionFields(Values.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
            }

            _calculatedFields.AddRange(GetNonGroupFunctionFields(ValuesLabels.GetVisibleElements().Select(x => x.Field).ToList()));
            _calculatedFields.AddRange(GetNonGroupFunctionFields(BubbleSize.GetVisibleElements().Select(x => x.Field).ToList()));
            _calculatedFields.AddRange(GetNonGroupFunctionFields(CustomContainers.SelectMany(x => x.GetFields().ToList()).ToList()));
            return _calculatedFields;
        }

        public override void ClearCalculatedField()
        {
            _calculatedFields.Clear();
        }

        public override List<ReportField> GetPagingFields()
        {
            //Chart does not support paging
            return new List<ReportField>();
        }

        /// <summary>
        /// Some fields can be removeable from database.
        /// And at the same time these fields can be still contained by the components of rpChart.
        /// </summary>
        /// <param name="availableReportFields"></param>
        public override void RemoveInvalidFields(List<ReportField> availableReportFields)
        {
            var containersFromRP = new[] { Labels, Values, ValuesLabels, BubbleSize, Separators }.Concat(CustomContainers).ToList();
            // Elements whose field is not in the available list are removed from every container,
            // Separators included.
            containersFromRP.ForEach(x => x.Elements.RemoveAll(y => !availableReportFields.Contains(y.Field)));
            // Positions are renumbered after the removal so no gaps are left where elements were
            // dropped.
            ReorderContainerElementsPosition(containersFromRP);
            return;
        }

        public override List<ReportField> GetFields()
        {
            return new[] { Labels, Values, ValuesLabels, Separators, BubbleSize }.Concat(CustomContainers).SelectMany(x => x.GetFields())
                   .ToList();
        }

        public override SubTotalOption GetSubTotals()
        {
            //Unysupported
            return new SubTotalOption();
        }

        public override List<Element> GetAllElements(bool visibleOnly = false)
        {
            return
                new[] { Labels, Values, ValuesLabels, BubbleSize, Separators }.Concat(CustomContainers).SelectMany(
                    x => x.GetVisibleElements(visibleOnly)).ToList();
        }

        public override string Type
        {
            get
            {
                return "rpChart";
            }
        }

        #region For SubReportParts

        public override List<ReportField> GetSubReportPartContentSeperatorFields()
        {
            //If there is not at least one element there
            //It should be not applicable to a subReportPart
            if (ValuesLabels.GetVisibleElements().Count <= 1)
                return new List<ReportField>();

            //Chart does not need to update any value of GroupingLevel
            return ValuesLabels.GetVisibleElements().Select(x => x.Field).ToList();
        }

        public override void ApplySubReportPartContentWithSeperatorFields(List<ReportField> subReportPartSeperatorFields)
        {
            //Chart does not need to update any value of GroupingLevel
            //But it does need some other operations
            ValuesLabels.Elements = ValuesLabels.Elements.Where(x => subReportPartSeperatorFields.Contains(x.Field)).ToList();
        }

        #endregion

        public override int DefaultExpandLevel()
        {
            // Charts with at least one visible label open two levels deep, unless they are
            // option-by-type or range-only. An empty ChartType also takes this path.
            if (!ChartType.Equals(ChartTypeOptionByType) && Labels.GetVisibleElements().Count > 0 && !ChartType.Equals(ReportPartChart.ChartTypeRangeOnly)) return 2;

            return base.DefaultExpandLevel();
        }

        /// <summary>
        /// Depending on ChartType, the showAs option is switched on when it is present.
        /// </summary>
        public override void PopulateAdditionalProperties()
        {
            DerivePropertiesByChartType();
        }

        /// <summary>
        /// Ref to PopulateAdditionProperties for detail.
        /// </summary>
        private void DerivePropertiesByChartType()
        {
            // For range chart types, showAs is switched to true, but only when optionByType
            // already holds a showAs entry. No new key is created.
            if (ChartType.IsNotNullAndEquals(ChartTypeRangeOnly) || ChartType.IsNotNullAndEquals(ChartTypeRange) ||
                ChartType.IsNotNullAndEquals(ChartTypeRangeWithAverage))
            {
                dynamic optionByType = _keyValueCreator.GetPropertyValueByPath(Properties, "optionByType");
                if (optionByType != null && optionByType["showAs"] != null)
                    optionByType["showAs"] = true;
            }
        }

        /// <summary>
        /// No aggregated field
        /// </summary>
        /// <returns></returns>
        private bool ExistsRunningFields()
        {
            // Totals take precedence: when showTotal is on, running fields are ignored everywhere
            // this check is used, including GetSelectedFields and IsExpandAll.
            if (ExistsAggregatedField()) return false;

            var containers = new ContentContainer[] { Values, Labels, ValuesLabels, BubbleSize }.Concat(CustomContainers).ToList();
            return containers.Any(x => x.GetVisibleElements().Any(y => y.Field.IsRunningField));
        }

        private bool ExistsAggregatedField()
        {
            return ExistsGroupingWithSetting("showTotal");
        }

        private bool ExistsRankingFields()
        {
            return ExistsGroupingWithSetting("showRanking");
        }

        /// <summary>
        /// The setting under optionByType may be stored as a boolean or as its text. A missing
        /// optionByType or a null setting counts as off.
        /// </summary>
        private bool ExistsGroupingWithSetting(string settingName)
        {
            if (Properties.ContainsKey("optionByType"))
            {
                dynamic optionByType = Properties["optionByType"];
                dynamic setting = optionByType[settingName];
                if (setting == null || settingName == null)
                {
                    return false;
                }

                if (Convert.ToBoolean(setting))
                    return true;

                //case data is a string
                return string.Equals(setting.ToString(), bool.TrueString, StringComparison.InvariantCultureIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// The clone gets its own function expression and alias, so the source field in Values
        /// stays unchanged. The caller adds it to _calculatedFields.
        /// </summary>
        private ReportField CloneField(ReportField field, string function, string fieldNameAliasPattern)
        {
            var newField = new ReportField(field);
            newField.Function = function;
            newField.FieldFunctionExpression = MelsaLor.Framework.Utility.FieldUtil.GenerateQuerySourceExpression(newField.Function, field.FieldName, string.Empty);
            newField.FieldNameAlias = string.Format(fieldNameAliasPattern, field.FieldNameAlias);
            return newField;
        }
    }
}
