/*
 * Caps the child's records for the result limit node and stores the shortened list under the
 * node's id.
 */
using MelsaLor.Framework.Constants;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Fusion
{
	public class ResultLimitMapReduceJob : MapReduceJobBase
	{
		public ResultLimitMapReduceJob(Framework.Models.FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
		{
		}

		protected override string Name
		{
			get { return SystemConstants.JOB_NAME_RESULT_LIMIT_JOB; }
		}

		protected override void Map(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<System.Collections.Generic.IDictionary<string, object>>> dataStorage)
		{
			var queryTreeNode = (ResultLimitOperator)this.queryTreeNode;
			var records = dataStorage[queryTreeNode.ChildOperand.Id];
		    // The limit goes to Take, so zero or a negative value gives an empty result.
		    var limitResult = queryTreeNode.Limit;

		    if (!queryTreeNode.PagingFields.Any())
		    {
		        // Without paging fields, the limit counts single rows.
		        records = records.Take(limitResult).ToList();
		    }
		    else
			{
                var groupingFields = queryTreeNode.PagingFields.Select(x => FieldUtil.GenerateFieldAlias(x, this.contextData)).ToList();
                // Groups use the same key as the paging job, so the limit counts distinct
                // combinations of paging field values, in order of first appearance.
                var groupedRecords = records.GroupBy(x => groupingFields.Aggregate("", (current, fieldAlias) => current + GroupKeyPart(x[fieldAlias])));
                // Whole groups are kept, so the row count can exceed the limit: with a limit of 2
                // and first groups of 3 and 4 rows, 7 rows remain.
                var takenGroupedRecords = groupedRecords.Take(limitResult);
                var items = new List<IDictionary<string, object>>();
                foreach (var groupedRecord in takenGroupedRecords)
                {
                    items.AddRange(groupedRecord.ToList());
                }

                records = items;
		    }

            dataStorage[queryTreeNode.Id] = records;
		}
	}
}
