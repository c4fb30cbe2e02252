/*
 * Rewrites the main report part's query tree for drill-down. It first applies or ignores the
 * drill-down filter and copies the requested expand level onto the part. When there is no usable
 * grouping, the expand level is 0 or the part expands all, the tree changes only if a drill-down
 * filter exists: it is then wrapped in a top projection. Otherwise the part's fields are split at
 * the expanded level into lower fields, which keep the grouping fields down to that level, and
 * higher fields. JoinWithOperand then rebuilds the grouping and sorting nodes, with
 * AdjustFilterFieldGroupingNode passed as its filter hook.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class AdjustTreeForDrilldown : ReGroupBuilderActivity
    {
        public override bool CanExecute(Framework.Models.ReportDesigner.ReportPartContent reportPartContent)
        {
            return true;
        }

        public override int Order
        {
            get { return (int)BuilderOrder.DrillDown; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            // Only apply for main report
            if (context.ReportPartIndex < 0)
                return;

            // Stored before IgnoreDrillDownFilter runs, since that call takes no context argument.
            Context = context;
            var reportDefinition = context.ReportDefinition;
            var reportPartIndex = context.ReportPartIndex;
            var reportPart = reportDefinition.ReportPart[reportPartIndex];

            var applyOption = IgnoreDrillDownFilter() ? ApplyDrilldownOption.Ignore : ApplyDrilldownOption.Apply;
            ApplyDrillDownFilter(context, reportDefinition, reportPart, reportPartIndex, applyOption);

            // Only levels of 1 or more, or exactly -1, are copied onto the part. A level of 0 or
            // any other negative leaves ExpandedLevel as it was: 2 becomes ExpandedLevel 2, while
            // -3 is ignored.
            if (context.ExpandLevel >= 1 || context.ExpandLevel == -1)
            {
                reportPart.ReportPartContent.ExpandedLevel = context.ExpandLevel;
            }

            var groupingNode = QueryTreeUtil.FindNodeType<GroupingOperator>(context.QueryTree.Root, null);
            var sortingNode = QueryTreeUtil.FindNodeType<SortingOperator>(context.QueryTree.Root, null);

            // Any one of these ends the regrouping path: no grouping operator, a grouping operator
            // with no grouping fields, a collapsed request (level 0), or a part that expands all.
            if (groupingNode == null || !groupingNode.GroupingFields.Any() || context.ExpandLevel == 0 || reportPart.ReportPartContent.IsExpandAll())
            {
                if (context.DrillDownFilter != null && context.DrillDownFilter.Any())
                {
                    var fields = reportPart.ReportPartContent.GetAllFields(false);
                    fields = IncludeCrossFilter(fields, reportDefinition, reportPartIndex);

                    // The projection sits above the whole existing tree and adds the cross-filter
                    // fields to the part's own fields.
                    var projectionNode = new ProjectionOperator
                    {
                        IsTopProjection = true,
                        PerformCalculatedField = true,
                        Fields = fields,
                        ChildOperand = context.QueryTree.Root
                    };

                    // The projection is remembered in the context only when running fields exist.
                    if (context.RunningFields != null && context.RunningFields.Any())
                    {
                        context.ProjectionNodeOfDrillDown = projectionNode;
                    }

                    context.QueryTree.Root = projectionNode;
                }
                // Returns whether or not a projection was added, so no regrouping happens on this
                // path.
                return;
            }

            var lowerFields = reportPart.ReportPartContent.GetFieldIncludeAggregatedFunction(() => GetLowerLevelFields(reportPart));
            // Runs after the lower fields are read and before the higher fields are read.
            reportPart.ReportPartContent.ClearCalculatedField();
            lowerFields = ModifiedNonAggregatedGroupField(lowerFields);
            var higherFields = reportPart.ReportPartContent.GetFieldIncludeAggregatedFunction(() => GetHigherLevelFields(reportPart));

            JoinWithOperand(context, groupingNode, sortingNode, reportPart, lowerFields, higherFields, null, AdjustFilterFieldGroupingNode);
        }

        /// <summary>The part's grouping fields down to its expanded level.</summary>
        private static List<ReportField> GetLowerLevelFields(ReportPartDefinition reportPart)
        {
            var content = reportPart.ReportPartContent;
            return content.RemoveGroupingFieldsByExpandedLevel(content.GetGroupingFields(), false);
        }

        /// <summary>The part's fields, less the grouping fields below its expanded level.</summary>
        private static List<ReportField> GetHigherLevelFields(ReportPartDefinition reportPart)
        {
            var content = reportPart.ReportPartContent;
            var groupingFields = content.GetGroupingFields();
            var keptGroupingFields = content.RemoveGroupingFieldsByExpandedLevel(groupingFields, false);
            // Keeps the retained grouping fields plus every non-grouping field. For example, with
            // groups Region, City and Store where Region and City are kept, every field except
            // Store is returned.
            return content.GetAllFields().Where(f => keptGroupingFields.Contains(f) || !groupingFields.Contains(f)).ToList();
        }
    }
}
