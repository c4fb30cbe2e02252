/*
 * Oracle grouping-set subtotal service that passes the operator service to its base and gives the
 * shared ORDER BY builder the Oracle NULLS FIRST modifier, so null values in the sort columns come
 * first.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators.SubTotalGenerator
{
    public class OracleSubTotalGroupByGroupingSetService : SubTotalGroupByGroupingSet
    {
        public OracleSubTotalGroupByGroupingSetService(ISubTotalOperatorService subTotalOperatorService)
            : base(subTotalOperatorService)
        {
        }

        public override string GenerateOrderBy(QueryTreeCommandGeneratorVisitor visitor)
        {
            return base.GenerateOrderBy(visitor, "NULLS FIRST");
        }
    }
}
