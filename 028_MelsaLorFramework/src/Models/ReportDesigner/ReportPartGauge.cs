/*
 * Describes a gauge report part whose fields sit in three containers (labels, values and
 * separators) plus the custom containers, and tells the base class which fields to select, group,
 * sort and keep. GetSelectedFields walks the visible value elements, adding each field and any
 * fields named in its threshold JSON. It then removes duplicates and caches the list, which
 * GetFields reuses. Grouping and sorting results leave out running fields, and grouping trims
 * label and custom fields by expanded level unless notRemoveField is set.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPartGauge : ReportPartContent
    {
        public const string MetricSection = "metric";

        #region thresholds
        /// <summary>
        /// Keys for reading the JSON stored under an element's Properties: "thresholds" holds a
        /// "setting" object, which may carry "levels", and a "supplementaryKPI" object.
        /// </summary>
        public const string Metric_ThresholdSection = "thresholds";

        public const string Metric_Threshold_Setting = "setting";
        public const string Metric_Threshold_Levels = "levels";
        #endregion

        #region supplementaryKPI
        public const string Metric_SupplementaryKPISection = "supplementaryKPI";
        public const string Metric_SupplementaryKPI_ValueType = "valueType";
        #endregion

        /// <summary>
        /// Filled by the first GetSelectedFields call; once it is non-null, later calls return this
        /// same list without rebuilding it.
        /// </summary>
        private List<ReportField> _selectedFields;

        /// <summary>
        /// Creates the three containers so the methods below can use them without null checks.
        /// </summary>
        public ReportPartGauge()
        {
            Labels = new ContentContainer();
            Values = new ContentContainer();
            Separators = new ContentContainer();
        }

        public override List<ReportField> GetSelectedFields()
        {
            if (_selectedFields != null)
                return _selectedFields;

            var selectedFields = new List<ReportField>();
            // An element counts only when it is visible and its field's Visible flag is also set.
            foreach (var element in Values.GetVisibleElements().Where(x => x.Field.Visible))
            {
                selectedFields.Add(element.Field);

                if (element.Properties.ContainsKey(Metric_ThresholdSection))
                {
                    var thresholds = element.Properties[Metric_ThresholdSection];

                    var setting = GetPropertyValue(thresholds, Metric_Threshold_Setting);
                    string levelType = GetPropertyValue(setting, Reports.Threshold_SettingValue);
                    // Only a "fixed" setting, compared case-insensitively, is read for its levels
                    // array. Each level may name a color field and a score field, stored as
                    // serialized Element JSON.
                    if (levelType.Equals(Reports.Threshold_SettingFixed, System.StringComparison.OrdinalIgnoreCase))
                    {
                        var levels = GetPropertyValue(setting, Metric_Threshold_Levels) as JArray;
                        foreach (var level in levels)
                        {
                            // The property becomes an Element only when it is a JObject; otherwise
                            // the result is null and nothing is added.
                            var colorField = (GetPropertyValue(level, Reports.Threshold_Field) as JObject)?.ToObject<Element>();
                            if (colorField?.Field != null)
                                selectedFields.Add(colorField.Field);

                            var scoreField = (GetPropertyValue(level, Reports.Threshold_ScoreField) as JObject)?.ToObject<Element>();
                            if (scoreField?.Field != null)
                                selectedFields.Add(scoreField.Field);
                        }
                    }

                    var supplementaryKPI = GetPropertyValue(thresholds, Metric_SupplementaryKPISection);
                    string supplementaryType = GetPropertyValue(supplementaryKPI, Metric_SupplementaryKPI_ValueType);
                    // When the supplementary KPI value type is an element, the field it references
                    // is added as well.
                    if (supplementaryType.Equals(Reports.SupplementaryKPI_ValueTypeElement, System.StringComparison.OrdinalIgnoreCase))
                    {
                        var supplementaryKPIField = (GetPropertyValue(supplementaryKPI, Reports.Threshold_Field) as JObject)?.ToObject<Element>();
                        if (supplementaryKPIField?.Field != null)
                            selectedFields.Add(supplementaryKPIField.Field);
                    }
                }
            }


            // Keeps the first field for each FieldId, SourceAlias and FieldNameAlias combination,
            // so a value field reused as a level's score field appears once. Custom container
            // fields are appended after this step and are not de-duplicated.
            _selectedFields = selectedFields.GroupBy(t => new { t.FieldId, t.SourceAlias, t.FieldNameAlias }).Select(x => x.First())
                .ToList();
            _selectedFields.AddRange(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field)));
            return _selectedFields;
        }

        public override bool IsExpandAll()
        {
            if (base.IsExpandAll())
                return true;
            // Counts as fully expanded when the expanded level reaches the last label. For
            // example, three visible labels and ExpandedLevel 2 give 3 == 3.
            return Labels.GetVisibleElements().Count() == (ExpandedLevel + 1);
        }

        /// <summary>
        /// Separator fields come first, then label fields and custom fields. Labels and custom
        /// fields are taken whole when notRemoveField is true, or else passed separately through
        /// the base class's expanded-level trimming.
        /// </summary>
        public override List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false)
        {
            var groupingFields = new List<ReportField>();
            groupingFields.AddRange(Separators.Elements.Select(x => x.Field).Where(x => x.Visible).ToList());

            if (notRemoveField)
            {
                groupingFields.AddRange(Labels.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible));
                groupingFields.AddRange(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field).Where(f => f.Visible)));
            }
            else
            {
                groupingFields.AddRange(RemoveGroupingFieldsByExpandedLevel(Labels.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList(), applyDeepLevelEventIfGroupingFieldIsAggreatedField));
                groupingFields.AddRange(RemoveGroupingFieldsByExpandedLevel(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field).Where(f => f.Visible)).ToList(), applyDeepLevelEventIfGroupingFieldIsAggreatedField));
            }

            // Running fields are dropped from the result, whichever container they came from.
            return groupingFields.Where(x => x.IsRunningField == false).ToList();
        }

        public override List<ReportField> GetSeperatorFields()
        {
            return Separators.Elements.Select(x => x.Field).ToList().Where(x => x.Visible).ToList();
        }

        public override List<ReportField> GetSortingFields()
        {
            var sortingFields = base.GetSortingFields();

            if (!sortingFields.Any())
            {
                // Takes the last visible label field, the deepest grouping level, as the default
                // sort key.
                var firstLabel = Labels.GetVisibleElements().Select(x => x.Field).LastOrDefault();

                if (firstLabel == null)
                    return sortingFields;

                // The default sort order is set on the label before it is added, and only when the
                // base class returned no sorting fields.
                SetDefaultSortOrder(new List<ReportField> { firstLabel });
                sortingFields.Add(firstLabel);
            }

            return sortingFields.Where(x => x.IsRunningField == false).ToList();
        }

        public override List<ReportField> GetCalculatedFields()
        {
            return new List<ReportField>();
        }

        public override List<ReportField> GetPagingFields()
        {
            return new List<ReportField>();
        }

        public override void RemoveInvalidFields(List<ReportField> availableReportFields)
        {
            // Drops every element whose FieldId is absent from availableReportFields; an empty
            // list clears every container. Positions are then renumbered across all containers.
            Labels.Elements.RemoveAll(x => availableReportFields.All(f => f.FieldId != x.Field.FieldId));
            Values.Elements.RemoveAll(x => availableReportFields.All(f => f.FieldId != x.Field.FieldId));
            CustomContainers.ForEach(x => x.Elements.RemoveAll(f => availableReportFields.All(y => y.FieldId != f.Field.FieldId)));
            Separators.Elements.RemoveAll(x => availableReportFields.All(f => f.FieldId != x.Field.FieldId));

            ReorderContainerElementsPosition(new[] { Labels, Values, Separators }.Concat(CustomContainers).ToList());
        }

        /// <summary>
        /// Labels, then the cached selected fields, then all separators, including hidden ones. The
        /// same field can appear more than once.
        /// </summary>
        public override List<ReportField> GetFields()
        {
            var fields = new List<ReportField>();

            fields.AddRange(Labels.GetVisibleElements().Select(x => x.Field));
            fields.AddRange(GetSelectedFields());
            fields.AddRange(Separators.Elements.Select(x => x.Field));

            return fields;
        }

        public override List<Element> GetAllElements(bool visibleOnly = false)
        {
            return new ContentContainer[] { Labels, Values, Separators }
                .Concat(CustomContainers).SelectMany(x => x.GetElements(visibleOnly)).ToList();
        }

        public override SubTotalOption GetSubTotals()
        {
            return new SubTotalOption();
        }

        public ContentContainer Labels { get; set; }

        public ContentContainer Values { get; set; }

        public ContentContainer Separators { get; set; }

        public override string Type => Reports.PartGauge;

        /// <summary>
        /// Uses the index of the last visible label, so two labels give level 1. With no visible
        /// labels it falls back to the base default.
        /// </summary>
        public override int DefaultExpandLevel()
        {
            if (Labels.GetVisibleElements().Count > 0)
                return Labels.GetVisibleElements().Count - 1;

            return base.DefaultExpandLevel();
        }
    }
}
