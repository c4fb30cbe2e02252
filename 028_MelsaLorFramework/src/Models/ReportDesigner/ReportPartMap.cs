/*
 * Describes a map report part whose fields sit in point, shading, bubble and custom containers,
 * and tells the query layer which of them to select, group, calculate and sort. IsBubbleMap drives
 * most of these answers: once a visible shading or bubble field carries a function, a running flag
 * or an aggregate, the point and custom fields become grouping fields instead of plain selected
 * fields. RemoveInvalidFields prunes every container against the available fields and then
 * reorders positions across them. Sorting falls back to the first visible point field when the
 * base class supplies none.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree.Options;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    public class ReportPartMap : ReportPartContent
    {
        public ReportPartMap()
        {
            // Creating all containers here means the methods below find non-null containers on a
            // fresh instance.
            Properties = new KeyValue();
            Settings = new KeyValue();
            PointOptions = new ContentContainer();
            ShadingMetric = new ContentContainer();
            BubbleMetrics = new ContentContainer();
        }

        /// <summary>
        /// List of fields to group by map point on the main map
        /// </summary>
        public ContentContainer PointOptions { get; set; }

        /// <summary>
        /// For region-based maps, the field to determine the color of each region
        /// </summary>
        public ContentContainer ShadingMetric { get; set; }

        /// <summary>
        /// List of numeric fields to size each bubble. Only for Bubble Maps
        /// </summary>
        public ContentContainer BubbleMetrics { get; set; }

        public override string Type
        {
            get { return EnumUIWidgets.Map; }
        }

        public override List<ReportField> GetSelectedFields()
        {
            var retval = new List<ReportField>();
            // Add non agregated elements
            if (!IsBubbleMap())
            {
                // Point and custom fields are selected as plain fields only outside bubble mode;
                // in bubble mode GetGroupingFields returns them instead. Fields pass two filters:
                // the element must be visible and its Field.Visible must be true.
                retval.AddRange(GetNonAggregatedFields(PointOptions.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
                retval.AddRange(GetNonAggregatedFields(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field).Where(y => y.Visible)).ToList()));
            }
            // Shading and bubble fields are passed in both modes; which of them survive is up to
            // GetNonAggregatedFields.
            retval.AddRange(GetNonAggregatedFields(ShadingMetric.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
            retval.AddRange(GetNonAggregatedFields(BubbleMetrics.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList()));
            return retval;
        }

        public override bool IsExpandAll()
        {
            if (base.IsExpandAll()) return true;
            // This counts visible point elements without checking Field.Visible, so three visible
            // point options with ExpandedLevel 2 count as fully expanded.
            return (this.PointOptions.GetVisibleElements().Count() == this.ExpandedLevel + 1);
        }

        public override List<ReportField> GetGroupingFields(bool applyDeepLevelEventIfGroupingFieldIsAggreatedField = false, bool notRemoveField = false, bool addDistinctOrAggregateField = true, bool isFromReportFields = true, bool excludeResetAfterAggregateField = false)
        {
            var retval = new List<ReportField>();

            // Add groups
            if (IsBubbleMap())
            {
                // With notRemoveField set, every visible point and custom field is kept; otherwise
                // RemoveGroupingFieldsByExpandedLevel trims them by the expanded level. Outside
                // bubble mode the result is an empty list.
                if(notRemoveField)
                {
                    retval.AddRange(PointOptions.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList());
                    retval.AddRange(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field).Where(y => y.Visible)).ToList());
                }
                else
                {
                    retval.AddRange(RemoveGroupingFieldsByExpandedLevel(PointOptions.GetVisibleElements().Select(x => x.Field).Where(x => x.Visible).ToList(),
                    applyDeepLevelEventIfGroupingFieldIsAggreatedField));
                    retval.AddRange(RemoveGroupingFieldsByExpandedLevel(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field).Where(y => y.Visible)).ToList(),
                    applyDeepLevelEventIfGroupingFieldIsAggreatedField));
                }
            }
            // Running fields are dropped from the grouping list in either branch.
            return retval.Where(x => !x.IsRunningField).ToList();
        }

        public override List<ReportField> GetSeperatorFields()
        {
            return new List<ReportField>();
        }

        public override List<ReportField> GetCalculatedFields()
        {
            var retval = new List<ReportField>();
            // Only in bubble mode are shading and bubble fields with a function name or aggregated
            // function returned. A field flagged only as running turns on bubble mode but is not
            // returned here.
            if (IsBubbleMap())
            {
                retval.AddRange(ShadingMetric.GetVisibleElements().Select(x => x.Field)
                        .Where(x => !string.IsNullOrEmpty(x.Function) || x.HasAggregatedFunction)
                        .Where(x => x.Visible).ToList());
                retval.AddRange(BubbleMetrics.GetVisibleElements().Select(x => x.Field)
                        .Where(x => !string.IsNullOrEmpty(x.Function) || x.HasAggregatedFunction)
                        .Where(x => x.Visible).ToList());
            }
            return retval;
        }

        public override List<ReportField> GetPagingFields()
        {
            return new List<ReportField>();
        }

        public override void RemoveInvalidFields(List<ReportField> availableReportFields)
        {
            // An element is removed when no available field has its FieldId, so an empty
            // availableReportFields list empties every container.
            PointOptions.Elements.RemoveAll(x => availableReportFields.All(y => y.FieldId != x.Field.FieldId));
            ShadingMetric.Elements
                .RemoveAll(x => availableReportFields.All(y => y.FieldId != x.Field.FieldId));
            CustomContainers.ForEach(con => { con.Elements.RemoveAll(x => availableReportFields.All(y => y.FieldId != x.Field.FieldId)); });
            BubbleMetrics.Elements.RemoveAll(x => availableReportFields.All(y => y.FieldId != x.Field.FieldId));

            // All containers are passed together in the order point, shading, bubble, then custom,
            // so positions can be reordered after the removals.
            ReorderContainerElementsPosition(new[] { PointOptions, ShadingMetric, BubbleMetrics }.Concat(CustomContainers).ToList());
        }

        public override List<ReportField> GetFields()
        {
            var retval = new List<ReportField>();
            // Unlike GetSelectedFields, this ignores Field.Visible and the bubble mode, and lists
            // point, custom, shading, then bubble fields.
            retval.AddRange(PointOptions.GetVisibleElements().Select(x => x.Field));
            retval.AddRange(CustomContainers.SelectMany(x => x.GetVisibleElements().Select(y => y.Field)));
            retval.AddRange(ShadingMetric.GetVisibleElements().Select(x => x.Field));
            retval.AddRange(BubbleMetrics.GetVisibleElements().Select(x => x.Field));
            return retval;
        }

        public override List<Element> GetAllElements(bool visibleOnly = false)
        {
            // The order here is point, shading, bubble, then custom, which differs from GetFields;
            // visibleOnly switches between visible and all elements.
            return new[] { PointOptions, ShadingMetric, BubbleMetrics }.Concat(CustomContainers)
                    .SelectMany(x => visibleOnly ? x.GetVisibleElements() : x.Elements).ToList();
        }

        public override SubTotalOption GetSubTotals()
        {
            // Note: Map report have no grouping fields to present the subtotal
            // So, returns an empty object
            return new SubTotalOption();
        }

        // Initial auto-gen sorting settings based off this report part's settings
        public override List<ReportField> GetSortingFields()
        {
            // Sort fields from the base class take precedence; the point fallback is used only
            // when that list is empty.
            var sortList = base.GetSortingFields();

            if (!sortList.Any())
            {
                var defaultPoint = PointOptions.GetVisibleElements().Select(x => x.Field).FirstOrDefault();

                // With no visible point field, the empty base list is returned unfiltered.
                if (defaultPoint == null)
                    return sortList;

                // The default sort order is set on the point field before it is added, so the
                // returned field already carries it.
                SetDefaultSortOrder(new List<ReportField>() { defaultPoint });
                sortList.Add(defaultPoint);
            }

            // Running fields are filtered out of both the base list and the fallback, so a running
            // default point yields an empty result.
            return sortList.Where(x => !x.IsRunningField).ToList();
        }

        public override int DefaultExpandLevel()
        {
            // Returns the selected level directly rather than deriving one from the containers.
            return this.SelectedExpandedLevel;
        }

        private bool IsBubbleMap()
        {
            // A single visible shading or bubble field with a non-empty Function, a running flag
            // or an aggregated function is enough to make the map a bubble map; with none, it is
            // not.
            if (ShadingMetric.GetVisibleElements()
                .Any(x => !string.IsNullOrEmpty(x.Field.Function) || x.Field.IsRunningField || x.Field.HasAggregatedFunction)) return true;
            if (BubbleMetrics.GetVisibleElements()
                .Any(x => !string.IsNullOrEmpty(x.Field.Function) || x.Field.IsRunningField || x.Field.HasAggregatedFunction)) return true;
            return false;
        }
    }
}
