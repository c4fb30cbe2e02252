/*
 * Uses the shared join generator unchanged for Oracle, only binding it to the query-tree visitor
 * it receives.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleJoinOperatorCommandGenerator : JoinOperatorCommandGenerator
    {
        public OracleJoinOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
    }
}
