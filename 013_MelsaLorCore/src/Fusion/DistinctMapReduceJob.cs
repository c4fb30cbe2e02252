/*
 * Removes duplicate rows from the child node's result and stores a new list under the distinct
 * operator's id, leaving the child's list as it was. When distinct-by fields are given, rows are
 * grouped on a key built from those fields' values. Otherwise whole rows are compared with
 * DapperRowComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility.Comparer;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.Core.Fusion
{
    public  class DistinctMapReduceJob : MapReduceJobBase
    {
        public DistinctMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode) { }

        protected override string Name { get { return "DistinctMapReduceJob"; } }

        protected override void Map(Dictionary<Guid, List<IDictionary<string, object>>> dataStorage)
        {
            var distinctOperator = queryTreeNode.AsDistinctOperator();
            var childRecords = dataStorage[distinctOperator.ChildOperand.Id];
            List<IDictionary<string, object>> result = new List<IDictionary<string, object>>();
            // An empty field list counts as none and falls back to whole-row comparison.
            if (distinctOperator.DistinctByFields != null && distinctOperator.DistinctByFields.Any())
            {

                var groupByFieldNames = distinctOperator.DistinctByFields.Select(GenerateFieldAlias).ToList();
                // The key joins the values' string forms, each prefixed by its length, with "|". A
                // missing field and a null value both become "|". GroupBy keeps groups in order of
                // first appearance, and each group keeps its first row.
                result = childRecords.GroupBy(fieldValueByFieldName => string.Join("|", groupByFieldNames.Select(fieldName => GroupKeyPart(fieldValueByFieldName.ContainsKey(fieldName) ? fieldValueByFieldName[fieldName] : null)))).Select(g => g.First()).ToList();

            }
            else
            {
                DapperRowComparer dapperRowComparer = new DapperRowComparer();
                // Enumerable.Distinct keeps the first occurrence of each row, in input order.
                result = childRecords.Distinct(dapperRowComparer).ToList();
            }
            dataStorage[distinctOperator.Id] = result;
        }

        private string GenerateFieldAlias(ReportField reportField)
        {
            // Aliases are generated with isAlias false and calculated fields included, and these
            // names are looked up directly as keys in each child row.
            return FieldUtil.GenerateFieldAlias(reportField, contextData, ignoreCalculatedField: false, isAlias: false);
        }

    }
}
