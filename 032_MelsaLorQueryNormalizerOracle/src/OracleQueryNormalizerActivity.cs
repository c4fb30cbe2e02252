/*
 * Base for the Oracle normalizer steps: each subclass supplies an Order value and an Execute that
 * rewrites context.Query.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public abstract class OracleQueryNormalizerActivity : IActivity<QueryNormalizerContext>
    {
        public abstract int Order { get; }

        public abstract void Execute(QueryNormalizerContext context);
    }
}
