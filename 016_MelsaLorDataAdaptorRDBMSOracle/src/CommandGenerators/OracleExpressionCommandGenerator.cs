/*
 * Plugs Oracle into expression command generation by returning a new Oracle expression visitor
 * each time the visitor property is read.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleExpressionCommandGenerator : ExpressionCommandGenerator
    {
        public override ExpressionCommandGeneratorVisitor ExpressionCommandGeneratorVisitor
        {
            get { return new OracleExpressionCommandGeneratorVisitor(); }
        }
    }
}
