using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// The first rows of the child query, in its order, through LIMIT instead of TOP.
    /// </summary>
    public class PostgreSQLResultLimitOperatorCommandGenerator : ResultLimitOperatorCommandGenerator
    {
        public PostgreSQLResultLimitOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var operatorNode = (ResultLimitOperator)treeNode;
            return string.Format("SELECT * FROM ({1}) TBLTOP LIMIT {0}", operatorNode.Limit, childCommand);
        }
    }
}
