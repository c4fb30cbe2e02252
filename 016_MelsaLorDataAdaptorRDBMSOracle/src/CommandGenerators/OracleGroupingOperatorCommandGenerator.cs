/*
 * Uses the shared grouping generator unchanged for Oracle, only binding it to the query-tree
 * visitor it receives.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleGroupingOperatorCommandGenerator : GroupingOperatorCommandGenerator
    {
        public OracleGroupingOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }
    }
}
