/*
 * Renders the current-date token as Oracle's SYSDATE.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleGetDateTokenCommandGenerator : GetDateTokenCommandGenerator
    {
        public OracleGetDateTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        { }

        /// <summary>
        /// The base class takes its function names from the Oracle mapping.
        /// </summary>
        public override DatabaseFunction DatabaseFunction
        {
            get { return new OracleDatabaseFunction(); }
        }

        /// <summary>
        /// Ignores the token's contents and any arguments, always yielding the bare SYSDATE keyword
        /// with no parentheses.
        /// </summary>
        public override string GenerateSelfCommand(Token token)
        {
            return "SYSDATE";
        }
    }
}
