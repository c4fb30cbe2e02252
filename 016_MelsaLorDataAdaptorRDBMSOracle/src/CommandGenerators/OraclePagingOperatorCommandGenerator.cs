/*
 * Wraps a child query for paging by filtering an RN column between limits computed from the
 * context's paging info.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OraclePagingOperatorCommandGenerator : PagingOperatorCommandGenerator
    {
        public OraclePagingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor) { }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var filterOperator = (PagingOperator) treeNode;
            // Removes every ORDER BY 1 from the child so that the only one left is the one the
            // wrapper adds.
            childCommand = childCommand.Replace("ORDER BY 1", "");
            var query = "SELECT * FROM ({0} ORDER BY 1) WHERE RN > {1} AND RN <= {2}";
            // Without paging info, a default PagingInfo is used.
            var paging = visitor.ContextData.Paging == null
                ? new PagingInfo()
                : visitor.ContextData.Paging;

            // Page 3 with a page size of 20 gives RN > 40 AND RN <= 60; the child query must
            // provide the RN column.
            var lowerLimit = (paging.PageIndex - 1)*paging.PageSize;
            var upperLimit = lowerLimit + paging.PageSize;
            return string.Format(query, childCommand, lowerLimit, upperLimit);
        }
    }
}
