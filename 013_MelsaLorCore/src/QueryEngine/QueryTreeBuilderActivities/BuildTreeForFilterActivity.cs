/*
 * Inserts a SelectionOperator built from the report's filter conditions above the current query
 * tree root. Execute skips this for report parts that have grouping fields, and BuildTree skips it
 * when no selection node is produced or when any filter field uses an aggregated function.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using System.Linq;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildTreeForFilterActivity : QueryTreeBuilderActivity
    {
        public BuildTreeForFilterActivity()
        {
        }

        public override int Order
        {
            get { return 40; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            if (!IsReportPartWChart(Context.ReportDefinition, Context.ReportPartIndex))
                BuildTree(Context.ReportDefinition, Context.QueryTree);
        }

        private void BuildTree(ReportDefinition reportDefinition, QueryTree queryTree)
        {
            // Create the selection node and add to query tree
            SelectionOperator selectionOperator = CreateSelectionNodeForFilterConditions(reportDefinition);
            if (selectionOperator != null)
            {
                // With an aggregated function among the filter fields, the node is discarded and
                // the tree keeps its current root.
                if (!FieldUtil.HasAggregatedFunctionInFilter(Context.ReportDefinition.ReportFilter.FilterFields))
                {
                    selectionOperator.ChildOperand = queryTree.Root;
                    queryTree.Root = selectionOperator;
                }
            }
        }

        /// <summary>
        /// True only when the index points at a report part whose content has at least one grouping
        /// field; a negative index, such as -1 for no part, gives false.
        /// </summary>
        private bool IsReportPartWChart(ReportDefinition reportDefinition, int reportPartIndex)
        {
            if (reportPartIndex >= 0)
            {
                var reportPartContent = reportDefinition.ReportPart[reportPartIndex].ReportPartContent;
                bool isReportPartWChart = reportPartContent.GetGroupingFields().Any();
                return isReportPartWChart;
            }
            return false;
        }
    }
}
