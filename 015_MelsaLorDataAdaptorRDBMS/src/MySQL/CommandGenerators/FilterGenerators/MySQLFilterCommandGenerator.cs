/*
 * Adapts the shared filter command generator to MySQL: the constructor passes the context data to
 * the base, DatabasePrefix returns "MySQL", and each read of CastTokenCommandGenerator builds a
 * new MySQL cast generator on the shared ExpressionCommandGeneratorVisitor instance.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators;
using MelsaLor.Framework.Models;

namespace MelsaLor.DataAdaptor.RDBMS.MySQL.CommandGenerators.FilterGenerators
{
    public class MySQLFilterCommandGenerator : FilterCommandGenerator
    {
        public MySQLFilterCommandGenerator(FusionContextData contextData) : base(contextData) { }
        protected override CastTokenCommandGenerator CastTokenCommandGenerator
        {
            get
            {
                return new MySQLCastTokenCommandGenerator(ExpressionCommandGeneratorVisitor.Instance);
            }
        }

        protected override string DatabasePrefix
        {
            get { return "MySQL"; }
        }
    }
}
