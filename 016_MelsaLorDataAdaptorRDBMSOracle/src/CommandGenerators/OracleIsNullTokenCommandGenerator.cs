/*
 * Generates the null-replacement token with the base logic, supplying OracleDatabaseFunction,
 * which names the function NVL.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleIsNullTokenCommandGenerator : IsNullTokenCommandGenerator
    {
        public OracleIsNullTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        { }

        public override DatabaseFunction DatabaseFunction
        {
            get { return new OracleDatabaseFunction(); }
        }
    }
}
