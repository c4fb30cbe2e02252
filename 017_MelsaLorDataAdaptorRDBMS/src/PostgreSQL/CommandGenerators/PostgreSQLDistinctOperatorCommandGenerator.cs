using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// The distinct rows of the child query; PostgreSQL has no TOP 100 PERCENT, so it is dropped.
    /// </summary>
    public class PostgreSQLDistinctOperatorCommandGenerator : DistinctOperatorCommandGenerator
    {
        public PostgreSQLDistinctOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            return string.Format(" SELECT DISTINCT * FROM ({0}) TBLDISTINCT", childCommand.Replace("TOP 100 PERCENT", string.Empty));
        }
    }
}
