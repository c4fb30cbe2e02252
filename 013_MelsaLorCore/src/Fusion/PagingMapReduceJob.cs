/*
 * Pages a child's records for the paging operator and stores the page metadata and pivot header
 * values on the shared context. Without paging fields, single rows are the paging unit. With
 * paging fields, whole groups of rows that share those field values are the unit, so a page never
 * splits a group.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Fusion
{
    public class PagingMapReduceJob: CalculateTotalMapReduceJob
    {
        public PagingMapReduceJob(Framework.Models.FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name
        {
            get { return SystemConstants.JOB_NAME_PAGING_JOB; }
        }

        public List<IDictionary<string, object>> PageResult(List<IDictionary<string, object>> records, PagingOperator pagingOperator, ref int totalRows)
        {
            var result = new List<IDictionary<string, object>>();
            var pagingInfo = pagingOperator.Paging ?? new PagingInfo();

            // Pivot header values come from the full record set, before any rows are skipped.
            this.contextData.PivotHeaderValues = GetPivotColumnValues(pagingOperator, records);
            // Page indexes start at 1: page 3 with size 20 skips 40 rows and takes rows 41 to 60.
            var rowsToSkip = (pagingInfo.PageIndex - 1) * pagingInfo.PageSize;
            if (!pagingOperator.PagingFields.Any())
            {
                totalRows = records.Count;
                result = records
                    .Skip(rowsToSkip)
                    .Take(pagingInfo.PageSize)
                    .ToList();
            }
            else
            {
                var groupingFields = pagingOperator.PagingFields.Select(x => FieldUtil.GenerateFieldAlias(x, this.contextData)).ToList();
                // The group key is the paging field values, each prefixed by its length, and groups
                // keep the order of their first row.
                var groupedRecords = records.GroupBy(x => groupingFields.Aggregate("", (current, fieldAlias) => current + GroupKeyPart(x[fieldAlias])));
                // In this branch the total counts groups, not rows, so Total becomes a group
                // count.
                totalRows = groupedRecords.Count();
                var takenGroupedRecords = groupedRecords.Skip(rowsToSkip).Take(pagingInfo.PageSize);
                foreach (var groupedRecord in takenGroupedRecords)
                {
                    result.AddRange(groupedRecord.ToList());
                }
            }

            return result;
        }

        protected override void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var pagingOperator = (PagingOperator)queryTreeNode;
            var paging = pagingOperator.Paging ?? new PagingInfo();
            var records = dataStorage[pagingOperator.ChildOperand.Id];
            var totalRows = 0;
            dataStorage[pagingOperator.Id] = PageResult(records, pagingOperator, ref totalRows);
            // A positive RowLimit caps the reported total: with a limit of 500 and 1200 rows,
            // Total is 500. A limit of zero or less leaves the count as it is.
            paging.Total = this.contextData.RowLimit > 0 ? System.Math.Min(this.contextData.RowLimit, totalRows) : totalRows;
            
            // The operator's PagingInfo, or a new default one when it has none, is placed on the
            // context with its Total filled in.
            this.contextData.Paging = paging;
        }
    }
}
