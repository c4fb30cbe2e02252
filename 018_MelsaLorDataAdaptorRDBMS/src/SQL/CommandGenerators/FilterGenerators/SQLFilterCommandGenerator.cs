/*
 * Adapts the shared filter command generator to SQL by supplying a SQL cast-token generator and a
 * database prefix. The context data passes straight to the base class.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.SQL.CommandGenerators.FilterGenerators
{
    public class SQLFilterCommandGenerator: FilterCommandGenerator
    {
        public SQLFilterCommandGenerator(FusionContextData contextData) : base(contextData) { }

        /// <summary>
        /// Each read builds a new SQLCastTokenCommandGenerator, passing null to its constructor, so
        /// no instance is shared between reads.
        /// </summary>
        protected override CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get
            {
                return new SQLCastTokenCommandGenerator(null);
            }
        }

        protected override string DatabasePrefix
        {
            get
            {
                return "Sql";
            }
        }
    }
}
