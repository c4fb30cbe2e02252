/*
 * Wraps Oracle division in rounding. The base generator builds the divide text t from the two
 * generated operands, and the override returns Round(t, 6), with Round being the Oracle function
 * set's name.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.Oracle.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleDivideOperatorTokenCommandGenerator : DivideOperatorTokenCommandGenerator
    {
        public OracleDivideOperatorTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor) { }

        public override DatabaseFunction DatabaseFunction
        {
            get
            {
                return new OracleDatabaseFunction();
            }
        }

        public override string GenerateCommand(Token token, string leftCommand, string rightCommand)
        {
            var tmp = base.GenerateCommand(token, leftCommand, rightCommand);
            return string.Format("{0}({1}, {2})", DatabaseFunction.Round, tmp, 6);
        }
    }
}
