/*
 * Sets up the shared subtotal generator with Oracle services.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.SubTotalGenerator;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleSubTotalOperatorCommandGenerator : SubTotalOperatorCommandGenerator
    {
        public OracleSubTotalOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
            // The service is created first because the grouping-set service receives it in its
            // constructor; swapping these two lines would pass in whatever the property held
            // before.
            SubTotalOperatorService = new OracleSubTotalOperatorService();
            SubTotalGroupByGroupingSet = new OracleSubTotalGroupByGroupingSetService(SubTotalOperatorService);
        }
    }
}
