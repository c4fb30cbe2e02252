/*
 * Uses the shared selection generator unchanged for Oracle, only binding it to the query-tree
 * visitor it receives.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleSelectionOperatorCommandGenerator : SelectionOperatorCommandGenerator
    {
        public OracleSelectionOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor) { }
    }
}
