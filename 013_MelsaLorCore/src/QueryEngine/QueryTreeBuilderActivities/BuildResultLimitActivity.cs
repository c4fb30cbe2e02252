/*
 * Caps the query result by placing a result-limit operator above the tree and recording the same
 * limit in context.RowLimit. The limit starts from the report's preview record count, or 100 when
 * that count is negative. For a main part it is then narrowed by the part's record count. A
 * negative result falls back to the query limit, and the limit is held to the query limit unless
 * OverrideQueryLimit is set.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.QueryTreeBuilderActivities
{
    public class BuildResultLimitActivity : QueryTreeBuilderActivity
    {
        public override int Order
        {
            get { return (int)BuilderOrder.ResultLimit; }
        }

        public override void Execute(QueryTreeBuilderContext context)
        {
            base.Execute(context);

            var reportDefinition = Context.ReportDefinition;
            // For example, PreviewRecord -1 gives 100 here; with a part record count of 20, the
            // limit then becomes 20.
            var rowLimit = reportDefinition.PreviewRecord >= 0 ? reportDefinition.PreviewRecord : 100;

            var reportPart = default(Framework.Models.ReportDesigner.ReportPartDefinition);
            if (context.ReportPartIndex >= 0)
            {
                reportPart = context.ReportDefinition.ReportPart[context.ReportPartIndex];
                int partRecord = reportPart?.NumberOfRecord ?? 0;

                // Get minimum result for union of record count and query limit
                if (rowLimit > 0)
                {
                    // A negative part count leaves the preview limit unchanged. A part count of 0
                    // wins the minimum and yields no rows.
                    rowLimit = partRecord >= 0 ? Math.Min(rowLimit, partRecord) : rowLimit;
                }
                else if (rowLimit == 0)
                {
                    // With a preview of 0 the part's count is taken as is. A count of -1, for
                    // example, then falls back to QueryLimitValue below.
                    rowLimit = partRecord;
                }
            }

            // -1: row limit is unlimited
            // 0: no row is returned
            rowLimit = rowLimit >= 0 ? rowLimit : context.PerformanceSetting.QueryLimitValue;

            if (rowLimit > context.PerformanceSetting.QueryLimitValue && !context.OverrideQueryLimit)
            {
                rowLimit = context.PerformanceSetting.QueryLimitValue;
            }

            // The limit can still be negative here only when QueryLimitValue is negative, and then
            // no operator is added. Without a main part, reportPart stays null and the paging
            // field list is empty.
            if (rowLimit >= 0)
            {
                var resultLimitOperator = new ResultLimitOperator
                {
                    Limit = rowLimit,
                    ChildOperand = context.QueryTree.Root,
                    PagingFields = reportPart?.ReportPartContent?.GetPagingFields() ?? new List<Framework.Models.DBStructure.ReportField>()
                };

                context.RowLimit = rowLimit;
                context.QueryTree.Root = resultLimitOperator;
            }
        }
    }
}
