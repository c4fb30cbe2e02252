/*
 * Adds group-percentage values for normal fields. It passes the child node's rows and this node's
 * percentage options to the inherited CalculateGroupPercentage, then stores whatever that returns
 * under this node's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;

namespace MelsaLor.Core.Fusion
{
    public class GroupPercentForNormalFieldMapReduceJob : CalculateTotalMapReduceJob
    {
        public GroupPercentForNormalFieldMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : 
            base(contextData, rootNode, queryTreeNode)
        {
        }

        protected override string Name => "Group Percentage";

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            GroupPercentForNormalFields(dataStorage);
        }

        private void GroupPercentForNormalFields(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var groupPercentOperator = (GroupPercentNormalFieldOperator)queryTreeNode;
            // With no percentage options, the method returns before writing, so this call puts no
            // entry under this node's Id.
            if (!groupPercentOperator.PercentageOptions.Any())
            {
                return;
            }

            var beforeData = dataStorage[groupPercentOperator.ChildOperand.Id];
            dataStorage[groupPercentOperator.Id] = CalculateGroupPercentage(beforeData,
                    groupPercentOperator.PercentageOptions);
        }
    }
}
