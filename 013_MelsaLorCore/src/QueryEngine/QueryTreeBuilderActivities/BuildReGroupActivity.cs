/*
 * Regrouping activity for report parts that CanReGroup accepts. Execute only defers to the base,
 * so the filter hook is the only specialised behaviour. The hook splits the grouping filters by
 * the part's value fields.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildReGroupActivity : ReGroupBuilderActivity
    {
        public override int Order
        {
            get { return (int)BuilderOrder.ReGroup; }
        }

        public override bool CanExecute(Framework.Models.ReportDesigner.ReportPartContent reportPartContent)
        {
            return this.CanReGroup(reportPartContent);
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
        }

        protected override void AdjustFilterFieldGroupingNode(GroupingOperator lowerGroupingOperator, GroupingOperator higherGroupingOperator)
        {
            var values = GetValueFields(this.Context.ReportDefinition.ReportPart[this.Context.ReportPartIndex]);
            // Filter fields not named among the value field aliases go to the lower grouping node,
            // and those named go to the higher one. The two predicates are opposites, so each
            // filter field matches exactly one side.
            this.AddTrueExpressionForEmptyPositionFilter(lowerGroupingOperator.FilterFields, i => !values.Contains(i.ReportFieldAlias));
            this.AddTrueExpressionForEmptyPositionFilter(higherGroupingOperator.FilterFields, i => values.Contains(i.ReportFieldAlias));
        }
    }
}
