/*
 * Generates the string-length token with the base logic, supplying OracleDatabaseFunction, which
 * names the function LENGTH.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleLenTokenCommandGenerator : LenTokenCommandGenerator
    {
        public OracleLenTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        { }

        public override DatabaseFunction DatabaseFunction
        {
            get { return new OracleDatabaseFunction(); }
        }
    }
}
