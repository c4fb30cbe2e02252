/*
 * Base of the PostgreSQL normalizer steps: each gives an Order value and an Execute over the
 * shared QueryNormalizerContext.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.PostgreSQL
{
    public abstract class PostgreSQLQueryNormalizerActivity : IActivity<QueryNormalizerContext>
    {
        public abstract int Order { get; }
        public abstract void Execute(QueryNormalizerContext context);
    }
}
