/*
 * Base of the MySQL normalizer steps: each gives an Order value and an Execute over the shared
 * QueryNormalizerContext.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.MySQL
{
    public abstract class MySQLQueryNormalizerActivity : IActivity<QueryNormalizerContext>
    {
        public abstract int Order { get; }
        public abstract void Execute(QueryNormalizerContext context);
    }
}
