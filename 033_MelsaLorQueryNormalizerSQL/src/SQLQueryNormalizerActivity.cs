/*
 * Base for SQL query normalizer steps: each supplies an Order value and rewrites a
 * QueryNormalizerContext in place.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.SQL
{
    public abstract class SQLQueryNormalizerActivity : IActivity<QueryNormalizerContext>
    {
        public abstract int Order { get; }
        public abstract void Execute(QueryNormalizerContext context);
    }
}
