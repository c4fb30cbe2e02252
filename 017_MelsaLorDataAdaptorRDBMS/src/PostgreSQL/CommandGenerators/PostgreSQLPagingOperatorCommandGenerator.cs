using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.CommandGenerators
{
    /// <summary>
    /// One page of the child query: LIMIT the page size, OFFSET the rows of the pages before.
    /// </summary>
    public class PostgreSQLPagingOperatorCommandGenerator : PagingOperatorCommandGenerator
    {
        public PostgreSQLPagingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            var pagingInfo = visitor.ContextData.Paging;
            return string.Format("SELECT * FROM ({0}) TBLPAGING LIMIT {1} OFFSET {2}", childCommand, pagingInfo.PageSize, (pagingInfo.PageIndex - 1) * pagingInfo.PageSize);
        }
    }
}
