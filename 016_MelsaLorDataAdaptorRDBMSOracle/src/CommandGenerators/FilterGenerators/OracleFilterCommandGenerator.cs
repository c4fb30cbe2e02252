/*
 * Oracle filter command generator that passes its context data to the base class and supplies the
 * "ORCL_" prefix and an Oracle cast-token generator.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using MelsaLor.Framework.Models;
using Support;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.FilterGenerators
{
    public class OracleFilterCommandGenerator : FilterCommandGenerator
    {
        public OracleFilterCommandGenerator(FusionContextData contextData)
            : base(contextData)
        {
        }

        /// <summary>
        /// A new cast-token generator is built on every read, from whatever visitor is stored in
        /// the shared static holder at that moment.
        /// </summary>
        protected override CastTokenCommandGenerator CastTokenCommandGenerator => new OracleCastTokenCommandGenerator(ExpressionVisitorHolder.ExpressionVisitor);
        protected override string DatabasePrefix => "ORCL_";
    }
}
