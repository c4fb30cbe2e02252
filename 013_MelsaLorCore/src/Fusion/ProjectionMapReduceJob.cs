/*
 * Hands a child's records to the projection node. When the node asks for it, calculated fields are
 * computed first and unselected columns are then dropped. When PerformCalculatedField is false,
 * the child's list is stored unchanged.
 */
using System;
using MelsaLor.Framework.Constants;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Fusion
{
    public class ProjectionMapReduceJob : SelectFieldMapReduceJob
    {
        public ProjectionMapReduceJob(Framework.Models.FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
            : base(contextData, rootNode, queryTreeNode)
        {
        }

		protected override string Name
		{
			get { return SystemConstants.JOB_NAME_PROJECTION_JOB; }
		}

		protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
		{
			var queryTreeNode = (ProjectionOperator)this.queryTreeNode;
			var records = dataStorage[queryTreeNode.ChildOperand.Id];
		    var fields = queryTreeNode.Fields;
		    if (queryTreeNode.PerformCalculatedField)
		    {
		        records = this.PerformCalculatedField(fields, records);
                // Trimming is skipped when the result is empty and when the node keeps all fields
                // from its child.
                if (records.Any() && !queryTreeNode.IncludeAllFieldFromChild)
				{
                    var selectedFields = fields.Select(i => FieldUtil.GenerateFieldAlias(i, this.contextData)).ToList();
		            // The columns to drop are read from the first record's keys, so later records
		            // are expected to share that key set.
		            var fieldToRemoves = records[0].Keys.Where(i => !selectedFields.Contains(i)).Select(i => i).ToList();
		            this.RemoveUnselectedFields(records, fieldToRemoves);
				}
		    }

            dataStorage[queryTreeNode.Id] = records;
		}
    }
}
