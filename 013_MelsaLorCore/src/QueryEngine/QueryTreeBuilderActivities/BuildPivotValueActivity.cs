/*
 * Regrouping activity that runs only for pivot parts and specialises the filter hook for the lower
 * and higher grouping operators. The lower operator loses all its filter fields and is reset to OR
 * logic with an is-any-of condition. On the higher operator,
 * AddTrueExpressionForEmptyPositionFilter is applied to filter fields whose alias is one of the
 * part's value fields.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildPivotValueActivity : ReGroupBuilderActivity
    {
        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);
        }

        protected override void AdjustFilterFieldGroupingNode(GroupingOperator lowerGroupingOperator, GroupingOperator higherGroupingOperator)
        {
            this.ClearFilterField(lowerGroupingOperator);
            var values = GetValueFields(this.Context.ReportDefinition.ReportPart[this.Context.ReportPartIndex]);
            // Unlike BuildReGroupActivity, the lower node gets no such filter here, only the
            // reset.
            this.AddTrueExpressionForEmptyPositionFilter(higherGroupingOperator.FilterFields, i => values.Contains(i.ReportFieldAlias));
        }

        private void ClearFilterField(GroupingOperator groupingOperator)
        {
            groupingOperator.FilterFields.Clear();
            groupingOperator.Logic = FilterLogic.OR;
            groupingOperator.FilterCondition = FilterCondition.IsAnyOf;
        }

        public override bool CanExecute(ReportPartContent reportPartContent)
        {
            return this.IsPivot(reportPartContent);
        }

        public override int Order
        {
            get { return (int)BuilderOrder.PivotValue; }
        }
    }
}
