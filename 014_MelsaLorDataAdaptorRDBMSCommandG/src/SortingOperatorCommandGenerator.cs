/*
 * Turns a sorting node of the query tree into SQL by appending an ORDER BY clause to the command
 * already built for its child operand. Sort fields are first reduced to one per field, source and
 * alias key, then rendered as "alias direction" text, deduplicated again as strings and joined
 * with commas.
 */
using MelsaLor.DataAdaptor.RDBMS.Extensions;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class SortingOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {

        public SortingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        public virtual ExpressionCommandGenerator ExpressionCommandGenerator
        {
            get
            {
                // Each read builds a fresh generator found by reflection and copies the visitor
                // context's supported functions, parameters and raw fields into it, so settings
                // made on one returned instance are not kept.
                var expressionGenerator = MelsaLor.Utility.Reflections.TypeUtil.GetAssignableInstanceFromAssembly(this.GetType(), typeof(ExpressionCommandGenerator)) as ExpressionCommandGenerator;
                expressionGenerator.SupportedFunctions = this.visitor.ContextData.AllSupportedFunctions;
                expressionGenerator.Parameters = this.visitor.ContextData.Parameters;
                expressionGenerator.RawFields = this.visitor.ContextData.RawFields;
                return expressionGenerator;
            }
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var sortingOperator = treeNode.ToSortingOperator();
            var templateString = "{0} ORDER BY {1}";
            var sortFields = sortingOperator.SortFields;
            // Entries sharing FieldId, QuerySourceId and SourceAlias collapse to the first one.
            // For example, the same field listed ASC and then DESC sorts only ASC.
            sortFields = DistinctSortFields(sortingOperator.SortFields);
            var sortItems = sortFields.Select(x => $"{FieldUtil.GenerateFieldAlias(x, visitor.ContextData, false)} {x.Sort}");
            // The second, text-level Distinct drops items that differ by key but render to the
            // same alias and direction.
            sortItems = sortItems.Distinct();
            var sortingClause = string.Join(", ", sortItems);
            return string.Format(templateString, childCommand, sortingClause);
        }

        protected List<ReportField> DistinctSortFields(List<ReportField> sortFields)
        {
            // GroupBy keeps keys in order of first appearance, so the sort priority of the
            // surviving fields matches the input order.
            return sortFields.GroupBy(x => new { x.FieldId, x.QuerySourceId, x.SourceAlias }).Select(x => x.First()).ToList();
        }
    }
}
