/*
 * Contract for turning a query tree node into command text.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public interface ICommandGenerator
    {
        string GenerateCommand(QueryTreeNode treeNode);
    }
}
