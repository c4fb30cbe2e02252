/*
 * Caps the number of pivot columns for the main report part by placing a pivot column limit
 * operator above the query tree. It does nothing when the configured limit is 0, when the part
 * adds a column side total, or when the part has no limit fields. The operator takes its column
 * count from the performance setting and its group fields from the part's pivot column limit
 * fields.
 */
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildPivotColumnLimitActivity : QueryTreeBuilderActivity
    {
        public override int Order
        {
            // Shares the PivotValue order value with BuildPivotValueActivity.
            get { return (int)BuilderOrder.PivotValue; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // Only apply for main report
            if (context.ReportPartIndex < 0 || context.PerformanceSetting.PivotColumnLimitValue == 0)
                return;

            var reportDefinition = context.ReportDefinition;
            var reportPart = reportDefinition.ReportPart[context.ReportPartIndex].ReportPartContent;
            var pivotColumnLimitFields = reportPart.GetPivotColumnLimit();

            // Group value is inside the group count setting
            if (reportPart.AddColumnSideTotal)
            {
                return;
            }

            // Limit fields not exist
            if (!pivotColumnLimitFields.Any())
            {
                return;
            }

            var pivotColumnLimitNode = new PivotColumnLimitOperator
            {
                NumOfColumns = context.PerformanceSetting.PivotColumnLimitValue,
                GroupFields = pivotColumnLimitFields,
                ChildOperand = context.QueryTree.Root
            };

            context.QueryTree.Root = pivotColumnLimitNode;
        }
    }
}
