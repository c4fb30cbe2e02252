/*
 * Gives the MySQL visitor its own projection generator type; the constructor only hands the
 * visitor to the shared base, so all projection SQL comes from it.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators
{
    public class MySQLProjectionOperatorCommandGenerator : ProjectionOperatorCommandGenerator
    {
        public MySQLProjectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {

        }
    }
}
