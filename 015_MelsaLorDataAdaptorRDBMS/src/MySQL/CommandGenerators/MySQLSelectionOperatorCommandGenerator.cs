/*
 * Gives the MySQL visitor its own selection generator type; it adds nothing and hands the visitor
 * to the shared base class.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLSelectionOperatorCommandGenerator : SelectionOperatorCommandGenerator
    {
        public MySQLSelectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {

        }
    }
}
