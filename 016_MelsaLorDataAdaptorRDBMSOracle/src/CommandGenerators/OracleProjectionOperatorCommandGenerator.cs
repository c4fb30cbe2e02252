/*
 * Uses the shared projection generator unchanged for Oracle, only binding it to the query-tree
 * visitor it receives.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleProjectionOperatorCommandGenerator : ProjectionOperatorCommandGenerator
    {
        public OracleProjectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }
    }
}
