/*
 * Adds paging to a main report part unless the part is not paginable, and only when the requested
 * expand level is 0 or 1. At level 0 the tree is first capped by a result-limit operator set to
 * the query limit. The paging operator is then placed above that, so paging is outermost.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildPagingActivity : QueryTreeBuilderActivity
    {
        public override int Order
        {
            get { return (int)BuilderOrder.Paging; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            // Only apply for main report
            if (context.ReportPartIndex < 0)
                return;

            var reportPart = context.ReportDefinition.ReportPart[context.ReportPartIndex].ReportPartContent;

            // Check report is paginable
            if (reportPart.Paginable == false)
                return;

            // Only applied for root tree/render root
            if (context.ExpandLevel != 1 && context.ExpandLevel != 0)
                return;

            // Add limit operator to query
            if (context.ExpandLevel == 0)
            {
                var resultLimitOperator = new ResultLimitOperator
                {
                    Limit = context.PerformanceSetting.QueryLimitValue,
                    ChildOperand = context.QueryTree.Root
                };
                context.QueryTree.Root = resultLimitOperator;
            }

            // Add / update paging operator
            if (context.Paging.PageIndex <= 0 || context.Paging.PageSize <= 0)
            {
                context.Paging.PageIndex = 0;
                context.Paging.PageSize = context.PerformanceSetting.QueryLimitValue;
            }

            // Wraps whatever is the root now, which at level 0 is the result-limit operator just
            // added.
            var pagingOperator = new PagingOperator
            {
                ChildOperand = context.QueryTree.Root,
                Paging = context.Paging,
                PagingFields = reportPart.GetPagingFields()
            };
            context.QueryTree.Root = pagingOperator;
        }
    }
}
