/*
 * Rewrites bracket-quoted identifiers in the query as Oracle double-quoted ones, with Order 0, the
 * lowest among these activities.
 */
using MelsaLor.Framework.Components.SequenceWorkflows;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.QueryNormalizer.Oracle
{
    public class OracleEscapeTableNameActivity : OracleQueryNormalizerActivity
    {
        public OracleEscapeTableNameActivity()
        {
        }

        public override int Order => 0;

        public override void Execute(QueryNormalizerContext context)
        {
            var query = context.Query;
            // Each bracket becomes a double quote wherever it appears, so [Orders] gives "Orders".
            query = query.Replace("[", "\"").Replace("]", "\"");
            context.Query = query;
        }
    }
}
